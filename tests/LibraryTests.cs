/*
 * Reads the library file that WriteLibrary writes and checks which playlists and track fields come
 * out. The first test expects only Smart and Mix, in file order, and checks the fields of three
 * tracks, including fallbacks for a missing artist and album and the decoded file location. The
 * second expects false for a missing file and for a playlist that names a track id absent from
 * Tracks.
 */
using System.IO;
using System.Linq;
using Xunit;
using static AFTransfer.Tests.TestFiles;

namespace AFTransfer.Tests
{
    public class LibraryTests
    {
        private readonly string dir = NewDir();

        [Fact]
        public void ReadXmlKeepsVisibleNonEmptyPlaylistsWithTheirTracks()
        {
            MusicLibraryXMLClass library = new MusicLibraryXMLClass();
            Assert.True(library.ReadXML(WriteLibrary(dir)));

            // Library (the master), Music and the itemless Empty playlist are in the file but must
            // not appear; Smart precedes Mix as it does in the file.
            Assert.Equal(new[] { "Smart", "Mix" }, library.Playlists.Select(p => p.Name));
            xPlaylist smart = library.Playlists[0], mix = library.Playlists[1];
            Assert.True(smart.SmartPlaylist);
            Assert.False(mix.SmartPlaylist);
            // The count includes the disabled track 2; the sizes are 3 MiB and 2 MiB, so a
            // TotalSize of 5.0 is measured in MiB.
            Assert.Equal(2, smart.TrackCount);
            Assert.Equal(5.0, smart.TotalSize);

            xTrack one = smart.Tracks[0], two = mix.Tracks[0], three = mix.Tracks[1];
            // Track 1 has no Album Artist key, so AlbumArtist takes the Artist value; Disabled and
            // Protected are false when their keys are absent.
            Assert.Equal(new object[] { 1, "One", "Artist1", "Artist1", "Album1", "MPEG", 3 * MiB, 1000, false, false },
                         new object[] { one.TrackID, one.Name, one.Artist, one.AlbumArtist, one.Album, one.Kind, one.Size, one.TotalTime, one.Disabled, one.Protected });
            Assert.Equal(Decoded(dir, "one.mp3"), one.Location);
            Assert.Equal(new object[] { "Artist2", "Various", true, false }, new object[] { two.Artist, two.AlbumArtist, two.Disabled, two.Protected });
            // Track 3 has neither Artist nor Album, so both artist fields and the album fall back
            // to fixed placeholder texts.
            Assert.Equal(new object[] { "不明なアーティスト", "不明なアーティスト", "不明なアルバム", true },
                         new object[] { three.Artist, three.AlbumArtist, three.Album, three.Protected });
            Assert.Equal(Decoded(dir, "three song+1.mp3"), three.Location);
        }

        [Fact]
        public void ReadXmlFailsForAMissingFileAndForATrackWithNoEntry()
        {
            Assert.False(new MusicLibraryXMLClass().ReadXML(Path.Combine(dir, "missing.xml")));

            string path = WriteLibrary(dir);
            // Renumbering track 3 to 4 leaves Mix pointing at an id that Tracks no longer holds.
            File.WriteAllText(path, File.ReadAllText(path).Replace("<key>3</key><dict><key>Track ID</key><integer>3</integer>", "<key>4</key><dict><key>Track ID</key><integer>4</integer>"));
            Assert.False(new MusicLibraryXMLClass().ReadXML(path));
        }
    }
}
