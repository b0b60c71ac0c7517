using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;


using Debug = System.Diagnostics.Debug;

namespace OptionManagement
{
    /// <summary>
    /// Interface for server-based setting management
    /// </summary>
    public partial class IOptionManager
    {
        #region Struct & Constant Value

        #region Definition of constant and structure

        /// <summary>
        /// Obtain information on Windows OS directory
        /// </summary>
        private const string cstrRegKeyWindowsCurrentVersion = @"SOFTWARE\Microsoft\Windows\CurrentVersion";
        /// <summary>
        /// Obtain information on Windows OS directory
        /// </summary>
        private const string cstrRegValMediaPathUnexpande = "MediaPathUnexpanded";
        /// <summary>
        /// Specification of ALLUSERSPROFILE
        /// </summary>
        private const string cstrEnvALLUSERSPROFILE = @"%ALLUSERSPROFILE%";
        /// <summary>
        /// Specification of USERPROFILE
        /// </summary>
        private const string cstrEnvUSERPROFILE = @"%USERPROFILE%";
        /// <summary>
        /// Folder aliases used in the folder paths of the profile
        /// </summary>
        private const string cstrFolderAppData = "[AppDataFolder]";
        private const string cstrFolderCommonAppData = "[CommonAppDataFolder]";
        private const string cstrFolderDesktopFolder = "[DesktopFolder]";
        private const string cstrFolderLocalAppData = "[LocalAppDataFolder]";
        private const string cstrFolderPersonalFolder = "[PersonalFolder]";
        private const string cstrFolderTemplates = "[TemplateFolder]";
        private const string cstrFolderProgramFilesFolder = "[ProgramFilesFolder]";
        private const string cstrFolderMediaFolder = "[MediaFolder]";
        private const string cstrFolderTempFolder = "[TempFolder]";
        /// <summary>
        /// Buffer size of a folder path (MAX_PATH)
        /// </summary>
        private const int GetFolderMaxSize = 260;
        /// <summary>
        /// Specification of the user shell folders key
        /// </summary>
        private const string cstrRegKeyUserShellFolders = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders";
        /// <summary>
        /// Specification of My Documents folder
        /// </summary>
        private const string cstrRegValCommonDocuments = @"Common Documents";

        /// <summary>
        /// Specification of user-identifier
        /// </summary>
        private const string strIdUserIdentifierXPath = "/Profile/IdInformation/Property/UserIdentifier";
        /// <summary>
        /// Specification of group-identifier
        /// </summary>
        private const string strIdGroupIdentifierXPath = "/Profile/IdInformation/Property/GroupIdentifier";
        /// <summary>
        /// Specification of author identifier
        /// </summary>
        private const string strIdAuthorIdentifierXPath = "/Profile/IdInformation/Property/Author";
        /// <summary>
        /// Specification of transcription identifier
        /// </summary>
        private const string strIdTranscriptionistIdentifierXPath = "/Profile/IdInformation/Property/Transcriptionist";

        /// <summary>
        /// Specification of Logging
        /// </summary>
        private const string strMnLoggingXPath = "/Profile/IdInformation/Management/Logging";
        /// <summary>
        /// Specification of the software update execution
        /// </summary>
        private const string strMnSoftwareUpdateXPath = "/Profile/IdInformation/Management/SoftwareUpdate";
        /// <summary>
        /// Specification of the firmware update
        /// </summary>
        private const string strMnFirmwareUpdateXPath = "/Profile/IdInformation/Management/FirmwareUpdate";
        /// <summary>
        /// Specification of the device detection
        /// </summary>
        private const string strMnDeviceDetectorXPath = "/Profile/IdInformation/Management/DeviceDetector";
        /// <summary>
        /// Specification of authority
        /// </summary>
        private const string strMnPermissionXPath = "/Profile/IdInformation/Management/Permission";
        /// <summary>
        /// Specification of workgroup
        /// </summary>
        private const string strMnWorkgroupXPath = "/Profile/IdInformation/Management/Workgroup";
        /// <summary>
        /// View options
        /// </summary>
        private const string strMnViewableOptionsXPath = "/Profile/IdInformation/Management/ViewableOptions";
        ///<summary>
        /// Description about the name of the ViewableOptions node.
        ///</summary>
        private const string strMnName = "Name";
        ///<summary>
        /// Description about the order of the ViewableOptions node.
        ///</summary>
        private const string strMnOrder = "Order";
        ///<summary>
        /// Attribute value different for every option
        ///</summary>
        private const string strMnDM = "DictationModule";

        /// <summary>
        /// Attribute value different for every option
        /// </summary>
        private const string strMnTM = "TranscriptionModule";

        /// <summary>
        /// Specification of the folder configuration
        /// </summary>
        private const string strFdFolderDesignXPath = "/Profile/{0}/FolderDesign";
        /// <summary>
        /// Specification of root folder
        /// </summary>
        private const string strFdRootFolderXPath = "/Profile/{0}/FolderDesign/RootFolder";
        /// <summary>
        /// Specification of the root folder of Dictation
        /// </summary>
        private const string strFdRootFolderDictatioinXPath = "/Profile/{0}/FolderDesign/RootFolder/Dictation";

        /// <summary>
        /// Specification of folder
        /// </summary>
        private const string strFdFolderXPath = "/Profile/{0}/FolderDesign/FolderList/Folder[@type='{1}']";
        /// <summary>
        /// Specification of folder array
        /// </summary>
        private const string strFdFolderListXPath = "/Profile/{0}/FolderDesign/FolderList/Folder";

        /// <summary>
        /// Specification of the custom folder
        /// </summary>
        private const string strFdCustomFolderListXPath = "/Profile/{0}/FolderDesign/FolderList/Folder[@type>='1000']";
        /// <summary>
        /// Specification of new creation of folder list
        /// </summary>
        private const string strFdFolderListNewXPath = "/Profile/{0}/FolderDesign/FolderList/New";
        /// <summary>
        /// Specification of folder list addition
        /// </summary>
        private const string strFdFolderListAddXPath = "/Profile/{0}/FolderDesign/FolderList/Add";
        /// <summary>
        /// Specification of folder list deletion
        /// </summary>
        private const string strFdFolderListDelXPath = "/Profile/{0}/FolderDesign/FolderList/Remove";
        /// <summary>
        /// Specification of folder list
        /// </summary>
        private const string strFdFolderAppendXPath = @"/Profile/{0}/FolderDesign/FolderList";

        /// <summary>
        /// Specification of folder path
        /// </summary>
        private const string FdFolderPathXPath = "/Profile/{0}/FolderDesign/FolderList/Folder[@type='{1}']/Attribultes/Path";
        /// <summary>
        /// Specification of available status
        /// </summary>
        private const string FdFolderEnabledXPath = "/Profile/{0}/FolderDesign/FolderList/Folder[@type='{1}']/Attribultes/Enabled";

        /// <summary>
        /// Specify a configuration where the sending of mail starts automatically
        /// </summary>
        private const string XPATH_FD_FOLDER_ACTIONS_AUTO_MAIL = "/Folder/Actions/AutoSendViaEmail";
        /// <summary>
        /// Specify a configuration for the alternative sending of mail
        /// </summary>
        private const string XPATH_FD_FOLDER_ACTIONS_ALT_MAIL = "/Folder/Actions/AlternativeAutoMail";
        /// <summary>
        /// Specify a configuration where the sending FTP starts automatically
        /// </summary>
        private const string XPATH_FD_FOLDER_ACTIONS_AUTO_FTP = "/Folder/Actions/AutoSendViaFTP";
        /// <summary>
        /// Specify a configuration for the alternative FTP sending
        /// </summary>
        private const string XPATH_FD_FOLDER_ACTIONS_ALT_FTP = "/Folder/Actions/AlternativeAutoFTP";

        /// <summary>
        /// Type of the folder for DM-My Documents
        /// </summary>
        private const string FolderTypeDMMyDocuments = "19";
        /// <summary>
        /// Type of the folder for TM - My Documents
        /// </summary>
        private const string FolderTypeTMMyDocuments = "120";
        /// <summary>
        /// Type of the folder for DM-Document Tray
        /// </summary>
        private const string FolderTypeDMDocumentTray = "18";
        /// <summary>
        /// Type of the folder for TM - sent items
        /// </summary>
        private const string FolderTypeTMSentItem = "124";


