/*
 * Reads and writes the send/receive options under /SendReceive: the send interval, the receive
 * interval and the ManagementFile transmission format. Each section carries a group attribute and
 * a fixed attribute, exposed as string properties, plus uint values held as element text. All
 * state lives in the XmlDocument given to the constructor and is reached through getValue,
 * getUintValue and setValue from CfgElementBase. GetApplyItems pairs property names with control
 * names, and ApplyMerge defers to the base class.
 */
namespace OptionManagement {
	using System.Xml;
	using System.Collections;

	/// <summary>
	/// 受訓送信オプション
	/// </summary>
	public class CfgMfSendReceive:CfgElementBase {
		#region xml path
		private const string strSendIntervalGroupXPath = "/SendReceive/SendInterval/@group";
		/// <summary>
		/// Properties named User map to the fixed attribute, not to an attribute called user; the
		/// same holds for the receive and transmission sections.
		/// </summary>
		private const string strSendIntervalUserXPath = "/SendReceive/SendInterval/@fixed";
		private const string strSendIntervalAutomaticallySendXPath = "/SendReceive/SendInterval/AutomaticallySend";
		private const string strSendIntervalSendFunctionXPath = "/SendReceive/SendInterval/SendFunction";
		private const string strSendIntervalIntervalXPath = "/SendReceive/SendInterval/Interval";

		private const string strReceiveIntervalGroupXPath = "/SendReceive/ReceiveInterval/@group";
		private const string strReceiveIntervalUserXPath = "/SendReceive/ReceiveInterval/@fixed";
		private const string strReceiveIntervalAutomaticallyReceiveXPath = "/SendReceive/ReceiveInterval/AutomaticallyReceive";
		/// <summary>
		/// The receive section has no SendFunction counterpart; it stores only the automatic flag
		/// and the interval.
		/// </summary>
		private const string strReceiveIntervalIntervalXPath = "/SendReceive/ReceiveInterval/Interval";

		private const string strTransmissionFormatGroupXPath = "/SendReceive/ManagementFile/@group";
		private const string strTransmissionFormatUserXPath = "/SendReceive/ManagementFile/@fixed";
		private const string strTransmissionFormatValueXPath = "/SendReceive/ManagementFile/Value";
		#endregion

		/// <summary>
		/// 送信グループ Groupの設定値を取得・設定します。
		/// </summary>
		public string strSendIntervalGroup {
			get { return this.getValue(strSendIntervalGroupXPath);}
			set {      this.setValue(strSendIntervalGroupXPath, value);}
		}

		/// <summary>
		/// 送信グループ Userの設定値を取得・設定します。
		/// </summary>
		public string strSendIntervalUser {
			get { return this.getValue(strSendIntervalUserXPath);}
			set {      this.setValue(strSendIntervalUserXPath, value);}
		}

		/// <summary>
		/// 送信自動送信の設定値を取得・設定します。
		/// </summary>
		public uint uiSendIntervalAutomaticallySend {
			get {
				uint ui;
				// Unlike the other uint getters, this one parses the raw text itself. Text that
				// does not parse as uint, such as "yes" or "", yields int.MaxValue (2147483647),
				// while "1" yields 1.
				if(!uint.TryParse(this.getValue(strSendIntervalAutomaticallySendXPath),out ui)){
					ui = int.MaxValue;
				}
				return ui;
			}
			// The value is written back as decimal text, so reading int.MaxValue and saving it
			// stores "2147483647".
			set {      this.setValue(strSendIntervalAutomaticallySendXPath, value.ToString());}
		}

		/// <summary>
		/// 送信送信機能の設定値を取得・設定します。
		/// </summary>
		public uint uiSendIntervalSendFunction {
			get { return this.getUintValue(strSendIntervalSendFunctionXPath);}
			set {      this.setValue(strSendIntervalSendFunctionXPath, value.ToString());}
		}

		/// <summary>
		/// 送信送信インターバルの設定値を取得・設定します。
		/// </summary>
		public uint uiSendIntervalInterval {
			get { return this.getUintValue(strSendIntervalIntervalXPath);}
			set {      this.setValue(strSendIntervalIntervalXPath, value.ToString());}
		}

