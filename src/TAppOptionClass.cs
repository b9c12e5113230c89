/*
 * Holds the application settings in public fields and saves or restores them as an XML file. Write
 * emits a root element holding a software-information block, an options block and a block of
 * previously checked playlists. Read streams through the file and picks out elements by local
 * name, so it does not depend on the nesting Write produces. Both methods swallow exceptions
 * raised while processing, so a partial write or read is not reported to the caller.
 */
using System;
using System.Text;

using System.Collections.Generic;

using System.Xml;

namespace AFTransfer
{
	/// <summary>
	/// このアプリケーションの設定を扱うクラス
	/// 一応誤操作対策としてclass化。構造体でもよかったかな？
	/// </summary>
	public class TAppOptionClass
	{
		/// <summary>
		/// iTunes XMLファイルの絶対パス
		/// 実際はファイル名だけで十分だけど、一応全部のパス
		/// </summary>
		public string libraryXMLPath;

		/// <summary>
		/// オーディオデバイスのパス
		/// ユーザーがダイアログで指定する
		/// </summary>
		public string audioDevicePath;
		
		/// <summary>
		/// オーディオデバイスのボリュームラベル
		/// 同期の時に使う。
		/// </summary>
		public string audioDeviceVolumeLabel;
		
		/// <summary>
		/// チェックマークで同期か、プレイリストで同期か
		/// </summary>
		public bool flgSyncCheckmark = false;
		
		/// <summary>
		/// 保護された楽曲を同期するかどうか
		/// </summary>
		public bool flgProtectedAudio = false;
		
		/// <summary>
		/// プレイリストもコピーするかどうか
		/// </summary>
		public bool flgMakePlaylist = false;
		
		/// <summary>
		/// 古い楽曲は削除するかどうか
		/// </summary>
		public bool flgDeleteOldFile = false;
		
		/// <summary>
		/// ボリュームラベルを確認するかどうか
		/// </summary>
		public bool flgCheckVolumelabel;
		
		/// <summary>
		/// 選択したプレイリストを記憶するかどうか
		/// </summary>
		public bool flgMemoryCheckedPlaylists = false;
		
		/// <summary>
		/// 前回選択したプレイリスト
		/// </summary>
		public List<string> checkedList = null;
		
		/// <summary>
		/// アップデートを確認するかどうか
		/// </summary>
		public bool flgUpdateCheck = false;
		
		/// <summary>
		/// 記録された最終アップデート確認日
		/// </summary>
		public string lastUpdate;
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TAppOptionClass()
		{
			this.libraryXMLPath = "";
			this.audioDevicePath = "";
			// The volume label starts from a constant rather than empty, and volume-label checking
			// starts enabled, unlike the other flags.
			this.audioDeviceVolumeLabel = Constants.DEVICE_VOLUMELABEL;
			this.flgSyncCheckmark = false;
			this.flgProtectedAudio = false;
			this.flgMakePlaylist = false;
			this.flgDeleteOldFile = false;
			this.flgCheckVolumelabel = true;
			this.flgMemoryCheckedPlaylists = false;
			// Read appends to this list, so it must exist before Read is called; this constructor
			// guarantees that.
			this.checkedList = new List<string>();
		}
		
		/// <summary>
		/// コピーコンストラクタ
		/// 詳細オプション・ウィンドウを開くと、編集した情報が保存されるが、
		/// ウィンドウを閉じたときに、編集前に戻すのに使う
		/// </summary>
		/// <param name="op">コピー元</param>
		public TAppOptionClass(TAppOptionClass op)
		{
			this.libraryXMLPath = op.libraryXMLPath;
			this.audioDevicePath = op.audioDevicePath;
			this.audioDeviceVolumeLabel = op.audioDeviceVolumeLabel;
			this.flgSyncCheckmark = op.flgSyncCheckmark;
			this.flgProtectedAudio = op.flgProtectedAudio;
			this.flgMakePlaylist = op.flgMakePlaylist;
			this.flgDeleteOldFile = op.flgDeleteOldFile;
			this.flgCheckVolumelabel = op.flgCheckVolumelabel;
			this.flgMemoryCheckedPlaylists = op.flgMemoryCheckedPlaylists;
			// The list is assigned by reference, so both instances share one list, and a playlist
			// added or removed through either is seen by the other.
			this.checkedList = op.checkedList;
		}
		
		/// <summary>
		/// デストラクタ
		/// このクラスはもちろん参照型だからGCによって回収されますが、
		/// 一応書いておきましょう。
		/// </summary>
		~TAppOptionClass()
		{
		}
		
