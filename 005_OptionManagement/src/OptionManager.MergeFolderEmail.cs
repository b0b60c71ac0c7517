/*
 * Merges user-defined folder entries and e-mail account profiles from a source settings
 * XmlDocument into a target one, with a third reference document handed to IsExecuteAdd and
 * IsExecuteErase to decide each addition or removal. MergeFolder and MergeEmail run the same four
 * passes: add source entries missing from the target (Author, then Transcription), then remove
 * target entries missing from the source. Folders are matched on their numeric type attribute and
 * mail profiles on their id string. MergeEmail also reads every default account before changing
 * anything, and after the removals marks exactly one profile per section as default, choosing by a
 * lock check and isTerminate. MergeFtpUseReveiveValue applies the same lock-and-reference rule to
 * one useReceive attribute.
 */
using System;
using System.Xml;
using SOLLATRA.DSSLogger;

namespace OptionManagement
{
    /// <summary>
    /// オプションマージの処理等を実装するクラス
    /// </summary>
    public partial class OptionManager : IOptionManager
    {
        /// <summary>
        /// フォルダ設定のマージ処理を行う
        /// </summary>
        /// <param name="xmlDocDst">マージ先の暗号化を解除したXmlDocument</param>
        /// <param name="xmlDocSrc">マージ元の暗号化を解除したXmlDocument</param>
        /// <param name="xmlDocRepoLocal">同期元の暗号化を解除したXmlDocument</param>
        /// <param name="isTerminate">OM終了フラグ</param>
        /// <returns>成否</returns>
        private bool MergeFolder(ref XmlDocument xmlDocDst,
                                    ref XmlDocument xmlDocSrc,
                                    ref XmlDocument xmlDocRepoLocal,
                                    bool isTerminate)
        {
            // The start and end debug logs bracket only the successful path; every early return
            // false skips the end log.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameMergeFolder, cstrInfoMethodStart);
            // AuthorInfomationのフォルダ情報を解析
            const string cstrAuthorFolderxPath
                         = "/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@type>='1000']";
            // TranscriptionInformationのフォルダ情報を解析
            const string cstrTranscriptionFolderxPath
                         = "/Profile/TranscriptionInformation/FolderDesign/FolderList/Folder[@type>='1000']";
            // All four lists are taken before any node is added or removed. The later passes
            // compare against these lists rather than against the target as it is being changed.
            XmlNodeList nodeAuthorDst = xmlDocDst.SelectNodes(cstrAuthorFolderxPath);
            XmlNodeList nodeTransDst = xmlDocDst.SelectNodes(cstrTranscriptionFolderxPath);
            XmlNodeList nodeAuthorSrc = xmlDocSrc.SelectNodes(cstrAuthorFolderxPath);
            XmlNodeList nodeTransSrc = xmlDocSrc.SelectNodes(cstrTranscriptionFolderxPath);

            // A null list for any of the four aborts before the target is touched. An empty list
            // passes this check and just means that pass has nothing to add or remove.
            if (nodeAuthorDst == null ||
                nodeTransDst == null ||
                nodeAuthorSrc == null ||
                nodeTransSrc == null)
            // 選択ノード0
            {
                iDssLog_.Error(cstrClassNameOptionManager,
                               cstrMethodNameMergeFolder,
                               cstrErrorFailedSelectNodes);
                return false;
            }

            // Authorの処理
            string cstrAuthorFolderDetailxPath
                = "/Profile/AuthorInformation/FolderDesign/FolderList/Folder" +
                  "[@parent='{0}']" +
                  "[@type='{1}']";
            // Add pass for Author: a source folder is a candidate only when no target folder has
            // the same type. Parent is not part of the match, but it goes into the XPath given to
            // IsExecuteAdd and onto the new element.
            foreach (XmlNode xNodeSrc in nodeAuthorSrc)
            {
                XmlAttributeCollection attrSrc = xNodeSrc.Attributes;
                uint nChild;
                uint nParent;
                // A type or parent that is not an unsigned integer (for example "-1" or "abc")
                // ends the whole merge with false. Folders appended earlier in this call stay in
                // the target.
                if (!uint.TryParse(attrSrc["type"].Value, out nChild))
                {
                    return false;
                }
                if (!uint.TryParse(attrSrc["parent"].Value, out nParent))
                {
                    return false;
                }

                bool bExistDst = false;
                foreach (XmlNode xNodeDst in nodeAuthorDst)
                {
                    XmlAttributeCollection attrDst = xNodeDst.Attributes;
                    uint nChildDst;
                    if (!uint.TryParse(attrDst["type"].Value, out nChildDst))
                    {
                        return false;
                    }
                    // Example: a source folder with type 1003 and parent 2 counts as present when
                    // a target folder has type 1003 under parent 5.
                    if (nChild == nChildDst)
                    {
                        bExistDst = true;
                        break;
                    }
                }
                // 要素追加
                if (!bExistDst)
                {
                    // With parent 2 and type 1003 this gives
                    // "/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@parent='2'][@type='1003']".
                    string existFolder = string.Format(cstrAuthorFolderDetailxPath, nParent, nChild);
                    // マージ先Docにしかないフォルダか？
                    if (IsExecuteAdd(ref xmlDocDst, ref xmlDocSrc, ref xmlDocRepoLocal, existFolder, isTerminate))
                    {
                        // The list node is found in the target document, so the new Folder is
                        // owned by xmlDocDst and can be appended there. A node from xmlDocSrc
                        // could not be appended to xmlDocDst directly.
                        XmlNode cloneAuthorSrc = xmlDocDst.SelectSingleNode("/Profile/AuthorInformation/FolderDesign/FolderList");
                        if (cloneAuthorSrc == null)
                        {
                            return false;
                        }
                        XmlDocument xmlCloneDoc = cloneAuthorSrc.OwnerDocument;
                        // Only the parent and type attributes are carried over. Any other
                        // attribute on the source Folder is not copied, while its child markup is
                        // re-parsed from InnerXml.
                        XmlElement cloneAuthorFolder = xmlCloneDoc.CreateElement("Folder");
                        cloneAuthorFolder.SetAttribute("parent", nParent.ToString());
                        cloneAuthorFolder.SetAttribute("type", nChild.ToString());
                        cloneAuthorFolder.InnerXml = xNodeSrc.InnerXml;
                        cloneAuthorSrc.AppendChild(cloneAuthorFolder);
                    }
                }
            }

            // Transcriptionの処理
            cstrAuthorFolderDetailxPath
                = "/Profile/TranscriptionInformation/FolderDesign/FolderList/Folder" +
                  "[@parent='{0}']" +
                  "[@type='{1}']";
            // Same add logic as the Author pass, applied to the TranscriptionInformation folder
            // list.
            foreach (XmlNode xNodeSrc in nodeTransSrc)
            {
                XmlAttributeCollection attrSrc = xNodeSrc.Attributes;
                uint nChild;
                uint nParent;
                if (!uint.TryParse(attrSrc["type"].Value, out nChild))
                {
                    return false;
                }
                if (!uint.TryParse(attrSrc["parent"].Value, out nParent))
                {
                    return false;
                }

                bool bExistDst = false;
                foreach (XmlNode xNodeDst in nodeTransDst)
                {
                    XmlAttributeCollection attrDst = xNodeDst.Attributes;
                    uint nChildDst;
                    if (!uint.TryParse(attrDst["type"].Value, out nChildDst))
                    {
                        return false;
                    }
                    if (nChild == nChildDst)
                    {
                        bExistDst = true;
                        break;
                    }
                }
                // 要素追加
                if (!bExistDst)
                {
                    string existFolder = string.Format(cstrAuthorFolderDetailxPath, nParent, nChild);
                    // マージ先Docにしかないフォルダか？
                    if (IsExecuteAdd(ref xmlDocDst, ref xmlDocSrc, ref xmlDocRepoLocal, existFolder, isTerminate))
                    {
                        XmlNode cloneTransSrc = xmlDocDst.SelectSingleNode("/Profile/TranscriptionInformation/FolderDesign/FolderList");
                        if (cloneTransSrc == null)
                        {
                            return false;
                        }
                        XmlDocument xmlCloneDoc = cloneTransSrc.OwnerDocument;
                        XmlElement cloneTransFolder = xmlCloneDoc.CreateElement("Folder");
                        cloneTransFolder.SetAttribute("parent", nParent.ToString());
                        cloneTransFolder.SetAttribute("type", nChild.ToString());
                        cloneTransFolder.InnerXml = xNodeSrc.InnerXml;
                        cloneTransSrc.AppendChild(cloneTransFolder);
                    }
                }
            }

            // マージ元に無いAuthorのフォルダ設定を削除
            cstrAuthorFolderDetailxPath
                = "/Profile/AuthorInformation/FolderDesign/FolderList/Folder" +
                  "[@parent='{0}']" +
                  "[@type='{1}']";
            // Removal pass for Author: a target folder whose type appears in no source folder is
            // detached from its FolderList, but only when IsExecuteErase agrees for its
            // parent/type XPath.
            foreach (XmlNode xNodeDst in nodeAuthorDst)
            {
                XmlAttributeCollection attrDst = xNodeDst.Attributes;
                uint nChild;
                uint nParent;
                // As in the add pass, an unparsable type or parent in the target aborts with
                // false. By this point additions and earlier removals have already been applied.
                if (!uint.TryParse(attrDst["type"].Value, out nChild))
                {
                    return false;
                }
                if (!uint.TryParse(attrDst["parent"].Value, out nParent))
                {
                    return false;
                }

                bool bExistSrc = false;
                foreach (XmlNode xNodeSrc in nodeAuthorSrc)
                {
                    XmlAttributeCollection attrSrc = xNodeSrc.Attributes;
                    uint nChildSrc;
                    if (!uint.TryParse(attrSrc["type"].Value, out nChildSrc))
                    {
                        return false;
                    }
                    if (nChild == nChildSrc)
                    {
                        bExistSrc = true;
                        break;
                    }
                }
                if (!bExistSrc)
                {
                    string existFolder = string.Format(cstrAuthorFolderDetailxPath, nParent, nChild);
                    if (IsExecuteErase(ref xmlDocDst, ref xmlDocSrc, ref xmlDocRepoLocal, existFolder, isTerminate))
                    {
                        xNodeDst.ParentNode.RemoveChild(xNodeDst);
                    }
                }
            }

            // マージ元に無いTranscriptionのフォルダ設定を削除
            cstrAuthorFolderDetailxPath
                = "/Profile/TranscriptionInformation/FolderDesign/FolderList/Folder" +
                  "[@parent='{0}']" +
                  "[@type='{1}']";
            // Same removal logic for the Transcription folder list.
            foreach (XmlNode xNodeDst in nodeTransDst)
            {
                XmlAttributeCollection attrDst = xNodeDst.Attributes;
                uint nChild;
                uint nParent;
                if (!uint.TryParse(attrDst["type"].Value, out nChild))
                {
                    return false;
                }
                if (!uint.TryParse(attrDst["parent"].Value, out nParent))
                {
                    return false;
                }

                bool bExistSrc = false;
                foreach (XmlNode xNodeSrc in nodeTransSrc)
                {
                    XmlAttributeCollection attrSrc = xNodeSrc.Attributes;
                    uint nChildSrc;
                    if (!uint.TryParse(attrSrc["type"].Value, out nChildSrc))
                    {
                        return false;
                    }
                    if (nChild == nChildSrc)
                    {
                        bExistSrc = true;
                        break;
                    }
                }
                if (!bExistSrc)
                {
                    string existFolder = string.Format(cstrAuthorFolderDetailxPath, nParent, nChild);
                    if (IsExecuteErase(ref xmlDocDst, ref xmlDocSrc, ref xmlDocRepoLocal, existFolder, isTerminate))
                    {
                        xNodeDst.ParentNode.RemoveChild(xNodeDst);
                    }
                }
            }
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameMergeFolder, cstrInfoMethodEnd);
            // Reaching here means every type and parent parsed; whether any node was actually
            // added or removed is not reported.
            return true;
        }

