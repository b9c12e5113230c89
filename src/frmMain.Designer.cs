namespace AFTransfer
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnMove = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.picBoxiTunesLibrary = new System.Windows.Forms.PictureBox();
            this.btnRefeshLibrary = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxWalkmanPath = new System.Windows.Forms.TextBox();
            this.btnRefreshWalkman = new System.Windows.Forms.Button();
            this.textBoxiTunesMusicLibraryPath = new System.Windows.Forms.TextBox();
            this.labelWalkman = new System.Windows.Forms.Label();
            this.labeliTunes = new System.Windows.Forms.Label();
            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.picBoxAudioDevice = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabelWalkmanCapability = new System.Windows.Forms.LinkLabel();
            this.labelVolume = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelVolumelabel = new System.Windows.Forms.Label();
            this.labelFormatType = new System.Windows.Forms.Label();
            this.labelDiskTotal = new System.Windows.Forms.Label();
            this.labelDiskUsed = new System.Windows.Forms.Label();
            this.labelDiskAvailable = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listViewFiles = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listViewPlaylists = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.すべて選択ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.すべて選択解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOption = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxiTunesLibrary)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxAudioDevice)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMove
            // 
            this.btnMove.Location = new System.Drawing.Point(950, 411);
            this.btnMove.Margin = new System.Windows.Forms.Padding(2);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(91, 33);
            this.btnMove.TabIndex = 2;
            this.btnMove.Text = "転送";
            this.btnMove.UseVisualStyleBackColor = true;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Location = new System.Drawing.Point(854, 411);
            this.btnDisconnect.Margin = new System.Windows.Forms.Padding(2);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(91, 33);
            this.btnDisconnect.TabIndex = 3;
            this.btnDisconnect.Text = "接続解除";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // picBoxiTunesLibrary
            // 
            this.picBoxiTunesLibrary.Location = new System.Drawing.Point(21, 31);
            this.picBoxiTunesLibrary.Margin = new System.Windows.Forms.Padding(2);
            this.picBoxiTunesLibrary.Name = "picBoxiTunesLibrary";
            this.picBoxiTunesLibrary.Size = new System.Drawing.Size(19, 20);
            this.picBoxiTunesLibrary.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxiTunesLibrary.TabIndex = 2;
            this.picBoxiTunesLibrary.TabStop = false;
            // 
            // btnRefeshLibrary
            // 
            this.btnRefeshLibrary.Location = new System.Drawing.Point(453, 28);
            this.btnRefeshLibrary.Margin = new System.Windows.Forms.Padding(2);
            this.btnRefeshLibrary.Name = "btnRefeshLibrary";
            this.btnRefeshLibrary.Size = new System.Drawing.Size(48, 28);
            this.btnRefeshLibrary.TabIndex = 5;
            this.btnRefeshLibrary.Text = "更新";
            this.btnRefeshLibrary.UseVisualStyleBackColor = true;
            this.btnRefeshLibrary.Click += new System.EventHandler(this.btnRefeshLibrary_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxWalkmanPath);
            this.groupBox2.Controls.Add(this.btnRefreshWalkman);
            this.groupBox2.Controls.Add(this.btnRefeshLibrary);
            this.groupBox2.Controls.Add(this.textBoxiTunesMusicLibraryPath);
            this.groupBox2.Controls.Add(this.labelWalkman);
            this.groupBox2.Controls.Add(this.labeliTunes);
            this.groupBox2.Controls.Add(this.pictureBoxGraph);
            this.groupBox2.Controls.Add(this.picBoxiTunesLibrary);
            this.groupBox2.Controls.Add(this.picBoxAudioDevice);
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Location = new System.Drawing.Point(530, 10);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(522, 386);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Information";
            // 
            // textBoxWalkmanPath
            // 
            this.textBoxWalkmanPath.Location = new System.Drawing.Point(219, 67);
            this.textBoxWalkmanPath.Name = "textBoxWalkmanPath";
            this.textBoxWalkmanPath.ReadOnly = true;
            this.textBoxWalkmanPath.Size = new System.Drawing.Size(229, 22);
            this.textBoxWalkmanPath.TabIndex = 8;
            this.textBoxWalkmanPath.TabStop = false;
            // 
            // btnRefreshWalkman
            // 
            this.btnRefreshWalkman.Location = new System.Drawing.Point(453, 64);
            this.btnRefreshWalkman.Margin = new System.Windows.Forms.Padding(2);
            this.btnRefreshWalkman.Name = "btnRefreshWalkman";
            this.btnRefreshWalkman.Size = new System.Drawing.Size(48, 28);
            this.btnRefreshWalkman.TabIndex = 6;
            this.btnRefreshWalkman.Text = "更新";
            this.btnRefreshWalkman.UseVisualStyleBackColor = true;
            this.btnRefreshWalkman.Click += new System.EventHandler(this.btnWalkmanRefresh_Click);
            // 
            // textBoxiTunesMusicLibraryPath
            // 
            this.textBoxiTunesMusicLibraryPath.Location = new System.Drawing.Point(219, 31);
            this.textBoxiTunesMusicLibraryPath.Name = "textBoxiTunesMusicLibraryPath";
            this.textBoxiTunesMusicLibraryPath.ReadOnly = true;
            this.textBoxiTunesMusicLibraryPath.Size = new System.Drawing.Size(229, 22);
            this.textBoxiTunesMusicLibraryPath.TabIndex = 7;
            this.textBoxiTunesMusicLibraryPath.TabStop = false;
            // 
            // labelWalkman
            // 
            this.labelWalkman.AutoSize = true;
            this.labelWalkman.Location = new System.Drawing.Point(47, 70);
            this.labelWalkman.Name = "labelWalkman";
            this.labelWalkman.Size = new System.Drawing.Size(154, 15);
            this.labelWalkman.TabIndex = 6;
            this.labelWalkman.Text = "Walkman 転送先フォルダ";
            // 
            // labeliTunes
            // 
            this.labeliTunes.AutoSize = true;
            this.labeliTunes.Location = new System.Drawing.Point(47, 34);
            this.labeliTunes.Name = "labeliTunes";
            this.labeliTunes.Size = new System.Drawing.Size(139, 15);
            this.labeliTunes.TabIndex = 5;
            this.labeliTunes.Text = "iTunes Music Library";
            // 
            // pictureBoxGraph
            // 
            this.pictureBoxGraph.Location = new System.Drawing.Point(21, 274);
            this.pictureBoxGraph.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.Size = new System.Drawing.Size(480, 90);
            this.pictureBoxGraph.TabIndex = 0;
            this.pictureBoxGraph.TabStop = false;
            this.pictureBoxGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxGraph_Paint);
            // 
            // picBoxAudioDevice
            // 
            this.picBoxAudioDevice.Location = new System.Drawing.Point(21, 67);
            this.picBoxAudioDevice.Margin = new System.Windows.Forms.Padding(2);
            this.picBoxAudioDevice.Name = "picBoxAudioDevice";
            this.picBoxAudioDevice.Size = new System.Drawing.Size(19, 20);
            this.picBoxAudioDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxAudioDevice.TabIndex = 4;
            this.picBoxAudioDevice.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.Controls.Add(this.linkLabelWalkmanCapability, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelVolume, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelVolumelabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelFormatType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDiskTotal, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDiskUsed, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelDiskAvailable, 1, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(21, 108);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(480, 162);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // linkLabelWalkmanCapability
            // 
            this.linkLabelWalkmanCapability.AutoSize = true;
            this.linkLabelWalkmanCapability.Location = new System.Drawing.Point(267, 0);
            this.linkLabelWalkmanCapability.Name = "linkLabelWalkmanCapability";
            this.linkLabelWalkmanCapability.Size = new System.Drawing.Size(108, 15);
            this.linkLabelWalkmanCapability.TabIndex = 10;
            this.linkLabelWalkmanCapability.TabStop = true;
            this.linkLabelWalkmanCapability.Text = "詳細情報を表示";
            this.linkLabelWalkmanCapability.Visible = false;
            this.linkLabelWalkmanCapability.Click += new System.EventHandler(this.WalkmanCapability_Click);
            // 
            // labelVolume
            // 
            this.labelVolume.AutoSize = true;
            this.labelVolume.Location = new System.Drawing.Point(2, 0);
            this.labelVolume.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new System.Drawing.Size(96, 15);
            this.labelVolume.TabIndex = 0;
            this.labelVolume.Text = "ボリュームラベル";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 32);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "フォーマット形式";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 64);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "全領域";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 96);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "使用領域";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 128);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "空き領域";
            // 
            // labelVolumelabel
            // 
            this.labelVolumelabel.AutoSize = true;
            this.labelVolumelabel.Location = new System.Drawing.Point(146, 0);
            this.labelVolumelabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelVolumelabel.Name = "labelVolumelabel";
            this.labelVolumelabel.Size = new System.Drawing.Size(34, 15);
            this.labelVolumelabel.TabIndex = 5;
            this.labelVolumelabel.Text = "N/A";
            // 
            // labelFormatType
            // 
            this.labelFormatType.AutoSize = true;
            this.labelFormatType.Location = new System.Drawing.Point(146, 32);
            this.labelFormatType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFormatType.Name = "labelFormatType";
            this.labelFormatType.Size = new System.Drawing.Size(34, 15);
            this.labelFormatType.TabIndex = 6;
            this.labelFormatType.Text = "N/A";
            // 
            // labelDiskTotal
            // 
            this.labelDiskTotal.AutoSize = true;
            this.labelDiskTotal.Location = new System.Drawing.Point(146, 64);
            this.labelDiskTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDiskTotal.Name = "labelDiskTotal";
            this.labelDiskTotal.Size = new System.Drawing.Size(34, 15);
            this.labelDiskTotal.TabIndex = 7;
            this.labelDiskTotal.Text = "N/A";
            // 
            // labelDiskUsed
            // 
            this.labelDiskUsed.AutoSize = true;
            this.labelDiskUsed.Location = new System.Drawing.Point(146, 96);
            this.labelDiskUsed.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDiskUsed.Name = "labelDiskUsed";
            this.labelDiskUsed.Size = new System.Drawing.Size(34, 15);
            this.labelDiskUsed.TabIndex = 8;
            this.labelDiskUsed.Text = "N/A";
            // 
            // labelDiskAvailable
            // 
            this.labelDiskAvailable.AutoSize = true;
            this.labelDiskAvailable.Location = new System.Drawing.Point(146, 128);
            this.labelDiskAvailable.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDiskAvailable.Name = "labelDiskAvailable";
            this.labelDiskAvailable.Size = new System.Drawing.Size(34, 15);
            this.labelDiskAvailable.TabIndex = 9;
            this.labelDiskAvailable.Text = "N/A";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listViewFiles);
            this.panel1.Controls.Add(this.listViewPlaylists);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1052, 406);
            this.panel1.TabIndex = 5;
            // 
            // listViewFiles
            // 
            this.listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listViewFiles.HideSelection = false;
            this.listViewFiles.Location = new System.Drawing.Point(285, 9);
            this.listViewFiles.Name = "listViewFiles";
            this.listViewFiles.Size = new System.Drawing.Size(240, 387);
            this.listViewFiles.SmallImageList = this.imageList1;
            this.listViewFiles.TabIndex = 1;
            this.listViewFiles.TabStop = false;
            this.listViewFiles.UseCompatibleStateImageBehavior = false;
            this.listViewFiles.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tracks";
            this.columnHeader2.Width = 210;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icon_list_blue.png");
            this.imageList1.Images.SetKeyName(1, "icon_list_green.png");
            this.imageList1.Images.SetKeyName(2, "icon_checked_true.bmp");
            this.imageList1.Images.SetKeyName(3, "icon_checked_false.bmp");
            // 
            // listViewPlaylists
            // 
            this.listViewPlaylists.CheckBoxes = true;
            this.listViewPlaylists.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewPlaylists.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewPlaylists.HideSelection = false;
            this.listViewPlaylists.Location = new System.Drawing.Point(10, 10);
            this.listViewPlaylists.Margin = new System.Windows.Forms.Padding(2);
            this.listViewPlaylists.Name = "listViewPlaylists";
            this.listViewPlaylists.Size = new System.Drawing.Size(270, 387);
            this.listViewPlaylists.SmallImageList = this.imageList1;
            this.listViewPlaylists.TabIndex = 0;
            this.listViewPlaylists.TabStop = false;
            this.listViewPlaylists.UseCompatibleStateImageBehavior = false;
            this.listViewPlaylists.View = System.Windows.Forms.View.Details;
            this.listViewPlaylists.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewPlaylists_ItemChecked);
            this.listViewPlaylists.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewPlaylists_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "iTunes Playlists";
            this.columnHeader1.Width = 300;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.すべて選択ToolStripMenuItem,
            this.すべて選択解除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(174, 52);
            this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
            // 
            // すべて選択ToolStripMenuItem
            // 
            this.すべて選択ToolStripMenuItem.Name = "すべて選択ToolStripMenuItem";
            this.すべて選択ToolStripMenuItem.Size = new System.Drawing.Size(173, 24);
            this.すべて選択ToolStripMenuItem.Text = "すべて選択";
            this.すべて選択ToolStripMenuItem.Click += new System.EventHandler(this.すべて選択ToolStripMenuItem_Click);
            // 
            // すべて選択解除ToolStripMenuItem
            // 
            this.すべて選択解除ToolStripMenuItem.Name = "すべて選択解除ToolStripMenuItem";
            this.すべて選択解除ToolStripMenuItem.Size = new System.Drawing.Size(173, 24);
            this.すべて選択解除ToolStripMenuItem.Text = "すべて選択解除";
            this.すべて選択解除ToolStripMenuItem.Click += new System.EventHandler(this.すべて選択ToolStripMenuItem_Click);
            // 
            // btnOption
            // 
            this.btnOption.Location = new System.Drawing.Point(10, 411);
            this.btnOption.Margin = new System.Windows.Forms.Padding(2);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(72, 33);
            this.btnOption.TabIndex = 1;
            this.btnOption.Text = "設定";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(87, 412);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(72, 33);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.Text = "ヘルプ";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 453);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnOption);
            this.Controls.Add(this.btnDisconnect);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "AFTransfer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxiTunesLibrary)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxAudioDevice)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnMove;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOption;
        private System.Windows.Forms.Button btnRefeshLibrary;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelVolume;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelVolumelabel;
        private System.Windows.Forms.Label labelFormatType;
        private System.Windows.Forms.Label labelDiskTotal;
        private System.Windows.Forms.Label labelDiskUsed;
        private System.Windows.Forms.Label labelDiskAvailable;
        private System.Windows.Forms.Button btnRefreshWalkman;
        private System.Windows.Forms.ListView listViewPlaylists;
        private System.Windows.Forms.PictureBox picBoxiTunesLibrary;
        private System.Windows.Forms.PictureBox picBoxAudioDevice;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem すべて選択ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem すべて選択解除ToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.PictureBox pictureBoxGraph;
        private System.Windows.Forms.ListView listViewFiles;
        private System.Windows.Forms.Label labelWalkman;
        private System.Windows.Forms.Label labeliTunes;
        private System.Windows.Forms.TextBox textBoxWalkmanPath;
        private System.Windows.Forms.TextBox textBoxiTunesMusicLibraryPath;
        private System.Windows.Forms.LinkLabel linkLabelWalkmanCapability;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
