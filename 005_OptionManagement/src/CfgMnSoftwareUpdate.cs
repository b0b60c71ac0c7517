/*
 * Exposes the software update confirmation setting of an XML options document as three typed
 * properties, each reading or writing one XPath through helpers inherited from CfgElementBase.
 * GetApplyItems names the single property that takes part in the base class's apply step, and
 * ApplyMerge adds nothing to the base merge.
 */
using System;
using System.Collections;
using System.Xml;
using OptionManagement;

namespace OptionManagement
{
    /// <summary>
    /// ソフトウェア更新確認条件
    /// </summary>
    public class CfgMnSoftwareUpdate : CfgElementBase
    {
        #region XMLのパス

       /// <summary>
        /// ソフトウェア更新確認条件
        /// </summary>
        private const string strValueXPath =
            "/SoftwareUpdate/UpdateConfirmation/ConfirmationType";
        /// <summary>
        /// ソフトウェア更新確認条件 // グループ
        /// </summary>
        private const string strGroupXPath =
            "/SoftwareUpdate/UpdateConfirmation/@group";
        /// <summary>
        /// ソフトウェア更新確認条件 // ユーザ
        /// </summary>
        private const string strUserXPath =
            "/SoftwareUpdate/UpdateConfirmation/@fixed";
        #endregion

        /// <summary>
        /// ソフトウェア更新確認条件
        /// (0:自動更新,1:毎回聞く,2:聞かない)
        /// </summary>
        public UInt32 uiValue
        {
            // The value is written as decimal text and read back through getUintValue. The
            // documented range is 0 to 2, but nothing here checks it, so setting 7 writes "7".
            get { return getUintValue(strValueXPath); }
            set { setValue(strValueXPath, value.ToString()); }
        }

        /// <summary>
        /// ソフトウェア更新確認条件 // グループ
        /// (SJISでXMLテキスト)
        /// </summary>
        public String strGroup
        {
            // @group and @fixed are attributes of the UpdateConfirmation element, which also has
            // the ConfirmationType child.
            get { return getValue(strGroupXPath); }
            set { setValue(strGroupXPath, value); }
        }

        /// <summary>
        /// ソフトウェア更新確認条件 // ユーザ
        /// (SJISでXMLテキスト)
        /// </summary>
        public String strUser
        {
            get { return getValue(strUserXPath); }
            set { setValue(strUserXPath, value); }
        }

        public CfgMnSoftwareUpdate(XmlDocument xmlDoc) :
            base(xmlDoc)
        {
        }
        /// <summary>
        /// applyに含まれるタグのリストを作成
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetApplyItems()
        {
            Hashtable applyHashTable = new Hashtable();

            // Only uiValue is listed, so strGroup and strUser are absent from the table the base
            // class receives.
            applyHashTable.Add("uiValue", "pnlConfirmRenewal");

            return applyHashTable;
        }

        /// <summary>
        ///  ApplyをマージのXMLの内容で行う
        /// </summary>
        /// <param name="oSrc"></param>
        /// <param name="masterKey"></param>
        /// <returns></returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            return base.ApplyMerge(oSrc, masterKey);
        }
    }
}
