/*
 * Checks the capability dialog and its XML reader against a small device description written to a
 * fresh temp folder. One test opens the dialog on the full XML and reads its rows back as
 * "name=value" strings. The other removes one identification element and expects the reader to
 * report failure.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static AFTransfer.Tests.TestFiles;

namespace AFTransfer.Tests
{
    public class CapabilityTests
    {
        /// <summary>
        /// One device with every section the dialog reads; the second audio format has no sample
        /// rate or bit depth, to show that a partial format is still listed.
        /// </summary>
        private const string Xml = @"<devices><device>
<identification><model>TEST-01</model><marketingname>Player</marketingname><vendor>Maker</vendor><firmwareversion>1.0</firmwareversion></identification>
<storage><type>internal</type><exclusive-multi-storage>false</exclusive-multi-storage><fw-update-supported>true</fw-update-supported><max-full>100</max-full></storage>
<display><width unit=""px"">240</width><height>320</height></display>
<audio-playlist><format id=""m3u""><extension>m3u</extension></format></audio-playlist>
<filesystem><path><video>VIDEO</video><sound>MUSIC</sound><soundsources><source>RECORD</source></soundsources><learning>LEARN</learning></path></filesystem>
<lyrics><format id=""lrc""><extension>lrc</extension></format></lyrics>
<drm><marlin>true</marlin></drm><SensMe available=""true""/><Kashipita available=""false""/>
<audio><format id=""mp3""><extension>mp3</extension><sample-rate>44100</sample-rate><bits-per-sample>16</bits-per-sample></format>
<format id=""aac""><extension>m4a</extension></format></audio>
</device></devices>";

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder and file.
        /// </summary>
        private readonly string file = Path.Combine(NewDir(), "default-capability.xml");

        [Fact]
        public void WindowShowsTheModelAndEveryFormat()
        {
            File.WriteAllText(file, Xml);
            using (frmCapability f = new frmCapability(file))
            {
                // Show raises Load, which fills the list; constructing the form alone leaves the
                // list empty.
                f.Show();
                // The two columns are joined with "=" so that each row can be matched as one
                // string.
                string[] rows = Get<ListView>(f, "listViewCapability").Items.Cast<ListViewItem>()
                    .Select(li => li.Text + "=" + li.SubItems[1].Text).ToArray();
                Assert.Contains("モデル=TEST-01", rows);
                // Only the presence of the id, rate and bit count is checked, not the exact row
                // layout.
                Assert.Contains(rows, r => r.Contains("mp3") && r.Contains("44100") && r.Contains("16"));
                Assert.Contains(rows, r => r.Contains("aac") && r.Contains("m4a"));
            }
        }

        [Fact]
        public void AMissingChildElementMakesTheReadFail()
        {
            File.WriteAllText(file, Xml.Replace("<vendor>Maker</vendor>", ""));
            // Dropping vendor, one identification child, is enough to make the whole read return
            // false.
            Assert.False(new CapabilityXMLClass().ReadXMLFile(file));
        }
    }
}
