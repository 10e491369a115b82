// Stand-in for the TorrentTrader tracker: login with session cookies, the upload form with its
// categories, the multipart upload of a bencoded .torrent, and the details page.
namespace StubHosts
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Web;

    public class Tracker : Site
    {
        public class Torrent
        {
            public int Id;
            public string Name;
            public int Category;
            public string Description;
            public byte[] File;
        }

        public readonly Dictionary<string, string> Accounts = new Dictionary<string, string> { { "releaser", "secret123" } };
        public readonly Dictionary<int, string> Categories = new Dictionary<int, string> { { 1, "TV Drama" }, { 2, "TV Variety" }, { 3, "Music" } };
        public readonly List<Torrent> Torrents = new List<Torrent>();
        private readonly Dictionary<string, string> sessions = new Dictionary<string, string>();

        public override void Handle(Exchange ex)
        {
            string user;
            sessions.TryGetValue(ex.Cookie("pass") ?? "", out user);

            if (ex.Page == "account-login.php" && ex.Post)
            {
                string password;
                if (!Accounts.TryGetValue(ex.Form["username"] ?? "", out password) || password != ex.Form["password"])
                {
                    ex.Reply("<div class=\"error\">Login failed: wrong username or password</div>");
                    return;
                }
                string pass = NewKey();
                sessions[pass] = ex.Form["username"];
                ex.SetCookie("uid", ex.Form["username"]);
                ex.SetCookie("pass", pass);
                ex.Reply("Logged in as " + HttpUtility.HtmlEncode(ex.Form["username"]));
            }
            else if (ex.Page == "torrents-upload.php")
            {
                if (user == null)
                    ex.Reply("<div class=\"error\">You must be logged in to upload torrents</div>");
                else if (!ex.Post)
                    ex.Reply(UploadForm());
                else
                    Upload(ex);
            }
            else if (ex.Page == "torrents-details.php")
            {
                Torrent torrent = Torrents.Find(t => t.Id.ToString() == ex.Query["id"]);
                if (torrent == null)
                    ex.Reply("<div class=\"error\">No torrent with this id</div>");
                else
                    ex.Reply("<h1>" + HttpUtility.HtmlEncode(torrent.Name) + "</h1>\n<p>Category: " + Categories[torrent.Category] + "</p>\n<p>" + HttpUtility.HtmlEncode(torrent.Description) + "</p>");
            }
            else
            {
                ex.Reply("<div class=\"error\">No such page</div>");
            }
        }

        private string UploadForm()
        {
            StringBuilder page = new StringBuilder("<form method=\"post\" action=\"torrents-upload.php\" enctype=\"multipart/form-data\">\n<select name=\"type\">\n");
            foreach (KeyValuePair<int, string> category in Categories)
                page.Append("<option value=\"" + category.Key + "\">" + category.Value + "</option>\n");
            return page.Append("</select>\n</form>").ToString();
        }

        private void Upload(Exchange ex)
        {
            string reason = null;
            int category;
            byte[] file;
            if (string.IsNullOrEmpty(ex.Form["name"]))
                reason = "The release needs a name";
            else if (!int.TryParse(ex.Form["type"], out category) || !Categories.ContainsKey(category))
                reason = "Unknown category";
            else if (!ex.Files.TryGetValue("torrent", out file) || !IsTorrent(file))
                reason = "Not a valid .torrent file";
            if (reason != null)
            {
                ex.Reply("<div class=\"error\">Upload failed: " + reason + "</div>");
                return;
            }

            Torrent torrent = new Torrent { Id = Torrents.Count + 1, Name = ex.Form["name"], Category = Convert.ToInt32(ex.Form["type"]), Description = ex.Form["descr"], File = ex.Files["torrent"] };
            Torrents.Add(torrent);
            ex.Reply("Upload complete: <a href=\"torrents-details.php?id=" + torrent.Id + "\">" + HttpUtility.HtmlEncode(torrent.Name) + "</a>");
        }

        /// <summary>
        /// A .torrent is one bencoded dictionary holding an info dictionary.
        /// </summary>
        private static bool IsTorrent(byte[] file)
        {
            try
            {
                return file[0] == 'd' && Skip(file, 0) == file.Length && Encoding.ASCII.GetString(file).Contains("4:infod");
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static int Skip(byte[] b, int i)
        {
            if (b[i] == 'l' || b[i] == 'd')
            {
                for (i++; b[i] != 'e'; )
                    i = Skip(b, i);
                return i + 1;
            }
            int end = Array.IndexOf(b, (byte)(b[i] == 'i' ? 'e' : ':'), i);
            if (end < 0)
                throw new FormatException();
            return b[i] == 'i' ? end + 1 : end + 1 + checked((int)Convert.ToUInt32(Encoding.ASCII.GetString(b, i, end - i)));
        }
    }
}
