/*
 * Copies and rewrites lock markers in a profile XML document, where a lock is an element with a
 * non-empty group attribute and a fixed attribute. The public CopyLockStatus reads the group name
 * from the source document and the login ID from the destination. It then selects either
 * /Profile/AuthorInformation or /Profile/TranscriptionInformation, plus
 * /Profile/IdInformation/Management, in the destination and walks each subtree depth first,
 * stamping locked elements with that group and user. Subtrees matched by IsNoCopyLockNode are left
 * untouched. The ReplaceGourpLock overloads chain from OptionManager objects to documents to a
 * group name, and they only rewrite non-empty group attributes, never fixed.
 */
using System.Xml;
using System.Xml.XPath;

namespace OptionManagement
{
    /// <summary>
    /// Option lock/Group lock基能を実装したクラスです。
    /// XMLのgroup属性とfixed属性を制御致します。
    /// </summary>
    public class OptionLock
    {
        
        /// <summary>
        /// Profileルートのノード一致検索文字列です。
        /// </summary>
        private const string cstrProfileUserTopXPath = @"/Profile/{0}";

        /// <summary>
        /// AuthorInformationのノード強制一致検索文字列です。
        /// </summary>
        private const string cstrAuthorInfo = "AuthorInformation";

        /// <summary>
        /// TranscriptionInformationのノード強制一致検索文字列です。
        /// </summary>
        private const string cstrTranscInfo = "TranscriptionInformation";

        /// <summary>
        /// IdInformationルートのノード一致検索文字列です。
        /// </summary>
        private const string cstrIdInformationManagementXPath = @"/Profile/IdInformation/Management";


        /// <summary>
        /// OptionLockクラスのインスタンスオブジェクトを初期化します。
        /// </summary>
        public OptionLock()
        {
        }


        /// <summary>
        /// コピールールの中におけるcritical指定している箇所を抽出する
        /// </summary>
        /// <param name="xmlNode">判定対象のノード</param>
        /// <returns>判定結果</returns>
        private static bool IsNoCopyLockNode(XmlNode xmlNode)
        {
            bool bRet = false;

            // Matches tests this node against each absolute pattern in turn, and the first match
            // decides; a node that matches none returns false, so the walk goes on into it.
            XPathNavigator xnav = xmlNode.CreateNavigator();

            if (xnav.Matches("/Profile/AuthorInformation/FolderDesign/FolderList/Folder/Actions/AutoSendViaEmail"))
            {
                // フォルダのアクションで電子メールで送信しますは常に現在のユーザ
                bRet = true;
            }
            else if (xnav.Matches("/Profile/AuthorInformation/FolderDesign/FolderList/Folder/Actions/AlternativeAutoMail"))
            {
                // フォルダのアクションで代替機能を実行しますは常に現在のユーザ
                bRet = true;
            }
            else if (xnav.Matches("/Profile/AuthorInformation/FolderDesign/FolderList/Folder/Actions/AutoSendViaFTP"))
            {
                // フォルダのアクションでFTPで転送しますは常に現在のユーザ
                bRet = true;
             }
            else if (xnav.Matches("/Profile/AuthorInformation/FolderDesign/FolderList/Folder/Actions/AlternativeAutoFTP"))
            {
                // フォルダのアクションで代替機能を実行しますは常に現在のユーザ
                bRet = true;
             }
            else if (xnav.Matches("/Profile/*/UserSetting/*"))
            {
                // ユーザ個人設定は常に現在のユーザ
                bRet = true;
            }
            else if (xnav.Matches("/Profile/*/MailFtp/Email/Email/*"))
            {
                // 電子メール送信処理の送信設定は常に現在のユーザ
                bRet = true;
            }
            else  if (xnav.Matches("/Profile/*/MailFtp/FTP/FTP/*"))
            {
                // FTP送信処理の送信設定は常に現在のユーザ
                bRet = true;
             }

            // デバイス強制オーバーライド設定は常にカレントユーザ
            else if (xnav.Matches("/Profile/AuthorInformation/Device/DeviceList/Device[@name='DS-5000/5000iD']/ElementList/Element[@type='113'][@id='13']/*/ButtonList"))
            {
                // The five device patterns differ only in the name attribute; each one matches a
                // ButtonList two levels below the Element whose type is 113 and id is 13 for that
                // device.
                bRet = true;
            }
            else if (xnav.Matches("/Profile/AuthorInformation/Device/DeviceList/Device[@name='DS-3400']/ElementList/Element[@type='113'][@id='13']/*/ButtonList"))
            {
                bRet = true;
            }
            else if (xnav.Matches("/Profile/AuthorInformation/Device/DeviceList/Device[@name='DS-3500']/ElementList/Element[@type='113'][@id='13']/*/ButtonList"))
            {
                bRet = true;
            }
            else if (xnav.Matches("/Profile/AuthorInformation/Device/DeviceList/Device[@name='DS-7000']/ElementList/Element[@type='113'][@id='13']/*/ButtonList"))
            {
                bRet = true;
            }
            else if (xnav.Matches("/Profile/AuthorInformation/Device/DeviceList/Device[@name='DS-5500']/ElementList/Element[@type='113'][@id='13']/*/ButtonList"))
            {
                bRet = true;
            }

            // 著者ルール機能　→　書き起こし者　ルール追加
            else if (xnav.Matches("/Profile/TranscriptionInformation/Workflow/Routing/AuthorRule/Add"))
            {
                // The three AuthorRule patterns match only the Add, Modify and Remove elements
                // themselves under TranscriptionInformation, so their siblings under AuthorRule
                // are still walked.
                bRet = true;
            }
            // 著者ルール機能　→　書き起こし者　ルール変更
            else if (xnav.Matches("/Profile/TranscriptionInformation/Workflow/Routing/AuthorRule/Modify"))
            {
                bRet = true;
            }
            // 著者ルール機能　→　書き起こし者　ルール削除
            else if (xnav.Matches("/Profile/TranscriptionInformation/Workflow/Routing/AuthorRule/Remove"))
            {
                bRet = true;
            }

            return bRet;
        }


