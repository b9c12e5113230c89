namespace AFTransfer
{
    /// <summary>
    /// Track details copied by ReadXML. Each flag stays false unless its key appears in the track
    /// entry.
    /// </summary>
    public class xTrack
    {
        public int TrackID { get; set; }
        /// <summary>
        /// Size in bytes. A value beyond int range makes Convert.ToInt32 throw, which fails the
        /// whole read.
        /// </summary>
        public int Size { get; set; }
        public int TotalTime { get; set; }
        public bool Protected { get; set; }           // indicates whether the track is DRM-protected.
        public bool Purchased { get; set; }           // indicates whether the track was originally purchased from the iTunes Store
        public bool Disabled { get; set; }            // indicates whether the track is checked.
        public bool Valid { get; set; }               // indicates whether the track is valid file which exists.

        public string Name { get; set; }
        public string Artist { get; set; }
        public string AlbumArtist { get; set; }
        public string Album { get; set; }
        public string Kind { get; set; }              // file type of the track.
        /// <summary>
        /// After ReadXML this holds a decoded Windows path, not the URL.
        /// </summary>
        public string Location { get; set; }          // URL for the track.

        public xTrack()
        {
            Protected = false;
            Purchased = false;
            Disabled = false;
            Valid = false;
        }
    }
}
