/*
 * Exposes the security settings of one Element as typed properties over a PINcode node, an
 * Authentication node and a DataLossPrevention node. The Authentication and DataLossPrevention
 * nodes carry group, fixed and transferLock attributes, and their child value nodes are paired
 * with transferValue attributes. Every property reads or writes through the inherited getValue,
 * getUintValue and setValue, using absolute paths rooted at /Element. These paths match the
 * standalone per-element document that CfgDvDevice builds for type 106. GetApplyItems gives the
 * base class a table from property names to shared strings, and ApplyMerge leaves the merging
 * itself to the base implementation.
 */
using System.Xml;
using System.Collections;

namespace OptionManagement
{
    /// <summary>
    /// セキュリティ設定要素クラス
    /// </summary>
    public class CfgDvElmtAdmSecurity : CfgDvElement
    {
        #region 定数

        /// <summary>
        /// PINコード設定情報ノードのXPath
        /// </summary>
        private const string strPINcodeXPath = "/Element/PINcode";

        /// <summary>
        /// 認証グループノードのXPath
        /// </summary>
        private const string strAuthenticationGroupXPath = "/Element/Authentication/@group";

        /// <summary>
        /// 認証固定ノードのXPath
        /// </summary>
        private const string strAuthenticationUserXPath = "/Element/Authentication/@fixed";

        /// <summary>
        /// 認証モードノードのXPath
        /// </summary>
        private const string strAuthenticationPINcodeXPath = "/Element/Authentication/AuthenticationMode";

        /// <summary>
        /// 認証タイミングノードのXPath
        /// </summary>
        private const string strAuthenticationTimingXPath = "/Element/Authentication/AuthenticationTiming";

        /// <summary>
        /// 認証失敗回数ノードのXPath
        /// </summary>
        private const string strMistakeCountXPath = "/Element/Authentication/AuthenticationTryCount";

        /// <summary>
        /// UINモードノードのXPath
        /// </summary>
        private const string strUINUnlockXPath = "/Element/Authentication/UINMode";

        /// <summary>
        /// 認証要素転送ロックノードのXPath
        /// </summary>
        private const string strAuthenticationTransferLockXPath = "/Element/Authentication/@transferLock";

        /// <summary>
        /// PINコード設定情報転送値ノードのXPath
        /// </summary>
        private const string strAuthenticationPINcodeTransferValueXPath = "/Element/Authentication/AuthenticationMode/@transferValue";

        /// <summary>
        /// 認証タイミング転送値ノードのXPath
        /// </summary>
        private const string strAuthenticationTimingTransferValueXPath = "/Element/Authentication/AuthenticationTiming/@transferValue";

        /// <summary>
        /// 認証失敗回数転送値ノードのXPath
        /// </summary>
        private const string strMistakeCountTransferValueXPath = "/Element/Authentication/AuthenticationTryCount/@transferValue";

        /// <summary>
        /// UINモード転送値ノードのXPath
        /// </summary>
        private const string strUINUnlockTransferValueXPath = "/Element/Authentication/UINMode/@transferValue";
            
        /// <summary>
        /// DataLossPrevention設定情報ノードのXPath
        /// </summary>
        private const string DataLossPreventionXPath = "/Element/DataLossPrevention";

        /// <summary>
        /// DataLossPreventionグループノードのXPath
        /// </summary>
        private const string DataLossPreventionGroupXPath = "/Element/DataLossPrevention/@group";

        /// <summary>
        /// DataLossPrevention固定ノードのXPath
        /// </summary>
        private const string DataLossPreventionUserXPath = "/Element/DataLossPrevention/@fixed";

        /// <summary>
        /// DataLossPrevention要素転送ロックノードのXPath
        /// </summary>
        private const string DataLossPreventionTransferLockXPath = "/Element/DataLossPrevention/@transferLock";

        /// <summary>
        /// DlpReadOnlyModeノードのXPath
        /// </summary>
        private const string DlpReadOnlyModeXPath = "/Element/DataLossPrevention/ReadOnlyMode";

        /// <summary>
        /// DlpReadOnlyModeノードの転送値のXPath
        /// </summary>
        private const string DlpReadOnlyModeTransferValueXPath = "/Element/DataLossPrevention/ReadOnlyMode/@transferValue";
        #endregion

