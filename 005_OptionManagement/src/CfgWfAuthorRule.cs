/*
 * Converts the author routing rules between Rule elements under /Routing/AuthorRule/RuleList and
 * CfgWfAuthorRuleDetail objects. Reading cntAuthorRuleList parses every Rule node anew through the
 * To helpers. Assigning it rebuilds the Rule elements with the From helpers and stores the list
 * node back through setXmlNode. Missing child nodes or attributes read as empty strings or zero.
 * Two further properties expose the lock attributes of the Add element.
 */
using System.Xml;
using System.Collections;

namespace OptionManagement
{
    /// <summary>
    /// ワークフロー(ルーティング：作成者ルール)クラス
    /// </summary>
    public class CfgWfAuthorRule : CfgElementBase
    {
        #region メンバ変数

        private const string strRuleListXPath = "/Routing/AuthorRule/RuleList";             //!< ルールリストのXPath
        private const string strRuleXPath = "/Routing/AuthorRule/RuleList/Rule";            //!< ルールのXPath
        private const string strAddGroupXPath = "/Routing/AuthorRule/Add/@group";           //!< 追加時ロックのXPath
        private const string strAddUserXPath = "/Routing/AuthorRule/Add/@fixed";            //!< 追加時ユーザのXPath

        private const string strTagRule = "Rule";
        private const string strTagSenderType = "SenderType";
        private const string strTagSendType = "SendType";
        private const string strTagDestinationFolder = "DestinationFolder";
        private const string strTagSubject = "Subject";
        private const string strTagBody = "Body";
        private const string strTagMailAddressInfo = "MailAddressInfo";
        private const string strTagFTPInfo = "FTPInfo";
        private const string strTagMailReceiver = "MailReceiver";
        private const string strTagFTPReceiver = "FTPReceiver";
        private const string strTagToList = "ToList";
        private const string strTagCcList = "CcList";
        private const string strTagBccList = "BccList";
        private const string strTagFTPList = "FTPList";

        /// <summary>
        /// Holds the last list that was built or assigned. The getter overwrites it on every read,
        /// so it does not persist changes.
        /// </summary>
        private ArrayList _cntAuthorRuleList = new ArrayList();                              //!< ルールリスト
        #endregion

        #region Gettter,Setter

