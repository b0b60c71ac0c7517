namespace SOLLATRA.GUIResourceLib.Properties {
    internal partial class Resources {
        
        internal static string OVERDUW_TRANSCRIPTION {
            get {
                return ResourceManager.GetString("OVERDUW_TRANSCRIPTION", resourceCulture);
            }
        }
        
        internal static string OWNERSHIP {
            get {
                return ResourceManager.GetString("OWNERSHIP", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Panel_Back {
            get {
                object obj = ResourceManager.GetObject("Panel_Back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Panel_Back_Active {
            get {
                object obj = ResourceManager.GetObject("Panel_Back_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Panel_Back2 {
            get {
                object obj = ResourceManager.GetObject("Panel_Back2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Panel_Back2_Active {
            get {
                object obj = ResourceManager.GetObject("Panel_Back2_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap partition {
            get {
                object obj = ResourceManager.GetObject("partition", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Paste {
            get {
                object obj = ResourceManager.GetObject("Paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PATH {
            get {
                return ResourceManager.GetString("PATH", resourceCulture);
            }
        }
        
        internal static string PATTERN {
            get {
                return ResourceManager.GetString("PATTERN", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_Disable {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_Disable_Active {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_Disable_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_Off_Down {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_Off_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_Off_Down_Active {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_Off_Down_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_Off_Normal {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_Off_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_Off_Normal_Active {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_Off_Normal_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_Off_Ov {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_Off_Ov", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_Off_Ov_Active {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_Off_Ov_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_On_Normal {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_On_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_On_Normal_Active {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_On_Normal_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_On_Ov {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_On_Ov", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PB_Inst_comment_On_Ov_Active {
            get {
                object obj = ResourceManager.GetObject("PB_Inst_comment_On_Ov_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PBInst_comment_On_Down {
            get {
                object obj = ResourceManager.GetObject("PBInst_comment_On_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PBInst_comment_On_Down_Active {
            get {
                object obj = ResourceManager.GetObject("PBInst_comment_On_Down_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PCM {
            get {
                return ResourceManager.GetString("PCM", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PCSpeaker {
            get {
                object obj = ResourceManager.GetObject("PCSpeaker", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PEDAL_CUSTOMIZE {
            get {
                return ResourceManager.GetString("PEDAL_CUSTOMIZE", resourceCulture);
            }
        }
        
        internal static string PENDING {
            get {
                return ResourceManager.GetString("PENDING", resourceCulture);
            }
        }
        
        internal static string PIN_CODE_IS_NEEDED_TO_SET {
            get {
                return ResourceManager.GetString("PIN_CODE_IS_NEEDED_TO_SET", resourceCulture);
            }
        }
        
        internal static string PINC_CODE {
            get {
                return ResourceManager.GetString("PINC_CODE", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Play {
            get {
                object obj = ResourceManager.GetObject("Play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_Active {
            get {
                object obj = ResourceManager.GetObject("Play_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_Active1 {
            get {
                object obj = ResourceManager.GetObject("Play_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PLAY_AUTOMATICALLY_WHEN {
            get {
                return ResourceManager.GetString("PLAY_AUTOMATICALLY_WHEN", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap play_btn {
            get {
                object obj = ResourceManager.GetObject("play_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_btn_Disable {
            get {
                object obj = ResourceManager.GetObject("Play_btn_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PLAY_MODE {
            get {
                return ResourceManager.GetString("PLAY_MODE", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Play_Off {
            get {
                object obj = ResourceManager.GetObject("Play_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_Off_Active {
            get {
                object obj = ResourceManager.GetObject("Play_Off_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_Off_Active1 {
            get {
                object obj = ResourceManager.GetObject("Play_Off_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_Off1 {
            get {
                object obj = ResourceManager.GetObject("Play_Off1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_On {
            get {
                object obj = ResourceManager.GetObject("Play_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_On_Active {
            get {
                object obj = ResourceManager.GetObject("Play_On_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_On_Active1 {
            get {
                object obj = ResourceManager.GetObject("Play_On_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_On1 {
            get {
                object obj = ResourceManager.GetObject("Play_On1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_Ov {
            get {
                object obj = ResourceManager.GetObject("Play_Ov", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_Ov_Active {
            get {
                object obj = ResourceManager.GetObject("Play_Ov_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_Ov_Active1 {
            get {
                object obj = ResourceManager.GetObject("Play_Ov_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_Ov1 {
            get {
                object obj = ResourceManager.GetObject("Play_Ov1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PLAY_PAUSE {
            get {
                return ResourceManager.GetString("PLAY_PAUSE", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Play_Position {
            get {
                object obj = ResourceManager.GetObject("Play_Position", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play_Position_Active {
            get {
                object obj = ResourceManager.GetObject("Play_Position_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Play1 {
            get {
                object obj = ResourceManager.GetObject("Play1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PLAYBAC_KTIME {
            get {
                return ResourceManager.GetString("PLAYBAC_KTIME", resourceCulture);
            }
        }
        
        internal static string PLAYBACK {
            get {
                return ResourceManager.GetString("PLAYBACK", resourceCulture);
            }
        }
        
        internal static string PLAYBACK_TIME_COUNT_MODE {
            get {
                return ResourceManager.GetString("PLAYBACK_TIME_COUNT_MODE", resourceCulture);
            }
        }
        
        internal static string PLUS_10DB {
            get {
                return ResourceManager.GetString("PLUS_10DB", resourceCulture);
            }
        }
        
        internal static string POMPT_FOR_JOB {
            get {
                return ResourceManager.GetString("POMPT_FOR_JOB", resourceCulture);
            }
        }
        
        internal static string POP {
            get {
                return ResourceManager.GetString("POP", resourceCulture);
            }
        }
        
        internal static string POP_SMTP_ADDRESS_ADDRESS_BOOPOP_SMTP_ADDRESS_ADDRESS_BOOK {
            get {
                return ResourceManager.GetString("POP_SMTP_ADDRESS_ADDRESS_BOOPOP_SMTP_ADDRESS_ADDRESS_BOOK", resourceCulture);
            }
        }
        
        internal static string POP_SMTP_ADDRESS_BCC {
            get {
                return ResourceManager.GetString("POP_SMTP_ADDRESS_BCC", resourceCulture);
            }
        }
        
        internal static string POP_SMTP_ADDRESS_CC {
            get {
                return ResourceManager.GetString("POP_SMTP_ADDRESS_CC", resourceCulture);
            }
        }
        
        internal static string POP_SMTP_ADDRESS_DIALOG_NAME {
            get {
                return ResourceManager.GetString("POP_SMTP_ADDRESS_DIALOG_NAME", resourceCulture);
            }
        }
        
        internal static string POP_SMTP_ADDRESS_EMAIL_ADDRESS {
            get {
                return ResourceManager.GetString("POP_SMTP_ADDRESS_EMAIL_ADDRESS", resourceCulture);
            }
        }
        
        internal static string POP_SMTP_ADDRESS_MESSAGERECIPIENTS {
            get {
                return ResourceManager.GetString("POP_SMTP_ADDRESS_MESSAGERECIPIENTS", resourceCulture);
            }
        }
        
        internal static string POP_SMTP_ADDRESS_NEW_CONTACT {
            get {
                return ResourceManager.GetString("POP_SMTP_ADDRESS_NEW_CONTACT", resourceCulture);
            }
        }
        
        internal static string POP_SMTP_ADDRESS_TO {
            get {
                return ResourceManager.GetString("POP_SMTP_ADDRESS_TO", resourceCulture);
            }
        }
        
        internal static string POP_UP {
            get {
                return ResourceManager.GetString("POP_UP", resourceCulture);
            }
        }
        
        internal static string POPSMTP_SETTINGS_ACCOUNT_NAME {
            get {
                return ResourceManager.GetString("POPSMTP_SETTINGS_ACCOUNT_NAME", resourceCulture);
            }
        }
        
        internal static string POPSMTP_SETTINGS_DIALOGNAME {
            get {
                return ResourceManager.GetString("POPSMTP_SETTINGS_DIALOGNAME", resourceCulture);
            }
        }
        
        internal static string POPSMTP_SETTINGS_LOGON_INFORMATION {
            get {
                return ResourceManager.GetString("POPSMTP_SETTINGS_LOGON_INFORMATION", resourceCulture);
            }
        }
        
        internal static string POPSMTP_SETTINGS_MORE_SETTING {
            get {
                return ResourceManager.GetString("POPSMTP_SETTINGS_MORE_SETTING", resourceCulture);
            }
        }
        
        internal static string POPSMTP_SETTINGS_POP_MAIL {
            get {
                return ResourceManager.GetString("POPSMTP_SETTINGS_POP_MAIL", resourceCulture);
            }
        }
        
        internal static string POPSMTP_SETTINGS_PROFILE_NAME {
            get {
                return ResourceManager.GetString("POPSMTP_SETTINGS_PROFILE_NAME", resourceCulture);
            }
        }
        
        internal static string POPSMTP_SETTINGS_SERVER_INFORMATION {
            get {
                return ResourceManager.GetString("POPSMTP_SETTINGS_SERVER_INFORMATION", resourceCulture);
            }
        }
        
        internal static string POPSMTP_SETTINGS_SMTP_MAIL {
            get {
                return ResourceManager.GetString("POPSMTP_SETTINGS_SMTP_MAIL", resourceCulture);
            }
        }
        
        internal static string POPSMTP_SETTINGS_SUBJECT {
            get {
                return ResourceManager.GetString("POPSMTP_SETTINGS_SUBJECT", resourceCulture);
            }
        }
        
        internal static string POPSMTP_SETTINGS_USER_INFORMATION {
            get {
                return ResourceManager.GetString("POPSMTP_SETTINGS_USER_INFORMATION", resourceCulture);
            }
        }
        
        internal static string POWER {
            get {
                return ResourceManager.GetString("POWER", resourceCulture);
            }
        }
        
        internal static string PRIORITY {
            get {
                return ResourceManager.GetString("PRIORITY", resourceCulture);
            }
        }
        
        internal static string PRIORITY_LEVEL {
            get {
                return ResourceManager.GetString("PRIORITY_LEVEL", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Priority_Normal {
            get {
                object obj = ResourceManager.GetObject("Priority_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_Normal_Active {
            get {
                object obj = ResourceManager.GetObject("Priority_Normal_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_Normal_Dwn {
            get {
                object obj = ResourceManager.GetObject("Priority_Normal_Dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_Normal_Dwn_Active {
            get {
                object obj = ResourceManager.GetObject("Priority_Normal_Dwn_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_Normal_Hi {
            get {
                object obj = ResourceManager.GetObject("Priority_Normal_Hi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_Normal_Hi_Active {
            get {
                object obj = ResourceManager.GetObject("Priority_Normal_Hi_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_Off {
            get {
                object obj = ResourceManager.GetObject("Priority_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_Off_Active {
            get {
                object obj = ResourceManager.GetObject("Priority_Off_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_Off_Active1 {
            get {
                object obj = ResourceManager.GetObject("Priority_Off_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_Off1 {
            get {
                object obj = ResourceManager.GetObject("Priority_Off1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_On {
            get {
                object obj = ResourceManager.GetObject("Priority_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_On_Active {
            get {
                object obj = ResourceManager.GetObject("Priority_On_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_On_Active1 {
            get {
                object obj = ResourceManager.GetObject("Priority_On_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_On_Dwn {
            get {
                object obj = ResourceManager.GetObject("Priority_On_Dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_On_Dwn_Active {
            get {
                object obj = ResourceManager.GetObject("Priority_On_Dwn_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_On_Hi {
            get {
                object obj = ResourceManager.GetObject("Priority_On_Hi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_On_Hi_Active {
            get {
                object obj = ResourceManager.GetObject("Priority_On_Hi_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Priority_On1 {
            get {
                object obj = ResourceManager.GetObject("Priority_On1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PRIVATE {
            get {
                return ResourceManager.GetString("PRIVATE", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PRO_Opening {
            get {
                object obj = ResourceManager.GetObject("PRO_Opening", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PROCESS_INFORMATION {
            get {
                return ResourceManager.GetString("PROCESS_INFORMATION", resourceCulture);
            }
        }
        
        internal static string PROFILE {
            get {
                return ResourceManager.GetString("PROFILE", resourceCulture);
            }
        }
        
        internal static string PROFILE_DOCUMENT_FILES_FOLDER {
            get {
                return ResourceManager.GetString("PROFILE_DOCUMENT_FILES_FOLDER", resourceCulture);
            }
        }
        
        internal static string PROFILE_NAME {
            get {
                return ResourceManager.GetString("PROFILE_NAME", resourceCulture);
            }
        }
        
        internal static string PROGRESS_STATUS {
            get {
                return ResourceManager.GetString("PROGRESS_STATUS", resourceCulture);
            }
        }
        
        internal static string PROMPT {
            get {
                return ResourceManager.GetString("PROMPT", resourceCulture);
            }
        }
        
        internal static string PROMPT_FOR_DATA {
            get {
                return ResourceManager.GetString("PROMPT_FOR_DATA", resourceCulture);
            }
        }
        
        internal static string PROMPT_FOR_SELECTIONG {
            get {
                return ResourceManager.GetString("PROMPT_FOR_SELECTIONG", resourceCulture);
            }
        }
        
        internal static string PROMPT_SELECTION {
            get {
                return ResourceManager.GetString("PROMPT_SELECTION", resourceCulture);
            }
        }
        
        internal static string PROMT_FOR_DATA_EVERY_TIME {
            get {
                return ResourceManager.GetString("PROMT_FOR_DATA_EVERY_TIME", resourceCulture);
            }
        }
        
        internal static string PROPERTIES {
            get {
                return ResourceManager.GetString("PROPERTIES", resourceCulture);
            }
        }
        
        internal static string PROPERTY {
            get {
                return ResourceManager.GetString("PROPERTY", resourceCulture);
            }
        }
        
        internal static string PROPERTY_VIEW {
            get {
                return ResourceManager.GetString("PROPERTY_VIEW", resourceCulture);
            }
        }
        
        internal static string PROXY {
            get {
                return ResourceManager.GetString("PROXY", resourceCulture);
            }
        }
        
        internal static string PROXY_DONT_USE_RBT {
            get {
                return ResourceManager.GetString("PROXY_DONT_USE_RBT", resourceCulture);
            }
        }
        
        internal static string PROXY_INTERNET_RBT {
            get {
                return ResourceManager.GetString("PROXY_INTERNET_RBT", resourceCulture);
            }
        }
        
        internal static string PROXY_SETTINGS {
            get {
                return ResourceManager.GetString("PROXY_SETTINGS", resourceCulture);
            }
        }
        
        internal static string PROXY_SUBJECT {
            get {
                return ResourceManager.GetString("PROXY_SUBJECT", resourceCulture);
            }
        }
        
        internal static string PROXY_USE_THIS_RBT {
            get {
                return ResourceManager.GetString("PROXY_USE_THIS_RBT", resourceCulture);
            }
        }
        
        internal static string PURGE {
            get {
                return ResourceManager.GetString("PURGE", resourceCulture);
            }
        }
        
        internal static string PURGE_CONDITION {
            get {
                return ResourceManager.GetString("PURGE_CONDITION", resourceCulture);
            }
        }
        
        internal static string PURGE_ENABLE {
            get {
                return ResourceManager.GetString("PURGE_ENABLE", resourceCulture);
            }
        }
        
        internal static string PURGE_INFORMATION {
            get {
                return ResourceManager.GetString("PURGE_INFORMATION", resourceCulture);
            }
        }
        
        internal static string PURGE_SETTING_DIALOG {
            get {
                return ResourceManager.GetString("PURGE_SETTING_DIALOG", resourceCulture);
            }
        }
        
        internal static string QP {
            get {
                return ResourceManager.GetString("QP", resourceCulture);
            }
        }
        
        internal static string QP_MODE {
            get {
                return ResourceManager.GetString("QP_MODE", resourceCulture);
            }
        }
        
        internal static string RANDOM_MODE {
            get {
                return ResourceManager.GetString("RANDOM_MODE", resourceCulture);
            }
        }
        
        internal static string RANGE {
            get {
                return ResourceManager.GetString("RANGE", resourceCulture);
            }
        }
        
        internal static string READY_DATE_AND_TIME {
            get {
                return ResourceManager.GetString("READY_DATE_AND_TIME", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap REC {
            get {
                object obj = ResourceManager.GetObject("REC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Active {
            get {
                object obj = ResourceManager.GetObject("REC_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Active1 {
            get {
                object obj = ResourceManager.GetObject("REC_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string REC_DATE {
            get {
                return ResourceManager.GetString("REC_DATE", resourceCulture);
            }
        }
        
        internal static string REC_DATE_TIME {
            get {
                return ResourceManager.GetString("REC_DATE_TIME", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap REC_Dwn {
            get {
                object obj = ResourceManager.GetObject("REC_Dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Dwn_Active {
            get {
                object obj = ResourceManager.GetObject("REC_Dwn_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Dwn_Active1 {
            get {
                object obj = ResourceManager.GetObject("REC_Dwn_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rec_leve_meter_Off {
            get {
                object obj = ResourceManager.GetObject("Rec_leve_meter_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rec_leve_meter_Off_Active {
            get {
                object obj = ResourceManager.GetObject("Rec_leve_meter_Off_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rec_leve_meter_On {
            get {
                object obj = ResourceManager.GetObject("Rec_leve_meter_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rec_leve_meter_On_Active {
            get {
                object obj = ResourceManager.GetObject("Rec_leve_meter_On_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rec_level_back_Active {
            get {
                object obj = ResourceManager.GetObject("Rec_level_back_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rec_level_back2 {
            get {
                object obj = ResourceManager.GetObject("Rec_level_back2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rec_level_back2_Active {
            get {
                object obj = ResourceManager.GetObject("Rec_level_back2_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Off {
            get {
                object obj = ResourceManager.GetObject("REC_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Off_Active {
            get {
                object obj = ResourceManager.GetObject("REC_Off_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Off_Active1 {
            get {
                object obj = ResourceManager.GetObject("REC_Off_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Off1 {
            get {
                object obj = ResourceManager.GetObject("REC_Off1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_On {
            get {
                object obj = ResourceManager.GetObject("REC_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_On_Active {
            get {
                object obj = ResourceManager.GetObject("REC_On_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_On_Active1 {
            get {
                object obj = ResourceManager.GetObject("REC_On_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_On1 {
            get {
                object obj = ResourceManager.GetObject("REC_On1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Ov {
            get {
                object obj = ResourceManager.GetObject("REC_Ov", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Ov_Active {
            get {
                object obj = ResourceManager.GetObject("REC_Ov_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Ov_Active1 {
            get {
                object obj = ResourceManager.GetObject("REC_Ov_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC_Ov1 {
            get {
                object obj = ResourceManager.GetObject("REC_Ov1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string REC_STOP {
            get {
                return ResourceManager.GetString("REC_STOP", resourceCulture);
            }
        }
        
        internal static string REC_TIME {
            get {
                return ResourceManager.GetString("REC_TIME", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon Rec_Tray {
            get {
                object obj = ResourceManager.GetObject("Rec_Tray", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REC1 {
            get {
                object obj = ResourceManager.GetObject("REC1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RECEIVE_DATE {
            get {
                return ResourceManager.GetString("RECEIVE_DATE", resourceCulture);
            }
        }
        
        internal static string RECEIVE_INTERVAL {
            get {
                return ResourceManager.GetString("RECEIVE_INTERVAL", resourceCulture);
            }
        }
        
        internal static string RECEIVE_INTERVALS {
            get {
                return ResourceManager.GetString("RECEIVE_INTERVALS", resourceCulture);
            }
        }
        
        internal static string RECEIVER {
            get {
                return ResourceManager.GetString("RECEIVER", resourceCulture);
            }
        }
        
        internal static string RECIEVE_DOCUMENT {
            get {
                return ResourceManager.GetString("RECIEVE_DOCUMENT", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RecorderMicrophon {
            get {
                object obj = ResourceManager.GetObject("RecorderMicrophon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