        /// <summary>
        /// ワークフロー共通のルート
        /// </summary>
        private const string strWfRootXPath = "/Profile/{0}/Workflow";
        /// <summary>
        /// Specification of general parameters in Workflow
        /// </summary>
        private const string strWfGeneralXPath = "/Profile/{0}/Workflow/General";
        /// <summary>
        /// Parameters of Download in Workflow
        /// </summary>
        private const string strWfDownloadXPath = "/Profile/{0}/Workflow/Download";
        /// <summary>
        /// Parameters of Advanced Download in Workflow
        /// </summary>
        private const string strWfAdvancedDownloadXPath = "/Profile/{0}/Workflow/AdvancedDownload";
        /// <summary>
        /// Parameters of import in Workflow
        /// </summary>
        private const string strWfImportXPath = "/Profile/{0}/Workflow/Import";
        /// <summary>
        /// Workflow Automatic classification parameters
        /// </summary>
        private const string strWfRoutingXPath = "/Profile/{0}/Workflow/AutoClassification";
        /// <summary>
        /// VoiceRecognition 2.0 General parameters in Workflow
        /// </summary>
        private const string WfVRGeneralAdaptationXPath = "/Profile/TranscriptionInformation/Workflow/VoiceRecognition2/General/Adaptation";


        ///<summary>
        /// RuleList node of autocategorization
        ///</summary>
        private const string WfVRGeneralRuleListXPath = "/Profile/TranscriptionInformation/Workflow/VoiceRecognition2/General/Adaptation/RuleList";

        /// <summary>
        /// VoiceRecognition 2.0 General parameters in Workflow
        /// </summary>
        private const string strWfVRGeneralXPath = "/Profile/{0}/Workflow/VoiceRecognition2/General";
        /// <summary>
        /// Real-time VoiceRecognition 2.0 Parameters in Workflow
        /// </summary>
        private const string strWfVRRealtimeXPath = "/Profile/{0}/Workflow/VoiceRecognition2/Real-time";
        /// <summary>
        /// VoiceRecognition 2.0 Background parameters in Workflow
        /// </summary>
        private const string strWfVRBackgroundXPath = "/Profile/{0}/Workflow/VoiceRecognition2/Background";
        /// <summary>
        /// Parameters of text correction in Workflow
        /// </summary>
        private const string strWfVRTextCorrectionXPath = "/Profile/{0}/Workflow/VoiceRecognition2/TextCorrection";
        /// <summary>
        /// Output folder in Workflow
        /// </summary>
        private const string WfVRTextCorrectionExportFolderXPath = "/Profile/{0}/Workflow/VoiceRecognition2/TextCorrection/Finishing/ExportFolder";
        /// <summary>
        /// Specifying fields to replace in Workflow
        /// </summary>
        private const string WfVRTextCorrectionFieldReplaceXPath = "/Profile/{0}/Workflow/VoiceRecognition2/TextCorrection/FieldReplace";
        /// <summary>
        /// VoiceRecognition 2.0 Parameters of the template in Workflow
        /// </summary>
        private const string strWfVRTemplateXPath = "/Profile/{0}/Workflow/VoiceRecognition2/Template";
        /// <summary>
        /// VoiceRecognition 2.0 parameters in Workflow
        /// </summary>
        private const string strWfVRDNSXPath = "/Profile/{0}/Workflow/VoiceRecognition2/DNS";

        /// <summary>
        /// Reception parameters in Workflow
        /// </summary>
        private const string strWfReceiveXPath = "/Profile/{0}/Workflow/Receive";
        /// <summary>
        /// Workflow automatic reception parameters
        /// </summary>
        private const string strWfAutoCollectionXPath = "/Profile/{0}/Workflow/AutoCollection";
        /// <summary>
        /// Worktype in Workflow
        /// </summary>
        private const string strWfWorktypeXPath = "/Profile/{0}/Workflow/Worktype";
        /// <summary>
        /// Log in Workflow
        /// </summary>
        private const string strWfLoggingXPath = "/Profile/{0}/Workflow/Logging";
        /// <summary>
        /// Workflow Notification parameter
        /// </summary>
        private const string strWfNotificationXPath = "/Profile/TranscriptionInformation/Workflow/Notification";
        /// <summary>
        /// Author rule in Workflow
        /// </summary>
        private const string strWfAuthorRuleXPath = "/Profile/TranscriptionInformation/Workflow/Routing";
        /// <summary>
        /// Common template in Workflow
        /// </summary>
        private const string strWfTransctiptionXPath = "/Profile/TranscriptionInformation/Workflow/Transctiption";
        /// <summary>
        /// Workflow and subordinate nodes of routing rule
        /// </summary>
        private const string XPATH_WF_ROUTING_RULE = "/Profile/TranscriptionInformation/Workflow/Routing/AuthorRule/RuleList/Rule";
        /// <summary>
        /// Workflow Default template path
        /// </summary>
        private const string strWfTranscriptionDefaultTemplateXPath = "/Profile/TranscriptionInformation/Workflow/Transctiption/OpenWordProcessor/DefaultTemplatePath";
        ///<summary>
        ///Workflow and subordinate notes OpenWordProcessor
        ///</summary>
        private const string strWfTranscriptionOpenWordProcessorXPath = "/Profile/TranscriptionInformation/Workflow/Transctiption/OpenWordProcessor";
        /// <summary>
        /// Voice recording rule in Workflow
        /// </summary>
        private const string strWfDirectRecordingXPath = "/Profile/AuthorInformation/Workflow/DirectRecording";
        /// <summary>
        /// Message prompt rule in Workflow
        /// </summary>
        private const string strWfAuthorXPath = "/Profile/AuthorInformation/Workflow/Author";

        /// <summary>
        /// ハンズフリー録音ルール
        /// </summary>
        private const string strWfHandsFreeRecordingXPath = "/Profile/AuthorInformation/Workflow/HandsFreeRecording";

        /// <summary>
        /// Foot pedal settings
        /// </summary>
        private const string WfFootPedalSettingXPath = "/Profile/AuthorInformation/Workflow/HandsFreeRecording/FootPedalSetting";

        /// <summary>
        /// ワークフロー、フットペダルルール
        /// </summary>
        private const string WfFootPedalXPath = "/Profile/AuthorInformation/Workflow/HandsFreeRecording/FootPedalSetting/FootPedalList/FootPedal[@model=\"{0}\"]";

        /// <summary>
        /// Notification rule in Workflow
        /// </summary>
        private const string strWfNotificationAuthorXPath = "/Profile/AuthorInformation/Workflow/Notification";

        /// <summary>
        /// Node of the selected profile in the VoiceRecognition 2.0 DNS specified in Workflow
        /// </summary>
        private const string strWfVRDNSActiveProfileXPath = "/Profile/AuthorInformation/Workflow/VoiceRecognition2/DNS/ActiveProfile";

        /// <summary>
        /// Changes the name of the file to be downloaded and imported in Workflow.
        /// </summary>
        private const string WfRenameXPath = "/Profile/{0}/Workflow/{1}/Rename";
        ///<summary>
        /// list of rename formats of downloading/importing/receiving
        ///</summary>
        private const string WfRenameFormatListXPath = "/Profile/{0}/Workflow/{1}/Rename/FormatList";

        /// <summary>
        //// Subcategories of Download
        /// </summary>
        private const string WfSubCategoryDownload = "Download";
        /// <summary>
        /// Import of Sub category
        /// </summary>
        private const string WfSubCategoryImport = "Import";
        /// <summary>
        /// Reception of Sub category
        /// </summary>
        private const string WfSubCategoryReceive = "Receive";

        /// <summary>
        /// Format list 2 in Workflow
        /// </summary>
        private const string WfFormatList2 = "FormatList2";
        /// <summary>
        /// Tag of Format in Workflow
        /// </summary>
        private const string WfFormatTag = "Format";
        /// <summary>
        /// Attribute of enable in Format in Workflow
        /// </summary>
        private const string WfFormatAttributeEnable = "enable";
        /// <summary>
        /// Type attribute in Format in Workflow
        /// </summary>
        private const string WfFormatAttributeType = "type";
        /// <summary>
        /// Order attribute in Format in Workflow
        /// </summary>
        private const string WfFormatAttributeOrder = "order";


