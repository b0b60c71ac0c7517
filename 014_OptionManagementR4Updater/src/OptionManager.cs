/*
 * Loads, caches and saves option data for the module type chosen at start-up. The profile XML
 * lives in odProfileData and is written back to the file named by strProfileName_ after every Set
 * call and every ApplyCache. Initialize must run first: it fixes the module type and reads system
 * info, then, for any type but MT, applies the default, config and preference files in that order.
 * Edits either go straight through the Set methods, which call the base setter and then save the
 * whole profile, or through a cache. CreateCache hands out a detached copy; ApplyCache copies it
 * back, saves it, raises the queued change events and sets folder attributes; DeleteCache drops
 * it. The window-style getters read odAppliData and return objects built on detached copies of the
 * matching XML node.
 */
using System;
using System.Text;
using System.Xml;
namespace OptionManagementR4Updater
{
    /// <summary>
    /// Option管理部品
    /// </summary>
    public partial class OptionManager : IOptionManager
    {
        /// <summary>
        /// Option管理部品を初期化します。
        /// </summary>
        /// <param name="emModelType">書き起こし作業部品種別[in]</param>
        /// <param name="emModelTypeDMTM">書き起こし作業部品種別（DM/TM）[in]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return Initialize(ModuleType emModelType, ModuleType emModelTypeDMTM)
        {
            // Each early return below logs an error instead of the end message, so a missing end
            // line in the log marks which step stopped initialization.
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodStart);

            // for now, the Option Manager can only handle user management policies.
            _emUserManagementCategory = UserManagementCategory.User;

            // In notification mode the working module comes from the second argument, and only DM
            // or TM are taken. Any other value leaves emSysMode_ and uiModelType_ as they were,
            // while _bNotification is still set. For example, (typeNotification, typeTM) sets
            // emSysMode_ to typeTM, while (typeNotification, typeMT) changes neither field.
            if (emModelType == ModuleType.typeNotification)
            {
                if (emModelTypeDMTM == ModuleType.typeDM || emModelTypeDMTM == ModuleType.typeTM)
                {
                    emSysMode_ = emModelTypeDMTM;
                    // uiModelType_ is the numeric form of the same module type; CreateCache passes
                    // it, together with emSysMode_, to the cache object.
                    uiModelType_ = (uint)emModelTypeDMTM;
                }
                _bNotification = true;
            }
            else
            {
                // Every other module type is used directly as both the system mode and the numeric
                // model type. _bNotification is not assigned on this path, so it keeps any earlier
                // value.
                emSysMode_ = emModelType;
                uiModelType_ = (uint)emModelType;
            }

