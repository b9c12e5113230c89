/*
 * Holds one playlist read from the library: identifiers and flags set by the XML parser, the
 * derived track count and total size in megabytes, and its list of tracks. The constructor's
 * defaults matter: Media "Playlist" is what the visibility check accepts when the playlist has no
 * media flag.
 */
using System.Collections.Generic;

namespace AFTransfer
{
    public class xPlaylist
    {
        public int ID { get; set; }
        public int TrackCount { get; set; }
        public double TotalSize { get; set; }
        public string PersistentID { get; set; }
        public string Name { get; set; }
        public string Media { get; set; }
        public bool Master { get; set; }
        public bool AllItem { get; set; }
        public bool Visible { get; set; }         // 表示対象か否か
        public bool Valid { get; set; }           // デフォルトでfalse
        public bool SmartPlaylist { get; set; }

        public List<xTrack> Tracks;

        public xPlaylist()
        {
            ID = -1;
            PersistentID = "-1";
            Name = "";
            Media = "Playlist";   // Playlist or Smart Playlist or 130映像以外のメディアタイプ
            Master = false;       // Primary playlist
            AllItem = true;       // ALL ITEMS
            Visible = true;       // 非表示フィールドか否か
            Valid = false;        // 初期値
            SmartPlaylist = false;
            Tracks = new List<xTrack>();
        }
    }
}