        /// <summary>
        /// メール設定のマージ処理を行う
        /// </summary>
        /// <param name="xmlDocDst">マージ先の暗号化を解除したXmlDocument</param>
        /// <param name="xmlDocSrc">マージ元の暗号化を解除したXmlDocument</param>
        /// <param name="xmlDocRepoLocal">同期元の暗号化を解除したXmlDocument</param>
        /// <param name="isTerminate">OM終了フラグ</param>
        /// <returns>成否</returns>
        private bool MergeEmail(ref XmlDocument xmlDocDst,
                                    ref XmlDocument xmlDocSrc,
                                    ref XmlDocument xmlDocRepoLocal,
                                    bool isTerminate)
        {
            // The Email/Email nesting in these paths is part of the profile schema used by every
            // XPath below.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameMergeEmail, cstrInfoMethodStart);

            // マージ先, マージ元, 同期元の暗号化を解除したXmlDocumentソース定義
            const string cstrAuthorxPath
                = "/Profile/AuthorInformation/MailFtp/Email/Email/ProfileList/Profile";
            const string cstrTranscriptionxPath
                = "/Profile/TranscriptionInformation/MailFtp/Email/Email/ProfileList/Profile";

            // マージ先のAuthor/Trancsription一覧
            XmlNodeList nodeAuthorDst = xmlDocDst.SelectNodes(cstrAuthorxPath);
            XmlNodeList nodeTransDst = xmlDocDst.SelectNodes(cstrTranscriptionxPath);
            // マージ元のAuthor/Trancsription一覧
            XmlNodeList nodeAuthorSrc = xmlDocSrc.SelectNodes(cstrAuthorxPath);
            XmlNodeList nodeTransSrc = xmlDocSrc.SelectNodes(cstrTranscriptionxPath);
            // 同期元のAuthor/Trancsription一覧
            XmlNodeList nodeAuthorRep = xmlDocRepoLocal.SelectNodes(cstrAuthorxPath);
            XmlNodeList nodeTransRep = xmlDocRepoLocal.SelectNodes(cstrTranscriptionxPath);

            // The reference lists are checked too, because their defaults are read below through
            // searchDefaultId.
            if (nodeAuthorDst == null ||
                nodeTransDst == null ||
                nodeAuthorSrc == null ||
                nodeTransSrc == null ||
                nodeAuthorRep == null ||
                nodeTransRep == null)
            {
                // 選択ノード0
                iDssLog_.Error(cstrClassNameOptionManager,
                               cstrMethodNameMergeEmail,
                               cstrErrorFailedSelectNodes);
                return false;
            }
            // 受信設定のロック判定
            bool isLockRecevAuthor = IsAuthorReceivedDocumentLocked(ref xmlDocDst, ref xmlDocSrc, isTerminate);
            bool isLockRecevTrans = IsTranscriptionReceivedDictationLocked(ref xmlDocDst, ref xmlDocSrc, isTerminate);

            // AuthorのデフォルトのアカウントIDを検索
            string DefaultIdAuthorDst = "0";
            string DefaultIdAuthorSrc = "0";

            // The defaults are read before any profile is added or removed. With isTerminate
            // false, DefaultIdAuthorDst holds the source's default and DefaultIdAuthorSrc the
            // target's; with isTerminate true the roles swap. The "0" initial values are always
            // overwritten, with an empty string when no profile has default "1".
            DefaultIdAuthorDst = SerachEmailDefaultIdRepository(ref nodeAuthorDst, ref nodeAuthorSrc, isTerminate);
            DefaultIdAuthorSrc = SerachEmailDefaultIdDmTm(ref nodeAuthorDst, ref nodeAuthorSrc, isTerminate);
            // Authorデフォルト値を取得
            string DefaultId = searchDefaultId(nodeAuthorRep);


            // TranscriptionのデフォルトのアカウントIDを検索
            string DefaultIdTransDst = "0";
            string DefaultIdTransSrc = "0";
            string DefaultIdTransRep = "0";

            DefaultIdTransDst = SerachEmailDefaultIdRepository(ref nodeTransDst, ref nodeTransSrc, isTerminate);
            DefaultIdTransSrc = SerachEmailDefaultIdDmTm(ref nodeTransDst, ref nodeTransSrc, isTerminate);
            // Trancsriptionデフォルト値を取得
            DefaultIdTransRep = searchDefaultId(nodeTransRep);


            // Authorの処理
            string cstrAuthorDetailxPath
                = "/Profile/AuthorInformation/MailFtp/Email/Email/ProfileList/Profile[@id='{0}']";
            // Add pass for Author mail profiles: ids are compared with string.Compare, which is
            // case-sensitive, so "A1" and "a1" are different accounts.
            foreach (XmlNode xNodeSrc in nodeAuthorSrc)
            {
                XmlAttribute AttrIdSrc = xNodeSrc.Attributes["id"];
                // A profile without an id, on either side, ends the merge with false.
                if (AttrIdSrc == null) return false;

                string strAccSrc = AttrIdSrc.Value;

                bool bExistDst = false;
                foreach (XmlNode xNodeDst in nodeAuthorDst)
                {
                    XmlAttribute AttrIdDst = xNodeDst.Attributes["id"];
                    if (AttrIdDst == null) return false;

                    string strAccDst = AttrIdDst.Value;
                    if (string.Compare(strAccSrc, strAccDst) == 0)
                    {
                        bExistDst = true;
                        break;
                    }
                }
                // 要素追加
                if (!bExistDst)
                {
                    // An id of "3" gives
                    // "/Profile/AuthorInformation/MailFtp/Email/Email/ProfileList/Profile[@id='3']".
                    string existFolder = string.Format(cstrAuthorDetailxPath, strAccSrc);
                    // マージ先Docにしかないメールアカウントか？
                    if (IsExecuteAdd(ref xmlDocDst, ref xmlDocSrc, ref xmlDocRepoLocal, existFolder, isTerminate))
                    {
                        XmlNode cloneAuthorSrc = xmlDocDst.SelectSingleNode("/Profile/AuthorInformation/MailFtp/Email/Email/ProfileList");
                        if (cloneAuthorSrc == null)
                        {
                            return false;
                        }
                        XmlDocument xmlCloneDoc = cloneAuthorSrc.OwnerDocument;
                        XmlElement cloneAuthorFolder = xmlCloneDoc.CreateElement("Profile");

                        // The default flag is copied as it is, so a copied profile may briefly be
                        // a second "1". ChangeEmailDefaultId later resets all flags but one. A
                        // missing default attribute aborts before this element is appended.
                        XmlAttribute authorAttrDef = xNodeSrc.Attributes["default"];
                        if (authorAttrDef == null) return false;
                        cloneAuthorFolder.SetAttribute("default", authorAttrDef.Value);

                        XmlAttribute authorAttrId = xNodeSrc.Attributes["id"];
                        if (authorAttrId == null) return false;
                        cloneAuthorFolder.SetAttribute("id", authorAttrId.Value);

                        cloneAuthorFolder.InnerXml = xNodeSrc.InnerXml;
                        cloneAuthorSrc.AppendChild(cloneAuthorFolder);
                    }
                }
            }

            // Transcriptionの処理
            cstrAuthorDetailxPath
                = "/Profile/TranscriptionInformation/MailFtp/Email/Email/ProfileList/Profile[@id='{0}']";
            // Same add logic for Transcription profiles. The new node goes under the
            // TranscriptionInformation ProfileList despite the reused Author variable names.
            foreach (XmlNode xNodeSrc in nodeTransSrc)
            {
                XmlAttribute AttrIdSrc = xNodeSrc.Attributes["id"];
                if (AttrIdSrc == null) return false;

                string strAccSrc = AttrIdSrc.Value;

                bool bExistDst = false;
                foreach (XmlNode xNodeDst in nodeTransDst)
                {
                    XmlAttribute AttrIdDst = xNodeDst.Attributes["id"];
                    if (AttrIdDst == null) return false;

                    string strAccDst = AttrIdDst.Value;
                    if (string.Compare(strAccSrc, strAccDst) == 0)
                    {
                        bExistDst = true;
                        break;
                    }
                }
                // 要素追加
                if (!bExistDst)
                {
                    string existFolder = string.Format(cstrAuthorDetailxPath, strAccSrc);
                    // マージ先Docにしかないメールアカウントか？
                    if (IsExecuteAdd(ref xmlDocDst, ref xmlDocSrc, ref xmlDocRepoLocal, existFolder, isTerminate))
                    {
                        XmlNode cloneAuthorSrc = xmlDocDst.SelectSingleNode("/Profile/TranscriptionInformation/MailFtp/Email/Email/ProfileList");
                        if (cloneAuthorSrc == null)
                        {
                            return false;
                        }
                        XmlDocument xmlCloneDoc = cloneAuthorSrc.OwnerDocument;
                        XmlElement cloneAuthorFolder = xmlCloneDoc.CreateElement("Profile");

                        XmlAttribute authorAttrDef = xNodeSrc.Attributes["default"];
                        if (authorAttrDef == null) return false;
                        cloneAuthorFolder.SetAttribute("default", authorAttrDef.Value);

                        XmlAttribute authorAttrId = xNodeSrc.Attributes["id"];
                        if (authorAttrId == null) return false;
                        cloneAuthorFolder.SetAttribute("id", authorAttrId.Value);
                        cloneAuthorFolder.InnerXml = xNodeSrc.InnerXml;
                        cloneAuthorSrc.AppendChild(cloneAuthorFolder);
                    }
                }
            }

            // マージ元に無いAuthorのメール設定を削除
            cstrAuthorDetailxPath
                = "/Profile/AuthorInformation/MailFtp/Email/Email/ProfileList/Profile[@id='{0}']";
            // Removal pass for Author profiles: target ids absent from the source are removed when
            // IsExecuteErase allows it.
            foreach (XmlNode xNodeDst in nodeAuthorDst)
            {
                XmlAttribute AttrIdDst = xNodeDst.Attributes["id"];
                if (AttrIdDst == null) return false;

                string strAccDst = AttrIdDst.Value;

                bool bExistSrc = false;
                foreach (XmlNode xNodeSrc in nodeAuthorSrc)
                {
                    XmlAttribute AttrIdSrc = xNodeSrc.Attributes["id"];
                    if (AttrIdSrc == null) return false;

                    string strAccSrc = AttrIdSrc.Value;
                    if (string.Compare(strAccDst, strAccSrc) == 0)
                    {
                        bExistSrc = true;
                        break;
                    }
                }
                if (!bExistSrc)
                {
                    string existFolder = string.Format(cstrAuthorDetailxPath, strAccDst);
                    if (IsExecuteErase(ref xmlDocDst, ref xmlDocSrc, ref xmlDocRepoLocal, existFolder, isTerminate))
                    {
                        xNodeDst.ParentNode.RemoveChild(xNodeDst);
                    }
                }
            }

            // マージ後のノード一覧を取得し直す
            nodeAuthorDst = xmlDocDst.SelectNodes(cstrAuthorxPath);

            string reDefaultId;
            // ロック中、または同期元とデフォルトが異なる場合はマージ先の値を使う
            if (isLockRecevAuthor || string.Compare(DefaultIdAuthorDst, DefaultId) != 0)
            {
                reDefaultId = DefaultIdAuthorDst;
            }
            else
            {
                reDefaultId = DefaultIdAuthorSrc;
            }

            // Author・・・出力設定デフォルトの変更
            if (!ChangeEmailDefaultId(ref nodeAuthorDst, reDefaultId))
            {
                // 設定できなかった場合はもう一方の値で設定する
                ChangeEmailDefaultId(ref nodeAuthorDst, reDefaultId == DefaultIdAuthorDst ? DefaultIdAuthorSrc : DefaultIdAuthorDst);
            }

            // マージ元に無いTranscriptionのメール設定を削除
            cstrAuthorDetailxPath
                = "/Profile/TranscriptionInformation/MailFtp/Email/Email/ProfileList/Profile[@id='{0}']";
            // Same removal logic for Transcription profiles. It runs only after the Author default
            // has been settled, and the two sections do not affect each other.
            foreach (XmlNode xNodeDst in nodeTransDst)
            {
                XmlAttribute AttrIdDst = xNodeDst.Attributes["id"];
                if (AttrIdDst == null) return false;
                string strAccDst = AttrIdDst.Value;

                bool bExistSrc = false;
                foreach (XmlNode xNodeSrc in nodeTransSrc)
                {
                    XmlAttribute AttrIdSrc = xNodeSrc.Attributes["id"];
                    if (AttrIdSrc == null) return false;

                    string strAccSrc = AttrIdSrc.Value;
                    if (string.Compare(strAccDst, strAccSrc) == 0)
                    {
                        bExistSrc = true;
                        break;
                    }
                }
                if (!bExistSrc)
                {
                    string existFolder = string.Format(cstrAuthorDetailxPath, strAccDst);
                    if (IsExecuteErase(ref xmlDocDst, ref xmlDocSrc, ref xmlDocRepoLocal, existFolder, isTerminate))
                    {
                        xNodeDst.ParentNode.RemoveChild(xNodeDst);
                    }
                }
            }

            // マージ後のノード一覧を取得し直す
            nodeTransDst = xmlDocDst.SelectNodes(cstrTranscriptionxPath);

            string reDefaultTranscription;
            // ロック中、または同期元とデフォルトが異なる場合はマージ先の値を使う
            if (isLockRecevTrans || string.Compare(DefaultIdTransDst, DefaultIdTransRep) != 0)
            {
                reDefaultTranscription = DefaultIdTransDst;
            }
            else
            {
                reDefaultTranscription = DefaultIdTransSrc;
            }

            // Trancsription・・・出力設定デフォルトの変更
            if (!ChangeEmailDefaultId(ref nodeTransDst, reDefaultTranscription))
            {
                // 設定できなかった場合はもう一方の値で設定する
                ChangeEmailDefaultId(ref nodeTransDst, reDefaultTranscription == DefaultIdTransDst ? DefaultIdTransSrc : DefaultIdTransDst);
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameMergeEmail, cstrInfoMethodEnd);
            // The return values of the ChangeEmailDefaultId calls do not affect this result: true
            // means only that every id and default attribute required above was present.
            return true;
        }

