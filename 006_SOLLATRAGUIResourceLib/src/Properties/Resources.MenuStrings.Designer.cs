namespace SOLLATRA.GUIResourceLib.Properties {
    internal partial class Resources {
        internal static string MENU_DOWNLOAD_FOLDER_A {
            get {
                return ResourceManager.GetString("MENU_DOWNLOAD_FOLDER_A", resourceCulture);
            }
        }
        internal static string MENU_DOWNLOAD_FOLDER_B {
            get {
                return ResourceManager.GetString("MENU_DOWNLOAD_FOLDER_B", resourceCulture);
            }
        }
        internal static string MENU_DOWNLOAD_FOLDER_C {
            get {
                return ResourceManager.GetString("MENU_DOWNLOAD_FOLDER_C", resourceCulture);
            }
        }
        internal static string MENU_DOWNLOAD_FOLDER_D {
            get {
                return ResourceManager.GetString("MENU_DOWNLOAD_FOLDER_D", resourceCulture);
            }
        }
        internal static string MENU_DOWNLOAD_FOLDER_E {
            get {
                return ResourceManager.GetString("MENU_DOWNLOAD_FOLDER_E", resourceCulture);
            }
        }
        internal static string MENU_DOWNLOAD_FOLDER_F {
            get {
                return ResourceManager.GetString("MENU_DOWNLOAD_FOLDER_F", resourceCulture);
            }
        }
        internal static string MENU_DOWNLOAD_FOLDER_G {
            get {
                return ResourceManager.GetString("MENU_DOWNLOAD_FOLDER_G", resourceCulture);
            }
        }
        internal static string MENU_DOWNLOAD_SELECTED_FILES {
            get {
                return ResourceManager.GetString("MENU_DOWNLOAD_SELECTED_FILES", resourceCulture);
            }
        }
        internal static string MENU_EDIT {
            get {
                return ResourceManager.GetString("MENU_EDIT", resourceCulture);
            }
        }
        internal static string MENU_EMAIL_FTP {
            get {
                return ResourceManager.GetString("MENU_EMAIL_FTP", resourceCulture);
            }
        }
        internal static string MENU_EMBEDDED {
            get {
                return ResourceManager.GetString("MENU_EMBEDDED", resourceCulture);
            }
        }
        internal static string MENU_ENCRYPT {
            get {
                return ResourceManager.GetString("MENU_ENCRYPT", resourceCulture);
            }
        }
        internal static string MENU_EXIT {
            get {
                return ResourceManager.GetString("MENU_EXIT", resourceCulture);
            }
        }
        internal static string MENU_EXPORT_DICTATION {
            get {
                return ResourceManager.GetString("MENU_EXPORT_DICTATION", resourceCulture);
            }
        }
        internal static string MENU_FAST_FORWARD {
            get {
                return ResourceManager.GetString("MENU_FAST_FORWARD", resourceCulture);
            }
        }
        internal static string MENU_FILE {
            get {
                return ResourceManager.GetString("MENU_FILE", resourceCulture);
            }
        }
        internal static string MENU_FILTER_ON_OFF {
            get {
                return ResourceManager.GetString("MENU_FILTER_ON_OFF", resourceCulture);
            }
        }
        internal static string MENU_FOLDER_NAVIGATION {
            get {
                return ResourceManager.GetString("MENU_FOLDER_NAVIGATION", resourceCulture);
            }
        }
        internal static string MENU_FOLDER_SETTINGS {
            get {
                return ResourceManager.GetString("MENU_FOLDER_SETTINGS", resourceCulture);
            }
        }
        internal static string MENU_FOOT_SWITCH_SETTINGS {
            get {
                return ResourceManager.GetString("MENU_FOOT_SWITCH_SETTINGS", resourceCulture);
            }
        }
        internal static string MENU_GRIDLINES {
            get {
                return ResourceManager.GetString("MENU_GRIDLINES", resourceCulture);
            }
        }
        internal static string MENU_HELP {
            get {
                return ResourceManager.GetString("MENU_HELP", resourceCulture);
            }
        }
        internal static string MENU_HOTKEYS_ON_OFF {
            get {
                return ResourceManager.GetString("MENU_HOTKEYS_ON_OFF", resourceCulture);
            }
        }
        internal static string MENU_IMPORT_DICTATION {
            get {
                return ResourceManager.GetString("MENU_IMPORT_DICTATION", resourceCulture);
            }
        }
        internal static string MENU_INFORMATION_WINDOW {
            get {
                return ResourceManager.GetString("MENU_INFORMATION_WINDOW", resourceCulture);
            }
        }
        internal static string MENU_INLINE_EDIT {
            get {
                return ResourceManager.GetString("MENU_INLINE_EDIT", resourceCulture);
            }
        }
        internal static string MENU_INSERT_INDEX_MARK {
            get {
                return ResourceManager.GetString("MENU_INSERT_INDEX_MARK", resourceCulture);
            }
        }
        internal static string MENU_INTRO_SCAN {
            get {
                return ResourceManager.GetString("MENU_INTRO_SCAN", resourceCulture);
            }
        }
        internal static string MENU_JOIN {
            get {
                return ResourceManager.GetString("MENU_JOIN", resourceCulture);
            }
        }
        internal static string MENU_KEYBOARD_SETTINGS {
            get {
                return ResourceManager.GetString("MENU_KEYBOARD_SETTINGS", resourceCulture);
            }
        }
        internal static string MENU_LEFT {
            get {
                return ResourceManager.GetString("MENU_LEFT", resourceCulture);
            }
        }
        internal static string MENU_LINKED {
            get {
                return ResourceManager.GetString("MENU_LINKED", resourceCulture);
            }
        }
        internal static string MENU_MONORAL {
            get {
                return ResourceManager.GetString("MENU_MONORAL", resourceCulture);
            }
        }
        internal static string MENU_MOVE_TO_FOLDER {
            get {
                return ResourceManager.GetString("MENU_MOVE_TO_FOLDER", resourceCulture);
            }
        }
        internal static string MENU_NEW_FOLDER {
            get {
                return ResourceManager.GetString("MENU_NEW_FOLDER", resourceCulture);
            }
        }
        internal static string MENU_NEXT_INDEX_MARK {
            get {
                return ResourceManager.GetString("MENU_NEXT_INDEX_MARK", resourceCulture);
            }
        }
        internal static string MENU_NEXT_VERBAL_COMMENT {
            get {
                return ResourceManager.GetString("MENU_NEXT_VERBAL_COMMENT", resourceCulture);
            }
        }
        internal static string MENU_NOISE_CANCELLATION {
            get {
                return ResourceManager.GetString("MENU_NOISE_CANCELLATION", resourceCulture);
            }
        }
        internal static string MENU_OLE_SETTINGS {
            get {
                return ResourceManager.GetString("MENU_OLE_SETTINGS", resourceCulture);
            }
        }
        internal static string MENU_MINOZA_DEVICE_SPEAKER {
            get {
                return ResourceManager.GetString("MENU_MINOZA_DEVICE_SPEAKER", resourceCulture);
            }
        }
        internal static string MENU_OPEN_DOCUMENT {
            get {
                return ResourceManager.GetString("MENU_OPEN_DOCUMENT", resourceCulture);
            }
        }
        internal static string MENU_OPTIONS {
            get {
                return ResourceManager.GetString("MENU_OPTIONS", resourceCulture);
            }
        }
        internal static string MENU_PASTE {
            get {
                return ResourceManager.GetString("MENU_PASTE", resourceCulture);
            }
        }
        internal static string MENU_PC_SPEAKER {
            get {
                return ResourceManager.GetString("MENU_PC_SPEAKER", resourceCulture);
            }
        }
        internal static string MENU_PLAY {
            get {
                return ResourceManager.GetString("MENU_PLAY", resourceCulture);
            }
        }
        internal static string MENU_PLAY_STOP {
            get {
                return ResourceManager.GetString("MENU_PLAY_STOP", resourceCulture);
            }
        }
        internal static string MENU_PLAYBACK_CONTROL_BAR {
            get {
                return ResourceManager.GetString("MENU_PLAYBACK_CONTROL_BAR", resourceCulture);
            }
        }
        internal static string MENU_PREVIOUS_INDEX_MARK {
            get {
                return ResourceManager.GetString("MENU_PREVIOUS_INDEX_MARK", resourceCulture);
            }
        }
        internal static string MENU_PREVIOUS_VERBAL_COMMENT {
            get {
                return ResourceManager.GetString("MENU_PREVIOUS_VERBAL_COMMENT", resourceCulture);
            }
        }
        internal static string MENU_PROPERTY_WINDOW {
            get {
                return ResourceManager.GetString("MENU_PROPERTY_WINDOW", resourceCulture);
            }
        }
        internal static string MENU_RECEIVE {
            get {
                return ResourceManager.GetString("MENU_RECEIVE", resourceCulture);
            }
        }
        internal static string MENU_REFRESH {
            get {
                return ResourceManager.GetString("MENU_REFRESH", resourceCulture);
            }
        }
        internal static string MENU_REMOVE_ASSOCIATION_WITH_DOCUMENT {
            get {
                return ResourceManager.GetString("MENU_REMOVE_ASSOCIATION_WITH_DOCUMENT", resourceCulture);
            }
        }
        internal static string MENU_REMOVE_FOLDER {
            get {
                return ResourceManager.GetString("MENU_REMOVE_FOLDER", resourceCulture);
            }
        }
        internal static string MENU_RENAME_FOLDER {
            get {
                return ResourceManager.GetString("MENU_RENAME_FOLDER", resourceCulture);
            }
        }
        internal static string MENU_REWIND {
            get {
                return ResourceManager.GetString("MENU_REWIND", resourceCulture);
            }
        }
        internal static string MENU_RIGHT {
            get {
                return ResourceManager.GetString("MENU_RIGHT", resourceCulture);
            }
        }
        internal static string MENU_SELECT_ALL {
            get {
                return ResourceManager.GetString("MENU_SELECT_ALL", resourceCulture);
            }
        }
        internal static string MENU_SELECT_SPEAKER {
            get {
                return ResourceManager.GetString("MENU_SELECT_SPEAKER", resourceCulture);
            }
        }
        internal static string MENU_SEND {
            get {
                return ResourceManager.GetString("MENU_SEND", resourceCulture);
            }
        }
        internal static string MENU_SEND_AND_RECEIVE {
            get {
                return ResourceManager.GetString("MENU_SEND_AND_RECEIVE", resourceCulture);
            }
        }
        internal static string MENU_SORT_BY {
            get {
                return ResourceManager.GetString("MENU_SORT_BY", resourceCulture);
            }
        }
        internal static string MENU_SPEED {
            get {
                return ResourceManager.GetString("MENU_SPEED", resourceCulture);
            }
        }
        internal static string MENU_SPLIT {
            get {
                return ResourceManager.GetString("MENU_SPLIT", resourceCulture);
            }
        }
        internal static string MENU_STANDARD {
            get {
                return ResourceManager.GetString("MENU_STANDARD", resourceCulture);
            }
        }
        internal static string MENU_START_TRANSCRIPTION {
            get {
                return ResourceManager.GetString("MENU_START_TRANSCRIPTION", resourceCulture);
            }
        }
        internal static string MENU_START_VOICE_RECOGNITION {
            get {
                return ResourceManager.GetString("MENU_START_VOICE_RECOGNITION", resourceCulture);
            }
        }
        internal static string MENU_STATUS_BAR {
            get {
                return ResourceManager.GetString("MENU_STATUS_BAR", resourceCulture);
            }
        }
        internal static string MENU_STEREO {
            get {
                return ResourceManager.GetString("MENU_STEREO", resourceCulture);
            }
        }
        internal static string MENU_SUBMIT_FOR_EMAIL {
            get {
                return ResourceManager.GetString("MENU_SUBMIT_FOR_EMAIL", resourceCulture);
            }
        }
        internal static string MENU_SUBMIT_FOR_FTP {
            get {
                return ResourceManager.GetString("MENU_SUBMIT_FOR_FTP", resourceCulture);
            }
        }
        internal static string MENU_TONE {
            get {
                return ResourceManager.GetString("MENU_TONE", resourceCulture);
            }
        }
        internal static string MENU_TOOL_BAR {
            get {
                return ResourceManager.GetString("MENU_TOOL_BAR", resourceCulture);
            }
        }
        internal static string MENU_TOOLS {
            get {
                return ResourceManager.GetString("MENU_TOOLS", resourceCulture);
            }
        }
        internal static string MENU_TRANSCRIPTION_MODULE {
            get {
                return ResourceManager.GetString("MENU_TRANSCRIPTION_MODULE", resourceCulture);
            }
        }
        internal static string MENU_UP {
            get {
                return ResourceManager.GetString("MENU_UP", resourceCulture);
            }
        }
        internal static string MENU_UPLOAD_SELECTED_FILES {
            get {
                return ResourceManager.GetString("MENU_UPLOAD_SELECTED_FILES", resourceCulture);
            }
        }
        internal static string MENU_VIEW {
            get {
                return ResourceManager.GetString("MENU_VIEW", resourceCulture);
            }
        }
        internal static string MENU_VIEW_ALL_INDEX_MARK {
            get {
                return ResourceManager.GetString("MENU_VIEW_ALL_INDEX_MARK", resourceCulture);
            }
        }
        internal static string MENU_VOLUME {
            get {
                return ResourceManager.GetString("MENU_VOLUME", resourceCulture);
            }
        }
        internal static string MESSAGE {
            get {
                return ResourceManager.GetString("MESSAGE", resourceCulture);
            }
        }
        internal static string MESSAGE_TRAY {
            get {
                return ResourceManager.GetString("MESSAGE_TRAY", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap Mic_2_Normal {
            get {
                object obj = ResourceManager.GetObject("Mic_2_Normal", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_2_Normal_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_2_Normal_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_2_Normal_Dwn {
            get {
                object obj = ResourceManager.GetObject("Mic_2_Normal_Dwn", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_2_Normal_Dwn_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_2_Normal_Dwn_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_2_Normal_Hi {
            get {
                object obj = ResourceManager.GetObject("Mic_2_Normal_Hi", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_2_Normal_Hi_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_2_Normal_Hi_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_2_Off {
            get {
                object obj = ResourceManager.GetObject("Mic_2_Off", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_2_Off_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_2_Off_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_C_Normal {
            get {
                object obj = ResourceManager.GetObject("Mic_C_Normal", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_C_Normal_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_C_Normal_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_C_Normal_Dwn {
            get {
                object obj = ResourceManager.GetObject("Mic_C_Normal_Dwn", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_C_Normal_Dwn_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_C_Normal_Dwn_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_C_Normal_Hi {
            get {
                object obj = ResourceManager.GetObject("Mic_C_Normal_Hi", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_C_Normal_Hi_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_C_Normal_Hi_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_C_Off {
            get {
                object obj = ResourceManager.GetObject("Mic_C_Off", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_C_Off_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_C_Off_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_D_Normal {
            get {
                object obj = ResourceManager.GetObject("Mic_D_Normal", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_D_Normal_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_D_Normal_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_D_Normal_Dwn {
            get {
                object obj = ResourceManager.GetObject("Mic_D_Normal_Dwn", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_D_Normal_Dwn_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_D_Normal_Dwn_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_D_Normal_Hi {
            get {
                object obj = ResourceManager.GetObject("Mic_D_Normal_Hi", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_D_Normal_Hi_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_D_Normal_Hi_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_D_Off {
            get {
                object obj = ResourceManager.GetObject("Mic_D_Off", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap Mic_D_Off_Active {
            get {
                object obj = ResourceManager.GetObject("Mic_D_Off_Active", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static string MICROPHONE_SENSITIVITY {
            get {
                return ResourceManager.GetString("MICROPHONE_SENSITIVITY", resourceCulture);
            }
        }
        internal static string MIN {
            get {
                return ResourceManager.GetString("MIN", resourceCulture);
            }
        }
        internal static string MIN1 {
            get {
                return ResourceManager.GetString("MIN1", resourceCulture);
            }
        }
        internal static string MIN10 {
            get {
                return ResourceManager.GetString("MIN10", resourceCulture);
            }
        }
        internal static string MIN20 {
            get {
                return ResourceManager.GetString("MIN20", resourceCulture);
            }
        }
        internal static string MIN30 {
            get {
                return ResourceManager.GetString("MIN30", resourceCulture);
            }
        }
        internal static string MIN5 {
            get {
                return ResourceManager.GetString("MIN5", resourceCulture);
            }
        }
        internal static string MINUS_10DB {
            get {
                return ResourceManager.GetString("MINUS_10DB", resourceCulture);
            }
        }
        internal static string MINUTES {
            get {
                return ResourceManager.GetString("MINUTES", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap MM_ApplicationIcon {
            get {
                object obj = ResourceManager.GetObject("MM_ApplicationIcon", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Author {
            get {
                object obj = ResourceManager.GetObject("MM_Author", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_AuthorGroup {
            get {
                object obj = ResourceManager.GetObject("MM_AuthorGroup", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Authors {
            get {
                object obj = ResourceManager.GetObject("MM_Authors", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_BigAuthor {
            get {
                object obj = ResourceManager.GetObject("MM_BigAuthor", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_BigAuthorGroup {
            get {
                object obj = ResourceManager.GetObject("MM_BigAuthorGroup", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_BigTypist {
            get {
                object obj = ResourceManager.GetObject("MM_BigTypist", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_BigTypistGroup {
            get {
                object obj = ResourceManager.GetObject("MM_BigTypistGroup", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_DictationOnServer {
            get {
                object obj = ResourceManager.GetObject("MM_DictationOnServer", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Dictations_Authors {
            get {
                object obj = ResourceManager.GetObject("MM_Dictations_Authors", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Dictations_Transcriptionists {
            get {
                object obj = ResourceManager.GetObject("MM_Dictations_Transcriptionists", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_DS_5000 {
            get {
                object obj = ResourceManager.GetObject("MM_DS_5000", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_FolderA {
            get {
                object obj = ResourceManager.GetObject("MM_FolderA", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_FolderB {
            get {
                object obj = ResourceManager.GetObject("MM_FolderB", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_FolderC {
            get {
                object obj = ResourceManager.GetObject("MM_FolderC", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_FolderD {
            get {
                object obj = ResourceManager.GetObject("MM_FolderD", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_FolderE {
            get {
                object obj = ResourceManager.GetObject("MM_FolderE", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_FolderF {
            get {
                object obj = ResourceManager.GetObject("MM_FolderF", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_FolderG {
            get {
                object obj = ResourceManager.GetObject("MM_FolderG", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Group_Key {
            get {
                object obj = ResourceManager.GetObject("MM_Group_Key", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_InDeleteQueu {
            get {
                object obj = ResourceManager.GetObject("MM_InDeleteQueu", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_LogonDialog {
            get {
                object obj = ResourceManager.GetObject("MM_LogonDialog", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Manager {
            get {
                object obj = ResourceManager.GetObject("MM_Manager", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_NotAssignedAuthor {
            get {
                object obj = ResourceManager.GetObject("MM_NotAssignedAuthor", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_NotAssignedTranscriptionist {
            get {
                object obj = ResourceManager.GetObject("MM_NotAssignedTranscriptionist", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Opening_Splush {
            get {
                object obj = ResourceManager.GetObject("MM_Opening_Splush", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_PedulCustomize {
            get {
                object obj = ResourceManager.GetObject("MM_PedulCustomize", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Reports_Dictations {
            get {
                object obj = ResourceManager.GetObject("MM_Reports_Dictations", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Reports_History {
            get {
                object obj = ResourceManager.GetObject("MM_Reports_History", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Reports_InputOutput {
            get {
                object obj = ResourceManager.GetObject("MM_Reports_InputOutput", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Reports_Productivity {
            get {
                object obj = ResourceManager.GetObject("MM_Reports_Productivity", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_Reports_Users_Groups {
            get {
                object obj = ResourceManager.GetObject("MM_Reports_Users_Groups", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS27 {
            get {
                object obj = ResourceManager.GetObject("MM_RS27", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS27_NoLabel {
            get {
                object obj = ResourceManager.GetObject("MM_RS27_NoLabel", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS27_withLabel {
            get {
                object obj = ResourceManager.GetObject("MM_RS27_withLabel", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS27_withLabelDEU {
            get {
                object obj = ResourceManager.GetObject("MM_RS27_withLabelDEU", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS28 {
            get {
                object obj = ResourceManager.GetObject("MM_RS28", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS28_NoLabel {
            get {
                object obj = ResourceManager.GetObject("MM_RS28_NoLabel", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS28_withLabel {
            get {
                object obj = ResourceManager.GetObject("MM_RS28_withLabel", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS28_withLabelDEU {
            get {
                object obj = ResourceManager.GetObject("MM_RS28_withLabelDEU", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS31_NoLabel {
            get {
                object obj = ResourceManager.GetObject("MM_RS31_NoLabel", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS31_withLabel {
            get {
                object obj = ResourceManager.GetObject("MM_RS31_withLabel", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS31_withLabelDEU {
            get {
                object obj = ResourceManager.GetObject("MM_RS31_withLabelDEU", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS32_NoLabel {
            get {
                object obj = ResourceManager.GetObject("MM_RS32_NoLabel", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS32_withLabel {
            get {
                object obj = ResourceManager.GetObject("MM_RS32_withLabel", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_RS32_withLabelDEU {
            get {
                object obj = ResourceManager.GetObject("MM_RS32_withLabelDEU", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_System_ArchivePurge {
            get {
                object obj = ResourceManager.GetObject("MM_System_ArchivePurge", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_System_Backup {
            get {
                object obj = ResourceManager.GetObject("MM_System_Backup", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_System_Information {
            get {
                object obj = ResourceManager.GetObject("MM_System_Information", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_System_StartStop {
            get {
                object obj = ResourceManager.GetObject("MM_System_StartStop", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_System_TurnaroundTime {
            get {
                object obj = ResourceManager.GetObject("MM_System_TurnaroundTime", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
        internal static System.Drawing.Bitmap MM_TB_AddDepartment {
            get {
                object obj = ResourceManager.GetObject("MM_TB_AddDepartment", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
    }
}