		/// <summary>
		/// 設定ファイルの書き込み
		/// </summary>
		/// <param name="FNAME">設定ファイルのパス</param>
		public void Write(string FNAME)
		{
			// The writer creates the file here, before the try, so an error opening it propagates
			// to the caller instead of being swallowed.
			XmlTextWriter writer = new XmlTextWriter(FNAME, Encoding.UTF8);
			writer.Formatting = Formatting.Indented;
			
			try{
				//宣言
				writer.WriteStartDocument(true);
				
				writer.WriteStartElement("アプリケーション設定");
				writer.WriteStartElement("ソフト情報");
				writer.WriteElementString("ソフト名", Constants.SOFT_NAME);
				writer.WriteElementString("バージョン", Constants.SOFT_VERSION);
				writer.WriteEndElement();
				writer.WriteStartElement("オプション");
				writer.WriteElementString("iTunes_Music_Library_Path", this.libraryXMLPath);
				writer.WriteElementString("Digital_Audio_Player_Path", this.audioDevicePath);
				writer.WriteElementString("Digital_Audio_Player_VolumeLabel", this.audioDeviceVolumeLabel);
				// bool.ToString writes True or False, which bool.Parse in Read accepts back.
				writer.WriteElementString("同期_チェックマーク", this.flgSyncCheckmark.ToString());
				writer.WriteElementString("同期_保護されたファイル", this.flgProtectedAudio.ToString());
				writer.WriteElementString("同期_プレイリスト", this.flgMakePlaylist.ToString());
				writer.WriteElementString("同期_削除", this.flgDeleteOldFile.ToString());
				writer.WriteElementString("同期_ボリュームラベル確認", this.flgCheckVolumelabel.ToString());
				writer.WriteElementString("履歴_保存", this.flgMemoryCheckedPlaylists.ToString());
				writer.WriteEndElement();
				
				writer.WriteStartElement("前回履歴");
				
				// One Checked_Playlist element is written per entry; an empty list writes an empty
				// history element.
				foreach (string tmpstr in this.checkedList) {
					writer.WriteElementString("Checked_Playlist", tmpstr);
				}
				writer.WriteEndElement();
				
				writer.WriteEndElement();
				writer.WriteEndDocument();
			} catch(Exception) {
			} finally{
				// Close runs even after an exception, so the file can be left holding a cut-off
				// document.
				writer.Close();
			}
		}
		
		/// <summary>
		/// 設定ファイルの読み込み
		/// </summary>
		/// <param name="FNAME">設定ファイルのパス</param>
		public void Read(string FNAME)
		{
			XmlTextReader reader = new XmlTextReader(FNAME);
			// Clearing the resolver stops the reader from fetching external resources, such as a
			// DTD that the file refers to.
			reader.XmlResolver = null;
			
			try{
				// Elements are matched by local name wherever they appear, so order and nesting do
				// not matter. A repeated option element overwrites the earlier value.
				while(reader.Read())
				{
					// 要素を検索
					if(reader.NodeType == XmlNodeType.Element)
					{
						if(reader.LocalName.Equals("iTunes_Music_Library_Path"))
						{
							// ReadString returns the element's text content, or an empty string
							// for an empty element.
							this.libraryXMLPath = reader.ReadString();
							
						}else if(reader.LocalName.Equals("Digital_Audio_Player_Path"))
						{
							this.audioDevicePath = reader.ReadString();
							
						}else if(reader.LocalName.Equals("Digital_Audio_Player_VolumeLabel"))
						{
							this.audioDeviceVolumeLabel = reader.ReadString();
							
						}else if(reader.LocalName.Equals("同期_チェックマーク"))
						{
							// Any text other than true or false throws here, and the catch below
							// ends the whole read, so options that come later in the file keep
							// their current values.
							this.flgSyncCheckmark = bool.Parse(reader.ReadString());
							
						}else if(reader.LocalName.Equals("同期_保護されたファイル"))
						{
							this.flgProtectedAudio = bool.Parse(reader.ReadString());
							
						}else if(reader.LocalName.Equals("同期_プレイリスト"))
						{
							this.flgMakePlaylist = bool.Parse(reader.ReadString());
							
						}else if(reader.LocalName.Equals("同期_削除"))
						{
							this.flgDeleteOldFile = bool.Parse(reader.ReadString());
							
						}else if(reader.LocalName.Equals("同期_ボリュームラベル確認"))
						{
							this.flgCheckVolumelabel = bool.Parse(reader.ReadString());
							
						}else if(reader.LocalName.Equals("履歴_保存"))
						{
							this.flgMemoryCheckedPlaylists = bool.Parse(reader.ReadString());
							
						}else if(reader.LocalName.Equals("Checked_Playlist"))
						{
							// Entries are appended without clearing first, so calling Read twice
							// on the same instance repeats the history. A null checkedList would
							// throw here and end the read.
							this.checkedList.Add( reader.ReadString() );
						}
					}
				}
			} catch(Exception) {
			} finally{
				reader.Close();
			}
		}
	}
}
