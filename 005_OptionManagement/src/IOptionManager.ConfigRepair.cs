using System;
using System.Collections;
using System.Collections.Generic;

using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Reflection;
using System.Globalization;

namespace OptionManagement
{
    public partial class IOptionManager
    {
        /// <summary>
        /// Handles the DM module path first and then the TM path. For each, it adds the
        /// startup-wizard node under the application-status parent when the profile lacks it,
        /// importing the node from the template. It then sets the node's text from the
        /// startup-options attributes in odAppliData. A module that already has the node is
        /// skipped. A missing parent or template node returns retError at once, so TM is not
        /// processed if DM fails, and a node already appended for DM stays in the profile.
        /// </summary>
        private Return UpdateConfigFile_6_3_0_0forApplicationStatus(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // The module segment is placed into the {0} slot of each XPath format, so one body
            // serves both the DM and TM subtrees.
            string[] arrXpathDmTm = { strDm, strTm };

            foreach (string strXpathDmTm in arrXpathDmTm)
            {
                try
                {
                    // The wizard path and its parent path come from the same segment, so the
                    // appended child lands under the matching module's status node.
                    string strXpathStartUpWizard = string.Format(strApplicationStatusStartupWizardXPath, strXpathDmTm);
                    string strXpathParent = string.Format(strApplicationStatusXPath, strXpathDmTm);

                    XmlNode oXmlNode;
                    // This existence check makes the method idempotent: a second run finds the
                    // node and adds nothing.
                    oXmlNode = odProfile.getXmlNode(strXpathStartUpWizard);
                    if (oXmlNode != null)
                    {
                        continue;
                    }

                    XmlNode oXmlNodeParentFrofile;
                    // The parent must already exist in the profile, because the method only
                    // appends a child and never builds intermediate elements.
                    oXmlNodeParentFrofile = odProfile.getXmlNode(strXpathParent);
                    if (oXmlNodeParentFrofile == null)
                    {
                        iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forApplicationStatus",
                            String.Format("parentNode is null. path={0}", strXpathParent));
                        return Return.retError;
                    }

                    // The template document supplies the node's structure and its default text. If
                    // the template lacks it, the method cannot build the node and reports an
                    // error.
                    oXmlNode = odDefault.getXmlNode(strXpathStartUpWizard);
                    if (oXmlNode == null)
                    {
                        iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forApplicationStatus",
                            String.Format("targetNode is null. path={0}", strXpathStartUpWizard));
                        return Return.retError;
                    }

                    // 既存のノードを追加する
                    XmlNode oXmlNodeAppend = odProfile.XML.ImportNode(oXmlNode, true);
                    // ImportNode deep-copies the template node into the profile document so that
                    // AppendChild will accept it. Appending the template node directly would throw
                    // because it belongs to another document.
                    if (oXmlNodeAppend == null)
                    {
                        iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forApplicationStatus",
                            String.Format("appendNode is null. path={0}", strXpathStartUpWizard));
                        return Return.retError;
                    }

                    // When no preference data is loaded, the imported node keeps the template's
                    // text unchanged.
                    if (odAppliData != null)
                    {
                        try
                        {
                            StringBuilder sbXpath = new StringBuilder();
                            // The numeric module type fills the startup-options XPath. It is
                            // typeDM when the segment equals strDm and typeTM otherwise.
                            sbXpath.AppendFormat(strUsrOtherSettingsStartUpOptionsXPath,
                                (strXpathDmTm == strDm)
                                ? (uint)ModuleType.typeDM : (uint)ModuleType.typeTM);

                            // The outcome is decided by the node's presence and two of its
                            // attributes. No node gives "1". already_started="0" gives "1".
                            // after_upgrad="1" gives "1". Only a node with already_started not "0"
                            // and after_upgrad not "1", such as "1" and "0", gives "0".
                            XmlNode xOtherSettingsSartUpOptions = odAppliData.getXmlNode(sbXpath.ToString());
                            if (xOtherSettingsSartUpOptions == null)
                            {
                                // オーサ、スタンダード（フットスイッチ以外）時にアプリケーション起動画面の
                                // 下記項目を読み出した場合、ノードは存在しない。
                                // ⇒ 起動したとする。
                                oXmlNodeAppend.InnerText = "1";
                            }
                            else if (xOtherSettingsSartUpOptions.Attributes
                                            ["already_started"].Value == "0"
                                        || xOtherSettingsSartUpOptions.Attributes
                                            ["after_upgrad"].Value == "1")
                            {
                                // 起動フラグ：起動していない場合、起動したとする。
                                // ライトアップグレード後に本ファンクションが初めて使用されたとき、起動したとする。
                                // 以外は、起動しなかったとする。
                                oXmlNodeAppend.InnerText = "1";
                            }
                            else
                            {
                                // An existing node whose attributes show the screen has already
                                // been started, and that is not the first use after an upgrade, is
                                // recorded as not started.
                                oXmlNodeAppend.InnerText = "0";
                            }
                        }
                        catch (Exception)
                        {
                            // error to default value
                        }
                    }