		/// <summary>
		/// 受信グループ Group の設定値を取得・設定します。
		/// </summary>
		public string strReceiveIntervalGroup {
			get { return this.getValue(strReceiveIntervalGroupXPath);}
			set {      this.setValue(strReceiveIntervalGroupXPath, value);}
		}

		/// <summary>
		/// 受信グループ User の設定値を取得・設定します。
		/// </summary>
		public string strReceiveIntervalUser {
			get { return this.getValue(strReceiveIntervalUserXPath);}
			set {      this.setValue(strReceiveIntervalUserXPath, value);}
		}

		/// <summary>
		/// 受信自動受信設定値を取得・設定します。
		/// </summary>
		public uint uiReceiveIntervalAutomaticallyReceive {
			get { return this.getUintValue(strReceiveIntervalAutomaticallyReceiveXPath);}
			set {      this.setValue(strReceiveIntervalAutomaticallyReceiveXPath, value.ToString());}
		}

		/// <summary>
		/// 受信インターバルの設定値を取得・設定します。
		/// </summary>
		public uint uiReceiveIntervalInterval {
			get { return this.getUintValue(strReceiveIntervalIntervalXPath);}
			set {      this.setValue(strReceiveIntervalIntervalXPath, value.ToString());}
		}

		/// <summary>
		/// 送受信転送フォーマット Group の設定値を取得・設定します。
		/// </summary>
		public string strTransmissionFormatGroup {
			get { return this.getValue(strTransmissionFormatGroupXPath);}
			set {      this.setValue(strTransmissionFormatGroupXPath, value);}
		}

		/// <summary>
		/// 送受信転送フォーマット User の設定値を取得・設定します。
		/// </summary>
		public string strTransmissionFormatUser {
			get { return this.getValue(strTransmissionFormatUserXPath);}
			set {      this.setValue(strTransmissionFormatUserXPath, value);}
		}

		/// <summary>
		/// 送受信転送フォーマットの設定値を取得・設定します。
		/// </summary>
		public uint uiTransmissionFormatValue {
			get { return this.getUintValue(strTransmissionFormatValueXPath);}
			set {      this.setValue(strTransmissionFormatValueXPath, value.ToString());}
		}
		/// <summary>
		/// 受信送信オプションのコンストラクタ
		/// </summary>
		/// <param name="xmlDoc"></param>
		public CfgMfSendReceive(XmlDocument xmlDoc):base(xmlDoc){
		}

		/// <summary>
		/// 適用候補項目の取得
		/// </summary>
		/// <returns></returns>
		protected override Hashtable GetApplyItems() {
			// Each key must be a property name spelled exactly as declared and may be added only
			// once, since Hashtable.Add throws on duplicates.
			Hashtable items = new Hashtable();

			items.Add("uiSendIntervalAutomaticallySend","_chkAutomaticallySend");
			items.Add("uiSendIntervalSendFunction","_grpSendInterval");
			items.Add("uiSendIntervalInterval","_updwnSendMinutes");
			// Only the Group properties appear here, paired with the _chkLock names. None of the
			// User properties, which map to the fixed attributes, are listed.
			items.Add("strSendIntervalGroup","_chkLockSendInt");

			items.Add("uiReceiveIntervalAutomaticallyReceive","_chkAutomaticallyReceive");
			items.Add("uiReceiveIntervalInterval","_updwnReceiveMinutes");
			items.Add("strReceiveIntervalGroup","_chkLockReceiveInt");

			// The transmission format value and its group complete the table, which has nine
			// entries in all.
			items.Add("uiTransmissionFormatValue","_grpTransmission");
			items.Add("strTransmissionFormatGroup","_chkLockTransmission");

			return items;
		}

		/// <summary>
		/// マージ
		/// </summary>
		/// <param name="oSrc"></param>
		/// <param name="masterKey"></param>
		/// <returns></returns>
		public override bool ApplyMerge(CfgElementBase oSrc,System.Collections.Hashtable masterKey) {
			//マージ可能かチェック
			return base.ApplyMerge(oSrc,masterKey);
		}
	}
}
