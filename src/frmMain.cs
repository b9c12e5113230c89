/*
 * Runs the main window of a tool that copies the tracks of checked playlists from a music library
 * XML file to a device folder. On load, and again after the settings change, a worker task reads
 * the library and lists every file on the device. A continuation on the UI context then rebuilds
 * the playlist list, restores remembered checks and redraws the capacity graph. All handlers share
 * the fields MusicLibrary, deviceAllFileList and BufBMP. getDiskSizeInformation and btnMove_Click
 * build the same track list from the checked playlists and pass it to getCopyFilelist and
 * getDeleteFilelist. The transfer hands both resulting lists and the .m3u text to a progress
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Linq;
using UsbEject.Library;

namespace AFTransfer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Settings read from and written to OptionFileName. Its paths and flags steer every load,
        /// comparison and transfer step. Its checkedList carries playlist names across list
        /// rebuilds, because a rebuild leaves every item unchecked.
        /// </summary>
        private TAppOptionClass AppOption;
        /// <summary>
        /// Replaced as a whole on a worker task by each load. The order of its playlists is the
        /// order of the listViewPlaylists items, so an item's Index is used directly as a playlist
        /// index everywhere in this form.
        /// </summary>
        private MusicLibraryXMLClass MusicLibrary;
        /// <summary>
        /// Every file under the device folder with its byte size, as of the last scan. It is null
        /// until the first scan; getCopyFilelist and getDeleteFilelist scan when they find it null,
        /// and otherwise use the cached listing.
        /// </summary>
        List<FilePathClass> deviceAllFileList;
        /// <summary>
        /// Off-screen image for the graph box. Each redraw disposes the old bitmap before assigning
        /// a new one to pictureBoxGraph.Image, and the Paint handler draws it. It is disposed again
        /// on close.
        /// </summary>
        Bitmap BufBMP = null;
        /// <summary>
        /// The settings file sits beside the executable, so it is read and written in the program's
        /// own folder.
        /// </summary>
        private string OptionFileName = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "app_setting.xml";

        public frmMain()
        {
            // Must run first, because the column widths set below read the list views it creates.
            InitializeComponent();

            AppOption = new TAppOptionClass();

            // The title comes from the constants, which replaces the designer's plain title text.
            this.Text = Constants.SOFT_NAME + " ver." + Constants.SOFT_VERSION;

            //リストビューのカラム幅調整
            int widthVerticalScrollBar = new VScrollBar().Width;
            // Each single column fills its list minus a vertical scroll bar and 10 pixels, so a
            // scrolling list shows no horizontal bar. For example, a 270-pixel list with a
            // 17-pixel scroll bar gets a 243-pixel column.
            listViewPlaylists.Columns[0].Width = listViewPlaylists.Width - widthVerticalScrollBar - 10;
            listViewFiles.Columns[0].Width = listViewFiles.Width - widthVerticalScrollBar - 10;
        }

        /// <summary>
        /// Disables the controls, reads the settings if the file exists, and shows loading
        /// placeholders. It then loads the library and the device listing off the UI thread and
        /// finishes the setup back on it.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            //メインフォーム操作禁止
            MainFormBtnEnable(false);

            // When the file is missing, the TAppOptionClass defaults stay in effect, and the
            // settings are first written by the FormClosed handler.
            if (File.Exists(OptionFileName))
            {
                //設定ファイルから読み込む
                AppOption.Read(OptionFileName);
            }
            else
            {
                MessageBox.Show("初回起動時に設定ファイルを作成します。\r\n設定画面から初期設定を行ってください。", Constants.SOFT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //情報初期化
            textBoxiTunesMusicLibraryPath.Text = "検索中...";
            picBoxiTunesLibrary.Image = Properties.Resources.icon_loading;
            textBoxWalkmanPath.Text = "検索中...";
            picBoxAudioDevice.Image = Properties.Resources.icon_loading;
            // Shows a wait message and the version line in the graph box until
            // GetDeviceInformation replaces the bitmap.
            DrawInformationAndCopyRight("しばらくお待ちください...");

            // Captured on the UI thread so the continuation can touch controls; the worker body
            // itself touches only fields, not controls.
            TaskScheduler uiContext = TaskScheduler.FromCurrentSynchronizationContext();
            // An empty or missing path yields an empty MusicLibraryXMLClass or an empty device
            // list, so the continuation still has objects to enumerate. Both results are written
            // to fields that the UI code reads afterwards.
            Task.Factory.StartNew(() =>
                {
                    //iTunes Music Libraryを読み込み、Playlistを取得する
                    if (AppOption.libraryXMLPath != "" && File.Exists(AppOption.libraryXMLPath))
                        MusicLibrary = new MusicLibraryXMLClass(AppOption.libraryXMLPath);
                    else
                        MusicLibrary = new MusicLibraryXMLClass();

                    //デバイスの全ファイルリストを取得する
                    if (AppOption.audioDevicePath != "" && Directory.Exists(AppOption.audioDevicePath))
                        getDeviceAllFileList(AppOption.audioDevicePath);
                    else
                        deviceAllFileList = new List<FilePathClass>();
                })
                .ContinueWith(t =>
                {
                    // A failure is reported through the innermost exception's message. Either way,
                    // the continuation goes on to rebuild the lists and re-enable the controls.
                    if (t.IsFaulted)
                        MessageBox.Show("処理中に問題が発生しました。\r\n" + t.Exception.InnerException.Message, Constants.SOFT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //iTunes MusicLibraryのパス探索とリストビューの作成
                    MainFormInitiallize();
                    //メインフォーム操作許可
                    MainFormBtnEnable(true);
                }, uiContext);
        }

        /// <summary>
        /// Saves the settings on close. Checked playlist names are stored only when
        /// flgMemoryCheckedPlaylists is set; otherwise an empty checkedList is written.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (BufBMP != null)
                BufBMP.Dispose();
            // Cleared first so that names saved by an earlier refresh or settings change do not
            // carry over into the file.
            AppOption.checkedList.Clear();
            if (AppOption.flgMemoryCheckedPlaylists)
            {
                foreach (ListViewItem li in listViewPlaylists.Items)
                {
                    if (li.Checked == true)
                    {
                        AppOption.checkedList.Add(li.Text);
                    }
                }
            }
            // The settings are written on every close, which is how the file comes to exist after
            // the first run.
            AppOption.Write(OptionFileName);
        }

        /// <summary>
        /// Only an OK result applies the options and reloads; Cancel leaves the library, the device
        /// listing and the checks as they were.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            using (frmOption f = new frmOption())
            {
                f.tmpAppOption = AppOption;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    //メインフォーム操作禁止
                    MainFormBtnEnable(false);
                    // Called before the reload so that any settings it applies are in place when
                    // the worker reads AppOption's paths.
                    f.ApplyOptions();
                    //情報初期化
                    textBoxiTunesMusicLibraryPath.Text = "検索中...";
                    picBoxiTunesLibrary.Image = Properties.Resources.icon_loading;
                    textBoxWalkmanPath.Text = "検索中...";
                    picBoxAudioDevice.Image = Properties.Resources.icon_loading;

                    //plaistリストのチェック状態を保存
                    AppOption.checkedList.Clear();
                    // The current checks are saved whatever flgMemoryCheckedPlaylists says, so a
                    // settings change keeps the user's selection across the list rebuild.
                    foreach (ListViewItem li in listViewPlaylists.Items)
                    {
                        if (li.Checked == true)
                        {
                            AppOption.checkedList.Add(li.Text);
                        }
                    }

                    TaskScheduler uiContext = TaskScheduler.FromCurrentSynchronizationContext();
                    // This reload tests the library path only with File.Exists; an empty path
                    // fails that test and gives an empty library.
                    Task.Factory.StartNew(() =>
                    {
                        //iTunes Music Libraryを読み込み、Playlistを取得する
                        if (File.Exists(AppOption.libraryXMLPath))
                            MusicLibrary = new MusicLibraryXMLClass(AppOption.libraryXMLPath);
                        else
                            MusicLibrary = new MusicLibraryXMLClass();

                        //デバイスの全ファイルリストを取得する
                        if (AppOption.audioDevicePath != "" && Directory.Exists(AppOption.audioDevicePath))
                            getDeviceAllFileList(AppOption.audioDevicePath);
                        else
                            deviceAllFileList = new List<FilePathClass>();
                    })
                    .ContinueWith(t =>
                    {
                        // The worker's failure is reported, and the continuation goes on to
                        // rebuild the lists and re-enable the controls either way.
                        if (t.IsFaulted)
                            MessageBox.Show("処理中に問題が発生しました。\r\n" + t.Exception.InnerException.Message, Constants.SOFT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        //iTunes MusicLibraryのパス探索
                        MainFormInitiallize();
                        //plaistリストチェック状態復帰
                        foreach (string s1 in AppOption.checkedList)
                        {
                            // Restores checks by name, so every playlist with a matching name is
                            // checked, duplicates included. Each change raises ItemChecked, which
                            // recomputes sizes and redraws the graph unless the volume label reads
                            // N/A.
                            foreach (ListViewItem li in listViewPlaylists.Items)
                            {
                                if (s1 == li.Text)
                                {
                                    li.Checked = true;
                                }
                            }
                        }
                        //情報初期化
                        listViewFiles.Items.Clear();
                        //メインフォーム操作許可
                        MainFormBtnEnable(true);
                    }, uiContext);
                }
            }
        }

        private void MainFormInitiallize()
        {
            // The library status is shown before the list rebuild, and the device search runs
            // before GetDeviceInformation, which is given the full device path from the settings,
            // not the text box, whose text is shortened past 40 characters.
            SearchiTunesMusicLibrary();
            // A rebuild leaves every playlist unchecked, since the new items start unchecked. Any
            // restore has to come after this call.
            RefreshListViewItems();
            // Restores remembered checks only when that setting is on. Callers that saved the
            // checks themselves restore them again after this method returns.
            if (AppOption.flgMemoryCheckedPlaylists)
            {
                foreach (string s1 in AppOption.checkedList)
                {
                    foreach (ListViewItem li in listViewPlaylists.Items)
                    {
                        if (s1 == li.Text)
                        {
                            li.Checked = true;
                        }
                    }
                }
            }
            SearchDigitalAudioDevice();
            GetDeviceInformation(AppOption.audioDevicePath);
        }

        /// <summary>
        /// Keeps the first 40 characters and appends "..." to anything longer. A 50-character path
        /// shows as 43 characters; 40 or fewer pass unchanged.
        /// </summary>
        private string strToShortstring(string str)
        {
            string s1 = "";
            if (str.Length > 40)
            {
                s1 = str.Remove(40) + "...";
            }
            else
            {
                s1 = str;
            }
            return s1;
        }

        /// <summary>
        /// Sets three states: an existing file shows the enabled icon and the path; a set but
        /// missing path shows the disabled icon and still shows the path; an empty path shows the
        /// warning icon and blank text.
        /// </summary>
        private void SearchiTunesMusicLibrary()
        {
            if (File.Exists(AppOption.libraryXMLPath))
            {
                picBoxiTunesLibrary.Image = Properties.Resources.icon_enable;
                textBoxiTunesMusicLibraryPath.Text = strToShortstring(AppOption.libraryXMLPath);
            }
            else
            {
                if (AppOption.libraryXMLPath != "")
                {
                    picBoxiTunesLibrary.Image = Properties.Resources.icon_disable;
                    textBoxiTunesMusicLibraryPath.Text = strToShortstring(AppOption.libraryXMLPath);
                }
                else
                {
                    picBoxiTunesLibrary.Image = Properties.Resources.icon_warning;
                    textBoxiTunesMusicLibraryPath.Text = "";
                }
            }
        }

        /// <summary>
        /// Applies the same three-state status as SearchiTunesMusicLibrary, tested with
        /// Directory.Exists against the device folder.
        /// </summary>
        private void SearchDigitalAudioDevice()
        {
            if (Directory.Exists(AppOption.audioDevicePath))
            {
                picBoxAudioDevice.Image = Properties.Resources.icon_enable;
                textBoxWalkmanPath.Text = strToShortstring(AppOption.audioDevicePath);
            }
            else
            {
                if (AppOption.audioDevicePath != "")
                {
                    picBoxAudioDevice.Image = Properties.Resources.icon_disable;
                    textBoxWalkmanPath.Text = strToShortstring(AppOption.audioDevicePath);
                }
                else
                {
                    picBoxAudioDevice.Image = Properties.Resources.icon_warning;
                    textBoxWalkmanPath.Text = "";
                }
            }
        }

        /// <summary>
        /// Adds items in MusicLibrary.Playlists order, which is what lets other methods use an
        /// item's Index as the playlist index.
        /// </summary>
        private void RefreshListViewItems()
        {
            // BeginUpdate and EndUpdate hold repainting until every item has been added, so the
            // list redraws once.
            listViewPlaylists.BeginUpdate();
            listViewPlaylists.Items.Clear();
            foreach (var li in MusicLibrary.Playlists)
            {
                ListViewItem li_temp = new ListViewItem();
                li_temp.Text = li.Name;
                //プレイリストアイコン(1:通常のプレイリスト、0:スマートプレイリスト)
                if (li.SmartPlaylist == true)
                {
                    li_temp.ImageIndex = 0;
                }
                else
                {
                    li_temp.ImageIndex = 1;
                }
                listViewPlaylists.Items.Add(li_temp);
            }
            listViewPlaylists.EndUpdate();
        }

        /// <summary>
        /// Lists one playlist's tracks with icon 3 for disabled tracks and icon 2 for the rest.
        /// playlist_index must be a valid index into MusicLibrary.Playlists.
        /// </summary>
        private void RefreshListViewItems_Files(int playlist_index)
        {
            listViewFiles.BeginUpdate();
            listViewFiles.Items.Clear();
            foreach (var li in MusicLibrary.Playlists[playlist_index].Tracks)
            {
                ListViewItem li_temp = new ListViewItem();
                li_temp.Text = li.Name;
                //チェックマークアイコン(2:チェックされているファイル、3：チェックされていないファイル)
                if (li.Disabled == true)
                {
                    li_temp.ImageIndex = 3;
                }
                else
                {
                    li_temp.ImageIndex = 2;
                }
                listViewFiles.Items.Add(li_temp);
            }
            listViewFiles.EndUpdate();
        }

        /// <summary>
        /// Reloads only the library, and the controls stay enabled meanwhile. The device is not
        /// rescanned, but MainFormInitiallize still redraws the device status and the graph from
        /// the cached listing.
        /// </summary>
        private void btnRefeshLibrary_Click(object sender, EventArgs e)
        {
            //情報初期化
            textBoxiTunesMusicLibraryPath.Text = "検索中...";
            picBoxiTunesLibrary.Image = Properties.Resources.icon_loading;

            //plaistリストのチェック状態を保存
            AppOption.checkedList.Clear();
            foreach (ListViewItem li in listViewPlaylists.Items)
            {
                if (li.Checked == true)
                {
                    AppOption.checkedList.Add(li.Text);
                }
            }
            // Unlike the other reloads, this continuation does not look at the task's fault state
            // before rebuilding the lists.
            TaskScheduler uiContext = TaskScheduler.FromCurrentSynchronizationContext();
            Task.Factory.StartNew(() =>
            {
                //iTunes Music Libraryを読み込み、Playlistを取得する
                if (File.Exists(AppOption.libraryXMLPath))
                    MusicLibrary = new MusicLibraryXMLClass(AppOption.libraryXMLPath);
                else
                    MusicLibrary = new MusicLibraryXMLClass();
            })
            .ContinueWith(t =>
            {
                //iTunes MusicLibraryのパス探索
                MainFormInitiallize();
                //plaistリストチェック状態復帰
                foreach (string s1 in AppOption.checkedList)
                {
                    // Re-checks saved names after MainFormInitiallize, which may already have
                    // restored the remembered set. Each check change again triggers a graph
                    // redraw.
                    foreach (ListViewItem li in listViewPlaylists.Items)
                    {
                        if (s1 == li.Text)
                        {
                            li.Checked = true;
                        }
                    }
                }
            }, uiContext);
        }

        /// <summary>
        /// Ejects the drive holding the device folder only when that drive reports itself
        /// removable. An empty path and a non-removable drive both get the same warning.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            //PCから安全に取り外す処理
            if (AppOption.audioDevicePath == "")
            {
                MessageBox.Show("デバイスの接続を解除できません。\r\n取り外し可能なデバイスが見つかりませんでした。", Constants.SOFT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // For example, "E:\Music" gives the root "E:\", which is then checked for its drive
            // type.
            string driveRoot = System.IO.Path.GetPathRoot(AppOption.audioDevicePath);

            DriveInfo info = new DriveInfo(driveRoot);
            if (info.DriveType == DriveType.Removable)
            {
                // The root "E:\" is cut to "E:" because the volume's LogicalDrive is compared in that
                // two-character form. It is cut only here: under Mono a fixed drive's root is just "/".
                string driveLetter = driveRoot.Substring(0, 2);
                // A false result, from a No answer or no matching volume, shows nothing further.
                // On success the status and graph are re-read for the ejected drive.
                if (usbEject(driveLetter) == true)
                {
                    MessageBox.Show("デバイスの接続を解除しました。\r\nPCから安全に取り外すことが出来ます。", Constants.SOFT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //デバイス情報更新
                    MainFormInitiallize();
                }
            }
            else
            {
                MessageBox.Show("デバイスの接続を解除できません。\r\n取り外し可能なデバイスが見つかりませんでした。", Constants.SOFT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Walks the volumes listed by VolumeDeviceClass. At the first USB volume with at least one
        /// disk whose LogicalDrive equals driveletter, it asks for confirmation and ejects. It
        /// returns true only after a Yes answer; no match returns false.
        /// </summary>
        private bool usbEject(string driveletter)
        {
            bool blnResult = false;
            VolumeDeviceClass volumeDeviceClass = new VolumeDeviceClass();

            //------------------------------
            // リムーバブルディスクの一覧を取得
            //------------------------------
            foreach (Volume device in volumeDeviceClass.Devices)
            {
                //------------------------------
                // USB?
                //------------------------------
                if (device.IsUsb)
                {
                    //------------------------------
                    // ディスク情報有り?
                    //------------------------------
                    if (device.Disks.Count != 0)
                    {
                        //------------------------------
                        // ドライブレター一致?
                        //------------------------------
                        if (driveletter.Equals(device.LogicalDrive))
                        {
                            // The prompt names the device with the volume label text that
                            // GetDeviceInformation last put in the information table.
                            switch (MessageBox.Show(string.Format("{0}({1}) の接続を解除しますか？", labelVolumelabel.Text, driveletter), Constants.SOFT_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                            {
                                case DialogResult.Yes:
                                    // On Yes, the result is set to true after the Eject call.
                                    device.Eject(false);
                                    blnResult = true;
                                    break;
                                case DialogResult.No:
                                    blnResult = false;
                                    break;
                            }
                            // Leaves the loop at the first matching volume, so the prompt appears
                            // at most once.
                            break;
                        }
                    }
                }
            }
            return blnResult;
        }

        /// <summary>
        /// Fills the information table and redraws the capacity graph for the drive holding
        /// drivename. A missing folder gives N/A values and a dark gray box. A drive that isn't
        /// ready leaves the labels and the graph as they were.
        /// </summary>
        private void GetDeviceInformation(string drivename)
        {
            int width_pictureBox = pictureBoxGraph.Width;
            int height_pictureBox = pictureBoxGraph.Height;
            int MARGIN = 20;

            //グラフを描写する
            //drivenameに使用容量を表示する
            if (drivename != "" && Directory.Exists(drivename))
            {
                // Sizes are read from the drive root rather than the folder, so the totals cover
                // the whole volume.
                System.IO.DriveInfo mydrive = new System.IO.DriveInfo(Path.GetPathRoot(drivename));
                if (mydrive.IsReady)
                {
                    //Volumelabelを表示する
                    if (mydrive.VolumeLabel == AppOption.audioDeviceVolumeLabel)
                    {
                        // A volume label equal to the saved device label takes precedence over the
                        // drive type, and this exact text later decides whether the detail link is
                        // shown.
                        labelVolumelabel.Text = "WALKMAN";
                    }
                    else if (mydrive.DriveType == DriveType.Removable)
                    {
                        labelVolumelabel.Text = "リムーバブルメディア";
                    }
                    else
                    {
                        labelVolumelabel.Text = "その他のデバイス";

                    }
                    labelFormatType.Text = mydrive.DriveFormat;
                    //総容量、使用容量、空き容量、削除予定容量、転送予定容量を取得する
                    Dictionary<string, long> sizeInformation = getDiskSizeInformation(mydrive);
                    //Disktotalを表示する
                    double total_size = sizeInformation["total_size"] / 1024.0 / 1024.0 / 1024.0;
                    // Converts bytes to gigabytes by dividing by 1024 three times. For example,
                    // 16,106,127,360 bytes shows as "15.00 GB".
                    labelDiskTotal.Text = string.Format("{0:F2} GB", total_size);
                    //DiskUsedを表示する
                    double used_size = sizeInformation["used_size"] / 1024.0 / 1024.0 / 1024.0;
                    labelDiskUsed.Text = string.Format("{0:F2} GB", used_size);
                    //DiskAvailableを表示する
                    double available_size = sizeInformation["available_size"] / 1024.0 / 1024.0 / 1024.0;
                    labelDiskAvailable.Text = string.Format("{0:F2} GB", available_size);

                    //使用容量棒グラフ描写データを算出する

                    double delete_size = sizeInformation["delete_size"] / 1024.0 / 1024.0 / 1024.0;
                    // The delete and copy totals are used only for the bar; they have no labels of
                    // their own.
                    double copy_size = sizeInformation["copy_size"] / 1024.0 / 1024.0 / 1024.0;                    

                    //使用容量棒グラフを描写する
                    if (BufBMP != null)
                        BufBMP.Dispose();
                    // A fresh bitmap at the box's current size replaces the old one, which is
                    // disposed just above.
                    BufBMP = new Bitmap(width_pictureBox, height_pictureBox);
                    pictureBoxGraph.Image = BufBMP;
                    using (Graphics g = Graphics.FromImage(pictureBoxGraph.Image))
                    {
                        //アンチエイリアスを解除し、拡大時にドット間を補間しないようにする
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                        //背景
                        g.FillRectangle(Brushes.White, -1, -1, BufBMP.Width + 1, BufBMP.Height + 1);
                        //文字描写
                        using (System.Drawing.Font drawFont = new System.Drawing.Font("ＭＳ ゴシック", 8))
                        {
                            // The width of the caption plus one character sets the bar's left edge
                            // and the legend spacing, and its height sets the bar height.
                            System.Drawing.SizeF size = g.MeasureString("容量_",drawFont);
                            System.Drawing.Point point = new System.Drawing.Point();

                            point.X = MARGIN;
                            point.Y = MARGIN;
                            g.DrawString("容量", drawFont, System.Drawing.Brushes.Black, point.X, point.Y);
                            System.Drawing.Point point_usage = new System.Drawing.Point();
                            point_usage.X = point.X + (int)size.Width;
                            // The legend row sits one text line plus MARGIN below the caption, so
                            // it lies under the bar.
                            point_usage.Y = point.Y + (int)size.Height + MARGIN;

                            System.Drawing.Rectangle dsk = new System.Drawing.Rectangle(0, 0, pictureBoxGraph.Width, pictureBoxGraph.Height);
                            // The bar starts after the caption and is the box width minus two
                            // caption widths. With a 480-pixel box and a 40-pixel caption, it
                            // starts at x=60 and is 400 pixels wide.
                            System.Drawing.Rectangle dsk_rec = new System.Drawing.Rectangle(point.X + (int)size.Width, point.Y, dsk.Width - (int)size.Width * 2, (int)size.Height);
                            int MRG_LG = 10;

                            g.DrawString("使用", drawFont, System.Drawing.Brushes.Black, point_usage.X, point_usage.Y);
                            // Each legend chip is 40 by 15 pixels and sits one caption width after
                            // its text.
                            System.Drawing.Rectangle tip_usage = new System.Drawing.Rectangle(point_usage.X + (int)size.Width, point_usage.Y, 40, 15);
                            g.FillRectangle(Brushes.SkyBlue, tip_usage);
                            g.DrawRectangle(Pens.Black, tip_usage);
                            // Each legend entry advances by the caption width, the chip width and
                            // MRG_LG. With a 40-pixel caption, that is 40+40+10 = 90 pixels per
                            // entry.
                            point_usage.X += (int)size.Width + tip_usage.Width + MRG_LG;
                            tip_usage.X = point_usage.X + (int)size.Width;
                            g.DrawString("削除", drawFont, System.Drawing.Brushes.Black, point_usage.X, point_usage.Y);
                            g.FillRectangle(Brushes.Orange, tip_usage);
                            g.DrawRectangle(Pens.Black, tip_usage);
                            point_usage.X += (int)size.Width + tip_usage.Width + MRG_LG;
                            tip_usage.X = point_usage.X + (int)size.Width;
                            g.DrawString("転送", drawFont, System.Drawing.Brushes.Black, point_usage.X, point_usage.Y);
                            g.FillRectangle(Brushes.LightGreen, tip_usage);
                            g.DrawRectangle(Pens.Black, tip_usage);
                            point_usage.X += (int)size.Width + tip_usage.Width + MRG_LG;
                            tip_usage.X = point_usage.X + (int)size.Width;
                            g.DrawString("空き", drawFont, System.Drawing.Brushes.Black, point_usage.X, point_usage.Y);
                            g.FillRectangle(Brushes.WhiteSmoke, tip_usage);
                            g.DrawRectangle(Pens.Black, tip_usage);

                            //容量バー描写 (used_size already has the files to delete taken off)
                            if (total_size > used_size + copy_size)
                            {
                                // The used, delete and copy segments are laid end to end, each
                                // scaled by its share of total_size. With a 400-pixel bar, 16 GB
                                // total, 8 GB used, 1 GB to delete and 2 GB to copy, they are 200,
                                // 25 and 50 pixels wide.
                                System.Drawing.Rectangle rc_used = new System.Drawing.Rectangle(
                                    point.X + (int)size.Width, point.Y, (int)(dsk_rec.Width * used_size / total_size), (int)size.Height);
                                System.Drawing.Rectangle rc_delete = new System.Drawing.Rectangle(
                                    rc_used.X + rc_used.Width, point.Y, (int)(dsk_rec.Width * delete_size / total_size), (int)size.Height);
                                System.Drawing.Rectangle rc_copy = new System.Drawing.Rectangle(
                                    rc_delete.X + rc_delete.Width, point.Y, (int)(dsk_rec.Width * copy_size / total_size), (int)size.Height);

                                // The whole bar is painted as free space first, then the segments
                                // over it, and the outline last so it stays visible.
                                g.FillRectangle(Brushes.WhiteSmoke, dsk_rec);
                                g.FillRectangle(Brushes.SkyBlue, rc_used);
                                g.FillRectangle(Brushes.Orange, rc_delete);
                                g.FillRectangle(Brushes.LightGreen, rc_copy);
                                g.DrawRectangle(Pens.Black, dsk_rec);
                            }
                            //容量オーバー: バー全体を赤で描写
                            else
                            {
                                // When the kept data plus the copies reach or pass the total, the
                                // bar is filled red with no segments.
                                g.FillRectangle(Brushes.Red, dsk_rec);
                                g.DrawRectangle(Pens.Black, dsk_rec);
                            }
                        }
                    }

                    // Invalidate makes the box repaint, and the Paint handler draws the new
                    // buffer.
                    pictureBoxGraph.Invalidate();
                }
            }
            else
            {
                // The labels go back to their designer defaults, which btnMove_Click reads as "no
                // device".
                labelVolumelabel.Text = "N/A";
                labelFormatType.Text = "N/A";
                labelDiskTotal.Text = "N/A";
                labelDiskUsed.Text = "N/A";
                labelDiskAvailable.Text = "N/A";

                if (BufBMP != null)
                    BufBMP.Dispose();
                // Same buffer replacement as above, filled gray to show that no device folder was
                // found.
                BufBMP = new Bitmap(width_pictureBox, height_pictureBox);
                pictureBoxGraph.Image = BufBMP;
                using (Graphics g = Graphics.FromImage(pictureBoxGraph.Image))
                {
                    //アンチエイリアスを解除し、拡大時にドット間を補間しないようにする
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    //背景
                    g.FillRectangle(Brushes.DarkGray, -1, -1, BufBMP.Width + 1, BufBMP.Height + 1);
                }
            }

            // The detail link follows the label text. A drive that wasn't ready leaves the
            // previous text, and so the previous visibility.
            if (labelVolumelabel.Text == "WALKMAN")
                linkLabelWalkmanCapability.Visible = true;
            else
                linkLabelWalkmanCapability.Visible = false;

        }

        /// <summary>
        /// Re-checks the folder and redraws without rescanning the device, so the graph uses the
        /// cached file listing.
        /// </summary>
        private void btnWalkmanRefresh_Click(object sender, EventArgs e)
        {
            //情報初期化
            textBoxWalkmanPath.Text = "検索中...";
            picBoxAudioDevice.Image = Properties.Resources.icon_loading;

            SearchDigitalAudioDevice();
            GetDeviceInformation(AppOption.audioDevicePath);
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            //メインフォーム操作禁止
            MainFormBtnEnable(false);
            // Refreshes the device status first so the checks below test current values. Every
            // early exit re-enables the controls.
            SearchDigitalAudioDevice();
            GetDeviceInformation(AppOption.audioDevicePath);

            //転送先Playlsirのエラー・存在チェック
            if (listViewPlaylists.CheckedItems.Count <= 0)
            {
                MessageBox.Show("転送するプレイリストを選択して下さい。", Constants.SOFT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //メインフォーム操作許可
                MainFormBtnEnable(true);
                return;
            }

            //転送先フォルダのエラー・存在チェック
            if (!Directory.Exists(AppOption.audioDevicePath))
            {
                MessageBox.Show("無効な転送先です。", Constants.SOFT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //メインフォーム操作許可
                MainFormBtnEnable(true);
                return;
            }

            //転送先デバイスが接続されているかチェック
            if (labelDiskTotal.Text == "N/A")
            {
                // A total reading N/A is the connection test here, which relies on
                // GetDeviceInformation having just run above.
                MessageBox.Show("転送先のデバイスが接続されていません。", Constants.SOFT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //メインフォーム操作許可
                MainFormBtnEnable(true);
                return;
            }

            //転送確認
            if (MessageBox.Show(string.Format("ファイルをデバイスに転送しますか？\r\n転送先: {0}", AppOption.audioDevicePath), Constants.SOFT_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                //メインフォーム操作許可
                MainFormBtnEnable(true);
                return;
            }

            int index_playlist = 0;
            int index_track = 0;
            string m3u_str = "";
            List<MusicFilePathClass> musicFileList = new List<MusicFilePathClass>();
            Dictionary<string, string> m3uDictionary = new Dictionary<string, string>();

            //チェックされているプレイリストだけを抽出する
            foreach (ListViewItem li1 in listViewPlaylists.Items)
            {
                // Index is the playlist index because RefreshListViewItems adds items in playlist
                // order.
                index_playlist = li1.Index;
                m3u_str = "";
                if (li1.Checked == true)
                {
                    // Valid flags are written on the shared library objects and mark which
                    // playlists and tracks this transfer uses.
                    MusicLibrary.Playlists[index_playlist].Valid = true;
                }
                else
                {
                    MusicLibrary.Playlists[index_playlist].Valid = false;
                    continue;
                }
                //チェックされているトラックだけを抽出する
                for (index_track = 0; index_track < MusicLibrary.Playlists[index_playlist].Tracks.Count; index_track++)
                {
                    // A track is skipped when it is disabled and flgSyncCheckmark is set, or when
                    // it is protected and flgProtectedAudio is set. A skipped track gets Valid
                    // false and adds no path.
                    if (MusicLibrary.Playlists[index_playlist].Tracks[index_track].Disabled && AppOption.flgSyncCheckmark)
                    {
                        MusicLibrary.Playlists[index_playlist].Tracks[index_track].Valid = false;
                        continue;
                    }
                    else if (MusicLibrary.Playlists[index_playlist].Tracks[index_track].Protected && AppOption.flgProtectedAudio)
                    {
                        MusicLibrary.Playlists[index_playlist].Tracks[index_track].Valid = false;
                        continue;
                    }
                    else
                        MusicLibrary.Playlists[index_playlist].Tracks[index_track].Valid = true;
                    MusicFilePathClass mf = new MusicFilePathClass();
                    mf.SrcPath = MusicLibrary.Playlists[index_playlist].Tracks[index_track].Location;
                    // The device path is built from the album artist, the album and the source
                    // file name; see locationToCopyPath.
                    mf.DstPath = locationToCopyPath(MusicLibrary.Playlists[index_playlist].Tracks[index_track]);
                    mf.FileSize = MusicLibrary.Playlists[index_playlist].Tracks[index_track].Size;
                    musicFileList.Add(mf);
                    // Each kept track adds its device path and a CRLF to this playlist's .m3u
                    // text.
                    m3u_str += mf.DstPath + "\r\n";
                }
                if (AppOption.flgMakePlaylist)
                {
                    // Drops the trailing CRLF, so two tracks give "A\r\nB". A playlist with no
                    // kept tracks still gets an entry with empty text.
                    m3u_str = m3u_str.TrimEnd(new char[] { '\r', '\n' });
                    // Checked playlists that share a name share one .m3u, which lists the tracks
                    // of each in turn.
                    if (m3uDictionary.ContainsKey(MusicLibrary.Playlists[index_playlist].Name))
                        m3uDictionary[MusicLibrary.Playlists[index_playlist].Name] += "\r\n" + m3u_str;
                    else
                        m3uDictionary.Add(MusicLibrary.Playlists[index_playlist].Name, m3u_str);
                }
            }
            // musicFileList can hold one destination several times. getCopyFilelist collapses
            // those duplicates, while getDeleteFilelist compares through sets.
            List<MusicFilePathClass> copy_file_list = getCopyFilelist(musicFileList);
            List<FilePathClass> del_file_list = getDeleteFilelist(musicFileList);
            string basePath = AppOption.audioDevicePath;

            // The dialog receives the copy list, the device root, the delete list and the .m3u
            // texts. ShowDialog blocks this handler until the dialog closes.
            using (frmProgress fs = new frmProgress(copy_file_list, basePath, del_file_list, m3uDictionary))
            {
                fs.ShowDialog();
            }
            // Rescans the device after the dialog, so the sizes and graph reflect what it did.
            getDeviceAllFileList(AppOption.audioDevicePath);
            GetDeviceInformation(AppOption.audioDevicePath);
            //メインフォーム操作許可
            MainFormBtnEnable(true);
        }

        /// <summary>
        /// Builds the device path as device root, album artist, album, then the source file name.
        /// Root "E:\MUSIC", artist "A/B", album "X" and a location ending in "song.mp3" give
        /// "E:\MUSIC\A_B\X\song.mp3".
        /// </summary>
        private string locationToCopyPath(xTrack xt)
        {
            string str = AppOption.audioDevicePath;
            // Adds a separator only when one is missing, so "E:\" and "E:\MUSIC" both join
            // cleanly.
            if (!str.EndsWith(@"\"))
                str = str + @"\";
            str = str + CheckValidFileName(xt.AlbumArtist) + @"\";
            str = str + CheckValidFileName(xt.Album) + @"\";
            str = str + Path.GetFileName(xt.Location);
            return str;
        }

        /// <summary>
        /// Turns null into an empty string and replaces each invalid file-name character, plus
        /// commas, with an underscore. "A/B, C" becomes "A_B_ C".
        /// </summary>
        private string CheckValidFileName(string s)
        {
            string tmp = s;
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            //アルバム名が無い場合
            if (tmp == null)
                tmp = "";
            //不正文字の置き換え
            foreach (char cInv in invalidFileNameChars)
            {
                tmp = tmp.Replace(cInv, '_');
            }
            //以下の設定も必要
            tmp = tmp.Replace(',', '_');
            return tmp;
        }

        /// <summary>
        /// btnHelp is not part of this set, so help stays usable while background work runs.
        /// </summary>
        private void MainFormBtnEnable(bool flg)
        {
            if (flg)
            {
                btnDisconnect.Enabled = true;
                btnMove.Enabled = true;
                btnOption.Enabled = true;
                btnRefeshLibrary.Enabled = true;
                btnRefreshWalkman.Enabled = true;
                listViewPlaylists.Enabled = true;
                listViewFiles.Enabled = true;
            }
            else
            {
                btnDisconnect.Enabled = false;
                btnMove.Enabled = false;
                btnOption.Enabled = false;
                btnRefeshLibrary.Enabled = false;
                btnRefreshWalkman.Enabled = false;
                listViewPlaylists.Enabled = false;
                listViewFiles.Enabled = false;
            }
        }

        /// <summary>
        /// Sums FileSize over the list. The two overloads differ only in element type, for the copy
        /// and delete lists.
        /// </summary>
        private long CalcTotalFileSizeFromFilelist(List<MusicFilePathClass> filelist)
        {
            long sum = 0;
            foreach (MusicFilePathClass t in filelist)
            {
                sum += t.FileSize;
            }
            return sum;
        }

        private long CalcTotalFileSizeFromFilelist(List<FilePathClass> filelist)
        {
            long sum = 0;
            foreach (FilePathClass t in filelist)
            {
                sum += t.FileSize;
            }
            return sum;
        }

        /// <summary>
        /// Returns the tracks that need copying. Duplicate destinations collapse to the first, and
        /// a track is dropped when its device file already exists with a last-write time at or
        /// after the source's.
        /// </summary>
        private List<MusicFilePathClass> getCopyFilelist(List<MusicFilePathClass> musicFileList)
        {
            int i, j;

            //デバイスの全ファイルリストを取得する
            if (deviceAllFileList == null)
            {
                getDeviceAllFileList(AppOption.audioDevicePath);
            }

            //参照型ではなく、値型のディープコピーの違いに注意
            //参照渡し→オリジナルのリストを改変：var toCopylist = musicFileList;
            //値渡し→オリジナルのリストは改変しない：var toCopylist = new List<MusicFilePathClass>(musicFileList);
            // A track in several checked playlists is copied once.
            List<MusicFilePathClass> toCopylist = musicFileList.GroupBy(mf => mf.DstPath).Select(g => g.First()).ToList();

            //conpare
            List<string> dstFullpathList = new List<string>();
            foreach (MusicFilePathClass ft1 in toCopylist)
            {
                dstFullpathList.Add(ft1.DstPath);
            }
            // Intersecting with the device paths keeps only destinations already on the device.
            // The comparison is exact and case-sensitive, so a path differing only in letter case
            // counts as absent.
            HashSet<string> dstPathSet = new HashSet<string>(dstFullpathList);

            List<string> devpathList = new List<string>();
            foreach (FilePathClass ft2 in deviceAllFileList)
            {
                devpathList.Add(ft2.Path);
            }
            HashSet<string> devicePathSet = new HashSet<string>(devpathList);

            dstPathSet.IntersectWith(devicePathSet);
            List<string> intersect = dstPathSet.ToList();

            //ファイルが存在する場合で、ファイルのコピーが必要な場合：SigmaRevision管理外のファイル
            //コピーリストから除外する場合：intersectファイルのタイムスタンプが新しい場合
            //intersectファイルのタイムスタンプが古い場合はコピーリストに残す
            //リストから消去するとき、後方チェックで必ず一致を返すので
            i = toCopylist.Count - 1;
            // Walking backwards keeps the indices below i valid after RemoveAt, and the break
            // leaves the inner loop once item i is gone.
            for (; i >= 0; i--)
            {
                j = 0;
                for (; j < intersect.Count; j++)
                {
                    if (toCopylist[i].DstPath == intersect[j])
                    {
                        DateTime srcdatetime = File.GetLastWriteTime(toCopylist[i].SrcPath);
                        // Equal times count as up to date, so a device file written at the same
                        // moment as its source is not copied again.
                        if (File.GetLastWriteTime(toCopylist[i].DstPath) >= srcdatetime)
                        {
                            //最終更新が新しい場合、リストから消去する
                            toCopylist.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

            return toCopylist;
        }

        /// <summary>
        /// Returns device files that match no wanted destination when flgDeleteOldFile is set, and
        /// an empty list otherwise. The scan above still runs when the option is off.
        /// </summary>
        private List<FilePathClass> getDeleteFilelist(List<MusicFilePathClass> musicFileList)
        {
            List<FilePathClass> retlist = new List<FilePathClass>();

            //デバイスの全ファイルリストを取得する
            if (deviceAllFileList == null)
            {
                getDeviceAllFileList(AppOption.audioDevicePath);
            }

            //削除オプションが無効なら、空のリストを戻す
            if (!AppOption.flgDeleteOldFile)
                return retlist;

            List<FilePathClass> srclist = new List<FilePathClass>();
            foreach (MusicFilePathClass mf in musicFileList)
            {
                srclist.Add(new FilePathClass(mf.DstPath, mf.FileSize));
            }
            // Matching uses FilePathClass's own equality and hash code. Whether path alone or path
            // and size decide a match is set in that class.
            HashSet<FilePathClass> srcFileSet = new HashSet<FilePathClass>(srclist);
            HashSet<FilePathClass> deviceFileSet = new HashSet<FilePathClass>(deviceAllFileList);

            //全ファイルから元ファイルを減らす　結果的に削除したいファイルのみが残る
            deviceFileSet.ExceptWith(srcFileSet);
            retlist = deviceFileSet.ToList();

            return retlist;
        }

        /// <summary>
        /// Returns byte counts keyed by name, all zero when the drive isn't ready. used_size ends
        /// as occupied bytes minus pending deletions. With 16 GB total, 10 GB free and 1 GB to
        /// delete, used is 5 GB and available is 11 GB.
        /// </summary>
        private Dictionary<string, long> getDiskSizeInformation(DriveInfo drive)
        {
            // ゼロで初期化
            Dictionary<string, long> sizeInformation = new Dictionary<string, long>()
            {
                ["total_size"] = 0,
                ["used_size"] = 0,
                ["available_size"] = 0,
                ["copy_size"] = 0,
                ["delete_size"] = 0,
            };
            //ドライブが見つからない場合は抜ける
            if (drive.IsReady)
            {
                //大容量HDTVに対応するためにlong型を用いる
                sizeInformation["total_size"] = drive.TotalSize;
                // Occupied space is total minus free space, and the deletions are then taken off
                // it below.
                sizeInformation["used_size"] = drive.TotalSize - drive.AvailableFreeSpace;
                sizeInformation["available_size"] = drive.AvailableFreeSpace;

                //プレイリスト分のtracksを総和する
                int index_playlist = 0;
                int index_track = 0;
                List<MusicFilePathClass> musicFileList = new List<MusicFilePathClass>();

                //チェックされているプレイリストだけを抽出する
                foreach (ListViewItem li1 in listViewPlaylists.Items)
                {
                    // Repeats the selection rules of btnMove_Click so the graph shows sizes for
                    // the current checks. It also rewrites the Valid flags on the shared library.
                    index_playlist = li1.Index;
                    if (li1.Checked == true)
                    {
                        MusicLibrary.Playlists[index_playlist].Valid = true;
                    }
                    else
                    {
                        MusicLibrary.Playlists[index_playlist].Valid = false;
                        continue;
                    }
                    //チェックされているトラックだけを抽出する
                    for (index_track = 0; index_track < MusicLibrary.Playlists[index_playlist].Tracks.Count; index_track++)
                    {
                        if (MusicLibrary.Playlists[index_playlist].Tracks[index_track].Disabled && AppOption.flgSyncCheckmark)
                        {
                            MusicLibrary.Playlists[index_playlist].Tracks[index_track].Valid = false;
                            continue;
                        }
                        else if (MusicLibrary.Playlists[index_playlist].Tracks[index_track].Protected && AppOption.flgProtectedAudio)
                        {
                            MusicLibrary.Playlists[index_playlist].Tracks[index_track].Valid = false;
                            continue;
                        }
                        else
                            MusicLibrary.Playlists[index_playlist].Tracks[index_track].Valid = true;
                        MusicFilePathClass mf = new MusicFilePathClass();
                        mf.SrcPath = MusicLibrary.Playlists[index_playlist].Tracks[index_track].Location;
                        mf.DstPath = locationToCopyPath(MusicLibrary.Playlists[index_playlist].Tracks[index_track]);
                        mf.FileSize = MusicLibrary.Playlists[index_playlist].Tracks[index_track].Size;
                        musicFileList.Add(mf);
                    }
                }
                // Both lists read deviceAllFileList, so the sizes follow the last scan rather than
                // the drive's live contents.
                List<MusicFilePathClass> copy_file_list = getCopyFilelist(musicFileList);
                List<FilePathClass> del_file_list = getDeleteFilelist(musicFileList);
                sizeInformation["copy_size"] = CalcTotalFileSizeFromFilelist(copy_file_list);
                sizeInformation["delete_size"] = CalcTotalFileSizeFromFilelist(del_file_list);

                //使用領域から削除予定ファイルの容量を減らす
                sizeInformation["used_size"] = sizeInformation["used_size"] - sizeInformation["delete_size"];

                //空き領域を再計算
                sizeInformation["available_size"] = sizeInformation["total_size"] - sizeInformation["used_size"];
            }

            return sizeInformation;
        }

        /// <summary>
        /// Draws the buffer over the box on each paint, and does nothing while BufBMP is null.
        /// </summary>
        private void pictureBoxGraph_Paint(object sender, PaintEventArgs e)
        {
            if (BufBMP != null)
            {
                e.Graphics.DrawImage(BufBMP, 0, 0, BufBMP.Width, BufBMP.Height);
            }
        }

        /// <summary>
        /// Replaces deviceAllFileList with every file under dir_path, searched recursively, each
        /// with its byte length.
        /// </summary>
        private void getDeviceAllFileList(string dir_path)
        {
            // A new list is made even for a missing folder, so later callers see an empty list
            // instead of null and don't rescan.
            deviceAllFileList = new List<FilePathClass>();
            if (Directory.Exists(dir_path))
            {
                foreach (var file in System.IO.Directory.EnumerateFiles(dir_path, "*", System.IO.SearchOption.AllDirectories))
                {
                    FilePathClass fp = new FilePathClass();
                    System.IO.FileInfo finfo = new System.IO.FileInfo(file);
                    fp.Path = file;
                    fp.FileSize = finfo.Length;
                    deviceAllFileList.Add(fp);
                }
            }
        }

        private void DrawInformationAndCopyRight(string msg)
        {
            if (BufBMP != null)
                BufBMP.Dispose();
            BufBMP = new Bitmap(pictureBoxGraph.Width, pictureBoxGraph.Height);
            pictureBoxGraph.Image = BufBMP;
            using (Graphics g = Graphics.FromImage(pictureBoxGraph.Image))
            {
                //アンチエイリアスを解除し、拡大時にドット間を補間しないようにする
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                //背景
                g.FillRectangle(Brushes.White, -1, -1, BufBMP.Width + 1, BufBMP.Height + 1);
                //文字描写
                using (System.Drawing.Font drawFont = new System.Drawing.Font("ＭＳ ゴシック", 8))
                {
                    // The height of a sample string sets the line spacing between the two text
                    // lines.
                    System.Drawing.SizeF size = g.MeasureString("日本語",drawFont);
                    System.Drawing.Point point = new System.Drawing.Point();

                    point.X = 5;
                    point.Y = 5;

                    if (msg != "")
                    {
                        g.DrawString(msg, drawFont, System.Drawing.Brushes.Black, point.X, point.Y);
                        g.DrawString(string.Format("{0} ver.{1} / {2}", Constants.SOFT_NAME, Constants.SOFT_VERSION, Constants.SOFT_COPYRIGHT), drawFont, System.Drawing.Brushes.Black, point.X, point.Y + size.Height);
                    }
                    else
                    {
                        g.DrawString(string.Format("{0} ver.{1} / {2}", Constants.SOFT_NAME, Constants.SOFT_VERSION, Constants.SOFT_COPYRIGHT), drawFont, System.Drawing.Brushes.Black, point.X, point.Y);
                    }
                }
            }
            pictureBoxGraph.Invalidate();
        }

        /// <summary>
        /// Both menu entries are disabled while the playlist list is empty and enabled otherwise.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            if (listViewPlaylists.Items.Count <= 0)
            {
                すべて選択ToolStripMenuItem.Enabled = false;
                すべて選択解除ToolStripMenuItem.Enabled = false;
            }
            else
            {
                すべて選択ToolStripMenuItem.Enabled = true;
                すべて選択解除ToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Both menu items are wired to this handler, and the sender's text picks check-all or
        /// uncheck-all. Each change raises ItemChecked, so the graph is recomputed once per item.
        /// </summary>
        private void すべて選択ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //listViewPlaylistsのチェック状態を一括設定
            listViewPlaylists.BeginUpdate();
            // Only an exact match with the first menu item's text checks every item; any other
            // text unchecks them.
            if (((ToolStripMenuItem)sender).Text == "すべて選択")
            {
                foreach (ListViewItem lvi in listViewPlaylists.Items)
                {
                    lvi.Checked = true;
                }
            }
            else
            {
                foreach (ListViewItem lvi in listViewPlaylists.Items)
                {
                    lvi.Checked = false;
                }
            }
            listViewPlaylists.EndUpdate();
        }

        /// <summary>
        /// Opens a dialog for default-capability.xml in the root of the path shown in
        /// textBoxWalkmanPath.
        /// </summary>
        private void WalkmanCapability_Click(object sender, EventArgs e)
        {
            frmCapability fs = new frmCapability(Path.Combine(Path.GetPathRoot(textBoxWalkmanPath.Text), "default-capability.xml"));
            fs.ShowDialog();
            fs.Dispose();
        }

        /// <summary>
        /// Opens readme.txt beside the executable with its associated program, or shows a warning
        /// if the file is missing.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            //ヘルプファイルを開く
            string fileName = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "readme.txt";
            if (File.Exists(fileName))
                Process.Start(fileName);
            else
                MessageBox.Show("READMEファイルが見つかりません", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows the tracks of the first selected playlist. A click that leaves nothing selected
        /// does nothing.
        /// </summary>
        private void listViewPlaylists_MouseClick(object sender, MouseEventArgs e)
        {
            //ListViewファイル表示更新
            if ((listViewPlaylists.Items.Count > 0) && (listViewPlaylists.SelectedItems.Count > 0))
            {
                RefreshListViewItems_Files(listViewPlaylists.SelectedItems[0].Index);
            }
        }

        /// <summary>
        /// Every check change recomputes the sizes and redraws the graph, unless the volume label
        /// reads N/A, meaning no device folder was found.
        /// </summary>
        private void listViewPlaylists_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            //グラフの更新
            if (labelVolumelabel.Text == "N/A")
                return;
            GetDeviceInformation(AppOption.audioDevicePath);
        }
    }
}
