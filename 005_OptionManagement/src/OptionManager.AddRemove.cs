using System;
using System.Collections;
using System.Text;
using OptionXML;
using System.Xml; 

namespace OptionManagement
{
    /// <summary>
    /// This class provides interface to manage option settings.
    /// </summary>	
    public partial class OptionManager :IOptionManager
    {
        #region OptionManager Interface Implementation
        /// <summary>
        /// Configures mail send/receive settings.
        /// </summary>
        /// <param name="clsObj">Object (class) containing configuration data.<param>
        /// <returns>Result.</returns>
        public Return SetCfgMfSendReceive(CfgMfSendReceive clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMfSendReceive, cstrInfoMethodStart);

            // Store previous value.
            CfgMfSendReceive clsPreObj;
            Return enGetRet = GetCfgMfSendReceive(out clsPreObj);
            if (enGetRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMfSendReceive, cstrErrorFailedGetCfgMfSendReceive);
                return Return.retError;
            }

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.SetCfgMfSendReceive(clsObj);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMfSendReceive, cstrErrorFailedSetCfgMfSendReceive);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMfSendReceive, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Part III: Invoke option changed event
            if (dataChangeEvent_ != null)
            {
                // Create options manager event type object
                OptionManagerEventArgs e = new OptionManagerEventArgs();

                // Set the information in the event data
                e.uiOperation = (uint)OptionManagerEventArgs.ChangeOperation.opeChange;
                e.uiDataType = (uint)OptionManagerEventArgs.ChangeDataType.CfgMfSendReceive;
                e.clsPreObj = clsPreObj;
                e.clsPostObj = clsObj;

                // Raise the option changed event
                dataChangeEvent_(this, e);
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMfSendReceive, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return SetCfgMfProxy(CfgMfProxy clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMfProxy, cstrInfoMethodStart);

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.SetCfgMfProxy(clsObj);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMfProxy, cstrErrorFailedSetCfgMfProxy);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMfProxy, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMfProxy, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return SetCfgDvDevice(CfgDvDevice clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgDvDevice, cstrInfoMethodStart);

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.SetCfgDvDevice(clsObj);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgDvDevice, cstrErrorFailedSetCfgDvDevice);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgDvDevice, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgDvDevice, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
	
        public Return SetCfgUdDictationModule(CfgUdDictationModule clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgUdDictationModule, cstrInfoMethodStart);

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.SetCfgUdDictationModule(clsObj);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgUdDictationModule, cstrErrorFailedSetCfgUdDictationModule);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgUdDictationModule, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgUdDictationModule, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return SetCfgUdDeviceFirmware(CfgUdDeviceFirmware clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgUdDeviceFirmware, cstrInfoMethodStart);

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.SetCfgUdDeviceFirmware(clsObj);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgUdDeviceFirmware, cstrErrorFailedSetCfgUdDeviceFirmware);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgUdDeviceFirmware, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgUdDeviceFirmware, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return SetCfgUdTranscriptionModule(CfgUdTranscriptionModule clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgUdTranscriptionModule, cstrInfoMethodStart);

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.SetCfgUdTranscriptionModule(clsObj);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgUdTranscriptionModule, cstrErrorFailedSetCfgUdTranscriptionModule);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgUdTranscriptionModule, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgUdTranscriptionModule, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return AddCfgFdFolder(CfgFdFolder clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameAddCfgFdFolder, cstrInfoMethodStart);

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.AddCfgFdFolder(clsObj);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameAddCfgFdFolder, cstrErrorFailedAddCfgFdFolder);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameAddCfgFdFolder, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Part III: Invoke option changed event
            if (dataChangeEvent_ != null)
            {
                // Create options manager event type object
                OptionManagerEventArgs e = new OptionManagerEventArgs();

                // Set the information in the event data
                e.uiOperation = (uint)OptionManagerEventArgs.ChangeOperation.opeAdd;
                e.uiDataType = (uint)OptionManagerEventArgs.ChangeDataType.CfgFdFolder;
                e.clsPreObj = null;
                e.clsPostObj = clsObj;

                // Raise the option changed event
                dataChangeEvent_(this, e);
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameAddCfgFdFolder, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// Add file destination folder(list) and save it to XML file.
        /// </summary>
        /// <param name="arrFolderList">ArrayList(list) storing folder(list).</param>	
        /// <returns>Result.</returns>
        public Return AddCfgFdFolders(ArrayList arrFolderList)
        {
            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.AddCfgFdFolders(arrFolderList);
            if (enRet == Return.retError)
            {
                return enRet;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                return Return.retError;
            }

            // Part III: Invoke option changed event
            if (dataChangeEvent_ != null)
            {
                foreach (CfgFdFolder clsFolder in arrFolderList)
                {
                    // Create options manager event type object
                    OptionManagerEventArgs e = new OptionManagerEventArgs();

                    // Set the information in the event data
                    e.uiOperation = (uint)OptionManagerEventArgs.ChangeOperation.opeAdd;
                    e.uiDataType = (uint)OptionManagerEventArgs.ChangeDataType.CfgFdFolder;
                    e.clsPreObj = null;
                    e.clsPostObj = clsFolder;

                    // Raise the option changed event
                    dataChangeEvent_(this, e);
                }
            }

            return Return.retSuccess;
        }
	
        public Return AddCfgMfEmailProfile(CfgMfEmailProfile clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameAddCfgMfEmailProfile, cstrInfoMethodStart);

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.AddCfgMfEmailProfile(clsObj);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameAddCfgMfEmailProfile, cstrErrorFailedAddCfgMfEmailProfile);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameAddCfgMfEmailProfile, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Part III: Invoke option changed event
            if (dataChangeEvent_ != null)
            {
                // Create options manager event type object
                OptionManagerEventArgs e = new OptionManagerEventArgs();

                // Set the information in the event data
                e.uiOperation = (uint)OptionManagerEventArgs.ChangeOperation.opeAdd;
                e.uiDataType = (uint)OptionManagerEventArgs.ChangeDataType.CfgMfEmailProfile;
                e.clsPreObj = null;
                e.clsPostObj = clsObj;

                // Raise the option changed event
                dataChangeEvent_(this, e);
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameAddCfgMfEmailProfile, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return AddCfgMfFTPProfile(CfgMfFTPProfile clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameAddCfgMfFTPProfile, cstrInfoMethodStart);

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.AddCfgMfFTPProfile(clsObj);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameAddCfgMfFTPProfile, cstrErrorFailedAddCfgMfFTPProfile);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameAddCfgMfFTPProfile, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Part III: Invoke option changed event
            if (dataChangeEvent_ != null)
            {
                // Create options manager event type object
                OptionManagerEventArgs e = new OptionManagerEventArgs();

                // Set the information in the event data
                e.uiOperation = (uint)OptionManagerEventArgs.ChangeOperation.opeAdd;
                e.uiDataType = (uint)OptionManagerEventArgs.ChangeDataType.CfgMfFTPProfile;
                e.clsPreObj = null;
                e.clsPostObj = clsObj;

                // Raise the option changed event
                dataChangeEvent_(this, e);
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameAddCfgMfFTPProfile, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return RemoveCfgFdFolder(CfgFdFolder clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameRemoveCfgFdFolder, cstrInfoMethodStart);

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.RemoveCfgFdFolder(clsObj);
            if (enRet != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameRemoveCfgFdFolder, cstrErrorFailedRemoveCfgFdFolder);
                return enRet;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameRemoveCfgFdFolder, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Part III: Invoke option changed event
            if (dataChangeEvent_ != null)
            {
                // Create options manager event type object
                OptionManagerEventArgs e = new OptionManagerEventArgs();

                // Set the information in the event data
                e.uiOperation = (uint)OptionManagerEventArgs.ChangeOperation.opeRemove;
                e.uiDataType = (uint)OptionManagerEventArgs.ChangeDataType.CfgFdFolder;
                e.clsPreObj = clsObj;
                e.clsPostObj = null;

                // Raise the option changed event
                dataChangeEvent_(this, e);
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameRemoveCfgFdFolder, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public void RemoveDuplicateTypeSubFolder()
        {
            // Part 0: List remove index 
            ArrayList arrListRemoveIndex = new ArrayList();

            // Part I:
            ArrayList folderList = null;
            GetCfgFdFolderList(out folderList);

            // Error when result is null
            if (folderList == null)
            {
                var method = System.Reflection.MethodBase.GetCurrentMethod();
                iDssLog_.Error(method.DeclaringType.Name, method.Name, "folderList == null");
                return;
            }

            // Part II:
            for (int i = 0; i < folderList.Count; i++)
            {
                // Only check if not in remove list
                if (!arrListRemoveIndex.Contains(i))
                {
                    CfgFdFolder cfgFdFolderY = (CfgFdFolder)folderList[i];

                    // Only subfolder check
                    if (cfgFdFolderY.IsSubFolder())
                    {
                        // Default - no same type
                        bool isSameTypeFolder = false;

                        for (int j = i + 1; j < folderList.Count; j++)
                        {
                            CfgFdFolder cfgFdFolderN = (CfgFdFolder)folderList[j];

                            // Compare
                            if (cfgFdFolderY.uiType == cfgFdFolderN.uiType)
                            {
                                // Remove only if other is subfolder
                                if (cfgFdFolderN.IsSubFolder())
                                {
                                    arrListRemoveIndex.Add(j);
                                }

                                // Same type to mark (to remove)
                                isSameTypeFolder = true;
                            }
                        }

                        // Remove i folder too if another folder has the same type
                        if (isSameTypeFolder)
                        {
                            arrListRemoveIndex.Add(i);
                        }
                    }
                }
            }

            // Part III:
            foreach (int idx in arrListRemoveIndex)
            {
                CfgFdFolder cfgFdFolder = (CfgFdFolder)folderList[idx];
                this.RemoveCfgFdFolder(cfgFdFolder);
            }
        }
	
        public Return RemoveCfgMfEmailProfile(uint uiId)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameRemoveCfgMfEmailProfile, cstrInfoMethodStart);

            // Store previous value.
            CfgMfEmailProfile clsPreObj;
            Return enGetRet = GetCfgMfEmailProfile(uiId, out clsPreObj);
            if (enGetRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameRemoveCfgMfEmailProfile, cstrErrorFailedGetCfgMfEmailProfile);
                return Return.retError;
            }

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.RemoveCfgMfEmailProfile(uiId);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameRemoveCfgMfEmailProfile, cstrErrorFailedRemoveCfgMfEmailProfile);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameRemoveCfgMfEmailProfile, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Part III: Invoke option changed event
            if (dataChangeEvent_ != null)
            {
                // Create options manager event type object
                OptionManagerEventArgs e = new OptionManagerEventArgs();

                // Set the information in the event data
                e.uiOperation = (uint)OptionManagerEventArgs.ChangeOperation.opeRemove;
                e.uiDataType = (uint)OptionManagerEventArgs.ChangeDataType.CfgMfEmailProfile;
                e.clsPreObj = clsPreObj;
                e.clsPostObj = null;

                // Raise the option changed event
                dataChangeEvent_(this, e);
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameRemoveCfgMfEmailProfile, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return RemoveCfgMfFTPProfile(uint uiId)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameRemoveCfgMfFTPProfile, cstrInfoMethodStart);

            // Store previous value.
            CfgMfFTPProfile clsPreObj;
            Return enGetRet = GetCfgMfFTPProfile(uiId, out clsPreObj);
            if (enGetRet != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameRemoveCfgMfFTPProfile, cstrErrorFailedGetCfgMfFTPProfile);
                return enGetRet;
            }

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.RemoveCfgMfFTPProfile(uiId);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameRemoveCfgMfFTPProfile, cstrErrorFailedRemoveCfgMfFTPProfile);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameRemoveCfgMfFTPProfile, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Part III: Invoke option changed event
            if (dataChangeEvent_ != null)
            {
                // Create options manager event type object
                OptionManagerEventArgs e = new OptionManagerEventArgs();

                // Set the information in the event data
                e.uiOperation = (uint)OptionManagerEventArgs.ChangeOperation.opeRemove;
                e.uiDataType = (uint)OptionManagerEventArgs.ChangeDataType.CfgMfFTPProfile;
                e.clsPreObj = clsPreObj;
                e.clsPostObj = null;

                // Raise the option changed event
                dataChangeEvent_(this, e);
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameRemoveCfgMfFTPProfile, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return SetCfgApplicationStatus(CfgApplicationStatus clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgApplicationStatus, cstrInfoMethodStart);

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.SetCfgApplicationStatus(clsObj);
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgApplicationStatus, cstrErrorFailedSetCfgMnLogging);
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgApplicationStatus, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgApplicationStatus, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return ClearCfgApplicationStatus()
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, "ClearCfgApplicationStatus", cstrInfoMethodStart);

            // Part I: Report the error if the specified data is illegal.
            Return enRet = base.ClearCfgApplicationStatus();
            if (enRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, "ClearCfgApplicationStatus", "ClearCfgApplicationStatus is failed");
                return Return.retError;
            }

            // Part II: Save current onfiguration to XML file.
            OptionXml clsOptionXml = new OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, "ClearCfgApplicationStatus", cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, "ClearCfgApplicationStatus", cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return SetUsrWcMainWindow(UsrWcMainWindow clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcMainWindow, cstrInfoMethodStart);

            // Make XPath string
            if (odAppliData == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcMainWindow, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder usrPath = new StringBuilder();
            usrPath.AppendFormat(strUsrMainWindowXPath, (this.uiModelType == (uint)ModuleType.typeTM) ? (int)ModuleType.typeTM : (int)ModuleType.typeDM);

            // Make replace XML
            XmlElement xmlMainWindow = odAppliData.XML.CreateElement("main_window");
            xmlMainWindow.InnerXml = clsObj.XML.FirstChild.InnerXml;

            // Replace
            bool bRep = odAppliData.replaceXmlNode(usrPath.ToString(), xmlMainWindow);
            if (!bRep)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcMainWindow, cstrErrorFailedreplaceXmlNode);
                return Return.retError;
            }

            // Save
            OptionXml clsOptionXml = new OptionXml(strUserFileName);
            if (!clsOptionXml.FileSave(odAppliData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcMainWindow, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcMainWindow, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return SetUsrWcVREditor(UsrWcVREditor clsObj)
        {
            if (this.uiModelType != (uint)ModuleType.typeTM)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcVREditor, cstrNotSupportedForTM);
                return Return.retError;
            }

            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcVREditor, cstrInfoMethodStart);

            // Make XPath string
            if (odAppliData == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcVREditor, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder strUsrVREditor = new StringBuilder();
            strUsrVREditor.AppendFormat(strUsrVREditorXPath, (this.uiModelType == (uint)ModuleType.typeTM) ? (int)ModuleType.typeTM : (int)ModuleType.typeDM);

            // Make replace XML
            XmlElement xmlVRWindow = odAppliData.XML.CreateElement("VREditor");
            xmlVRWindow.InnerXml = clsObj.XML.FirstChild.InnerXml;

            // Replace
            bool bRep = odAppliData.replaceXmlNode(strUsrVREditor.ToString(), xmlVRWindow);
            if (!bRep)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcVREditor, cstrErrorFailedreplaceXmlNode);
                return Return.retError;
            }

            // Save
            OptionXml clsOptionXml = new OptionXml(strUserFileName);
            if (!clsOptionXml.FileSave(odAppliData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcVREditor, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcVREditor, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        public Return SetUsrWcTextCorrectionWindow(UsrWcTextCorrectionWindow clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcTextCorrectionWindow, cstrInfoMethodStart);

            // Make XPath string
            if (odAppliData == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcTextCorrectionWindow, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder strUsrTCW = new StringBuilder();
            strUsrTCW.AppendFormat(strUsrTCWXPath, (this.uiModelType == (uint)ModuleType.typeTM) ? (int)ModuleType.typeTM : (int)ModuleType.typeDM);

            // Make replace XML
            XmlElement xmlTCWindow = odAppliData.XML.CreateElement("TextCorrectionWindow");
            xmlTCWindow.InnerXml = clsObj.XML.FirstChild.InnerXml;

            // Replace
            bool bRep = odAppliData.replaceXmlNode(strUsrTCW.ToString(), xmlTCWindow);
            if (!bRep)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcTextCorrectionWindow, cstrErrorFailedreplaceXmlNode);
                return Return.retError;
            }

            // Save
            OptionXml clsOptionXml = new OptionXml(strUserFileName);
            if (!clsOptionXml.FileSave(odAppliData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcTextCorrectionWindow, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcTextCorrectionWindow, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return SetUsrWcTranscribeBar(UsrWcTranscribeBar clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcTranscribeBar, cstrInfoMethodStart);

            // Make XPath string
            if (odAppliData == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcTranscribeBar, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder strUsrTB = new StringBuilder();
            strUsrTB.AppendFormat(strUsrTranscribeBarXPath, (this.uiModelType == (uint)ModuleType.typeTM) ? (int)ModuleType.typeTM : (int)ModuleType.typeDM);

            // Make replace XML
            XmlElement xmlTranscribeBar = odAppliData.XML.CreateElement("transcribe_bar");
            xmlTranscribeBar.InnerXml = clsObj.XML.FirstChild.InnerXml;

            // Replace
            bool bRep = odAppliData.replaceXmlNode(strUsrTB.ToString(), xmlTranscribeBar);
            if (!bRep)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcTranscribeBar, cstrErrorFailedreplaceXmlNode);
                return Return.retError;
            }

            // Save
            OptionXml clsOptionXml = new OptionXml(strUserFileName);
            if (!clsOptionXml.FileSave(odAppliData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcTranscribeBar, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcTranscribeBar, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return SetUsrWcPlaybackControlWindow(UsrWcPlaybackControlWindow clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcPlaybackControlWindow, cstrInfoMethodStart);

            // Make XPath string
            if (odAppliData == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcPlaybackControlWindow, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder strUsrPCW = new StringBuilder();
            strUsrPCW.AppendFormat(strUsrPlaybackControlWindowXPath, (this.uiModelType == (uint)ModuleType.typeTM) ? (int)ModuleType.typeTM : (int)ModuleType.typeDM);

            // Make replace XML
            XmlElement xmlPlaybackWindow = odAppliData.XML.CreateElement("playback_control_window");
            xmlPlaybackWindow.InnerXml = clsObj.XML.FirstChild.InnerXml;

            // Replace
            bool bRep = odAppliData.replaceXmlNode(strUsrPCW.ToString(), xmlPlaybackWindow);
            if (!bRep)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcPlaybackControlWindow, cstrErrorFailedreplaceXmlNode);
                return Return.retError;
            }

            // Save
            OptionXml clsOptionXml = new OptionXml(strUserFileName);
            if (!clsOptionXml.FileSave(odAppliData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcPlaybackControlWindow, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcPlaybackControlWindow, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return SetUsrWcDirectrecordingWindow(UsrWcDirectrecordingWindow clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcDirectrecordingWindow, cstrInfoMethodStart);

            // Make XPath string
            if (odAppliData == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcDirectrecordingWindow, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder strUsrDW = new StringBuilder();
            strUsrDW.AppendFormat(strUsrDirectrecordingWindowXPath, (this.uiModelType == (uint)ModuleType.typeTM) ? (int)ModuleType.typeTM : (int)ModuleType.typeDM);

            // Make replace XML
            XmlElement xmlDirectrecordingWindow = odAppliData.XML.CreateElement("directrecording_window");
            xmlDirectrecordingWindow.InnerXml = clsObj.XML.FirstChild.InnerXml;

            // Replace
            bool bRep = odAppliData.replaceXmlNode(strUsrDW.ToString(), xmlDirectrecordingWindow);
            if (!bRep)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcDirectrecordingWindow, cstrErrorFailedreplaceXmlNode);
                return Return.retError;
            }

            // Save
            OptionXml clsOptionXml = new OptionXml(strUserFileName);
            if (!clsOptionXml.FileSave(odAppliData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrWcDirectrecordingWindow, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrWcDirectrecordingWindow, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        public Return SetUsrWcNotificationWindow(UsrWcNotificationWindow clsObj)
        {
            // Output start info.
            var method = System.Reflection.MethodBase.GetCurrentMethod();
            iDssLog_.Debug(method.DeclaringType.Name, method.Name, cstrInfoMethodStart);

            // Make XPath string
            if (odAppliData == null)
            {
                iDssLog_.Error(method.DeclaringType.Name, method.Name, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder strUsrNW = new StringBuilder();
            strUsrNW.AppendFormat(strUsrNotificationWindowXPath, (this.uiModelType == (uint)ModuleType.typeTM) ? (int)ModuleType.typeTM : (int)ModuleType.typeDM);

            // Make replace XML
            XmlElement xmlNotificationWindow = odAppliData.XML.CreateElement("notification_window");
            xmlNotificationWindow.InnerXml = clsObj.XML.FirstChild.InnerXml;

            // Replace
            bool bRep = odAppliData.replaceXmlNode(strUsrNW.ToString(), xmlNotificationWindow);
            if (!bRep)
            {
                iDssLog_.Error(method.DeclaringType.Name, method.Name, cstrErrorFailedreplaceXmlNode);
                return Return.retError;
            }

            // Save
            OptionXml clsOptionXml = new OptionXml(strUserFileName);
            if (!clsOptionXml.FileSave(odAppliData.XML))
            {
                iDssLog_.Error(method.DeclaringType.Name, method.Name, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(method.DeclaringType.Name, method.Name, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        public Return SetUsrOtherSettings(UsrOtherSettings clsObj)
        {
            // Output start info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrOtherSettings, cstrInfoMethodStart);

            // Make XPath string
            if (odAppliData == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrOtherSettings, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder strUsrOS = new StringBuilder();
            strUsrOS.AppendFormat(strUsrOtherSettingsXPath, (this.uiModelType == (uint)ModuleType.typeTM) ? (int)ModuleType.typeTM : (int)ModuleType.typeDM);

            // Make replace XML
            XmlElement xmlOtherSettings = odAppliData.XML.CreateElement("other_settings");
            xmlOtherSettings.InnerXml = clsObj.XML.FirstChild.InnerXml;

            // Replace
            bool bRep = odAppliData.replaceXmlNode(strUsrOS.ToString(), xmlOtherSettings);
            if (!bRep)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrOtherSettings, cstrErrorFailedreplaceXmlNode);
                return Return.retError;
            }

            // Save
            OptionXml clsOptionXml = new OptionXml(strUserFileName);
            if (!clsOptionXml.FileSave(odAppliData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetUsrOtherSettings, cstrErrorFailedFileSave);
                return Return.retError;
            }

            // Output end info.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetUsrOtherSettings, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        #endregion
    }
}
