namespace SOLLATRA.GUIResourceLib.Properties {
    internal partial class Resources {
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_PedalCustomization_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_PedalCustomization_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Playback1_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Playback1_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Playback2_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Playback2_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_PlaybackControl_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_PlaybackControl_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_PriorityHdrItem_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_PriorityHdrItem_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_PriorityHigh_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_PriorityHigh_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_PriorityLevelHdrItem_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_PriorityLevelHdrItem_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Pro_ApplicationIcon_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Pro_ApplicationIcon_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Pro_ApplicationIcon_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Pro_ApplicationIcon_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_ProcessAdaptation_16 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_ProcessAdaptation_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_ProcessArchive_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_ProcessArchive_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_ProcessExport_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_ProcessExport_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_ProcessRecording_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_ProcessRecording_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_ProcessTranscription_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_ProcessTranscription_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_ProcessVoiceRecognition_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_ProcessVoiceRecognition_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_PropertiyView_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_PropertiyView_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Proxy_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Proxy_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Receive_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Receive_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_RecicleBox_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_RecicleBox_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_RecicleBoxNetwork_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_RecicleBoxNetwork_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Recording_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Recording_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_RecordingTray_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_RecordingTray_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Reset_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Reset_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_RightArrow_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_RightArrow_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Rocked_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Rocked_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Routing_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Routing_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_SD_16 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_SD_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Security_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Security_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_SendingProcess_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_SendingProcess_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_SendReceive_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_SendReceive_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_SentItemsFolder_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_SentItemsFolder_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_SentItemsFolderNetwork_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_SentItemsFolderNetwork_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_SetJobNumber_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_SetJobNumber_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_SortDown_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_SortDown_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_SortUp_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_SortUp_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_StandAlone_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_StandAlone_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Stop_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Stop_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_Sub_Rebuild_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_Sub_Rebuild_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_System_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_System_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_AddFolder_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_AddFolder_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_AddIndex_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_AddIndex_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_AddIndex_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_AddIndex_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_AssociateDocument_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_AssociateDocument_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_AssociateDocument_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_AssociateDocument_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_AudioCapture_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_AudioCapture_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_AudioCapture_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_AudioCapture_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_AudioMode_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_AudioMode_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_AutoHide_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_AutoHide_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_ChangeMedia_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_ChangeMedia_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_ChangeStatus_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_ChangeStatus_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_ChangeStatus_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_ChangeStatus_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_ConvertFileFormat_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_ConvertFileFormat_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_ConvertFileFormat_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_ConvertFileFormat_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Copy_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Copy_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Copy_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Copy_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_CopyToFolder_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_CopyToFolder_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_CopyToFolder_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_CopyToFolder_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Cut_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Cut_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Cut_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Cut_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_CutSelection_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_CutSelection_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_CutSelection_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_CutSelection_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Decrypt_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Decrypt_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Decrypt_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Decrypt_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Delete_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Delete_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Delete_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Delete_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DeleteIndex_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DeleteIndex_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DeleteIndex_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DeleteIndex_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DeleteInstructionComment_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DeleteInstructionComment_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DeleteInstructionComment_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DeleteInstructionComment_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DeviceMicrophone_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DeviceMicrophone_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DeviceMicrophone_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DeviceMicrophone_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DeviceSettings_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DeviceSettings_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DeviceSpeaker_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DeviceSpeaker_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DeviceSpeaker_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DeviceSpeaker_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DisableHotkey_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DisableHotkey_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DisableHotkey_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DisableHotkey_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DownladAll_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DownladAll_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_DownladAll_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_DownladAll_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_EditDictation_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_EditDictation_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_EditDictation_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_EditDictation_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_EditJobData_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_EditJobData_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_EditJobData_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_EditJobData_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_EnableHotkey_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_EnableHotkey_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_EnableHotkey_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_EnableHotkey_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Encrypt_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Encrypt_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Encrypt_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Encrypt_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Export_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Export_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Export_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Export_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_FolderSettings_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_FolderSettings_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_FootSwitchSettings_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_FootSwitchSettings_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_FootSwitchSettings_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_FootSwitchSettings_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Import_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Import_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Import_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Import_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_IntroScan_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_IntroScan_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_IntroScan_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_IntroScan_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Join_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Join_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Join_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Join_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_KeepVisible_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_KeepVisible_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_MoveToFolder_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_MoveToFolder_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_MoveToFolder_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_MoveToFolder_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_NewDictation_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_NewDictation_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_NewDictation_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_NewDictation_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_NewFolder_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_NewFolder_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_NextDictation {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_NextDictation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_OpenDocumet_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_OpenDocumet_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_OpenDocumet_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_OpenDocumet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Options_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Options_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Options_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Options_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_OptionSettings_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_OptionSettings_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Paste_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Paste_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Paste_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Paste_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_PCMicrophone_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_PCMicrophone_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_PCMicrophone_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_PCMicrophone_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_PCSpeaker_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_PCSpeaker_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_PCSpeaker_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_PCSpeaker_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap DM_TM_Icon_TB_Preview {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_TB_Preview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