        /// <summary>
        /// メール設定のデフォルトアカウントIDの取得
        /// </summary>
        /// <param name="xmlNodeEmail">Author/Transcription設定のメールプロファイル一覧</param>
        /// <returns>デフォルトアカウントのID（無い場合は空文字）</returns>
        private string searchDefaultId(XmlNodeList xmlNodeEmail)
        {
            // Returns the id of the first profile whose default is exactly "1". Later "1" flags
            // are ignored, and an empty list or no match gives string.Empty.
            foreach (XmlNode xNodeSrc in xmlNodeEmail)
            {
                if (xNodeSrc.Attributes["default"].Value == "1")
                {
                    return xNodeSrc.Attributes["id"].Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// メール設定のマージ時のデフォルトアカウントの変更
        /// </summary>
        /// <param name="xmlNodeEmail">Author/Transcription設定のメールプロファイル一覧</param>
        /// <param name="defaultId">デフォルトにするアカウントID</param>
        /// <returns>デフォルトを設定できたかどうか</returns>
        private bool ChangeEmailDefaultId(ref XmlNodeList xmlNodeEmail, string defaultId)
        {
            // rt records whether a profile with the wanted id has been made default. Every other
            // valid profile is rewritten to "0" on the same walk.
            bool rt = false;
            if (xmlNodeEmail == null)
            {
                return false;
            }
            foreach (XmlNode xNodeSrc in xmlNodeEmail)
            {
                XmlAttribute xmlAtrilId = xNodeSrc.Attributes["id"];
                XmlAttribute xmlAtrilDefault = xNodeSrc.Attributes["default"];

                // どちらか欠損したら、対象外にする
                if (xmlAtrilId == null || xmlAtrilDefault == null)
                {
                    continue;
                }

                if (string.Compare(xmlAtrilId.Value, defaultId) == 0)
                {
                    // デフォルトにするのは最初に一致した1個だけ
                    if (!rt)
                    {
                        xmlAtrilDefault.Value = "1";
                        rt = true;
                    }
                    else
                    {
                        xmlAtrilDefault.Value = "0";
                    }
                }
                else
                {
                    xmlAtrilDefault.Value = "0";
                }
            }
            // デフォルトIDが空の場合は成功とする
            if (string.IsNullOrEmpty(defaultId))
            {
                rt = true;
            }
            return rt;
        }

        /// <summary>
        /// デフォルトアカウントIDの取得（OM起動時はマージ元、OM終了時はマージ先）
        /// </summary>
        /// <param name="xmlNodeDst">マージ先OM設定　XmlNodeList</param>
        /// <param name="xmlNodeSrc">マージ元OM設定　XmlNodeList</param>
        /// <param name="isTerminate">OM終了フラグ</param>
        /// <returns>デフォルトアカウントID</returns>
        private string SerachEmailDefaultIdRepository(ref XmlNodeList xmlNodeDst, ref XmlNodeList xmlNodeSrc, bool isTerminate)
        {
            // OM起動 ⇒ マージ元
            if (!isTerminate)
            {
                // The value returned here feeds MergeEmail's "Dst" variables, which are kept when
                // the section is locked or differs from the reference: the source when isTerminate
                // is false, the target when it is true.
                return searchDefaultId(xmlNodeSrc);
            }
            // OM終了 ⇒ マージ先
            return searchDefaultId(xmlNodeDst);
        }

        /// <summary>
        /// デフォルトアカウントIDの取得（OM起動時はマージ先、OM終了時はマージ元）
        /// </summary>
        /// <param name="xmlNodeDst">マージ先OM設定　XmlNodeList</param>
        /// <param name="xmlNodeSrc">マージ元OM設定　XmlNodeList</param>
        /// <param name="isTerminate">OM終了フラグ</param>
        /// <returns>デフォルトアカウントID</returns>
        private string SerachEmailDefaultIdDmTm(ref XmlNodeList xmlNodeDst, ref XmlNodeList xmlNodeSrc, bool isTerminate)
        {
            // OM起動 ⇒ マージ先
            if (!isTerminate)
            {
                // The mirror of SerachEmailDefaultIdRepository: the target when isTerminate is
                // false, the source when it is true. MergeEmail uses it as the alternative
                // candidate.
                return searchDefaultId(xmlNodeDst);
            }
            // OM終了 ⇒ マージ元
            return searchDefaultId(xmlNodeSrc);
        }

        /// <summary>
        /// 設定可不可項目判定（atribute判定）
        /// </summary>
        /// <param name="xNode">XPath指定ノード</param>
        /// <returns>設定可不可</returns>
        private bool IsLockedXmlNode(XmlNode xNode)
        {
            // A null node counts as unlocked. A node is locked when group or fixed holds any
            // non-empty value, so fixed="1" locks it and group="" alone does not.
            if (xNode == null)
            {
                return false;
            }

            XmlAttribute attrGroup = xNode.Attributes["group"];
            XmlAttribute attrFixed = xNode.Attributes["fixed"];

            string strGroup = (attrGroup != null) ? attrGroup.Value : string.Empty;
            string strFixed = (attrFixed != null) ? attrFixed.Value : string.Empty;

            if (!string.IsNullOrEmpty(strGroup) || !string.IsNullOrEmpty(strFixed))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// XPath指定ノードのロック判定（group/fixed属性判定）
        /// </summary>
        /// <param name="xmlDoc">OM設定要素が格納されたXmlDocument</param>
        /// <param name="xPath">XMLでのXpath</param>
        /// <returns>設定可不可</returns>
        private bool IsLockedProfileNode(ref XmlDocument xmlDoc, string xPath)
        {
            // An empty path, a node that is not found, or any exception during selection (such as
            // an invalid XPath) all count as unlocked.
            if (string.IsNullOrEmpty(xPath))
            {
                return false;
            }
            try
            {
                XmlNode retNode = xmlDoc.SelectSingleNode(xPath);
                if (retNode == null)
                {
                    return false;
                }

                XmlAttribute attrGroup = retNode.Attributes["group"];
                XmlAttribute attrFixed = retNode.Attributes["fixed"];

                string strGroup = (attrGroup == null) ? string.Empty : attrGroup.Value;
                string strFixed = (attrFixed == null) ? string.Empty : attrFixed.Value;

                // The same group/fixed rule as IsLockedXmlNode, applied to the node the XPath
                // selects.
                if (!string.IsNullOrEmpty(strGroup) || !string.IsNullOrEmpty(strFixed))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// AuthorのReceivedDocumentロック判定
        /// （OM起動時はマージ元、OM終了時はマージ先で判定）
        /// </summary>
        private bool IsAuthorReceivedDocumentLocked(ref XmlDocument xmlDocDst, ref XmlDocument xmlDocSrc, bool isTerminate)
        {
            const string cstrAuthorReceivedDocumentxPath
                 = "/Profile/AuthorInformation/Workflow/Receive/ReceivedDocument";

            // The Author ReceivedDocument lock is taken from the same document
            // SerachEmailDefaultIdRepository reads: the source when isTerminate is false, the
            // target when it is true.
            if (!isTerminate)
            {
                return IsLockedProfileNode(ref xmlDocSrc, cstrAuthorReceivedDocumentxPath);
            }
            else
            {
                return IsLockedProfileNode(ref xmlDocDst, cstrAuthorReceivedDocumentxPath);
            }
        }

        /// <summary>
        /// TranscriptionのReceivedDictationロック判定
        /// （OM起動時はマージ元、OM終了時はマージ先で判定）
        /// </summary>
        private bool IsTranscriptionReceivedDictationLocked(ref XmlDocument xmlDocDst, ref XmlDocument xmlDocSrc, bool isTerminate)
        {
            const string cstrTranscriptionReceivedDictationxPath
                = "/Profile/TranscriptionInformation/Workflow/Receive/ReceivedDictation";

            // Same source/target choice as the Author check, for the Transcription
            // ReceivedDictation node.
            if (!isTerminate)
            {
                return IsLockedProfileNode(ref xmlDocSrc, cstrTranscriptionReceivedDictationxPath);
            }
            else
            {
                return IsLockedProfileNode(ref xmlDocDst, cstrTranscriptionReceivedDictationxPath);
            }
        }

        /// <summary>
        /// Mail/Ftp設定UseReceiveマージ処理
        /// </summary>
        /// <param name="nodeDst">マージ先Xノード</param>
        /// <param name="nodeSrc">マージ元Xノード</param>
        /// <param name="nodeRepLocal">比較元Xノード</param>
        /// <param name="isTerminate">OM終了フラグ</param>
        /// <param name="bLocked">ロック判定</param>
        private void MergeFtpUseReveiveValue(System.Xml.XmlNode nodeDst, System.Xml.XmlNode nodeSrc, System.Xml.XmlNode nodeRepLocal,
                                        bool isTerminate, bool bLocked)
        {
            // Any missing node makes the call do nothing. Nothing is returned, so the caller
            // cannot tell a skip from an update.
            if ((nodeDst == null) || (nodeSrc == null) || (nodeRepLocal == null))
            {
                return;
            }

            try
            {
                // 比較用Xml属性取得
                string cstrNameSpec = "useReceive";
                System.Xml.XmlAttribute attrUseReceiveDst;
                System.Xml.XmlAttribute attrUseReceiveSrc;
                System.Xml.XmlAttribute attrUseReceiveLocl;

                // Xml属性取得
                attrUseReceiveDst = nodeDst.Attributes[cstrNameSpec];
                attrUseReceiveSrc = nodeSrc.Attributes[cstrNameSpec];
                attrUseReceiveLocl = nodeRepLocal.Attributes[cstrNameSpec];

                // 引数指定の特定属性が無い場合処理せず終了
                if (attrUseReceiveDst == null || attrUseReceiveSrc == null || attrUseReceiveLocl == null)
                {
                    return;
                }

                // When isTerminate is false, the source wins if locked or if it differs from the
                // reference. Example: source "1", reference "0", target "0" gives target "1".
                if (!isTerminate)
                {
                    // ロック中 または 同期中リファレンス設定差異有りの場合 マージ元の設定にする
                    if (bLocked || 0 != string.Compare(attrUseReceiveSrc.Value, attrUseReceiveLocl.Value))
                    {
                        attrUseReceiveDst.Value = attrUseReceiveSrc.Value;
                    }
                }
                else
                {
                    // ロック中以外 かつ マージ先がリファレンスから未変更の場合 マージ元の設定にする
                    if (!bLocked && 0 == string.Compare(attrUseReceiveDst.Value, attrUseReceiveLocl.Value))
                    {
                        attrUseReceiveDst.Value = attrUseReceiveSrc.Value;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged with their message and not rethrown, so the target may
                // keep its old value without the caller knowing.
                iDssLog_.Error(cstrClassNameOptionManager, "MergeFtpUseReveiveValue",
                               "Fail merge FTP Profile useReceive:" + e.Message);
            }
        }
    }
}