        /// <summary>
        /// ロック状態のコピーを行います。
        /// </summary>
        /// <param name="xmlNode">処理対象のノード</param>
        /// <param name="groupName">グループ名</param>
        /// <param name='erase'>ロック時のfixed属性に関するフラグ</param>
        private static void CopyLockStatus(XmlNode xmlNode, string groupName, string userName, bool erase)
        {
            XmlNode groupAttrNode = null;
            XmlNode fixedAttrNode = null;

            // The empty branches act as early exits for a null node, a node with null Attributes
            // (text and other non-element nodes) and a node that IsNoCopyLockNode matches. In the
            // last case its descendants are skipped as well, because the recursion sits only in
            // the final else.
            if (xmlNode == null)
            {
            }

            // ノード属性を取得
            else if(xmlNode.Attributes == null)
            {
            }

            // ノードがコピー対象外のときは、ロック状態を変更しない
            else if (IsNoCopyLockNode(xmlNode) == true)
            {
            }
            
            else
            {
                // 現在処理対象のノード属性――XMLのgroup属性を取得
                groupAttrNode = xmlNode.Attributes.GetNamedItem("group");

                // 現在処理対象のノード属性――XMLのfixed属性を取得
                fixedAttrNode = xmlNode.Attributes.GetNamedItem("fixed");

                // XMLのgroup属性及びcxmlのfixed属性にnodeを持っている場合
                if ((groupAttrNode != null) && (fixedAttrNode != null))
                {
                    // グループ属性とフィックスド属性がロック状態かどうかを判定
                    bool blnLock = true;

                    // An element with only one of the two attributes is not changed itself, but
                    // its children are still visited below; an empty group value means the element
                    // is unlocked.
                    if (string.IsNullOrEmpty(groupAttrNode.Value))
                    {
                        // An unlocked element is changed only when erase is true, and then only by
                        // clearing fixed.
                        blnLock = false;
                    }

                    // ロックの状態、もしくは、ロック解除
                    if (blnLock == true || erase == true)
                    {
                        // ロック状態時における処理
                        if (blnLock == true)
                        {
                            // グループ属性が一致しない場合はグループ属性を変更する
                            if (groupAttrNode.Value != groupName)
                            {
                                // Worked cases with groupName "G2" and userName "u1": group="G1"
                                // fixed="" becomes group="G2" fixed="u1" whatever erase is, while
                                // group="" fixed="x" becomes fixed="" only when erase is true and
                                // is otherwise left as it is.
                                groupAttrNode.Value = groupName;
                            }

                            // ロック状態のときは、フィックスド属性に現在ユーザを設定
                            fixedAttrNode.Value = userName;
                        }
                        else
                        {
                            // ロック解除時のフィックスド属性は常にクリア
                            fixedAttrNode.Value = string.Empty;
                        }
                    }
                }

                // chilNodeを取得
                XmlNodeList childNodes = xmlNode.ChildNodes;

                // 再帰的にロック状態をコピーを行います。
                foreach (XmlNode childNode in childNodes)
                {   
                    // 属性はXPathの指定では取れない
                    if ((childNode is XmlAttribute) == true)
                    {
                        continue;
                    }
                    
                    else
                    {
                        // The walk continues into the children whether or not this element
                        // changed, so locks nested under unlocked elements are handled too.
                        CopyLockStatus(childNode, groupName, userName, erase);
                    }
                }
            }

            return;
        }


