namespace SOLLATRA.GUIResourceLib.Properties {
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   (アイコン) に類似した型 System.Drawing.Icon のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon StatName1 {
            get {
                object obj = ResourceManager.GetObject("StatName1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   (アイコン) に類似した型 System.Drawing.Icon のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon StatName2 {
            get {
                object obj = ResourceManager.GetObject("StatName2", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   (アイコン) に類似した型 System.Drawing.Icon のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon StatName3 {
            get {
                object obj = ResourceManager.GetObject("StatName3", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   (アイコン) に類似した型 System.Drawing.Icon のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon StatName4 {
            get {
                object obj = ResourceManager.GetObject("StatName4", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   (アイコン) に類似した型 System.Drawing.Icon のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon StatName5 {
            get {
                object obj = ResourceManager.GetObject("StatName5", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_on {
            get {
                object obj = ResourceManager.GetObject("TimeLine_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_on_Active {
            get {
                object obj = ResourceManager.GetObject("TimeLine_on_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SubmitForEMail {
            get {
                object obj = ResourceManager.GetObject("SubmitForEMail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   (アイコン) に類似した型 System.Drawing.Icon のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon SyncDateTime {
            get {
                object obj = ResourceManager.GetObject("SyncDateTime", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_Off {
            get {
                object obj = ResourceManager.GetObject("TimeLine_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_Off_Active {
            get {
                object obj = ResourceManager.GetObject("TimeLine_Off_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_2_Off {
            get {
                object obj = ResourceManager.GetObject("TimeLine_2_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_2_Off_Active {
            get {
                object obj = ResourceManager.GetObject("TimeLine_2_Off_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_2_On {
            get {
                object obj = ResourceManager.GetObject("TimeLine_2_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_2_On_Active {
            get {
                object obj = ResourceManager.GetObject("TimeLine_2_On_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_Mark {
            get {
                object obj = ResourceManager.GetObject("TimeLine_Mark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_Mark_Active {
            get {
                object obj = ResourceManager.GetObject("TimeLine_Mark_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Timeline_Off1 {
            get {
                object obj = ResourceManager.GetObject("Timeline_Off1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Timeline_hi_Active {
            get {
                object obj = ResourceManager.GetObject("Timeline_hi_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Timeline_hi {
            get {
                object obj = ResourceManager.GetObject("Timeline_hi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Timeline_Off_Active1 {
            get {
                object obj = ResourceManager.GetObject("Timeline_Off_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_Comment {
            get {
                object obj = ResourceManager.GetObject("TimeLine_Comment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_Comment_Active {
            get {
                object obj = ResourceManager.GetObject("TimeLine_Comment_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_Control {
            get {
                object obj = ResourceManager.GetObject("TimeLine_Control", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeLine_Control_Active {
            get {
                object obj = ResourceManager.GetObject("TimeLine_Control_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TBD_44x22 {
            get {
                object obj = ResourceManager.GetObject("TBD_44x22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TBD_64x32 {
            get {
                object obj = ResourceManager.GetObject("TBD_64x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Down {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Down_On {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Down_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Up {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Up_On {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Up_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Down_Active {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Down_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Down_On_Active {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Down_On_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Up_Active {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Up_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Up_On_Active {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Up_On_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Up_Ov {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Up_Ov", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Up_Ov_Active {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Up_Ov_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Down_Ov {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Down_Ov", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Down_Ov_Active {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Down_Ov_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Panel {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Panel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimeScale_Panel_Active {
            get {
                object obj = ResourceManager.GetObject("TimeScale_Panel_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TB_InlineEdit_Off {
            get {
                object obj = ResourceManager.GetObject("TB_InlineEdit_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap T_bar_Hi {
            get {
                object obj = ResourceManager.GetObject("T_bar_Hi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap T_bar_Hi_Active {
            get {
                object obj = ResourceManager.GetObject("T_bar_Hi_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap T_bar_Normal {
            get {
                object obj = ResourceManager.GetObject("T_bar_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TBD_16 {
            get {
                object obj = ResourceManager.GetObject("TBD_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TBD_22 {
            get {
                object obj = ResourceManager.GetObject("TBD_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TBD_32 {
            get {
                object obj = ResourceManager.GetObject("TBD_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap status_anim {
            get {
                object obj = ResourceManager.GetObject("status_anim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap T_bar_Normal_Active {
            get {
                object obj = ResourceManager.GetObject("T_bar_Normal_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap T_bar_Dwn {
            get {
                object obj = ResourceManager.GetObject("T_bar_Dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap T_bar_Dwn_Active {
            get {
                object obj = ResourceManager.GetObject("T_bar_Dwn_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimePanel_Back {
            get {
                object obj = ResourceManager.GetObject("TimePanel_Back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TimePanel_Back_Active {
            get {
                object obj = ResourceManager.GetObject("TimePanel_Back_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Spk_Right_OV {
            get {
                object obj = ResourceManager.GetObject("Spk_Right_OV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Spk_Right_OV_Active {
            get {
                object obj = ResourceManager.GetObject("Spk_Right_OV_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Spk_Ste_Customize {
            get {
                object obj = ResourceManager.GetObject("Spk_Ste_Customize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Spk_Ste {
            get {
                object obj = ResourceManager.GetObject("Spk_Ste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Spk_Ste_Active {
            get {
                object obj = ResourceManager.GetObject("Spk_Ste_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Spk_Right_Down_Active {
            get {
                object obj = ResourceManager.GetObject("Spk_Right_Down_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Spk_Ste_Active_1_ {
            get {
                object obj = ResourceManager.GetObject("Spk_Ste_Active_1_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Spk_Ste_OV {
            get {
                object obj = ResourceManager.GetObject("Spk_Ste_OV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Spk_Ste_OV_Active {
            get {
                object obj = ResourceManager.GetObject("Spk_Ste_OV_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Spk_Ste_Active_Active {
            get {
                object obj = ResourceManager.GetObject("Spk_Ste_Active_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Start_Off {
            get {
                object obj = ResourceManager.GetObject("Start_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Start_On {
            get {
                object obj = ResourceManager.GetObject("Start_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Start_On_Active {
            get {
                object obj = ResourceManager.GetObject("Start_On_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Start_Off_Active {
            get {
                object obj = ResourceManager.GetObject("Start_Off_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Start_Ov {
            get {
                object obj = ResourceManager.GetObject("Start_Ov", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Start_Ov_Active {
            get {
                object obj = ResourceManager.GetObject("Start_Ov_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap StartPartialErase {
            get {
                object obj = ResourceManager.GetObject("StartPartialErase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap StartTranscription {
            get {
                object obj = ResourceManager.GetObject("StartTranscription", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap StartVoiceRecognision {
            get {
                object obj = ResourceManager.GetObject("StartVoiceRecognision", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_Off_Hi {
            get {
                object obj = ResourceManager.GetObject("Status_Off_Hi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_Off_Hi_Active {
            get {
                object obj = ResourceManager.GetObject("Status_Off_Hi_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_Off_Dwn_Active {
            get {
                object obj = ResourceManager.GetObject("Status_Off_Dwn_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_Off_Normal {
            get {
                object obj = ResourceManager.GetObject("Status_Off_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_Off_Normal_Active {
            get {
                object obj = ResourceManager.GetObject("Status_Off_Normal_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_On_Hi {
            get {
                object obj = ResourceManager.GetObject("Status_On_Hi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_On_Hi_Active {
            get {
                object obj = ResourceManager.GetObject("Status_On_Hi_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_On_Dwn {
            get {
                object obj = ResourceManager.GetObject("Status_On_Dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_On_Dwn_Active {
            get {
                object obj = ResourceManager.GetObject("Status_On_Dwn_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_On_Normal {
            get {
                object obj = ResourceManager.GetObject("Status_On_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_On_Normal_Active {
            get {
                object obj = ResourceManager.GetObject("Status_On_Normal_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status_Off_Dwn {
            get {
                object obj = ResourceManager.GetObject("Status_Off_Dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop {
            get {
                object obj = ResourceManager.GetObject("Stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_btn {
            get {
                object obj = ResourceManager.GetObject("Stop_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_btn_Disable {
            get {
                object obj = ResourceManager.GetObject("Stop_btn_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_Off {
            get {
                object obj = ResourceManager.GetObject("Stop_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_Off1 {
            get {
                object obj = ResourceManager.GetObject("Stop_Off1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_On {
            get {
                object obj = ResourceManager.GetObject("Stop_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_On1 {
            get {
                object obj = ResourceManager.GetObject("Stop_On1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_Off_Active {
            get {
                object obj = ResourceManager.GetObject("Stop_Off_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_Off_Active1 {
            get {
                object obj = ResourceManager.GetObject("Stop_Off_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_On_Active {
            get {
                object obj = ResourceManager.GetObject("Stop_On_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_On_Active1 {
            get {
                object obj = ResourceManager.GetObject("Stop_On_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_Ov {
            get {
                object obj = ResourceManager.GetObject("Stop_Ov", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_Ov1 {
            get {
                object obj = ResourceManager.GetObject("Stop_Ov1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_Ov_Active {
            get {
                object obj = ResourceManager.GetObject("Stop_Ov_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_Ov_Active1 {
            get {
                object obj = ResourceManager.GetObject("Stop_Ov_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_Active {
            get {
                object obj = ResourceManager.GetObject("Stop_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop_Active1 {
            get {
                object obj = ResourceManager.GetObject("Stop_Active1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Stop1 {
            get {
                object obj = ResourceManager.GetObject("Stop1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Swich_To_Plaback {
            get {
                object obj = ResourceManager.GetObject("Swich_To_Plaback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Syncronyze_Date_Time {
            get {
                object obj = ResourceManager.GetObject("Syncronyze_Date_Time", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TM_Opening {
            get {
                object obj = ResourceManager.GetObject("TM_Opening", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Sprit {
            get {
                object obj = ResourceManager.GetObject("Sprit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Tail {
            get {
                object obj = ResourceManager.GetObject("Tail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPLIT_DISPLAY {
            get {
                return ResourceManager.GetString("SPLIT_DISPLAY", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPLIT_OUTPUT_FILE_NAME {
            get {
                return ResourceManager.GetString("SPLIT_OUTPUT_FILE_NAME", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPLIT_POSITION {
            get {
                return ResourceManager.GetString("SPLIT_POSITION", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPLIT_INPUT_FILE_NAME {
            get {
                return ResourceManager.GetString("SPLIT_INPUT_FILE_NAME", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPLIT_LAST_HALF {
            get {
                return ResourceManager.GetString("SPLIT_LAST_HALF", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPLIT_FIRST_HALF {
            get {
                return ResourceManager.GetString("SPLIT_FIRST_HALF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPLIT_MESSAGE {
            get {
                return ResourceManager.GetString("SPLIT_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPLIT_TITLE {
            get {
                return ResourceManager.GetString("SPLIT_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STAND_ALONE {
            get {
                return ResourceManager.GetString("STAND_ALONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SRS_3D {
            get {
                return ResourceManager.GetString("SRS_3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SSP_MODE {
            get {
                return ResourceManager.GetString("SSP_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SXQ_MODE {
            get {
                return ResourceManager.GetString("SXQ_MODE", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string START_DIRET_RECORDING {
            get {
                return ResourceManager.GetString("START_DIRET_RECORDING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string START_OPTION {
            get {
                return ResourceManager.GetString("START_OPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string START_PARTIAL_ERASE {
            get {
                return ResourceManager.GetString("START_PARTIAL_ERASE", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string START_TIME {
            get {
                return ResourceManager.GetString("START_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STEREO {
            get {
                return ResourceManager.GetString("STEREO", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STEREO_HQ {
            get {
                return ResourceManager.GetString("STEREO_HQ", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STEREO_LP {
            get {
                return ResourceManager.GetString("STEREO_LP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STEREO_SP {
            get {
                return ResourceManager.GetString("STEREO_SP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STEREO_XQ {
            get {
                return ResourceManager.GetString("STEREO_XQ", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STOP_TIME {
            get {
                return ResourceManager.GetString("STOP_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS {
            get {
                return ResourceManager.GetString("STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_BAR_DEFAULT {
            get {
                return ResourceManager.GetString("STATUS_BAR_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_BAR_INTRO_CONVERTING {
            get {
                return ResourceManager.GetString("STATUS_BAR_INTRO_CONVERTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_BAR_INTRO_COPYING {
            get {
                return ResourceManager.GetString("STATUS_BAR_INTRO_COPYING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_BAR_INTRO_DELETING {
            get {
                return ResourceManager.GetString("STATUS_BAR_INTRO_DELETING", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_BAR_INTRO_DOWNLOAD {
            get {
                return ResourceManager.GetString("STATUS_BAR_INTRO_DOWNLOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_BAR_INTRO_MOVING {
            get {
                return ResourceManager.GetString("STATUS_BAR_INTRO_MOVING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_BAR_INTRO_SCAN {
            get {
                return ResourceManager.GetString("STATUS_BAR_INTRO_SCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_BAR_INTRO_UPLOAD {
            get {
                return ResourceManager.GetString("STATUS_BAR_INTRO_UPLOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_BAR_PLAYING {
            get {
                return ResourceManager.GetString("STATUS_BAR_PLAYING", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SUB_FOLDER {
            get {
                return ResourceManager.GetString("SUB_FOLDER", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SUBMIT_AUDIO_FILES_FOLDER {
            get {
                return ResourceManager.GetString("SUBMIT_AUDIO_FILES_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SUBMIT_FTP_ADDRESS {
            get {
                return ResourceManager.GetString("SUBMIT_FTP_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SUNDAY {
            get {
                return ResourceManager.GetString("SUNDAY", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SUPPORT_DOCUMENT {
            get {
                return ResourceManager.GetString("SUPPORT_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SUPPORT_DOCUMENT_DIALOG {
            get {
                return ResourceManager.GetString("SUPPORT_DOCUMENT_DIALOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SUPPORT_DOCUMENT_INFORMATION {
            get {
                return ResourceManager.GetString("SUPPORT_DOCUMENT_INFORMATION", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SWITCH_WINDOW {
            get {
                return ResourceManager.GetString("SWITCH_WINDOW", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SYNCRONIZE_TIME {
            get {
                return ResourceManager.GetString("SYNCRONIZE_TIME", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SYSCHRONIZE_DATE_TIME {
            get {
                return ResourceManager.GetString("SYSCHRONIZE_DATE_TIME", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SYSTEM {
            get {
                return ResourceManager.GetString("SYSTEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TAG_INFO {
            get {
                return ResourceManager.GetString("TAG_INFO", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TARGETED {
            get {
                return ResourceManager.GetString("TARGETED", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TEMPLATE_ASSOCIATION_DIALOG {
            get {
                return ResourceManager.GetString("TEMPLATE_ASSOCIATION_DIALOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TEMPLATE_FILE {
            get {
                return ResourceManager.GetString("TEMPLATE_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TEMPLATE_FILE_FILTER {
            get {
                return ResourceManager.GetString("TEMPLATE_FILE_FILTER", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string THINGS_TO_DO {
            get {
                return ResourceManager.GetString("THINGS_TO_DO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string THRSDAY {
            get {
                return ResourceManager.GetString("THRSDAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TIME {
            get {
                return ResourceManager.GetString("TIME", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TIMER_RECORDING_ON_OFF {
            get {
                return ResourceManager.GetString("TIMER_RECORDING_ON_OFF", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TIMER_RECORDING_SETTING {
            get {
                return ResourceManager.GetString("TIMER_RECORDING_SETTING", resourceCulture);
            }
        }

        /// <summary>
        ///   System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TO {
            get {
                return ResourceManager.GetString("TO", resourceCulture);
            }
        }
    }
}
