namespace SOLLATRA.GUIResourceLib.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {

        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_CtrlVolumeUpButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_CtrlVolumeUpButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_DNS_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_DNS_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_DNS_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_DNS_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_F1Button_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_F1Button_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_F1Button_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_F1Button_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_F2Button_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_F2Button_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_F2Button_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_F2Button_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_F3Button_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_F3Button_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_F3Button_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_F3Button_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_F4Button_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_F4Button_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_F4Button_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_F4Button_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_FFButton_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_FFButton_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_FFButton_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_FFButton_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_InsertOverButton_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_InsertOverButton_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_InsertOverButton_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_InsertOverButton_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_IP_AdaptWaitingList_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_IP_AdaptWaitingList_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_IP_AdaptWaitingList_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_IP_AdaptWaitingList_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_IP_VRResultList_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_IP_VRResultList_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_IP_VRResultList_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_IP_VRResultList_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_IP_VRWaitingList_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_IP_VRWaitingList_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_IP_VRWaitingList_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_IP_VRWaitingList_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_MicSleep_16 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_MicSleep_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_MicSleep_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_MicSleep_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_MicSleep_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_MicSleep_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_MouseLButton_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_MouseLButton_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_MouseLButton_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_MouseLButton_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_MouseRButton_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_MouseRButton_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_MouseRButton_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_MouseRButton_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_MoveCursorBackward_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_MoveCursorBackward_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_MoveCursorBackward_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_MoveCursorBackward_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_MoveCursorForward_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_MoveCursorForward_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_MoveCursorForward_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_MoveCursorForward_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_NewButton_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_NewButton_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_NewButton_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_NewButton_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_NextField_16 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_NextField_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_NextField_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_NextField_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_NextField_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_NextField_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_PlayButton_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_PlayButton_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_PlayButton_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_PlayButton_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_PreviousField_16 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_PreviousField_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_PreviousField_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_PreviousField_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_PreviousField_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_PreviousField_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_RealtimeRecognition_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_RealtimeRecognition_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_RealtimeRecognition_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_RealtimeRecognition_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_RecButton_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_RecButton_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_RecButton_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_RecButton_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_RewButton_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_RewButton_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_RewButton_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_RewButton_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_SelectNextWord_16 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_SelectNextWord_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_SelectNextWord_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_SelectNextWord_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_SelectNextWord_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_SelectNextWord_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_SelectPreviousWord_16 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_SelectPreviousWord_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_SelectPreviousWord_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_SelectPreviousWord_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_SelectPreviousWord_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_SelectPreviousWord_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftAButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftAButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftAButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftAButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftBackButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftBackButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftBackButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftBackButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftBButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftBButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftBButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftBButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftCButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftCButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftCButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftCButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftF1Button_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftF1Button_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftF1Button_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftF1Button_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftF2Button_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftF2Button_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftF2Button_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftF2Button_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftF3Button_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftF3Button_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftF3Button_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftF3Button_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftF4Button_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftF4Button_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftF4Button_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftF4Button_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftFFButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftFFButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftFFButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftFFButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftInsertOverButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftInsertOverButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftInsertOverButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftInsertOverButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftMouseLButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftMouseLButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftMouseLButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftMouseLButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftMouseRButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftMouseRButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftMouseRButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftMouseRButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftNewButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftNewButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftNewButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftNewButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftPlayButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftPlayButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftPlayButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftPlayButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftRecButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftRecButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftRecButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftRecButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftRewButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftRewButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftRewButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftRewButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftVolumeDownButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftVolumeDownButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftVolumeDownButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftVolumeDownButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftVolumeUpButton_44x22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftVolumeUpButton_44x22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_ShiftVolumeUpButton_64x32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_ShiftVolumeUpButton_64x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_AdaptAll_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_AdaptAll_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_AdaptAll_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_AdaptAll_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_AddToAdaptation_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_AddToAdaptation_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_AddToAdaptation_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_AddToAdaptation_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_ClearQueue_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_ClearQueue_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_ClearQueue_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_ClearQueue_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_Details_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_Details_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_Details_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_Details_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_DoAcoAdapt_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_DoAcoAdapt_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_DoAcoAdapt_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_DoAcoAdapt_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_DoOnlineVR_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_DoOnlineVR_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_DoOnlineVR_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_DoOnlineVR_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_DoVocAdapt_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_DoVocAdapt_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_DoVocAdapt_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_DoVocAdapt_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_MoveTop_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_MoveTop_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_MoveTop_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_MoveTop_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_RemoveFromQueue_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_RemoveFromQueue_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_RemoveFromQueue_32 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_RemoveFromQueue_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DM_TM_Icon_VR_TB_VR_Requeue_22 {
            get {
                object obj = ResourceManager.GetObject("DM_TM_Icon_VR_TB_VR_Requeue_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
