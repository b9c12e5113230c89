// Stand-in for UsbEject.Library's VolumeDeviceClass, which is not available here. The real class
// enumerates volumes through Windows' device APIs; this one lists the machine's ready removable
// drives (System.IO.DriveInfo), one Volume each.
using System.Collections.Generic;
using System.IO;

namespace UsbEject.Library
{
    /// <summary>
    /// The volumes of this machine's ready removable drives.
    /// </summary>
    public class VolumeDeviceClass
    {
        public List<Volume> Devices { get; private set; }

        public VolumeDeviceClass()
        {
            Devices = new List<Volume>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady && drive.DriveType == DriveType.Removable)
                {
                    Devices.Add(new Volume(drive));
                }
            }
        }
    }
}