            #region od_system_info.xmlを読み込みXMLの項目を展開する処理
            // od_system_info.xml読み込み、各プロパティにセット
            if (!CreateOdSystemInfo())
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedCreateOdSystemInfo);
                // System info is read before the MT check, so a failure here stops every module
                // type, MT included.
                return Return.retError;
            }
            #endregion 

            //MT、DMEC、DM、TMが対象
            if (emModelType == ModuleType.typeMT)
            {
                // MT returns success here, so none of the default, config or preference steps run
                // for it. A typeNotification call is not MT even when the second argument was MT,
                // so it goes on to those steps.
                iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodEnd);
                return Return.retSuccess;
            }

            #region od_default.xmlを読み込みXMLの項目を展開する処理
            // デフォルトコンフィグファイル適用
            if (!ApplyDefaultConfigFile())
            {
                // Defaults are applied before the config and preference files, and each later step
                // runs only if the earlier one succeeded, so the first failure leaves the
                // remaining files unread.
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedApplyDefaultConfigFile);
                return Return.retError;
            }
            #endregion 

            // Both fields are reset just before ApplyConfigFile. A failure there returns whatever
            // _emInitializeState holds after that call, starting from retError, rather than the
            // fixed retError the other failure paths return.
            _emInitializeState = Return.retError;
            _emUseConfigFile = UseConfigFile.None;

            #region 従来のコンフィグファイル（od_config.xml）から設定を展開
            // Configファイルを読み込み、アプリケーションファイルを作成
            // od_config.xml 読み込みXMLの項目をodProfileData.XMLに上書きする処理
            if (!ApplyConfigFile())
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedApplyConfigFile);
                return _emInitializeState;
            }
            #endregion 

            #region od_profile.xmlから設定を展開
            // Preferenceファイルを読み込む
            if (!ApplyPreferenceFile())
            {
                // The preference file is read last, after the config file has been merged. Its
                // failure returns a fixed retError whatever _emInitializeState holds.
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedApplyPreferenceFile);
                return Return.retError;
            }
            # endregion
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// 処理中断用Optionキャッシュオブジェクトを新規に作成します。
        /// </summary>
        /// <param name="clsObj">処理中断用Optionキャッシュオブジェクト[out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return CreateCache(out CacheOptionManager clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameCreateCache, cstrInfoMethodStart);

            // キャッシュオブジェクトの作成
            if (cacheOptionManager_ == null)
            {
                // One cache instance is kept in cacheOptionManager_ and reused by later calls
                // until DeleteCache clears it.
                cacheOptionManager_ = new CacheOptionManager();
            }
            // The cache is created before this check, so when odProfileData is null the method
            // returns an error with clsObj null, yet cacheOptionManager_ stays assigned.
            if (odProfileData == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCreateCache, cstrErrorNullodProfileData);
                return Return.retError;
            }
            // The profile is cloned and then reparsed from OuterXml into a new XmlDocument. Edits
            // made through the cache therefore do not reach odProfileData until ApplyCache copies
            // them back.
            XmlNode xNode = odProfileData.XML.Clone();
            if (xNode == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCreateCache, cstrErrorNullxNode);
                return Return.retError;
            }
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(xNode.OuterXml);
            cacheOptionManager_.odProfile = xDoc;

            // odDefaultDataのレファレンス切断
            XmlDocument xDefaultDoc = new XmlDocument();
            // Default data is copied the same way, so the cache holds its own default document and
            // changes to it leave odDefaultData as it was.
            xDefaultDoc.LoadXml(odDefaultData.XML.Clone().OuterXml);
            cacheOptionManager_.SetOdDefaultData(xDefaultDoc);

            // キャッシュオブジェクトの初期化
            cacheOptionManager_.Initialize(uiModelType_, emSysMode_);

            // The caller gets the same object that cacheOptionManager_ holds, so its edits and
            // queued events are what ApplyCache and DeleteCache later act on. A second CreateCache
            // call replaces that object's profile document with a fresh copy of odProfileData,
            // discarding edits not yet applied.
            clsObj = cacheOptionManager_;
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameCreateCache, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        /// <summary>
        /// OptionプロファイルデータにキャッシュされているOption情報を反映します。
        /// </summary>
        /// <returns>処理結果種別[Return]</returns>
        public Return ApplyCache()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyCache, cstrInfoMethodStart);
            // Cacheオブジェクトに対する必要な検査の追加
            if (cacheOptionManager_ == null)
            {
                // ApplyCache needs a CreateCache call since the last DeleteCache; otherwise it
                // returns an error without touching the profile or the file.
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyCache, cstrErrorNullcacheOptionManager);
                return Return.retError;
            }
            // odProfileDataの内容をxDocCacheで上書き
            XmlDocument xDocCache = cacheOptionManager_.odProfile;
            if (xDocCache == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyCache, cstrErrorNullxDocCache);
                return Return.retError;
            }
            
            // The cache document is cloned again rather than assigned, so later edits through the
            // same cache object do not change odProfileData until the next ApplyCache.
            odProfileData.XML = (XmlDocument)xDocCache.Clone();
            // odProfileDataの内容をキャッシュファイルに保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            // The file is saved before any event fires. If saving fails, the method returns with
            // odProfileData already replaced but the events still queued, because ClearEvent is
            // not reached.
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyCache, cstrErrorFailedFileSave);
                return Return.retError;
            }
            // Configファイル更新前情報保存
            foreach (OptionManagerEventArgs clsEvent in cacheOptionManager_.arrEvent)
            {
                // Each queued event goes to subscribers once, in queue order, after the profile
                // has been saved. With no subscribers this loop does nothing, but the
                // folder-attribute pass below still runs.
                if (OnOptionChangeEvent != null)
                {
                    OnOptionChangeEvent(this, clsEvent);
                }
            }

            // フォルダアクセス権付与
            foreach (OptionManagerEventArgs clsEvent in cacheOptionManager_.arrEvent)
            {
                // The second pass takes only folder events that are not deletions and that carry a
                // post object, because the attribute step works on the folder as it now stands.
                if (clsEvent.uiDataType == (uint)OptionManagerEventArgs.OptionManagerDataType.OptionManagerDataCfgFdFolder &&
                    clsEvent.uiOperation != (uint)OptionManagerEventArgs.OptionManagerOperationType.OptionManagerOperationDelete &&
                    clsEvent.clsPostObj != null)
                {
                    FolderType uiPfType;
                    // The parent tray decides whether attributes are written. Accepted parents are
                    // a DM tray from DM_IncomingTray through DM_DeviceTray, a TM tray from
                    // TM_MyTranscriptionsTray through TM_SpellCheckTray, either download tray, or
                    // DM_DictationTray when the folder's own uiType is at least
                    // UserCustomFolderIdTypeMin. These range tests depend on the declared order of
                    // FolderType.
                    GetParentOfCustomFolder((CfgFdFolder)clsEvent.clsPostObj, out uiPfType);
                    if ((uiPfType >= FolderType.DM_IncomingTray && uiPfType <= FolderType.DM_DeviceTray) ||
                        (uiPfType >= FolderType.TM_MyTranscriptionsTray && uiPfType <= FolderType.TM_SpellCheckTray) ||
                        (uiPfType == FolderType.DM_DictationTray && ((CfgFdFolder)clsEvent.clsPostObj).uiType >= (uint)FolderType.UserCustomFolderIdTypeMin) ||
                        uiPfType == FolderType.DM_DownloadTray || uiPfType == FolderType.TM_DownloadTray)
                    {
                        // CheckAccessFolderAttribute gates the write. A failed SetFolderAttribute
                        // is only logged, so ApplyCache still succeeds and the remaining events
                        // are still processed.
                        if (CheckAccessFolderAttribute(((CfgFdFolder)clsEvent.clsPostObj)))
                        {
                            if (SetFolderAttribute(((CfgFdFolder)clsEvent.clsPostObj)) == false)
                            {
                                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrErrorFailedSetFolderAttribute);
                            }
                        }
                    }
                }
            }
            // Events are cleared only after both passes, so each one is raised once per successful
            // ApplyCache. The cache object and its profile document stay in place for further
            // edits.
            cacheOptionManager_.ClearEvent();
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyCache, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        /// <summary>
        /// 現在のXML格納Optionキャッシュオブジェクトを削除します。
        /// </summary>
        public void DeleteCache()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameDeleteCache, cstrInfoMethodStart);
            // DeleteCache releases the cache's profile data and drops the reference. The next
            // CreateCache then builds a new cache object, and until then ApplyCache returns an
            // error.
            cacheOptionManager_.DelOdProfileData();
            cacheOptionManager_ = null;
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameDeleteCache, cstrInfoMethodEnd);
        }

        /// <summary>
        /// ウィンドウスタイル情報(メイン)を取得する。
        /// </summary>
        /// <param name="clsObj">ウィンドウスタイル[out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return GetUsrWcMainWindow(out UsrWcMainWindow clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUsrWcMainWindow, cstrInfoMethodStart);
            // The window-style getters read odAppliData, not the profile. They fail, leaving
            // clsObj null, when odAppliData is null or when the XPath matches no node.
            if (odAppliData == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetUsrWcMainWindow, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder sbXPath = new StringBuilder();
            // The XPath template's format item gets 1 when uiModelType equals typeDM and 2 for any
            // other value, so TM and every other non-DM type share the second entry.
            sbXPath.AppendFormat(strUsrMainWindowXPath, (uiModelType == (uint)ModuleType.typeDM) ? 1 : 2);

            XmlNode xNode = odAppliData.getXmlNode(sbXPath.ToString());
            if (xNode == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetUsrWcMainWindow, cstrErrorNullxNode);
                return Return.retError;
            }

            XmlDocument xDoc = new XmlDocument();
            // The matched node is copied into a standalone XmlDocument through its OuterXml, so
            // the returned object shares no nodes with odAppliData.
            xDoc.LoadXml(xNode.OuterXml);
            // Of these getters, only the main window object also receives the module type, cast
            // back from uiModelType.
            clsObj = new UsrWcMainWindow(xDoc,(ModuleType)uiModelType);
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUsrWcMainWindow, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        /// <summary>
        /// ウィンドウスタイル情報(書き起こし再生バー)を取得する。
        /// </summary>
        /// <param name="clsObj">ウィンドウスタイル[out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return GetUsrWcTranscribeBar(out UsrWcTranscribeBar clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUsrWcTranscribeBar, cstrInfoMethodStart);
            if (odAppliData == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetUsrWcTranscribeBar, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder sbXPath = new StringBuilder();
            // Same index rule as the main window: 1 for DM, 2 for anything else.
            sbXPath.AppendFormat(strUsrTranscribeBarXPath, (uiModelType == (uint)ModuleType.typeDM) ? 1 : 2);

            XmlNode xNode = odAppliData.getXmlNode(sbXPath.ToString());
            if (xNode == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetUsrWcTranscribeBar, cstrErrorNullxNode);
                return Return.retError;
            }

            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(xNode.OuterXml);
            // The transcribe bar is built from the copied XML alone, without the module type.
            clsObj = new UsrWcTranscribeBar(xDoc);
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUsrWcTranscribeBar, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        /// <summary>
        /// ウィンドウスタイル情報(再生コントロール)を取得する。
        /// </summary>
        /// <param name="clsObj">ウィンドウスタイル[out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return GetUsrWcPlaybackControlWindow(
            out UsrWcPlaybackControlWindow clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUsrWcPlaybackControlWindow, cstrInfoMethodStart);
            if (odAppliData == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetUsrWcPlaybackControlWindow, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder sbXPath = new StringBuilder();
            // The playback control window uses its own XPath template with the same DM-or-other
            // index.
            sbXPath.AppendFormat(strUsrPlaybackControlWindowXPath, (uiModelType == (uint)ModuleType.typeDM) ? 1 : 2);

            XmlNode xNode = odAppliData.getXmlNode(sbXPath.ToString());
            if (xNode == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetUsrWcPlaybackControlWindow, cstrErrorNullxNode);
                return Return.retError;
            }
            XmlDocument xDoc = new XmlDocument();
            // As in the other getters, the node is detached through OuterXml before the object is
            // built.
            xDoc.LoadXml(xNode.OuterXml);
            clsObj = new UsrWcPlaybackControlWindow(xDoc);
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUsrWcPlaybackControlWindow, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        /// <summary>
        /// ウィンドウスタイル情報(直接録音)を取得する。
        /// </summary>
        /// <param name="clsObj">ウィンドウスタイル[out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return GetUsrWcDirectrecordingWindow(
            out UsrWcDirectrecordingWindow clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUsrWcDirectrecordingWindow, cstrInfoMethodStart);
            if (odAppliData == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetUsrWcDirectrecordingWindow, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder sbXPath = new StringBuilder();
            // Direct recording settings pick their node with the same 1-for-DM, 2-otherwise index.
            sbXPath.AppendFormat(strUsrDirectrecordingWindowXPath, (uiModelType == (uint)ModuleType.typeDM) ? 1 : 2);

            XmlNode xNode = odAppliData.getXmlNode(sbXPath.ToString());
            if (xNode == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetUsrWcDirectrecordingWindow, cstrErrorNullxNode);
                return Return.retError;
            }
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(xNode.OuterXml);

            clsObj = new UsrWcDirectrecordingWindow(xDoc);
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUsrWcDirectrecordingWindow, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// その他の設定情報を取得する。
        /// </summary>
        /// <param name="clsObj">ウィンドウスタイル[out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return GetUsrOtherSettings(out UsrOtherSettings clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUsrOtherSettings, cstrInfoMethodStart);
            if (odAppliData == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetUsrOtherSettings, cstrErrorNullodAppliData);
                return Return.retError;
            }
            StringBuilder sbXPath = new StringBuilder();
            // Other settings follow the same lookup; a missing node for the current index returns
            // an error rather than an empty object.
            sbXPath.AppendFormat(strUsrOtherSettingsXPath, (uiModelType == (uint)ModuleType.typeDM) ? 1 : 2);

            XmlNode xNode = odAppliData.getXmlNode(sbXPath.ToString());
            if (xNode == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetUsrOtherSettings, cstrErrorNullxNode);
                return Return.retError;
            }
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(xNode.OuterXml);

            clsObj = new UsrOtherSettings(xDoc);
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUsrOtherSettings, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// 使用者静的情報を取得する。
        /// </summary>
        /// <param name="clsObj">使用者静的情報[out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return GetSystemInfo(out OdSystemInfo clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetSystemInfo, cstrInfoMethodStart);
            // Only the null check is made here. No XML is read, so this reports whatever
            // _odSystemInfo holds at the time of the call.
            if (_odSystemInfo == null)
            {
                clsObj = null;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetSystemInfo, cstrErrorNullodSystemInfo);
                return Return.retError;
            }

            clsObj = _odSystemInfo;
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetSystemInfo, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// ＩＤ・認証設定情報(登録者ID)を設定する。
        /// </summary>
        /// <param name="clsObj">ID・認証設定情報(登録者ID)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgIdAuthorIdentifier(CfgIdAuthorIdentifier clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgIdAuthorIdentifier, cstrInfoMethodStart);

            // Every Set method below keeps the same order: the base setter changes the in-memory
            // profile, then the whole profile is written to strProfileName_. A base failure
            // returns before any save. A save failure returns an error even though the in-memory
            // profile already holds the new value.
            Return tRet = base.SetCfgIdAuthorIdentifier(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgIdAuthorIdentifier, cstrErrorFailedSetCfgIdAuthorIdentifier);
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            // The whole profile document is written, not only the changed section, so each Set
            // call costs one full file save.
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgIdAuthorIdentifier, cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgIdAuthorIdentifier, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// ＩＤ・認証設定情報(割当済入力者ID)を設定する。
        /// </summary>
        /// <param name="clsObj">ID・認証設定情報(割当済入力者ID)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgIdTranscriptionistIdentifier(
            CfgIdTranscriptionistIdentifier clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgIdTranscriptionistIdentifier, cstrInfoMethodStart);

            // Same set-then-save order: nothing is written when the base setter reports retError.
            Return tRet = base.SetCfgIdTranscriptionistIdentifier(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgIdTranscriptionistIdentifier, cstrErrorFailedSetCfgIdTranscriptionistIdentifier);
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgIdTranscriptionistIdentifier, cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgIdTranscriptionistIdentifier, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// システム動作設定情報(ログ出力)を設定する。
        /// </summary>
        /// <param name="clsObj">システム動作設定情報(ログ出力)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgMnLogging(CfgMnLogging clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnLogging, cstrInfoMethodStart);

            // Logging settings change in memory first. A later save failure leaves memory and file
            // out of step until the next successful save.
            Return tRet = base.SetCfgMnLogging(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnLogging, cstrErrorFailedSetCfgMnLogging);
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnLogging, cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnLogging, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// システム動作設定情報(ソフトウェア更新)を設定する。
        /// </summary>
        /// <param name="clsObj">システム動作設定情報(ソフトウェア更新)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgMnSoftwareUpdate(CfgMnSoftwareUpdate clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnSoftwareUpdate, cstrInfoMethodStart);

            // Software update settings follow the same set-then-save order.
            Return tRet = base.SetCfgMnSoftwareUpdate(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnSoftwareUpdate, cstrErrorFailedSetCfgMnSoftwareUpdate);
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnSoftwareUpdate, cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnSoftwareUpdate, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// システム動作設定情報(ファームウェア更新)を設定する。
        /// </summary>
        /// <param name="clsObj">システム動作設定情報(ファームウェア更新)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgMnFirmwareUpdate(CfgMnFirmwareUpdate clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnFirmwareUpdate, cstrInfoMethodStart);

            // Firmware update settings follow the same set-then-save order.
            Return tRet = base.SetCfgMnFirmwareUpdate(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnFirmwareUpdate, cstrErrorFailedSetCfgMnFirmwareUpdate);
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnFirmwareUpdate, cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnFirmwareUpdate, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// システム動作設定情報(デバイス自動検出)を設定する。
        /// </summary>
        /// <param name="clsObj">システム動作設定情報(デバイス自動検出)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgMnDeviceDetector(CfgMnDeviceDetector clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnDeviceDetector, cstrInfoMethodStart);

            // Device detection settings follow the same set-then-save order.
            Return tRet = base.SetCfgMnDeviceDetector(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnDeviceDetector, cstrErrorFailedSetCfgMnDeviceDetector);
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnDeviceDetector, cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnDeviceDetector, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// システム動作設定情報(操作権限)を設定する。
        /// </summary>
        /// <param name="clsObj">システム動作設定情報(操作権限)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgMnPermission(CfgMnPermission clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnPermission, cstrInfoMethodStart);

            // Permission settings follow the same set-then-save order.
            Return tRet = base.SetCfgMnPermission(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnPermission, cstrErrorFailedSetCfgMnPermission);
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnPermission, cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnPermission, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// システム動作設定情報(ワークグループ)を設定する。
        /// </summary>
        /// <param name="clsObj">システム動作設定情報(ワークグループ)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgMnWorkgroup(CfgMnWorkgroup clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnWorkgroup, cstrInfoMethodStart);

            Return tRet = base.SetCfgMnWorkgroup(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnWorkgroup, cstrErrorFailedSetCfgMnWorkgroup);
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            // This method and SetCfgMnViewableOptions save through OdProfileData, while the other
            // methods here use the odProfileData field.
            if (!clsOptionXml.FileSave(OdProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnWorkgroup, cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnWorkgroup, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
		/// <summary>
		/// システム動作設定情報(表示項目)を設定する。
		/// </summary>
		/// <param name="clsObj">システム動作設定情報(表示項目)[in,out]</param>
		/// <returns>処理結果種別[Return]</returns>
		public Return SetCfgMnViewableOptions(CfgMnViewableOptions clsObj)
		{
			iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnViewableOptions, cstrInfoMethodStart);

			Return tRet = base.SetCfgMnViewableOptions(clsObj);
			if (tRet == Return.retError)
			{
				iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnViewableOptions, cstrErrorFailedSetCfgMnWorkgroup);
				return Return.retError;
			}
			// ファイル保存
			OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
			if (!clsOptionXml.FileSave(OdProfileData.XML))
			{
				iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgMnViewableOptions, cstrErrorFailedFileSave);
				return Return.retError;
			}

			iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgMnViewableOptions, cstrInfoMethodEnd);
			return Return.retSuccess;
		}
        /// <summary>
        /// フォルダ動作設定情報(ビューの表示)を設定する。
        /// </summary>
        /// <param name="clsObj">フォルダ動作設定情報(ビューの表示)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgFdFolderDesign(CfgFdFolderDesign clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolderDesign, cstrInfoMethodStart);

            // Folder design settings raise no change event, unlike SetCfgFdFolder and
            // SetCfgWfGeneral.
            Return tRet = base.SetCfgFdFolderDesign(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolderDesign, cstrErrorFailedSetCfgFdFolderDesign);
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolderDesign, cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolderDesign, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        /// <summary>
        /// フォルダ動作設定情報(ルートフォルダ)を設定する。
        /// </summary>
        /// <param name="clsObj">フォルダ動作設定情報(ルートフォルダ)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgFdRootFolder(CfgFdRootFolder clsObj)
        {
            // The method name and the failure text are passed to the log as literals rather than
            // constants.
            iDssLog_.Debug(cstrClassNameOptionManager, "SetCfgFdRootFolder", cstrInfoMethodStart);

            Return tRet = base.SetCfgFdRootFolder(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, "SetCfgFdRootFolder", "SetCfgFdRootFolder is failed");
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, "SetCfgFdRootFolder", cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, "SetCfgFdRootFolder", cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        /// <summary>
        /// パーソナルフォルダをルートフォルダに置換する
        /// </summary>
        /// <returns>処理結果種別[Return]</returns>
        public Return ReplacePersonalFolder2RootFolder_All(bool compulsory)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, "ReplacePersonalFolder2RootFolder_All", cstrInfoMethodStart);

            // The overload takes odProfileData by reference and may replace the object in the
            // field. The save below reads the field after the call, so it writes whatever profile
            // the overload left there; compulsory is passed through unchanged.
            Return tRet = ReplacePersonalFolder2RootFolder_All(ref odProfileData, compulsory);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, "ReplacePersonalFolder2RootFolder_All", "ReplacePersonalFolder2RootFolder_All is failed");
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, "ReplacePersonalFolder2RootFolder_All", cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, "ReplacePersonalFolder2RootFolder_All", cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        /// <summary>
        ///ルートフォルダをパーソナルフォルダに置換する
        /// </summary>
        /// <returns>処理結果種別[Return]</returns>
        public Return ReplaceRootFolder2PersonalFolder_All()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, "ReplaceRootFolder2PersonalFolder_All", cstrInfoMethodStart);

            // The reverse replacement takes no flag. After it succeeds, odProfileData is saved as
            // in the other setters.
            Return tRet = base.ReplaceRootFolder2PersonalFolder_All();
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, "ReplaceRootFolder2PersonalFolder_All", "ReplaceRootFolder2PersonalFolder_All is failed");
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, "ReplaceRootFolder2PersonalFolder_All", cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, "ReplaceRootFolder2PersonalFolder_All", cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        /// <summary>
        /// フォルダ動作設定情報(フォルダ)を設定する。
        /// </summary>
        /// <param name="clsObj">フォルダ動作設定情報(フォルダ)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgFdFolder(CfgFdFolder clsObj)
        {
            // The one-argument form always asks for folder attributes to be written by passing
            // true.
            return SetCfgFdFolder(clsObj, true);
        }
        public Return SetCfgFdFolder(CfgFdFolder clsObj, Boolean blnSaveAttribute)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrInfoMethodStart);

            CfgFdFolder clsFdFolder;
            // The current folder with the same uiType is read first. This makes the method fail
            // before any change when that read fails, and it supplies the before-image for the
            // change event.
            Return tRet = GetCfgFdFolder(clsObj.uiType, out clsFdFolder);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrErrorFailedGetCfgFdFolder);
                return Return.retError;
            }

            tRet = base.SetCfgFdFolder(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrErrorFailedSetCfgFdFolder);
                return Return.retError;
            }

            // Attributes are written only when CheckAccessFolderAttribute accepts the folder and
            // blnSaveAttribute is true, and a failed write is only logged. Unlike ApplyCache, no
            // parent-tray test is made here.
            if (CheckAccessFolderAttribute(clsObj) == true)
            {
                if (blnSaveAttribute == true)
                {
                    if (SetFolderAttribute(clsObj) == false)
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrErrorFailedSetFolderAttribute);
                    }
                }
            }

            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrErrorFailedFileSave);
                return Return.retError;
            }
            // The event is built and raised only after a successful save and only when there are
            // subscribers. A failed save returns before subscribers hear of a change that is
            // already in memory.
            if (OnOptionChangeEvent != null)
            {
                OptionManagerEventArgs clsEvent = new OptionManagerEventArgs();
                // The operation is marked Create even though the earlier folder was just read by
                // uiType. clsPreObj carries that earlier state and clsPostObj the object passed
                // in.
                clsEvent.uiOperation = (uint)OptionManagerEventArgs.OptionManagerOperationType.OptionManagerOperationCreate;
                clsEvent.uiDataType = (uint)OptionManagerEventArgs.OptionManagerDataType.OptionManagerDataCfgFdFolder;
                clsEvent.clsPreObj = clsFdFolder;
                clsEvent.clsPostObj = clsObj;

                OnOptionChangeEvent(this, clsEvent);
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// ワークフロー動作設定情報(ワークフロー全般)を設定する。
        /// </summary>
        /// <param name="clsObj">ワークフロー動作設定情報(ワークフロー全般)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgWfGeneral(CfgWfGeneral clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgWfGeneral, cstrInfoMethodStart);

            CfgWfGeneral clsWfGeneral;
            // The current general workflow settings are read first as the before-image. A failed
            // read stops the method before anything changes.
            Return tRet = GetCfgWfGeneral(out clsWfGeneral);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgWfGeneral, cstrErrorFailedGetCfgWfGeneral);
                return Return.retError;
            }

            tRet = base.SetCfgWfGeneral(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgWfGeneral, cstrErrorFailedSetCfgWfGeneral);
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgWfGeneral, cstrErrorFailedFileSave);
                return Return.retError;
            }
            // As with folders, the event goes out only after the save and only when there are
            // subscribers. It is marked Create and pairs the old settings with the new ones.
            if (OnOptionChangeEvent != null)
            {
                OptionManagerEventArgs clsEvent = new OptionManagerEventArgs();
                clsEvent.uiOperation = (uint)OptionManagerEventArgs.OptionManagerOperationType.OptionManagerOperationCreate;
                clsEvent.uiDataType = (uint)OptionManagerEventArgs.OptionManagerDataType.OptionManagerDataCfgWfGeneral;
                clsEvent.clsPreObj = clsWfGeneral;
                clsEvent.clsPostObj = clsObj;

                OnOptionChangeEvent(this, clsEvent);
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgWfGeneral, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
        /// <summary>
        /// ワークフロー動作設定情報(音声ファイル取得)を設定する。
        /// </summary>
        /// <param name="clsObj">ワークフロー動作設定情報(音声ファイル取得)[in,out]</param>
        /// <returns>処理結果種別[Return]</returns>
        public Return SetCfgWfDownload(CfgWfDownload clsObj)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgWfDownload, cstrInfoMethodStart);

            // Download settings use the plain set-then-save order and raise no change event.
            Return tRet = base.SetCfgWfDownload(clsObj);
            if (tRet == Return.retError)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgWfDownload, cstrErrorFailedSetCfgWfDownload);
                return Return.retError;
            }
            // ファイル保存
            OptionXMLR5.OptionXml clsOptionXml = new OptionXMLR5.OptionXml(strProfileName_);
            if (!clsOptionXml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSetCfgWfDownload, cstrErrorFailedFileSave);
                return Return.retError;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetCfgWfDownload, cstrInfoMethodEnd);
            return Return.retSuccess;
        }
    }
}
