using System;
using System.Text;
using System.Threading;
using System.Xml;
using OptionXML;

namespace OptionManagement
{
    public partial class IOptionManager
    {
        #region Update X.B Profile
        /// <summary>
        /// Removes the auto-start Application entry whose Name text parses as the unsigned value 3,
        /// then closes the gap in the Order numbering of the entries that remain. It returns
        /// retError without changing anything when the list, that entry, or its numeric Order is
        /// missing. Once removal has started, any exception is swallowed and retSuccess is
        /// returned, so the renumbering may have run only partly.
        /// </summary>
        private Return UpdateConfigFileForDeviceDetector(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            //DeviceDetectorApp
            if (odDefault == null || odProfile == null) return Return.retError;

            try
            {
                string xmlApplicationNode = "/Profile/IdInformation/Management/DeviceDetector/AutoStart/ApplicationList";
                string applicationXPath = xmlApplicationNode + "/Application";
                // The list parent is fetched separately because RemoveChild must be called on the
                // entry's actual parent.
                XmlNode applicationList = odProfile.getXmlNode(xmlApplicationNode);
                if (applicationList == null) return Return.retError;

                // This list is taken before the removal and enumerated again afterwards, so the
                // renumbering pass still sees every sibling.
                XmlNodeList applicationNodeList = odProfile.getXmlNodes(applicationXPath);
                if (applicationNodeList == null) return Return.retError;

                XmlNode DevDetector = null;
                // Only the first entry whose Name parses as 3 is removed; any later duplicates
                // stay. Entries without a Name child, or with non-numeric text, are passed over.
                foreach (XmlNode applicationNode in applicationNodeList)
                {
                    XmlNode nameNode = applicationNode.SelectSingleNode(strMnName);
                    if (nameNode != null)
                    {
                        UInt32 uiNodeName;
                        if (UInt32.TryParse(nameNode.InnerText, out uiNodeName) && uiNodeName == 3)
                        {
                            DevDetector = applicationNode;
                            break;
                        }
                    }
                }
                if (DevDetector == null) return Return.retError;

                // The removed entry's Order becomes the threshold for renumbering, so it must be
                // read before removal. If it is missing or not a number, the entry is kept in the
                // document.
                XmlNode orderNode = DevDetector.SelectSingleNode(strMnOrder);
                if (orderNode == null) return Return.retError;

                UInt32 uiDevOrder;
                if (!UInt32.TryParse(orderNode.InnerText, out uiDevOrder)) return Return.retError;

                /// delete it
                applicationList.RemoveChild(DevDetector);

                // If the removed entry is still enumerated here, its Order equals uiDevOrder, so
                // the strict greater-than test leaves it alone.
                foreach (XmlNode applicationNode in applicationNodeList)
                {
                    orderNode = applicationNode.SelectSingleNode(strMnOrder);
                    if (orderNode != null)
                    {
                        UInt32 uiOrder;
                        // Only entries ordered after the removed one shift down by one. For
                        // example, with orders 1,2,3,4 and the removed entry at 2, order 3 becomes
                        // 2, order 4 becomes 3, and order 1 stays. Lower orders and unparseable
                        // text keep their value.
                        if (UInt32.TryParse(orderNode.InnerText, out uiOrder) && uiOrder > uiDevOrder)
                        {
                            uiOrder--;
                            orderNode.InnerText = uiOrder.ToString();
                        }
                    }
                }
            }
            catch { }

            return Return.retSuccess;
        }

        /// <summary>
        /// Runs for both the strDm and strTm management sections. It copies the default
        /// ApplicationStatus element to the end of the profile's management node, but only where
        /// that node exists and has no ApplicationStatus yet, so existing ones are never
        /// overwritten. A null AppendChild result returns retError, while exceptions are swallowed
        /// and report retSuccess.
        /// </summary>
        private Return UpdateApplicationStatus(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odDefault == null || odProfile == null) return Return.retError;

            string xPath;

            try
            {
                ///
                /// importing 'ApplicationStatus' node at the end of 'Management' node.
                ///

                for (int iModelType = 0; iModelType < 2; iModelType++)
                {
                    // Iteration 0 formats strBaseXPath with strDm and iteration 1 with strTm, so
                    // each model section is handled once.
                    string strType = (iModelType == 0) ? strDm : strTm;

                    string xPathManagement = String.Format(strBaseXPath, strType);

                    xPath = xPathManagement + "/ApplicationStatus";        // for MM

                    XmlNode xNodeAppStatus = odDefault.getXmlNode(xPath);
                    // Each continue skips just this model type: there is no default to copy, no
                    // profile parent to attach to, or the profile already has the node.
                    if (xNodeAppStatus == null) continue;

                    XmlNode xNodeManage = odProfile.getXmlNode(xPathManagement);
                    if (xNodeManage == null) continue;

                    XmlNode xNodeApp = odProfile.getXmlNode(xPath);    // for Non-MM
                    if (xNodeApp != null) continue;

                    XmlElement xElemManage = (XmlElement)xNodeManage;
                    // The element is built in odProfile.XML because a node owned by the odDefault
                    // document cannot be appended into another document. For the same reason,
                    // attributes are copied one by one as name/value strings.
                    XmlElement xElemAppStatus = odProfile.XML.CreateElement(xNodeAppStatus.Name);
                    for (int iAttr = 0; iAttr < xNodeAppStatus.Attributes.Count; iAttr++)
                    {
                        xElemAppStatus.SetAttribute(xNodeAppStatus.Attributes[iAttr].Name, xNodeAppStatus.Attributes[iAttr].Value);
                    }
                    // Assigning InnerXml re-parses the default's child markup inside the profile
                    // document, bringing all children and text over in one step.
                    xElemAppStatus.InnerXml = xNodeAppStatus.InnerXml;

                    if (xElemManage.AppendChild((XmlElement)xElemAppStatus) == null) return Return.retError;
                }
            }
            catch
            {
            }