        /// <summary>
        /// General specification of environment setting
        /// </summary>
        private const string strUsGeneralXPath = "/Profile/{0}/UserSetting/General";
        /// <summary>
        /// Configuration of Keyboard
        /// </summary>
        private const string strUsKeyboardXPath = "/Profile/{0}/UserSetting/Keyboard";
        /// <summary>
        /// Category specification of environment value
        /// </summary>
        private const string strUsKeyboardGeneralForR610orEarlierXPath = "/Profile/{0}/UserSetting/Keyboard/Keyboard/Category[@type='3']";

        /// <summary>
        /// Specification of playback control
        /// </summary>
        private const string strUsPlaybackControlXPath = "/Profile/{0}/UserSetting/PlaybackControl";
        /// <summary>
        /// Transcribebar configuration
        /// </summary>
        private const string strUsTranscribeBarXPath = "/Profile/TranscriptionInformation/UserSetting/TranscribeBar";

        /// <summary>
        /// Specification of the category of environmental values, and of sub category
        /// </summary>
        private const string strUsKeyboardForR610orEarlierXPath = "/Profile/{0}/UserSetting/Keyboard/Keyboard/Category[@type='{1}']";

        /// <summary>
        /// Designate a language for every group
        /// </summary>
        private const string strUsGeneralLanguageSelectionGroupXPath = "/Profile/{0}/UserSetting/General/LanguageSelection/@group";
        /// <summary>
        /// Specify that language selection of the user is fixed on the server. (1=Fixed, Others=Not Fixed)
        /// </summary>
        private const string strUsGeneralLanguageSelectionUserXPath = "/Profile/{0}/UserSetting/General/LanguageSelection/@fixed";
        /// <summary>
        /// Specification of the language to apply as default
        /// </summary>
        private const string strUsGeneralLanguageSelectionLanguageXPath = "/Profile/{0}/UserSetting/General/LanguageSelection/Language";

        /// <summary>
        /// Electronic mail parameter
        /// </summary>
        private const string strMfEmailXPath = "/Profile/{0}/MailFtp/Email";
        /// <summary>
        /// Specification of the profile ID
        /// </summary>
        private const string strMfEmailProfileXPath = "/Profile/{0}/MailFtp/Email/Email/ProfileList/Profile[@id=\"{1}\"]";
        /// <summary>
        /// Specification of the profile array
        /// </summary>
        private const string strMfEmailProfileListXPath = "/Profile/{0}/MailFtp/Email/Email/ProfileList/Profile";

        /// <summary>
        /// Specification of the tag of profile array
        /// </summary>
        private const string strMfEmailProfileListTagXPath = "Email/Email/ProfileList";
        /// <summary>
        /// Profile array specification - Added
        /// </summary>
        private const string strMfEmailProfileAppendXPath = @"/Profile/{0}/MailFtp/Email/Email/ProfileList";

        /// <summary>
        /// FTP parameter
        /// </summary>
        private const string strMfFTPXPath = "/Profile/{0}/MailFtp/FTP";
        /// <summary>
        /// Specifying FTP profile ID
        /// </summary>
        private const string strMfFTPProfileXPath = "/Profile/{0}/MailFtp/FTP/FTP/ProfileList/Profile[@id=\"{1}\"]";
        /// <summary>
        /// FTP profile array specification
        /// </summary>
        private const string strMfFTPProfileListXPath = "/Profile/{0}/MailFtp/FTP/FTP/ProfileList/Profile";

        /// <summary>
        /// Specification of the tag of FTP profile array
        /// </summary>
        private const string strMfFTPProfileListTagXPath = "FTP/FTP/ProfileList";
        /// <summary>
        /// Array specification of the FTP profile - Added
        /// </summary>
        private const string strMfFTPProfileAppendXPath = @"/Profile/{0}/MailFtp/FTP/FTP/ProfileList";

        /// <summary>
        /// Send and reception parameter
        /// </summary>
        private const string strMfSendReceiveXPath = "/Profile/{0}/MailFtp/SendReceive";
        /// <summary>
        /// Proxy parameter
        /// </summary>
        private const string strMfProxyXPath = "/Profile/{0}/MailFtp/Proxy";
        /// <summary>
        /// PopSmtp Address parameter
        /// </summary>
        private const string strMfPopSmtpAddressXPath = "/Profile/{0}/MailFtp/PopSmtpAddress";


        /// <summary>
        /// device specifications
        /// </summary>
        private const string strDvDeviceXPath = "/Profile/{0}/Device/DeviceList/Device[@name=\"{1}\"]";
        /// <summary>
        /// Device array specification
        /// </summary>
        private const string strDvDeviceListXPath = "/Profile/{0}/Device/DeviceList/Device";
        /// <summary>
        /// Device sequence specification
        /// </summary>
        private const string strDvDeviceListListXPath = "/Profile/{0}/Device/DeviceList";
        /// <summary>
        /// Device tag specification
        /// </summary>
        private const string cstrDvRootXPath = "/Profile/{0}/Device";

        /// <summary>
        /// Specification of operating device
        /// </summary>
        private const string cstrDeviceSelectedDevicePath = "/Profile/{0}/Device/SelectedDevice";

        /// <summary>
        /// Specification of a specific device element
        /// </summary>
        private const string strDvDeviceRecXPath = "/Profile/{0}/Device/DeviceList/Device[@name=\"{1}\"]/ElementList/Element[@id=\"{2}\"]";
        /// <summary>
        /// Specification of a specific device element
        /// </summary>
        private const string strDvDeviceElementXPath = "/Profile/{0}/Device/DeviceList/Device[@name=\"{1}\"]/ElementList/Element[@type=\"{2}\"]";
        /// <summary>
        /// Specification of the ElementList element of a specific device
        /// </summary>
        private const string cstrDvDeviceElementListXPath = "/Profile/{0}/Device/DeviceList/Device[@name=\"{1}\"]/ElementList";

        /// <summary>
        /// Value of transferLock in Device of FunctionButton
        /// </summary>
        private const string strTransferLock = "transferLock";
        /// <summary>
        /// Transfer value in Device of FunctionButton
        /// </summary>
        private const string strTransferValue = "transferValue";

        /// <summary>
        /// Specification of the NEW mode function button in the device
        /// </summary>
        private const string strDvNewModeFunctionButtonXPath = "/Profile/AuthorInformation/Device/DeviceList/Device/ElementList/Element/FunctionButton/FunctionButtonList/{0}/NEWMode";
        /// <summary>
        /// Specification of the STOP mode function button in the device
        /// </summary>
        private const string strDvStopModeFunctionButtonXPath = "/Profile/AuthorInformation/Device/DeviceList/Device/ElementList/Element/FunctionButton/FunctionButtonList/{0}/STOPMode";

        /// <summary>
        /// F1 value of the function button
        /// </summary>
        private const string strFunctionButtonF1 = "F1";
        /// <summary>
        /// F2 value of the function button
        /// </summary>
        private const string strFunctionButtonF2 = "F2";
        /// <summary>
        /// F3 value of the function button
        /// </summary>
        private const string strFunctionButtonF3 = "F3";
        /// <summary>
        /// WiFi of the function button value
        /// </summary>
        private const string strFunctionButtonWifi = "50";
        /// <summary>
        /// Value of function button - Disable
        /// </summary>
        private const string strFunctionButtonDisable = "0";

        /// <summary>
        /// Setting of function key - Function at the time of starting the recording
        /// </summary>
        private const string FunctionButtonNEWMode = "NEWMode";
        /// <summary>
        /// Key Assign - Function during the pause (Stop)
        /// </summary>
        private const string FunctionButtonSTOPMode = "STOPMode";
        /// <summary>
        /// Key Assign - recording function
        /// </summary>
        private const string FunctionButtonRECMode = "RECMode";
        /// <summary>
        /// Key Assign - Playback function
        /// </summary>
        private const string FunctionButtonPLAYMode = "PLAYMode";

