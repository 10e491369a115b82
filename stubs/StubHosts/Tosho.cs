// Stand-in for Tokyo Tosho's new.php: its categories as radio inputs, and the submission of a
// torrent's URL.
namespace StubHosts
{
    using System.Collections.Generic;
    using System.Text;

    public class Tosho : Site
    {
        public class Entry
        {
            public int Type;
            public string Url;
            public string Comment;
            public string Website;
        }

        public readonly Dictionary<int, string> Categories = new Dictionary<int, string> { { 1, "Anime" }, { 3, "Non-English" }, { 8, "Drama" }, { 9, "Raws" } };
        public readonly List<Entry> Entries = new List<Entry>();

        public override void Handle(Exchange ex)
        {
            if (ex.Page != "new.php")
            {
                ex.Reply("No such page");
                return;
            }
            if (!ex.Post)
            {
                StringBuilder page = new StringBuilder("<form action=\"new.php\" method=\"post\">\n");
                foreach (KeyValuePair<int, string> category in Categories)
                    page.Append("<label><input type=\"radio\" name=\"type\" value=\"" + category.Key + "\" alt=\"\" />" + category.Value + "</label>\n");
                ex.Reply(page.Append("</form>").ToString());
                return;
            }

            int type;
            if (!int.TryParse(ex.Form["type"], out type) || !Categories.ContainsKey(type))
                ex.Reply("Error: choose a valid category");
            else if (string.IsNullOrEmpty(ex.Form["url"]))
                ex.Reply("Error: the torrent URL is missing");
            else
            {
                Entries.Add(new Entry { Type = type, Url = ex.Form["url"], Comment = ex.Form["comment"], Website = ex.Form["website"] });
                ex.Reply("Torrent Successfully Submitted.");
            }
        }
    }
}
