/*
 * Loads a plist-style XML music library export and builds the list of playlists worth showing.
 * ReadXML first turns each playlist dict into an xPlaylist holding only track IDs and keeps those
 * that are visible and non-empty. It then looks up each track's own dict by ID to fill in names,
 * sizes and file paths. Any exception, including a missing file, ends the read with false and can
 * leave Playlists partly filled.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace AFTransfer
{
    public class MusicLibraryXMLClass
    {
        /// <summary>
        /// Each match is one playlist entry: a dict inside the array under the root dict.
        /// </summary>
        private const string XPATH_PLAYLIST = @"plist/dict/array/dict";
        /// <summary>
        /// The dict under the root whose key/dict pairs map a track ID to that track's details.
        /// </summary>
        private const string XPATH_TRACKS = "plist/dict/dict";

        /// <summary>
        /// ReadXML appends to this list without clearing it, so calling ReadXML twice on one
        /// instance keeps the first results too.
        /// </summary>
        public List<xPlaylist> Playlists = new List<xPlaylist>();

        public MusicLibraryXMLClass() { }

        /// <summary>
        /// The bool result of ReadXML is discarded here, so callers of this constructor see a
        /// failure only as an empty or partial Playlists.
        /// </summary>
        public MusicLibraryXMLClass(string path)
        {
            ReadXML(path);
        }

        ~MusicLibraryXMLClass() { }

        public bool ReadXML(string filename)
        {
            bool flag = true;
            try
            {
                // Thrown so that the catch below turns a missing file into a false result, like
                // any other failure.
                if (!File.Exists(filename))
                {
                    throw new Exception("ファイルが存在しません");
                }
                // XML読み込み
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, Load does not fetch external resources such as a DTD named in
                // the document header.
                xmldoc.XmlResolver = null;
                xmldoc.Load(filename);
                // Playlist要素を順に処理
                foreach (XmlNode node in xmldoc.SelectNodes(XPATH_PLAYLIST))
                {
                    // Playlist要素のOuterXMLをXElementに変換
                    var elmPlylist = XElement.Parse(node.OuterXml);
                    // 指定したPlaylist要素の処理
                    var tmp = ParsePlaylist(elmPlylist);

                    // ParsePlaylist has already decided Visible, and a playlist with no track IDs
                    // is dropped here.
                    if (tmp.Visible && tmp.Tracks.Count > 0)
                    {
                        this.Playlists.Add(tmp);
                    }
                }

                // 取得した曲データを表示可能なプレイリストに絞り込み
                for (int i = 0; i < Playlists.Count(); i++)
                {
                    for (int j = 0; j < Playlists[i].Tracks.Count(); j++)
                    {
                        int trackID = Playlists[i].Tracks[j].TrackID;
                        // Example: for ID 42 this selects the first dict after the key element
                        // whose text is 42, which is that track's details. If no key matches, dict
                        // is null and the OuterXml access below throws, ending the whole read with
                        // false.
                        string s = XPATH_TRACKS + string.Format(@"/key[self::node()='{0}']  /following::dict", trackID);

                        // Playlist要素からTrackIDをキーにしてdictを取得
                        XmlNode dict = xmldoc.SelectSingleNode(s);

                        // dictから曲データを取得しDictionaryに格納する
                        var dictTrack = ParseTrack(XElement.Parse(dict.OuterXml));

                        // Flag keys such as Purchased, Protected and Disabled are set from the
                        // key's presence alone, without reading the value. Keys not listed are
                        // ignored.
                        foreach (KeyValuePair<string, object> item in dictTrack)
                        {
                            string key = item.Key;
                            switch (key)
                            {
                                case "Track ID":
                                    // Convert.ToInt32 parses the text. Text that is not a number
                                    // in Int32 range throws and ends the read with false.
                                    Playlists[i].Tracks[j].TrackID = Convert.ToInt32(item.Value);
                                    break;
                                case "Size":
                                    Playlists[i].Tracks[j].Size = Convert.ToInt32(item.Value);
                                    break;
                                case "Total Time":
                                    Playlists[i].Tracks[j].TotalTime = Convert.ToInt32(item.Value);
                                    break;
                                case "Purchased":
                                    Playlists[i].Tracks[j].Purchased = true;
                                    break;
                                case "Protected":
                                    Playlists[i].Tracks[j].Protected = true;
                                    break;
                                case "Name":
                                    Playlists[i].Tracks[j].Name = Convert.ToString(item.Value);
                                    break;
                                case "Artist":
                                    Playlists[i].Tracks[j].Artist = Convert.ToString(item.Value);
                                    break;
                                case "Album Artist":
                                    Playlists[i].Tracks[j].AlbumArtist = Convert.ToString(item.Value);
                                    break;
                                case "Album":
                                    Playlists[i].Tracks[j].Album = Convert.ToString(item.Value);
                                    break;
                                case "Kind":
                                    Playlists[i].Tracks[j].Kind = Convert.ToString(item.Value);
                                    break;
                                case "Location":
                                    string s2 = Convert.ToString(item.Value);
                                    s2 = s2.Replace(@"file://localhost/", "");
                                    s2 = locationToOriginalPath(s2);
                                    Playlists[i].Tracks[j].Location = s2;
                                    break;
                                case "Disabled":
                                    Playlists[i].Tracks[j].Disabled = true;
                                    break;
                                case "Genre":
                                    break;
                            }
                        }
                        // These defaults are applied after the switch, so they fill in only when
                        // the track dict had no such key or an empty value.
                        if (string.IsNullOrEmpty(Playlists[i].Tracks[j].Artist))
                        {
                            Playlists[i].Tracks[j].Artist = @"不明なアーティスト";
                        }

                        if (string.IsNullOrEmpty(Playlists[i].Tracks[j].Album))
                        {
                            Playlists[i].Tracks[j].Album = @"不明なアルバム";
                        }
                        if (string.IsNullOrEmpty(Playlists[i].Tracks[j].AlbumArtist))
                        {
                            // This must come after the Artist default above, so an album artist
                            // left empty ends up with a non-empty name.
                            Playlists[i].Tracks[j].AlbumArtist = Playlists[i].Tracks[j].Artist;
                        }
                    }
                    // プレイリストに存在する曲の総数
                    Playlists[i].TrackCount = Playlists[i].Tracks.Count();
                    // プレイリストに存在する曲の合計サイズ
                    double s1 = 0.0;
                    foreach (xTrack item in Playlists[i].Tracks)
                    {
                        s1 += item.Size;
                    }
                    // Sizes are summed into a double and divided by 1024 twice. Example: 5,242,880
                    // bytes gives 5.0.
                    Playlists[i].TotalSize = s1 / 1024 / 1024;  // byte⇒MB
                }
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Walks the playlist dict's children as key/value pairs and sets fields by the value
        /// element's tag name. It then decides visibility from the Master flag and the media type.
        /// </summary>
        private xPlaylist ParsePlaylist(XElement elm)
        {
            var pl = new xPlaylist();
            // A non-dict element yields a default playlist with no tracks, which ReadXML then
            // drops.
            if (elm.Name.LocalName != "dict") { return pl; }

            // Playlistのdict要素内を処理
            var elmList = elm.Elements();
            int elmCount = elmList.Count();
            var iElm = elmList.GetEnumerator();
            // i steps by 2 because each pass consumes one key element and the value element after
            // it.
            for (int i = 0; i < elmCount; i = i + 2)
            {
                iElm.MoveNext(); string key = iElm.Current.Value;
                iElm.MoveNext(); string value = iElm.Current.Value;
                // The tag name of the value element is the plist type, for example string,
                // integer, true, array or data, and it selects the case below.
                string itemName = iElm.Current.Name.LocalName;

                switch (itemName)
                {
                    // Each dict in the items array holds a track reference, and its first integer
                    // child is read as the track ID. int.Parse throws on non-numeric text.
                    case "array":
                        // Playlistの構成曲数
                        var aryElm = iElm.Current.Elements("dict");

                        // TRACK IDの取得
                        var trackIds = aryElm.Select(tr => tr.Element("integer").Value);
                        foreach (string trackId in trackIds)
                        {
                            xTrack xt = new xTrack();
                            xt.TrackID = int.Parse(trackId);
                            pl.Tracks.Add(xt);
                        }
                        break;

                    case "string":
                        if (key == "Playlist Persistent ID")
                        { pl.PersistentID = value; }
                        else if (key == "Name")
                        { pl.Name = value; }
                        break;

                    case "integer":
                        if (key == "Playlist ID")
                        { pl.ID = int.Parse(value); }
                        break;

                    // A key with a true value that is not one of the three named flags becomes the
                    // media type. Example: "Music" true sets Media to "Music", and if several such
                    // keys appear, the last one wins.
                    case "true":
                        if (key == "Master") { pl.Master = true; }
                        else if (key == "All Items") { pl.AllItem = true; }
                        else if (key == "Visible") { pl.Visible = true; }
                        else { pl.Media = key; }
                        break;

                    case "data":
                        if (key == "Smart Info") { pl.SmartPlaylist = true; }
                        break;
                }
            }

            // Whatever Visible was set to above is replaced here. A master playlist is always
            // hidden, and any other playlist is shown only if CheckMediaType accepts its media.
            if (pl.Master)
            {
                pl.Visible = false;
            }
            else
            {
                pl.Visible = this.CheckMediaType(pl.Media);
            }

            return pl;
        }

        /// <summary>
        /// Returns true only for "Purchased Music" and "Playlist", and false for every other value,
        /// including ones not listed. A playlist with no media flag keeps the constructor default
        /// "Playlist" and so stays visible.
        /// </summary>
        private bool CheckMediaType(string media)
        {
            bool rslt = false;
            if (media == @"Music") { rslt = false; }
            else if (media == "Movies") { rslt = false; }                 // 根本的にMusic扱いにしないといけないので、visibleをfalseにする
            else if (media == "TV Shows") { rslt = false; }
            else if (media == "Podcast") { rslt = false; }
            else if (media == "iTunes U") { rslt = false; }
            else if (media == "Books") { rslt = false; }
            else if (media == "Purchased Music") { rslt = true; }
            else if (media == "Playlist") { rslt = true; }

            return rslt;
        }

        /// <summary>
        /// Maps each key's text to the text of the element after it. The indexer is used rather
        /// than Add, so a repeated key keeps its last value instead of throwing.
        /// </summary>
        private Dictionary<string, object> ParseTrack(XElement elm)
        {
            var ret = new Dictionary<string, object>();
            if (elm.Name.LocalName != "dict") { return ret; }

            var elmList = elm.Elements();
            int elmCount = elmList.Count();
            var iElm = elmList.GetEnumerator();
            for (int i = 0; i < elmCount; i = i + 2)
            {
                iElm.MoveNext(); string key = iElm.Current.Value;
                // For a <true/> element the value is the empty string, which is why ReadXML reads
                // flag keys by presence only.
                iElm.MoveNext(); object value = iElm.Current.Value;
                ret[key] = value;
            }
            return ret;
        }

        private string locationToOriginalPath(string location)
        {
            // UnescapeDataString keeps a '+' as it is: in a file URL it is part of the name.
            string s = Uri.UnescapeDataString(location).Replace('/', '\\');
            return s;
        }


    }
}
