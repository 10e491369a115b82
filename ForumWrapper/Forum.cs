/*
 * Drives a web forum over HTTP by requesting its pages and submitting its forms the way a browser
 * would: it logs in, lists sections and topics, posts new topics and replies, and moves topics
 * between sections. Each write operation first GETs a page and pulls hidden form values such as
 * sid, form_token or confirm_key out of the HTML with regular expressions. It then POSTs a
 * form-urlencoded body built from those values. The cookie collection returned by login is the
 * shared state: the posting and moving methods copy it into a fresh CookieContainer for every
 * request, while the listing methods take it optionally. Success is detected by matching fixed
 * English sentences in the reply, and most failures come back as null rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Web;

namespace ForumWrapper
{
    /// <summary>
    /// Holds a numeric id and a display text; the listing methods use it for sections and for
    /// topics alike, so f is a section id in one list and a topic id in another.
    /// </summary>
    public class forumCategory
    {
        /// <summary>
        /// Numeric id parsed from the f= or t= parameter of a page link.
        /// </summary>
        public int f;
        /// <summary>
        /// Link text exactly as it appears in the HTML; entities are not decoded.
        /// </summary>
        public string name;
        public forumCategory(int f, string name)
        {
            this.f = f;
            this.name = name;
        }
        /// <summary>
        /// Returning only the name means any code that formats an instance as text shows the title
        /// and not the id.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }
    }
    public class ForumWrap
    {
        /// <summary>
        /// Moves topic topicID from section CatID to DestCatID in three requests that must run in
        /// order: a GET of the topic page to read the session id, a quick-moderation POST that
        /// returns a confirmation form, and a POST answering that form. Returns a topic URL without
        /// a section id on success. Returns null when a page lacks an expected value, a response
        /// fails, or the final page lacks the success text. Errors raised while opening or writing
        /// the request streams of the two POSTs are not caught and reach the caller.
        /// </summary>
        public string MoveTopic(string baseURL, int CatID, int topicID, int DestCatID, CookieCollection LoginCookie)
        {
            Stream str;
            StreamReader sr;
            HttpWebResponse resp;
            string PostData = "";
            string sid = "";
            string user_id = "";
            string confirm_key = "";
            string redirect = "";
            HttpWebRequest webrequest;
            string src;
            byte[] requestBytes;
            string response;

            // The topic page is fetched only to read the session id from a link on it.
            webrequest = (HttpWebRequest)HttpWebRequest.Create(baseURL + "/viewtopic.php?&f=" + CatID.ToString() + "&t=" + topicID.ToString());
            webrequest.CookieContainer = new CookieContainer();
            webrequest.CookieContainer.Add(LoginCookie);
            try
            {
                resp = (HttpWebResponse)webrequest.GetResponse();
                str = resp.GetResponseStream();
                sr = new StreamReader(str);
                src = sr.ReadToEnd();
                sr.Close();
                str.Close();
                resp.Close();

                // Regex.Split with a capture group puts the captured text into the result array,
                // so index 1 is the group: for the text x sid=ab12" y the split is "x ", "ab12", "
                // y". Because '.' stops at a newline and is greedy, the capture runs to the last
                // quote on the line where sid= first occurs.
                if (Regex.IsMatch(src, "sid=(.*)\""))
                {
                    sid = Regex.Split(src, "sid=(.*)\"")[1];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }

            // The scraped sid goes in the query string with quickmod=1, and the body carries only
            // action=move. The reply is expected to be the confirmation form from which the next
            // three values are read.
            webrequest = (HttpWebRequest)HttpWebRequest.Create(baseURL+ "/mcp.php?f=" + CatID.ToString() + "&t=" + topicID.ToString() + "&quickmod=1&sid=" + sid);
            webrequest.CookieContainer = new CookieContainer();
            webrequest.CookieContainer.Add(LoginCookie);

            PostData = PostData + "action=move";

            webrequest.Method = "POST";
            requestBytes = Encoding.GetEncoding("utf-8").GetBytes(PostData);
            webrequest.ContentType = "application/x-www-form-urlencoded";
            webrequest.ContentLength = requestBytes.Length;
            str = webrequest.GetRequestStream();
            str.Write(requestBytes, 0, requestBytes.Length);
            str.Close();

            try
            {
                resp = (HttpWebResponse)webrequest.GetResponse();
                str = resp.GetResponseStream();
                sr = new StreamReader(str);
                src = sr.ReadToEnd();
                sr.Close();
                str.Close();
                resp.Close();

                // All three fields must be found on the confirmation page; a missing one ends the
                // move with null before the confirming POST is sent.
                if (Regex.IsMatch(src, "confirm_key=(.*)\" method"))
                {
                    confirm_key = Regex.Split(src, "confirm_key=(.*)\" method")[1];
                }
                else
                {
                    return null;
                }

                if (Regex.IsMatch(src, "name=\"user_id\" value=\"(.*)\""))
                {
                    user_id = Regex.Split(src, "name=\"user_id\" value=\"(.*)\"")[1];
                }
                else
                {
                    return null;
                }

                if (Regex.IsMatch(src, "name=\"redirect\" value=\"(.*)\" />"))
                {
                    redirect = Regex.Split(src, "name=\"redirect\" value=\"(.*)\" />")[1];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }

            // The confirm_key and redirect values read from the form are placed in the query
            // string; redirect is taken out of its HTML attribute and URL-encoded.
            webrequest = (HttpWebRequest)HttpWebRequest.Create(baseURL + "/mcp.php?f=" + CatID.ToString() + "&t=" + topicID.ToString() + "&start=0&quickmod=1&redirect=" + HttpUtility.UrlEncode(HttpUtility.HtmlDecode(redirect)) + "&confirm_key=" + confirm_key);
            webrequest.CookieContainer = new CookieContainer();
            webrequest.CookieContainer.Add(LoginCookie);

            webrequest.Method = "POST";

            PostData = "";
            // The confirming body repeats the move parameters: DestCatID as to_forum_id, the topic
            // as the only entry of topic_id_list, the source section, the scraped user_id, and the
            // session id under both sess and sid, plus confirm=Yes. These values are appended
            // without URL encoding, exactly as scraped.
            PostData = PostData + "to_forum_id=" + DestCatID;
            PostData = PostData + "&topic_id_list[0]=" + topicID;
            PostData = PostData + "&f=" + CatID;
            PostData = PostData + "&action=move";
            PostData = PostData + "&user_id=" + user_id;
            PostData = PostData + "&sess=" + sid;
            PostData = PostData + "&sid=" + sid;
            PostData = PostData + "&confirm=Yes";
            requestBytes = Encoding.GetEncoding("utf-8").GetBytes(PostData);
            webrequest.ContentType = "application/x-www-form-urlencoded";
            webrequest.ContentLength = requestBytes.Length;
            str = webrequest.GetRequestStream();
            str.Write(requestBytes, 0, requestBytes.Length);
            str.Close();

            try
            {
                resp = (HttpWebResponse)webrequest.GetResponse();
                str = resp.GetResponseStream();
                sr = new StreamReader(str);
                response = sr.ReadToEnd();
                sr.Close();
                str.Close();
                resp.Close();

                // Success is judged only by this English sentence. The returned URL carries t but
                // no f; for topicID 42 it is baseURL + "/viewtopic.php?t=42".
                if (Regex.IsMatch(response, "The selected topic has been moved successfully"))
                {
                    return baseURL + "/viewtopic.php?t=" + topicID;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Starts a topic in section CatID. A GET of the posting form supplies creation_time,
        /// lastclick and form_token, which are sent back with the URL-encoded subject and message.
        /// Returns the new topic's URL on success. Returns null when a form field is missing, the
        /// form request fails, or the success sentence is absent. The submit request is outside any
        /// try block, so its network and HTTP errors propagate.
        /// </summary>
        public string NewTopic(string baseURL, int CatID, string subject, string message, CookieCollection LoginCookie)
        {
            Stream str;
            StreamReader sr;
            HttpWebResponse resp;
            string creationTime;
            string formToken;
            string lastclick;
            string site;

            site = baseURL + "/posting.php?mode=post&f="+CatID.ToString();
            HttpWebRequest webrequest = (HttpWebRequest)HttpWebRequest.Create(site);
            webrequest.CookieContainer = new CookieContainer();
            webrequest.CookieContainer.Add(LoginCookie);
            string response;

            try
            {
                resp = (HttpWebResponse)webrequest.GetResponse();
                str = resp.GetResponseStream();
                sr = new StreamReader(str);
                response = sr.ReadToEnd();
                sr.Close();
                str.Close();
                resp.Close();

                // Each pattern expects the name and the value on one line. The lastclick capture
                // is restricted to digits; the other two take whatever lies up to the last quote
                // on that line.
                if (Regex.IsMatch(response, "name=\"creation_time\".*value=\"(.*)\""))
                {
                    creationTime = Regex.Split(response, "name=\"creation_time\".*value=\"(.*)\"")[1];
                }
                else
                {
                    return null;
                }

                if (Regex.IsMatch(response, "name=\"lastclick\".*value=\"(\\d+)\""))
                {
                    lastclick = Regex.Split(response, "name=\"lastclick\".*value=\"(\\d+)\"")[1];
                }
                else
                {
                    return null;
                }

                if (Regex.IsMatch(response, "name=\"form_token\".*value=\"(.*)\""))
                {
                    formToken = Regex.Split(response, "name=\"form_token\".*value=\"(.*)\"")[1];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }

            // The pause sits between loading the form and submitting it, so the creation_time and
            // lastclick read at load time are at least 2.5 seconds old when the POST is sent.
            System.Threading.Thread.Sleep(2500);

            // A new request object is needed because an HttpWebRequest sends only once. It targets
            // the same posting URL and gets its own copy of the login cookies below.
            webrequest = (HttpWebRequest)HttpWebRequest.Create(site);
            // Only subject and message are URL-encoded, as UTF-8: a space becomes + and é becomes
            // %c3%a9. The scraped tokens are appended as read.
            subject = HttpUtility.UrlEncode(subject, Encoding.GetEncoding("utf-8"));
            message = HttpUtility.UrlEncode(message, Encoding.GetEncoding("utf-8"));

            string PostData = "";
            PostData = PostData + "subject=" + subject;
            PostData = PostData + "&message=" + message;
            PostData = PostData + "&attach_sig=on";
            PostData = PostData + "&post=Submit";
            PostData = PostData + "&lastclick=" + lastclick;
            PostData = PostData + "&creation_time=" + creationTime;
            PostData = PostData + "&form_token=" + formToken;

            webrequest.Method = "POST";
            webrequest.CookieContainer = new CookieContainer();
            webrequest.CookieContainer.Add(LoginCookie);
            byte[] requestBytes = Encoding.GetEncoding("utf-8").GetBytes(PostData);
            webrequest.ContentType = "application/x-www-form-urlencoded";
            webrequest.ContentLength = requestBytes.Length;
            str = webrequest.GetRequestStream();
            str.Write(requestBytes, 0, requestBytes.Length);
            str.Close();

            resp = (HttpWebResponse)webrequest.GetResponse();
            str = resp.GetResponseStream();
            sr = new StreamReader(str);
            response = sr.ReadToEnd();
            sr.Close();
            str.Close();
            resp.Close();

            // The post counts as made only when this exact sentence appears; any other page,
            // including the form shown again with an error, yields null.
            if (response.Contains("This message has been posted successfully."))
            {
                // The URL is taken from the meta refresh on the confirmation page. Regex.Escape
                // keeps dots and other characters in baseURL literal. The &amp; entity is decoded,
                // so baseURL + "/viewtopic.php?f=2&amp;t=15" is returned as baseURL +
                // "/viewtopic.php?f=2&t=15".
                return Regex.Split(response, ".*<meta http-equiv=\"refresh\" content=\"3;url=(" + Regex.Escape(baseURL) + "/viewtopic.php\\?f=\\d+&amp;t=\\d+).*")[1].Replace("&amp;","&");
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Posts a reply to topic TopicID in section CatID by the same load-form, pause, submit
        /// sequence as NewTopic. The only difference is the posting URL, which uses mode=reply and
        /// carries the topic id. The returned URL is read from the confirmation page's meta refresh
        /// in the same way, so it names the section and topic that page redirects to.
        /// </summary>
        public string ReplyTopic(string baseURL, int CatID, int TopicID, string subject, string message, CookieCollection LoginCookie)
        {
            Stream str;
            StreamReader sr;
            HttpWebResponse resp;
            string creationTime;
            string formToken;
            string lastclick;
            string site;

            site = baseURL + "/posting.php?mode=reply&f=" + CatID.ToString() + "&t=" + TopicID.ToString();
            HttpWebRequest webrequest = (HttpWebRequest)HttpWebRequest.Create(site);
            webrequest.CookieContainer = new CookieContainer();
            webrequest.CookieContainer.Add(LoginCookie);
            string response;

            try
            {
                resp = (HttpWebResponse)webrequest.GetResponse();
                str = resp.GetResponseStream();
                sr = new StreamReader(str);
                response = sr.ReadToEnd();
                sr.Close();
                str.Close();
                resp.Close();

                // The same three hidden fields as in NewTopic must all be found on the reply form,
                // or null is returned before any POST.
                if (Regex.IsMatch(response, "name=\"creation_time\".*value=\"(.*)\""))
                {
                    creationTime = Regex.Split(response, "name=\"creation_time\".*value=\"(.*)\"")[1];
                }
                else
                {
                    return null;
                }

                if (Regex.IsMatch(response, "name=\"lastclick\".*value=\"(\\d+)\""))
                {
                    lastclick = Regex.Split(response, "name=\"lastclick\".*value=\"(\\d+)\"")[1];
                }
                else
                {
                    return null;
                }

                if (Regex.IsMatch(response, "name=\"form_token\".*value=\"(.*)\""))
                {
                    formToken = Regex.Split(response, "name=\"form_token\".*value=\"(.*)\"")[1];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }

            System.Threading.Thread.Sleep(2500);

            webrequest = (HttpWebRequest)HttpWebRequest.Create(site);
            subject = HttpUtility.UrlEncode(subject, Encoding.GetEncoding("utf-8"));
            message = HttpUtility.UrlEncode(message, Encoding.GetEncoding("utf-8"));

            string PostData = "";
            PostData = PostData + "subject=" + subject;
            PostData = PostData + "&message=" + message;
            PostData = PostData + "&attach_sig=on";
            PostData = PostData + "&post=Submit";
            PostData = PostData + "&lastclick=" + lastclick;
            PostData = PostData + "&creation_time=" + creationTime;
            PostData = PostData + "&form_token=" + formToken;

            webrequest.Method = "POST";
            webrequest.CookieContainer = new CookieContainer();
            webrequest.CookieContainer.Add(LoginCookie);
            byte[] requestBytes = Encoding.GetEncoding("utf-8").GetBytes(PostData);
            webrequest.ContentType = "application/x-www-form-urlencoded";
            webrequest.ContentLength = requestBytes.Length;
            str = webrequest.GetRequestStream();
            str.Write(requestBytes, 0, requestBytes.Length);
            str.Close();

            resp = (HttpWebResponse)webrequest.GetResponse();
            str = resp.GetResponseStream();
            sr = new StreamReader(str);
            response = sr.ReadToEnd();
            sr.Close();
            str.Close();
            resp.Close();

            // The success sentence and the URL extraction match NewTopic, including the &amp;
            // decoding.
            if (response.Contains("This message has been posted successfully."))
            {
                return Regex.Split(response, ".*<meta http-equiv=\"refresh\" content=\"3;url=(" + Regex.Escape(baseURL) + "/viewtopic.php\\?f=\\d+&amp;t=\\d+).*")[1].Replace("&amp;","&");
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Logs in and returns the cookies set by the login response. Returns null when the login
        /// page has no sid field, the page request fails, or the reply lacks the success sentence.
        /// One CookieContainer serves both requests, so cookies set while loading the login page
        /// are sent back with the POST.
        /// </summary>
        public CookieCollection login(string baseURL, string username, string password)
        {
            Stream str;
            StreamReader sr;
            HttpWebResponse resp;
            CookieContainer cook = new CookieContainer();
            string sid;
            HttpWebRequest webrequest = (HttpWebRequest)HttpWebRequest.Create(baseURL+"/ucp.php?mode=login");
            webrequest.CookieContainer = cook;

            string response;
            try
            {
                resp = (HttpWebResponse)webrequest.GetResponse();
                str = resp.GetResponseStream();
                sr = new StreamReader(str);
                response = sr.ReadToEnd();
                sr.Close();
                str.Close();
                resp.Close();
                if (Regex.IsMatch(response, "name=\"sid\".*value=\"(.*)\""))
                {
                    sid = Regex.Split(response, "name=\"sid\".*value=\"(.*)\"")[1];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }

            webrequest = (HttpWebRequest)HttpWebRequest.Create(baseURL + "/ucp.php?mode=login");
            // Credentials and the whole body are encoded as ISO-8859-1, unlike the UTF-8 used for
            // posts, so é becomes %e9 here rather than %c3%a9.
            username = HttpUtility.UrlEncode(username, Encoding.GetEncoding("iso-8859-1"));
            password = HttpUtility.UrlEncode(password, Encoding.GetEncoding("iso-8859-1"));

            string PostData = "";
            PostData = PostData + "username=" + username;
            PostData = PostData + "&password=" + password;
            PostData = PostData + "&sid=" + sid;
            PostData = PostData + "&viewonline=0";
            PostData = PostData + "&autologin=0";
            PostData = PostData + "&redirect=index.php";
            PostData = PostData + "&login=Login";
            webrequest.Method = "POST";

            webrequest.CookieContainer = cook;
            byte[] requestBytes = Encoding.GetEncoding("iso-8859-1").GetBytes(PostData);
            webrequest.ContentType = "application/x-www-form-urlencoded";
            webrequest.ContentLength = requestBytes.Length;
            str = webrequest.GetRequestStream();
            str.Write(requestBytes, 0, requestBytes.Length);
            str.Close();

            // Unlike the first request, this POST and its response are not wrapped in try. A
            // network error or an HTTP error status throws a WebException instead of returning
            // null.
            resp = (HttpWebResponse)webrequest.GetResponse();
            str = resp.GetResponseStream();
            sr = new StreamReader(str);
            response = sr.ReadToEnd();
            // The cookies are taken before the response is closed.
            CookieCollection cookies = resp.Cookies;
            sr.Close();
            str.Close();
            resp.Close();

            if (response.Contains("You have been successfully logged in."))
            {
                return cookies;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// With no cookies, no CookieContainer is attached and the index is requested without any
        /// cookies.
        /// </summary>
        public List<forumCategory> getMainCategories(string baseURL)
        {
            return getMainCategories(baseURL, null);
        }
        /// <summary>
        /// Fetches the forum index and returns one entry for each line holding a section header
        /// link, using the id from f= and the link text as the name. The page is read line by line,
        /// so a header whose link spans two lines is missed. An index with no matching lines gives
        /// an empty list. Any exception, including an id too large for Int32, gives null.
        /// </summary>
        public List<forumCategory> getMainCategories(string baseURL, CookieCollection LoginCookie)
        {
            List<forumCategory> list = new List<forumCategory>();

            try
            {
                HttpWebResponse resp;
                HttpWebRequest o_req = (HttpWebRequest)HttpWebRequest.Create(baseURL + "/");
                if (LoginCookie != null)
                {
                    o_req.CookieContainer = new CookieContainer();
                    o_req.CookieContainer.Add(LoginCookie);
                }

                resp = (HttpWebResponse)o_req.GetResponse();
                StreamReader sr = new StreamReader(resp.GetResponseStream());
                string line;
                // For example, a line with <div class="cap-left"><div class="cap-right"><a
                // href="./viewforum.php?f=4">News</a> gives id 4 and name News.
                Regex regexObj = new Regex("<div class=\"cap-left\"><div class=\"cap-right\">.*viewforum.php\\?f=(\\d+).*\">(.*)</a>");

                while ((line = sr.ReadLine()) != null)
                {
                    if (regexObj.IsMatch(line))
                    {
                        list.Add(new forumCategory(Convert.ToInt32(regexObj.Split(line)[1]), regexObj.Split(line)[2]));
                    }
                }
                sr.Close();
                resp.Close();
                return list;
            }
            catch
            {
                return null;
            }
        }
        public List<forumCategory> getSubCategories(string baseURL, int mainCat)
        {
            return getSubCategories(baseURL, mainCat, null);
        }
        /// <summary>
        /// Walks the index page once, using subcat as a switch. Any section header line turns it
        /// off, the header of mainCat turns it back on, and forumlink lines are collected only
        /// while it is on. The general test runs before the specific one, so on mainCat's own
        /// header line the switch ends up on.
        /// </summary>
        public List<forumCategory> getSubCategories(string baseURL, int mainCat, CookieCollection LoginCookie)
        {
            List<forumCategory> list = new List<forumCategory>();

            try
            {
                HttpWebResponse resp;
                HttpWebRequest o_req = (HttpWebRequest)HttpWebRequest.Create(baseURL + "/");
                if (LoginCookie != null)
                {
                    o_req.CookieContainer = new CookieContainer();
                    o_req.CookieContainer.Add(LoginCookie);
                }

                resp = (HttpWebResponse)o_req.GetResponse();
                StreamReader sr = new StreamReader(resp.GetResponseStream());
                string line;
                bool subcat = false;
                // The \b after the id keeps mainCat 3 from matching a header for f=31, while f=3
                // followed by a quote or & still matches.
                Regex regexObjMainCats = new Regex("<div class=\"cap-left\"><div class=\"cap-right\">.*viewforum.php\\?f=" + mainCat.ToString() + "\\b.*\">(.*)</a>");
                Regex regexObjMainCatsGeneral = new Regex("<div class=\"cap-left\"><div class=\"cap-right\">.*viewforum.php\\?f=.*\">.*</a>");
                Regex regexObjSubCats = new Regex("a class=\"forumlink.*viewforum.php\\?f=(\\d+).*\">(.*)</a>");

                while ((line = sr.ReadLine()) != null)
                {
                    if (regexObjMainCatsGeneral.IsMatch(line))
                    {
                        subcat = false;
                    }
                    if (regexObjMainCats.IsMatch(line))
                    {
                        subcat = true;
                    }

                    // Forum links before the first header, or under any other header, are skipped.
                    // If mainCat's header never appears, the result is empty.
                    if (subcat && regexObjSubCats.IsMatch(line))
                    {
                        list.Add(new forumCategory(Convert.ToInt32(regexObjSubCats.Split(line)[1]), regexObjSubCats.Split(line)[2]));
                    }
                }
                sr.Close();
                resp.Close();
                return list;
            }
            catch
            {
                return null;
            }
        }
        public List<forumCategory> getTopics(string baseURL, int Cat)
        {
            return getTopics(baseURL, Cat, null);
        }
        /// <summary>
        /// Fetches one section's listing page and returns its topics as id and title pairs, reading
        /// line by line like the category methods. Returns an empty list when no line matches and
        /// null on any exception.
        /// </summary>
        public List<forumCategory> getTopics(string baseURL, int Cat, CookieCollection LoginCookie)
        {
            List<forumCategory> list = new List<forumCategory>();
            try
            {
                HttpWebResponse resp;
                HttpWebRequest o_req = (HttpWebRequest)HttpWebRequest.Create(baseURL + "/viewforum.php?f=" + Cat.ToString());
                if (LoginCookie != null)
                {
                    o_req.CookieContainer = new CookieContainer();
                    o_req.CookieContainer.Add(LoginCookie);
                }

                resp = (HttpWebResponse)o_req.GetResponse();
                StreamReader sr = new StreamReader(resp.GetResponseStream());
                string line;
                // Only links whose query carries f=Cat followed by &amp;t= are matched. Topic
                // links pointing at another section id are skipped.
                Regex regexObj = new Regex("<a title=.*href=\"./viewtopic.php\\?f=" + Cat.ToString() + "&amp;t=(\\d+).*class=\"topictitle.*\">(.*)</a>");

                while ((line = sr.ReadLine()) != null)
                {
                    if (regexObj.IsMatch(line))
                    {
                        // For example, with Cat 2, a line with <a title="x"
                        // href="./viewtopic.php?f=2&amp;t=15" class="topictitle">Hello</a> yields
                        // id 15 and name Hello.
                        list.Add(new forumCategory(Convert.ToInt32(regexObj.Split(line)[1]), regexObj.Split(line)[2]));

                    }
                }
                sr.Close();
                resp.Close();
                return list;
            }
            catch
            {
                return null;
            }
        }
    }
}
