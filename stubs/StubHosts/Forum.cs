// Stand-in for the phpBB3 forum, serving the pages ForumWrap reads, one match per line: login
// with its hidden sid, the index with its sections, topic lists, new topics and replies with their
// form tokens, and the moderator's move of a topic with its confirmation.
namespace StubHosts
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Web;

    public class Forum : Site
    {
        public class Section
        {
            public int Id;
            public string Name;
            public bool Private;
            public Dictionary<int, string> Forums;
        }

        public class Topic
        {
            public int Id;
            public int Forum;
            public string Title;
            public List<string> Posts = new List<string>();
        }

        private class Session
        {
            public string User;
            public string FormToken;
            public long CreationTime;
            public string ConfirmKey;
        }

        public readonly Dictionary<string, string> Accounts = new Dictionary<string, string> { { "releaser", "secret123" } };
        public readonly List<Section> Sections = new List<Section>
        {
            new Section { Id = 1, Name = "TV-Evroria Releases", Forums = new Dictionary<int, string> { { 21, "Dramas" }, { 22, "Variety" } } },
            new Section { Id = 2, Name = "Community", Forums = new Dictionary<int, string> { { 31, "General" } } },
            new Section { Id = 3, Name = "Staff", Private = true, Forums = new Dictionary<int, string> { { 54, "Distro" }, { 155, "RAWs" } } },
            new Section { Id = 32, Name = "Archive", Forums = new Dictionary<int, string> { { 33, "Old releases" } } },
        };
        public readonly Dictionary<int, Topic> Topics = new Dictionary<int, Topic>
        {
            { 860, new Topic { Id = 860, Forum = 54, Title = "Distro thread" } },
            { 901, new Topic { Id = 901, Forum = 155, Title = "[RAW] Show 01" } },
            { 902, new Topic { Id = 902, Forum = 155, Title = "[RAW] Show 02" } },
            { 903, new Topic { Id = 903, Forum = 155, Title = "[RAW] Show 03" } },
        };
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();

        public override void Handle(Exchange ex)
        {
            Session session;
            sessions.TryGetValue(ex.Cookie("phpbb3_sid") ?? "", out session);
            bool member = session != null && session.User != null;
            int f, t;
            int.TryParse(ex.Query["f"], out f);
            int.TryParse(ex.Query["t"], out t);
            Topic topic;
            Topics.TryGetValue(t, out topic);

            if (ex.Page == "ucp.php" && !ex.Post)
            {
                string sid = NewKey();
                sessions[sid] = new Session();
                ex.SetCookie("phpbb3_sid", sid);
                ex.Reply("<form action=\"./ucp.php?mode=login\" method=\"post\">\n<input type=\"hidden\" name=\"sid\" value=\"" + sid + "\" />\n</form>");
            }
            else if (ex.Page == "ucp.php")
            {
                string password;
                if (!sessions.ContainsKey(ex.Form["sid"] ?? "") || !Accounts.TryGetValue(ex.Form["username"] ?? "", out password) || password != ex.Form["password"])
                {
                    ex.Reply("You have specified an incorrect username or password.");
                    return;
                }
                string sid = NewKey();
                sessions[sid] = new Session { User = ex.Form["username"] };
                ex.SetCookie("phpbb3_u", ex.Form["username"]);
                ex.SetCookie("phpbb3_sid", sid);
                ex.Reply("You have been successfully logged in.");
            }
            else if (ex.Page == "" || ex.Page == "index.php")
            {
                StringBuilder page = new StringBuilder();
                foreach (Section section in Sections.FindAll(s => member || !s.Private))
                {
                    page.Append("<div class=\"cap-left\"><div class=\"cap-right\"><a href=\"./viewforum.php?f=" + section.Id + "\">" + section.Name + "</a></div></div>\n");
                    foreach (KeyValuePair<int, string> forum in section.Forums)
                        page.Append("<a class=\"forumlink\" href=\"./viewforum.php?f=" + forum.Key + "\">" + forum.Value + "</a>\n");
                }
                ex.Reply(page.ToString());
            }
            else if (ex.Page == "viewforum.php")
            {
                if (!CanSee(f, member))
                {
                    ex.Reply("You are not authorised to read this forum.");
                    return;
                }
                StringBuilder page = new StringBuilder();
                foreach (Topic each in Topics.Values)
                    if (each.Forum == f)
                        page.Append("<a title=\"Posted\" href=\"./viewtopic.php?f=" + f + "&amp;t=" + each.Id + "\" class=\"topictitle\">" + HttpUtility.HtmlEncode(each.Title) + "</a>\n");
                ex.Reply(page.ToString());
            }
            else if (ex.Page == "viewtopic.php" && topic != null && CanSee(topic.Forum, member))
            {
                ex.Reply("<h2>" + HttpUtility.HtmlEncode(topic.Title) + "</h2>\n<a href=\"./ucp.php?mode=logout&amp;sid=" + ex.Cookie("phpbb3_sid") + "\">Logout</a>\n" + HttpUtility.HtmlEncode(string.Join("\n", topic.Posts)));
            }
            else if (ex.Page == "posting.php" && member && CanSee(f, true) && (ex.Query["mode"] == "post" || (topic != null && topic.Forum == f)))
            {
                Posting(ex, session, f, topic);
            }
            else if (ex.Page == "mcp.php" && member && topic != null && topic.Forum == f && ex.Form["action"] == "move" && ex.Query["confirm_key"] == null)
            {
                session.ConfirmKey = NewKey();
                ex.Reply("<form id=\"confirm\" action=\"./mcp.php?f=" + f + "&amp;t=" + t + "&amp;quickmod=1&amp;confirm_key=" + session.ConfirmKey + "\" method=\"post\">\n<input type=\"hidden\" name=\"user_id\" value=\"" + session.User + "\" />\n<input type=\"hidden\" name=\"redirect\" value=\"./viewforum.php?f=" + f + "\" />\n</form>");
            }
            else if (ex.Page == "mcp.php" && member && session.ConfirmKey != null && ex.Query["confirm_key"] == session.ConfirmKey && ex.Form["user_id"] == session.User && ex.Form["sid"] == ex.Cookie("phpbb3_sid"))
            {
                session.ConfirmKey = null;
                int destination;
                int.TryParse(ex.Form["to_forum_id"], out destination);
                int.TryParse(ex.Form["topic_id_list[0]"], out t);
                if (!Topics.TryGetValue(t, out topic) || topic.Forum.ToString() != ex.Form["f"] || !CanSee(destination, true))
                {
                    ex.Reply("The topic or the forum is not valid.");
                    return;
                }
                topic.Forum = destination;
                ex.Reply("The selected topic has been moved successfully.");
            }
            else
            {
                ex.Reply("You are not authorised to do this.");
            }
        }

        private bool CanSee(int forum, bool member)
        {
            return Sections.Exists(s => (member || !s.Private) && s.Forums.ContainsKey(forum));
        }

        private void Posting(Exchange ex, Session session, int f, Topic topic)
        {
            if (!ex.Post)
            {
                session.FormToken = NewKey();
                session.CreationTime = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                ex.Reply("<form action=\"./posting.php\" method=\"post\">\n<input type=\"hidden\" name=\"lastclick\" value=\"" + session.CreationTime + "\" />\n<input type=\"hidden\" name=\"creation_time\" value=\"" + session.CreationTime + "\" />\n<input type=\"hidden\" name=\"form_token\" value=\"" + session.FormToken + "\" />\n</form>");
                return;
            }
            if (session.FormToken == null || ex.Form["form_token"] != session.FormToken || ex.Form["creation_time"] != session.CreationTime.ToString() || string.IsNullOrEmpty(ex.Form["subject"]) || string.IsNullOrEmpty(ex.Form["message"]))
            {
                ex.Reply("The submitted form was invalid.");
                return;
            }
            session.FormToken = null;
            if (topic == null)
            {
                topic = new Topic { Id = Topics.Count + 1000, Forum = f, Title = ex.Form["subject"] };
                Topics[topic.Id] = topic;
            }
            topic.Posts.Add(ex.Form["subject"] + ": " + ex.Form["message"]);
            ex.Reply("<meta http-equiv=\"refresh\" content=\"3;url=" + ex.BaseURL + "/viewtopic.php?f=" + f + "&amp;t=" + topic.Id + "\" />\nThis message has been posted successfully.");
        }
    }
}
