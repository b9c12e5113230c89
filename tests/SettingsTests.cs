/*
 * Round-trips the application settings through their XML file. Values flattens every setting into
 * one array, so that two option objects compare in a single assertion. The second test corrupts
 * one boolean in the written file and checks how far the read gets.
 */
using System.IO;
using Xunit;
using static AFTransfer.Tests.TestFiles;

namespace AFTransfer.Tests
{
    public class SettingsTests
    {
        private readonly string file = Path.Combine(NewDir(), "app_setting.xml");

        private static object[] Values(TAppOptionClass o)
        {
            // Joining the checked list compares it by content; for example, Mix and 日本語 give
            // "Mix|日本語".
            return new object[] { o.libraryXMLPath, o.audioDevicePath, o.audioDeviceVolumeLabel, o.flgSyncCheckmark, o.flgProtectedAudio,
                                  o.flgMakePlaylist, o.flgDeleteOldFile, o.flgCheckVolumelabel, o.flgMemoryCheckedPlaylists, string.Join("|", o.checkedList) };
        }

        [Fact]
        public void WriteThenReadGivesBackEveryValueAndTheCheckedPlaylists()
        {
            TAppOptionClass saved = new TAppOptionClass
            {
                libraryXMLPath = @"C:\lib.xml", audioDevicePath = @"E:\MUSIC", audioDeviceVolumeLabel = "PLAYER",
                flgSyncCheckmark = true, flgProtectedAudio = true, flgMakePlaylist = true, flgDeleteOldFile = true,
                flgCheckVolumelabel = false, flgMemoryCheckedPlaylists = true,
            };
            saved.checkedList.Add("Mix");
            // A Japanese name checks that non-ASCII text survives the write and the read.
            saved.checkedList.Add("日本語");
            saved.Write(file);

            TAppOptionClass read = new TAppOptionClass();
            read.Read(file);
            Assert.Equal(Values(saved), Values(read));
        }

        [Fact]
        public void AValueThatIsNotTrueOrFalseStopsTheRead()
        {
            new TAppOptionClass { libraryXMLPath = "lib.xml", flgProtectedAudio = true }.Write(file);
            // The sync-checkmark flag was written as False; replacing it with yes makes the value
            // neither true nor false.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<同期_チェックマーク>False<", "<同期_チェックマーク>yes<"));

            TAppOptionClass read = new TAppOptionClass();
            read.Read(file);
            // Values read before the bad element keep their saved values, like this path; values
            // after it keep their defaults, so the protected-audio flag saved as true reads back
            // as false.
            Assert.Equal("lib.xml", read.libraryXMLPath);
            Assert.False(read.flgProtectedAudio);
        }
    }
}
