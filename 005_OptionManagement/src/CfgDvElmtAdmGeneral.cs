/*
 * Exposes the administration settings of an XML configuration element as typed properties:
 * operation prohibitions, a splash message, a slide switch guide and alarms. Each property is tied
 * to one XPath constant under /Element. String properties go through the base getValue and
 * setValue. Numeric ones read through getUintValue and write value.ToString() as text. Most
 * settings pair a value with a transferValue attribute on the same node, while each of the four
 * groups keeps its group, fixed and transferLock attributes on its parent node. GetApplyItems
 * pairs property names with string keys so related properties share a key, and ApplyMerge defers
 * wholly to the base merge.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    public class CfgDvElmtAdmGeneral : CfgDvElement
    {
        /// <summary>
        /// The group attribute sits on the Permission node itself, not on its children, so one
        /// membership string covers all three permission settings; strPermissionGroup reads and
        /// writes it as raw text.
        /// </summary>
        private const string strPermissionGroupXPath = "/Element/Permission/@group";
        /// <summary>
        /// The fixed attribute is exposed through the property ending in User, so the property name
        /// and the attribute name differ; trace it by this constant rather than by name.
        /// </summary>
        private const string strPermissionUserXPath = "/Element/Permission/@fixed";
        /// <summary>
        /// DeletePermission stores its setting as element text read through getUintValue; the
        /// setter writes the uint as decimal text, so assigning 1 stores "1".
        /// </summary>
        private const string strPermissionFileDeleteXPath = "/Element/Permission/DeletePermission";
        /// <summary>
        /// MenuPermission and RewPermission follow the same shape as DeletePermission: a child of
        /// Permission whose text holds a number and which carries its own transferValue attribute.
        /// </summary>
        private const string strPermissionMenuSettingXPath = "/Element/Permission/MenuPermission";
        private const string strPermissionRewButtonXPath = "/Element/Permission/RewPermission";

        /// <summary>
        /// SplashMessage repeats the group and fixed attribute pair that Permission uses, on its
        /// own node, so each of the four setting groups keeps membership and lock state apart from
        /// the others.
        /// </summary>
        private const string strSplashMessageGroupXPath = "/Element/SplashMessage/@group";
        private const string strSplashMessageUserXPath = "/Element/SplashMessage/@fixed";
        /// <summary>
        /// The splash value lives in the SplashType child, not in SplashMessage's own text, even
        /// though the property that reads it is named uiSplashMessageValue.
        /// </summary>
        private const string strSplashMessageValueXPath = "/Element/SplashMessage/SplashType";
        /// <summary>
        /// CustomMessage is the only child in this group read as a string through getValue,
        /// although its transferValue attribute is still read as a uint.
        /// </summary>
        private const string strSplashMessageCustomXPath = "/Element/SplashMessage/CustomMessage";

        private const string strSlideSwitchGuideGroupXPath = "/Element/SlideSwitchGuide/@group";
        private const string strSlideSwitchGuideUserXPath = "/Element/SlideSwitchGuide/@fixed";
        /// <summary>
        /// SlideSwitchGuide has no child node: its number is the element's own text, and the same
        /// element also carries the group, fixed, transferValue and transferLock attributes.
        /// </summary>
        private const string strSlideSwitchGuideXPath = "/Element/SlideSwitchGuide";

        /// <summary>
        /// Alarm groups five flags, AlarmError, AlarmPreEnd, AlarmImportant, AlarmGeneral and
        /// AlarmRecording, each a child holding numeric text and its own transferValue.
        /// </summary>
        private const string strAlarmGroupXPath = "/Element/Alarm/@group";
        private const string strAlarmUserXPath = "/Element/Alarm/@fixed";
        private const string strAlarmErrorXPath = "/Element/Alarm/AlarmError";
        private const string strAlarmPreendXPath = "/Element/Alarm/AlarmPreEnd";
        private const string strAlarmImportantXPath = "/Element/Alarm/AlarmImportant";
        private const string strAlarmGeneralXPath = "/Element/Alarm/AlarmGeneral";
        private const string strAlarmRecordingXPath = "/Element/Alarm/AlarmRecording";

        /// <summary>
        /// Each transferValue attribute sits on the same node as the value it goes with, so every
        /// setting has a second number stored beside it, always read through getUintValue, even for
        /// the string CustomMessage.
        /// </summary>
        private const string strPermissionFileDeleteTransferValueXPath = "/Element/Permission/DeletePermission/@transferValue";
        private const string strPermissionMenuSettingTransferValueXPath = "/Element/Permission/MenuPermission/@transferValue";
        private const string strPermissionRewButtonTransferValueXPath = "/Element/Permission/RewPermission/@transferValue";
        private const string strSplashMessageValueTransferValueXPath = "/Element/SplashMessage/SplashType/@transferValue";
        private const string strSplashMessageCustomTransferValueXPath = "/Element/SplashMessage/CustomMessage/@transferValue";
        /// <summary>
        /// This transferValue sits directly on SlideSwitchGuide, matching the way that group keeps
        /// its value in its own text rather than in a child.
        /// </summary>
        private const string strSlideSwitchGuideTransferValueXPath = "/Element/SlideSwitchGuide/@transferValue";
        private const string strAlarmErrorTransferValueXPath = "/Element/Alarm/AlarmError/@transferValue";
        private const string strAlarmPreendTransferValueXPath = "/Element/Alarm/AlarmPreEnd/@transferValue";
        private const string strAlarmImportantTransferValueXPath = "/Element/Alarm/AlarmImportant/@transferValue";
        private const string strAlarmGeneralTransferValueXPath = "/Element/Alarm/AlarmGeneral/@transferValue";
        private const string strAlarmRecordingTransferValueXPath = "/Element/Alarm/AlarmRecording/@transferValue";

        
        /// <summary>
        /// There is one transferLock attribute per group, on the parent node, so a single lock
        /// number covers every child in it; for example uiAlarmTransferLock governs all five alarm
        /// children at once.
        /// </summary>
        private const string strPermissionTransferLockXPath = "/Element/Permission/@transferLock";
        private const string strSplashMessageTransferLockXPath = "/Element/SplashMessage/@transferLock";
        private const string strSlideSwitchGuideTransferLockXPath = "/Element/SlideSwitchGuide/@transferLock";
        private const string strAlarmTransferLockXPath = "/Element/Alarm/@transferLock";

        /// <summary>
        /// 操作禁止
        /// </summary>
        public string strPermissionGroup { get { return this.getValue(strPermissionGroupXPath); } set { this.setValue(strPermissionGroupXPath, value); } }
        /// <summary>
        /// 操作禁止
        /// </summary>
        public string strPermissionUser { get { return this.getValue(strPermissionUserXPath); } set { this.setValue(strPermissionUserXPath, value); } }

        /// <summary>
        /// 転送ロック
        /// </summary>
        public uint uiPermissionTransferLock { get { return this.getUintValue(strPermissionTransferLockXPath); } set { this.setValue(strPermissionTransferLockXPath, value.ToString()); } }

        /// <summary>
        /// 削除禁止
        /// </summary>
        public uint uiPermissionFileDelete { get { return this.getUintValue(strPermissionFileDeleteXPath); } set { this.setValue(strPermissionFileDeleteXPath, value.ToString()); } }
        /// <summary>
        /// 削除禁止、トランスファー項目値
        /// </summary>
        public uint uiPermissionFileDeleteTransferValue { get { return this.getUintValue(strPermissionFileDeleteTransferValueXPath); } set { this.setValue(strPermissionFileDeleteTransferValueXPath, value.ToString()); } }

        /// <summary>
        /// メニュー設定禁止
        /// </summary>
        public uint uiPermissionMenuSetting { get { return this.getUintValue(strPermissionMenuSettingXPath); } set { this.setValue(strPermissionMenuSettingXPath, value.ToString()); } }
        /// <summary>
        /// メニュー設定禁止、トランスファー項目値
        /// </summary>
        public uint uiPermissionMenuSettingTransferValue { get { return this.getUintValue(strPermissionMenuSettingTransferValueXPath); } set { this.setValue(strPermissionMenuSettingTransferValueXPath, value.ToString()); } }

        /// <summary>
        /// 巻き戻しボタン禁止
        /// </summary>
        public uint uiPermissionRewButton { get { return this.getUintValue(strPermissionRewButtonXPath); } set { this.setValue(strPermissionRewButtonXPath, value.ToString()); } }
        /// <summary>
        /// 巻き戻しボタン禁止、トランスファー項目値
        /// </summary>
        public uint uiPermissionRewButtonTransferValue { get { return this.getUintValue(strPermissionRewButtonTransferValueXPath); } set { this.setValue(strPermissionRewButtonTransferValueXPath, value.ToString()); } }
        
        /// <summary>
        /// 初期画面
        /// </summary>
        public string strSplashMessageGroup { get { return this.getValue(strSplashMessageGroupXPath); } set { this.setValue(strSplashMessageGroupXPath, value); } }
        /// <summary>
        /// 初期画面
        /// </summary>
        public string strSplashMessageUser { get { return this.getValue(strSplashMessageUserXPath); } set { this.setValue(strSplashMessageUserXPath, value); } }

        /// <summary>
        /// 転送ロック
        /// </summary>
        public uint uiSplashMessageTransferLock { get { return this.getUintValue(strSplashMessageTransferLockXPath); } set { this.setValue(strSplashMessageTransferLockXPath, value.ToString()); } }
        /// <summary>
        /// 初期画面
        /// </summary>
        public uint uiSplashMessageValue { get { return this.getUintValue(strSplashMessageValueXPath); } set { this.setValue(strSplashMessageValueXPath, value.ToString()); } }
        /// <summary>
        /// 初期画面、トランスファー項目値
        /// </summary>
        public uint uiSplashMessageValueTransferValue { get { return this.getUintValue(strSplashMessageValueTransferValueXPath); } set { this.setValue(strSplashMessageValueTransferValueXPath, value.ToString()); } }

        /// <summary>
        /// 初期画面カスタマイズメッセージ
        /// </summary>
        public string strSplashMessageCustom { get { return this.getValue(strSplashMessageCustomXPath); } set { this.setValue(strSplashMessageCustomXPath, value); } }
        /// <summary>
        /// 初期画面カスタマイズメッセージ、トランスファー項目値
        /// </summary>
        public uint uiSplashMessageCustomTransferValue { get { return this.getUintValue(strSplashMessageCustomTransferValueXPath); } set { this.setValue(strSplashMessageCustomTransferValueXPath, value.ToString()); } }

        /// <summary>
        /// スライドスイッチガイド
        /// </summary>
        public string strSlideSwitchGuideGroup { get { return this.getValue(strSlideSwitchGuideGroupXPath); } set { this.setValue(strSlideSwitchGuideGroupXPath, value); } }
        /// <summary>
        /// スライドスイッチガイド
        /// </summary>
        public string strSlideSwitchGuideUser { get { return this.getValue(strSlideSwitchGuideUserXPath); } set { this.setValue(strSlideSwitchGuideUserXPath, value); } }

        /// <summary>
        /// 転送ロック
        /// </summary>
        public uint uiSlideSwitchGuideTransferLock { get { return this.getUintValue(strSlideSwitchGuideTransferLockXPath); } set { this.setValue(strSlideSwitchGuideTransferLockXPath, value.ToString()); } }
        /// <summary>
        /// スライドスイッチガイド
        /// </summary>
        public uint uiSlideSwitchGuide { get { return this.getUintValue(strSlideSwitchGuideXPath); } set { this.setValue(strSlideSwitchGuideXPath, value.ToString()); } }
        /// <summary>
        /// スライドスイッチガイド、トランスファー項目値
        /// </summary>
        public uint uiSlideSwitchGuideTransferValue { get { return this.getUintValue(strSlideSwitchGuideTransferValueXPath); } set { this.setValue(strSlideSwitchGuideTransferValueXPath, value.ToString()); } }

        /// <summary>
        /// アラーム
        /// </summary>
        public string strAlarmGroup { get { return this.getValue(strAlarmGroupXPath); } set { this.setValue(strAlarmGroupXPath, value); } }
        /// <summary>
        /// アラーム
        /// </summary>
        public string strAlarmUser { get { return this.getValue(strAlarmUserXPath); } set { this.setValue(strAlarmUserXPath, value); } }

        /// <summary>
        /// 転送ロック
        /// </summary>
        public uint uiAlarmTransferLock { get { return this.getUintValue(strAlarmTransferLockXPath); } set { this.setValue(strAlarmTransferLockXPath, value.ToString()); } }

        /// <summary>
        /// エラー
        /// </summary>
        public uint uiAlarmError { get { return this.getUintValue(strAlarmErrorXPath); } set { this.setValue(strAlarmErrorXPath, value.ToString()); } }
        /// <summary>
        /// エラー、トランスファー項目値
        /// </summary>
        public uint uiAlarmErrorTransferValue { get { return this.getUintValue(strAlarmErrorTransferValueXPath); } set { this.setValue(strAlarmErrorTransferValueXPath, value.ToString()); } }

        /// <summary>
        /// エンド直前
        /// </summary>
        public uint uiAlarmPreend { get { return this.getUintValue(strAlarmPreendXPath); } set { this.setValue(strAlarmPreendXPath, value.ToString()); } }
        /// <summary>
        /// エンド直前、トランスファー項目値
        /// </summary>
        public uint uiAlarmPreendTransferValue { get { return this.getUintValue(strAlarmPreendTransferValueXPath); } set { this.setValue(strAlarmPreendTransferValueXPath, value.ToString()); } }

        /// <summary>
        /// モードアラーム
        /// </summary>
        public uint uiAlarmImportant { get { return this.getUintValue(strAlarmImportantXPath); } set { this.setValue(strAlarmImportantXPath, value.ToString()); } }
        /// <summary>
        /// モードアラーム、トランスファー項目値
        /// </summary>
        public uint uiAlarmImportantTransferValue { get { return this.getUintValue(strAlarmImportantTransferValueXPath); } set { this.setValue(strAlarmImportantTransferValueXPath, value.ToString()); } }

        /// <summary>
        /// ステータス
        /// </summary>
        public uint uiAlarmGeneral { get { return this.getUintValue(strAlarmGeneralXPath); } set { this.setValue(strAlarmGeneralXPath, value.ToString()); } }
        /// <summary>
        /// ステータス、トランスファー項目値
        /// </summary>
        public uint uiAlarmGeneralTransferValue { get { return this.getUintValue(strAlarmGeneralTransferValueXPath); } set { this.setValue(strAlarmGeneralTransferValueXPath, value.ToString()); } }

        /// <summary>
        /// 録画
        /// </summary>
        public uint uiAlarmRecording { get { return this.getUintValue(strAlarmRecordingXPath); } set { this.setValue(strAlarmRecordingXPath, value.ToString()); } }
        /// <summary>
        /// 録画、トランスファー項目値
        /// </summary>
        public uint uiAlarmRecordingTransferValue { get { return this.getUintValue(strAlarmRecordingTransferValueXPath); } set { this.setValue(strAlarmRecordingTransferValueXPath, value.ToString()); } }


        /// <summary>
        /// Passes the document straight to CfgDvElement; this class declares no fields of its own,
        /// so every property value is read from and written to that document through the base
        /// helpers.
        /// </summary>
        public CfgDvElmtAdmGeneral(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }

        /// <summary>
        /// Builds the table of property names to string keys used by the base class; its 30 entries
        /// cover every public property except the four ending in User, which read the fixed
        /// attributes.
        /// </summary>
        protected override Hashtable GetApplyItems()
        {
            // Hashtable.Add throws ArgumentException on a duplicate key, so each property name may
            // appear only once here, while a value string may repeat freely.
            Hashtable htApplyItems = new Hashtable();
            // A numeric setting and its transferValue map to the same string, so the two are
            // grouped under one key, e.g. both DeletePermission numbers map to chkProhibitDelFile.
            htApplyItems.Add("uiPermissionFileDelete", "chkProhibitDelFile");
            htApplyItems.Add("uiPermissionFileDeleteTransferValue", "chkProhibitDelFile");
            htApplyItems.Add("uiPermissionMenuSetting", "chkProhibitSetMenu");
            htApplyItems.Add("uiPermissionMenuSettingTransferValue", "chkProhibitSetMenu");
            htApplyItems.Add("uiPermissionRewButton", "chkProhibitSetRew");
            htApplyItems.Add("uiPermissionRewButtonTransferValue", "chkProhibitSetRew");
            // The group attribute and the transferLock attribute of a parent node share a key,
            // tying the group's membership string to its single lock number.
            htApplyItems.Add("strPermissionGroup", "chkPermissionLock");
            htApplyItems.Add("uiPermissionTransferLock", "chkPermissionLock");
            // The splash value, stored in SplashType, and its transferValue share
            // grpSplashMessage, following the same value-plus-transferValue pairing as the
            // permissions.
            htApplyItems.Add("uiSplashMessageValue", "grpSplashMessage");
            htApplyItems.Add("uiSplashMessageValueTransferValue", "grpSplashMessage");
            // A string property and a uint property share txtCustom here, showing that the table
            // pairs properties by setting, whatever their types.
            htApplyItems.Add("strSplashMessageCustom", "txtCustom");
            htApplyItems.Add("uiSplashMessageCustomTransferValue", "txtCustom");
            htApplyItems.Add("strSplashMessageGroup", "chkSplashMessageLock");
            htApplyItems.Add("uiSplashMessageTransferLock", "chkSplashMessageLock");
            // The slide switch guide value and transferValue both live on SlideSwitchGuide itself,
            // yet still pair under one key exactly as the child-based settings do.
            htApplyItems.Add("uiSlideSwitchGuide", "grpSlideSwitchGuide");
            htApplyItems.Add("uiSlideSwitchGuideTransferValue", "grpSlideSwitchGuide");
            htApplyItems.Add("strSlideSwitchGuideGroup", "chkSlideSwitchGuideLock");
            htApplyItems.Add("uiSlideSwitchGuideTransferLock", "chkSlideSwitchGuideLock");
            // The alarm entries follow a different order from the alarm XPath constants; this has
            // no effect, since a Hashtable does not keep insertion order when enumerated.
            htApplyItems.Add("uiAlarmError", "chkError");
            htApplyItems.Add("uiAlarmErrorTransferValue", "chkError");
            htApplyItems.Add("uiAlarmImportant", "chkImportant");
            htApplyItems.Add("uiAlarmImportantTransferValue", "chkImportant");
            htApplyItems.Add("uiAlarmPreend", "chkPreEnd");
            htApplyItems.Add("uiAlarmPreendTransferValue", "chkPreEnd");
            htApplyItems.Add("uiAlarmGeneral", "chkGeneral");
            htApplyItems.Add("uiAlarmGeneralTransferValue", "chkGeneral");
            htApplyItems.Add("uiAlarmRecording", "chkRecording");
            htApplyItems.Add("uiAlarmRecordingTransferValue", "chkRecording");
            // Each group's membership and lock keys are entered last for that group, matching the
            // pattern above; the Alarm lock covers all five alarm flags.
            htApplyItems.Add("strAlarmGroup", "chkAlarmLock");
            htApplyItems.Add("uiAlarmTransferLock", "chkAlarmLock");

            // A new Hashtable is built on every call, so a caller may change the returned table
            // without affecting later calls.
            return htApplyItems;
         }

        /// <summary>
        /// Adds no behaviour of its own; the result is whatever CfgElementBase.ApplyMerge returns
        /// for the given source element and masterKey.
        /// </summary>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            //親クラスの実施。
            return base.ApplyMerge(oSrc, masterKey);
        }
    }
}
