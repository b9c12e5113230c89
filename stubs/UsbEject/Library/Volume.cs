// Stand-in for UsbEject.Library's Volume, which is not available here. The real class ejects a USB
// volume through Windows' device APIs; this one describes a removable drive and cannot eject it.
using System.Collections.Generic;
using System.IO;

namespace UsbEject.Library
{
    /// <summary>
    /// One removable drive, as listed by VolumeDeviceClass.
    /// </summary>
    public class Volume
    {
        public Volume(DriveInfo drive)
        {
            Disks = new List<DriveInfo> { drive };
            LogicalDrive = drive.Name.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>
        /// Every volume listed here is a removable drive, taken to be on USB.
        /// </summary>
        public bool IsUsb
        {
            get { return true; }
        }

        public List<DriveInfo> Disks { get; private set; }

        /// <summary>
        /// The drive's name without its trailing separator, "E:" for "E:\".
        /// </summary>
        public string LogicalDrive { get; private set; }

        /// <summary>
        /// Nothing can be ejected here: does nothing and returns null, the value for no error.
        /// </summary>
        public string Eject(bool allowUI)
        {
            return null;
        }
    }
}
