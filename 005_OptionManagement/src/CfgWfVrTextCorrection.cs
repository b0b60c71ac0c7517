/*
 * Exposes text correction options from one XmlDocument through absolute XPaths under
 * /TextCorrection, in three sections: focusing, finishing and field replacement. Each section has
 * group and fixed attributes on its element and child elements for its settings. String properties
 * pass text through the base helpers, while uint properties are written as decimal text and read
 * back through getUintValue. GetApplyItems pairs nine properties with control names, and
 * ApplyMerge returns the base merge's result.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    public class CfgWfVRTextCorrection : CfgElementBase
    {
        //フォーカスの設定
        private const string strFocusingGroupXPath = "/TextCorrection/Focusing/@group";
        private const string strFocusingUserXPath = "/TextCorrection/Focusing/@fixed";
        /// <summary>
        /// The path must match the stored element name exactly, spelling included, because XPath
        /// node names are matched character for character.
        /// </summary>
        private const string strEnableHightlightXPath = "/TextCorrection/Focusing/EnableHightlight";
        //入力完了時の設定
        private const string strFinishingGroupXPath = "/TextCorrection/Finishing/@group";
        private const string strFinishingUserXPath = "/TextCorrection/Finishing/@fixed";
        private const string strPromptDialogXPath = "/TextCorrection/Finishing/PromptDialog";
        private const string strExportXPath = "/TextCorrection/Finishing/Export";
        /// <summary>
        /// The export format is kept as a number, while the folder below is kept as text, so the
        /// two finishing outputs use different helpers.
        /// </summary>
        private const string strExportFormatXPath = "/TextCorrection/Finishing/ExportFormat";
        private const string strExportFolderXPath = "/TextCorrection/Finishing/ExportFolder";
        //一括置換設定
        private const string FieldReplaceGroupXPath = "/TextCorrection/FieldReplace/@group";
        private const string FieldReplaceUserXPath = "/TextCorrection/FieldReplace/@fixed";
        private const string FieldAutoReplaceXPath = "/TextCorrection/FieldReplace/AutoReplace";

        //フォーカスの設定
        public string strFocusingGroup
        {
            get { return getValue(strFocusingGroupXPath); }
            set { setValue(strFocusingGroupXPath, value); }
        }
        public string strFocusingUser
        {
            get { return getValue(strFocusingUserXPath); }
            set { setValue(strFocusingUserXPath, value); }
        }
        public uint uiEnableHightlight
        {
            get { return getUintValue(strEnableHightlightXPath); }
            set { setValue(strEnableHightlightXPath, value.ToString()); }
        }

        //入力完了時の設定
        public string strFinishingGroup
        {
            get { return getValue(strFinishingGroupXPath); }
            set { setValue(strFinishingGroupXPath, value); }
        }
        public string strFinishingUser
        {
            get { return getValue(strFinishingUserXPath); }
            set { setValue(strFinishingUserXPath, value); }
        }
        public uint uiPromptDialog
        {
            get { return getUintValue(strPromptDialogXPath); }
            set { setValue(strPromptDialogXPath, value.ToString()); }
        }
        public uint uiExport
        {
            get { return getUintValue(strExportXPath); }
            set { setValue(strExportXPath, value.ToString()); }
        }
        public uint uiExportFormat
        {
            get { return getUintValue(strExportFormatXPath); }
            set { setValue(strExportFormatXPath, value.ToString()); }
        }
        /// <summary>
        /// The folder passes through as a string with no numeric conversion, unlike the uint
        /// settings around it.
        /// </summary>
        public string strExportFolder
        {
            get { return getValue(strExportFolderXPath); }
            set { setValue(strExportFolderXPath, value); }
        }

        //一括置換設定
        public string strFieldReplaceGroup
        {
            get { return getValue(FieldReplaceGroupXPath); }
            set { setValue(FieldReplaceGroupXPath, value); }
        }
        public string strFieldReplaceUser
        {
            get { return getValue(FieldReplaceUserXPath); }
            set { setValue(FieldReplaceUserXPath, value); }
        }
        public uint uiFieldAutoReplace
        {
            get { return getUintValue(FieldAutoReplaceXPath); }
            set { setValue(FieldAutoReplaceXPath, value.ToString()); }
        }

        #region "初途化"
        /// <summary>
        /// The document goes to the base constructor. This class keeps no fields, only constant
        /// paths.
        /// </summary>
        public CfgWfVRTextCorrection(XmlDocument xmlDoc) : base(xmlDoc) { }
        #endregion

        /// <summary>
        /// チェックボックスと元となるmemberを対応付け
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetApplyItems()
        {
            // Keys match property names exactly, and values are control names. Each section's
            // group property is listed, but none of the fixed properties are. Hashtable.Add would
            // throw ArgumentException if a key appeared twice, though a control name may repeat.
            Hashtable hashTable = new Hashtable();

            //フォーカスの設定
            hashTable.Add("uiEnableHightlight", "chkHighlightWords");
            hashTable.Add("strFocusingGroup", "chkLockFocusing");
            //入力完了時の設定
            hashTable.Add("uiPromptDialog", "chkPromptForCorrection");
            hashTable.Add("uiExport", "chkExportDocument");
            // Two combo boxes map to properties of different types: the format to a uint and the
            // folder to a string.
            hashTable.Add("uiExportFormat", "cboOutputFormat");
            hashTable.Add("strExportFolder", "cboOutputFolder");
            hashTable.Add("strFinishingGroup", "chkLockFinishing");
            //一括置換設定
            hashTable.Add("uiFieldAutoReplace", "chkFieldAutoReplace");
            hashTable.Add("strFieldReplaceGroup", "chkLockFieldReplace");

            return hashTable;
        }
        
        /// <summary>
        /// マージ
        /// </summary>
        /// <param name="oSrc"></param>
        /// <param name="masterKey"></param>
        /// <returns></returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // Merging is left entirely to the base implementation, and its result is returned
            // unchanged.
            return base.ApplyMerge(oSrc, masterKey);
        }
        

    }
}
