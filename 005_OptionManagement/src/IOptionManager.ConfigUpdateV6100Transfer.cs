using System;
using System.IO;

using System.Security.Cryptography;





namespace OptionManagement
{
    /// <summary>
    /// Option manager Class 
    /// </summary>
    public partial class IOptionManager
    {
        #region private method

        /// <summary>
        /// It adds transferLock and transferValue attributes to XML File.
        /// </summary>
        /// <param name="odProfile">Structure OmProfile loadProfile</param>
        private void UpdateConfigFile_6_1_0_0forDvTransferAttribute(ref OdProfileData odProfile)
        {
            #region DS-2400 HWLockLevel1 & HWLockLevel2

            // Paths that receive the transferLock attribute for DS-2400. The device name is
            // already written into each path. These paths stop at the setting node, for example
            // DateFormat as a whole. The transferValue list below goes down to DateFormat/Format
            // and DateFormat/UsePCSetting and also adds AuthorID and FolderName under type 1,
            // giving 16 lock paths against 19 value paths.
            string[] hardWareLockLevel1and2 =
            {
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/BeepSound",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/PowerSave",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/USBClass",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/CardSelect",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/DisableSDCardSlot",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/CueReviewSound",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/CueReviewSpeed",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"102\"]/DSSRecordingMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"102\"]/MicrophoneSensitivity",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"102\"]/VCVAMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/Backlight",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/LEDMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/Contrast",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/DateFormat",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/ClockFormat",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/Language"
            };
            // Paths that receive the transferValue attribute for DS-2400. The two lists need not
            // match in length or content. The overload walks each one separately, using
            // strTransferLock only with the first list and strTransferValue only with this one.
            string[] swLockLevel1and2 =
            {
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"1\"]/AuthorID",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"1\"]/FolderNameList/FolderName",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/BeepSound",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/PowerSave",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/USBClass",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/CardSelect",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/DisableSDCardSlot",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/CueReviewSound",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"101\"]/CueReviewSpeed",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"102\"]/DSSRecordingMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"102\"]/MicrophoneSensitivity",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"102\"]/VCVAMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/Backlight",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/LEDMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/Contrast",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/DateFormat/Format",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/DateFormat/UsePCSetting",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/ClockFormat",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"DS-2400\"]/ElementList/Element[@type=\"103\"]/Language"
            };
            // The device-name argument changes nothing here, because no DS-2400 path contains a
            // {0} format item, so string.Format in the overload returns each path as written. A
            // literal brace added to any of these paths would make string.Format throw a
            // FormatException.
            UpdateConfigFile_6_1_0_0forDvTransferAttribute(ref odProfile, "", hardWareLockLevel1and2, swLockLevel1and2);
            #endregion

            #region DS-3400 & DS5000

            // hardware lock & software lock
            string[] dsxRecorderLockArray =
            {
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/BeepSound",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/PowerSave",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/USBClass",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/CardSelect",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/DisableSDCardSlot",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/CueReviewSound",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/CueReviewSpeed",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"102\"]/DSSRecordingMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"102\"]/MicrophoneSensitivity",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"102\"]/VCVAMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/Backlight",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/LEDMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/Contrast",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/DateFormat",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/ClockFormat",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/Language",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/Permission",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/SplashMessage",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/Alarm",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/SlideSwitchGuide",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"105\"]/UpperArea",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"105\"]/LowerArea",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"106\"]/Authentication",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"107\"]/AuthorList/AuthorSetup",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"107\"]/DisplayAuthorList",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"108\"]/WorktypeList/WorktypeSetup",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"108\"]/DisplayWorktypeList",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"109\"]/FolderDesign/FolderList/Folder",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"110\"]/DSSMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"110\"]/RecordingBehavior",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"110\"]/DownloadFile",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/SlideSwitch",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/RecMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"112\"]/HandsFreeSetting"};

            // Value-attribute counterpart of the lock template above, shared by DS3400 and DS5000
            // through the {0} placeholder. Where the lock template names a group node such as
            // Permission, Alarm, Authentication, FunctionButton or HandsFreeSetting, this list
            // names its children. For example, the single FunctionButton lock path corresponds to
            // twelve F1 to F3 mode paths here.
            string[] swLock_dsxRecorderLockArray =
            {
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/BeepSound",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/PowerSave",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/USBClass",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/CardSelect",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/DisableSDCardSlot",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/CueReviewSound",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"101\"]/CueReviewSpeed",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"102\"]/DSSRecordingMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"102\"]/MicrophoneSensitivity",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"102\"]/VCVAMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/Backlight",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/LEDMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/Contrast",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/DateFormat/Format",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/DateFormat/UsePCSetting",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/ClockFormat",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"103\"]/Language",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/Permission/DeletePermission",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/Permission/MenuPermission",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/Permission/RewPermission",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/SplashMessage/SplashType",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/SplashMessage/CustomMessage",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/Alarm/AlarmError",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/Alarm/AlarmPreEnd",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/Alarm/AlarmImportant",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/Alarm/AlarmGeneral",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"104\"]/SlideSwitchGuide",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"105\"]/UpperArea/Value",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"105\"]/LowerArea/Value",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"106\"]/Authentication/AuthenticationMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"106\"]/Authentication/AuthenticationTiming",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"106\"]/Authentication/AuthenticationTryCount",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"106\"]/Authentication/UINMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"107\"]/AuthorList/AuthorSetup",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"107\"]/DisplayAuthorList",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"108\"]/WorktypeList/WorktypeSetup",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"108\"]/DisplayWorktypeList",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"109\"]/FolderDesign/FolderList/Folder/Enabled",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"109\"]/FolderDesign/FolderList/Folder/FolderName",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"109\"]/FolderDesign/FolderList/Folder/WorkType",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"109\"]/FolderDesign/FolderList/Folder/AutoLock",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"109\"]/FolderDesign/FolderList/Folder/Encryption",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"109\"]/FolderDesign/FolderList/Folder/Password",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"110\"]/DSSMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"110\"]/RecordingBehavior",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"110\"]/DownloadFile",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/SlideSwitch/SlideButtonType",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F1/NEWMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F1/STOPMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F1/RECMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F1/PLAYMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F2/NEWMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F2/STOPMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F2/RECMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F2/PLAYMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F3/NEWMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F3/STOPMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F3/RECMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/FunctionButton/FunctionButtonList/F3/PLAYMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"111\"]/RecMode/RecButtonMode" ,
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"112\"]/HandsFreeSetting/Operation",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"112\"]/HandsFreeSetting/PushMode",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"112\"]/HandsFreeSetting/REWPedal",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"112\"]/HandsFreeSetting/LISTENPedal",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"112\"]/HandsFreeSetting/FFPedal",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"112\"]/HandsFreeSetting/LEFTPedal",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"112\"]/HandsFreeSetting/TOPPedal",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"112\"]/HandsFreeSetting/RIGHTPedal",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"112\"]/HandsFreeSetting/CENTERPedal",
                "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element[@type=\"112\"]/HandsFreeSetting/Model"
            };

            // Both devices use the same two templates, and each call fills {0} with its own device
            // name, so every path filters on that Device node. The check and the repair are
            // decided per call, so DS3400 may be repaired while DS5000 is left untouched, or the
            // reverse.
            UpdateConfigFile_6_1_0_0forDvTransferAttribute(ref odProfile, DS3400, dsxRecorderLockArray, swLock_dsxRecorderLockArray);
            // Second pass over the same templates. It runs regardless of what the DS3400 call
            // found, because the overload returns nothing and keeps no state between calls.
            UpdateConfigFile_6_1_0_0forDvTransferAttribute(ref odProfile, DS5000, dsxRecorderLockArray, swLock_dsxRecorderLockArray);
            #endregion
        }

