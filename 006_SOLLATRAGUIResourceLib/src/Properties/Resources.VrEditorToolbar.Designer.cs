namespace SOLLATRA.GUIResourceLib.Properties {
    using System;
    
    
    internal partial class Resources {

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Level_Shadow {
            get {
                object obj = ResourceManager.GetObject("Volume_Level_Shadow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Level_Shadow_Active {
            get {
                object obj = ResourceManager.GetObject("Volume_Level_Shadow_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Off {
            get {
                object obj = ResourceManager.GetObject("Volume_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Volume_Off_Active {
            get {
                object obj = ResourceManager.GetObject("Volume_Off_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Volume_On {
            get {
                object obj = ResourceManager.GetObject("Volume_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Volume_On_Active {
            get {
                object obj = ResourceManager.GetObject("Volume_On_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Volume_OV {
            get {
                object obj = ResourceManager.GetObject("Volume_OV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Volume_OV_Active {
            get {
                object obj = ResourceManager.GetObject("Volume_OV_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_AddNewWord_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_AddNewWord_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_AddNewWord_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_AddNewWord_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Bold_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Bold_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Bold_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Bold_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Bullet_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Bullet_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Bullet_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Bullet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Cancel_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Cancel_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Cancel_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Cancel_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Central_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Central_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Central_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Central_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Color_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Color_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Color_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Color_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_CopyToClipboard_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_CopyToClipboard_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_CopyToClipboard_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_CopyToClipboard_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_DNSStartUpWizard_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_DNSStartUpWizard_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_DNSStartUpWizard_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_DNSStartUpWizard_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_END_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_END_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_END_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_END_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_FF_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_FF_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_FF_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_FF_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Find_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Find_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Find_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Find_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Finished_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Finished_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Finished_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Finished_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_HOME_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_HOME_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_HOME_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_HOME_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Information_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Information_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Information_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Information_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Italic_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Italic_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Italic_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Italic_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Left_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Left_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Left_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Left_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Pending_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Pending_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Pending_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Pending_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_PLAY_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_PLAY_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_PLAY_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_PLAY_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Print_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Print_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Print_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Print_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_PrintPrev_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_PrintPrev_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_PrintPrev_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_PrintPrev_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Priority_High_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Priority_High_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Priority_High_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Priority_High_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Priority_Normal_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Priority_Normal_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Priority_Normal_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Priority_Normal_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_REC_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_REC_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_REC_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_REC_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Redo_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Redo_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Redo_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Redo_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_REW_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_REW_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_REW_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_REW_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Right_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Right_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Right_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Right_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Save_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Save_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Save_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Save_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_SendforCorrection_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_SendforCorrection_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_SendforCorrection_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_SendforCorrection_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_ShowCorrectionDialog_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_ShowCorrectionDialog_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_ShowCorrectionDialog_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_ShowCorrectionDialog_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_ShowSpellDialog_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_ShowSpellDialog_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_ShowSpellDialog_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_ShowSpellDialog_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Speed_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Speed_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Speed_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Speed_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_STOP_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_STOP_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_STOP_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_STOP_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Tone_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Tone_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Tone_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Tone_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_TrainWord_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_TrainWord_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_TrainWord_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_TrainWord_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Underbar_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Underbar_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Underbar_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Underbar_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Undo_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Undo_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Undo_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Undo_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Volume_22 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Volume_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VRE_TB_Volume_32 {
            get {
                object obj = ResourceManager.GetObject("VRE_TB_Volume_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WAITING {
            get {
                return ResourceManager.GetString("WAITING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WARNING {
            get {
                return ResourceManager.GetString("WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WARNING_MESSAGE {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WAV {
            get {
                return ResourceManager.GetString("WAV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WEDNESDAY {
            get {
                return ResourceManager.GetString("WEDNESDAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WHEN_VALIDATED_DEVICE {
            get {
                return ResourceManager.GetString("WHEN_VALIDATED_DEVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WHEN_VALIDATED_PUK {
            get {
                return ResourceManager.GetString("WHEN_VALIDATED_PUK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WIDE {
            get {
                return ResourceManager.GetString("WIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Window {
            get {
                object obj = ResourceManager.GetObject("Window", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Window_Active {
            get {
                object obj = ResourceManager.GetObject("Window_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Window_Customize {
            get {
                object obj = ResourceManager.GetObject("Window_Customize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Window_Down {
            get {
                object obj = ResourceManager.GetObject("Window_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Window_Down_Active {
            get {
                object obj = ResourceManager.GetObject("Window_Down_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Window_OV {
            get {
                object obj = ResourceManager.GetObject("Window_OV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Window_OV_Active {
            get {
                object obj = ResourceManager.GetObject("Window_OV_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Wizard_Bunner {
            get {
                object obj = ResourceManager.GetObject("Wizard_Bunner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon wma {
            get {
                object obj = ResourceManager.GetObject("wma", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WMA_STRING {
            get {
                return ResourceManager.GetString("WMA_STRING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WOPEN_WORD_PROCESSOR {
            get {
                return ResourceManager.GetString("WOPEN_WORD_PROCESSOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WORK_FLOW {
            get {
                return ResourceManager.GetString("WORK_FLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WORK_FLOW_SETTINGS {
            get {
                return ResourceManager.GetString("WORK_FLOW_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WORK_TYPE {
            get {
                return ResourceManager.GetString("WORK_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WORK_TYPE_ID {
            get {
                return ResourceManager.GetString("WORK_TYPE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WORK_TYPE_ID_LIST {
            get {
                return ResourceManager.GetString("WORK_TYPE_ID_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WORKTYPE {
            get {
                return ResourceManager.GetString("WORKTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string WOW {
            get {
                return ResourceManager.GetString("WOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string XQ {
            get {
                return ResourceManager.GetString("XQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string YMD {
            get {
                return ResourceManager.GetString("YMD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.String 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string ZERO_DB {
            get {
                return ResourceManager.GetString("ZERO_DB", resourceCulture);
            }
        }
    }
}
