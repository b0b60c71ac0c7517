/*
 * Manages the automatic classification rules and their locks in XML. The rule list property turns
 * each Rule element under /AutoClassification/RuleList into a CfgWfRule from its author and
 * destination attributes. On write it rebuilds the RuleList node from a list of CfgWfRule. Six
 * string properties read or write the group and fixed attributes of the Add, Modify and Remove
 * elements. GetApplyItems pairs the three group properties with checkbox names, and ApplyMerge
 * runs OptionMergeList.ExecList for "lvwRouting" before the base merge.
 */
using System.Xml;
using System.Collections;

namespace OptionManagement
{
    /// <summary>
    /// ワークフロー(省略処理)クラス
    /// </summary>
    public class CfgWfRouting: CfgElementBase
    {
        #region メンバ変数

        private const string strRuleListXPath = "/AutoClassification/RuleList";                 //!< ルールリストのXPath
        /// <summary>
        /// Each Rule element is one rule, and its data is held only in attributes, not text.
        /// </summary>
        private const string strRuleXPath = "/AutoClassification/RuleList/Rule";                //!< ルールのXPath

        private const string strAddGroupXPath = "/AutoClassification/Add/@group";               //!< 追加時ロックのXPath
        private const string strAddUserXPath = "/AutoClassification/Add/@fixed";                //!< 追加時ユーザのXPath
        private const string strModifyGroupXPath = "/AutoClassification/Modify/@group";         //!< 変更禁止のXPath
        private const string strModifyUserXPath = "/AutoClassification/Modify/@fixed";          //!< 変更禁止のXPath
        private const string strRemoveGroupXPath = "/AutoClassification/Remove/@group";         //!< 削除禁止のXPath
        private const string strRemoveUserXPath = "/AutoClassification/Remove/@fixed";          //!< 削除禁止のXPath

        private const string strTagRule = "Rule";                                               //!< ルールの子要素

        /// <summary>
        /// The destination attribute is stored in CfgWfRule.strFolder, so the attribute name and
        /// property name differ.
        /// </summary>
        private const string strxAttributeAuthor = "author";                                    //!< 著者属性名
        private const string strxAttributeDestination = "destination";                          //!< 転送先属性名

        /// <summary>
        /// Reused across reads and replaced by the caller's list on write, so a previously returned
        /// list is cleared by the next read.
        /// </summary>
        private ArrayList _cntRule = new ArrayList();                                           //!< ルールリスト
        #endregion

        #region Gettter,Setter

        /// <summary>
        /// ルールリストプロパティ
        /// </summary>
        public ArrayList cntRule
        {
            get
            {
                // Clearing stops earlier reads from piling up in the shared list.
                _cntRule.Clear();
                XmlNodeList nodes = getXmlNodes(strRuleXPath);
                foreach (XmlNode node in nodes)
                {
                    // Unlike the ID lists, no Rule is skipped: a Rule without attributes still
                    // yields an entry carrying the new CfgWfRule's default values.
                    CfgWfRule info = new CfgWfRule();
                    XmlAttributeCollection xmlAttrColl = node.Attributes;
                    // Attribute names are matched case-sensitively and unrecognised attributes are
                    // ignored; continue stops a matched attribute from being tested again.
                    foreach (XmlAttribute xmlAttr in xmlAttrColl)
                    {
                        if (string.Compare(xmlAttr.Name, strxAttributeAuthor) == 0)
                        {
                            info.strAuthor = xmlAttr.Value;
                            continue;
                        }
                        if (string.Compare(xmlAttr.Name, strxAttributeDestination) == 0)
                        {
                            info.strFolder = xmlAttr.Value;
                            continue;
                        }
                    }
                    _cntRule.Add(info);
                }
                return _cntRule;
            }
            set
            {
                // Each item must be a CfgWfRule, because the foreach casts it; anything else
                // throws InvalidCastException.
                _cntRule = value;
                XmlNode xmlNodeRuleList = getXmlNode(strRuleListXPath);     //RuleList
                XmlDocument doc = xmlNodeRuleList.OwnerDocument;
                // removeChild is applied to the RuleList node before any Rule is appended; the
                // rules that follow come from the assigned list in its order, so an empty list
                // adds none.
                this.removeChild(ref xmlNodeRuleList);
                foreach (CfgWfRule info in _cntRule)
                {
                    XmlElement xmlNodeRule = doc.CreateElement(strTagRule);         //Rule
                    xmlNodeRuleList.AppendChild(xmlNodeRule);
                    XmlAttribute xmlAttrAuthor = doc.CreateAttribute(strxAttributeAuthor);
                    // Both the author and destination attributes are written for every rule.
                    xmlAttrAuthor.InnerText = info.strAuthor;
                    xmlNodeRule.SetAttributeNode(xmlAttrAuthor);
                    XmlAttribute xmlAttrDestination = doc.CreateAttribute(strxAttributeDestination);
                    xmlAttrDestination.InnerText = info.strFolder;
                    xmlNodeRule.SetAttributeNode(xmlAttrDestination);
                }
                // The rebuilt node is handed back to setXmlNode under the RuleList path.
                setXmlNode(strRuleListXPath, xmlNodeRuleList);
            }   // set
        }   // cntRule