                    // The append happens even when the inner catch swallowed an exception. A
                    // missing already_started or after_upgrad attribute makes the indexer return
                    // null and .Value throw, and the node then keeps the template text.
                    oXmlNodeParentFrofile.AppendChild(oXmlNodeAppend);
                }
                catch (Exception)
                {
                    // This catch covers unexpected exceptions in a module's body. Unlike the
                    // checked failures above, it returns the error without logging.
                    return Return.retError;
                }
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// For each module, inserts the second recognition-queue element under the
        /// background-queuing node when it is missing. The old start-recognition element is
        /// detached and then re-appended after the new one, so both end up last under the parent,
        /// in that order. For TM the new element copies the text of the existing add-to-queue
        /// element; for DM it keeps the template's text. The first failure returns retError, and DM
        /// changes already made are kept.
        /// </summary>
        private Return UpdateConfigFile_6_3_0_0forAddToRecognitionQueue2(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            string[] arrXpathDmTm = { strDm, strTm };

            foreach (string strXpathDmTm in arrXpathDmTm)
            {
                try
                {
                    string strXpathQueuing = string.Format(strWfVRBGQueuingXPath, strXpathDmTm);
                    // The element suffixes are appended to the queuing path, so the new, source
                    // and old elements are all looked up relative to that one parent.
                    string strXpathRecognitionQueue2 = strXpathQueuing + strWfVRBGAddToQ2XPath;

                    XmlNode oXmlNode;
                    // If the second queue element is already present, the module is left
                    // untouched, including the position of the old element.
                    oXmlNode = odProfile.getXmlNode(strXpathRecognitionQueue2);
                    if (oXmlNode != null)
                    {
                        continue;
                    }

                    XmlNode oXmlNodeParentFrofile;
                    oXmlNodeParentFrofile = odProfile.getXmlNode(strXpathQueuing);
                    if (oXmlNodeParentFrofile == null)
                    {
                        iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forAddToRecognitionQueue2",
                            String.Format("parentNode is null. path={0}", strXpathQueuing));
                        return Return.retError;
                    }
                    oXmlNode = odDefault.getXmlNode(strXpathRecognitionQueue2);
                    if (oXmlNode == null)
                    {
                        iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forAddToRecognitionQueue2",
                            String.Format("targetNode is null. path={0}", strXpathRecognitionQueue2));
                        return Return.retError;
                    }

                    // 追加する
                    XmlNode oXmlNodeAppend = odProfile.XML.ImportNode(oXmlNode, true);
                    if (oXmlNodeAppend == null)
                    {
                        iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forAddToRecognitionQueue2",
                            String.Format("appendNode is null. path={0}", strXpathRecognitionQueue2));
                        return Return.retError;
                    }
                    // Only TM carries over the user's existing add-to-queue value. Example: an
                    // existing add-to-queue text of "1" gives the new TM node the text "1", while
                    // DM keeps the template's text.
                    if (strXpathDmTm == strTm)
                    {
                        // TM
                        string strXpathQ = strXpathQueuing + strWfVRBGAddToQXPath;
                        XmlNode oXmlNodeQ = odProfile.getXmlNode(strXpathQ);
                        if (oXmlNodeQ == null)
                        {
                            iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forAddToRecognitionQueue2",
                                String.Format("appendNode is null. path={0}", strXpathQ));
                            return Return.retError;
                        }
                        oXmlNodeAppend.InnerText = oXmlNodeQ.InnerText;
                    }

                    // 旧ノード削除
                    string strXpathRecogQ = strXpathQueuing + strWfVRBGStartRecogQXPath;
                    // This lookup queries the profile document directly instead of using
                    // getXmlNode. RemoveChild succeeds only if the node found is a direct child of
                    // the queuing parent; otherwise it throws, and the catch below turns that into
                    // retError.
                    XmlNode xDelNode = odProfile.XML.SelectSingleNode(strXpathRecogQ);
                    if (xDelNode == null)
                    {
                        iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forAddToRecognitionQueue2",
                            String.Format("xDelNode is null. path={0}", strXpathRecogQ));
                        return Return.retError;
                    }
                    // The old node is detached before both appends, so re-appending it afterwards
                    // places it after the new element. Because the removal happens first, a
                    // failure here leaves the parent unchanged for this module.
                    XmlNode xDeletedNode = oXmlNodeParentFrofile.RemoveChild(xDelNode);
                    if (xDeletedNode == null)
                    {
                        iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forAddToRecognitionQueue2",
                            String.Format("xDeletedNode is null. path={0}", strXpathRecogQ));
                        return Return.retError;
                    }

                    // 追加した新ノードを設定
                    oXmlNodeParentFrofile.AppendChild(oXmlNodeAppend);

                    // 旧ノードを設定
                    oXmlNodeParentFrofile.AppendChild(xDeletedNode);
                }
                catch (Exception ex)
                {
                    // The exception object is passed to the log, so this is the only failure path
                    // in the method that records a stack trace.
                    iDssLog_.Error(cstrClassNameIOptionManager, "UpdateConfigFile_6_3_0_0forAddToRecognitionQueue2",
                            "Exception!!", ex);
                    return Return.retError;
                }
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// プロファイルを更新する
        /// </summary>
        /// <param name="profileVersion">[in,out]変更前後のプロファイルのバージョンを取得／変更する。</param>
        /// <param name="odProfile">[in,out]Profileファイル</param>
        /// <returns>[OUT]Return</returns>
        protected Return UpdateConfigFile_6_4_0_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // The current method is captured once and passed to Assert, so a conversion failure is
            // reported against this method.
            MethodBase oCrrentMethod = MethodBase.GetCurrentMethod();

            // 2942. ループ生成対象ノードXPATH候補
            List<string> listDmTm = new List<string>() { strDm, strTm };
            // 2942. 更新対象ノードXPATH候補
            List<string> listGenerate = new List<String>() {
                "/Profile/{0}/UserSetting/PlaybackControl/AutoBackspace/Second",
                "/Profile/{0}/UserSetting/PlaybackControl/WindingSpeed/Level1/@rate",
                "/Profile/{0}/UserSetting/PlaybackControl/WindingSpeed/Level2/@rate",
                "/Profile/{0}/UserSetting/PlaybackControl/WindingSpeed/Level3/@rate",
                "/Profile/{0}/UserSetting/PlaybackControl/WindingSpeed/Level4/@rate",
            };

            // 2942. DM/TM分ループ
            foreach (string strDmTm in listDmTm)
            {
                // Two modules times five paths gives ten lookups. A path missing from the profile
                // is skipped silently and does not affect the result.
                foreach (string strXpath in listGenerate)
                {
                    // Example: the first entry with the DM segment becomes the
                    // AutoBackspace/Second path under the DM subtree.
                    string strTargetXPath = string.Format(strXpath, strDmTm);
                    // 2942. 生成対象の存在チェック。ここ失敗しても後続処理は成功できるという前提
                    XmlNode oTargetNode = odProfile.getXmlNode(strTargetXPath);
                    // The @rate entries select attribute nodes. InnerText on an XmlAttribute reads
                    // and writes its value, so one statement normalizes both element text and
                    // attribute values.
                    if (oTargetNode != null)
                    {
                        double dCheckValue = 0;
                        // TryParse uses the current culture and leaves 0 on failure, and the
                        // result is written back with the invariant culture. Under a comma-decimal
                        // culture, "1,5" becomes "1.5"; unparsable text such as "abc" becomes "0".
                        double.TryParse(oTargetNode.InnerText, out dCheckValue);
                        oTargetNode.InnerText =
                            dCheckValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }

            {
                // start 2929. マジックテープ関連
                // ClickLock.Sensitivityをconvert
                XmlNodeList oTargetNodes = odProfile.getXmlNodes(
                    "/Profile/AuthorInformation/Device/DeviceList/Device/ElementList/Element[@type=\"301\"]/ClickLock/Sensitivity");
                // Selects the ClickLock Sensitivity of every author device element whose type
                // attribute is "301". Decimal is used instead of double, so the text keeps the
                // digits it had.
                foreach (XmlNode item in oTargetNodes)
                {
                    decimal out_value = 0;
                    // A failed parse is reported through Assert, but if Assert returns, the loop
                    // continues and writes out_value, which is 0, so the bad text becomes "0".
                    if (!decimal.TryParse(item.InnerText, out out_value))
                    {
                        Assert(oCrrentMethod, "Faild Convert:" + item.BaseURI);
                    }
                    // end 2929. マジックテープ関連

                    item.InnerText = out_value
                        .ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            

                // The version is advanced whatever the lookups found. The method has no try block,
                // so an exception from the profile accessors propagates to the caller instead of
                // becoming retError.
                profileVersion = "6.4.0.1";
                SetProfileVersion(profileVersion, ref odProfile);

                return Return.retSuccess;
            }
        }

        /// <summary>
        /// 存在するはずのAttributeが削除されていた時にデフォルトで復帰させる
        /// </summary>
        /// <param name="profileXml"></param>
        /// <param name="xPath"></param>
        private void RepairAttribute(ref XmlData profileXml, string xPath, string attributeName, string attributeValue)
        {
            // Applies the attribute value to every node the XPath matches. An existing attribute
            // is overwritten, and a missing one is created.
            XmlNodeList nodeList = profileXml.getXmlNodes(xPath);
            // No match is not an error: the method returns without touching the document.
            if (nodeList == null || nodeList.Count == 0)
            {
                return;
            }
            foreach (XmlNode node in nodeList)
            {
                RepairAttribute(ref profileXml, node, attributeName, attributeValue);
            }
        }

        /// <summary>
        /// Attribute names are compared with ordinal, case-sensitive Equals on the qualified Name.
        /// Only the first attribute with that name is updated.
        /// </summary>
        private void RepairAttribute(ref XmlData profileXml, XmlNode node, string attributeName, string attributeValue)
        {
            bool exist = false;
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name.Equals(attributeName))
                {
                    attribute.Value = attributeValue;
                    exist = true;
                    break;
                }
            }
            if (!exist)
            {
                // The attribute is created by profileXml's document, and Append accepts it only
                // when node belongs to that same document.
                XmlAttribute newAttribute = profileXml.XML.CreateAttribute(attributeName);
                newAttribute.Value = attributeValue;
                node.Attributes.Append(newAttribute);
            }
        }

        /// <summary>
        /// Returns true as soon as one matching node lacks the attribute. When the XPath matches
        /// nothing it returns false, so "no nodes" counts as "nothing missing".
        /// </summary>
        private bool isNotExistAttribute(XmlData profileXml, string xPath, string attributeName)
        {
            XmlNodeList nodeList = profileXml.getXmlNodes(xPath);
            if (nodeList == null || nodeList.Count == 0)
            {
                return false;
            }
            foreach (XmlNode node in nodeList)
            {
                if (isNotExistAttribute(profileXml, node, attributeName))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// node must be an element, because Attributes is null for other node types and the foreach
        /// would throw. The match rule is the same case-sensitive Name comparison used by
        /// RepairAttribute.
        /// </summary>
        private bool isNotExistAttribute(XmlData profileXml, XmlNode node, string attributeName)
        {
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name.Equals(attributeName))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// プロファイルXMLを修正する
        /// </summary>
        /// <param name="odProfile">[in,out]プロファイル</param>
        /// <param name="odDefault">テンプレートプロファイル</param>
        /// <returns>処理結果</returns>
        protected Return RepairConfigFile(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // A null document fails the whole repair before any step runs.
            if (odProfile == null || odDefault == null)
            {
                return Return.retError;
            }

            Return eRetInt = Return.retSuccess;
            Return eRet = Return.retSuccess;

            // The steps run in ascending version order, and each works on the document as changed
            // by the steps before it.
            eRetInt = RepairConfigFile_6_0_0_0(ref odProfile, odDefault);
            if (eRet == Return.retSuccess)
            {
                eRet = eRetInt;
            }
            eRetInt = RepairConfigFile_6_0_0_1(ref odProfile, odDefault);
            if (eRet == Return.retSuccess)
            {
                eRet = eRetInt;
            }
            eRetInt = RepairConfigFile_6_0_0_2(ref odProfile, odDefault);
            if (eRet == Return.retSuccess)
            {
                eRet = eRetInt;
            }
            eRetInt = RepairConfigFile_6_1_0_0(ref odProfile, odDefault);
            if (eRet == Return.retSuccess)
            {
                eRet = eRetInt;
            }
            eRetInt = RepairConfigFile_6_2_0_0(ref odProfile, odDefault);
            if (eRet == Return.retSuccess)
            {
                eRet = eRetInt;
            }
            eRetInt = RepairConfigFile_6_2_2_0(ref odProfile, odDefault);
            if (eRet == Return.retSuccess)
            {
                eRet = eRetInt;
            }
            eRetInt = RepairConfigFile_6_3_0_0(ref odProfile, odDefault);
            if (eRet == Return.retSuccess)
            {
                eRet = eRetInt;
            }

            // The result is success only when all seven steps succeeded.
            return eRet;
        }

        /// <summary>
        /// プロファイルXMLを修正する(Ver6.0.0.0)
        /// </summary>
        /// <param name="odProfile">[in,out]プロファイル</param>
        /// <param name="odDefault">テンプレートプロファイル</param>
        /// <returns>処理結果</returns>
        protected Return RepairConfigFile_6_0_0_0(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // Each version step repeats the null guard so it can also be called on its own.
            if (odProfile == null || odDefault == null)
            {
                return Return.retError;
            }

            // bIsSuccess records any failure without stopping, so the remaining helpers of the
            // step still run.
            bool bIsSuccess = true;
            if (UpdateConfigFile_6_0_0_0forDirectRecording(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }

            if (bIsSuccess)
            {
                return Return.retSuccess;
            }
            else
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// プロファイルXMLを修正する(Ver6.0.0.1)
        /// </summary>
        /// <param name="odProfile">[in,out]プロファイル</param>
        /// <param name="odDefault">テンプレートプロファイル</param>
        /// <returns>処理結果</returns>
        protected Return RepairConfigFile_6_0_0_1(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
            {
                return Return.retError;
            }

            bool bIsSuccess = true;
            if (UpdateConfigFile_6_0_0_1forOptionItemLabels(ref odProfile, odDefault)!= Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_0_0_1forVRGeneral(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }

            if (bIsSuccess)
            {
                return Return.retSuccess;
            }
            else
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// プロファイルXMLを修正する(Ver6.0.0.2)
        /// </summary>
        /// <param name="odProfile">[in,out]プロファイル</param>
        /// <param name="odDefault">テンプレートプロファイル</param>
        /// <returns>処理結果</returns>
        protected Return RepairConfigFile_6_0_0_2(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
            {
                return Return.retError;
            }

            bool bIsSuccess = true;
            if (UpdateConfigFile_6_0_0_2forMnViewableOptions(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_0_0_2forSearchHotkey(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_0_0_2forTranscriptionCompleted(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_0_0_2forWFNotificationDisplayItems(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_0_0_2forWFDNSAuthor(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }

            if (bIsSuccess)
            {
                return Return.retSuccess;
            }
            else
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// プロファイルXMLを修正する(Ver6.1.0.0)
        /// </summary>
        /// <param name="odProfile">[in,out]プロファイル</param>
        /// <param name="odDefault">テンプレートプロファイル</param>
        /// <returns>処理結果</returns>
        protected Return RepairConfigFile_6_1_0_0(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
            {
                return Return.retError;
            }

            bool bIsSuccess = true;

            UpdateConfigFile_6_1_0_0forDvTransferAttribute(ref odProfile);
            if (UpdateConfigFile_6_1_0_0forDvPedalCustomize(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_1_0_0forKeyboardSettings(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_1_0_0forAdaptationDataFolder(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_1_0_0forForwardedFolder(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_1_0_0forAdaptationRuleList(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_1_0_0forDVFunctionButtonList(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_1_0_0forDVFolderVoiceRecognition(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_1_0_0forWfRenameFormatList(ref odProfile) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (bIsSuccess)
            {
                return Return.retSuccess;
            }
            else
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// プロファイルXMLを修正する(Ver6.2.0.0)
        /// </summary>
        /// <param name="odProfile">[in,out]プロファイル</param>
        /// <param name="odDefault">テンプレートプロファイル</param>
        /// <returns>処理結果</returns>
        protected Return RepairConfigFile_6_2_0_0(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
            {
                return Return.retError;
            }

            bool bIsSuccess = true;
            if (UpdateConfigFile_6_2_0_0forClickLock(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            // Adds the DS5500 device under the DM device list when it is missing. The call
            // succeeds without change if the device is already there.
            if (AppendNodeForDevice(DS5500,
                ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_2_0_0forSCP_Patch(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }

            if (bIsSuccess)
            {
                return Return.retSuccess;
            }
            else
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// プロファイルXMLを修正する(Ver6.2.2.0)
        /// </summary>
        /// <param name="odProfile">[in,out]プロファイル</param>
        /// <param name="odDefault">テンプレートプロファイル</param>
        /// <returns>処理結果</returns>
        protected Return RepairConfigFile_6_2_2_0(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
            {
                return Return.retError;
            }

            bool bIsSuccess = true;
            if (UpdateConfigFile_6_2_2_0forFieldReplacement(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_2_0_0forKeyboardSettings(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_2_0_0forVREditorSleepSetting(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_2_0_0forDragonUserCommand(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_2_2_0forDVDataLossPrevention(ref odProfile, odDefault)
                != Return.retSuccess)
            {
                bIsSuccess = false;
            }

            if (bIsSuccess)
            {
                return Return.retSuccess;
            }
            else
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// プロファイルXMLを修正する(Ver6.3.0.0)
        /// </summary>
        /// <param name="odProfile">[in,out]プロファイル</param>
        /// <param name="odDefault">テンプレートプロファイル</param>
        /// <returns>処理結果</returns>
        protected Return RepairConfigFile_6_3_0_0(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
            {
                return Return.retError;
            }

            bool bIsSuccess = true;
            if (UpdateConfigFile_6_3_0_0forApplicationStatus(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }
            if (UpdateConfigFile_6_3_0_0forAddToRecognitionQueue2(ref odProfile, odDefault) != Return.retSuccess)
            {
                bIsSuccess = false;
            }

            if (bIsSuccess)
            {
                return Return.retSuccess;
            }
            else
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// デバイスに対応するデバイスリスト配下のすべてのノードを追加する
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="odProfile">プロファイル情報</param>
        /// <param name="odDefault">テンプレートプロファイル</param>
        /// <returns>Return</returns>
        private Return AppendNodeForDevice(string deviceName, ref OdProfileData odProfile,
            OdDefaultData odDefault)
        {
            // The DM variant fills the strDvDeviceXPath format with the strDm segment.
            return AppendNodeForDevice(deviceName, ref odProfile, odDefault, strDm);
        }
        private Return AppendNodeForFootSwitch(string deviceName, ref OdProfileData odProfile,
            OdDefaultData odDefault)
        {
            // The foot-switch variant runs the same logic against the TM subtree.
            return AppendNodeForDevice(deviceName, ref odProfile, odDefault, strTm);
        }
        /// <summary>
        /// Adds the named device from the template to the profile's device list for the given
        /// module. The method returns retSuccess without change when the device is already present.
        /// Any missing parent or failed import, or any exception, gives retError, and the profile
        /// is changed only if the final append succeeds.
        /// </summary>
        private Return AppendNodeForDevice(string deviceName, ref OdProfileData odProfile,
            OdDefaultData odDefault, string dmOrTm)
        {
            try
            {
                string strXpath = string.Format(strDvDeviceXPath, dmOrTm, deviceName);
                XmlNode oXmlNode = odProfile.getXmlNode(strXpath);
                // 存在する場合は、追加しない
                if (oXmlNode != null)
                {
                    // An existing device is left as it is, so repeated calls do not duplicate it
                    // or reset its settings.
                    return Return.retSuccess;
                }

                // 装着されているデバイス配下に追加する
                XmlNode oXmlNodeProfile = odProfile.getXmlNode(
                    string.Format(strDvDeviceListListXPath, dmOrTm));
                // The device list container must already exist, because only the device element is
                // imported.
                if (oXmlNodeProfile == null)
                {
                    return Return.retError;
                }

                // 既存のDevice情報からノードをコピーする
                XmlNode oXmlNodeFixedDevice = odProfile.XML.ImportNode(
                    odDefault.getXmlNode(strXpath), true);
                // The template lookup sits inside the ImportNode call. A null result is caught by
                // this check, and any exception from the lookup or import goes to the catch.
                if (oXmlNodeFixedDevice == null)
                {
                    return Return.retError;
                }

                // 既存のノードを追加する
                XmlNode oXmlNodeReturn = oXmlNodeProfile.AppendChild(oXmlNodeFixedDevice);
                // AppendChild returns the node it added, so this null check is the last chance to
                // report a failed append.
                if (oXmlNodeReturn == null)
                {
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
        /// 指定したデバイス配下をコピーする
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="odProfile">プロファイル情報</param>
        /// <param name="odDefault">テンプレートプロファイル</param>
        /// <returns>Return</returns>
        private Return ReplaceNodeForDevice(string deviceName, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // Works only on the DM subtree. The opposite of AppendNodeForDevice, it requires the
            // device to exist already and then swaps it for the template copy, discarding the
            // user's device settings.
            try
            {
                string strXpath = string.Format(strDvDeviceXPath, strDm, deviceName);
                XmlNode oXmlNode = odProfile.getXmlNode(strXpath);
                // 存在しない場合は終了する
                if (oXmlNode == null)
                {
                    // A device missing from the profile is reported as an error, not added.
                    return Return.retError;
                }

                // 装着されているデバイスリストを取得する
                XmlNode oXmlNodeProfile = odProfile.getXmlNode(string.Format(strDvDeviceListListXPath, strDm));
                // ReplaceChild needs the found device to be a direct child of this list node;
                // otherwise it throws, and the catch returns retError.
                if (oXmlNodeProfile == null)
                {
                    return Return.retError;
                }

                // 既存のDevice情報からノードをコピーする
                XmlNode oXmlNodeFixedDevice = odProfile.XML.ImportNode(odDefault.getXmlNode(strXpath), true);
                // The replacement is imported from the template at the same XPath, so the template
                // must also contain the device.
                if (oXmlNodeFixedDevice == null)
                {
                    return Return.retError;
                }

                // 既存のノードを置き換える
                oXmlNodeProfile.ReplaceChild(oXmlNodeFixedDevice, oXmlNode);
            }
            catch (Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// デバイスに対応するデバイスリスト配下のすべてのノードを削除する
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="odProfile">プロファイル情報</param>
        /// <returns>Return</returns>
        private Return RemoveNodeForDevice(string deviceName, ref OdProfileData odProfile)
        {
            // DM wrapper for removal.
            return RemoveNodeForDevice(deviceName, ref odProfile, strDm);
        }
        private Return RemoveNodeForFootSwitch(string deviceName, ref OdProfileData odProfile)
        {
            // Foot-switch (TM) wrapper for removal.
            return RemoveNodeForDevice(deviceName, ref odProfile, strTm);
        }
        /// <summary>
        /// Removes the named device from the module's device list. Unlike the append helper, a
        /// device that is already absent returns retError rather than success.
        /// </summary>
        private Return RemoveNodeForDevice(string deviceName, ref OdProfileData odProfile, string dmOrTm)
        {
            try
            {
                string strXpath = string.Format(strDvDeviceXPath, dmOrTm, deviceName);
                XmlNode oXmlNode = odProfile.getXmlNode(strXpath);
                // 存在しない場合は終了する
                if (oXmlNode == null)
                {
                    // A missing device ends the removal with an error and no change.
                    return Return.retError;
                }

                // 装着されているデバイスリストを取得する
                XmlNode oXmlNodeProfile = odProfile.getXmlNode(string.Format(strDvDeviceListListXPath, dmOrTm));
                // RemoveChild throws if the device is not a direct child of this list node, and
                // the catch converts that into retError.
                if (oXmlNodeProfile == null)
                {
                    return Return.retError;
                }

                // 既存のノードを削除する
                oXmlNodeProfile.RemoveChild(oXmlNode);
            }
            catch (Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// ユーザプリファレンスファイルを更新する(Ver0)
        /// </summary>
        /// <param name="profileVersion">[in,out]変更後のバージョンを格納する</param>
        /// <returns></returns>
        protected Return UpdatePreferenceFile_0(ref string profileVersion)
        {
            // Both the current and the default preference documents are required. Without either
            // one, the version is not advanced.
            if (odDefaultAppliData == null ||
                 odAppliData == null)
            {
                return Return.retError;
            }

            try
            {
                // ウィンドウ別のプレイバックコントロールバー位置を追加
                for (int nWindow = 0; nWindow < 2; nWindow++)
                {
                    // The loop runs nWindow 0 and 1, so the XPaths use window numbers 1 and 2.
                    int nWindowNo = nWindow + 1;

                    // 現在のバージョンに無くて、デフォルトにある場合は追加する
                    string strXpathPlayback = string.Format(strUsrPlaybackControlBarXPath, nWindowNo.ToString());
                    string strXpathElem = strXpathPlayback + strVREToolbarPositionXPath;
                    // A node is added only when it exists in the default document and is absent
                    // from the current one; an existing user value is never overwritten.
                    XmlNode oXmlNodeTarget = odDefaultAppliData.getXmlNode(strXpathElem);
                    if (oXmlNodeTarget != null)
                    {
                        if (odAppliData.getXmlNode(strXpathElem) == null)
                        {
                            // 現在存在せずデフォルトには存在するので追加する
                            XmlNode oXmlNode = odAppliData.getXmlNode(strXpathPlayback);
                            // If the playback control bar parent is missing in the current
                            // document, this window is skipped silently.
                            if (oXmlNode != null)
                            {
                                // 現在のXmlに該当する項目を追加してデフォルトをコピーする
                                XmlElement oAddElem = odAppliData.XML.CreateElement(oXmlNodeTarget.Name);
                                // The element is rebuilt in odAppliData's own document: its name
                                // and each attribute are copied from the default, so no ImportNode
                                // call is needed.
                                for (int nAttr = 0; nAttr < oXmlNodeTarget.Attributes.Count; nAttr++)
                                {
                                    oAddElem.SetAttribute(oXmlNodeTarget.Attributes[nAttr].Name, oXmlNodeTarget.Attributes[nAttr].Value);
                                }
                                // Assigning InnerXml re-parses the default's inner markup inside
                                // the target document, so child nodes are copied as well.
                                oAddElem.InnerXml = oXmlNodeTarget.InnerXml;

                                // 追加する
                                if (oXmlNode.AppendChild(oAddElem) == null)
                                {
                                    // 失敗したら終了する。
                                    return Return.retError;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Preferenceは初期値で起動できなくなってしまうので保守的にエラー扱いとしない
            }
            profileVersion = "1.0.3.0";
            SetPreferenceVersion(profileVersion);

            return Return.retSuccess;
        }

        /// <summary>
        /// ユーザプリファレンスファイルを更新する(Ver1.0.3.0)
        /// </summary>
        /// <param name="profileVersion">[in,out]変更後のバージョンを格納する</param>
        /// <returns></returns>
        protected Return UpdatePreferenceFile_1_0_3_0(ref string profileVersion)
        {
            // Same precondition as the other preference updates: without both documents nothing is
            // changed and the version stays.
            if (odDefaultAppliData == null ||
                 odAppliData == null)
            {
                return Return.retError;
            }

            try
            {
                // 項目数
                ArrayList parentNodeXPath = new ArrayList();
                // The three ArrayLists are parallel and indexed by nItem. Indices 0 to 2 pair the
                // e-mail To, Cc and Bcc containers with their old child names, and index 3 pairs
                // the FTP profile list with the old "profile" child.
                parentNodeXPath.Add(strUsrToMailAddressXPath);
                parentNodeXPath.Add(strUsrCcMailAddressXPath);
                parentNodeXPath.Add(strUsrBccMailAddressXPath);
                parentNodeXPath.Add(strUsrFTPProfileListXPath);

                // XPath
                ArrayList strUsrSendViaXPath = new ArrayList();
                // The e-mail base path is listed three times so that indices 0 to 2 line up with
                // To, Cc and Bcc. Index 3 uses the FTP base.
                strUsrSendViaXPath.Add(strUsrSendViaEmailXPath);
                strUsrSendViaXPath.Add(strUsrSendViaEmailXPath);
                strUsrSendViaXPath.Add(strUsrSendViaEmailXPath);
                strUsrSendViaXPath.Add(strUsrSendViaFTPXPath);

                // XPath
                ArrayList strUsrChildXPath = new ArrayList();
                strUsrChildXPath.Add(strUsrToXPath);
                strUsrChildXPath.Add(strUsrCcXPath);
                strUsrChildXPath.Add(strUsrBccXPath);
                strUsrChildXPath.Add("profile");


                // ウィンドウ数ループ
                for (int nWindow = 0; nWindow < 2; nWindow++)
                {
                    int nWindowNo = nWindow + 1;

                    // 項目数ループ
                    for (int nItem = 0; nItem < parentNodeXPath.Count; nItem++)
                    {
                        // 親XPath
                        string strXpath = string.Format((string)strUsrSendViaXPath[nItem], nWindowNo.ToString());
                        // 親XPathにタグをくっつける
                        string strXpathElem1 = strXpath + (string)parentNodeXPath[nItem];
                        // 参照
                        XmlNode oXmlNodeTarget1 = odDefaultAppliData.getXmlNode(strXpathElem1);
                        // 現在存在せず、デフォルトには存在
                        if (oXmlNodeTarget1 != null)
                        {
                            // The container is created only when the default has it and the
                            // current document lacks it, which keeps repeated runs from adding a
                            // second one.
                            if (odAppliData.getXmlNode(strXpathElem1) == null)
                            {
                                // 親
                                XmlNode oXmlNodeTo = odAppliData.getXmlNode(strXpath);
                                // The send-via parent must already exist in the current document;
                                // otherwise the item is skipped.
                                if (oXmlNodeTo != null)
                                {
                                    // 子
                                    string strXpathElem2 = strXpath + "/" + (string)strUsrChildXPath[nItem];
                                    // 参照
                                    XmlNode oXmlNodeTarget2 = odAppliData.getXmlNode(strXpathElem2);
                                    // The new container is placed directly after the first old
                                    // child found in the current document. If there is no old
                                    // child, nothing is inserted. Only the element name is taken
                                    // from the default; no attributes or content are copied.
                                    if (oXmlNodeTarget2 != null)
                                    {
                                        // 現在のXmlに該当する項目を追加する
                                        XmlElement oAddElem = odAppliData.XML.CreateElement(oXmlNodeTarget1.Name);

                                        // 親の下に格納するイメージ
                                        if (oXmlNodeTo.InsertAfter(oAddElem, oXmlNodeTarget2) == null)
                                        {
                                            // 失敗したら終了する。
                                            return Return.retError;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // To
                    string strXpathSendViaEmail = string.Format(strUsrSendViaEmailXPath, nWindowNo.ToString());
                    // After the containers exist, each old To, Cc or Bcc child is passed as the
                    // source, with its new container as the destination. All three calls share the
                    // same e-mail profile path. The return values are not checked.
                    string strSrcXPathTo = strXpathSendViaEmail + strUsrToXPath;
                    string strDstXPathTo = strXpathSendViaEmail + strUsrToMailAddressXPath;
                    string strDstXPathToProfile = string.Format(strUsrSendViaEmailProfieXPath,
                        nWindowNo.ToString());
                    ConvertPreferenceMailAddressInfo(strSrcXPathTo,
                        strDstXPathTo,
                        strDstXPathToProfile);

                    // Cc
                    strSrcXPathTo = strXpathSendViaEmail + strUsrCcXPath;
                    strDstXPathTo = strXpathSendViaEmail + strUsrCcMailAddressXPath;
                    ConvertPreferenceMailAddressInfo(strSrcXPathTo,
                        strDstXPathTo,
                        strDstXPathToProfile);

                    // Bcc
                    strSrcXPathTo = strXpathSendViaEmail + strUsrBccXPath;
                    strDstXPathTo = strXpathSendViaEmail + strUsrBccMailAddressXPath;
                    ConvertPreferenceMailAddressInfo(strSrcXPathTo,
                        strDstXPathTo,
                        strDstXPathToProfile);
                    // FTP
                    strXpathSendViaEmail = string.Format(strUsrSendViaFTPXPath, nWindowNo.ToString());
                    // strXpathSendViaEmail now holds the FTP base path, so the FTP source is its
                    // "profile" child and the destination is the FTP profile list.
                    strSrcXPathTo = strXpathSendViaEmail + "/profile";
                    strDstXPathTo = strXpathSendViaEmail + strUsrFTPProfileListXPath;
                    ConvertPreferenceFTPProfileInfo(strSrcXPathTo,
                                                    strDstXPathTo);
                }
            }
            catch
            {
                // Preferenceは初期値で起動できなくなってしまうので保守的にエラー扱いとしない
            }
            profileVersion = "1.0.5.0";
            SetPreferenceVersion(profileVersion);

            return Return.retSuccess;
        }

        /// <summary>
        /// ユーザプリファレンスファイルを更新する(Ver1.0.5.0)
        /// </summary>
        /// <param name="profileVersion">[in,out]変更後のバージョンを格納する</param>
        /// <returns></returns>
        protected Return UpdatePreferenceFile_1_0_5_0(ref string profileVersion)
        {
            if (odDefaultAppliData == null ||
                 odAppliData == null)
            {
                return Return.retError;
            }

            // USR_Window/VREditor追加
            UpdateVREOptions(ref this.odAppliData, this.odDefaultAppliData);
            // USR_Window/TextCorrectionWindow追加
            UpdateTCWOptions(ref this.odAppliData, this.odDefaultAppliData);
            // USR_Window/DocumentListViewProperty削除
            DeleteDocumentListViewProperty(ref this.odAppliData, this.odDefaultAppliData);

            // USR_Other/CustomizedDS7000Options
            UpdateCustomizedDS7000Options(ref this.odAppliData, this.odDefaultAppliData);
            // USR_Other/StartVoiceRecognition削除
            DeleteStartVoiceRecognition(ref this.odAppliData, this.odDefaultAppliData);
            // USR_Option/VoiceRecognitionToolbar
            UpdateVoiceRecognintionToolbar(ref this.odAppliData, this.odDefaultAppliData);

            profileVersion = "6.0.0.0";
            SetPreferenceVersion(profileVersion);

            return Return.retSuccess;
        }

        /// <summary>
        /// USR_Window/VREditorを追加する。
        /// </summary>
        /// <param name="odProfile">現在値のXmlData</param>
        /// <param name="odDefault">デフォルト値のXmlData</param>
        /// <returns></returns>
        private Return UpdateVREOptions(ref OdAppliData odProfile, OdDefaultAppliData odDefault)
        {
            // Only window 1 receives the VR editor element.
            try
            {
                // ウィンドウ(1固定)
                String strXpathWindow = String.Format(strUsrWindowConfigurationXPath, 1);

                // ウィンドウの下に、追加するElement
                String strXpathVersion = strXpathWindow + strUsrVREditorXPath;


                // デフォルト値のXmlDataにNodeが存在しない場合は終了する
                System.Xml.XmlNode oXmlNodeDefault = odDefault.getXmlNode(strXpathVersion);
                // A missing default node is an error, but an element already present in the
                // current document counts as success.
                if (oXmlNodeDefault == null)
                {
                    return Return.retError;
                }

                // 現在のXmlDataに存在する場合は終了する
                if (odProfile.getXmlNode(strXpathVersion) != null)
                {
                    return Return.retSuccess;
                }

                // オプションドキュメントの取得
                XmlNode oXmlNodeWindow = odProfile.getXmlNode(strXpathWindow);
                if (oXmlNodeWindow == null)
                {
                    return Return.retError;
                }

                // 新規オプションドキュメント要素の作成
                XmlElement oXmlNodeAppend = odProfile.XML.CreateElement(oXmlNodeDefault.Name);
                // Only the element name and inner XML are taken from the default. Attributes of
                // the default element itself are not copied here, unlike in
                // UpdateCustomizedDS7000Options.
                oXmlNodeAppend.InnerXml = oXmlNodeDefault.InnerXml;

                // 親ElementにAppendする
                if (oXmlNodeWindow.AppendChild(oXmlNodeAppend) == null)
                {
                    return Return.retError;
                }
            }
            catch (System.Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// USR_Window/TextCorrectionWindowが存在しない場合、追加する。
        /// </summary>
        /// <param name="odProfile">現在値のXmlData</param>
        /// <param name="odDefault">デフォルト値のXmlData</param>
        /// <returns></returns>
        private Return UpdateTCWOptions(ref OdAppliData odProfile, OdDefaultAppliData odDefault)
        {
            try
            {
                // WINDOW_01 to WINDOW_02 inclusive. The loop relies on the two enum values being
                // consecutive integers.
                for (int nWindow = (int)WindowNo.WINDOW_01; nWindow <= (int)WindowNo.WINDOW_02; nWindow++)
                {
                    // ウィンドウ
                    String strXpathWindow = String.Format(strUsrWindowConfigurationXPath, nWindow);

                    // ウィンドウの下に、追加するElement
                    String strXpathVersion = strXpathWindow + strUsrTextCorrectionWindowXPath;


                    // デフォルト値のXmlDataにNodeが存在しない場合は次へ
                    System.Xml.XmlNode oXmlNodeDefault = odDefault.getXmlNode(strXpathVersion);
                    // Here each missing piece skips only that window instead of failing, so one
                    // window can be updated while the other is left unchanged.
                    if (oXmlNodeDefault == null)
                    {
                        continue;
                    }

                    // 現在のXmlDataに存在する場合は次へ
                    if (odProfile.getXmlNode(strXpathVersion) != null)
                    {
                        continue;
                    }

                    // オプションドキュメントの取得
                    XmlNode oXmlNodeWindow = odProfile.getXmlNode(strXpathWindow);
                    if (oXmlNodeWindow == null)
                    {
                        continue;
                    }

                    // 新規オプションドキュメント要素の作成
                    XmlElement oXmlNodeAppend = odProfile.XML.CreateElement(oXmlNodeDefault.Name);
                    oXmlNodeAppend.InnerXml = oXmlNodeDefault.InnerXml;

                    // 親ElementにAppendする
                    if (oXmlNodeWindow.AppendChild(oXmlNodeAppend) == null)
                    {
                        // A null result from AppendChild is the only failure that stops the loop
                        // with an error.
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
        /// USR_Window/DocumentListViewPropertyを削除する。
        /// </summary>
        /// <param name="odProfile">プロファイルXMLデータ</param>
        /// <param name="odDefault">デフォルトプロファイルXMLデータ</param>
        /// <returns></returns>
        private Return DeleteDocumentListViewProperty(ref OdAppliData odProfile, OdDefaultAppliData odDefault)
        {
            try
            {
                // Removes the element from both windows when it is present. Windows without it are
                // skipped without error.
                for (int nWindow = (int)WindowNo.WINDOW_01; nWindow <= (int)WindowNo.WINDOW_02; nWindow++)
                {
                    // ウィンドウ
                    String strXPathDocumentListViewProperty = String.Format(strUsrDocumentListViewPropertyXPath, nWindow);

                    // 既存値のXmlDataにNodeが存在する場合は
                    System.Xml.XmlNode oXmlNodeOwn = odProfile.getXmlNode(strXPathDocumentListViewProperty);
                    // A node found through an XPath under the document element has a parent, so
                    // ParentNode is used directly to detach it.
                    if (oXmlNodeOwn != null)
                    {
                        // 親からDocumentListViewPropertyを削除する
                        XmlNode oRemovedNode = oXmlNodeOwn.ParentNode.RemoveChild(oXmlNodeOwn);
                        if(oRemovedNode == null)
                        {
                            return Return.retError;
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
        /// USR_WINDOW//ListViewInformation/classificationへ軽々の機能を移動する
        /// </summary>
        /// <param name="odProfile">プロファイルXMLデータ</param>
        /// <param name="odDefault">デフォルトプロファイルXMLデータ</param>
        /// <returns></returns>
        private Return UpdateListViewInformation(ref OdAppliData odProfile, OdDefaultAppliData odDefault)
        {
            // For each classification in the default document, finds the profile classification
            // with the same kind and appends a copy of the default's adaptation item to its items.
            // Existing items may first have their order values shifted. Any exception, such as a
            // missing kind or order attribute, ends the whole method with retError.
            try
            {
                for (int nWindow = (int)WindowNo.WINDOW_01; nWindow <= (int)WindowNo.WINDOW_02; nWindow++)
                {
                    // ウィンドウ
                    string strXpath = String.Format(strUsrListViewInformationXPath, nWindow);

                    // 新ノードのclassification
                    string strXpBathClassification = strXpath + strUsrclassificationXPath;
                    XmlNodeList oXmlNodeListDefault = odDefault.getXmlNodes(strXpBathClassification);
                    // A null node list skips the window. An empty list simply gives the loop below
                    // nothing to do.
                    if (oXmlNodeListDefault == null)
                    {
                        continue;
                    }

                    // 旧ノードのclassification
                    XmlNodeList oXmlNodeListOwn = odProfile.getXmlNodes(strXpBathClassification);
                    if (oXmlNodeListOwn == null)
                    {
                        continue;
                    }

                    // 新ノードのループ
                    foreach (XmlNode element in oXmlNodeListDefault)
                    {
                        // Every default classification must have a kind attribute; otherwise
                        // .Value throws and the catch returns retError.
                        string strKind = element.Attributes["kind"].Value;
                        XmlNode oXmlNodeOwn = null;

                        foreach (XmlNode elementOwn in oXmlNodeListOwn)
                        {
                            // Kinds are compared ignoring case with the current culture, and the
                            // first profile classification that matches is used.
                            if (string.Compare(elementOwn.Attributes["kind"].Value, strKind, true) == 0)
                            {
                                oXmlNodeOwn = elementOwn;
                                break;
                            }
                        }
                        // 対応する旧ノードがない場合は次へ
                        if (oXmlNodeOwn != null)
                        {
                            XmlNode oXmlNodeItemsDefault = element.SelectSingleNode("items");

                            // 旧ノードの取得
                            XmlNode oXmlNodeItemsOwn = oXmlNodeOwn.SelectSingleNode("items");

                            // 新規ノードの子ノード追加
                            // adaptationのInnerXmlの追加
                            XmlNode oXmlNodeAdaptation = oXmlNodeItemsDefault.SelectSingleNode("adaptation");
                            if (oXmlNodeAdaptation != null)
                            {
                                // The order attribute of the default adaptation item gives the
                                // slot it should occupy among the profile's items.
                                int appendOrder = int.Parse(oXmlNodeAdaptation.Attributes
                                      [WfFormatAttributeOrder].Value);

                                // enabledの参照
                                bool bAddNode = false;
                                // Enabled "1" always shifts. When disabled, the items shift only
                                // if the new order is below the current maximum. Example: existing
                                // orders 0, 1, 2 with a disabled adaptation at order 1 gives max
                                // 2, and since 1 < 2 the orders 1 and 2 become 2 and 3. A disabled
                                // item at order 5 causes no shift.
                                if (oXmlNodeAdaptation.Attributes["enabled"].Value == "1")
                                {
                                    bAddNode = true;
                                }
                                else
                                {
                                    // 先頭から挿入する場合は　true
                                    int maxOrder = -1;
                                    // maxOrder starts at -1, so with no existing items any
                                    // non-negative order is ≥ maxOrder and no shift happens.
                                    foreach (XmlNode childNode in oXmlNodeItemsOwn.ChildNodes)
                                    {
                                        maxOrder = Math.Max(maxOrder, int.Parse(childNode.Attributes
                                            [WfFormatAttributeOrder].Value));
                                    }

                                    if (appendOrder >= maxOrder)
                                    {
                                        bAddNode = false;
                                    }
                                    else
                                    {
                                        bAddNode = true;
                                    }
                                }

                                if (bAddNode)
                                {
                                    // 挿入場所より後ろの順序をずらす
                                    foreach (XmlNode childNode in oXmlNodeItemsOwn.ChildNodes)
                                    {
                                        int nowOrder = int.Parse(childNode.Attributes
                                            [WfFormatAttributeOrder].Value);

                                        // Every item at or above the insertion order moves up by
                                        // one, which frees that order value for the adaptation
                                        // item. Example: inserting at 1 turns orders 1 and 2 into
                                        // 2 and 3.
                                        if (appendOrder <= nowOrder)
                                        {
                                            childNode.Attributes
                                                [WfFormatAttributeOrder].Value = (nowOrder + 1).ToString();
                                        }
                                    }
                                }

                                // The copy is appended at the end of items. Its position is
                                // carried by its order attribute, not by document order.
                                XmlNode oXmlNodeAdapAdd = odProfile.XML.ImportNode(oXmlNodeAdaptation, true);
                                oXmlNodeItemsOwn.AppendChild(oXmlNodeAdapAdd);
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
        /// USR_OpitonDM/CustomizedDS7000Optionsを追加する。
        /// </summary>
        /// <param name="odProfile">現在値のXmlData</param>
        /// <param name="odDefault">デフォルト値のXmlData</param>
        /// <returns></returns>
        private Return UpdateCustomizedDS7000Options(ref OdAppliData odProfile, OdDefaultAppliData odDefault)
        {
            // The window index 1 is placed into the parentNodeXPath field format, and the
            // connected-device index 0 into the DS7000 XPath format. This is an instance field,
            // not the local list of the same name used elsewhere.
            try
            {
                // ウィンドウ(1固定)
                String strXpathWindow = String.Format(parentNodeXPath, 1);

                // ウィンドウの下に、追加するElement
                string strXpathVersion = strXpathWindow + string.Format(strCustomDs7000ConnectedXPath, 0);


                // デフォルト値のXmlDataにNodeが存在しない場合は終了する
                System.Xml.XmlNode oXmlNodeDefault = odDefault.getXmlNode(strXpathVersion);
                if (oXmlNodeDefault == null)
                {
                    // As in UpdateVREOptions, a missing default node is an error, and an element
                    // already present counts as success.
                    return Return.retError;
                }

                // 現在のXmlDataに存在する場合は終了する
                if (odProfile.getXmlNode(strXpathVersion) != null)
                {
                    return Return.retSuccess;
                }

                // オプションドキュメントの取得
                XmlNode oXmlNodeWindow = odProfile.getXmlNode(strXpathWindow);
                if (oXmlNodeWindow == null)
                {
                    return Return.retError;
                }

                // 新規オプションドキュメント要素の作成
                XmlElement oXmlNodeAppend = odProfile.XML.CreateElement(oXmlNodeDefault.Name);
                // デフォルトの属性をコピーする
                for (int i = 0; i < oXmlNodeDefault.Attributes.Count; i++)
                {
                    // The new element takes the default element's attributes as well as its inner
                    // XML, so the whole default element is reproduced in the current document's
                    // ownership.
                    oXmlNodeAppend.SetAttribute(oXmlNodeDefault.Attributes[i].Name, oXmlNodeDefault.Attributes[i].Value);
                }
                oXmlNodeAppend.InnerXml = oXmlNodeDefault.InnerXml;

                // 親ElementにAppendする
                if (oXmlNodeWindow.AppendChild(oXmlNodeAppend) == null)
                {
                    return Return.retError;
                }
            }
            catch (System.Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }
    }
}