        /// <summary>
        /// Device FunctionButtonList2 Specification of Xpath
        /// </summary>
        private const string DvFunctionButtonList2XPath = "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element/FunctionButton/FunctionButtonList2";

        /// <summary>
        /// Device FunctionButton Specification of Xpath
        /// </summary>
        private const string DvFunctionButtonXPath = "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element/FunctionButton";
        /// <summary>
        /// Device FunctionButtonList Specification of Xpath
        /// </summary>
        private const string DvFunctionButtonListValueXPath = "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element/FunctionButton/FunctionButtonList/{1}/{2}";
        /// <summary>
        /// Device FunctionButtonList2 Specification of Xpath
        /// </summary>
        private const string DvFunctionButtonList2ValueXPath = "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element/FunctionButton/FunctionButtonList2/{1}/{2}/Value";
        /// <summary>
        /// Device FunctionButtonList Specification of Xpath
        /// </summary>
        private const string DvFunctionButtonListTransferXPath = "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element/FunctionButton/FunctionButtonList/{1}/{2}/@transferValue";
        /// <summary>
        /// Device FunctionButtonList2 Specification of Xpath
        /// </summary>
        private const string DvFunctionButtonList2TransferXPath = "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element/FunctionButton/FunctionButtonList2/{1}/{2}/@transferValue";

        /// <summary>
        /// Specification of Xpath of Device Element Folder Design Folder
        /// </summary>
        private const string DvFolderDesignFolderXPath = "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element/FolderDesign/FolderList/Folder";
        /// <summary>
        /// Specification of Xpath of Device Element Folder Design Folder Voice Recognition
        /// </summary>
        private const string DvFolderDesignFolderVRXPath = "/Profile/AuthorInformation/Device/DeviceList/Device[@name=\"{0}\"]/ElementList/Element/FolderDesign/FolderList/Folder/VoiceRecognition";

        /// <summary>
        /// Specification of the voice recognition element in Device Element Folder Design Folders
        /// </summary>
        private const string DvFolderVR = "VoiceRecognition";

        /// <summary>
        /// Specification of the xpath of the Click Lock config of Device Element
        /// </summary>
        private const string DeviceClickLockXPath = "/Profile/{0}/Device/DeviceList/Device[@name=\"{1}\"]/ElementList/Element[@type=\"{2}\"]/ClickLock";

        /// <summary>
        /// Specification of the xpath of the Data Loss Prevention config of Device Element
        /// </summary>
        private const string DataLossPreventionXPath = "/Profile/{0}/Device/DeviceList/Device[@name=\"{1}\"]/ElementList/Element[@type=\"{2}\"]/DataLossPrevention";

        /// <summary>
        /// Device - model name DS-7000
        /// </summary>
        private const string DS7000 = "DS-7000";
        /// <summary>
        /// Device - model name DS-3500
        /// </summary>
        private const string DS3500 = "DS-3500";
        /// <summary>
        /// Device - model name DS-5000
        /// </summary>
        private const string DS5000 = "DS-5000/5000iD";
        /// <summary>
        /// Device - model name DS-3400
        /// </summary>
        private const string DS3400 = "DS-3400";
        /// <summary>
        /// Device - model name DR-2300
        /// </summary>
        private const string DR2300 = "DR-2300";
        /// <summary>
        /// Device - model name DR-2200
        /// </summary>
        private const string DR2200 = "DR-2200";
        /// <summary>
        /// Device - model name for DR-1200
        /// </summary>
        private const string DR1200 = "DR-1200";
        /// <summary>
        /// Device - model name DS-5500
        /// </summary>
        private const string DS5500 = "DS-5500";


        /// <summary>
        /// Specification of the dictation module
        /// </summary>
        private const string strUdDictationModuleXPath = "/Profile/AuthorInformation/Update/DictationModule";
        /// <summary>
        /// Specification of the firmware of the device
        /// </summary>
        private const string strUdDeviceFirmwareXPath = "/Profile/AuthorInformation/Update/DeviceFirmware";
        /// <summary>
        /// Specification of the transcription module
        /// </summary>
        private const string strUdTranscriptionModuleXPath = "/Profile/TranscriptionInformation/Update/TranscriptionModule";

        /// <summary>
        /// Root specification
        /// </summary>
        private const string strBaseXPath = "/Profile/{0}";

        /// <summary>
        /// Profile specification of Dss (Ds Spool Xml Schema)
        /// </summary>
        private const string strProfileVersionXPath = "/Profile/@version";

        /// <summary>
        /// Preferences version of the AIS schema
        /// </summary>
        private const string strPreferenceVersionXPath = "/root/profile/@version";

        /// <summary>
        /// Node of Preferences root
        /// </summary>
        private const string strPreferenceRootXPath = "/root";

        /// <summary>
        /// XPath of the dm in preference xml
        /// </summary>
        private const string strDm = "AuthorInformation";
        /// <summary>
        /// XPath of the tm in preference xml
        /// </summary>
        private const string strTm = "TranscriptionInformation";

        /// <summary>
        /// Description about the password of the folder attribute
        /// </summary>
        private const string cstrFolderPasswordXPath = "Attribultes/Password";
        /// <summary>
        /// Description about the mail send/receive password
        /// </summary>
        private const string cstrEmailPasswordXPath = "Password";
        /// <summary>
        /// Description about the password of the mail detail
        /// </summary>
        private const string cstrEmailDetailPasswordXPath = "Detail/OutgoingServer/Pass";
        /// <summary>
        /// Description about the FTP password
        /// </summary>
        private const string cstrFtpPasswordXPath = "Password";
        /// <summary>
        /// Description about the default encryption password
        /// </summary>
        private const string cstrEncryptionDefaultPasswordXPath = "Encryption/DefaultPassword";

        /// <summary>
        /// Node of the playback control bar
        /// </summary>
        private const string strUsrPlaybackControlBarXPath = "/root/module[@type={0}]/window_configuration/main_window/playback_control_bar";

        /// <summary>
        /// Xpath of the Application Status
        /// </summary>
        private const string strApplicationStatusXPath = "/Profile/{0}/ApplicationStatus";

