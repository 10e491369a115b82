using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TalriDex.Tests
{
    /// <summary>
    /// What a user does in Form1, a feature a test, against the stand-ins and ngircd.
    /// </summary>
    [Collection("stand-ins")]
    public class FormTests
    {
        /// <summary>
        /// xUnit passes in the single collection fixture; its Hosts let a test see what the form
        /// sent to each site.
        /// </summary>
        private readonly StandIns standIns;

        public FormTests(StandIns standIns)
        {
            this.standIns = standIns;
        }

        /// <summary>
        /// Writes a minimal bencoded torrent for the name into the temp folder and returns its
        /// path, so a release can skip building one. Any earlier file with that name is
        /// overwritten. The name's length prefix comes from name.Length, so "Show 03" gives
        /// "4:name7:Show 03". The file has a piece length of 262144 and an empty pieces string.
        /// </summary>
        private static string TorrentFile(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".torrent");
            File.WriteAllText(path, "d8:announce4:http4:infod4:name" + name.Length + ":" + name + "12:piece lengthi262144e6:pieces0:ee");
            return path;
        }

        /// <summary>
        /// Fetches the tracker's categories, picks one and fills the tracker box.
        /// </summary>
        private static void FillTracker(Form1 form, int category, string file, string name, string description)
        {
            // The fetch has to come first: until it runs, the combo holds only its placeholder.
            // Index 0 is "Select category...", so category 1 picks the first real entry.
            Ui.Click(form, "trackerCategoryFetch");
            Ui.Get<ComboBox>(form, "trackerCategory").SelectedIndex = category;
            Ui.Get<TextBox>(form, "trackerFileName").Text = file;
            Ui.Get<TextBox>(form, "trackerReleaseName").Text = name;
            Ui.Get<TextBox>(form, "trackerDescr").Text = description;
        }

        [Fact]
        public void StartOpensTheWindowWithPlaceholdersAndWarnsWithoutMaketorrent()
        {
            // Moving to the temp folder keeps the form from finding maketorrent.exe in the test
            // output folder, which raises the warning. The finally block restores the folder so
            // later tests still find maketorrent.exe and talridex.dat.
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetTempPath();
            try
            {
                using (Form1 form = Ui.Open())
                {
                    Assert.True(form.Visible);
                    Assert.EndsWith(" - v3.7", form.Text);
                    Assert.Equal("Use ... to fetch categories", Ui.Get<ComboBox>(form, "trackerCategory").Text);
                    Assert.Equal("Use ... to fetch categories", Ui.Get<ComboBox>(form, "forumCategory").Text);
                    Assert.Equal("Select main category first...", Ui.Get<ComboBox>(form, "forumSubCategory").Text);
                    Assert.Equal("Use ... to fetch categories", Ui.Get<ComboBox>(form, "toshoCategory").Text);
                    Assert.Contains("[W] Can't found maketorrent.exe", Ui.Log(form));
                    // In this state, without maketorrent, the trackerOther option is expected to
                    // be disabled.
                    Assert.False(Ui.Get<RadioButton>(form, "trackerOther").Enabled);
                }
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }
        }

        [Fact]
        public void SettingsAreSavedOnCloseAndReadBack()
        {
            // Removing any saved settings makes the form start from its defaults. File.Delete does
            // not throw when the file is absent.
            File.Delete("talridex.dat");
            Form1 form = Ui.OpenLoggedIn();
            Ui.Get<CheckBox>(form, "setForumPassSame").Checked = false;
            Ui.Get<TextBox>(form, "setForumPass").Text = "forum pass 7";
            // Turning on saving shows exactly one message box, which Dismissing closes and counts.
            Assert.Equal(1, Ui.Dismissing(() => Ui.Get<CheckBox>(form, "setSaveSets").Checked = true));
            // Closing the form writes the settings file. The plain tracker password must not
            // appear anywhere in that file.
            form.Close();
            Assert.DoesNotContain("secret123", File.ReadAllText("talridex.dat"));

            // A fresh form reads the file back. The forum user still mirrors the tracker account,
            // while the forum password keeps the separate value set before the save.
            using (Form1 again = Ui.Open())
            {
                Assert.Equal("releaser", Ui.Get<TextBox>(again, "setTrackerUser").Text);
                Assert.Equal("secret123", Ui.Get<TextBox>(again, "setTrackerPass").Text);
                Assert.True(Ui.Get<CheckBox>(again, "setForumUserSame").Checked);
                Assert.False(Ui.Get<CheckBox>(again, "setForumPassSame").Checked);
                Assert.Equal("releaser", Ui.Get<TextBox>(again, "setForumUser").Text);
                Assert.Equal("forum pass 7", Ui.Get<TextBox>(again, "setForumPass").Text);
            }
            // Removes the file again so other tests start with no saved settings.
            File.Delete("talridex.dat");
        }

        [Fact]
        public void SameAsTrackersMirrorsTheTrackerAccount()
        {
            // With both "same" boxes checked, the forum fields copy the tracker account.
            // Unchecking the user box clears that field and makes it editable.
            using (Form1 form = Ui.OpenLoggedIn())
            {
                Assert.Equal("releaser", Ui.Get<TextBox>(form, "setForumUser").Text);
                Assert.Equal("secret123", Ui.Get<TextBox>(form, "setForumPass").Text);
                Ui.Get<CheckBox>(form, "setForumUserSame").Checked = false;
                Assert.Equal("", Ui.Get<TextBox>(form, "setForumUser").Text);
                Assert.True(Ui.Get<TextBox>(form, "setForumUser").Enabled);
            }
        }

        [Fact]
        public void TrackerCategoriesFollowAPlaceholder()
        {
            using (Form1 form = Ui.OpenLoggedIn())
            {
                Ui.Click(form, "trackerCategoryFetch");
                ComboBox combo = Ui.Get<ComboBox>(form, "trackerCategory");
                // The placeholder sits at index 0, so every SelectedIndex used elsewhere counts
                // real categories from 1.
                Assert.Equal(new[] { "Select category...", "TV Drama", "TV Variety", "Music" }, combo.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Contains("[I] Fetching categories... Done", Ui.Log(form));
            }
        }

        [Fact]
        public void ReleaseNameFillsTheToshoCommentAndForumSubject()
        {
            using (Form1 form = Ui.Open())
            {
                Ui.Get<TextBox>(form, "trackerReleaseName").Text = "Show 01";
                // Both fields are derived from the release name: the Tosho comment adds " by
                // TV-Evroria" and the forum subject adds " Released".
                Assert.Equal("Show 01 by TV-Evroria", Ui.Get<TextBox>(form, "toshoComment").Text);
                Assert.Equal("Show 01 Released", Ui.Get<TextBox>(form, "forumSubject").Text);
            }
        }

        [Fact]
        public void ToshoCategoriesAreListed()
        {
            using (Form1 form = Ui.Open())
            {
                Ui.Click(form, "toshoCategoryFetch");
                Assert.Equal(new[] { "Select category...", "Anime", "Non-English", "Drama", "Raws" }, Ui.Get<ComboBox>(form, "toshoCategory").Items.Cast<object>().Select(i => i.ToString()));
            }
        }

        [Fact]
        public void ForumMainCategoriesListTheirSubCategories()
        {
            using (Form1 form = Ui.OpenLoggedIn())
            {
                Ui.Get<CheckBox>(form, "forumPostEn").Checked = true;
                Ui.Click(form, "forumMainCategoryFetch");
                ComboBox main = Ui.Get<ComboBox>(form, "forumCategory");
                Assert.Equal(new[] { "Select category...", "TV-Evroria Releases", "Community", "Staff", "Archive" }, main.Items.Cast<object>().Select(i => i.ToString()));
                // Staff is section 3; section 32's forums are not its own.
                main.SelectedIndex = 3;
                // Which sub-categories are offered depends on the selected main category.
                Assert.Equal(new[] { "Select sub-category...", "Distro", "RAWs" }, Ui.Get<ComboBox>(form, "forumSubCategory").Items.Cast<object>().Select(i => i.ToString()));
            }
        }

        [Fact]
        public void RawMoveListsTheTopicsOfForum155()
        {
            using (Form1 form = Ui.OpenLoggedIn())
            {
                Ui.Get<CheckBox>(form, "forumPostEn").Checked = true;
                Ui.Get<CheckBox>(form, "forumRAWMove").Checked = true;
                // Turning on RAW move hides the message box and shows the topic picker in its
                // place.
                Assert.False(Ui.Get<TextBox>(form, "forumMsg").Visible);
                Assert.True(Ui.Get<ComboBox>(form, "forumMovePost").Visible);
                Ui.Click(form, "forumRAWTopicsFetch");
                // The expected list is built from the hosts' forum 155 topics in dictionary order,
                // with the placeholder put in front.
                IEnumerable<string> raws = standIns.Hosts.Forum.Topics.Values.Where(t => t.Forum == 155).Select(t => t.Title);
                Assert.Equal(new[] { "Select category..." }.Concat(raws), Ui.Get<ComboBox>(form, "forumMovePost").Items.Cast<object>().Select(i => i.ToString()));
            }
        }

        [Fact]
        public void ReleaseOfAPlainFileReachesEverySite()
        {
            // A 600000-byte file of zeros stands as the release. Any leftover .torrent is deleted
            // so a new one has to be built.
            string file = Path.Combine(Path.GetTempPath(), "Show_02.avi");
            File.WriteAllBytes(file, new byte[600000]);
            File.Delete(file + ".torrent");
            // The watcher joins both channels before the release starts; its constructor waits for
            // the joins to finish, so no announcement is missed.
            using (IrcWatcher watcher = new IrcWatcher("watcher", "#tv-evroria", "#tv-nihondistro"))
            using (Form1 form = Ui.OpenLoggedIn())
            {
                FillTracker(form, 1, file, "Show 02", "Episode two");
                // This is the option that stays disabled without maketorrent; here the working
                // folder holds the tool.
                Ui.Get<RadioButton>(form, "trackerOther").Checked = true;
                Ui.Click(form, "toshoCategoryFetch");
                // Index 3 is "Drama" in the Tosho list; the entry is expected to record type 8.
                Ui.Get<ComboBox>(form, "toshoCategory").SelectedIndex = 3;
                Ui.Get<CheckBox>(form, "forumPostEn").Checked = true;
                Ui.Click(form, "forumMainCategoryFetch");
                // Main category 1 with sub-category 1 should post into forum 21. The RAW test
                // picks sub-category 2, which gives forum 22.
                Ui.Get<ComboBox>(form, "forumCategory").SelectedIndex = 1;
                Ui.Get<ComboBox>(form, "forumSubCategory").SelectedIndex = 1;
                Ui.Get<TextBox>(form, "forumMsg").Text = "Enjoy";
                Ui.Get<CheckBox>(form, "distroPost").Checked = true;
                Ui.Get<CheckBox>(form, "IRCnotify").Checked = true;

                // maketorrent's lines come on another thread and must reach the log through the UI
                // thread.
                Control.CheckForIllegalCrossThreadCalls = true;
                // Plain file, Tosho, forum, distro reply and IRC are all switched on, so one click
                // walks through every site in turn.
                Ui.Click(form, "releaseBtn");

                string log = Ui.Log(form);
                Assert.Contains("[I]     Creating torrent file... Done", log);
                Assert.Contains("[I]       Size of Chunk: 256 kB", log);
                // Last() is needed because earlier tests' torrents stay on the shared host.
                StubHosts.Tracker.Torrent torrent = standIns.Hosts.Tracker.Torrents.Last();
                Assert.Equal("Show 02", torrent.Name);
                Assert.Equal(1, torrent.Category);
                Assert.Equal("Episode two", torrent.Description);
                Assert.Contains("4:name7:Show 02", Encoding.ASCII.GetString(torrent.File));
                // The tracker URL is built from the new torrent's id. The same URL is then
                // expected in the form, the Tosho entry, the distro reply and the IRC lines.
                string trackerURL = "http://releases.example/tracker/torrents-details.php?id=" + torrent.Id;
                Assert.Equal(trackerURL, Ui.Get<TextBox>(form, "trackerURL").Text);

                StubHosts.Tosho.Entry entry = standIns.Hosts.Tosho.Entries.Last();
                Assert.Equal(trackerURL, entry.Url);
                Assert.Equal(8, entry.Type);
                Assert.Equal("Show 02 by TV-Evroria", entry.Comment);
                Assert.Contains("[I]     Publishing on Tokyo Tosho... Done", log);

                StubHosts.Forum.Topic thread = standIns.Hosts.Forum.Topics.Values.Last(t => t.Title == "Show 02 Released");
                Assert.Equal(21, thread.Forum);
                Assert.Equal("Show 02 Released: Enjoy", thread.Posts.Single());
                // Topic 860 is the distro thread; the reply joins the forum subject with the
                // tracker URL.
                Assert.Equal("released - Show 02: Show 02 Released at " + trackerURL, standIns.Hosts.Forum.Topics[860].Posts.Last());
                Assert.Contains("[I]     Posting reply in distro thread... Done!", log);

                Assert.NotNull(watcher.Heard("PRIVMSG #tv-evroria :[\u00034ANNOUNCE\u000F] Released new stuff --> \u00038Show 02"));
                // The distro line carries the new thread's URL as ForumWrap read it from the refresh.
                Assert.NotNull(watcher.Heard("PRIVMSG #tv-nihondistro :blastermode released " + trackerURL + " FORUM Thread at " + StandIns.Base + "forums/viewtopic.php?f=21&t=" + thread.Id));
                Assert.Contains("[I]     Announcing on IRC channel... Done", log);
                Assert.Contains("[I]   Releasing \"Show 02\"... Done", log);
            }
        }

        [Fact]
        public void RawMoveReleaseMovesTheChosenTopic()
        {
            using (Form1 form = Ui.OpenLoggedIn())
            {
                // TorrentFile supplies a ready torrent. Tosho posting is turned off, so no Tosho
                // category is needed.
                FillTracker(form, 2, TorrentFile("Show 03"), "Show 03", "Raw");
                Ui.Get<CheckBox>(form, "toshoPostEn").Checked = false;
                Ui.Get<CheckBox>(form, "forumPostEn").Checked = true;
                Ui.Click(form, "forumMainCategoryFetch");
                Ui.Get<ComboBox>(form, "forumCategory").SelectedIndex = 1;
                Ui.Get<ComboBox>(form, "forumSubCategory").SelectedIndex = 2;
                Ui.Get<CheckBox>(form, "forumRAWMove").Checked = true;
                Ui.Click(form, "forumRAWTopicsFetch");
                ComboBox raws = Ui.Get<ComboBox>(form, "forumMovePost");
                raws.SelectedIndex = 1;
                // The chosen topic's title is taken before the release so the moved topic can be
                // found afterwards.
                string title = raws.Text;

                Ui.Click(form, "releaseBtn");

                // The title is expected to be unique; the topic should now sit in forum 22.
                Assert.Equal(22, standIns.Hosts.Forum.Topics.Values.Single(t => t.Title == title).Forum);
                Assert.Contains("[I]       Moving thread... Done!", Ui.Log(form));
            }
        }

        [Fact]
        public void QueuedReleasesAreShownRemovedAndReleasedTogether()
        {
            using (Form1 form = Ui.OpenLoggedIn())
            {
                // Here the category is fetched by hand instead of through FillTracker, because the
                // file and release name change on each pass of the loop.
                Ui.Click(form, "trackerCategoryFetch");
                Ui.Get<ComboBox>(form, "trackerCategory").SelectedIndex = 3;
                Ui.Get<CheckBox>(form, "toshoPostEn").Checked = false;
                Ui.Get<TextBox>(form, "trackerDescr").Text = "Queued";
                // Queue mode changes the button caption. Each click then adds a pending entry
                // instead of releasing.
                Ui.Get<CheckBox>(form, "futureRelease").Checked = true;
                Assert.Equal("Add for later release", Ui.Get<Button>(form, "releaseBtn").Text);
                foreach (string name in new[] { "Song A", "Song B", "Song C" })
                {
                    Ui.Get<TextBox>(form, "trackerFileName").Text = TorrentFile(name);
                    Ui.Get<TextBox>(form, "trackerReleaseName").Text = name;
                    Ui.Click(form, "releaseBtn");
                }
                ListBox pending = Ui.Get<ListBox>(form, "pendingList");
                Assert.Equal(3, pending.Items.Count);

                pending.SelectedIndex = 0;
                // pendingShow loads the selected entry back into the fields. pendingRemove then
                // drops Song A.
                pending.ContextMenuStrip.Items["pendingShow"].PerformClick();
                Assert.Equal("Song A", Ui.Get<TextBox>(form, "trackerReleaseName").Text);
                pending.ContextMenuStrip.Items["pendingRemove"].PerformClick();
                Assert.Equal(2, pending.Items.Count);

                // Counting first means only the torrents added by this release are compared; Song
                // B and Song C must arrive in queue order.
                int before = standIns.Hosts.Tracker.Torrents.Count;
                Ui.Get<CheckBox>(form, "futureRelease").Checked = false;
                Assert.Equal("Release All", Ui.Get<Button>(form, "releaseBtn").Text);
                Ui.Click(form, "releaseBtn");

                Assert.Equal(new[] { "Song B", "Song C" }, standIns.Hosts.Tracker.Torrents.Skip(before).Select(t => t.Name));
                Assert.Empty(pending.Items);
                Assert.Contains("[I] Started releasing of 2 torrent(s)... Please Wait", Ui.Log(form));
            }
        }

        [Fact]
        public void ReleaseStopsWhenNoToshoCategoryIsChosen()
        {
            using (Form1 form = Ui.OpenLoggedIn())
            {
                // toshoPostEn is left untouched and no Tosho category is fetched.
                FillTracker(form, 1, TorrentFile("Show 04"), "Show 04", "No category");
                int before = standIns.Hosts.Tracker.Torrents.Count;

                // The release should stop at one message box, before anything is uploaded or
                // logged as started.
                Assert.Equal(1, Ui.Dismissing(() => Ui.Click(form, "releaseBtn")));

                Assert.Equal(before, standIns.Hosts.Tracker.Torrents.Count);
                Assert.DoesNotContain("Started releasing", Ui.Log(form));
            }
        }

        [Fact]
        public void LogLineIsCopiedToTheClipboardWithoutItsType()
        {
            using (Form1 form = Ui.Open())
            {
                // A wrong password makes the login fail, so the category combo keeps its
                // placeholder.
                Ui.Get<TextBox>(form, "setTrackerUser").Text = "releaser";
                Ui.Get<TextBox>(form, "setTrackerPass").Text = "wrong";
                Ui.Click(form, "trackerCategoryFetch");
                Assert.Contains("[E] Not logged in, Logging in... Login Failed!", Ui.Log(form));
                Assert.Equal("Use ... to fetch categories", Ui.Get<ComboBox>(form, "trackerCategory").Text);
                ListBox log = Ui.Get<ListBox>(form, "logList");
                log.SelectedIndex = 0;
                log.ContextMenuStrip.Items["copyToClipboardToolStripMenuItem"].PerformClick();
                // The copied text of the first log line is expected without its bracketed type
                // prefix.
                Assert.Equal("Fetching categories failed!", Clipboard.GetText());
            }
        }
    }
}
