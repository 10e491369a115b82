namespace TalriDex
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toshoPost = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.toshoWeb = new System.Windows.Forms.TextBox();
            this.toshoCategoryFetch = new System.Windows.Forms.Button();
            this.toshoCategory = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.toshoComment = new System.Windows.Forms.TextBox();
            this.toshoPostEn = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label17 = new System.Windows.Forms.Label();
            this.trackerOther = new System.Windows.Forms.RadioButton();
            this.trackerTorrent = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.trackerURL = new System.Windows.Forms.TextBox();
            this.trackerDescr = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.trackerCategoryFetch = new System.Windows.Forms.Button();
            this.trackerCategory = new System.Windows.Forms.ComboBox();
            this.trackerFileOpenBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.trackerFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.trackerReleaseName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.distroPost = new System.Windows.Forms.CheckBox();
            this.futureRelease = new System.Windows.Forms.CheckBox();
            this.forumPost = new System.Windows.Forms.GroupBox();
            this.forumRAWTopicsFetch = new System.Windows.Forms.Button();
            this.forumMovePost = new System.Windows.Forms.ComboBox();
            this.forumMovePostLabel = new System.Windows.Forms.Label();
            this.forumRAWMove = new System.Windows.Forms.CheckBox();
            this.forumSubjectLabel = new System.Windows.Forms.Label();
            this.forumMsg = new System.Windows.Forms.TextBox();
            this.forumMsgLabel = new System.Windows.Forms.Label();
            this.forumSubject = new System.Windows.Forms.TextBox();
            this.forumMainCategoryFetch = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.forumSubCategory = new System.Windows.Forms.ComboBox();
            this.forumCategory = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.forumPostEn = new System.Windows.Forms.CheckBox();
            this.IRCnotify = new System.Windows.Forms.CheckBox();
            this.releaseBtn = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.setSaveSets = new System.Windows.Forms.CheckBox();
            this.setForumPassSame = new System.Windows.Forms.CheckBox();
            this.setForumUserSame = new System.Windows.Forms.CheckBox();
            this.setForumPass = new System.Windows.Forms.TextBox();
            this.setForumUser = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.setTrackerPass = new System.Windows.Forms.TextBox();
            this.setTrackerUser = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pendingList = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pendingShow = new System.Windows.Forms.ToolStripMenuItem();
            this.pendingRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.logList = new System.Windows.Forms.ListBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trackerOpenFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.logSaveDlg = new System.Windows.Forms.SaveFileDialog();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toshoPost.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.forumPost.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pendingList);
            this.splitContainer1.Panel2.Controls.Add(this.logList);
            this.splitContainer1.Size = new System.Drawing.Size(792, 426);
            this.splitContainer1.SplitterDistance = 313;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.toshoPost);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer2.Panel1MinSize = 250;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.distroPost);
            this.splitContainer2.Panel2.Controls.Add(this.futureRelease);
            this.splitContainer2.Panel2.Controls.Add(this.forumPost);
            this.splitContainer2.Panel2.Controls.Add(this.IRCnotify);
            this.splitContainer2.Panel2.Controls.Add(this.releaseBtn);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer2.Panel2MinSize = 100;
            this.splitContainer2.Size = new System.Drawing.Size(792, 313);
            this.splitContainer2.SplitterDistance = 433;
            this.splitContainer2.TabIndex = 14;
            // 
            // toshoPost
            // 
            this.toshoPost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toshoPost.Controls.Add(this.label15);
            this.toshoPost.Controls.Add(this.toshoWeb);
            this.toshoPost.Controls.Add(this.toshoCategoryFetch);
            this.toshoPost.Controls.Add(this.toshoCategory);
            this.toshoPost.Controls.Add(this.label14);
            this.toshoPost.Controls.Add(this.label13);
            this.toshoPost.Controls.Add(this.toshoComment);
            this.toshoPost.Controls.Add(this.toshoPostEn);
            this.toshoPost.Location = new System.Drawing.Point(0, 202);
            this.toshoPost.Name = "toshoPost";
            this.toshoPost.Size = new System.Drawing.Size(428, 103);
            this.toshoPost.TabIndex = 11;
            this.toshoPost.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 77);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Web";
            // 
            // toshoWeb
            // 
            this.toshoWeb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toshoWeb.Location = new System.Drawing.Point(60, 74);
            this.toshoWeb.Name = "toshoWeb";
            this.toshoWeb.Size = new System.Drawing.Size(358, 20);
            this.toshoWeb.TabIndex = 7;
            this.toshoWeb.Text = "http://www.releases.example/";
            // 
            // toshoCategoryFetch
            // 
            this.toshoCategoryFetch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toshoCategoryFetch.Location = new System.Drawing.Point(393, 24);
            this.toshoCategoryFetch.Name = "toshoCategoryFetch";
            this.toshoCategoryFetch.Size = new System.Drawing.Size(26, 20);
            this.toshoCategoryFetch.TabIndex = 5;
            this.toshoCategoryFetch.Text = "...";
            this.toshoCategoryFetch.UseVisualStyleBackColor = true;
            this.toshoCategoryFetch.Click += new System.EventHandler(this.toshoCategoryFetch_Click);
            // 
            // toshoCategory
            // 
            this.toshoCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toshoCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toshoCategory.FormattingEnabled = true;
            this.toshoCategory.Location = new System.Drawing.Point(60, 23);
            this.toshoCategory.Name = "toshoCategory";
            this.toshoCategory.Size = new System.Drawing.Size(327, 21);
            this.toshoCategory.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 28);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(49, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "Category";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(51, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Comment";
            // 
            // toshoComment
            // 
            this.toshoComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toshoComment.Location = new System.Drawing.Point(60, 48);
            this.toshoComment.Name = "toshoComment";
            this.toshoComment.Size = new System.Drawing.Size(358, 20);
            this.toshoComment.TabIndex = 1;
            // 
            // toshoPostEn
            // 
            this.toshoPostEn.AutoSize = true;
            this.toshoPostEn.Checked = true;
            this.toshoPostEn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toshoPostEn.ForeColor = System.Drawing.Color.MediumBlue;
            this.toshoPostEn.Location = new System.Drawing.Point(0, 0);
            this.toshoPostEn.Name = "toshoPostEn";
            this.toshoPostEn.Size = new System.Drawing.Size(113, 17);
            this.toshoPostEn.TabIndex = 0;
            this.toshoPostEn.Text = "Tokyo Tosho Post";
            this.toshoPostEn.UseVisualStyleBackColor = true;
            this.toshoPostEn.CheckedChanged += new System.EventHandler(this.toshoPostEn_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.trackerOther);
            this.groupBox2.Controls.Add(this.trackerTorrent);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.trackerURL);
            this.groupBox2.Controls.Add(this.trackerDescr);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.trackerCategoryFetch);
            this.groupBox2.Controls.Add(this.trackerCategory);
            this.groupBox2.Controls.Add(this.trackerFileOpenBtn);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.trackerFileName);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.trackerReleaseName);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(428, 196);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tracker Upload";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(88, 38);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(302, 20);
            this.progressBar1.TabIndex = 16;
            this.progressBar1.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(2, 41);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(26, 13);
            this.label17.TabIndex = 15;
            this.label17.Text = "File:";
            // 
            // trackerOther
            // 
            this.trackerOther.AutoSize = true;
            this.trackerOther.BackColor = System.Drawing.Color.Transparent;
            this.trackerOther.Location = new System.Drawing.Point(172, 18);
            this.trackerOther.Name = "trackerOther";
            this.trackerOther.Size = new System.Drawing.Size(139, 17);
            this.trackerOther.TabIndex = 14;
            this.trackerOther.TabStop = true;
            this.trackerOther.Text = "Other File (Make torrent)";
            this.trackerOther.UseVisualStyleBackColor = false;
            // 
            // trackerTorrent
            // 
            this.trackerTorrent.AutoSize = true;
            this.trackerTorrent.Checked = true;
            this.trackerTorrent.Location = new System.Drawing.Point(88, 18);
            this.trackerTorrent.Name = "trackerTorrent";
            this.trackerTorrent.Size = new System.Drawing.Size(78, 17);
            this.trackerTorrent.TabIndex = 13;
            this.trackerTorrent.TabStop = true;
            this.trackerTorrent.Text = "Torrent File";
            this.trackerTorrent.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(2, 170);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Torrent URL:";
            // 
            // trackerURL
            // 
            this.trackerURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackerURL.BackColor = System.Drawing.SystemColors.ControlLight;
            this.trackerURL.Location = new System.Drawing.Point(88, 167);
            this.trackerURL.Name = "trackerURL";
            this.trackerURL.ReadOnly = true;
            this.trackerURL.Size = new System.Drawing.Size(334, 20);
            this.trackerURL.TabIndex = 11;
            // 
            // trackerDescr
            // 
            this.trackerDescr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackerDescr.Location = new System.Drawing.Point(88, 113);
            this.trackerDescr.Multiline = true;
            this.trackerDescr.Name = "trackerDescr";
            this.trackerDescr.Size = new System.Drawing.Size(334, 48);
            this.trackerDescr.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(2, 116);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Description";
            // 
            // trackerCategoryFetch
            // 
            this.trackerCategoryFetch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackerCategoryFetch.Location = new System.Drawing.Point(396, 87);
            this.trackerCategoryFetch.Name = "trackerCategoryFetch";
            this.trackerCategoryFetch.Size = new System.Drawing.Size(26, 20);
            this.trackerCategoryFetch.TabIndex = 8;
            this.trackerCategoryFetch.Text = "...";
            this.trackerCategoryFetch.UseVisualStyleBackColor = true;
            this.trackerCategoryFetch.Click += new System.EventHandler(this.trackerCategoryFetch_Click);
            // 
            // trackerCategory
            // 
            this.trackerCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackerCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.trackerCategory.FormattingEnabled = true;
            this.trackerCategory.Items.AddRange(new object[] {
            "Use ... to fetch categories"});
            this.trackerCategory.Location = new System.Drawing.Point(88, 88);
            this.trackerCategory.Name = "trackerCategory";
            this.trackerCategory.Size = new System.Drawing.Size(302, 21);
            this.trackerCategory.TabIndex = 7;
            // 
            // trackerFileOpenBtn
            // 
            this.trackerFileOpenBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackerFileOpenBtn.Location = new System.Drawing.Point(396, 38);
            this.trackerFileOpenBtn.Name = "trackerFileOpenBtn";
            this.trackerFileOpenBtn.Size = new System.Drawing.Size(26, 20);
            this.trackerFileOpenBtn.TabIndex = 6;
            this.trackerFileOpenBtn.Text = "...";
            this.trackerFileOpenBtn.UseVisualStyleBackColor = true;
            this.trackerFileOpenBtn.Click += new System.EventHandler(this.trackerFileOpenBtn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Category";
            // 
            // trackerFileName
            // 
            this.trackerFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackerFileName.Location = new System.Drawing.Point(88, 38);
            this.trackerFileName.Name = "trackerFileName";
            this.trackerFileName.Size = new System.Drawing.Size(302, 20);
            this.trackerFileName.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Choose One:";
            // 
            // trackerReleaseName
            // 
            this.trackerReleaseName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackerReleaseName.Location = new System.Drawing.Point(88, 64);
            this.trackerReleaseName.Name = "trackerReleaseName";
            this.trackerReleaseName.Size = new System.Drawing.Size(334, 20);
            this.trackerReleaseName.TabIndex = 5;
            this.trackerReleaseName.TextChanged += new System.EventHandler(this.trackerReleaseName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Release Name";
            // 
            // distroPost
            // 
            this.distroPost.AutoSize = true;
            this.distroPost.Location = new System.Drawing.Point(105, 294);
            this.distroPost.Name = "distroPost";
            this.distroPost.Size = new System.Drawing.Size(146, 17);
            this.distroPost.TabIndex = 14;
            this.distroPost.Text = "Distro Thread Forum Post";
            this.distroPost.UseVisualStyleBackColor = true;
            // 
            // futureRelease
            // 
            this.futureRelease.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.futureRelease.AutoSize = true;
            this.futureRelease.BackColor = System.Drawing.Color.Transparent;
            this.futureRelease.Location = new System.Drawing.Point(3, 274);
            this.futureRelease.Name = "futureRelease";
            this.futureRelease.Size = new System.Drawing.Size(120, 17);
            this.futureRelease.TabIndex = 13;
            this.futureRelease.Text = "Add for later release";
            this.futureRelease.UseVisualStyleBackColor = false;
            this.futureRelease.CheckedChanged += new System.EventHandler(this.futureRelease_CheckedChanged);
            // 
            // forumPost
            // 
            this.forumPost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.forumPost.Controls.Add(this.forumRAWTopicsFetch);
            this.forumPost.Controls.Add(this.forumMovePost);
            this.forumPost.Controls.Add(this.forumMovePostLabel);
            this.forumPost.Controls.Add(this.forumRAWMove);
            this.forumPost.Controls.Add(this.forumSubjectLabel);
            this.forumPost.Controls.Add(this.forumMsg);
            this.forumPost.Controls.Add(this.forumMsgLabel);
            this.forumPost.Controls.Add(this.forumSubject);
            this.forumPost.Controls.Add(this.forumMainCategoryFetch);
            this.forumPost.Controls.Add(this.label10);
            this.forumPost.Controls.Add(this.forumSubCategory);
            this.forumPost.Controls.Add(this.forumCategory);
            this.forumPost.Controls.Add(this.label9);
            this.forumPost.Controls.Add(this.forumPostEn);
            this.forumPost.Location = new System.Drawing.Point(3, 129);
            this.forumPost.Name = "forumPost";
            this.forumPost.Size = new System.Drawing.Size(347, 139);
            this.forumPost.TabIndex = 0;
            this.forumPost.TabStop = false;
            this.forumPost.Text = "  Forum Post";
            // 
            // forumRAWTopicsFetch
            // 
            this.forumRAWTopicsFetch.Location = new System.Drawing.Point(315, 73);
            this.forumRAWTopicsFetch.Name = "forumRAWTopicsFetch";
            this.forumRAWTopicsFetch.Size = new System.Drawing.Size(26, 20);
            this.forumRAWTopicsFetch.TabIndex = 16;
            this.forumRAWTopicsFetch.Text = "...";
            this.forumRAWTopicsFetch.UseVisualStyleBackColor = true;
            this.forumRAWTopicsFetch.Visible = false;
            this.forumRAWTopicsFetch.Click += new System.EventHandler(this.forumRAWTopicsFetch_Click);
            // 
            // forumMovePost
            // 
            this.forumMovePost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.forumMovePost.FormattingEnabled = true;
            this.forumMovePost.Location = new System.Drawing.Point(88, 72);
            this.forumMovePost.Name = "forumMovePost";
            this.forumMovePost.Size = new System.Drawing.Size(221, 21);
            this.forumMovePost.TabIndex = 15;
            this.forumMovePost.Visible = false;
            // 
            // forumMovePostLabel
            // 
            this.forumMovePostLabel.AutoSize = true;
            this.forumMovePostLabel.Location = new System.Drawing.Point(2, 77);
            this.forumMovePostLabel.Name = "forumMovePostLabel";
            this.forumMovePostLabel.Size = new System.Drawing.Size(76, 13);
            this.forumMovePostLabel.TabIndex = 14;
            this.forumMovePostLabel.Text = "Topic to Move";
            this.forumMovePostLabel.Visible = false;
            // 
            // forumRAWMove
            // 
            this.forumRAWMove.AutoSize = true;
            this.forumRAWMove.Enabled = false;
            this.forumRAWMove.Location = new System.Drawing.Point(231, 0);
            this.forumRAWMove.Name = "forumRAWMove";
            this.forumRAWMove.Size = new System.Drawing.Size(113, 17);
            this.forumRAWMove.TabIndex = 13;
            this.forumRAWMove.Text = "Forum RAW move";
            this.forumRAWMove.UseVisualStyleBackColor = true;
            this.forumRAWMove.CheckedChanged += new System.EventHandler(this.forumRAWMove_CheckedChanged);
            // 
            // forumSubjectLabel
            // 
            this.forumSubjectLabel.AutoSize = true;
            this.forumSubjectLabel.Enabled = false;
            this.forumSubjectLabel.Location = new System.Drawing.Point(2, 76);
            this.forumSubjectLabel.Name = "forumSubjectLabel";
            this.forumSubjectLabel.Size = new System.Drawing.Size(43, 13);
            this.forumSubjectLabel.TabIndex = 12;
            this.forumSubjectLabel.Text = "Subject";
            // 
            // forumMsg
            // 
            this.forumMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.forumMsg.Enabled = false;
            this.forumMsg.Location = new System.Drawing.Point(88, 99);
            this.forumMsg.Multiline = true;
            this.forumMsg.Name = "forumMsg";
            this.forumMsg.Size = new System.Drawing.Size(252, 34);
            this.forumMsg.TabIndex = 11;
            // 
            // forumMsgLabel
            // 
            this.forumMsgLabel.AutoSize = true;
            this.forumMsgLabel.Enabled = false;
            this.forumMsgLabel.Location = new System.Drawing.Point(2, 102);
            this.forumMsgLabel.Name = "forumMsgLabel";
            this.forumMsgLabel.Size = new System.Drawing.Size(50, 13);
            this.forumMsgLabel.TabIndex = 10;
            this.forumMsgLabel.Text = "Message";
            // 
            // forumSubject
            // 
            this.forumSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.forumSubject.Enabled = false;
            this.forumSubject.Location = new System.Drawing.Point(88, 73);
            this.forumSubject.Name = "forumSubject";
            this.forumSubject.Size = new System.Drawing.Size(252, 20);
            this.forumSubject.TabIndex = 8;
            // 
            // forumMainCategoryFetch
            // 
            this.forumMainCategoryFetch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.forumMainCategoryFetch.Enabled = false;
            this.forumMainCategoryFetch.Location = new System.Drawing.Point(315, 20);
            this.forumMainCategoryFetch.Name = "forumMainCategoryFetch";
            this.forumMainCategoryFetch.Size = new System.Drawing.Size(26, 20);
            this.forumMainCategoryFetch.TabIndex = 7;
            this.forumMainCategoryFetch.Text = "...";
            this.forumMainCategoryFetch.UseVisualStyleBackColor = true;
            this.forumMainCategoryFetch.Click += new System.EventHandler(this.forumMainCategoryFetch_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Enabled = false;
            this.label10.Location = new System.Drawing.Point(2, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Sub Category";
            // 
            // forumSubCategory
            // 
            this.forumSubCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.forumSubCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.forumSubCategory.Enabled = false;
            this.forumSubCategory.FormattingEnabled = true;
            this.forumSubCategory.Location = new System.Drawing.Point(88, 46);
            this.forumSubCategory.Name = "forumSubCategory";
            this.forumSubCategory.Size = new System.Drawing.Size(252, 21);
            this.forumSubCategory.TabIndex = 5;
            this.forumSubCategory.SelectedIndexChanged += new System.EventHandler(this.forumSubCategory_SelectedIndexChanged);
            // 
            // forumCategory
            // 
            this.forumCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.forumCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.forumCategory.Enabled = false;
            this.forumCategory.FormattingEnabled = true;
            this.forumCategory.Location = new System.Drawing.Point(88, 19);
            this.forumCategory.Name = "forumCategory";
            this.forumCategory.Size = new System.Drawing.Size(221, 21);
            this.forumCategory.TabIndex = 4;
            this.forumCategory.SelectedIndexChanged += new System.EventHandler(this.forumCategory_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Enabled = false;
            this.label9.Location = new System.Drawing.Point(2, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Main Category";
            // 
            // forumPostEn
            // 
            this.forumPostEn.AutoSize = true;
            this.forumPostEn.ForeColor = System.Drawing.Color.MediumBlue;
            this.forumPostEn.Location = new System.Drawing.Point(0, 0);
            this.forumPostEn.Name = "forumPostEn";
            this.forumPostEn.Size = new System.Drawing.Size(79, 17);
            this.forumPostEn.TabIndex = 1;
            this.forumPostEn.Text = "Forum Post";
            this.forumPostEn.UseVisualStyleBackColor = true;
            this.forumPostEn.CheckedChanged += new System.EventHandler(this.forumPostEn_CheckedChanged);
            // 
            // IRCnotify
            // 
            this.IRCnotify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.IRCnotify.AutoSize = true;
            this.IRCnotify.BackColor = System.Drawing.Color.Transparent;
            this.IRCnotify.Location = new System.Drawing.Point(3, 294);
            this.IRCnotify.Name = "IRCnotify";
            this.IRCnotify.Size = new System.Drawing.Size(96, 17);
            this.IRCnotify.TabIndex = 10;
            this.IRCnotify.Text = "IRC Announce";
            this.IRCnotify.UseVisualStyleBackColor = false;
            // 
            // releaseBtn
            // 
            this.releaseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.releaseBtn.Location = new System.Drawing.Point(251, 271);
            this.releaseBtn.Name = "releaseBtn";
            this.releaseBtn.Size = new System.Drawing.Size(96, 37);
            this.releaseBtn.TabIndex = 8;
            this.releaseBtn.Text = "Release It!";
            this.releaseBtn.UseVisualStyleBackColor = true;
            this.releaseBtn.Click += new System.EventHandler(this.releaseBtn_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.setSaveSets);
            this.groupBox3.Controls.Add(this.setForumPassSame);
            this.groupBox3.Controls.Add(this.setForumUserSame);
            this.groupBox3.Controls.Add(this.setForumPass);
            this.groupBox3.Controls.Add(this.setForumUser);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.setTrackerPass);
            this.groupBox3.Controls.Add(this.setTrackerUser);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(3, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(347, 121);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Settings";
            // 
            // setSaveSets
            // 
            this.setSaveSets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.setSaveSets.AutoSize = true;
            this.setSaveSets.Location = new System.Drawing.Point(228, 21);
            this.setSaveSets.Name = "setSaveSets";
            this.setSaveSets.Size = new System.Drawing.Size(92, 17);
            this.setSaveSets.TabIndex = 14;
            this.setSaveSets.Text = "Save Settings";
            this.setSaveSets.UseVisualStyleBackColor = true;
            this.setSaveSets.CheckedChanged += new System.EventHandler(this.setSaveSets_CheckedChanged);
            // 
            // setForumPassSame
            // 
            this.setForumPassSame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.setForumPassSame.AutoSize = true;
            this.setForumPassSame.Checked = true;
            this.setForumPassSame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setForumPassSame.Location = new System.Drawing.Point(228, 92);
            this.setForumPassSame.Name = "setForumPassSame";
            this.setForumPassSame.Size = new System.Drawing.Size(112, 17);
            this.setForumPassSame.TabIndex = 9;
            this.setForumPassSame.Text = "Same as Trackers";
            this.setForumPassSame.UseVisualStyleBackColor = true;
            this.setForumPassSame.CheckedChanged += new System.EventHandler(this.setForumPassSame_CheckedChanged);
            // 
            // setForumUserSame
            // 
            this.setForumUserSame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.setForumUserSame.AutoSize = true;
            this.setForumUserSame.Checked = true;
            this.setForumUserSame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.setForumUserSame.Location = new System.Drawing.Point(228, 68);
            this.setForumUserSame.Name = "setForumUserSame";
            this.setForumUserSame.Size = new System.Drawing.Size(112, 17);
            this.setForumUserSame.TabIndex = 8;
            this.setForumUserSame.Text = "Same as Trackers";
            this.setForumUserSame.UseVisualStyleBackColor = true;
            this.setForumUserSame.CheckedChanged += new System.EventHandler(this.setForumUserSame_CheckedChanged);
            // 
            // setForumPass
            // 
            this.setForumPass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setForumPass.Enabled = false;
            this.setForumPass.Location = new System.Drawing.Point(104, 90);
            this.setForumPass.Name = "setForumPass";
            this.setForumPass.PasswordChar = '*';
            this.setForumPass.Size = new System.Drawing.Size(118, 20);
            this.setForumPass.TabIndex = 7;
            // 
            // setForumUser
            // 
            this.setForumUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setForumUser.Enabled = false;
            this.setForumUser.Location = new System.Drawing.Point(104, 66);
            this.setForumUser.Name = "setForumUser";
            this.setForumUser.Size = new System.Drawing.Size(118, 20);
            this.setForumUser.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Forum Password:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Forum Username:";
            // 
            // setTrackerPass
            // 
            this.setTrackerPass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setTrackerPass.Location = new System.Drawing.Point(104, 42);
            this.setTrackerPass.Name = "setTrackerPass";
            this.setTrackerPass.PasswordChar = '*';
            this.setTrackerPass.Size = new System.Drawing.Size(118, 20);
            this.setTrackerPass.TabIndex = 3;
            this.setTrackerPass.TextChanged += new System.EventHandler(this.setTrackerPass_TextChanged);
            // 
            // setTrackerUser
            // 
            this.setTrackerUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setTrackerUser.Location = new System.Drawing.Point(104, 19);
            this.setTrackerUser.Name = "setTrackerUser";
            this.setTrackerUser.Size = new System.Drawing.Size(118, 20);
            this.setTrackerUser.TabIndex = 2;
            this.setTrackerUser.TextChanged += new System.EventHandler(this.setTrackerUser_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Tracker Password:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Tracker Username:";
            // 
            // pendingList
            // 
            this.pendingList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pendingList.ContextMenuStrip = this.contextMenuStrip1;
            this.pendingList.FormattingEnabled = true;
            this.pendingList.HorizontalScrollbar = true;
            this.pendingList.IntegralHeight = false;
            this.pendingList.Location = new System.Drawing.Point(437, 0);
            this.pendingList.Name = "pendingList";
            this.pendingList.ScrollAlwaysVisible = true;
            this.pendingList.Size = new System.Drawing.Size(353, 108);
            this.pendingList.TabIndex = 1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pendingShow,
            this.pendingRemove});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(114, 48);
            // 
            // pendingShow
            // 
            this.pendingShow.Name = "pendingShow";
            this.pendingShow.Size = new System.Drawing.Size(113, 22);
            this.pendingShow.Text = "Show";
            this.pendingShow.Click += new System.EventHandler(this.pendingShow_Click);
            // 
            // pendingRemove
            // 
            this.pendingRemove.Name = "pendingRemove";
            this.pendingRemove.Size = new System.Drawing.Size(113, 22);
            this.pendingRemove.Text = "Remove";
            this.pendingRemove.Click += new System.EventHandler(this.pendingRemove_Click);
            // 
            // logList
            // 
            this.logList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logList.ContextMenuStrip = this.contextMenuStrip2;
            this.logList.FormattingEnabled = true;
            this.logList.HorizontalScrollbar = true;
            this.logList.IntegralHeight = false;
            this.logList.Location = new System.Drawing.Point(0, 0);
            this.logList.Name = "logList";
            this.logList.ScrollAlwaysVisible = true;
            this.logList.Size = new System.Drawing.Size(431, 107);
            this.logList.TabIndex = 0;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToClipboardToolStripMenuItem,
            this.saveLogToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(177, 48);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // saveLogToolStripMenuItem
            // 
            this.saveLogToolStripMenuItem.Name = "saveLogToolStripMenuItem";
            this.saveLogToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.saveLogToolStripMenuItem.Text = "Save whole log to file";
            this.saveLogToolStripMenuItem.Click += new System.EventHandler(this.saveLogToolStripMenuItem_Click);
            // 
            // trackerOpenFileDlg
            // 
            this.trackerOpenFileDlg.Filter = "Torrent Files|*.torrent|AVI Files|*.avi|MP4 Files|*.mp4|All Files|*.*";
            // 
            // logSaveDlg
            // 
            this.logSaveDlg.DefaultExt = "txt";
            this.logSaveDlg.Filter = "Text Files|*.txt|All Files|*.*";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 426);
            this.Controls.Add(this.splitContainer1);
            this.MinimumSize = new System.Drawing.Size(727, 460);
            this.Name = "Form1";
            this.Text = "TV-Evroria Releasing Program by Alronor";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.toshoPost.ResumeLayout(false);
            this.toshoPost.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.forumPost.ResumeLayout(false);
            this.forumPost.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox logList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox trackerFileName;
        private System.Windows.Forms.GroupBox forumPost;
        private System.Windows.Forms.CheckBox forumPostEn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox trackerCategory;
        private System.Windows.Forms.Button trackerFileOpenBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox trackerReleaseName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.OpenFileDialog trackerOpenFileDlg;
        private System.Windows.Forms.Button trackerCategoryFetch;
        private System.Windows.Forms.Button releaseBtn;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox setTrackerPass;
        private System.Windows.Forms.TextBox setTrackerUser;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox setForumPassSame;
        private System.Windows.Forms.CheckBox setForumUserSame;
        private System.Windows.Forms.TextBox setForumPass;
        private System.Windows.Forms.TextBox setForumUser;
        private System.Windows.Forms.Button forumMainCategoryFetch;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox forumSubCategory;
        private System.Windows.Forms.ComboBox forumCategory;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox trackerDescr;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox trackerURL;
        private System.Windows.Forms.GroupBox toshoPost;
        private System.Windows.Forms.Button toshoCategoryFetch;
        private System.Windows.Forms.ComboBox toshoCategory;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox toshoComment;
        private System.Windows.Forms.CheckBox toshoPostEn;
        private System.Windows.Forms.TextBox toshoWeb;
        private System.Windows.Forms.CheckBox IRCnotify;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ListBox pendingList;
        private System.Windows.Forms.CheckBox futureRelease;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem pendingShow;
        private System.Windows.Forms.ToolStripMenuItem pendingRemove;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private System.Windows.Forms.Label forumSubjectLabel;
        private System.Windows.Forms.TextBox forumMsg;
        private System.Windows.Forms.Label forumMsgLabel;
        private System.Windows.Forms.TextBox forumSubject;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStripMenuItem saveLogToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog logSaveDlg;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RadioButton trackerOther;
        private System.Windows.Forms.RadioButton trackerTorrent;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox setSaveSets;
        private System.Windows.Forms.CheckBox distroPost;
        private System.Windows.Forms.CheckBox forumRAWMove;
        private System.Windows.Forms.Label forumMovePostLabel;
        private System.Windows.Forms.ComboBox forumMovePost;
        private System.Windows.Forms.Button forumRAWTopicsFetch;
    }
}
