/*
 * Shows a device's capability XML as a two-column list of item names and values in a fixed dialog.
 * The constructor builds the controls and reads the file at once, keeping only the success flag.
 * The Load handler then either warns and leaves the list empty, or adds one row per
 * identification, storage, display, playlist, folder, lyrics and feature value, followed by one
 * row per entry of AvailableFormatList. AddItem is the one place a row is built.
 */
using System;
using System.Windows.Forms;

namespace AFTransfer
{
    /// <summary>
    /// デバイスのdefault-capability.xmlの内容を表示する画面
    /// </summary>
    public partial class frmCapability : Form
    {
        /// <summary>
        /// Filled in the constructor and only read by the Load handler.
        /// </summary>
        private CapabilityXMLClass Capability;
        /// <summary>
        /// Carries the result of ReadXMLFile from the constructor to the Load handler, which
        /// decides on it whether to fill the list at all.
        /// </summary>
        private bool flgRead;

        /// <summary>
        /// filenameはデバイスのルートにあるdefault-capability.xmlのパス
        /// </summary>
        public frmCapability(string filename)
        {
            InitializeComponent();

            Capability = new CapabilityXMLClass();
            flgRead = Capability.ReadXMLFile(filename);
        }

        /// <summary>
        /// フォーム表示時イベント
        /// </summary>
        private void frmCapability_Load(object sender, EventArgs e)
        {
            // 読み込みに失敗した場合は、途中まで読んだ値も表示しない
            if (!flgRead)
            {
                MessageBox.Show("デバイスの詳細情報を読み込めませんでした。",
                                Constants.SOFT_NAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }

            // Stops the list repainting for each added row until the matching EndUpdate below; the
            // failure branch returns before this line, so the two stay paired.
            listViewCapability.BeginUpdate();
            //識別情報
            AddItem("モデル", Capability.Identification.Model);
            AddItem("製品名", Capability.Identification.Marketingname);
            AddItem("ベンダー", Capability.Identification.Vendor);
            AddItem("ファームウェアバージョン", Capability.Identification.Firmwareversion);
            //ストレージ
            AddItem("ストレージ形式", Capability.Storage.Type);
            AddItem("排他マルチストレージ", Capability.Storage.ExclusiveMultiStorage);
            // Non-string values are shown through ToString; for a bool that gives "True" or
            // "False".
            AddItem("ファームウェア更新", Capability.Storage.FwUpdateSupported.ToString());
            AddItem("最大数 (max-full)", Capability.Storage.MaxFull.ToString());
            //ディスプレイ
            AddItem("画面の幅", Capability.Display.Width.ToString());
            AddItem("画面の高さ", Capability.Display.Height.ToString());
            AddItem("画面の単位", Capability.Display.Unit);
            //プレイリスト
            AddItem("プレイリスト形式", Capability.AudioPlayList.Format);
            AddItem("プレイリスト拡張子", Capability.AudioPlayList.Extension);
            //ファイルシステム
            AddItem("ビデオフォルダ", Capability.FileSystem.VideoPath);
            AddItem("ミュージックフォルダ", Capability.FileSystem.SoundPath);
            AddItem("録音ソースフォルダ", Capability.FileSystem.SoundSourcesPath);
            AddItem("語学学習フォルダ", Capability.FileSystem.LearningPath);
            //歌詞
            AddItem("歌詞形式", Capability.Lyrics.Format);
            AddItem("歌詞拡張子", Capability.Lyrics.Extension);
            //その他の機能
            AddItem("Marlin DRM", Capability.MarlinDRM.ToString());
            AddItem("SensMe", Capability.SenseMe.ToString());
            AddItem("Kashipita", Capability.KashiPita.ToString());
            //対応フォーマット
            foreach (xMediaFormat format in Capability.AvailableFormatList)
            {
                // The id keeps each format's row distinct. For example, id mp3 with 44100 and 16
                // gives "対応フォーマット mp3" and "拡張子: mp3  サンプルレート: 44100  ビット数: 16". A format without
                // a rate or bit depth still gets a row.
                AddItem("対応フォーマット " + format.ID,
                        string.Format("拡張子: {0}  サンプルレート: {1}  ビット数: {2}", format.Extension, format.SampleRate, format.BitsPerSample));
            }
            listViewCapability.EndUpdate();
        }

        // 項目と値を1行追加する
        private void AddItem(string name, string value)
        {
            // The name becomes the first column and the single subitem the second, matching the
            // two column headers.
            ListViewItem li = new ListViewItem(name);
            li.SubItems.Add(value);
            listViewCapability.Items.Add(li);
        }
    }
}
