using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one display connection under Mono, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AFTransfer.Tests
{
    /// <summary>
    /// Files the tests write for themselves, and reflection on the forms' private members.
    /// </summary>
    static class TestFiles
    {
        public const int MiB = 1024 * 1024;

        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "aft" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The location a library export gives for a file under dir, and what ReadXML makes of it.
        /// </summary>
        public static string Url(string dir, string file)
        {
            return "file://localhost/" + dir.Replace('\\', '/') + "/lib/" + file;
        }

        public static string Decoded(string dir, string file)
        {
            return (dir + "/lib/" + file).Replace('/', '\\');
        }

        /// <summary>
        /// Writes dir/lib.xml: a master playlist, a Music playlist, a smart playlist "Smart" (tracks
        /// 1 and 2), an empty playlist and "Mix" (tracks 2 and 3). Track 2 is disabled and has an
        /// album artist; track 3 is protected, has no artist or album and a percent-encoded location
        /// with a plus sign. The source files are written under dir/lib.
        /// </summary>
        public static string WriteLibrary(string dir)
        {
            Directory.CreateDirectory(Path.Combine(dir, "lib"));
            foreach (string f in new[] { "one.mp3", "two.mp3", "three song+1.mp3" })
                File.WriteAllText(Path.Combine(dir, "lib", f), f);
            string xml = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<!DOCTYPE plist PUBLIC ""-//Apple Computer//DTD PLIST 1.0//EN"" ""http://www.apple.com/DTDs/PropertyList-1.0.dtd"">
<plist version=""1.0""><dict>
<key>Tracks</key><dict>
 <key>1</key><dict><key>Track ID</key><integer>1</integer><key>Name</key><string>One</string>
  <key>Artist</key><string>Artist1</string><key>Album</key><string>Album1</string><key>Kind</key><string>MPEG</string>
  <key>Size</key><integer>" + 3 * MiB + @"</integer><key>Total Time</key><integer>1000</integer>
  <key>Location</key><string>" + Url(dir, "one.mp3") + @"</string></dict>
 <key>2</key><dict><key>Track ID</key><integer>2</integer><key>Name</key><string>Two</string>
  <key>Artist</key><string>Artist2</string><key>Album Artist</key><string>Various</string><key>Album</key><string>Album2</string>
  <key>Disabled</key><true/><key>Size</key><integer>" + 2 * MiB + @"</integer>
  <key>Location</key><string>" + Url(dir, "two.mp3") + @"</string></dict>
 <key>3</key><dict><key>Track ID</key><integer>3</integer><key>Name</key><string>Three</string>
  <key>Protected</key><true/><key>Size</key><integer>" + MiB + @"</integer>
  <key>Location</key><string>" + Url(dir, "three%20song+1.mp3") + @"</string></dict>
</dict>
<key>Playlists</key><array>
 <dict><key>Name</key><string>Library</string><key>Master</key><true/><key>Playlist ID</key><integer>10</integer>
  <key>Playlist Items</key><array><dict><key>Track ID</key><integer>1</integer></dict></array></dict>
 <dict><key>Name</key><string>Music</string><key>Playlist ID</key><integer>11</integer><key>Music</key><true/>
  <key>Playlist Items</key><array><dict><key>Track ID</key><integer>1</integer></dict></array></dict>
 <dict><key>Name</key><string>Smart</string><key>Playlist ID</key><integer>12</integer><key>Smart Info</key><data>AQEA</data>
  <key>Playlist Items</key><array><dict><key>Track ID</key><integer>1</integer></dict><dict><key>Track ID</key><integer>2</integer></dict></array></dict>
 <dict><key>Name</key><string>Empty</string><key>Playlist ID</key><integer>13</integer></dict>
 <dict><key>Name</key><string>Mix</string><key>Playlist ID</key><integer>14</integer>
  <key>Playlist Items</key><array><dict><key>Track ID</key><integer>2</integer></dict><dict><key>Track ID</key><integer>3</integer></dict></array></dict>
</array>
</dict></plist>";
            string path = Path.Combine(dir, "lib.xml");
            File.WriteAllText(path, xml);
            return path;
        }

        /// <summary>
        /// Saves dir/app_setting.xml naming the library that WriteLibrary writes and the device
        /// folder dir/dev, then opens the main window with it.
        /// </summary>
        public static frmMain OpenMainWindow(string dir, bool remember = false)
        {
            TAppOptionClass opt = new TAppOptionClass();
            opt.libraryXMLPath = WriteLibrary(dir);
            opt.audioDevicePath = Directory.CreateDirectory(Path.Combine(dir, "dev")).FullName;
            opt.flgMemoryCheckedPlaylists = remember;
            opt.Write(Path.Combine(dir, "app_setting.xml"));
            return StartMainWindow(dir);
        }

        /// <summary>
        /// Opens the main window as Program.Main does, with the settings file dir/app_setting.xml,
        /// and pumps messages until its load has finished. The UI thread's synchronization context
        /// is installed first, as Application.Run does, so that the load's continuation can run.
        /// </summary>
        public static frmMain StartMainWindow(string dir)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            frmMain f = new frmMain();
            Set(f, "OptionFileName", Path.Combine(dir, "app_setting.xml"));
            f.Show();
            WaitFor(() => Get<Button>(f, "btnMove").Enabled);
            return f;
        }

        public static void WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Once a modal dialog or message box opens, hands it to answer, from a timer on this
        /// thread, whose messages the dialog's own loop pumps.
        /// </summary>
        public static System.Windows.Forms.Timer WhenDialogOpens(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal && o.Visible);
                if (dialog == null) return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            return timer;
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