        /// <summary>
        /// xpath of the mail receiver node
        /// </summary>
        private const string XPATH_MAIL_RECEIVER = "/MailReceiver";
        /// <summary>
        /// xpath of the ftp receiver node
        /// </summary>
        private const string XPATH_FTP_RECEIVER = "/FTPReceiver";
        /// <summary>
        /// xpath of the to resiver list of the mail
        /// </summary>
        private const string XPATH_MAIL_RECEIVER_TOLIST = "MailReceiver/ToList";
        /// <summary>
        /// xpath of the cc resiver list of the mail
        /// </summary>
        private const string XPATH_MAIL_RECEIVER_CCLIST = "MailReceiver/CcList";
        /// <summary>
        /// xpath of the bcc resiver list of the mail
        /// </summary>
        private const string XPATH_MAIL_RECEIVER_BCCLIST = "MailReceiver/BccList";
        /// <summary>
        /// xpath of the sender node of the receiver
        /// </summary>
        private const string XPATH_RECEIVER_LIST_SENDER = "ReceiverList/Sender";
        /// <summary>
        /// xpath of the the ftp list of the ftp resiver
        /// </summary>
        private const string XPATH_FTP_RECEIVER_FTPLIST = "FTPReceiver/FTPList";
        /// <summary>
        /// xpath of the attribute [name] of sender node
        /// </summary>
        private const string XPATH_SENDER_ATTR_NAME = "Sender/@name";
        /// <summary>
        /// xpath of the attribute [email addresss] of sender node
        /// </summary>
        private const string XPATH_SENDER_ATTR_EMAIL_ADDR = "Sender/@emailAddress";
        /// <summary>
        /// xpath of the attribute [lotus id] of sender node
        /// </summary>
        private const string XPATH_SENDER_ATTR_NOTES_ID = "Sender/@notesId";
        /// <summary>
        /// xpath of the attribute [lotus address book] of sender node
        /// </summary>
        private const string XPATH_SENDER_ATTR_NOTES_ADDR_BOOK = "Sender/@notesAddressBook";
        /// <summary>
        /// xpath of the attribute [address type] of sender node
        /// </summary>
        private const string XPATH_SENDER_ATTR_ADDR_TYPE = "Sender/@addressType";
        /// <summary>
        /// xpath of the attribute [proflie] of sender node
        /// </summary>
        private const string XPATH_SENDER_ATTR_PROFILE = "Sender/@profile";
        /// <summary>
        /// xpath of the attribute [proflie type] of sender node
        /// </summary>
        private const string XPATH_SENDER_ATTR_PROFILE_TYPE = "Sender/@profileType";
        /// <summary>
        /// xpath of the attribute [name] of mail info node
        /// </summary>
        private const string XPATH_MAIL_ATTR_NAME = "MailAddressInfo/@name";
        /// <summary>
        /// xpath of the attribute [email address] of mail info node
        /// </summary>
        private const string XPATH_MAIL_ATTR_EMAIL_ADDR = "MailAddressInfo/@emailAddress";
        /// <summary>
        /// xpath of the attribute [entry id] of mail info node
        /// </summary>
        private const string XPATH_MAIL_ATTR_ENTRY_ID = "MailAddressInfo/@entryId";
        /// <summary>
        /// xpath of the attribute [lotus id] of mail info node
        /// </summary>
        private const string XPATH_MAIL_ATTR_NOTES_ID = "MailAddressInfo/@notesId";
        /// <summary>
        /// xpath of the attribute [lotus address book] of mail info node
        /// </summary>
        private const string XPATH_MAIL_ATTR_NOTES_ADDR_BOOK = "MailAddressInfo/@notesAddressBook";
        /// <summary>
        /// xpath of the attribute [profile] of mail info node
        /// </summary>
        private const string XPATH_MAIL_ATTR_PROF = "MailAddressInfo/@profile";
        /// <summary>
        /// xpath of the attribute [name] of ftp info node
        /// </summary>
        private const string XPATH_FTP_ATTR_NAME = "FTPInfo/@name";
        /// <summary>
        /// xpath of the attribute [address] of ftp info node
        /// </summary>
        private const string XPATH_FTP_ATTR_ADDR = "FTPInfo/@address";
        /// <summary>
        /// xpath of the attribute [profile] of ftp info node
        /// </summary>
        private const string XPATH_FTP_ATTR_PROF = "FTPInfo/@profile";

        /// <summary>
        /// Xpath of Workflow
        /// </summary>
        private const string strWorkflowXPath = "/Profile/{0}/Workflow";

        /// <summary>
        /// Specification of Xpath of the keyboard category for DR-1x0 or earlier ver.5/Srv.Profile/AuthorInformation/UserSetting
        /// </summary>
        private const string strUsKeyboardCategoryForR610orEarlier = "/Profile/AuthorInformation/UserSetting/Keyboard/Keyboard/Category[@type='{0}']";

        /// <summary>
        /// Specification of Xpath of Keyboard of General at version 5, Server profile
        /// </summary>
        private const string strUsKeyboardCategoryGenForR610orEarlier = "/Profile/{0}/UserSetting/Keyboard/Keyboard/Category[@type='{1}']";


        /// <summary>
        /// Specification of the keyboard shortcut for DR-1x0 or earlier ver.5/Srv.Profile/AuthorInformation/UserSetting
        /// </summary>
        private const string strUsKeyboardForR610orEarlier = "/Profile/AuthorInformation/UserSetting/Keyboard/Keyboard";

        /// <summary>
        /// Specification of Xpath of the keyboard shortcut for DR-1x0 or earlier ver.5/Srv.Profile/TranscriptionInformation/UserSetting
        /// </summary>
        private const string strTpstUsKeyboardGeneralForR610orEarlier = "/Profile/TranscriptionInformation/UserSetting/Keyboard/Keyboard/Category[@type='3']";


        /// <summary>
        /// Specification of Xpath of Group for speech recognition configuration
        /// </summary>
        private const string XPATH_VR_OTHERS_ATTR_GROUP_OLD = "Others/@group";
        /// <summary>
        /// Xpath specification for speech recognition configuration Fixed
        /// </summary>
        private const string XPATH_VR_OTHERS_ATTR_FIXED_OLD = "Others/@fixed";

        /// <summary>
        /// Specification of voice recognition settings Group Xpath
        /// </summary>
        private const string XPATH_VR_OTHERS_ATTR_GROUP_NEW = "Background/Others/@group";
        /// <summary>
        /// Specification of voice recognition settings Fixed Xpath
        /// </summary>
        private const string XPATH_VR_OTHERS_ATTR_FIXED_NEW = "Background/Others/@fixed";

        /// <summary>
        /// Xpath of sending parameter setting via email
        /// </summary>
        private const string strUsrSendViaEmailXPath = "/root/module[@type={0}]/other_settings/send_via_email";
        /// <summary>
        /// Xpath of the profile ID of the sending setting via email (single)
        /// </summary>
        private const string strUsrSendViaEmailProfieXPath = "/root/module[@type={0}]/other_settings/send_via_email/profile";
        /// <summary>
        /// Xpath evaluated FTP transfer parameters
        /// </summary>
        private const string strUsrSendViaFTPXPath = "/root/module[@type={0}]/other_settings/send_via_ftp";
        /// <summary>
        /// Xpath of the profile ID of the FTP sending setting (single)
        /// </summary>
        private const string strUsrSendViaFTPProfileXPath = "/root/module[@type={0}]/other_settings/send_via_ftp/profile";

        /// <summary>
        /// Xpath to the 'window_configuration' node
        /// </summary>
        private const string strUsrWindowConfigurationXPath = "/root/module[@type={0}]/window_configuration";
        /// <summary>
        /// Xpath to the 'document_list_view_property' node
        /// </summary>
        private const string strUsrDocumentListViewPropertyXPath = "/root/module[@type={0}]/window_configuration/main_window/document_list_view_property";
        /// <summary>
        /// Xpath to the 'list_view_information' node
        /// </summary>
        private const string strUsrListViewInformationXPath = "/root/module[@type={0}]/window_configuration/main_window/list_view_information";
        /// <summary>
        /// Xpath of To on the transfer parameter setting screen (single)
        /// </summary>
        private const string strUsrToXPath = "/to";
        /// <summary>
        /// Xpath of the transfer destination (list) email address of the transfer parameter setting screen
        /// </summary>
        private const string strUsrToMailAddressXPath = "/tolist";
        /// <summary>
        /// Xpath of Cc on the transfer setting screen (single)
        /// </summary>
        private const string strUsrCcXPath = "/cc";
        /// <summary>
        /// Xpath of the CC of the transfer source (list) email address of the transfer parameter setting screen
        /// </summary>
        private const string strUsrCcMailAddressXPath = "/cclist";
        /// <summary>
        /// Xpath of Bcc on the transfer parameter setting screen (single)
        /// </summary>
        private const string strUsrBccXPath = "/bcc";
        /// <summary>
        /// Xpath of Bcc's (list) email address of the transfer parameter setting screen
        /// </summary>
        private const string strUsrBccMailAddressXPath = "/bcclist";
        /// <summary>
        /// Xpath of the FTP transfer destination (list) of the transfer parameter setting screen
        /// </summary>
        private const string strUsrFTPProfileListXPath = "/profilelist";
        /// <summary>
        /// Xpath to the 'directrecording_window' node
        /// </summary>
        private const string strUsrDirectRecordingWindowXPath = "/directrecording_window";
        /// <summary>
        /// Xpath to the 'VREditor' node
        /// </summary>
        private const string strUsrVREditorXPath = "/VREditor";
        /// <summary>
        /// Xpath to the 'TextCorrectionWindow' node
        /// </summary>
        private const string strUsrTextCorrectionWindowXPath = "/TextCorrectionWindow";
        /// <summary>
        /// Xpath to the 'classification' node
        /// </summary>
        private const string strUsrclassificationXPath = "/classification";
        /// <summary>
        /// Xpath to the 'MailAddressInfo' node
        /// </summary>
        private const string strUsrMailAddressInfoXPath = "mailaddressinfo";
        /// <summary>
        /// Xpath to the 'name' node of 'MailAddressInfo'
        /// </summary>
        private const string strUsrNameXPath = "name";
        /// <summary>
        /// Xpath to the 'emailaddress' node of 'MailAddressInfo'
        /// </summary>
        private const string strUsrEMailAddressXPath = "emailaddress";
        /// <summary>
        /// Xpath to the 'entryid' node of 'MailAddressInfo'
        /// </summary>
        private const string strUsrEntryIdXPath = "entryid";
        /// <summary>
        /// Xpath to the 'notesid' node of 'MailAddressInfo'
        /// </summary>
        private const string strUsrNotesIdXPath = "notesid";
        /// <summary>
        /// Xpath to the 'notesaddressbook' element of 'MailAddressInfo'
        /// </summary>
        private const string strUsrNotesAddressBookXPath = "notesaddressbook";
        /// <summary>
        /// Xpath to the 'type' Node of 'MailAddressInfo'
        /// </summary>
        private const string strUsrTypeXPath = "type";
        /// <summary>
        /// Xpath to the 'profile' node of 'MailAddressInfo'
        /// </summary>
        private const string strUsrProfileXPath = "profile";
        /// <summary>
        /// Xpath to the 'FTPInfo' node
        /// </summary>
        private const string strUsrFTPInfoXPath = "ftpinfo";
        /// <summary>
        /// Xpath to the 'address' node of 'FTPInfo'
        /// </summary>
        private const string strUsrAddressXPath = "address";
        /// <summary>
        /// Xpath to the 'notification_window' node
        /// </summary>
        private const string strUsrNotificationWindowXPath = "/notification_window";

