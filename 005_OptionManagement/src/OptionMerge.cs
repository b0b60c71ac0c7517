/*
 * Merges profile XML documents during a migration: a base-group or default profile supplies the
 * Author or Transcriptionist subtree, and chosen parts of the user's own settings and lock
 * attributes are carried into it. Replace is the public entry point. It clones the user's profile,
 * swaps the source subtree into the clone, and runs CopyOtherSuccession with the clone as
 * destination and the user's original document as source. It then installs the clone and hands off
 * to GroupApplyProfile and OptionLock for folder and lock merging. The static helpers work path by
 * path: ReplaceNode copies a node's inner XML, and the attribute helpers copy the node's own
 * attributes, which inner XML does not carry. The instance helpers build absolute XPaths from
 * nodes, filter and reorder them, and merge folders, mail/FTP profiles and group or fixed
 * attributes between two subtrees.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

using SOLLATRA.DSSLogger;


namespace OptionManagement
{
    /// <summary>
    /// OptionManagerクラスの独自操作を標準提供する
    /// </summary>
    /// <remarks>
    /// OptionManagerクラスの独自操作をこのクラスに分離した。<br />
    /// </remarks>
    /// <seealso cref="OptionManagement.OptionManager"/>
    public class OptionMerge
    {

        #region 定数

        #region XPath
        /// <summary>
        /// ユーザタグのXPath定義
        /// </summary>
        /// <remarks>
        /// ex) /Profile/AuthorInformation<br />
        /// </remarks>
        private const string cstrUserTopXPath = "/Profile/{0}";
        /// <summary>
        /// AuthorInformation文字列
        /// </summary>
        private const string cstrAuthorInfo = "AuthorInformation";
        /// <summary>
        /// TranscriptionInformation文字列
        /// </summary>
        private const string cstrTranscInfo = "TranscriptionInformation";
        /// <summary>
        /// Author文字列
        /// </summary>
        private const string cstrAuthor = "Author";
        /// <summary>
        /// Transcriptionist文字列
        /// </summary>
        private const string cstrTransc = "Transcriptionist";
        /// <summary>
        /// 『IdInformation』タグのXPath定義
        /// </summary>
        /// <remarks>
        /// ex) /Profile/IdInformation/Property/{0}<br />
        /// </remarks>
        private const string cstrIdTopXPath = "/Profile/IdInformation/Property/{0}";
        /// <summary>
        /// ログインアカウントごとにある『IdInformation』タグのXPath定義
        /// </summary>
        /// <remarks>
        /// ex) /Profile/IdInformation/Property/{0}/UserIdentifier<br />
        /// </remarks>
        private const string cstrIdUserXPath = "/Profile/IdInformation/Property/{0}/UserIdentifier";
        /// <summary>
        /// 'group'属性をもつノードの検索XPath定義
        /// </summary>
        private const string cstrSearchGroupAtrbXPath = "//*[@group]";
        /// <summary>
        /// 'fixed'属性をもつノードの検索XPath定義
        /// </summary>
        private const string cstrSearchFixedAtrbXPath = "//*[@fixed]";
        /// <summary>
        /// 'group'属性
        /// </summary>
        private const string cstrAttributeGroup = "group";
        /// <summary>
        /// 'fixed'属性
        /// </summary>
        private const string cstrAttributeFixed = "fixed";
        /// <summary>
        /// 'type'属性
        /// </summary>
        private const string cstrAttributeType = "type";
        /// <summary>
        /// 'parent'属性
        /// </summary>
        private const string cstrAttributeParent = "parent";
        /// <summary>
        /// Folderタグ
        /// </summary>
        private const string cstrTagFolder = "Folder";
        /// <summary>
        /// ProfileNameタグ
        /// </summary>
        private const string cstrTagProfileName = "ProfileName";
        /// <summary>
        /// Profileタグ
        /// </summary>
        private const string cstrTagProfile = "Profile";

        /// <summary>
        /// DOCUMENTタグに関連する文字列
        /// </summary>
        private const string cstrRootNodeName = "#document";
        /// <summary>
        /// 属性のXPath定義
        /// </summary>
        /// <remarks>
        /// ex) '@group='ddd''<br />
        /// </remarks>
        private const string cstrAttributeXPathFormat = "[@{0}='{1}']";
        /// <summary>
        /// スラッシュ
        /// </summary>
        private const string cstrSlash = "/";
        /// <summary>
        /// 『[』文字列
        /// </summary>
        private const string cstrAttributeStartChar = "[";
        /// <summary>
        /// 『FolderList』直下にある『Folder』タグのXPath定義
        /// </summary>
        /// <remarks>
        /// <![CDATA[ex) /Profile/{0}/FolderDesign/FolderList/Folder[@type='{1}']]]>
        /// </remarks>
        private const string cstrFolderXPath = "/Profile/{0}/FolderDesign/FolderList/Folder[@type='{1}']";
        /// <summary>
        /// 『FolderList』直下にある『Folder』タグのXPath定義(非カスタムフォルダ)
        /// </summary>
        /// <remarks>
        /// <![CDATA[ex) /Profile/{0}/FolderDesign/FolderList/Folder[@type<'1000']]]>
        /// </remarks>
        private const string cstrNotCustomFolderXPath = "/Profile/{0}/FolderDesign/FolderList/Folder[@type<'1000']";
        /// <summary>
        /// 『FolderList』直下にある『Folder』タグのXPath定義(カスタムフォルダ)
        /// </summary>
        /// <remarks>
        /// <![CDATA[ex) /Profile/{0}/FolderDesign/FolderList/Folder[@type>='1000']]]>
        /// </remarks>
        private const string cstrCustomFolderXPath = "/Profile/{0}/FolderDesign/FolderList/Folder[@type>='1000']";
        /// <summary>
        /// 『Email』直下にある『
        /// Profile』タグのXPath定義
        /// </summary>
        /// <remarks>
        /// <![CDATA[ex) /Profile/{0}/MailFtp/Email/Email/ProfileList/Profile]]>
        /// </remarks>
        private const string cstrEmailProfileXPath = "/Profile/{0}/MailFtp/Email/Email/ProfileList/Profile";
        /// <summary>
        /// 『FTP』直下にある『
        /// Profile』タグのXPath定義
        /// </summary>
        /// <remarks>
        /// <![CDATA[ex) /Profile/{0}/MailFtp/FTP/FTP/ProfileList/Profile]]>
        /// </remarks>
        private const string cstrFTPProfileXPath = "/Profile/{0}/MailFtp/FTP/FTP/ProfileList/Profile";
        /// <summary>
        /// 『FolderList』タグのXPath定義
        /// </summary>
        /// <remarks>
        /// ex) /Profile/{0}/FolderDesign/FolderList<br />
        /// </remarks>
        private const string cstrTagFolderListXPath = "/Profile/{0}/FolderDesign/FolderList";
        /// <summary>
        /// 『Email』タグのXPath定義
        /// </summary>
        /// <remarks>
        /// <![CDATA[ex) /Profile/{0}/MailFtp/Email/Email/ProfileList]]>
        /// </remarks>
        private const string cstrTagEmailProfileListXPath = "/Profile/{0}/MailFtp/Email/Email/ProfileList";
        /// <summary>
        /// 『FTP』タグのXPath定義
        /// </summary>
        /// <remarks>
        /// <![CDATA[ex) /Profile/{0}/MailFtp/FTP/FTP/ProfileList]]>
        /// </remarks>
        private const string cstrTagFtpProfileListXPath = "/Profile/{0}/MailFtp/FTP/FTP/ProfileList";
        /// <summary>
        /// 『IdInformation』直下にある『
        /// IdInformation』タグのXPath定義
        /// </summary>
        /// <remarks>
        /// <![CDATA[ex) /Profile/IdInformation]]>
        /// </remarks>
        private const string cstrIdInformationXPath = "/Profile/IdInformation";

        #endregion

        #region ログメソッド名称
        ///
        ///ログ用文言
        ///
        /// <summary>
        /// クラス名称定義(OptionMerge)
        /// </summary>
        private const string cstrClassNameOptionMerge = "OptionMerge";
        /// <summary>
        /// メソッド名称定義(CopyOtherSuccession)
        /// </summary>
        private const string cstrMethodNameCopyOtherSuccession = "CopyOtherSuccession";
        /// <summary>
        /// エラー文言定義(SelectNodesが失敗した)
        /// </summary>
        private const string cstrErrorFailedSelectNodes = "SelectNodes is failed";
        /// <summary>
        /// メソッド名称定義(ReplaceNode)
        /// </summary>
        private const string cstrMethodNameReplaceNode = "ReplaceNode";
        /// <summary>
        /// メソッド名称定義(ReplaceAutoSend)
        /// </summary>
        private const string cstrMethodNameReplaceAutoSend = "ReplaceAutoSend";
        /// <summary>
        /// ログ文言定義(処理終了)
        /// </summary>
        private const string cstrInfoMethodEnd = "Method_End";
        #endregion

        /// <summary>
        /// IdInformation管理XPath定義
        /// </summary>
        private const string cstrIdInformationManagementXPath = "/Profile/IdInformation/Management";
        #endregion

        #region Constructor

        /// <summary>
        /// このクラスの新しいインスタンスを初期化します。
        /// </summary>
        public OptionMerge()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// ノードをデフォルトに置換する。
        /// </summary>
        /// <param name="targetXPath">検索XPath</param>
        /// <param name="xdocSource">デフォルトXMLドキュメント</param>
        /// <param name="xdocDestination">移行先XMLドキュメント</param>
        private static void ReplaceNode(string targetXPath, XmlDocument xdocSource, XmlDocument xdocDestination)
        {
            // Shortcut for the common case where the node sits at the same path in both documents,
            // as with most calls from CopyUserSettingCategory and CopyOtherSuccession.
            ReplaceNode(targetXPath, targetXPath, xdocSource, xdocDestination);
        }

        /// <summary>
        /// ノードをデフォルトに置換する。
        /// </summary>
        /// <param name="srcXPath">取得XPath</param>
        /// <param name="destXPath">置換XSPath</param>
        /// <param name="xdocSource">デフォルトXMLドキュメント</param>
        /// <param name="xdocDestination">移行先XMLドキュメント</param>
        private static void ReplaceNode(string srcXPath, string destXPath, XmlDocument xdocSource, XmlDocument xdocDestination)
        {
            // The two-path form lets ReplaceAutoSend read a template node at one path in one
            // document and write it to a different path in another. Only the destination node's
            // content is overwritten; the node keeps its own attributes, which is why callers pair
            // this with ReplaceLockAttribute or an order/second/rate copy.
            XmlNode xmDstNode = xdocDestination.SelectSingleNode(destXPath);
            // A null source document is tolerated here and treated like a missing source node.
            // This is how ReplaceAutoSend's default branch behaves when Replace passes no default
            // data.
            XmlNode xmSrcNode = (xdocSource != null) ? xdocSource.SelectSingleNode(srcXPath) : null;

            // When either side is missing, the error is logged with both paths and the destination
            // is left untouched, so callers continue with their remaining paths instead of
            // failing.
            if (xmDstNode == null || xmSrcNode == null)
            {
                string strMsg = string.Format("({0}, {1}) {2}", srcXPath, destXPath, cstrErrorFailedSelectNodes);
                iDssLog_.Error(cstrClassNameOptionMerge, cstrMethodNameReplaceNode, strMsg);
                return;
            }

            // Setting InnerXml reparses the source's inner markup into the destination document.
            // All children of the destination node are discarded and replaced, while the
            // destination element's own attributes stay as they were.
            xmDstNode.InnerXml = xmSrcNode.InnerXml;
        }

        /// <summary>
        /// 自動送信用のノードをデフォルトに置換する。
        /// </summary>
        /// <param name="targetXPath">検索XPath</param>
        /// <param name="xdocDefault">ラベル文言無フレームワークデフォルトXMLドキュメント</param>
        /// <param name="xdocSource">デフォルトXMLドキュメント</param>
        /// <param name="xdocDestination">移行先XMLドキュメント</param>
        private static void ReplaceAutoSend(string targetXPath, XmlDocument xdocDefault, XmlDocument xdocSource, XmlDocument xdocDestination)
        {

            // Walks every destination folder under targetXPath and refreshes its four auto-send
            // Actions children. It copies from the source folder of the same type when one exists,
            // and otherwise from a fixed template folder in the default document.
            XmlNodeList xnlDstNodes = xdocDestination.SelectNodes(targetXPath);
            XmlNodeList xnlSrcNodes = xdocSource.SelectNodes(targetXPath);

            // SelectNodes returns an empty list rather than null when nothing matches. An empty
            // destination list simply skips the loop, and an empty source list sends every folder
            // to the default branch.
            if (xnlSrcNodes == null || xnlDstNodes == null)
            {
                string strMsg = string.Format("({0}) {1}", targetXPath, cstrErrorFailedSelectNodes);
                iDssLog_.Error(cstrClassNameOptionMerge, cstrMethodNameReplaceAutoSend, strMsg);
                return;
            }

            // The format yields a folder step filtered by parent and type, followed by an Actions
            // child. For targetXPath ".../FolderList/Folder", parent 4, type 7 and
            // "/Actions/AutoSendViaEmail", it gives
            // ".../FolderList/Folder[@parent='4'][@type='7']/Actions/AutoSendViaEmail".
            string xpath = "{0}[@parent='{1}'][@type='{2}']{3}";
            StringBuilder strbAutoMailDefXPath = new StringBuilder();
            StringBuilder strbAltAutoMailDefXPath = new StringBuilder();
            StringBuilder strbAutoFTPDefXPath = new StringBuilder();
            StringBuilder strbAltAutoFTPDefXPath = new StringBuilder();
            // These four template paths use the fixed parent 2 and type 3. They do not depend on
            // the loop, so they are built once and used as the read side whenever a destination
            // folder has no same-type source folder.
            strbAutoMailDefXPath.AppendFormat(xpath, targetXPath, 2, 3, "/Actions/AutoSendViaEmail");
            strbAltAutoMailDefXPath.AppendFormat(xpath, targetXPath, 2, 3, "/Actions/AlternativeAutoMail");
            strbAutoFTPDefXPath.AppendFormat(xpath, targetXPath, 2, 3, "/Actions/AutoSendViaFTP");
            strbAltAutoFTPDefXPath.AppendFormat(xpath, targetXPath, 2, 3, "/Actions/AlternativeAutoFTP");

            StringBuilder xpathAutoMailSrc = new StringBuilder();
            StringBuilder xpathAltAutoMailSrc = new StringBuilder();
            StringBuilder xpathAutoFTPSrc = new StringBuilder();
            StringBuilder xpathAltAutoFTPSrc = new StringBuilder();

            StringBuilder xpathAutoMailDst = new StringBuilder();
            StringBuilder xpathAltAutoMailDst = new StringBuilder();
            StringBuilder xpathAutoFTPDst = new StringBuilder();
            StringBuilder xpathAltAutoFTPDst = new StringBuilder();

            // The Dst builders are reused across iterations. Each pass clears them and rebuilds
            // the four paths from the current folder's own parent and type attributes.
            foreach (XmlNode xnDst in xnlDstNodes)
            {
                XmlAttributeCollection attributesDst = xnDst.Attributes;

                uint uiType;
                uint uiParent;
                // A type or parent value that does not parse as an unsigned integer ends the whole
                // method, not just this folder. Folders earlier in document order stay updated and
                // later ones are left as they were.
                if (!uint.TryParse(attributesDst[cstrAttributeType].Value, out uiType)) { return; }
                if (!uint.TryParse(attributesDst[cstrAttributeParent].Value, out uiParent)) { return; }

                // Remove(0, Length) empties each builder so the AppendFormat calls below do not
                // append to the previous folder's path.
                xpathAutoMailDst.Remove(0, xpathAutoMailDst.Length);
                xpathAltAutoMailDst.Remove(0, xpathAltAutoMailDst.Length);
                xpathAutoFTPDst.Remove(0, xpathAutoFTPDst.Length);
                xpathAltAutoFTPDst.Remove(0, xpathAltAutoFTPDst.Length);

                // The paths are formatted from parsed numbers, so a value such as "07" comes back
                // as '7'. The resulting predicate then compares the text '7' against the
                // attribute, which may no longer match the original "07".
                xpathAutoMailDst.AppendFormat(xpath, targetXPath, uiParent, uiType, "/Actions/AutoSendViaEmail");
                xpathAltAutoMailDst.AppendFormat(xpath, targetXPath, uiParent, uiType, "/Actions/AlternativeAutoMail");
                xpathAutoFTPDst.AppendFormat(xpath, targetXPath, uiParent, uiType, "/Actions/AutoSendViaFTP");
                xpathAltAutoFTPDst.AppendFormat(xpath, targetXPath, uiParent, uiType, "/Actions/AlternativeAutoFTP");

                bool bExist = false;
                // Source folders are matched on type alone; parent is not compared. A source
                // folder with an unparsable type ends the whole method, the same as in the outer
                // loop.
                foreach (XmlNode xnSrc in xnlSrcNodes)
                {
                    XmlAttributeCollection attributesSrc = xnSrc.Attributes;
                    uint uiTypeSrc;
                    if (!uint.TryParse(attributesSrc[cstrAttributeType].Value, out uiTypeSrc)) { return; }
                    if (uiTypeSrc == uiType)
                    {
                        // The copy uses the destination-built path on both documents, so the
                        // source folder must also carry the same parent value. If it does not,
                        // ReplaceNode logs the failed select and the destination keeps its current
                        // Actions content.
                        ReplaceNode(xpathAutoMailDst.ToString(), xdocSource, xdocDestination);
                        ReplaceLockAttribute(xpathAutoMailDst.ToString(), xdocSource, xdocDestination);
                        ReplaceNode(xpathAltAutoMailDst.ToString(), xdocSource, xdocDestination);
                        ReplaceLockAttribute(xpathAltAutoMailDst.ToString(), xdocSource, xdocDestination);
                        ReplaceNode(xpathAutoFTPDst.ToString(), xdocSource, xdocDestination);
                        ReplaceLockAttribute(xpathAutoFTPDst.ToString(), xdocSource, xdocDestination);
                        ReplaceNode(xpathAltAutoFTPDst.ToString(), xdocSource, xdocDestination);
                        ReplaceLockAttribute(xpathAltAutoFTPDst.ToString(), xdocSource, xdocDestination);
                        bExist = true;
                        break;
                    }
                }
                // No source folder shares this type. The template folder in xdocDefault (parent 2,
                // type 3) provides the content, written to this folder's own Actions paths.
                if (!bExist)
                {//デフォルトに置き換え
                    // The content comes from xdocDefault, which Replace passes as null when the
                    // manager has no default data. In that case ReplaceNode logs and writes
                    // nothing.
                    ReplaceNode(strbAutoMailDefXPath.ToString(), xpathAutoMailDst.ToString(), xdocDefault, xdocDestination);
                    // The lock attributes in this branch are read from xdocSource at the template
                    // path, not from xdocDefault. If the source has no parent-2/type-3 folder, the
                    // destination's group and fixed values stay as they were.
                    ReplaceLockAttribute(strbAutoMailDefXPath.ToString(), xpathAutoMailDst.ToString(), xdocSource, xdocDestination);
                    ReplaceNode(strbAltAutoMailDefXPath.ToString(), xpathAltAutoMailDst.ToString(), xdocDefault, xdocDestination);
                    ReplaceLockAttribute(strbAltAutoMailDefXPath.ToString(), xpathAltAutoMailDst.ToString(), xdocSource, xdocDestination);

                    ReplaceNode(strbAutoFTPDefXPath.ToString(), xpathAutoFTPDst.ToString(), xdocDefault, xdocDestination);
                    ReplaceLockAttribute(strbAutoFTPDefXPath.ToString(), xpathAutoFTPDst.ToString(), xdocSource, xdocDestination);
                    ReplaceNode(strbAltAutoFTPDefXPath.ToString(), xpathAltAutoFTPDst.ToString(), xdocDefault, xdocDestination);
                    ReplaceLockAttribute(strbAltAutoFTPDefXPath.ToString(), xpathAltAutoFTPDst.ToString(), xdocSource, xdocDestination);
                }
            }
        }

        /// <summary>
        /// 特定タグのlock属性を複製する。
        /// </summary>
        /// <param name="targetXPath">対象ノードのXPath。両xml共通</param>
        /// <param name="xdocSource">複製元xml</param>
        /// <param name="xdocDestination">複製先xml</param>
        private static void ReplaceLockAttribute(string targetXPath, XmlDocument xdocSource, XmlDocument xdocDestination)
        {
            // Same-path form of the attribute copy, used right after ReplaceNode and by
            // CopyOtherSuccession to restore lock values from a pre-replacement clone.
            ReplaceLockAttribute(targetXPath, targetXPath, xdocSource, xdocDestination);
        }

        /// <summary>
        /// 特定タグのlock属性を複製する。
        /// </summary>
        /// <param name="srcXPath">複製元XPath</param>
        /// <param name="destXPath">複製先XPath</param>
        /// <param name="xdocSource">複製元xml</param>
        /// <param name="xdocDestination">複製先xml</param>
        private static void ReplaceLockAttribute(string srcXPath, string destXPath, XmlDocument xdocSource, XmlDocument xdocDestination)
        {
            // An empty path on either side or a missing document ends the method silently, with no
            // log, unlike ReplaceNode.
            if (string.IsNullOrEmpty(srcXPath) || string.IsNullOrEmpty(destXPath))
            {
                return;
            }

            if (xdocSource == null || xdocDestination == null)
            {
                return;
            }

            // Both lookups must succeed before anything changes. A missing node on either side is
            // not logged.
            XmlNode xmSrcNode = xdocSource.SelectSingleNode(srcXPath);
            XmlNode xmDstNode = xdocDestination.SelectSingleNode(destXPath);

            if (xmSrcNode != null && xmDstNode != null)
            {
                // Each attribute is copied only when both nodes already have it. An attribute is
                // never added to or removed from the destination, so a destination without "group"
                // keeps having none.
                XmlAttribute xmSrcGroup = xmSrcNode.Attributes[cstrAttributeGroup];
                XmlAttribute xmDstGroup = xmDstNode.Attributes[cstrAttributeGroup];
                if (xmSrcGroup != null && xmDstGroup != null)
                {
                    xmDstGroup.Value = xmSrcGroup.Value;
                }
                XmlAttribute xmSrcFixed = xmSrcNode.Attributes[cstrAttributeFixed];
                XmlAttribute xmDstFixed = xmDstNode.Attributes[cstrAttributeFixed];
                if (xmSrcFixed != null && xmDstFixed != null)
                {
                    xmDstFixed.Value = xmSrcFixed.Value;
                }
            }
        }

        /// <summary>
        /// 『IdInformation > Management』を置換する
        /// </summary>
        /// <param name="xdocDest">移行先Profile.xmlドキュメント</param>
        /// <param name="xdocSrc">正規Profile.xmlドキュメント</param>
        private static void ReplaceIdInformationManagement(XmlDocument xdocDest, XmlDocument xdocSrc)
        {
            // Only the Management child under IdInformation is refreshed from the base profile.
            // The argument order is swapped to match ReplaceNode's source-then-destination
            // signature.
            ReplaceNode(cstrIdInformationManagementXPath, xdocSrc, xdocDest);
        }

        /// <summary>
        /// 非カスタムフォルダを置換する
        /// </summary>
        /// <param name="xdocDest">移行先Profile.xmlドキュメント</param>
        /// <param name="xdocSrc">正規Profile.xmlドキュメント</param>
        /// <param name="module">AuthorInformation、TranscriptionInformationなど</param>
        private static void ReplaceRegularFolder(XmlDocument xdocDest, XmlDocument xdocSrc, string module)
        {
            // XPath 1.0 converts both operands of '<' to numbers, so the filter is numeric: type
            // '999' matches and type '1000' does not. This is the complement of the custom-folder
            // filter used by mergeFolder.
            string xpath = string.Format(cstrNotCustomFolderXPath, module);
            XmlNodeList xnlSrcNodesFolder = xdocSrc.SelectNodes(xpath);

            // The source folders are read from the base profile. The destination folder for each
            // is found again by its type attribute.
            foreach (XmlElement xnSrc in xnlSrcNodesFolder)
            {

                // GetElementsByTagName searches all descendants, not just direct children. A
                // folder without any GroupConfiguration element is skipped without being copied or
                // logged.
                XmlNodeList retGroupConfiguration = xnSrc.GetElementsByTagName("GroupConfiguration");
                if (retGroupConfiguration.Count >= 1)
                {
                    XmlElement element = (XmlElement)retGroupConfiguration[0];

                    XmlNodeList retApplytothemembers = element.GetElementsByTagName("Applytothemembers");
                    // Only folders whose first Applytothemembers descendant has exactly the text
                    // "1" are pushed to the user. Any other text, including surrounding
                    // whitespace, skips the folder.
                    if (retApplytothemembers.Count < 1 || retApplytothemembers[0].InnerText != "1")
                    {
                        continue;
                    }
                    string attrType = xnSrc.GetAttribute(cstrAttributeType);

                    // The xpath variable is reused for the single-folder lookup. The node list was
                    // already selected before the loop, so overwriting it here does not affect
                    // iteration.
                    xpath = string.Format(cstrFolderXPath, module, attrType);
                    XmlNode xnDest = xdocDest.SelectSingleNode(xpath);
                    // A missing destination folder of that type is logged with the class and
                    // method names taken by reflection, and the loop moves on to the next source
                    // folder.
                    if (xnDest == null)
                    {
                        string str = string.Format("Not Found : {0}", xpath);
                        System.Reflection.MethodBase clm = System.Reflection.MethodBase.GetCurrentMethod();
                        iDssLog_.Error(clm.DeclaringType.Name, clm.Name, str);
                        continue;
                    }
                    // The folder's children are replaced, but its own attributes (type, parent,
                    // any lock attributes) stay as the destination had them.
                    xnDest.InnerXml = xnSrc.InnerXml;
                }
            }
        }

        /// <summary>
        /// 送りの深さと熟達度の値を置換する。
        /// </summary>
        /// <param name="strXPath">複製先XPath</param>
        /// <param name="xdocSource">複製元xml</param>
        /// <param name="xdocDestination">複製先xml</param>
        private static void ReplaceWindingLevelAttribute(string strXPath, XmlDocument xdocSource, XmlDocument xdocDestination)
        {
            // Level nodes under WindingSpeed carry their values as "second" and "rate" attributes.
            // Only those two are copied; the node's content and any other attributes are left
            // alone.
            if (string.IsNullOrEmpty(strXPath))
            {
                return;
            }

            if (xdocSource == null || xdocDestination == null)
            {
                return;
            }

            XmlNode xmSrcNode = xdocSource.SelectSingleNode(strXPath);
            XmlNode xmDstNode = xdocDestination.SelectSingleNode(strXPath);

            if (xmSrcNode != null && xmDstNode != null)
            {
                // As in ReplaceLockAttribute, a value is written only when both nodes already have
                // the attribute, so a missing attribute is never created.
                XmlAttribute xmSrcSecond = xmSrcNode.Attributes["second"];
                XmlAttribute xmDstSecond = xmDstNode.Attributes["second"];
                if (xmSrcSecond != null && xmDstSecond != null)
                {
                    xmDstSecond.Value = xmSrcSecond.Value;
                }
                XmlAttribute xmSrcRate = xmSrcNode.Attributes["rate"];
                XmlAttribute xmDstRate = xmDstNode.Attributes["rate"];
                if (xmSrcRate != null && xmDstRate != null)
                {
                    xmDstRate.Value = xmSrcRate.Value;
                }
            }
            else
            {
                // The message names which side failed, checking the source first: if both are
                // missing it reports xmSrcNode.
                string strMsg = string.Format("strXPath=[{0}]:[{1}] is null. ({2})", xmSrcNode == null ? "xmSrcNode" : "xmDstNode", strXPath, cstrErrorFailedSelectNodes);
                iDssLog_.Error(cstrClassNameOptionMerge, "ReplaceWindingLevelAttribute", strMsg);
            }
        }

        /// <summary>
        /// orderアトリビュートを含むノードを置換する。
        /// </summary>
        /// <param name="strXPath">複製先XPath</param>
        /// <param name="xdocSource">複製元xml</param>
        /// <param name="xdocDestination">複製先xml</param>
        private static void ReplaceNodeWithOrderAttribute(string strXPath, XmlDocument xdocSource, XmlDocument xdocDestination)
        {
            // Empty paths and null documents return silently, before the content copy, so neither
            // content nor order changes in that case.
            if (string.IsNullOrEmpty(strXPath))
            {
                return;
            }

            if (xdocSource == null || xdocDestination == null)
            {
                return;
            }

            // The content is replaced first. The node itself survives that call, so the lookups
            // below still find the same destination element to receive the order attribute.
            ReplaceNode(strXPath, xdocSource, xdocDestination);

            XmlNode xmSrcNode = xdocSource.SelectSingleNode(strXPath);
            XmlNode xmDstNode = xdocDestination.SelectSingleNode(strXPath);

            if (xmSrcNode != null && xmDstNode != null)
            {
                // The order attribute lives on the button node itself, so InnerXml replacement
                // does not carry it; it is copied here only if both sides have it.
                XmlAttribute xmSrcOrder = xmSrcNode.Attributes["order"];
                XmlAttribute xmDstOrder = xmDstNode.Attributes["order"];
                if (xmSrcOrder != null && xmDstOrder != null)
                {
                    xmDstOrder.Value = xmSrcOrder.Value;
                }
            }
            else
            {
                string strMsg = string.Format("strXPath=[{0}]:[{1}] is null. ({2})",
                    xmSrcNode == null ? "xmSrcNode" : "xmDstNode", strXPath, cstrErrorFailedSelectNodes);
                iDssLog_.Error(cstrClassNameOptionMerge, "ReplaceNodeWithOrderAttribute", strMsg);
            }
        }

        /// <summary>
        /// ユーザ設定を置き換える
        /// </summary>
        /// <param name="userType">オーサー 0 / タイピスト 1</param>
        /// <param name="strXPath">取得XPath</param>
        /// <param name="xdocSrc">正規profile.xmlドキュメント</param>
        /// <param name="xdocDest">移行先profile.xmlドキュメント</param>
        /// <returns>常時【retSuccess】</returns>
        public static Return CopyUserSettingCategory(UserType userType, string strXPath, XmlDocument xdocSrc, XmlDocument xdocDest)
        {

            // All paths hang under strXPath + "/UserSetting", for example
            // "/Profile/AuthorInformation/UserSetting". The method returns retSuccess whatever
            // happens, because every helper logs or skips failures instead of reporting them.
            string strUserSettingXPath = strXPath + "/UserSetting";

            // Keyboard categories 1 and 3 are copied for both user types. Categories 2, 4 and 6
            // are copied for Author only, and category 5 for any other type.
            ReplaceNode(strUserSettingXPath + "/Keyboard/ExtendedKeyboard2/Category[@type='1']", xdocSrc, xdocDest);
            ReplaceNode(strUserSettingXPath + "/Keyboard/ExtendedKeyboard2/Category[@type='3']", xdocSrc, xdocDest);

            ReplaceNode(strUserSettingXPath + "/PlaybackControl/ControlIndication/SpeedControl", xdocSrc, xdocDest);
            ReplaceNode(strUserSettingXPath + "/PlaybackControl/ControlIndication/NoiseCancelControl", xdocSrc, xdocDest);
            ReplaceNode(strUserSettingXPath + "/PlaybackControl/ControlIndication/ToneControl", xdocSrc, xdocDest);
            ReplaceNode(strUserSettingXPath + "/PlaybackControl/ControlIndication/LevelMeterControl", xdocSrc, xdocDest);

            // AutoBackspace is copied as node content, while the four WindingSpeed levels copy
            // only their second and rate attributes.
            ReplaceNode(strUserSettingXPath + "/PlaybackControl/AutoBackspace/Second", xdocSrc, xdocDest);//AutoBackspace秒数
            ReplaceWindingLevelAttribute(strUserSettingXPath + "/PlaybackControl/WindingSpeed/Level1", xdocSrc, xdocDest);//送りの深さ(レベル1)
            ReplaceWindingLevelAttribute(strUserSettingXPath + "/PlaybackControl/WindingSpeed/Level2", xdocSrc, xdocDest);//送りの深さ(レベル2)
            ReplaceWindingLevelAttribute(strUserSettingXPath + "/PlaybackControl/WindingSpeed/Level3", xdocSrc, xdocDest);//送りの深さ(レベル3)
            ReplaceWindingLevelAttribute(strUserSettingXPath + "/PlaybackControl/WindingSpeed/Level4", xdocSrc, xdocDest);//送りの深さ(レベル4)

            ReplaceNode(strUserSettingXPath + "/PlaybackControl/WindingSpeed/CUEREVIEW", xdocSrc, xdocDest);

            // Every type other than UserType.Author falls into the else branch below, not just
            // Transcriptionist.
            if (userType == UserType.Author)
            {
                ReplaceNode(strUserSettingXPath + "/Keyboard/ExtendedKeyboard2/Category[@type='2']", xdocSrc, xdocDest);
                ReplaceNode(strUserSettingXPath + "/Keyboard/ExtendedKeyboard2/Category[@type='4']", xdocSrc, xdocDest);
                ReplaceNode(strUserSettingXPath + "/Keyboard/ExtendedKeyboard2/Category[@type='6']", xdocSrc, xdocDest);
                ReplaceNode(strUserSettingXPath + "/PlaybackControl/AlwaysOnTop/Enable", xdocSrc, xdocDest);
            }
            else
            {
                // These dictation colours and the system sound are copied whole by inner XML;
                // their own attributes, lock attributes included, stay as the destination had
                // them.
                ReplaceNode(strUserSettingXPath + "/General/DictationColor/HighPriority", xdocSrc, xdocDest);
                ReplaceNode(strUserSettingXPath + "/General/DictationColor/NewDictation", xdocSrc, xdocDest);
                ReplaceNode(strUserSettingXPath + "/General/DictationColor/Pending", xdocSrc, xdocDest);
                ReplaceNode(strUserSettingXPath + "/General/DictationColor/InProgress", xdocSrc, xdocDest);
                ReplaceNode(strUserSettingXPath + "/General/DictationColor/TranscriptionFinished", xdocSrc, xdocDest);
                ReplaceNode(strUserSettingXPath + "/General/SystemSoundSetting/SystemSound", xdocSrc, xdocDest);

                ReplaceNode(strUserSettingXPath + "/TranscribeBar/DisplayMode/Value", xdocSrc, xdocDest);
                ReplaceNode(strUserSettingXPath + "/TranscribeBar/Length/Value", xdocSrc, xdocDest);
                ReplaceNode(strUserSettingXPath + "/TranscribeBar/AlwaysOnTop/Enable", xdocSrc, xdocDest);//状態表示ウィンドウ

                // Each TranscribeBar button copies its content and its order attribute, so the
                // position of the button on the bar follows the source as well.
                ReplaceNodeWithOrderAttribute(strUserSettingXPath + "/TranscribeBar/ButtonCustomization/Volume", xdocSrc, xdocDest);
                ReplaceNodeWithOrderAttribute(strUserSettingXPath + "/TranscribeBar/ButtonCustomization/SpeedControl", xdocSrc, xdocDest);
                ReplaceNodeWithOrderAttribute(strUserSettingXPath + "/TranscribeBar/ButtonCustomization/NoiseCancel", xdocSrc, xdocDest);
                ReplaceNodeWithOrderAttribute(strUserSettingXPath + "/TranscribeBar/ButtonCustomization/ToneControl", xdocSrc, xdocDest);
                ReplaceNodeWithOrderAttribute(strUserSettingXPath + "/TranscribeBar/ButtonCustomization/SelectChannel", xdocSrc, xdocDest);
                ReplaceNodeWithOrderAttribute(strUserSettingXPath + "/TranscribeBar/ButtonCustomization/InsertDeleteIndexMark", xdocSrc, xdocDest);
                ReplaceNodeWithOrderAttribute(strUserSettingXPath + "/TranscribeBar/ButtonCustomization/PropertyView", xdocSrc, xdocDest);
                ReplaceNodeWithOrderAttribute(strUserSettingXPath + "/TranscribeBar/ButtonCustomization/SwitchViewMode", xdocSrc, xdocDest);

                ReplaceNode(strUserSettingXPath + "/Keyboard/ExtendedKeyboard2/Category[@type='5']", xdocSrc, xdocDest);
            }

            // There is no failure return; callers cannot tell from this value whether any path was
            // missing.
            return Return.retSuccess;
        }

        /// <summary>
        /// フォルダ以外の設定を置換する。
        /// </summary>
        /// <param name="emUserCategory">ユーザ管理種類</param>
        /// <param name="userType">ユーザ種別(0:Author/1:Transcriptionist)</param>
        /// <param name="xdocDefault">ラベル文言対応デフォルトファイル(profile.xml)</param>
        /// <param name="xdocSrc">正規設定ファイル(profile.xml)</param>
        /// <param name="xdocDest">移行先ドキュメント</param>
        /// <param name="bIsBaseGroup">基幹グループか否か(true:基幹/false:非基幹)</param>
        /// <param name="isReplace">フォルダ権限以外の置き換えか否か(任意引数)</param>
        /// <returns>返却値</returns>
        public static Return CopyOtherSuccession(UserManagementCategory emUserCategory, UserType userType, XmlDocument xdocDefault, 
            XmlDocument xdocDest, XmlDocument xdocSrc, bool bIsBaseGroup, bool isReplace = false)
        {

            // Builds "/Profile/AuthorInformation" for Author and
            // "/Profile/TranscriptionInformation" for any other type. Replace calls this with the
            // clone holding the new base subtree as xdocDest and the user's original profile as
            // xdocSrc, so every listed path ends up keeping the user's own value.
            StringBuilder strbUserXPath = new StringBuilder();
            strbUserXPath.AppendFormat(cstrUserTopXPath, (userType == UserType.Author) ? cstrAuthorInfo : cstrTranscInfo);

            StringBuilder strbXPath = new StringBuilder();

            // Most of the copying sits inside this guard. The Author device block and the
            // Transcriptionist routing block further down run on their own checks.
            if (userType == UserType.Author || userType == UserType.Transcriptionist)
            {
                //IdInformation
                if (emUserCategory == UserManagementCategory.User)
                {
                    // strbXPath is still empty here, so AppendFormat writes the full path. For a
                    // User-category Author it gives
                    // "/Profile/IdInformation/Property/Author/UserIdentifier"; for other
                    // categories it gives the whole Property/Author node.
                    strbXPath.AppendFormat(cstrIdUserXPath, (userType == UserType.Author) ? cstrAuthor : cstrTransc);
                }
                else
                {
                    strbXPath.AppendFormat(cstrIdTopXPath, (userType == UserType.Author) ? cstrAuthor : cstrTransc);
                }
                // The IdInformation path lies outside the user subtree, so this copy does not
                // depend on which subtree Replace swapped in.
                ReplaceNode(strbXPath.ToString(), xdocSrc, xdocDest);

                if (emUserCategory == UserManagementCategory.User)
                {
                    if (bIsBaseGroup)
                    {
                        // Reached from Replace, which passes User, base group and isReplace all
                        // true.
                        if (isReplace)
                        {
                            // The clone preserves the destination's lock attributes on New, Add
                            // and Remove before the FolderList content is overwritten from
                            // xdocSrc. The next three calls write those attributes back from the
                            // clone.
                            XmlDocument wdoc = (XmlDocument)xdocDest.Clone();

                            strbXPath.Remove(0, strbXPath.Length);
                            strbXPath.Append(strbUserXPath.ToString());
                            strbXPath.Append("/FolderDesign/FolderList");
                            // This replaces the whole FolderList content, including the New, Add
                            // and Remove children, with the source's copy.
                            ReplaceNode(strbXPath.ToString(), xdocSrc, xdocDest);

                            strbXPath.Remove(0, strbXPath.Length);
                            strbXPath.Append(strbUserXPath.ToString());
                            strbXPath.Append("/FolderDesign/FolderList/New");
                            // After the FolderList copy, the New node comes from the source. Its
                            // group and fixed values are reset to what the destination had before,
                            // taken from the clone. Add and Remove get the same treatment below.
                            ReplaceLockAttribute(strbXPath.ToString(), wdoc, xdocDest);

                            strbXPath.Remove(0, strbXPath.Length);
                            strbXPath.Append(strbUserXPath.ToString());
                            strbXPath.Append("/FolderDesign/FolderList/Add");
                            ReplaceLockAttribute(strbXPath.ToString(), wdoc, xdocDest);

                            strbXPath.Remove(0, strbXPath.Length);
                            strbXPath.Append(strbUserXPath.ToString());
                            strbXPath.Append("/FolderDesign/FolderList/Remove");
                            ReplaceLockAttribute(strbXPath.ToString(), wdoc, xdocDest);
                        }
                    }
                }

                //Workflow - Receive - Document/Dictation
                StringBuilder strbWorkflow = new StringBuilder();
                // strWorkflow is set for both types that can reach this block, giving
                // ".../Workflow/Receive/ReceivedDocument" for Author or ".../ReceivedDictation"
                // for Transcriptionist.
                strbWorkflow.Append(strbUserXPath.ToString());
                strbWorkflow.Append("/Workflow/Receive");
                string strWorkflow = string.Empty;
                if (userType == UserType.Author)
                {
                    strWorkflow = "/ReceivedDocument";
                }
                else if (userType == UserType.Transcriptionist)
                {
                    strWorkflow = "/ReceivedDictation";
                }
                strbWorkflow.Append(strWorkflow);

                strbXPath.Remove(0, strbXPath.Length);
                strbXPath.Append(strbWorkflow.ToString());
                strbXPath.Append("/Email");
                // The received-item Email and FTP settings are copied whole for both base and
                // non-base groups.
                ReplaceNode(strbXPath.ToString(), xdocSrc, xdocDest);

                strbXPath.Remove(0, strbXPath.Length);
                strbXPath.Append(strbWorkflow.ToString());
                strbXPath.Append("/FTP");
                ReplaceNode(strbXPath.ToString(), xdocSrc, xdocDest);

                // For a base group the whole UserSetting node is copied, but the destination's
                // language text and LanguageSelection lock attributes are put back afterwards,
                // with one exception for the value held in
                // IOptionManager.strUsGeneralLanguageSelectionWLD.
                if (bIsBaseGroup)
                {
                    //UserSetting - General - LanguageSelectionが
                    //USのGeneral.Language.WorldwideIndependentだったら
                    //ENUにする。

                    strbXPath.Remove(0, strbXPath.Length);
                    strbXPath.Append(strbUserXPath.ToString());
                    strbXPath.Append("/UserSetting/General/LanguageSelection/Language");
                    // The language is read before UserSetting is overwritten, because the copy
                    // below replaces this text with the source's value.
                    XmlNode node = xdocDest.SelectSingleNode(strbXPath.ToString());
                    string strUsr = node.InnerText;

                    // The clone holds the pre-copy lock attributes so LanguageSelection can keep
                    // the destination's group and fixed values after the whole UserSetting is
                    // replaced.
                    XmlDocument wdoc = (XmlDocument)xdocDest.Clone();

                    //UserSettingを基幹グループのものに置き換え
                    strbXPath.Remove(0, strbXPath.Length);
                    strbXPath.Append(strbUserXPath.ToString());
                    strbXPath.Append("/UserSetting");
                    // After this call, every UserSetting child in the destination holds the
                    // source's content.
                    ReplaceNode(strbXPath.ToString(), xdocSrc, xdocDest);

                    strbXPath.Remove(0, strbXPath.Length);
                    strbXPath.Append(strbUserXPath.ToString());
                    strbXPath.Append("/UserSetting/General/LanguageSelection");
                    // Only LanguageSelection's own group and fixed attributes are restored; every
                    // other lock attribute under UserSetting now follows the source.
                    ReplaceLockAttribute(strbXPath.ToString(), wdoc, xdocDest);

                    //LanguageSelection/Languageを戻すかどうか
                    bool bChange = true;

                    //ユーザー管理データベースの場合、LanguageSelectionを見る
                    if (emUserCategory == UserManagementCategory.User)
                    {
                        // bChange decides whether the saved language is written back. It is
                        // cleared only when the category is User and the saved value equals this
                        // constant.
                        string wld = IOptionManager.strUsGeneralLanguageSelectionWLD;

                        // The comparison is exact and case-sensitive. When the user's saved
                        // language equals the constant, the source's language is kept rather than
                        // restored.
                        if (wld.Equals(strUsr))
                        {
                            bChange = false;

                            strbXPath.Remove(0, strbXPath.Length);
                            strbXPath.Append(strbUserXPath.ToString());
                            strbXPath.Append("/UserSetting/General/LanguageSelection/Language");
                            XmlNode nd = xdocDest.SelectSingleNode(strbXPath.ToString());

                            // If the newly copied source value is also the constant, it is
                            // replaced with "ENU". For example, a saved constant with a source
                            // value of the constant ends as "ENU"; a saved constant with a source
                            // value X ends as X.
                            if (wld.Equals(nd.InnerText))
                            {
                                nd.InnerText = "ENU";
                            }
                        }
                    }

                    //LanguageSelectionを戻す
                    if (bChange)
                    {
                        // In every other case the language text from before the UserSetting copy
                        // is written back, so the user's language selection survives the merge.
                        strbXPath.Remove(0, strbXPath.Length);
                        strbXPath.Append(strbUserXPath.ToString());
                        strbXPath.Append("/UserSetting/General/LanguageSelection/Language");
                        XmlNode nd = xdocDest.SelectSingleNode(strbXPath.ToString());
                        nd.InnerText = strUsr;
                    }
                }
                else
                {
                    //UserSetting - カテゴリー種別をコピー - オーサー・トランスで判定
                    strbXPath.Remove(0, strbXPath.Length);
                    strbXPath.Append(strbUserXPath.ToString());
                    // Non-base groups copy only the selected categories and controls that
                    // CopyUserSettingCategory lists, and its return value is ignored.
                    CopyUserSettingCategory(userType, strbXPath.ToString(), xdocSrc, xdocDest);
                }

                //MailFtp - Email - Email
                strbXPath.Remove(0, strbXPath.Length);
                strbXPath.Append(strbUserXPath.ToString());
                // A base group copies the whole Email node, settings included; a non-base group
                // copies only ProfileList, leaving the destination's other Email settings as they
                // were. FTP follows the same split below.
                if (bIsBaseGroup)
                {
                    strbXPath.Append("/MailFtp/Email/Email");
                }
                else
                {
                    strbXPath.Append("/MailFtp/Email/Email/ProfileList");
                }
                // A missing Email or ProfileList node on either side is logged by ReplaceNode and
                // skipped.
                ReplaceNode(strbXPath.ToString(), xdocSrc, xdocDest);

                //MailFtp - FTP - FTP
                strbXPath.Remove(0, strbXPath.Length);
                strbXPath.Append(strbUserXPath.ToString());
                if (bIsBaseGroup)
                {
                    strbXPath.Append("/MailFtp/FTP/FTP");
                }
                else
                {
                    strbXPath.Append("/MailFtp/FTP/FTP/ProfileList");
                }
                ReplaceNode(strbXPath.ToString(), xdocSrc, xdocDest);

                //ApplicationStatus
                strbXPath.Remove(0, strbXPath.Length);
                strbXPath.Append(strbUserXPath.ToString());
                strbXPath.Append("/ApplicationStatus");
                ReplaceNode(strbXPath.ToString(), xdocSrc, xdocDest);
                
                // ReplaceAutoSend runs last in this block, after ApplicationStatus, over every
                // Folder under the user's FolderList in xdocDest. xdocDefault supplies the
                // template for folders the source does not have.
                string xpath = strbUserXPath.ToString() + "/FolderDesign/FolderList/Folder";
                ReplaceAutoSend(xpath, xdocDefault, xdocSrc, xdocDest);
            }

            if (userType == UserType.Author)
            {
                //デバイス設定に紐づくユーザー設定情報を次の通り置き換えます。
                // -     Device - DeviceList- Device[@name='DS-5000/5000iD'] - ElementList - Element[@type='113'][@id='13']
                string[] strModeDevice = new string[]
                {
                    "DS-5000/5000iD",
                    "DS-3400",
                    "DS-7000",
                    "DS-3500",
                    "DS-5500"
                };

                // For each of the five device names, the element with type 113 and id 13 is
                // targeted under the user subtree.
                foreach (string strDevice in strModeDevice)
                {
                    strbXPath.Remove(0, strbXPath.Length);
                    strbXPath.Append(strbUserXPath.ToString());

                    string xpath = string.Format("/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='113'][@id='13']", strDevice);
                    strbXPath.Append(xpath);

                    // A base group copies the whole element. Otherwise only the F1, F2, F3 and
                    // MENU buttons of three window lists are copied: 4 buttons × 3 windows × 5
                    // devices gives 60 ReplaceNode calls.
                    if (bIsBaseGroup)
                    {
                        ReplaceNode(strbXPath.ToString(), xdocSrc, xdocDest);
                    }
                    else
                    {
                        string[] strWindowPath = new string[]{
                            "MainWindow",
                            "DirectRecordingWindow",
                            "VoiceRecognitionWindow"
                        };
                        foreach (string strWindow in strWindowPath)
                        {
                            string buttonListXPath = strbXPath.ToString() + "/" + strWindow + "/ButtonList/";
                            // The path ends with "/ButtonList/", so each button name is appended
                            // directly, for example ".../MainWindow/ButtonList/F1".
                            ReplaceNode(buttonListXPath + "F1", xdocSrc, xdocDest);
                            ReplaceNode(buttonListXPath + "F2", xdocSrc, xdocDest);
                            ReplaceNode(buttonListXPath + "F3", xdocSrc, xdocDest);
                            ReplaceNode(buttonListXPath + "MENU", xdocSrc, xdocDest);
                        }
                    }
                }
            }
            if (userType == UserType.Transcriptionist)
            {
                // Transcriptionist配下
                strbXPath.Remove(0, strbXPath.Length);
                strbXPath.Append(strbUserXPath.ToString());
                // A base group copies the whole AuthorRule node; a non-base group copies only
                // RuleList, so the destination's other AuthorRule content stays.
                if (bIsBaseGroup)
                {
                    strbXPath.Append("/Workflow/Routing/AuthorRule");
                }
                else
                {
                    strbXPath.Append("/Workflow/Routing/AuthorRule/RuleList");
                }
                ReplaceNode(strbXPath.ToString(), xdocSrc, xdocDest);
            }
            // The end-of-method log is written for every user type, even when neither type block
            // ran.
            iDssLog_.Info(cstrClassNameOptionMerge, cstrMethodNameCopyOtherSuccession, cstrInfoMethodEnd);

            return Return.retSuccess;
        }

        /// <summary>
        /// 移行用Profile.xmlの上位ノードと入れ替え
        /// </summary>
        /// <param name="clsDstOptMgr">移行パスに含まれるユーザー設定ファイル制御クラス</param>
        /// <param name="clsSrcOptMgr">基幹プロファイルもしくはデフォルトのプロファイル制御クラス</param>
        /// <returns>処理結果(true が 成功)</returns>
        public bool Replace(OptionManager clsDstOptMgr, OptionManager clsSrcOptMgr)
        {
            
            // Each failed precondition returns false before any document is touched. Without a
            // source manager, the destination's default data must exist, because it becomes the
            // source subtree.
            if (clsDstOptMgr == null)
            {
                return false;
            }
            if (clsDstOptMgr.OdProfileData == null)
            {
                return false;
            }
            // A null clsSrcOptMgr is allowed and selects the default profile; a non-null one must
            // carry profile data.
            if (clsSrcOptMgr == null && clsDstOptMgr.OdDefaultData == null)
            {
                return false;
            }
            if (clsSrcOptMgr != null && clsSrcOptMgr.OdProfileData == null)
            {
                return false;
            }

            //Author,Transのどちらか決定-------------
            StringBuilder strbUserXPath = new StringBuilder();
            // uiModelType is compared with Author's numeric value, and any other value selects
            // TranscriptionInformation, matching CopyOtherSuccession's own choice.
            string strXPath = (clsDstOptMgr.uiModelType == (uint)UserType.Author) ? cstrAuthorInfo : cstrTranscInfo;
            strbUserXPath.AppendFormat(cstrUserTopXPath, strXPath);
            //-------------------------------------

            //移行先はユーザー設定ファイルの値
            XmlNode xmDstNode = clsDstOptMgr.OdProfileData.getXmlNode(strbUserXPath.ToString());

            XmlNode xmSrcNode = null;
            //移行元を分岐：
            if (clsSrcOptMgr != null)
            {//基幹プロファイル
                // The base profile's user subtree becomes the replacement.
                xmSrcNode = clsSrcOptMgr.OdProfileData.getXmlNode(strbUserXPath.ToString());
            }
            else
            {//デフォルトプロファイル
                // Without a base profile, the destination manager's own default data supplies the
                // replacement subtree.
                xmSrcNode = clsDstOptMgr.OdDefaultData.getXmlNode(strbUserXPath.ToString());
            }

            //チェック
            if (xmDstNode == null || xmSrcNode == null)
            {
                return false;
            }

            //Dstの親node取得のため
            XmlNode xnBackupDstIgnoreJEN = clsDstOptMgr.OdProfileData.XML.Clone();
            // The clone isolates the work. The user's original document stays intact as the read
            // side for CopyOtherSuccession, while every change lands in the clone.
            XmlDocument xdBackupDstIgnoreJEN = xnBackupDstIgnoreJEN as XmlDocument;

            // xnCurr is the user subtree inside the clone. It is replaced rather than edited so
            // the whole subtree comes from the source at once.
            XmlNode xnCurr = xnBackupDstIgnoreJEN.SelectSingleNode(strbUserXPath.ToString());
            XmlNode xnParent = xnCurr.ParentNode;
            // ImportNode with deep true copies the source subtree into the clone's document, which
            // ReplaceChild requires because the node belongs to another document.
            xnParent.ReplaceChild(((XmlDocument)xnBackupDstIgnoreJEN).ImportNode(xmSrcNode, true), xnCurr);

            //foldar権限以外の他の引継ぎ
            CopyOtherSuccession(UserManagementCategory.User, (UserType)clsDstOptMgr.uiModelType, (clsDstOptMgr.OdDefaultData != null) ? clsDstOptMgr.OdDefaultData.XML : null, xdBackupDstIgnoreJEN, clsDstOptMgr.OdProfileData.XML, true, isReplace: true);
            // The CopyOtherSuccession call just above must read clsDstOptMgr.OdProfileData.XML
            // before this assignment, since that is still the user's original. After the swap, the
            // manager holds the clone with the user's preserved values merged in.
            clsDstOptMgr.OdProfileData.XML = (XmlDocument)xnBackupDstIgnoreJEN; //入れ替わる前の情報で置き換え(ユーザー設定ファイル)

            // IdInformation/Management and the regular folder copy happen only with a base
            // profile, not with default data.
            if (clsSrcOptMgr != null)
            {
                //特定のタグを置換
                ReplaceIdInformationManagement(clsDstOptMgr.OdProfileData.XML,clsSrcOptMgr.OdProfileData.XML);

                //フォルダ読み込み順序
                ReplaceRegularFolder(clsDstOptMgr.OdProfileData.XML, clsSrcOptMgr.OdProfileData.XML,strXPath);
            }

            //フォルダ権限マージ処理
            bool bRet = GroupApplyProfile.FolderStructure(clsDstOptMgr, clsSrcOptMgr);
            // A failed folder merge returns false, but the profile XML has already been swapped
            // and partly merged.
            if (!bRet)
            {
                return false;
            }

            //移行を行ったflg(拡張アトリビュート以外)以外のタグのロックアトリビュートも複製
            XmlDocument data = null;
            // The lock source matches the subtree source chosen earlier: the base profile if
            // given, otherwise the default data.
            if (clsSrcOptMgr != null)
            {//基幹プロファイルを決定
                data = clsSrcOptMgr.OdProfileData.XML;
            }
            else
            {//デフォルトプロファイルを決定
                data = clsDstOptMgr.OdDefaultData.XML;
            }
            // Lock status is copied last, after the content and folder merges, so it applies to
            // the final tree.
            OptionLock.CopyLockStatus(clsDstOptMgr.OdProfileData.XML, data, (UserType)clsDstOptMgr.uiModelType, true);

            return true;
        }

        /// <summary>
        /// 引数で与えられたクラスの初期化をします。<br />
        /// 移行に必要な引数の整合性チェックを行います。<br />
        /// </summary>
        /// <param name="clsDstOptMgr">移行を行うOptionManagerクラス</param>
        /// <returns>処理結果(true が 成功)</returns>
        public bool Init(OptionManager clsDstOptMgr)
        {

            // Validates only. It returns true when the manager, its profile data and its Author or
            // Transcription subtree all exist, and changes nothing.
            if (clsDstOptMgr == null)
            {
                return false;
            }
            if (clsDstOptMgr.OdProfileData == null)
            {
                return false;
            }

            StringBuilder strbUserXPath = new StringBuilder();
            string strXPath = (clsDstOptMgr.uiModelType == (uint)UserType.Author) ? cstrAuthorInfo : cstrTranscInfo;
            strbUserXPath.AppendFormat(cstrUserTopXPath, strXPath);

            // The subtree path is derived from uiModelType the same way Replace derives it.
            XmlNode xmDstNode = clsDstOptMgr.OdProfileData.getXmlNode(strbUserXPath.ToString());
            if (xmDstNode == null)
            {
                return false;
            }


            return true;
        }

        #region 明細書に従い複雑化しているため 未使用格納
        /// <summary>
        /// 移行先とプロファイルのFolderListのノードを参照して「特殊フォルダ'type >= 1000'」をマージする
        /// </summary>
        /// <param name="xnDst">移行先の二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <param name="xnSrc">profileの二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool mergeFolder(XmlNode xnDst, XmlNode xnSrc)
        {
            //引数チェック
            if (xnDst == null)
            {
                return false;
            }
            if (xnSrc == null)
            {
                return false;
            }

            // For an AuthorInformation node, the path becomes
            // "/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@type>='1000']", the
            // numeric complement of ReplaceRegularFolder's filter.
            StringBuilder strbXPath = new StringBuilder();

            //探索パス
            strbXPath.AppendFormat(cstrCustomFolderXPath, xnDst.Name);

            // The path starts with '/', so it is evaluated from the root of each node's owner
            // document; the context node only matters through its Name.
            XmlNodeList xnl_dstFolderListFolder = xnDst.SelectNodes(strbXPath.ToString());
            XmlNodeList xnl_srcFolderListFolder = xnSrc.SelectNodes(strbXPath.ToString());

            if (xnl_dstFolderListFolder == null || xnl_srcFolderListFolder == null)
            {
                return false;
            }

            // Each source custom folder whose type is absent from the destination is appended to
            // the destination FolderList. Folders already present are left as they are.
            foreach (XmlNode xn_xnl_srcFolderListFolder in xnl_srcFolderListFolder)
            {
                XmlAttributeCollection attributes_xnl_srcFolderListFolder = xn_xnl_srcFolderListFolder.Attributes;
                uint type_xnl_srcFolderListFolder;
                uint parent_xnl_srcFolderListFolder;
                // Any unparsable type or parent returns false at once, but folders already
                // appended in earlier iterations stay in the destination.
                if (!uint.TryParse(attributes_xnl_srcFolderListFolder[cstrAttributeType].Value, out type_xnl_srcFolderListFolder)) { return false; }
                if (!uint.TryParse(attributes_xnl_srcFolderListFolder[cstrAttributeParent].Value, out parent_xnl_srcFolderListFolder)) { return false; }

                bool bExist = false;
                foreach (XmlNode xn_xnl_dstFolderListFolder in xnl_dstFolderListFolder)
                {
                    XmlAttributeCollection attributes_xnl_dstFolderListFolder = xn_xnl_dstFolderListFolder.Attributes;
                    uint type_xnl_dstFolderListFolder;
                    if (!uint.TryParse(attributes_xnl_dstFolderListFolder[cstrAttributeType].Value, out type_xnl_dstFolderListFolder)) { return false; }
                    // Folders are matched by numeric type only. A source folder with type '0012'
                    // equals a destination folder with '12'.
                    if (type_xnl_srcFolderListFolder == type_xnl_dstFolderListFolder)
                    {//ノードを比較して同じならば、存在する
                        bExist = true;
                        break;
                    }
                }

                if (!bExist)
                {//元には存在するが、移行先・プロファイルは存在していないので、移行先・プロファイルノードにコピー
                    // The FolderList path reuses strbXPath. The destination node list was taken
                    // before the loop, so appended folders are not compared against later source
                    // folders.
                    strbXPath.Remove(0, strbXPath.Length);
                    strbXPath.AppendFormat(cstrTagFolderListXPath, xnDst.Name);
                    XmlNode xn_xnDstFolderList = xnDst.SelectSingleNode(strbXPath.ToString());
                    if (xn_xnDstFolderList == null)
                    {
                        return false;
                    }
                    XmlDocument xdoc_xnDstFolderList = xn_xnDstFolderList.OwnerDocument;
                    // The source folder is deep-imported into the destination document and
                    // appended last, after every existing folder.
                    xn_xnDstFolderList.AppendChild(xdoc_xnDstFolderList.ImportNode(xn_xnl_srcFolderListFolder, true));
                }
            }

            return true;
        }

        /// <summary>
        /// プロファイルのEmailのノードを参照して、Profileタグを移行先・ユーザー設定ファイルの同じ場所に追加をする
        /// </summary>
        /// <param name="xnDst">移行先の二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <param name="xnSrc">profileの二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool mergeEmail(XmlNode xnDst, XmlNode xnSrc)
        {
            //引数チェック
            if (xnDst == null)
            {
                return false;
            }
            if (xnSrc == null)
            {
                return false;
            }

            // Email profiles are matched by their id attribute. Each source profile whose id is
            // not found in the destination's ProfileList is appended to it.
            StringBuilder cstrbEmailProfileXPath = new StringBuilder();

            /// 探索パス
            cstrbEmailProfileXPath.AppendFormat(cstrEmailProfileXPath, xnDst.Name);

            // Both lists use the same absolute path, built from xnDst.Name, so the source document
            // must use the same subtree name.
            XmlNodeList xnl_dstEmailProfile = xnDst.SelectNodes(cstrbEmailProfileXPath.ToString());
            XmlNodeList xnl_srcEmailProfile = xnSrc.SelectNodes(cstrbEmailProfileXPath.ToString());

            if (xnl_dstEmailProfile == null || xnl_srcEmailProfile == null)
            {
                return false;
            }

            foreach (XmlNode xn_xnl_srcEmailProfile in xnl_srcEmailProfile)
            {
                // A profile without an id on either side makes the method return false at that
                // point, leaving earlier appends in place.
                XmlAttribute attribute_xnl_srcEmailProfile = xn_xnl_srcEmailProfile.Attributes["id"];

                if (attribute_xnl_srcEmailProfile == null)
                {
                    return false;
                }

                string id_xnl_srcEmailProfile = attribute_xnl_srcEmailProfile.Value;

                bool bExist = false;
                foreach (XmlNode xn_xnl_dstEmailProfile in xnl_dstEmailProfile)
                {
                    XmlAttribute attribute_xnl_dstEmailProfile = xn_xnl_dstEmailProfile.Attributes["id"];
                    if (attribute_xnl_dstEmailProfile == null)
                    {
                        return false;
                    }
                    string id_xnl_dstEmailProfile = attribute_xnl_dstEmailProfile.Value;

                    // string.Compare with two arguments returning 0 counts as the same id.
                    // Trailing whitespace or a different case would count as a different id.
                    if (string.Compare(id_xnl_srcEmailProfile, id_xnl_dstEmailProfile) == 0)
                    {//ノードを比較して同じならば、存在する
                        bExist = true;
                        break;
                    }
                }

                if (!bExist)
                {//元には存在するが、移行先・トランスは存在していないので、移行先・トランスノードにコピー
                    // The builder is cleared and reused for the ProfileList path. The destination
                    // list was taken before the loop, so new appends are not rechecked.
                    cstrbEmailProfileXPath.Clear();
                    cstrbEmailProfileXPath.AppendFormat(cstrTagEmailProfileListXPath, xnDst.Name);
                    XmlNode xn_xnDstEmailProfileList = xnDst.SelectSingleNode(cstrbEmailProfileXPath.ToString());
                    if (xn_xnDstEmailProfileList == null)
                    {
                        return false;
                    }
                    XmlDocument xdoc_xnDstEmailProfileList = xn_xnDstEmailProfileList.OwnerDocument;
                    // ImportNode with deep true lets a node from the source document be appended
                    // into the destination document.
                    xn_xnDstEmailProfileList.AppendChild(xdoc_xnDstEmailProfileList.ImportNode(xn_xnl_srcEmailProfile, true));
                }
            }

            return true;
        }

        /// <summary>
        /// プロファイルのFTPのノードを参照して、移行先・ユーザー設定ファイルにコピーをする
        /// </summary>
        /// <param name="xnDst">移行先の二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <param name="xnSrc">profileの二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool mergeFtp(XmlNode xnDst, XmlNode xnSrc)
        {
            //引数チェック
            if (xnDst == null)
            {
                return false;
            }
            if (xnSrc == null)
            {
                return false;
            }

            // Same id-matching merge as mergeEmail, applied to FTP profiles and the FTP
            // ProfileList.
            StringBuilder strbFtpProfileXPath = new StringBuilder();

            /// 探索パス
            strbFtpProfileXPath.AppendFormat(cstrFTPProfileXPath, xnDst.Name);

            // An empty destination list makes every source FTP profile count as missing, so all of
            // them are appended.
            XmlNodeList xnl_dstFtpProfile = xnDst.SelectNodes(strbFtpProfileXPath.ToString());
            XmlNodeList xnl_srcFtpProfile = xnSrc.SelectNodes(strbFtpProfileXPath.ToString());

            if (xnl_dstFtpProfile == null || xnl_srcFtpProfile == null)
            {
                return false;
            }

            foreach (XmlNode xn_xnl_srcFtpProfile in xnl_srcFtpProfile)
            {
                XmlAttribute attribute_xnl_srcFtpProfile = xn_xnl_srcFtpProfile.Attributes["id"];

                if (attribute_xnl_srcFtpProfile == null)
                {
                    return false;
                }

                string id_xnl_srcFtpProfile = attribute_xnl_srcFtpProfile.Value;

                bool bExist = false;
                foreach (XmlNode xn_xnl_dstFtpProfile in xnl_dstFtpProfile)
                {
                    XmlAttribute attribute_xnl_dstFtpProfile = xn_xnl_dstFtpProfile.Attributes["id"];
                    if (attribute_xnl_dstFtpProfile == null)
                    {
                        return false;
                    }
                    string id_xnl_dstFtpProfile = attribute_xnl_dstFtpProfile.Value;

                    if (string.Compare(id_xnl_srcFtpProfile, id_xnl_dstFtpProfile) == 0)
                    {//ノードを比較して同じならば、存在する
                        bExist = true;
                        break;
                    }
                }

                if (!bExist)
                {//元には存在するが、移行先・トランスは存在していないので、移行先・トランスノードにコピー
                    // The Clear call resets the builder before the ProfileList path is formatted
                    // into it.
                    strbFtpProfileXPath.Clear();
                    strbFtpProfileXPath.AppendFormat(cstrTagFtpProfileListXPath, xnDst.Name);
                    XmlNode xn_xnDstFTPProfileList = xnDst.SelectSingleNode(strbFtpProfileXPath.ToString());
                    if (xn_xnDstFTPProfileList == null)
                    {
                        return false;
                    }
                    XmlDocument xdoc_xnDstFTPProfileList = xn_xnDstFTPProfileList.OwnerDocument;
                    xn_xnDstFTPProfileList.AppendChild(xdoc_xnDstFTPProfileList.ImportNode(xn_xnl_srcFtpProfile, true));
                }
            }
            return true;
        }
        #endregion

        #region 明細書に従うために複雑になっているので、未使用追加

        /// <summary>
        /// ユーザー設定ファイルの固定状態を置き換える。
        /// </summary>
        /// <param name="xnDst">移行先の二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <param name="xnSrc">profileの二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool mergeUserAttribute(XmlNode xnDst, XmlNode xnSrc)
        {
            //引数チェック
            if (xnDst == null)
            {
                return false;
            }
            if (xnSrc == null)
            {
                return false;
            }
            //移行先Profile.xmlとプロファイルを参照してユーザタグの下位にあるfixedアトリビュートを持っているノードを検索
            XmlNodeList xnl_SearchFixedAtrb = xnSrc.SelectNodes(cstrSearchFixedAtrbXPath);
            if (xnl_SearchFixedAtrb == null)
            {
                //検索に失敗した場合は、false
                return false;
            }

            // listupXPath turns each node into an absolute path with every attribute written as a
            // predicate; createXPath shows the format.
            ArrayList arrList_xpath1 = new ArrayList();
            if (!listupXPath(xnl_SearchFixedAtrb, ref arrList_xpath1))
            {
                return false;
            }
            ArrayList arrList_xpath2 = new ArrayList();
            // The filter keeps paths containing xnDst.Name and strips the last step's predicates,
            // for example "/Profile/AuthorInformation/A[@group='g']/B[@fixed='1']" becomes
            // "/Profile/AuthorInformation/A[@group='g']/B".
            if (!filterXPath(arrList_xpath1, arrList_xpath2, xnDst.Name, true))
            {
                return false;
            }
            // The ancestor predicates stay, so the destination's ancestors must carry the same
            // attribute values as the source's for the path to resolve.
            foreach (string str in arrList_xpath2)
            {
                // With the last step's predicates removed, the path matches every same-named
                // sibling, and SelectSingleNode returns the first one in document order.
                XmlNode xn_srcNode =
                    xnSrc.SelectSingleNode(str);
                XmlNode xn_dstNode =
                    xnDst.SelectSingleNode(str);

                if (xn_srcNode == null || xn_dstNode == null)
                {
                    return false;
                }
                string fixed_srcNode =
                    xn_srcNode.Attributes[cstrAttributeFixed].Value;
                // Only the fixed value is written; the destination node's content and other
                // attributes stay. A missing node on either side returns false, leaving earlier
                // writes in place.
                xn_dstNode.Attributes[cstrAttributeFixed].Value = fixed_srcNode;
            }

            return true;
        }

        /// <summary>
        /// 置換前のユーザー設定ファイルの状態を置き換える。
        /// </summary>
        /// <param name="xnDst">移行先の二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <param name="xnSrc">正規Profile.xmlの二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool mergeUserNode(XmlNode xnDst, XmlNode xnSrc)
        {
            //引数チェック
            if (xnDst == null)
            {
                return false;
            }
            if (xnSrc == null)
            {
                return false;
            }

            //移行先ユーザー設定ファイルとプロファイルを参照してユーザタグの下位にあるfixedアトリビュートを持っているノードを検索
            XmlNodeList xnl_SearchFixedAtrb = xnSrc.SelectNodes(cstrSearchFixedAtrbXPath);
            // Uses the same path pipeline as mergeUserAttribute, but swaps whole nodes instead of
            // copying one attribute.
            if (xnl_SearchFixedAtrb == null)
            {
                //検索に失敗した場合は、false
                return false;
            }

            ArrayList arrList_xpath1 = new ArrayList();
            if (!listupXPath(xnl_SearchFixedAtrb, ref arrList_xpath1))
            {
                return false;
            }
            ArrayList arrList_xpath2 = new ArrayList();
            if (!filterXPath(arrList_xpath1, arrList_xpath2, xnDst.Name, true))
            {
                return false;
            }
            foreach (string str in arrList_xpath2)
            {
                XmlNode xn_srcNode =
                    xnSrc.SelectSingleNode(str);
                XmlNode xn_dstNode =
                    xnDst.SelectSingleNode(str);

                if (xn_srcNode == null || xn_dstNode == null)
                {
                    return false;
                }
                string fixed_srcNode =
                    xn_srcNode.Attributes[cstrAttributeFixed].Value;
                // Only nodes whose source fixed value is non-empty are replaced. An empty fixed
                // value leaves the destination node unchanged.
                if (fixed_srcNode.CompareTo(string.Empty) != 0)
                {//移行
                    XmlDocument xdoc_xnDstFolderList = xn_dstNode.OwnerDocument;
                    //置き換え
                    XmlNode tmpNode = xn_dstNode.ParentNode;
                    // The imported source node replaces the destination node in its parent, so the
                    // destination's content and attributes are both lost. A later lookup at this
                    // path then finds the imported node.
                    tmpNode.ReplaceChild(xdoc_xnDstFolderList.ImportNode(xn_srcNode, true), xn_dstNode);
                }
            }

            return true;
        }

        /// <summary>
        /// 移行先ユーザ設定ファイルに、プロファイルのgroup属性を持っているノードを移行する
        /// </summary>
        /// <param name="xnDst">移行先の二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <param name="xnSrc">正規Profile.xmlの二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool mergeGroupAttribute(XmlNode xnDst, XmlNode xnSrc)
        {
            //引数チェック
            if (xnDst == null)
            {
                return false;
            }
            if (xnSrc == null)
            {
                return false;
            }
            //移行先ユーザー設定ファイルとプロファイルを参照してユーザタグの下位にあるgroupアトリビュートを持っているノードを検索
            XmlNodeList xnl_SearchFixedAtrb = xnSrc.SelectNodes(cstrSearchGroupAtrbXPath);
            // Collects every element with a group attribute in the source document, then filters
            // to the subtree named by xnDst.
            if (xnl_SearchFixedAtrb == null)
            {
                //検索に失敗した場合は、false
                return false;
            }

            ArrayList arrList_xpath1 = new ArrayList();
            if (!listupXPath(xnl_SearchFixedAtrb, ref arrList_xpath1))
            {
                return false;
            }
            ArrayList arrList_xpath2 = new ArrayList();
            if (!filterXPath(arrList_xpath1, arrList_xpath2, xnDst.Name, true))
            {
                return false;
            }

            foreach (string str in arrList_xpath2)
            {
                XmlNode xn_srcNode =
                    xnSrc.SelectSingleNode(str);
                XmlNode xn_dstNode =
                    xnDst.SelectSingleNode(str);

                if (xn_srcNode == null || xn_dstNode == null)
                {
                    return false;
                }
                string group_srcNode =
                    xn_srcNode.Attributes[cstrAttributeGroup].Value;
                // The group value is copied as is, including an empty string, so an empty source
                // value clears the destination's group.
                xn_dstNode.Attributes[cstrAttributeGroup].Value = group_srcNode;
            }

            return true;
        }

        /// <summary>
        /// 移行先ユーザ設定ファイルに、プロファイルのgroupアトリビュートを参照して値を設定する
        /// </summary>
        /// <param name="xnDst">移行先の二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <param name="xnSrc">正規Profile.xmlの二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool mergeGroupNode(XmlNode xnDst, XmlNode xnSrc)
        {
            //引数チェック
            if (xnDst == null)
            {
                return false;
            }
            if (xnSrc == null)
            {
                return false;
            }

            //移行先ユーザー設定ファイルとプロファイルを参照してユーザタグの下位にあるgroupアトリビュートを持っているノードを検索
            XmlNodeList xnl_SearchFixedAtrb = xnSrc.SelectNodes(cstrSearchGroupAtrbXPath);
            // Like mergeGroupAttribute, but whole nodes are swapped, and only for paths
            // IsMergeGroupNode accepts.
            if (xnl_SearchFixedAtrb == null)
            {
                //検索に失敗した場合は、false
                return false;
            }

            ArrayList arrList_xpath1 = new ArrayList();
            if (!listupXPath(xnl_SearchFixedAtrb, ref arrList_xpath1))
            {
                return false;
            }
            ArrayList arrList_xpath2 = new ArrayList();
            if (!filterXPath(arrList_xpath1, arrList_xpath2, xnDst.Name, true))
            {
                return false;
            }
            foreach (string str in arrList_xpath2)
            {
                // Paths that IsMergeGroupNode rejects (folders, auto-send actions, workflow
                // receive nodes, UserSetting and similar) are skipped, leaving the destination's
                // node in place.
                if (IsMergeGroupNode(str))
                {
                    XmlNode xn_srcNode =
                        xnSrc.SelectSingleNode(str);
                    XmlNode xn_dstNode =
                        xnDst.SelectSingleNode(str);

                    if (xn_srcNode == null || xn_dstNode == null)
                    {
                        return false;
                    }

                    string fixed_dstNode =
                        xn_dstNode.Attributes[cstrAttributeFixed].Value;
                    string group_srcNode =
                        xn_srcNode.Attributes[cstrAttributeGroup].Value;
                    XmlDocument xdoc_xnDstFolderList = xn_dstNode.OwnerDocument;
                    //置き換え
                    XmlNode tmpNode = xn_dstNode.ParentNode;
                    // The destination node is replaced by a deep import of the source node, so its
                    // own fixed and group values come from the source as well.
                    tmpNode.ReplaceChild(xdoc_xnDstFolderList.ImportNode(xn_srcNode, true), xn_dstNode);
                }
            }
            return true;
        }

        /// <summary>
        /// ノードPATHがMergeGroupノードか判定する
        /// </summary>
        /// <param name="nodeXPath">ノードのPATH</param>
        /// <returns>判定結果(true が MergeGroupノード)</returns>
        private bool IsMergeGroupNode(string nodeXPath)
        {
            // Returns true for any path not on the exclusion list; an empty or null path returns
            // false.
            if (string.IsNullOrEmpty(nodeXPath))
            {
                return false;
            }

            // IndexOf matches "/FolderList/Folder" anywhere, so every node under a folder is
            // excluded. The later checks use EndsWith and exclude only the node itself, not its
            // descendants.
            if (nodeXPath.IndexOf("/FolderList/Folder") != -1)
            {
                //フォルダを排除
                return false;
            }
            else if (nodeXPath.EndsWith("/Actions/AutoSendViaEmail"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/Actions/AlternativeAutoMail"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/Actions/AutoSendViaFTP"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/Actions/AlternativeAutoFTP"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/Workflow/Receive/ReceivedDocument/Email"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/Workflow/Receive/ReceivedDocument/FTP"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/Workflow/Receive/ReceivedDictation/Email"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/Workflow/Receive/ReceivedDictation/FTP"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/Workflow/Routing/AuthorRule/RuleList"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/UserSetting"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/MailFtp/Email/Email/ProfileList"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/MailFtp/FTP/FTP/ProfileList"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/Device/DeviceList/Device[@name='DS-5000/5000iD']/ElementList/Element[@type='113'][@id='13']"))
            {
                return false;
            }
            else if (nodeXPath.EndsWith("/ApplicationStatus"))
            {
                return false;
            }
            // Any path reaching here, including descendants of the excluded nodes, counts as
            // mergeable.
            return true;
        }

        /// <summary>
        /// 移行先ユーザ設定ファイルに、アトリビュートのgroupを参照して値を設定する
        /// </summary>
        /// <param name="xnDst">移行先の二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool unlockGroup(XmlNode xnDst)
        {
            //引数チェック
            if (xnDst == null)
            {
                return false;
            }
            //xmlにある'group属性'属性を持つ下位ノードを検索
            XmlNodeList xnl_SearchGroupAtrb = xnDst.SelectNodes(cstrSearchGroupAtrbXPath);
            // The group search runs from the document root, and the paths are then filtered to
            // xnDst's subtree name, with the last step's predicates stripped.
            if (xnl_SearchGroupAtrb == null)
            {
                //検索に失敗した場合は、false
                return false;
            }
            ArrayList arrList_xpath1 = new ArrayList();
            if (!listupXPath(xnl_SearchGroupAtrb, ref arrList_xpath1))
            {
                return false;
            }
            ArrayList arrList_xpath2 = new ArrayList();
            if (!filterXPath(arrList_xpath1, arrList_xpath2, xnDst.Name, true))
            {
                return false;
            }
            //深い階層のXPathから順に並べ替える
            if (!changOrderXPath(ref arrList_xpath2))
            {
                // changOrderXPath places deeper paths first, so descendants are cleared before
                // their ancestors.
                return false;
            }
            foreach (string str in arrList_xpath2)
            {                
                XmlNode xn_srcNode =
                    xnDst.SelectSingleNode(str);
                if (xn_srcNode == null)
                {
                    //存在確認を基本的にはしているはずなので、エラーとした
                    return false;
                }
                // The group value becomes an empty string rather than being removed. Because the
                // predicates were stripped, this acts on the first same-named sibling at each
                // path.
                xn_srcNode.Attributes[cstrAttributeGroup].Value = string.Empty;
            }

            return true;
        }

        /// <summary>
        /// 移行先ユーザ設定ファイルに、プロファイルのgroupアトリビュートを参照して値を設定する
        /// </summary>
        /// <param name="xnDst">移行先の二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <param name="xnSrc">正規Profile.xmlの二項目の名称 例) AuthorInformation、TranscriptionInformationなど</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool mergeIdInformation(XmlNode xnDst, XmlNode xnSrc)
        {
            //引数チェック
            if (xnDst == null)
            {
                return false;
            }
            if (xnSrc == null)
            {
                return false;
            }
            //IdInformation直下の'group属性'属性を持つ下位ノードを検索
            XmlNodeList xnl_SearchGroupAtrb = xnSrc.SelectNodes(cstrSearchGroupAtrbXPath);
            // For each group-bearing source node, a non-empty source group replaces the
            // destination node, and an empty one clears the destination's group attribute.
            if (xnl_SearchGroupAtrb == null)
            {
                //検索に失敗した場合は、false
                return false;
            }
            ArrayList arrList_xpath1 = new ArrayList();
            if (!listupXPath(xnl_SearchGroupAtrb,ref arrList_xpath1))
            {
                return false;
            }
            ArrayList arrList_xpath2 = new ArrayList();
            if (!filterXPath(arrList_xpath1, arrList_xpath2, xnDst.Name, true))
            {
                return false;
            }
            foreach (string str in arrList_xpath2)
            {
                XmlNode xn_srcNode =
                    xnSrc.SelectSingleNode(str);
                XmlNode xn_dstNode =
                    xnDst.SelectSingleNode(str);

                if (xn_srcNode == null || xn_dstNode == null)
                {
                    return false;
                }
                string fixed_dstNode =
                    xn_dstNode.Attributes[cstrAttributeFixed].Value;
                string group_srcNode =
                    xn_srcNode.Attributes[cstrAttributeGroup].Value;
                // For example, a source group of "g1" swaps the node in from the source, while an
                // empty source group takes the else branch.
                if (group_srcNode.CompareTo(string.Empty) != 0)
                {//移行
                    XmlDocument xdoc_xnDstFolderList = xn_dstNode.OwnerDocument;
                    //置き換え
                    XmlNode tmpNode = xn_dstNode.ParentNode;
                    // After the swap, the destination's fixed value is lost along with the rest of
                    // the old node, so it was saved beforehand to be restored.
                    tmpNode.ReplaceChild(xdoc_xnDstFolderList.ImportNode(xn_srcNode, true), xn_dstNode);
                    //FIXEDを戻す
                    if (fixed_dstNode.CompareTo(string.Empty) != 0)
                    {
                        // The path is selected again because the node found before ReplaceChild is
                        // no longer in the tree; the first match is now the imported node.
                        XmlNode restoreNode = xnDst.SelectSingleNode(str);
                        restoreNode.Attributes[cstrAttributeFixed].Value = fixed_dstNode;
                    }
                }
                else
                {//アトリビュートの設定
                    // Reached only when the source group is empty, so this sets the destination's
                    // group to an empty string.
                    xn_dstNode.Attributes[cstrAttributeGroup].Value = group_srcNode;
                }

            }
            return true;
        }
        #endregion

        #region XPath用共通メソッド
        /// <summary>
        /// XPathを列挙する
        /// </summary>
        /// <param name="xnl">XmlNodeList</param>
        /// <param name="arr">arrayList(戻り値)</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool listupXPath(XmlNodeList xnl, ref ArrayList arr)
        {
            // Builds one absolute path per node, in list order. createXPath always returns true,
            // so this also always returns true.
            foreach (XmlNode xn in xnl)
            {
                StringBuilder strb_rootXPath = new StringBuilder();
                if (!createXPath(xn, strb_rootXPath))
                {
                    return false;
                }
                // Each path starts in a fresh builder because createXPath inserts at the front of
                // the builder it is given.
                arr.Add(strb_rootXPath.ToString());
            }
            return true;
        }

        /// <summary>
        /// 指定したノードから、ドキュメントルートまでのXPathを作成する。
        /// </summary>
        /// <param name="xmlNode">ノード</param>
        /// <param name="strbXPath">XPath（結果）</param>
        /// <returns>処理結果(true:処理に成功)</returns>
        private bool createXPath(XmlNode xmlNode, StringBuilder strbXPath)
        {
            // Recursion ends at a null parent or at the document node. The path is assembled from
            // the node upward by inserting each step at the front.
            if (xmlNode == null)
            {
                return true;
            }
            // The document node's Name is "#document". Stopping here keeps it out of the path, so
            // the result starts with "/Profile".
            if (string.Compare(xmlNode.Name, cstrRootNodeName) == 0)
            {
                return true;
            }

            //属性の反映
            XmlAttributeCollection attributes = xmlNode.Attributes;
            // Each attribute is inserted at the front, so the predicates come out in reverse of
            // attribute order. A node with type="5" then parent="1" yields
            // "[@parent='1'][@type='5']".
            foreach (XmlAttribute attribute in attributes)
            {
                StringBuilder strb_wk = new StringBuilder();
                strb_wk.AppendFormat(cstrAttributeXPathFormat, attribute.Name.ToString(), attribute.Value.ToString());
                // Ancestors' attributes are included too, so every step of the path carries all of
                // its node's attribute values as predicates.
                strbXPath.Insert(0, strb_wk.ToString());
            }

            //ノード名の反映
            strbXPath.Insert(0, xmlNode.Name);
            // The name and the slash go in front of the predicates. Continuing the example, the
            // step becomes "/Folder[@parent='1'][@type='5']", and the ancestors then prefix
            // "/Profile/AuthorInformation/FolderDesign/FolderList".
            strbXPath.Insert(0, cstrSlash);

            // The recursive call's result is ignored, and the method returns true whatever happens
            // further up the tree.
            this.createXPath(xmlNode.ParentNode, strbXPath);
            return true;
        }

        /// <summary>
        /// arrSrcの中から、文字列'strKey'を含むxpathを抽出し、arrFilterに格納する。
        /// </summary>
        /// <param name="arrSrc">XPath列</param>
        /// <param name="arrFilter">格納対象の配列</param>
        /// <param name="strKey">検索対象文字列</param>
        /// <param name="bDelAtrb">属性部分を取り除くか</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool filterXPath(ArrayList arrSrc, ArrayList arrFilter, string strKey, bool bDelAtrb)
        {
            // Paths are kept when they contain strKey anywhere as a substring, not only as a whole
            // step name.
            ArrayList filter = new ArrayList();

            foreach (string str in arrSrc)
            {
                // Contains is an ordinal, case-sensitive check, so "AuthorInformation" does not
                // match "authorinformation".
                if (str.Contains(strKey))
                {
                    filter.Add(str);
                }
            }
            // Callers in this file always pass true, so the stripped form is what they receive.
            if (bDelAtrb)
            {
                foreach (string str in filter)
                {
                    // The cut starts at the first '[' after the last '/'. For
                    // "/A[@x='1']/B[@y='2'][@z='3']", the result is "/A[@x='1']/B".
                    int lastIndexOf_delim = str.LastIndexOf(cstrSlash);
                    int indexOf_lbracket = str.IndexOf(cstrAttributeStartChar, lastIndexOf_delim);
                    // The path is cut just before the bracket, so the ancestor predicates stay and
                    // only the last step's predicates are dropped.
                    arrFilter.Add(str.Substring(0, indexOf_lbracket));
                }
            }
            else
            {
                // Without stripping, the matching paths are added unchanged, in the same order.
                arrFilter.AddRange(filter);
            }
            return true;
        }
        #endregion

        #region SortedDictionary用
        /// <summary>
        /// ソートアルゴリズムにかかるXPathの配列に対して、順序入れ替えを実施する。
        /// </summary>
        /// <param name="arr">入替対象の配列(処理結果配列)</param>
        /// <returns>処理結果(true で正常終了、false で異常終了)</returns>
        private bool changOrderXPath(ref ArrayList arr)
        {
            //深さをキーとし、XPathの配列を格納する構造
            SortedDictionary<int, ArrayList> sd1 = new SortedDictionary<int, ArrayList>();
            //読込用配列
            ArrayList tmpArr = new ArrayList(arr);
            //結果配列の初期化
            arr.Clear();

            //読込用配列から、sd1をセットアップ
            foreach (string str in tmpArr)
            {
                // Depth is the number of pieces from splitting on '/', so "/Profile/A/B" gives 4,
                // because of the empty piece before the leading slash.
                int depth = str.Split(cstrSlash.ToCharArray()).Length;
                if (!sd1.ContainsKey(depth))
                {
                    sd1.Add(depth, new ArrayList());
                }
                sd1[depth].Add(str);
            }
            // SortedDictionary keys come out in ascending order. They are copied to an array so
            // the loop below can walk them from largest to smallest.
            int cnt = sd1.Keys.Count;
            int[] keyArr = new int[cnt];
            //sd1からArrayListに格納を行う。
            sd1.Keys.CopyTo(keyArr, 0);
            // Deepest paths come first. Within one depth, paths keep their original order, because
            // each depth's list was filled in input order.
            for (int i = cnt - 1; i > -1; i--)
            {
                int k = keyArr[i];
                arr.AddRange(sd1[k]);
            }
            return true;
        }
        #endregion

        #region メンバ変数

        /// <summary>
        /// ロガーインスタンスの初期化
        /// </summary>
        private static IDssLog iDssLog_ =
            LogManager.GetFileLogger(ComponentType.OptionManager);

        #endregion
    }
}
