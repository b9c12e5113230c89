using System;

namespace UsbEject.Library
{
    /// <summary>
    /// Each value is a single bit that combines with bitwise OR, so test membership with &amp;
    /// rather than ==. Unknown is 0, so HasFlag(Unknown) is true for every value.
    /// </summary>
    [Flags]
    public enum DeviceCapabilities : int
    {
        /// <summary>
        /// Device capabilities are unknown.
        /// </summary>
        Unknown = 0x00,

        /// <summary>
        /// The device can be locked.
        /// </summary>
        LockSupported = 0x01,

        /// <summary>
        /// The device can be ejected.
        /// </summary>
        EjectSupported = 0x02,

        /// <summary>
        /// The device is removable.
        /// </summary>
        Removable = 0x04,

        /// <summary>
        /// The device is a docking device.
        /// </summary>
        DockDevice = 0x08,

        /// <summary>
        /// The device has a unique identifier.
        /// </summary>
        UniqueId = 0x10,

        SilentInstall = 0x20,

        /// <summary>
        /// The device can transmit data to and from the computer.
        /// </summary>
        RawDeviceOk = 0x40,

        /// <summary>
        /// Surprise removal is OK.
        /// </summary>
        SurpriseRemovalOk = 0x80,

        /// <summary>
        /// The device is disabled.
        /// </summary>
        HardwareDisabled = 0x100,

        /// <summary>
        /// The device is not permanently attached to the host controller.
        /// </summary>
        NonDynamic = 0x200,
    }
}