        /// <summary>
        /// 追加時ロックプロパティ
        /// </summary>
        public string strAddGroup
        {
            get
            {
                return this.getValue(strAddGroupXPath);
            }
            set
            {
                this.setValue(strAddGroupXPath, value);
            }
        }

        /// <summary>
        /// 追加時ユーザプロパティ
        /// </summary>
        public string strAddUser
        {
            get
            {
                return this.getValue(strAddUserXPath);
            }
            set
            {
                this.setValue(strAddUserXPath, value);
            }
        }

        /// <summary>
        /// 変更禁止プロパティ
        /// </summary>
        public string strModifyGroup
        {
            get
            {
                return this.getValue(strModifyGroupXPath);
            }
            set
            {
                this.setValue(strModifyGroupXPath, value);
            }
        }

        /// <summary>
        /// 変更禁止プロパティ
        /// </summary>
        public string strModifyUser
        {
            get
            {
                return this.getValue(strModifyUserXPath);
            }
            set
            {
                this.setValue(strModifyUserXPath, value);
            }
        }

        /// <summary>
        /// 削除禁止プロパティ
        /// </summary>
        public string strRemoveGroup
        {
            get
            {
                return this.getValue(strRemoveGroupXPath);
            }
            set
            {
                this.setValue(strRemoveGroupXPath, value);
            }
        }

        /// <summary>
        /// 削除禁止プロパティ
        /// </summary>
        public string strRemoveUser
        {
            get
            {
                return this.getValue(strRemoveUserXPath);
            }
            set
            {
                this.setValue(strRemoveUserXPath, value);
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public CfgWfRouting(XmlDocument xmlDoc) : base(xmlDoc) { }
        #endregion

        #region メソッド

        /// <summary>
        /// ロックのハッシュテーブル取得
        /// </summary>
        /// <returns>ロックのXpathとコントロール名のハッシュテーブル</returns>
        protected override Hashtable GetApplyItems()
        {
            // Only the group attributes get a control entry; the fixed attributes have none here.
            Hashtable hashItem = new Hashtable();

            hashItem.Add("strModifyGroup", "chkModifyLock");
            hashItem.Add("strAddGroup", "chkAddLock");
            hashItem.Add("strRemoveGroup", "chkRemoveLock");

            return hashItem;
        }

        /// <summary>
        /// マージ実行
        /// </summary>
        /// <param name="oSrc">マージするCfgElementBase</param>
        /// <param name="masterKey">該当項目名</param>
        /// <returns>正常に終了したかを判断する Trueの場合は正常</returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // マージ実行
            OptionMergeList.ExecList("lvwRouting", this, oSrc, masterKey);
           
            // The list merge for the routing list view runs first, and the value returned comes
            // only from the base merge.
            return base.ApplyMerge(oSrc, masterKey);
        }
        #endregion
    }
}
