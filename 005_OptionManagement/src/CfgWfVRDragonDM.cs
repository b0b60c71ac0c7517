/*
 * Extends the Dragon settings with an active profile and a list of per-user voice commands under
 * /DNS/UserCommands. The profile holds an author id, use name, vocabulary and two dictation source
 * numbers, with group and fixed attributes. The command list is rebuilt from the XML on every read
 * and written back as a whole on every set. isAssignedCommandExist and GetCfgWFVRDragonDnsUser
 * both search a freshly read list by name, ignoring case, while the profile properties read and
 * write the document directly through the base helpers.
 */
using System;
using System.Xml;
using System.Collections;


namespace OptionManagement
{
    /// <summary>
    /// DM Dragon環境の設定を表すクラス
    /// </summary>
    public class CfgWfVRDragonDM : CfgWfVRDragon
    {
        /// <summary>
        /// ActiveProfileのGROUP のXPATH文字列
        /// </summary>
        private const String strActiveProfileGroupXPath = "/DNS/ActiveProfile/@group";
        /// <summary>
        /// ActiveProfileのFIX のXPATH文字列
        /// </summary>
        private const String strActiveProfileUserXPath = "/DNS/ActiveProfile/@fixed";
        /// <summary>
        /// Author IDのXPATH
        /// </summary>
        private const String strAuthorIDXPath = "/DNS/ActiveProfile/AuthorID";
        /// <summary>
        /// UseNameのXPATH
        /// </summary>
        private const String strUseNameXPath = "/DNS/ActiveProfile/UseName";
        /// <summary>
        /// ActiveProfileのVocabulary のXPATH文字列
        /// </summary>
        private const String strVocabularyXPath = "/DNS/ActiveProfile/Vocabulary";
        /// <summary>
        /// ActiveProfileのRTDicSource のXPATH文字列
        /// </summary>
        private const String strRTDicSourceXPath = "/DNS/ActiveProfile/RTDicSource";
        /// <summary>
        /// ActiveProfileのBGDicSource のXPATH文字列
        /// </summary>
        private const String strBGDicSourceXPath = "/DNS/ActiveProfile/BGDicSource";
        /// <summary>
        /// UserCommandsのXPath
        /// </summary>
        private const String strUserCommandsXPath = "/DNS/UserCommands";
        /// <summary>
        /// CfgWFVRDragonDnsUserのXpath
        /// </summary>
        private const String strDnsUserXPath = "/DNS/UserCommands/DNSUser";
        /// <summary>
        /// Element name used when DNSUser nodes are written; the XPath above is used when they are
        /// read.
        /// </summary>
        private const String strDnsUserName = "DNSUser";
        /// <summary>
        /// Attribute holding the user name on each DNSUser element.
        /// </summary>
        private const String strKeywordName = "name";
        /// <summary>
        /// Format for the ten command attributes: index 0 gives "c1" and index 9 gives "c10".
        /// </summary>
        private const String strKeywordCommand = "c{0}";
        /// <summary>
        /// Holds the last list read or written; each read clears and refills this same object.
        /// </summary>
        private ArrayList _arrDnsUserList = new ArrayList();
        /// <summary>
        /// ActiveProfileのGROUPを取得・設定する
        /// </summary>
        public String strActiveProfileGroup
        {
            get
            {
                return this.getValue(strActiveProfileGroupXPath);
            }
            set
            {
                this.setValue(strActiveProfileGroupXPath, value);
            }
        }
        /// <summary>
        /// ActiveProfileのFIXを取得・設定する
        /// </summary>
        public String strActiveProfileUser
        {
            get
            {
                return this.getValue(strActiveProfileUserXPath);
            }
            set
            {
                this.setValue(strActiveProfileUserXPath, value);
            }
        }
        /// <summary>
        /// Author IDを取得・設定する
        /// </summary>
        public String strAuthorID
        {
            get
            {
                return this.getValue(strAuthorIDXPath);
            }
            set
            {
                this.setValue(strAuthorIDXPath, value);
            }
        }
        /// <summary>
        /// UseNameを取得・設定する
        /// </summary>
        public String strUseName
        {
            get
            {
                return this.getValue(strUseNameXPath);
            }
            set
            {
                this.setValue(strUseNameXPath, value);
            }
        }
        /// <summary>
        /// ActiveProfileのVocabularyを取得・設定する
        /// </summary>
        public String strVocabulary
        {
            get
            {
                return this.getValue(strVocabularyXPath);
            }
            set
            {
                this.setValue(strVocabularyXPath, value);
            }
        }
        /// <summary>
        /// ActiveProfileのRTDicSourceを取得・設定する
        /// </summary>
        public uint uiRTDicSource
        {
            get
            {
                // RTDicSource and BGDicSource are numbers, stored as decimal text and parsed back
                // through getUintValue.
                return this.getUintValue(strRTDicSourceXPath);
            }
            set
            {
                this.setValue(strRTDicSourceXPath, value.ToString());
            }
        }
        /// <summary>
        /// ActiveProfileのBGDicSourceを取得・設定する
        /// </summary>
        public uint uiBGDicSource
        {
            get
            {
                return this.getUintValue(strBGDicSourceXPath);
            }
            set
            {
                this.setValue(strBGDicSourceXPath, value.ToString());
            }
        }
        /// <summary>
        /// CfgWFVRDragonDnsUserのリストを取得・設定する
        /// </summary>
        public ArrayList arrDnsUserList
        {
            get
            {
                this._arrDnsUserList.Clear();
                XmlNodeList nodeList = getXmlNodes(strDnsUserXPath);
                CfgWFVRDragonDnsUser user;
                bool dataSetFlag;
                uint uiCounter;
                String keyword;
                String voiceCmd;

                foreach (XmlNode xmlNode in nodeList)
                {
                    user = new CfgWFVRDragonDnsUser();
                    user.strName = getAttValue(xmlNode, strKeywordName);
                    dataSetFlag = false;
                    // Ten slots, passed to SetCommand with a zero-based index while the attribute
                    // names are one-based, so slot 2 reads c3.
                    for (uiCounter = 0; uiCounter < 10; uiCounter++)
                    {
                        keyword = String.Format(strKeywordCommand, uiCounter + 1);
                        voiceCmd = getAttValue(xmlNode, keyword);
                        // An empty or missing command attribute leaves that slot unset.
                        if (!String.IsNullOrEmpty(voiceCmd))
                        {
                            dataSetFlag = true;
                            user.SetCommand(uiCounter, voiceCmd);
                        }
                    }
                    // A DNSUser node is added only if at least one of c1 to c10 holds text, so a
                    // user with a name but no commands is dropped from the list.
                    if (dataSetFlag)
                    {
                        this._arrDnsUserList.Add(user);
                    }
                }
                return this._arrDnsUserList;
            }
            set
            {
                this._arrDnsUserList = value;
                XmlElement CommandUserInfo;
                XmlNode dnsParentNode = this.getXmlNode(strUserCommandsXPath);
                // The document is taken before removeChild, which receives the node by ref.
                XmlDocument xmlDoc = dnsParentNode.OwnerDocument;
                this.removeChild(ref dnsParentNode);
                uint uiCounter;
                String keyword;
                String voiceCmd;

                foreach (CfgWFVRDragonDnsUser dnsUser in this._arrDnsUserList)
                {
                    CommandUserInfo = xmlDoc.CreateElement(strDnsUserName);
                    CommandUserInfo.SetAttribute(strKeywordName, dnsUser.strName);
                    // All ten attributes are written for every user, even empty ones, so a user
                    // whose commands are all empty is written but then skipped on the next read.
                    for (uiCounter = 0; uiCounter < 10; uiCounter++)
                    {
                        keyword = String.Format(strKeywordCommand, uiCounter + 1);
                        voiceCmd = dnsUser.GetCommand(uiCounter);
                        CommandUserInfo.SetAttribute(keyword, voiceCmd);
                    }
                    // Appended in list order; setXmlNode then stores the rebuilt UserCommands
                    // node.
                    dnsParentNode.AppendChild(CommandUserInfo);
                }
                this.setXmlNode(strUserCommandsXPath, dnsParentNode);
            }
        }
        /// <summary>
        /// UseNameに割り付けられた音声コマンドが存在するかを取得する
        /// </summary>
        public bool isAssignedCommandExist
        {
            get
            {
                bool retVal = false;
                // A null or empty strUseName gives false without reading the list.
                if (!string.IsNullOrEmpty(strUseName))
                {
                    // Each access to arrDnsUserList reads the XML again, and only users with at
                    // least one command can match.
                    foreach (CfgWFVRDragonDnsUser dnsUser in this.arrDnsUserList)
                    { // 音声コマンド検索
                        // The comparison ignores case, so a use name "userA" matches a stored
                        // "USERA".
                        if (String.Compare(dnsUser.strName, strUseName, true) == 0)
                        {
                            retVal = true;
                            break;
                        }
                    }
                }
                return retVal;

            }
        }
        /// <summary>
        /// DnsUseInfoを取得する
        /// </summary>
        public CfgWFVRDragonDnsUser GetCfgWFVRDragonDnsUser(string userName)
        {
            CfgWFVRDragonDnsUser DnsUse = null;
            // A null or empty name returns null; otherwise the result is the first
            // case-insensitive match, or null when none matches.
            if (!string.IsNullOrEmpty(userName))
            {
                foreach (CfgWFVRDragonDnsUser dnsUser in this.arrDnsUserList)
                { // 音声コマンド検索
                    if (String.Compare(dnsUser.strName, userName, true) == 0)
                    {
                        DnsUse = dnsUser;
                        break;
                    }
                }
            }
            return DnsUse;

        }
        /// <summary>
        /// パスを指定してCfgWfVRDragonDMクラスのコンストラクタ
        /// </summary>
        /// <param name="xmlDoc">XMLドキュメント</param>
        public CfgWfVRDragonDM(XmlDocument xmlDoc) : base(xmlDoc) { }
        /// <summary>
        /// 同期対象項目取得処理
        /// </summary>
        /// <returns>変更対象項目</returns>
        protected override Hashtable GetApplyItems()
        {
            // None of the ActiveProfile or user command properties of this class are in this set;
            // its three keys are other names.
            Hashtable hashtable = new Hashtable();
            hashtable.Add("strDNSConfigGroup", "chkLockConfig");
            hashtable.Add("uiAlwaysRestart", "chkAlwaysRestart");
            hashtable.Add("uiSameCPUCore", "chkSameCPU");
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
        }	//public override bool ApplyMerge( CfgElementBase oSrc, Hashtable masterKey )
    }
}