        #region property
        /// <summary>
        /// PINコード
        /// </summary>
        public string strPINcode {
            // Reads the text of the PINcode node; unlike most values here it has no transfer value
            // partner and no entry in GetApplyItems.
            get { return getValue(strPINcodeXPath); }
            set { setValue(strPINcodeXPath, value); }
        }

        /// <summary>
        /// 認証グループ
        /// </summary>
        public string strAuthenticationGroup {
            // Raw text of the group attribute on Authentication; GetApplyItems pairs it with the
            // transfer lock below.
            get { return getValue(strAuthenticationGroupXPath); }
            set { setValue(strAuthenticationGroupXPath, value); }
        }

        /// <summary>
        /// 認証固定
        /// </summary>
        public string strAuthenticationUser {
            // The fixed attribute is returned as text with no numeric conversion, and this
            // property is not listed in GetApplyItems.
            get { return getValue(strAuthenticationUserXPath); }
            set { setValue(strAuthenticationUserXPath, value); }
        }
        /// <summary>
        /// 認証要素転送ロック
        /// </summary>
        public uint uiAuthenticationTransferLock {
            // Numeric properties are written as their decimal ToString text, so 3 becomes "3", and
            // are read back through getUintValue; no range check is made here.
            get { return getUintValue(strAuthenticationTransferLockXPath); }
            set { setValue(strAuthenticationTransferLockXPath ,value.ToString()); }
        }

        /// <summary>
        /// PINコード設定情報
        /// </summary>
        public uint uiAuthenticationPINcode {
            // Backed by the AuthenticationMode node, while its transfer value partner below is the
            // transferValue attribute on that same node.
            get { return getUintValue(strAuthenticationPINcodeXPath); }
            set { setValue(strAuthenticationPINcodeXPath,value.ToString()); }
        }

        /// <summary>
        /// PINコード設定情報転送値
        /// </summary>
        public uint uiAuthenticationPINcodeTransferValue {
            get { return getUintValue(strAuthenticationPINcodeTransferValueXPath); }
            set { setValue(strAuthenticationPINcodeTransferValueXPath, value.ToString()); }
        }

        /// <summary>
        /// 認証タイミング
        /// </summary>
        public uint uiAuthenticationTiming {
            // Value of the AuthenticationTiming node; it is grouped with its transfer value under
            // one string in GetApplyItems.
            get { return getUintValue(strAuthenticationTimingXPath); }
            set { setValue(strAuthenticationTimingXPath,value.ToString()); }
        }

        /// <summary>
        /// 認証タイミング転送値
        /// </summary>
        public uint uiAuthenticationTimingTransferValue {
            get { return getUintValue(strAuthenticationTimingTransferValueXPath); }
            set { setValue(strAuthenticationTimingTransferValueXPath, value.ToString()); }
        }
                
        /// <summary>
        /// 認証失敗回数
        /// </summary>
        public uint uiMistakeCount {
            // Stored in the AuthenticationTryCount node; any uint can be written, since this class
            // enforces no limit.
            get { return getUintValue(strMistakeCountXPath); }
            set { setValue(strMistakeCountXPath ,value.ToString()); }
        }

        /// <summary>
        /// 認証失敗回数転送値
        /// </summary>
        public uint uiMistakeCountTransferValue {
            get { return getUintValue(strMistakeCountTransferValueXPath); }
            set { setValue(strMistakeCountTransferValueXPath, value.ToString()); }
        }
                
        /// <summary>
        /// UINモード
        /// </summary>
        public uint uiUINUnlock {
            // Backed by the UINMode node; GetApplyItems refers to it by this property name, so the
            // two must change together.
            get { return getUintValue(strUINUnlockXPath); }
            set { setValue(strUINUnlockXPath,value.ToString()); }
        }

        /// <summary>
        /// UINモード転送値
        /// </summary>
        public uint uiUINUnlockTransferValue {
            get { return getUintValue(strUINUnlockTransferValueXPath); }
            set { setValue(strUINUnlockTransferValueXPath, value.ToString()); }
        }

        /// <summary>
        /// DataLossPreventionグループ
        /// </summary>
        public string strDataLossPreventionGroup {
            // Group attribute of the DataLossPrevention node, read and written as plain text.
            get { return getValue(DataLossPreventionGroupXPath); }
            set { setValue(DataLossPreventionGroupXPath, value); }
        }

