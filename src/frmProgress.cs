/*
 * A progress dialog that syncs files to a device on a BackgroundWorker. It deletes listed files,
 * prunes empty folders under the destination, copies music files, then writes .m3u playlists. The
 * worker gets a four-slot list: [0] copy pairs, [1] destination folder, [2] files to delete, [3]
 * playlist name to playlist body. Progress reports use a negative percent with a string for
 * message-only updates. One button first cancels and then, relabeled OK, closes the dialog.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

using System.Text.RegularExpressions;


namespace AFTransfer
{
    public partial class frmProgress : Form
    {
        public frmProgress()
        {
            // デザイナでのエラー回避目的
            InitializeComponent();

            // Empty values in the same four slots let the casts in DoWork succeed, and the worker
            // skips every phase and just completes.
            this.fileCopyArgList = new List<object>
		    {
			    new List<MusicFilePathClass>(), "", new List<FilePathClass>(), new Dictionary<string, string>()
		    };
        }

        public frmProgress(List<MusicFilePathClass> cp, string cp_path, List<FilePathClass> dl, Dictionary<string, string> pl)
        {

            InitializeComponent();

            // The slot order must match the casts in DoWork and the reads of slot 1 in the
            // playlist methods.
            this.fileCopyArgList = new List<object>
		    {
			    cp, cp_path, dl, pl
		    };
        }

        /// <summary>
        /// The worker receives this list, and MakeM3u8Playlist and locationToUnixpath also read it
        /// directly on the worker thread.
        /// </summary>
        private List<object> fileCopyArgList;

        /// <summary>
        /// フォーム表示時イベント
        /// </summary>
        private void frmProgress_Load(object sender, EventArgs e)
        {
            this.SetMsgToTextBox("【注意】転送中はデバイスを取り外さないでください");
        }

        // キャンセルボタン押下時
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The button text serves as the dialog's state: "OK" after the worker completes,
            // "キャンセル" while it runs.
            if (this.btnStop.Text == "OK")
            {
                this.Close();
                return;
            }

            if (this.btnStop.Text == "キャンセル")
            {
                if (this.backgroundWorker1.IsBusy)
                {
                    this.backgroundWorker1.CancelAsync();
                }
                // Cancellation is cooperative, so the file operation in progress finishes and the
                // worker stops at its next CancellationPending check.
                labelMsg.Text = "キャンセルされました。";
            }
        }

        // バックグラウンド処理の開始
        private void frmProgress_Shown(object sender, EventArgs e)
        {
            //進捗状況を通知する
            this.backgroundWorker1.WorkerReportsProgress = true;
            //処理の中断をサポートする
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            //BackgroundWorkerを開始する
            this.backgroundWorker1.RunWorkerAsync(this.fileCopyArgList);
        }

        // バックグラウンド処理（DoWorkイベントハンドラ）
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // WorkerReportsProgress and WorkerSupportsCancellation are set in Shown before
            // RunWorkerAsync, because ReportProgress and CancelAsync throw while they are false.
            var percent = 0;                    // 進捗率（％）

            int nowCount, totalCount;

            List<object> args = e.Argument as List<object>;

            // 0%とする
            this.backgroundWorker1.ReportProgress(0);
            // A cancel pressed during this pause is honored right after it, before any file is
            // touched.
            System.Threading.Thread.Sleep(3000);
            if (this.backgroundWorker1.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            try
            {
                // Both the deletion and the empty-folder pruning under slot 1 run only when the
                // delete list is non-empty.
                if (((List<FilePathClass>)args[2]).Count > 0)
                {
                    // デバイス上の古い楽曲ファイルを削除
                    backgroundWorker1.ReportProgress(-1, "プレイリストに無いファイルを削除しています。");
                    foreach (FilePathClass fpc in (List<FilePathClass>)args[2])
                    {
                        if (this.backgroundWorker1.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Listed files that no longer exist are skipped without a message.
                        if (File.Exists(fpc.Path))
                        {
                            // Percent 0 with a message resets the bar to 0 and shows the file
                            // name, so the bar stays empty during deletion.
                            backgroundWorker1.ReportProgress(0, String.Format(" 削除中 ... {0}", Path.GetFileName(fpc.Path)));
                            File.Delete(fpc.Path);
                        }
                    }
                    // 空になったディレクトリを削除
                    DeleteIfEmpty((string)args[1]);
                }

                // ファイルのコピー
                backgroundWorker1.ReportProgress(-1, "ファイルを転送しています。");

                nowCount = 0;
                totalCount = ((List<MusicFilePathClass>)args[0]).Count;
                percent = 0;
                String dstfullpath_dir = "";
                foreach (MusicFilePathClass mfpc in (List<MusicFilePathClass>)args[0])
                {
                    if (this.backgroundWorker1.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    nowCount++;
                    // Example: file 3 of 7 gives 42.857, truncated to 42, so 100 shows only on the
                    // last file. An empty list never enters the loop, so there is no division by
                    // zero.
                    percent = Convert.ToInt32(Math.Truncate((double)nowCount / totalCount * 100));
                    backgroundWorker1.ReportProgress(percent, String.Format(" ({0}/{1} files) ... {2}", nowCount, totalCount, Path.GetFileName(mfpc.DstPath)));

                    dstfullpath_dir = Path.GetDirectoryName(mfpc.DstPath);
                    //フォルダが存在しなかったら作る
                    if (!Directory.Exists(dstfullpath_dir))
                    {
                        // CreateDirectory also creates any missing parent folders.
                        Directory.CreateDirectory(dstfullpath_dir);
                    }
                    // A missing source file is skipped but still counts toward the progress
                    // figures above.
                    if (File.Exists(mfpc.SrcPath))
                    {
                        // true overwrites an existing file at the destination.
                        File.Copy(mfpc.SrcPath, mfpc.DstPath, true);
                    }
                }
                // After the loop, percent still holds the last value, or 0 with counts 0/0 when
                // the copy list was empty.
                backgroundWorker1.ReportProgress(percent, String.Format(" ({0}/{1} files) ... {2}", nowCount, totalCount, "処理を完了しています"));

                if (((Dictionary<string, string>)args[3]).Count > 0)
                {
                    backgroundWorker1.ReportProgress(-1, @"プレイリストを作成しています。");
                    System.Threading.Thread.Sleep(3000);
                    MakeM3u8Playlist((Dictionary<string, string>)args[3]);
                }

                // 100%に設定
                backgroundWorker1.ReportProgress(100);

                backgroundWorker1.ReportProgress(-1, "処理が完了しました。");
            }
            catch (Exception except)
            {
                string msg = "[Warnig!]処理中に問題が発生しました。\r\n";
                msg += except.Message;
                backgroundWorker1.ReportProgress(-1, msg);
                // Setting Cancel makes the completed handler treat the failure like a cancel and
                // reset to 0%. The error text stays in labelMsg.
                e.Cancel = true;
            }
        }

        // バックグラウンド処理（バックグラウンド処理の進捗状況が変更されたときに発生）
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Three cases: a negative percent with a message shows the message only, a message
            // with a percent updates the bar, label and message, and no message updates the bar
            // alone.
            if (e.UserState != null && e.ProgressPercentage < 0)
            {
                SetMsgToTextBox(e.UserState as string);
                return;
            }

            if (e.UserState != null)
            {
                this.progressBar1.Value = e.ProgressPercentage;
                this.labelStatus.Text = String.Format("{0}%", e.ProgressPercentage);
                this.labelMsg.Text = String.Format("{0}", e.UserState as string);

                return;
            }

            this.progressBar1.Value = e.ProgressPercentage;
        }

        // バックグラウンド処理（バックグラウンド処理が終了したときに発生）
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //プログレスバーをもとに戻す
            if (e.Cancelled)
            {
                // Both branches relabel the button "OK", so its next click closes the dialog.
                this.labelStatus.Text = "0%";
                this.progressBar1.Value = 0;
                this.btnStop.Text = "OK";
            }
            else
            {
                this.labelStatus.Text = "100%";
                this.progressBar1.Value = 100;
                this.btnStop.Text = "OK";
            }

        }

        // その他の関数

        private void SetMsgToTextBox(string msg)
        {
            this.labelMsg.Text = msg;
        }

        // フォームクロージング
        private void frmProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This only requests cancellation and does not hold the form open while the worker
            // stops.
            if (this.backgroundWorker1.IsBusy)
            {
                this.backgroundWorker1.CancelAsync();
            }
        }

        // 再帰呼出しにより、空のディレクトリを削除する
        private void DeleteIfEmpty(string dir)
        {
            // Children are handled first, so a parent left empty by removing its empty children is
            // removed too. Example: if A\B is empty, B is deleted, then A, and the starting folder
            // itself if it is empty.
            foreach (string d in Directory.GetDirectories(dir))
            {
                DeleteIfEmpty(d);
            }
            if (IsDirectoryEmpty(dir))
            {
                try
                {
                    DirectoryInfo tgt_dir = new DirectoryInfo(dir);
                    // Hidden folders are kept even when empty.
                    if ((tgt_dir.Attributes & FileAttributes.Hidden) != (FileAttributes.Hidden))
                    {
                        Directory.Delete(dir);
                    }
                }
                catch (Exception except)
                {
                    // The wrapped exception keeps the original message and reaches DoWork's catch,
                    // which reports it and cancels the run.
                    throw new ArgumentException(except.Message, "ファイル処理異常");
                }
            }
        }

        // 指定されたディレクトリが空かどうか調査する
        private bool IsDirectoryEmpty(string path)
        {
            // ディレクトリ内のエントリー数を調べて
            return !Directory.EnumerateFileSystemEntries(path).Any();   // .NET Framework 4
        }

        // M3U8リスト作成
        private void MakeM3u8Playlist(Dictionary<string, string> plist)
        {
            //パスの終わりにディレクトリ区切りが無かったら付ける
            string dstDir = (string)fileCopyArgList[1];
            // Example: "E:\MUSIC" becomes "E:\MUSIC\", and playlist "Mix" is written to
            // "E:\MUSIC\Mix.m3u".
            if (!dstDir.EndsWith("\\")) { dstDir += "\\"; }

            // プレイリストの出力
            foreach (string pname in plist.Keys)
            {
                string m3u8path = dstDir + pname + @".m3u";
                string bdy = plist[pname];

                // false truncates any existing file of the same name. StreamWriter's default
                // encoding is UTF-8 without a byte order mark.
                StreamWriter sw = new StreamWriter(m3u8path, false);
                try
                {
                    sw.Write(locationToUnixpath(bdy));
                }
                catch (Exception except)
                {
                    throw new ArgumentException(except.Message, "ファイル処理異常");
                }
                finally
                {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Expects the body as lines of full file paths. It strips the destination folder prefix to
        /// leave relative paths, converts the separators to forward slashes, puts an #EXTINF line
        /// before each entry and an #EXTM3U header at the top, and normalizes line ends. The prefix
        /// match is an ordinal, case-sensitive Replace. Example:
        /// "E:\MUSIC\A\a.mp3\r\nE:\MUSIC\A\b.mp3" with destination "E:\MUSIC" becomes
        /// "#EXTM3U\n#EXTINF:,\nA/a.mp3\n#EXTINF:,\nA/b.mp3".
        /// </summary>
        private string locationToUnixpath(string str_tracks)
        {
            string resultString = str_tracks;

            // コピー先ディレクトリ止まりのパスに変更する
            // プレイリストに記載されているファイルパスは、
            //\xxx.m3uの形式でm3uが記録されているため、strDstDir(コピー先のディレクトリパス)には、最後の"\\"を付与する
            string dstDir = (string)fileCopyArgList[1];
            // With the trailing backslash included in the removed prefix, the remaining paths
            // start at the subfolder name rather than with a separator.
            if (!dstDir.EndsWith("\\"))
            {  //パスの終わりにディレクトリ区切りが無かったら付ける
                dstDir += "\\";
            }
            if (dstDir != null)
            {
                // コピー先のフルパスと曲のデータベースに記録されているファイルパスが一致しているときはコピー先のパス部分を除いてファイル名のみ残す
                resultString = resultString.Replace(dstDir, "");
            }
            else
            {
                // コピー先のフルパスが無い場合はドライブレターの後にあるパスを除いてファイル名のみ残す
                resultString = Regex.Replace(resultString, @"[A-Z]:\\", "");
            }

            //Windowsパス記号\ をUnixパス記号/ に置き換え
            resultString = resultString.Replace(@"\", "/");

            // 先頭行に必要なタグを挿入
            resultString = Regex.Replace(resultString, @"^", "#EXTINF:,\n", RegexOptions.Multiline);
            // The header is added after the per-line tags so that it does not get an #EXTINF line
            // of its own.
            resultString = "#EXTM3U\n" + resultString;

            // 改行コードを変更
            resultString = resultString.Replace("\r\n", "\n");

            return resultString;
        }
    }
}
