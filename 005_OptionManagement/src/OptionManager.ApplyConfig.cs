/*
 * Picks, loads and checks the user's profile XML and the preference XML when the application
 * starts, driven by a management mode read from the registry. ApplyConfigFile calls
 * GetSystemManagementType first, then runs a mode-specific fallback chain of candidate files, each
 * joined with || so the first success wins. Every branch then joins at LoadLocalProfile, where
 * LoadUserProfile reads strProfileName_ and recovers through backup and default copies. The parsed
 * documents become OdProfileData, OdAppliData and the default data objects, each built only once.
 * The path helpers create missing folders as a side effect, and the two status setters share
 * ratchet logic under separate locks.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;

using Microsoft.Win32;

using SOLLATRA.DSSLogger;
using OptionXML;

namespace OptionManagement
{
    /// <summary>
    /// 起動中のクライアントを管理するクラス
    /// </summary>
    public partial class OptionManager : IOptionManager
    {
        #region プロファイルアプリ起動時の振る舞い

        /// <summary>
        /// ｺﾝﾌｨｸﾞﾌｧｲﾙの設定
        /// </summary>
        ///--------------------------------------------------
        /// <returns>true:成功、false:失敗</returns>
        ///-------------------------------------------------- 
        private bool ApplyConfigFile(out WebScpResultCode oatResultCode)
        {
            // Returns true only when a profile was chosen for the registry mode, loaded from
            // strProfileName_ and, unless _bNotification is set, identifier data was initialized;
            // every false return is preceded by a log entry or a failed step.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                cstrInfoMethodStart);

            // Out parameters must be set on every return path; only the OATManagement branch
            // overwrites this NotUse value.
            oatResultCode = WebScpResultCode.NotUse;

            // A registry failure aborts before any file is touched; a successful read can still
            // yield None, which the last branch rejects.
            if (!GetSystemManagementType(out _emSystemManagementType))
            {
                return false;
            }
            //レジストリからシステム管理方式判断
            string repoFile = "";
            // プロファイルローカルファイル（.repo）のパスを保持
            if (_emSystemManagementType == SystemManagementType.WorkgroupSystem)
            {
                //リポジトリ構成情報ファイルのパスを取得する。
                if (GetRepositoryConfigFilePath(System.Environment.UserName, out repoFile))
                {
                    // リポジトリの処理（通信等）に失敗した場合でもローカルプロファイルの処理は行う
                    if (SelectRepositoryConfigFile(repoFile)
                        || SelectUserLocalConfigFile()
                        || SelectDefaultConfigFile(GetUserLocalConfigFilePath()))
                    {
                    }
                    else
                    {
                        // Reached only when all three candidates fail; because || short-circuits,
                        // the user profile is tried only after the repository file fails, and the
                        // default only after both fail.
                        iDssLog_.Error(cstrClassNameOptionManager,
                            cstrMethodNameApplyConfigFile, cstrErrorFailedSelectDefaultConfigFile);
                        return false;
                    }
                }
                else
                {
                    // ローカルのプロファイルを読み込む
                    if (SelectUserLocalConfigFile()
                        || (_emInitializeState == Return.retErrParam
                        && SelectRepositoryConfigFile(repoFile))
                        || SelectDefaultConfigFile(GetUserLocalConfigFilePath()))
                    {
                    }
                    else
                    {
                        // Without a repository path the local profile comes first; the repository
                        // file is tried only when _emInitializeState equals Return.retErrParam,
                        // and the default last.
                        iDssLog_.Error(cstrClassNameOptionManager,
                            cstrMethodNameApplyConfigFile, cstrErrorFailedSelectDefaultConfigFile);
                        return false;
                    }
                }

                // プロファイルローカルファイルのパスを取得
                repoLocalFileName_ = GetUserLocalConfigFilePath() + cstrExtRepo;

                   //ローカルのコンフィグファイルからローカルの.repoを取得する
                if (!File.Exists(repoLocalFileName_))
                {
                    try
                    {
                        // Seeds the local .repo from the profile just selected; overwrite is
                        // passed but this runs only when the .repo does not exist yet.
                        File.Copy(GetUserLocalConfigFilePath(), repoLocalFileName_, true);
                    }
                    catch (Exception ex)
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                            "exception:File.Copy " + ex.Message);
                        return false;
                    }
                }

                // A .repo that exists but is zero bytes cannot be parsed, so it is rebuilt from
                // the user profile before loading.
                if (File.Exists(repoLocalFileName_))
                {
                    //リポジトリのファイル0Byte対応
                    try
                    {
                        FileInfo fInfo = new FileInfo(repoLocalFileName_);
                        long fileSize = fInfo.Length;
                        if (fileSize == 0)
                        {
                        	iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, ".repo File size is Zero.");
                            bool bResultCopy = false;
                            // Up to 10 overwrite attempts with a 400 ms pause after each failure,
                            // the tenth included, so a file that stays locked costs about 4
                            // seconds; failures on tries 1 and 2 followed by success on try 3 log
                            // remaining counts 9 and 8.
                            for (int tryCount = 1; tryCount <= 10; tryCount++)
                            {
                                try
                                {
                                    File.Copy(GetUserLocalConfigFilePath(), repoLocalFileName_, true);
                                    bResultCopy = true;
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, "File copy for .repo File.", ex);
                                    iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, "残りTry回数 : {0}", 10 - tryCount);
                                    Thread.Sleep(400);
                                }
                            }
                            // bResultCopy is still false only when all 10 attempts threw.
                            if (!bResultCopy)
                            {
                                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, "Failed to copy for .repo File");
                                return false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches FileInfo and Length errors; exceptions from the copies
                        // themselves are handled inside the retry loop.
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, "FileInfo threw Exception", ex);
                        return false;
                    }

                    // リポジトリ情報ファイル（.repo）の読込
                    OptionXml optxSetRepoConfig = new OptionXml(repoLocalFileName_);
                    XmlDocument xdocSetRepoConfig = new XmlDocument();

                    // Unlike the profile, which LoadUserProfile can recover, an unreadable .repo
                    // ends the whole call with false.
                    if (!optxSetRepoConfig.FileLoad(out xdocSetRepoConfig))
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile,
                            ".repoの読み込み失敗");
                        return false;
                    }

                    // リポジトリローカルファイルデータクラスのインスタンスを生成
                    if (odRepoLocalData == null)
                    {
                        // Built only on the first successful call; later calls parse the .repo
                        // again but keep the existing odRepoLocalData.
                        odRepoLocalData = new OdProfileData(xdocSetRepoConfig);
                    }
                }

                // This method only ever clears repositorySuccess: when no repository path was
                // obtained, or when the folder holding the repository file is not visible from
                // this machine.
                if(string.IsNullOrEmpty(repoFile)){
                    repositorySuccess = false;
                }else{
                    //リポジトリの共有フォルダにアクセスできるか確認する。
                    String repofolder = Directory.GetParent(repoFile).FullName;
                    if(!Directory.Exists(repofolder)){
                        repositorySuccess = false;
                    }
                }
            }
            else if (_emSystemManagementType == SystemManagementType.StandaloneSystemIndividual)
            {
                // Standalone per-user mode tries the installer's custom file, then the user
                // profile, then the default, all aimed at the per-user profile path.
                if (SelectCustomConfigFile(GetUserLocalConfigFilePath())
                    || SelectUserLocalConfigFile()
                    || SelectDefaultConfigFile(GetUserLocalConfigFilePath()))
                {
                }
                else
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                        cstrErrorFailedSelectDefaultConfigFile);

                    return false;
                }
            }
            else if(_emSystemManagementType == SystemManagementType.StandaloneSystemAllUser)
            {
                // Machine-wide mode uses the path under CommonApplicationData named after the
                // machine, so every account on the machine shares one profile.
                if (SelectCustomConfigFile(GetAllUserLocalConfigFilePath())
                    || SelectAllUserLocalConfigFile()
                    || SelectDefaultConfigFile(GetAllUserLocalConfigFilePath()))
                {
                }
                else
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                        cstrErrorFailedSelectDefaultConfigFile);

                    return false;
                }
            }
            else if (_emSystemManagementType == SystemManagementType.RepositoryService)
            {
                // Repository-service mode tries the service's file first and falls back to the
                // same local and default chain as the workgroup case.
                if (ApplyRepositoryServiceConfigFile()
                   || SelectUserLocalConfigFile()
                    || SelectDefaultConfigFile(GetUserLocalConfigFilePath()))
                {
                }
                else
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                        cstrErrorFailedSelectDefaultConfigFile);

                    return false;
                }
            }
            else if(_emSystemManagementType == SystemManagementType.OATManagement)
            {
                // OAT mode asks the management server over IPC to write the profile into a
                // temporary file, copies it to the per-user profile path, and falls back to
                // ApplyLocalConfigFile when any step fails.
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile, "OAT Mode");

                // テンポラリディレクトリ
                string strTemporaryDirectory = Path.Combine(Path.GetTempPath(), oatTempFolderName);
                
                if(!Directory.Exists(strTemporaryDirectory))
                {
					Directory.CreateDirectory(strTemporaryDirectory);
                }
                
                // テンポラリプロファイル
                string strTemporaryFileName  = Path.GetRandomFileName() + cstrExtension;
                
                string strTemporaryFile      = Path.Combine(strTemporaryDirectory, strTemporaryFileName);
                bool bLocalConfigApplied = true;
                
                try
                {	// ファイル作成
                    // File.Create returns an open stream, and closing it at once leaves an empty
                    // file for the server to fill through ProfileFilePath.
                    File.Create(strTemporaryFile).Close();
                    File.SetAttributes(strTemporaryFile, FileAttributes.Temporary);
				}
                catch(Exception ex)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, "OAT Mode:" + ex.Message);

                    // If the temporary file cannot be prepared, the server exchange is skipped:
                    // the goto lands on LoadLocalProfile, past the IPC loop and the temporary-file
                    // cleanup, and oatResultCode stays NotUse.
                    if(ApplyLocalConfigFile())
                    {
                        goto LoadLocalProfile;
                    }
                    else
                    {
                        return false;
                    }
                }
                
                // OAT設定ファイル取得
                using (SOLLATRA.TalvaLixCommunicator.IpcConnector objIpcConnector = new SOLLATRA.TalvaLixCommunicator.IpcConnector())
				{                
					// The communicator works over the connector opened by this using block, which
					// disposes it when the loop ends.
					SOLLATRA.TalvaLixCommunicator.OATCommunicator objOATCommunication = new SOLLATRA.TalvaLixCommunicator.OATCommunicator(objIpcConnector);
					
					// Request arguments carry the login name, the temporary file to fill and, for
					// DM or TM mode only, the application type.
					SOLLATRA.TalvaLixCommunicator.OatRequestArgs objArgs = new SOLLATRA.TalvaLixCommunicator.OatRequestArgs();
					
					// LogInIDに環境変数「USERNAME」を設定
					objArgs.LoginID = System.Environment.UserName;
					
					// テンポラリプロファイルをセット
					objArgs.ProfileFilePath = strTemporaryFile;
					
					// 起動モードの設定
					if (emSysMode_ == ModuleType.typeDM)
					{
				    	objArgs.ApplicationType = TalvaLixComRo.ocApplicationType.ocApplicationTypeDM;
					}
					else if(emSysMode_ == ModuleType.typeTM)
					{
				    	objArgs.ApplicationType = TalvaLixComRo.ocApplicationType.ocApplicationTypeTM;
					}
					
					// Counts IPC timeout and IPC error results; it is not reset, so the limit
					// applies to the total of such failures.
					long lCounter = 0;
					
					// Clientのインストールパス取得
					RegistryKey objRegistry  = Registry.LocalMachine.OpenSubKey(cstrRegKeyOACClientInstall);
					
					// Stays null when the install key or its path value is missing, which disables
					// the client launch below.
					string strOACClientPath  = null;
					
					if(objRegistry != null && objRegistry.GetValue(cstrRegValPath) != null)
					{
					    strOACClientPath = Path.Combine((string)objRegistry.GetValue(cstrRegValPath), "SCPClient.exe");
					}
                
                    // One FetchConfigFile request per pass; only IPC timeout and IPC error
                    // continue the loop, and every other outcome ends in a break.
                    while(true)
					{
					    TalvaLixComRo.ocResultCode emResultCode = objOATCommunication.FetchConfigFile(objArgs);
					    
					    // 成功時
					    if(emResultCode == TalvaLixComRo.ocResultCode.AS_O_OAT_RES_000000_SUCCESS)
					    {
					    	// On success the server has written the temporary file, and it is
					    	// parsed here before being copied over the user's profile.
					    	OptionXml objOptionXml  = new OptionXml(strTemporaryFile);
					    	
					    	XmlDocument objDocument = new XmlDocument();
					    	
					    	// ファイルの読み込み
					    	if (!objOptionXml.FileLoad(out objDocument))
					    	{
							    // OAT_設定情報取得失敗
					    	    oatResultCode = WebScpResultCode.InvalidData;
					    		
						        // An unreadable server profile leaves oatResultCode as InvalidData
						        // and switches to the local chain; bLocalConfigApplied records
						        // whether that chain worked.
						        if(ApplyLocalConfigFile())
						        {
						        	break;
						        }
						        else
						        {
						        	bLocalConfigApplied = false;
						        	break;
						        }
					    	}

						    // WebScp通信処理の成否
						    oatResultCode = WebScpResultCode.Success;

					    	//Config記憶領域に取得ファイルの内容をCopyする
					    	try
							{
							    // Success was set just above, so oatResultCode stays Success even
							    // if this copy fails and the local chain is used instead.
							    File.Copy(strTemporaryFile, GetUserLocalConfigFilePath(), true);
							}
							catch (Exception ex)
							{
							    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, "OAT Mode:" + ex.Message);
							
							    if(ApplyLocalConfigFile())
							    {
							        break;
							    }
							    else
							    {
							        bLocalConfigApplied = false;
							        break;
							    }
							}
							
					    	// Points the common loading step at the copy just written, not at the
					    	// temporary file, which is deleted after the loop.
					    	strProfileName_ = GetUserLocalConfigFilePath();

					    	break;
					    }
					    // 失敗またはタイムアウトの場合
					    else if((emResultCode == TalvaLixComRo.ocResultCode.AS_O_OAT_RES_090001_IPC_TIMEOUT) || (emResultCode == TalvaLixComRo.ocResultCode.AS_O_OAT_RES_090000_IPC_ERROR))
					    {
					    	// Only the first failure launches SCPClient.exe, and only when its
					    	// path is known and the file exists; later failures just wait and
					    	// retry.
					    	if(lCounter == 0)
					    	{
						    	if (strOACClientPath != null && File.Exists(strOACClientPath))
						    	{
						        	System.Diagnostics.Process.Start(strOACClientPath);

									iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile, "process start.");
						    	}
						    	else
						    	{
						    		iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile, "OACClient Instarll Path Not set");
						    	}
					    	}
						    
						    // Each failure waits one second; the counter first exceeds 45 on the
						    // 46th failure, so the loop gives up after roughly 46 seconds of
						    // waiting plus request time.
						    Thread.Sleep(1000);
						    lCounter++;

						    if(lCounter > 45)
						    {
						    	// 通信失敗
						        oatResultCode = WebScpResultCode.CommunicationFail;
						        
						        // Marks the server exchange as failed for other members; the local
						        // chain may still supply a profile.
						        oatserversuccess = false;
						        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, "OAT Mode:" + emResultCode.ToString());

						        if(ApplyLocalConfigFile())
						        {
						            break;
						        }
						        else
						        {
						            bLocalConfigApplied = false;
						            break;
						        }
						    }
						    
					    	// Logged only on failures that will be retried, since the give-up path
					    	// breaks out before this line.
					    	iDssLog_.Warn(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile
						        ,      "Retry License Start Request: ocResultCode:" + emResultCode.ToString());
					    	
					    	continue;
					    }
					    else
					    {
					    	// Any result other than success and the two IPC codes ends the loop at
					    	// once; only a missing user gets its own code.
					    	if(emResultCode == TalvaLixComRo.ocResultCode.AS_O_OAT_RES_000201_USER_NOT_FOUND)
					    	{
					    		oatResultCode = WebScpResultCode.NotExistsUser;
					    	}
					    	else
					    	{
					    		// その他
					    		oatResultCode = WebScpResultCode.Unknown;
					    	}
					    	
					    	oatserversuccess = false;
					        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, "OAT Mode:" + emResultCode.ToString());
						    
					        // The local fallback runs for both user-not-found and unknown results,
					        // and the loop ends either way.
					        if(!ApplyLocalConfigFile())
					        {
					            bLocalConfigApplied = false;
					            break;
					        }

						    break;					    	
					    }
					}
				}
                    
                // テンポラリプロファイルの削除
                try
                {	File.Delete(strTemporaryFile);			   
				}
                catch(Exception ex)
                {
                    // A temporary file that cannot be deleted fails the whole call, even when a
                    // profile was already applied.
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, "OAT Mode:" + ex.Message.ToString());
                    return false;
                }

                // False here means both the server path and the local fallback failed.
                if(!bLocalConfigApplied)
                {
                    return false;
                }
			}
            else if (_emSystemManagementType == SystemManagementType.None)
            {
                // None is reached when the registry values matched no mode, for example
                // InstallMode 0 with ConfigManagementMode 10.
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                        cstrErrorInvalidemSystemManagementType);
                return false;
            }

            // Every successful branch and the OAT goto join here; writeOpenFileSuccess is only
            // re-tested while still true, so within this method a false result is never turned
            // back to true.
            LoadLocalProfile:
            if(writeOpenFileSuccess)
            {
                //リポジトリからのコンフィグファイル取得の書き込みが可能かチェックする。
                writeOpenFileSuccess = WriteCheck(strProfileName_);
            }

            // プロファイルローカルファイルの読込
            File.SetAttributes(strProfileName_, FileAttributes.Normal);
            // Attributes were reset to Normal just above so a read-only flag does not block
            // LoadUserProfile from overwriting this path with a backup or default copy.
            OptionXml optxSetLocalConfig = new OptionXml(strProfileName_);
            XmlDocument xdocSetLocalConfig = new XmlDocument();

            // Passed by ref, the document comes back filled from whichever source could be read:
            // the profile, its backup or the default.
            if (!LoadUserProfile(ref optxSetLocalConfig, ref xdocSetLocalConfig))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                    cstrErrorFailedFileLoad);

                return false;
            }

            // プロファイルデータクラスのインスタンスを生成
            if (odProfileData == null)
            {
                // Built only on the first successful call; later calls keep the existing
                // odProfileData and drop the newly parsed document.
                odProfileData = new OdProfileData(xdocSetLocalConfig);
            }

            // ローカルに取得したプロファイルにあるIDで識別子を初期化する
            CfgIdAuthorIdentifier pConfAuthorId = null;
            // These lookups only log on failure; a null result skips the language step below but
            // does not stop the load.
            if (GetCfgIdAuthorIdentifier(out pConfAuthorId) != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData,
                    cstrErrorFailedGetCfgIdAuthorIdentifier);
            }

            CfgIdTranscriptionistIdentifier pConfTranscriptionistId = null;
            if (GetCfgIdTranscriptionistIdentifier(out pConfTranscriptionistId) != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData,
                    cstrErrorFailedGetCfgIdTranscriptionistIdentifier);
            }

            // Each mode checks only its own identifier: DM with author uiEnable 0, or TM with
            // transcriptionist uiEnable 0, and in both cases only when _bNotification is false.
            if (pConfAuthorId != null && pConfTranscriptionistId != null)
            {
                if ((pConfAuthorId.uiEnable == 0 && emSysMode_ == ModuleType.typeDM && !_bNotification)
                    || (pConfTranscriptionistId.uiEnable == 0 && emSysMode_ == ModuleType.typeTM && !_bNotification))
                {
                    //識別子を使用しないときは、インストール時の言語を設定する
                    string language = "ENU";
                    try
                    {
                        RegistryKey regKey = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerProInstall);
                        if (regKey != null)
                        {
                            // Convert.ToString turns a missing value into an empty string, so the
                            // check below covers it along with null, falling back to ENU.
                            language = Convert.ToString(regKey.GetValue(cstrRegValLanguage));
                            if (language == null || language == "")
                            {
                                language = "ENU";
                            }
                            CfgUsGeneral cfgUsGeneral;
                            // Read-modify-write of the general settings; if the read fails, the
                            // language is left unchanged without a log entry.
                            if (GetCfgUsGeneral(out cfgUsGeneral) == Return.retSuccess)
                            {
                                cfgUsGeneral.strLanguageSelectionLanguage = language;
                                SetCfgUsGeneral(cfgUsGeneral);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A registry exception here fails the whole call even though the profile
                        // itself has already loaded.
                        iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile, cstrRegValLanguage);
                        return false;
                    }
                }
            }

            // _bNotification skips identifier setup as well as the language step; on failure
            // _emInitializeState becomes retError, which later calls into the workgroup branch
            // read.
            if (!_bNotification && !InitIdentifierData())
            {
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                    cstrErrorInitIdentifierData);

                _emInitializeState = Return.retError;
                return false;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                cstrInfoMethodEnd);

            // Recorded only after every step has succeeded, so the state reflects a complete load.
            _emInitializeState = Return.retSuccess;

            return true;
        }

        /// <summary>
        /// ローカルコンフィグファイル選択
        /// <summary>
        private bool ApplyLocalConfigFile()
        {
            // Computed once and reused, because each GetUserLocalConfigFilePath call logs and may
            // create folders.
            string strLocalFile = GetUserLocalConfigFilePath();

            // The local fallback has no custom, repository or server step: only the user profile,
            // then the default written to the same per-user path.
            if (SelectUserLocalConfigFile()
                || SelectDefaultConfigFile(strLocalFile))
            {
                return true;
            }
            else
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                    cstrErrorFailedSelectDefaultConfigFile);

                return false;
            }
        }

        /// <summary>
        /// ファイルを置換する
        /// </summary>
        private bool MyFileCopy(string strSrcFileName, string strDestination, bool move)
        {
            try
            {
                // A missing source returns false without throwing, which lets callers use this as
                // an existence test followed by a copy.
                if (!File.Exists(strSrcFileName))
                {
                    return false;
                }

                // Overwrites the destination, so a stale error or profile file there is replaced.
                File.Copy(strSrcFileName, strDestination, true);

                //
                // move フラグが立っていれば コピー元とファイルを削除する
                //
                if (move)
                {
                    // Moving is done as copy then delete; if the delete throws, the destination
                    // already holds the copy yet the method returns false.
                    File.Delete(strSrcFileName);
                }
                return true;
            }
            catch (Exception)
            {
                // Any IO or access exception is reported only through the false result, with no
                // log entry.
                return false;
            }
        }

        /// <summary>
        /// プロファイルファイル読み込め状態を更新
        /// </summary>
        /// <param name="status">status</param>
        /// <param name="strFilePath">ファイルパス</param>
        /// <returns>true:成功, false:失敗</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:CA1502", Justification = "<Pending>")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "<Pending>")]
        private bool SetUserProfileStatus(OpenProfileStatusCode status, string strFilePath)
        {
            // The lock lets the status and its path be updated together when calls come from more
            // than one thread.
            lock (ProfileStatusSync)
            {
                // 今回が成功か、今回と前回が同じ状態で今回が失敗の場合のみ更新する
                if (_openUserProfileStatus <= status)
                {
                    // The status only moves upward in the enum's order: an equal or higher value
                    // replaces both status and path, while a lower one changes nothing and returns
                    // false.
                    _openUserProfileStatus = status;
                    _strProfileErrorPath = strFilePath;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// プロファイルファイルを読み込む
        /// <summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:CA1502", Justification = "<Pending>")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "<Pending>")]
        private bool LoadUserProfile(ref OptionXml optxConfig,
            ref XmlDocument xdocConfig)
        {
            //
            // エラーファイルがあれば移動し、前回は設定に失敗したことをステータスに入れる
            //
            if (MyFileCopy(optxConfig.strErrorFilePath,
                optxConfig.strErrorFilePathMesDone, true))
            {
                // A leftover error file from an earlier run is moved aside and recorded first, so
                // a later, higher status in this load can still replace it.
                SetUserProfileStatus(OpenProfileStatusCode.LASTTIME_SETTINGWASFAILED,
                    optxConfig.strErrorFilePathMesDone);
            }

            //
            // config.ext が読めたらおしまい
            //
            if (optxConfig.FileLoad(out xdocConfig))
            {
                // The normal case returns here without touching the status fields.
                return true;
            }

            //
            // 読めなかったらファイルをエラーファイルとしてコピーする
            //
            string errFileName = optxConfig.strFilePath + optxConfig.strErrorExtension2;

            // Keeps a copy of the unreadable file under the error name; the result is ignored
            // because recovery goes on either way.
            MyFileCopy(optxConfig.strFilePath, errFileName, false);

            //
            // バックアップを読んでみて読めればOK(config.ext)
            //
            string strBackupFile = optxConfig.strFilePath + optxConfig.strBackupExtension;

            // && means the reload runs only when the backup existed and copied over the main file.
            if (MyFileCopy(strBackupFile, optxConfig.strFilePath, false)
                && optxConfig.FileLoad(out xdocConfig))
            {
                // バックアップを読込めたことのステータスをセットする
                SetUserProfileStatus(OpenProfileStatusCode.LOAD_BACKUPFILE, errFileName);

                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                    cstrErrorFailedFileLoadUseBackup);

                return true;
            }

            //
            // デフォルトをコピーして、読んでみて読めればOK
            //
            if (MyFileCopy(GetDefaultConfigFilePath(), optxConfig.strFilePath, false)
                    && optxConfig.FileLoad(out xdocConfig))
            {
                // デフォルト設定を読込めたことのステータスをセットする
                _emUseConfigFile = UseConfigFile.Default;
                // Only this default path marks _emUseConfigFile as Default; the backup path leaves
                // it alone.
                SetUserProfileStatus(OpenProfileStatusCode.LOAD_DEFAULTFILE, errFileName);

                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                    cstrErrorFailedFileLoadUseDefault);

                return true;
            }

            //
            // デフォルトも読めなければ失敗
            //
            SetUserProfileStatus(OpenProfileStatusCode.LOAD_FAIL, null);

            // LOAD_FAIL is recorded with a null path because no file could be read.
            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile,
                cstrErrorFailedFileLoadAllFailed);

            return false;
        }

        /// <summary>
        /// ユーザー構成情報ファイル作成
        /// <summary>
        ///--------------------------------------------------
        /// <returns>true:成功, false:失敗</returns>
        ///-------------------------------------------------- 
        private bool ApplyPreferenceFile()
        {
            // Creates the preference file from the installer default when it is missing, loads it
            // with the same recovery as the profile, and builds odAppliData once.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile,
                cstrInfoMethodStart);

            // プロファイル構成情報ファイルが存在しなければ、
            // デフォルトの構成情報ファイルをコピーする。
            if (!File.Exists(GetPreferenceFilePath()))
            {
                try
                {
                    // Copies without overwrite, which is enough because existence was just
                    // checked; a missing default file throws and ends in false.
                    File.Copy(GetDefaultPreferenceFilePath(),
                        GetPreferenceFilePath());
                }
                catch (Exception)
                {
                    iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile,
                        cstrFatalFileCopy);

                    return false;
                }
            }

            // ユーザプロファイルファイルの格納先へのパス
            _strUserFileName = GetPreferenceFilePath();

            // Clears read-only and similar flags so LoadUserPreference can overwrite the file
            // during recovery.
            File.SetAttributes(_strUserFileName, FileAttributes.Normal);

            OptionXml optxConfig = new OptionXml(_strUserFileName);
            XmlDocument xdocConfig = new XmlDocument();

            //ファイルを読み込む
            if (!LoadUserPreference(ref optxConfig, ref xdocConfig))
            {
                //ファイルの取得に失敗
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile,
                    cstrErrorFailedFileLoad);

                return false;
            }

            // Only the first successful load creates odAppliData; later documents are not applied
            // to it.
            if (odAppliData == null)
            {
                odAppliData = new OdAppliData(xdocConfig);
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile,
                cstrInfoMethodEnd);

            return true;
        }

        /// <summary>
        /// 既存のプロファイル構成情報ファイルのみを読み込む
        /// <summary>
        ///--------------------------------------------------
        /// <returns>true:成功, false:失敗</returns>
        ///-------------------------------------------------- 
        private bool MinimumApplyPreferenceFile()
        {
            // プロファイルファイルが存在しなければ失敗
            string strTargetPath = GetPreferenceFilePath();

            // Unlike ApplyPreferenceFile, a missing file is not seeded from the default, although
            // LoadUserPreference may still copy the default over an unreadable one.
            if (!File.Exists(strTargetPath))
            {
                return false;
            }

            File.SetAttributes(strTargetPath, FileAttributes.Normal);

            OptionXml optxConfig = new OptionXml(strTargetPath);
            XmlDocument xdocConfig = new XmlDocument();

            // ファイルを読み込みに失敗したら失敗
            if (!LoadUserPreference(ref optxConfig, ref xdocConfig))
            {
                // No log entry is written here, so callers see only the false result.
                return false;
            }

            if (odAppliData == null)
            {
                odAppliData = new OdAppliData(xdocConfig);
            }

            return true;
        }

        /// <summary>
        /// プロファイル構成情報ファイル読み込め状態を更新
        /// </summary>
        /// <param name="status">read status</param>
        /// <param name="strFilePath">ファイルパス</param>
        /// <returns>true:成功, false:失敗</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:CA1502", Justification = "<Pending>")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "<Pending>")]
        private bool SetUserPreferenceStatus(OpenProfileStatusCode status, string strFilePath)
        {
            // Same ratchet as the profile status, but with its own lock and fields, so profile and
            // preference outcomes are tracked separately.
            lock (PreferenceStatusSync)
            {
                // 今回が成功か、今回と前回が同じ状態で今回が失敗の場合のみ更新する
                if (_openUserPreferenceStatus <= status)
                {
                    _openUserPreferenceStatus = status;
                    _strPreferenceErrorPath = strFilePath;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// プロファイル構成情報ファイルを読み込む
        /// <summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:CA1502", Justification = "<Pending>")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "<Pending>")]
        private bool LoadUserPreference(ref OptionXml optxPrefer,
            ref XmlDocument xdocPrefer)
        {
            //
            // エラーファイルがあれば移動し、前回は設定に失敗したことをステータスに入れる
            //
            if (MyFileCopy(optxPrefer.strErrorFilePath,
                optxPrefer.strErrorFilePathMesDone, true))
            {
                // A leftover preference error file is moved aside and recorded before this load's
                // own outcome.
                SetUserPreferenceStatus(OpenProfileStatusCode.LASTTIME_SETTINGWASFAILED,
                    optxPrefer.strErrorFilePathMesDone);
            }

            //
            // prefer.ext が読めたらおしまい
            //
            if (optxPrefer.FileLoad(out xdocPrefer))
            {
                // A readable file returns at once with no status change.
                return true;
            }

            //
            // 読めなかったらファイルをエラーファイルとしてコピーする
            //
            string errFileName = optxPrefer.strFilePath + optxPrefer.strErrorExtension2;

            // Keeps the unreadable file under the error name before the backup or default replaces
            // it.
            MyFileCopy(optxPrefer.strFilePath, errFileName, false);

            //
            // バックアップを読んでみて読めればOK
            //
            string strBackupFile = optxPrefer.strFilePath + optxPrefer.strBackupExtension;

            // The backup is copied over the main file and reloaded only if the copy succeeded.
            if (MyFileCopy(strBackupFile, optxPrefer.strFilePath, false)
                && optxPrefer.FileLoad(out xdocPrefer))
            {
                // バックアップを読込めたことのステータスをセットする
                SetUserPreferenceStatus(OpenProfileStatusCode.LOAD_BACKUPFILE, errFileName);

                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile,
                    cstrErrorFailedFileLoadUseBackup);

                return true;
            }

            //
            // デフォルトをコピーして、読んでみて読めればOK
            //
            if (MyFileCopy(GetDefaultPreferenceFilePath(), optxPrefer.strFilePath, false)
                    && optxPrefer.FileLoad(out xdocPrefer))
            {
                // デフォルト設定を読込めたことのステータスをセットする
                SetUserPreferenceStatus(OpenProfileStatusCode.LOAD_DEFAULTFILE, errFileName);

                // Unlike the profile loader, no _emUseConfigFile flag is set when the default is
                // used.
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile,
                    cstrErrorFailedFileLoadUseDefault);

                return true;
            }

            //
            // デフォルトも読めなければ失敗
            //
            SetUserPreferenceStatus(OpenProfileStatusCode.LOAD_FAIL, null);

            // Every source failed; the status becomes LOAD_FAIL with no path.
            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile,
                cstrErrorFailedFileLoadAllFailed);

            return false;
        }

        /// <summary>
        /// インストール時に設定されるデフォルト設定ファイルの適用
        /// <summary>
        ///--------------------------------------------------
        /// <returns>true:成功, false:失敗</returns>
        ///-------------------------------------------------- 	
        private bool ApplyDefaultConfigFile()
        {
            // Loads the installer's default profile read-only, with no backup or recovery, and
            // fills odDefaultData.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile,
                cstrInfoMethodStart);

            // ファイルチェック
            if (!File.Exists(GetDefaultConfigFilePath()))
            {
                // A failed registry lookup gives String.Empty, which File.Exists reports as
                // absent, so that case also ends here.
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile,
                    cstrErrorFileNotExists);

                return false;
            }

            // ファイルを読み込む
            OptionXml optxConfig = new OptionXml(GetDefaultConfigFilePath());
            XmlDocument xdocConfig = new XmlDocument();

            if (!optxConfig.FileLoad(out xdocConfig))
            {
                //ファイルの取得に失敗
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile,
                    cstrErrorFailedFileLoad);

                return false;
            }

            // プロファイルデータクラスのインスタンスを作成する
            if (null == odDefaultData)
            {
                // Created only once; a later call reads the file again but keeps the first data
                // object.
                odDefaultData = new OdDefaultData(xdocConfig);
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile,
                cstrInfoMethodEnd);

            return true;
        }

        /// <summary>
        /// インストール時に設定されるデフォルト構成情報ファイルの適用
        /// </summary>
        ///--------------------------------------------------
        /// <returns>true:成功, false:失敗</returns>
        ///--------------------------------------------------
        private bool ApplyDefaultPreferenceFile()
        {
            // Mirrors ApplyDefaultConfigFile for the installer's default preference file, filling
            // odDefaultAppliData.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyDefaultPreferenceFile,
                cstrInfoMethodStart);

            // ファイルチェック
            if (!File.Exists(GetDefaultPreferenceFilePath()))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultPreferenceFile,
                    cstrErrorFileNotExists);

                return false;
            }

            // ファイルを読み込む
            OptionXml optxConfig = new OptionXml(GetDefaultPreferenceFilePath());
            XmlDocument xdocConfig = new XmlDocument();

            if (!optxConfig.FileLoad(out xdocConfig))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultPreferenceFile,
                    cstrErrorFailedFileLoad);

                return false;
            }

            // プロファイルデータクラスのインスタンスを作成する
            if (null == odDefaultAppliData)
            {
                // Only the first successful call creates the object.
                odDefaultAppliData = new OdDefaultAppliData(xdocConfig);
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyDefaultPreferenceFile,
                cstrInfoMethodEnd);

            return true;
        }

        #endregion

        #region サービスレポジトリ

        /// <summary>
        /// システム運用方式取得
        /// </summary>
        /// <param name="emSysMgt">システム運用方式</param>
        /// <returns>true:成功, false:失敗</returns>
        protected bool GetSystemManagementType(out SystemManagementType emSysMgt)
        {
            // Maps the install and configuration-management registry values to a
            // SystemManagementType; returns false only for a missing key, missing or non-numeric
            // values, or a registry exception.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetSystemManagementType,
                cstrInfoMethodStart);

            // Every false return leaves emSysMgt as None.
            emSysMgt = SystemManagementType.None;

            RegistryKey regKey = null;
            try
            {
                // 共通のインストールレジストリ
                regKey
                    = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerProInstall);

                if (regKey == null)
                {
                    return false;
                }

                uint uiInstallMode = 0;
                uint uiConfigManageModde = 0;

                // A missing value makes GetValue return null, so ToString throws and the catch
                // returns false; non-numeric text fails TryParse instead.
                if (!UInt32.TryParse(regKey.GetValue(cstrRegValInstallMode).ToString(),
                    out uiInstallMode))
                {
                    return false;
                }

                if (!UInt32.TryParse(regKey.GetValue(cstrRegValConfigManagementMode).ToString(),
                    out uiConfigManageModde))
                {
                    return false;
                }

                // Install mode 1 with management mode 10, 11 or 20 is tested first; install mode 1
                // with mode 0 falls through to the standalone per-user case.
                if ((uiInstallMode == 1)
                    && (uiConfigManageModde == 10))
                {
                    emSysMgt = SystemManagementType.WorkgroupSystem;
                }
                else if ((uiInstallMode == 1)
                    && (uiConfigManageModde == 11))
                {
                    emSysMgt = SystemManagementType.RepositoryService;
                }
                else if ((uiInstallMode == 1)
                    && (uiConfigManageModde == 20))
                {
                    emSysMgt = SystemManagementType.OATManagement;
                }
                else if (uiConfigManageModde == 0)
                {
                    // Modes 0 and 1 are accepted whatever the install mode; a pair that matches
                    // nothing still returns true with None.
                    emSysMgt = SystemManagementType.StandaloneSystemIndividual;
                }
                else if (uiConfigManageModde == 1)
                {
                    emSysMgt = SystemManagementType.StandaloneSystemAllUser;
                }

                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetSystemManagementType,
                    cstrInfoMethodEnd);

                return true;
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetSystemManagementType,
                    cstrFatalRegistry);

                return false;
            }
            finally
            {
                // The finally block closes the key on every exit, the early returns included.
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
        }

        #endregion

        #region フォルダ･ファイル取得

        /// <summary>
        /// デフォルトファイルのパスを取得する
        /// </summary>
        /// <returns>デフォルト構成情報ファイルのパス</returns>
        private string GetDefaultConfigFilePath()
        {
            // Builds the installer default profile path from the install folder of the running
            // module; any failure returns String.Empty instead of throwing.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetDefaultConfigFilePath,
                cstrInfoMethodStart);

            try
            {
                RegistryKey regKey = null;

                // モードによってレジストリを参照するかどうかを決める
                if (emSysMode_ == ModuleType.typeDM)
                {
                    // DM, TM and MT each read their own install key.
                    regKey = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerDictationModuleInstall);
                }
                else if (emSysMode_ == ModuleType.typeTM)
                {
                    regKey = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerTranscriptionModuleInstall);
                }
                else if (emSysMode_ == ModuleType.typeMT)
                {
                    regKey = Registry.LocalMachine.OpenSubKey(cstrRegKeySCPInstall);
                }

                // レジストリ取得
                if (regKey == null)
                {
                    // Any other module type, or a missing key, gives String.Empty.
                    return String.Empty;
                }

                string installPath = (string)regKey.GetValue(cstrRegValPath);
                // The key is closed as soon as the path is read, before the string is built.
                regKey.Close();

                if (String.IsNullOrEmpty(installPath))
                {
                    return String.Empty;
                }

                //フォルダ名作成
                StringBuilder strDefaultConfigFileName = new StringBuilder();
                strDefaultConfigFileName.Append(installPath);
                // The separator is always added, so the install path is expected without a
                // trailing backslash.
                strDefaultConfigFileName.Append("\\");
                strDefaultConfigFileName.Append(cstrDefaultConfigFile);

                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetDefaultConfigFilePath,
                    cstrInfoMethodEnd);

                return strDefaultConfigFileName.ToString();
            }
            catch (Exception)
            {
                // Registry errors are logged as fatal but reported to callers only as an empty
                // path.
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetDefaultConfigFilePath,
                    cstrFatalRegistry);

                return String.Empty;
            }
        }

        /// <summary>
        /// プロファイルファイルのパスを取得する
        /// </summary>
        /// <returns>ローカルプロファイルのパス</returns>
        private string GetUserLocalConfigFilePath()
        {
            // Returns the per-user profile path inside the profile folder, creating that folder if
            // needed; errors give String.Empty.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUserLocalConfigFilePath,
                cstrInfoMethodStart);

            try
            {
                StringBuilder filePath = new StringBuilder();

                //フォルダが存在しなければ新規作成する
                filePath.Append(GetMinozaProfileBasePath(cstrProfileLocationFolderName));
                // Each call creates the folder if it is absent, so even path lookups have this
                // side effect.
                if (!Directory.Exists(filePath.ToString()))
                {
                    Directory.CreateDirectory(filePath.ToString());
                }

                //ファイル名を追記
                filePath.Append(Environment.UserName);
                // The user name and extension are appended straight onto the base path, so that
                // path must end with a separator; a base ending in a backslash and user name u1
                // gives that base plus u1 plus the extension.
                filePath.Append(cstrExtension);

                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUserLocalConfigFilePath,
                    cstrInfoMethodEnd);

                return filePath.ToString();
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetUserLocalConfigFilePath,
                    cstrFatalCfgAccess);

                return String.Empty;
            }
        }

        /// <summary>
        /// Machine-wide counterpart of the per-user path: CommonApplicationData plus
        /// cstrApplicationPath, with the machine name as the file name.
        /// </summary>
        private string GetAllUserLocalConfigFilePath()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetAllUserLocalConfigFilePath,
                cstrInfoMethodStart);

            try
            {
                StringBuilder filePath = new StringBuilder();

                //フォルダが存在しなければ新規作成する
                filePath.Append(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                filePath.Append(cstrApplicationPath);
                // cstrApplicationPath is appended directly, so it must carry the separators on
                // both sides.
                if (!Directory.Exists(filePath.ToString()))
                {
                    Directory.CreateDirectory(filePath.ToString());
                }

                //ファイル名を追記
                filePath.Append(Environment.MachineName);
                filePath.Append(cstrExtension);

                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetAllUserLocalConfigFilePath,
                    cstrInfoMethodEnd);

                return filePath.ToString();
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetAllUserLocalConfigFilePath,
                    cstrFatalCfgAccess);

                return String.Empty;
            }
        }

        /// <summary>
        /// Custom profile path next to the module's install folder; DM reads the dictation key and
        /// every other mode the transcription key.
        /// </summary>
        private string GetCustomConfigFilePath()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetCustomConfigFilePath,
                cstrInfoMethodStart);

            try
            {
                RegistryKey regKey;

                // モードによってレジストリを参照するかどうかを決める
                if (emSysMode_ == ModuleType.typeDM)
                {
                    regKey = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerDictationModuleInstall);
                }
                else
                {
                    regKey = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerTranscriptionModuleInstall);
                }                

                // A missing key leaves regKey null, so GetValue throws and the catch returns
                // String.Empty.
                string installPath = (string)regKey.GetValue(cstrRegValPath);
                regKey.Close();

                if (String.IsNullOrEmpty(installPath))
                {
                    return String.Empty;
                }

                // フォルダ名作成
                StringBuilder strDefaultConfigFileName = new StringBuilder();

                strDefaultConfigFileName.Append(installPath);
                strDefaultConfigFileName.Append("\\");
                strDefaultConfigFileName.Append(cstrCustomConfigFile);

                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetCustomConfigFilePath,
                    cstrInfoMethodEnd);

                return strDefaultConfigFileName.ToString();
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetCustomConfigFilePath,
                    cstrFatalRegistry);

                return String.Empty;
            }
        }

        /// <summary>
        /// プロファイル構成情報ファイルのパスを取得する
        /// </summary>
        /// <returns>プロファイル構成情報ファイルのパス</returns>
        private string GetPreferenceFilePath()
        {
            // The preference file sits in the same per-user profile folder but under a fixed name,
            // not the user name.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetPreferenceFilePath,
                cstrInfoMethodStart);

            try
            {
                StringBuilder filePath = new StringBuilder();

                //フォルダが存在しなければ新規作成する
                filePath.Append(GetMinozaProfileBasePath(cstrProfileLocationFolderName));
                // Like the profile path, the folder is created if missing on every lookup.
                if (!Directory.Exists(filePath.ToString()))
                {
                    Directory.CreateDirectory(filePath.ToString());
                }

                //ファイル名を追記
                filePath.Append(cstrPreferenceFile);

                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetPreferenceFilePath,
                    cstrInfoMethodEnd);

                return filePath.ToString();
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetPreferenceFilePath,
                 cstrFatalPreferenceAccess);

                return String.Empty;
            }
        }

        #endregion
    }
}