            return Return.retSuccess;
        }


        protected Return UpdateConfigFile_1_0_5_0(ref String profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            UpdateConfigFileForDeviceDetector(ref odProfile, odDefault);

            /// so change version into newer
            profileVersion = "1.0.6.0";
            // The ref assignment above hands the new version back to the caller, and
            // SetProfileVersion receives the same string together with the profile.
            SetProfileVersion(profileVersion, ref odProfile);

            return Return.retSuccess;
        }



        protected Return UpdateConfigFile_1_0_6_0(ref String profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null) return Return.retError;

            UpdateConfigFile_1_0_6_0ForCueReviewSpeed(ref odProfile, odDefault);

            /// so change version into newer
            profileVersion = "1.0.8.0";
            SetProfileVersion(profileVersion, ref odProfile);

            return Return.retSuccess;
        }




        #region Update X.B.X Profile
        /// <summary>
        /// For the DS3400 and DS5000 recording-device entries under strDm, adds a CueReviewSpeed
        /// element taken from the defaults. It does so only when the profile's device node exists
        /// and lacks one. Each device is handled on its own, because every skip or exception moves
        /// on to the next iteration, and the method always returns retSuccess.
        /// </summary>
        private Return UpdateConfigFile_1_0_6_0ForCueReviewSpeed(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            for (int iModelType = 0; iModelType < 2; iModelType++)
            {
                try
                {
                    string strDevice = (iModelType == 0) ? DS3400 : DS5000;

                    // The path is always built with strDm whatever uiModelType is, so only the Dm
                    // section of each device is patched.
                    string xPathRecDeviceName = String.Format(strDvDeviceRecXPath,
                                                               strDm, strDevice, "1");
                    string xPathCueReviewSpeed = xPathRecDeviceName + "/CueReviewSpeed";

                    XmlNode xXPathCueReviewSpeed = odDefault.getXmlNode(xPathCueReviewSpeed);
                    if (xXPathCueReviewSpeed == null) continue;

                    XmlNode xXPathDvDeviceElement = odProfile.getXmlNode(xPathCueReviewSpeed);
                    if (xXPathDvDeviceElement != null) continue;

                    XmlNode xXPathRecDevice = odProfile.getXmlNode(xPathRecDeviceName);
                    if (xXPathRecDevice == null) continue;

                    XmlElement xElem = odProfile.XML.CreateElement(xXPathCueReviewSpeed.Name);
                    // When the profile already has a CueReviewSound sibling, its attributes are
                    // copied instead of the default's, so the user's values on that setting carry
                    // over. The element's content still always comes from the default
                    // CueReviewSpeed.
                    XmlNode xXPathCueReviewSound = odProfile.getXmlNode(xPathRecDeviceName + "/CueReviewSound");
                    if (xXPathCueReviewSound == null)
                    {
                        for (int iAttr = 0; iAttr < xXPathCueReviewSpeed.Attributes.Count; iAttr++)
                        {
                            xElem.SetAttribute(xXPathCueReviewSpeed.Attributes[iAttr].Name, xXPathCueReviewSpeed.Attributes[iAttr].Value);
                        }
                    }
                    else
                    {
                        for (int iAttr = 0; iAttr < xXPathCueReviewSound.Attributes.Count; iAttr++)
                        {
                            xElem.SetAttribute(xXPathCueReviewSound.Attributes[iAttr].Name, xXPathCueReviewSound.Attributes[iAttr].Value);
                        }
                    }
                    xElem.InnerXml = xXPathCueReviewSpeed.InnerXml;

                    if (xXPathRecDevice.AppendChild((XmlElement)xElem) == null) continue;
                }
                catch
                {
                    continue;
                }
            }

            return Return.retSuccess;
        }
        #endregion



        protected Return UpdateConfigFile_1_0_8_0(ref String profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null) return Return.retError;

            UpdateConfigFile_1_0_8_0ForDisplaySynchronize(ref odProfile, odDefault);
            UpdateConfigFile_1_0_8_0ForDefaultAuthorAndWorktype(ref odProfile, odDefault);

            /// so change version into newer
            profileVersion = "1.0.9.0";
            SetProfileVersion(profileVersion, ref odProfile);

            return Return.retSuccess;
        }






        #region Update X.B.X Profile
        /// <summary>
        /// For the strDm and strTm General sections, copies SynchronizeTime/Display from the
        /// defaults into the profile. The profile must already contain SynchronizeTime, since it is
        /// never created here, and an existing Display is left untouched. Each model type is
        /// independent, and the method always returns retSuccess.
        /// </summary>
        private Return UpdateConfigFile_1_0_8_0ForDisplaySynchronize(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            for (int iModelType = 0; iModelType < 2; iModelType++)
			{
			try
			{
                string strModelType = (iModelType == 0) ? strDm : strTm;

                string xPathGeneral = String.Format(strWfGeneralXPath, strModelType);
                string xPathSyncTime = xPathGeneral + "/SynchronizeTime";
                string xPathDisplaySync = xPathSyncTime + "/Display";

                XmlNode xXPathSynchronizeTimeDisplay = odDefault.getXmlNode(xPathDisplaySync);
                if (xXPathSynchronizeTimeDisplay == null) continue;

                XmlNode xXPathDvDeviceElement = odProfile.getXmlNode(xPathDisplaySync);
                if (xXPathDvDeviceElement != null) continue;

                XmlNode xXPathGeneralElement = odProfile.getXmlNode(xPathSyncTime);
                if (xXPathGeneralElement == null) continue;

                // The element is rebuilt in the profile's own document rather than moved, because
                // the default node belongs to a different XmlDocument.
                XmlElement xElem = odProfile.XML.CreateElement(xXPathSynchronizeTimeDisplay.Name);
                for (int iAttr = 0; iAttr < xXPathSynchronizeTimeDisplay.Attributes.Count; iAttr++)
                {
                    xElem.SetAttribute(xXPathSynchronizeTimeDisplay.Attributes[iAttr].Name, xXPathSynchronizeTimeDisplay.Attributes[iAttr].Value);
                }
                xElem.InnerXml = xXPathSynchronizeTimeDisplay.InnerXml;

                if (xXPathGeneralElement.AppendChild((XmlElement)xElem) == null) continue;
            }
            catch
            {
                continue;
            }
		}
            return Return.retSuccess;
        }

        /// <summary>
        /// Delegates to the static OptionManagerUpdate109 helpers, author first and then worktype.
        /// Both results are discarded and retSuccess is always returned.
        /// </summary>
        private Return UpdateConfigFile_1_0_8_0ForDefaultAuthorAndWorktype(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // update default author
            OptionManagerUpdate109.UpdateConfigFile_1_0_8_0ForDefaultAuthor(ref odProfile, odDefault);

            // update default worktype
            OptionManagerUpdate109.UpdateConfigFile_1_0_8_0ForDefaultWorktype(ref odProfile, odDefault);

            return Return.retSuccess;
        }
        #endregion



        protected Return UpdateConfigFile_1_0_9_0(ref String profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null) return Return.retError;

            UpdateConfigFile_1_0_9_0ForDisableSDCardSlot(ref odProfile, odDefault);
            UpdateConfigFile_1_0_9_0ForDeviceUpdate(ref odProfile, odDefault);
            UpdateConfigFile_1_0_9_0ForTransferAttribute(ref odProfile, odDefault);
            UpdateConfigFile_1_0_9_0ForFtpProtocol(ref odProfile, odDefault);
            UpdateConfigFileForDevice("DS-2800", ref odProfile, odDefault);

            /// so change version into newer
            profileVersion = "1.0.10.0";
            SetProfileVersion(profileVersion, ref odProfile);

            return Return.retSuccess;
        }



        #region Update X.B.X Profile
        /// <summary>
        /// Adds a DisableSDCardSlot element from the defaults to the DS3400 and then the DS5000
        /// recording-device entry under strDm. Its attributes are copied from an existing
        /// CardSelect sibling when there is one, otherwise from the default. Each skip condition
        /// moves on to the next device, so DS5000 is still examined when DS3400 lacks a default
        /// or parent, or already has the element. An exception also falls through to the next
        /// device.
        /// </summary>
        private Return UpdateConfigFile_1_0_9_0ForDisableSDCardSlot(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            for (int iModelType = 0; iModelType < 2; iModelType++)
            {
                try
                {
                    string strDevice = (iModelType == 0) ? DS3400 : DS5000;

                    string xPathRecDeviceName = String.Format(strDvDeviceRecXPath,
                                                               strDm, strDevice, "1");
                    string xPathDisableSDCardSlot = xPathRecDeviceName + "/DisableSDCardSlot";

                    XmlNode xXPathDisableSDCardSlot = odDefault.getXmlNode(xPathDisableSDCardSlot);
                    if (xXPathDisableSDCardSlot == null) continue;

                    XmlNode xXPathDvDeviceElement = odProfile.getXmlNode(xPathDisableSDCardSlot);
                    if (xXPathDvDeviceElement != null) continue;

                    XmlNode xXPathRecDevice = odProfile.getXmlNode(xPathRecDeviceName);
                    if (xXPathRecDevice == null) continue;


                    XmlElement xElem = odProfile.XML.CreateElement(xXPathDisableSDCardSlot.Name);
                    // A CardSelect sibling supplies the attributes, so the new element matches the
                    // user's existing card setting. The content still always comes from the
                    // default element.
                    XmlNode xXPathCardSelect = odProfile.getXmlNode(xPathRecDeviceName + "/CardSelect");
                    if (xXPathCardSelect == null)
                    {
                        for (int iAttr = 0; iAttr < xXPathDisableSDCardSlot.Attributes.Count; iAttr++)
                        {
                            xElem.SetAttribute(xXPathDisableSDCardSlot.Attributes[iAttr].Name, xXPathDisableSDCardSlot.Attributes[iAttr].Value);
                        }
                    }
                    else
                    {
                        for (int iAttr = 0; iAttr < xXPathCardSelect.Attributes.Count; iAttr++)
                        {
                            xElem.SetAttribute(xXPathCardSelect.Attributes[iAttr].Name, xXPathCardSelect.Attributes[iAttr].Value);
                        }
                    }
                    xElem.InnerXml = xXPathDisableSDCardSlot.InnerXml;

                    if (xXPathRecDevice.AppendChild((XmlElement)xElem) == null) return Return.retSuccess;
                }
                catch (Exception)
                {
                }
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// Appends a DeviceUpdate node, deep-imported from the defaults, under the profile's
        /// strMnPermissionXPath node, unless the profile already has one. A missing parent, a
        /// failed import, or any other exception returns retError.
        /// </summary>
        private Return UpdateConfigFile_1_0_9_0ForDeviceUpdate(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            string xPathDevUpdataXPath = strMnPermissionXPath + "/DeviceUpdate";
            try
            {
                if (odProfile.getXmlNode(xPathDevUpdataXPath) != null) return Return.retSuccess;

                XmlNode xNode = odProfile.getXmlNode(strMnPermissionXPath);
                if (xNode == null) return Return.retError;

                // ImportNode with deep set to true clones the whole default subtree into the
                // profile document, so it can be appended there.
                XmlNode addNode = odProfile.XML.ImportNode(odDefault.getXmlNode(xPathDevUpdataXPath), true);
                if (addNode == null) return Return.retError;

                // Copying the existing Permission/Enabled text is guarded separately. If that copy
                // fails, the imported node is still appended and keeps its default Enabled value.
                try
                {
                    string strTmpNode = odProfile.getXmlNode(strMnPermissionXPath + "/Permission/Enabled").InnerText;
                    addNode.SelectSingleNode("/Enabled").InnerText = strTmpNode;
                }
                catch (Exception) { }

                xNode.AppendChild(addNode);
            }
            catch (Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }


        /// <summary>
        /// Adds transferValue and, for most element types, transferLock attributes, all set to "0",
        /// to element-type sections of particular devices. The sets are: type 1 for DS-2400,
        /// DS-3300 and DS-4000; types 3, 7, 8 and 11 for DS-3300 and DS-4000; types 101–103 for
        /// DS-2400, DS3400 and DS5000; types 104–111 for DS3400 and DS5000; and type 112 for DS5000
        /// alone. Every helper result is ignored, so a missing device or type just skips that
        /// combination.
        /// </summary>
        private Return UpdateConfigFile_1_0_9_0ForTransferAttribute(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            string[] lstDevices;
            // XmlAttributeCollection.Append replaces an attribute of the same name. Running this
            // step on a profile that already has these attributes therefore resets them to "0"
            // rather than duplicating them.
            lstDevices = new string[] { "DS-2400", "DS-3300", "DS-4000" };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetType001(ref odProfile, device);
            }

            lstDevices = new string[] { "DS-3300", "DS-4000" };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetTypeBasicValueOnly(ref odProfile, device, "3");
            }
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetTypeBasicValueOnly(ref odProfile, device, "7");
            }
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetTypeBasicValueOnly(ref odProfile, device, "8");
            }
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetType011(ref odProfile, device);
            }

            // DS-2400 is listed as a literal string here but DS3400 and DS5000 come from class
            // fields. The lookup path depends only on the string value passed to FindElemetType.
            lstDevices = new string[] { "DS-2400", DS3400, DS5000 };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetTypeBasicValueLock(ref odProfile, device, "101");
            }
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetTypeBasicValueLock(ref odProfile, device, "102");
            }
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetTypeBasicValueLock(ref odProfile, device, "103");
            }

            lstDevices = new string[] { DS3400, DS5000 };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetTypeBasicValueLock(ref odProfile, device, "104");
            }
            lstDevices = new string[] { DS3400, DS5000 };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetTypeBasicValueLock(ref odProfile, device, "105");
            }
            lstDevices = new string[] { DS3400, DS5000 };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetType106(ref odProfile, device);
            }
            lstDevices = new string[] { DS3400, DS5000 };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetType107(ref odProfile, device);
            }
            lstDevices = new string[] { DS3400, DS5000 };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetType108(ref odProfile, device);
            }
            lstDevices = new string[] { DS3400, DS5000 };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetType109(ref odProfile, device);
            }
            lstDevices = new string[] { DS3400, DS5000 };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetTypeBasicValueLock(ref odProfile, device, "110");
            }
            lstDevices = new string[] { DS3400, DS5000 };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetType111(ref odProfile, device);
            }
            lstDevices = new string[] { DS5000 };
            foreach (var device in lstDevices)
            {
                this.UpdateTransferAttr_ElemetTypeBasicValueLock(ref odProfile, device, "112");
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// For every FTP profile's ServerInformation in the active model section, appends an empty
        /// Protocol element when the protocol read through CfgMfFTPProfile is exactly string.Empty.
        /// Unlike most patchers, it handles only the section chosen by uiModelType, with DSDM
        /// giving strDm and anything else strTm. A null list returns retError, as does any
        /// exception, which also stops the remaining profiles.
        /// </summary>
        private Return UpdateConfigFile_1_0_9_0ForFtpProtocol(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                StringBuilder sbAllFtpProfile = new StringBuilder();
                sbAllFtpProfile.AppendFormat("/Profile/{0}/MailFtp/FTP/FTP/ProfileList/Profile/ServerInformation", (this.uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
                XmlNodeList allFtpProfile = odProfile.getXmlNodes(sbAllFtpProfile.ToString());
                if (allFtpProfile == null) return Return.retError;
                foreach (XmlNode ftpProfile in allFtpProfile)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // CfgMfFTPProfile gets a detached copy whose root is this ServerInformation
                    // element. It is used only for reading; the append below goes to the live
                    // ftpProfile node in odProfile.
                    xmldoc.LoadXml(ftpProfile.OuterXml);
                    CfgMfFTPProfile serverInformation = new CfgMfFTPProfile(xmldoc);
                    // A null protocol compares unequal to string.Empty, so such a profile gets no
                    // Protocol element.
                    if (serverInformation.strServerInformationProtocol == string.Empty)
                    {
                        XmlElement xNodeAppStatus = odProfile.XML.CreateElement("Protocol");
                        ftpProfile.AppendChild((XmlElement)xNodeAppStatus);
                    }
                }
            }
            catch (Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }



        #region support methods for adding new Tranfer attribute

        /// <summary>
        /// Creates a new transferValue attribute, named by strTransferValue, owned by the profile
        /// document and set to "0". Each target needs its own instance, since an XmlAttribute
        /// already attached to one element cannot be appended to another. Returns null if creation
        /// throws, and every caller then skips the append.
        /// </summary>
        private XmlAttribute CreateXmlAttribute_TransferValue(ref OdProfileData odProfile)
        {
            XmlAttribute attrTransferValue = null;
            try
            {
                attrTransferValue = odProfile.XML.CreateAttribute(strTransferValue);
                attrTransferValue.Value = "0";
            }
            catch (Exception)
            {
            }
            return attrTransferValue;
        }

        /// <summary>
        /// Same pattern as the transferValue factory, but for the strTransferLock attribute with
        /// the value "0". A fresh instance is returned on every call for the same ownership reason.
        /// </summary>
        private XmlAttribute CreateXmlAttribute_TransferLock(ref OdProfileData odProfile)
        {
            XmlAttribute attrTransferLock = null;
            try
            {
                attrTransferLock = odProfile.XML.CreateAttribute(strTransferLock);
                attrTransferLock.Value = "0";
            }
            catch (Exception)
            {
            }
            return attrTransferLock;
        }

        /// <summary>
        /// 根据对应的ElemetType,返回节点系信息
        /// </summary>
        /// <param name="odProfile">ProfileData</param>
        /// <param name="device">设备名称</param>
        /// <param name="elemetType">ElemetType</param>
        /// <returns>如果匹配不到此ElemetType，返回null</returns>
        private XmlNode FindElemetType(ref OdProfileData odProfile, string device, string elemetType)
        {
            // strDvDeviceElementXPath is filled with the active model section, the device name and
            // the element type. Only the section chosen by uiModelType is searched, so a profile's
            // other model section is never patched by the transfer helpers.
            string xPathDvDevice = String.Format(strDvDeviceElementXPath,
                (this.uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm, device, elemetType);
            return odProfile.getXmlNode(xPathDvDevice);
        }

        #endregion

        /// <summary>
        /// 对应ElemetType【3,7,8】
        /// 【transferValue】
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="device"></param>
        /// <param name="elemetType"></param>
        /// <returns></returns>
        private Return UpdateTransferAttr_ElemetTypeBasicValueOnly(ref OdProfileData odProfile, string device, string elemetType)
        {
            XmlAttribute attrTransferValue = null;
            try
            {
                // Each direct child of the element-type node gets its own new transferValue
                // attribute; no transferLock is added for these types.
                XmlNode node = FindElemetType(ref odProfile, device, elemetType);

                // The retError returned for a missing element type is ignored by the only caller,
                // so the absence is silent. Every other path, including a swallowed exception,
                // returns retSuccess.
                if (node == null) return Return.retError;

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                    if (attrTransferValue != null)
                    {
                        childNode.Attributes.Append(attrTransferValue);
                    }
                }
            }
            catch (Exception)
            {
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// 对应ElemetType【101,102,103,104,105,110,112】
        /// 【transferLock，transferValue】
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="device"></param>
        /// <param name="elemetType"></param>
        /// <returns></returns>
        private Return UpdateTransferAttr_ElemetTypeBasicValueLock(ref OdProfileData odProfile, string device, string elemetType)
        {
            try
            {
                // Each direct child is passed to UpdateTransferAttr_CommonValueLock, which itself
                // rejects non-element children such as whitespace or comments.
                XmlNode node = FindElemetType(ref odProfile, device, elemetType);

                if (node == null) return Return.retError;

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    UpdateTransferAttr_CommonValueLock(ref odProfile, childNode);
                }
            }
            catch (Exception)
            {
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// 更新Element type Lock/Value节点
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        private Return UpdateTransferAttr_CommonValueLock(ref OdProfileData odProfile, XmlNode xmlNode)
        {
            // Puts transferLock on the given element and transferValue on each of its element
            // children. When the element has no children, or has non-element children such as a
            // simple value's text, transferValue goes on the element itself. For example,
            // <Day>5</Day> ends up with both attributes, while <X><A/><B/></X> gets transferLock
            // on X and transferValue on A and B. Null or non-element input returns retError.
            if (xmlNode == null || xmlNode.NodeType != XmlNodeType.Element) return Return.retError;
            XmlAttribute attrTransferLock = null;
            XmlAttribute attrTransferValue = null;
            try
            {
                attrTransferLock = CreateXmlAttribute_TransferLock(ref odProfile);
                if (attrTransferLock != null)
                {
                    xmlNode.Attributes.Append(attrTransferLock);
                }

                // Several non-element children still leave a single transferValue on the parent,
                // because Append replaces an attribute of the same name.
                if (xmlNode.HasChildNodes)
                {
                    foreach (XmlNode subXmlNode in xmlNode.ChildNodes)
                    {
                        if (subXmlNode.NodeType == XmlNodeType.Element)
                        {
                            attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                            if (attrTransferValue != null)
                            {
                                subXmlNode.Attributes.Append(attrTransferValue);
                            }
                        }
                        else
                        {
                            // @某些 子元素是 Element 而不是 转换类型 NodeType 而是 Text 等某些类型的 如 102 年月日 
                            // 带有一个子元素为 Text 
                            // 则在中把 transferValue 加入到父元素当中

                            attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                            if (attrTransferValue != null)
                            {
                                xmlNode.Attributes.Append(attrTransferValue);
                            }

                        }
                    }
                }
                else
                {
                    // A childless element, such as an empty setting, carries the value flag
                    // itself, so every element passed in gets a transferValue somewhere.
                    attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                    if (attrTransferValue != null)
                    {
                        xmlNode.Attributes.Append(attrTransferValue);
                    }
                }

            }
            catch (Exception)
            {
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 对应ElemetType【1】
        /// 【transferValue】
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        private Return UpdateTransferAttr_ElemetType001(ref OdProfileData odProfile, string device)
        {
            // For type 1, marks the AuthorID child and each FolderNameList/FolderName entry with
            // transferValue only. A missing AuthorID is skipped without affecting the folder
            // names.
            XmlAttribute attrTransferValue = null;
            try
            {
                XmlNode node = FindElemetType(ref odProfile, device, "1");
                if (node == null) return Return.retError;

                XmlNode authorIDNode = node.SelectSingleNode("AuthorID");
                attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                if (attrTransferValue != null && authorIDNode != null)
                {
                    authorIDNode.Attributes.Append(attrTransferValue);
                }

                // The XPath is relative to the type-1 node, so only that device's folder names are
                // matched.
                XmlNodeList folderNodeList = node.SelectNodes("FolderNameList/FolderName");
                foreach (XmlNode folderNode in folderNodeList)
                {
                    attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                    if (attrTransferValue != null)
                    {
                        folderNode.Attributes.Append(attrTransferValue);
                    }
                }
            }
            catch (Exception)
            {
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 对应ElemetType【11】
        /// 【transferValue】
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        private Return UpdateTransferAttr_ElemetType011(ref OdProfileData odProfile, string device)
        {
            // For type 11, the AuthorIDList, WorkTypeIDList and PriorityLevel children each get
            // one transferValue on the list or level element itself, not on its items. Each child
            // is checked on its own, so a missing one does not block the others.
            XmlAttribute attrTransferValue = null;
            try
            {
                XmlNode node = FindElemetType(ref odProfile, device, "11");
                if (node == null) return Return.retError;

                XmlNode authorIDList = node.SelectSingleNode("AuthorIDList");
                attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                if (attrTransferValue != null && authorIDList != null)
                {
                    authorIDList.Attributes.Append(attrTransferValue);
                }

                XmlNode wktypeIDList = node.SelectSingleNode("WorkTypeIDList");
                attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                if (attrTransferValue != null && wktypeIDList != null)
                {
                    wktypeIDList.Attributes.Append(attrTransferValue);
                }

                XmlNode pithNode = node.SelectSingleNode("PriorityLevel");
                attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                if (attrTransferValue != null && pithNode != null)
                {
                    pithNode.Attributes.Append(attrTransferValue);
                }
            }
            catch (Exception)
            {
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 对应ElemetType【106】
        /// 【transferLock，transferValue】
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        private Return UpdateTransferAttr_ElemetType106(ref OdProfileData odProfile, string device)
        {
            // For type 106, only the Authentication child is processed. If it is absent, the null
            // is rejected inside UpdateTransferAttr_CommonValueLock and the result is ignored.
            try {
                XmlNode node = FindElemetType(ref odProfile, device, "106");
                if (node == null) return Return.retError;

                XmlNode ATNode = node.SelectSingleNode("Authentication");
                UpdateTransferAttr_CommonValueLock(ref odProfile, ATNode);
            }
            catch (Exception)
            {
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 对应ElemetType【107】
        /// 【transferLock，transferValue】
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        private Return UpdateTransferAttr_ElemetType107(ref OdProfileData odProfile, string device)
        {
            XmlAttribute attrTransferLock = null;
            XmlAttribute attrTransferValue = null;
            try
            {
                // For type 107, AuthorList/AuthorSetup gets both attributes directly, which leaves
                // its own children untouched. DisplayAuthorList goes through
                // UpdateTransferAttr_CommonValueLock, so its element children receive
                // transferValue as well.
                XmlNode node = FindElemetType(ref odProfile, device, "107");
                if (node == null) return Return.retError;

                XmlNode setupNode = node.SelectSingleNode("AuthorList/AuthorSetup");
                attrTransferLock = CreateXmlAttribute_TransferLock(ref odProfile);
                if (attrTransferLock != null && setupNode != null)
                {
                    setupNode.Attributes.Append(attrTransferLock);
                }
                attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                if (attrTransferValue != null && setupNode != null)
                {
                    setupNode.Attributes.Append(attrTransferValue);
                }

                XmlNode displayAuthorNode = node.SelectSingleNode("DisplayAuthorList");
                UpdateTransferAttr_CommonValueLock(ref odProfile, displayAuthorNode);
            }
            catch (Exception)
            {
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 对应ElemetType【108】
        /// 【transferLock，transferValue】
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        private Return UpdateTransferAttr_ElemetType108(ref OdProfileData odProfile, string device)
        {
            XmlAttribute attrTransferLock = null;
            XmlAttribute attrTransferValue = null;
            try
            {
                // Type 108 follows the 107 pattern with WorktypeList/WorktypeSetup and
                // DisplayWorktypeList. The displayAuthorNode variable holds the worktype list
                // here.
                XmlNode node = FindElemetType(ref odProfile, device, "108");
                if (node == null) return Return.retError;

                XmlNode setupNode = node.SelectSingleNode("WorktypeList/WorktypeSetup");
                attrTransferLock = CreateXmlAttribute_TransferLock(ref odProfile);
                if (attrTransferLock != null && setupNode != null)
                {
                    setupNode.Attributes.Append(attrTransferLock);
                }
                attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                if (attrTransferValue != null && setupNode != null)
                {
                    setupNode.Attributes.Append(attrTransferValue);
                }

                XmlNode displayAuthorNode = node.SelectSingleNode("DisplayWorktypeList");
                UpdateTransferAttr_CommonValueLock(ref odProfile, displayAuthorNode);
            }
            catch (Exception)
            {
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 对应ElemetType【109】
        /// 【transferLock，transferValue】
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        private Return UpdateTransferAttr_ElemetType109(ref OdProfileData odProfile, string device)
        {
            try
            {
                // For type 109, every child of FolderDesign/FolderList is run through
                // UpdateTransferAttr_CommonValueLock. Enumerating an XmlNode directly yields its
                // child nodes, and non-element children are rejected inside that helper.
                XmlNode node = FindElemetType(ref odProfile, device, "109");
                if (node == null) return Return.retError;

                XmlNode folderListNode = node.SelectSingleNode("FolderDesign/FolderList");
                if (folderListNode != null)
                {
                    foreach (XmlNode folderNode in folderListNode)
                    {
                        UpdateTransferAttr_CommonValueLock(ref odProfile, folderNode);
                    }
                }
            }
            catch (Exception)
            {
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 对应ElemetType【111】
        /// 【transferLock，transferValue】
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        private Return UpdateTransferAttr_ElemetType111(ref OdProfileData odProfile, string device)
        {
            XmlAttribute attrTransferLock = null;
            XmlAttribute attrTransferValue = null;
            try
            {
                // For type 111, SlideSwitch and RecMode go through
                // UpdateTransferAttr_CommonValueLock. FunctionButton gets only transferLock, and
                // every child of every FunctionButtonList item gets transferValue. A missing
                // FunctionButtonList skips only the per-button step.
                XmlNode node = FindElemetType(ref odProfile, device, "111");
                if (node == null) return Return.retError;

                XmlNode slideSwitchNode = node.SelectSingleNode("SlideSwitch");
                UpdateTransferAttr_CommonValueLock(ref odProfile, slideSwitchNode);

                XmlNode funcButtonNode = node.SelectSingleNode("FunctionButton");
                attrTransferLock = CreateXmlAttribute_TransferLock(ref odProfile);
                if (attrTransferLock != null && funcButtonNode != null)
                {
                    funcButtonNode.Attributes.Append(attrTransferLock);
                }

                XmlNode funcButtonListNode = node.SelectSingleNode("FunctionButton/FunctionButtonList");
                if (funcButtonListNode != null && funcButtonListNode.HasChildNodes)
                {
                    foreach (XmlNode funcButtonNodeItem in funcButtonListNode.ChildNodes)
                    {
                        if (funcButtonNodeItem.HasChildNodes)
                        {
                            foreach (XmlNode funcButtonNodeChild in funcButtonNodeItem.ChildNodes)
                            {
                                attrTransferValue = CreateXmlAttribute_TransferValue(ref odProfile);
                                if (attrTransferValue != null)
                                {
                                    funcButtonNodeChild.Attributes.Append(attrTransferValue);
                                }
                            }
                        }
                    }
                }

                XmlNode recNode = node.SelectSingleNode("RecMode");
                UpdateTransferAttr_CommonValueLock(ref odProfile, recNode);
            }
            catch (Exception)
            {
            }
            return Return.retSuccess;
        }
        #endregion


        #region Update X.B.10 Profile
        protected Return UpdateConfigFile_1_0_10_0(ref String profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null) return Return.retError;

            UpdateConfigFile_1_0_10_0ForHandsFreeRecording(ref odProfile, odDefault);

            /// so change version into newer
            profileVersion = "1.0.10.1";
            SetProfileVersion(profileVersion, ref odProfile);

            return Return.retSuccess;
        }

        /// <summary>
        /// Appends the default hands-free recording section as the last child of the node that
        /// contains the profile's direct recording node, unless the profile already has it. If the
        /// direct recording node is missing, reading ParentNode on null throws and the catch
        /// returns retError.
        /// </summary>
        private Return UpdateConfigFile_1_0_10_0ForHandsFreeRecording(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            string strParentXPath = strWfHandsFreeRecordingXPath;

            try
            {
                if (odProfile.getXmlNode(strParentXPath) != null) return Return.retSuccess;

                XmlNode xmlNode = odProfile.getXmlNode(strWfDirectRecordingXPath).ParentNode;
                if (xmlNode == null) return Return.retError;

                // The deep import copies the whole default section into the profile document,
                // because a node owned by odDefault cannot be appended directly.
                XmlNode addNode = odProfile.XML.ImportNode(odDefault.getXmlNode(strParentXPath), true);
                if (addNode == null) return Return.retError;

                xmlNode.AppendChild(addNode);
            }
            catch (Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }
        #endregion


        #region Update X.B.10.1 Profile
        protected Return UpdateConfigFile_1_0_10_1(ref String profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            if (odProfile == null || odDefault == null) return Return.retError;

            UpdateConfigFile_1_0_10_1ForDownloadAllFiles(ref odProfile, odDefault);
            UpdateConfigFile_1_0_10_1ForWorkgroup(ref odProfile, odDefault);

            UpdateConfigFile_1_0_10_1ForTranscribeEndStatus(ref odProfile, odDefault);

            UpdateConfigFile_1_0_10_1ForTmMailFtp(ref odProfile, odDefault);

            UpdateConfigFile_1_0_10_1ForSyncFolderName(ref odProfile, odDefault);

            /// so change version into newer
            profileVersion = "1.0.11.0";
            SetProfileVersion(profileVersion, ref odProfile);

            return Return.retSuccess;
        }

        /// <summary>
        /// Sets the AutoDownload action of the user folder to Yes if any auto-download folder from
        /// AutoDownloadInfo1 to AutoDownloadInfo9 has auto-download switched on, and to No
        /// otherwise. The user folder is Folder.UserFolder for DSDM and Folder.TrUserFolder for
        /// other models. The existing AutoDownload value is overwritten in both cases.
        /// </summary>
        private Return UpdateConfigFile_1_0_10_1ForDownloadAllFiles(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                // Both bounds are the enum's IndexDMFd or IndexTMFd plus one, and the loop
                // includes both ends. For example, bounds of 5 and 13 would read the nine folders
                // at indexes 5 through 13.
                UInt32 uiStartIndex = (uint)(uiModelType == (uint)ModuleType.typeDM ? Folder.AutoDownloadInfo1.IndexDMFd + 1 : Folder.AutoDownloadInfo1.IndexTMFd + 1);
                UInt32 uiEndIndex = (uint)(uiModelType == (uint)ModuleType.typeDM ? Folder.AutoDownloadInfo9.IndexDMFd + 1 : Folder.AutoDownloadInfo9.IndexTMFd + 1);

                bool bExistDownFolder = false;

                CfgFdFolder subFolder;
                for(UInt32 uiSubIndex = uiStartIndex;uiSubIndex <= uiEndIndex; uiSubIndex++)
                {
                    subFolder = null;
                    // If the lookup leaves subFolder null, reading uiAutoDownload throws and the
                    // catch returns retError before the AutoDownload node is written.
                    GetCfgFdFolderSimple(odProfile, uiSubIndex, out subFolder);
                    // The scan stops at the first folder set to Yes, because a single one is
                    // enough to decide the result.
                    if (subFolder.uiAutoDownload == (uint)YesOrNo.Yes)
                    {
                        bExistDownFolder = true;
                        break;
                    }
                }
                StringBuilder sbParentXPath = new StringBuilder();
                sbParentXPath.AppendFormat("/Profile/{0}/FolderDesign/FolderList/Folder[@type='{1}']/Actions/AutoDownload",
                    (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm, (uint)(uiModelType == (uint)ModuleType.typeDM ? Folder.UserFolder : Folder.TrUserFolder));
                XmlNode parentXPath = odProfile.getXmlNode(sbParentXPath.ToString());
                if (parentXPath == null) return Return.retError;

                // The value is written as the numeric text of YesOrNo, matching how uiAutoDownload
                // was compared above.
                uint uiChangeValue = (uint)(bExistDownFolder ? YesOrNo.Yes : YesOrNo.No);
                parentXPath.InnerText = uiChangeValue.ToString();
            }
            catch (Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// Deep-imports the default workgroup section and appends it as the last child of the node
        /// that contains the profile's DeviceDetector node, unless the profile already has that
        /// section. A missing DeviceDetector node throws on ParentNode, and any exception returns
        /// retError.
        /// </summary>
        private Return UpdateConfigFile_1_0_10_1ForWorkgroup(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            string strParentXPath = strMnWorkgroupXPath;

            try
            {
                if (odProfile.getXmlNode(strParentXPath) != null) return Return.retSuccess;

                XmlNode xmlNode = odProfile.getXmlNode(strMnDeviceDetectorXPath).ParentNode;
                if (xmlNode == null) return Return.retError;

                XmlNode addNode = odProfile.XML.ImportNode(odDefault.getXmlNode(strParentXPath), true);
                if (addNode == null) return Return.retError;

                xmlNode.AppendChild(addNode);
            }
            catch (Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }
        #endregion
        #endregion

    }
}
