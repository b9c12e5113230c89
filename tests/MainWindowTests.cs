/*
 * Drives the main window through reflection, reading and setting private fields and invoking event
 * handlers directly. Most tests open the window on the library and settings that OpenMainWindow
 * writes to a fresh folder, then compare list views through Texts. Modal dialogs are answered by a
 * timer from WhenDialogOpens, because they block the handler that opens them until they close.
 * Further tests cover the single-instance check in Program.Main, the device space figures, the
 * capacity graph, saving of checked playlists and the help file's location.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static AFTransfer.Tests.TestFiles;

namespace AFTransfer.Tests
{
    public class MainWindowTests
    {
        private readonly string dir = NewDir();

        /// <summary>
        /// Renders a row as text, image index and a plus when checked; for example, a checked "Mix"
        /// with image 1 gives "Mix:1+".
        /// </summary>
        private static string[] Texts(ListView lv)
        {
            return lv.Items.Cast<ListViewItem>().Select(li => li.Text + ":" + li.ImageIndex + (li.Checked ? "+" : "")).ToArray();
        }

        [Fact]
        public void MainWindowHasItsImageListForBothLists()
        {
            using (frmMain f = new frmMain())
            {
                ImageList images = Get<ImageList>(f, "imageList1");
                // The other tests rely on these indexes: 0 and 1 for playlists, 2 and 3 for
                // tracks.
                Assert.Equal(4, images.Images.Count);
                Assert.Same(images, Get<ListView>(f, "listViewPlaylists").SmallImageList);
                Assert.Same(images, Get<ListView>(f, "listViewFiles").SmallImageList);
            }
        }

        [Fact]
        public void ASecondStartIsRefusedWhileTheFirstHoldsTheMutex()
        {
            string[] open = null;
            // The second start runs on a thread of its own, so that a broken check, which would
            // run the main window's message loop, fails the test instead of stopping it.
            Thread second = new Thread(() =>
            {
                // Once a modal form appears, records the titles of every open form and closes it;
                // exactly one title, AFTransfer, is expected.
                using (WhenDialogOpens(box => { open = Application.OpenForms.Cast<Form>().Select(o => o.Text).ToArray(); box.Close(); }))
                {
                    // Main is non-public and static; invoking it with null arguments means it
                    // takes none.
                    typeof(frmMain).Assembly.GetType("AFTransfer.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                }
            });
            // A background thread cannot keep the test process alive if Main never returns.
            second.IsBackground = true;
            // Owning a mutex of this name is what the second start is expected to detect.
            using (Mutex first = new Mutex(false, "AFTransfer ver.2.1.0"))
            {
                first.WaitOne();
                second.Start();
                // Allows Main 20 seconds to refuse and return; a timeout fails the test instead of
                // hanging it.
                Assert.True(second.Join(20000));
                // ReleaseMutex has to run on the thread that acquired the mutex, and before the
                // using block disposes it.
                first.ReleaseMutex();
            }
            Assert.Equal(new[] { "AFTransfer" }, open);
        }

        [Fact]
        public void LoadListsVisiblePlaylistsWithSmartIcon()
        {
            using (frmMain f = OpenMainWindow(dir))
            {
                // Smart gets icon 0 as a smart playlist and Mix gets icon 1; hidden and empty
                // playlists are absent.
                Assert.Equal(new[] { "Smart:0", "Mix:1" }, Texts(Get<ListView>(f, "listViewPlaylists")));
                Assert.Equal(Path.Combine(dir, "lib.xml"), Get<TextBox>(f, "textBoxiTunesMusicLibraryPath").Text);
            }
        }

        [Fact]
        public void ClickingAPlaylistListsItsTracksWithDisabledIcon()
        {
            using (frmMain f = OpenMainWindow(dir))
            {
                // The handler is invoked with null sender and arguments, so it has to work from
                // the selection alone.
                Get<ListView>(f, "listViewPlaylists").Items[0].Selected = true;
                Call(f, "listViewPlaylists_MouseClick", null, null);
                // Track One gets icon 2, and the disabled track Two gets icon 3.
                Assert.Equal(new[] { "One:2", "Two:3" }, Texts(Get<ListView>(f, "listViewFiles")));
            }
        }

        [Fact]
        public void SelectAllAndNoneCheckEveryPlaylist()
        {
            using (frmMain f = OpenMainWindow(dir))
            {
                ListView lv = Get<ListView>(f, "listViewPlaylists");
                // Both menu items share this handler, which tells them apart by the sender passed
                // in.
                Call(f, "すべて選択ToolStripMenuItem_Click", Get<ToolStripMenuItem>(f, "すべて選択ToolStripMenuItem"), EventArgs.Empty);
                Assert.Equal(new[] { "Smart:0+", "Mix:1+" }, Texts(lv));
                Call(f, "すべて選択ToolStripMenuItem_Click", Get<ToolStripMenuItem>(f, "すべて選択解除ToolStripMenuItem"), EventArgs.Empty);
                Assert.Equal(new[] { "Smart:0", "Mix:1" }, Texts(lv));
            }
        }

        [Fact]
        public void DeviceInformationShowsSizesForAFolderAndNAForAMissingOne()
        {
            using (frmMain f = new frmMain())
            {
                TAppOptionClass opt = Get<TAppOptionClass>(f, "AppOption");
                // The text box shortens a path past 40 characters; the information is for the whole path.
                opt.audioDevicePath = Directory.CreateDirectory(Path.Combine(dir, "a device folder whose path is over forty characters")).FullName;
                Call(f, "btnWalkmanRefresh_Click", null, EventArgs.Empty);
                Assert.EndsWith(" GB", Get<Label>(f, "labelDiskTotal").Text);
                Assert.EndsWith(" GB", Get<Label>(f, "labelDiskAvailable").Text);
                Assert.NotEqual("N/A", Get<Label>(f, "labelVolumelabel").Text);

                // A folder that does not exist must reset the figures to N/A.
                opt.audioDevicePath = Path.Combine(dir, "missing");
                Call(f, "btnWalkmanRefresh_Click", null, EventArgs.Empty);
                Assert.Equal("N/A", Get<Label>(f, "labelDiskTotal").Text);
                Assert.Equal("N/A", Get<Label>(f, "labelVolumelabel").Text);
            }
        }

        [Fact]
        public void GraphIsRedWhenTheCopyOutgrowsTheSpaceLeftAfterTheDelete()
        {
            using (frmMain f = OpenMainWindow(dir))
            {
                // With deletion of old files on, the files already on the device count as space to
                // be freed.
                Get<TAppOptionClass>(f, "AppOption").flgDeleteOldFile = true;
                // The delete is 8 GiB; free is the real free space on the temp folder's drive, so
                // the track sizes below scale with the machine.
                long delete = 8L << 30, free = new DriveInfo(Path.GetPathRoot(dir)).AvailableFreeSpace;
                Set(f, "deviceAllFileList", new List<FilePathClass> { new FilePathClass(Path.Combine(dir, "dev") + @"\old.mp3", delete) });
                // The copy outgrows the space free after the delete by half the delete: taking the delete off
                // twice would leave room for it.
                List<xTrack> tracks = Get<MusicLibraryXMLClass>(f, "MusicLibrary").Playlists[1].Tracks;
                // Adds int.MaxValue-byte tracks until the total reaches free plus 1.5 times the
                // delete; with 100 GiB free that target is 112 GiB, reached after 57 tracks.
                for (long copy = 0; copy < free + delete * 3 / 2; copy += int.MaxValue)
                    tracks.Add(new xTrack { Size = int.MaxValue, AlbumArtist = "A", Album = "B", Location = "big" + copy + ".mp3" });
                // The graph is read straight after this, so checking the playlist must redraw it.
                Get<ListView>(f, "listViewPlaylists").Items[1].Checked = true;

                Bitmap graph = (Bitmap)Get<PictureBox>(f, "pictureBoxGraph").Image;
                // The pixel at mid-width, 22 rows down, must be red.
                Assert.Equal(Color.Red.ToArgb(), graph.GetPixel(graph.Width / 2, 22).ToArgb());
            }
        }

        /// <summary>
        /// Opens the settings dialog from the main window's button, changes one option in it and
        /// closes it with the given button.
        /// </summary>
        private static void ChangeOptionAndClose(frmMain f, string button)
        {
            // The timer starts before the handler runs, because the dialog blocks btnOption_Click
            // until the answer closes it.
            using (WhenDialogOpens(o =>
            {
                Get<CheckBox>(o, "chkBoxSyncChecked").Checked = true;
                Get<Button>(o, button).PerformClick();
            }))
            {
                Call(f, "btnOption_Click", null, EventArgs.Empty);
            }
            // Waits until btnMove is enabled again before the next step.
            WaitFor(() => Get<Button>(f, "btnMove").Enabled);
        }

        [Fact]
        public void SettingsDialogOkAppliesAndKeepsCheckedPlaylistsCancelKeepsOldValues()
        {
            using (frmMain f = OpenMainWindow(dir))
            {
                // Checked before the dialog opens, so the OK case shows that the check survives.
                Get<ListView>(f, "listViewPlaylists").Items[1].Checked = true;
                ChangeOptionAndClose(f, "btnCancel");
                // Cancel discards the checkbox change made in the dialog.
                Assert.False(Get<TAppOptionClass>(f, "AppOption").flgSyncCheckmark);

                ChangeOptionAndClose(f, "btnOK");
                Assert.True(Get<TAppOptionClass>(f, "AppOption").flgSyncCheckmark);
                Assert.Equal(new[] { "Smart:0", "Mix:1+" }, Texts(Get<ListView>(f, "listViewPlaylists")));
            }
        }

        [Fact]
        public void ClosingSavesCheckedPlaylistsAndTheNextStartRestoresThem()
        {
            // No using block here, because Close disposes a form opened with Show.
            frmMain f = OpenMainWindow(dir, remember: true);
            Get<ListView>(f, "listViewPlaylists").Items[1].Checked = true;
            f.Close();
            Assert.Contains("<Checked_Playlist>Mix</Checked_Playlist>", File.ReadAllText(Path.Combine(dir, "app_setting.xml")));

            // StartMainWindow reads the saved settings without rewriting them, as OpenMainWindow
            // would.
            using (frmMain g = StartMainWindow(dir))
            {
                Assert.Equal(new[] { "Smart:0", "Mix:1+" }, Texts(Get<ListView>(g, "listViewPlaylists")));
            }
        }

        [Fact]
        public void DisconnectWarnsWhenTheDeviceIsNotRemovable()
        {
            using (frmMain f = new frmMain())
            {
                // A temp folder stands as the device, which the test expects not to be a removable
                // drive.
                Get<TAppOptionClass>(f, "AppOption").audioDevicePath = dir;
                string shown = null;
                using (WhenDialogOpens(box => { shown = box.Text; box.Close(); }))
                {
                    Call(f, "btnDisconnect_Click", null, EventArgs.Empty);
                }
                Assert.Equal("AFTransfer", shown);
            }
        }

        [Fact]
        public void HelpFileIsBesideTheBuiltProgram()
        {
            // tests/bin/<configuration>/net48 -> src/bin/<configuration>/net48
            DirectoryInfo output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs four levels from the test output folder to the folder holding tests and src,
            // then reuses the configuration and framework folder names under src.
            string program = Path.Combine(output.Parent.Parent.Parent.Parent.FullName, "src", "bin", output.Parent.Name, output.Name);
            Assert.True(File.Exists(Path.Combine(program, "AFTransfer.exe")));
            Assert.True(File.Exists(Path.Combine(program, "readme.txt")));
        }
    }
}
