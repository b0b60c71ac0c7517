/*
 * Exposes the hands-free pedal settings under /Element/HandsFreeSetting as typed properties on top
 * of the CfgDvElement base, which receives the XmlDocument in the constructor. Most settings come
 * as a pair of properties: one for the element's own text and one for its transferValue attribute.
 * All reads and writes go through the base getUintValue, getValue and setValue helpers, with no
 * local state. GetApplyItems pairs property names with widget names and sends both members of each
 * pair to the same widget. ApplyMerge passes straight to the base implementation.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// Holds nothing besides XPath constants, so an instance is only a typed view over the document
	/// it was built with.
	/// </summary>
	public class CfgDvElmtAdmHandsFree : CfgDvElement
	{
		/// <summary>
		/// Set Operation.
		/// </summary>
		private const string strHandsFreeSetOperationXPath = "/Element/HandsFreeSetting/Operation";

		/// <summary>
		/// Set Push Mode.
		/// </summary>
		private const string strHandsFreeSetPushModeXPath = "/Element/HandsFreeSetting/PushMode";

		/// <summary>
		/// Set REWPedal.
		/// </summary>
		private const string strHandsFreeSetREWPedalXPath = "/Element/HandsFreeSetting/REWPedal";
		/// <summary>
		/// Set LISTENPedal.
		/// </summary>
		private const string strHandsFreeSetLISTENPedalXPath = "/Element/HandsFreeSetting/LISTENPedal";

		/// <summary>
		/// Set FFPedal.
		/// </summary>
		private const string strHandsFreeSetFFPedalXPath = "/Element/HandsFreeSetting/FFPedal";

		/// <summary>
		/// Set LEFTPedal.
		/// </summary>
		private const string strHandsFreeSetLEFTPedalXPath = "/Element/HandsFreeSetting/LEFTPedal";

		/// <summary>
		/// Set TOPPedal.
		/// </summary>
		private const string strHandsFreeSetTOPPedalXPath = "/Element/HandsFreeSetting/TOPPedal";

		/// <summary>
		/// Set RIGHTPedal.
		/// </summary>
		private const string strHandsFreeSetRIGHTPedalXPath = "/Element/HandsFreeSetting/RIGHTPedal";

		/// <summary>
		/// Set CENTERPedal.
		/// </summary>
		private const string strHandsFreeSetCENTERPedalXPath = "/Element/HandsFreeSetting/CENTERPedal";

		/// <summary>
		/// HandsFreeSettingGroup用XPATH.
		/// </summary>
		private const string strHandsFreeSettingGroupXPath = "/Element/HandsFreeSetting/@group";

		/// <summary>
		/// 使用者固定属性XPATH.
		/// </summary>
		private const string strHandsFreeSettingUserXPath = "/Element/HandsFreeSetting/@fixed";

		/// <summary>
		/// The Model element is stored and read as a uint number, not as text.
		/// </summary>
		private const string strHandsFreeSetModelXPath = "/Element/HandsFreeSetting/Model";

		/// <summary>
		/// The transferValue paths address an attribute on the same element as the matching
		/// setting. For example, Operation's text and its transferValue attribute live on one node
		/// and are changed independently.
		/// </summary>
		private const string strHandsFreeSetOperationTransferValueXPath = "/Element/HandsFreeSetting/Operation/@transferValue";

		private const string strHandsFreeSetPushModeTransferValueXPath = "/Element/HandsFreeSetting/PushMode/@transferValue";

		private const string strHandsFreeSetREWPedalTransferValueXPath = "/Element/HandsFreeSetting/REWPedal/@transferValue";

		private const string strHandsFreeSetLISTENPedalTransferValueXPath = "/Element/HandsFreeSetting/LISTENPedal/@transferValue";

		private const string strHandsFreeSetFFPedalTransferValueXPath = "/Element/HandsFreeSetting/FFPedal/@transferValue";

		private const string strHandsFreeSetLEFTPedalTransferValueXPath = "/Element/HandsFreeSetting/LEFTPedal/@transferValue";

		private const string strHandsFreeSetTOPPedalTransferValueXPath = "/Element/HandsFreeSetting/TOPPedal/@transferValue";

		private const string strHandsFreeSetRIGHTPedalTransferValueXPath = "/Element/HandsFreeSetting/RIGHTPedal/@transferValue";

		private const string strHandsFreeSetCENTERPedalTransferValueXPath = "/Element/HandsFreeSetting/CENTERPedal/@transferValue";

		private const string strHandsFreeSetModelTransferValueXPath = "/Element/HandsFreeSetting/Model/@transferValue";

		/// <summary>
		/// transferLock sits on HandsFreeSetting itself, alongside group and fixed, not on any
		/// single pedal element.
		/// </summary>
		private const string strHandsFreeSettingTransferLockXPath = "/Element/HandsFreeSetting/@transferLock";

		/// <summary>
		/// Keyを取得/設定します.
		/// </summary>
		public uint uiHandsFreeSetOperation
		{
			get
			{
				// Parsed to uint by the base helper; the setter writes the plain decimal ToString,
				// so a value of 2 round-trips as "2".
				return getUintValue(strHandsFreeSetOperationXPath);
			}

			set
			{
				// No range check limits which numbers can be stored; 0 is written as "0".
				setValue(strHandsFreeSetOperationXPath, value.ToString());
			}
		}

		/// <summary>
		/// Set Operation Transfer Value.
		/// </summary>
		public uint uiHandsFreeSetOperationTransferValue
		{
			get
			{
				// Reads the transferValue attribute of Operation rather than its text; both are
				// uint and stored as decimal strings.
				return getUintValue(strHandsFreeSetOperationTransferValueXPath);
			}

			set
			{
				setValue(strHandsFreeSetOperationTransferValueXPath, value.ToString());
			}
		}
		/// <summary>
		/// Key を取得/設定します.
		/// </summary>
		public uint uiHandsFreeSetPushMode
		{
			get
			{
				// PushMode is read as a uint like Operation; what each number means is not defined
				// in this class.
				return getUintValue(strHandsFreeSetPushModeXPath);
			}

			set
			{
				setValue(strHandsFreeSetPushModeXPath, value.ToString());
			}
		}

		/// <summary>
		/// Set Push Mode Transfer Value.
		/// </summary>
		public uint uiHandsFreeSetPushModeTransferValue
		{
			get
			{
				return getUintValue(strHandsFreeSetPushModeTransferValueXPath);
			}

			set
			{
				setValue(strHandsFreeSetPushModeTransferValueXPath, value.ToString());
			}
		}

		/// <summary>
		/// Key を取得/設定します.
		/// </summary>
		public uint uiHandsFreeSetREWPedal
		{
			get
			{
				// The pedal properties from here to CENTER follow one pattern: the plain property
				// holds the element text, the TransferValue property holds the transferValue
				// attribute, and each is stored with ToString.
				return getUintValue(strHandsFreeSetREWPedalXPath);
			}

			set
			{
				setValue(strHandsFreeSetREWPedalXPath, value.ToString());
			}
		}

		/// <summary>
		/// Set REW Transfer Value.
		/// </summary>
		public uint uiHandsFreeSetREWPedalTransferValue
		{
			get
			{
				return getUintValue(strHandsFreeSetREWPedalTransferValueXPath);
			}

			set
			{
				setValue(strHandsFreeSetREWPedalTransferValueXPath, value.ToString());
			}
		}

		/// <summary>
		/// Key を取得/設定します.
		/// </summary>
		public uint uiHandsFreeSetLISTENPedal
		{
			get
			{
				return getUintValue(strHandsFreeSetLISTENPedalXPath);
			}

			set
			{
				setValue(strHandsFreeSetLISTENPedalXPath, value.ToString());
			}
		}

		/// <summary>
		/// Set LISTEN Transfer Value.
		/// </summary>
		public uint uiHandsFreeSetLISTENPedalTransferValue
		{
			get
			{
				return getUintValue(strHandsFreeSetLISTENPedalTransferValueXPath);
			}

			set
			{
				setValue(strHandsFreeSetLISTENPedalTransferValueXPath, value.ToString());
			}
		}

		/// <summary>
		/// Key を取得/設定します.
		/// </summary>
		public uint uiHandsFreeSetFFPedal
		{
			get
			{
				return getUintValue(strHandsFreeSetFFPedalXPath);
			}

			set
			{
				setValue(strHandsFreeSetFFPedalXPath, value.ToString());
			}
		}

		/// <summary>
		/// Set FF Transfer Value.
		/// </summary>
		public uint uiHandsFreeSetFFPedalTransferValue
		{
			get
			{
				return getUintValue(strHandsFreeSetFFPedalTransferValueXPath);
			}

			set
			{
				setValue(strHandsFreeSetFFPedalTransferValueXPath, value.ToString());
			}
		}

		/// <summary>
		/// Key を取得/設定します.
		/// </summary>
		public uint uiHandsFreeSetLEFTPedal
		{
			get
			{
				return getUintValue(strHandsFreeSetLEFTPedalXPath);
			}

			set
			{
				setValue(strHandsFreeSetLEFTPedalXPath, value.ToString());
			}
		}

		/// <summary>
		/// Set LEFT Transfer Value.
		/// </summary>
		public uint uiHandsFreeSetLEFTPedalTransferValue
		{
			get
			{
				return getUintValue(strHandsFreeSetLEFTPedalTransferValueXPath);
			}

			set
			{
				setValue(strHandsFreeSetLEFTPedalTransferValueXPath, value.ToString());
			}
		}

		/// <summary>
		/// Key を取得/設定します.
		/// </summary>
		public uint uiHandsFreeSetTOPPedal
		{
			get
			{
				return getUintValue(strHandsFreeSetTOPPedalXPath);
			}

			set
			{
				setValue(strHandsFreeSetTOPPedalXPath, value.ToString());
			}
		}

		/// <summary>
		/// Set TOP Transfer Value.
		/// </summary>
		public uint uiHandsFreeSetTOPPedalTransferValue
		{
			get
			{
				return getUintValue(strHandsFreeSetTOPPedalTransferValueXPath);
			}

			set
			{
				setValue(strHandsFreeSetTOPPedalTransferValueXPath, value.ToString());
			}
		}

		/// <summary>
		/// Key を取得/設定します.
		/// </summary>
		public uint uiHandsFreeSetRIGHTPedal
		{
			get
			{
				return getUintValue(strHandsFreeSetRIGHTPedalXPath);
			}

			set
			{
				setValue(strHandsFreeSetRIGHTPedalXPath, value.ToString());
			}
		}

		/// <summary>
		/// Set RIGHT Transfer Value.
		/// </summary>
		public uint uiHandsFreeSetRIGHTPedalTransferValue
		{
			get
			{
				return getUintValue(strHandsFreeSetRIGHTPedalTransferValueXPath);
			}

			set
			{
				setValue(strHandsFreeSetRIGHTPedalTransferValueXPath, value.ToString());
			}
		}

		/// <summary>
		/// Key を取得/設定します.
		/// </summary>
		public uint uiHandsFreeSetCENTERPedal
		{
			get
			{
				return getUintValue(strHandsFreeSetCENTERPedalXPath);
			}

			set
			{
				setValue(strHandsFreeSetCENTERPedalXPath, value.ToString());
			}
		}

		/// <summary>
		/// Set CENTER Transfer Value.
		/// </summary>
		public uint uiHandsFreeSetCENTERPedalTransferValue
		{
			get
			{
				return getUintValue(strHandsFreeSetCENTERPedalTransferValueXPath);
			}

			set
			{
				setValue(strHandsFreeSetCENTERPedalTransferValueXPath, value.ToString());
			}
		}

		/// <summary>
		/// ハンズフリー設定が管理者固定かどうかの属性値を取得/設定します.
		/// </summary>
		public string strHandsFreeSettingGroup
		{
			get
			{
				// Returned as the raw attribute string with no conversion to bool or number, so
				// callers compare the text themselves.
				return getValue(strHandsFreeSettingGroupXPath);
			}

			set
			{
				// Stored as given, without checking its content.
				setValue(strHandsFreeSettingGroupXPath, value);
			}
		}

		/// <summary>
		/// 使用者固定属性を取得/設定します.
		/// </summary>
		public string strHandsFreeSettingUser
		{
			get
			{
				return getValue(strHandsFreeSettingUserXPath);
			}

			set
			{
				setValue(strHandsFreeSettingUserXPath, value);
			}
		}

		/// <summary>
		/// HandsFreeSetting Transfer Setting. (1 : Lock)
		/// </summary>
		public uint uiHandsFreeSettingTransferLock
		{
			get
			{
				// Per the summary, 1 means locked; the getter only returns the stored number and
				// applies no lock logic itself.
				return getUintValue(strHandsFreeSettingTransferLockXPath);
			}

			set
			{
				// Any uint is accepted, not only 0 or 1, and its decimal text is written to the
				// HandsFreeSetting attribute.
				setValue(strHandsFreeSettingTransferLockXPath, value.ToString());
			}
		}

		/// <summary>
		/// Set Device Name.
		/// </summary>
		public uint uiHandsFreeSetModel
		{
			get
			{
				return getUintValue(strHandsFreeSetModelXPath);
			}

			set
			{
				// Stored as decimal text like every other uint property here, and read back
				// through getUintValue.
				setValue(strHandsFreeSetModelXPath, value.ToString());
			}
		}

		/// <summary>
		/// Set Device Name Transfer Value.
		/// </summary>
		public uint uiHandsFreeSetModelTransferValue
		{
			get
			{
				return getUintValue(strHandsFreeSetModelTransferValueXPath);
			}

			set
			{
				setValue(strHandsFreeSetModelTransferValueXPath, value.ToString());
			}
		}

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="xmlDoc">XmlDocument クラスのオブジェクト.</param>
		public CfgDvElmtAdmHandsFree(XmlDocument xmlDoc)
			: base(xmlDoc)
		{
		}

		/// <summary>
		/// 適用する対象となるパラメータとWidget Nameのテーブルを取得します.
		/// </summary>
		/// <returns>テーブル　Hashtable</returns>
		/// <remarks>
		/// 適用対象となるパラメータのキーと、Widget名を対応づけたHashtableクラスを作成します。
		/// Hashtable(Key, Value) = {パラメータ名, Widget名}
		/// </remarks>
		protected override Hashtable GetApplyItems()
		{
			// A new table is built on every call, so a caller may change the returned table
			// without affecting later calls.
			Hashtable table = new Hashtable();
			// Each setting and its transfer value are added as two keys that share one widget
			// name; e.g. both Operation keys map to grpSelect. The keys must spell the property
			// names exactly as declared in this class.
			table.Add("uiHandsFreeSetOperation", "grpSelect");
			table.Add("uiHandsFreeSetOperationTransferValue", "grpSelect");
			table.Add("uiHandsFreeSetPushMode", "cboPedalOperation");
			table.Add("uiHandsFreeSetPushModeTransferValue", "cboPedalOperation");
			table.Add("uiHandsFreeSetModel", "cboDeviceName");
			table.Add("uiHandsFreeSetModelTransferValue", "cboDeviceName");
			// Each pedal gets its own combo box, e.g. both FF keys map to cboFFPedal.
			table.Add("uiHandsFreeSetFFPedal", "cboFFPedal");
			table.Add("uiHandsFreeSetFFPedalTransferValue", "cboFFPedal");
			table.Add("uiHandsFreeSetREWPedal", "cboREWPedal");
			table.Add("uiHandsFreeSetREWPedalTransferValue", "cboREWPedal");
			table.Add("uiHandsFreeSetLISTENPedal", "cboLISTENPedal");
			table.Add("uiHandsFreeSetLISTENPedalTransferValue", "cboLISTENPedal");
			table.Add("uiHandsFreeSetLEFTPedal", "cboLEFTPedal");
			table.Add("uiHandsFreeSetLEFTPedalTransferValue", "cboLEFTPedal");
			table.Add("uiHandsFreeSetTOPPedal", "cboTOPPedal");
			table.Add("uiHandsFreeSetTOPPedalTransferValue", "cboTOPPedal");
			table.Add("uiHandsFreeSetRIGHTPedal", "cboRIGHTPedal");
			table.Add("uiHandsFreeSetRIGHTPedalTransferValue", "cboRIGHTPedal");
			table.Add("uiHandsFreeSetCENTERPedal", "cboCENTERPedal");
			table.Add("uiHandsFreeSetCENTERPedalTransferValue", "cboCENTERPedal");
			// Two different properties, the group attribute and transferLock, share the
			// chkHandsFreeSettingLock widget, while the fixed attribute has no entry at all.
			table.Add("strHandsFreeSettingGroup", "chkHandsFreeSettingLock");
			table.Add("uiHandsFreeSettingTransferLock", "chkHandsFreeSettingLock");
			// The table holds 22 entries. Hashtable.Add throws on a repeated key, so a duplicate
			// property name added above would throw before this return.
			return table;
		}

		/// <summary>
		/// マージ先インスタンスの各値を、自インスタンスの各値を元にマージします。
		/// </summary>
		/// <param name="oSrc">マージ元</param>
		/// <param name="masterKey">マスタ情報Keyテーブル</param>
		/// <returns>True:成功, False:失敗</returns>
		public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
		{
			// Adds nothing to the base merge: oSrc and masterKey pass through unchanged and the
			// base result is returned as is.
			return base.ApplyMerge(oSrc, masterKey);
		}
	}
}