        #region constants for parentNode, custom_ds7000_connected nodes
        /// <summary>
        /// Constant(1): Format of devices node
        /// </summary>
        private const string parentNodeXPath = "/root/module[@type={0}]/other_settings";

        /// <summary>
        /// Description about the custom_ds7000_connected node
        /// </summary>
        private const string strCustomDs7000ConnectedXPath = "/custom_ds7000_connected";
        #endregion
        #region Constants for Schema of Option settings / Start settings
        /// <summary>
        /// Description about the start_up_options node
        /// </summary>
        private const string strStartUpOptionsXPath = "/start_up_options";
        /// <summary>
        /// Description about the start_up_options/@already_started node
        /// </summary>
        private const string strStartUpOptionsAlreadyStartedXPath = "/start_up_options/@already_started";
        /// <summary>
        /// Description about the start_up_options/@after_upgrad node
        /// </summary>
        private const string strStartUpOptionsAfterUpgradXPath = "/start_up_options/@after_upgrad";
        #endregion

        /// <summary>
        /// Xpath of the application screen tool bar
        /// </summary>
        private const string strUsrWindowToolbarXPath = "/root/module[@type={0}]/window_configuration/main_window/tool_bar";

        /// <summary>
        /// Xpath of the speech recognition tool bar
        /// </summary>
        private const string strUsrVoiceRecognitionToolbarXPath = "/voice_rec";

        /// <summary>
        /// Xpath of application list view property
        /// </summary>
        private const string strUsrDictationListViewXPath = "/root/module[@type={0}]/window_configuration/main_window/dictation_list_view_property";

        /// <summary>
        /// Search dialog box user preferences
        /// </summary>
        private const string strUsrSearDialogOptionXPath = "/search";

        /// <summary>
        /// Voice recognition start up button display specification
        /// </summary>
        private const string strStartVoiceRecognitionXPath = "/root/module[@type={0}]/window_configuration/main_window/tool_bar/standard/items/start_voice_recognition";

        /// <summary>
        /// Voice recognition tool bar item specification
        /// </summary>
        private const string strVRToolbarItemsXPath = "/root/module[@type={0}]/window_configuration/main_window/tool_bar/voice_rec/items";

        /// <summary>
        /// Voice recognition - move to top
        /// </summary>
        private const string strVRToolbarMoveTopXPath = "/move_to_top";
        /// <summary>
        /// Details of speech recognition
        /// </summary>
        private const string strVRToolbarDetailsXPath = "/details";
        /// <summary>
        /// Speech recognition setting
        /// </summary>
        private const string strVRToolbarSettingXPath = "/voice_settings";
        /// <summary>
        /// Execute speech recognition
        /// </summary>
        private const string strVRToolbarDoRealTimeXPath = "/do_real_time";
        /// <summary>
        /// Speech recognition queue registration
        /// </summary>
        private const string strVRToolbarAddToReqXPath = "/add_to_reco_q";
        /// <summary>
        /// Select All voice recognition
        /// </summary>
        private const string strVRToolbarCheckAllXPath = "/check_all_items";
        /// <summary>
        /// Cancel All voice recognition
        /// </summary>
        private const string strVRToolbarUnCheckAllXPath = "/uncheck_all_items";
        /// <summary>
        /// Execute speech recognition learning
        /// </summary>
        private const string VRToolbarAddToAdaptationXPath = "/add_to_adapt";
        /// <summary>
        /// Add field list to template
        /// </summary>
        private const string VRToolbarAddFieldsToTemplateXPath = "/add_fields_to_template";

        ///<summary>
        /// xpath for classification items (altxpath)
        ///</summary>
        private const string ListViewClassificationXPath = "/classification[@kind=\"{0}\"]";
        ///<summary>
        /// kind for adaptation data option
        ///</summary>
        private const string KindAdaptationData = "AdaptationData";
        /// <summary>
        /// kind for ‘Forwarded by admin’ in adaptation data
        /// </summary>
        private const string KindAdaptationForwarded = "AdaptForwarded";

        /// <summary>
        /// Specified the item of the voice recognition (file) item of the select file
        /// </summary>
        private const string strVREFileToolbarItemsXPath = "/root/module[@type={0}]/window_configuration/VREditor/tool_bar/file/items";
        /// <summary>
        /// Speech recognition (file) copy to clipboard setting on the toolbar editor
        /// </summary>
        private const string strVREFileToolbarCopyToClipboardXPath = "/copy_to_clipboard";

        /// <summary>
        /// Specification of the ToolBar item of the text correction screen (file)
        /// </summary>
        private const string strTCWFileToolbarItemsXPath = "/root/module[@type={0}]/window_configuration/TextCorrectionWindow/tool_bar/file/items";
        /// <summary>
        /// Specification of copy to clipboard of the text correction screen tool bar(file)
        /// </summary>
        private const string strTCWFileToolbarCopyToClipboardXPath = "/copy_to_clipboard";

        /// <summary>
        /// Xpath of the revised patch
        /// </summary>
        private const string strApplicationStatusPatchVersionXPath = "/Profile/{0}/ApplicationStatus/PatchVersion";

        /// <summary>
        /// Specification of the input window in the tool bar
        /// </summary>
        private const string strVREToolbarDragonCommandItemXPath = "/root/module[@type=1]/window_configuration/VREditor/tool_bar/dragon_commands/items";
        /// <summary>
        /// New specification of command input
        /// </summary>
        private const string strVREToolbarCreateNewCommandXPath = "/create_new_command";

