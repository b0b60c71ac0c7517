namespace SOLLATRA.GUIResourceLib.Properties {
    internal partial class Resources {
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_Requeue_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_Requeue_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_Settings_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_Settings_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_Settings_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_Settings_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_StartQueue_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_StartQueue_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_StartQueue_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_StartQueue_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_StopQueue_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_StopQueue_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_StopQueue_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_StopQueue_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_Template_16 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_Template_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_Template_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_Template_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_Template_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_Template_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_TextCorrection_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TextCorrection_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_TextCorrection_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TextCorrection_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_VolumeDownButton_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_VolumeDownButton_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_VolumeDownButton_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_VolumeDownButton_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_VolumeUpButton_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_VolumeUpButton_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_VolumeUpButton_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_VolumeUpButton_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_VRModes_16 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_VRModes_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_VRModes_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_VRModes_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_VR_VRModes_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_VRModes_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_WorkflowSettings_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_WorkflowSettings_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_WorktypeList_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_WorktypeList_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Icon_Worning_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Worning_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Import {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Import", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Keyboad {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Keyboad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Load {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Load", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Notification {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Notification", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_NotificationAuthor_16 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_NotificationAuthor_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_NotificationAuthor_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_NotificationAuthor_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_NotificationAuthor_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_NotificationAuthor_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_PCLink {
            get {
                object obj = ResourceManager.GetObject("DM_TM_PCLink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_PedalCustomization {
            get {
                object obj = ResourceManager.GetObject("DM_TM_PedalCustomization", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_PlaybackControl {
            get {
                object obj = ResourceManager.GetObject("DM_TM_PlaybackControl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Recording {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Recording", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Reset {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Reset", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Security {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Security", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_StandAlone {
            get {
                object obj = ResourceManager.GetObject("DM_TM_StandAlone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_System {
            get {
                object obj = ResourceManager.GetObject("DM_TM_System", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_TB_DownloadSelectedFile {
            get {
                object obj = ResourceManager.GetObject("DM_TM_TB_DownloadSelectedFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_TranscribeBar {
            get {
                object obj = ResourceManager.GetObject("DM_TM_TranscribeBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Transcription {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Transcription", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_Upload {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Upload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_UserSettings {
            get {
                object obj = ResourceManager.GetObject("DM_TM_UserSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_VoiceRecognition {
            get {
                object obj = ResourceManager.GetObject("DM_TM_VoiceRecognition", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_WorkflowSettings {
            get {
                object obj = ResourceManager.GetObject("DM_TM_WorkflowSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DM_TM_WorktypeList {
            get {
                object obj = ResourceManager.GetObject("DM_TM_WorktypeList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DMY {
            get {
                return ResourceManager.GetString("DMY", resourceCulture);
            }
        }
        
        internal static string DO_NOT_DISPLAY {
            get {
                return ResourceManager.GetString("DO_NOT_DISPLAY", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon doc {
            get {
                object obj = ResourceManager.GetObject("doc", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string DOCUMENT {
            get {
                return ResourceManager.GetString("DOCUMENT", resourceCulture);
            }
        }
        
        internal static string DOCUMENT_LIST {
            get {
                return ResourceManager.GetString("DOCUMENT_LIST", resourceCulture);
            }
        }
        
        internal static string DOCUMENT_LIST_VIEW {
            get {
                return ResourceManager.GetString("DOCUMENT_LIST_VIEW", resourceCulture);
            }
        }
        
        internal static string DOCUMENT_PREVIEW {
            get {
                return ResourceManager.GetString("DOCUMENT_PREVIEW", resourceCulture);
            }
        }
        
        internal static string DOCUMENT_TRAY {
            get {
                return ResourceManager.GetString("DOCUMENT_TRAY", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon DocumentTray {
            get {
                object obj = ResourceManager.GetObject("DocumentTray", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string DONT_FORGET {
            get {
                return ResourceManager.GetString("DONT_FORGET", resourceCulture);
            }
        }
        
        internal static string DOWNLOAD {
            get {
                return ResourceManager.GetString("DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string DOWNLOAD_ALL {
            get {
                return ResourceManager.GetString("DOWNLOAD_ALL", resourceCulture);
            }
        }
        
        internal static string DOWNLOAD_ALL_DICTATION {
            get {
                return ResourceManager.GetString("DOWNLOAD_ALL_DICTATION", resourceCulture);
            }
        }
        
        internal static string DOWNLOAD_ALL_DICTATIONS {
            get {
                return ResourceManager.GetString("DOWNLOAD_ALL_DICTATIONS", resourceCulture);
            }
        }
        
        internal static string DOWNLOAD_FOLDER {
            get {
                return ResourceManager.GetString("DOWNLOAD_FOLDER", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Download_Selected_Files {
            get {
                object obj = ResourceManager.GetObject("Download_Selected_Files", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon DownLoad1 {
            get {
                object obj = ResourceManager.GetObject("DownLoad1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon DR_1000 {
            get {
                object obj = ResourceManager.GetObject("DR_1000", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon DR_1200 {
            get {
                object obj = ResourceManager.GetObject("DR_1200", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon DR_2000 {
            get {
                object obj = ResourceManager.GetObject("DR_2000", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon DR_2100 {
            get {
                object obj = ResourceManager.GetObject("DR_2100", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon DR_2200_2300 {
            get {
                object obj = ResourceManager.GetObject("DR_2200_2300", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR1000 {
            get {
                object obj = ResourceManager.GetObject("DR1000", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR1000Btn {
            get {
                object obj = ResourceManager.GetObject("DR1000Btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR1000BtnMask {
            get {
                object obj = ResourceManager.GetObject("DR1000BtnMask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR1000BtnPress {
            get {
                object obj = ResourceManager.GetObject("DR1000BtnPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR1200 {
            get {
                object obj = ResourceManager.GetObject("DR1200", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR1200Btn {
            get {
                object obj = ResourceManager.GetObject("DR1200Btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR1200BtnMask {
            get {
                object obj = ResourceManager.GetObject("DR1200BtnMask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR1200BtnPress {
            get {
                object obj = ResourceManager.GetObject("DR1200BtnPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2000 {
            get {
                object obj = ResourceManager.GetObject("DR2000", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2000Btn {
            get {
                object obj = ResourceManager.GetObject("DR2000Btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2000BtnMask {
            get {
                object obj = ResourceManager.GetObject("DR2000BtnMask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2000BtnPress {
            get {
                object obj = ResourceManager.GetObject("DR2000BtnPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2100 {
            get {
                object obj = ResourceManager.GetObject("DR2100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2100Btn {
            get {
                object obj = ResourceManager.GetObject("DR2100Btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2100BtnMask {
            get {
                object obj = ResourceManager.GetObject("DR2100BtnMask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2100BtnPress {
            get {
                object obj = ResourceManager.GetObject("DR2100BtnPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2200 {
            get {
                object obj = ResourceManager.GetObject("DR2200", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2200Btn {
            get {
                object obj = ResourceManager.GetObject("DR2200Btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2200BtnMask {
            get {
                object obj = ResourceManager.GetObject("DR2200BtnMask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2200BtnPress {
            get {
                object obj = ResourceManager.GetObject("DR2200BtnPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2300 {
            get {
                object obj = ResourceManager.GetObject("DR2300", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2300Btn {
            get {
                object obj = ResourceManager.GetObject("DR2300Btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2300BtnMask {
            get {
                object obj = ResourceManager.GetObject("DR2300BtnMask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DR2300BtnPress {
            get {
                object obj = ResourceManager.GetObject("DR2300BtnPress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DS_5000 {
            get {
                return ResourceManager.GetString("DS_5000", resourceCulture);
            }
        }
        
        internal static string DS2 {
            get {
                return ResourceManager.GetString("DS2", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon DS4000 {
            get {
                object obj = ResourceManager.GetObject("DS4000", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon DS5000 {
            get {
                object obj = ResourceManager.GetObject("DS5000", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon dss {
            get {
                object obj = ResourceManager.GetObject("dss", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string DSS_LICENSE {
            get {
                return ResourceManager.GetString("DSS_LICENSE", resourceCulture);
            }
        }
        
        internal static string DSS1 {
            get {
                return ResourceManager.GetString("DSS1", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon dsx_reco {
            get {
                object obj = ResourceManager.GetObject("dsx_reco", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon E_mail {
            get {
                object obj = ResourceManager.GetObject("E_mail", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string EDIT_COMMENT {
            get {
                return ResourceManager.GetString("EDIT_COMMENT", resourceCulture);
            }
        }
        
        internal static string EDIT_ITEM {
            get {
                return ResourceManager.GetString("EDIT_ITEM", resourceCulture);
            }
        }
        
        internal static string EDIT_JOB_DATA {
            get {
                return ResourceManager.GetString("EDIT_JOB_DATA", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap EditDictation {
            get {
                object obj = ResourceManager.GetObject("EditDictation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditJobData {
            get {
                object obj = ResourceManager.GetObject("EditJobData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditSelection_type4 {
            get {
                object obj = ResourceManager.GetObject("EditSelection_type4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EMAIL {
            get {
                return ResourceManager.GetString("EMAIL", resourceCulture);
            }
        }
        
        internal static string EMAIL_ATTACHMENT {
            get {
                return ResourceManager.GetString("EMAIL_ATTACHMENT", resourceCulture);
            }
        }
        
        internal static string EMAIL_ATTACHMENT_CHECK {
            get {
                return ResourceManager.GetString("EMAIL_ATTACHMENT_CHECK", resourceCulture);
            }
        }
        
        internal static string EMAIL_ATTACHMENT_DETATIL1 {
            get {
                return ResourceManager.GetString("EMAIL_ATTACHMENT_DETATIL1", resourceCulture);
            }
        }
        
        internal static string EMAIL_ATTACHMENT_DETATIL2 {
            get {
                return ResourceManager.GetString("EMAIL_ATTACHMENT_DETATIL2", resourceCulture);
            }
        }
        
        internal static string EMAIL_AUTO_PROFILE {
            get {
                return ResourceManager.GetString("EMAIL_AUTO_PROFILE", resourceCulture);
            }
        }
        
        internal static string EMAIL_AUTO_PROFILE_CHECK {
            get {
                return ResourceManager.GetString("EMAIL_AUTO_PROFILE_CHECK", resourceCulture);
            }
        }
        
        internal static string EMAIL_AUTO_PROFILE_CHECK_LABEL {
            get {
                return ResourceManager.GetString("EMAIL_AUTO_PROFILE_CHECK_LABEL", resourceCulture);
            }
        }
        
        internal static string EMAIL_AUTO_PROFILE_DETATIL1 {
            get {
                return ResourceManager.GetString("EMAIL_AUTO_PROFILE_DETATIL1", resourceCulture);
            }
        }
        
        internal static string EMAIL_AUTO_PROFILE_DETATIL2 {
            get {
                return ResourceManager.GetString("EMAIL_AUTO_PROFILE_DETATIL2", resourceCulture);
            }
        }
        
        internal static string EMAIL_DEFAULT_PROFILE {
            get {
                return ResourceManager.GetString("EMAIL_DEFAULT_PROFILE", resourceCulture);
            }
        }
        
        internal static string EMAIL_EMAIL_DICTATION {
            get {
                return ResourceManager.GetString("EMAIL_EMAIL_DICTATION", resourceCulture);
            }
        }
        
        internal static string EMAIL_GROUP_AUTO_PROFILE {
            get {
                return ResourceManager.GetString("EMAIL_GROUP_AUTO_PROFILE", resourceCulture);
            }
        }
        
        internal static string EMAIL_KBYTE {
            get {
                return ResourceManager.GetString("EMAIL_KBYTE", resourceCulture);
            }
        }
        
        internal static string EMAIL_LIMITATION_SIZE {
            get {
                return ResourceManager.GetString("EMAIL_LIMITATION_SIZE", resourceCulture);
            }
        }
        
        internal static string EMAIL_NETWORK_DRIVE {
            get {
                return ResourceManager.GetString("EMAIL_NETWORK_DRIVE", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_DIALOGNAME {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_DIALOGNAME", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_IMAP {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_IMAP", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_IMAP_EXPLAIN {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_IMAP_EXPLAIN", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_INTERNET {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_INTERNET", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_INTERNET_EXPLAIN {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_INTERNET_EXPLAIN", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_INTERNET2 {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_INTERNET2", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_MAPI {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_MAPI", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_MAPI_EXPLAIN {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_MAPI_EXPLAIN", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_NOTES_EXPLAIN {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_NOTES_EXPLAIN", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_NOVELL {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_NOVELL", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_NOVELL_EXPLAIN {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_NOVELL_EXPLAIN", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_OUTLOOK {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_OUTLOOK", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_OUTLOOK_EXPLAIN {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_OUTLOOK_EXPLAIN", resourceCulture);
            }
        }
        
        internal static string EMAIL_SETTINGS_SUBJECT {
            get {
                return ResourceManager.GetString("EMAIL_SETTINGS_SUBJECT", resourceCulture);
            }
        }
        
        internal static string EMPTY_TRASH_BOX {
            get {
                return ResourceManager.GetString("EMPTY_TRASH_BOX", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon enable {
            get {
                object obj = ResourceManager.GetObject("enable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string ENABLE_BEEP_SOUND {
            get {
                return ResourceManager.GetString("ENABLE_BEEP_SOUND", resourceCulture);
            }
        }
        
        internal static string ENABLE_BUTTON_CLICK_SUPPRESSION {
            get {
                return ResourceManager.GetString("ENABLE_BUTTON_CLICK_SUPPRESSION", resourceCulture);
            }
        }
        
        internal static string ENABLE_NOTIFICATION {
            get {
                return ResourceManager.GetString("ENABLE_NOTIFICATION", resourceCulture);
            }
        }
        
        internal static string ENABLE_TO_MAKE {
            get {
                return ResourceManager.GetString("ENABLE_TO_MAKE", resourceCulture);
            }
        }
        
        internal static string ENABLE_TO_MAKE_A_RULE {
            get {
                return ResourceManager.GetString("ENABLE_TO_MAKE_A_RULE", resourceCulture);
            }
        }
        
        internal static string ENABLE_TO_SET_SO {
            get {
                return ResourceManager.GetString("ENABLE_TO_SET_SO", resourceCulture);
            }
        }
        
        internal static string ENABLED {
            get {
                return ResourceManager.GetString("ENABLED", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Encrypt {
            get {
                object obj = ResourceManager.GetObject("Encrypt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ENCRYPT_CONFIRM {
            get {
                return ResourceManager.GetString("ENCRYPT_CONFIRM", resourceCulture);
            }
        }
        
        internal static string ENCRYPT_DATAIL {
            get {
                return ResourceManager.GetString("ENCRYPT_DATAIL", resourceCulture);
            }
        }
        
        internal static string ENCRYPT_DEFAULT {
            get {
                return ResourceManager.GetString("ENCRYPT_DEFAULT", resourceCulture);
            }
        }
        
        internal static string ENCRYPT_PASSWORD {
            get {
                return ResourceManager.GetString("ENCRYPT_PASSWORD", resourceCulture);
            }
        }
        
        internal static string ENCRYPT_SUBJECT {
            get {
                return ResourceManager.GetString("ENCRYPT_SUBJECT", resourceCulture);
            }
        }
        
        internal static string ENCRYPT_WORNING_FIRST {
            get {
                return ResourceManager.GetString("ENCRYPT_WORNING_FIRST", resourceCulture);
            }
        }
        
        internal static string ENCRYPT_WORNING_SECOND {
            get {
                return ResourceManager.GetString("ENCRYPT_WORNING_SECOND", resourceCulture);
            }
        }
        
        internal static string ENCRYPTED {
            get {
                return ResourceManager.GetString("ENCRYPTED", resourceCulture);
            }
        }
        
        internal static string ENCRYPTION {
            get {
                return ResourceManager.GetString("ENCRYPTION", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap End {
            get {
                object obj = ResourceManager.GetObject("End", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
