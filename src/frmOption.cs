/*
 * Lets the user edit a set of transfer options held in tmpAppOption, using controls built in
 * InitializeComponent. On Load, formInitiallize copies the option values into the controls, and
 * auto-detection then fills the library or device path only if its box is still empty. The caller
 * must put the options in tmpAppOption before the form loads and call ApplyOptions to copy the
 * control values back. Choosing a destination folder is limited by the volume label check and a
 * short list of refused system paths. The lock picture controls whether the volume label settings
 * can be edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AFTransfer
{
    public partial class frmOption : Form
    {
        /// <summary>
        /// Read only in formInitiallize and written only in ApplyOptions; it is public so the owner
        /// can swap in its own options object before showing the form and read the results
        /// afterwards.
        /// </summary>
        public TAppOptionClass tmpAppOption;

        public frmOption()
        {
            InitializeComponent();

            // Gives Load an object to read even if the caller never assigns one; field values then
            // come from TAppOptionClass's own initialisation.
            tmpAppOption = new TAppOptionClass();
        }

        //------------------------------------------------------------
        //イベントハンドラ
        //------------------------------------------------------------
        private void frmOption_Load(object sender, EventArgs e)
        {
            // Must run before the checks below, because they test the stored paths, and
            // AutoDetectAudioDevice matches drives against the volume label this step puts in
            // textBoxVolumeLabel.
            formInitiallize();

            if (textBoxLibrary.Text == "")
            {
                AutoDetectLibraryXML();
            }

            if (textBoxAudioDevicePath.Text == "")
            {
                AutoDetectAudioDevice();
            }
        }

        //*********************************************************
        //iTunesライブラリフォルダ自動検出
        //*********************************************************
        private void AutoDetectLibraryXML()
        {
            //iTunesライブラリ推測フォルダ
            //Environment.SpecialFolder.MyMusic = "C:\\Users\\MyUser~" --> ${MyUser}
            string   tmpFolderiTunesMusic = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) + "\\iTunes\\iTunes Music Library.xml";

            // The candidate is the user's Music folder plus iTunes\iTunes Music Library.xml; only
            // its existence is checked, not its contents.
            if ( System.IO.File.Exists(tmpFolderiTunesMusic) == true)
            {
                textBoxLibrary.Text = tmpFolderiTunesMusic;

                MessageBox.Show("iTunes Music Library.xmlが見つかりました。",
                                Constants.SOFT_NAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            else
            {
                // Leaves the box empty on failure, so the user must pick the file with
                // btnSelectLibrary.
                textBoxLibrary.Text = "";

                MessageBox.Show("iTunes Music Library.xmlが見つかりませんでした。\r\n" +
                                "手動でファイルを指定してください。",
                                Constants.SOFT_NAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
 
            return;

        }

        //*********************************************************
        //Removable device detection by volume label
        //*********************************************************
        private void AutoDetectAudioDevice()
        {
            string strPath = "";
            string rootPath = "";

            // The first drive that passes the test wins, and later drives are not examined.
            // IsReady is tested first because DriveInfo.VolumeLabel throws on a drive that is not
            // ready, and && stops before reaching it.
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // The label test is a plain string equality, so the stored label must match the
                // device's label exactly.
                if (drive.IsReady && drive.DriveType == DriveType.Removable && drive.VolumeLabel == textBoxVolumeLabel.Text)
                {
                    // DriveInfo.Name ends with a backslash, for example "E:\", which is why the
                    // subfolders below are appended without a separator.
                    rootPath = drive.Name;
                    break;
                }
            }

            if (rootPath != "")
            {
                // With root "E:\" this gives "E:\MUSIC\iTunes". If that folder already exists, no
                // further question is asked and the path is kept as it is.
                strPath = rootPath + @"MUSIC\iTunes";

                MessageBox.Show("転送先デバイスが見つかりました。",
                                Constants.SOFT_NAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);

                if (!Directory.Exists(strPath))
                {
                    //-------------------------------------------------
                    switch (MessageBox.Show("転送用フォルダを作成しますか？\r\n" + strPath,
                                    Constants.SOFT_NAME,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question))
                    {
                        case DialogResult.Yes:

                            // Creates the folder tree; a failure here, such as a read-only device,
                            // is not caught in this method.
                            Directory.CreateDirectory(strPath);

                            break;

                        case DialogResult.No:

                            // Declining falls back to "E:\MUSIC" if that exists, otherwise to the
                            // drive root "E:\".
                            strPath = rootPath + "MUSIC";

                            if (!Directory.Exists(strPath))
                            {
                                strPath = rootPath;
                            }

                            break;

                        default:

                            // Any other answer also falls back to the drive root.
                            strPath = rootPath;
                            break;
                    }
                    //-------------------------------------------------
                }
            }
            else
            {
                strPath = "";

                MessageBox.Show("転送先デバイスが見つかりませんでした。\r\n手動で転送先を指定してください。",
                                Constants.SOFT_NAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }

            // Runs on every branch, so the box always ends up with the chosen path or an empty
            // string.
            textBoxAudioDevicePath.Text = strPath;

        }


        //****************************************************************
        // 誤操作防止ロックボタン
        //****************************************************************
        private void pictureBoxUnlock_Click(object sender, EventArgs e)
        {
            // An enabled chkBoxVolumeLabel marks the unlocked state. Clicking while unlocked locks
            // again at once without asking.
            if (chkBoxVolumeLabel.Enabled == true)
            {
                chkBoxVolumeLabel.Enabled = false;
                textBoxVolumeLabel.ReadOnly = true;

                pictureBoxUnlock.Image = AFTransfer.Properties.Resources.icon_lock;
            }
            else
            {

                // Only unlocking needs confirmation. Answering No restores the locked state: the
                // checkbox is disabled, the label box is read-only and the lock icon is shown.
                if (MessageBox.Show("誤操作防止用ロックを解除しますか？",
                            Constants.SOFT_NAME,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    chkBoxVolumeLabel.Enabled = true;
                    textBoxVolumeLabel.ReadOnly = false;

                    pictureBoxUnlock.Image = AFTransfer.Properties.Resources.icon_unlock;
                }
                else
                {
                    chkBoxVolumeLabel.Enabled = false;
                    textBoxVolumeLabel.ReadOnly = true;

                    pictureBoxUnlock.Image = AFTransfer.Properties.Resources.icon_lock;
                }

            }


        }

        //------------------------------------------------------------
        //設定変数を初期化
        //------------------------------------------------------------
        private void formInitiallize()
        {
            // Each option maps to one control, and ApplyOptions mirrors these assignments field
            // for field, so a new option must be added in both places.
            textBoxLibrary.Text = tmpAppOption.libraryXMLPath;
            textBoxAudioDevicePath.Text = tmpAppOption.audioDevicePath;

            textBoxVolumeLabel.Text = tmpAppOption.audioDeviceVolumeLabel;
            chkBoxVolumeLabel.Checked = tmpAppOption.flgCheckVolumelabel;

            chkBoxSyncChecked.Checked = tmpAppOption.flgSyncCheckmark;
            chkBoxPurchaseFile.Checked = tmpAppOption.flgProtectedAudio;
            chkBoxMakePlaylist.Checked = tmpAppOption.flgMakePlaylist;
            chkBoxDelete.Checked = tmpAppOption.flgDeleteOldFile;
            chkBoxMemoryCheckedList.Checked = tmpAppOption.flgMemoryCheckedPlaylists;

        }

        //------------------------------------------------------------
        //OKボタンクリック後にコールされる
        //------------------------------------------------------------
        public void ApplyOptions()
        {
           // Copies whatever the controls hold, whether or not the dialog was confirmed. Deciding
           // when to call it is left to the caller.
           tmpAppOption.libraryXMLPath = textBoxLibrary.Text;
           tmpAppOption.audioDevicePath = textBoxAudioDevicePath.Text;

           tmpAppOption.audioDeviceVolumeLabel = textBoxVolumeLabel.Text;
           tmpAppOption.flgCheckVolumelabel = chkBoxVolumeLabel.Checked;

           tmpAppOption.flgSyncCheckmark = chkBoxSyncChecked.Checked;
           tmpAppOption.flgProtectedAudio = chkBoxPurchaseFile.Checked;
           tmpAppOption.flgMakePlaylist = chkBoxMakePlaylist.Checked;
           tmpAppOption.flgDeleteOldFile = chkBoxDelete.Checked;
           tmpAppOption.flgMemoryCheckedPlaylists = chkBoxMemoryCheckedList.Checked;

        }


        //------------------------------------------------------------
        //ライブラリファイル選択ダイアログボックス
        //------------------------------------------------------------
        private void btnSelectLibrary_Click(object sender, EventArgs e)
        {

            //iTunesライブラリの推定パス
            if (tmpAppOption.libraryXMLPath == "")
            {
                // The start folder comes from the saved option, not from textBoxLibrary, so a path
                // found by auto-detection in this session is not used here.
                openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            }
            else
            {
                // GetDirectoryName turns the saved file path into its folder, for example
                // "...\iTunes\Library.xml" becomes "...\iTunes".
                openFileDialog1.InitialDirectory = Path.GetDirectoryName(tmpAppOption.libraryXMLPath);
            }

            // Clears the designer's default name "openFileDialog1" so it is not pre-filled in the
            // dialog.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "iTunes Music Libraryファイル(*.xml)|*.xml|すべてのファイル(*.*)|*.*";

            // Cancelling the dialog leaves the current library path unchanged.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxLibrary.Text = openFileDialog1.FileName;
            }
        }


        //------------------------------------------------------------
        //不要ファイル削除設定の確認
        //------------------------------------------------------------
        private void chkBoxDelete_Click(object sender, EventArgs e)
        {
            // By the time Click fires, Checked already holds the new state. Turning the option on
            // needs a Yes to the warning, while turning it off needs no confirmation.
            if (chkBoxDelete.Checked == true)
            {
                if (MessageBox.Show("ルートディレクトリが指定されていると、\r\n"+
                                    "必要なファイルも削除される危険性があります。\r\n"+
                                    "設定を有効にしますか？",
                                    Constants.SOFT_NAME,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    chkBoxDelete.Checked = true;
                }
                else
                {
                    // A No answer reverts the checkbox to unchecked. Setting Checked in code does
                    // not raise Click, so this does not prompt again.
                    chkBoxDelete.Checked = false;
                }
            }
            else
            {
                chkBoxDelete.Checked = false;
            }

        }

        //------------------------------------------------------------
        //転送先フォルダ選択ダイアログボックス
        //------------------------------------------------------------
        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "転送先を選択して下さい。";
            // RootFolder limits browsing to the tree under My Computer, so any local drive can be
            // chosen.
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // The label test below runs only while chkBoxVolumeLabel is checked; when it is
                // unchecked, any drive is accepted.
                if (chkBoxVolumeLabel.Checked == true)
                {
                    // GetPathRoot reduces a selection such as "E:\Music" to "E:\" so the whole
                    // drive can be inspected.
                    DriveInfo drive = new DriveInfo(Path.GetPathRoot(folderBrowserDialog1.SelectedPath));

                    if (drive.IsReady)
                    {
                        if (drive.VolumeLabel != textBoxVolumeLabel.Text)
                        {
                            MessageBox.Show("指定されたボリュームラベル以外のデバイスは指定できません。",
                                            Constants.SOFT_NAME,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            // Returning early keeps the previous destination path unchanged.
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("このドライブは使用できません。",
                                        Constants.SOFT_NAME,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }

                }

                // Array.IndexOf compares whole strings exactly, so only these four paths
                // themselves are refused. For example, "C:\Music" is accepted.
                string[] strForbidden = { @"C:\", @"C:\Program Files", @"C:\Program Files (x86)", @"C:\Windows" };

                int foundAt = Array.IndexOf(strForbidden, folderBrowserDialog1.SelectedPath);

                if (foundAt >= 0)
                {
                    MessageBox.Show(string.Format("{0} フォルダ直下への転送は禁止されています。", strForbidden[foundAt]),
                                Constants.SOFT_NAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    return;
                }

                // Reached only after the label check (when enabled) and the refused-path check
                // have both passed.
                textBoxAudioDevicePath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

    }
}