        /// <summary>
        /// ルールリストプロパティ (CfgWfAuthorRuleDetail)
        /// </summary>
        public ArrayList cntAuthorRuleList
        {
            get
            {
                // A new list is built on every get, so changes to a returned list or its items
                // reach the XML only when a list is assigned back through the setter.
                _cntAuthorRuleList = new ArrayList();
                foreach (XmlNode node in getXmlNodes(strRuleXPath))
                {
                    CfgWfAuthorRuleDetail info = new CfgWfAuthorRuleDetail();
                    // Children are found by name, so their order inside Rule does not matter for
                    // reading. A missing child gives zero or empty values.
                    info.uiSenderType = ToUint(node.SelectSingleNode(strTagSenderType));
                    info.clsMailSender = ToMailInfo(node.SelectSingleNode(strTagMailAddressInfo));
                    info.clsFTPSender = ToFTPInfo(node.SelectSingleNode(strTagFTPInfo));
                    info.strDestinationFolder = ToText(node.SelectSingleNode(strTagDestinationFolder));
                    info.strSubject = ToText(node.SelectSingleNode(strTagSubject));
                    info.strBody = ToText(node.SelectSingleNode(strTagBody));
                    // Addresses are nested as MailReceiver/ToList/MailAddressInfo, and the Cc and
                    // Bcc lists follow the same shape.
                    info.arrMailToReceiver = ToMailList(node.SelectNodes(strTagMailReceiver + "/" + strTagToList + "/" + strTagMailAddressInfo));
                    info.arrMailCcReceiver = ToMailList(node.SelectNodes(strTagMailReceiver + "/" + strTagCcList + "/" + strTagMailAddressInfo));
                    info.arrMailBccReceiver = ToMailList(node.SelectNodes(strTagMailReceiver + "/" + strTagBccList + "/" + strTagMailAddressInfo));
                    ArrayList arrFtp = new ArrayList();
                    foreach (XmlNode ftpNode in node.SelectNodes(strTagFTPReceiver + "/" + strTagFTPList + "/" + strTagFTPInfo))
                    {
                        arrFtp.Add(ToFTPInfo(ftpNode));
                    }
                    info.arrFTPReceiver = arrFtp;
                    info.uiSendType = ToUint(node.SelectSingleNode(strTagSendType));
                    _cntAuthorRuleList.Add(info);
                }
                return _cntAuthorRuleList;
            }
            set
            {
                _cntAuthorRuleList = value;
                // The RuleList element must exist, because its OwnerDocument creates all new
                // elements. A null node here throws NullReferenceException.
                XmlNode xmlNodeRuleList = getXmlNode(strRuleListXPath);
                XmlDocument doc = xmlNodeRuleList.OwnerDocument;
                // The node is passed to removeChild before the new rules are appended to it, and
                // setXmlNode stores it at the same path at the end.
                this.removeChild(ref xmlNodeRuleList);
                // Every item must be a CfgWfAuthorRuleDetail, or the foreach cast throws. Each
                // item's mail lists and arrFTPReceiver must be non-null for the loops below.
                foreach (CfgWfAuthorRuleDetail info in _cntAuthorRuleList)
                {
                    XmlElement rule = doc.CreateElement(strTagRule);
                    // Children are written in this order: SenderType, sender MailAddressInfo,
                    // sender FTPInfo, DestinationFolder, SendType, Subject, Body, MailReceiver,
                    // FTPReceiver.
                    AddText(rule, strTagSenderType, info.uiSenderType.ToString());
                    rule.AppendChild(FromMailInfo(doc, info.clsMailSender));
                    rule.AppendChild(FromFTPInfo(doc, info.clsFTPSender));
                    AddText(rule, strTagDestinationFolder, info.strDestinationFolder);
                    AddText(rule, strTagSendType, info.uiSendType.ToString());
                    AddText(rule, strTagSubject, info.strSubject);
                    AddText(rule, strTagBody, info.strBody);
                    // Each receiver list gets its container element even when empty, so a rule
                    // with no Cc addresses still gets an empty CcList.
                    XmlElement mailReceiver = doc.CreateElement(strTagMailReceiver);
                    mailReceiver.AppendChild(FromMailList(doc, strTagToList, info.arrMailToReceiver));
                    mailReceiver.AppendChild(FromMailList(doc, strTagCcList, info.arrMailCcReceiver));
                    mailReceiver.AppendChild(FromMailList(doc, strTagBccList, info.arrMailBccReceiver));
                    rule.AppendChild(mailReceiver);
                    XmlElement ftpReceiver = doc.CreateElement(strTagFTPReceiver);
                    XmlElement ftpList = doc.CreateElement(strTagFTPList);
                    foreach (CfgWfFTPInfo ftp in info.arrFTPReceiver)
                    {
                        ftpList.AppendChild(FromFTPInfo(doc, ftp));
                    }
                    ftpReceiver.AppendChild(ftpList);
                    rule.AppendChild(ftpReceiver);
                    xmlNodeRuleList.AppendChild(rule);
                }
                setXmlNode(strRuleListXPath, xmlNodeRuleList);
            }
        }

        /// <summary>
        /// 追加時ロックプロパティ
        /// </summary>
        public string strAuthorRuleAddGroup
        {
            get { return this.getValue(strAddGroupXPath); }
            set { this.setValue(strAddGroupXPath, value); }
        }

