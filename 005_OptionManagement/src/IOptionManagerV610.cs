/*
 * Upgrades an option profile held in an OdProfileData XML document in place, step by step, often
 * by copying nodes the profile lacks from the OdDefaultData document. The three protected
 * UpdateConfigFile_6_0_0_x methods each run their private steps in a fixed order, ignore the
 * steps' return codes, and then write the next version string through SetProfileVersion. Most
 * steps follow one pattern: find nodes by XPath, build a new element owned by the profile's own
 * XmlDocument, copy attributes and InnerXml from the default, and append it. Most node-editing
 * steps turn any exception into Return.retError, and edits made before a failure stay in the
 * profile.
 */
using System;
using System.Xml;
using OptionXML;

namespace OptionManagement
{
    /// <summary>
    /// IOptionManager クラスの部分クラスです。
    /// </summary>
    /// <remarks>
    /// V6.1.0 で使われる機能を定義しています。
    /// </remarks>
    public partial class IOptionManager
    {

        /// <summary>
        /// 対応文書形式(RTF/DOCX)の追加を行います。
        /// </summary>
        /// <param name="odProfile">複製対象のオブジェクト</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        /// <remarks>
        /// [DS5000対応 DS-3500対応 pcdsvrWP-1445]
        /// </remarks>
        private Return UpdateConfigFile_1_0_13_0forDocumentExtension(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // Both passes below edit the live profile document and nothing is rolled back. If the
            // second folder node or the ExtensionList is missing, the first folder's edits stay
            // and the method still returns retError.
            try
            {
                // Two root-level folder definitions, one on the AuthorInformation side and one on
                // the TranscriptionInformation side, each hold a semicolon-separated list of
                // supported document types. The element names in these XPaths must match the
                // profile exactly, so they are kept as written.
                string[] xBaseSupportedDocumentTypeXPathList =
                {
                    "/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@parent=0][@type=18]/Attribultes/SupprotDocumentType",
                    "/Profile/TranscriptionInformation/FolderDesign/FolderList/Folder[@parent=0][@type=119]/Attribultes/SupprotDocumentType",
                };
                string xBaseSupportedDocTypeNodeXPath = string.Empty;
                foreach (string xBaseSupportedDocTypeXPath in xBaseSupportedDocumentTypeXPathList)
                {
                    xBaseSupportedDocTypeNodeXPath = xBaseSupportedDocTypeXPath;
                    System.Xml.XmlNode xBaseSupportedNode = odProfile.getXmlNode(xBaseSupportedDocTypeNodeXPath);
                    // If either folder node is missing, the whole method ends with retError, and
                    // the ExtensionList pass below never runs.
                    if (xBaseSupportedNode == null)
                    {
                        return Return.retError;
                    }
                    string xBaseExtensionString = xBaseSupportedNode.InnerText;
                    // An empty or whitespace-only list is replaced by the full list. Appending to
                    // it instead would produce a leading separator, such as ";RTF;DOCX".
                    if (string.IsNullOrWhiteSpace(xBaseExtensionString))
                    {
                        xBaseSupportedNode.InnerText = "TXT;RTF;DOC;DOCX";
                    }
                    else
                    {
                        // The whole list is uppercased and written back that way. The presence
                        // test is a substring search over the whole string, not a test per entry.
                        // Example: "txt;doc" becomes "TXT;DOC", gains ";RTF" and then ";DOCX", and
                        // is stored as "TXT;DOC;RTF;DOCX". A list reading "TXT;RTF;DOCX" is stored
                        // unchanged.
                        xBaseExtensionString = xBaseExtensionString.ToUpper();
                        if (!xBaseExtensionString.Contains("RTF"))
                        {
                            xBaseExtensionString += ";RTF";
                        }
                        if (!xBaseExtensionString.Contains("DOCX"))
                        {
                            xBaseExtensionString += ";DOCX";
                        }
                        xBaseSupportedNode.InnerText = xBaseExtensionString;
                    }
                }
                // Second pass: the list of document types the author workflow receives. Existing
                // RTF or DOCX entries are switched from "0" to "1" on the enable attribute, and
                // missing ones are appended as new Extension elements with that attribute set to
                // "1".
                string xReceiveExtensionListNodeXPath = "/Profile/AuthorInformation/Workflow/Receive/ReceivedDocument/ExtensionList";
                XmlNode xReceiveExtensionListNode = odProfile.getXmlNode(xReceiveExtensionListNodeXPath);
                if (xReceiveExtensionListNode == null)
                {
                    return Return.retError;
                }
                XmlNodeList xReceiveExtensionListNodeChildNodes = xReceiveExtensionListNode.ChildNodes;
                if (xReceiveExtensionListNodeChildNodes == null)
                {
                    XmlNodeList xDefaultReceiveExtensionListNodeChildNodes = odDefault.getXmlNodes(xReceiveExtensionListNodeXPath);
                    if (xDefaultReceiveExtensionListNodeChildNodes == null)
                    {
                        //不具合なので、この場合はここまでとする
                        return Return.retError;
                    }
                    //デフォルトのノードを追加する
                    foreach (XmlNode xDefaultNode in xDefaultReceiveExtensionListNodeChildNodes)
                    {
                        XmlNode xImportNode = odProfile.XML.ImportNode(xDefaultNode, true);
                        if (xReceiveExtensionListNode.AppendChild(xImportNode) == null)
                        { return Return.retError; }
                    }
                }
                else
                {
                    // These flags record whether an RTF or DOCX entry was seen at all, enabled or
                    // not, so only types that are truly absent get a new entry afterwards.
                    bool xIsRtfExtensionNode = false;
                    bool xIsDocxExtensionNode = false;
                    foreach (XmlNode xReceiveExtensionListNodeChildNode in xReceiveExtensionListNodeChildNodes)
                    {
                        // Matching ignores case, so an entry reading "rtf" counts as RTF, and its
                        // text is left as it is.
                        if (0 == string.Compare(xReceiveExtensionListNodeChildNode.InnerText, "RTF", true))
                        {
                            // Only an explicit "0" is switched on. An entry without the enable
                            // attribute makes the indexer return null, the Value access throws,
                            // and the catch turns that into retError.
                            if (xReceiveExtensionListNodeChildNode.Attributes[WfFormatAttributeEnable].Value == "0")
                            {
                                xReceiveExtensionListNodeChildNode.Attributes[WfFormatAttributeEnable].Value = "1";
                            }
                            xIsRtfExtensionNode = true;
                        }
                        else if (0 == string.Compare(xReceiveExtensionListNodeChildNode.InnerText, "DOCX", true))
                        {
                            if (xReceiveExtensionListNodeChildNode.Attributes[WfFormatAttributeEnable].Value == "0")
                            {
                                xReceiveExtensionListNodeChildNode.Attributes[WfFormatAttributeEnable].Value = "1";
                            }
                            xIsDocxExtensionNode = true;
                        }
                    }
                    // New entries are created by the profile's own XmlDocument so they can be
                    // inserted into it, and each goes to the end of the list. When both types are
                    // missing, RTF is appended before DOCX.
                    if (!xIsRtfExtensionNode)
                    {
                        XmlElement xRtfExtensionNode = odProfile.XML.CreateElement("Extension");
                        xRtfExtensionNode.SetAttribute(WfFormatAttributeEnable, "1");
                        xRtfExtensionNode.InnerText = "RTF";
                        xReceiveExtensionListNode.AppendChild(xRtfExtensionNode);
                    }
                    if (!xIsDocxExtensionNode)
                    {
                        XmlElement xDocxExtensionNode = odProfile.XML.CreateElement("Extension");
                        xDocxExtensionNode.SetAttribute(WfFormatAttributeEnable, "1");
                        xDocxExtensionNode.InnerText = "DOCX";
                        xReceiveExtensionListNode.AppendChild(xDocxExtensionNode);
                    }
                }
            }
            catch (Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// デバイス情報にハンドセットモードを追加を行います。
        /// </summary>
        /// <param name="odProfile">複製対象のオブジェクト</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        /// <remarks>
        /// [DS5000対応 pcdsvrWP-1526]
        /// </remarks>
        private Return UpdateConfigFile_1_0_13_0ForDeviceHandsFree(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // For the DS5000 model only, each of the four pedal entries under HandsFreeSetting
            // that the default document defines but the profile lacks is copied in. Pedals absent
            // from the default, or a profile without the HandsFreeSetting parent, are skipped, and
            // the method still returns retSuccess.
            try
            {
                //ペダルノードの確認
                string[] xPedalNodeList =
                {
                    "/LEFTPedal",
                    "/TOPPedal",
                    "/RIGHTPedal",
                    "/CENTERPedal",
                };

                string xModel = DS5000;
                // strDvDeviceRecXPath receives strDm, the model and "12" as its three format
                // arguments. "/HandsFreeSetting" is then appended, so each pedal path is that base
                // plus a suffix such as "/LEFTPedal".
                string xDvDeviceRecXPath = string.Format(strDvDeviceRecXPath, strDm, xModel, "12");
                xDvDeviceRecXPath += "/HandsFreeSetting";
                for (int xPedalNodeCnt = 0; xPedalNodeCnt < xPedalNodeList.Length; xPedalNodeCnt++)
                {
                    string xDeviceRecXPath = xDvDeviceRecXPath + xPedalNodeList[xPedalNodeCnt];
                    System.Xml.XmlNode xDefaultNode = odDefault.getXmlNode(xDeviceRecXPath);
                    if (xDefaultNode != null)
                    {
                        //サーバー側のノードを取得
                        XmlNode xServerNode = odProfile.getXmlNode(xDeviceRecXPath);
                        //サーバー側のノードが存在しない場合は追加する
                        if (xServerNode == null)
                        {
                            //追加対象ノードを見つける
                            XmlNode xServerRecordBox = odProfile.getXmlNode(xDvDeviceRecXPath);
                            if (xServerRecordBox != null)
                            {
                                // A new element is made in the profile document because a node
                                // owned by the default document cannot be appended to another
                                // XmlDocument. Only InnerXml is copied, so attributes on the
                                // default pedal element itself are not carried over, while its
                                // descendants keep theirs.
                                XmlElement xElement = odProfile.XML.CreateElement(xDefaultNode.Name);
                                xElement.InnerXml = xDefaultNode.InnerXml;
                                xServerRecordBox.AppendChild(xElement);
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 二重録音対応 DCで追加された項目の追加を行います。
        /// </summary>
        /// <param name="odProfile">複製対象のオブジェクト</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        /// <remarks>
        /// [pcdsvrWP-1396]
        /// </remarks>
        private Return UpdateConfigFile_1_0_13_0ForAdvancedDownload(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // Order matters here. The new Workflow/AdvancedDownload node must exist before
            // MoveAdvancedDownloadData can copy old values into it. The old
            // Download/AdvancedDownload node and the routing node are removed only after that copy
            // succeeds. A failed move returns before RemoveAdvancedDownloadNode, so the old data
            // stays in the profile.
            AddAdvancedDownloadNode(ref odProfile, odDefault);
            if (MoveAdvancedDownloadData(ref odProfile) != Return.retSuccess)
            {
                return Return.retError;
            }
            RemoveAdvancedDownloadNode(ref odProfile);
            return Return.retSuccess;
        }

        /// <summary>
        /// 二重録音対応 DCで追加される項目の追加を行います。
        /// </summary>
        /// <param name="odProfile">複製対象のオブジェクト</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        /// <remarks>
        /// */Lib/Workflow/AdvancedDownload のノードをコピーする
        /// [pcdsvrWP-1396]
        /// </remarks>
        private Return AddAdvancedDownloadNode(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // A type is skipped without error in three cases: the default lacks the node, the
            // profile already has it (so a second call adds nothing), or the profile has no
            // Workflow parent to receive it.
            try
            {
                //Mn/Tm両方共に実施する
                for (int i = 0; i < 2; i++)
                {
                    // Index 0 handles the strDm side and index 1 the strTm side. The same XPath
                    // templates are formatted with each.
                    string xType = (i == 0) ? strDm : strTm;

                    //対象noodeの保存場所
                    string xWfAdvancedDownloadNodeXPath = string.Format(strWfAdvancedDownloadXPath, xType);

                    XmlNode xDefaultAdvancedDownloadNode = odDefault.getXmlNode(xWfAdvancedDownloadNodeXPath);
                    XmlNode xProfileAdvancedDownloadNode = odProfile.getXmlNode(xWfAdvancedDownloadNodeXPath);
                    if ((xDefaultAdvancedDownloadNode == null) ||
                        (xProfileAdvancedDownloadNode != null))
                    {
                        continue;
                    }
                    //xAdvancedDownloadNodeXPath にある親ノードを取得
                    string xWorkflowNodeXPath = string.Format("/Profile/{0}/Workflow", xType);
                    XmlNode xWorkflowNode = odProfile.getXmlNode(xWorkflowNodeXPath);
                    if (xWorkflowNode == null)
                    {
                        continue;
                    }

                    // InnerXml does not include the element's own attributes. The attributes are
                    // therefore copied one by one first, and the children are then taken over
                    // through InnerXml. The result is appended as the last child of Workflow.
                    XmlElement xDestNode = odProfile.XML.CreateElement(xDefaultAdvancedDownloadNode.Name);
                    //属性をコピーする
                    for (int j = 0; j < xDefaultAdvancedDownloadNode.Attributes.Count; j++)
                    {
                        xDestNode.SetAttribute(
                            xDefaultAdvancedDownloadNode.Attributes[j].Name,
                            xDefaultAdvancedDownloadNode.Attributes[j].Value);
                    }
                    //子ノードを全部コピーする
                    xDestNode.InnerXml = xDefaultAdvancedDownloadNode.InnerXml;

                    //追加する
                    XmlNode xReturn = xWorkflowNode.AppendChild(xDestNode);
                    // AppendChild returns the node it appended, so a null result counts as
                    // failure. It stops the loop before the remaining type is handled.
                    if (xReturn == null)
                    {
                        return Return.retError;
                    }
                }
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 二重録音対応 DCで追加される項目の移動を行います。
        /// </summary>
        /// <param name="odProfile">複製対象のオブジェクト</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        /// <remarks>
        /// */Lib/Workflow/AdvancedDownload/* をコピーする
        /// [pcdsvrWP-1396]
        /// </remarks>
        private Return MoveAdvancedDownloadData(ref OdProfileData odProfile)
        {
            //コピー対象のノードxPath
            string[] xCopyRelativeNodeXPathList =
            {
                "/AllDictation",
                "/Value",
                "/Folder"
            };
            //Mn/Tm両方共に実施する
            for (int i = 0; i < 2; i++)
            {
                // There is no try block in this method, so an exception escapes to the caller. A
                // missing node returns retError, and by then the strDm pass may already have
                // changed the profile.
                string xType = (i == 0) ? strDm : strTm;

                // Three bases are built per type: the new option node to fill, the old
                // Download/AdvancedDownload node to read from, and the routing node whose RuleList
                // is taken over.
                string xWfAdvancedDownloadOptionXPath = string.Format("/Profile/{0}/Workflow/AdvancedDownload/AdvancedDownloadOption", xType);
                string xDownloadAdvancedDownloadXPath = string.Format("/Profile/{0}/Workflow/Download/AdvancedDownload", xType);
                string xWfAdvancedDownloadRoutingNodeXPath = string.Format(strWfRoutingXPath, xType);

                //基本ノードのデータをコピー
                foreach (string xCopyRelativeNodeXPath in xCopyRelativeNodeXPathList)
                {
                    // Each relative name is appended to both bases. For example,
                    // ".../Workflow/AdvancedDownload/AdvancedDownloadOption/Value" receives the
                    // text of ".../Workflow/Download/AdvancedDownload/Value" for the same type.
                    string xNewDataNodeXPath = xWfAdvancedDownloadOptionXPath + xCopyRelativeNodeXPath;
                    string xOldDataNodeXPath = xDownloadAdvancedDownloadXPath + xCopyRelativeNodeXPath;

                    XmlNode xNewDataNode = odProfile.getXmlNode(xNewDataNodeXPath);
                    XmlNode xOldDataNode = odProfile.getXmlNode(xOldDataNodeXPath);
                    // Both the new and the old value node are required. If either is missing for
                    // one item, the method aborts with retError, and items copied before it keep
                    // their new values.
                    if ((xNewDataNode == null) ||
                        (xOldDataNode == null))
                    {
                        return Return.retError;
                    }
                    //ノード名の一致を確認
                    if (xNewDataNode.Name != xOldDataNode.Name)
                    {
                        continue;
                    }

                    //データをコピー
                    xNewDataNode.InnerText = xOldDataNode.InnerText;
                }
                // 複雑な構造のデータを入れ替えを行う

                string xWfAdvancedDownloadRuleListXPath = xWfAdvancedDownloadOptionXPath + "/RuleList";
                // The routing node comes from the strWfRoutingXPath template. Its RuleList is what
                // replaces the option's RuleList below.
                string xWfAdvancedDownloadRoutingRuleListXPath = xWfAdvancedDownloadRoutingNodeXPath + "/RuleList";

                //RuleListの入れ替え
                XmlNode xWfAdvancedDownloadRuleListNode = odProfile.getXmlNode(xWfAdvancedDownloadRuleListXPath);
                XmlNode xWfAdvancedDownloadRoutingRuleListNode = odProfile.getXmlNode(xWfAdvancedDownloadRoutingRuleListXPath);
                if ((xWfAdvancedDownloadRuleListNode == null) ||
                    (xWfAdvancedDownloadRoutingRuleListNode == null))
                {
                    return Return.retError;
                }
                // ReplaceChild first detaches the routing RuleList from its current parent and
                // then puts it where the option's existing RuleList was. The option's old list is
                // dropped, and the routing node is left without a RuleList.
                // RemoveAdvancedDownloadNode later deletes that routing node.
                xWfAdvancedDownloadRuleListNode.ParentNode.ReplaceChild(
                    xWfAdvancedDownloadRoutingRuleListNode,
                    xWfAdvancedDownloadRuleListNode);

                //group/fixed 属性をコピーする
                XmlNode xDownloadAdvancedDownloadNode = odProfile.getXmlNode(xDownloadAdvancedDownloadXPath);
                XmlNode xWfAdvancedDownloadOptionNode = odProfile.getXmlNode(xWfAdvancedDownloadOptionXPath);
                // Only group and fixed are copied, and only onto attributes the option node
                // already has; a missing destination attribute is not created. The old node is
                // looked up again here by the same XPath whose children were found earlier in this
                // pass.
                foreach (XmlAttribute xDownloadAdvancedDownloadNodeAttribute in xDownloadAdvancedDownloadNode.Attributes)
                {
                    if ((xDownloadAdvancedDownloadNodeAttribute.Name == "group") ||
                        (xDownloadAdvancedDownloadNodeAttribute.Name == "fixed"))
                    {
                        XmlAttribute xDestAttribute = xWfAdvancedDownloadOptionNode.Attributes[xDownloadAdvancedDownloadNodeAttribute.Name];
                        if (xDestAttribute != null)
                        {
                            xDestAttribute.Value =
                                xDownloadAdvancedDownloadNodeAttribute.Value;
                        }
                    }
                }
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 二重録音対応 DCで追加される項目の削除を行います。
        /// </summary>
        /// <param name="odProfile">複製対象のオブジェクト</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        /// <remarks>
        /// */Lib/Workflow/Download/AdvancedDownload を削除する
        /// [pcdsvrWP-1396]
        /// </remarks>
        private Return RemoveAdvancedDownloadNode(ref OdProfileData odProfile)
        {
            // For each type, this deletes the old Download/AdvancedDownload node first and then
            // the routing node. A missing node returns retError, and if that happens on the strTm
            // pass, the strDm deletions have already been made.
            try
            {
                //Mn/Tm両方共に実施する
                for (int i = 0; i < 2; i++)
                {
                    string xType = (i == 0) ? strDm : strTm;

                    //削除対象のノードxPath
                    string xDownloadAdvancedDownloadXPath = string.Format("/Profile/{0}/Workflow/Download/AdvancedDownload", xType);
                    //削除対象のノード
                    XmlNode xDownloadAdvancedDownloadNode = odProfile.getXmlNode(xDownloadAdvancedDownloadXPath);
                    if (xDownloadAdvancedDownloadNode == null)
                    {
                        return Return.retError;
                    }

                    //ここにある親ノードを取得
                    XmlNode xWorkflowNode =
                        odProfile.getXmlNode(xDownloadAdvancedDownloadXPath).ParentNode;
                    if (xWorkflowNode == null)
                    {
                        //親ノードが見つからないのは不具合、ここでエラー終了
                        return Return.retError;
                    }

                    xWorkflowNode.RemoveChild(xDownloadAdvancedDownloadNode);

                    //削除対象のノードxPath
                    string xWfAdvancedDownloadRoutingNodeXPath = string.Format(strWfRoutingXPath, xType);
                    //削除対象のノード
                    xDownloadAdvancedDownloadNode = odProfile.getXmlNode(xWfAdvancedDownloadRoutingNodeXPath);
                    if (xDownloadAdvancedDownloadNode == null)
                    {
                        return Return.retError;
                    }

                    //ここにある親ノードを取得
                    xWorkflowNode =
                        odProfile.getXmlNode(xWfAdvancedDownloadRoutingNodeXPath).ParentNode;
                    if (xWorkflowNode == null)
                    {
                        //親ノードが見つからないのは不具合、ここでエラー終了
                        return Return.retError;
                    }

                    xWorkflowNode.RemoveChild(xDownloadAdvancedDownloadNode);
                }
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }


        /// <summary>
        /// デバイス情報に音声認識ウィンドウのボタン設定の追加を行います。
        /// </summary>
        /// <param name="odProfile">複製対象のオブジェクト</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return UpdateConfigFile_1_0_13_0ForVrPcLinkPrgBtn(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // Two model names are literals and two come from the DS5000 and DS3400 fields. With no
            // try block, the method returns retSuccess unless an exception escapes.
            string[] xModelList = { "DS-2800", "DS-2400", DS5000, DS3400 };
            //対象モデル毎に行う
            foreach (string xModel in xModelList)
            {
                string xDevice = string.Format("/Profile/AuthorInformation/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='113']", xModel);

                // The values 401, 402, 403 and 0 and the empty group and fixed attributes are
                // written as given. The markup is parsed through InnerXml, so it must stay
                // well-formed or the assignment throws.
                string xVoiceRecognitionWindowJPG = "<ButtonList group='' fixed=''><F1>401</F1><F2>402</F2><F3>403</F3><MENU>0</MENU></ButtonList>";
                XmlElement xVoiceRecognitionWindowElement = odProfile.XML.CreateElement("VoiceRecognitionWindow");
                xVoiceRecognitionWindowElement.InnerXml = xVoiceRecognitionWindowJPG;

                //リモコン名の数だけ対象のエレメントを取得し、全てにノードを追加する
                XmlNodeList xWindowList = odProfile.getXmlNodes(xDevice);
                foreach (XmlNode xWindowListNode in xWindowList)
                {
                    // A deep clone is appended for each target because an XmlNode can have only
                    // one parent. Appending the same element again would just move it to the last
                    // target.
                    xWindowListNode.AppendChild(xVoiceRecognitionWindowElement.CloneNode(true));
                }

            }
            return Return.retSuccess;
        }

        /// <summary>
        /// フットペダル設定に RS-31 が存在しない場合に、旧形式のフットペダル設定を新形式に変換して置き換えるメソッド
        /// </summary>
        /// <param name="odProfile">複製対象のオブジェクト</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        /// <remarks>
        /// オプションマネージャ V5.2 系からのデータ継承用
        /// </remarks>
        private Return UpdateConfigFile_1_0_13_0ForWorkflowHandsFreeRecording(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                //FootPedalSetting/FootPedalList/FootPedal x that includes footpedal number of attribute "model" = "RS-31".
                string xRS31SettingXPath = string.Format(WfFootPedalXPath, "RS-31");
                // WfFootPedalXPath, filled with "RS-31", selects a foot pedal entry for that model
                // in the profile. Its presence ends the step with retSuccess and no change.
                XmlNode xRS31SettingNode = odProfile.getXmlNode(xRS31SettingXPath);

                if (xRS31SettingNode != null)
                {
                    //If RS-31 already exsits in FootPedalList , return Return.retSuccess.
                    return Return.retSuccess;
                }

                // ハンドセットモードのフォールドペダル設定について、変更する前のノードを取得。

                XmlNode xDefaultFootPedalSettingNode = odDefault.getXmlNode(WfFootPedalSettingXPath);
                XmlNode xProfileFootPedalSettingNode = odProfile.getXmlNode(WfFootPedalSettingXPath);
                XmlNode xProfileHandsFreeRecordingNode = odProfile.getXmlNode(strWfHandsFreeRecordingXPath);

                // 継承前と継承後のフォールドペダル設定ノードが存在しない場合は、そもそも継承する必要が無いので処理を飛ばす。

                if ((xDefaultFootPedalSettingNode == null) || (xProfileFootPedalSettingNode == null) || (xProfileHandsFreeRecordingNode == null))
                {
                    return Return.retSuccess;
                }

                // 継承元のフォールドペダルノードを取得。

                System.Xml.XmlDocument xSourceNode = new XmlDocument();
                // Both settings are loaded into standalone XmlDocuments from their OuterXml, for
                // two reasons. FootPedalSetting becomes the document root, so the absolute XPaths
                // below starting with "/FootPedalSetting" resolve. Edits to the destination copy
                // also never touch the odDefault document.
                xSourceNode.LoadXml(xProfileFootPedalSettingNode.OuterXml);

                // 継承先のフォールドペダルノードを取得。

                System.Xml.XmlDocument xDestNode = new XmlDocument();
                xDestNode.LoadXml(xDefaultFootPedalSettingNode.OuterXml);

                // グループを継承する。

                string xGroupValue = getValue(xSourceNode, "/FootPedalSetting/@group");
                // Each value is carried over only when the source has a non-empty one; otherwise
                // the default's value stays. The legacy Model value is written to
                // SelectedFootPedal, an element with a different name.
                if (string.IsNullOrEmpty(xGroupValue) == false) setValue(xDestNode, "/FootPedalSetting/@group", xGroupValue);

                // 固定を継承する。

                string xFiexedValue = getValue(xSourceNode, "/FootPedalSetting/@fixed");
                if (string.IsNullOrEmpty(xFiexedValue) == false) setValue(xDestNode, "/FootPedalSetting/@fixed", xFiexedValue);

                // フォールドペダルの型番を継承する。

                string xSelectedFootPedalModel = getValue(xSourceNode, "/FootPedalSetting/Model");
                if (string.IsNullOrEmpty(xSelectedFootPedalModel) == false) setValue(xDestNode, "/FootPedalSetting/SelectedFootPedal", xSelectedFootPedalModel);

                // フットペダルの動作条件を取得

                string xPedalOperation = getValue(xSourceNode, "/FootPedalSetting/PedalOperation");
                if (string.IsNullOrEmpty(xPedalOperation) == false)
                {
                    // The operation mode is written to the RS-27/28 entry, and it also chooses how
                    // the three legacy pedal assignments are translated. With "0", the continuous
                    // converter writes each pedal's continuous attribute. With "1", the short
                    // converter writes the short attribute. Any other mode copies only the mode
                    // itself.
                    setValue(xDestNode, "/FootPedalSetting/FootPedalList/FootPedal[@model=\"RS-27/28\"]/PedalOperation", xPedalOperation);

                    // 機能が一致したものを、新しいプロフィールに継承する。

                    System.Func<string, string> xConvert = null;
                    string xFFPedalXPath = "/FootPedalSetting/FootPedalList/FootPedal[@model=\"RS-27/28\"]/FF";
                    string xREWPedalXPath = "/FootPedalSetting/FootPedalList/FootPedal[@model=\"RS-27/28\"]/Rew";
                    string xLISTENPedalYPath = "/FootPedalSetting/FootPedalList/FootPedal[@model=\"RS-27/28\"]/Listen";

                    // The mode is compared as exact text, so "0" and "1" are the only values that
                    // select a converter. With any other value, xConvert stays null and the pedal
                    // block is skipped.
                    if (xPedalOperation == "0")
                    {
                        xConvert = ConvertOfFootPedalContinuousFromR5ToR6;
                        xFFPedalXPath = xFFPedalXPath + "/@continuous";
                        xREWPedalXPath = xREWPedalXPath + "/@continuous";
                        xLISTENPedalYPath = xLISTENPedalYPath + "/@continuous";
                    }
                    else if (xPedalOperation == "1")
                    {
                        xConvert = ConvertOfFootPedalShortFromR5ToR6;
                        xFFPedalXPath = xFFPedalXPath + "/@short";
                        xREWPedalXPath = xREWPedalXPath + "/@short";
                        xLISTENPedalYPath = xLISTENPedalYPath + "/@short";
                    }

                    // Worked example: with mode "1" and a legacy FFPedal of "4", the short
                    // converter returns "2", which is written to
                    // .../FootPedal[@model="RS-27/28"]/FF/@short. A value the converter does not
                    // map yields an empty string, which is skipped, so the default's attribute
                    // stays.
                    if (xConvert != null)
                    {
                        // FFを取得。

                        string xFFPedalNodeValue = getValue(xSourceNode, "/FootPedalSetting/FFPedal");
                        if (string.IsNullOrEmpty(xFFPedalNodeValue) == false)
                        {
                            string xValue = xConvert(xFFPedalNodeValue);
                            if ((string.IsNullOrEmpty(xValue) == false) && (string.IsNullOrEmpty(xFFPedalXPath) == false)) setValue(xDestNode, xFFPedalXPath, xValue);
                        }

                        // REWを取得。

                        string xREWPedalNodeValue = getValue(xSourceNode, "/FootPedalSetting/REWPedal");
                        if (string.IsNullOrEmpty(xREWPedalNodeValue) == false)
                        {
                            string xREWPedalNodeConvertedValue = xConvert(xREWPedalNodeValue);
                            if ((string.IsNullOrEmpty(xREWPedalNodeConvertedValue) == false) && (string.IsNullOrEmpty(xREWPedalXPath) == false)) setValue(xDestNode, xREWPedalXPath, xREWPedalNodeConvertedValue);
                        }

                        // LISTENを取得。

                        string xLISTENPedalNodeValue = getValue(xSourceNode, "/FootPedalSetting/LISTENPedal");
                        if (string.IsNullOrEmpty(xLISTENPedalNodeValue) == false)
                        {
                            string xLISTENPedalNodeConvertedValue = xConvert(xLISTENPedalNodeValue);
                            if ((string.IsNullOrEmpty(xLISTENPedalNodeConvertedValue) == false) && (string.IsNullOrEmpty(xLISTENPedalYPath) == false)) setValue(xDestNode, xLISTENPedalYPath, xLISTENPedalNodeConvertedValue);
                        }
                    }
                }

                // 作成した継承先のフォールドペダルノードを取得。

                xDefaultFootPedalSettingNode = xDestNode.SelectSingleNode("/FootPedalSetting");

                // プロフィールノードに、継承先のフォールドペダルノードを取得。

                XmlNode xMergedProfileNode = odProfile.XML.ImportNode(xDefaultFootPedalSettingNode, true);
                // The rebuilt FootPedalSetting was imported into the profile document above
                // because a node owned by the standalone xDestNode document cannot be appended to
                // the profile directly.
                if (xMergedProfileNode == null) return Return.retError;

                // 今の設定を削除して予約してあった設定を設定する。

                xProfileHandsFreeRecordingNode.RemoveChild(xProfileFootPedalSettingNode);
                // The old FootPedalSetting was removed just above, and the merged one goes in as
                // the last child of HandsFreeRecording, so its place among its siblings can
                // change. RemoveChild throws if the old node is not a direct child, and the catch
                // turns that into retError.
                xProfileHandsFreeRecordingNode.AppendChild(xMergedProfileNode);
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 指定されたフットペダルの動作条件が「連続（継続）送り再生」の場合、新定義の連続再生に合わせて順番を入れ替える。
        /// </summary>
        /// <param name="r5Value">フットペダルの動作条件（連続（継続）送り再生）（ハンドセットモード、スタンダードモードの送り再生用）</param>
        /// <returns>フットペダルの動作条件を返します。</returns>
        /// <remarks>
        /// オプションマネージャ V5.2 系からのデータ継承用
        /// スタンダードモード（送り再生、巻き戻し再生）の連続（継続）送り再生の順番が変わったため、新しい順番に順序を入れ替え。
        /// </remarks>
        private string ConvertOfFootPedalContinuousFromR5ToR6(string r5Value)
        {
            // Reverses the legacy order 1-2-3: "1" becomes "3", "2" stays "2", and "3" becomes
            // "1". Any other input, including null, yields an empty string, which the caller
            // skips, keeping the default's value.
            string xValue = string.Empty;

            if (r5Value == "1")
            {
                xValue = "3";
            }
            else if (r5Value == "2")
            {
                xValue = "2";
            }
            else if (r5Value == "3")
            {
                xValue = "1";
            }

            return xValue;
        }

        /// <summary>
        /// 指定されたフットペダルの動作条件が「短い送り再生」の場合、新定義の短い送り再生に合わせて順番を入れ替える。
        /// </summary>
        /// <param name="r5Value">フットペダルの動作条件（短い送り再生）（ハンドセットモード、スタンダードモードの送り再生用）</param>
        /// <returns>フットペダルの動作条件を返します。</returns>
        /// <remarks>
        /// オプションマネージャ V5.2 系からのデータ継承用
        /// </remarks>
        private string ConvertOfFootPedalShortFromR5ToR6(string r5Value)
        {
            // Maps "1" to "4", "2" to "3", "4" to "2" and "5" to "1". "3" and every other input
            // give an empty string, so the caller drops that legacy assignment and the default
            // value stays.
            string xValue = string.Empty;

            if (r5Value == "1")
            {
                xValue = "4";
            }
            else if (r5Value == "2")
            {
                xValue = "3";
            }
            else if (r5Value == "4")
            {
                xValue = "2";
            }
            else if (r5Value == "5")
            {
                xValue = "1";
            }

            return xValue;
        }

        /// <summary>
        /// マイドキュメントフォルダの有効設定を、ドキュメントトレイの有効設定と同じ値にします。
        /// </summary>
        /// <param name="odProfile">オプションデータの処理クラス</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return UpdateConfigFile_1_0_13_0ForMyDocumentEnables(ref OdProfileData odProfile)
        {
            try
            {
                // Both paths come from the same FdFolderEnabledXPath template under strDm and
                // differ only in the folder type. The MyDocuments folder's enabled text is
                // overwritten with the document tray's, whatever it holds. If either node is
                // missing, Assert is called and retError is returned before anything changes.
                string xDocumentTrayEnabledNodeXPath = string.Format(FdFolderEnabledXPath, strDm, FolderTypeDMDocumentTray);
                XmlNode xDocumentTrayEnabledNode = odProfile.getXmlNode(xDocumentTrayEnabledNodeXPath);
                if (xDocumentTrayEnabledNode == null)
                {
                    Assert(System.Reflection.MethodBase.GetCurrentMethod(), "xDocumentTrayEnabledNode is null.");
                    return Return.retError;
                }

                string xFolderEnabledNodeXPath = string.Format(FdFolderEnabledXPath, strDm, FolderTypeDMMyDocuments);
                XmlNode xFolderEnabledNode = odProfile.getXmlNode(xFolderEnabledNodeXPath);
                if (xFolderEnabledNode == null)
                {
                    Assert(System.Reflection.MethodBase.GetCurrentMethod(), "xFolderEnabledNode is null.");
                    return Return.retError;
                }

                xFolderEnabledNode.InnerText = xDocumentTrayEnabledNode.InnerText;
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// メールまたはFTPのプロファイルが存在する場合、送信済みフォルダを有効にします。
        /// </summary>
        /// <param name="odProfile">オプションデータの処理クラス</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return UpdateConfigFile_1_0_13_0ForSentItemEnables(ref OdProfileData odProfile)
        {
            try
            {
                // This works on the strTm side. The sent-item folder is enabled when at least one
                // e-mail profile node exists, or failing that, at least one FTP profile node. With
                // neither, its current value is left as it is rather than set to "0".
                string xFolderEnabledNodeXPath = string.Format(FdFolderEnabledXPath, strTm, FolderTypeTMSentItem);
                XmlNode xFolderEnabledNode = odProfile.getXmlNode(xFolderEnabledNodeXPath);
                if (xFolderEnabledNode == null)
                {
                    Assert(System.Reflection.MethodBase.GetCurrentMethod(), "xDocumentTrayEnabledNode is null.");
                    return Return.retError;
                }

                // メールプロファイル取得

                string xTypeMailFTPProfileXPath = string.Format(strMfEmailProfileListXPath, strTm);
                XmlNodeList xEmailProfileNodeList = odProfile.getXmlNodes(xTypeMailFTPProfileXPath);
                if ((xEmailProfileNodeList != null) && (xEmailProfileNodeList.Count > 0))
                {
                    xFolderEnabledNode.InnerText = "1";
                    return Return.retSuccess;
                }

                // FTPプロファイル取得

                string xTypeFTPProfileXPath = string.Format(strMfFTPProfileListXPath, strTm);
                XmlNodeList xFtpProfileNodeList = odProfile.getXmlNodes(xTypeFTPProfileXPath);
                if ((xFtpProfileNodeList != null) && (xFtpProfileNodeList.Count > 0))
                {
                    xFolderEnabledNode.InnerText = "1";
                    return Return.retSuccess;
                }
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// コンフィグファイルを v6.0.0.0 から v6.0.0.1 に更新を行います。
        /// </summary>
        /// <param name="profileVersion">バージョン情報</param>
        /// <param name="odProfile">複製対象のオブジェクト</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        protected Return UpdateConfigFile_6_0_0_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if ((odProfile == null) || (odDefault == null))
            {
                return Return.retError;
            }

            ///// 6.0->6.1

            UpdateConfigFile_6_0_0_0forDirectRecording(ref odProfile, odDefault);

            // The new version is written both to the caller's string through ref and into the
            // profile document through SetProfileVersion.
            profileVersion = "6.0.0.1";
            SetProfileVersion(profileVersion, ref odProfile);

            return Return.retSuccess;
        }

        /// <summary>
        /// ダイレクト録音対応 ダイレクト録音中のフットペダル押下に、録音停止を追加する。
        /// </summary>
        /// <param name="odProfile">パッキング対象の複製を格納しているProfileインスタンス</param>
        /// <paparam name="odDefault">デフォルト値を格納しているDefaultインスタンス</paparam>
        /// <returns>処理結果のリターンコードを返します。</returns>
        /// <remarks>
        /// pcdsvrWP-1398
        /// </remarks>
        private Return UpdateConfigFile_6_0_0_0forDirectRecording(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // xRet is assigned only on the path that reaches AppendChild. Every other path returns
            // directly, which keeps xRet definitely assigned at the final return.
            Return xRet;
            try
            {
                // 要素の名前を取得する
                string xFootPedalButtonFunctionXPath = "/Profile/AuthorInformation/Workflow/DirectRecording/ButtonFunction";
                string xFootPedalButtonFunctionNodeXPath = "/Profile/AuthorInformation/Workflow/DirectRecording/ButtonFunction/RecWhileButtonPressed";

                // OD上に要素が存在するかどうかを判定する
                if (odProfile.getXmlNode(xFootPedalButtonFunctionNodeXPath) != null)
                {
                    // 要素が残っていれば追加を行わない。
                    return Return.retSuccess;
                }

                XmlNode xFootPedalButtonFunctionNode = odProfile.getXmlNode(xFootPedalButtonFunctionXPath);
                if (xFootPedalButtonFunctionNode == null)
                {
                    // 親ノードが取得できない場合。
                    return Return.retError;
                }

                // Default.Xml から要素を取得
                XmlNode xImportNode = odProfile.XML.ImportNode(odDefault.getXmlNode(xFootPedalButtonFunctionNodeXPath), true);
                // ImportNode above deep-copies the default's node into the profile document. When
                // the default lacks the node, ImportNode throws on the null argument and the catch
                // returns retError. This null test therefore checks only the import's own result.
                if (xImportNode == null)
                {
                    return Return.retError;
                }

                // 取得した要素をOptionDataに追加する
                xRet = (null != xFootPedalButtonFunctionNode.AppendChild(xImportNode) ? Return.retSuccess : Return.retError);
            }
            catch (System.Exception)
            {
                return Return.retError;
            }

            return xRet;
        }

        /// <summary>
        /// コンフィグファイルを v6.0.0.1 から v6.0.0.2 に更新を行います。
        /// </summary>
        /// <param name="profileVersion">バージョン情報</param>
        /// <param name="odProfile">複製対象のオブジェクト</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        protected Return UpdateConfigFile_6_0_0_1(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // The three steps run in this order and their return codes are ignored, so a failing
            // step does not block the change to 6.0.0.2.
            if ((odProfile == null) || (odDefault == null))
            {
                return Return.retError;
            }

            ///// 6.0->6.1

            UpdateConfigFile_6_0_0_1forOptionItemLabels(ref odProfile, odDefault);
            UpdateConfigFile_6_0_0_1forDevicePCLink(ref odProfile, odDefault);
            UpdateConfigFile_6_0_0_1forVRGeneral(ref odProfile, odDefault);

            profileVersion = "6.0.0.2";
            SetProfileVersion(profileVersion, ref odProfile);

            return Return.retSuccess;
        }

        /// <summary>
        /// WorktypeにOptionItemLabelListの追加を行います。
        /// </summary>
        /// <param name="odProfile">パッキング対象の複製を格納しているProfileインスタンス</param>
        /// <paparam name="odDefault">デフォルト値を格納しているDefaultインスタンス</paparam>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return UpdateConfigFile_6_0_0_1forOptionItemLabels(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                // Mn/Tm両方共に実施する
                for (int i = 0; i < 2; i++)
                {
                    string xType = (i == 0) ? strDm : strTm;

                    // For strDm and then strTm, OptionItemLabelList is copied from the default
                    // only when the default has it and the profile does not. A profile without the
                    // worktype parent is skipped for that type with no error.
                    string xWorktypesNodeXPath = string.Format(strWfWorktypeXPath, xType);
                    string xOptionItemLabelsNodeXPath = xWorktypesNodeXPath + @"/OptionItemLabelList";
                    XmlNode xDefaultOptionItemLabelsNode = odDefault.getXmlNode(xOptionItemLabelsNodeXPath);

                    // OptionItemlabelsノードが既存にある場合は何もしない
                    // DS側のデフォルトデータよりプロファイルデータの続書き処理が行われるようにするため
                    if (xDefaultOptionItemLabelsNode != null && odProfile.getXmlNode(xOptionItemLabelsNodeXPath) == null)
                    { 
                        XmlNode xParentNode = odProfile.getXmlNode(xWorktypesNodeXPath);

                        if (xParentNode != null)
                        {
                            // Attributes are copied first because InnerXml carries only the
                            // children. The element is created by the profile document so it can
                            // be appended there.
                            XmlElement xAppendNode = odProfile.XML.CreateElement(xDefaultOptionItemLabelsNode.Name);

                            //属性をコピーする
                            for (int j = 0; j < xDefaultOptionItemLabelsNode.Attributes.Count; j++)
                            {
                                xAppendNode.SetAttribute(
                                    xDefaultOptionItemLabelsNode.Attributes[j].Name,
                                    xDefaultOptionItemLabelsNode.Attributes[j].Value);
                            }

                            // 子ノードを全部コピーする
                            xAppendNode.InnerXml = xDefaultOptionItemLabelsNode.InnerXml;
                                
                            XmlNode xReturnNode = xParentNode.AppendChild(xAppendNode);

                            if (xReturnNode == null)
                            {
                                return Return.retError;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// デバイスに「PCにためて再生」のF1～F3に対応したコマンドの追加を行います。
        /// </summary>
        /// <param name="odProfile">パッキング対象の複製を格納しているProfileインスタンス</param>
        /// <paparam name="odDefault">デフォルト値を格納しているDefaultインスタンス</paparam>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return UpdateConfigFile_6_0_0_1forDevicePCLink(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                // 対象モデル毎
                string[] xModelList = { DS3400, DS3500, DS5000, DS7000 };
                // Four models are processed. If any of the six button nodes of a listed model (F1
                // to F3 in two windows) is missing, the method returns retError and the remaining
                // models are not processed, though earlier replacements stay.
                foreach (string xModel in xModelList)
                {
                    // The "/{0}/ButtonList/F" suffix is added after the first Format call, so its
                    // {0} survives for the window name. For example, the MainWindow F2 path ends
                    // in "/MainWindow/ButtonList/F2". Adding the suffix before that call would let
                    // strDm fill the {0}.
                    string xDeviceElementPath = string.Format(strDvDeviceElementXPath, strDm, xModel, "113");
                    xDeviceElementPath += "/{0}/ButtonList/F";
                    string xWindowNode = string.Format(xDeviceElementPath, "MainWindow");
                    string xDirectRecordingWindowNode = string.Format(xDeviceElementPath, "DirectRecordingWindow");

                    // キー1～3に対して
                    for (int j = 1; j <= 3; j++)
                    {
                        // 通常時
                        string xCommandNode = xWindowNode + j;
                        XmlNode xCommandNodeXml = odProfile.getXmlNode(xCommandNode);

                        // プロファイルのデータが取得できなかった場合
                        if (xCommandNodeXml == null)
                        {
                            return Return.retError;
                        }
                        // プロファイルのデータが未定義(AddPCAudioToHQ)の場合
                        if (xCommandNodeXml.InnerText == "303")
                        {
                            // デフォルトのデータを取得し、データを上書きする。
                            XmlNode xDefaultCommandNodeXml = odDefault.getXmlNode(xCommandNode);
                            // The default's text at the same path replaces the value, or "0" when
                            // the default has no such node. Values other than the one tested above
                            // are kept.
                            xCommandNodeXml.InnerText = xDefaultCommandNodeXml != null ? xDefaultCommandNodeXml.InnerText : "0";
                        }

                        // 録音中
                        string xCommandDirectRecordingNode = xDirectRecordingWindowNode + j;
                        XmlNode xCommandDirectRecordingNodeXml = odProfile.getXmlNode(xCommandDirectRecordingNode);
                        // プロファイルのデータが取得できなかった場合
                        if (xCommandDirectRecordingNodeXml == null)
                        {
                            return Return.retError;
                        }
                        // プロファイルのデータが未定義(RwPlaybackPCAudio)の場合
                        if (xCommandDirectRecordingNodeXml.InnerText == "208" || xCommandDirectRecordingNodeXml.InnerText == "209")
                        {
                            // デフォルトのデータを取得し、データを上書きする。
                            XmlNode xDefaultCommandDirectRecordingNodeXml = odDefault.getXmlNode(xCommandDirectRecordingNode);
                            // Either of the two tested values is replaced the same way: with the
                            // default's text, or with "0" when the default lacks the node.
                            xCommandDirectRecordingNodeXml.InnerText = xDefaultCommandDirectRecordingNodeXml != null ? xDefaultCommandDirectRecordingNodeXml.InnerText : "0";
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// VRGeneralにConflictConfirmationの追加を行います。
        /// </summary>
        /// <param name="odProfile">パッキング対象の複製を格納しているProfileインスタンス</param>
        /// <paparam name="odDefault">デフォルト値を格納しているDefaultインスタンス</paparam>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return UpdateConfigFile_6_0_0_1forVRGeneral(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                // Mn/Tm両方共に実施する
                for (int i = 0; i < 2; i++)
                {
                    string xType = (i == 0) ? strDm : strTm;

                    // This uses the same add-if-missing pattern as the option item labels, for
                    // ConflictConfirmation under each type's VR general node. A missing default
                    // node, an existing profile node or a missing parent skips that type without
                    // error.
                    string xWfVRGeneralNodeXPath = string.Format(strWfVRGeneralXPath, xType);
                    string xWfConflictConfirmationNodeXPath = xWfVRGeneralNodeXPath + @"/ConflictConfirmation";
                    XmlNode xDefaultNode = odDefault.getXmlNode(xWfConflictConfirmationNodeXPath);

                    // ノードが既存にある場合は何もしない
                    // DS側のデフォルトデータよりプロファイルデータの続書き処理が行われるようにするため
                    if (xDefaultNode != null && odProfile.getXmlNode(xWfConflictConfirmationNodeXPath) == null)
                    {
                        XmlNode xParentNode = odProfile.getXmlNode(xWfVRGeneralNodeXPath);

                        if (xParentNode != null)
                        {
                            XmlElement xAppendNode = odProfile.XML.CreateElement(xDefaultNode.Name);

                            //属性をコピーする
                            for (int j = 0; j < xDefaultNode.Attributes.Count; j++)
                            {
                                xAppendNode.SetAttribute(
                                    xDefaultNode.Attributes[j].Name,
                                    xDefaultNode.Attributes[j].Value);
                            }

                            // 子ノードを全部コピーする
                            xAppendNode.InnerXml = xDefaultNode.InnerXml;

                            XmlNode xReturnNode = xParentNode.AppendChild(xAppendNode);

                            if (xReturnNode == null)
                            {
                                return Return.retError;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// コンフィグファイルを v6.0.0.2 から v6.1.0.0 に更新を行います。
        /// </summary>
        /// <param name="profileVersion">バージョン情報</param>
        /// <param name="odProfile">複製対象のオブジェクト</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        protected Return UpdateConfigFile_6_0_0_2(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if ((odProfile == null) || (odDefault == null))
            {
                return Return.retError;
            }

            ///// 6.0->6.1

            UpdateConfigFile_6_0_0_2forMnViewableOptions(ref odProfile, odDefault);
            UpdateConfigFile_6_0_0_2forSearchHotkey(ref odProfile, odDefault);
            UpdateConfigFile_6_0_0_2forTranscriptionCompleted(ref odProfile, odDefault);
            UpdateConfigFile_6_0_0_2forWFNotificationDisplayItems(ref odProfile, odDefault);
            UpdateConfigFile_6_0_0_2forDVFunctionButton(ref odProfile);
            UpdateConfigFile_6_0_0_2forWFDNSAuthor(ref odProfile, odDefault);
            UpdateConfigFile_6_0_0_2forUnlockDS2400(ref odProfile);
            UpdateConfigFile_6_0_0_2forRootFolderSettings(ref odProfile);
            
            profileVersion = "6.1.0.0";
            SetProfileVersion(profileVersion, ref odProfile);

            return Return.retSuccess;
        }

        /// <summary>
        /// MnViewableOptionsにWorkgroupの追加を行います。
        /// </summary>
        /// <param name="odProfile">パッキング対象の複製を格納しているProfileインスタンス</param>
        /// <paparam name="odDefault">デフォルト値を格納しているDefaultインスタンス</paparam>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return UpdateConfigFile_6_0_0_2forMnViewableOptions(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                // This uses strMnDM and strMnTM rather than strDm and strTm, with paths under
                // IdInformation/Management/ViewableOptions. Unlike the other add-if-missing steps,
                // a missing default Workgroup or a missing parent is an error that ends the
                // method. A failure on the second type therefore leaves the first type's Workgroup
                // added.
                for (int i = 0; i < 2; i++)
                {
                    string xType = (i == 0) ? strMnDM : strMnTM;
                    string xMnViewableOptionsXPath = "/Profile/IdInformation/Management/ViewableOptions/" + xType;
                    string xWorkgroupXPath = xMnViewableOptionsXPath + "/Workgroup";
                    XmlNode xDefaultNode = odDefault.getXmlNode(xWorkgroupXPath);
                    if (xDefaultNode == null)
                    {
                        return Return.retError;
                    }

                    // An existing Workgroup is left as it is, so repeating the step adds nothing.
                    if (odProfile.getXmlNode(xWorkgroupXPath) == null)
                    {
                        XmlNode xParentNode = odProfile.getXmlNode(xMnViewableOptionsXPath);
                        if (xParentNode == null)
                        {
                            return Return.retError;
                        }
                        XmlElement xAppendNode = odProfile.XML.CreateElement(xDefaultNode.Name);

                        //属性をコピーする
                        for (int j = 0; j < xDefaultNode.Attributes.Count; j++)
                        {
                            xAppendNode.SetAttribute(
                                xDefaultNode.Attributes[j].Name,
                                xDefaultNode.Attributes[j].Value);
                        }

                        // 子ノードを全部コピーする
                        xAppendNode.InnerXml = xDefaultNode.InnerXml;

                        XmlNode xReturnNode = xParentNode.AppendChild(xAppendNode);

                        if (xReturnNode == null)
                        {
                            return Return.retError;
                        }
                    }
                }
                return Return.retSuccess;
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// SearchHotkeyの追加を行います。
        /// </summary>
        /// <param name="odProfile">パッキング対象の複製を格納しているProfileインスタンス</param>
        /// <paparam name="odDefault">デフォルト値を格納しているDefaultインスタンス</paparam>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return UpdateConfigFile_6_0_0_2forSearchHotkey(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                // xAppendFlg records whether any ExtraCommandList was added in this call. The
                // conflict check after the try runs only in that case, so a profile that already
                // has both lists is not checked again.
                bool xAppendFlg = false;
                for (int i = 0; i < 2; i++)
                {
                    string xType = (i == 0) ? strDm : strTm;
                    string xUsKeyboardGeneral = string.Format(strUsKeyboardGeneralForR610orEarlierXPath, xType);
                    // strUsKeyboardGeneralForR610orEarlierXPath is formatted with the type, and
                    // "/ExtraCommandList" is appended to form the list path.
                    string xExtraCommandList = string.Format(strUsKeyboardGeneralForR610orEarlierXPath, xType) + @"/ExtraCommandList";

                    // A missing list is added only when both the keyboard general parent in the
                    // profile and a default list exist; otherwise that type is skipped. Only the
                    // default's inner XML is copied, not the attributes of the list element
                    // itself.
                    if (odProfile.getXmlNode(xExtraCommandList) == null)
                    {
                        XmlNode xParentNode = odProfile.getXmlNode(xUsKeyboardGeneral);
                        if (xParentNode == null)
                        {
                            continue;
                        }
                        XmlNode xDefaultNode = odDefault.getXmlNode(xExtraCommandList);
                        if (xDefaultNode == null)
                        {
                            continue;
                        }
                        XmlElement xAppendNode = odProfile.XML.CreateElement(xDefaultNode.Name);
                        xAppendNode.InnerXml = xDefaultNode.InnerXml;
                        XmlNode xReturnNode = xParentNode.AppendChild(xAppendNode);
                        if (xReturnNode == null)
                        {
                            return Return.retError;
                        }
                        xAppendFlg = true;
                    }
                }
                if (!xAppendFlg)
                {
                    return Return.retSuccess;
                }
            }
            catch (System.Exception)
            {
                return Return.retError;
            }

            //検索ホットキー(打ち消し)衝突確認対応
            UpdateConflictSearchKeyStrokes(ref odProfile);

            // The conflict check runs outside the try, and its return code is ignored. Once any
            // list was added, this method reports retSuccess.
            return Return.retSuccess;
        }

        private Return UpdateConflictSearchKeyStrokes(ref OdProfileData odProfile)
        {
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    string xType = (i == 0) ? strDm : strTm;
                    string xUsKeyboardGeneral = string.Format(strUsKeyboardGeneralForR610orEarlierXPath, xType) + @"/ExtraCommandList/Command[@id='308']";
                    XmlNode xDefaultNode = odProfile.getXmlNode(xUsKeyboardGeneral);
                    // A type without command 308 in its ExtraCommandList is skipped.
                    if (xDefaultNode == null)
                    {
                        continue;
                    }
                    string xDefaultStroke;
                    GetAttribute(xDefaultNode, "@storoke", out xDefaultStroke);
                    for (int j = 1; j <= 4; j++)
                    {
                        // Category types 1 to 4 are formatted into the XPath one at a time, and
                        // every Command in each category's CommandList is compared.
                        string userKeyboardXPath = string.Format("/Profile/{0}/UserSetting/Keyboard/Keyboard/Category[@type='{1}']", xType, j) + "/CommandList/Command";
                        XmlNodeList xKeyCategoryList = odProfile.getXmlNodes(userKeyboardXPath);
                        foreach(XmlNode xKeyCategoryXmlList in xKeyCategoryList)
                        {
                            string xKeyStroke;
                            string xCommandId;
                            GetAttribute(xKeyCategoryXmlList, "@storoke", out xKeyStroke);
                            GetAttribute(xKeyCategoryXmlList, "@id", out xCommandId);
                            // The comparison is ordinal, so values must match exactly, including
                            // case. After clearing, xDefaultStroke still holds the old value, so
                            // later matches clear the same attribute again with the same result.
                            // The continue only moves on to the next command.
                            if (xDefaultStroke.Equals(xKeyStroke, StringComparison.Ordinal))
                            {
                                //衝突する場合、共通コマンドリストのキーを打ち消す
                                SetAttribute(xDefaultNode, "@storoke", "");
                                continue;
                            }
                        }
                    }
                }

            }
            catch (System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// Transcription Completed通知対応
        /// Authorノードに通知設定の追加を行います。
        /// Workflowに通知Transcription Completedの追加を行います。
        /// </summary>
        /// <param name="odProfile">パッキング対象の複製を格納しているProfileインスタンス</param>
        /// <paparam name="odDefault">デフォルト値を格納しているDefaultインスタンス</paparam>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return UpdateConfigFile_6_0_0_2forTranscriptionCompleted(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // append is true only when this call added the author Notification node. Inheriting
            // the receive settings therefore happens on that first addition and never overwrites a
            // Notification the profile already had. UpdateAuthorNodeToAuthor runs either way, and
            // all three return codes are ignored.
            bool append;
            AddNotificationNodeToAuthor(ref odProfile, odDefault, out append);
            UpdateAuthorNodeToAuthor(ref odProfile);
            if (append)
            {
                //追加した階層下は、制御許可設定、表示ON-OFF無効設定の値はReceiveと同一として設定する。
                InheritReceiveSetting(ref odProfile);
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// Authorの下にNotificationの追加を行います。
        /// </summary>
        /// <param name="odProfile">パッキング対象の複製を格納しているProfileインスタンス</param>
        /// <paparam name="odDefault">デフォルト値を格納しているDefaultインスタンス</paparam>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return AddNotificationNodeToAuthor(ref OdProfileData odProfile, OdDefaultData odDefault, out bool appends)
        {
            // appends is cleared first, so every early return, whether an error or an existing
            // node, reports that nothing was added.
            appends = false;
            try
            {
                // 追加対象のノードを取得する。
                XmlNode xDefaultNode = odDefault.getXmlNode(strWfNotificationAuthorXPath);
                if (xDefaultNode == null)
                {
                    return Return.retError;
                }

                // プロファイルにノードが存在したら何もしない
                // DS側のデフォルトデータよりプロファイルデータの続書き処理が行われるようにするため
                if (odProfile.getXmlNode(strWfNotificationAuthorXPath) != null)
                { 
                    return Return.retSuccess;
                }

                // 親ノードのXPath
                string xParentXPath = string.Format("/Profile/{0}/Workflow", strDm);

                // プロファイルに移設する親ノードを取得する。
                XmlNode xParentNode = odProfile.getXmlNode(xParentXPath);
                if (xParentNode == null)
                {
                    return Return.retError;
                }
                // Attributes are copied one by one and the children through InnerXml, since
                // InnerXml leaves out the element's own attributes.
                XmlElement xAppendNode = odProfile.XML.CreateElement(xDefaultNode.Name);

                // 属性をコピーする
                for (int i = 0; i < xDefaultNode.Attributes.Count; i++)
                {
                    xAppendNode.SetAttribute(
                        xDefaultNode.Attributes[i].Name,
                        xDefaultNode.Attributes[i].Value);
                }

                // 子ノードを全部コピーする
                xAppendNode.InnerXml = xDefaultNode.InnerXml;

                // 指定したノードを追加する。
                XmlNode xReturnNode = xParentNode.AppendChild(xAppendNode);

                if (xReturnNode == null)
                {
                    return Return.retError;
                }

                appends = true;

                return Return.retSuccess;
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// Authorに通知の追加を行います。
        /// </summary>
        /// <param name="odProfile">パッキング対象の複製を格納しているProfileインスタンス</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return UpdateAuthorNodeToAuthor(ref OdProfileData odProfile)
        {
            try
            {
                // AuthorIDList ノードを取得
                string xAuthorListXPath = "/Profile/AuthorInformation/Workflow/Author/AuthorList/AuthorIDList";
                // A missing AuthorIDList is not an error. The step returns retSuccess and changes
                // nothing.
                XmlNode xAuthorListXPathNode = odProfile.getXmlNode(xAuthorListXPath);
                if (xAuthorListXPathNode == null)
                {
                    // ノードが無い場合は終了
                    return Return.retSuccess;
                }

                XmlNodeList xAuthorListXPathNodeChildNodes = xAuthorListXPathNode.ChildNodes;
                if (xAuthorListXPathNodeChildNodes == null)
                {
                    // ノードが無い場合は終了
                    return Return.retSuccess;
                }

                // Each child of AuthorIDList that has no Notification child gets one with the text
                // "1"; a child that already has one keeps its value. A fresh element is created on
                // every pass so that each entry gets its own node.
                foreach (XmlNode xAuthorListXPathNodeChildNode in xAuthorListXPathNodeChildNodes)
                {
                    // 追加する Notification ノードを作成
                    XmlElement xAppendNode = odProfile.XML.CreateElement("Notification");
                    xAppendNode.InnerText = "1";

                    // 追加対象のノードが無ければノードを追加する。
                    if (xAuthorListXPathNodeChildNode.SelectSingleNode("Notification") == null)
                    {
                        xAuthorListXPathNodeChildNode.AppendChild(xAppendNode);
                    }
                    
                }

                return Return.retSuccess;
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// 受信の設定値を取得し、Authorの該当個所に継承を行います。
        /// </summary>
        /// <param name="odProfile">パッキング対象の複製を格納しているProfileインスタンス</param>
        /// <returns>処理結果のリターンコードを返します。</returns>
        private Return InheritReceiveSetting(ref OdProfileData odProfile)
        {
            try
            {
                // 受信のノードを取得する。
                string xReceiveXpath = string.Format(strWfReceiveXPath, strDm) + "/Notification";
                // If either the receive-side Notification under strDm or the author-side
                // Notification/Notification node is missing, the step ends with retSuccess and
                // changes nothing.
                XmlNode xReceiveNode = odProfile.getXmlNode(xReceiveXpath);
                if (xReceiveNode == null)
                {
                    return Return.retSuccess;
                }

                // 親ノードのXPath
                string xParentXPath = "/Profile/AuthorInformation/Workflow/Notification/Notification";

                // プロファイルに移設する親ノードを取得する。
                XmlNode xParentNode = odProfile.getXmlNode(xParentXPath);
                if (xParentNode == null)
                {
                    return Return.retSuccess;
                }

                //受信タグを元に設定していく。
                //group属性
                xParentNode.Attributes["group"].InnerText
                = xReceiveNode.Attributes["group"].InnerText;
                //fixed属性
                xParentNode.Attributes["fixed"].InnerText
                = xReceiveNode.Attributes["fixed"].InnerText;
                //enable
                xParentNode.SelectSingleNode("Enabled").InnerText
                = xReceiveNode.SelectSingleNode("Enable").InnerText;

                //popup
                xParentNode.SelectSingleNode("Pop-up").InnerText
                = xReceiveNode.SelectSingleNode("Popup").InnerText;
                //sound
                xParentNode.SelectSingleNode("Sound").InnerText
                = xReceiveNode.SelectSingleNode("Sound").InnerText;
                //soundfile
                xParentNode.SelectSingleNode("SoundFile").InnerText
                = xReceiveNode.SelectSingleNode("SoundFile").InnerText;

                // The six copies above pair items whose names differ: receive Enable goes to
                // Enabled and Popup goes to Pop-up, while group, fixed, Sound and SoundFile keep
                // their names. Any missing attribute or child makes its access throw, the catch
                // returns retError, and copies already made stay.
                return Return.retSuccess;
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
        }
    }
}
