/*
 * Wraps one firmware update setting in the XML document: the ConfirmationType value under
 * /FirmwareUpdate/UpdateConfirmation plus that element's group and fixed attributes. Each property
 * reads and writes the document directly through the base helpers, and only uiValue is listed in
 * GetApplyItems.
 */
using System;
using System.Xml;
using System.Collections;

namespace OptionManagement
{
	/// <summary>
	/// Management-Objectのファームウェア画面を表すクラス
    /// </summary>
    public class CfgMnFirmwareUpdate : CfgElementBase
    {
        /// <summary>
        /// ファームウェアアップデートの確認画面表示のXPath
        /// </summary>
        private const String strValueXPath = "/FirmwareUpdate/UpdateConfirmation/ConfirmationType";
        /// <summary>
        /// ファームウェアアップデートの確認画面表示のXPath
        /// </summary>
        private const String strGroupXPath = "/FirmwareUpdate/UpdateConfirmation/@group";
        /// <summary>
        /// ファームウェアアップデートの確認画面表示のXPath
        /// </summary>
        private const String strUserXPath = "/FirmwareUpdate/UpdateConfirmation/@fixed";
        /// <summary>
        /// 表示可否を取得・設定
        /// </summary>
        public uint uiValue
        {
            set
            {
                // Stored as decimal text, so 1 becomes "1" and reads back as 1 through
                // getUintValue.
                this.setValue(strValueXPath, value.ToString());
            }
            get
            {
                return this.getUintValue(strValueXPath);
            }
        }
        /// <summary>
        /// 表示可否のグループを取得・設定
        /// </summary>
        public String strGroup
        {
            set
            {
                this.setValue(strGroupXPath, value);
            }
            get
            {
                // The value XPath points at a child ConfirmationType element, while group and
                // fixed are attributes on its parent UpdateConfirmation element.
                return this.getValue(strGroupXPath);
            }
        }
        /// <summary>
        /// 表示可否のロックを取得・設定
        /// </summary>
        public String strUser
        {
            set
            {
                this.setValue(strUserXPath, value);
            }
            get
            {
                return this.getValue(strUserXPath);
            }
        }
        /// <summary>
        /// CfgMnFirmwareUpdateクラスのコンストラクタ
        /// </summary>
        /// <param name="xmlDoc">XMLドキュメント</param>
        public CfgMnFirmwareUpdate(XmlDocument xmlDoc) : base(xmlDoc) { }
        /// <summary>
        /// 同期対象項目取得処理
        /// </summary>
        /// <returns>変更対象項目</returns>
        protected override Hashtable GetApplyItems()
        {
            Hashtable hashtable = new Hashtable();
            // Only uiValue is in the set; the group and fixed properties are not listed, and the
            // key must match the property name exactly.
            hashtable.Add("uiValue", "pnlConfirmRenewal");
            return hashtable;
        }
        /// <summary>
        /// 下位のマージ処理
        /// </summary>
        /// <param name="oSrc">マージに使用するオブジェクト</param>
        /// <param name="masterKey">マージ対象のグループ</param>
        /// <returns>true=マージが実施された/false=マージされていない</returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // Passes both arguments to the base merge with no extra step.
            return base.ApplyMerge(oSrc, masterKey);
        }
    }	//public class CfgMnFirmwareUpdate : CfgElementBase
}
