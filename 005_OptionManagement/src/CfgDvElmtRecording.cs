/*
 * Exposes recording settings stored under /Element as uint properties, and pairs each setting with
 * a transferValue attribute on the same element. Getters go through getUintValue and setters write
 * the number's decimal text through setValue, both inherited from CfgDvElement. The XML document
 * given to the constructor is therefore the only state. GetApplyItems gives the base class
 * property names paired with group names, and ApplyMerge defers to the base.
 */
namespace OptionManagement {
	using System.Xml;
	using System.Collections;

	/// <summary>
	/// 設定値：レコーディングパラメータ
	/// </summary>
	public class CfgDvElmtRecording:CfgDvElement {
		#region xml path
		private const string strDSSRecordingModeXPath = "/Element/DSSRecordingMode";
		private const string strWMARecordingModeXPath = "/Element/WMARecordingMode";
		private const string strMicrophoneSensitivityXPath = "/Element/MicrophoneSensitivity";
		private const string strLowCutFilterXPath = "/Element/LowCutFilter";
		private const string strVCVAModeXPath = "/Element/VCVAMode";
		/// <summary>
		/// uiGunMic and uiGunMicTransferValue read and write the ZoomMic element; none of these
		/// paths names a GunMic element.
		/// </summary>
		private const string strGunMicXPath = "/Element/ZoomMic";

		private const string strDSSRecordingModeTransferValueXPath = "/Element/DSSRecordingMode/@transferValue";
		private const string strWMARecordingModeTransferValueXPath = "/Element/WMARecordingMode/@transferValue";
		private const string strMicrophoneSensitivityTransferValueXPath = "/Element/MicrophoneSensitivity/@transferValue";
		private const string strLowCutFilterTransferValueXPath = "/Element/LowCutFilter/@transferValue";
		private const string strVCVAModeTransferValueXPath = "/Element/VCVAMode/@transferValue";
		private const string strGunMicTransferValueXPath = "/Element/ZoomMic/@transferValue";
		#endregion

		/// <summary>
		/// DSSレコーディング録音フォーマットの設定値を取得・設定します。
		/// </summary>
		public uint uiDSSRecordingMode {
			get {
				return this.getUintValue(strDSSRecordingModeXPath);
			}
			set {
				// The value is stored as its decimal text, so 3 becomes "3". Nothing here checks
				// the range before writing.
				this.setValue(strDSSRecordingModeXPath,value.ToString());
			}
		}
		/// <summary>
		/// Each TransferValue property is read and written independently of its setting, and
		/// keeping the pair consistent is left to the caller.
		/// </summary>
		public uint uiDSSRecordingModeTransferValue {
			get {
				return this.getUintValue(strDSSRecordingModeTransferValueXPath);
			}
			set {
				this.setValue(strDSSRecordingModeTransferValueXPath,value.ToString());
			}
		}
		/// <summary>
		/// Wave Archiveレコーディング録音フォーマットの設定値を取得・設定します。
		/// </summary>
		public uint uiWMARecordingMode {
			get {
				return this.getUintValue(strWMARecordingModeXPath);
			}
			set {
				this.setValue(strWMARecordingModeXPath,value.ToString());
			}
		}
		public uint uiWMARecordingModeTransferValue {
			get {
				return this.getUintValue(strWMARecordingModeTransferValueXPath);
			}
			set {
				this.setValue(strWMARecordingModeTransferValueXPath,value.ToString());
			}
		}
		/// <summary>
		/// マイク感度の設定値を取得・設定します。
		/// </summary>
		public uint uiMicrophoneSensitivity {
			get {
				return this.getUintValue(strMicrophoneSensitivityXPath);
			}
			set {
				this.setValue(strMicrophoneSensitivityXPath,value.ToString());
			}
		}
		public uint uiMicrophoneSensitivityTransferValue {
			get {
				return this.getUintValue(strMicrophoneSensitivityTransferValueXPath);
			}
			set {
				this.setValue(strMicrophoneSensitivityTransferValueXPath,value.ToString());
			}
		}
		/// <summary>
		/// ローカットフィルターの設定値を取得・設定します。
		/// </summary>
		public uint uiLowcutFilter {
			get {
				return this.getUintValue(strLowCutFilterXPath);
			}
			set {
				this.setValue(strLowCutFilterXPath,value.ToString());
			}
		}
		public uint uiLowcutFilterTransferValue {
			get {
				return this.getUintValue(strLowCutFilterTransferValueXPath);
			}
			set {
				this.setValue(strLowCutFilterTransferValueXPath,value.ToString());
			}
		}
		/// <summary>
		/// VCVAモードの設定値を取得・設定します。
		/// </summary>
		public uint uiVCVAMode {
			get {
				return this.getUintValue(strVCVAModeXPath);
			}
			set {
				this.setValue(strVCVAModeXPath,value.ToString());
			}
		}
		public uint uiVCVAModeTransferValue {
			get {
				return this.getUintValue(strVCVAModeTransferValueXPath);
			}
			set {
				this.setValue(strVCVAModeTransferValueXPath,value.ToString());
			}
		}
		/// <summary>
		/// GUNマイク使用時のパラメータ取得・設定します。
		/// </summary>
		public uint uiGunMic {
			get {
				return this.getUintValue(strGunMicXPath);
			}
			set {
				this.setValue(strGunMicXPath,value.ToString());
			}
		}
		public uint uiGunMicTransferValue {
			get {
				return this.getUintValue(strGunMicTransferValueXPath);
			}
			set {
				this.setValue(strGunMicTransferValueXPath,value.ToString());
			}
		}
		/// <summary>
		/// レコーディングパラメータのコンストラクタ
		/// </summary>
		/// <param name="xmlDoc"></param>
		public CfgDvElmtRecording(XmlDocument xmlDoc):base(xmlDoc){
		}

		protected override Hashtable GetApplyItems() {
			Hashtable htItems = new Hashtable();

			// Keys must match the property names exactly, and each key may appear only once, since
			// Hashtable.Add throws on a duplicate. Both members of each setting/transfer pair map
			// to the same group name.
			htItems.Add("uiDSSRecordingMode","grpRecordingFormat");
			htItems.Add("uiDSSRecordingModeTransferValue","grpRecordingFormat");
			htItems.Add("uiMicrophoneSensitivity","grpMicSensitivity");
			htItems.Add("uiMicrophoneSensitivityTransferValue","grpMicSensitivity");
			htItems.Add("uiVCVAMode","grpVCVAMode");
			htItems.Add("uiVCVAModeTransferValue","grpVCVAMode");

			// The WMA recording mode, low-cut filter and ZoomMic properties have no entry in this
			// table.
			return htItems;
		}

		/// <summary>
		/// Adds no checks of its own; the result is whatever CfgElementBase.ApplyMerge returns for
		/// the same source and key table.
		/// </summary>
		public override bool ApplyMerge(CfgElementBase oSrc,System.Collections.Hashtable masterKey) {
			//マージ可能かチェック
			return base.ApplyMerge(oSrc,masterKey);
		}
	}

}
