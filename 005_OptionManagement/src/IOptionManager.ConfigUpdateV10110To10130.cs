/*
 * Upgrades an XML option profile in place from one release to the next, using a default-data
 * document as the source of new nodes. The entry points UpdateConfigFile_1_0_11_0, _1_0_12_0 and
 * _1_0_13_0 each run a fixed sequence of helper steps and then write the next version number into
 * the profile through SetProfileVersion. Helpers find nodes with XPath templates formatted with
 * the Dm or Tm section id. They then either import a missing node from the default data, copy
 * values between profile nodes, or remove obsolete nodes. Helpers that touch XML mostly turn any
 * exception into retError, but the entry points discard those results. Some steps skip nodes that
 * already exist; others append unconditionally, so a second run adds duplicates.
 */
using System;
using System.Text;
using System.Xml;

namespace OptionManagement
{
    public partial class IOptionManager
    {
        /// <summary>
        /// Adds five Command entries to the TM keyboard category of type "1". Each entry is a copy
        /// of the default profile's Command template, with its attribute values replaced by a file
        /// type and a command id taken from the paired arrays.
        /// </summary>
        Return UpdateConfigFile_1_0_10_1ForTranscribeEndStatus(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // Both documents are needed: the template comes from the default data and the new
            // elements go into the profile.
            if (odDefault == null || odProfile == null)
                return Return.retError;

            // strUsKeyboardXPath is a format template; filling it with strTm points the path at
            // the transcription side of the profile.
            string strUSKeyboardXPath = String.Format(strUsKeyboardXPath, strTm);
            /* トランスクリプションの[キーボード効率化機能]に追加 */
            string strUsKeyboardCategoryCommandList = strUSKeyboardXPath + "/Keyboard/Category[@type=\"" + "1" + "\"]/CommandList";
            // Lookups through this path return the template Command element in the default data;
            // the CommandList path above is the parent in the profile that receives the copies.
            string strUsKeyboardCategoryCommand = strUsKeyboardCategoryCommandList + "/Command";
            // fileType and cmdID are paired by index, so entry i of one goes with entry i of the
            // other; both arrays must keep the same length and order.
            string[] fileType = {
				FolderTypeTMSentItem,
				"125",
				"126",
				"127",
				"128",
			};
            // These ids are written verbatim as attribute values and are not interpreted here.
            string[] cmdID = {
				"131142",
				"131152",
				"131150",
				"196678",
				"196688",
			};
            try
            {
                for (int i = 0; i < fileType.Length; i++)
                {
                    // The pair is ordered to match the template's attributes by position: the
                    // first attribute gets the file type, the second gets the command id.
                    string[] s = { fileType[i], cmdID[i] };
                    string[] fileTypeAndCmdIdToAdd = s;

                    // The same template is looked up on every pass; if the default data lacks it,
                    // that pair is skipped silently and the method still returns retSuccess.
                    XmlNode command = odDefault.getXmlNode(strUsKeyboardCategoryCommand);
                    if (command != null)
                    {
                        // A profile without the CommandList also makes the pair a silent no-op,
                        // not an error.
                        XmlNode commandListNode = odProfile.getXmlNode(strUsKeyboardCategoryCommandList);
                        if (commandListNode != null)
                        {
                            // The element must be created by the profile's own XmlDocument, or
                            // AppendChild below would throw for a node from another document.
                            XmlElement newElement = (XmlElement)odProfile.XML.CreateElement(command.Name);
                            // Values are assigned by attribute position, not by name. With more
                            // than two template attributes, fileTypeAndCmdIdToAdd[j] throws and
                            // the catch returns retError, and elements appended for earlier pairs
                            // stay in the profile.
                            for (int j = 0; j < command.Attributes.Count; j++)
                            {
                                newElement.SetAttribute(command.Attributes[j].Name, fileTypeAndCmdIdToAdd[j]);
                            }
                            // Child content is copied from the template unchanged, so only the
                            // attribute values differ between the five new commands.
                            newElement.InnerXml = command.InnerXml;
                            // There is no check for an existing command with the same values, so
                            // running this twice appends the five commands again.
                            commandListNode.AppendChild(newElement);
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
        /// Gives every TM folder the mail and FTP action elements by calling
        /// CreateMailFtpXmlToFolderXml once per folder node.
        /// </summary>
        Return UpdateConfigFile_1_0_10_1ForTmMailFtp(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odDefault == null || odProfile == null)
                return Return.retError;

            Return iRet;
            StringBuilder strFolderXPath;
            string SELECT_NODES;

            try
            {
                iRet = Return.retSuccess;
                strFolderXPath = new StringBuilder();
                // strFdFolderListXPath is a format template; with strTm it selects every folder
                // element of the transcription folder list.
                strFolderXPath.AppendFormat(strFdFolderListXPath, strTm);
                SELECT_NODES = strFolderXPath.ToString();

                XmlNodeList folderNodes = odProfile.getXmlNodes(SELECT_NODES);

                // iRet was set to retSuccess just above, so here only a null folder list prevents
                // the loop; a null list ends with retSuccess and no change.
                if ((folderNodes != null) && (iRet.Equals(Return.retSuccess)))
                {
                    foreach (XmlNode folderNode in folderNodes)
                    {
                        // Processing stops at the first folder whose update failed. Later folders
                        // are left untouched, and earlier ones keep their new elements.
                        if (!iRet.Equals(Return.retSuccess))
                        {
                            break;
                        }

                        iRet = CreateMailFtpXmlToFolderXml(ref odProfile, folderNode);
                    }
                }

                // A failure in any folder is reported as retError; otherwise control falls through
                // to retSuccess.
                if (iRet.Equals(Return.retError))
                    return iRet;
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }
        /// <summary>
        /// Builds four empty action elements and appends them to the folder's Actions child:
        /// AutoSendViaEmail, AlternativeAutoMail, AutoSendViaFTP and AlternativeAutoFTP. The two
        /// mail elements share one body, and so do the two FTP elements.
        /// </summary>
        private Return CreateMailFtpXmlToFolderXml(ref OdProfileData odPfData, XmlNode folderNode)
        {

            try
            {
                // configのMAIL部設定値(Notifyを除いたパラメータ)
                string strMailEmptyValue = "<Enabled>0</Enabled><Profile>0</Profile><To/><ToList /><Cc/><CcList /><Bcc/><BccList /><Subject/><Body/><Prompt>0</Prompt>";
                // configのFTP部設定値(Notifyを除いたパラメータ)
                string strFtpEmptyValue = "<Enabled>0</Enabled><Profile>0</Profile><ProfileList /><Prompt>0</Prompt>";

                //（注）innerXmlのタグの順序はdtdの順序に従わないとvalidatorで引っかかります。
                XmlElement xmlAutoSendViaEmailKey = odPfData.XML.CreateElement("AutoSendViaEmail");
                // Each new setting element carries empty group and fixed attributes, the same pair
                // the other steps in this file add to new or existing settings.
                xmlAutoSendViaEmailKey.SetAttribute("group", string.Empty);
                xmlAutoSendViaEmailKey.SetAttribute("fixed", string.Empty);
                // Assigning InnerXml parses the string into child elements owned by the profile
                // document; malformed markup would throw into the catch.
                xmlAutoSendViaEmailKey.InnerXml = strMailEmptyValue;

                XmlElement xmlAlternativeAutoMailKey = odPfData.XML.CreateElement("AlternativeAutoMail");
                xmlAlternativeAutoMailKey.SetAttribute("group", string.Empty);
                xmlAlternativeAutoMailKey.SetAttribute("fixed", string.Empty);
                xmlAlternativeAutoMailKey.InnerXml = strMailEmptyValue;

                XmlElement xmlAutoSendViaFTPKey = odPfData.XML.CreateElement("AutoSendViaFTP");
                xmlAutoSendViaFTPKey.SetAttribute("group", string.Empty);
                xmlAutoSendViaFTPKey.SetAttribute("fixed", string.Empty);
                xmlAutoSendViaFTPKey.InnerXml = strFtpEmptyValue;

                XmlElement xmlAlternativeAutoFTPKey = odPfData.XML.CreateElement("AlternativeAutoFTP");
                xmlAlternativeAutoFTPKey.SetAttribute("group", string.Empty);
                xmlAlternativeAutoFTPKey.SetAttribute("fixed", string.Empty);
                xmlAlternativeAutoFTPKey.InnerXml = strFtpEmptyValue;


                // If the folder has no Actions child, this yields null and the AppendChild below
                // throws a NullReferenceException, which the catch turns into retError with
                // nothing appended.
                XmlNode xmlActionsNode = folderNode.SelectSingleNode("Actions");

                // The append order fixes the order of the four elements inside Actions. There is
                // no presence check, so a repeat run adds a second set.
                xmlActionsNode.AppendChild(xmlAutoSendViaEmailKey);
                xmlActionsNode.AppendChild(xmlAlternativeAutoMailKey);
                xmlActionsNode.AppendChild(xmlAutoSendViaFTPKey);
                xmlActionsNode.AppendChild(xmlAlternativeAutoFTPKey);
            }
            catch (System.Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }
        /// <summary>
        /// Ensures every folder in both the DM and TM folder lists has a SyncFolderName setting
        /// under its Attribultes element, adding one with value "0" where it is missing.
        /// </summary>
        private Return UpdateConfigFile_1_0_10_1ForSyncFolderName(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odDefault == null || odProfile == null)
                return Return.retError;

            string[] folderListPath;

            try
            {
                folderListPath = new string[2];
                folderListPath[0] = string.Format(strFdFolderListXPath, strDm);
                folderListPath[1] = string.Format(strFdFolderListXPath, strTm);

                // DM folders are handled first, then TM folders. A missing list for either side is
                // skipped rather than treated as an error.
                foreach (string listPath in folderListPath)
                {
                    XmlNodeList folderNodes = odProfile.getXmlNodes(listPath);
                    if (folderNodes != null)
                    {
                        foreach (XmlNode folderNode in folderNodes)
                        {
                            XmlNode attribultesNode = folderNode.SelectSingleNode("Attribultes");
                            // Folders without the Attribultes child are left as they are.
                            if (attribultesNode != null)
                            {

                                // Only folders that lack the setting get one, so existing values
                                // survive and repeat runs add nothing.
                                if (attribultesNode.SelectSingleNode("SyncFolderName") == null)
                                {
                                    XmlElement udSyncFolderName = odProfile.XML.CreateElement("SyncFolderName");
                                    udSyncFolderName.SetAttribute("group", string.Empty);
                                    udSyncFolderName.SetAttribute("fixed", string.Empty);
                                    // InnerXml of "0" yields a single text child, the same as
                                    // setting InnerText.
                                    udSyncFolderName.InnerXml = "0";
                                    attribultesNode.AppendChild(udSyncFolderName);
                                }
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
        /// R1.0.11.0のフォルダ設計情報をR1.0.12.0のフォルダ設計情報に更新する。
        /// </summary>
        protected Return UpdateConfigFile_1_0_11_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
                return Return.retError;

            // The three steps return a status, but it is discarded, so the version below is raised
            // even when a step fails.
            UpdateConfigFile_1_0_11_0ForRootFolder(ref odProfile, odDefault);
            UpdateConfigFile_1_0_11_0ForLocalModePath(ref odProfile, odDefault);
            UpdateConfigFile_1_0_11_0ForViewableOptions(ref odProfile, odDefault);
            // The new version is written both to the caller's variable and into the profile
            // document itself.
            profileVersion = "1.0.12.0";
            SetProfileVersion(profileVersion, ref odProfile);
            return Return.retSuccess;
        }
        /// <summary>
        /// For DM and then TM, copies the RootFolder subtree from the default data into the
        /// profile's FolderDesign element when the profile has none yet.
        /// </summary>
        private Return UpdateConfigFile_1_0_11_0ForRootFolder(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            string[] parameter;
            string strRootFolderXPath, strFolderDesignXPath;
            parameter = new string[2];
            parameter[0] = strDm;
            parameter[1] = strTm;
            foreach (string id in parameter)
            {
                strRootFolderXPath = String.Format(strFdRootFolderXPath, id);
                strFolderDesignXPath = String.Format(strFdFolderDesignXPath, id);

                try {
                    // An existing RootFolder is kept as is, which makes this step safe to repeat.
                    if (odProfile.getXmlNode(strRootFolderXPath) != null)
                        continue;

                    // <RootFolder/>より上の階層タグは変更なし。
                    XmlNode parantNode = odProfile.getXmlNode(strFolderDesignXPath);
                    // A missing FolderDesign parent returns retError at once; if this happens for
                    // DM, the TM side is never processed.
                    if (parantNode == null)
                        return Return.retError;

                    // <RootFolder />をXMLに追加
                    XmlNode newRootFolderNode = odProfile.XML.ImportNode(odDefault.getXmlNode(strRootFolderXPath), true);
                    if (newRootFolderNode == null)
                        return Return.retError;

                    // The imported subtree must contain a Dictation child. It is checked before
                    // appending, so a malformed default leaves the profile unchanged for this
                    // side.
                    XmlNode dictationNode = newRootFolderNode.SelectSingleNode("Dictation");
                    if (dictationNode == null)
                        return Return.retError;
                    parantNode.AppendChild(newRootFolderNode);
                }
                catch (System.Exception) {
                    return Return.retError;
                }
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// Adds empty group and fixed attributes to the LocalModePath setting of every DM and TM
        /// folder.
        /// </summary>
        private Return UpdateConfigFile_1_0_11_0ForLocalModePath(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            string[] xpathParameter = new string[2];
            xpathParameter[0] = strDm;
            xpathParameter[1] = strTm;
            foreach (string id in xpathParameter)
            {
                string strLocalModePathXPath;
                strLocalModePathXPath = string.Format(strFdFolderListXPath, id);
                try
                {
                    XmlNodeList folderNodes = odProfile.getXmlNodes(strLocalModePathXPath);
                    // Unlike the other folder loops in this file, a missing folder list is an
                    // error here, and it stops before TM when DM is missing.
                    if (folderNodes == null)
                    {
                        return Return.retError;
                    }
                    foreach (XmlNode folderNode in folderNodes)
                    {
                        XmlNode lmNode = folderNode.SelectSingleNode("Attribultes/LocalModePath");
                        if (lmNode != null)
                        {
                            XmlAttribute attrGroup = odProfile.XML.CreateAttribute("group");
                            attrGroup.Value = string.Empty;
                            // XmlAttributeCollection.Append removes an existing attribute of the
                            // same name first. A folder that already had group or fixed ends up
                            // with an empty value instead of a duplicate attribute.
                            lmNode.Attributes.Append(attrGroup);
                            XmlAttribute attrFixed = odProfile.XML.CreateAttribute("fixed");
                            attrFixed.Value = string.Empty;
                            lmNode.Attributes.Append(attrFixed);
                        }
                    }
                }
                catch (System.Exception)
                {
                    return Return.retError;
                }
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// Writes the given path as the text of the Dictation node under RootFolder, first for DM
        /// and then for TM.
        /// </summary>
        protected Return UpdateConfigFile_1_0_11_0ForSetRootFolder(ref OdProfileData odProfile, string path)
        {
            Return ret = Return.retSuccess;
            string[] xpathParameter;
            xpathParameter = new string[2];
            xpathParameter[0] = strDm;
            xpathParameter[1] = strTm;

            foreach (string id in xpathParameter)
            {
                string strRootFolderXPath;
                strRootFolderXPath = string.Format(strFdRootFolderDictatioinXPath, id);
                try
                {
                    XmlNode rootFolderNode = odProfile.getXmlNode(strRootFolderXPath);
                    // If the TM node is missing, the DM node has already been changed by the time
                    // retError is returned.
                    if (rootFolderNode == null)
                    {
                        return Return.retError;
                    }
                    else
                    {
                        // Setting InnerText replaces any children of the node with a single text
                        // node holding path.
                        rootFolderNode.InnerText = path;
                    }
                }
                catch (System.Exception)
                {
                    return Return.retError;
                }
            }

            return ret;
        }
        /// <summary>
        /// Copies the ViewableOptions subtree from the default data into the profile's Management
        /// element when it is missing.
        /// </summary>
        private Return UpdateConfigFile_1_0_11_0ForViewableOptions(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            //ViewableOptionsタグの追加----------------------------------------------    
            try
            {
                // An existing ViewableOptions element makes this a no-op that still reports
                // success.
                if (odProfile.getXmlNode(strMnViewableOptionsXPath) != null)
                    return Return.retSuccess;

                // <ViewableOptions/>より上の階層タグは変更なし(= <Management/>)
                XmlNode parentMGNode = odProfile.getXmlNode(strMnDeviceDetectorXPath).ParentNode;
                if (parentMGNode == null)
                    return Return.retError;

                // <ViewableOptions/>をXMLに追加
                XmlNode newViewableOptionsNode = odProfile.XML.ImportNode(odDefault.getXmlNode(strMnViewableOptionsXPath), true);
                if (newViewableOptionsNode == null)
                    return Return.retError;

                parentMGNode.AppendChild(newViewableOptionsNode);
            }
            catch (System.Exception)
            {
                return Return.retError;
            }
            //---------------------------------------------- ViewableOptionsタグの追加 

            return Return.retSuccess;
        }

        /// <summary>
        /// R1.0.12.0のフォルダ設計情報をR1.0.13.0のフォルダ設計情報に更新する。
        /// </summary>
        protected Return UpdateConfigFile_1_0_12_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
                return Return.retError;

            UpdateConfigFile_1_0_12_0ForEncryptionFormat(ref odProfile, odDefault);
            profileVersion = "1.0.13.0";
            SetProfileVersion(profileVersion, ref odProfile);
            return Return.retSuccess;
        }
        private Return UpdateConfigFile_1_0_12_0ForEncryptionFormat(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // Adds an EncryptionFormat setting under Attribultes for every folder that lacks it.
            // The helper's status is ignored, so this method reports retSuccess in every case.
            AppendNodeForFolder(ref odProfile, odDefault, "Attribultes", "EncryptionFormat");

            return Return.retSuccess;
        }

        /// <summary>
        /// Generic folder patch: for each DM and TM folder that has the strBasePath child but not
        /// strBasePath/strAddPath, imports the node at the same relative path from the default
        /// data.
        /// </summary>
        private Return AppendNodeForFolder(ref OdProfileData odProfile, OdDefaultData odDefault, String strBasePath, String strAddPath)
        {
            if (odDefault == null || odProfile == null)
                return Return.retError;

            string[] folderListPath;
            string strImportNodeXPath;

            try
            {
                folderListPath = new string[2];
                folderListPath[0] = string.Format(strFdFolderListXPath, strDm);
                folderListPath[1] = string.Format(strFdFolderListXPath, strTm);

                // Missing lists or base children are skipped silently; only a missing default node
                // or an exception causes retError.
                foreach (string listPath in folderListPath)
                {
                    XmlNodeList folderNodes = odProfile.getXmlNodes(listPath);
                    if (folderNodes != null)
                    {
                        foreach (XmlNode folderNode in folderNodes)
                        {
                            XmlNode attribultesNode = folderNode.SelectSingleNode(strBasePath);
                            if (attribultesNode != null)
                            {

                                // The presence check keeps existing values and makes repeat runs
                                // harmless.
                                if (attribultesNode.SelectSingleNode(strAddPath) == null)
                                {
                                    // Example: with the TM list path, "Attribultes" and
                                    // "EncryptionFormat", the lookup is the TM list path +
                                    // "/Attribultes/EncryptionFormat" in the default data. The
                                    // path does not identify an individual folder, so every folder
                                    // receives a copy of whatever that one lookup yields, not a
                                    // folder-specific default.
                                    strImportNodeXPath = listPath + "/" + strBasePath + "/" + strAddPath;

                                    // If the default data lacks the node, ImportNode throws on
                                    // null and the catch returns retError; folders already patched
                                    // keep their new node.
                                    XmlNode addNode = odProfile.XML.ImportNode(odDefault.getXmlNode(strImportNodeXPath), true);
                                    if (addNode == null)
                                        return Return.retError;
                                    attribultesNode.AppendChild(addNode);
                                }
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
        /// R1.0.13.0のフォルダ設計情報をR6.0.0.0のフォルダ設計情報に更新する。
        /// </summary>
        protected Return UpdateConfigFile_1_0_13_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null)
                return Return.retError;

            UpdateConfigFile_1_0_13_0ForDeviceOptions(ref odProfile, odDefault);
            UpdateConfigFile_1_0_13_0ForFirmwareUpdate(ref odProfile, odDefault);
            UpdateConfigFile_1_0_13_0ForVoiceRecognition(ref odProfile, odDefault);
            UpdateConfigFile_1_0_13_0ForVRKeyboardSettings(ref odProfile, odDefault);
            // This step needs only the profile: it copies a path already present in the profile
            // instead of importing from the default data.
            UpdateConfigFile_1_0_13_0ForVRTextCorrectionExportFolder(ref odProfile);


            UpdateConfigFile_1_0_13_0forDirectRecording(ref odProfile, odDefault);
            UpdateConfigFile_1_0_13_0forDocumentExtension(ref odProfile, odDefault);
            UpdateConfigFile_1_0_13_0ForDeviceHandsFree(ref odProfile, odDefault);
            UpdateConfigFile_1_0_13_0ForAdvancedDownload(ref odProfile, odDefault);
            UpdateConfigFile_1_0_13_0ForVrPcLinkPrgBtn(ref odProfile, odDefault);
            UpdateConfigFile_1_0_13_0ForWorkflowHandsFreeRecording(ref odProfile, odDefault);
            UpdateConfigFile_1_0_13_0ForMyDocumentEnables(ref odProfile);
            UpdateConfigFile_1_0_13_0ForSentItemEnables(ref odProfile);

            // After this the profile no longer matches any 1.0.x update step, so the earlier
            // methods won't touch it again.
            profileVersion = "6.0.0.0";
            SetProfileVersion(profileVersion, ref odProfile);
            return Return.retSuccess;
        }

        /// <summary>
        /// Reshapes the device section: drops the listed devices, adds the new ones from the
        /// default data, migrates the two old direct-recording models and the RS-27 foot switch,
        /// and swaps foot switch RS-28 for RS-31.
        /// </summary>
        private Return UpdateConfigFile_1_0_13_0ForDeviceOptions(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            //DS-2300削除 ----------------------------------------------
            RemoveNodeForDevice("DS-2300", ref odProfile);
            /* 削除デバイスの追加 */
            RemoveNodeForDevice("DS-50/40/30", ref odProfile);
            // The removal helper's statuses are all discarded, so a device that is absent doesn't
            // stop the remaining steps.
            RemoveNodeForDevice("DS-20/2"    , ref odProfile);
            RemoveNodeForDevice("WS-320M/310M/300M", ref odProfile);
            RemoveNodeForDevice("WS-331M/321M/311M", ref odProfile);
            RemoveNodeForDevice("WS-210S/110"      , ref odProfile);
            RemoveNodeForDevice("WS-200S/100"      , ref odProfile);
            RemoveNodeForDevice("DS-4000"          , ref odProfile);
            RemoveNodeForDevice("DS-3300"          , ref odProfile);
            //DS-2300削除 ----------------------------------------------

            //DS-7000追加 ----------------------------------------------
            AppendNodeForDevice(DS7000, ref odProfile, odDefault);
            //DS-7000追加 ----------------------------------------------

            //DS-3500追加 ----------------------------------------------
            AppendNodeForDevice(DS3500, ref odProfile, odDefault);
            //DS-3500追加 ----------------------------------------------

            //DS-2500追加 ----------------------------------------------
            AppendNodeForDevice("DS-2500", ref odProfile, odDefault);
            //DS-2500追加 ----------------------------------------------

            //GeneralDevice追加 ----------------------------------------------
            AppendNodeForDevice("GeneralDevice", ref odProfile, odDefault);
            //GeneralDevice追加 ----------------------------------------------

            //DR-2300追加 ----------------------------------------------
            AppendNodeForDevice(DR2300, ref odProfile, odDefault);
            //DR-2300追加 ----------------------------------------------

            //DR-2200追加 ----------------------------------------------
            AppendNodeForDevice(DR2200, ref odProfile, odDefault);
            //DR-2200追加 ----------------------------------------------

            //DR-2100追加 ----------------------------------------------
            AppendNodeForDevice("DR-2100", ref odProfile, odDefault);
            //DR-2100追加 ----------------------------------------------

            //DR-1200追加 ----------------------------------------------
            AppendNodeForDevice(DR1200, ref odProfile, odDefault);
            //DR-1200追加 ----------------------------------------------

            //DR-2000、DR-1000-------------------------------------------
            UpdateConfigFile_1_0_13_0ForOldDirectrecOptions(ref odProfile, odDefault);
            // The DIRECTREC entry is removed only after DR-2000 and DR-1000 have been migrated by
            // the call above.
            RemoveNodeForDevice("DIRECTREC", ref odProfile);
            //DR-2000、DR-1000-------------------------------------------

            //RS-28削除 ------------------------------------------------
            AppendNodeForFootSwitch("RS-31", ref odProfile, odDefault);
            // RS-31 is added from the default data before RS-28 is removed, so the new switch is
            // in place when the old one goes.
            RemoveNodeForFootSwitch("RS-28", ref odProfile);
            //RS-28削除 ------------------------------------------------

            //RS-27---------------------------------------------------
            UpdateConfigFile_1_0_13_0ForOldFootSwitchOptions(ref odProfile, odDefault);
            //RS-27---------------------------------------------------

            return Return.retSuccess;
        }

        /// <summary>
        /// Replaces the DR-2000 and DR-1000 device entries with their default versions while
        /// keeping the element selected with "301", which the code calls the pedal customization,
        /// from the old profile.
        /// </summary>
        private Return UpdateConfigFile_1_0_13_0ForOldDirectrecOptions(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            string[] deviceName = {
                "DR-2000",
                "DR-1000",
            };

            foreach (string name in deviceName)
            {
                try
                {
                    // strDvDeviceElementXPath takes the section, the device name and the element
                    // id; each device uses the DM section.
                    string xpath = String.Format(strDvDeviceElementXPath, strDm, name, "301");

                    // 変更前データを保持・更新
                    XmlNode savedPedalCustomizeNode = odProfile.getXmlNode(xpath);
                    ReplaceNodeForDevice(name, ref odProfile, odDefault);
                    XmlNode updatedPedalCustomizeNode = odProfile.getXmlNode(xpath);

                    // 変更前データを保持・更新に上書き
                    XmlNode parantNode = odProfile.getXmlNode(String.Format(cstrDvDeviceElementListXPath, strDm, name));
                    // If the device had no such element, or the fresh default lacks one, that
                    // device keeps the default content and the loop moves on.
                    if (savedPedalCustomizeNode == null || updatedPedalCustomizeNode == null || parantNode == null)
                        continue;
                    // ReplaceChild takes the new child first: the saved user element takes the
                    // place of the freshly imported default. No import is needed because the saved
                    // node already belongs to the profile document.
                    parantNode.ReplaceChild(savedPedalCustomizeNode, updatedPedalCustomizeNode);

                }
                catch (System.Exception) {
                    return Return.retError;
                }
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// Rebuilds the TM foot switch RS-27 element selected with "201" from the default data,
        /// carrying over the old pedal assignments with their values converted to the new
        /// numbering.
        /// </summary>
        private Return UpdateConfigFile_1_0_13_0ForOldFootSwitchOptions(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                string xpath = String.Format(strDvDeviceElementXPath, strTm, "RS-27", "201");

                // 新しいデフォルトデータを取得
                XmlNode updatedPedalCustomizeNode = odDefault.getXmlNode(xpath);

                // R5までの現prファイルのフットスイッチ設定を取得
                XmlNode savedPedalCustomizeNode = odProfile.getXmlNode(xpath);
                XmlNode parantNode = odProfile.getXmlNode(String.Format(cstrDvDeviceElementListXPath, strTm, "RS-27"));
                // If either version of the element or its parent is missing, nothing is changed
                // and the step counts as successful.
                if (updatedPedalCustomizeNode == null || savedPedalCustomizeNode == null || parantNode == null)
                    return Return.retSuccess;

                // Both elements are loaded into standalone documents so the absolute paths
                // starting at "/Element" address them directly, without touching either source
                // document.
                XmlDocument customFile = new XmlDocument();
                customFile.LoadXml(savedPedalCustomizeNode.OuterXml);

                XmlDocument defFile = new XmlDocument();
                defFile.LoadXml(updatedPedalCustomizeNode.OuterXml);

                /* R6で変更 左⇒FF 中央⇒Listen */
                // FF
                string valueOfFF = getValue(customFile, "/Element/PedalCustomize/Left");
                // An empty or missing old value leaves the default selection in place.
                if (!valueOfFF.Equals(string.Empty))
                { 
                    // Example: an old Left value of "1" becomes "2" in FF/@select. A value outside
                    // 1 to 3 converts to empty, so the default is kept.
                    string convFF = ConvertOfPedalCustomFromR5ToR6(valueOfFF);
                    if (!convFF.Equals(string.Empty))
                        setValue(defFile, "/Element/PedalCustomize/FF/@select", convFF);
                }

                // Rew
                string valueOfRew = getValue(customFile, "/Element/PedalCustomize/Right");
                if (!valueOfRew.Equals(string.Empty))
                {
                    string convRew = ConvertOfPedalCustomFromR5ToR6(valueOfRew);
                    if (!convRew.Equals(string.Empty))
                        setValue(defFile, "/Element/PedalCustomize/Rew/@select", convRew);
                }

                // Listen
                string valueOfListen = getValue(customFile, "/Element/PedalCustomize/Center");
                if (!valueOfListen.Equals(string.Empty))
                {
                    string convListen = ConvertOfPedalCustomFromR5ToR6(valueOfListen);
                    if (!convListen.Equals(string.Empty))
                        setValue(defFile, "/Element/PedalCustomize/Listen/@select", convListen);
                }

                // 変更前データを変更後階層に追加
                updatedPedalCustomizeNode = defFile.SelectSingleNode("/Element");
                XmlNode updatedNode = odProfile.XML.ImportNode(updatedPedalCustomizeNode, true);
                if (updatedNode == null)
                    return Return.retError;

                // 変更前データを削除
                parantNode.RemoveChild(savedPedalCustomizeNode);

                // 変更後データを変更前データで上書き
                parantNode.AppendChild(updatedNode);

            }
            catch (System.Exception) {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// Returns the text of the first node matching xPath, or an empty string when nothing
        /// matches. Callers treat a missing node and an empty value the same way.
        /// </summary>
        private string getValue(XmlDocument xmlDoc, String xPath)
        {
            XmlNode node = xmlDoc.SelectSingleNode(xPath);
            if (node == null)
                return string.Empty;
            return node.InnerText;
        }

        /// <summary>
        /// Sets the text of the first node matching xPath; a path that matches nothing is ignored
        /// silently.
        /// </summary>
        private void setValue(XmlDocument xmlDoc, String xPath, string value)
        {
            XmlNode node = xmlDoc.SelectSingleNode(xPath);
            if (node == null) 
                return;
            node.InnerText = value;
        }

        /// <summary>
        /// Maps an old pedal value to the new numbering by swapping 1 and 2 and keeping 3. Any
        /// other input, including empty, gives an empty string, which callers read as "keep the
        /// default".
        /// </summary>
        private string ConvertOfPedalCustomFromR5ToR6(string r5Value)
        {
            string r6Value = string.Empty;

            // 1⇒2　2⇒1　3⇒3
            if (r5Value == "1")
            {
                r6Value = "2";
            }
            else if (r5Value == "2")
            {
                r6Value = "1";
            }
            else if (r5Value == "3")
            {
                r6Value = "3";
            }
            return r6Value;
        }

        /// <summary>
        /// Resets the firmware update ConfirmationType to the default value when the profile holds
        /// "1", and leaves every other value as it is.
        /// </summary>
        private Return UpdateConfigFile_1_0_13_0ForFirmwareUpdate(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try {
                String confirmationTypeXPath = "/Profile/IdInformation/Management/FirmwareUpdate/UpdateConfirmation/ConfirmationType";
                XmlNode confimationTypeNode = odProfile.getXmlNode(confirmationTypeXPath);
                // A profile without this node is an error rather than a case to repair.
                if (confimationTypeNode == null)
                    return Return.retError;

                // 現状版がredialなら、default値と入替
                if (confimationTypeNode.InnerText != "1")
                    return Return.retSuccess;

                XmlNode parantNode = odProfile.getXmlNode("/Profile/IdInformation/Management/FirmwareUpdate/UpdateConfirmation");
                if (parantNode == null)
                    return Return.retError;
                // ImportNode throws if the default data lacks the node, and the catch then returns
                // retError with the profile unchanged.
                XmlNode newConfirmationTypeNode = odProfile.XML.ImportNode(odDefault.getXmlNode(confirmationTypeXPath), true);
                if (newConfirmationTypeNode == null)
                    return Return.retError;

                // ReplaceChild keeps the node's position among its siblings, unlike the remove and
                // append used for RS-27.
                parantNode.ReplaceChild(newConfirmationTypeNode, confimationTypeNode);

            }
            catch (System.Exception) {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// For the DM and TM Workflow sections, adds a VoiceRecognition2 subtree from the default
        /// data next to the existing VoiceRecognition. It carries over the noise-cancellation value
        /// and the group and fixed attributes of the old Others settings; the old node stays in
        /// place.
        /// </summary>
        private Return UpdateConfigFile_1_0_13_0ForVoiceRecognition(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            string[] parameter;
            string strVoiceRecognitionXPath, strVoiceRecognition2XPath;
            parameter = new string[2];
            parameter[0] = String.Format("/Profile/{0}/Workflow", strDm);
            parameter[1] = String.Format("/Profile/{0}/Workflow", strTm);
            
            foreach (string id in parameter)
            {
                strVoiceRecognitionXPath = id + "/VoiceRecognition";
                strVoiceRecognition2XPath = id + "/VoiceRecognition2";

                try
                {
                    
                    
                    // The old node is required both for its values and to locate the parent that
                    // receives the new subtree.
                    XmlNode tmpVoiceRecognitionNode = odProfile.getXmlNode(strVoiceRecognitionXPath);
                    // 元データの取得
                    if (tmpVoiceRecognitionNode == null)
                        return Return.retError;
                    XmlNode parantNode = tmpVoiceRecognitionNode.ParentNode;
                    // VoiceRecognition2追加
                    XmlNode newVoiceRecognitionNode2 = odProfile.XML.ImportNode(odDefault.getXmlNode(strVoiceRecognition2XPath), true);
                    // There is no check for an existing VoiceRecognition2, so running this again
                    // appends a second one.
                    if (newVoiceRecognitionNode2 == null)
                        return Return.retError;
                    // 元データの値を新しタグにコピー
                    XmlNode tmpUEnableNoiseCancellationNode = tmpVoiceRecognitionNode.SelectSingleNode("Others/UseNoiseCancellation");
                    XmlNode uEnableNoiseCancellationNode = newVoiceRecognitionNode2.SelectSingleNode("Background/Others/EnableNoiseCancellation");
                    // All checks happen before the append, so a failure leaves this section
                    // unchanged, though DM may already be done when TM fails.
                    if (tmpUEnableNoiseCancellationNode == null || uEnableNoiseCancellationNode == null)
                        return Return.retError;
                    // Only the text value is copied; the old node is named UseNoiseCancellation
                    // and the new one EnableNoiseCancellation.
                    uEnableNoiseCancellationNode.InnerText = tmpUEnableNoiseCancellationNode.InnerText;
                    // group/fixed属性も引き継ぐ
                    string strOtherGroup;
                    // The XPATH_VR_OTHERS_ATTR_* constants give the old and new attribute
                    // locations, so the group and fixed settings move with the value they belong
                    // to.
                    GetAttribute(tmpVoiceRecognitionNode, XPATH_VR_OTHERS_ATTR_GROUP_OLD, out strOtherGroup);
                    SetAttribute(newVoiceRecognitionNode2, XPATH_VR_OTHERS_ATTR_GROUP_NEW, strOtherGroup);
                    string strOtherFixed;
                    GetAttribute(tmpVoiceRecognitionNode, XPATH_VR_OTHERS_ATTR_FIXED_OLD, out strOtherFixed);
                    SetAttribute(newVoiceRecognitionNode2, XPATH_VR_OTHERS_ATTR_FIXED_NEW, strOtherFixed);
                    // The new subtree becomes the last child of Workflow, after the original
                    // VoiceRecognition.
                    XmlNode resultNode = parantNode.AppendChild(newVoiceRecognitionNode2);
                    if (resultNode == null)
                        return Return.retError;
                }
                catch (System.Exception)
                {
                    return Return.retError;
                }
            }
            return Return.retSuccess;
        }
        /// <summary>
        /// Runs three keyboard changes in a fixed order: add the direct-recording cancel command,
        /// add the VR category, then remove command 303 from category 3. Their statuses are
        /// discarded.
        /// </summary>
        private Return UpdateConfigFile_1_0_13_0ForVRKeyboardSettings(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            UpdateUsDirectRecordingCancel(ref odProfile, odDefault);
            UpdateKeyboardSettingsVRCaregory(ref odProfile, odDefault);
            UpdateKeyboardSettingsGeneralVR(ref odProfile, odDefault);

            return Return.retSuccess;
        }

        /// <summary>
        /// Adds keyboard category "4" from the default data when the profile lacks it, then blanks
        /// any of its key strokes that are already used by categories 1 to 3.
        /// </summary>
        private Return UpdateKeyboardSettingsVRCaregory(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                string strUsKeyboardXPathSettingsVR = String.Format(strUsKeyboardCategoryForR610orEarlier, "4");
                // If the category already exists, the method returns before conflict resolution,
                // so existing strokes are not touched.
                if (odProfile.getXmlNode(strUsKeyboardXPathSettingsVR) != null)
                    return Return.retSuccess;

                XmlNode targetNode = odProfile.getXmlNode(strUsKeyboardForR610orEarlier);
                if (targetNode == null)
                    return Return.retError;

                XmlNode findNode = odProfile.XML.ImportNode(odDefault.getXmlNode(strUsKeyboardXPathSettingsVR), true);
                if (findNode == null)
                    return Return.retError;

                targetNode.AppendChild(findNode);
            }
            catch (System.Exception)
            {
                return Return.retError;
            }

            // Conflict removal runs only after a successful import and outside the try, so an
            // exception thrown in it reaches the caller instead of becoming retError.
            UpdateConflictVRKeyStrokes(ref odProfile);
            return Return.retSuccess;
        }
        /// <summary>
        /// Adds command "213" to keyboard category "2" from the default data when missing. If its
        /// default key stroke is already taken in categories 1 to 3, the stroke is cleared before
        /// the command is added.
        /// </summary>
        private Return UpdateUsDirectRecordingCancel(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                String usKeyboardCategoryIdXPath = String.Format(strUsKeyboardCategoryForR610orEarlier, "2");
                String cmdNodeXPath = String.Format("{0}/CommandList/Command[@id='{1}']", usKeyboardCategoryIdXPath, "213");

                if (odProfile.getXmlNode(cmdNodeXPath) != null)
                    return Return.retSuccess;

                XmlNode parantNode = odProfile.getXmlNode(String.Format(strUsKeyboardCategoryForR610orEarlier, "2") + "/CommandList");
                if (parantNode == null)
                    return Return.retError;

                XmlNode newCancelNode = odProfile.XML.ImportNode(odDefault.getXmlNode(cmdNodeXPath), true);
                if (newCancelNode == null)
                    return Return.retError;

                String strKeyStrokeValue;
                GetAttribute(newCancelNode, "@storoke", out strKeyStrokeValue);
                // The check runs before the append, so the new command can't match itself when
                // category 2 is scanned.
                bool attrCount = UpdateConflictDRCancelKeyStrokes(ref odProfile, strKeyStrokeValue);
                if (attrCount)
                {
                    // Clearing the stroke leaves the command present but with no key assigned,
                    // which avoids two commands on one key.
                    SetAttribute(newCancelNode, "@storoke", "");
                }
                parantNode.AppendChild(newCancelNode);
            }
            catch (System.Exception) {
                return Return.retError;
            }
            return Return.retSuccess;
        }
        /// <summary>
        /// Removes the command with id "303" from category type "3" of the transcription keyboard;
        /// if it is not there, the step succeeds without changes.
        /// </summary>
        private Return UpdateKeyboardSettingsGeneralVR(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                String xpath = "/Profile/TranscriptionInformation/UserSetting/Keyboard/Keyboard/Category[@type='3']/CommandList/Command[@id='303']";
                XmlNode targetNode = odProfile.getXmlNode(xpath);
                if (targetNode == null)
                    return Return.retSuccess;

                XmlNode parentNode = targetNode.ParentNode;
                if (parentNode == null)
                    return Return.retError;

                parentNode.RemoveChild(targetNode);
            }
            catch (System.Exception) {
                return Return.retError;
            }
            return Return.retSuccess;
        }
        /// <summary>
        /// For every command in categories 1 to 3, finds the first command in category 4 with the
        /// same ordinal key stroke and clears that command's stroke. Categories 1 to 3 are never
        /// changed.
        /// </summary>
        private Return UpdateConflictVRKeyStrokes(ref OdProfileData odProfile)
        {
            String xpathDR = String.Format(strUsKeyboardCategoryForR610orEarlier, "4") + "/CommandList/Command";
            XmlNodeList drNodes = odProfile.getXmlNodes(xpathDR);
            // The loop index is formatted into the XPath directly, giving categories "1", "2" and
            // "3". Example: if a command in category 1 and one in category 4 both use the same
            // stroke, the category 4 command's stroke is set to "".
            for (int i = 1 ; i < 4 ; i++)
            {
                String xpath = String.Format(strUsKeyboardCategoryForR610orEarlier, i) + "/CommandList/Command";
                XmlNodeList otherNodes = odProfile.getXmlNodes(xpath);
                foreach (XmlNode node in otherNodes)
                {
                    string strKeyValue;
                    GetAttribute(node, "@storoke", out strKeyValue);
                    foreach (XmlNode drNode in drNodes)
                    {
                        string value;
                        GetAttribute(drNode, "@storoke", out value);
                        if (value.Equals(strKeyValue, StringComparison.Ordinal))
                        {
                            SetAttribute(drNode, "@storoke", "");
                            // Only one category 4 command is cleared per outer command; a later
                            // outer command with the same stroke can clear another duplicate.
                            break;
                        }
                    }
                }
            }
            return Return.retSuccess;
        }
        /// <summary>
        /// Sets the VR text-correction export folder of the author and the transcription sections
        /// to the path of their own My Documents folder.
        /// </summary>
        private Return UpdateConfigFile_1_0_13_0ForVRTextCorrectionExportFolder(ref OdProfileData odProfile)
        {
            string[] featureArray;
            string[] folderTypeArray;

            try
            {
                // The two arrays are paired by index: AuthorInformation with the DM My Documents
                // folder type, TranscriptionInformation with the TM one.
                featureArray = new string[] { "AuthorInformation", "TranscriptionInformation" };
                folderTypeArray = new string[] { FolderTypeDMMyDocuments, FolderTypeTMMyDocuments };

                for (int Index = 0; Index < featureArray.Length; Index++)
                {
                    /* Path */
                    string TargatMyDocumentPath = string.Format(FdFolderPathXPath, featureArray[Index], folderTypeArray[Index]);
                    XmlNode MyDocumentPathNode = odProfile.getXmlNode(TargatMyDocumentPath);
                    // A missing node on the transcription side returns retError after the author
                    // side has already been updated.
                    if (MyDocumentPathNode == null)
                        return Return.retError;

                    /* VR exportディレクトリ */
                    string TargatVRExportPath = string.Format(WfVRTextCorrectionExportFolderXPath, featureArray[Index]);
                    XmlNode VRExportPathNode = odProfile.getXmlNode(TargatVRExportPath);
                    if (VRExportPathNode == null)
                        return Return.retError;

                    /* Pathをコピー */
                    VRExportPathNode.InnerText = MyDocumentPathNode.InnerText;
                }
            }
            catch (System.Exception)
            {
                 return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// Returns true as soon as any command in categories 1 to 3 uses exactly CancelAttr as its
        /// key stroke, and false when none does. The comparison is ordinal, so case and whitespace
        /// count.
        /// </summary>
        private bool UpdateConflictDRCancelKeyStrokes(ref OdProfileData odProfile , string CancelAttr)
        {
            for (int i = 1; i < 4; i++)
            {
                String xpath = String.Format(strUsKeyboardCategoryForR610orEarlier, i) + "/CommandList/Command";
                XmlNodeList otherNodes = odProfile.getXmlNodes(xpath);

                foreach (XmlNode node in otherNodes)
                {
                    string strKeyValue;
                    GetAttribute(node, "@storoke", out strKeyValue);

                    // An empty CancelAttr also matches commands whose stroke is empty; the caller
                    // then sets an empty stroke again, which changes nothing.
                    if (CancelAttr.Equals(strKeyValue, StringComparison.Ordinal))
                    {
                        /* 一致なので戻り値はtrue */
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Adds the NewButton setting under the author's DirectRecording workflow from the default
        /// data when the profile lacks it.
        /// </summary>
        private Return UpdateConfigFile_1_0_13_0forDirectRecording(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                string XPath = "/Profile/AuthorInformation/Workflow/DirectRecording/NewButton";
                // An existing NewButton is kept, so this step is safe to repeat.
                if (odProfile.getXmlNode(XPath) != null)
                {
                    return Return.retSuccess;
                }

                XmlNode parentNode = odProfile.getXmlNode(strWfDirectRecordingXPath);
                if (parentNode == null)
                {
                    return Return.retError;
                }

                // The import throws if the default data has no NewButton, and the catch returns
                // retError.
                XmlNode newWebUploadNode = odProfile.XML.ImportNode(odDefault.getXmlNode(XPath), true);
                if (newWebUploadNode == null)
                {
                    return Return.retError;
                }

                // AppendChild returns the appended node, so a null result is reported as an error.
                if (parentNode.AppendChild(newWebUploadNode) == null)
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
