using System;

namespace OptionManagement
{
    public class CfgDvFolder
    {
        //enable
        private UInt32 _uiEnable;
        /// <summary>
        /// enable 
        /// </summary>
        public UInt32 uiEnable
        {
            get { return _uiEnable; }
            set { _uiEnable = value; }
        }
        private UInt32 _uiEnableTransferValue;
        /// <summary>
        /// enable transfer value
        /// </summary>
        public UInt32 uiEnableTransferValue
        {
            get { return _uiEnableTransferValue; }
            set { _uiEnableTransferValue = value; }
        }
        //folder name
        private String _strFolderName;
        /// <summary>
        /// folder name
        /// </summary>
        public String strFolderName
        {
            get { return _strFolderName; }
            set { _strFolderName = value; }
        }
        private UInt32 _uiFolderNameTransferValue;
        /// <summary>
        /// folder name transfer value
        /// </summary>
        public UInt32 uiFolderNameTransferValue
        {
            get { return _uiFolderNameTransferValue; }
            set { _uiFolderNameTransferValue = value; }
        }
        // work type name
        private String _strWorkTypeName;
        /// <summary>
        /// work type name
        /// </summary>
        public String strWorkTypeName
        {
            get { return _strWorkTypeName; }
            set { _strWorkTypeName = value; }
        }
        private UInt32 _uiWorkTypeNameTransferValue;
        /// <summary>
        /// work type name transfer value
        /// </summary>
        public UInt32 uiWorkTypeNameTransferValue
        {
            get { return _uiWorkTypeNameTransferValue; }
            set { _uiWorkTypeNameTransferValue = value; }
        }

        // 音声認識
        private UInt32 voiceRecognition = 1;
        /// <summary>
        /// 音声認識
        /// </summary>
        public UInt32 VoiceRecognition
        {
            get { return voiceRecognition; }
            set { voiceRecognition = value; }
        }

        public UInt32 VoiceRecognitionTransferValue { get; set; }
        
        // auto lock
        private UInt32 _uiAutoLock;
        /// <summary>
        /// auto lock
        /// </summary>
        public UInt32 uiAutoLock
        {
            get { return _uiAutoLock; }
            set { _uiAutoLock = value; }
        }
        private UInt32 _uiAutoLockTransferValue;
        /// <summary>
        /// auto lock transfer value
        /// </summary>
        public UInt32 uiAutoLockTransferValue
        {
            get { return _uiAutoLockTransferValue; }
            set { _uiAutoLockTransferValue = value; }
        }
        // ecs
        private UInt32 _uiEncryption;
        /// <summary>
        /// encryption
        /// </summary>
        public UInt32 uiEncryption
        {
            get { return _uiEncryption; }
            set { _uiEncryption = value; }
        }
        private UInt32 _uiEncryptionTransferValue;
        /// <summary>
        /// encryption transfer value
        /// </summary>
        public UInt32 uiEncryptionTransferValue
        {
            get { return _uiEncryptionTransferValue; }
            set { _uiEncryptionTransferValue = value; }
        }
        // password
        private String _strPassword;
        /// <summary>
        /// password
        /// </summary>
        public String strPassword
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }
        private UInt32 _uiPasswordTransferValue;
        /// <summary>
        /// password transfer value
        /// </summary>
        public UInt32 uiPasswordTransferValue
        {
            get { return _uiPasswordTransferValue; }
            set { _uiPasswordTransferValue = value; }
        }
        // Setting Change Authority Group
        private String _strGroup;
        /// <summary>
        /// group
        /// </summary>
        public String strGroup
        {
            get { return _strGroup; }
            set { _strGroup = value; }
        }
        // Setting Change Authority User
        private String _strUser;
        /// <summary>
        /// user
        /// </summary>
        public String strUser
        {
            get { return _strUser; }
            set { _strUser = value; }
        }

        // Visibility Transfer Lock
        private UInt32 _uiTransferLock;
        /// <summary>
        /// Visibility Transfer Lock
        /// </summary>
        public UInt32 uiTransferLock
        {
            get { return _uiTransferLock; }
            set { _uiTransferLock = value; }
        }
    }
}
