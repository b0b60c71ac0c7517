/*
 * Finds, loads and repairs the XML option files this OptionManager reads, and picks the profile
 * file the application is to use. Paths come from HKLM install keys, the profile base path, the
 * common application data folder, and a repository folder whose registry path may be moved by a
 * redirect file or turned from a drive letter into a UNC path. The user preference file falls back
 * to its backup and then to the default copy, while SetUserPreferenceStatus keeps the most severe
 * load outcome under a lock. The Select methods end by setting _emUseConfigFile and
 * strProfileName_, which name the profile file in use. GetRepositoryConfigFilePath leaves the
 * reason it failed in _emInitializeState, folderExist and the repository write flags.
 */
using System;
using System.Text;
using System.Xml;
using System.Diagnostics;
#region -Apply OptionXMLR4-
using System.IO;
using System.Collections.Generic;
using Microsoft.Win32;
using DSSLogger;
using OptionXMLR5;

namespace OptionManagementR4Updater
{
    public partial class OptionManager : IOptionManager
    {
        /// -------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタで指定された環境設定ファイルのXMLをメンバ変数に格納する
        /// </summary>
        ///
        /// <returns>正常に終了した場合はtrueが返る</returns>
        /// -------------------------------------------------------------------------------
        private bool ApplyPreferenceFile()
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile, cstrInfoMethodStart);
            // A profile with no preference file yet gets a copy of the default preference file.
            // File.Copy without overwrite also fails when either path came back empty, so that
            // case ends in the catch as well.
            if(!File.Exists(GetPreferenceFilePath()))
            {
                try
                {
                    File.Copy(GetDefaultPreferenceFilePath(), GetPreferenceFilePath());
                }
                catch(Exception)
                {
                    // A failed copy ends the method before anything is loaded, and odAppliData
                    // keeps whatever it held.
                    iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile, cstrFatalFileCopy);
                    return false;
                }
            }

            // The path is fetched again rather than reused, and each call recreates the profile
            // directory if it has gone.
            _strUserFileName = GetPreferenceFilePath();

            // Setting Normal clears read-only and the other attributes, so the restore copies in
            // LoadUserPreference can overwrite the file.
            File.SetAttributes(_strUserFileName, System.IO.FileAttributes.Normal);
            OptionXml optxPrefer = new OptionXml(_strUserFileName);
            XmlDocument xdocPrefer = new XmlDocument();

            // Both arguments go by ref because LoadUserPreference replaces the document through
            // its loads and may first swap the file on disk for the backup or the default copy.
            if(!LoadUserPreference(ref optxPrefer, ref xdocPrefer))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile, cstrErrorFailedFileLoad);
                return false;
            }

            // odAppliData is built only once. A later call still loads and repairs the file, but
            // the data from the first successful load is kept.
            if(odAppliData == null)
            {
                odAppliData = new OdAppliData(xdocPrefer);
            }
            // 入出力ログ：終了 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile, cstrInfoMethodEnd);

            return true;
        }


        // 保存されている設定ファイルのステータスを設定する //
        private bool SetUserPreferenceStatus(OpenProfileStatusCode status, string strFilePath)
        {
            // The lock keeps the status and its error path changing together, so a reader never
            // sees one without the other.
            lock (PreferenceStatusSync)
            {
                // A status is recorded only when it does not compare lower than the current one in
                // the enum's numeric order, so the most severe outcome survives. An equal status
                // replaces the stored path.
                if (_openUserPreferenceStatus <= status)
                {
                    _openUserPreferenceStatus = status;
                    _strPreferenceErrorPath = strFilePath;
                    return true;
                }
            }
            // false tells the caller that a more severe status was already recorded.
            return false;
        }

        /// <summary>
        /// Tries the preference file, then its backup, then the default preference file, and
        /// records which one was used. For example, a corrupt file with a good backup ends as
        /// LOAD_BACKUPFILE, with the path of the broken file kept aside.
        /// </summary>
        private bool LoadUserPreference(ref OptionXml optxPrefer, ref XmlDocument xdocPrefer)
        {
            // 前回起動にて設定ファイルの読み込みに失敗していた場合、退避ファイルを検出する //
            if (MyFileCopy(optxPrefer.strErrorFilePath, optxPrefer.strErrorFilePathMesDone, true))
            {
                // 記録 //
                SetUserPreferenceStatus(OpenProfileStatusCode.LASTTIME_SETTINGWASFAILED, optxPrefer.strErrorFilePathMesDone);
            }

            // 環境設定の読み込みを試みる
            if (optxPrefer.FileLoad(out xdocPrefer))
            {
                // A direct load changes no status beyond the last-time note recorded just above.
                return true;
            }

            // 信頼性の少ない環境設定ファイルのコピー //
            string strExErrorFilePath = optxPrefer.strFilePath + optxPrefer.strErrorExtension2;
            // The broken file is copied aside under strErrorExtension2 before the backup
            // overwrites it. This copy's path is what the backup and default statuses record.
            MyFileCopy(optxPrefer.strFilePath, strExErrorFilePath, false);

            // バックアップから復旧を試みる
            string strBackupFilePath = optxPrefer.strFilePath + optxPrefer.strBackupExtension;
            // The load runs only when the backup copy reports success, so a failed copy never
            // reloads the unchanged broken file.
            if (MyFileCopy(strBackupFilePath, optxPrefer.strFilePath, false) &&
                optxPrefer.FileLoad(out xdocPrefer))
            {
                // The backup status keeps the path of the broken copy, so it can be shown later.
                SetUserPreferenceStatus(OpenProfileStatusCode.LOAD_BACKUPFILE, strExErrorFilePath);
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile, cstrErrorFailedFileLoadUseBackup);
                return true;
            }

            // 既定値を復旧する //
            if (MyFileCopy(GetDefaultPreferenceFilePath(), optxPrefer.strFilePath, false) &&
                optxPrefer.FileLoad(out xdocPrefer))
            {
                // The default is used only after the backup failed. The status again points at the
                // broken copy kept aside.
                SetUserPreferenceStatus(OpenProfileStatusCode.LOAD_DEFAULTFILE, strExErrorFilePath);
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile, cstrErrorFailedFileLoadUseDefault);
                return true;
            }

            // 環境設定ファイルの読み込みに失敗 //
            SetUserPreferenceStatus(OpenProfileStatusCode.LOAD_FAIL, null);
            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyPreferenceFile, cstrErrorFailedFileLoadAllFailed);
            // When every source fails, the status is LOAD_FAIL with no path and the caller gets
            // false.
            return false;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタで指定された既定の設定ファイルのXMLをメンバ変数に格納する
        /// </summary>
        ///
        /// <returns>正常に終了した場合はtrueが返る</returns>
        /// -------------------------------------------------------------------------------
        private bool ApplyDefaultConfigFile()
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, cstrInfoMethodStart);

            // GetDefaultConfigFilePath returns an empty string on any registry problem, and
            // File.Exists on an empty string is false, so that case also ends here.
            if (!File.Exists(GetDefaultConfigFilePath()))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, cstrErrorFileNotExists);
                return false;
            }

            // The path is looked up in the registry again instead of reusing the checked value.
            OptionXml optxDefault = new OptionXml(GetDefaultConfigFilePath());
            XmlDocument xdocDefault = new XmlDocument();

            if (!optxDefault.FileLoad(out xdocDefault))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, cstrErrorFailedFileLoad);
                return false;
            }

            // As with odAppliData, the first successful load wins and later calls leave
            // odDefaultData unchanged.
            if (odDefaultData == null)
            {
                odDefaultData = new OdDefaultData(xdocDefault);
            }
            // 入出力ログ：終了 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyDefaultConfigFile, cstrInfoMethodEnd);
            return true;
        }
        /// -------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタで指定された既定の設定ファイルのXMLをメンバ変数に格納する
        /// </summary>
        ///
        /// <returns>正常に終了した場合はtrueが返る</returns>
        /// -------------------------------------------------------------------------------
        private bool ApplyDefaultPreferenceFile()
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyDefaultPreferenceFile, cstrInfoMethodStart);
            // An empty path from a failed registry lookup also fails this existence test.
            if (!File.Exists(GetDefaultPreferenceFilePath()))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultPreferenceFile, cstrErrorFileNotExists);
                return false;
            }

            OptionXml optxDefaultPrefer = new OptionXml(GetDefaultPreferenceFilePath());
            XmlDocument xdocDefaultPrefer = new XmlDocument();

            if (!optxDefaultPrefer.FileLoad(out xdocDefaultPrefer))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyDefaultPreferenceFile, cstrErrorFailedFileLoad);
                return false;
            }

            // odDefaultAppliData is set only on the first successful call.
            if (odDefaultAppliData == null)
            {
                odDefaultAppliData = new OdDefaultAppliData(xdocDefaultPrefer);
            }
            // 入出力ログ：終了 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameApplyDefaultPreferenceFile, cstrInfoMethodEnd);

            return true;
        }
        /// -------------------------------------------------------------------------------
        /// <summary>
        /// システムの管理方法を取得する
        /// </summary>
        ///
        /// <returns>正常に終了した場合はtrueが返る</returns>
        /// -------------------------------------------------------------------------------
        private bool GetSystemManagementType(out SystemManagementType emSysMgt)
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetSystemManagementType, cstrInfoMethodStart);

            // None stays the result when the registry values match no rule below, and the method
            // still returns true in that case.
            emSysMgt = SystemManagementType.None;

            try
            {
                // The using block disposes the key on every return inside it, including the early
                // false returns.
                using (RegistryKey dssRegDptInstallMode_ = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerProInstall))
                {

                if (dssRegDptInstallMode_ == null)
                {
                    // A machine without the install key gives false and leaves emSysMgt as None.
                    return false;
                }

                uint uiInstallMode;
                // GetValue gives null for a missing value, and ToString on it throws, which ends
                // in the catch with a Fatal log. A value that is present but not an unsigned
                // number returns false here instead.
                if (!uint.TryParse(dssRegDptInstallMode_.GetValue(cstrRegValInstallMode).ToString(), out uiInstallMode))
                {
                    return false;
                }

                uint uiConfigManagementMode;
                if (!uint.TryParse(dssRegDptInstallMode_.GetValue(cstrRegValConfigManagementMode).ToString(), out uiConfigManagementMode))
                {
                    return false;
                }

                // The rules are checked in this order, so an InstallMode of 2 wins whatever
                // ConfigManagementMode holds. For example, InstallMode 1 with ConfigManagementMode
                // 11 is Workgroup, InstallMode 1 with 0 falls through to
                // StandaloneSystemIndividual, and InstallMode 1 with 5 stays None.
                if (uiInstallMode == 2)
                {
                    emSysMgt = SystemManagementType.CentralSystem;          // セントラル
                }
                else if (uiInstallMode == 1 && (uiConfigManagementMode == 10 || uiConfigManagementMode == 11 || uiConfigManagementMode == 20))
                {
                    emSysMgt = SystemManagementType.WorkgroupSystem;        // ワークグループ
                }
                else if (uiConfigManagementMode == 0)
                {
                    // This branch and the next depend only on ConfigManagementMode once the first
                    // two rules have failed.
                    emSysMgt = SystemManagementType.StandaloneSystemIndividual; // スタンドアロン、既存ユーザー数 == 0
                }
                else if (uiConfigManagementMode == 1)
                {
                    emSysMgt = SystemManagementType.StandaloneSystemAllUser;    // スタンドアロン、既存ユーザー数 == 1以上
                }

                // 入出力ログ：終了 //
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetSystemManagementType, cstrInfoMethodEnd);

                return true;
                }
            }
            catch (Exception)
            {
                // Any registry exception becomes false, with emSysMgt left at None.
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetSystemManagementType, cstrFatalRegistry);
                return false;
            }
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// システムの設定ファイルのパスを取得する
        /// </summary>
        ///
        /// <returns>システムの設定ファイルのパス</returns>
        /// -------------------------------------------------------------------------------
        private string GetDefaultConfigFilePath()
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetDefaultConfigFilePath, cstrInfoMethodStart);

            try
            {
                // The key stays null for a ModuleType other than typeDM, typeTM or typeMT, and
                // that case returns an empty path below.
                RegistryKey RegDefaultConfig = null;
                // レジストリよりプログラムのパスを取得 //
                if (emSysMode_ == ModuleType.typeDM)
                {
                    // DM reads the Dictation Module install key first and falls back to the
                    // Transcription Module key. TM uses the same two keys in the opposite order,
                    // so either module finds the other's install path when its own key is missing.
                    RegDefaultConfig = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerDictationModuleInstall);
                    if (RegDefaultConfig == null)
                    {
                        RegDefaultConfig = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerTranscriptionModuleInstall);
                    }
                }
                else if (emSysMode_ == ModuleType.typeTM)
                {
                    RegDefaultConfig = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerTranscriptionModuleInstall);
                    if (RegDefaultConfig == null)
                    {
                        RegDefaultConfig = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerDictationModuleInstall);
                    }
                }
                else if (emSysMode_ == ModuleType.typeMT)
                {
                    // typeMT uses only the SCP key, with no fallback.
                    RegDefaultConfig = Registry.LocalMachine.OpenSubKey(cstrRegKeySCPInstall);
                }
                if (RegDefaultConfig == null)
                {
                    return string.Empty;
                }

                // The cast expects a string value. A value of another registry type throws and
                // ends in the catch.
                string strConfigDirPath = (string)RegDefaultConfig.GetValue(cstrRegValPath);
                RegDefaultConfig.Close();
                if (string.IsNullOrEmpty(strConfigDirPath))
                {
                    return string.Empty;
                }

                // For example, a Path value of C:\Module gives C:\Module\ followed by
                // cstrDefaultConfigFile. A value that already ends in a backslash is not trimmed.
                StringBuilder sbConfigFilePath = new StringBuilder();
                sbConfigFilePath.Append(strConfigDirPath);
                sbConfigFilePath.Append("\\");
                sbConfigFilePath.Append(cstrDefaultConfigFile);

                // 入出力ログ：終了 //
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetDefaultConfigFilePath, cstrInfoMethodEnd);

                return sbConfigFilePath.ToString();
            }
            catch (Exception)
            {
                // Every failure becomes an empty string, which callers test through File.Exists.
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetDefaultConfigFilePath, cstrFatalRegistry);
                return string.Empty;
            }
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// ログインユーザ用の設定ファイルのパスを取得する
        /// </summary>
        ///
        /// <returns>ログインユーザ用の設定ファイルのパス</returns>
        /// -------------------------------------------------------------------------------
        private string GetUserLocalConfigFilePath()
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUserLocalConfigFilePath, cstrInfoMethodStart);

            try
            {
                StringBuilder sbFilePath = new StringBuilder();

                // appdataのパス //
                sbFilePath.Append(GetMinozaProfileBasePath());
                // Creating the base directory here lets callers copy into the returned path
                // without preparing it.
                if (!Directory.Exists(sbFilePath.ToString()))
                {
                    Directory.CreateDirectory(sbFilePath.ToString());
                }

                // ユーザ名を追記 //
                sbFilePath.Append(Environment.UserName);
                // The user name is appended straight onto the base path with no separator added
                // here, then cstrExtension follows. This gives one file for each Windows user
                // name, such as the base path, then user1, then cstrExtension.
                sbFilePath.Append(cstrExtension);

                // 入出力ログ：終了 //
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUserLocalConfigFilePath, cstrInfoMethodEnd);

                return sbFilePath.ToString();
            }
            catch (Exception)
            {
                // A failure such as a denied directory creation gives an empty string, which later
                // File.Exists and File.Copy calls reject.
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetUserLocalConfigFilePath, cstrFatalCfgAccess);
                return string.Empty;
            }
        }
        private string GetAllUserLocalConfigFilePath()
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetAllUserLocalConfigFilePath, cstrInfoMethodStart);

            try
            {
                StringBuilder sbFilePath = new StringBuilder();

                // appdataのパス //
                sbFilePath.Append(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                // cstrApplicationPath is appended as it stands to the common application data
                // folder, and that directory is created when missing.
                sbFilePath.Append(cstrApplicationPath);
                if (!Directory.Exists(sbFilePath.ToString()))
                {
                    Directory.CreateDirectory(sbFilePath.ToString());
                }

                // コンピュータ名を追記 //
                sbFilePath.Append(Environment.MachineName);
                // The machine name replaces the user name, so every user of the computer shares
                // this one file.
                sbFilePath.Append(cstrExtension);

                // 入出力ログ：終了 //
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetAllUserLocalConfigFilePath, cstrInfoMethodEnd);

                return sbFilePath.ToString();
            }
            catch (Exception)
            {
                // As with the per-user path, any failure gives an empty string.
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetAllUserLocalConfigFilePath, cstrFatalCfgAccess);
                return string.Empty;
            }
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// スタートアップ起動時のプロファイル指定の設定ファイルのパスを取得する
        /// </summary>
        ///
        /// <returns>スタートアップ起動時のプロファイル指定の設定ファイルのパス</returns>
        /// -------------------------------------------------------------------------------
        private string GetCustomConfigFilePath()
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetCustomConfigFilePath, cstrInfoMethodStart);

            try
            {
                RegistryKey RegCustomConfig;

                // レジストリよりプログラムのパスを取得 //
                if (emSysMode_ == ModuleType.typeDM)
                {
                    // Unlike GetDefaultConfigFilePath there is no fallback here. Every mode other
                    // than typeDM reads the Transcription Module key, typeMT included.
                    RegCustomConfig = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerDictationModuleInstall);
                }
                else
                {
                    RegCustomConfig = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerTranscriptionModuleInstall);
                }
                

                // When the key is absent, this call throws and the catch returns an empty string.
                string strConfigDirPath = (string)RegCustomConfig.GetValue(cstrRegValPath);
                RegCustomConfig.Close();
                if (string.IsNullOrEmpty(strConfigDirPath))
                {
                    return string.Empty;
                }

                // The directory and cstrCustomConfigFile are joined with one backslash, as in
                // GetDefaultConfigFilePath.
                StringBuilder sbConfigFilePath = new StringBuilder();
                sbConfigFilePath.Append(strConfigDirPath);
                sbConfigFilePath.Append("\\");
                sbConfigFilePath.Append(cstrCustomConfigFile);

                // 入出力ログ：終了 //
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetCustomConfigFilePath, cstrInfoMethodEnd);

                return sbConfigFilePath.ToString();
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetCustomConfigFilePath, cstrFatalRegistry);
                return string.Empty;
            }
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// ログインユーザ用の環境設定ファイルのパスを取得する
        /// </summary>
        ///
        /// <returns>ログインユーザ用の環境設定ファイルのパス</returns>
        /// -------------------------------------------------------------------------------
        private string GetPreferenceFilePath()
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetPreferenceFilePath, cstrInfoMethodStart);

            try
            {
                StringBuilder sbFilePath = new StringBuilder();

                // appdataのパス //
                sbFilePath.Append(GetMinozaProfileBasePath());
                // The profile directory is created on every call where it is missing, so callers
                // can write the returned path at once.
                if (!Directory.Exists(sbFilePath.ToString()))
                {
                    Directory.CreateDirectory(sbFilePath.ToString());
                }

                // 環境設定ファイル名を追記 //
                sbFilePath.Append(cstrPreferenceFile);

                // 入出力ログ：終了 //
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetPreferenceFilePath, cstrInfoMethodEnd);

                // The preference file name is added to the profile base path without the user
                // name, unlike the user config file.
                return sbFilePath.ToString();
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameGetPreferenceFilePath, cstrFatalPreferenceAccess);
                return string.Empty;
            }
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// 既定の環境設定ファイルのパスを取得する
        /// </summary>
        ///
        /// <returns>既定の環境設定ファイルのパス</returns>
        /// -------------------------------------------------------------------------------
        private string GetDefaultPreferenceFilePath()
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetDefaultPreferenceFilePath, cstrInfoMethodStart);

            try
            {
                RegistryKey RegDefaultConfig;

                // レジストリよりプログラムのパスを取得 //
                if (emSysMode_ == ModuleType.typeDM)
                {
                    // The key choice matches GetCustomConfigFilePath: DM reads its own key, and
                    // every other mode reads the Transcription Module key.
                    RegDefaultConfig = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerDictationModuleInstall);
                }
                else
                {
                    RegDefaultConfig = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerTranscriptionModuleInstall);
                }
                

                // A missing key makes this call throw, and the result is then an empty string from
                // the catch.
                string strConfigDirPath = (string)RegDefaultConfig.GetValue(cstrRegValPath);
                RegDefaultConfig.Close();
                if (string.IsNullOrEmpty(strConfigDirPath))
                {
                    return string.Empty;
                }

                // For example, a Path of C:\Module gives C:\Module\ followed by
                // cstrDefaultPreferenceFile.
                StringBuilder sbConfigFilePath = new StringBuilder();
                sbConfigFilePath.Append(strConfigDirPath);
                sbConfigFilePath.Append("\\");
                sbConfigFilePath.Append(cstrDefaultPreferenceFile);

                // 入出力ログ：終了 //
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetDefaultPreferenceFilePath, cstrInfoMethodEnd);

                return sbConfigFilePath.ToString();
            }
            catch (Exception)
            {
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetDefaultPreferenceFilePath, cstrFatalPreferenceAccess);
                return string.Empty;
            }
        }

        /// <summary>
        /// Asks Windows to connect the share and lets it prompt for credentials. The result is not
        /// checked here; CheckExistence tests the folder again afterwards.
        /// </summary>
        private void ShowLogin(string remotePath)
        {
            // The guard also protects the last-character test below from an empty string.
            if (remotePath.Length == 0)
            {
                return;
            }

            // capacity is the size of sb in characters. It is passed by ref so the call can return
            // any access name it produces.
            int capacity = 64;
            uint flags = 0;
            uint result;
            uint uiConnectFlag = 8 /*CONNECT_INTERACTIVE*/;//ユーザーにプロンプトを表示する

            StringBuilder sb = new StringBuilder(capacity);
            NETRESOURCE nr = new NETRESOURCE();
            nr.dwType = 0x00000001;// RESOURCETYPE_DISK
            nr.lpLocalName = null;
            nr.lpRemoteName = remotePath;
            // A trailing separator is dropped from the remote name, so \\srv\share\ becomes
            // \\srv\share.
            if (remotePath[remotePath.Length - 1] == '\\')
            {
                nr.lpRemoteName = remotePath.Substring(0, remotePath.Length - 1);
            }
            nr.lpProvider = null;

            // Empty user name and password strings are passed together with CONNECT_INTERACTIVE.
            // With no local name, the share is connected without mapping a drive letter.
            result = IOptionManager.WNetUseConnection(IntPtr.Zero, ref nr, "", "",
                uiConnectFlag, sb, ref capacity, out flags);
        }

        /// <summary>
        /// Turns a drive-letter path on a mapped drive that reports no root directory into its UNC
        /// form. Any other path, and any failure, gives remotePath back.
        /// </summary>
        private string GetUri(string remotePath)
        {
            if (remotePath.Length == 0)
            {
                return "";
            }

            // sb starts out holding remotePath, so the path comes back unchanged when no branch
            // rewrites it.
            StringBuilder sb = new StringBuilder(1024);
            sb.Append(remotePath);
        
            try
            {
                // A relative path makes the Uri constructor throw. The exception is logged and sb
                // still holds remotePath.
                Uri uri = new Uri(remotePath);
                {
                    // A UNC path has a host and is returned as given, so only local drive paths go
                    // on.
                    if (string.IsNullOrEmpty(uri.Host))
                    {
                        // The first character of the local path names the drive, for example Z for
                        // Z:\Repo.
                        DriveInfo di = new DriveInfo(uri.LocalPath.Substring(0,1));

                        if (di.DriveType == DriveType.NoRootDirectory) //UNCのパスに置き換える
                        {
                            uint MaxChars = (uint)sb.Capacity;
                            // WNetGetConnection overwrites sb with the remote name of the
                            // two-character drive. For example, Z: mapped to \\srv\share turns
                            // Z:\Repo into \\srv\share followed by \Repo.
                            IOptionManager.WNetGetConnection(uri.LocalPath.Substring(0, 2), sb, ref MaxChars);
                            // A result that does not begin with two backslashes counts as no
                            // mapping, and sb is reset to remotePath.
                            if (sb.ToString().Substring(0, 2) == @"\\")
                            {
                                sb.Append(uri.LocalPath.Substring(2, uri.LocalPath.Length - 2));
                            }
                            else
                            {
                                iDssLog_.Fatal(cstrClassNameOptionManager, "ShowLogin", "WNetGetConnectionが失敗した。");
                                sb.Remove(0, sb.Length);
                                sb.Append(remotePath);
                            }
                        }
                    }
                  
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and whatever sb holds at that point is returned.
                iDssLog_.Fatal(cstrClassNameOptionManager, "ShowLogin", ex.Message);
            }
            return sb.ToString();
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// URIとしてパス構造が正しいかチェック
        /// </summary>
        /// -------------------------------------------------------------------------------
        private bool CheckPathIsUnc(string strDirPath)
        {
            // Null and empty strings count as not UNC, without parsing.
            if (string.IsNullOrEmpty(strDirPath))
            {
                return false;
            }

            try
            {
                // For example, \\srv\share\Repo gives IsUnc true and C:\Repo gives false. A
                // relative path throws UriFormatException, which is reported as false.
                Uri objUri = new Uri(strDirPath);
                return objUri.IsUnc;
            }
            catch (System.ArgumentException)
            {
                return false;
            }
            catch (System.UriFormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// GetUNCPathメソッド
        /// </summary>
        /// <param name="path">UNCに変換する物理パス</param>
        /// <param name="uncPath">変換されたUNCパス</param>
        /// <returns>
        /// true:UNCへの変換に成功
        /// false:UNCへの変換に失敗。uncPathにpathの値がセットされる
        /// </returns>
        private bool GetUNCPath(string path, ref string uncPath)
        {
            // A path that is already UNC is returned unchanged, without the trailing separator the
            // conversion below adds.
            if (CheckPathIsUnc(path))
            {
                uncPath = path;
                return true;
            }
         
            StringBuilder sb = new StringBuilder(1024);
            uint MaxChars = (uint)sb.Capacity;
            // The first two characters are taken as the drive name. The call's return code is not
            // read; the buffer content decides success.
            IOptionManager.WNetGetConnection(path.Substring(0, 2), sb, ref MaxChars);
           
            if (CheckPathIsUnc(sb.ToString()))
            {
               // For Z:\Repo\ with Z: mapped to \\srv\share, the trim gives \\srv\share, \Repo\ is
               // added, the result is trimmed to \\srv\share\Repo, and one backslash is added. A
               // converted path therefore always ends in exactly one separator.
               uncPath = (sb.ToString().TrimEnd('\\') + path.Substring(2)).TrimEnd('\\');
               uncPath += '\\'; 
                return true;
            }
            // On failure the input comes back unchanged and the return value tells the caller.
            uncPath = path;
            return false;
        }

        /// <summary>
        /// Returns whether path can be reached. It sets folderExist to false when the folder itself
        /// is missing and never sets it true, so the flag otherwise keeps its earlier value.
        /// GetRepositoryConfigFilePath reads the flag to choose its error state.
        /// </summary>
        private bool CheckExistence(string path)
        {
            // 認証されているときは　既にネットワーク認証されたものとして
            // ディレクトリの存在をチェック

            if (emSysMode_ == ModuleType.typeDM || emSysMode_ == ModuleType.typeTM)
            {
                // IsNetwork picks the branch. DM and TM modes check the path without ever showing
                // a login prompt.
                if (IsNetwork(path))
                {
                    //PS3360 まだネットワークパスが認証されていない場合 
                    string uncPath = string.Empty;

                    if (GetUNCPath(path, ref uncPath))
                    {
                        // Finds the end of the server name after the leading \\. For
                        // \\srv\share\Repo\ the remaining text is srv\share\Repo\, so iFirstYen is
                        // 3.
                        int iFirstYen = uncPath.Substring(2).IndexOf('\\');
                        if (iFirstYen < 0)
                        {
                            
                            // A server name with no share after it cannot be checked and is
                            // reported as not accessible.
                            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCheckExistence, cstrErrorNotAccess);
                            return false;
                        }
                        // In the same example, the text after srv\ is share\Repo\, so iSecondYen
                        // is 5.
                        int iSecondYen = uncPath.Substring(2 + iFirstYen + 1).IndexOf('\\');
                        if (iSecondYen < 0)
                        {
                            //２番目の円が見つからない時は、次行が入力された場合を考慮する。
                            //一番最後の文字まで絞り込む
                            string val = uncPath.Substring(2 + iFirstYen + 1);
                            // A path that ends at the share, such as \\srv\share passed through
                            // unchanged by GetUNCPath, uses the whole share name as its length.
                            if (val.Length > 0)
                            {
                                iSecondYen = val.Length;
                            }
                            else
                            {
                                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCheckExistence, "Not Access2");
                                return false;
                            }
                        }
                        // A length of 2 + 3 + 5 + 1 = 11 keeps \\srv\share from the example. This
                        // share root separates an unreachable share from a missing folder.
                        string uncRoot = uncPath.Substring(0, 2 + iFirstYen + iSecondYen + 1); //ネットワークパスのルート

                        if (!Directory.Exists(uncRoot))
                        {
                            // An unreachable share returns false and leaves folderExist as it was,
                            // which the caller reports as an access error.
                            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCheckExistence, "Not Access3");
                            return false;
                        }

                        if (!Directory.Exists(uncPath))
                        {
                            // A reachable share with a missing folder still returns true. Only the
                            // flag carries the fact that the folder is missing.
                            folderExist = false;
                            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCheckExistence, cstrErrorDirectoryNotExists);
                        }

                        return true;
                    }
                    else
                    {
                        // A network path that gives no UNC form fails without touching
                        // folderExist.
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCheckExistence, "Not Access4");
                        return false;
                    }
                }
                else
                {
                    // A missing local folder sets the flag and returns false, which the caller
                    // maps to retNoFile.
                    if (!Directory.Exists(path))
                    {
                        folderExist = false;
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCheckExistence, "directory not exists2");
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            // 認証されていないネットワークパス
            if (!Directory.Exists(path))
            {
                bool bConnectSuccess = false;

                // The prompt is shown only outside notification mode and only while firstLogin is
                // unset. firstLogin is set after the first try whatever its outcome, so each
                // instance prompts at most once.
                if (!_bNotification && !firstLogin)
                { //同一アカウントに接続の場合は＋UIロゴンは１回だけ                    
                    // ネットワーク接続失敗した場合は、ログイン画面表示
                    ShowLogin(path);
                    if (Directory.Exists(path))
                    {
                        bConnectSuccess = true;
                    }
                    else
                    {
                        try
                        {
                            // If the folder is still missing after login, it is created. A
                            // successful creation counts as connected; a failure is swallowed and
                            // reported through the false return below.
                            Directory.CreateDirectory(path);
                            bConnectSuccess = true;
                        }
                        catch
                        {//権限がないパススルーケース場合はエラーから                            
                        }

                    }
                    firstLogin = true;
                }

                // In notification mode, or after the first prompt, a missing folder fails at once
                // without a prompt.
                if (!bConnectSuccess)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, cstrErrorNotAccess);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Resolves the repository profile file for strTargetName and checks that it exists, loads
        /// and is allowed. On a false return the out path is still set when the file is missing,
        /// broken or disallowed, so the caller knows where the file belongs. _emInitializeState
        /// tells these cases apart.
        /// </summary>
        private bool GetRepositoryConfigFilePath(string strTargetName, out string strRepositoryConfigPath)
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, cstrInfoMethodStart);

            strRepositoryConfigPath = string.Empty;

            RegistryKey dssRegReselect = null;
            try
            {
                // レジストリよりリポジトリの再配置パスを取得 //
                try
                {
                    // Write access is requested because a redirect file rewrites the Path value.
                    // Where opening for writing throws, the key is opened read-only, and a later
                    // redirect fails at SetValue.
                    dssRegReselect = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerProInstallRepository, true);
                }
                catch
                {
                    dssRegReselect = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerProInstallRepository);
                }

                // A missing repository key throws here and ends in the catch below.
                string strRepositoryDirPath = (string)dssRegReselect.GetValue(cstrRegValPath);
                if (string.IsNullOrEmpty(strRepositoryDirPath))
                {
                    return false;
                }

                // A mapped drive path is turned into its UNC form before the existence checks.
                strRepositoryDirPath = GetUri(strRepositoryDirPath);

                // ネットワーク無し環境の対処。チェック後、アクセスができなかった場合、リポジトリ無しのフラグを立てる //
                if (!CheckExistence(strRepositoryDirPath))
                {
                    // If folderExist is still true, the share or path could not be reached at all.
                    // Otherwise the folder is missing.
                    if (folderExist)
                    {
                        _emInitializeState = Return.retErrAccess;
                    }
                    else
                    {
                        _emInitializeState = Return.retNoFile;   
                    }
                    
                    return false;
                }
                StringBuilder sbRepositoryFilePath = new StringBuilder(strRepositoryDirPath);
                sbRepositoryFilePath.Append("\\");
                sbRepositoryFilePath.Append(cstrRedirectFile);

                // A redirect file in the repository folder holds the repository's new location.
                if(File.Exists(sbRepositoryFilePath.ToString()))
                {
                    XmlDocument xdocRedirect = new XmlDocument();
                    // With XmlResolver null, the load does not resolve external entities or DTDs.
                    xdocRedirect.XmlResolver = null;
                    xdocRedirect.Load(sbRepositoryFilePath.ToString());
                    // A missing node makes InnerText throw, which ends in the catch.
                    string strNode = xdocRedirect.SelectSingleNode(cstrNewRepositoryXPath).InnerText;

                    if (string.IsNullOrEmpty(strNode))
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, cstrErrorInvalidstrNewRepositoryPath);
                        return false;
                    }

                    // 再配置後のリポジトリパスが有ったら、リポジトリパスを変更して再チェック //
                    try
                    {
                        // The registry Path is replaced with the node text, and the lookup
                        // restarts by reading the new value. The recursive call repeats every
                        // check on the new folder and opens its own key.
                        dssRegReselect.SetValue(cstrRegValPath, strNode);
                        dssRegReselect.Close();
                        // 入出力ログ：終了 //
                        iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, cstrInfoMethodEnd);

                        return GetRepositoryConfigFilePath(strTargetName, out strRepositoryConfigPath);
                    }
                    catch
                    {
                        // This flag records that the registry could not take the new path, for
                        // example when the key was only opened read-only.
                        repositoryPathChangeSccess = false;
                        return false;
                    }
                }

                string strRepositoryProfileDir = null;
                // Group management reads profiles from cstrGroupProfilePath, and every other
                // category reads from cstrUserProfilePath.
                if (_emUserManagementCategory == UserManagementCategory.Group)
                {
                    strRepositoryProfileDir = Path.Combine(strRepositoryDirPath, cstrGroupProfilePath);
                }
                else
                {
                    strRepositoryProfileDir = Path.Combine(strRepositoryDirPath, cstrUserProfilePath);
                }


                bool bSuccess = true;   // セキュリティ情報アクセスに成功したら true // 
                if (!Directory.Exists(strRepositoryProfileDir))
                {
                    try
                    {
                        // If the profile folder cannot be created, repository writes are marked
                        // disabled and the file is treated as missing.
                        Directory.CreateDirectory(strRepositoryProfileDir);
                    }
                    catch
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, cstrErrorFileIO);
                        repositoryWriteEnabled = false;
                        bSuccess = false;
                    }
                }

                // The file is the target name plus cstrExtension inside the profile folder, for
                // example name1 plus cstrExtension.
                string strRepositoryConfigFilePath = Path.Combine(strRepositoryProfileDir, strTargetName + cstrExtension);

                if (!bSuccess || !File.Exists(strRepositoryConfigFilePath)) // Repoの設定ファイル無し
                {
                    // Access rights are checked only when the folder exists, so the caller still
                    // learns whether a new file could be written there.
                    if (bSuccess && !CheckFolderAccessRight(strRepositoryProfileDir))
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, cstrErrorFileIO);
                        repositoryWriteEnabled = false;
                    }
                    // retNoFile, together with the returned path, lets the caller create the
                    // profile in that place.
                    _emInitializeState = Return.retNoFile;   
                    strRepositoryConfigPath = strRepositoryConfigFilePath;
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, cstrErrorFileNotExsistsConfigurationFile);
                    return false;
                }

                // 読み取り専用属性を解除する //
                FileAttributes ftaConfig;
                try
                {
                    ftaConfig = File.GetAttributes(strRepositoryConfigFilePath);
                    // Only the ReadOnly bit is cleared and the other attributes are kept. Success
                    // marks the repository writable, but WriteCheck below can still turn this off.
                    ftaConfig &= ~FileAttributes.ReadOnly;
                    File.SetAttributes(strRepositoryConfigFilePath, ftaConfig);
                    repositoryWriteEnabled = true;
                }
                catch
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, cstrErrorFileIO);
                    repositoryWriteEnabled = false;
                }
                // The result of the write-open test is kept in writeOpenFileSuccess as well as
                // lowering repositoryWriteEnabled.
                writeOpenFileSuccess = WriteCheck(strRepositoryConfigFilePath);
                if (!writeOpenFileSuccess)
                {
                    repositoryWriteEnabled = false;
                }

                // 指定されたスキーマの有無を取得する //
                XmlDocument xdocRepository = new XmlDocument();
                OptionXml optxRepository = new OptionXml(strRepositoryConfigFilePath);
                // A file that fails to load is deleted and reported as missing, so the caller
                // handles it like a profile that does not exist yet.
                if (!optxRepository.FileLoad(out xdocRepository))
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, "Repository上のProfileが壊れていると判断し削除する");
                    File.Delete(strRepositoryConfigFilePath);
                    _emInitializeState = Return.retNoFile;
                    strRepositoryConfigPath = strRepositoryConfigFilePath;
                    return false;
                }

                // 不許可プロファイルの判定 //
                XmlNode xnode = null;
                // DM checks the Author node and TM checks the Transcriptionist node. Any other
                // mode returns false before the check.
                if (emSysMode_ == ModuleType.typeDM)
                {
                    xnode = xdocRepository.SelectSingleNode("/Profile/IdInformation/Property/Author");
                }
                else if(emSysMode_ == ModuleType.typeTM)
                {
                    xnode = xdocRepository.SelectSingleNode("/Profile/IdInformation/Property/Transcriptionist");
                }
                else
                {
                    return false;
                }

                XmlAttribute xattr = xnode.Attributes["enable"];

                if (xattr == null)
                {
                    //不許可プロファイルではない
                    return false;
                }
                else if (string.Compare(xattr.Value, "0") == 0)
                {
                    // 不許可プロファイル //
                    _emInitializeState = Return.retErrParam;
                    // enable="0" marks a disallowed profile. It returns false with retErrParam and
                    // with the path set.
                    strRepositoryConfigPath = strRepositoryConfigFilePath;
                    return false;
                }

                // Any other value of enable accepts the file.
                strRepositoryConfigPath = strRepositoryConfigFilePath;

                // 入出力ログ：終了 //
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, cstrInfoMethodEnd);

                return true;
            }
            catch (Exception ex)
            {
                // Every exception, from the registry or from file access, is logged and gives
                // false. The out path keeps whatever was set before the exception.
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, cstrFatalRegistry, ex);
                return false;
            }
            finally
            {
                // finally closes this call's key on every return, including after the recursive
                // call has returned.
                if (dssRegReselect != null)
                {
                    dssRegReselect.Close();
                }
            }
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// 共有の設定ファイルをアプリケーションから参照される設定ファイルに設定する
        /// </summary>
        ///
        /// <returns>正常に終了した場合はtrueが返る</returns>
        /// -------------------------------------------------------------------------------
        private bool SelectRepositoryConfigFile(string strRepositoryConfigPath)
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile, cstrInfoMethodStart);

            // パスチェック用のリポジトリ上のデータをローカルマシン上にバックアップコピー //
            try
            {
                // The local copy with cstrExtRepo is a snapshot of the repository file as of the
                // last sync. It is taken only when none exists, so an older snapshot survives
                // until after the merge.
                if (!File.Exists(GetUserLocalConfigFilePath() + cstrExtRepo))
                {
                    File.Copy(strRepositoryConfigPath, GetUserLocalConfigFilePath() + cstrExtRepo, true);
                }
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile, cstrFatalFileCopy);
                return false;
            }

            // With no local user file yet, the snapshot is copied in, so a first run starts from
            // the repository contents and needs no merge. In notification mode an existing local
            // file is used as it is, without a merge or a snapshot refresh.
            if (!File.Exists(GetUserLocalConfigFilePath()))
            {
                try
                {
                    File.Copy(GetUserLocalConfigFilePath() + cstrExtRepo, GetUserLocalConfigFilePath());
                }
                catch (Exception)
                {
                    iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile, cstrFatalFileCopy);
                    return false;
                }
            }

            // スタートアップをマージしないフラグが無い場合、マージを行う //
            else if (!_bNotification)
            {
                // Three documents feed the startup merge: the local user file, the current
                // repository file, and the repository snapshot from the last sync.
                XmlDocument xdocRepository = new XmlDocument();
                XmlDocument xdocUser       = new XmlDocument();
                XmlDocument xdocAll        = new XmlDocument();

                OptionXml optxRepository   = new OptionXml(strRepositoryConfigPath);
                OptionXml optxUser         = new OptionXml(GetUserLocalConfigFilePath());
                OptionXml optxAll          = new OptionXml(GetUserLocalConfigFilePath() + cstrExtRepo);

                bool bResultRepository = optxRepository.FileLoad(out xdocRepository);
                bool bResultUser       = optxUser.FileLoad(out xdocUser);
                bool bResultAll        = optxAll.FileLoad(out xdocAll);

                // 設定ファイル読み込みに失敗 //
                if (!bResultRepository || !bResultUser || !bResultAll)
                {
                    // Any load failure stops before the merge. The local file stays untouched and
                    // no profile is selected.
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile, cstrErrorFailedFileLoad);
                    return false;
                }

                // 起動時マージ //
                bool blResult = false;
                try
                {
                    // MergeStartupProfile works on the documents through ref and reports through
                    // blResult whether xdocUser changed.
                    if (!MergeStartupProfile(ref xdocUser, ref xdocRepository, ref xdocAll, out blResult))
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile, "MergeStartupProfile is failed");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile, "XMLの起動時マージに失敗した", ex);
                    return false;
                }

                // マージ情報に変更があった場合、ローカルマシンに保存 //
                if (blResult)
                {
                    // The local file is rewritten only when the merge changed it.
                    optxUser.FileSave(xdocUser);
                }

                // リポジトリ上のパスチェック用データをローカルマシンにバックアップ情報を更新 //
                try
                {
                    // The snapshot is refreshed to the repository file only after the merge, so
                    // the next start compares against what this start merged. A failed copy is
                    // logged but does not stop the selection.
                    File.Copy(strRepositoryConfigPath, GetUserLocalConfigFilePath() + cstrExtRepo, true);
                }
                catch (Exception)
                {
                    iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile, cstrFatalFileCopy);
                }
            }

            // 参照される設定ファイルを設定する //
            _emUseConfigFile = UseConfigFile.Repository;
            // The application is pointed at the local user file rather than the repository file,
            // though the mode records Repository.
            strProfileName_ = GetUserLocalConfigFilePath();

            // 入出力ログ：終了 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile, cstrInfoMethodEnd);

            return true;
        }
        /// -------------------------------------------------------------------------------
        /// <summary>
        /// ログインユーザ用の設定ファイルをアプリケーションから参照される設定ファイルに設定する
        /// </summary>
        ///
        /// <returns>正常に終了した場合はtrueが返る</returns>
        /// -------------------------------------------------------------------------------
        private bool SelectUserLocalConfigFile()
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectUserLocalConfigFile, cstrInfoMethodStart);

            // Only existence is checked here; the file is not loaded or parsed.
            if(!File.Exists(GetUserLocalConfigFilePath()))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectUserLocalConfigFile, cstrErrorFileNotExists);
                return false;
            }

            // 参照される設定ファイルを設定する //
            _emUseConfigFile = UseConfigFile.LoginUser;
            // The user file becomes the profile in use under the LoginUser mode.
            strProfileName_ = GetUserLocalConfigFilePath();

            // 入出力ログ：終了 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectUserLocalConfigFile, cstrInfoMethodEnd);

            return true;
        }
        private bool SelectAllUserLocalConfigFile()
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectAllUserLocalConfigFile, cstrInfoMethodStart);

            // The machine-wide file is selected the same way, by existence only.
            if (!File.Exists(GetAllUserLocalConfigFilePath()))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectAllUserLocalConfigFile, cstrErrorFileNotExists);
                return false;
            }

            // 参照される設定ファイルを設定する //
            _emUseConfigFile = UseConfigFile.ComputerName;
            strProfileName_ = GetAllUserLocalConfigFilePath();

            // 入出力ログ：終了 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectAllUserLocalConfigFile, cstrInfoMethodEnd);

            return true;
        }
        /// -------------------------------------------------------------------------------
        /// <summary>
        /// 既定の設定ファイルをアプリケーションから参照される設定ファイルに設定する
        /// </summary>
        /// <returns>正常に終了した場合はtrueが返る</returns>
        /// -------------------------------------------------------------------------------
        private bool SelectDefaultConfigFile(string strConfigFilePath)
        {
            // 入出力ログ：開始 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectDefaultConfigFile, cstrInfoMethodStart);

            // An empty path from a failed registry lookup also fails here.
            if (!File.Exists(GetDefaultConfigFilePath()))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectDefaultConfigFile, cstrErrorFileNotExists);
                return false;
            }

            // 設定ファイルを servername.cfg (ユーザログイン中) または server.cfg(ユーザ未ログイン中) から既定の相応するファイルにコピーする
            // 異常終了条件処理：コピー先ディレクトリにアクセス権がなくファイルコピーに失敗した等
            try
            {
                // File.Copy without overwrite throws when strConfigFilePath already exists. The
                // default is therefore copied only where no file exists, and an existing file
                // makes the method return false.
                File.Copy(GetDefaultConfigFilePath(), strConfigFilePath);
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectDefaultConfigFile, cstrFatalFileCopy);
                return false;
            }

            // 参照される設定ファイルを設定する //
            _emUseConfigFile = UseConfigFile.Default;
            // The copy, not the default file itself, becomes the profile in use, so later changes
            // leave the default file unchanged.
            strProfileName_ = strConfigFilePath;

            // 入出力ログ：終了 //
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectDefaultConfigFile, cstrInfoMethodEnd);

            return true;
        }

        #endregion -Apply OptionXMLR4-
    }
}
