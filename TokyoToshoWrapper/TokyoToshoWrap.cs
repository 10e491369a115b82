/*
 * Scrapes a torrent site's submission page (baseURL + "/new.php") for its category radio buttons
 * and submits new torrents to that same page as a URL-encoded form POST. getCategories reads the
 * page line by line and turns each matching line into a toshoCategory. PostTorrent builds the
 * form, sends it, and judges success only by a phrase in the reply. Each call makes its own
 * request, and the class keeps no state.
 */
namespace TokyoToshoWrapper
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;

    public class TokyoToshoWrap
    {
        /// <summary>
        /// Returns an empty list if no line matches. Any failure, whether network, HTTP error, or
        /// an index too large for Convert.ToInt32, is swallowed and yields null.
        /// </summary>
        public List<toshoCategory> getCategories(string baseURL)
        {
            List<toshoCategory> returnlist = new List<toshoCategory>();
            try
            {
                HttpWebResponse WResp;
                HttpWebRequest NewRequest = (HttpWebRequest)WebRequest.Create(baseURL + "/new.php");
                WResp = (HttpWebResponse)NewRequest.GetResponse();
                StreamReader sr = new StreamReader(WResp.GetResponseStream());

                string inputString;
                // Regex.Split puts capture groups into its result array, so for a matching line
                // the parts are [text before, value digits, label text, text after]. For example,
                // `<input type="radio" value="1" alt="" />Anime</label>` gives "1" and "Anime".
                Regex categoryRegex = new Regex("input type=\"radio\".*value=\"(\\d+)\".*alt=\"\" />(.*)</label>");

                while ((inputString = sr.ReadLine()) != null)
                {
                    if (categoryRegex.IsMatch(inputString))
                    {
                        // The greedy .* makes a line with several radios add only one category,
                        // taking the last value attribute on that line.
                        returnlist.Add(new toshoCategory(Convert.ToInt32(categoryRegex.Split(inputString)[1]), categoryRegex.Split(inputString)[2]));
                    }
                }
                sr.Close();
                WResp.Close();
                return returnlist;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Nothing is caught here, so request failures propagate to the caller, and a null Comment
        /// throws on Length.
        /// </summary>
        public bool PostTorrent(string baseURL, string torrentURL, string Comment, string WEB, string Category)
        {
            // A 200-character comment becomes 159 characters. Exactly 160 is also cut to 159, so
            // the countdown value is always at least 1.
            if (Comment.Length >= 160)
            {
                Comment = Comment.Substring(0, 159);
            }

            HttpWebRequest WebReq = (HttpWebRequest)WebRequest.Create(baseURL + "/new.php");

            // Computed before URL-encoding, so the count is of the comment's own characters: a
            // 159-character comment yields 1 whatever characters it holds.
            string Countdown = HttpUtility.UrlEncode(Convert.ToString(160 - Comment.Length), Encoding.GetEncoding("utf-8"));
            torrentURL = HttpUtility.UrlEncode(torrentURL, Encoding.GetEncoding("utf-8"));
            Comment = HttpUtility.UrlEncode(Comment, Encoding.GetEncoding("utf-8"));
            WEB = HttpUtility.UrlEncode(WEB, Encoding.GetEncoding("utf-8"));
            Category = HttpUtility.UrlEncode(Category, Encoding.GetEncoding("utf-8"));

            // The fields are encoded before joining, so any '&' or '=' inside them cannot split
            // the form.
            string PostData = "type=" + Category + "&url=" + torrentURL + "&comment=" + Comment + "&website=" + WEB + "&countdown=" + Countdown + "&send=Submit%20New%20Torrent";

            WebReq.Method = "POST";

            byte[] POSTbuffer = System.Text.Encoding.GetEncoding("utf-8").GetBytes(PostData);

            WebReq.ContentType = "application/x-www-form-urlencoded";

            // The length has to be set before GetRequestStream opens the body.
            WebReq.ContentLength = POSTbuffer.Length;

            Stream requestStream = WebReq.GetRequestStream();

            requestStream.Write(POSTbuffer, 0, POSTbuffer.Length);

            requestStream.Close();

            HttpWebResponse WResp = (HttpWebResponse)WebReq.GetResponse();

            Stream SResp = WResp.GetResponseStream();

            StreamReader reader = new StreamReader(SResp);

            String results = reader.ReadToEnd();

            reader.Close();

            SResp.Close();

            WResp.Close();

            // Any page without this exact phrase counts as a failed submission.
            if (results.Contains("Torrent Successfully Submitted."))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Holds the value attribute as index and the raw label HTML text as name. ToString returns
        /// the name, so list controls display the label.
        /// </summary>
        public class toshoCategory
        {
            public int index;

            public string name;

            public toshoCategory(int index, string name)
            {
                this.index = index;
                this.name = name;
            }

            public override string ToString()
            {
                return this.name;
            }
        }
    }
}
