/*
 * Tests for how the main window builds its copy and delete lists, sizes a transfer, runs a whole
 * transfer, and how the progress window acts on disk. Each test opens frmMain on a fresh folder,
 * uses the Get, Set and Call helpers to reach its members by name, and fills deviceAllFileList
 * itself instead of scanning a device. The last test builds the copy and delete lists and the
 * playlists by hand and then checks the files left on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static AFTransfer.Tests.TestFiles;

namespace AFTransfer.Tests
{
    public class TransferTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder from NewDir
        /// and no files are shared between tests.
        /// </summary>
        private readonly string dir = NewDir();
        private readonly string dev;

        public TransferTests()
        {
            dev = Path.Combine(dir, "dev");
        }

        /// <summary>
        /// A copy entry for a track, as btnMove_Click makes it.
        /// </summary>
        private static MusicFilePathClass Entry(frmMain f, xTrack t)
        {
            // DstPath comes from the form's own locationToCopyPath, so it has exactly the string
            // form the form compares against deviceAllFileList.
            return new MusicFilePathClass { SrcPath = t.Location, DstPath = (string)Call(f, "locationToCopyPath", t), FileSize = t.Size };
        }

        // Under Mono the device scan (getDeviceAllFileList) returns paths with '/', while
        // locationToCopyPath builds them with '\', so the two never compare equal here. On Windows
        // the scan yields exactly the paths the code builds, so the tests fill deviceAllFileList
        // with those; MONO_IOMAP=all lets the file calls reach the files.

        [Fact]
        public void CopyListLeavesOutDeviceFilesThatAreNotOlderThanTheirSource()
        {
            using (frmMain f = OpenMainWindow(dir))
            {
                List<xTrack> tracks = Get<MusicLibraryXMLClass>(f, "MusicLibrary").Playlists[0].Tracks;
                MusicFilePathClass one = Entry(f, tracks[0]), two = Entry(f, tracks[1]);
                foreach (MusicFilePathClass m in new[] { one, two })
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(m.DstPath));
                    File.WriteAllText(m.DstPath, "old copy");
                }
                // Source one, copy one and source two are all set to 10:00, and copy two to 9:55,
                // so only copy two is older than its source.
                DateTime ten = new DateTime(2024, 1, 1, 10, 0, 0);
                foreach (string path in new[] { one.SrcPath, one.DstPath, two.SrcPath })
                    File.SetLastWriteTime(path, ten);
                File.SetLastWriteTime(two.DstPath, ten.AddMinutes(-5));
                // The size 8 is the length of "old copy", the text written into both device
                // copies.
                Set(f, "deviceAllFileList", new List<FilePathClass> { new FilePathClass(one.DstPath, 8), new FilePathClass(two.DstPath, 8) });

                List<MusicFilePathClass> copy = (List<MusicFilePathClass>)Call(f, "getCopyFilelist", new List<MusicFilePathClass> { one, two });
                // One's copy has the same time as its source, so it stays out of the list; two's
                // copy is five minutes older, so it is listed.
                Assert.Equal(new[] { two.DstPath }, copy.Select(m => m.DstPath));
            }
        }

        [Fact]
        public void UncheckedAndProtectedTracksAreLeftOutByOption()
        {
            using (frmMain f = OpenMainWindow(dir))
            {
                // With an empty device list, no track counts as already on the device.
                Set(f, "deviceAllFileList", new List<FilePathClass>());
                foreach (ListViewItem li in Get<ListView>(f, "listViewPlaylists").Items)
                    li.Checked = true;
                TAppOptionClass opt = Get<TAppOptionClass>(f, "AppOption");
                DriveInfo drive = new DriveInfo(Path.GetPathRoot(dev));

                // Smart holds One (3 MiB) and Two (2 MiB, unchecked); Mix holds Two, counted once, and Three (1 MiB, protected).
                Assert.Equal(6L * MiB, ((Dictionary<string, long>)Call(f, "getDiskSizeInformation", drive))["copy_size"]);
                opt.flgSyncCheckmark = true;
                // flgSyncCheckmark leaves out the unchecked Two: 6 − 2 = 4 MiB.
                Assert.Equal(4L * MiB, ((Dictionary<string, long>)Call(f, "getDiskSizeInformation", drive))["copy_size"]);
                opt.flgProtectedAudio = true;
                // flgProtectedAudio also leaves out the protected Three: 4 − 1 = 3 MiB.
                Assert.Equal(3L * MiB, ((Dictionary<string, long>)Call(f, "getDiskSizeInformation", drive))["copy_size"]);
            }
        }

        [Fact]
        public void DeleteListHoldsDeviceFilesNoTrackMapsToOnlyWithTheOption()
        {
            using (frmMain f = OpenMainWindow(dir))
            {
                MusicFilePathClass one = Entry(f, Get<MusicLibraryXMLClass>(f, "MusicLibrary").Playlists[0].Tracks[0]);
                // No track's copy path leads here, so this is the only file that can be deleted;
                // it uses '\' like the paths the form builds.
                FilePathClass stale = new FilePathClass(dev + @"\Old\Gone\old.mp3", 10);
                Set(f, "deviceAllFileList", new List<FilePathClass> { new FilePathClass(one.DstPath, one.FileSize), stale });
                List<MusicFilePathClass> list = new List<MusicFilePathClass> { one };

                // Without flgDeleteOldFile, the delete list stays empty even when the device holds
                // such a file.
                Assert.Empty((List<FilePathClass>)Call(f, "getDeleteFilelist", list));
                Get<TAppOptionClass>(f, "AppOption").flgDeleteOldFile = true;
                // With the option set, only stale is listed, because one's device path matches a
                // track in the list.
                Assert.Equal(new[] { stale }, (List<FilePathClass>)Call(f, "getDeleteFilelist", list));
            }
        }

        [Fact]
        public void TransferToALongPathWritesOneListForPlaylistsOfOneName()
        {
            using (frmMain f = OpenMainWindow(dir))
            {
                string device = Directory.CreateDirectory(Path.Combine(dir, "a device folder whose path is over forty characters")).FullName;
                TAppOptionClass opt = Get<TAppOptionClass>(f, "AppOption");
                opt.audioDevicePath = device;
                opt.flgMakePlaylist = true;
                // Both playlists now share the name "Mix", so their tracks must end up in a single
                // Mix.m3u.
                Get<MusicLibraryXMLClass>(f, "MusicLibrary").Playlists[0].Name = "Mix";
                foreach (ListViewItem li in Get<ListView>(f, "listViewPlaylists").Items)
                    li.Checked = true;
                // Yes to the confirmation, then OK once the progress window has finished.
                using (WhenDialogOpens(box =>
                {
                    // This handler is registered only once the confirmation box is open, so it
                    // catches the progress window that opens after Yes and closes it once btnStop
                    // reads "OK".
                    WhenDialogOpens(p => { WaitFor(() => Get<Button>(p, "btnStop").Text == "OK"); p.Close(); });
                    box.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick();
                }))
                {
                    Call(f, "btnMove_Click", null, EventArgs.Empty);
                }
                Assert.Equal("three song+1.mp3", File.ReadAllText(Path.Combine(device, "不明なアーティスト", "不明なアルバム", "three song+1.mp3")));
                // The list has one, two from the first playlist, then two again and three from the
                // second. Two appears twice here although its file is copied once. Entries are
                // '/'-separated paths relative to the device, joined with LF.
                Assert.Equal("#EXTM3U\n#EXTINF:,\nArtist1/Album1/one.mp3\n#EXTINF:,\nVarious/Album2/two.mp3\n#EXTINF:,\nVarious/Album2/two.mp3" +
                             "\n#EXTINF:,\n不明なアーティスト/不明なアルバム/three song+1.mp3", File.ReadAllText(Path.Combine(device, "Mix.m3u")));
            }
        }

        [Fact]
        public void ProgressDeletesCopiesAndWritesThePlaylist()
        {
            WriteLibrary(dir);
            string stale = Path.Combine(dev, "Old", "Gone", "old.mp3");
            Directory.CreateDirectory(Path.GetDirectoryName(stale));
            File.WriteAllText(stale, "stale");
            File.WriteAllText(Path.Combine(dev, "keep.txt"), "keep");
            // These destinations use '\', as locationToCopyPath builds them.
            string one = dev + @"\Artist1\Album1\one.mp3", missing = dev + @"\Artist9\Album9\missing.mp3";
            List<MusicFilePathClass> copy = new List<MusicFilePathClass>
            {
                new MusicFilePathClass { SrcPath = Decoded(dir, "one.mp3"), DstPath = one },
                new MusicFilePathClass { SrcPath = Decoded(dir, "missing.mp3"), DstPath = missing },
            };
            List<FilePathClass> delete = new List<FilePathClass> { new FilePathClass(stale, 5) };
            // The playlist value is destination paths joined with CRLF; the m3u must turn them
            // into device-relative '/' paths joined with LF.
            Dictionary<string, string> playlists = new Dictionary<string, string> { { "Mix", one + "\r\n" + missing } };

            // The test thread runs no Application message loop, so a Windows Forms synchronization
            // context is installed before the form is shown.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (frmProgress f = new frmProgress(copy, dev, delete, playlists))
            {
                f.Show();
                WaitFor(() => Get<Button>(f, "btnStop").Text == "OK");
                // The run must reach its final message even though the second entry is never
                // copied.
                Assert.Equal("処理が完了しました。", Get<Label>(f, "labelMsg").Text);
            }
            Assert.Equal("one.mp3", File.ReadAllText(Path.Combine(dev, "Artist1", "Album1", "one.mp3")));
            Assert.False(File.Exists(Path.Combine(dev, "Artist9", "Album9", "missing.mp3")));
            // Both the stale file and its Old folder tree are expected to be gone.
            Assert.False(Directory.Exists(Path.Combine(dev, "Old")));
            Assert.Equal("#EXTM3U\n#EXTINF:,\nArtist1/Album1/one.mp3\n#EXTINF:,\nArtist9/Album9/missing.mp3",
                         File.ReadAllText(Path.Combine(dev, "Mix.m3u")));
        }
    }
}
