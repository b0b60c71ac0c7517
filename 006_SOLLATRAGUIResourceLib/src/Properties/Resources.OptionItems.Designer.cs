namespace SOLLATRA.GUIResourceLib.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_AddGroup {
            get {
                object obj = ResourceManager.GetObject("MM_TB_AddGroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_AddUser {
            get {
                object obj = ResourceManager.GetObject("MM_TB_AddUser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_AddWorktype {
            get {
                object obj = ResourceManager.GetObject("MM_TB_AddWorktype", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_AddWorktypeList {
            get {
                object obj = ResourceManager.GetObject("MM_TB_AddWorktypeList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_AssignTo {
            get {
                object obj = ResourceManager.GetObject("MM_TB_AssignTo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_CheckForUpdate {
            get {
                object obj = ResourceManager.GetObject("MM_TB_CheckForUpdate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_CheckWorkflow {
            get {
                object obj = ResourceManager.GetObject("MM_TB_CheckWorkflow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_CopyToGroup {
            get {
                object obj = ResourceManager.GetObject("MM_TB_CopyToGroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_CopytToList {
            get {
                object obj = ResourceManager.GetObject("MM_TB_CopytToList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_Delete {
            get {
                object obj = ResourceManager.GetObject("MM_TB_Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_EditJobData {
            get {
                object obj = ResourceManager.GetObject("MM_TB_EditJobData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_EditWorkflow {
            get {
                object obj = ResourceManager.GetObject("MM_TB_EditWorkflow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_Export {
            get {
                object obj = ResourceManager.GetObject("MM_TB_Export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_FilterOff {
            get {
                object obj = ResourceManager.GetObject("MM_TB_FilterOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_FilterOn {
            get {
                object obj = ResourceManager.GetObject("MM_TB_FilterOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_Preview {
            get {
                object obj = ResourceManager.GetObject("MM_TB_Preview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_Profile {
            get {
                object obj = ResourceManager.GetObject("MM_TB_Profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_Remove {
            get {
                object obj = ResourceManager.GetObject("MM_TB_Remove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_RemoveAssignment {
            get {
                object obj = ResourceManager.GetObject("MM_TB_RemoveAssignment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_Rename {
            get {
                object obj = ResourceManager.GetObject("MM_TB_Rename", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TB_Update {
            get {
                object obj = ResourceManager.GetObject("MM_TB_Update", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_tentative_RS31 {
            get {
                object obj = ResourceManager.GetObject("MM_tentative_RS31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Advanced {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Advanced", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_AuthorList {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_AuthorList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Button {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_ButtonFunction {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_ButtonFunction", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Dictation {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Dictation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_DirectRecording {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_DirectRecording", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Display {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Display", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Download {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Download", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Folder {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_General {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_HandsFree {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_HandsFree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Import {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Import", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Keyword {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Keyword", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_PCLink {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_PCLink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_PlaybackControl {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_PlaybackControl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Recording {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Recording", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Security {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Security", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_StandAlone {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_StandAlone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_System {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_System", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_TranscribeBar {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_TranscribeBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_UserSettings {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_UserSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_VoiceRecognition {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_VoiceRecognition", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Workflow {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Workflow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_Worktype {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_Worktype", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Tree_WorktypeListFolder {
            get {
                object obj = ResourceManager.GetObject("MM_Tree_WorktypeListFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Typist {
            get {
                object obj = ResourceManager.GetObject("MM_Typist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_TypistGroup {
            get {
                object obj = ResourceManager.GetObject("MM_TypistGroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Typists {
            get {
                object obj = ResourceManager.GetObject("MM_Typists", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Update_Application {
            get {
                object obj = ResourceManager.GetObject("MM_Update_Application", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Update_Firmware {
            get {
                object obj = ResourceManager.GetObject("MM_Update_Firmware", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Users {
            get {
                object obj = ResourceManager.GetObject("MM_Users", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_WindingDownArrow {
            get {
                object obj = ResourceManager.GetObject("MM_WindingDownArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_WindingLeftArrow {
            get {
                object obj = ResourceManager.GetObject("MM_WindingLeftArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_WindingRightArrow {
            get {
                object obj = ResourceManager.GetObject("MM_WindingRightArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_WindingUpArrow {
            get {
                object obj = ResourceManager.GetObject("MM_WindingUpArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Workflow_Department {
            get {
                object obj = ResourceManager.GetObject("MM_Workflow_Department", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Workflow_Routing {
            get {
                object obj = ResourceManager.GetObject("MM_Workflow_Routing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Workflow_Users {
            get {
                object obj = ResourceManager.GetObject("MM_Workflow_Users", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Workflow_Worktype {
            get {
                object obj = ResourceManager.GetObject("MM_Workflow_Worktype", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_Worktype {
            get {
                object obj = ResourceManager.GetObject("MM_Worktype", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_WorktypeFolder {
            get {
                object obj = ResourceManager.GetObject("MM_WorktypeFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MM_WorktypeList {
            get {
                object obj = ResourceManager.GetObject("MM_WorktypeList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string MODIFY {
            get {
                return ResourceManager.GetString("MODIFY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon-Fri.
        /// </summary>
        internal static string MON_FRI {
            get {
                return ResourceManager.GetString("MON_FRI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon-Sat.
        /// </summary>
        internal static string MON_SAT {
            get {
                return ResourceManager.GetString("MON_SAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Monday.
        /// </summary>
        internal static string MONDAY {
            get {
                return ResourceManager.GetString("MONDAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to **Mono.
        /// </summary>
        internal static string MONO {
            get {
                return ResourceManager.GetString("MONO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mono.
        /// </summary>
        internal static string MONORAL {
            get {
                return ResourceManager.GetString("MONORAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move the processed file.
        /// </summary>
        internal static string MOVE_THE_FINISHED {
            get {
                return ResourceManager.GetString("MOVE_THE_FINISHED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move to the Archive folder after the speech-to-text conversion is completed.
        /// </summary>
        internal static string MOVE_TO_ARCHIVE {
            get {
                return ResourceManager.GetString("MOVE_TO_ARCHIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MoveToFolder {
            get {
                object obj = ResourceManager.GetObject("MoveToFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Natural.
        /// </summary>
        internal static string NATURAL {
            get {
                return ResourceManager.GetString("NATURAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        internal static string NEW {
            get {
                return ResourceManager.GetString("NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Contact.
        /// </summary>
        internal static string NEW_CONTACT {
            get {
                return ResourceManager.GetString("NEW_CONTACT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display name (text field).
        /// </summary>
        internal static string NEW_CONTACT_DISPLAY_NAME {
            get {
                return ResourceManager.GetString("NEW_CONTACT_DISPLAY_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New dictation.
        /// </summary>
        internal static string NEW_DICTATION {
            get {
                return ResourceManager.GetString("NEW_DICTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NewDictation {
            get {
                object obj = ResourceManager.GetObject("NewDictation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NewFolder {
            get {
                object obj = ResourceManager.GetObject("NewFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon NewFolder1 {
            get {
                object obj = ResourceManager.GetObject("NewFolder1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prohibition.
        /// </summary>
        internal static string NISE_CANCEL_MODE {
            get {
                return ResourceManager.GetString("NISE_CANCEL_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Dictation.
        /// </summary>
        internal static string NOFITY_NEW_DICTATION {
            get {
                return ResourceManager.GetString("NOFITY_NEW_DICTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Noise Control.
        /// </summary>
        internal static string NOISE_CONTROL {
            get {
                return ResourceManager.GetString("NOISE_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Noize {
            get {
                object obj = ResourceManager.GetObject("Noize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Noize_Active {
            get {
                object obj = ResourceManager.GetObject("Noize_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Noize_Active_1_ {
            get {
                object obj = ResourceManager.GetObject("Noize_Active_1_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Noize_Active_Active {
            get {
                object obj = ResourceManager.GetObject("Noize_Active_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Noize_Control_Back {
            get {
                object obj = ResourceManager.GetObject("Noize_Control_Back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Noize_Control_Back_Active {
            get {
                object obj = ResourceManager.GetObject("Noize_Control_Back_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Noize_Down {
            get {
                object obj = ResourceManager.GetObject("Noize_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Noize_Down_Active {
            get {
                object obj = ResourceManager.GetObject("Noize_Down_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Noize_OV {
            get {
                object obj = ResourceManager.GetObject("Noize_OV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Noize_OV_Active {
            get {
                object obj = ResourceManager.GetObject("Noize_OV_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon none {
            get {
                object obj = ResourceManager.GetObject("none", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string NORMAL {
            get {
                return ResourceManager.GetString("NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notes.
        /// </summary>
        internal static string NOTES {
            get {
                return ResourceManager.GetString("NOTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notes.
        /// </summary>
        internal static string NOTES_ADDRESS_DIALOG_NAME {
            get {
                return ResourceManager.GetString("NOTES_ADDRESS_DIALOG_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Notification.
        /// </summary>
        internal static string NOTIFICATION {
            get {
                return ResourceManager.GetString("NOTIFICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notification TEST.
        /// </summary>
        internal static string NOTIFICATION_TEST {
            get {
                return ResourceManager.GetString("NOTIFICATION_TEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notification has high priority.
        /// </summary>
        internal static string NOTIFY_HIGHT_PRIORITY {
            get {
                return ResourceManager.GetString("NOTIFY_HIGHT_PRIORITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alert user of new dictations.
        /// </summary>
        internal static string NOTIFY_NEW_DICTATION {
            get {
                return ResourceManager.GetString("NOTIFY_NEW_DICTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Off.
        /// </summary>
        internal static string OFF {
            get {
                return ResourceManager.GetString("OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MinozaDeviceSpeaker {
            get {
                object obj = ResourceManager.GetObject("MinozaDeviceSpeaker", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On.
        /// </summary>
        internal static string ON {
            get {
                return ResourceManager.GetString("ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only dictation jobs.
        /// </summary>
        internal static string ONLY_DICTATION {
            get {
                return ResourceManager.GetString("ONLY_DICTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Once.
        /// </summary>
        internal static string ONLY_ONCE {
            get {
                return ResourceManager.GetString("ONLY_ONCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Document.
        /// </summary>
        internal static string OPEN_DOCUMENT {
            get {
                return ResourceManager.GetString("OPEN_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open specified.
        /// </summary>
        internal static string OPEN_SPECIFIED {
            get {
                return ResourceManager.GetString("OPEN_SPECIFIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open processing in Word processor.
        /// </summary>
        internal static string OPEN_WORD_PROCCESOR_USING {
            get {
                return ResourceManager.GetString("OPEN_WORD_PROCCESOR_USING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open processing in Word processor.
        /// </summary>
        internal static string OPEN_WORD_RROCESSOR_IN {
            get {
                return ResourceManager.GetString("OPEN_WORD_RROCESSOR_IN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option.
        /// </summary>
        internal static string OPTION {
            get {
                return ResourceManager.GetString("OPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All page.
        /// </summary>
        internal static string OPTION_ALL_PAGE {
            get {
                return ResourceManager.GetString("OPTION_ALL_PAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *ColorStar setting items:.
        /// </summary>
        internal static string OPTION_ITEM {
            get {
                return ResourceManager.GetString("OPTION_ITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1. Barcode.
        /// </summary>
        internal static string OPTION_ITEM_1 {
            get {
                return ResourceManager.GetString("OPTION_ITEM_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10. Note and call alert setting.
        /// </summary>
        internal static string OPTION_ITEM_10 {
            get {
                return ResourceManager.GetString("OPTION_ITEM_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2. Button.
        /// </summary>
        internal static string OPTION_ITEM_2 {
            get {
                return ResourceManager.GetString("OPTION_ITEM_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3. Labels (ColorStarII is necessary. ).
        /// </summary>
        internal static string OPTION_ITEM_3 {
            get {
                return ResourceManager.GetString("OPTION_ITEM_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4. Input items.
        /// </summary>
        internal static string OPTION_ITEM_4 {
            get {
                return ResourceManager.GetString("OPTION_ITEM_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 5. Add.
        /// </summary>
        internal static string OPTION_ITEM_5 {
            get {
                return ResourceManager.GetString("OPTION_ITEM_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 6. Delete.
        /// </summary>
        internal static string OPTION_ITEM_6 {
            get {
                return ResourceManager.GetString("OPTION_ITEM_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 7. Summary.
        /// </summary>
        internal static string OPTION_ITEM_7 {
            get {
                return ResourceManager.GetString("OPTION_ITEM_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 8. Completion.
        /// </summary>
        internal static string OPTION_ITEM_8 {
            get {
                return ResourceManager.GetString("OPTION_ITEM_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 9. Configuration wizard settings.
        /// </summary>
        internal static string OPTION_ITEM_9 {
            get {
                return ResourceManager.GetString("OPTION_ITEM_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customization Wizard - Add Item.
        /// </summary>
        internal static string OPTION_ITEM_ADD {
            get {
                return ResourceManager.GetString("OPTION_ITEM_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＜Back.
        /// </summary>
        internal static string OPTION_ITEM_BACK {
            get {
                return ResourceManager.GetString("OPTION_ITEM_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The barcode which has already been allocated.
        ///Select if you prefer to record barcodes that do not refer to a task in the dictation log..
        /// </summary>
        internal static string OPTION_ITEM_BARCODE_ALLOTTED {
            get {
                return ResourceManager.GetString("OPTION_ITEM_BARCODE_ALLOTTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Barcodes count as input even if the information is not linked to a dictation task when it is read..
        /// </summary>
        internal static string OPTION_ITEM_BARCODE_ALLOTTED_INFORMAITON {
            get {
                return ResourceManager.GetString("OPTION_ITEM_BARCODE_ALLOTTED_INFORMAITON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uses 1D barcode of facing different orthogonal direction, right angle or hour hand, hour hand contrary.
        /// </summary>
        internal static string OPTION_ITEM_BARCODE_INFORMATION {
            get {
                return ResourceManager.GetString("OPTION_ITEM_BARCODE_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The dictation information is inputted automatically by reading barcode  information which is attached on the top of workflow sheet.
        ///If you do not input at this time, execute [Tools]-[Barcode Input] after operating.
        ///You can print the workflow sheet.
        /// </summary>
        internal static string OPTION_ITEM_BARCODE_INPUT {
            get {
                return ResourceManager.GetString("OPTION_ITEM_BARCODE_INPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *BarCode function use only.
        /// </summary>
        internal static string OPTION_ITEM_BARCODE_INPUT_INFORMATION {
            get {
                return ResourceManager.GetString("OPTION_ITEM_BARCODE_INPUT_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1. Barcode.
        /// </summary>
        internal static string OPTION_ITEM_BARCODE_TITLE {
            get {
                return ResourceManager.GetString("OPTION_ITEM_BARCODE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select buttons.Taper buttons select the arrow marks which appear to right side of buttons.The taper buttons add as a selection.You can set the sequence as you click an arrow mark.By clicking the arrow marking of the above right side of display. You can change the listing order at the time of the display..
        /// </summary>
        internal static string OPTION_ITEM_BUTTON_INFORMAITON {
            get {
                return ResourceManager.GetString("OPTION_ITEM_BUTTON_INFORMAITON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2. Button.
        /// </summary>
        internal static string OPTION_ITEM_BUTTON_SETTING {
            get {
                return ResourceManager.GetString("OPTION_ITEM_BUTTON_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select buttons (for ColorStarII).
        /// </summary>
        internal static string OPTION_ITEM_BUTTON_TITLE {
            get {
                return ResourceManager.GetString("OPTION_ITEM_BUTTON_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default setting.
        /// </summary>
        internal static string OPTION_ITEM_DEFAULT {
            get {
                return ResourceManager.GetString("OPTION_ITEM_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input bar code.
        /// </summary>
        internal static string OPTION_ITEM_INPUT_BARCODE {
            get {
                return ResourceManager.GetString("OPTION_ITEM_INPUT_BARCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The dictation information is inputted automatically by reading bat code information which is attached on the top of workflow sheet.
        ///If you do not input at this time, execute [Tool]-[Barcode Input] after operating.
        ///you can print the workflow sheet..
        /// </summary>
        internal static string OPTION_ITEM_INPUT_BARCODE_INFORMTION {
            get {
                return ResourceManager.GetString("OPTION_ITEM_INPUT_BARCODE_INFORMTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select buttons (for ColorStarII).
        /// </summary>
        internal static string OPTION_ITEM_INPUT_BUTTON_INFORMAITON {
            get {
                return ResourceManager.GetString("OPTION_ITEM_INPUT_BUTTON_INFORMAITON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External devices confuse the kind of inputted items.
        ///Distinguish with device using these items. 「Barcode」 is the recognition of "Press Barcode".
        ///「Button」 is number 1 — 5.
        ///「Button + Barcode」 becomes both「Barcode」 and「Button」.
        ///It is available to differentiate each external device..
        /// </summary>
        internal static string OPTION_ITEM_INPUT_INFORMATION {
            get {
                return ResourceManager.GetString("OPTION_ITEM_INPUT_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        ///Select if you do not use external device.
        ///If you do not select, you cannot input the information of the external device..
        /// </summary>
        internal static string OPTION_ITEM_INPUT_NONE {
            get {
                return ResourceManager.GetString("OPTION_ITEM_INPUT_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1. Barcode (for ColorStarII).
        ///2. Buttons (for ColorStarII).
        ///3.Button + Barcode (for ColorStarII).
        ///4. None (for ColorStarII).
        ///5. Input items (Button+ Barcode is simultaneously) are Factory default condition..
        /// </summary>
        internal static string OPTION_ITEM_INPUT_NONE_INFORMATION {
            get {
                return ResourceManager.GetString("OPTION_ITEM_INPUT_NONE_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4. Input items.
        /// </summary>
        internal static string OPTION_ITEM_INPUT_TITLE {
            get {
                return ResourceManager.GetString("OPTION_ITEM_INPUT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Labels.
        /// </summary>
        internal static string OPTION_ITEM_LABEL {
            get {
                return ResourceManager.GetString("OPTION_ITEM_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Labels are no functions when you use ColorStarII..
        /// </summary>
        internal static string OPTION_ITEM_LABEL_INFORMATION {
            get {
                return ResourceManager.GetString("OPTION_ITEM_LABEL_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Labels that can be used by clicking buttons.
        ///When use ColorStarII type external device, you can do those settings..
        /// </summary>
        internal static string OPTION_ITEM_LABEL_INPUT {
            get {
                return ResourceManager.GetString("OPTION_ITEM_LABEL_INPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3. Validity Labels.
        /// </summary>
        internal static string OPTION_ITEM_LABEL_SETTING {
            get {
                return ResourceManager.GetString("OPTION_ITEM_LABEL_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Labels (ColorStarII use only).
        /// </summary>
        internal static string OPTION_ITEM_LABEL_TITLE {
            get {
                return ResourceManager.GetString("OPTION_ITEM_LABEL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back＞.
        /// </summary>
        internal static string OPTION_ITEM_NEXT {
            get {
                return ResourceManager.GetString("OPTION_ITEM_NEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string OPTION_ITEM_REMOVE {
            get {
                return ResourceManager.GetString("OPTION_ITEM_REMOVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all.
        /// </summary>
        internal static string OPTION_ITEM_REMOVE_ALL {
            get {
                return ResourceManager.GetString("OPTION_ITEM_REMOVE_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting wizard.
        /// </summary>
        internal static string OPTION_ITEM_SETTING_WIZARD {
            get {
                return ResourceManager.GetString("OPTION_ITEM_SETTING_WIZARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＜Back.
        /// </summary>
        internal static string OPTION_ITEM_START {
            get {
                return ResourceManager.GetString("OPTION_ITEM_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm the first use of ColorStar.
        ///Do the settings of External device,3.5mm mini jack, and display of PC here..
        /// </summary>
        internal static string OPTION_ITEM_TOP_INFORMAITON {
            get {
                return ResourceManager.GetString("OPTION_ITEM_TOP_INFORMAITON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ColorStarII Setting wizard.
        /// </summary>
        internal static string OPTION_ITEM_WELCOME {
            get {
                return ResourceManager.GetString("OPTION_ITEM_WELCOME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only this page.
        /// </summary>
        internal static string OPTION_ONLY_THIS_PAGE {
            get {
                return ResourceManager.GetString("OPTION_ONLY_THIS_PAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option.
        /// </summary>
        internal static string OPTION_PROP {
            get {
                return ResourceManager.GetString("OPTION_PROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Options.
        /// </summary>
        internal static string OPTION_SETTINGS {
            get {
                return ResourceManager.GetString("OPTION_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OptionItem_WizardTop {
            get {
                object obj = ResourceManager.GetObject("OptionItem_WizardTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Options {
            get {
                object obj = ResourceManager.GetObject("Options", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move to the Recycle bin.
        /// </summary>
        internal static string ORIGINAL_DELETION {
            get {
                return ResourceManager.GetString("ORIGINAL_DELETION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move to the Original folder.
        /// </summary>
        internal static string ORIGINAL_LOCATION {
            get {
                return ResourceManager.GetString("ORIGINAL_LOCATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Others.
        /// </summary>
        internal static string OTHERS {
            get {
                return ResourceManager.GetString("OTHERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon outbox {
            get {
                object obj = ResourceManager.GetObject("outbox", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon outbox1 {
            get {
                object obj = ResourceManager.GetObject("outbox1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