        /// <summary>
        /// 追加時ユーザプロパティ
        /// </summary>
        public string strAuthorRuleAddUser
        {
            get { return this.getValue(strAddUserXPath); }
            set { this.setValue(strAddUserXPath, value); }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CfgWfAuthorRule(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }

        #region 変換
        private static string ToText(XmlNode node)
        {
            return node == null ? string.Empty : node.InnerText;
        }

        private static uint ToUint(XmlNode node)
        {
            uint ui = 0;
            // TryParse leaves 0 on failure, so missing, empty or non-numeric text such as "-1" or
            // "abc" yields 0, while "12" yields 12.
            uint.TryParse(ToText(node), out ui);
            return ui;
        }

        private string Attr(XmlNode node, string name)
        {
            // A null node gives an empty string without calling getAttValue.
            return node == null ? string.Empty : getAttValue(node, name);
        }

        /// <summary>
        /// A null node, as when a rule lacks a MailAddressInfo child, gives an object with empty
        /// strings and profile 0.
        /// </summary>
        private CfgWfMailAddressInfo ToMailInfo(XmlNode node)
        {
            CfgWfMailAddressInfo info = new CfgWfMailAddressInfo();
            info.strName = Attr(node, "name");
            info.strEmailAddress = Attr(node, "emailAddress");
            info.strEntryId = Attr(node, "entryId");
            info.strNotesId = Attr(node, "notesId");
            info.strNotesAddressBook = Attr(node, "notesAddressBook");
            info.strType = Attr(node, "type");
            uint ui = 0;
            // The profile attribute is parsed like ToUint, so unparsable text becomes 0.
            uint.TryParse(Attr(node, "profile"), out ui);
            info.uiProfile = ui;
            return info;
        }

        private CfgWfFTPInfo ToFTPInfo(XmlNode node)
        {
            CfgWfFTPInfo info = new CfgWfFTPInfo();
            info.strName = Attr(node, "name");
            info.strAddress = Attr(node, "address");
            uint ui = 0;
            uint.TryParse(Attr(node, "profile"), out ui);
            info.uiProfile = ui;
            return info;
        }

        private ArrayList ToMailList(XmlNodeList nodes)
        {
            ArrayList arr = new ArrayList();
            foreach (XmlNode node in nodes)
            {
                arr.Add(ToMailInfo(node));
            }
            return arr;
        }

        private static void AddText(XmlElement parent, string name, string text)
        {
            XmlElement elem = parent.OwnerDocument.CreateElement(name);
            // Null text becomes an empty element rather than a missing one.
            elem.InnerText = text ?? string.Empty;
            parent.AppendChild(elem);
        }

        private static XmlElement FromMailInfo(XmlDocument doc, CfgWfMailAddressInfo info)
        {
            XmlElement elem = doc.CreateElement(strTagMailAddressInfo);
            // A null sender is written from a default object instead of being left out, so every
            // written Rule has the same element structure.
            if (info == null) info = new CfgWfMailAddressInfo();
            elem.SetAttribute("name", info.strName);
            elem.SetAttribute("emailAddress", info.strEmailAddress);
            elem.SetAttribute("entryId", info.strEntryId);
            elem.SetAttribute("notesId", info.strNotesId);
            elem.SetAttribute("notesAddressBook", info.strNotesAddressBook);
            elem.SetAttribute("type", info.strType);
            elem.SetAttribute("profile", info.uiProfile.ToString());
            return elem;
        }

        private static XmlElement FromFTPInfo(XmlDocument doc, CfgWfFTPInfo info)
        {
            XmlElement elem = doc.CreateElement(strTagFTPInfo);
            if (info == null) info = new CfgWfFTPInfo();
            elem.SetAttribute("name", info.strName);
            elem.SetAttribute("address", info.strAddress);
            elem.SetAttribute("profile", info.uiProfile.ToString());
            return elem;
        }

        private static XmlElement FromMailList(XmlDocument doc, string name, ArrayList arr)
        {
            // The element takes the list tag passed in (ToList, CcList or BccList), with one
            // MailAddressInfo child per entry.
            XmlElement list = doc.CreateElement(name);
            foreach (CfgWfMailAddressInfo info in arr)
            {
                list.AppendChild(FromMailInfo(doc, info));
            }
            return list;
        }
        #endregion
    }
}