        /// <summary>
        /// DataLossPrevention固定
        /// </summary>
        public string strDataLossPreventionUser {
            // The fixed attribute of DataLossPrevention is text-only and has no entry in
            // GetApplyItems.
            get { return getValue(DataLossPreventionUserXPath); }
            set { setValue(DataLossPreventionUserXPath, value); }
        }
        /// <summary>
        /// DataLossPrevention要素転送ロック
        /// </summary>
        public uint uiDataLossPreventionTransferLock {
            get { return getUintValue(DataLossPreventionTransferLockXPath); }
            set { setValue(DataLossPreventionTransferLockXPath, value.ToString()); }
        }

        /// <summary>
        /// Read-only mode value taken from the ReadOnlyMode child of DataLossPrevention, converted
        /// through getUintValue.
        /// </summary>
        public uint uiDlpReadOnlyMode {
            get { return getUintValue(DlpReadOnlyModeXPath); }
            set { setValue(DlpReadOnlyModeXPath, value.ToString()); }
        }

        /// <summary>
        /// The transferValue attribute on the same ReadOnlyMode node; GetApplyItems groups it with
        /// uiDlpReadOnlyMode.
        /// </summary>
        public uint uiDlpReadOnlyModeTransferValue {
            get { return getUintValue(DlpReadOnlyModeTransferValueXPath); }
            set { setValue(DlpReadOnlyModeTransferValueXPath, value.ToString()); }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlDoc">ドキュメントオブジェクト</param>
        public CfgDvElmtAdmSecurity(XmlDocument xmlDoc) 
            : base(xmlDoc) {}

        /// <summary>
        /// アイテム毎の転送反映情報取得
        /// </summary>
        /// <returns>アイテム毎の転送反映情報</returns>
        protected override Hashtable GetApplyItems(){

            // Builds a new table on each call with 14 entries; the keys are this class's property
            // names written as string literals, so renaming a property means updating its key
            // here, and each key appears once because Hashtable.Add throws on a duplicate.
            Hashtable applyItems = new Hashtable();

            // PINコード
            applyItems.Add("uiAuthenticationPINcode", "chkPINEffective");

            // PINコード转送值
            applyItems.Add("uiAuthenticationPINcodeTransferValue", "chkPINEffective");

            // 認証タイミング
            applyItems.Add("uiAuthenticationTiming", "grpAuthentication");

            // 認証タイミング转送值
            applyItems.Add("uiAuthenticationTimingTransferValue", "grpAuthentication");

            // 認証失敗回数
            applyItems.Add("uiMistakeCount", "updwnErrCount");
            // 認証失敗回数転送値
            applyItems.Add("uiMistakeCountTransferValue", "updwnErrCount");
                        

            // UINモード
            applyItems.Add("uiUINUnlock", "chkReleaceByUINCode");
            // Each setting and its transferValue partner map to the same string, so the 14 keys
            // fall into seven shared values.
            applyItems.Add("uiUINUnlockTransferValue", "chkReleaceByUINCode");

            // 認証要素
            applyItems.Add("strAuthenticationGroup", "chkAuthenticationLock");
            // The Authentication group attribute and its transferLock share one value;
            // strAuthenticationUser and strPINcode are not listed.
            applyItems.Add("uiAuthenticationTransferLock", "chkAuthenticationLock");

            // ReadOnlyモードファイルアクセス
            applyItems.Add("uiDlpReadOnlyMode", "chkReadOnlyMode");
            
            // ReadOnlyモードファイルアクセス转送值
            applyItems.Add("uiDlpReadOnlyModeTransferValue", "chkReadOnlyMode");

            // DataLossPrevention要素
            applyItems.Add("strDataLossPreventionGroup", "chkDataLossPreventionLock");
            // The DataLossPrevention group and transferLock share the last value, while
            // strDataLossPreventionUser is left out.
            applyItems.Add("uiDataLossPreventionTransferLock", "chkDataLossPreventionLock");

            // The caller receives a new table on each call, so changing it does not affect later
            // calls.
            return applyItems;
        }

        /// <summary>
        /// 設定要素同志のマージ処理
        /// </summary>
        /// <param name="oSrc">マージ元の要素</param>
        /// <param name="masterKey">端末固有項目情報</param>
        /// <returns>処理結果</returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // Delegates unchanged, so merge behaviour and its return value come entirely from the
            // base class.
            return base.ApplyMerge(oSrc, masterKey);
        }

    }
}