        /// <summary>
        /// Specification of the primary window in the tool bar - Edit
        /// </summary>
        private const string strVREToolbarEditItemXPath = "/root/module[@type=1]/window_configuration/VREditor/tool_bar/edit/items";
        /// <summary>
        /// Edit - previous word specification
        /// </summary>
        private const string strVREToolbarSelectPreviousWordXPath = "/select_previous_word";
        /// <summary>
        /// Edit - a specification of the next word
        /// </summary>
        private const string strVREToolbarSelectNextWordXPath = "/select_next_word";
        /// <summary>
        /// Edit - subject receipt cursor preceding one word
        /// </summary>
        private const string strVREToolbarMoveCursorBackwardXPath = "/move_cursor_backward";
        /// <summary>
        /// Edit - subject receipt cursor between one of the two words
        /// </summary>
        private const string strVREToolbarMoveCursorForwardXPath = "/move_cursor_forward";
        /// <summary>
        /// Specification of the editing of capital letter - capitalize a word
        /// </summary>
        private const string strVREToolbarCapitalizeWordXPath = "/capitalize_word";
        /// <summary>
        /// Speaks capitalization and no space specification
        /// </summary>
        private const string strVREToolbarCompoundWordXPath = "/compound_word";
        /// <summary>
        /// Specification of the primary window in the toolbar - dictation
        /// </summary>
        private const string strVREToolbarDictationItemXPath = "/root/module[@type=1]/window_configuration/VREditor/tool_bar/dictation/items";
        /// <summary>
        /// Speech recognition edit window tool bar display items xpath dictation - mode change
        /// </summary>
        private const string strVREToolbarDictationItemModesXPath = "/modes";
        /// <summary>
        /// Toolbar out of Xpath
        /// </summary>
        private const string strVREToolbarXPath = "/root/module[@type=1]/window_configuration/VREditor/tool_bar";
        /// <summary>
        /// Speech recognition edit window tool bar display items xpath - template
        /// </summary>
        private const string strVREToolbarTemplateXPath = "/template";
        /// <summary>
        /// Speech recognition edit window tool bar display items Xpath - Device Button
        /// </summary>
        private const string strVREToolbarDeviceButtonsXPath = "/device_buttons";
        /// <summary>
        /// Speech recognition edit window tool bar display items Xpath - Format
        /// </summary>
        private const string strVREToolbarFormattingXPath = "/formatting";
        /// <summary>
        /// Speech recognition edit window tool bar display item Xpath - Position
        /// </summary>
        private const string strVREToolbarPositionXPath = "/position";
        /// <summary>
        /// Xpath to the 'main_window' node
        /// </summary>
        private const string UsrMainWindowXPath = "/root/module[@type={0}]/window_configuration/main_window";
        /// <summary>
        /// Xpath to the 'font' node
        /// </summary>
        private const string UsrMainWindowFontXPath = "/font";

        /// <summary>
        /// Xpath of the state of the startup wizard
        /// </summary>
        private const string strApplicationStatusStartupWizardXPath = "/Profile/{0}/ApplicationStatus/StartupWizard";

        /// <summary>
        /// Xpath of the startup options in the preferences
        /// </summary>
        private const string strUsrOtherSettingsStartUpOptionsXPath = "/root/module[@type={0}]/other_settings/start_up_options";

        ///<summary>
        /// Xpath of the Background for general.background.queueing configuration
        ///</summary>
        private const string strWfVRBGQueuingXPath = "/Profile/{0}/Workflow/VoiceRecognition2/Background/Queuing";
        ///<summary>
        ///xpath of the Queuing/AddToRecognitionQueue
        ///</summary>
        private const string strWfVRBGAddToQXPath = "/AddToRecognitionQueue";
        ///<summary>
        /// xpath of the Queuing/AddToRecognitionQueue2
        ///</summary>
        private const string strWfVRBGAddToQ2XPath = "/AddToRecognitionQueue2";
        ///<summary>
        /// xpath of the Queuing/StartRecognitionQueue
        ///</summary>
        private const string strWfVRBGStartRecogQXPath = "/StartRecognitionQueue";

        /// <summary>
        /// Attribute Name of 'SendType' line of log details
        /// </summary>
        private const string STR_LTD_NAME_SENDTYPE = "SendType";
        /// <summary>
        /// Log detail attribute name of 'SenderType' row
        /// </summary>
        private const string STR_LTD_NAME_SENDERTYPE = "SenderType";
        /// <summary>
        /// Name of the 'MailAddressInfo' line in detailed attribute log
        /// </summary>
        private const string STR_LTD_NAME_EMAIL = "MailAddressInfo";
        /// <summary>
        /// Name of the 'FTPInfo' line of log detail attribute
        /// </summary>
        private const string STR_LTD_NAME_FTP = "FTPInfo";
        /// <summary>
        /// Name of the 'Destinationfolder' line of log detail attribute
        /// </summary>
        private const string STR_LTD_NAME_DEST_FOLDER = "DestinationFolder";
        /// <summary>
        /// Log detail attribute name of 'Profile List' line
        /// </summary>
        private const string STR_LTD_NAME_PROF_LIST = "ProfileList";
        /// <summary>
        /// LOG Detailed attribute 'FTP List' Name of the line
        /// </summary>
        private const string STR_LTD_NAME_FTPLIST = "FTPList";
        /// <summary>
        /// Detailed attribute name of 'To' row in the log
        /// </summary>
        private const string STR_LTD_NAME_TOLIST = "ToList";
        /// <summary>
        /// Name of the 'Cc' line of log detail attribute
        /// </summary>
        private const string STR_LTD_NAME_CCLIST = "CcList";
        /// <summary>
        /// Name of the 'BCC' line of log detail attribute
        /// </summary>
        private const string STR_LTD_NAME_BCCLIST = "BccList";
        /// <summary>
        /// Name of the 'Subject' line of log detail attribute
        /// </summary>
        private const string STR_LTD_NAME_SUBJECT = "Subject";
        /// <summary>
        /// Name of the 'Body' line of log detail attribute
        /// </summary>
        private const string STR_LTD_NAME_BODY = "Body";
        /// <summary>
        /// Node occurrence order 2-3-0 'to'
        /// </summary>
        private const string STR_LTD_NAME_TO = "To";
        /// <summary>
        /// Node occurrence order 2-3-0 'CC'
        /// </summary>
        private const string STR_LTD_NAME_CC = "Cc";
        /// <summary>
        /// Node occurrence sequence 2-3-0 'Bcc'
        /// </summary>
        private const string STR_LTD_NAME_BCC = "Bcc";
        /// <summary>
        /// Node occurrence order 2-3-0 'Profile'
        /// </summary>
        private const string STR_LTD_NAME_PROF = "Profile";

        /// <summary>
        /// Name of receiver list element
        /// </summary>
        private const string STR_LTD_NAME_RECV_LIST = "ReceiverList";

        /// <summary>
        /// Name of mail receiver
        /// </summary>
        private const string STR_LTD_NAME_MAIL_RECV = "MailReceiver";

        /// <summary>
        /// Name of FTP receiver
        /// </summary>
        private const string STR_LTD_NAME_FTP_RECV = "FTPReceiver";

        /// <summary>
        /// Name of the attribute 'name' of Receiver/MailAddressInfo | Receiver/FTPInfo element
        /// </summary>
        private const string STR_LTD_NAME_INFO_NAME = "name";
        /// <summary>
        /// Name of the attribute of 'EmailAddress' of Receiver/MailAddressInfo element
        /// </summary>
        private const string STR_LTD_NAME_INFO_EMAIL_ADDR = "emailAddress";
        /// <summary>
        /// Name of the attribute of 'EntryId' of Receiver/MailAddressInfo element
        /// </summary>
        private const string STR_LTD_NAME_INFO_ENTRY_ID = "entryId";
        /// <summary>
        /// Name of the attribute of 'NotesId' of Receiver/MailAddressInfo element
        /// </summary>
        private const string STR_LTD_NAME_INFO_NOTES_ID = "notesId";
        /// <summary>
        /// Name of the attribute of 'NotesAddressBook' of Receiver/MailAddressInfo element
        /// </summary>
        private const string STR_LTD_NAME_INFO_NOTES_ADDR_BOOK = "notesAddressBook";
        /// <summary>
        /// Name of the attribute of 'type' of Receiver/MailAddressInfo element
        /// </summary>
        private const string STR_LTD_NAME_INFO_TYPE = "type";
        /// <summary>
        /// Name of the attribute of 'address' of Receiver/FTPInfo element
        /// </summary>
        private const string STR_LTD_NAME_INFO_ADDR = "address";
        /// <summary>
        /// Name of the attribute of 'profile' of Receiver/MailAddressInfo | Receiver/FTPInfo element
        /// </summary>
        private const string STR_LTD_NAME_INFO_PROF = "profile";

        /// <summary>
        /// Description about the attribute of 'Name'
        /// </summary>
        private const string STR_ATTR_NAME = "@name";
        /// <summary>
        /// Description about the attribute of 'EmailAddress'
        /// </summary>
        private const string STR_ATTR_EMAIL_ADDR = "@emailAddress";
        /// <summary>
        /// Description about the attribute of 'NotesId'
        /// </summary>
        private const string STR_ATTR_NOTESID = "@notesId";
        /// <summary>
        /// Description about the attribute of 'NotesAddressBook'
        /// </summary>
        private const string STR_ATTR_NOTES_ADDR_BOOK = "@notesAddressBook";
        /// <summary>
        /// Description about the attribute of 'AdderessType'
        /// </summary>
        private const string STR_ATTR_ADDR_TYPE = "@addressType";
        /// <summary>
        /// Description about the attribute of 'Profile'
        /// </summary>
        private const string STR_ATTR_PROF = "@profile";

