/*
 * Drives a tracker website by posting its HTML forms with HttpWebRequest and reading the pages it
 * sends back. login posts urlencoded credentials and returns the CookieContainer that caught the
 * session cookies. getCategories and uploadTorrent need that container, because it carries the
 * session on their requests to torrents-upload.php. getCategories reads the upload form's options
 * with regular expressions. uploadTorrent builds a multipart body through writeField and
 * writeText, then scans the reply for a details link or an error text.
 */
namespace TorrentTraderWrapper
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;

    /// <summary>
    /// Drives a TorrentTrader tracker through its HTML pages: login, the category list of the
    /// upload form and the upload itself.
    /// </summary>
    public class TorrentTraderWrap
    {
        /// <summary>
        /// Posts the credentials to the login page. Returns the container holding the session
        /// cookies, or null when the tracker set none or could not be reached.
        /// </summary>
        public CookieContainer login(string baseURL, string username, string password)
        {
            // The container is attached before sending, so it receives the cookies set by the
            // login response, which the check after the try then counts.
            CookieContainer cook = new CookieContainer();
            try
            {
                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(baseURL + "/account-login.php");
                webrequest.CookieContainer = cook;

                // UrlEncode keeps & or = in a password from splitting the form; "a&b=c" is sent as
                // "a%26b%3dc".
                string PostData = "username=" + HttpUtility.UrlEncode(username, Encoding.GetEncoding("utf-8"));
                PostData = PostData + "&password=" + HttpUtility.UrlEncode(password, Encoding.GetEncoding("utf-8"));

                webrequest.Method = "POST";
                byte[] requestBytes = Encoding.GetEncoding("utf-8").GetBytes(PostData);
                webrequest.ContentType = "application/x-www-form-urlencoded";
                // This is the byte count, which exceeds the string length when the credentials
                // hold non-ASCII characters.
                webrequest.ContentLength = requestBytes.Length;
                Stream str = webrequest.GetRequestStream();
                str.Write(requestBytes, 0, requestBytes.Length);
                str.Close();

                // Only the cookies matter, so the page is not read; a 4xx or 5xx status makes
                // GetResponse throw a WebException, which the catch turns into null.
                HttpWebResponse resp = (HttpWebResponse)webrequest.GetResponse();
                resp.Close();
            }
            catch
            {
                return null;
            }

            // A refused login answers a page without cookies.
            if (cook.GetCookies(new Uri(baseURL)).Count == 0)
            {
                return null;
            }
            return cook;
        }

        /// <summary>
        /// Reads the options of the category select (name="type") of the upload form. Any failure
        /// gives an empty list.
        /// </summary>
        public List<trackerCategory> getCategories(string baseURL, CookieContainer loginCook)
        {
            List<trackerCategory> returnlist = new List<trackerCategory>();
            try
            {
                HttpWebRequest NewRequest = (HttpWebRequest)WebRequest.Create(baseURL + "/torrents-upload.php");
                NewRequest.CookieContainer = loginCook;
                HttpWebResponse WResp = (HttpWebResponse)NewRequest.GetResponse();
                StreamReader sr = new StreamReader(WResp.GetResponseStream());
                string src = sr.ReadToEnd();
                sr.Close();
                WResp.Close();

                // Singleline lets . cross line breaks, and the lazy .*? stops at the first
                // </select>. Without such a select, Groups[1].Value is empty and the loop adds
                // nothing, so a missing form gives an empty list rather than an exception.
                Match select = Regex.Match(src, "<select name=\"type\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
                // Only all-digit values match, and labels stay raw HTML without entity decoding;
                // <option value="2" selected>TV Variety</option> gives index 2, name "TV Variety".
                foreach (Match option in Regex.Matches(select.Groups[1].Value, "<option value=\"(\\d+)\"[^>]*>(.*?)</option>"))
                {
                    returnlist.Add(new trackerCategory(Convert.ToInt32(option.Groups[1].Value), option.Groups[2].Value));
                }
            }
            catch
            {
                // A value too large for Int32 makes Convert.ToInt32 throw midway; Clear drops the
                // entries already added, so no partial list is returned.
                returnlist.Clear();
            }
            return returnlist;
        }

        /// <summary>
        /// Uploads the .torrent file as multipart/form-data. Returns the details page relative to
        /// baseURL, "E^" followed by the reason on failure, or "" when the tracker answered
        /// nothing.
        /// </summary>
        public string uploadTorrent(string baseURL, string torrentFile, string releaseName, string description, int category, CookieContainer loginCook)
        {
            string results;
            try
            {
                byte[] torrent = File.ReadAllBytes(torrentFile);
                // The boundary, built from the tick count in hex, must not occur inside any part.
                // Each part opens with "--" plus the boundary, and the body ends with the boundary
                // between two "--" pairs.
                string boundary = "----TalriDex" + DateTime.Now.Ticks.ToString("x");

                HttpWebRequest WebReq = (HttpWebRequest)WebRequest.Create(baseURL + "/torrents-upload.php");
                WebReq.CookieContainer = loginCook;
                WebReq.Method = "POST";
                WebReq.ContentType = "multipart/form-data; boundary=" + boundary;

                MemoryStream body = new MemoryStream();
                writeField(body, boundary, "takeupload", "yes");
                writeField(body, boundary, "name", releaseName);
                writeField(body, boundary, "type", category.ToString());
                writeField(body, boundary, "descr", description);
                // The file's raw bytes follow this header unencoded, which is why the body is
                // assembled as bytes in a MemoryStream rather than as one string.
                writeText(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"torrent\"; filename=\"" + Path.GetFileName(torrentFile) + "\"\r\nContent-Type: application/x-bittorrent\r\n\r\n");
                body.Write(torrent, 0, torrent.Length);
                writeText(body, "\r\n--" + boundary + "--\r\n");

                // The length is taken from the finished stream, so it counts the exact bytes,
                // binary file included, and it must be set before GetRequestStream.
                WebReq.ContentLength = body.Length;
                Stream PostData = WebReq.GetRequestStream();
                body.WriteTo(PostData);
                PostData.Close();

                HttpWebResponse WResp = (HttpWebResponse)WebReq.GetResponse();
                StreamReader reader = new StreamReader(WResp.GetResponseStream());
                results = reader.ReadToEnd();
                reader.Close();
                WResp.Close();
            }
            catch (Exception eX)
            {
                return "E^" + eX.Message;
            }

            if (results.Trim() == "")
            {
                return "";
            }

            // The first details link anywhere in the reply counts as success; it is returned
            // without a leading slash, e.g. "torrents-details.php?id=42".
            Match details = Regex.Match(results, "torrents-details\\.php\\?id=(\\d+)");
            if (details.Success)
            {
                return details.Value;
            }

            // The tracker's reason stands in its error block; without one the page's text is used.
            Match error = Regex.Match(results, "<div class=\"error\">(.*?)</div>", RegexOptions.Singleline);
            // Tags are stripped before HtmlDecode, so <div class="error">Upload failed: <b>Unknown
            // category</b></div> gives "E^Upload failed: Unknown category", and an encoded &lt;
            // survives as a literal "<".
            return "E^" + HttpUtility.HtmlDecode(Regex.Replace(error.Success ? error.Groups[1].Value : results, "<[^>]*>", "").Trim());
        }

        private static void writeField(Stream body, string boundary, string name, string value)
        {
            writeText(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"\r\n\r\n" + value + "\r\n");
        }

        private static void writeText(Stream body, string text)
        {
            byte[] bytes = Encoding.GetEncoding("utf-8").GetBytes(text);
            body.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// index is the option value to pass back as uploadTorrent's category, and ToString returns
        /// name, so a control that displays these objects shows the label.
        /// </summary>
        public class trackerCategory
        {
            public int index;

            public string name;

            public trackerCategory(int index, string name)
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
