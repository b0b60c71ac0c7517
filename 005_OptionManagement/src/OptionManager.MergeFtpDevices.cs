/*
 * Reconciles three copies of a settings profile held as XmlDocuments: the destination, which is
 * updated in place; the source from the shared folder; and the copy from the previous sync, which
 * serves as the baseline for deciding which side changed. MergeFtp adds, updates and removes FTP
 * transfer profiles by id. MergeListStructure swaps whole list nodes. The device merges walk fixed
 * device names and either copy folder lists entry by entry or copy a group of setup values
 * together with one value node. Every merge writes only into the destination, and the isTerminate
 * flag selects whether the source or the destination is compared with the baseline. Methods return
 * false at the first missing node or attribute and keep whatever they changed before that point.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Xml;
using SOLLATRA.DSSLogger;

namespace OptionManagement
{
    /// <summary>
    /// Option設定情報変更ツールクラスです。
    /// </summary>
    public partial class OptionManager : IOptionManager
    {
        #region MergeFtp方法はPROファイルのFTP以下のバージョンアップを図る。
        /// <summary>
        /// MergeFtp方法はPROファイルのFTP以下のバージョンアップを図る。
        /// 
        /// </summary>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeFtp(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate
            )
        {
            // The start and end debug entries bracket only the successful path, so every early
            // false return leaves the end entry unwritten.
            iDssLog_.Debug(
                cstrClassNameOptionManager,
                cstrMethodNameMergeFtp,
                cstrInfoMethodStart);

            // The same two paths select the author and transcription profile lists in both
            // documents, so profiles are paired by id only within the same section and never
            // across sections.
            string xpathAuthor = "/Profile/AuthorInformation/MailFtp/FTP/FTP/ProfileList/Profile";
            string xpathTranscription = "/Profile/TranscriptionInformation/MailFtp/FTP/FTP/ProfileList/Profile";
            XmlNodeList xmlDstAuthorFtpProfileList = xmlDocDst.SelectNodes(xpathAuthor);
            XmlNodeList xmlDstTranscriptionFtpProfileList = xmlDocDst.SelectNodes(xpathTranscription);
            XmlNodeList xmlSrcAuthorFtpProfileList = xmlDocSrc.SelectNodes(xpathAuthor);
            XmlNodeList xmlSrcTranscriptionFtpProfileList = xmlDocSrc.SelectNodes(xpathTranscription);

            // A null list from any of the four selections fails the whole merge with an error
            // logged, before any destination profile has been changed.
            if ((xmlDstAuthorFtpProfileList == null)
                || (xmlDstTranscriptionFtpProfileList == null)
                || (xmlSrcAuthorFtpProfileList == null)
                || (xmlSrcTranscriptionFtpProfileList == null)) {
                iDssLog_.Error(
                    cstrClassNameOptionManager,
                    cstrMethodNameMergeFtp,
                    cstrErrorFailedSelectNodes);
                return false;
            }

            // Both lock flags are computed once, from the documents as they are before any profile
            // is touched, and the same flag is passed for every matched profile of its section.
            bool isAuthorReceivedDocumentLocked = IsAuthorReceivedDocumentLocked(
                ref xmlDocDst,
                ref xmlDocSrc,
                isTerminate);

            bool isTranscriptionReceivedDictationLocked = IsTranscriptionReceivedDictationLocked(
                ref xmlDocDst,
                ref xmlDocSrc,
                isTerminate);

            // The placeholder takes a profile id and locates the same profile in the baseline
            // document; this first pass updates or adds destination profiles from the source list.
            string xpathRepo = "/Profile/AuthorInformation/MailFtp/FTP/FTP/ProfileList/Profile[@id='{0}']";

            // 著者情報
            foreach (XmlNode srcAuthorFtpProfile in xmlSrcAuthorFtpProfileList)
            {
                // A source profile without an id aborts with false, and any profiles already
                // merged or added earlier in this call stay changed in the destination.
                XmlAttribute idattrSrc = srcAuthorFtpProfile.Attributes["id"];
                if (idattrSrc == null) {
                    return false;
                }
                string srcId = idattrSrc.Value;
                bool isMatch = false;
                foreach (XmlNode xmlDstAuthorFtpProfile in xmlDstAuthorFtpProfileList) {
                    XmlAttribute idattrDst = xmlDstAuthorFtpProfile.Attributes["id"];
                    if (idattrDst == null) {
                        return false;
                    }
                    string targetId = idattrDst.Value;
                    // String.Compare without options is case-sensitive and culture-aware, so ids
                    // that differ only in case are treated as different profiles.
                    if (String.Compare(srcId, targetId) == 0) {
                        isMatch = true;
                        // ファイル転送を解決する
                        string xpathRepoLocal = String.Format(xpathRepo, targetId);
                        // The baseline lookup returns null when the profile did not exist at the
                        // last sync, and that null is passed on unchanged to the value merge.
                        XmlNode authorFtpProfileRepoLocalOrNull = xmlDocRepoLocal.SelectSingleNode(xpathRepoLocal);
                        MergeFtpUseReveiveValue(
                            xmlDstAuthorFtpProfile,
                            srcAuthorFtpProfile,
                            authorFtpProfileRepoLocalOrNull,
                            isTerminate,
                            isAuthorReceivedDocumentLocked
                            );
                        // The loop stops at the first destination profile with a matching id, so a
                        // later duplicate of that id in the destination is never merged.
                        break;
                    }
                }
                // A source profile with no destination counterpart is added only when
                // IsExecuteAdd, given the baseline path for this id, returns true; otherwise the
                // destination stays without it.
                if (!isMatch) {
                    string xpathRepoLocal = String.Format(xpathRepo, srcId);
                    if (IsExecuteAdd(
                        ref xmlDocDst,
                        ref xmlDocSrc,
                        ref xmlDocRepoLocal,
                        xpathRepoLocal,
                        isTerminate
                        )
                        ) {
                        //srcをダンプしたものをdstに追加する
                        XmlNode authorFtpProfileList = xmlDocDst.SelectSingleNode("/Profile/AuthorInformation/MailFtp/FTP/FTP/ProfileList");
                        if (authorFtpProfileList == null) {
                            return false;
                        }

                        // The new element is created by the destination's own document because a
                        // node belonging to the source document cannot be appended there directly.
                        XmlDocument authorFtpProfileListOwnerDoc = authorFtpProfileList.OwnerDocument;
                        XmlElement newProfileElement = authorFtpProfileListOwnerDoc.CreateElement("Profile");
                        // Only the useReceive and id attributes are set on the new element, and a
                        // source profile missing either one fails the merge; any other attributes
                        // of the source profile are not carried over.
                        XmlAttribute idattr = srcAuthorFtpProfile.Attributes["useReceive"];
                        if (idattr == null) {
                            return false;
                        }
                        newProfileElement.SetAttribute("useReceive", idattr.Value);
                        idattr = srcAuthorFtpProfile.Attributes["id"];
                        if (idattr == null) {
                            return false;
                        }
                        newProfileElement.SetAttribute("id", idattr.Value);
                        // InnerXml re-parses the source children as markup under the destination
                        // document. For example, a source Profile with useReceive and id and a
                        // single Host child becomes a new destination Profile with those two
                        // attributes and a copy of Host.
                        newProfileElement.InnerXml = srcAuthorFtpProfile.InnerXml;
                        authorFtpProfileList.AppendChild(newProfileElement);
                    }
                }
            }

            // The transcription pass mirrors the author pass, using the transcription paths and
            // its own lock flag for matched profiles.
            xpathRepo = "/Profile/TranscriptionInformation/MailFtp/FTP/FTP/ProfileList/Profile[@id='{0}']";
            // ディクテーション情報
            foreach (XmlNode srcTranscriptionFtpProfile in xmlSrcTranscriptionFtpProfileList)
            {
                XmlAttribute idattrSrc = srcTranscriptionFtpProfile.Attributes["id"];
                if (idattrSrc == null) {
                    return false;
                }
                string srcId = idattrSrc.Value;
                bool isMatch = false;
                foreach (XmlNode xmlDstTranscriptionFtpProfile in xmlDstTranscriptionFtpProfileList)
                {
                    XmlAttribute idattrDst = xmlDstTranscriptionFtpProfile.Attributes["id"];
                    if (idattrDst == null) {
                        return false;
                    }
                    string targetId = idattrDst.Value;
                    if (String.Compare(srcId, targetId) == 0) {
                        isMatch = true;
                        // ファイル転送を解決する
                        string xpathRepoLocal = String.Format(xpathRepo, targetId);
                        XmlNode transcriptionFtpProfileRepoLocalOrNull = xmlDocRepoLocal.SelectSingleNode(xpathRepoLocal);
                        // The transcription lock flag is used here, so author and transcription
                        // profiles with the same id can be merged under different lock states.
                        MergeFtpUseReveiveValue(
                            xmlDstTranscriptionFtpProfile,
                            srcTranscriptionFtpProfile,
                            transcriptionFtpProfileRepoLocalOrNull,
                            isTerminate,
                            isTranscriptionReceivedDictationLocked
                            );
                        break;
                    }
                }
                // An unmatched transcription profile is added under the same IsExecuteAdd rule,
                // with the baseline path pointing into the transcription section.
                if (!isMatch) {
                    string xpathRepoLocal = String.Format(xpathRepo, srcId);
                    if (IsExecuteAdd(
                        ref xmlDocDst,
                        ref xmlDocSrc,
                        ref xmlDocRepoLocal,
                        xpathRepoLocal,
                        isTerminate
                        )
                        ) {
                        //srcをダンプしたものをdstに追加する
                        XmlNode transcriptionFtpProfileList = xmlDocDst.SelectSingleNode(
                            "/Profile/TranscriptionInformation/MailFtp/FTP/FTP/ProfileList");
                        if (transcriptionFtpProfileList == null) {
                            return false;
                        }
                        XmlDocument tarnscriptionFtpProfileListOwnerDoc = transcriptionFtpProfileList.OwnerDocument;
                        XmlElement newProfileElement = tarnscriptionFtpProfileListOwnerDoc.CreateElement("Profile");
                        XmlAttribute idattr = srcTranscriptionFtpProfile.Attributes["useReceive"];
                        if (idattr == null) {
                            return false;
                        }
                        newProfileElement.SetAttribute("useReceive", idattr.Value);
                        idattr = srcTranscriptionFtpProfile.Attributes["id"];
                        if (idattr == null) {
                            return false;
                        }
                        newProfileElement.SetAttribute("id", idattr.Value);
                        newProfileElement.InnerXml = srcTranscriptionFtpProfile.InnerXml;
                        transcriptionFtpProfileList.AppendChild(newProfileElement);
                    }
                }
            }

            // The removal pass looks for destination profiles whose id no longer appears in the
            // source. Profiles appended in the first pass carry source ids, so they always find a
            // match here and are never removed in the same call.
            xpathRepo = "/Profile/AuthorInformation/MailFtp/FTP/FTP/ProfileList/Profile[@id='{0}']";
            // 著者情報
            foreach (XmlNode xmlDstAuthorFtpProfile in xmlDstAuthorFtpProfileList) {
                XmlAttribute idattrDst = xmlDstAuthorFtpProfile.Attributes["id"];
                if (idattrDst == null) {
                    return false;
                }
                string targetId = idattrDst.Value;
                bool isMatch = false;
                foreach (XmlNode srcAuthorFtpProfile in xmlSrcAuthorFtpProfileList) {
                    XmlAttribute idattrSrc = srcAuthorFtpProfile.Attributes["id"];
                    if (idattrSrc == null) {
                        return false;
                    }
                    string srcId = idattrSrc.Value;
                    if (String.Compare(srcId, targetId) == 0) {
                        isMatch = true;
                        break;
                    }
                }
                if (!isMatch) {
                    string xpathRepoLocal = String.Format(xpathRepo, targetId);
                    // A destination-only profile is removed only when IsExecuteErase, given the
                    // baseline path for its id, returns true; otherwise it is kept as it is.
                    if (IsExecuteErase (
                        ref xmlDocDst,
                        ref xmlDocSrc,
                        ref xmlDocRepoLocal,
                        xpathRepoLocal,
                        isTerminate
                        ))
                    {
                        // The profile is removed from its actual parent node, so the removal does
                        // not depend on re-selecting the ProfileList.
                        xmlDstAuthorFtpProfile.ParentNode.RemoveChild(xmlDstAuthorFtpProfile);
                    }
                }
            }

            // The same removal rule is applied to transcription profiles, using the transcription
            // baseline path.
            xpathRepo = "/Profile/TranscriptionInformation/MailFtp/FTP/FTP/ProfileList/Profile[@id='{0}']";
            // ディクテーション情報
            foreach (XmlNode xmlDstTranscriptionFtpProfile in xmlDstTranscriptionFtpProfileList) {
                XmlAttribute idattrDst = xmlDstTranscriptionFtpProfile.Attributes["id"];
                if (idattrDst == null) {
                    return false;
                }
                string targetId = idattrDst.Value;
                bool isMatch = false;
                foreach (XmlNode srcTranscriptionFtpProfile in xmlSrcTranscriptionFtpProfileList) {
                    XmlAttribute idattrSrc = srcTranscriptionFtpProfile.Attributes["id"];
                    if (idattrSrc == null) {
                        return false;
                    }
                    string srcId = idattrSrc.Value;
                    if (String.Compare(srcId, targetId) == 0) {
                        isMatch = true;
                        break;
                    }
                }
                if (!isMatch) {
                    string xpathRepoLocal = String.Format(xpathRepo, targetId);
                    if (IsExecuteErase(
                        ref xmlDocDst,
                        ref xmlDocSrc,
                        ref xmlDocRepoLocal,
                        xpathRepoLocal,
                        isTerminate
                        ))
                    {
                        xmlDstTranscriptionFtpProfile.ParentNode.RemoveChild(xmlDstTranscriptionFtpProfile);
                    }
                }
            }

            iDssLog_.Debug(
                cstrClassNameOptionManager,
                cstrMethodNameMergeFtp,
                cstrInfoMethodEnd);
            // Reaching this point means every source profile was matched or considered for adding,
            // and every unmatched destination profile was checked for removal.
            return true;
        }
        #endregion
        /// <summary>
        /// 任意XPathノードに関して、DstのノードとSrcのノードに差異がないか
        /// 
        /// </summary>
        /// <param name="xmlDoc1">検査ドキュメント１</param>
        /// <param name="xmlDoc2">検査ドキュメント２</param>
        /// <param name="xPath">検査ノードのXPath</param>
        /// <returns>T:マッチしている、F:XPathのノードが見つからない又はマッチしていない</returns>
        private bool IsSameNode(
            XmlDocument xmlDoc1,
            XmlDocument xmlDoc2,
            string xPath)
        {
            // Both nodes start as null so that a failed selection is treated exactly like an
            // absent node.
            XmlNode xmlNode1 = null;
            XmlNode xmlNode2 = null;
            // Any exception from SelectSingleNode, such as one caused by an invalid XPath, is
            // swallowed and leaves the node null.
            try {
                xmlNode1 = xmlDoc1.SelectSingleNode(xPath);
            } catch (Exception ) {
                ; // わざと何もしない
            }
            try {
                xmlNode2 = xmlDoc2.SelectSingleNode(xPath);
            } catch (Exception ) {
                ; // わざと何もしない
            }
            // Absence in both documents counts as equal; for example, a list path present in
            // neither the destination nor the baseline returns true.
            if ((xmlNode1 == null) && (xmlNode2 == null)) {
                return true;// わざとtrue
            }
            // A node present in only one of the two documents is a mismatch, whichever document
            // holds it.
            if ((xmlNode1 == null) && (xmlNode2 != null)) {
                return false;
            }
            if ((xmlNode1 != null) && (xmlNode2 == null)) {
                return false;
            }
            // Only a Compare result of 0 is taken as a match; any other result counts as a
            // difference.
            XmlComparer xmlComparer = new XmlComparer();
            if (xmlComparer.Compare(xmlNode1, xmlNode2) == 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// リストタイプの構造体に関して一括でReplaceを行う
        /// 
        /// </summary>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeListStructure(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate
            )
        {
            // LIST系統はまとめてrepenceでよい
            string[] listXPath = {
                "/Profile/AuthorInformation/Workflow/Author/AuthorList/AuthorIDList",
                "/Profile/AuthorInformation/Workflow/Worktype/WorktypeList/WorktypeIDList",
                "/Profile/TranscriptionInformation/Workflow/Routing/AuthorRule/RuleList",
                "/Profile/TranscriptionInformation/Workflow/VoiceRecognition2/General/Adaptation/RuleList",
                "/Profile/AuthorInformation/Workflow/VoiceRecognition2/DNS/UserCommands"
            };
            // Each path is decided independently, and a failure on one path returns false while
            // replacements already made on earlier paths are kept.
            foreach (string xPath in listXPath) {
                bool isUpdate = false;
                // When isTerminate is true, the destination list is replaced only if it still
                // equals the baseline. When it is false, the list is replaced whenever the source
                // differs from the baseline. Example: the baseline and destination hold the same
                // AuthorIDList and the source holds a new one; either way the destination takes
                // the source list.
                if (isTerminate) {
                    if (IsSameNode(xmlDocDst, xmlDocRepoLocal, xPath)) {
                        isUpdate = true;
                    }
                } else {
                    if (!IsSameNode(xmlDocSrc, xmlDocRepoLocal, xPath)) {
                        isUpdate = true;
                    }
                }
                if (isUpdate) {
                    XmlNode node1 = xmlDocDst.SelectSingleNode(xPath);
                    XmlNode node2 = xmlDocSrc.SelectSingleNode(xPath);
                    // A replacement needs the node in both the destination and the source. Because
                    // IsSameNode treats a node absent from both documents as equal, with
                    // isTerminate true a path missing from both the destination and the baseline
                    // requests an update and then returns false here.
                    if ((node1 == null) || (node2 == null)) {
                        return false;
                    }
                    XmlNode parentNode = node1.ParentNode;
                    // ImportNode with deep set copies the whole source subtree into the
                    // destination document, which ReplaceChild requires; the new node takes the
                    // old node's position under the same parent.
                    parentNode.ReplaceChild(xmlDocDst.ImportNode(node2, true), node1);
                }
            }
            return true;
        }

        /// <summary>
        /// xpathに存在する文字列が含まれていたら削除する
        /// 
        /// </summary>
        /// <param name="target">xpath</param>
        /// <param name="arrDiff">差分配列</param>
        private void RemoveXPathFromDiffList(
            string target,
            ref ArrayList arrDiff)
        {
            // A null or empty target, or a missing list, leaves the list unchanged; an empty
            // target would otherwise match every entry through Contains.
            if (String.IsNullOrEmpty(target) || (arrDiff == null)) {
                return;
            }
            // The index advances only when nothing was removed, because RemoveAt shifts the next
            // entry into the current slot. Example: for ["a/X/1", "a/X/2", "b"] and target "X",
            // both X entries are removed, leaving ["b"] after three checks.
            for (int i = 0; i < arrDiff.Count; ) {
                // Every entry is cast to string, so the list must hold only strings.
                string diff = (string)arrDiff[i];
                // The match is on substrings, so an entry is removed whenever the target appears
                // anywhere inside it, including longer paths below the target node.
                if (diff.Contains(target)) {
                    arrDiff.RemoveAt(i);
                } else {
                    i++;
                }
            }
        }

        /// <summary>
        /// ProDictateのデバイス情報をマージする
        /// </summary>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <param name="arrDiff">差分配列</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeProDeviceInfo(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // Folder, author and worktype merges run in this order and stop at the first failure;
            // diff entries removed by steps that already ran stay removed.
            if (!MergeProDeviceFolderList(
                ref xmlDocDst,
                ref xmlDocSrc,
                ref xmlDocRepoLocal,
                isTerminate,
                ref arrDiff)) {
                    return false;
            }
            if (!MergeProDeviceAuthorList(
                ref xmlDocDst,
                ref xmlDocSrc,
                ref xmlDocRepoLocal,
                isTerminate,
                ref arrDiff)) {
                    return false;
            }
            if (!MergeProDeviceWorktypeList(
                ref xmlDocDst,
                ref xmlDocSrc,
                ref xmlDocRepoLocal,
                isTerminate,
                ref arrDiff)) {
                    return false;
            }
            return true;
        }

        /// <summary>
        /// ProDictateのデバイス情報(Folder)をマージする 名称指定
        /// </summary>
        /// <param name="strFolderListXPath">フォルダーリストXPath</param>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeProDeviceFolderListByName(
            string strFolderListXPath,
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate)
        {
            if (String.IsNullOrEmpty(strFolderListXPath)) {
                return false;
            }
            if ((xmlDocDst == null) || (xmlDocSrc == null) || (xmlDocRepoLocal == null)) {
                return false;
            }
            XmlNode dstFolderListNode = xmlDocDst.SelectSingleNode(strFolderListXPath);
            XmlNode srcFolderListNode = xmlDocSrc.SelectSingleNode(strFolderListXPath);
            XmlNode localFolderListNode = xmlDocRepoLocal.SelectSingleNode(strFolderListXPath);
            // All three documents must contain the folder list; if any of them lacks the list for
            // a device, the merge fails.
            if ((dstFolderListNode == null) || (srcFolderListNode == null) || (localFolderListNode == null)) {
                return false;
            }
            XmlNodeList dstFolders = dstFolderListNode.SelectNodes("Folder");
            XmlNodeList srcFolders = srcFolderListNode.SelectNodes("Folder");
            XmlNodeList localFolders = localFolderListNode.SelectNodes("Folder");
            if ((dstFolders == null) || (srcFolders == null) || (localFolders == null)) {
                return false;
            }
            // Folders are paired by position, so the three lists must have the same count; any
            // mismatch fails for this device before any folder is changed.
            if ((dstFolders.Count != srcFolders.Count)
                || (dstFolders.Count != localFolders.Count)) {
                    return false;
            }
            for (int idx = 0; idx < dstFolders.Count; ++idx) {
                XmlNode srcFolder = srcFolders[idx];
                XmlNode dstFolder = dstFolders[idx];
                XmlNode localFolder = localFolders[idx];
                XmlAttribute srcGroup = srcFolder.Attributes["group"];
                XmlAttribute srcFixed = srcFolder.Attributes["fixed"];
                XmlAttribute dstGroup = dstFolder.Attributes["group"];
                XmlAttribute dstFixed = dstFolder.Attributes["fixed"];
                XmlAttribute localGroup = localFolder.Attributes["group"];
                XmlAttribute localFixed = localFolder.Attributes["fixed"];
                XmlAttribute srcTransferLock = srcFolder.Attributes["transferLock"];
                XmlAttribute dstTransferLock = dstFolder.Attributes["transferLock"];
                XmlAttribute localTransferLock = localFolder.Attributes["transferLock"];
                // A folder that lacks group, fixed or transferLock in any of the three documents
                // is skipped rather than failing the merge.
                if ((srcGroup != null) && (dstGroup != null) && (localGroup != null) &&
                    (srcFixed != null) && (dstFixed != null) && (localFixed != null) &&
                    (srcTransferLock != null) && (dstTransferLock != null) && (localTransferLock != null)) {
                    // When isTerminate is false, the source is compared with the baseline, and a
                    // change in group, fixed, transferLock or content copies all four from source
                    // to destination. Example: source group "2" and baseline group "1" give the
                    // destination folder the source's group, fixed, transferLock and children,
                    // even if only the group differed.
                    if (!isTerminate) {
                        if ((srcGroup.Value != localGroup.Value) || (srcFixed.Value != localFixed.Value)
                            || (srcTransferLock.Value != localTransferLock.Value)
                            || (srcFolder.InnerXml != localFolder.InnerXml)) {
                            // srcとrepoの間に差がある
                            dstFolder.InnerXml = srcFolder.InnerXml;
                            dstGroup.Value = srcGroup.Value;
                            dstFixed.Value = srcFixed.Value;
                            dstTransferLock.Value = srcTransferLock.Value;
                        }
                    } else {
                        if ((dstGroup.Value == localGroup.Value) && (dstFixed.Value == localFixed.Value)
                            && (dstTransferLock.Value == localTransferLock.Value)
                            && (dstFolder.InnerXml == localFolder.InnerXml)) {
                            // dstとrepoの間に差がない
                            dstFolder.InnerXml = srcFolder.InnerXml;
                            dstGroup.Value = srcGroup.Value;
                            dstFixed.Value = srcFixed.Value;
                            dstTransferLock.Value = srcTransferLock.Value;
                        }
                    }
                }
            }
            // True is returned even when some folders were skipped because an attribute was
            // missing.
            return true;
        }

        /// <summary>
        /// ProDictateのデバイス情報(Folder)をマージする
        /// </summary>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <param name="arrDiff">差分配列</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeProDeviceFolderList(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // The listed device names are handled in turn, and the first device whose folder list
            // cannot be merged stops the loop, so later devices remain unmerged.
            string[] deviceNames = { "DS-5000/5000iD", "DS-3400", "DS-7000", "DS-3500", "DS-5500" };
            foreach (string deviceName in deviceNames) {
                // フォルダリストの差分を削除しておく
                string xPath = String.Format(
                    "/AuthorInformation/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='109'][@id='9']/FolderDesign/FolderList" ,
                    deviceName);
                // The diff entries are removed before the merge, so they stay removed even if the
                // merge then fails.
                RemoveXPathFromDiffList(xPath, ref arrDiff);

                // マージ処理
                xPath = "/Profile" + xPath;
                if (!MergeProDeviceFolderListByName(
                    xPath,
                    ref xmlDocDst,
                    ref xmlDocSrc,
                    ref xmlDocRepoLocal,
                    isTerminate)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ProDictateのデバイス情報(AuthorWorktype系統)をマージする
        /// </summary>
        /// <param name="attributeNode">属性が所属する基本Path</param>
        /// <param name="strItem">マージ対象ノードのXPath</param>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeProDeviceAuthorWorktype(
            string attributeNode,
            string strItem,
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate)
        {
            // Each suffix constant is appended to attributeNode, and the result is selected in all
            // three documents, together with the value node from strItem, giving five nodes per
            // document.
            XmlNode dstGroup = xmlDocDst.SelectSingleNode(attributeNode + cstrAttribeFind_Group);
            XmlNode dstFixed = xmlDocDst.SelectSingleNode(attributeNode + cstrAttribeFind_Fixed);
            XmlNode dstTransferLock = xmlDocDst.SelectSingleNode(attributeNode + cstrAttribeFind_TransferLock);
            XmlNode dstTransferValue = xmlDocDst.SelectSingleNode(attributeNode + cstrAttribeFind_TransferValue);
            XmlNode dstValue = xmlDocDst.SelectSingleNode(strItem);
            XmlNode srcGroup = xmlDocSrc.SelectSingleNode(attributeNode + cstrAttribeFind_Group);
            XmlNode srcFixed = xmlDocSrc.SelectSingleNode(attributeNode + cstrAttribeFind_Fixed);
            XmlNode srcTransferLock= xmlDocSrc.SelectSingleNode(attributeNode + cstrAttribeFind_TransferLock);
            XmlNode srcTransferValue= xmlDocSrc.SelectSingleNode(attributeNode + cstrAttribeFind_TransferValue);
            XmlNode srcValue = xmlDocSrc.SelectSingleNode(strItem);
            XmlNode localGroup = xmlDocRepoLocal.SelectSingleNode(attributeNode + cstrAttribeFind_Group);
            XmlNode localFixed = xmlDocRepoLocal.SelectSingleNode(attributeNode + cstrAttribeFind_Fixed);
            XmlNode localTransferLock = xmlDocRepoLocal.SelectSingleNode(attributeNode + cstrAttribeFind_TransferLock);
            XmlNode localTransferValue = xmlDocRepoLocal.SelectSingleNode(attributeNode + cstrAttribeFind_TransferValue);
            XmlNode localValue = xmlDocRepoLocal.SelectSingleNode(strItem);

            // All fifteen nodes must exist; one missing node in any document fails the merge with
            // nothing changed.
            if ((dstGroup == null) 
                || (dstFixed == null) 
                || (dstTransferLock == null) 
                || (dstTransferValue == null) 
                || (srcGroup == null) 
                || (srcFixed == null) 
                || (srcTransferLock == null) 
                || (srcTransferValue == null) 
                || (localGroup == null) 
                || (localFixed == null) 
                || (localTransferLock == null) 
                || (localTransferValue == null) 
                || (dstValue == null) 
                || (srcValue == null) 
                || (localValue == null)) {
                    return false;
            }

            // When isTerminate is false, a difference between source and baseline in any of the
            // four setup values or in the value node's text copies all five from source to
            // destination. Example: the source changed the PrimaryAuthor text while the setup
            // values still match the baseline, so all five are copied and the setup values are
            // rewritten with the same data.
            if (!isTerminate) {
                if ((srcGroup.Value != localGroup.Value) || (srcFixed.Value != localFixed.Value) 
                    || (srcTransferLock.Value != localTransferLock.Value)  
                    || (srcTransferValue.Value != localTransferValue.Value) 
                    || (srcValue.InnerText != localValue.InnerText)) {
                    // srcとrepoの間に差がある
                    dstGroup.Value = srcGroup.Value;
                    dstFixed.Value = srcFixed.Value;
                    dstTransferLock.Value = srcTransferLock.Value;
                    dstTransferValue.Value = srcTransferValue.Value;
                    // Assigning InnerText replaces any child markup of the value node with plain
                    // text.
                    dstValue.InnerText = srcValue.InnerText;
                }
            } else {
                if ((dstGroup.Value == localGroup.Value) && (dstFixed.Value == localFixed.Value) 
                    && (dstTransferLock.Value == localTransferLock.Value)
                    && (dstTransferValue.Value == localTransferValue.Value)
                    && (dstValue.InnerText == localValue.InnerText)) {
                    // dstとrepoの間に差がない
                    dstGroup.Value = srcGroup.Value;
                    dstFixed.Value = srcFixed.Value;
                    dstTransferLock.Value = srcTransferLock.Value;
                    dstTransferValue.Value = srcTransferValue.Value;
                    dstValue.InnerText = srcValue.InnerText;
                }
            }
            return true;
        }

        /// <summary>
        /// ProDictateのデバイス情報(AuthorList)をマージする
        /// </summary>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <param name="arrDiff">差分配列</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeProDeviceAuthorList(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // For each listed device, the AuthorSetup node supplies the shared setup values and
            // PrimaryAuthor supplies the text value; the first device that fails stops the loop.
            string[] deviceNames = { "DS-5000/5000iD", "DS-3400", "DS-7000", "DS-3500", "DS-5500" };
            foreach (string deviceName in deviceNames) {
                // AuthorListの差分を削除しておく
                string xPath = String.Format(
                    "/AuthorInformation/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='107'][@id='7']/AuthorList",
                    deviceName);
                // Removal happens before the merge, so this device's AuthorList diff entries are
                // dropped even if the merge then fails.
                RemoveXPathFromDiffList(xPath, ref arrDiff);
                // マージ処理
                xPath = "/Profile" + xPath;
                if (!MergeProDeviceAuthorWorktype(
                    xPath + "/AuthorSetup",
                    xPath + "/PrimaryAuthor",
                    ref xmlDocDst,
                    ref xmlDocSrc,
                    ref xmlDocRepoLocal,
                    isTerminate)) {
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ProDictateのデバイス情報(WorktypeList)をマージする
        /// </summary>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <param name="arrDiff">差分配列</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeProDeviceWorktypeList(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // This mirrors the author list, using the worktype element path with WorktypeSetup as
            // the setup node and PrimaryWorktype as the value node.
            string[] deviceNames = { "DS-5000/5000iD", "DS-3400", "DS-7000", "DS-3500", "DS-5500" };
            foreach (string deviceName in deviceNames) {
                // WorktypeListの差分を削除しておく
                string xPath = String.Format(
                    "/AuthorInformation/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='108'][@id='8']/WorktypeList",
                    deviceName);
                // Because the match is on substrings, any diff entry under this device's
                // WorktypeList is dropped, including entries for child nodes.
                RemoveXPathFromDiffList(xPath, ref arrDiff);
                // マージ処理
                xPath = "/Profile" + xPath;
                if (!MergeProDeviceAuthorWorktype(
                    xPath + "/WorktypeSetup",
                    xPath + "/PrimaryWorktype",
                    ref xmlDocDst,
                    ref xmlDocSrc,
                    ref xmlDocRepoLocal,
                    isTerminate)) {
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// SemiProのデバイス情報をマージする
        /// </summary>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <param name="arrDiff">差分配列</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeSemiproDeviceInfo(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // Only the folder name lists are merged here, and a failure is passed straight back to
            // the caller.
            if (!MergeSemiproDeviceFolderList(
                ref xmlDocDst,
                ref xmlDocSrc,
                ref xmlDocRepoLocal,
                isTerminate,
                ref arrDiff)) {
                    return false;
            }
            return true;
        }

        /// <summary>
        /// SemiProのデバイス情報(Folder)をマージする
        /// </summary>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <param name="arrDiff">差分配列</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeSemiproDeviceFolderList(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // This device set has its own names and uses the FolderNameList path, and the loop
            // stops at the first device that fails.
            string[] deviceNames = { "DS-2800", "DS-2400", "DS-2500" };
            foreach (string deviceName in deviceNames) {
                // フォルダリストの差分を削除しておく
                string xPath = String.Format(
                    "/AuthorInformation/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='1'][@id='1']/FolderNameList",
                    deviceName);
                // The diff entries are removed before the merge and stay removed if the merge
                // fails.
                RemoveXPathFromDiffList(xPath, ref arrDiff);

                // マージ処理
                xPath = "/Profile" + xPath;
                if (!MergeSemiproDeviceFolderListByName(
                    xPath,
                    ref xmlDocDst,
                    ref xmlDocSrc,
                    ref xmlDocRepoLocal,
                    isTerminate)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// SemiProのデバイス情報(Folder)をマージする 個別
        /// </summary>
        /// <param name="strFolderListXPath">フォルダーリストXPath</param>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeSemiproDeviceFolderListByName(
            string strFolderListXPath,
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate)
        {
            if (String.IsNullOrEmpty(strFolderListXPath)) {
                return false;
            }
            if ((xmlDocDst == null) || (xmlDocSrc == null) || (xmlDocRepoLocal == null)) {
                return false;
            }
            XmlNode dstFolderListNode = xmlDocDst.SelectSingleNode(strFolderListXPath);
            XmlNode srcFolderListNode = xmlDocSrc.SelectSingleNode(strFolderListXPath);
            XmlNode localFolderListNode = xmlDocRepoLocal.SelectSingleNode(strFolderListXPath);
            // The folder name list must exist in all three documents, or the merge fails for this
            // device.
            if ((dstFolderListNode == null) || (srcFolderListNode == null) || (localFolderListNode == null)) {
                return false;
            }
            XmlNodeList dstFolders = dstFolderListNode.SelectNodes("FolderName");
            XmlNodeList srcFolders = srcFolderListNode.SelectNodes("FolderName");
            XmlNodeList localFolders = localFolderListNode.SelectNodes("FolderName");
            if ((dstFolders == null) || (srcFolders == null) || (localFolders == null)) {
                return false;
            }
            // Unequal counts do not fail here; only the first entries up to the smallest count are
            // paired by position. Example: counts of 3, 5 and 4 merge the first three entries and
            // leave the extra ones as they are.
            int foldersCount = dstFolders.Count;
            foldersCount = Math.Min(foldersCount, srcFolders.Count);
            foldersCount = Math.Min(foldersCount, localFolders.Count);
            for (int idx = 0; idx < foldersCount; ++idx) {
                XmlNode srcFolder = srcFolders[idx];
                XmlNode dstFolder = dstFolders[idx];
                XmlNode localFolder = localFolders[idx];
                XmlAttribute srcTransferValue = srcFolder.Attributes["transferValue"];
                XmlAttribute dstTransferValue = dstFolder.Attributes["transferValue"];
                XmlAttribute localTransferValue = localFolder.Attributes["transferValue"];
                // An entry lacking transferValue in any of the three documents is skipped without
                // failing the merge.
                if ((srcTransferValue != null) && (dstTransferValue != null) && (localTransferValue != null)) {
                    // When isTerminate is false, a changed transferValue or changed content
                    // between source and baseline copies both onto the destination entry.
                    if (!isTerminate) {
                        if ((srcTransferValue.Value != localTransferValue.Value) 
                            || (srcFolder.InnerXml != localFolder.InnerXml)) {
                            // srcとrepoの間に差がある
                            dstFolder.InnerXml = srcFolder.InnerXml;
                            dstTransferValue.Value = srcTransferValue.Value;
                        }
                    } else {
                        if ((dstTransferValue.Value == localTransferValue.Value)
                            && (dstFolder.InnerXml == localFolder.InnerXml)) {
                            // dstとrepoの間に差がない
                            dstFolder.InnerXml = srcFolder.InnerXml;
                            dstTransferValue.Value = srcTransferValue.Value;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// SemiProのデバイス情報(AuthorList)をマージする
        /// </summary>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <param name="arrDiff">差分配列</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeSemiproDeviceAuthorList(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // For each listed device, the AuthorIDList under a fixed element is stripped from the
            // diff list and merged as a single node; the first device that fails stops the loop.
            string[] deviceNames = { "DS-4000", "DS-3300"};
            foreach (string deviceName in deviceNames) {
                // AuthorListの差分を削除しておく
                string xPath = String.Format(
                    "/AuthorInformation/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='11'][@id='5']/AuthorIDList",
                    deviceName);
                RemoveXPathFromDiffList(xPath, ref arrDiff);
                // マージ処理
                if (!MergeSemiproDeviceAuthorWorktype(
                    "/Profile" + xPath,
                    ref xmlDocDst,
                    ref xmlDocSrc,
                    ref xmlDocRepoLocal,
                    isTerminate)) {
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// SemiProのデバイス情報(WorktypeList)をマージする
        /// </summary>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <param name="arrDiff">差分配列</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeSemiproDevicWorktypeList(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // This matches the author list but targets WorkTypeIDList under the same element;
            // XPath is case-sensitive, so the capital T must match the element name in the
            // documents exactly.
            string[] deviceNames = { "DS-4000", "DS-3300" };
            foreach (string deviceName in deviceNames) {
                // WorktypeListの差分を削除しておく
                string xPath = String.Format(
                    "/AuthorInformation/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='11'][@id='5']/WorkTypeIDList",
                    deviceName);
                RemoveXPathFromDiffList(xPath, ref arrDiff);
                // マージ処理
                if (!MergeSemiproDeviceAuthorWorktype(
                    "/Profile" + xPath,
                    ref xmlDocDst,
                    ref xmlDocSrc,
                    ref xmlDocRepoLocal,
                    isTerminate)) {
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// SemiProのデバイス情報(AuthorWorktype系統)をマージする        
        /// </summary>
        /// <param name="taegetXPath">属性が所属する基本Path</param>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeSemiproDeviceAuthorWorktype(
            string taegetXPath,
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate)
        {
            if (String.IsNullOrEmpty(taegetXPath)) {
                return false;
            }
            if ((xmlDocDst == null) || (xmlDocSrc == null) || (xmlDocRepoLocal == null)) {
                return false;
            }
            XmlNode dstNode = xmlDocDst.SelectSingleNode(taegetXPath);
            XmlNode srcNode = xmlDocSrc.SelectSingleNode(taegetXPath);
            XmlNode localNode = xmlDocRepoLocal.SelectSingleNode(taegetXPath);
            // The target node must exist in all three documents, or the merge fails.
            if ((dstNode == null) || (srcNode == null) || (localNode == null)) {
                return false;
            }
            XmlAttribute srcTransferValue = srcNode.Attributes["transferValue"];
            XmlAttribute dstTransferValue = dstNode.Attributes["transferValue"];
            XmlAttribute localTransferValue = localNode.Attributes["transferValue"];

            // Unlike folder name entries, a node missing transferValue here fails the merge
            // instead of being skipped.
            if (srcTransferValue == null || dstTransferValue == null || localTransferValue == null) {
                return false;
            }

            // When isTerminate is false, a change in transferValue or in the node's children
            // between source and baseline copies both to the destination. Example: baseline
            // transferValue "0" and source "1" set the destination to "1" and replace its children
            // with the source's markup.
            if (!isTerminate) {
                if ((srcTransferValue.Value != localTransferValue.Value) 
                    || (srcNode.InnerXml != localNode.InnerXml)) {
                    // srcとrepoの間に差がある
                    dstTransferValue.Value = srcTransferValue.Value;
                    // InnerXml replaces all child nodes, while attributes on the destination node
                    // other than transferValue are kept.
                    dstNode.InnerXml = srcNode.InnerXml;
                }
            } else {
                if ((dstTransferValue.Value == localTransferValue.Value) 
                    && (dstNode.InnerXml == localNode.InnerXml)) {
                    // dstとrepoの間に差がない
                    dstTransferValue.Value = srcTransferValue.Value;
                    dstNode.InnerXml = srcNode.InnerXml;
                }
            }
            return true;
        }

        /// <summary>
        /// Consumer Professionalのデバイス情報をマージする
        /// </summary>
        /// <param name="xmlDocDst">レガシー端末PROファイル</param>
        /// <param name="xmlDocSrc">統合フォルダPROファイル</param>
        /// <param name="xmlDocRepoLocal">前回端末ファイル</param>
        /// <param name="isTerminate">T:端末忘れなし、F:端末忘れあり</param>
        /// <param name="arrDiff">差分配列</param>
        /// <returns>T:成功、F:失敗</returns>
        private bool MergeConsumerDeviceInfo(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // Folder, template, alarm and timer-recording merges run in this order, each receiving
            // the same diff list by reference, and the first failure returns false with earlier
            // merges kept.
            if (!MergeConsumerDeviceFolderList(
                ref xmlDocDst,
                ref xmlDocSrc,
                ref xmlDocRepoLocal,
                isTerminate,
                ref arrDiff)) {
                    return false;
            }
            if (!MergeConsumerDeviceTemplateList(
                ref xmlDocDst,
                ref xmlDocSrc,
                ref xmlDocRepoLocal,
                isTerminate,
                ref arrDiff)) {
                    return false;
            }
            if (!MergeConsumerDeviceAlarmSettingList(
                ref xmlDocDst,
                ref xmlDocSrc,
                ref xmlDocRepoLocal,
                isTerminate,
                ref arrDiff)) {
                    return false;
            }
            if (!MergeConsumerDeviceTimerRecordingSettingList(
                ref xmlDocDst,
                ref xmlDocSrc,
                ref xmlDocRepoLocal,
                isTerminate,
                ref arrDiff)) {
                    return false;
            }
            return true;
        }
    }
}
