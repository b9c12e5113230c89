namespace AFTransfer
{
    partial class frmOption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxLibrary = new System.Windows.Forms.TextBox();
            this.textBoxAudioDevicePath = new System.Windows.Forms.TextBox();
            this.btnSelectLibrary = new System.Windows.Forms.Button();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.chkBoxSyncChecked = new System.Windows.Forms.CheckBox();
            this.chkBoxPurchaseFile = new System.Windows.Forms.CheckBox();
            this.chkBoxMakePlaylist = new System.Windows.Forms.CheckBox();
            this.chkBoxDelete = new System.Windows.Forms.CheckBox();
            this.chkBoxMemoryCheckedList = new System.Windows.Forms.CheckBox();
            this.textBoxVolumeLabel = new System.Windows.Forms.TextBox();
            this.chkBoxVolumeLabel = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.pictureBoxUnlock = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnlock)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(468, 270);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 33);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(533, 270);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 33);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "iTunes Music Library";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Walkman 転送先フォルダ";
            // 
            // textBoxLibrary
            // 
            this.textBoxLibrary.Location = new System.Drawing.Point(179, 12);
            this.textBoxLibrary.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxLibrary.Name = "textBoxLibrary";
            this.textBoxLibrary.ReadOnly = true;
            this.textBoxLibrary.Size = new System.Drawing.Size(349, 22);
            this.textBoxLibrary.TabIndex = 11;
            this.textBoxLibrary.TabStop = false;
            // 
            // textBoxAudioDevicePath
            // 
            this.textBoxAudioDevicePath.Location = new System.Drawing.Point(179, 48);
            this.textBoxAudioDevicePath.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAudioDevicePath.Name = "textBoxAudioDevicePath";
            this.textBoxAudioDevicePath.ReadOnly = true;
            this.textBoxAudioDevicePath.Size = new System.Drawing.Size(349, 22);
            this.textBoxAudioDevicePath.TabIndex = 12;
            this.textBoxAudioDevicePath.TabStop = false;
            // 
            // btnSelectLibrary
            // 
            this.btnSelectLibrary.Location = new System.Drawing.Point(533, 10);
            this.btnSelectLibrary.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectLibrary.Name = "btnSelectLibrary";
            this.btnSelectLibrary.Size = new System.Drawing.Size(60, 27);
            this.btnSelectLibrary.TabIndex = 1;
            this.btnSelectLibrary.Text = "選択";
            this.btnSelectLibrary.UseVisualStyleBackColor = true;
            this.btnSelectLibrary.Click += new System.EventHandler(this.btnSelectLibrary_Click);
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(533, 44);
            this.btnSelectFolder.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(60, 27);
            this.btnSelectFolder.TabIndex = 2;
            this.btnSelectFolder.Text = "選択";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // chkBoxSyncChecked
            // 
            this.chkBoxSyncChecked.AutoSize = true;
            this.chkBoxSyncChecked.Location = new System.Drawing.Point(12, 125);
            this.chkBoxSyncChecked.Margin = new System.Windows.Forms.Padding(2);
            this.chkBoxSyncChecked.Name = "chkBoxSyncChecked";
            this.chkBoxSyncChecked.Size = new System.Drawing.Size(230, 19);
            this.chkBoxSyncChecked.TabIndex = 3;
            this.chkBoxSyncChecked.Text = "チェックマークのある曲だけ転送する";
            this.chkBoxSyncChecked.UseVisualStyleBackColor = true;
            // 
            // chkBoxPurchaseFile
            // 
            this.chkBoxPurchaseFile.AutoSize = true;
            this.chkBoxPurchaseFile.Location = new System.Drawing.Point(12, 156);
            this.chkBoxPurchaseFile.Margin = new System.Windows.Forms.Padding(2);
            this.chkBoxPurchaseFile.Name = "chkBoxPurchaseFile";
            this.chkBoxPurchaseFile.Size = new System.Drawing.Size(273, 19);
            this.chkBoxPurchaseFile.TabIndex = 4;
            this.chkBoxPurchaseFile.Text = "著作権保護(DRM)された曲は転送しない";
            this.chkBoxPurchaseFile.UseVisualStyleBackColor = true;
            // 
            // chkBoxMakePlaylist
            // 
            this.chkBoxMakePlaylist.AutoSize = true;
            this.chkBoxMakePlaylist.Location = new System.Drawing.Point(12, 187);
            this.chkBoxMakePlaylist.Margin = new System.Windows.Forms.Padding(2);
            this.chkBoxMakePlaylist.Name = "chkBoxMakePlaylist";
            this.chkBoxMakePlaylist.Size = new System.Drawing.Size(215, 19);
            this.chkBoxMakePlaylist.TabIndex = 5;
            this.chkBoxMakePlaylist.Text = "転送先にプレイリストを作成する";
            this.chkBoxMakePlaylist.UseVisualStyleBackColor = true;
            // 
            // chkBoxDelete
            // 
            this.chkBoxDelete.AutoSize = true;
            this.chkBoxDelete.Location = new System.Drawing.Point(12, 218);
            this.chkBoxDelete.Margin = new System.Windows.Forms.Padding(2);
            this.chkBoxDelete.Name = "chkBoxDelete";
            this.chkBoxDelete.Size = new System.Drawing.Size(306, 19);
            this.chkBoxDelete.TabIndex = 6;
            this.chkBoxDelete.Text = "プレイリストに無いファイルを転送先から削除する";
            this.chkBoxDelete.UseVisualStyleBackColor = true;
            this.chkBoxDelete.Click += new System.EventHandler(this.chkBoxDelete_Click);
            // 
            // chkBoxMemoryCheckedList
            // 
            this.chkBoxMemoryCheckedList.AutoSize = true;
            this.chkBoxMemoryCheckedList.Location = new System.Drawing.Point(12, 248);
            this.chkBoxMemoryCheckedList.Margin = new System.Windows.Forms.Padding(2);
            this.chkBoxMemoryCheckedList.Name = "chkBoxMemoryCheckedList";
            this.chkBoxMemoryCheckedList.Size = new System.Drawing.Size(278, 19);
            this.chkBoxMemoryCheckedList.TabIndex = 7;
            this.chkBoxMemoryCheckedList.Text = "終了時にチェックしたプレイリストを記憶する";
            this.chkBoxMemoryCheckedList.UseVisualStyleBackColor = true;
            // 
            // textBoxVolumeLabel
            // 
            this.textBoxVolumeLabel.Location = new System.Drawing.Point(336, 83);
            this.textBoxVolumeLabel.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxVolumeLabel.Name = "textBoxVolumeLabel";
            this.textBoxVolumeLabel.ReadOnly = true;
            this.textBoxVolumeLabel.Size = new System.Drawing.Size(127, 22);
            this.textBoxVolumeLabel.TabIndex = 14;
            this.textBoxVolumeLabel.TabStop = false;
            // 
            // chkBoxVolumeLabel
            // 
            this.chkBoxVolumeLabel.AutoSize = true;
            this.chkBoxVolumeLabel.Checked = true;
            this.chkBoxVolumeLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxVolumeLabel.Enabled = false;
            this.chkBoxVolumeLabel.Location = new System.Drawing.Point(179, 84);
            this.chkBoxVolumeLabel.Margin = new System.Windows.Forms.Padding(2);
            this.chkBoxVolumeLabel.Name = "chkBoxVolumeLabel";
            this.chkBoxVolumeLabel.Size = new System.Drawing.Size(148, 19);
            this.chkBoxVolumeLabel.TabIndex = 13;
            this.chkBoxVolumeLabel.TabStop = false;
            this.chkBoxVolumeLabel.Text = "ボリュームラベル確認";
            this.chkBoxVolumeLabel.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // pictureBoxUnlock
            // 
            this.pictureBoxUnlock.Image = global::AFTransfer.Properties.Resources.icon_lock;
            this.pictureBoxUnlock.Location = new System.Drawing.Point(475, 83);
            this.pictureBoxUnlock.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBoxUnlock.Name = "pictureBoxUnlock";
            this.pictureBoxUnlock.Size = new System.Drawing.Size(19, 20);
            this.pictureBoxUnlock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxUnlock.TabIndex = 16;
            this.pictureBoxUnlock.TabStop = false;
            this.pictureBoxUnlock.Click += new System.EventHandler(this.pictureBoxUnlock_Click);
            // 
            // frmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 313);
            this.Controls.Add(this.pictureBoxUnlock);
            this.Controls.Add(this.chkBoxVolumeLabel);
            this.Controls.Add(this.textBoxVolumeLabel);
            this.Controls.Add(this.chkBoxMemoryCheckedList);
            this.Controls.Add(this.chkBoxDelete);
            this.Controls.Add(this.chkBoxMakePlaylist);
            this.Controls.Add(this.chkBoxPurchaseFile);
            this.Controls.Add(this.chkBoxSyncChecked);
            this.Controls.Add(this.btnSelectFolder);
            this.Controls.Add(this.btnSelectLibrary);
            this.Controls.Add(this.textBoxAudioDevicePath);
            this.Controls.Add(this.textBoxLibrary);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.Load += new System.EventHandler(this.frmOption_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnlock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxLibrary;
        private System.Windows.Forms.TextBox textBoxAudioDevicePath;
        private System.Windows.Forms.Button btnSelectLibrary;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.CheckBox chkBoxSyncChecked;
        private System.Windows.Forms.CheckBox chkBoxPurchaseFile;
        private System.Windows.Forms.CheckBox chkBoxMakePlaylist;
        private System.Windows.Forms.CheckBox chkBoxDelete;
        private System.Windows.Forms.CheckBox chkBoxMemoryCheckedList;
        private System.Windows.Forms.TextBox textBoxVolumeLabel;
        private System.Windows.Forms.CheckBox chkBoxVolumeLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.PictureBox pictureBoxUnlock;
    }
}
