/*
 * Loads a device capability XML document into public fields. Each section found under every device
 * element is copied into the matching field, and each audio format becomes an xMediaFormat in
 * AvailableFormatList. All reading happens in ReadXMLFile, which the file-name constructor calls.
 * A failure while parsing ends the read and keeps whatever was already assigned; it is reported
 * only by a false return value.
 */
using System;
using System.Collections.Generic;


using System.IO;
using System.Xml.Linq;

namespace AFTransfer
{
	/// <summary>
	/// デバイスの機能が書かれたXMLファイルを扱うクラス。
	/// AFT用にカスタマイズすれば使える
	/// </summary>
	public class CapabilityXMLClass
	{
		// 要素構造体
		public IdentificationStruct Identification;
		public StorageStruct Storage;
		public DisplayStruct Display;
		public AudioPlayListStruct AudioPlayList;
		public FileSystemStruct FileSystem;
		public LyricsStruct Lyrics;
		/// <summary>
		/// Created empty by both constructors so it is not null before a read. ReadXMLFile clears
		/// it only just before the audio section, so it keeps its previous contents if parsing
		/// fails earlier.
		/// </summary>
		public List<xMediaFormat> AvailableFormatList;

		public bool MarlinDRM = false;
		public bool SenseMe = false;
		public bool KashiPita = false;
		
		// ***コンストラクタ
		public CapabilityXMLClass()
		{
			AvailableFormatList = new List<xMediaFormat>();
		}
		
		// ファイルから読み込み
		public CapabilityXMLClass(string filename)
		{
			AvailableFormatList = new List<xMediaFormat>();
			// The bool result is dropped here, so callers of this constructor can tell a failed
			// parse only by inspecting the fields.
			ReadXMLFile(filename);
		}
		