        /// <summary>
        /// グループ/ユーザID情報のロック状態をXMLオブジェクト間でコピーを行います。
        /// </summary>
        /// <param name="xdocDest">変更先のXMLオブジェクト</param>
        /// <param name="xdocSrc">変更元のXMLオブジェクト</param>
        /// <param name="userType">現在処理を行っているユーザー種別</param>
        /// <param name='erase'>ロック時のfixed属性に関するフラグ</param>
       public static void CopyLockStatus(XmlDocument xdocDest, XmlDocument xdocSrc, UserType userType, bool erase)
        {
            //　Option.Xml 原本のグループIDを取得
            XmlNode groupIdNode;


            // 検索条件を設定
            string xPath = string.Empty;
            // Any userType other than Author selects the transcription subtree; for example,
            // Author yields the XPath /Profile/AuthorInformation.
            xPath = string.Format(cstrProfileUserTopXPath,
                                 ((userType == UserType.Author) ? cstrAuthorInfo : cstrTranscInfo));

            // 検索対象を取得 
            XmlNodeList profileNodes = xdocDest.SelectNodes(xPath);

            // 著者と書き起こし者のデータ構造は違うので別々に読込む

            string groupName;
            string userName;

            // 著者
            if (userType == UserType.Author)
            {
                // 著者原本からグループIDを取得
                groupIdNode = xdocSrc.SelectSingleNode("/Profile/IdInformation/Property/Author/GroupIdentifier/Name");
                // The InnerText of the Name element in the source becomes the group written into
                // every locked element.
                groupName = groupIdNode.InnerText;

                // 現在著者ユーザId
                groupIdNode = xdocDest.SelectSingleNode("/Profile/IdInformation/Property/Author/UserIdentifier/LoginID");
                // The login ID comes from the destination's UserIdentifier, so fixed records the
                // user of the document being rewritten; only the group name comes from xdocSrc.
                userName = groupIdNode.InnerText;
            }
            else
            {
                groupIdNode = xdocSrc.SelectSingleNode(@"/Profile/IdInformation/Property/Transcriptionist/GroupIdentifier/Name");
                groupName = groupIdNode.InnerText;

                // 現在書き起こし者ユーザId
                groupIdNode = xdocDest.SelectSingleNode("/Profile/IdInformation/Property/Transcriptionist/UserIdentifier/LoginID");
                userName = groupIdNode.InnerText;
            }

            // Without a login ID nothing in the destination changes at all, even when erase is
            // true.
            if (string.IsNullOrEmpty(userName))
            {
                // 名前なしとき
                return;
            }

            // 検索結果のノード分、ロック状態のコピーを行います。
            foreach (XmlNode profileNode in profileNodes)
            {
                // Each selected subtree is walked with the same group, user and erase values.
                CopyLockStatus(profileNode, groupName, userName, erase);
            }

            {
                 // IdInformationノードもコピー対象
                XmlNodeList idInfomationNodes = xdocDest.SelectNodes(cstrIdInformationManagementXPath);
                // Management under IdInformation is walked for both user types, after the Author
                // or Transcription subtree.
                foreach (XmlNode idInfomation in idInfomationNodes)
                {
                    CopyLockStatus(idInfomation, groupName, userName, erase);
                }
            }
            return;
        }

