/*
 * Plain data structs describe a device's identity, storage, display, folder layout, and playlist
 * and lyrics file formats, next to a static class of application-wide constants. The structs hold
 * only public fields and no logic, so an unset struct has null strings, false and zero.
 */
using System;

namespace AFTransfer
{
    public struct IdentificationStruct
        {
            public String Model;
            public String Marketingname;
            public String Vendor;
            public String Firmwareversion;
        }

    /// <summary>
    /// MaxFull is an Int32 and FwUpdateSupported a Boolean, while every other field here is a
    /// string.
    /// </summary>
    public struct StorageStruct
        {
            public String Type;
            public String ExclusiveMultiStorage;
            public Boolean FwUpdateSupported;
            public Int32 MaxFull;
        }

    public struct DisplayStruct
        {
            public Int32 Width;
            public Int32 Height;
            public String Unit;
        }

    public struct FileSystemStruct
        {
            public String VideoPath;
            public String SoundPath;
            public String SoundSourcesPath;
            public String LearningPath;
        }

    public struct AudioPlayListStruct
    {
        public String Format;
        public String Extension;
    }

    public struct LyricsStruct
    {
        public String Format;
        public String Extension;
    }

    /// <summary>
    /// 定数クラス
    /// </summary>
    static class Constants
    {
        // 音楽楽曲ツール
        //ここだけ変更すればよい
        public const string SOFT_NAME = "AFTransfer";
        /// <summary>
        /// Program joins SOFT_NAME and this version into the single-instance mutex name, so
        /// changing the version also changes which running copies block each other.
        /// </summary>
        public const string SOFT_VERSION = "2.1.0";
        public const string SOFT_CODE = "105";
        public const string SOFT_COPYRIGHT = "(C)garvovex, 2024";

        public const string URL_SERVER_PING = "app-support.example";

        public const string URL_SUPPORT = "https://app-support.example/support/";
        public const string URL_UPDATE = "http://app-support.example/support/app_notice.php";

        //ウォークマン（製品にセットされたボリュームラベル）
        public const string DEVICE_VOLUMELABEL = "WALKMAN";

    }
}
