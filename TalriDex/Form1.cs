/*
 * Drives one release form. It checks the entered data, can run maketorrent.exe to build a
 * .torrent, uploads through trackerAPI, and then, as the checkboxes select, posts through toshoAPI
 * and forumAPI, replies in a fixed forum thread and announces over ircAPI. Releases can be queued
 * in pendingList as releaseTorrent snapshots of the controls; releaseBtn_Click writes each
 * snapshot back into the controls and reads every value from them. Login cookies are cached in
 * loginCook and loginCookForum and shared by the fetch handlers and the release loop. Each
 * category combo holds a placeholder at index 0, which validation rejects, with real entries from
 * index 1; credentials go to talridex.dat on close when setSaveSets is ticked and are read back on
 * load in the same field order.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Threading;
using System.Net;
using System.Windows.Forms;
using TorrentTraderWrapper;
using ForumWrapper;
using TokyoToshoWrapper;
using IRCCli.IRC;

namespace TalriDex
{
    /// <summary>
    /// Hlavni formular
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Appended to the window title in Form1_Load, giving " - v3.7".
        /// </summary>
        private const string verze = "3.7"; // Version of program

        // URLs
        private static readonly string baseURL = ConfigurationManager.AppSettings["baseURL"] ?? "http://releases.example/tracker"; // baseURL of tracker
        /// <summary>
        /// Passed as the first quoted argument to maketorrent.exe when a torrent is built from
        /// another file.
        /// </summary>
        private const string announceURL = "http://www.releases.example:6969/announce"; // Announce URL
        /// <summary>
        /// As with baseURL above, an appSettings entry of the same name wins over the literal
        /// default; this base goes to toshoAPI.getCategories and PostTorrent.
        /// </summary>
        private static readonly string baseURLtosho = ConfigurationManager.AppSettings["baseURLtosho"] ?? "http://tokyotosho.info"; // Tokyo Tosho baseURL

        // IRC
        private static readonly string ircServer = ConfigurationManager.AppSettings["ircServer"] ?? "irc.synirc.org";
        /// <summary>
        /// The main channel gets the colour-coded announce; IRC_Connect joins it and
        /// ircChannelDistro each time it opens a connection.
        /// </summary>
        private const string ircChannel = "#tv-evroria";
        private const string ircChannelDistro = "#tv-nihondistro";
        /// <summary>
        /// Sent as the key argument of the join command for ircChannelDistro.
        /// </summary>
        private const string ircChannelDistroKey = "CHANNEL_KEY";

        /// <summary>
        /// Used for every forumAPI call: login, category and topic fetches, new topic, move and
        /// distro reply.
        /// </summary>
        private static readonly string baseURLforum = ConfigurationManager.AppSettings["baseURLforum"] ?? "http://releases.example/forums";
        /// <summary>
        /// Nick handed to ircAPI.Connect together with a fixed real-name text.
        /// </summary>
        private const string ircNick = "releaser";

        /// <summary>
        /// Tracker session from trackerAPI.login. It is assigned only in
        /// trackerCategoryFetch_Click, inside a null check, and then reused for getCategories and
        /// uploadTorrent, so once a login succeeds it is never replaced while the form is open.
        /// </summary>
        private CookieContainer loginCook;
        /// <summary>
        /// Forum session. Whichever forum fetch handler or release step logs in first fills it, and
        /// every later forum call reuses it, because each login attempt is guarded by a null check.
        /// A failed login stores null, so the next forum action tries again.
        /// </summary>
        private CookieCollection loginCookForum;

        /// <summary>
        /// One wrapper per service is created in the constructor and lives as long as the form.
        /// </summary>
        private TorrentTraderWrap trackerAPI;
        private ForumWrap forumAPI;
        private TokyoToshoWrap toshoAPI;
        private IRCConnection ircAPI;

        /// <summary>
        /// The current maketorrent.exe process: null until the first build, then disposed and
        /// replaced at the start of each later build.
        /// </summary>
        private Process MakeTor;

        // GUI Thread Control
        delegate void infoTextAddCallBack(string type, string text);
        /// <summary>
        /// Both delegates match infoTextAddBack and torrentProgress so those methods can
        /// BeginInvoke themselves onto the UI thread.
        /// </summary>
        delegate void torrentProgressAddCallBack(int val);


        

        /// <summary>
        /// Formular constructor
        /// </summary>
        public Form1()
        {
            // The designer controls must exist before the maketorrent check below, which writes to
            // logList and changes the radio buttons.
            InitializeComponent();

            trackerAPI = new TorrentTraderWrap();
            forumAPI = new ForumWrap();
            toshoAPI = new TokyoToshoWrap();
            ircAPI = new IRCConnection();

            // The relative name is resolved against the current working directory. When the tool
            // is missing, "Other File" is disabled and "Torrent File" forced on; releaseBtn_Click
            // checks again under Application.StartupPath before a build.
            if (!System.IO.File.Exists("maketorrent.exe"))
            {
                infoTextAdd("W", "Can't found maketorrent.exe, making torrents will not be possible!");
                MakeTor = null;
                trackerOther.Enabled = false;
                trackerTorrent.Checked = true;
            }


        }

        /// <summary>
        /// Handles each line maketorrent.exe writes to standard output; after BeginOutputReadLine
        /// these events arrive on a background thread. It logs the chunk count and chunk size and
        /// feeds the "Hashing:" figure to the progress bar.
        /// </summary>
        private void MakeTor_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Regex.Split keeps captured groups in its result, so a whole-line match such as
            // "Hashing: 42" splits into "", "42", "" and element 1 is the number; the same holds
            // for the two patterns below.
            Regex HashRegEx = new Regex(".*Hashing: (\\d+).*");
            Regex ChunksRegEx = new Regex("Chunks: (\\d+).*");
            Regex ChunkSizeRegEx = new Regex("Chunk size: (\\d+).*");


            // A null Data marks the end of the redirected output stream and is skipped.
            if (e.Data != null)
            {
                // This runs on the output reader's thread, so the log and the progress bar are
                // reached through infoTextAddBack and torrentProgress.
                if (ChunksRegEx.IsMatch(e.Data))
                    infoTextAddBack("I", "      No. of Chunks: " + ChunksRegEx.Split(e.Data)[1]);

                // "Chunk size:" does not contain "Chunks:", so a line feeds at most one of these
                // two log entries.
                if (ChunkSizeRegEx.IsMatch(e.Data))
                    infoTextAddBack("I", "      Size of Chunk: " + ChunkSizeRegEx.Split(e.Data)[1] + " kB");
                if (HashRegEx.IsMatch(e.Data))
                {
                    // With the bar's default Maximum of 100, a line "Hashing: 57" sets it to 57.
                    torrentProgress(Convert.ToInt32(HashRegEx.Split(e.Data)[1]));
                }
            }
        }

        // Connect to irc and join to channels
        private bool IRC_Connect()
        {
            infoTextAdd("I", "Connecting on IRC...");
            // Connects on port 6667. On failure it returns before joining channels or starting the
            // ping thread.
            if (ircAPI.Connect(ircServer, 6667, ircNick,"Release agent notifier"))
                infoTextAdd("I", "Connecting on IRC... Connected");
            else
            {
                infoTextAdd("W", "Connecting on IRC... Failed! (Announce on channel will not be possible)");
                return false;
            }

            infoTextAdd("I", "Connecting on IRC... Joining channels");
            ircAPI.Send("join "+ircChannel);
            // Raw IRC commands; the distro channel join carries ircChannelDistroKey as its key.
            ircAPI.Send("join "+ircChannelDistro+" "+ircChannelDistroKey);

            infoTextAdd("I", "Connecting on IRC... Starting PING Thread");
            // Started only after a successful connect and the joins; releaseBtn_Click closes the
            // connection with Disconnect at the end of each batch.
            ircAPI.PingStart();

            return true;
        }

        /// <summary>
        /// Seeds every combo with its placeholder at index 0, then restores saved credentials from
        /// talridex.dat if it exists. Loading does not tick setSaveSets, so the file is rewritten
        /// on close only if the box is ticked again in this session.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //  Adding version number to main Formular header
            this.Text += " - v" + verze;

            // Adding default items to Tracker Categories
            this.trackerCategory.Items.Clear();
            // Placeholders sit at index 0, which releaseBtn_Click treats as "nothing chosen"
            // through its SelectedIndex == 0 checks.
            this.trackerCategory.Items.Add(new TorrentTraderWrap.trackerCategory(0, "Use ... to fetch categories"));
            this.trackerCategory.SelectedIndex = 0;

            // Adding default items to Forum Main Category
            this.forumCategory.Items.Clear();
            // A forumCategory with f of 0 is ignored by forumCategory_SelectedIndexChanged, so
            // selecting this placeholder starts no subcategory fetch.
            this.forumCategory.Items.Insert(0, new forumCategory(0, "Use ... to fetch categories"));
            this.forumCategory.SelectedIndex = 0;

            // Adding default items to Forum sub-Categories
            this.forumSubCategory.Items.Clear();
            this.forumSubCategory.Items.Insert(0, new forumCategory(0, "Select main category first..."));
            this.forumSubCategory.SelectedIndex = 0;

            // Adding default items to Tokyo Tosho Category
            this.toshoCategory.Items.Clear();
            this.toshoCategory.Items.Add(new TokyoToshoWrap.toshoCategory(0, "Use ... to fetch categories"));
            this.toshoCategory.SelectedIndex = 0;

            // Filled with topics later by forumRAWTopicsFetch_Click; until then this single
            // placeholder at index 0 fails the move check in releaseBtn_Click.
            this.forumMovePost.Items.Clear();
            this.forumMovePost.Items.Add(new TokyoToshoWrap.toshoCategory(0, "Use ... to fetch categories"));
            this.forumMovePost.SelectedIndex = 0;

            // Layout as written by Form1_FormClosing: Int16 version, Int64 code, tracker user and
            // password strings, the two "same" flags, then forum user and password strings. A file
            // with a version below 1 is opened and closed without reading further.
            if (System.IO.File.Exists("talridex.dat"))
            {
                System.IO.FileStream filestream = System.IO.File.Open("talridex.dat", System.IO.FileMode.Open);
                System.IO.BinaryReader nacitaj = new System.IO.BinaryReader(filestream);

                // Precitanie zakodovanej verzie suboru
                short verziaSuboru = nacitaj.ReadInt16();
                // Kontrola verzie
                if (verziaSuboru >= 1) 
                {
                    // --- VERZIA 0x0001 ---

                    long codeNr = nacitaj.ReadInt64();
                    
                    // Each stored string is passed through sifrovani.Sifrace.desifrace with the
                    // decimal text of codeNr as the second argument, mirroring the sifrace calls
                    // on save.
                    setTrackerUser.Text = sifrovani.Sifrace.desifrace(nacitaj.ReadString(), codeNr.ToString());
                    setTrackerPass.Text = sifrovani.Sifrace.desifrace(nacitaj.ReadString(), codeNr.ToString());

                    // The tracker fields are set first because these flags fire the CheckedChanged
                    // handlers, which copy the tracker values or clear the forum boxes; the forum
                    // strings read next then overwrite whatever the handlers left.
                    setForumUserSame.Checked = nacitaj.ReadBoolean();
                    setForumPassSame.Checked = nacitaj.ReadBoolean();

                    setForumUser.Text = sifrovani.Sifrace.desifrace(nacitaj.ReadString(), codeNr.ToString());
                    setForumPass.Text = sifrovani.Sifrace.desifrace(nacitaj.ReadString(), codeNr.ToString());
                }

                nacitaj.Close();
                filestream.Close();
            }
        }

        // Add new text line into debugging log (thread safe)
        private void infoTextAddBack(String type, String text)
        {
            // Calls from a non-UI thread are queued through BeginInvoke and end up in the else
            // branch on the UI thread, in the order they came.
            if (this.logList.InvokeRequired)
            {
                // The delegate targets this same method, so the queued call re-enters it on the UI
                // thread, where InvokeRequired is false.
                infoTextAddCallBack op = new infoTextAddCallBack(infoTextAddBack);
                this.BeginInvoke(op, new object[] { type, text });                
            }
            else
            {
                // The newest entry goes to index 0, so the log reads from latest to oldest. The
                // "[" + type + "] " prefix is four characters for the one-letter types used here,
                // which copyToClipboardToolStripMenuItem_Click relies on.
                logList.Items.Insert(0,"[" + type + "] " + text);
                logList.Refresh();
            }

        }

        // Add new text line into debugging log
        private void infoTextAdd(String type, String text)
        {
            // Touches logList directly, so only UI-thread code calls it; the maketorrent output
            // handler uses infoTextAddBack instead.
            logList.Items.Insert(0, "[" + type + "] " + text);
            logList.Refresh();
        }

        // Update progressbar
        private void torrentProgress(int val)
        {
            // The same BeginInvoke pattern as infoTextAddBack; the value must lie in the progress
            // bar's range.
            if (this.logList.InvokeRequired)
            {
                // InvokeRequired is read from logList; both controls were created on the same UI
                // thread, so the answer is the same as for progressBar1.
                torrentProgressAddCallBack op = new torrentProgressAddCallBack(torrentProgress);
                this.BeginInvoke(op, new object[] { val });                
            }
            else
            {
                progressBar1.Value = val;
                progressBar1.Refresh();
            }

        }

        /// <summary>
        /// Open torrent file, for torrent file instead of *.torrent
        /// </summary>
        private void trackerFileOpenBtn_Click(object sender, EventArgs e)
        {
            // A cancelled dialog changes nothing.
            if (DialogResult.OK == trackerOpenFileDlg.ShowDialog())
            {
                trackerFileName.Text = trackerOpenFileDlg.FileName;
                // The name is the file name with tag, underscores and extensions removed, e.g.
                // "[T-N]Show_Ep_01.torrent" becomes "Show Ep 01". Setting it fires
                // trackerReleaseName_TextChanged, which fills the Tokyo Tosho comment and the
                // forum subject.
                trackerReleaseName.Text = trackerOpenFileDlg.SafeFileName.Replace("[T-N]", "").Replace("_", " ").Replace(".torrent", "").Replace(".avi","").Replace(".mp4","");
            }
        }

        // MAIN - Release Torrent
        private void releaseBtn_Click(object sender, EventArgs e)
        {
            // Validation
            if (setTrackerUser.Text == "" || setTrackerPass.Text == "")
            {
                // Checks run in a fixed order and stop at the first failure with a message box.
                // Nothing is queued or released until all pass, and the same checks apply when
                // queuing for later.
                MessageBox.Show("SETTING: You must specified your Username and Password!");
                return;
            }
            if (trackerFileName.Text == "")
            {
                MessageBox.Show("TRACKER: You forgot open a .torrent file!");
                return;
            }
            if (trackerReleaseName.Text == "")
            {
                MessageBox.Show("TRACKER: You must specified some Release Name!");
                return;
            }
            // Index 0 is the placeholder and -1 means no selection. A real category only appears
            // after trackerCategoryFetch_Click has logged in, so passing this check also means
            // loginCook is set for the upload.
            if (trackerCategory.SelectedIndex == 0 || trackerCategory.SelectedIndex == -1)
            {
                MessageBox.Show("TRACKER: Category must be specified!");
                return;
            }
            if (trackerDescr.Text == "")
            {
                MessageBox.Show("TRACKER: You must specified some Description!");
                return;
            }
            // The Tokyo Tosho category is checked only when that post is enabled.
            if (toshoPostEn.Checked)
            {
                if (toshoCategory.SelectedIndex == -1 || toshoCategory.SelectedIndex == 0)
                {
                    MessageBox.Show("TT: You must select forum Sub Category!");
                    return;
                }
            }

            if (forumPostEn.Checked)
            {
                if (setForumUser.Text == "" || setForumPass.Text == "")
                {
                    MessageBox.Show("FORUM SETTING: You must specified your Username and Password!");
                    return;
                }
                if (forumSubCategory.SelectedIndex == -1 || forumSubCategory.SelectedIndex == 0)
                {
                    MessageBox.Show("FORUM: You must select forum Sub Category!");
                    return;
                }

                // For a move, subject and message are not required, but a topic fetched by
                // forumRAWTopicsFetch_Click must be chosen.
                if (!forumRAWMove.Checked)
                {
                    if (forumSubject.Text == "") 
                    {
                        MessageBox.Show("FORUM: You must write some subject!");
                        return; 
                    }
                    if (forumMsg.Text == "")
                    {
                        MessageBox.Show("FORUM: You must write some message text");
                        return;
                    }
                }
                else if(forumMovePost.SelectedIndex == -1 || forumMovePost.SelectedIndex == 0)
                {
                    MessageBox.Show("FORUM: You must select topic to move!");
                    return;
                }
            }

            // Save to pendings
            if (futureRelease.Checked)
            {
                infoTextAdd("I", "Adding \"" + trackerReleaseName.Text + "\" for future release...");

                // The snapshot stores SelectedIndex values, not the items. Restoring it later is
                // only correct while each combo still holds the list it had when queued, and an
                // index beyond a shorter list makes the later SelectedIndex assignment throw.
                releaseTorrent newPending = new releaseTorrent();

                newPending.trackerTorrentFile = trackerFileName.Text;
                newPending.trackerReleaseName = trackerReleaseName.Text;
                newPending.trackerCategory = trackerCategory.SelectedIndex;
                newPending.trackerDesc = trackerDescr.Text;
                newPending.trackerCreateTorrent = trackerOther.Checked;
                
                newPending.toshoPost = toshoPostEn.Checked;
                newPending.toshoCategory = toshoCategory.SelectedIndex;
                newPending.toshoComment = toshoComment.Text;
                newPending.toshoWeb = toshoWeb.Text;
                
                newPending.forumPost = forumPostEn.Checked;
                // Only the subcategory position is kept; the main forum category is not part of
                // the snapshot.
                newPending.forumCategory = forumSubCategory.SelectedIndex;
                newPending.forumSubject = forumSubject.Text;
                newPending.forumMsg = forumMsg.Text;

                newPending.MoveForum = forumRAWMove.Checked;
                newPending.MoveForumID = forumMovePost.SelectedIndex;

                pendingList.Items.Add(newPending);
                // Queuing returns before any upload and leaves the form as it is.
                return;
            }
            else if (pendingList.Items.Count == 0)
            {
                // With nothing queued, the current form becomes a one-item queue so the same loop
                // handles it. When releases are already queued and the box is unchecked, the
                // form's own values are not added and only the queued releases run.
                releaseTorrent onePending = new releaseTorrent();

                onePending.trackerTorrentFile = trackerFileName.Text;
                onePending.trackerReleaseName = trackerReleaseName.Text;
                onePending.trackerCategory = trackerCategory.SelectedIndex;
                onePending.trackerDesc = trackerDescr.Text;
                onePending.trackerCreateTorrent = trackerOther.Checked;

                onePending.toshoPost = toshoPostEn.Checked;
                onePending.toshoCategory = toshoCategory.SelectedIndex;
                onePending.toshoComment = toshoComment.Text;
                onePending.toshoWeb = toshoWeb.Text;

                onePending.forumPost = forumPostEn.Checked;
                onePending.forumCategory = forumSubCategory.SelectedIndex;
                onePending.forumSubject = forumSubject.Text;
                onePending.forumMsg = forumMsg.Text;

                onePending.MoveForum = forumRAWMove.Checked;
                onePending.MoveForumID = forumMovePost.SelectedIndex;
                pendingList.Items.Add(onePending);
            }

            List<releaseTorrent> pendingReleases = new List<releaseTorrent>();

            // The items are copied into a separate list because the loop removes each release from
            // pendingList. Enumerating Items while removing from it would throw.
            foreach (releaseTorrent release in pendingList.Items)
            {
                pendingReleases.Add(release);
            }

            // RELEASING STARTED

            infoTextAdd("I", "Started releasing of " + pendingReleases.Count.ToString() + " torrent(s)... Please Wait");
            // Releases run one after another on the UI thread, so the window takes no input until
            // the loop ends, apart from the DoEvents calls around a maketorrent run.
            foreach (releaseTorrent release in pendingReleases)
            {
                // SET Variables for this Release

                // Each release starts with no thread link, so the IRC step never carries an
                // earlier release's link.
                String forumURL = null;
                // Every value is written back into the controls and read from them below, so the
                // order matters: trackerReleaseName is set before toshoComment and forumSubject
                // because its TextChanged handler overwrites those two.
                trackerFileName.Text = release.trackerTorrentFile;
                trackerReleaseName.Text = release.trackerReleaseName;
                trackerCategory.SelectedIndex = release.trackerCategory;
                trackerDescr.Text = release.trackerDesc;

                // The two radio buttons share groupBox2, so checking one unchecks the other.
                if (release.trackerCreateTorrent)
                    trackerOther.Checked = true;
                else
                    trackerTorrent.Checked = true;

                toshoPostEn.Checked = release.toshoPost;
                toshoCategory.SelectedIndex = release.toshoCategory;
                toshoComment.Text = release.toshoComment;
                toshoWeb.Text = release.toshoWeb;
                    
                forumPostEn.Checked = release.forumPost;
                forumSubCategory.SelectedIndex = release.forumCategory;
                forumSubject.Text = release.forumSubject;
                forumMsg.Text = release.forumMsg;

                forumRAWMove.Checked = release.MoveForum;
                forumMovePost.SelectedIndex = release.MoveForumID;
                
                infoTextAdd("I", "  Releasing \"" + trackerReleaseName.Text+ "\"...");
    
                // A "Torrent File" whose name lacks ".torrent" is switched to a build when
                // maketorrent.exe is next to the program; otherwise the release is dropped from
                // the queue and skipped. The test is a substring match, so "a.torrent.avi" counts
                // as a torrent.
                if(trackerTorrent.Checked && !trackerFileName.Text.Contains(".torrent"))
                {
                    if (System.IO.File.Exists(Application.StartupPath+"\\maketorrent.exe"))
                    {
                        infoTextAdd("W", "    You choose \"Torrent File\" but selected file isn't .torrent!");
                        infoTextAdd("W", "    Trying make torrent file from this file...");

                        trackerTorrent.Checked = false;
                        trackerOther.Checked = true;
                    }
                    else
                    {
                        infoTextAdd("E", "    You choose \"Torrent File\" but selected file isn't .torrent!");
                        infoTextAdd("E", "    Error: maketorrent.exe not found! I can't do .torrent file by myself!");
                        infoTextAdd("E", "  Releasing \"" + trackerReleaseName.Text + "\"... Failed!");
                        pendingList.Items.Remove(release);
                        continue;
                    }
                }

                // The opposite mismatch: a file already named .torrent is uploaded as it is and
                // not rebuilt.
                if(trackerOther.Checked && trackerFileName.Text.Contains(".torrent"))
                {
                    infoTextAdd("W", "    You choose \"Other File\" but selected file is already .torrent!");
                    infoTextAdd("W", "    Skipping creation of torrent");

                    trackerOther.Checked = false;
                    trackerTorrent.Checked = true;
                }

                if(trackerOther.Checked)
                {
                    infoTextAdd("I", "    Creating torrent file...");

                    // The bar is reset and shown only for a build, and hidden again once the
                    // process has exited.
                    progressBar1.Value = 0;
                    progressBar1.Visible = true;

                    // MAKETORRENT.EXE - Create torrent file

                    // The previous release's process is released before the next one is made.
                    if (MakeTor != null)
                        MakeTor.Dispose();
                    // The output handler is attached to each new instance, so only the current
                    // build's output reaches MakeTor_OutputDataReceived.
                    MakeTor = new Process();

                    MakeTor.StartInfo.FileName = "maketorrent.exe";
                    MakeTor.StartInfo.RedirectStandardOutput = true;
                    MakeTor.EnableRaisingEvents = true;
                    MakeTor.StartInfo.UseShellExecute = false;
                    MakeTor.StartInfo.CreateNoWindow = true;
                    MakeTor.OutputDataReceived += new DataReceivedEventHandler(MakeTor_OutputDataReceived);

                    // Four quoted arguments: announce URL, source file, output path (source path
                    // plus ".torrent") and release name. For "D:\ep01.avi" the output is
                    // "D:\ep01.avi.torrent", the path checked after exit.
                    MakeTor.StartInfo.Arguments = "\"" + announceURL + "\" \"" + trackerFileName.Text + "\" \"" + trackerFileName.Text + ".torrent" + "\" \"" + trackerReleaseName.Text + "\"";

                    MakeTor.Start();
                    MakeTor.BeginOutputReadLine();

                    // This holds the release until maketorrent exits. Every 500 ms DoEvents runs the
                    // log and progress updates queued by the output thread, and Refresh repaints;
                    // WaitForExit then waits for the last output lines, and DoEvents adds them.
                    while (!MakeTor.HasExited)
                    {
                        System.Threading.Thread.Sleep(500);
                        Application.DoEvents();
                        this.Refresh();
                    }

                    MakeTor.WaitForExit();
                    Application.DoEvents();
                    progressBar1.Visible = false;

                    // A build counts only with exit code 0 and the output file present; any other
                    // outcome logs an error and drops the release from the queue.
                    if(MakeTor.ExitCode == 0)
                    {
                        if (System.IO.File.Exists(trackerFileName.Text + ".torrent"))
                        {
                            infoTextAdd("I", "    Creating torrent file... Done");
                            // From here the upload uses the built file, e.g. "D:\ep01.avi" becomes
                            // "D:\ep01.avi.torrent".
                            trackerFileName.Text += ".torrent";
                        }
                        else
                        {
                            infoTextAdd("E", "    Creating torrent file... Uups ?! Should't be here! Check source file!");
                            infoTextAdd("E", "  Releasing \"" + trackerReleaseName.Text + "\"... Failed!");
                            pendingList.Items.Remove(release);                            
                            continue;
                        }

                    }
                    else
                    {
                        infoTextAdd("E", "    Creating torrent file... Error! (exit code: "+MakeTor.ExitCode.ToString()+")");
                        infoTextAdd("E", "  Releasing \"" + trackerReleaseName.Text + "\"... Failed!");
                        pendingList.Items.Remove(release);
                        continue;
                    }

                }

                // UPLOAD TORRENT FILE 
                infoTextAdd("I", "    Uploading torrent on tracker...");

                // The result is either a path that gets the tracker prefix below or an error text.
                // The category sent is the index field of the selected item, not its position in
                // the combo.
                trackerURL.Text = trackerAPI.uploadTorrent(baseURL,trackerFileName.Text,trackerReleaseName.Text,trackerDescr.Text,((TorrentTraderWrap.trackerCategory)trackerCategory.Items[trackerCategory.SelectedIndex]).index,loginCook);

                // A blank result is turned into the error form, so the [0] check and the
                // Split('^')[1] below always have text to work on.
                if (trackerURL.Text == "")
                    trackerURL.Text = "E^Trader returned blank line";

                // Any result whose first character is 'E' counts as a failed upload.
                if (trackerURL.Text[0] != 'E')
                {
                    // The link prefix is a literal here, independent of the configured baseURL;
                    // the full link is what Tokyo Tosho, the distro reply and IRC receive.
                    trackerURL.Text = "http://releases.example/tracker/" + trackerURL.Text;
                    infoTextAdd("I", "    Uploading torrent on tracker... Done");

                    // PUBLISH trackerURL on TokyoTosho
                    if (toshoPostEn.Checked)
                    {
                        // At most three PostTorrent calls: tryNr goes 1, 2, 3, and the loop breaks
                        // after the third attempt whatever its result. An exception counts as a
                        // failed attempt, and a failure here does not stop the forum, distro or
                        // IRC steps.
                        int tryNr = 1;
                        Boolean posted = false;

                        infoTextAdd("I", "    Publishing on Tokyo Tosho...");
                        while (!posted)
                        {
                            try
                            {
                                if (tryNr != 1)
                                    infoTextAdd("I", "    Publishing on Tokyo Tosho... Try #" + tryNr.ToString());

                                posted = toshoAPI.PostTorrent(baseURLtosho, trackerURL.Text, toshoComment.Text,
                                    toshoWeb.Text,
                                    ((TokyoToshoWrap.toshoCategory)toshoCategory.Items[toshoCategory.SelectedIndex]).index.ToString());
                            }
                            catch (Exception eX)
                            {
                                infoTextAdd("W", "    Publishing on Tokyo Tosho... Failed - " + eX.Message);
                            }
                            if (tryNr == 3)
                                break;

                            if (!posted)
                                tryNr += 1;
                        }
                        if (posted)
                            infoTextAdd("I", "    Publishing on Tokyo Tosho... Done");
                        else
                            infoTextAdd("W", "    Publishing on Tokyo Tosho... Failed!");
                    }

                    // FORUM POST
                    if (forumPostEn.Checked)
                    {
                        infoTextAdd("I", "    Posting new thread on forums...");
                        // Login is tried only when no forum cookie is cached. A failed login skips
                        // this post, but the release still goes on to the later steps.
                        if (loginCookForum == null)
                        {
                            infoTextAdd("I", "      Posting new thread on forums... Not logged in, Logging...");
                            if ((loginCookForum = forumAPI.login(baseURLforum, setForumUser.Text, setForumPass.Text)) == null)
                            {
                                infoTextAdd("E", "      Posting new thread on forums... Not logged in, Logging in... Failed!");
                                infoTextAdd("W", "    Posting new thread on forums... Failed!");
                            }
                            else
                                infoTextAdd("I", "      Posting new thread on forums... Not logged in, Logging in... Login OK");
                        }
                        if (loginCookForum != null)
                        {
                            // Move
                            if (forumRAWMove.Checked)
                            {
                                infoTextAdd("I", "      Moving thread... ");
                                // Passes 155, the same id forumRAWTopicsFetch_Click lists topics
                                // from, with the f of the chosen topic and of the selected
                                // subcategory. A non-null result counts as success and is kept in
                                // forumURL for the IRC message.
                                forumURL = forumAPI.MoveTopic(baseURLforum, 155,((forumCategory)forumMovePost.SelectedItem).f, ((forumCategory)forumSubCategory.SelectedItem).f, loginCookForum);
                                if (forumURL != null)
                                {
                                    infoTextAdd("I", "      Moving thread... Done!");
                                    infoTextAdd("I", "    Posting new thread on forums... Done!");
                                }
                                else
                                {
                                    infoTextAdd("W", "      Moving thread... Failed!");
                                    infoTextAdd("W", "    Posting new thread on forums... Failed!");
                                }
                            }
                            else // Post new thread
                            {
                                infoTextAdd("I", "      Posting new thread on forums... Sending message...");
                                // A non-null result is kept in forumURL and later sent to IRC as
                                // the forum thread; null is logged as a failure.
                                forumURL = forumAPI.NewTopic(baseURLforum, ((forumCategory)forumSubCategory.Items[forumSubCategory.SelectedIndex]).f, forumSubject.Text, forumMsg.Text, loginCookForum);
                                if (forumURL != null)
                                {
                                    infoTextAdd("I", "      Posting new thread on forums... Sending message... Done!");
                                    infoTextAdd("I", "    Posting new thread on forums... Done!");
                                }
                                else
                                {
                                    infoTextAdd("W", "      Posting new thread on forums... Sending message... Failed!");
                                    infoTextAdd("W", "    Posting new thread on forums... Failed!");
                                }
                            }
                        }

                    }

                    // POST IN RELEASE FEED THREAD
                    if (distroPost.Checked)
                    {
                        // The distro reply logs in by itself when needed, so it runs even with the
                        // forum post unchecked, using the forum credentials from the settings.
                        infoTextAdd("I", "    Posting reply in distro thread...");
                        if (loginCookForum == null)
                        {
                            infoTextAdd("I", "      Posting reply in distro thread... Not logged in, Logging...");
                            if ((loginCookForum = forumAPI.login(baseURLforum, setForumUser.Text, setForumPass.Text)) == null)
                            {
                                infoTextAdd("E", "      Posting reply in distro thread... Not logged in, Logging in... Failed!");
                                infoTextAdd("W", "    Posting reply in distro thread... Failed!");
                            }
                            else
                                infoTextAdd("I", "      Posting reply in distro thread... Not logged in, Logging in... Login OK");
                        }
                        // The distro reply always goes to the fixed ids 54 and 860, with the
                        // release name and tracker URL in the text; it is sent only once logged in.
                        if (loginCookForum != null)
                        {
                            if (forumAPI.ReplyTopic(baseURLforum, 54, 860, "released - " + trackerReleaseName.Text, trackerReleaseName.Text + " Released at " + trackerURL.Text, loginCookForum) != null)
                                infoTextAdd("I", "    Posting reply in distro thread... Done!");
                            else
                                infoTextAdd("W", "    Posting reply in distro thread... Failed!");
                        }
                    }

                    // ANNOUNCE TRACKERURL in IRC
                    if (IRCnotify.Checked)
                    {
                        // The first announcing release in a batch opens the connection and later
                        // ones reuse it. Connected is checked again after IRC_Connect to decide
                        // whether anything is sent.
                        if (!ircAPI.Connected)
                            IRC_Connect();

                        if (ircAPI.Connected)
                        {
                            infoTextAdd("I", "    Announcing on IRC channel...");
                            try
                            {
                                ircAPI.Send("privmsg " + ircChannel + " :[\u00034ANNOUNCE\u000F] Released new stuff --> \u00038" +
                                    trackerReleaseName.Text + "\u000F <-- available at --> \u00033" + trackerURL.Text + "\u000F <--");

                                // The distro channel gets the forum thread link only when forum
                                // posting is on and this release's post or move returned a link.
                                if (forumPostEn.Checked && forumURL != null)
                                    ircAPI.Send("privmsg " + ircChannelDistro + " :blastermode released " + trackerURL.Text + " FORUM Thread at " + forumURL);
                                else
                                    ircAPI.Send("privmsg " + ircChannelDistro + " :blastermode released " + trackerURL.Text);

                                // Besides the channels, the same link goes as private messages to
                                // two fixed nicks.
                                ircAPI.Send("privmsg reviewer_one :Hey,, Take care about this release >>> " + trackerURL.Text);
                                ircAPI.Send("privmsg reviewer_two :Hey,, Take care about this release >>> " + trackerURL.Text);

                                infoTextAdd("I", "    Announcing on IRC channel... Done");
                            }
                            catch
                            {
                                infoTextAdd("W", "    Announcing on IRC channel... Uups? Something wrong!");
                            }
                        }
                        else
                        {
                            infoTextAdd("E", "    Announcing on IRC channel... Failed - Not Connected!");
                        }
                    }

                    infoTextAdd("I", "  Use right - Copy to Clipboard: \"" + trackerURL.Text);
                    // Every path through the loop body that ends or continues removes its release,
                    // so pendingList is empty once all releases have been tried.
                    pendingList.Items.Remove(release);
                    infoTextAdd("I", "  Releasing \"" + trackerReleaseName.Text + "\"... Done");
                }
                else
                {
                    infoTextAdd("E", "    Uploading torrent on tracker... Failed!");
                    // For "E^Trader returned blank line" this logs "Trader returned blank line".
                    infoTextAdd("E", "    Error message: " + trackerURL.Text.Split('^')[1]);
                    infoTextAdd("E", "  Releasing \"" + trackerReleaseName.Text + "\"... Failed!");
                    pendingList.Items.Remove(release);
                }
                // Anti-FLOOD for Multi-RELEASING
                if (forumPostEn.Checked && pendingList.Items.Count > 0)
                {
                    // Thread.Sleep blocks the UI thread for the 20 s. The wait happens only when
                    // the release just handled had forum posting on and more releases remain.
                    infoTextAdd("I", "  Delaying next release (to prevent fast posts on forum)... 20sec");
                    System.Threading.Thread.Sleep(20000);
                }

            }

            // The IRC connection lasts one batch: it is closed here after the last release, so the
            // next batch connects again.
            if (ircAPI.Connected)
            {
                ircAPI.Disconnect("See you at next release!");
            }

            infoTextAdd("I", "All Done!");
            // Resets the caption set by futureRelease_CheckedChanged, since the queue is now
            // empty.
            releaseBtn.Text = "Release It!";

        }

        /// <summary>
        /// Logs in to the tracker on first use, then fills the combo with the fetched categories
        /// behind a placeholder at index 0.
        /// </summary>
        private void trackerCategoryFetch_Click(object sender, EventArgs e)
        {
            if (setTrackerUser.Text == "" || setTrackerPass.Text == "")
            {
                MessageBox.Show("SETTING: You must specified your Username and Password!");
                return;
            }
            // While fetching, the combo holds a plain string rather than a trackerCategory; if no
            // categories come back it stays at index 0, where validation rejects it.
            trackerCategory.Items.Clear();
            trackerCategory.Items.Add("Fetching...");
            trackerCategory.SelectedIndex = 0;
            trackerCategory.Refresh();

            // login if not logged-in
            if (loginCook == null)
            {
                infoTextAdd("I", "Not logged in, Logging in...");
                // The tracker login cookie is cached and reused for the uploads in releaseBtn_Click.
                loginCook = trackerAPI.login(baseURL, setTrackerUser.Text, setTrackerPass.Text);

                // A failed login leaves loginCook null, so the next click tries again, and the
                // combo goes back to its start-up placeholder.
                if (loginCook == null)
                {
                    infoTextAdd("E", "Not logged in, Logging in... Login Failed!");
                    infoTextAdd("E", "Fetching categories failed!");
                    
                    trackerCategory.Items.Clear();
                    trackerCategory.Items.Add(new TorrentTraderWrap.trackerCategory(0, "Use ... to fetch categories"));
                    trackerCategory.SelectedIndex = 0;

                    return;
                }
                else
                    infoTextAdd("I", "Not logged in, Logging in... Login OK");
            }
            infoTextAdd("I", "Fetching categories...");

            foreach (TorrentTraderWrap.trackerCategory cat in trackerAPI.getCategories(baseURL, loginCook))
            {
                trackerCategory.Items.Add(cat);
            }
            // The "Fetching..." item is swapped for a placeholder only when categories arrived, so
            // real categories start at index 1.
            if (trackerCategory.Items.Count != 1)
                trackerCategory.Items[0] = new TorrentTraderWrap.trackerCategory(0, "Select category...");

            trackerCategory.SelectedIndex = 0;

            infoTextAdd("I", "Fetching categories... Done");
        }

        /// <summary>
        /// While checked, the forum username box is disabled and mirrors the tracker username, kept
        /// in step by setTrackerUser_TextChanged; unchecking empties it for separate entry.
        /// </summary>
        private void setForumUserSame_CheckedChanged(object sender, EventArgs e)
        {
            if (setForumUserSame.Checked)
            {
                setForumUser.Enabled = false;
                setForumUser.Text = setTrackerUser.Text;
            }
            else
            {
                setForumUser.Clear();
                setForumUser.Enabled = true;
            }
        }

        /// <summary>
        /// The same mirroring as setForumUserSame, applied to the forum password.
        /// </summary>
        private void setForumPassSame_CheckedChanged(object sender, EventArgs e)
        {
            if (setForumPassSame.Checked)
            {
                setForumPass.Enabled = false;
                setForumPass.Text = setTrackerPass.Text;
            }
            else
            {
                setForumPass.Clear();
                setForumPass.Enabled = true;
            }
        }

        /// <summary>
        /// Copies each tracker username edit into the forum box only while the "same" box is
        /// checked.
        /// </summary>
        private void setTrackerUser_TextChanged(object sender, EventArgs e)
        {
            if (setForumUserSame.Checked)
                setForumUser.Text = setTrackerUser.Text;
        }

        /// <summary>
        /// The password counterpart of setTrackerUser_TextChanged.
        /// </summary>
        private void setTrackerPass_TextChanged(object sender, EventArgs e)
        {
            if (setForumPassSame.Checked)
                setForumPass.Text = setTrackerPass.Text;
        }



        /// <summary>
        /// Enables or disables every control in the forum group with the checkbox, but keeps the
        /// checkbox itself enabled so it can be ticked again.
        /// </summary>
        private void forumPostEn_CheckedChanged(object sender, EventArgs e)
        {
            if (!forumPostEn.Checked)
            {
                foreach (Control con in forumPost.Controls)
                    con.Enabled = false;
                forumPostEn.Enabled = true;
            }
            else
            {
                foreach (Control con in forumPost.Controls)
                    con.Enabled = true;
                // The subcategory combo stays disabled while it holds only its placeholder;
                // forumCategory_SelectedIndexChanged enables it after a successful fetch.
                if (forumSubCategory.Items.Count == 1)
                forumSubCategory.Enabled = false;
            }
        }

        /// <summary>
        /// Credentials are optional here: without a cached cookie or a successful login, the
        /// getMainCategories overload without a cookie is used. A null result restores the start-up
        /// placeholder.
        /// </summary>
        private void forumMainCategoryFetch_Click(object sender, EventArgs e)
        {
            infoTextAdd("I", "Fetching Main Forums Categories...");
            forumCategory.Items.Clear();
            forumCategory.Items.Add(new forumCategory(0, "Fetching..."));
            forumCategory.SelectedIndex = 0;
            forumCategory.Refresh();

            if (setForumUser.Text == "" || setForumPass.Text == "")
            {
                if (loginCookForum == null)
                    infoTextAdd("W", "Fetching Main Forums Categories... Login for forum unavailable, only basics categories will be showen!");
            }
            else
            {
                if (loginCookForum == null)
                {
                    infoTextAdd("I", "Fetching Main Forums Categories... Trying Login In...");

                    if ((loginCookForum = forumAPI.login(baseURLforum, setForumUser.Text, setForumPass.Text)) == null)
                        infoTextAdd("W", "Fetching Main Forums Categories... Trying Login In... Failed!");
                    else
                        infoTextAdd("I", "Fetching Main Forums Categories... Trying Login In... Done!");
                }
            }

            List<forumCategory> categories;
            if (loginCookForum == null)
            {
                infoTextAdd("W", "Fetching Main Forums Categories... Not logged in, only basics categories will be showen!");
                categories = forumAPI.getMainCategories(baseURLforum);
            }
            else
                categories = forumAPI.getMainCategories(baseURLforum, loginCookForum);

            if (categories == null)
            {
                forumCategory.Items.Clear();
                forumCategory.Items.Insert(0, new forumCategory(0, "Use ... to fetch categories"));
                forumCategory.SelectedIndex = 0;
                infoTextAdd("E", "Fetching Main Forums Categories... Failed!");
                return;
            }

            foreach (forumCategory fCat in categories)
            {
                forumCategory.Items.Add(fCat);
            }
            // The "Fetching..." entry is replaced by "Select category...", so fetched categories
            // start at index 1. Setting SelectedIndex to 0 fires
            // forumCategory_SelectedIndexChanged, which ignores it because f is 0.
            forumCategory.Items.RemoveAt(0);
            forumCategory.Items.Insert(0, new forumCategory(0, "Select category..."));
            forumCategory.SelectedIndex = 0;

            infoTextAdd("I", "Fetching Main Forums Categories... Done");

        }

        private void forumCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, including those made by code. Only an item with a
            // non-zero f starts a subcategory fetch, so placeholders never do.
            if(forumCategory.SelectedIndex != -1 &&  ((forumCategory)forumCategory.Items[forumCategory.SelectedIndex]).f != 0)
            {
                infoTextAdd("I", "Fetching Sub Forums Categories...");
                
                forumSubCategory.Items.Clear();
                forumSubCategory.Items.Insert(0, new forumCategory(0, "Fetching..."));
                forumSubCategory.SelectedIndex = 0;
                forumSubCategory.Refresh();

                List<forumCategory> categories;
                if (loginCookForum == null)
                {
                    infoTextAdd("W", "Fetching Sub Forums Categories... Not logged in, only basics categories will be showen!");
                    categories = forumAPI.getSubCategories(baseURLforum, ((forumCategory)forumCategory.Items[forumCategory.SelectedIndex]).f);
                }
                else
                    categories = forumAPI.getSubCategories(baseURLforum, ((forumCategory)forumCategory.Items[forumCategory.SelectedIndex]).f, loginCookForum);

                if (categories == null)
                {
                    infoTextAdd("E", "Fetching Sub Forums Categories... Failed!");
                    forumSubCategory.Items.Clear();
                    forumSubCategory.Items.Insert(0, new forumCategory(0, "Select main category first..."));
                    forumSubCategory.SelectedIndex = 0;
                    return;
                }

                foreach (forumCategory fCat in categories)
                {
                    forumSubCategory.Items.Add(fCat);
                }
                // The same placeholder swap as for main categories. The combo is enabled only
                // here, after a successful fetch.
                forumSubCategory.Items.RemoveAt(0);
                forumSubCategory.Items.Insert(0, new forumCategory(0, "Select sub-category..."));
                forumSubCategory.SelectedIndex = 0;
                forumSubCategory.Enabled = true;

                infoTextAdd("I", "Fetching Sub Forums Categories... Done");
            }   
        }



        /// <summary>
        /// The same enable/disable pattern as forumPostEn_CheckedChanged, applied to the Tokyo
        /// Tosho group.
        /// </summary>
        private void toshoPostEn_CheckedChanged(object sender, EventArgs e)
        {
            if (!toshoPostEn.Checked)
            {
                foreach (Control con in toshoPost.Controls)
                    con.Enabled = false;
                toshoPostEn.Enabled = true;
            }
            else
            {
                foreach (Control con in toshoPost.Controls)
                    con.Enabled = true;
            }
        }

        private void toshoCategoryFetch_Click(object sender, EventArgs e)
        {
            infoTextAdd("I", "Fetching Tokyo Tosho Categories...");
            toshoCategory.Items.Clear();
            toshoCategory.Items.Add(new TokyoToshoWrap.toshoCategory(0, "Fetching..."));
            toshoCategory.SelectedIndex = 0;
            toshoCategory.Refresh();

            // No login is involved. A null list restores the start-up placeholder; otherwise the
            // fetched list is placed behind a new placeholder at index 0.
            List<TokyoToshoWrap.toshoCategory> categories = toshoAPI.getCategories(baseURLtosho);
            
            if (categories == null)
            {
                toshoCategory.Items.Clear();
                toshoCategory.Items.Insert(0, new TokyoToshoWrap.toshoCategory(0, "Use ... to fetch categories"));
                toshoCategory.SelectedIndex = 0;
                infoTextAdd("E", "Fetching Tokyo Tosho Categories... Failed!");
                return;
            }

            foreach (TokyoToshoWrap.toshoCategory fCat in categories)
                toshoCategory.Items.Add(fCat);
            
            toshoCategory.Items.RemoveAt(0);
            toshoCategory.Items.Insert(0, new TokyoToshoWrap.toshoCategory(0, "Select category..."));
            toshoCategory.SelectedIndex = 0;

            infoTextAdd("I", "Fetching Tokyo Tosho Categories... Done");

        }

        /// <summary>
        /// Runs for every edit, by the user or by code, and overwrites both derived fields. Code
        /// that restores a release must therefore set the release name before those two fields.
        /// </summary>
        private void trackerReleaseName_TextChanged(object sender, EventArgs e)
        {
            toshoComment.Text = trackerReleaseName.Text + " by TV-Evroria";
            forumSubject.Text = trackerReleaseName.Text + " Released";
        }

        /// <summary>
        /// The caption shows what a click will do: queue this form, release it alone, or release
        /// everything queued.
        /// </summary>
        private void futureRelease_CheckedChanged(object sender, EventArgs e)
        {
            if (futureRelease.Checked)
                releaseBtn.Text = "Add for later release";
            else
            {
                if (pendingList.Items.Count == 0)
                    releaseBtn.Text = "Release It!";
                else
                    releaseBtn.Text = "Release All";
            }
        }

        // Pending show / remove
        private void pendingShow_Click(object sender, EventArgs e)
        {
            // Loads a queued release back into the controls, in the same order and with the same
            // index assumptions as the release loop; the release stays in the queue.
            if (pendingList.SelectedIndex != -1)
            {
                releaseTorrent showTorrent = (releaseTorrent)pendingList.Items[pendingList.SelectedIndex];

                trackerFileName.Text = showTorrent.trackerTorrentFile;
                trackerReleaseName.Text = showTorrent.trackerReleaseName;
                trackerCategory.SelectedIndex = showTorrent.trackerCategory;
                trackerDescr.Text = showTorrent.trackerDesc;

                if (showTorrent.trackerCreateTorrent)
                    trackerOther.Checked = true;
                else
                    trackerTorrent.Checked = true;

                toshoPostEn.Checked = showTorrent.toshoPost;
                toshoCategory.SelectedIndex = showTorrent.toshoCategory;
                toshoComment.Text = showTorrent.toshoComment;
                toshoWeb.Text = showTorrent.toshoWeb;

                forumPostEn.Checked =  showTorrent.forumPost;
                forumSubCategory.SelectedIndex = showTorrent.forumCategory;
                forumSubject.Text = showTorrent.forumSubject;
                forumMsg.Text = showTorrent.forumMsg;

                forumRAWMove.Checked = showTorrent.MoveForum;
                forumMovePost.SelectedIndex = showTorrent.MoveForumID;

            }
        }
        private void pendingRemove_Click(object sender, EventArgs e)
        {
            if (pendingList.SelectedIndex != -1)
            {
                infoTextAdd("I", "Removing " + ((releaseTorrent)pendingList.Items[pendingList.SelectedIndex]).trackerReleaseName + " from pending torrents...");
                // Nothing is removed when no item is selected.
                pendingList.Items.RemoveAt(pendingList.SelectedIndex);
            }
        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (logList.SelectedIndex != -1)
            {
                // Drops the first four characters, the "[X] " prefix added by infoTextAdd, e.g.
                // "[I] Creating torrent file... Done" is copied as "Creating torrent file...
                // Done".
                Clipboard.SetText(logList.Items[logList.SelectedIndex].ToString().Substring(4,logList.Items[logList.SelectedIndex].ToString().Length-4));
            }
        }

        private void forumSubCategory_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void saveLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (logSaveDlg.ShowDialog() == DialogResult.OK)
            {
                System.IO.StreamWriter file = System.IO.File.CreateText(logSaveDlg.FileName);
                // Lines are written in list order, which is newest first because entries are
                // inserted at index 0. The cast to String holds because only strings are added to
                // logList.
                foreach (String line in logList.Items)
                {
                    file.WriteLine(line);

                }

                file.Close();
            }
        }



        // Save settings on close
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are written only when the box is checked. Otherwise an existing
            // talridex.dat stays as it was.
            if (setSaveSets.Checked)
            {
                // zapnut filestream
                System.IO.FileStream filestream = System.IO.File.Open("talridex.dat", System.IO.FileMode.Create);
                // FileMode.Create replaces any existing talridex.dat. Form1_Load reads the fields
                // in exactly this order after its version check, so any layout change has to be
                // made in both places.
                System.IO.BinaryWriter tlac = new System.IO.BinaryWriter(filestream);

                // Napsat - Verzi souboru
                short verziaSuboru = 1;
                // --- VERZIA 0x0001 ---

                // Napojenie na crypto
                long code = Convert.ToInt64(sifrovani.Sifrace.generovani_kodu());

                // BinaryWriter writes the short as two bytes and the long as eight, matching
                // ReadInt16 and ReadInt64 on load; strings get a length prefix that ReadString
                // expects.
                tlac.Write(verziaSuboru);
                tlac.Write(code);

                // Each credential goes through sifrovani.Sifrace.sifrace with the decimal text of
                // code, the same key text desifrace receives on load.
                tlac.Write(sifrovani.Sifrace.sifrace(setTrackerUser.Text, code.ToString()));
                tlac.Write(sifrovani.Sifrace.sifrace(setTrackerPass.Text, code.ToString()));

                // The flags sit between the tracker and forum strings; on load that position lets
                // their handlers run before the forum strings are set.
                tlac.Write(setForumUserSame.Checked);
                tlac.Write(setForumPassSame.Checked);

                tlac.Write(sifrovani.Sifrace.sifrace(setForumUser.Text, code.ToString()));
                tlac.Write(sifrovani.Sifrace.sifrace(setForumPass.Text, code.ToString()));

                // zavriet FileStream
                tlac.Close();
                filestream.Close();

            }
        }


        // Note: Settings will be saved after application close.
        // WARNING: Passwords will be saved on drive in encrypted form!
        private void setSaveSets_CheckedChanged(object sender, EventArgs e)
        {
            if (setSaveSets.Checked)
                MessageBox.Show("NOTE: Settings will be saved after application close.\n\n" +
                    "WARNING: Passwords will be saved on drive in encrypted form");
        }

        // Forum RAW move
        private void forumRAWMove_CheckedChanged(object sender, EventArgs e)
        {
            // Switches the forum group between the new-thread fields and the move fields; hidden
            // fields keep their text.
            forumMsg.Visible = !forumRAWMove.Checked;
            forumSubject.Visible = !forumRAWMove.Checked;
            forumSubjectLabel.Visible = !forumRAWMove.Checked;
            forumMsgLabel.Visible = !forumRAWMove.Checked;

            forumMovePostLabel.Visible = forumRAWMove.Checked;
            forumMovePost.Visible = forumRAWMove.Checked;
            forumRAWTopicsFetch.Visible = forumRAWMove.Checked;
        }

        // Fetch Topics for move
        private void forumRAWTopicsFetch_Click(object sender, EventArgs e)
        {
            // Unlike the category fetches, this needs a forum login. Without credentials or after
            // a failed login it logs an error and returns, leaving "Fetching..." in the combo.
            infoTextAdd("I", "Fetching RAWs Topics...");

            forumMovePost.Items.Clear();
            forumMovePost.Items.Add(new forumCategory(0, "Fetching..."));
            forumMovePost.SelectedIndex = 0;
            forumMovePost.Refresh();

            if (setForumUser.Text == "" || setForumPass.Text == "")
            {
                if (loginCookForum == null)
                    infoTextAdd("E", "Fetching RAWs Topics... Login isn't set...");
            }
            else
            {
                if (loginCookForum == null)
                {
                    infoTextAdd("I", "Fetching RAWs Topics... Trying Login In...");

                    if ((loginCookForum = forumAPI.login(baseURLforum, setForumUser.Text, setForumPass.Text)) == null)
                        infoTextAdd("W", "Fetching RAWs Topics... Trying Login In... Failed!");
                    else
                        infoTextAdd("I", "Fetching RAWs Topics... Trying Login In... Done!");
                }
            }

            if (loginCookForum == null)
            {
                infoTextAdd("E", "Fetching RAWs Topics... Login isn't set...");
                return;
            }
            
            // Lists topics from forum 155, the same id MoveTopic receives in the release loop;
            // each topic is a forumCategory whose f is later passed to MoveTopic.
            List<forumCategory> topics = forumAPI.getTopics(baseURLforum, 155, loginCookForum);

            if (topics == null)
            {
                forumMovePost.Items.Clear();
                forumMovePost.Items.Insert(0, new forumCategory(0, "Use ... to fetch categories"));
                forumMovePost.SelectedIndex = 0;
                infoTextAdd("E", "Fetching RAWs Topics... Failed!");
                return;
            }

            foreach (forumCategory fCat in topics)
            {
                forumMovePost.Items.Add(fCat);
            }
            // The same placeholder swap as the category fetches, so topics start at index 1 and
            // index 0 fails the move check.
            forumMovePost.Items.RemoveAt(0);
            forumMovePost.Items.Insert(0, new forumCategory(0, "Select category..."));
            forumMovePost.SelectedIndex = 0;

            infoTextAdd("I", "Fetching RAWs Topics... Done");

        }

        // Pending release data
        private class releaseTorrent
        {
            /// <summary>
            /// One release's form values, created in releaseBtn_Click and read back by the release
            /// loop and pendingShow_Click.
            /// </summary>
            public string trackerTorrentFile;
            public string trackerReleaseName;
            /// <summary>
            /// The int fields hold combo positions (SelectedIndex), not category ids.
            /// </summary>
            public int trackerCategory;
            public string trackerDesc;
            public bool trackerCreateTorrent;

            public bool toshoPost;
            public string toshoComment;
            public int toshoCategory;
            public string toshoWeb;

            public bool forumPost;
            public int forumCategory;
            public string forumSubject;
            public string forumMsg;

            public bool MoveForum;
            public int MoveForumID;

            private string getEnableDisable(bool input)
            {
                if (input)
                    return "Enabled";
                return "Disabled";
            }

            /// <summary>
            /// This text is what pendingList shows, e.g. "Pending: Show Ep 01(Forum: Enabled TT:
            /// Disabled)"; the name runs straight into the parenthesis.
            /// </summary>
            public override string ToString()
            {
                return "Pending: " + trackerReleaseName + "(Forum: " + getEnableDisable(forumPost) + " TT: " + getEnableDisable(toshoPost) + ")";
            }
        }

    }
}
