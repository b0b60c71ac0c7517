/*
 * Loads, holds and saves user-profile, preference and system-configuration data as XML documents,
 * and hands out settings objects built from copies of those documents. Initialize fixes the module
 * type, builds the system info and, except for MT, applies the default and user configuration and
 * preference files in a fixed order. Unless started in notification mode, it then writes them back
 * and builds the folder alias table. The window and other-settings getters format an XPath with
 * the DM or TM number, copy the matching subtree of odAppliData into a standalone document and
 * wrap it. CreateCache, ApplyCache and DeleteCache must run in that order around an editor
 * session; ApplyCache replaces odProfileData, saves it to strProfileName_, raises the queued
 * change events and then sets folder attributes. The status properties read and reset under locks,
 * and each Cfg setter delegates to the base class and then saves the whole profile file.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Globalization; using System.Text; using System.Threading; using System.Xml; using System.Net; using System.IO; using System.Resources; using OptionXML; using SOLLATRA.DSSLogger.Diagnosis;


namespace OptionManagement
{

    /// <summary>
    /// This class manages a user profile and system configuration. 
    /// </summary>
    public partial class OptionManager : IOptionManager
    {
        #region IOptionManager メンバ
        /// <summary>
        /// ユーザープロファイル確認時の読み込みステータス。
        /// 読み込み成功ならSUCCESSを戻す。
        /// </summary>
        public OpenProfileStatusCode OpenUserProfileStatus
        {
            // Reads and resets in one locked step, so each failure status is reported once. A
            // second read, with no new failure recorded in between, returns SUCCESS. The lock is
            // the same one strProfileErrorPath uses, so a status and its path are read
            // consistently.
            get
            {
                OpenProfileStatusCode ret;
                lock ( ProfileStatusSync )
                {
                    ret = _openUserProfileStatus;
                    _openUserProfileStatus = OpenProfileStatusCode.SUCCESS;
                }
                return ret;
            }
        }
        /// <summary>
        /// ファイル取得エラー時に原因となるプロファイルパスを返す。
        /// </summary>
        public string strProfileErrorPath
        {
            // Unlike OpenUserProfileStatus this is not reset on read, so it keeps the last
            // recorded path even after the status has gone back to SUCCESS.
            get
            {
                lock ( ProfileStatusSync )
                {
                    return _strProfileErrorPath;
                }
            }
        }

        /// <summary>
        /// ユーザー設定確認時の読み込みステータス。
        /// 読み込み成功ならSUCCESSを戻す。
        /// </summary>
        public OpenProfileStatusCode OpenUserPreferenceStatus
        {
            // Same read-and-reset rule as OpenUserProfileStatus, but guarded by
            // PreferenceStatusSync, so profile and preference statuses never block each other.
            get
            {
                OpenProfileStatusCode ret;
                lock ( PreferenceStatusSync )
                {
                    ret = _openUserPreferenceStatus;
                    _openUserPreferenceStatus = OpenProfileStatusCode.SUCCESS;
                }
                return ret;
            }
        }
        /// <summary>
        /// ファイル取得エラー時に原因となるプロファイルパスを返す。
        /// </summary>
        public string strPreferenceErrorPath
        {
            // Not cleared on read; it still holds the last path after OpenUserPreferenceStatus has
            // reset to SUCCESS.
            get
            {
                lock ( PreferenceStatusSync )
                {
                    return _strPreferenceErrorPath;
                }
            }
        }
        #endregion
        #region Member Variable
        /// <summary>
        /// Success flag of Repository service initialization.
        /// </summary>
        public bool RepositoryServiceSuccess
        {
            // Both constructors start this at true, so it only reads false after a failure has
            // been recorded during initialization.
            get
            {
                return repositoryServiceSuccess;
            }
        }

        /// <summary>
        /// 管理タイプを返す
        /// </summary>
        public SystemManagementType ManagementType
        {
            get
            {
                return _emSystemManagementType;
            }
        }

        /// <summary>
        /// Path of the profile file; ApplyCache and every Cfg setter build an OptionXml on it to
        /// save odProfileData.XML.
        /// </summary>
        private string strProfileName_ = string.Empty;
        private string strOldProfileName_ = string.Empty;
        private string repoLocalFileName_ = string.Empty;
        private string _strUserFileName = string.Empty;
        /// <summary>
        /// Created eagerly so CreateCache works on a fresh instance; DeleteCache sets it to null
        /// and CreateCache recreates it.
        /// </summary>
        private CacheOptionManager cacheOptionManager_ = new CacheOptionManager();
        /// <summary>
        /// Filled only by the constructor that takes a repository key; the parameterless
        /// constructor leaves it empty.
        /// </summary>
        private string _strSCPProfileTempPath = string.Empty;

        /// <summary>
        /// Perforce #3669
        /// </summary>
        public bool IsEnableVRChanged
        {
            // Plain stored flag; setting it triggers nothing in this class.
            get
            {
                return isEnableVRChanged;
            }
            set
            {
                isEnableVRChanged = value;
            }
        }


        /// <summary>
        /// success flag of OATServer initialization.
        /// </summary>
        public bool OATServerSuccess
        {
            get
            {
                return oatserversuccess;
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// OptionManager constructor
        /// </summary>
        public OptionManager( ) {
            // All success flags start true, so only a later failure turns one false; firstLogin
            // starts false. No repository key or temp path is set here.
            firstLogin = false;
            repositorySuccess = true;
            repositoryPathChangeSccess = true;
            repositoryWriteEnabled = true;
            folderExist = true;
            writeOpenFileSuccess = true;
            repositoryServiceSuccess = true;
            // 9.2.0 COMMUNITY ADD START OAT関連
            oatserversuccess = true;
            // 9.2.0 COMMUNITY ADD END OAT関連
        }

        /// <summary>
        /// OptionManager constructor
        /// </summary>
        /// <param name="strRepositoryKey">任意のレジストリキー</param>
        public OptionManager( string strRepositoryKey )
        {
            // Same starting flags as the parameterless constructor, plus the caller's repository
            // key.
            firstLogin = false;
            repositorySuccess = true;
            repositoryPathChangeSccess = true;
            repositoryWriteEnabled = true;
            folderExist = true;
            writeOpenFileSuccess = true;
            repositoryServiceSuccess = true;
            _strSCPRepositoryKey = strRepositoryKey;
            // GetTempPath returns a path ending in a separator, so appending the relative
            // subfolder gives a path of the form "<temp>\" followed by the two-level subfolder,
            // with no doubled or missing separator.
            StringBuilder buf = new StringBuilder(System.IO.Path.GetTempPath());
            buf.Append(@"Minoza\SCP");
            _strSCPProfileTempPath = buf.ToString();
        }

        #endregion

        #region Public Common Methods
        /// <summary>
        /// Initialize class for commuon access.
        /// </summary>
        /// <param name="emModelType">module definition(TM/DM/Neutral)</param>
        /// <returns>execution result</returns>
        /// <remarks>a full version</remarks>
        public Return Initialize( ModuleType emModelType, out WebScpResultCode webScpResultCode )
        {
            // Returns retSuccess only when every step for the given module type succeeds. It stops
            // at the first failing step, and what earlier steps loaded or wrote stays in place.
            iDssLog_.Info( cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodStart );

            // Set first so the out parameter has a value on every early return before
            // ApplyConfigFile can assign it.
            webScpResultCode = WebScpResultCode.NotUse;

            _emUserManagementCategory = UserManagementCategory.User;


            // Notification variants run as their base module but set _bNotification, which later
            // skips the write-back steps. For example, typeNotificationDM leaves emSysMode_ and
            // uiModelType_ at typeDM with _bNotification true.
            if ( emModelType == ModuleType.typeNotificationTM )
            {
                emSysMode_ = ModuleType.typeTM;
                uiModelType_ = (int)ModuleType.typeTM;
                _bNotification = true;
            }
            else if ( emModelType == ModuleType.typeNotificationDM )
            {
                emSysMode_ = ModuleType.typeDM;
                uiModelType_ = (int)ModuleType.typeDM;
                _bNotification = true;
            }
            else
            {
                // Any other type, including MT and Neutral, is kept unchanged in both fields.
                emSysMode_ = emModelType;
                uiModelType_ = (uint)emModelType;
            }

            // System info is built before any file is touched, because even the MT path below
            // needs it and returns right after.
            if ( !CreateOdSystemInfo( ) )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedCreateOdSystemInfo );
                return Return.retError;
            }

            /////////////////////
            // MTの場合ここまで
            /////////////////////
            if ( emModelType == ModuleType.typeMT )
            {
                iDssLog_.Info( cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodEnd );
                return Return.retSuccess;
            }

                // Both run before any file is applied. Their results are not checked, so neither
                // can make Initialize fail.
                MoveProfileForRoaming();
                InheritOldPrdctSettings( emModelType );

                // The default configuration file is applied before the user configuration file; a
                // failure here stops before the user file is read.
                if ( !ApplyDefaultConfigFile( ))
                {
                        iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedApplyDefaultConfigFile );
                        return Return.retError;
                }

                // Preset so that a failing ApplyConfigFile returns whatever _emInitializeState
                // then holds. Unless something changed it during the call, that is retError;
                // _emUseConfigFile starts from None for the same call.
                _emInitializeState = Return.retError;
                _emUseConfigFile = UseConfigFile.None;

                if ( !ApplyConfigFile( out webScpResultCode ) )
                {
                        iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedApplyConfigFile );
                        return _emInitializeState;
                }

                // Preferences follow configuration, defaults first and then the user preference
                // file, mirroring the configuration order.
                if ( !ApplyDefaultPreferenceFile( ))
                {
                        iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedDefaultApplyPreferenceFile );
                        return Return.retError;
                }

                if ( !ApplyPreferenceFile( ))
                {
                        iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedApplyPreferenceFile );
                        return Return.retError;
                }

                // In notification mode all three write-backs are skipped, so that instance only
                // reads files. Otherwise configuration, repository-local and preference files are
                // written in that order, and the first failure stops the rest.
                if ( !_bNotification )
                {
                    if ( !UpdateConfigFile( ))
                    {
                        iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedUpdateConfigFile );
                        return Return.retError;
                    }

                    if (!UpdateRepoLocalFile())
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, "UpdateRepoLocal failed" );
                        return Return.retError;
                    }

                    if ( !UpdatePreferenceFile( ) )
                    {
                        iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedUpdatePreferenceFile );
                        return Return.retError;
                    }
                }

                // Runs in both normal and notification mode, after all files are applied; a
                // failure here still fails Initialize even though files may already have been
                // written.
                if ( !CreateFolderAliasTable() )
                {
                        iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorCreateFolderAliasTable );
                        return Return.retError;
                }

            iDssLog_.Info( cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodEnd );
            return Return.retSuccess;  //Success
        }


        /// <summary>R4からのアップグレードかを返す</summary>
        public static bool IsR4Upgrade( )
        {
            bool isR4 = false;
            // Reads "MajorUpgrade" under the install key in HKEY_LOCAL_MACHINE, with "" as the
            // fallback when the value is absent. The check is an exact, case-sensitive compare, so
            // "r4" or " R4" gives false.
            string major = RegistryAccessor<string>.GetRegistryValue( RegType.HKEY_LOCAL_MACHINE, cstrRegKeyDSSPlayerProInstall, "MajorUpgrade", "" );
            if ( major == "R4" )
            {
                isR4 = true;
            }
            return isR4;
        }

        //製品独自仕様
        protected virtual bool InheritOldPrdctSettings( ModuleType enumModuleType )
        {
            // Virtual so a derived product class can replace the inheritance step. This version
            // ignores the module type and returns true whatever InheritR5Settings does.
            InheritR5Settings();
            return true;
        }

        /// <summary>
        /// Initialize class for preference apply.
        /// </summary>
        /// <param name="emModelType">module definition(TM/DM/Neutral)</param>
        /// <returns>execution result</returns>
        /// <remarks>a preference applying version</remarks>
        public Return MinimumInitializeForPreference( ModuleType emModelType )
        {
            // Sets only uiModelType_. No notification mapping is done, emSysMode_ is not touched
            // and no system info is built, so the type is stored exactly as passed before the
            // preference file is applied.
            uiModelType_ = (uint)emModelType;

            bool bSuccess = MinimumApplyPreferenceFile();

            if ( bSuccess )
            {
                return Return.retSuccess;
            }
            else
            {
                return Return.retError;
            }
        }
        #endregion

        #region Public Methods - Using Cache Object
        /// <summary>
        /// Generates cache data for system configuration editors. 
        /// </summary>
        /// <param name="clsObj">cache data</param>
        /// <returns>execution result</returns>
        /// <remarks>
        /// This function sets configurations once a cache object is allocated.  
        /// Also can set a default value when a cache is failed to load from repository. 
        /// </remarks>
        public Return CreateCache( out CacheOptionManager clsObj )
        {
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameCreateCache, cstrInfoMethodStart );

            // Recreated here because DeleteCache leaves the field null.
            if ( cacheOptionManager_ == null )
            {
                cacheOptionManager_ = new CacheOptionManager();
            }

            // Needs the profile loaded, normally by Initialize; without it the out value is null
            // and retError is returned.
            if ( odProfileData == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameCreateCache, cstrErrorNullodProfileData );
                return Return.retError;
            }

            // The clone is re-parsed from OuterXml into a new XmlDocument, so edits made through
            // the cache do not reach odProfileData until ApplyCache copies them back.
            XmlNode xNode = odProfileData.XML.Clone();
            if ( xNode == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameCreateCache, cstrErrorNullxNode );
                return Return.retError;
            }
        
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml( xNode.OuterXml );
            cacheOptionManager_.odProfile = xDoc; 

            XmlDocument odDefaultDataDoc = new XmlDocument();
            // Defaults are copied the same way, giving the editor its own document to fall back on
            // for values the profile lacks.
            odDefaultDataDoc.LoadXml( odDefaultData.XML.Clone().OuterXml );
            cacheOptionManager_.SetOdDefaultData( odDefaultDataDoc );

            // Initialized with the effective module type and system mode, so a notification module
            // edits as plain TM or DM.
            cacheOptionManager_.Initialize( uiModelType_, emSysMode_ );
            // The caller gets the instance held in cacheOptionManager_, so its edits and queued
            // events are exactly what ApplyCache later reads.
            clsObj = cacheOptionManager_;

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameCreateCache, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Save the configuration data configured in system configuration editors. 
        /// </summary>
        /// <returns>execution result</returns>
        /// <remarks>
        /// A cache data is used to configure a settings in system configuration editors.  
        /// Save the data in repositry after configuration.
        /// </remarks>
        public Return ApplyCache( )
        {
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameApplyCache, cstrInfoMethodStart );

            if ( cacheOptionManager_ == null )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameApplyCache, cstrErrorNullcacheOptionManager );
                return Return.retError;
            }

            // Fails without writing anything if the cache was never given a profile document.
            XmlDocument xDocCache = cacheOptionManager_.odProfile;
            if ( xDocCache == null )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameApplyCache, cstrErrorNullxDocCache );
                return Return.retError;
            }
            // Stored as a clone, so later edits in the cache do not change odProfileData until the
            // next ApplyCache.
            odProfileData.XML = (XmlDocument)xDocCache.Clone();

            // If the save fails, odProfileData already holds the edited data while the queued
            // events are neither raised nor cleared.
            OptionXml odProfileFile = new OptionXml( strProfileName_ );
            
            if ( !odProfileFile.FileSave( odProfileData.XML ) )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameApplyCache, cstrErrorFailedFileSave );
                return Return.retError;
            }

            // Events are raised in queue order and only after the file is saved. The handler is
            // checked on each pass, so a null handler simply skips that event.
            foreach( OptionManagerEventArgs e in cacheOptionManager_.arrEvent )
            {
                 if ( dataChangeEvent_ != null )
                 {
                     dataChangeEvent_( this, e );
                 }
            }

            // rendou #841 フォルダ隠し属性が反映されない(webSCP対応に合わせて、リポジトリ保存後にSetFolderAttributeすることとした) 
            // webSCP対応により、レジストリ保存後にする処理もcacheOptionManagerにキューしておき、ApplyCache()で先に実行しておくように変更
            FolderType emCheckType;
            // This second pass runs after saving and after all change events. It only handles
            // events with uiDataType 1, uiOperation not 3 and a post object, and that post object
            // is cast to CfgFdFolder.
            foreach( OptionManagerEventArgs e in cacheOptionManager_.arrEvent )
            {
                if ( e.uiDataType == 1 && e.uiOperation != 3 && e.clsPostObj != null )
                {
                    GetParentOfCustomFolder( (CfgFdFolder)(e.clsPostObj), out emCheckType   );              
                    // The range tests depend on the declared order of FolderType members; each
                    // pair of bounds is inclusive, and the download trays of both modules are
                    // added one by one.
                    if ( ( emCheckType >= FolderType.DM_SetFileTray  &&  emCheckType <= FolderType.DM_MyTray )  ||
                        ( emCheckType >= FolderType.TM_SetFileTray  &&  emCheckType <= FolderType.TM_TranscribingTrayB  )  ||
                        //FolderType.DM_DictationTray もまぎれているので TM で抽出して追加
                        ( emCheckType == FolderType.DM_DictationTray && ((CfgFdFolder)(e.clsPostObj)).uiType >= 1000 ) ||
                        ( emCheckType == FolderType.DM_DownloadTray || emCheckType == FolderType.TM_DownloadTray ) )
                    {
                        // The attribute is set only when the access check passes. A failed
                        // SetFolderAttribute is logged and the loop goes on, so ApplyCache still
                        // returns retSuccess.
                        if ( CheckAccessFolderAttribute( ((CfgFdFolder)(e.clsPostObj)) ) == true )
                        {
                            if( SetFolderAttribute( ((CfgFdFolder)(e.clsPostObj)) ) == false )
                            {
                                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrErrorFailedSetFolderAttribute );
                            }
                        }
                    }
                }
            }
            // Clearing after both passes stops the next ApplyCache from raising the same events or
            // resetting the same folder attributes.
            cacheOptionManager_.ClearEvent( );

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameApplyCache, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Delete cache object for system configuration editors. 
        /// </summary>
        /// <remarks>
        /// This function deletes the cache object.  
        /// </remarks>
        public void DeleteCache( )
        {
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameDeleteCache, cstrInfoMethodStart );

            // Requires a live cache. Afterwards ApplyCache returns retError until CreateCache
            // builds a new one.
            cacheOptionManager_.DelOdProfileData();
            cacheOptionManager_ = null;

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameDeleteCache, cstrInfoMethodEnd );
        }
        #endregion

        #region Public User Methods
        /// <summary>
        /// Get  Main Window Configuration 
        /// </summary>
        /// <param name="clsObj">UsrWcMainWindow to get</param>
        /// <returns>execution result</returns>
        public Return GetUsrWcMainWindow( out UsrWcMainWindow clsObj )
        {
            // Every window getter below follows one pattern: check odAppliData, format the XPath
            // with the module number, copy the node into a new document and wrap it. Any missing
            // piece gives a null out value and retError.
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrWcMainWindow, cstrInfoMethodStart );

            if ( odAppliData == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrWcMainWindow, cstrErrorNullodAppliData );
                return Return.retError;
            }

            StringBuilder xPath = new StringBuilder();
            // DM gives typeDM's number and every other type gives typeTM's, so Neutral reads the
            // TM settings.
            xPath.AppendFormat( strUsrMainWindowXPath, ( uiModelType == (uint)ModuleType.typeDM ) ? (int)ModuleType.typeDM : (int)ModuleType.typeTM ); 

            XmlNode xDoc = odAppliData.getXmlNode( xPath.ToString() );
            if ( xDoc == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrWcMainWindow, cstrErrorNullxNode );
                return Return.retError;
            }

            // Re-parsing OuterXml gives the returned object a standalone document, so its changes
            // do not alter odAppliData.
            XmlDocument xDocCache = new XmlDocument();
            xDocCache.LoadXml( xDoc.OuterXml ); 

            // Unlike the other window getters, the main window object also receives the current
            // module type.
            clsObj = new UsrWcMainWindow( xDocCache, (ModuleType)uiModelType );
            
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrWcMainWindow, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Get  VREditor Configuration 
        /// </summary>
        /// <param name="clsObj">UsrWcVREditor to get</param>
        /// <returns>execution result</returns>
        public Return GetUsrWcVREditor( out UsrWcVREditor clsObj)
        {
            // DM-only, checked before the start log entry. After this guard the XPath below is
            // always formatted with typeDM's number.
            if ( uiModelType != (uint)ModuleType.typeDM )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetGetUsrWcVREditor, cstrNotSupportedForTM);
                return Return.retError;
            }

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetGetUsrWcVREditor, cstrInfoMethodStart );

            if ( odAppliData == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetGetUsrWcVREditor, cstrErrorNullodAppliData );
                return Return.retError;
            }

            StringBuilder xPath = new StringBuilder();
            xPath.AppendFormat( strUsrVREditorXPath, ( uiModelType == (uint)ModuleType.typeDM ) ? (int)ModuleType.typeDM : (int)ModuleType.typeTM );

            XmlNode xDoc = odAppliData.getXmlNode( xPath.ToString() );
            if ( xDoc == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetGetUsrWcVREditor, cstrErrorNullxNode );
                return Return.retError;
            }

            XmlDocument xDocCache = new XmlDocument();
            xDocCache.LoadXml( xDoc.OuterXml ); 
            // Built from a copy, so editor settings changed through this object stay out of
            // odAppliData.
            clsObj = new UsrWcVREditor ( xDocCache ); 

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetGetUsrWcVREditor, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Get  TextCorrectionWindow Configuration 
        /// </summary>
        /// <param name="clsObj">UsrWcMainWindow to get</param>
        /// <returns>execution result</returns>
        public Return GetUsrWcTextCorrectionWindow( out UsrWcTextCorrectionWindow clsObj )
        {

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrWcTextCorrectionWindow, cstrInfoMethodStart );

            if ( odAppliData == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrWcTextCorrectionWindow, cstrErrorNullodAppliData );
                return Return.retError;
            }

            StringBuilder xPath = new StringBuilder();
            // Uses the same DM-or-TM choice as the main window; a TM module reads TM's text
            // correction node.
            xPath.AppendFormat( strUsrTCWXPath, ( uiModelType == (uint)ModuleType.typeDM ) ? (int)ModuleType.typeDM : (int)ModuleType.typeTM );

            XmlNode xDoc = odAppliData.getXmlNode( xPath.ToString() );
            if ( xDoc == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrWcTextCorrectionWindow, cstrErrorNullxNode );
                return Return.retError;
            }

            XmlDocument xDocCache = new XmlDocument();
            xDocCache.LoadXml( xDoc.OuterXml );
            // The wrapped document is a standalone copy of the selected node.
            clsObj = new UsrWcTextCorrectionWindow ( xDocCache );

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrWcMainWindow, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Get  TranscribeBar Configuration 
        /// </summary>
        /// <param name="clsObj">UsrWcTranscribeBar to get</param>
        /// <returns>execution result</returns>
        public Return GetUsrWcTranscribeBar( out UsrWcTranscribeBar clsObj )
        {

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrWcTranscribeBar, cstrInfoMethodStart );


            if ( odAppliData == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrWcTranscribeBar, cstrErrorNullodAppliData );
                return Return.retError;
            }

            StringBuilder xPath = new StringBuilder();
            // Formatted like the other windows, so Neutral and TM both read the TM transcribe bar
            // settings.
            xPath.AppendFormat( strUsrTranscribeBarXPath, ( uiModelType == (uint)ModuleType.typeDM ) ? (int)ModuleType.typeDM : (int)ModuleType.typeTM );

            XmlNode xDoc = odAppliData.getXmlNode( xPath.ToString() );
            if ( xDoc == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrWcTranscribeBar, cstrErrorNullxNode );
                return Return.retError;
            }

            XmlDocument xDocCache = new XmlDocument();
            xDocCache.LoadXml( xDoc.OuterXml );
            clsObj = new UsrWcTranscribeBar ( xDocCache );

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrWcTranscribeBar, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Get  PlaybackControlWindow Configuration 
        /// </summary>
        /// <param name="clsObj">UsrWcPlaybackControlWindow to get</param>
        /// <returns>execution result</returns>
        public Return GetUsrWcPlaybackControlWindow( out UsrWcPlaybackControlWindow clsObj )
        {

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrWcPlaybackControlWindow, cstrInfoMethodStart );


            if ( odAppliData == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrWcPlaybackControlWindow, cstrErrorNullodAppliData );
                return Return.retError;
            }

            StringBuilder xPath = new StringBuilder();
            // Uses the same XPath formatting rule as the other window getters.
            xPath.AppendFormat( strUsrPlaybackControlWindowXPath, ( uiModelType == (uint)ModuleType.typeDM ) ? (int)ModuleType.typeDM : (int)ModuleType.typeTM );

            XmlNode xDoc = odAppliData.getXmlNode( xPath.ToString() );
            if ( xDoc == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrWcPlaybackControlWindow, cstrErrorNullxNode );
                return Return.retError;
            }

            XmlDocument xDocCache = new XmlDocument();
            xDocCache.LoadXml( xDoc.OuterXml );
            clsObj = new UsrWcPlaybackControlWindow ( xDocCache ); 

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrWcPlaybackControlWindow, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Get  DirectrecordingWindow Configuration 
        /// </summary>
        /// <param name="clsObj">UsrWcDirectrecordingWindow to get</param>
        /// <returns>execution result</returns>
        public Return GetUsrWcDirectrecordingWindow( out UsrWcDirectrecordingWindow clsObj )
        {

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrWcDirectrecordingWindow, cstrInfoMethodStart );


            if ( odAppliData == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrWcDirectrecordingWindow, cstrErrorNullodAppliData );
                return Return.retError;
            }

            StringBuilder xPath = new StringBuilder();
            // Uses the same copy-and-wrap steps as the other window getters.
            xPath.AppendFormat( strUsrDirectrecordingWindowXPath, ( uiModelType == (uint)ModuleType.typeDM ) ? (int)ModuleType.typeDM : (int)ModuleType.typeTM );

            XmlNode xDoc = odAppliData.getXmlNode( xPath.ToString() );
            if ( xDoc == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrWcDirectrecordingWindow, cstrErrorNullxNode );
                return Return.retError;
            }

            XmlDocument xDocCache = new XmlDocument();
            xDocCache.LoadXml( xDoc.OuterXml );
            clsObj = new UsrWcDirectrecordingWindow ( xDocCache );

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrWcDirectrecordingWindow, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Get  NotificationWindow Configuration 
        /// </summary>
        /// <param name="clsObj">UsrWcNotificationWindow to get</param>
        /// <returns>execution result</returns>
        public Return GetUsrWcNotificationWindow( out UsrWcNotificationWindow clsObj )
        {
            // Log names come from reflection instead of constants, so the class entry reads as the
            // declaring type's name and the method entry as this method's name.
            System.Reflection.MethodBase mb = System.Reflection.MethodBase.GetCurrentMethod();
            iDssLog_.Debug( mb.DeclaringType.Name, mb.Name, cstrInfoMethodStart );


            if ( odAppliData == null )
            {
                clsObj = null;
                iDssLog_.Error( mb.DeclaringType.Name, mb.Name, cstrErrorNullodAppliData );
                return Return.retError;
            }

            StringBuilder xPath = new StringBuilder();
            // As in the other window getters, only DM selects typeDM's number.
            xPath.AppendFormat( strUsrNotificationWindowXPath, ( uiModelType == (uint)ModuleType.typeDM ) ? (int)ModuleType.typeDM : (int)ModuleType.typeTM );

            XmlNode xDoc = odAppliData.getXmlNode( xPath.ToString() );
            if ( xDoc == null )
            {
                clsObj = null;
                iDssLog_.Error( mb.DeclaringType.Name, mb.Name, cstrErrorNullxNode );
                return Return.retError;
            }

            XmlDocument xDocCache = new XmlDocument();
            xDocCache.LoadXml( xDoc.OuterXml );
            clsObj = new UsrWcNotificationWindow( xDocCache );

            iDssLog_.Debug( mb.DeclaringType.Name, mb.Name, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Get Other UsrOtherSettings Configuration 
        /// </summary>
        /// <param name="clsObj">UsrOtherSettings to get</param>
        /// <returns>execution result</returns>
        public Return GetUsrOtherSettings( out UsrOtherSettings clsObj )
        {
            // Uses the module set at initialization, so a DM module gets DM settings and anything
            // else gets TM's.
            Return ret =  GetUsrOtherSettings( out clsObj, uiModelType );
            return ret;
        }

        /// <summary>
        /// Get Other UsrOtherSettings Configuration 
        /// </summary>
        /// <param name="clsObj">UsrOtherSettings to get</param>
        /// <returns>execution result</returns>
        public Return GetOtherUsrOtherSettings( out UsrOtherSettings clsObj )
        {
            // Picks the opposite module: DM maps to TM, and every other type, Neutral included,
            // maps to DM. For example, a TM module reads DM's settings here.
            uint type;
            if ( uiModelType == (uint)ModuleType.typeDM )
            {
                type = (uint)ModuleType.typeTM;
            }
            else
            {
                type = (uint)ModuleType.typeDM;
            }
            Return ret =  GetUsrOtherSettings( out clsObj, type );
            return ret;
        }

        /// <summary>
        /// Get DM UsrOtherSettings Configuration 
        /// </summary>
        /// <param name="clsObj">UsrOtherSettings to get</param>
        /// <returns>execution result</returns>
        public Return GetDmUsrOtherSettings( out UsrOtherSettings clsObj )
        {
            // Reads DM's settings whatever module this instance was initialized for.
            Return ret = GetUsrOtherSettings( out clsObj, (uint)ModuleType.typeDM );
            return ret;
        }

        /// <summary>
        /// Get TM UsrOtherSettings Configuration 
        /// </summary>
        /// <param name="clsObj">UsrOtherSettings to get</param>
        /// <returns>execution result</returns>
        public Return GetTmUsrOtherSettings( out UsrOtherSettings clsObj )
        {
            // Reads TM's settings whatever module this instance was initialized for.
            Return ret = GetUsrOtherSettings( out clsObj, (uint)ModuleType.typeTM );
            return ret;
        }


        /// <summary>
        /// Get UsrOtherSettings Configuration 
        /// </summary>
        /// <param name="clsObj">UsrOtherSettings to get</param>
        /// <param name="modelType">modelType</param>
        /// <returns>execution result</returns>
        private Return GetUsrOtherSettings( out UsrOtherSettings clsObj, uint modelType )
        {
            // modelType only chooses between DM and everything else, which falls to TM; the node
            // is copied into a standalone document as in the window getters.
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrOtherSettings, cstrInfoMethodStart );

            if ( odAppliData == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrOtherSettings, cstrErrorNullodAppliData );
                return Return.retError;
            }

            StringBuilder xPath = new StringBuilder();
            xPath.AppendFormat( strUsrOtherSettingsXPath, ( modelType == (uint)ModuleType.typeDM ) ? (int)ModuleType.typeDM : (int)ModuleType.typeTM );

            XmlNode xDoc = odAppliData.getXmlNode( xPath.ToString() );
            if ( xDoc == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetUsrOtherSettings, cstrErrorNullxNode );
                return Return.retError;
            }

            XmlDocument xDocCache = new XmlDocument();
            xDocCache.LoadXml( xDoc.OuterXml );
            clsObj = new UsrOtherSettings( xDocCache );

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetUsrOtherSettings, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        #endregion

        #region Public System Methods
        /// <summary>
        /// Get SystemInfo Configuration
        /// </summary>
        /// <param name="clsObj">OdSystemInfo to get</param>
        /// <returns>execution result</returns>
        /// <remarks>
        /// Stores only pared enum's SystemInfo.  
        /// TM or DM enum is setting according to module starting.
        /// </remarks> 
        public Return GetSystemInfo( out OdSystemInfo clsObj )
        {

            // Needs CreateOdSystemInfo to have succeeded, which Initialize does for every module
            // type including MT.
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetSystemInfo, cstrInfoMethodStart );

            if ( _odSystemInfo == null )
            {
                clsObj = null;
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameGetSystemInfo, cstrErrorNullodSystemInfo );
                return Return.retError;
            }

            // The object held in _odSystemInfo is handed out directly, not a copy.
            clsObj = _odSystemInfo;

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameGetSystemInfo, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        #endregion
        #region Public System Methods - New Interfaces for Configuration Server
        /// <summary>
        /// Input CfgIdAuthorIdentifier configuration.
        /// </summary>
        /// <param name="clsObj">configuration</param>
        /// <returns>execution result</returns>
        public Return SetCfgIdAuthorIdentifier( CfgIdAuthorIdentifier clsObj )
        {
            // Every Cfg setter below follows this pattern: call the base-class setter, and stop
            // before writing if it returns retError. Any other result goes on to save the whole
            // current odProfileData.XML to strProfileName_. A save failure returns retError after
            // the base setter has already run.
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgIdAuthorIdentifier, cstrInfoMethodStart );

            Return ret = base.SetCfgIdAuthorIdentifier( clsObj );
            if ( ret == Return.retError )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgIdAuthorIdentifier, cstrErrorFailedSetCfgIdAuthorIdentifier );
                return Return.retError;
            }

            OptionXml odProfileFile = new OptionXml( strProfileName_ );

            if ( !odProfileFile.FileSave( odProfileData.XML ) )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgIdAuthorIdentifier, cstrErrorFailedFileSave );
                return Return.retError;
            }

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgIdAuthorIdentifier, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Input CfgIdTranscriptionistIdentifier configuration.
        /// </summary>
        /// <param name="clsObj">configuration</param>
        /// <returns>execution result</returns>
        public Return SetCfgIdTranscriptionistIdentifier( CfgIdTranscriptionistIdentifier clsObj )
        {
            // Same delegate-then-save pattern; nothing is written if the base setter returns
            // retError.
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgIdTranscriptionistIdentifier, cstrInfoMethodStart );

            Return ret = base.SetCfgIdTranscriptionistIdentifier( clsObj );
            if ( ret == Return.retError )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgIdTranscriptionistIdentifier, cstrErrorFailedSetCfgIdTranscriptionistIdentifier );
                return Return.retError;
            }

            OptionXml odProfileFile = new OptionXml( strProfileName_ );

            if ( !odProfileFile.FileSave( odProfileData.XML ) )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgIdTranscriptionistIdentifier, cstrErrorFailedFileSave );
                return Return.retError;
            }

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgIdTranscriptionistIdentifier, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Input CfgMnLogging configuration.
        /// </summary>
        /// <param name="clsObj">configuration</param>
        /// <returns>execution result</returns>
        public Return SetCfgMnLogging( CfgMnLogging clsObj )
        {
            // Logging settings are saved by rewriting the whole profile file, not just the logging
            // part.
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnLogging, cstrInfoMethodStart );

            Return ret = base.SetCfgMnLogging( clsObj );
            if ( ret == Return.retError )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnLogging, cstrErrorFailedSetCfgMnLogging );
                return Return.retError;
            }

            OptionXml odProfileFile = new OptionXml( strProfileName_ );

            if ( !odProfileFile.FileSave( odProfileData.XML ) )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnLogging, cstrErrorFailedFileSave );
                return Return.retError;
            }

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnLogging, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Input CfgMnSoftwareUpdate configuration
        /// </summary>
        /// <param name="clsObj">configuration</param>
        /// <returns>execution result</returns>
        public Return SetCfgMnSoftwareUpdate( CfgMnSoftwareUpdate clsObj )
        {
            // Same pattern; the file save covers every profile section, not only the software
            // update part.
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnSoftwareUpdate, cstrInfoMethodStart );

            Return ret = base.SetCfgMnSoftwareUpdate( clsObj );
            if ( ret == Return.retError )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnSoftwareUpdate, cstrErrorFailedSetCfgMnSoftwareUpdate );
                return Return.retError;
            }

            OptionXml odProfileFile = new OptionXml( strProfileName_ );

            if ( !odProfileFile.FileSave( odProfileData.XML ) )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnSoftwareUpdate, cstrErrorFailedFileSave );
                return Return.retError;
            }

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnSoftwareUpdate, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Input CfgMnFirmwareUpdate configuration.
        /// </summary>
        /// <param name="clsObj">configuration</param>
        /// <returns>execution result</returns>
        public Return SetCfgMnFirmwareUpdate( CfgMnFirmwareUpdate clsObj )
        {
            // Only retError from the base setter stops the save; any other result continues to the
            // file write.
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnFirmwareUpdate, cstrInfoMethodStart );

            Return ret = base.SetCfgMnFirmwareUpdate( clsObj );
            if ( ret == Return.retError )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnFirmwareUpdate, cstrErrorFailedSetCfgMnFirmwareUpdate );
                return Return.retError;
            }

            OptionXml odProfileFile = new OptionXml( strProfileName_ );

            if ( !odProfileFile.FileSave( odProfileData.XML ) )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnFirmwareUpdate, cstrErrorFailedFileSave );
                return Return.retError;
            }

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnFirmwareUpdate, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Input CfgMnDeviceDetector configuration
        /// </summary>
        /// <param name="clsObj">configuration</param>
        /// <returns>execution result</returns>
        public Return SetCfgMnDeviceDetector( CfgMnDeviceDetector clsObj )
        {
            // Same delegate-then-save steps as the other Cfg setters.
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnDeviceDetector, cstrInfoMethodStart );

            Return ret = base.SetCfgMnDeviceDetector( clsObj );
            if ( ret == Return.retError )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnDeviceDetector, cstrErrorFailedSetCfgMnDeviceDetector );
                return Return.retError;
            }

            OptionXml odProfileFile = new OptionXml( strProfileName_ );

            if ( !odProfileFile.FileSave( odProfileData.XML ) )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnDeviceDetector, cstrErrorFailedFileSave );
                return Return.retError;
            }

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnDeviceDetector, cstrInfoMethodEnd );
            return Return.retSuccess;
        }

        /// <summary>
        /// Input CfgMnPermission configuration
        /// </summary>
        /// <param name="clsObj">configuration</param>
        /// <returns>execution result</returns>
        public Return SetCfgMnPermission( CfgMnPermission clsObj )
        {
            // Permission settings follow the same pattern; a failed save leaves whatever change
            // the base setter made in place.
            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnPermission, cstrInfoMethodStart );

            Return ret = base.SetCfgMnPermission( clsObj );
            if ( ret == Return.retError )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnPermission, cstrErrorFailedSetCfgMnPermission );
                return Return.retError;
            }

            OptionXml odProfileFile = new OptionXml( strProfileName_ );

            if ( !odProfileFile.FileSave( odProfileData.XML ) )
            {
                iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnPermission, cstrErrorFailedFileSave );
                return Return.retError;
            }

            iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnPermission, cstrInfoMethodEnd );
            return Return.retSuccess;
        }
        #endregion
    }
}
