/*
 * Manages the lifecycle of a profile configuration held by OptionManager. The Initialize overloads
 * copy a default, group or user profile into a temporary file, hand it to a uint-typed Initialize
 * overload for loading, then adjust the author and transcriptionist identifiers. Terminate writes
 * the edited profile back according to the system management type: it merges with a repository
 * file, calls the repository service, or pushes the file over IPC. SetSystemInfo stores the
 * repository location and OLE setting in the registry. Alias2Dir and Dir2Alias convert between
 * bracketed folder aliases and real directories using the shared _hstAliasToFolder table, and a
 * routing check rejects mail addresses that contain commas.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using System.Security.AccessControl;
using OptionXML;
using SOLLATRA.DSSLogger;
using SOLLATRA.TalvaLixCommunicator;
using TalvaLixComRo;
using Microsoft.Win32;
using System.Xml;

namespace OptionManagement
{
    public partial class OptionManager : IOptionManager
    {
        #region パブリック関数

        /// <summary>
        /// 機能   : OdSystemInfo型の設定情報をコンフィグファイルとレジストリに格納する
        ///
        /// 機能説明   :
        ///     AppDataキーの配下にODSystemInfoKeyキーを作成し、引数で渡された設定情報を格納する。
        ///     Set function for OdSystemInfo info. into Regist and Config File.
        ///
        /// 引数   :
        /// <para>  OdSystemInfo clsObj ：設定情報オブジェクト</para>
        ///
        /// 戻り値 :
        /// <para>  retSuccess：正常終了</para>
        /// <para>  retErrParam：パラメータエラーで終了した場合</para>
        /// <para>  retError：内部エラーで終了した場合</para>
        /// </summary>
        public Return SetSystemInfo(OdSystemInfo clsObj)
        {
            // Lognデータを出力
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetSystemInfo, cstrInfoMethodStart);

            // Stored before any check, so the object is kept even when the method later returns
            // retError; Terminate sets it back to null on several of its exits.
            _odSystemInfo = clsObj;

            // Any exception not handled by the inner try goes to the catch below, is logged as
            // fatal and becomes retError. One example is a SetValue failure on a key that opened
            // but cannot be written.
            try
            {
                // In the management (typeMT) mode the repository path goes to the key named by
                // _strSCPRepositoryKey, under HKLM if that key can be opened for writing and
                // otherwise under HKCU. The other modes write a fixed HKLM install key and the
                // user's OLE key instead.
                RegistryKey key;

                // モジュールが管理タイプのとき
                if (emSysMode_ == ModuleType.typeMT)
                {
                    // Repositoryが設定されていないとき
                    if (_strSCPRepositoryKey == null)
                    {
                        // Without a key name there is nowhere to write, so the method fails before
                        // touching the registry.
                        return Return.retError;
                    }

                    // レジストリに設定
                    key = null;
                    // OpenSubKey with write access returns null when the key is absent and throws
                    // when the process lacks the rights. Both outcomes leave key null, so the HKCU
                    // fallback below runs.
                    try
                    {
                        key = Registry.LocalMachine.OpenSubKey(_strSCPRepositoryKey, true);
                    }
                    catch (Exception ex)
                    {
                        string strMsg = @"exception:SetSystemInfoRegistry.LocalMachine is not writable.";
                        iDssLog_.Warn(cstrClassNameOptionManager, cstrMethodNameSetSystemInfo, strMsg, ex);
                        key = null;
                    }
                    if (key != null)
                    {
                        // Writes the repository path under the value named cstrRegValPath, then
                        // Close releases the handle.
                        key.SetValue(cstrRegValPath, clsObj.strRepository);
                        key.Close();
                    }
                    else
                    {
                        iDssLog_.Warn(cstrClassNameOptionManager, cstrMethodNameSetSystemInfo, "Can not write Registry.LocalMachine.");
                        // CreateSubKey opens the key if it exists or creates it, so the fallback
                        // also works when the HKCU copy of the key was never made.
                        key = Registry.CurrentUser.CreateSubKey(_strSCPRepositoryKey);
                        if (key == null)
                        {
                            iDssLog_.Warn(cstrClassNameOptionManager, cstrMethodNameSetSystemInfo, "Can not write Registry.CurrentUser.");
                            // The only failure in this branch once HKLM was unusable; a missing or
                            // read-only HKLM key is not an error by itself.
                            return Return.retError;
                        }

                        key.SetValue(cstrRegValPath, clsObj.strRepository);
                        key.Close();

                    }
                }
                else
                {             // Repositoryの設定
                    RegistryKey keyRepo;
                    // If the install repository key does not exist, OpenSubKey returns null and
                    // the repository value is skipped without error. Only the OLE key below is
                    // required.
                    keyRepo = Registry.LocalMachine.OpenSubKey
                              (cstrRegKeyDSSPlayerProInstallRepository, true);
                    if (keyRepo != null)
                    {
                        keyRepo.SetValue(cstrRegValPath, clsObj.strRepository);
                        keyRepo.Close();
                    }

                    // ユーザ権限のpermitOleに設定する値
                    RegistryKey keyUserOle;
                    // The OLE key under HKCU is opened, not created, so a user without it gets
                    // retError and uiOLE is not stored.
                    keyUserOle = Registry.CurrentUser.OpenSubKey
                                 (cstrRegKeyDSSOLE, true);
                    if (keyUserOle == null)
                    {
                        return Return.retError;
                    }

                    // Stored with RegistryValueKind.DWord, so the registry holds a 32-bit number
                    // rather than a string.
                    keyUserOle.SetValue(
                        cstrRegValOLEType,
                        clsObj.uiOLE,
                        RegistryValueKind.DWord);
                    keyUserOle.Close();

                }
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSetSystemInfo, cstrInfoMethodEnd);
                return Return.retSuccess;
            }

            // 例外が発生した場合は、開かない
            catch (Exception)
            {
                // Catches everything raised in the try, including errors from SetValue or
                // CreateSubKey, and reports failure instead of propagating it.
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSetSystemInfo, cstrFatalSetSystemInfo);
                return Return.retError;
            }

        }

        /// <summary>
        /// 機能   : コンフィグファイルをInitialize時に指定された格納位置にコピーする
        ///
        /// 機能説明   :
        ///     TEMPフォルダ内に作成したコンフィグファイルをODInstallInfo内のProfileFlagに従って、
        ///     設定値の格納場所にファイルコピーし、TEMP内のファイルを削除する
        ///
        /// 引数   :
        /// <para>  なし</para>
        ///
        /// 戻り値 :
        /// <para>  retSuccess：正常終了</para>
        /// <para>  retError：内部エラーで終了した場合</para>
        /// </summary>
        public Return Terminate()
        {
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrInfoMethodStart);

            // This try has a finally but no catch. Exceptions not handled by the inner blocks, for
            // example from Directory.CreateDirectory or the IPC push, reach the caller, but the
            // finally still drops the profile documents first.
            try
            {
                // モジュールが管理タイプの場合、または通知時はUserProfilesに上書きしない
                if (emSysMode_ != ModuleType.typeMT && !_bNotification)
                {
                    // 管理者タイプが「WorkgroupSystem」の場合
                    if (_emSystemManagementType == SystemManagementType.WorkgroupSystem)
                    {
                        // Reset before the lookup because the branches below read this field after
                        // the call; a value left over from an earlier run could otherwise pick a
                        // branch.
                        _emInitializeState = Return.retSuccess;
                        string strRepositoryConfigFilePath;
                        // When the lookup fails, the path taken depends on _emInitializeState and
                        // on whether a repository path was still returned.
                        if (!GetRepositoryConfigFilePath(Environment.UserName, out strRepositoryConfigFilePath))
                        {
                            // retNoFile: the repository has no config file for this user yet, so
                            // the temporary profile becomes that file and is also mirrored locally
                            // as the cstrExtRepo copy.
                            if (_emInitializeState == Return.retNoFile)
                            {
                                if (!string.IsNullOrEmpty(strRepositoryConfigFilePath))
                                {
                                    // The first copy does not overwrite, so it throws and the
                                    // method returns retError if the repository file already
                                    // exists. The second copy overwrites the local mirror so it
                                    // matches the repository.
                                    try
                                    {
                                        // 一時IFファイルをUserProfiles\User\xxxxフォルダへコピー
                                        File.Copy(strProfileName_, strRepositoryConfigFilePath);

                                        // 一時IFファイルを.repoファイルへコピー
                                        File.Copy(strRepositoryConfigFilePath, strProfileName_ + cstrExtRepo, true);

                                        iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrInfoMethodEnd);

                                        // Returns straight from here, so _odSystemInfo is not
                                        // cleared on this path; the finally block still releases
                                        // the profile documents.
                                        return Return.retSuccess;

                                    }
                                    catch (Exception)
                                    {
                                        iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrFatalFileCopy);
                                        return Return.retError;
                                    }
                                }

                            }
                            else if (_emInitializeState == Return.retErrParam)
                            {
                                // retErrParam with a path: the user-identity node and the matching
                                // information section are copied between the two documents, then
                                // only the repository document is saved.
                                if (!string.IsNullOrEmpty(strRepositoryConfigFilePath))
                                {
                                    // TEMP内の自身のコンフィグファイルと[ODInstlInfo]内のリポジトリのコンフィグファイルが読み込み可能でない場合
                                    // 上記ファイルのロードに失敗した場合は自分の持っているユーザ情報をリポジトリに上書きして、リポジトリをベースにユーザ情報を反映する
                                    XmlDocument xmlRepositoryConfig = new XmlDocument();
                                    XmlDocument xmlUserConfig = new XmlDocument();

                                    // OptionXml wraps one file path. FileLoad reports success as a
                                    // bool and fills the XmlDocument through out, so the instances
                                    // created above are replaced by whatever it assigns.
                                    OptionXml optRepositoryConfigProfile = new OptionXml(strRepositoryConfigFilePath);
                                    OptionXml optUserConfigProfile = new OptionXml(strProfileName_);

                                    // TEMP内の自身のコンフィグファイルと[ODInstlInfo]内のリポジトリのコンフィグファイルが読み込めない場合
                                    if (!optRepositoryConfigProfile.FileLoad(out xmlRepositoryConfig) ||
                                        !optUserConfigProfile.FileLoad(out xmlUserConfig))
                                    {
                                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileLoad);
                                        return Return.retError;
                                    }

                                    // DM mode works on the Author node and the AuthorInformation
                                    // section. Any other mode reaching here uses the
                                    // Transcriptionist node and TranscriptionInformation. MT
                                    // cannot reach this code because of the outer check.
                                    string userNodeXPath;
                                    string otherNodeXPath;

                                    // ユーザ情報を取得する
                                    if (emSysMode_ == ModuleType.typeDM)
                                    {
                                        // ノード取得
                                        userNodeXPath = @"/Profile/IdInformation/Property/Author";
                                        otherNodeXPath = @"/Profile/AuthorInformation";
                                    }
                                    else
                                    {
                                        // ノード取得
                                        userNodeXPath = @"/Profile/IdInformation/Property/Transcriptionist";
                                        otherNodeXPath = @"/Profile/TranscriptionInformation";
                                    }

                                    // Both CopyConfigData calls receive both documents by ref.
                                    // Either one failing aborts before anything is saved, so the
                                    // repository file stays unchanged.
                                    if (!CopyConfigData(userNodeXPath, ref xmlRepositoryConfig, ref xmlUserConfig))
                                    {
                                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileLoad);
                                        return Return.retError;
                                    }

                                    if (!CopyConfigData(otherNodeXPath, ref xmlRepositoryConfig, ref xmlUserConfig))
                                    {
                                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileLoad);
                                        return Return.retError;
                                    }

                                    // 保存する
                                    if (!optRepositoryConfigProfile.FileSave(xmlRepositoryConfig))
                                    {
                                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileLoad);
                                        return Return.retError;
                                    }

                                    // Refreshes the local mirror from the repository file just
                                    // saved. A copy failure here is only logged, and the method
                                    // still returns retSuccess.
                                    try
                                    {
                                        File.Copy(strRepositoryConfigFilePath, strProfileName_ + cstrExtRepo, true);
                                    }
                                    catch (Exception)
                                    {
                                        iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrFatalFileCopy);

                                    }
                                    iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrInfoMethodEnd);
                                    _odSystemInfo = null;
                                    return Return.retSuccess;
                                }

                            }
                            // Reached for any other _emInitializeState value, or when retNoFile or
                            // retErrParam came back without a path.
                            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedGetRepositoryConfigFilePath);
                            return Return.retError;
                        }


                        // Normal path: the repository file, the temporary profile
                        // (strProfileName_) and its cstrExtRepo mirror are all loaded. This method
                        // refreshes the mirror from the repository file after writing. Failing to
                        // load any of the three aborts without writing anything.
                        XmlDocument xmlRepoProfile = new XmlDocument();
                        XmlDocument xmlCfgProfile = new XmlDocument();
                        XmlDocument xmlRepositoryLocalSetting = new XmlDocument();

                        OptionXml optRepoProfile = new OptionXml(strRepositoryConfigFilePath);
                        OptionXml optCfgProfile = new OptionXml(strProfileName_);
                        OptionXml optLocalProfile = new OptionXml(strProfileName_ + cstrExtRepo);

                        bool blSuccessLoadRepoProf = optRepoProfile.FileLoad(out xmlRepoProfile);
                        bool blSuccessLoadCfgProf = optCfgProfile.FileLoad(out xmlCfgProfile);
                        bool blSuccessLoadLocalProf = optLocalProfile.FileLoad(out xmlRepositoryLocalSetting);

                        if (!blSuccessLoadRepoProf || !blSuccessLoadCfgProf || !blSuccessLoadLocalProf)
                        {
                            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileLoad);
                            return Return.retError;
                        }

                        // MergeTerminateProfile sets this to report whether the merge changed
                        // anything. While it stays false, no file is written and Terminate ends
                        // normally.
                        bool blIsChange = false;

                        try
                        {
                            // MergeTerminateProfile may modify all three documents through ref.
                            // Its exceptions are caught here and logged with the exception object,
                            // so an XML error becomes retError instead of escaping.
                            if (!MergeTerminateProfile(ref xmlCfgProfile, ref xmlRepoProfile, ref xmlRepositoryLocalSetting, out blIsChange))
                            {
                                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedMergeTerminateProfile);
                                return Return.retError;
                            }
                        }
                        catch (Exception ex)
                        {
                            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, "XMLの終了時マージに失敗した",ex);
                            return Return.retError;
                        }
                        // セーブするかどうかの判断
                        if (blIsChange)
                        {
                            // ユーザ情報をファイルに保存
                            if (!optRepoProfile.FileSave(xmlRepoProfile))
                            {
                                // On a save failure _odSystemInfo is cleared before returning,
                                // unlike the load and merge failures above.
                                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileSave);
                                _odSystemInfo = null;
                                return Return.retError;
                            }

                            // The temporary profile file is written with the merged repository
                            // document, so after both saves the repository file and the local
                            // profile hold the same content.
                            if (!optCfgProfile.FileSave(xmlRepoProfile))
                            {
                                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileSave);
                                _odSystemInfo = null;
                                return Return.retError;
                            }

                            // リポジトリのコンフィグファイルをローカルにコピーする
                            try
                            {
                                // Brings the mirror in line with the repository file just saved.
                                // As in the retErrParam path, a copy failure is only logged.
                                File.Copy(strRepositoryConfigFilePath, strProfileName_ + cstrExtRepo, true);
                            }
                            catch (Exception)
                            {
                                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrFatalFileCopy);

                            }

                        }
                    }
                    // 管理者タイプが「RepositoryService」の場合
                    else if (_emSystemManagementType == SystemManagementType.RepositoryService)
                    {
                        // The Return of MergeToRepositoryService is not inspected, so Terminate
                        // continues to its normal ending whatever it returns.
                        MergeToRepositoryService();

                    }
                    else if (_emSystemManagementType == SystemManagementType.OATManagement)
                    {
                        // Logged under the ApplyConfigFile method-name constant rather than the
                        // Terminate one.
                        iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyConfigFile, "OAT Mode");
                        string strFolderPath;
                        // Builds <temp>\<oatTempFolderName>\SAVE. The folder is created when
                        // missing and emptied when present, so normally only the file pushed now
                        // remains in it.
                        strFolderPath = Path.Combine(Path.GetTempPath(), oatTempFolderName);
                        strFolderPath = Path.Combine(strFolderPath, "SAVE");
                        if (Directory.Exists(strFolderPath) == false)
                        {
                            Directory.CreateDirectory(strFolderPath);
                        }
                        else
                        {
                            // The whole loop sits in one try with an empty catch. The first file
                            // that cannot be deleted silently stops the cleanup, and the remaining
                            // files stay.
                            try
                            {
                                IEnumerable<string> files = Directory.EnumerateFiles(strFolderPath);
                                foreach (string file in files)
                                {
                                    File.Delete(file);
                                }
                            }
                            catch { }
                        }
                        string strTempFilename;
                        string strPushFilePath;
                        string strLocalConfigPath;
                        // GetRandomFileName already returns a random name with its own extension,
                        // and cstrExtension is appended after it. This gives a name unlikely to
                        // clash in the emptied folder.
                        strTempFilename = Path.GetRandomFileName() + cstrExtension;
                        strPushFilePath = Path.Combine(strFolderPath, strTempFilename);
                        strLocalConfigPath = GetUserLocalConfigFilePath();
                        try
                        {
                            // Copies the user's local config without overwriting. Any failure,
                            // including a missing local file, returns retError before an IPC
                            // connection is made.
                            File.Copy(strLocalConfigPath, strPushFilePath);
                            // SetAttributes assigns the whole attribute set, so the pushed copy
                            // ends up marked only as Temporary.
                            File.SetAttributes(strPushFilePath, System.IO.FileAttributes.Temporary);
                        }
                        catch (Exception ex)
                        {
                            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, @"OAT Mode:" + ex.Message);
                            return Return.retError;
                        }
                        // The connector is built with IpcConnector.NOWAIT and disposed when the
                        // using block ends, right after the push.
                        using (SOLLATRA.TalvaLixCommunicator.IpcConnector iIpcConnector = new IpcConnector(IpcConnector.NOWAIT))
                        {
                            OATCommunicator iOATCommunicator = new OATCommunicator(iIpcConnector);
                            OatRequestArgs iRequestArgs = new OatRequestArgs();
                            // The request names the current Windows user, the copied file and the
                            // application type. For a mode other than DM or TM, ApplicationType
                            // keeps the value a new OatRequestArgs starts with.
                            iRequestArgs.LoginID = System.Environment.UserName;
                            iRequestArgs.ProfileFilePath = strPushFilePath;
                            if (emSysMode_ == ModuleType.typeDM)
                            {
                                iRequestArgs.ApplicationType = ocApplicationType.ocApplicationTypeDM;
                            }
                            else if (emSysMode_ == ModuleType.typeTM)
                            {
                                iRequestArgs.ApplicationType = ocApplicationType.ocApplicationTypeTM;
                            }
                            // The result of PushConfigFile is not inspected, so unless it throws,
                            // this branch falls through to the retSuccess ending.
                            iOATCommunicator.PushConfigFile(iRequestArgs);
                        }


                    }
                }
            }
            finally
            {
                // クラスレベルの参照を切る
                odProfileData = null;
                // This and the neighbouring assignments run on every exit from the try, early
                // returns included. As a result, the profile, application, default and
                // repository-local documents are not kept after Terminate.
                odAppliData = null;
                odDefaultData = null;
                odRepoLocalData = null;
            }

            // Reached without any work for MT or notification mode, and for the workgroup,
            // repository-service and OAT paths that did not return early.
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrInfoMethodEnd);

            // The system info object stored by SetSystemInfo is dropped after a normal Terminate.
            _odSystemInfo = null;

            return Return.retSuccess;
        }

        /// <summary>
        /// 機能 : 環境変数表現をディレクトリパスに変換する
        ///
        /// 機能説明   :
        ///     環境変数表現のパスをディレクトリパスに変換する
        ///     ex)[CommonAppDataFolder]App\MCI WorkSpace Pro/12345/
        ///     →c:\documents and setting\(ユーザ名)\Local Settings\Application Data\App\MCI WorkSpace Pro/12345/
        ///
        /// 引数 :
        /// <para>  string strAliasPath：環境変数表現のパス</para>
        /// <para>  string strDirPath(out)：環境変数を括弧からDirectory名に展開した文字列</para>
        ///
        /// 戻り値 :
        /// <para>  bool:変換の成否</para>
        /// </summary>
        public bool Alias2Dir(string strAliasPath, out string strDirPath)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameAlias2Dir, cstrInfoMethodStart);

            // Assigned first so every false return leaves the out value empty.
            strDirPath = string.Empty;

            // Without the alias table no conversion is possible.
            if (_hstAliasToFolder == null)
            {
                return false;
            }

            // Holds the matched alias key; its length marks where the rest of the input begins.
            string strAliasSmpPath = string.Empty;

            // ハッシュからキーを検索し、合致するものがあるか確認
            foreach (DictionaryEntry odDic in _hstAliasToFolder)
            {
                // 前方一致
                if (strAliasPath.Contains(odDic.Key.ToString()))
                {
                    //残りの文字列
                    strAliasSmpPath = odDic.Key.ToString();
                    // The test is Contains rather than StartsWith, and the first hit in Hashtable
                    // enumeration order wins. That order is not defined, so an input containing
                    // several keys may resolve to any of them. The remainder is cut at the key's
                    // length, which fits only a key at the start.
                    strDirPath = odDic.Value.ToString();
                    break;
                }      
            }

            // No key occurred in the input, so nothing was converted.
            if (strDirPath == string.Empty)
            {
                return false;
            }

            // Example: with [AppDataFolder] mapped to C:\Data, the input [AppDataFolder]App\X
            // leaves App\X, and a backslash is added after C:\Data. The regex strips any leading
            // backslashes from the remainder, giving C:\Data\App\X; an input equal to the key
            // returns just C:\Data.
            if (strAliasPath.Length > strAliasSmpPath.Length)
            {
                if (!strDirPath.EndsWith("\\"))
                {
                    strDirPath += "\\";
                }

                strDirPath += Regex.Replace(strAliasPath.Substring(strAliasSmpPath.Length), @"^\\+", string.Empty);
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameAlias2Dir, cstrInfoMethodEnd);

            return true;

        }

        /// <summary>
        /// 機能 : ディレクトリパスを環境変数表現のパスに変換する
        ///
        /// 機能説明   :
        ///     ディレクトリパスを環境変数表現のパスに変換する
        ///     ex)c:\documents and setting\(ユーザ名)\Local Settings\Application Data\App\MCI WorkSpace Pro/12345/
        ///     →[CommonAppDataFolder]App\MCI WorkSpace Pro/12345/
        ///
        /// 引数 :
        /// <para>  string strDirPath：環境変数をDirectory名に展開した文字列</para>
        /// <para>  string strAliasPath(out)：環境変数表現のパス</para>
        ///
        /// 戻り値 :
        /// <para>  bool:変換の成否</para>
        /// </summary>
        public bool Dir2Alias(string strDirPath, out string strAliasPath)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameDir2Alias, cstrInfoMethodStart);

            // 初期化
            strAliasPath = string.Empty;
            // Holds the directory of the best match so far; its length marks where the remainder
            // starts.
            string tmpDirPath = string.Empty;
            // Length of the best match. Only a strictly longer matching directory replaces it, so
            // the most specific folder wins; among equal lengths, the first one enumerated is
            // kept.
            int spcount = 0;

            if (_hstAliasToFolder == null)
            {
                return false;
            }

            // ハッシュからキーを検索し、合致するものがあるか確認
            foreach (DictionaryEntry odDic in _hstAliasToFolder)
            {
                // 前方一致の文字列を見つける
                if (strDirPath.Contains(odDic.Value.ToString()) && spcount < odDic.Value.ToString().Length)
                {
                    // Example: if both C:\ProgramData and C:\ProgramData\App occur in the input,
                    // the longer one (18 characters against 14) is kept together with its alias
                    // key.
                    spcount = odDic.Value.ToString().Length;
                    //残りの文字列
                    tmpDirPath = odDic.Value.ToString();
                    strAliasPath = odDic.Key.ToString();
                }
            }

            // No directory from the table occurred in the input.
            if (strAliasPath == string.Empty)
            {
                return false;
            }

            // In the StandaloneSystemAllUser management type, the common alias is written as the
            // per-user [AppDataFolder] alias instead.
            if 
                ( _emSystemManagementType == SystemManagementType.StandaloneSystemAllUser &&
                string.Compare(strAliasPath, "[CommonAppDataFolder]") == 0
                )
            {
                strAliasPath = "[AppDataFolder]";
            }


            // strDirPathの方が長い場合
            if (strDirPath.Length > tmpDirPath.Length)
            {
                // The rest after the matched directory loses its leading backslashes one by one
                // and is appended straight to the alias with no separator. Example:
                // C:\ProgramData\App\X matched by C:\ProgramData under [CommonAppDataFolder]
                // leaves \App\X, trimmed to App\X, giving [CommonAppDataFolder]App\X.
                string strBackslashEliminated;

                // マッチした以降部分文字列を楯線込みで保存
                strBackslashEliminated = strDirPath.Substring(tmpDirPath.Length);

                // 左から、マッチした以降部分文字列の終わりまでマッチする楯線を
                // 消去する。
                while (strBackslashEliminated.Length > 0 && strBackslashEliminated[0] == '\\')
                {
                    strBackslashEliminated = strBackslashEliminated.Substring(1);
                }

                strAliasPath = strAliasPath + strBackslashEliminated;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameDir2Alias, cstrInfoMethodEnd);

            return true;
        }


        /// <summary>
        /// Routingで使用する通知先のメールアドレスが正しいか確認する処理
        /// </summary>
        /// <returns>メールアドレスが正しい場合はtrue</returns>
        public bool AppropriateRoutingRuleMailAddress()
        {

            // DMの場合は正しいので終了
            if (emSysMode_ != ModuleType.typeTM)
            {
                // Every mode other than TM passes without looking at the rules.
                return true;
            }

            // The return value of GetCfgWfAuthorRule is ignored; only the object it outputs is
            // checked.
            CfgWfAuthorRule cfgWfAuthorRule = null;
            GetCfgWfAuthorRule(out cfgWfAuthorRule);

            // A missing rule set or a missing rule list counts as invalid.
            if (cfgWfAuthorRule == null || cfgWfAuthorRule.cntAuthorRuleList == null)
            {
                return false;
            }

            // Each author rule's To, Cc and Bcc lists are checked in turn, and the first list with
            // a bad address ends the check with false. An empty rule list passes.
            foreach (CfgWfAuthorRuleDetail authorRuleList in cfgWfAuthorRule.cntAuthorRuleList)
            {
                if (authorRuleList.arrMailToReceiver != null && !CheckMailAddressInfoList(authorRuleList.arrMailToReceiver))
                {
                    return false;
                }

                if (authorRuleList.arrMailCcReceiver != null && !CheckMailAddressInfoList(authorRuleList.arrMailCcReceiver))
                {
                    return false;
                }

                if (authorRuleList.arrMailBccReceiver != null && !CheckMailAddressInfoList(authorRuleList.arrMailBccReceiver))
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// メールアドレスのリストチェック
        /// </summary>
        private bool CheckMailAddressInfoList(ArrayList arrMailAddressInfo)
        {
            // メールアドレスの配列が空の場合はTrue
            if (arrMailAddressInfo == null)
            {
                return true;
            }

            // Each element is cast to CfgWfMailAddressInfo while iterating the untyped ArrayList.
            foreach (CfgWfMailAddressInfo mailAddressInfo in arrMailAddressInfo)
            {
                string address = mailAddressInfo.strEmailAddress;

                // Only the comma is tested. Two addresses joined by a comma fail, a single address
                // passes, and other separators or formats are not inspected.
                if (address.IndexOf(",") != -1)
                {
                    return false;

                }
            }
            return true;
        }


        /// <summary>
        /// 機能   : 環境変数pathから通常ユーザアカウントでコンフィグファイルを作成する
        ///
        /// 機能説明   :
        ///     パラメータより渡された値を使用して、フォルダ作成を行い、
        ///     コンフィグファイルへのパス名を作成し、OdUserInfo構造体に登録、
        ///     既存データがあればそれをロードし、クラスレベルに持つ構造体にロード、
        ///     既存ファイルがない場合は、Defaultファイルのパス作成を行い、ロード、後に初期化を行う。
        ///
        /// 引数   :
        /// <para>  UserManagementCategory emUserCategory：ユーザ管理分類</para>
        /// <para>  UNIT emUserType： ユーザタイプ</para>
        /// <para>  string strProfileName：ファイル名</para>
        ///
        ///
        /// 戻り値 :
        /// <para>  retSuccess：正常終了</para>
        /// <para>  retErrParam：パラメータエラーで終了した場合</para>
        /// <para>  retError：内部エラーで終了した場合</para>
        /// </summary>
        public Return Initialize(UserManagementCategory emUserCategory, UserType emUserType, string strProfileName)
        {
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodStart);

            // The profile kind and MT mode are set before anything else, so they stay set even if
            // CreateOdSystemInfo fails.
            _emProfileKind = ProfileKind.Existing;
            emSysMode_ = ModuleType.typeMT;

            // OdSystemInfo構造体作成
            if (!CreateOdSystemInfo())
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedCreateOdSystemInfo);
                return Return.retError;
            }

            // An empty name falls back to the default config file path. A null name is passed on
            // unchanged, because string.Compare does not treat null as equal to empty.
            if (string.Compare(strProfileName, string.Empty) == 0)
            {
                strProfileName = GetDefaultConfigFilePath();
            }


            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodEnd);

            // The uint overload does the actual loading, and its Return goes straight back to the
            // caller.
            return Initialize(emUserCategory, (uint)emUserType, strProfileName);
        }

        /// <summary>
        /// 機能   : 管理タイプをプロファイル新規としてコンフィグファイルを作成する
        ///
        /// 機能説明   :
        ///     パラメータより渡された値を使用して、フォルダ作成を行い、
        ///     コンフィグファイルへのパス名を作成し、OdUserInfo構造体に登録、
        ///     既存ファイルにないためDefaultファイルの内容で初期化を行う。
        ///
        /// 引数   :
        /// <para>  UserManagementCategory emUserCategory：ユーザ管理分類</para>
        /// <para>  UNIT ：emUserType：ユーザタイプ</para>
        /// <para>  string strProfileName：ファイル名</para>
        /// <para>  string strGroupName：グループ名</para>
        ///
        /// 戻り値 :
        /// <para>  retSuccess：正常終了</para>
        /// <para>  retErrParam：パラメータエラーで終了した場合</para>
        /// <para>  retError：内部エラーで終了した場合</para>
        /// </summary>
        public Return Initialize(UserManagementCategory emUserCategory, UserType emUserType, out string strProfileName, string strGroupName)
        {
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodStart);

            // Marks the profile as new, in MT mode, before the system info is created.
            _emProfileKind = ProfileKind.New;
            emSysMode_ = ModuleType.typeMT;
            strProfileName = string.Empty;

            // OdSystemInfo構造体作成
            if (!CreateOdSystemInfo())
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedCreateOdSystemInfo);
                return Return.retError;
            }

            // 文字列の作成
            DateTime dt = DateTime.Now;
            // The temporary name is NewProfile- plus U or G for user or group, A or T for author
            // or transcriptionist, then year, month, day, hour, minute and second without zero
            // padding. Different times can therefore give the same digits (month 1 day 12 and
            // month 11 day 2 both give 112), and two calls in one second give the same name.
            string strUserType = emUserCategory == UserManagementCategory.User ? "U" : "G";
            string strAuthorType = emUserType == UserType.Author ? "A" : "T";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("NewProfile-{6}{7}-{0}{1}{2}{3}{4}{5}.xml", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, strUserType, strAuthorType);



            // 一時ファイルが既にあったらエラー
            if (File.Exists(strSCPProfileTempPath + @"\" + sb.ToString()))
            {
                // A name clash in strSCPProfileTempPath is refused rather than overwritten.
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorSameFileExists);
                return Return.retError;
            }

            // load file
            string strLoadFile = string.Empty;
            // グループ名の指定がない
            if (string.Compare(strGroupName, string.Empty) == 0)
            {
                // ファイルがない場合エラー
                if (!File.Exists(GetDefaultConfigFilePath()))
                {
                    // Checked up front so a missing default file is reported as such rather than
                    // as a copy failure.
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFileNotExists);
                    return Return.retError;
                }
                // Defaultファイルを取得（ファイル存在チェック有り）
                strLoadFile = GetDefaultConfigFilePath();
            }
            // グループ名の指定が有る（User新規登録でBaseGroupからユーザ情報を取る場合、またはグループ新規登録の場合）
            else
            {
                // Group source: <repository>\R6\UserProfiles\Group\<name><cstrExtension>. A
                // missing file surfaces as FileNotFoundException from the copy below.
                strLoadFile = _odSystemInfo.strRepository +
                              @"\R6\UserProfiles\Group\" + strGroupName + cstrExtension;
            }



            // File.Copy does not overwrite. Each listed exception gets its own fatal message and
            // retError, and C# requires the derived types to be caught before their bases
            // IOException and ArgumentException. Unlisted exceptions propagate to the caller.
            try
            {
                // コピーする
                File.Copy(strLoadFile, strSCPProfileTempPath + @"\" + sb.ToString());
            }
            // アクセス権がない場合
            catch (UnauthorizedAccessException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalUnauthorizedAccess);
                return Return.retError;
            }
            // パラメータ文字列がNULLだった場合
            catch (ArgumentNullException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalArgumentNull);
                return Return.retError;
            }
            // パラメータ文字列が不正だった場合（空文字列、不正な文字列等）
            catch (ArgumentException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalArgument);
                return Return.retError;
            }
            // パス文字列が長すぎた場合
            catch (PathTooLongException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalPathTooLong);
                return Return.retError;
            }
            // ディレクトリが見つからなかった場合
            catch (DirectoryNotFoundException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalDirectoryNotFound);
                return Return.retError;
            }
            // ファイルが見つからなかった場合
            catch (FileNotFoundException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalFileNotFound);

                return Return.retError;
            }
            // I/Oの例外が起きた場合
            catch (IOException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalIO);

                return Return.retError;

            }
            // パスがサポートされていない形式であった場合
            catch (NotSupportedException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalNotSupported);
                return Return.retError;
            }


            // A read-only default or group file would give a read-only temporary copy; clearing
            // the flag lets the profile be saved later.
            FileInfo fi = new FileInfo(strSCPProfileTempPath + @"\" + sb.ToString());
            // すでにファイルが存在する場合はreadonly属性解除
            fi.IsReadOnly = false;

            // The out value is only the file name, without the temp folder, and the uint overload
            // receives that same name.
            strProfileName = sb.ToString();



            // Loading must succeed before any merging. On failure its Return goes back to the
            // caller and the temporary file stays in place.
            Return ret = Initialize(emUserCategory, (uint)emUserType, strProfileName);

            if (ret != Return.retSuccess)
            {
                iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodEnd);
                return ret;
            }

            // baseではないので、Default.xmlからコピーする
            if (emUserCategory == UserManagementCategory.User || !string.IsNullOrEmpty(strGroupName))
            {
                // Users, and groups created from a named group, get succession data merged with
                // the default document as source (empty group name). The last flag is true when a
                // group name was given.
                ret = CopyOtherSuccession(emUserCategory, emUserType, string.Empty, !string.IsNullOrEmpty(strGroupName));
            }
            // 読み込んだらユーザ部分の言語等をDefault.xmlに合わせる
            else if (emUserCategory == UserManagementCategory.Group)
            {
                // WorkFlow、Language情報のセット
                if (SetLanguageWLD(ref odProfileData) != Return.retSuccess)
                {
                    // A new group without a source group only gets its workflow and language data
                    // set through SetLanguageWLD.
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, "SetLanguageWLDがエラーを返しました。");
                    return Return.retError;
                }

            }
            else
            {
                // Reached only for a category value other than User and Group.
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, "異常なemUserCategory[{0}]",emUserCategory);
                return Return.retError;
            }


            // Both identifier records are read, changed and written back. The chosen role gets
            // uiEnable 1 and the other 0, and both get uiType set to the numeric value of the
            // category. Example: a user author has the author enabled and the transcriptionist
            // disabled.
            CfgIdAuthorIdentifier cfgAuthorIdentifier;
            if (GetCfgIdAuthorIdentifier(out cfgAuthorIdentifier) != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedGetCfgIdAuthorIdentifier);
                return Return.retError;
            }

            CfgIdTranscriptionistIdentifier cfgTransIdentifier;
            if (GetCfgIdTranscriptionistIdentifier(out cfgTransIdentifier) != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedGetCfgIdTranscriptionistIdentifier);
                return Return.retError;
            }
            if (emUserType == UserType.Author)
            {
                cfgAuthorIdentifier.uiEnable = 1;
                cfgAuthorIdentifier.uiType = (uint)emUserCategory;
                cfgTransIdentifier.uiEnable = 0;
                cfgTransIdentifier.uiType = (uint)emUserCategory;
            }
            else
            {
                cfgAuthorIdentifier.uiEnable = 0;
                cfgAuthorIdentifier.uiType = (uint)emUserCategory;
                cfgTransIdentifier.uiEnable = 1;
                cfgTransIdentifier.uiType = (uint)emUserCategory;
            }

            // Any get or set failure returns retError, while the temporary profile file created
            // above remains.
            if (SetCfgIdAuthorIdentifier(cfgAuthorIdentifier) != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedSetCfgIdAuthorIdentifier);
                return Return.retError;
            }

            if (SetCfgIdTranscriptionistIdentifier(cfgTransIdentifier) != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedSetCfgIdTranscriptionistIdentifier);
                return Return.retError;
            }


            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodEnd);

            return Return.retSuccess;
        }

        /// <summary>
        /// Merges succession data into the loaded profile through OptionMerge.CopyOtherSuccession,
        /// always passing the default document too. The source is the default document when
        /// strGroupName is empty; otherwise it is the named group's file loaded from the
        /// repository.
        /// </summary>
        private Return CopyOtherSuccession(UserManagementCategory emUserCategory, UserType emUserType, string strGroupName,
            bool bIsBaseGroup)
        {
            XmlDocument odSrcDoc = null;
            // The destination is odProfileData.XML; nothing is written to disk in this method.
            XmlDocument odDestDoc = odProfileData.XML;

            // ベースグループは常にDefault.xmlを使用なので
            if (string.IsNullOrEmpty(strGroupName))
            {
                odSrcDoc = odDefaultData.XML;
            }
            else
            {
                // Uses the same path layout as the group sources in Initialize. A load failure
                // returns retError before any merge.
                string strLoadFile = _odSystemInfo.strRepository + @"\R6\UserProfiles\Group\" + strGroupName + cstrExtension;
                OptionXml optXml = new OptionXml(strLoadFile);
                odSrcDoc = new XmlDocument();
                if (!optXml.FileLoad(out odSrcDoc))
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCopyOtherSuccession, cstrErrorFailedFileLoad);
                    return Return.retError;
                }
            }

            // A null source is only logged; the merge below still runs with it.
            if (odSrcDoc == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCopyOtherSuccession, "FileLoad is failed2");

            }

            // The method returns retSuccess whenever this merge call returns without throwing.
            OptionMerge.CopyOtherSuccession(emUserCategory, emUserType, odDefaultData.XML, odDestDoc, odSrcDoc, bIsBaseGroup, false);

            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameCopyOtherSuccession, cstrInfoMethodEnd);
            return Return.retSuccess;

        }


        /// <summary>
        /// 機能 : 管理タイプをプロファイルコピーとしてコンフィグファイルを作成する
        ///
        /// 機能説明 :
        ///     パラメータより渡された値を使用して、フォルダ作成を行い、
        ///     コンフィグファイルへのパス名を作成し、OdUserInfo構造体に登録、
        ///     既存ファイルあるためソースファイルのコピー
        ///     、Defaultファイルの内容でInitializeを行ったあと、既存のユーザ、グループ情報で更新
        ///
        /// 引数 :
        /// <para>  UserManagementCategory emUserCategory：ユーザ/グループ区分</para>
        /// <para>  USER emUserType：ユーザタイプ</para>
        /// <para>  out string strProfileName：ファイル名</para>
        /// <para>  string strGroupName：基底グループ名</para>
        /// <para>  string strSrcGroupName：元グループ名</para>
        /// <para>  string strSrcUserName：元ユーザ名</para>
        ///
        /// 戻り値 :
        /// <para>  retSuccess：正常終了</para>
        /// <para>  retErrParam：パラメータエラーで終了した場合</para>
        /// <para>  retError：内部エラーで終了した場合</para>
        /// </summary>
        public Return Initialize(UserManagementCategory emUserCategory, UserType emUserType, out string strProfileName, string strGroupName, string strSrcGroupName, string strSrcUserName)
        {
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodStart);

            // Marks the profile as a copy, in MT mode, before the system info is created.
            _emProfileKind = ProfileKind.Copy;
            emSysMode_ = ModuleType.typeMT;
            strProfileName = string.Empty;

            // OdSystemInfo構造体作成
            if (!CreateOdSystemInfo())
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedCreateOdSystemInfo);
                return Return.retError;
            }

            // 文字列の作成
            DateTime dt = DateTime.Now;
            // Same naming scheme as the new-profile overload but with the CopyProfile- prefix, so
            // the same clashes within one second apply.
            string strUserType = emUserCategory == UserManagementCategory.User ? "U" : "G";
            string strAuthorType = emUserType == UserType.Author ? "A" : "T";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("CopyProfile-{6}{7}-{0}{1}{2}{3}{4}{5}.xml",
                dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, strUserType, strAuthorType);

            // 一時ファイルが既にあったらエラー
            if (File.Exists(strSCPProfileTempPath + @"\" + sb.ToString()))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorSameFileExists);
                return Return.retError;
            }

            // load file
            string strLoadFile = string.Empty;


            // グループ名の設定
            if (emUserCategory == UserManagementCategory.Group)
            {
                // A group copy starts from the source group's file and a user copy from the source
                // user's file, both under the repository's R6\UserProfiles tree. strGroupName
                // plays no part in choosing the file.
                strLoadFile = _odSystemInfo.strRepository +
                    @"\R6\UserProfiles\Group\" + strSrcGroupName + cstrExtension;
            }
            else
            {
                strLoadFile = _odSystemInfo.strRepository +
                    @"\R6\UserProfiles\User\" + strSrcUserName + cstrExtension;
            }





            // Same no-overwrite copy and exception mapping as the new-profile overload.
            try
            {
                // コピーする
                File.Copy(strLoadFile, strSCPProfileTempPath + @"\" + sb.ToString());
            }
            // アクセス権がない場合
            catch (UnauthorizedAccessException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalUnauthorizedAccess);
                return Return.retError;
            }
            // パラメータ文字列がNULLだった場合
            catch (ArgumentNullException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalArgumentNull);
                return Return.retError;
            }
            // パラメータ文字列が不正だった場合（空文字列、不正な文字列等）
            catch (ArgumentException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalArgument);
                return Return.retError;
            }
            // パス文字列が長すぎた場合
            catch (PathTooLongException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalPathTooLong);
                return Return.retError;
            }
            // ディレクトリが見つからなかった場合
            catch (DirectoryNotFoundException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalDirectoryNotFound);
                return Return.retError;
            }
            // ファイルが見つからなかった場合
            catch (FileNotFoundException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalFileNotFound);

                return Return.retError;
            }
            // I/Oの例外が起きた場合
            catch (IOException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalIO);

                return Return.retError;

            }
            // パスがサポートされていない形式であった場合
            catch (NotSupportedException)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrFatalNotSupported);
                return Return.retError;
            }

            // Cleared as in the new-profile overload, so the copied profile can be saved even when
            // the source file was read-only.
            FileInfo fi = new FileInfo(strSCPProfileTempPath + @"\" + sb.ToString());
            // すでにファイルが存在する場合はreadonly属性解除
            fi.IsReadOnly = false;

            strProfileName = sb.ToString();

            // Loads the copied file through the uint overload; merging and identifier changes
            // follow only if this succeeds.
            Return ret = Initialize(emUserCategory, (uint)emUserType, strProfileName);

            if (ret != Return.retSuccess)
            {
                iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodEnd);
                return ret;
            }

            // baseではないので、Default.xmlからコピーすることと、言語等のコピーはしない
            if (emUserCategory == UserManagementCategory.Group || string.IsNullOrEmpty(strGroupName))
            {
                // グループ新規登録用の場合
                ret = CopyOtherSuccession(emUserCategory, emUserType, string.Empty, !string.IsNullOrEmpty(strSrcGroupName));

            }
            else
            {
                // Both branches make the same call: the default document is the source, and the
                // base-group flag is true when a source group name was given, whatever
                // strGroupName holds.
                ret = CopyOtherSuccession(emUserCategory, emUserType, string.Empty, !string.IsNullOrEmpty(strSrcGroupName));
            }

            if(ret != Return.retSuccess)
            {
                iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameCopyOtherSuccession, cstrInfoMethodEnd);
                return ret;
            }
            

            // The identifiers are adjusted as in the new-profile overload: the chosen role
            // enabled, the other disabled, both typed by category.
            CfgIdAuthorIdentifier cfgAuthorIdentifier;
            if (GetCfgIdAuthorIdentifier(out cfgAuthorIdentifier) != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedGetCfgIdAuthorIdentifier);
                return Return.retError;
            }

            CfgIdTranscriptionistIdentifier cfgTransIdentifier;
            if (GetCfgIdTranscriptionistIdentifier(out cfgTransIdentifier) != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedGetCfgIdTranscriptionistIdentifier);
                return Return.retError;
            }
            if (emUserType == UserType.Author)
            {
                cfgAuthorIdentifier.uiEnable = 1;
                cfgAuthorIdentifier.uiType = (uint)emUserCategory;
                cfgTransIdentifier.uiEnable = 0;
                cfgTransIdentifier.uiType = (uint)emUserCategory;
            }
            else
            {
                cfgAuthorIdentifier.uiEnable = 0;
                cfgAuthorIdentifier.uiType = (uint)emUserCategory;
                cfgTransIdentifier.uiEnable = 1;
                cfgTransIdentifier.uiType = (uint)emUserCategory;
            }

            if (SetCfgIdAuthorIdentifier(cfgAuthorIdentifier) != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedSetCfgIdAuthorIdentifier);
                return Return.retError;
            }

            if (SetCfgIdTranscriptionistIdentifier(cfgTransIdentifier) != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedSetCfgIdTranscriptionistIdentifier);
                return Return.retError;
            }
            // Only user copies call ClearCfgApplicationStatus; group copies skip it, and its
            // failure returns retError.
            if (emUserCategory == UserManagementCategory.User)
            {
                if (ClearCfgApplicationStatus() != Return.retSuccess)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, "ClearCfgApplicationStatus is failed");
                    return Return.retError;
                }

            }

            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodEnd);

            return Return.retSuccess;
        }

        /// <summary>
        /// ユーザのプロパティ情報(全領域)を取得する
        /// </summary>
        private XmlNode GetUserPropertyNode()
        {
            // The class and method names for the log entries come from reflection instead of
            // constants.
            MethodBase oMethodBase = MethodInfo.GetCurrentMethod();
            iDssLog_.Debug(oMethodBase.DeclaringType.Name, oMethodBase.Name, cstrInfoMethodStart);

            // Returns null when no profile is loaded, for example after Terminate has released it.
            if (odProfileData == null)
            {
                return null;
            }

            StringBuilder strXPath = new StringBuilder();

            string strKey;

            // uiModelType_ equal to 1 selects the author key and any other value the
            // transcriptionist key. The key is put into the cstrIdTopXPath format to address that
            // role's whole property area.
            if (uiModelType_ == 1)
            {
                strKey = cstrAuthor;
            }
            else
            {
                strKey = cstrTransc;
            }


            // ユーザ設定情報(全領域)を取り出す

            strXPath.AppendFormat(cstrIdTopXPath, strKey);

            XmlNode xnGet;

            // The node from getXmlNode is returned unchanged.
            xnGet = odProfileData.getXmlNode(strXPath.ToString());

            iDssLog_.Debug(oMethodBase.DeclaringType.Name, oMethodBase.Name, cstrInfoMethodEnd);

            return xnGet;

        }
        #endregion
    }
}
