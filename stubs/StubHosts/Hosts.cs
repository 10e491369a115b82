// Stand-in for the web hosts TalriDex drives (the tracker, the phpBB3 forum and Tokyo Tosho):
// one HttpListener on 127.0.0.1 serves them under /tracker, /forums and /tosho, each with its own
// in-memory state, and /<site>/received lists what each has received.
namespace StubHosts
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Web;

    public class Hosts
    {
        public readonly Tracker Tracker = new Tracker();
        public readonly Forum Forum = new Forum();
        public readonly Tosho Tosho = new Tosho();
        private readonly HttpListener listener = new HttpListener();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? Convert.ToInt32(args[0]) : 8420;
            new Hosts().Start(port);
            Console.WriteLine("Stand-in hosts on http://127.0.0.1:" + port + "/ (tracker, forums, tosho)");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread loop = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    ThreadPool.QueueUserWorkItem(_ => Serve(context));
                }
            });
            loop.IsBackground = true;
            loop.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve(HttpListenerContext context)
        {
            string[] path = context.Request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, 2);
            Site site = path[0] == "tracker" ? Tracker : path[0] == "forums" ? Forum : path[0] == "tosho" ? (Site)Tosho : null;
            try
            {
                if (site == null)
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                Exchange ex = new Exchange(context, path.Length > 1 ? path[1] : "", path[0]);
                // Requests to one site run one at a time under this lock, so the stub's
                // dictionaries and lists need no other guarding; the real hosts serve requests in
                // parallel.
                lock (site)
                {
                    if (ex.Page == "received")
                    {
                        ex.Reply("<pre>" + HttpUtility.HtmlEncode(string.Join("\n", site.Received)) + "</pre>");
                        return;
                    }
                    site.Received.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + ex.Form);
                    site.Handle(ex);
                }
            }
            finally
            {
                context.Response.Close();
            }
        }
    }

    /// <summary>
    /// One site of the stand-in: its pages and what it has received.
    /// </summary>
    public abstract class Site
    {
        public readonly List<string> Received = new List<string>();
        private readonly Random random = new Random();

        public abstract void Handle(Exchange ex);

        protected string NewKey()
        {
            return random.Next().ToString("x8") + random.Next().ToString("x8");
        }
    }

    /// <summary>
    /// One request and its answer: the page asked for, the query, the posted fields and files.
    /// </summary>
    public class Exchange
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");
        private readonly HttpListenerContext context;
        public readonly string Page;
        public readonly string BaseURL;
        public readonly bool Post;
        public readonly NameValueCollection Query;
        public readonly NameValueCollection Form = HttpUtility.ParseQueryString("");
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

        public Exchange(HttpListenerContext context, string page, string site)
        {
            this.context = context;
            Page = page;
            BaseURL = "http://" + context.Request.Url.Authority + "/" + site;
            Post = context.Request.HttpMethod == "POST";
            Query = HttpUtility.ParseQueryString(context.Request.Url.Query);
            if (!Post)
                return;

            MemoryStream body = new MemoryStream();
            context.Request.InputStream.CopyTo(body);
            string text = Latin1.GetString(body.ToArray());
            Match boundary = Regex.Match(context.Request.ContentType ?? "", "multipart/form-data; boundary=(.+)");
            if (!boundary.Success)
            {
                Form = HttpUtility.ParseQueryString(text, Encoding.UTF8);
                return;
            }
            foreach (string part in text.Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
            {
                int head = part.IndexOf("\r\n\r\n");
                if (head < 0)
                    continue;
                string name = Regex.Match(part.Substring(0, head), "name=\"([^\"]*)\"").Groups[1].Value;
                byte[] content = Latin1.GetBytes(part.Substring(head + 4, part.Length - head - 6));
                if (part.Substring(0, head).Contains("filename="))
                    Files[name] = content;
                else
                    Form[name] = Encoding.UTF8.GetString(content);
            }
        }

        public string Cookie(string name)
        {
            Cookie cookie = context.Request.Cookies[name];
            return cookie == null ? null : cookie.Value;
        }

        public void SetCookie(string name, string value)
        {
            context.Response.AppendCookie(new Cookie(name, value, "/"));
        }

        public void Reply(string html)
        {
            byte[] bytes = Encoding.UTF8.GetBytes("<html><body>\n" + html + "\n</body></html>\n");
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
