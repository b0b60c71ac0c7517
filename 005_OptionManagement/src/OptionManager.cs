/*
 * Holds the fixed names the option manager works with, together with the state flags its other
 * parts set and the properties that expose them. The fixed names are XPath templates into profile
 * and window-configuration XML, registry key and value names, configuration, preference and
 * repository file names, and method-name and log-message strings. The XPath templates take a
 * module type or section name through a composite-format placeholder. The short attribute suffixes
 * are appended to an element path to reach one of its attributes. Handlers of the data-change
 * event are added and removed without a lock, through a compare-and-swap loop on the backing
 * delegate field. Most properties only read a field, strSCPRepositoryKey only writes one, and the
 * profile-name setter also remembers the first earlier name.
 */
namespace OptionManagement
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Security;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.Threading;
    public partial class OptionManager : IOptionManager
    {
        private const string cstrAttribeFind_Group = "/@group";
        private const string cstrAttribeFind_Fixed = "/@fixed";
        private const string cstrAttribeFind_TransferLock = "/@transferLock";
        private const string cstrAttribeFind_TransferValue = "/@transferValue";
        private const string strUsrMainWindowXPath = "/root/module[@type={0}]/window_configuration/main_window";
        private const string strUsrVREditorXPath = "/root/module[@type={0}]/window_configuration/VREditor";
        private const string strUsrTCWXPath = "/root/module[@type={0}]/window_configuration/TextCorrectionWindow";
        private const string strUsrTranscribeBarXPath = "/root/module[@type={0}]/window_configuration/transcribe_bar";
        private const string strUsrPlaybackControlWindowXPath = "/root/module[@type={0}]/window_configuration/playback_control_window";
        private const string strUsrDirectrecordingWindowXPath = "/root/module[@type={0}]/window_configuration/directrecording_window";
        private const string strUsrNotificationWindowXPath = "/root/module[@type={0}]/window_configuration/notification_window";
        /// <summary>
        /// Unlike the seven window paths above, other_settings sits directly under the module
        /// element rather than under window_configuration.
        /// </summary>
        private const string strUsrOtherSettingsXPath = "/root/module[@type={0}]/other_settings";
        /// <summary>
        /// Formatted with one of the next two names, e.g. cstrAuthorInfo gives
        /// "/Profile/AuthorInformation" and cstrTranscInfo gives
        /// "/Profile/TranscriptionInformation".
        /// </summary>
        private const string cstrProfileUserTopXPath = "/Profile/{0}";
        private const string cstrAuthorInfo = "AuthorInformation";
        private const string cstrTranscInfo = "TranscriptionInformation";
        /// <summary>
        /// Formatted with cstrAuthor this gives "/Profile/IdInformation/Property/Author", and with
        /// cstrTransc it gives "/Profile/IdInformation/Property/Transcriptionist".
        /// </summary>
        private const string cstrIdTopXPath = "/Profile/IdInformation/Property/{0}";
        private const string cstrAuthor = "Author";
        private const string cstrTransc = "Transcriptionist";
        /// <summary>
        /// Formatted with cstrDM this gives
        /// "/Profile/IdInformation/Management/ViewableOptions/DictationModule"; cstrTM selects the
        /// TranscriptionModule node beside it.
        /// </summary>
        private const string cstrViewableOptionsTopXPath = "/Profile/IdInformation/Management/ViewableOptions/{0}";
        private const string cstrDM = "DictationModule";
        private const string cstrTM = "TranscriptionModule";
        /// <summary>
        /// Bare element names with no leading slash, so they fit as the last step of a path or as a
        /// node name, not as a path on their own.
        /// </summary>
        private const string cstrCheckForTheUpdate = "CheckForTheUpdateAutomatically";
        private const string cstrEnableVoiceRecognition = "EnableVoiceRecognition";
        private const string cstrNewButton = "NewButton";
        /// <summary>
        /// Absolute paths into a document whose root element is DNS.
        /// </summary>
        private const string cstrUserMode = "/DNS/UserMode";
        private const string cstrActiveProfile = "/DNS/ActiveProfile";
        /// <summary>
        /// A suffix rather than a full path: cstrActiveProfile + cstrActiveProfileAuthorID gives
        /// "/DNS/ActiveProfile/AuthorID".
        /// </summary>
        private const string cstrActiveProfileAuthorID = "/AuthorID";
        private const string cstrDNSMap = "/DNS/Map";
        private Return _emInitializeState;
        private ProfileKind _emProfileKind;
        private UserManagementCategory _emUserManagementCategory;
        /// <summary>
        /// Outcome flags. As bool fields they start false. The five read by the public properties
        /// further down can only be changed inside the class. firstLogin, repositoryServiceSuccess,
        /// isEnableVRChanged and oatserversuccess have no property here.
        /// </summary>
        private bool firstLogin;
        private bool repositorySuccess;
        private bool repositoryPathChangeSccess;
        private bool repositoryWriteEnabled;
        private bool folderExist;
        private bool writeOpenFileSuccess;
        private bool repositoryServiceSuccess;
        private bool isEnableVRChanged;
        private bool oatserversuccess;
        /// <summary>
        /// Read back through the emUseConfigFile property; _odSystemInfo and _bNotification have no
        /// accessor here.
        /// </summary>
        private UseConfigFile _emUseConfigFile;
        private OdSystemInfo _odSystemInfo;
        private bool _bNotification;
        private const int CONNECT_INTERACTIVE = 8;
        /// <summary>
        /// Backing field for the write-only strSCPRepositoryKey property.
        /// </summary>
        private string _strSCPRepositoryKey;
        /// <summary>
        /// Backing delegate of evtDataChangeEvent. The accessors replace it atomically, and it is
        /// null while no handler is attached.
        /// </summary>
        private DataChangeEventHandler dataChangeEvent_;
        /// <summary>
        /// A relative name made of two nested folder segments joined by an escaped backslash; a
        /// base directory has to be put in front before it names a real location.
        /// </summary>
        private const string oatTempFolderName = "Minoza\\OAC";
        /// <summary>
        /// Bare file names with no directory part.
        /// </summary>
        private const string cstrRedirectFile = "redirect.xml";
        private const string cstrDefaultConfigFile = "DefaultConfig.xml";
        private const string cstrCustomConfigFile = "CustomConfig.xml";
        private const string cstrPreferenceFile = "Preference.xml";
        private const string cstrDefaultPreferenceFile = "DefaultPreference.xml";
        /// <summary>
        /// Registry subkey paths relative to a hive. They do not name the hive themselves, so the
        /// same string can be opened under either local machine or current user.
        /// </summary>
        private const string cstrRegKeyDSSPlayerProInstall = @"SOFTWARE\Minoza\ODMSR6\Install";
        /// <summary>
        /// The Repository subkey is a child of the Install key on the line above.
        /// </summary>
        private const string cstrRegKeyDSSPlayerProInstallRepository = @"SOFTWARE\Minoza\ODMSR6\Install\Repository";
        /// <summary>
        /// Value names, not key paths: each identifies an entry inside a key once that key is
        /// opened.
        /// </summary>
        private const string cstrRegValLanguage = "Language";
        private const string cstrRegValInstallMode = "InstallMode";
        private const string cstrRegValConfigManagementMode = "ConfigManagementMode";
        private const string cstrRegValRepositoryPath = "RepositoryPath";
        private const string cstrRegKeyDSSPlayerDictationModuleInstall = @"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install";
        private const string cstrRegKeyDSSPlayerTranscriptionModuleInstall = @"SOFTWARE\Minoza\ODMSR6\Transcription Module\Install";
        private const string cstrRegValPath = "Path";
        /// <summary>
        /// The HKLM and HKCU constants hold the identical subkey path; only the hive they are
        /// opened under tells them apart.
        /// </summary>
        private const string cstrHKLMRegKeyDSSPlayerCustomConfig = @"SOFTWARE\Minoza\ODMSR6\CustomConfig";
        private const string cstrHKCURegKeyDSSPlayerCustomConfig = @"SOFTWARE\Minoza\ODMSR6\CustomConfig";
        private const string cstrRegValApplyDate = "ApplyDate";
        /// <summary>
        /// The mixed-case "Software" still matches, since registry key names are compared without
        /// regard to case.
        /// </summary>
        private const string cstrRegKeyDSSOLE = @"Software\Minoza\DSSOLE";
        private const string cstrRegValOLEType = "OLEType";
        private const string cstrRegKeySCPInstall = @"SOFTWARE\Minoza\ODMSR6\System Configuration Program\Install";
        private const string cstrRegKeyWindowsCurrentVersion = @"SOFTWARE\Microsoft\Windows\CurrentVersion";
        private const string cstrRegValMediaPathUnexpande = "MediaPathUnexpanded";
        /// <summary>
        /// Values under User Shell Folders may hold %VAR% references that have to be expanded
        /// before they are usable as a path.
        /// </summary>
        private const string cstrRegKeyUserShellFolders = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders";
        private const string cstrRegValCommonDocuments = "Common Documents";
        private const string cstrRegKeyR5OptionApply = @"SOFTWARE\Minoza\ODMSR6\R5OptionApply";
        private const string cstrRegValR5OptionApply = "Apply";
        private const string cstrRegKeyOACClientInstall = @"SOFTWARE\Minoza\SCPClient\Install";
        /// <summary>
        /// The leading and trailing backslashes mean it is meant for plain concatenation after a
        /// base folder, leaving a separator ready for a file name. Passing it as the second
        /// argument to Path.Combine would drop the base, because a second argument starting with a
        /// backslash is treated as rooted.
        /// </summary>
        private const string cstrApplicationPath = "\\Minoza\\ODMSR6\\DMTM\\";
        /// <summary>
        /// Profile-location names have no leading separator, so unlike the application paths they
        /// can go through Path.Combine.
        /// </summary>
        private const string cstrProfileLocationFolderName = "ODMSR6\\DMTM";
        private const string cstrR5ApplicationPath = "\\Minoza\\DSSPlayerProR5\\";
        private const string cstrR5ProfileLocationFolderName = "DSSPlayerProR5";
        /// <summary>
        /// The extension includes its dot, so it is concatenated directly: "user1" + ".xml" gives
        /// "user1.xml".
        /// </summary>
        private const string cstrExtension = ".xml";
        /// <summary>
        /// Relative folders ending in a backslash, so a name and extension can follow directly,
        /// e.g. "R6\\UserProfiles\\User\\" + "user1" + ".xml".
        /// </summary>
        private const string cstrUserProfilePath = "R6\\UserProfiles\\User\\";
        private const string cstrGroupProfilePath = "R6\\UserProfiles\\Group\\";
        /// <summary>
        /// Path into a repository-info document. cstrExtRepo is the matching file extension, again
        /// including its dot.
        /// </summary>
        private const string cstrNewRepositoryXPath = "/ManagerToolRepositoryInfo/NewRepository";
        private const string cstrExtRepo = ".repo";
        private const long clCustomConfigDefaultTime = 0L;
        /// <summary>
        /// Custom date-time pattern. The '/', ':' and space are quoted, so they stay literal
        /// instead of being swapped for the current culture's separators, and HH is the 24-hour
        /// clock. Parsing exactly with this pattern needs two-digit month, day, hour, minute and
        /// second.
        /// </summary>
        private const string cstrCnvFormat = "yyyy'/'MM'/'dd' 'HH':'mm':'ss";
        /// <summary>
        /// Written in the %NAME% form taken by Environment.ExpandEnvironmentVariables, which leaves
        /// the token unchanged if the variable is not defined.
        /// </summary>
        private const string cstrEnvALLUSERSPROFILE = "%ALLUSERSPROFILE%";
        /// <summary>
        /// Class and method names kept as text. Renaming a method does not change these strings, so
        /// they have to be edited by hand to keep matching.
        /// </summary>
        private const string cstrClassNameOptionManager = "OptionManager";
        private const string cstrMethodNameInitialize = "Initialize";
        private const string cstrMethodNameCopyOtherSuccession = "CopyOtherSuccession";
        private const string cstrMethodNameCreateCache = "CreateCache";
        private const string cstrMethodNameApplyCache = "ApplyCache";
        private const string cstrMethodNameDeleteCache = "DeleteCache";
        private const string cstrMethodNameGetUsrWcMainWindow = "GetUsrWcMainWindow";
        private const string cstrMethodNameGetGetUsrWcVREditor = "GetUsrWcVREditor";
        private const string cstrMethodNameGetUsrWcTextCorrectionWindow = "GetUsrWcTextCorrectionWindow";
        private const string cstrMethodNameGetUsrWcTranscribeBar = "GetUsrWcTranscribeBar";
        private const string cstrMethodNameGetUsrWcPlaybackControlWindow = "GetUsrWcPlaybackControlWindow";
        private const string cstrMethodNameGetUsrWcDirectrecordingWindow = "GetUsrWcDirectrecordingWindow";
        private const string cstrMethodNameGetUsrOtherSettings = "GetUsrOtherSettings";
        private const string cstrMethodNameGetSystemInfo = "GetSystemInfo";
        private const string cstrMethodNameSetCfgIdAuthorIdentifier = "SetCfgIdAuthorIdentifier";
        private const string cstrMethodNameSetCfgIdTranscriptionistIdentifier = "SetCfgIdTranscriptionistIdentifier";
        private const string cstrMethodNameSetCfgMnLogging = "SetCfgMnLogging";
        private const string cstrMethodNameSetCfgMnSoftwareUpdate = "SetCfgMnSoftwareUpdate";
        private const string cstrMethodNameSetCfgMnFirmwareUpdate = "SetCfgMnFirmwareUpdate";
        private const string cstrMethodNameSetCfgMnDeviceDetector = "SetCfgMnDeviceDetector";
        private const string cstrMethodNameSetCfgMnPermission = "SetCfgMnPermission";
        private const string cstrMethodNameSetCfgMnWorkgroup = "SetCfgMnWorkgroup";
        private const string cstrMethodNameSetCfgMnViewableOptions = "SetCfgMnViewableOptions";
        private const string cstrMethodNameSetCfgFdFolderDesign = "SetCfgFdFolderDesign";
        private const string cstrMethodNameGetCfgFdFolder = "GetCfgFdFolder";
        private const string cstrMethodNameSetCfgFdFolder = "SetCfgFdFolder";
        private const string cstrMethodNameSetCfgWfGeneral = "SetCfgWfGeneral";
        private const string cstrMethodNameSetCfgWfDownload = "SetCfgWfDownload";
        private const string cstrMethodNameSetCfgWfImport = "SetCfgWfImport";
        private const string cstrMethodNameSetCfgWfRouting = "SetCfgWfRouting";
        private const string cstrMethodNameSetCfgWfDirectRecording = "SetCfgWfDirectRecording";
        private const string cstrMethodNameSetCfgWfHandsFreeRecording = "SetCfgWfHandsFreeRecording";
        private const string cstrMethodNameSetCfgWfFootPedal3Pedal = "SetCfgWfFootPedal3Pedal";
        private const string cstrMethodNameSetCfgWfFootPedalRS31 = "SetCfgWfFootPedalRS31";
        private const string cstrMethodNameSetCfgWfVoiceRecognition = "SetCfgWfVoiceRecognition";
        private const string cstrMethodNameSetCfgWfReceive = "SetCfgWfReceive";
        private const string cstrMethodNameSetCfgWfNotification = "SetCfgWfNotification";
        private const string cstrMethodNameSetCfgWfNotificationAuthor = "SetCfgWfNotificationAuthor";
        private const string cstrMethodNameSetCfgWfAuthorRule = "SetCfgWfAuthorRule";
        private const string cstrMethodNameSetCfgWfTransctiption = "SetCfgWfTransctiption";
        private const string cstrMethodNameSetCfgWfAutoCollection = "SetCfgWfAutoCollection";
        private const string cstrMethodNameSetCfgWfWorktype = "SetCfgWfWorktype";
        private const string cstrMethodNameSetCfgWfLogging = "SetCfgWfLogging";
        private const string cstrMethodNameSetCfgUsGeneral = "SetCfgUsGeneral";
        private const string cstrMethodNameSetCfgUsKeyboard = "SetCfgUsKeyboard";
        private const string cstrMethodNameSetCfgUsPlaybackControl = "SetCfgUsPlaybackControl";
        private const string cstrMethodNameSetCfgUsTranscribeBar = "SetCfgUsTranscribeBar";
        private const string cstrMethodNameSetCfgMfEmail = "SetCfgMfEmail";
        private const string cstrMethodNameSetCfgMfEmailProfile = "SetCfgMfEmailProfile";
        private const string cstrMethodNameSetCfgMfFTP = "SetCfgMfFTP";
        private const string cstrMethodNameSetCfgMfFTPProfile = "SetCfgMfFTPProfile";
        private const string cstrMethodNameSetCfgMfSendReceive = "SetCfgMfSendReceive";
        private const string cstrMethodNameSetCfgMfProxy = "SetCfgMfProxy";
        private const string cstrMethodNameSetCfgDvDevice = "SetCfgDvDevice";
        private const string cstrMethodNameSetCfgUdDictationModule = "SetCfgUdDictationModule";
        private const string cstrMethodNameSetCfgUdDeviceFirmware = "SetCfgUdDeviceFirmware";
        private const string cstrMethodNameSetCfgUdTranscriptionModule = "SetCfgUdTranscriptionModule";
        private const string cstrMethodNameSetCfgApplicationStatus = "SetCfgApplicationStatus";
        private const string cstrMethodNameAddCfgFdFolder = "AddCfgFdFolder";
        private const string cstrMethodNameAddCfgMfEmailProfile = "AddCfgMfEmailProfile";
        private const string cstrMethodNameAddCfgMfFTPProfile = "AddCfgMfFTPProfile";
        private const string cstrMethodNameRemoveCfgFdFolder = "RemoveCfgFdFolder";
        private const string cstrMethodNameRemoveCfgMfEmailProfile = "RemoveCfgMfEmailProfile";
        private const string cstrMethodNameRemoveCfgMfFTPProfile = "RemoveCfgMfFTPProfile";
        private const string cstrMethodNameSetUsrWcMainWindow = "SetUsrWcMainWindow";
        private const string cstrMethodNameSetUsrWcVREditor = "SetUsrWcVREditor";
        private const string cstrMethodNameSetUsrWcTextCorrectionWindow = "SetUsrWcTextCorrectionWindow";
        private const string cstrMethodNameSetUsrWcTranscribeBar = "SetUsrWcTranscribeBar";
        private const string cstrMethodNameSetUsrWcPlaybackControlWindow = "SetUsrWcPlaybackControlWindow";
        private const string cstrMethodNameSetUsrWcDirectrecordingWindow = "SetUsrWcDirectrecordingWindow";
        private const string cstrMethodNameSetUsrOtherSettings = "SetUsrOtherSettings";
        private const string cstrMethodNameSetSystemInfo = "SetSystemInfo";
        private const string cstrMethodNameTerminate = "Terminate";
        private const string cstrMethodNameAlias2Dir = "Alias2Dir";
        private const string cstrMethodNameDir2Alias = "Dir2Alias";
        private const string cstrMethodNameGetUserData = "GetUserData";
        private const string cstrMethodNameMergeUserData = "MergeUserData";
        private const string cstrMethodNameCreateProfile = "CreateProfile";
        private const string cstrMethodNameSave = "Save";
        private const string cstrMethodNameGetProfileType = "GetProfileType";
        private const string cstrMethodNameCreateOdSystemInfo = "CreateOdSystemInfo";
        private const string cstrMethodNameGetConfigurationFile = "GetConfigurationFile";
        private const string cstrMethodNameMergeStartupProfile = "MergeStartupProfile";
        private const string cstrMethodNameMergeTerminateProfile = "MergeTerminateProfile";
        private const string cstrMethodNameMergeFolder = "MergeFolder";
        private const string cstrMethodNameMergeEmail = "MergeEmail";
        private const string cstrMethodNameMergeFtp = "MergeFtp";
        private const string cstrMethodNameGetProfilePath = "GetProfilePath";
        private const string cstrMethodNameCreateFolderAliasTable = "CreateFolderAliasTable";
        private const string cstrMethodNameApplyConfigFile = "ApplyConfigFile";
        private const string cstrMethodNameApplyDefaultPreferenceFile = "ApplyDefaultPreferenceFile";
        private const string cstrMethodNameApplyPreferenceFile = "ApplyPreferenceFile";
        private const string cstrMethodNameApplyDefaultConfigFile = "ApplyDefaultConfigFile";
        private const string cstrMethodNameGetSystemManagementType = "GetSystemManagementType";
        private const string cstrMethodNameGetDefaultConfigFilePath = "GetDefaultConfigFilePath";
        private const string cstrMethodNameGetUserLocalConfigFilePath = "GetUserLocalConfigFilePath";
        private const string cstrMethodNameGetAllUserLocalConfigFilePath = "GetAllUserLocalConfigFilePath";
        private const string cstrMethodNameGetCustomConfigFilePath = "GetCustomConfigFilePath";
        private const string cstrMethodNameGetPreferenceFilePath = "GetPreferenceFilePath";
        private const string cstrMethodNameGetDefaultPreferenceFilePath = "GetDefaultPreferenceFilePath";
        private const string cstrMethodNameGetRepositoryConfigFilePath = "GetRepositoryConfigFilePath";
        private const string cstrMethodNameSelectRepositoryConfigFile = "SelectRepositoryConfigFile";
        private const string cstrMethodNameSelectUserLocalConfigFile = "SelectUserLocalConfigFile";
        private const string cstrMethodNameSelectAllUserLocalConfigFile = "SelectAllUserLocalConfigFile";
        private const string cstrMethodNameSelectDefaultConfigFile = "SelectDefaultConfigFile";
        private const string cstrMethodNameSelectCustomConfigFile = "SelectCustomConfigFile";
        private const string cstrMethodNameCheckAuthority = "CheckAuthority";
        private const string cstrMethodNameCnvStrToDtByCustomConfigApplyDate = "CnvStrToDtByCustomConfigApplyDate";
        private const string cstrMethodNameInitIdentifierData = "InitIdentifierData";
        private const string cstrMethodNameUpdateConfigFile = "UpdateConfigFile";
        private const string cstrMethodNameUpdatePrefernceFile = "UpdatePrefernceFile";
        private const string cstrMethodNameInitConfigFile = "InitConfigFile";
        private const string cstrMethodNameCheckExistence = "CheckExistence";
        private const string cstrMethodNameMoveProfileForRoaming = "MoveProfileForRoaming";
        private const string cstrMethodNameMoveFileForRoaming = "MoveFileForRoaming";
        private const string cstrMethodNameDeleteFileForRoaming = "DeleteFileForRoaming";
        private const string cstrMethodNameApplyRepositoryServiceConfigFile = "ApplyRepositoryServiceConfigFile";
        private const string cstrMethodNameIsEnableUserType = "IsEnableUserType";
        private const string cstrMethodNameMergePerUserType = "MergePerUserType";
        private const string cstrMethodNameMergeToRepositoryService = "MergeToRepositoryService";
        /// <summary>
        /// Start/end markers and error texts. All are plain strings with no format placeholders.
        /// </summary>
        private const string cstrInfoMethodStart = "Method_Start";
        private const string cstrInfoMethodEnd = "Method_End";
        private const string cstrErrorFailedCreateOdSystemInfo = "CreateOdSystemInfo failed";
        private const string cstrErrorFailedApplyConfigFile = "ApplyConfigFile failed";
        private const string cstrErrorFailedDefaultApplyPreferenceFile = "ApplyDefaultPreferenceFile failed";
        private const string cstrErrorFailedApplyPreferenceFile = "ApplyPreferenceFile failed";
        private const string cstrErrorFailedApplyDefaultConfigFile = "ApplyDefaultConfigFile failed";
        private const string cstrErrorFailedUpdateConfigFile = "UpdateDefaultConfigFile failed";
        private const string cstrErrorFailedUpdatePreferenceFile = "UpdateDefaultPreferenceFile failed";
        private const string cstrErrorNullodProfileData = "odProfileData is null";
        private const string cstrErrorNullxNode = "xNode is null";
        private const string cstrErrorNullcacheOptionManager = "cacheOptionManager_ is null";
        private const string cstrErrorNullxDocCache = "xDocCache is null";
        private const string cstrErrorFailedFileSave = "FileSave failed";
        private const string cstrErrorNullodAppliData = "odAppliData is null";
        private const string cstrErrorNullodSystemInfo = "_odSystemInfo is null";
        private const string cstrErrorFailedSetCfgIdAuthorIdentifier = "SetCfgIdAuthorIdentifier failed";
        private const string cstrErrorFailedSetCfgIdTranscriptionistIdentifier = "SetCfgIdTranscriptionistIdentifier is failed";
        private const string cstrErrorFailedSetCfgMnLogging = "SetCfgMnLogging is failed";
        private const string cstrErrorFailedSetCfgMnSoftwareUpdate = "SetCfgMnSoftwareUpdate is failed";
        private const string cstrErrorFailedSetCfgMnFirmwareUpdate = "SetCfgMnFirmwareUpdate is failed";
        private const string cstrErrorFailedSetCfgMnDeviceDetector = "SetCfgMnDeviceDetector is failed";
        private const string cstrErrorFailedSetCfgMnPermission = "SetCfgMnPermission is failed";
        private const string cstrErrorFailedSetCfgMnWorkgroup = "SetCfgMnWorkgroup is failed";
        private const string cstrErrorFailedSetCfgFdFolderDesign = "SetCfgFdFolderDesign is failed";
        private const string cstrErrorFailedGetCfgFdFolder = "GetCfgFdFolder is failed";
        private const string cstrErrorFailedSetCfgFdFolder = "SetCfgFdFolder is failed";
        private const string cstrErrorFailedSetFolderAttribute = "SetFolderAttribute is failed";
        private const string cstrErrorFailedGetFolderAttribute = "GetFolderAttribute is failed";
        private const string cstrErrorFailedGetCfgWfGeneral = "GetCfgWfGeneral is failed";
        private const string cstrErrorFailedSetCfgWfGeneral = "SetCfgWfGeneral is failed";
        private const string cstrErrorFailedSetCfgWfDownload = "SetCfgWfDownload is failed";
        private const string cstrErrorFailedSetCfgWfImport = "SetCfgWfImport is failed";
        private const string cstrErrorFailedSetCfgWfRouting = "SetCfgWfRouting is failed";
        private const string cstrErrorFailedSetCfgWfDirectRecording = "SetCfgWfDirectRecording is failed";
        private const string cstrErrorFailedSetCfgWfHandsFreeRecording = "SetCfgWfHandsFreeRecording is failed";
        private const string cstrErrorFailedSetCfgWfFootPedal3Pedal = "SetCfgWfFootPedal3Pedal is failed";
        private const string cstrErrorFailedSetCfgWfFootPedalRS31 = "SetCfgWfFootPedalRS31 is failed";
        private const string cstrErrorFailedSetCfgWfVoiceRecognition = "SetCfgWfVoiceRecognition is failed";
        private const string cstrErrorFailedSetCfgWfReceive = "SetCfgWfReceive is failed is failed";
        private const string cstrErrorFailedSetCfgWfNotification = "SetCfgWfNotification is failed";
        private const string cstrErrorFailedSetCfgWfNotificationAuthor = "SetCfgWfNotificationAuthor is failed";
        private const string cstrErrorFailedSetCfgWfAuthorRule = "SetCfgWfAuthorRule is failed";
        private const string cstrErrorFailedSetCfgWfTransctiption = "SetCfgWfTransctiption is failed";
        private const string cstrErrorFailedSetCfgWfAutoCollection = "SetCfgWfAutoCollection is failed";
        private const string cstrErrorFailedSetCfgWfWorktype = "SetCfgWfWorktype is failed";
        private const string cstrErrorFailedSetCfgWfLogging = "SetCfgWfLogging is failed";
        private const string cstrErrorFailedSetCfgUsGeneral = "SetCfgUsGeneral is failed";
        private const string cstrErrorFailedSetCfgUsKeyboard = "SetCfgUsKeyboard is failed";
        private const string cstrErrorFailedSetCfgUsPlaybackControl = "SetCfgUsPlaybackControl is failed";
        private const string cstrErrorFailedSetCfgUsTranscribeBar = "SetCfgUsTranscribeBar is failed";
        private const string cstrErrorFailedSetCfgMfEmail = "SetCfgMfEmail is failed";
        private const string cstrErrorFailedGetCfgMfEmailProfile = "GetCfgMfEmailProfile is failed";
        private const string cstrErrorFailedSetCfgMfEmailProfile = "SetCfgMfEmailProfile is failed";
        private const string cstrErrorFailedSetCfgMfFTP = "SetCfgMfFTP is failed";
        private const string cstrErrorFailedGetCfgMfFTPProfile = "GetCfgMfFTPProfile is failed";
        private const string cstrErrorFailedSetCfgMfFTPProfile = "SetCfgMfFTPProfile is failed";
        private const string cstrErrorFailedGetCfgMfSendReceive = "GetCfgMfSendReceive is failed";
        private const string cstrErrorFailedSetCfgMfSendReceive = "SetCfgMfSendReceive is failed";
        private const string cstrErrorFailedSetCfgMfProxy = "SetCfgMfProxy is failed";
        private const string cstrErrorFailedSetCfgDvDevice = "SetCfgDvDevice is failed";
        private const string cstrErrorFailedSetCfgUdDictationModule = "SetCfgUdDictationModule is failed";
        private const string cstrErrorFailedSetCfgUdDeviceFirmware = "SetCfgUdDeviceFirmware is failed";
        private const string cstrErrorFailedSetCfgUdTranscriptionModule = "SetCfgUdTranscriptionModule is failed";
        private const string cstrErrorFailedAddCfgFdFolder = "AddCfgFdFolder is failed";
        private const string cstrErrorFailedAddCfgMfEmailProfile = "AddCfgMfEmailProfile is failed";
        private const string cstrErrorFailedAddCfgMfFTPProfile = "AddCfgMfFTPProfile is failed";
        private const string cstrErrorFailedRemoveCfgFdFolder = "RemoveCfgFdFolder is failed";
        private const string cstrErrorFailedRemoveCfgMfEmailProfile = "RemoveCfgMfEmailProfile is failed";
        private const string cstrErrorFailedRemoveCfgMfFTPProfile = "RemoveCfgMfFTPProfile is failed";
        private const string cstrErrorFailedreplaceXmlNode = "replaceXmlNode is failed";
        private const string cstrErrorFailedGetRepositoryConfigFilePath = "GetRepositoryConfigFilePath is failed";
        private const string cstrErrorFailedFileLoad = "FileLoad is failed";
        /// <summary>
        /// These texts name a fallback order for loading a profile: a backup file, then a default
        /// file, then a final case where every step failed.
        /// </summary>
        private const string cstrErrorFailedFileLoadUseBackup = "BackupFile was loaded";
        private const string cstrErrorFailedFileLoadUseDefault = "DefaultFile was loaded";
        private const string cstrErrorFailedFileLoadAllFailed = "All of the sequences to load profile were failed";
        private const string cstrErrorFailedMergeTerminateProfile = "MergeTerminateProfile is failed";
        private const string cstrErrorSameFileExists = "same file exists";
        private const string cstrErrorFileNotExists = "file not exists";
        private const string cstrErrorFailedGetCfgIdAuthorIdentifier = "GetCfgIdAuthorIdentifier is failed";
        private const string cstrErrorFailedGetCfgIdTranscriptionistIdentifier = "GetCfgIdTranscriptionistIdentifier is failed";
        private const string cstrErrorFailedsetXmlNode = "setXmlNode is failed";
        private const string cstrErrorFailedGetConfigurationFile = "GetConfigurationFile is failed";
        private const string cstrErrorFailedInitialize = "Initialize is failed";
        private const string cstrErrorFailedGetProfilePath = "GetProfilePath is failed";
        private const string cstrErrorFailedMergeStartupProfile = "MergeStartupProfile is failed";
        private const string cstrErrorFailedSelectNodes = "SelectNodes is failed";
        private const string cstrErrorDirectoryNotExists = "directory not exists";
        private const string cstrErrorFailedSetSystemInfo = "SetSystemInfo is failed";
        private const string cstrErrorFailedSelectSingleNode = "SelectSingleNode is failed";
        private const string cstrErrorFailedSelectDefaultConfigFile = "SelectDefaultConfigFile is failed";
        private const string cstrErrorInvalidemSystemManagementType = "emSystemManagementType is invalid value";
        private const string cstrErrorInvalidstrNewRepositoryPath = "strNewRepositoryPath is invalid value";
        private const string cstrErrorFileNotExsistsConfigurationFile = "ConfigurationFile not exists";
        private const string cstrErrorFaildMergeStartupProfile = "MergeStartupProfile is failed";
        private const string cstrErrorNotFoundRegistry = "Registry is not found";
        private const string cstrErrorFailedCheckAuthority = "CheckAuthority is failed";
        private const string cstrErrorCreateFolderAliasTable = "CreateFolderAliasTable is failed";
        private const string cstrErrorInitIdentifierData = "InitIdentifierData is failed";
        private const string cstrErrorFileIO = "FileIO error";
        private const string cstrErrorNotAccess = "Not Access";
        private const string cstrNotSupportedForTM = "Not Supported for TM";
        /// <summary>
        /// These texts share the "exception:" prefix, which sets them apart from the plain error
        /// texts above. Each then names an exception type or an operation.
        /// </summary>
        private const string cstrFatalSetSystemInfo = "exception:SetSystemInfo";
        private const string cstrFatalCreateFolderAliasTable = "exception:CreateFolderAliasTable";
        private const string cstrFatalUnauthorizedAccess = "exception:UnauthorizedAccessException";
        private const string cstrFatalArgumentNull = "exception:ArgumentNullException";
        private const string cstrFatalArgument = "exception:ArgumentException";
        private const string cstrFatalPathTooLong = "exception:PathTooLongException";
        private const string cstrFatalDirectoryNotFound = "exception:DirectoryNotFoundException";
        private const string cstrFatalFileNotFound = "exception:FileNotFoundException";
        private const string cstrFatalIO = "exception:IOException";
        private const string cstrFatalNotSupported = "exception:NotSupportedException";
        private const string cstrFatalCreateOdSystemInfo = "exception:CreateOdSystemInfo";
        private const string cstrFatalFileCopy = "exception:File.Copy";
        private const string cstrFatalRegistry = "exception:Registry";
        private const string cstrFatalCfgAccess = "exception:CfgAccess";
        private const string cstrFatalPreferenceAccess = "exception:PreferenceAccess";
        private const string cstrFatalRole = "exception:seculity";
        private const string cstrFatalDate = "exception:convert to date";
        private const uint cMaxOfRetryCount = 45;
        /// <summary>
        /// Kept as a raw uint mask, so it has to be cast to FileSystemRights before it can be given
        /// where that enum is expected.
        /// </summary>
        private const uint cuintFileSystemRight = 0x1101BF;
        /// <summary>
        /// Already typed as FileSystemRights, unlike the mask above, so it combines with other
        /// FileSystemRights flags through | with no further cast.
        /// </summary>
        private const FileSystemRights cGenericAll = ((FileSystemRights) 0x10000000);
        /// <summary>
        /// Setter only: outside code can assign the key but cannot read it back; inside the class
        /// it is read through _strSCPRepositoryKey. Null or empty values are stored as given.
        /// </summary>
        public string strSCPRepositoryKey
        {
            set
            {
                this._strSCPRepositoryKey = value;
            }
        }

        /// <summary>
        /// Read-only view of _strSCPProfileTempPath; the property never assigns or computes the
        /// path.
        /// </summary>
        public string strSCPProfileTempPath
        {
            get
            {
                return this._strSCPProfileTempPath;
            }
        }

        /// <summary>
        /// Custom accessors that update the backing delegate without taking a lock.
        /// </summary>
        public event DataChangeEventHandler evtDataChangeEvent
        {
            add
            {
                // Takes a snapshot of the field and builds the combined delegate from it.
                // CompareExchange stores handler3 only if the field still equals handler2, and
                // returns whatever it found there. If another thread changed the field in between,
                // that returned value differs from handler2, and the loop retries on it, so a
                // concurrent subscription is not lost. Combining onto a null field yields value
                // itself.
                DataChangeEventHandler handler2;
                DataChangeEventHandler evtDataChangeEvent = this.dataChangeEvent_;
                do
                {
                    handler2 = evtDataChangeEvent;
                    DataChangeEventHandler handler3 = (DataChangeEventHandler) Delegate.Combine(handler2, value);
                    evtDataChangeEvent = Interlocked.CompareExchange<DataChangeEventHandler>(ref this.dataChangeEvent_, handler3, handler2);
                }
                while (evtDataChangeEvent != handler2);
            }
            remove
            {
                // Same retry loop, built with Delegate.Remove. Removing a handler that is not
                // attached leaves the list as it was. Removing the last one leaves the field null,
                // so code raising the event must copy and null-check the field first.
                DataChangeEventHandler handler2;
                DataChangeEventHandler evtDataChangeEvent = this.dataChangeEvent_;
                do
                {
                    handler2 = evtDataChangeEvent;
                    DataChangeEventHandler handler3 = (DataChangeEventHandler) Delegate.Remove(handler2, value);
                    evtDataChangeEvent = Interlocked.CompareExchange<DataChangeEventHandler>(ref this.dataChangeEvent_, handler3, handler2);
                }
                while (evtDataChangeEvent != handler2);
            }
        }

        public CacheOptionManager cacheOptionManager
        {
            get
            {
                return this.cacheOptionManager_;
            }
        }

        public string strProfileName
        {
            get
            {
                return this.strProfileName_;
            }
            set
            {
                // Saves the earlier name only once. That needs no old name saved yet, a non-empty
                // current name, and a new value that differs ignoring case. E.g. current "Alpha"
                // set to "beta" saves "Alpha"; a later "Gamma" keeps "Alpha" saved; "ALPHA" over
                // "Alpha" saves nothing. Setting null or empty over a non-empty name also saves
                // it, since Compare against null is non-zero.
                if (string.IsNullOrEmpty(this.strOldProfileName_) && (!string.IsNullOrEmpty(this.strProfileName_) && (string.Compare(this.strProfileName_, value, true) != 0)))
                {
                    this.strOldProfileName_ = this.strProfileName_;
                }
                // Assigned in every case, including a value equal to the current one or null.
                this.strProfileName_ = value;
            }
        }

        /// <summary>
        /// Private read access to the name the setter saved: the first name that was replaced by a
        /// case-insensitively different value.
        /// </summary>
        private string strOldProfileName
        {
            get
            {
                return this.strOldProfileName_;
            }
        }

        public string strUserFileName
        {
            get
            {
                return this._strUserFileName;
            }
        }

        /// <summary>
        /// Plain read-only views down to the end of the class; none of these getters checks or
        /// computes anything.
        /// </summary>
        public OdProfileData OdProfileData
        {
            get
            {
                return this.odProfileData;
            }
        }

        public OdDefaultData OdDefaultData
        {
            get
            {
                return this.odDefaultData;
            }
        }

        public UserManagementCategory emUserManagementCategory
        {
            get
            {
                return this._emUserManagementCategory;
            }
        }

        public UseConfigFile emUseConfigFile
        {
            get
            {
                return this._emUseConfigFile;
            }
        }

        public bool RepositorySuccess
        {
            get
            {
                return this.repositorySuccess;
            }
        }

        /// <summary>
        /// Backed by the field repositoryPathChangeSccess, spelled as it stands, so search for that
        /// name when tracing where it is set.
        /// </summary>
        public bool RepositoryPathChangeSuccess
        {
            get
            {
                return this.repositoryPathChangeSccess;
            }
        }

        public bool RepositoryWriteEnabled
        {
            get
            {
                return this.repositoryWriteEnabled;
            }
        }

        public bool FolderExist
        {
            get
            {
                return this.folderExist;
            }
        }

        public bool WriteOpenFileSuccess
        {
            get
            {
                return this.writeOpenFileSuccess;
            }
        }
    }
}