        /// <summary>
        /// Sender Type(Mail) at the time of description to a file
        /// </summary>
        private const uint SNDR_TYPE_MAIL = 1;
        /// <summary>
        /// Sender Type(Ftp) at the time of description to a file
        /// </summary>
        private const uint SNDR_TYPE_FTP = 2;

        /// <summary>
        /// Pass a description about the sending type (mail)
        /// </summary>
        private const uint SEND_TYPE_MAIL = 1;
        /// <summary>
        /// Pass a description about the sending type (FTP)
        /// </summary>
        private const uint SEND_TYPE_FTP = 2;

        /// <summary>
        ///Pass a description to the SenderType type (To)
        /// </summary>
        private const uint SNDR_ATTR_ADDR_TYPE_TO = 1;
        /// <summary>
        /// Pass a description to the SenderType type (CC)
        /// </summary>
        private const uint SNDR_ATTR_ADDR_TYPE_CC = 2;
        /// <summary>
        /// Pass a description to the SenderType type (BCC)
        /// </summary>
        private const uint SNDR_ATTR_ADDR_TYPE_BCC = 3;

        /// <summary>
        /// Number of MAXIMUM profiles that can be registered in the Preferences setting screen
        /// </summary>
        private const uint cuiEmailProfileMax = 100;
        /// <summary>
        /// Number of maximum profiles that can be registered on the Preferences setting screen
        /// </summary>
        private const uint cuiFTPProfileMax = 100;

        #endregion

        #endregion

        #region DLL & Member Attributes

        #region Constant value and array definition

        /// <summary>
        /// IOptionManager Class name
        /// </summary>
        private const string cstrClassNameIOptionManager = "IOptionManager";

        /// <summary>
        /// File name of the folder attribute file
        /// </summary>
        protected const string cstrFolderAttriFile = "FolderAttr.xml";
        /// <summary>
        /// Opening part of the folder attribute XML
        /// </summary>
        protected const string cstrFolderAttribureTop = "<?xml version=\"1.0\"?><!--DssPlayer FolderAttributeXML--><root><attribute>";
        /// <summary>
        /// Closing part of the folder attribute XML
        /// </summary>
        protected const string cstrFolderAttribureBottom = "</attribute></root>";
        /// <summary>
        /// Tag of the encryption attribute
        /// </summary>
        protected const string cstrTagEncryption = "<cryptical/>";
        /// <summary>
        /// Tag of the ownership attribute
        /// </summary>
        protected const string cstrTagOwnership = "<confidential/>";
        /// <summary>
        /// Xpath of the encryption attribute
        /// </summary>
        protected const string cstrEncryptionXPath = "/root/attribute/cryptical";
        /// <summary>
        /// Xpath of the ownership attribute
        /// </summary>
        protected const string cstrOwnershipXPath = "/root/attribute/confidential";

        #endregion

        #region Member attributes

        /// <summary>
        /// Profile data
        /// </summary>
        protected OdProfileData odProfileData;
        /// <summary>
        /// Local repository profile data
        /// </summary>
        protected OdProfileData odRepoLocalData;
        /// <summary>
        /// Default profile data
        /// </summary>
        protected OdDefaultData odDefaultData;
        /// <summary>
        /// Application preference data
        /// </summary>
        protected OdAppliData odAppliData;
        /// <summary>
        /// Default application preference data
        /// </summary>
        protected OdDefaultAppliData odDefaultAppliData;
        /// <summary>
        /// Module type of the running system
        /// </summary>
        protected ModuleType emSysMode_;
        /// <summary>
        /// Model type
        /// </summary>
        protected uint uiModelType_;
        /// <summary>
        /// Table from folder alias to folder
        /// </summary>
        protected System.Collections.Hashtable _hstAliasToFolder;
        /// <summary>
        /// Check flag
        /// </summary>
        protected bool _blnMtCheck;
        /// <summary>
        /// System management type
        /// </summary>
        protected SystemManagementType _emSystemManagementType;

        #endregion

        #region dll NetApiBufferFree to release the 'NetShareGetInfo' method

        /// <summary>
        /// dll 'NetApiBufferFree'
        /// </summary>
        /// <param name="Buffer">in nint: 'NetShareGetInfo' method value</param>
        /// <returns>int: Release results</returns>
        [DllImport("Netapi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        internal static extern int NetApiBufferFree(nint Buffer);
        #endregion

        #region dll's to get WNetGetConnection method the network drive associated with the disk drive letter

        /// <summary>
        /// dll 'WNetGetConnection'
        /// </summary>
        /// <param name="lpLocalName">in string: Disk drive letters</param>
        /// <param name="lpRemoteName">out string: Network name</param>
        /// <param name="lpnLength">in out uint: Network name of the buffer size</param>
        /// <returns>uint: Success = 0 | Failure = Exception of error code</returns>
        [DllImport("mpr.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
        internal static extern uint WNetGetConnection(
         [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr), System.Runtime.InteropServices.In]string lpLocalName,
         [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr), System.Runtime.InteropServices.Out]System.Text.StringBuilder lpRemoteName,
         [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4), System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out]ref uint lpnLength);

        /// <summary>
        /// Connect a network resource dll 'WNetUseConnection' to the local drive
        /// </summary>
        /// <param name="hwndOwner">in nint: the handle of the parent window</param>
        /// <param name="lpNetResource">inout NETRESOURCE: NETRESOURCE structure</param>
        /// <param name="lpUserID">in string: The user identification number of the principal</param>
        /// <param name="lpPassword">in string: User password, to use the current password NULL</param>
        /// <param name="dwFlags">in uint: Connection method</param>
        /// <param name="lpAccessName">inout StringBuilder: buffer that receives the name used to access the connected network resource</param>
        /// <param name="lpBufferSize">inout int: On input, the lpAccessName buffer size. On output, the number of bytes required if the buffer was too small</param>
        /// <param name="lpResult">out uint: NETCONN_***** flags with information on the resulting connection</param>
        /// <returns>int</returns>
        [DllImport("mpr.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern int WNetUseConnection(
         nint hwndOwner,
         [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]ref NETRESOURCE lpNetResource,
         String lpUserID,
         String lpPassword,
         uint dwFlags,
         System.Text.StringBuilder lpAccessName,
         ref Int32 lpBufferSize,
         out uint lpResult);

        #endregion

        #region DLL 'NetShareGetInfo' method to get the shared name
        /// <summary>
        /// Get dll that shared name 'NetShareGetInfo'
        /// </summary>
        /// <param name="servername">in string: Server name : \\</param>
        /// <param name="netname">in string: Shared name</param>
        /// <param name="level">in int: Corresponding configuration of the dwNetType: 'SHARE_INFO_502'</param>
        /// <param name="bufptr">out nint: Output buffer of the information pointer</param>
        /// <returns>int: 0 is success, the other is an error</returns>
        [DllImport("Netapi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        internal static extern int NetShareGetInfo(
         [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string servername,
         [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string netname,
         int level,
         ref nint bufptr);
        #endregion

        #region dll for the SHGetSpecialFolderPath method to get the My Documents
        /// <summary>
        /// dll 'SHGetSpecialFolderPath'
        /// </summary>
        /// <param name="hwndOwner">in nint: Parent window handle: ActiveWindows</param>
        /// <param name="lpszPath">out StringBuilder: Name of the target folder</param>
        /// <param name="nFolder">int: Folder acquisition Identifier</param>
        /// <param name="fCreate">bool: creates a folder if it does not exist</param>
        /// <returns>bool</returns>
        [DllImport("shell32.dll")]
        private static extern bool SHGetSpecialFolderPath(nint hwndOwner, [Out] System.Text.StringBuilder lpszPath, int nFolder, bool fCreate);
        #endregion

        #endregion
    }
}