		// ***メソッド***************
		// XMLファイルの解析
		public bool ReadXMLFile(string filename)
		{
			bool flgRet = true;
			try {
				if(!File.Exists(filename)){
					// Thrown only to reach the catch below, which turns a missing file into a
					// false return like any other error.
					throw new Exception("ファイルが存在しません");
				}
				// Every device element under the root is walked. When there are several devices or
				// repeated sections, each loop writes to the same fields, so the last one read
				// wins.
				var devices = XDocument.Load(filename).Element("devices").Elements("device");
				//#################################################
				// identification
				foreach (var elemData in devices.Elements("identification")) {
					XElement modelElem = elemData.Element("model");
					XElement marketingnameElem = elemData.Element("marketingname");
					XElement vendorElem = elemData.Element("vendor");
					XElement firmwareElem = elemData.Element("firmwareversion");

					// A missing child element leaves its variable null, and .Value then throws,
					// which sends the whole read into the catch block.
					this.Identification.Model = modelElem.Value;
					this.Identification.Marketingname = marketingnameElem.Value;
					this.Identification.Vendor = vendorElem.Value;
					this.Identification.Firmwareversion = firmwareElem.Value;
				}

				foreach (var elemData in devices.Elements("storage")) {
					XElement typeElem = elemData.Element("type");
					XElement emsElem = elemData.Element("exclusive-multi-storage");
					XElement fusElem = elemData.Element("fw-update-supported");
					XElement mfElem = elemData.Element("max-full");
					
					this.Storage.Type = typeElem.Value;
					this.Storage.ExclusiveMultiStorage = emsElem.Value;
					// bool.Parse accepts only true or false, in any letter case; int.Parse fails
					// on empty or non-numeric text. For example, an empty max-full ends the read
					// here, and display, formats and later sections are not touched.
					this.Storage.FwUpdateSupported = bool.Parse(fusElem.Value);
					this.Storage.MaxFull = int.Parse(mfElem.Value);
				}

				foreach (var elemData in devices.Elements("display")) {
					XElement widthElem = elemData.Element("width");
					XElement heightElem = elemData.Element("height");
					XAttribute unitAtt = widthElem.Attribute("unit");
					this.Display.Width = int.Parse(widthElem.Value);
					this.Display.Height = int.Parse(heightElem.Value);
					// The unit is taken from the width element's attribute only; the height
					// element's attributes are not read.
					this.Display.Unit = unitAtt.Value;
				}
				
				foreach (var elemData in devices.Elements("audio-playlist")) {
					XElement formatElem = elemData.Element("format");
					XAttribute idAtt = formatElem.Attribute("id");
					XElement formatExtensionElem = formatElem.Element("extension");
					this.AudioPlayList.Extension = formatExtensionElem.Value;
					this.AudioPlayList.Format = idAtt.Value;
				}
				
				foreach (var elemData in devices.Elements("filesystem")) {
					XElement pathElem = elemData.Element("path");
					XElement pathVideoElem = pathElem.Element("video");
					XElement pathSoundElem = pathElem.Element("sound");
					XElement pathLearningElem = pathElem.Element("learning");
					// Only the first source child of soundsources is read.
					XElement pathSoundSourcesElem = pathElem.Element("soundsources").Element("source");
					this.FileSystem.VideoPath = pathVideoElem.Value;
					this.FileSystem.SoundPath = pathSoundElem.Value;
					this.FileSystem.LearningPath = pathLearningElem.Value;
					this.FileSystem.SoundSourcesPath = pathSoundSourcesElem.Value;
				}
				
				foreach (var elemData in devices.Elements("lyrics")) {
					XElement formatElem = elemData.Element("format");
					XAttribute idAtt = formatElem.Attribute("id");
					XElement formatExtensionElem = formatElem.Element("extension");
					this.Lyrics.Extension = formatExtensionElem.Value;
					this.Lyrics.Format = idAtt.Value;
				}
				
				foreach (var elemData in devices.Elements("drm")) {
					XElement marlinElem = elemData.Element("marlin");
					this.MarlinDRM = bool.Parse(marlinElem.Value);
				}
				// Element names are matched case-sensitively, so these sections count only when
				// spelled exactly like this. Their flags come from the available attribute rather
				// than from element text.
				foreach (var elemData in devices.Elements("SensMe")) {
					XAttribute senseMeAvailableAtt = elemData.Attribute("available");
					this.SenseMe = bool.Parse(senseMeAvailableAtt.Value);
				}
				foreach (var elemData in devices.Elements("Kashipita")) {
					XAttribute kashiPitaAvailableAtt = elemData.Attribute("available");
					this.KashiPita = bool.Parse(kashiPitaAvailableAtt.Value);
				}
				
				//######################################################
				//######################################################
				this.AvailableFormatList.Clear();
				// ***メディアフォーマットの取得****
				string format_id = "";
				string format_extension = "";
				string format_samplerate = "";
				string format_bitspersample = "";
				foreach (var elemData in devices.Elements("audio")) {
					// Each format element inside each audio element yields one entry, in document
					// order.
					foreach (XElement formatElement in elemData.Elements("format")) {
						// 取得項目は属性idが必ずあり、拡張子が必ずある
						format_id = formatElement.Attribute("id").Value;
						format_extension = formatElement.Element("extension").Value;
						// These are reset for every format so an optional value from the previous
						// entry does not carry over. For example, a format with only id and
						// extension gives SampleRate and BitsPerSample of "".
						format_samplerate = "";
						format_bitspersample = "";
						// サンプルレートとビットレートは、XML属性はオプションらしい。
						XElement sampleRateElem = formatElement.Element("sample-rate");
						if(sampleRateElem != null){
							format_samplerate = sampleRateElem.Value;
						}
						XElement bitsPerSampleElem = formatElement.Element("bits-per-sample");
						if(bitsPerSampleElem != null){
							format_bitspersample = bitsPerSampleElem.Value;
						}
						
						xMediaFormat tmpformat = new xMediaFormat(format_id, format_extension, format_samplerate, format_bitspersample);
						this.AvailableFormatList.Add(tmpformat);
					}
				}
			} catch(System.Exception) {
				// XMLファイルの解析時にエラーが出ても、
				// 機能バイパスはしない
				flgRet = false;
			}
			// The result is true only when no exception was raised anywhere in the parse.
			return flgRet;
		}
	}
	
	/// <summary>
	/// AFT機能XMLファイルに記載されているサポートフォーマットを
	/// 限定期に表現したクラス。
	/// AFTで必要なものだけ
	/// </summary>
	public class xMediaFormat
	{
		/// <summary>
		/// All four values are kept as the raw text from the XML; no numeric conversion is done.
		/// </summary>
		public string ID;
		public string Extension;
		public string SampleRate;
		public string BitsPerSample;
		
		/// <summary>
		/// The default constructor gives empty strings rather than nulls.
		/// </summary>
		public xMediaFormat()
		{
			this.ID = "";
			this.Extension = "";
			this.SampleRate = "";
			this.BitsPerSample = "";
		}
		public xMediaFormat(string id, string ext, string rate, string bit)
		{
			this.ID = id;
			this.Extension = ext;
			this.SampleRate = rate;
			this.BitsPerSample = bit;
		}
	}
}
