/*
 * Brings a stored profile XML up to newer layouts by adding nodes it lacks, mostly deep copies
 * from a default profile, and by rewriting a few values in place. Most steps go through the static
 * AppendNode. It leaves an existing node alone, needs the parent to exist, imports the default's
 * node into the profile's document and appends it as the parent's last child. The version methods
 * run every step even after one fails, and write the next version string only when all succeeded.
 * The public static variants take XPath formats and an isDcp flag, which hides some failures.
 */
using System;
using System.Xml;
using System.Reflection;

namespace OptionManagement
{
    public partial class IOptionManager
    {
        /// <summary>
        /// Adds an ExtendedKeyboard element beside each user's Keyboard element. It is built as a
        /// copy of that Keyboard plus one command block taken from the default profile. The method
        /// runs twice, for strDm and then strTm. The profile is edited in place, so if an exception
        /// hits during the second pass, the first pass's additions stay and the method still
        /// returns retError.
        /// </summary>
        private Return UpdateConfigFile_6_1_0_0forKeyboardSettings(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                // Pass 0 handles strDm and adds an ExtraCommandList under Category type 4. Pass 1
                // handles strTm and adds a whole Category type 5.
                for (int loop = 0; loop < 2; ++loop)
                {
                    // Author User Setting/Typist User Setting
                    string userCode = (loop == 0) ? strDm : strTm;
                    string usKeyboardXPath = string.Format(strUsKeyboardXPath, userCode);

                    XmlNode targetNode = odProfile.getXmlNode(usKeyboardXPath);
                    // A missing user keyboard node is not an error: that user is skipped and the
                    // method can still succeed.
                    if (targetNode == null)
                    {
                        continue;
                    }

                    // The copy source is the Keyboard child. If it is absent, the next lines throw
                    // and the whole method returns retError.
                    XmlNode nodeKeyboard = targetNode.SelectSingleNode("Keyboard");

                    // The new element is created in the profile's own document so it can later be
                    // appended under targetNode. It stays detached until the duplicate check below
                    // is done.
                    XmlElement appendNode = odProfile.XML.CreateElement("ExtendedKeyboard");
                    // InnerXml carries only the child nodes; the attributes of Keyboard are copied
                    // one by one in the loop below.
                    appendNode.InnerXml = nodeKeyboard.InnerXml;
                    foreach (XmlAttribute att in nodeKeyboard.Attributes)
                    {
                        appendNode.SetAttribute(att.Name, att.Value);
                    }
                    // Same path as usKeyboardXPath with /ExtendedKeyboard added. It is used both
                    // to read the default block and, after the append, to find repeated
                    // ExtendedKeyboard nodes in the profile.
                    string XPath = string.Format(strUsKeyboardXPath, userCode) + "/ExtendedKeyboard";
                    // 標準プロファイル読み込み
                    XmlNode setNode = odDefault.getXmlNode(XPath);

                    // ストロークコマンド(標準プロファイルの分類毎の値を使用)
                    string strokecommand = string.Empty;
                    if (loop == 0)
                    {
                        // Pass 0 copies only the inner XML of the default's ExtraCommandList;
                        // unlike pass 1, the element's own attributes are not carried over.
                        XmlNode addNode = setNode.SelectSingleNode("Category[@type='4']/ExtraCommandList");
                        XmlElement element = odProfile.XML.CreateElement(addNode.Name);
                        element.InnerXml = addNode.InnerXml;
                        // The check runs against appendNode, which is a copy of the user's
                        // Keyboard. If it already holds a type 4 ExtraCommandList, continue ends
                        // this pass, so no ExtendedKeyboard is added for this user.
                        if ((appendNode.SelectSingleNode("Category[@type='4']/ExtraCommandList")) != null)
                        {
                            continue;
                        }
                        // SelectSingleNode returns null when the copied Keyboard has no Category
                        // type 4, and the AppendChild call then throws into the catch.
                        appendNode.SelectSingleNode("Category[@type='4']").AppendChild(element);
                        // Reads the "@storoke" attribute of command 407 in the default block. This
                        // is the stroke that the duplicate check below compares against the user's
                        // existing bindings.
                        GetAttribute(addNode.SelectSingleNode("Command[@id='407']"), "@storoke", out strokecommand);
                    }
                    else
                    {
                        // Pass 1 copies the whole type 5 Category, attributes included. It appends
                        // it directly under ExtendedKeyboard rather than inside an existing
                        // category.
                        XmlNode addNode = setNode.SelectSingleNode("Category[@type='5']");
                        XmlElement element = odProfile.XML.CreateElement(addNode.Name);
                        element.InnerXml = addNode.InnerXml;
                        foreach (XmlAttribute att in addNode.Attributes)
                        {
                            element.SetAttribute(att.Name, att.Value);
                        }
                        // As in pass 0, a type 5 Category already in the copied Keyboard stops
                        // this user's pass without adding anything.
                        if ((appendNode.SelectSingleNode("Category[@type='5']")) != null)
                        {
                            continue;
                        }
                        appendNode.AppendChild(element);
                        // Stroke of command 504 inside the default's type 5 CommandList.
                        GetAttribute(addNode.SelectSingleNode("CommandList/Command[@id='504']"), "@storoke", out strokecommand);
                    }

                    // ストロークコマンド重複確認(ユーザプロファイルを確認)
                    bool IsExist = false;
                    string curpath;
                    string capath;

                    // Searches categories 1 to 4 of the user's existing Keyboard/Keyboard
                    // settings, checking CommandList commands first and then ExtraCommandList
                    // commands. It stops at the first command whose stroke equals the new one.
                    // Category 5 is not searched.
                    for (int category = 1; category <= 4; ++category)
                    {
                        curpath = string.Format("/Profile/{0}/UserSetting/Keyboard/Keyboard/Category[@type='{1}']", userCode, category) + "/CommandList/Command";
                        XmlNodeList curnode = odProfile.getXmlNodes(curpath);
                        foreach (XmlNode curkeyCommand in curnode)
                        {
                            string curstrokecommand;
                            GetAttribute(curkeyCommand, "@storoke", out curstrokecommand);
                            // string.Compare with ignoreCase true returns 0 for strings that
                            // differ only in letter case, so a stroke stored in other case still
                            // counts as already bound.
                            if (string.Compare(strokecommand, curstrokecommand, true) == 0)
                            {
                                IsExist = true;
                                break;
                            }
                        }

                        // The break inside the foreach only leaves that loop. This check leaves
                        // the category loop too, skipping the ExtraCommandList scan and the
                        // remaining categories.
                        if (IsExist)
                        {
                            break;
                        }

                        // Same category as above, but this time the commands under
                        // ExtraCommandList.
                        capath = string.Format("/Profile/{0}/UserSetting/Keyboard/Keyboard/Category[@type='{1}']", userCode, category) + "/ExtraCommandList/Command";
                        XmlNodeList canode = odProfile.getXmlNodes(capath);
                        foreach (XmlNode cakeyCommand in canode)
                        {
                            string castrokecommand;
                            GetAttribute(cakeyCommand, "@storoke", out castrokecommand);
                            if (string.Compare(strokecommand, castrokecommand, true) == 0)
                            {
                                IsExist = true;
                                break;
                            }
                        }
                        if (IsExist)
                        {
                            break;
                        }
                    }

                    // 重複確認結果によりストロークコマンド初期化
                    if (IsExist)
                    {
                        // When the default stroke is already bound, the added command keeps its
                        // entry but gets an empty stroke, so the same stroke is not given to two
                        // commands. The edit is made on appendNode, the new copy, not on the
                        // user's original commands.
                        if (loop == 0)
                        {
                            SetAttribute(appendNode.SelectSingleNode("Category[@type='4']/ExtraCommandList/Command[@id='407']"), "@storoke", "");
                        }
                        else
                        {
                            SetAttribute(appendNode.SelectSingleNode("Category[@type='5']/CommandList/Command[@id='504']"), "@storoke", "");
                        }
                    }

                    // Appended as the last child of targetNode, after the Keyboard it was copied
                    // from.
                    targetNode.AppendChild(appendNode);

                    // Every ExtendedKeyboard found at the path after the first is removed from
                    // targetNode. Running the step again therefore does not leave a second
                    // ExtendedKeyboard behind.
                    XmlNodeList nodes = odProfile.getXmlNodes(XPath);
                    if (nodes != null)
                    {
                        for (int i = 1; i < nodes.Count; ++i)
                        {
                            targetNode.RemoveChild(nodes[i]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception ends here, such as one caused by a null node from a missing
                // default block. Changes already made to the profile are not undone.
                return Return.retError;
            }
            return Return.retSuccess;
        }

        private Return UpdateConfigFile_6_1_0_0forDVFunctionButton(ref OdProfileData odProfile)
        {
            return UpdateConfigFile_6_0_0_2forDVFunctionButton(ref odProfile);
        }


        /// <summary>
        /// Adds the adaptation data folder node for both user codes from the default profile.
        /// strFdFolderXPath takes folder index 20 for strDm and 125 for strTm. A failure for strDm
        /// returns before strTm is tried.
        /// </summary>
        private Return UpdateConfigFile_6_1_0_0forAdaptationDataFolder(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // DssOptionPro_6.1.0.0 adapatation_data_folder
            // custom.dpoのTyistとDictationのノードを追加する。
            string[] userCodes = { strDm, strTm };
            foreach (string userCode in userCodes)
            {
                string targetNodePath;
                if (userCode.Equals(strDm))
                {
                    targetNodePath = string.Format(strFdFolderXPath, userCode, 20);
                }
                else    //userCode == strTm
                {
                    targetNodePath = string.Format(strFdFolderXPath, userCode, 125);
                }
                string targetParentNodePath = string.Format(strFdFolderAppendXPath, userCode);

                // Only retError stops the loop. AppendNode returns retSuccess without changes when
                // the folder already exists, so rerunning this step adds nothing.
                if (AppendNode(targetNodePath, targetParentNodePath, ref odProfile, odDefault) == Return.retError)
                {
                    return Return.retError;
                }
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// Same pattern for the forwarded folder, but only for strTm, using index 126.
        /// </summary>
        private Return UpdateConfigFile_6_1_0_0forForwardedFolder(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // DssOptionPro_6.1.0.0 forwarded_folder
            // custom.dpoのTyistとDictationのノードを追加する。
            string targetNodePath = string.Format(strFdFolderXPath, strTm, 126); // "/Profile/Typist/UserSetting/FolderSetting_TM/Forwarded_folder"
            string targetParentNodePath = string.Format(strFdFolderAppendXPath, strTm); // "/Profile/Typist/UserSetting/FolderSetting_TM"

            if (AppendNode(targetNodePath, targetParentNodePath, ref odProfile, odDefault) == Return.retError)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        private Return UpdateConfigFile_6_1_0_0forAdaptationRuleList(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // Adds the adaptation rule list under the general VR workflow node when it is missing.
            return AppendNode(WfVRGeneralRuleListXPath, WfVRGeneralAdaptationXPath, ref odProfile, odDefault); // "/Profile/Dictation/UserSetting/Workflow_VR/General/AdaptationRuleList"
        }

        /// <summary>
        /// Bridges the typed profile to the static AppendNode. C# cannot pass an OdProfileData
        /// variable as a ref XmlData argument, so the value goes through a base-typed local and is
        /// cast back afterwards.
        /// </summary>
        private Return AppendNode(string targetNodePath, string targetParentNodePath, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            XmlData convProfile = odProfile;
            Return ret = AppendNode(targetNodePath, targetParentNodePath, ref convProfile, odDefault);
            odProfile = (OdProfileData)convProfile;
            return ret; 
        }

        /// <summary>
        /// Same bridge for application data documents paired with their default.
        /// </summary>
        private Return AppendNode(string targetNodePath, string targetParentNodePath, ref OdAppliData odProfile, OdDefaultAppliData odDefault)
        {
            XmlData convProfile = odProfile;
            Return ret = AppendNode(targetNodePath, targetParentNodePath, ref convProfile, odDefault);
            odProfile = (OdAppliData)convProfile;
            return ret;
        }

        /// <summary>
        /// An existing target returns retSuccess untouched, so repeated calls add nothing.
        /// Otherwise the parent must exist in the current document and the target must exist in the
        /// default. If either is missing, retError is returned after an Assert. Exceptions also
        /// yield retError.
        /// </summary>
        internal static Return AppendNode(string targetNodePath, string targetParentNodePath, ref XmlData correntConfigXml, XmlData defaultConfigXml)
        {
            try
            {
                XmlNode xNode = correntConfigXml.getXmlNode(targetNodePath);
                if (xNode != null)
                {
                    return Return.retSuccess;
                }

                XmlNode xParentNode = correntConfigXml.getXmlNode(targetParentNodePath);
                if (xParentNode == null)
                {
                    Assert(MethodBase.GetCurrentMethod(), "parentNode is null. path={0}", targetParentNodePath);
                    return Return.retError;
                }

                XmlNode defaultTargetNode = defaultConfigXml.getXmlNode(targetNodePath);
                if (defaultTargetNode == null)
                {
                    Assert(MethodBase.GetCurrentMethod(), "targetNode is null. path={0}", targetNodePath);
                    return Return.retError;
                }

                // ImportNode makes a deep copy owned by the current document. A node belonging to
                // the default's XmlDocument could not be appended here directly.
                XmlNode appendNode = correntConfigXml.XML.ImportNode(defaultTargetNode, true);
                if (appendNode == null)
                {
                    Assert(MethodBase.GetCurrentMethod(), "appendNode is null. path={0}", targetNodePath);
                    return Return.retError;
                }

                XmlNode ret = xParentNode.AppendChild(appendNode);
                if (ret == null)
                {
                    Assert(MethodBase.GetCurrentMethod(), "appendedNode is null. path={0}", targetNodePath);
                    return Return.retError;
                }
            }
            catch (Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;

        }

        /// <summary>
        /// Wires the instance profile to the static version with this class's DV function button
        /// XPath formats. isDcp is false, so every failure is reported.
        /// </summary>
        private Return UpdateConfigFile_6_1_0_0forDVFunctionButtonList(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            XmlData curOpsProfile = odProfile;

            Return ret = UpdateConfigFile_6_1_0_0forDVFunctionButtonList(ref curOpsProfile, odDefault, DvFunctionButtonList2XPath, DvFunctionButtonXPath, DvFunctionButtonListValueXPath, DvFunctionButtonList2ValueXPath, DvFunctionButtonListTransferXPath, DvFunctionButtonList2TransferXPath, false);

            return ret;
        }

        /// <summary>
        /// RecMicのバージョンアップの6.1.0.0を通らないような環境(以前にRecMic6.0.0.0での6.1.0.0へのバージョンアップ)が使用していた)分への対応
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="odDefault"></param>
        /// <returns></returns>
        public static Return UpdateConfigFile_6_1_0_0forDVFunctionButtonList(ref XmlData curentConfigXml, XmlData defaultConfigXml, string targetNodePathFormat, string targetParentNodePathFormat
                                                                                , string functionButtonListValueXPathFormat, string functionButtonList2ValueXPathFormat
                                                                                , string functionButtonListAttributeXPathFormat, string functionButtonList2AttributeXPathFormat
                                                                                , bool isDcp = false)
        {
            try
            {
                // For each of four device names, a FunctionButtonList2 node missing from the
                // document is added from the default. It is then filled from that device's
                // existing FunctionButtonList. Devices already having FunctionButtonList2 are left
                // unchanged. All devices are processed even after a failure, and the last failing
                // result is returned.
                Return ret = Return.retSuccess;
                // Holds the failure to report; ret alone would be overwritten by later devices'
                // successes.
                Return retFunctionButtonList2 = Return.retSuccess;

                // FunctionButtonList2ファイルコピー
                string[] devices = { DS3400, DS5000, DS7000, DS3500 };
                foreach (string device in devices)
                {
                    // コピー先と元のノードのパス生成
                    string targetNodePath = string.Format(targetNodePathFormat, device);
                    string targetParentNodePath = string.Format(targetParentNodePathFormat, device);

                    // The value copy below only happens on the run that creates
                    // FunctionButtonList2. A later run therefore does not overwrite that list's
                    // contents.
                    if (curentConfigXml.getXmlNode(targetNodePath) == null)
                    {
                        ret = AppendNode(targetNodePath, targetParentNodePath, ref curentConfigXml, defaultConfigXml);
                        if (ret != Return.retSuccess)
                        {
                            // With isDcp true, a failed append is ignored and that device is
                            // skipped. Failures from the value copy below are recorded whatever
                            // isDcp is.
                            if (!isDcp) // とりあえずそのまま進めておく
                            {
                                retFunctionButtonList2 = ret;
                            }
                        }
                        else
                        {
                            // Runs only after a successful append, so the entries being filled are
                            // the ones just copied from the default.
                            ret = UpdateDVFunctionButtonList2(ref curentConfigXml
                                                            , device
                                                            , functionButtonListValueXPathFormat
                                                            , functionButtonList2ValueXPathFormat
                                                            , functionButtonListAttributeXPathFormat
                                                            , functionButtonList2AttributeXPathFormat
                                                            , isDcp);
                            if (ret != Return.retSuccess)
                            {
                                retFunctionButtonList2 = ret;
                            }
                        }
                    }
                }
                // Example: with isDcp false, if only one device's append fails, the other three
                // are still updated and retError comes back.
                return retFunctionButtonList2;
            }
            catch (Exception)
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// For every pair of the three button names and four mode names, copies the
        /// FunctionButtonList entry's inner XML into the matching FunctionButtonList2 entry. The
        /// formats take device, button and mode as {0}, {1} and {2}. Reads and writes both use
        /// configXml, so values come from the profile's own list, not the default.
        /// </summary>
        private static Return UpdateDVFunctionButtonList2(ref XmlData configXml, string deviceName, string functionButtonListValueXPathFormat, string functionButtonList2ValueXPathFormat, string functionButtonListAttributeXPathFormat, string functionButtonList2AttributeXPathFormat, bool isDcp)
        {
            try
            {
                Return ret = Return.retSuccess;
                // FunctionButtonListのうちF1,F2,F3部の取得
                string[] kindfnList = { strFunctionButtonF1, strFunctionButtonF2, strFunctionButtonF3 };  // value値
                string[] fModes = { FunctionButtonNEWMode, FunctionButtonSTOPMode, FunctionButtonRECMode, FunctionButtonPLAYMode };
                foreach (string kindfn in kindfnList)
                {
                    foreach (string mode in fModes)
                    {
                        // value値コピー
                        string nodePath = string.Format(functionButtonListValueXPathFormat, deviceName, kindfn, mode);
                        XmlNode odDefaultValueFN = configXml.getXmlNode(nodePath);
                        // A missing node marks retError and moves on to the next pair. The value
                        // and attribute copies are skipped for this pair only; the remaining pairs
                        // are still copied.
                        if (odDefaultValueFN == null)
                        {
                            Assert(MethodBase.GetCurrentMethod(), "odProfile.getXmlNode() is null. path={0}", nodePath);
                            ret = Return.retError;
                            continue;
                        }
                        string nodePath2 = string.Format(functionButtonList2ValueXPathFormat, deviceName, kindfn, mode);
                        XmlNode odDefaultValue2FN = configXml.getXmlNode(nodePath2);
                        if (odDefaultValue2FN == null)
                        {
                            Assert(MethodBase.GetCurrentMethod(), "odProfile.getXmlNode() is null. path={0}", nodePath2);
                            ret = Return.retError;
                            continue;
                        }
                        // Replaces the list2 entry's children with those of the list entry.
                        // Attributes on the entry element itself are not touched by InnerXml.
                        odDefaultValue2FN.InnerXml = odDefaultValueFN.InnerXml;

                        // Attributeコピー
                        // 野良プロファイルの可能性も考慮して、ここの判定を入れる
                        if (!isDcp)
                        {
                            // When isDcp is false, the attribute-format entries are copied the
                            // same way. When it is true, only the values are copied.
                            nodePath = string.Format(functionButtonListAttributeXPathFormat, deviceName, kindfn, mode);
                            XmlNode odDefaultAttributeFN = configXml.getXmlNode(nodePath);
                            if (odDefaultAttributeFN == null)
                            {
                                Assert(MethodBase.GetCurrentMethod(), "odProfile.getXmlNode() is null. path={0}", nodePath);
                                ret = Return.retError;
                                continue;
                            }
                            nodePath2 = string.Format(functionButtonList2AttributeXPathFormat, deviceName, kindfn, mode);
                            XmlNode odDefaultAttribute2FN = configXml.getXmlNode(nodePath2);
                            if (odDefaultAttribute2FN == null)
                            {
                                Assert(MethodBase.GetCurrentMethod(), "odProfile.getXmlNode() is null. path={0}", nodePath2);
                                ret = Return.retError;
                                continue;
                            }
                            odDefaultAttribute2FN.InnerXml = odDefaultAttributeFN.InnerXml;
                        }
                    }
                }
                return ret;
            }
            catch (Exception)
            {
                return Return.retError;
            }
        }


        /// <summary>
        /// Instance wrapper using this class's device folder XPaths, with isDcp false.
        /// </summary>
        private Return UpdateConfigFile_6_1_0_0forDVFolderVoiceRecognition(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            XmlData curOpsProfile = odProfile;
            return UpdateConfigFile_6_1_0_0forDVFolderVoiceRecognition(ref curOpsProfile, odDefault, DvFolderDesignFolderVRXPath, DvFolderDesignFolderXPath, false);
        }

        public static Return UpdateConfigFile_6_1_0_0forDVFolderVoiceRecognition(ref XmlData curentConfigXml, XmlData defaultConfigXml, string targetNodePathFormat, string targetParentNodePathFormat, bool isDcp = false)
        {
            try
            {
                // Handles two device names. The helper is called whatever the current state,
                // because it checks each folder itself. With isDcp true, helper failures are
                // dropped and retSuccess comes back unless an exception occurs.
                Return ret = Return.retSuccess;
                Return retDvFolderVoiceRecognition = Return.retSuccess;

                // DeviceSettingでseleted_folder_vrの追加
                string[] devices = { DS7000, DS3500 };
                foreach (string device in devices)
                {
                    // コピー先と元のノードのパス生成
                    string targetNodePath = string.Format(targetNodePathFormat, device);         // "/Profile/{0}/UserSetting/DeviceSetting/Selected_folder_vr"
                    string targetParentNodePath = string.Format(targetParentNodePathFormat, device); // "/Profile/{0}/UserSetting/DeviceSetting/Design/Folder

                    // 対象のノードが存在するかを確認しながら存在しない場合に追加
                    ret = AppendNodeForFolderVoiceRecognition(targetNodePath, targetParentNodePath, ref curentConfigXml, defaultConfigXml);
                    if (ret != Return.retSuccess)
                    {
                        if (!isDcp) // とりあえずそのまま進めておく
                        {
                            retDvFolderVoiceRecognition = ret;
                        }
                    }
                }
                return retDvFolderVoiceRecognition;
            }
            catch (Exception)
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// The parent path can match several Folder nodes. Each one lacking a child named
        /// DvFolderVR gets its own deep copy of the default's target node. A failed import on one
        /// folder marks retError, but the other folders are still processed.
        /// </summary>
        private static Return AppendNodeForFolderVoiceRecognition(string targetNodePath, string targetParentNodePath, ref XmlData odProfile, XmlData odDefault)
        {
            try
            {
                XmlNodeList xmlNodeList = odProfile.getXmlNodes(targetParentNodePath);
                // Zero matching folders means there is nothing to extend, and this is reported as
                // retError.
                if (xmlNodeList.Count == 0)
                {
                    //'Folder'の連続からVRノード追加用ターゲットノードが探索できない
                    return Return.retError;
                }
                Return ret = Return.retSuccess;
                foreach (XmlNode targetNode in xmlNodeList)
                {
                    // 存在チェック
                    //"Folder"の子要素をなめて"FolderVR"があったら
                    bool existsNode = false;
                    foreach (XmlNode child in targetNode.ChildNodes)
                    {
                        // Presence is judged only by the child's element name, compared
                        // case-sensitively by string.Equals.
                        if (string.Equals(child.Name, DvFolderVR))
                        {
                            existsNode = true;
                            break;
                        }
                    }
                    if (!existsNode)
                    {
                        // Importing inside the loop gives each folder its own node. A single
                        // imported node appended to several parents would just move from one to
                        // the next.
                        XmlNode appendNode = odProfile.XML.ImportNode(odDefault.getXmlNode(targetNodePath), true);
                        if (appendNode == null)
                        {
                            ret = Return.retError;
                        }
                        else {
                            targetNode.AppendChild(appendNode);
                        }
                    }
                }
                return ret;
            }
            catch (Exception)
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// WF_RenameFormatListの追加処理
        /// </summary>
        /// <param name="odProfile">Profileデータオブジェクト</param>
        /// <returns>処理結果</returns>
        private Return UpdateConfigFile_6_1_0_0forWfRenameFormatList(ref OdProfileData odProfile)
        {
            try
            {
                // Covers five user and subcategory pairs: strDm with download and import, and
                // strTm with download, import and receive. Every pair is attempted and the last
                // failure is returned.
                Return ret = Return.retSuccess;
                Return retWfRenameFormatList = Return.retSuccess;

                // WF_RenameFormatListコピー
                // WF color support standard 6.1.0.0 -- (start)
                string[] userCodes = { strDm, strTm };
                foreach (string userCode in userCodes)
                {
                    // サブカテゴリ
                    // WF color support standard 6.1.0.0 -- (start)
                    string[] subCategories = { WfSubCategoryDownload, WfSubCategoryImport, WfSubCategoryReceive };
                    // WF color support standard 6.1.0.0 -- (end)
                    foreach (string subCategory in subCategories)
                    {
                        // 自動削除対象を受け取るのはTypistのProfileのみ
                        // WF color support standard 6.1.0.0 -- (start)
                        if (userCode == strDm && subCategory == WfSubCategoryReceive)
                        // WF color support standard 6.1.0.0 -- (end)
                        {
                            // Skips strDm combined with the receive subcategory.
                            continue;
                        }

                        // コピー先と元のノードのパス生成
                        string formatListNodePath = string.Format(WfRenameFormatListXPath, userCode, subCategory);
                        string targetParentNodePath = string.Format(WfRenameXPath, userCode, subCategory);

                        ret = AppendNodeForFormatList(formatListNodePath, targetParentNodePath, ref odProfile, subCategory);
                        if (ret != Return.retSuccess)
                        {
                            // そのまま進めておく
                            retWfRenameFormatList = ret;
                        }
                    }
                }
                return retWfRenameFormatList;
            }
            catch (Exception)
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// WF_RenameFormatListの追加処理
        /// </summary>
        /// <param name="formatListNodePath">コピー元のノードパス</param>
        /// <param name="targetParentNodePath">追加先のノードパス</param>
        /// <param name="odProfile">Profileデータオブジェクト</param>
        /// <returns>処理結果</returns>
        private Return AppendNodeForFormatList(string formatListNodePath, string targetParentNodePath, ref OdProfileData odProfile, string subCategory)
        {
            try
            {
                // Adds a WfFormatList2 under the rename node when it has none. Its children are
                // copies of the existing FormatList entries, followed by one new disabled FORMAT
                // for the subcategory. Source and target both come from the profile; nothing is
                // taken from the default.
                XmlNode targetParentNode = odProfile.getXmlNode(targetParentNodePath);
                if (targetParentNode == null)
                {
                    return Return.retError;
                }
                Return ret = Return.retSuccess;

                // 存在チェック
                bool isExist = false;
                // An existing WfFormatList2 returns retSuccess without change, so rerunning the
                // step adds nothing.
                foreach (XmlNode child in targetParentNode.ChildNodes)
                {
                    if (string.Equals(child.Name, WfFormatList2))
                    {
                        isExist = true;
                        break;
                    }
                }
                if (isExist)
                {
                    return Return.retSuccess;
                }

                // FormatListコピー元ノードを取得
                XmlNode xFormatListNode = odProfile.XML.ImportNode(odProfile.getXmlNode(formatListNodePath), true);
                if (xFormatListNode == null)
                {
                    return Return.retError;
                }

                // FormatList2追加情報
                XmlElement element = odProfile.XML.CreateElement(WfFormatList2);

                // FormatListにある全FORMATタグに対して、FormatList2にコピーし、最も大きいorder値を取得する
                int order = 1;
                // Sets the new entry's order to one more than the largest order found, never below
                // 1. Example: orders 1, 3, 2 raise it to 2, then 4, and it stays 4. Entries
                // without a readable order give -1 and change nothing. An empty list leaves 1.
                foreach (XmlNode formatNode in xFormatListNode.ChildNodes)
                {
                    // FormatList2にコピー
                    element.AppendChild(formatNode.CloneNode(true));

                    int val = GetOrderValue(formatNode);
                    if (order <= val)
                    {
                        order = val + 1;
                    }
                }

                // FormatList2にのみ追加FORMATを作成し最後に追加
                XmlElement formatElement = CreateFormatElement(odProfile.XML, subCategory, order);
                // An unknown subcategory yields null and returns before anything is attached,
                // leaving the profile unchanged.
                if (formatElement == null)
                {
                    return Return.retError;
                }
                element.AppendChild(formatElement);

                // FormatList2を追加
                targetParentNode.AppendChild(element);

                return ret;
            }
            catch (Exception)
            {
                return Return.retError;
            }

        }

        /// <summary>
        /// nodeからorder属性の値を取得
        /// </summary>
        /// <param name="node">対象ノード</param>
        /// <returns>order属性の値。存在しない場合-1</returns>
        private int GetOrderValue(XmlNode node)
        {
            // -1 stands both for a missing order attribute and for a value int.TryParse rejects.
            int ret = -1;

            // Only the first attribute with the order name is examined. The loop breaks after it
            // whether parsing succeeded or not.
            foreach (XmlAttribute attr in node.Attributes)
            {
                if (attr.Name.Equals(WfFormatAttributeOrder))
                {
                    int val;
                    if (int.TryParse(attr.Value, out val))
                    {
                        ret = val;
                    }
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// FORMATタグ要素を作成
        /// </summary>
        /// <param name="xmlDoc">対象ドキュメント</param>
        /// <param name="subCategory">対象のサブカテゴリ</param>
        /// <param name="order">属性「order」の値</param>
        /// <returns>作成したFORMATタグ要素。対象のサブカテゴリでエラーの場合null</returns>
        private XmlElement CreateFormatElement(XmlDocument xmlDoc, string subCategory, int order)
        {
            try
            {
                // Builds a detached FORMAT element with enable "0", a type from the
                // FormatListSubCategory value matching the subcategory, and the given order. The
                // caller attaches it.
                XmlElement formatElement = xmlDoc.CreateElement(WfFormatTag);

                XmlAttribute attrEnable = xmlDoc.CreateAttribute(WfFormatAttributeEnable);
                attrEnable.Value = "0";

                XmlAttribute attrType = xmlDoc.CreateAttribute("type");
                // Unrecognized subcategory strings fall to default and return null.
                switch (subCategory)
                {
                    case WfSubCategoryDownload:
                        attrType.Value = ((int)FormatListSubCategory.DLM_WFD_CATEGORY).ToString();
                        break;
                    case WfSubCategoryImport:
                        attrType.Value = ((int)FormatListSubCategory.DLM_WFD_IMPORT).ToString();
                        break;
                    case WfSubCategoryReceive:
                        attrType.Value = ((int)FormatListSubCategory.DLM_WFT_CATEGORY).ToString();
                        break;
                    default:
                        return null;
                }

                XmlAttribute attrOrder = xmlDoc.CreateAttribute(WfFormatAttributeOrder);
                attrOrder.Value = order.ToString();

                // Attributes are added in the order enable, type, order, which is the order they
                // are serialized.
                formatElement.Attributes.Append(attrEnable);
                formatElement.Attributes.Append(attrType);
                formatElement.Attributes.Append(attrOrder);
                return formatElement;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region バージョンアップ先:Ver6.2.0.0

        /// <summary>
        /// Both documents are required; a null returns retError before any change.
        /// </summary>
        protected Return UpdateConfigFile_6_2_0_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
            {
                return Return.retError;
            }

            // A flag instead of early returns lets every step run. One failing step does not keep
            // the others from adding their nodes.
            bool isSuccess = true;

            // プロファイルのバージョンアップ処理
            if (UpdateConfigFile_6_2_0_0forClickLock(ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }

            if (AppendNodeForDevice(DS5500, ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }

            if (UpdateConfigFile_6_2_0_0forSCP_Patch(ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }

            if (isSuccess)
            {
                // バージョンアップが成功した場合に処理
                profileVersion = "6.2.2.0";
                SetProfileVersion(profileVersion, ref odProfile);
                return Return.retSuccess;
            }
            else
            {
                return Return.retError;
            }
        }


        /// <summary>
        /// Adds the click lock node for three devices under strDm, in order, stopping at the first
        /// failure. Devices already handled keep their new node.
        /// </summary>
        private Return UpdateConfigFile_6_2_0_0forClickLock(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // DR2300
            if (AppendClickLockNode(ref odProfile, odDefault, DR2300) != Return.retSuccess)
            {
                return Return.retError;
            }
            // DR2200
            if (AppendClickLockNode(ref odProfile, odDefault, DR2200) != Return.retSuccess)
            {
                return Return.retError;
            }
            // DR1200
            if (AppendClickLockNode(ref odProfile, odDefault, DR1200) != Return.retSuccess)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// Adds the patch version node under application status for both user codes. A failure for
        /// strDm returns before strTm is tried.
        /// </summary>
        private Return UpdateConfigFile_6_2_0_0forSCP_Patch(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            string[] userCodes = { strDm, strTm };
            foreach (string userCode in userCodes)
            {
                // パスの切り替え
                string targetNodePath = string.Format(strApplicationStatusPatchVersionXPath, userCode);
                string targetParentNodePath = string.Format(strApplicationStatusXPath, userCode);

                if (AppendNode(targetNodePath, targetParentNodePath, ref odProfile, odDefault) == Return.retError)
                {
                    return Return.retError;
                }
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// Both paths use strDm, the device name and element id "301". The click lock node is
        /// copied from the default under that device element.
        /// </summary>
        private Return AppendClickLockNode(ref OdProfileData odProfile, OdDefaultData odDefault, string device)
        {
            string referParentNodePath = string.Format(strDvDeviceElementXPath, strDm, device, "301");
            // パスの切り替え
            string targetNodePath = string.Format(DeviceClickLockXPath, strDm, device, "301");

            return AppendNode(targetNodePath, referParentNodePath, ref odProfile, odDefault);
        }
        #endregion

        #region バージョンアップ先:Ver6.2.2.0

        protected Return UpdateConfigFile_6_2_2_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
            {
                return Return.retError;
            }

            bool isSuccess = true;

            // プロファイルのバージョンアップ処理
            if (UpdateConfigFile_6_2_0_0forClickLock(ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }

            if (AppendNodeForDevice(DS5500, ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }

            if (UpdateConfigFile_6_2_2_0forFieldReplacement(ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }

            if (UpdateConfigFile_6_2_0_0forKeyboardSettings(ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }

            if (UpdateConfigFile_6_2_0_0forVREditorSleepSetting(ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }
            //DC-003 SourceConsistency START
            if (UpdateConfigFile_6_2_0_0forDragonUserCommand(ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }
            //DC-003 SourceConsistency END

            // フォーマットコンバート：2012年度案件
            if (UpdateConfigFile_6_2_2_0forDVDataLossPrevention(ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }

            if (isSuccess)
            {
                // バージョンアップが成功した場合に処理
                profileVersion = "6.3.0.0";
                SetProfileVersion(profileVersion, ref odProfile);
                return Return.retSuccess;
            }
            else
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// Adds the field replacement node under the strDm VR text correction node.
        /// </summary>
        private Return UpdateConfigFile_6_2_2_0forFieldReplacement(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            string referParentNodePath = string.Format(strWfVRTextCorrectionXPath, strDm);
            string targetNodePath = string.Format(WfVRTextCorrectionFieldReplaceXPath, strDm);

            return AppendNode(targetNodePath, referParentNodePath, ref odProfile, odDefault);
        }


        private Return UpdateConfigFile_6_2_2_0forDVDataLossPrevention(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // Every device is tried even after a failure; any failure makes the result retError.
            string[] devices = { DS7000, DS3500, DS5500 };
            Return ret = Return.retSuccess;
            foreach (string device in devices)
            {
                if (AppendDataLossPreventionNode(ref odProfile, odDefault, device) != Return.retSuccess)
                {
                    ret = Return.retError;
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses element id "106" for the device. The data loss prevention node is copied from the
        /// default.
        /// </summary>
        private Return AppendDataLossPreventionNode(ref OdProfileData odProfile, OdDefaultData odDefault, string device)
        {
            string referParentNodePath = string.Format(strDvDeviceElementXPath, strDm, device, "106");
            string targetNodePath = string.Format(DataLossPreventionXPath, strDm, device, "106");

            return AppendNode(targetNodePath, referParentNodePath, ref odProfile, odDefault);
        }

        #endregion

        #region バージョンアップ先:Ver6.3.0.0

        protected Return UpdateConfigFile_6_3_0_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
            {
                return Return.retError;
            }

            bool isSuccess = true;

            // プロファイルのバージョンアップ処理
            if (UpdateConfigFile_6_3_0_0forLanguage(ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }

            if (UpdateConfigFile_6_3_0_0forApplicationStatus(ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }

            if (UpdateConfigFile_6_3_0_0forAddToRecognitionQueue2(ref odProfile, odDefault) != Return.retSuccess)
            {
                isSuccess = false;
            }

            if (isSuccess)
            {
                // バージョンアップが成功した場合に処理
                profileVersion = "6.4.0.0";
                SetProfileVersion(profileVersion, ref odProfile);
                return Return.retSuccess;
            }
            else
            {
                return Return.retError;
            }
        }


        private Return UpdateConfigFile_6_3_0_0forLanguage(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // ⅰ）ユーザプロファイルから以下項目を取得する。
            //       Profile/IdAuthorIdentifier/IdSelect/@uiType

            // ii）i)の取得情報から、以下条件を満たしているかを確認する。
            //     1．@uiTypeが"2"
                
            // iii)条件を満たす場合は以下処理を実施する。
            //     1．ユーザプロファイルの下記項目を初期化
            //        Profile/Dictation/UserSetting/GeneralSetting/UserSms/Group
            //        Profile/Dictation/UserSetting/GeneralSetting/UserSms/User
            //        Profile/Typist/UserSetting/GeneralSetting/UserSms/Group
            //        Profile/Typist/UserSetting/GeneralSetting/UserSms/User
            //     2．ユーザプロファイルの以下項目の値に"WLD"を設定する。
            //        Profile/Dictation/UserSetting/GeneralSetting/UserSms/Language
            //        Profile/Typist/UserSetting/GeneralSetting/UserSms/Language            
            XmlNode targetNode = odProfile.getXmlNode(strIdAuthorIdentifierXPath);
            // Without the author identifier node the condition cannot be evaluated, so the step
            // logs and fails.
            if (targetNode == null)
            {
                iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forLanguage", "xNodeがnullです。");
                return Return.retError;
            }
            // CfgIdAuthorIdentifier receives the node as its own document built from OuterXml,
            // together with the whole profile document.
            XmlDocument identifileNodeFile = new XmlDocument();
            identifileNodeFile.LoadXml(targetNode.OuterXml);
            CfgIdAuthorIdentifier identifieInfo = new CfgIdAuthorIdentifier(identifileNodeFile, odProfile.XML);
            // Any uiType other than DPO ends the step with success and no edits.
            if (identifieInfo.uiType != (UInt32)AUTHOR_IDENTIFIER_UI_TYPE.DPO)
            {
                return Return.retSuccess;
            }

            //Dictation Group
            string xPath = string.Format(strUsGeneralLanguageSelectionGroupXPath, strDm); // /Profile/Dictation/UserSetting/GeneralSetting/UserSms/Group
            // Group and User are cleared one at a time. The first setValue failure logs and
            // returns, leaving earlier clears in place and Language unset.
            bool _ret = odProfile.setValue(xPath, "");
            if (_ret == false)
            {
                iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forLanguage", "setValue(Author Group Lock)がエラーを返しました。");
                return Return.retError;
            }
            
            // Dictation User
            xPath = string.Format(strUsGeneralLanguageSelectionUserXPath, strDm); // /Profile/Dictation/UserSetting/GeneralSetting/UserSms/User
            _ret = odProfile.setValue(xPath, "");
            if (_ret == false)
            {
                iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forLanguage", "setValue(Author User Lock)がエラーを返しました。");
                return Return.retError;
            }

            // Typist Group
            xPath = string.Format(strUsGeneralLanguageSelectionGroupXPath, strTm); // Typist /Profile/Typist/UserSetting/GeneralSetting/UserSms/Group
            _ret = odProfile.setValue(xPath, "");
            if (_ret == false)
            {
                iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forLanguage", "setValue(Typist Group Lock)がエラーを返しました。");
                return Return.retError;
            }
            
            // Typist User
            xPath = string.Format(strUsGeneralLanguageSelectionUserXPath, strTm); // Typist /Profile/Typist/UserSetting/GeneralSetting/UserSms/User
            _ret = odProfile.setValue(xPath, "");
            if (_ret == false)
            {
                iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forLanguage", "setValue(Typist User Lock)がエラーを返しました。");
                return Return.retError;
            }

            // 項目:Language
            return SetLanguageWLD(ref odProfile);
        }

        public Return SetLanguageWLD(ref OdProfileData odProfile)
        {
            // 項目:Language
            string xPath = string.Format(strUsGeneralLanguageSelectionLanguageXPath, strDm);
            bool _ret =  odProfile.setValue(xPath, strUsGeneralLanguageSelectionWLD);
            if (_ret == false)
            {
                iDssLog_.Error(cstrClassNameIOptionManager, "SetLanguageWLD", "setValue(Author)がエラーを返しました。");
                return Return.retError;
            }
            xPath = string.Format(strUsGeneralLanguageSelectionLanguageXPath, strTm);
            _ret = odProfile.setValue(xPath, strUsGeneralLanguageSelectionWLD);
            if (_ret == false)
            {
                iDssLog_.Error(cstrClassNameIOptionManager, "SetLanguageWLD", "setValue(Typist)がエラーを返しました。");
                return Return.retError;
            }
            return Return.retSuccess;
        }

        

        #endregion

    }
}