        /// <summary>
        /// ロック状態のグループ名を置き換えます。
        /// グループ/ユーザID情報のロック状態を名前とグループ属性のみ置き換えます。
        /// </summary>
        /// <param name="xmlNode">処理対象のノード</param>
        /// <param name="groupName">グループ名</param>
        private static void ReplaceGourpLock(XmlNode xmlNode, string groupName)
        {
            XmlNode groupAttrNode = null;

            // As in CopyLockStatus, non-element nodes end the recursion here; unlike it, there is
            // no IsNoCopyLockNode check, so every subtree is visited and fixed is never read or
            // written.
            if (xmlNode.Attributes == null)
            {
            }
            else
            {
                // 現在処理対象のノード属性――XMLのgroup属性を取得
                groupAttrNode = xmlNode.Attributes.GetNamedItem("group");

                // XMLのgroup属性にnodeを持っている場合
                if ((groupAttrNode != null)
                    && (string.IsNullOrEmpty(groupAttrNode.Value) != true))
                {
                    // グループ属性が一致しない場合はグループ属性を変更する
                    if (groupAttrNode.Value != groupName)
                    {
                        // Only non-empty group values reach this point, so an unlocked element
                        // stays unlocked; for example, group="G1" with groupName "G2" becomes
                        // group="G2", while group="" stays empty.
                        groupAttrNode.Value = groupName;
                    }
                }

                // chilNodeを取得
                XmlNodeList childNodes = xmlNode.ChildNodes;

                // 再帰的にロック状態をコピーを行います。
                foreach (XmlNode childNode in childNodes)
                {   
                    // 属性のときは処理をしない
                    if ((childNode is XmlAttribute) == true)
                    {
                        continue;
                    }
                    
                    // 属性以外のノードを処理
                    else
                    {
                        ReplaceGourpLock(childNode, groupName);
                    }
                }
            }

            return;
        }
        /// <summary>
        /// ロック状態のグループ名を置き換えます。
        /// グループ/ユーザID情報のロック状態を名前とグループ属性のみ置き換えます。
        /// </summary>
        /// <param name="userType">現在処理を行っているユーザー種別</param>
        /// <param name="xdocTarget">変更先の XML オブジェクト</param>
        /// <param name="groupName">変更後のグループ名</param>
        public static void ReplaceGourpLock(UserType userType, XmlDocument xdocTarget, string groupName)
        {
            // 検索条件を設定

            string xPath = string.Empty;
            xPath = string.Format(cstrProfileUserTopXPath,
                                 ((userType == UserType.Author) ? cstrAuthorInfo : cstrTranscInfo));


            // 検索対象を取得 
            XmlNodeList profileNodes = xdocTarget.SelectNodes(xPath);

            // 変更後グループ名が空ならば処理しない
            if (string.IsNullOrEmpty(groupName))
            {
                // Returning on an empty name keeps locked elements from having their group
                // cleared; the node selection above then has no effect.
                return;
            }

            // 検索結果のノード分、ロック状態のコピーを行います。
            foreach (XmlNode profileNode in profileNodes)
            {
               ReplaceGourpLock(profileNode, groupName);
            }

            {
                // IdInformationノードもコピー対象
                XmlNodeList idInfomationNodes = xdocTarget.SelectNodes(cstrIdInformationManagementXPath);
                foreach (XmlNode idInfomation in idInfomationNodes)
                {
                    ReplaceGourpLock(idInfomation, groupName);
                }
            }

            return;

        }

        /// <summary>
        /// ロック状態のグループ名を置き換えます。
        /// グループ/ユーザID情報のロック状態を名前とグループ属性のみ置き換えます。
        /// </summary>
        /// <param name="userType">現在処理を行っているユーザー種別</param>
        /// <param name="xdocDest">変更先の XML オブジェクト</param>
        /// <param name="xdocSrc">変更元の XML オブジェクト</param>
        public static void ReplaceGourpLock(UserType userType, XmlDocument xdocDest, XmlDocument xdocSrc )
        {
            // 原本からグループ名を取得
            XmlNode groupIdNode;
            string groupName;

            // The group name is read from the source only, from the Author GroupIdentifier Name
            // for Author and from the Transcriptionist one otherwise; it is then applied to
            // xdocDest through the name-based overload.
            if (userType == UserType.Author)
            {
                groupIdNode = xdocSrc.SelectSingleNode("/Profile/IdInformation/Property/Author/GroupIdentifier/Name");
                groupName = groupIdNode.InnerText;
            }
            else
            {
                groupIdNode = xdocSrc.SelectSingleNode(@"/Profile/IdInformation/Property/Transcriptionist/GroupIdentifier/Name");
                groupName = groupIdNode.InnerText;

            }

            ReplaceGourpLock(userType, xdocDest, groupName);

            return;

        }
        /// <summary>
        /// ロック状態のグループ名を置き換えます。
        /// グループ/ユーザID情報のロック状態を名前とグループ属性のみ置き換えます。
        /// </summary>
        /// <param name="userType">現在処理を行っているユーザー種別</param>
        /// <param name="dest">変更先の OptionManager オブジェクト</param>
        /// <param name="src">変更元の 原本 オブジェクト</param>
        public static void ReplaceGourpLock(UserType userType, OptionManager dest, OptionManager src)
        {
             // Unwraps both managers to the XML of their OdProfileData and forwards to the
             // document overload, so src supplies the group name and dest is rewritten.
             ReplaceGourpLock(userType, dest.OdProfileData.XML, src.OdProfileData.XML);
        }
    }


    /// <summary>
    /// 監査履歴情報
    /// </summary>
    public class OdRepositoryCashData : XmlData
    {


        /// <summary>
        /// Adds nothing beyond passing the document to the XmlData constructor.
        /// </summary>
        public OdRepositoryCashData(XmlDocument xDoc)
            : base(xDoc)
        {
        }

    }

}