        /// <summary>
        /// It adds transferLock and transferValue attributes to XML File.
        /// </summary>
        /// <param name="odProfile">Structure OmProfile loadProfile</param>
        /// <param name="deviceName">Target device name character string</param>
        /// <param name="transferLockAttributeXPathes">Attribute value XPath for transferLock</param>
        /// <param name="transferValueAttributeXPathes">Attribute value XPath for transferValue</param>
        private void UpdateConfigFile_6_1_0_0forDvTransferAttribute(ref OdProfileData odProfile, string deviceName, string[] transferLockAttributeXPathes, string[] transferValueAttributeXPathes)
        {
            // All lookups and repairs go through this XmlData taken from the profile. It is what
            // RepairAttribute receives by reference below.
            XmlData xmlData = odProfile;
            // Becomes true as soon as isNotExistAttribute returns true for one path, and then
            // decides whether the repair loops run. It starts false, so a device for which every
            // check returns false gets no RepairAttribute calls at all.
            bool isAttributePreseted = false;
            // First scan covers the lock paths only, testing each for the strTransferLock
            // attribute in list order.
            foreach (string XPath in transferLockAttributeXPathes)
            {
                // Fills the {0} placeholder with the device name. A path without a placeholder
                // comes back unchanged.
                string _xpath = string.Format(XPath, deviceName);
                // The break stops the scan at the first hit. Later paths need not be inspected,
                // because the repair step below covers every path anyway.
                if (isNotExistAttribute(xmlData, _xpath, strTransferLock) == true)
                {
                    isAttributePreseted = true;
                    break;
                }
            }
            // The transferValue scan runs only when the lock scan found nothing, so a single
            // missing lock attribute is enough to skip it.
            if (isAttributePreseted == false)
            {
                foreach (string XPath in transferValueAttributeXPathes)
                {
                    string _xpath = string.Format(XPath, deviceName);
                    // Same test against strTransferValue. Example for DS-2400: if all 16 lock
                    // paths pass but the last value path (Language) reports true, the flag is set
                    // here. The repair below then passes all 35 paths to RepairAttribute, not just
                    // Language.
                    if (isNotExistAttribute(xmlData, _xpath, strTransferValue) == true)
                    {
                        isAttributePreseted = true;
                        break;
                    }
                }
            }

            // Repair is all-or-nothing per device. Either no RepairAttribute call is made, or
            // every lock path and every value path is passed to it, including paths whose
            // attribute already passed the check.
            if (isAttributePreseted)
            {
                // The value "0" is used for every transferLock attribute. Calling ToString on a
                // string literal yields the same text.
                string value = "0".ToString();
                foreach (string XPath in transferLockAttributeXPathes)
                {
                    string _xpath = string.Format(XPath, deviceName);
                    // RepairAttribute receives xmlData by reference along with the formatted path,
                    // the attribute name and the value. How a path that matches no node, or
                    // several nodes such as the repeated Folder entries, is handled is decided
                    // inside that method.
                    RepairAttribute(ref xmlData, _xpath, strTransferLock, value);
                }
                // transferValue also gets "0", but through its own variable, so the two defaults
                // can be changed independently.
                string defalut = "0".ToString();

                foreach (string XPath in transferValueAttributeXPathes)
                {
                    string _xpath = string.Format(XPath, deviceName);
                    // Runs only after every lock path has been passed to RepairAttribute. The flag
                    // is not re-evaluated between or after the two loops, so neither loop depends
                    // on the other's results.
                    RepairAttribute(ref xmlData, _xpath, strTransferValue, defalut);
                }
            }
        }

        /// <summary>
        /// It adds footSwitch Element to XML File for profile version 6.1.0.0
        /// </summary>
        /// <param name="odProfile">Structure OmProfile loadProfile</param>
        /// <param name="odDefault">Structure OmDefault m_OmDefault</param>
        /// <returns>To the function, return a Return</returns>
        private Return UpdateConfigFile_6_1_0_0forDvPedalCustomize(ref OdProfileData odProfile,OdDefaultData odDefault)
        {
            // Delegates entirely to AppendNodeForFootSwitch with the fixed string "RS-32", the
            // profile by reference and the defaults data, and returns its Return unchanged. This
            // method adds no checks of its own.
            return AppendNodeForFootSwitch("RS-32", ref odProfile, odDefault);
        }
        #endregion
    }
}
