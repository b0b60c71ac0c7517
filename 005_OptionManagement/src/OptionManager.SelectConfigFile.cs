using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Microsoft.Win32;
using SOLLATRA.DSSLogger;
using System.Diagnostics;
using System.Xml;
using OptionXML;
using System.Security.Principal;



namespace OptionManagement
{
    /// <summary>
    /// この型はコンポーネントの外部に公開しない型です。
    /// 外部から直接呼び出す必要性が発生した場合は、インターフェイスを通して呼び出すようにしてください。
    /// </summary>
    public partial class OptionManager : OptionManagement.IOptionManager
    {
        /// <summary>
        /// 既定値設定ファイルのパスを取得する
        /// </summary>
        /// <returns>取得したパス</returns>
        private string GetDefaultPreferenceFilePath()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetDefaultPreferenceFilePath,
                cstrInfoMethodStart);
            try
            {
                RegistryKey cRegKeyDSSPlayer;

                if (emSysMode_ == ModuleType.typeDM)
                {
                    cRegKeyDSSPlayer =
                        Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerDictationModuleInstall);
                }
                else
                {
                    cRegKeyDSSPlayer =
                        Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerTranscriptionModuleInstall);
                }

                string strValue = (string)cRegKeyDSSPlayer.GetValue(cstrRegValPath);
                cRegKeyDSSPlayer.Close();
                if (string.IsNullOrEmpty(strValue))
                {
                    return (string.Empty);
                }

                StringBuilder strSbDefaultPreferencePath = new StringBuilder();
                strSbDefaultPreferencePath.Append(strValue);
                strSbDefaultPreferencePath.Append("\\");
                strSbDefaultPreferencePath.Append(cstrDefaultPreferenceFile);

                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetDefaultPreferenceFilePath,
                    cstrInfoMethodEnd);
                return (strSbDefaultPreferencePath.ToString());
            }
            catch (Exception)
            {
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetDefaultPreferenceFilePath,
                    cstrFatalPreferenceAccess);
                return (string.Empty);
            }
        }

        /// <summary>
        /// WNetUseConnection関数を用いて、ログオン情報を入手する
        /// </summary>
        /// <param name="remotePath">リモートファイルのパス</param>
        private void ShowLogin(string remotePath)
        {
             if (remotePath.Length == 0)
            {
                return;
            }
            int capacity = 64;
            uint res = 0;
            const UInt32 CONNECT_INTERACTIVE = 0x00000008;
            StringBuilder sb = new StringBuilder(capacity);

            NETRESOURCE wNetResource = new NETRESOURCE();
            wNetResource.dwType = (uint)RESOURCETYPE_PARAM.RESOURCETYPE_DISK;  //RESOURCETYPE_DISK
            wNetResource.lpLocalName = null;
            wNetResource.lpRemoteName = remotePath;
            if (remotePath[remotePath.Length - 1] == '\\')
            {
                wNetResource.lpRemoteName = remotePath.Substring(0, remotePath.Length - 1);
            }
            wNetResource.lpProvider = null;
            WNetUseConnection(IntPtr.Zero, ref wNetResource, "", "", CONNECT_INTERACTIVE, sb, ref capacity, out res);

            return;
        }

        /// <summary>
        /// 引数に設定されているパスからUri情報を取得する
        /// </summary>
        /// <param name="remotePath">パス文字列</param>
        /// <returns>リモート名を付加した文字列</returns>
        private string GetUri(string remotePath)
        {
            if (remotePath.Length == 0)
            {
                return ("");
            }
            StringBuilder sb = new StringBuilder(1024);
            
#if DEBUG
            StringBuilder debugTraceGetUriBuild = new StringBuilder();
            debugTraceGetUriBuild.Append("remotePath=").Append(remotePath);
            iDssLog_.Debug(cstrClassNameOptionManager, "GetUri", debugTraceGetUriBuild.ToString());
#endif
            sb.Append(remotePath);
            //ネットワーク接続されている場合、別な手段でチェック
            try
            {
                Uri uri_Check = new Uri(remotePath);
                if (string.IsNullOrEmpty(uri_Check.Host))
                {
                    DriveInfo dInfo = new DriveInfo(uri_Check.LocalPath.Substring(0, 1));
                    if (dInfo.DriveType == DriveType.NoRootDirectory)
                    {
                        //ネットワークドライブです。
                        uint buflen = (uint)sb.Capacity;
                        WNetGetConnection(uri_Check.LocalPath.Substring(0, 2), sb, ref buflen);
                        if (sb.ToString().Substring(0, 2) == @"\\")
                        {
                            sb.Append(uri_Check.LocalPath.Substring(2, uri_Check.LocalPath.Length - 2));
                        }
                        else
                        {
                            iDssLog_.Fatal(cstrClassNameOptionManager, "ShowLogin",
                                "WNetGetConnectionが失敗した。");
                            sb.Remove(0, sb.Length);
                            sb.Append(remotePath);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, "ShowLogin", e.Message);
            }
            return (sb.ToString());
        }

        /// <summary>
        /// 文字列がUNCパスか判定する
        /// </summary>
        /// <param name="strDirPath">文字列</param>
        /// <returns>true：UNCパスである　false：UNCパスでない</returns>
        private bool CheckPathIsUnc(string strDirPath)
        {
            if (string.IsNullOrEmpty(strDirPath))
            {
                return (false);
            }
            try
            {
                Uri uri = new Uri(strDirPath);
                if (uri.IsUnc)
                {
                    return (true);
                }
            }
            catch (ArgumentException)
            {
                return (false);
            }
            catch (UriFormatException)
            {
                return (false);
            }
            return (false);
        }

        /// <summary>
        /// UNCパスを取得する
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="uncPath">ファイルのUNCパス</param>
        /// <returns>true：取得成功　false：失敗</returns>
        private bool GetUNCPath(string path, ref string uncPath)
        {
            //パスがUNCパスか確認
            if (CheckPathIsUnc(path))
            {
                uncPath = path;
                return (true);
            }

            //API使用しUNCパス取得
            StringBuilder sb = new StringBuilder(1024);
            uint buflen = (uint)sb.Capacity;
            WNetGetConnection(path.Substring(0, 2), sb, ref buflen);

#if DEBUG
            StringBuilder debugTraceGetUNCPathBuild = new StringBuilder();
            debugTraceGetUNCPathBuild.Append("path = ").Append(path);
            debugTraceGetUNCPathBuild.Append(" sb = ").Append(sb.ToString());
            iDssLog_.Debug(cstrClassNameOptionManager, "GetUNCPath", debugTraceGetUNCPathBuild.ToString());
#endif
            if (CheckPathIsUnc(sb.ToString()))
            {
                uncPath = (sb.ToString().TrimEnd(new char[]{ '\\'}) + path.Substring(2)).TrimEnd(new char[]{ '\\'});
                uncPath = uncPath + '\\';
                return (true);
            }
            uncPath = path;
            return (false);
        }

        /// <summary>
        /// パスの存在を確認する
        /// </summary>
        /// <param name="path">Repository情報ファイル保存先>設定場所取得パス情報</param>
        /// <returns>true：成功　false：失敗</returns>
        private bool CheckExistence(string path)
        {
#if DEBUG
            StringBuilder debugTraceCheckExistenceBuild = new StringBuilder();
            debugTraceCheckExistenceBuild.Append("strRegPath:").Append(path);
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameCheckExistence,
                debugTraceCheckExistenceBuild.ToString());
#endif
            //Feel mode or Transcription 対策
            //フォルダに接続できないため以下の処理に変更
            //オンラインかどうかを判断し、UNCパスを取得する
            if (emSysMode_ == ModuleType.typeDM || emSysMode_ == ModuleType.typeTM)
            {
                //パスがネットワーク上のパスかどうか判断
                if (IsNetwork(path))
                {
                    string uncPath = string.Empty;
                    //UNCパスを取得
                    if (GetUNCPath(path, ref uncPath))
                    {

#if DEBUG
                        StringBuilder debugTraceCheckExistenceBuild2 = new StringBuilder();
                        debugTraceCheckExistenceBuild2.Append(" uncPath:").Append(uncPath);
                        iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameCheckExistence,
                            debugTraceCheckExistenceBuild2.ToString());
#endif

                        //ドライブ＋共有名までのパス分割
                        int idxShared = uncPath.Substring(2).IndexOf(@"\");
                        if (idxShared < 0)
                        {
                            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCheckExistence,
                                cstrErrorNotAccess);
                            return (false);
                        }
                        int idxFirstFolder = uncPath.Substring(2 + idxShared + 1).IndexOf(@"\");
                        string tmpString;
                        if (idxFirstFolder < 0)
                        {
                            tmpString = uncPath.Substring(2 + idxShared + 1);
                            if (tmpString.Length > 0)
                            {
                                idxFirstFolder = tmpString.Length;   //ドライブ＋共有名のみのパスだったとき
                            }
                            else
                            {
                                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCheckExistence,
                                    "Not Access2");
                                return (false);
                            }
                        }
                        string strDvrNmShdPath = uncPath.Substring(0, 2 + idxShared + idxFirstFolder + 1);

                        //パスの存在を確認する
                        if (!Directory.Exists(strDvrNmShdPath))
                        {
                            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCheckExistence,
                                "Not Access3");
                            return (false);
                        }
                        else
                        {
                            if (!Directory.Exists(uncPath))
                            {
                                //エラーではあるが、DSSPlayerを起動させるため、はじかない
                                folderExist = false;
                                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCheckExistence,
                                    cstrErrorDirectoryNotExists);
                            }
                            return (true);
                        }
                    }
                    else
                    {
                        iDssLog_.Error(cstrClassNameOptionManager,
                                cstrMethodNameCheckExistence, "Not Access4");
                        return (false);
                    }
                }
                else
                {
                    //パスチェック
                    if (!Directory.Exists(path))
                    {
                        folderExist = false;
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameCheckExistence,
                            "directory not exists2");
                        return (false);
                    }

                    return (true);
                }
            }

            //パスチェック
            if (!Directory.Exists(path))
            {
                bool blnIsSuccessful = false;

                if (!_bNotification && !(firstLogin))
                {
                    ShowLogin(path);
                    if (Directory.Exists(path))
                    {
                        blnIsSuccessful = true;
                    }
                    else
                    {
                        //開かれていない時は開く
                        try
                        {
                            Directory.CreateDirectory(path);
                            blnIsSuccessful = true;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    firstLogin = true;
                }

                if (!blnIsSuccessful)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath,
                        cstrErrorNotAccess);
                    return (false);
                }
            }
            return (true);
        }

       


        /// <summary>
        /// レジストリから取得するリポジトリパスの取得
        /// </summary>
        /// <param name="strTargetName">取得対象名称</param>
        /// <param name="strRepositoryConfigPath">取得したプロファイルのパス</param>
        /// <returns>true:読み込み成功 false:それ以外</returns>
        private bool GetRepositoryConfigFilePath(string strTargetName, out string strRepositoryConfigPath)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath,
                    cstrInfoMethodStart);
            
            strRepositoryConfigPath = string.Empty;

            RegistryKey hKey = null;
            try
            {
                try
                {
                    hKey = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerProInstallRepository, true);
                }
                catch (Exception) { hKey = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerProInstallRepository, false); }
                //取得パス読み込み
                string strValue = (string)hKey.GetValue(cstrRegValPath);
                if (string.IsNullOrEmpty(strValue))
                {
                    return (false);
                }

                strValue = GetUri(strValue);

                //パスの存在チェック
                if (!CheckExistence(strValue))
                {
                    if (folderExist)//エラーコードの動作確認用
                    {
                        _emInitializeState = Return.retErrAccess;
                    }
                    else
                    {
                        _emInitializeState = Return.retNoFile;
                    }
                    return (false);
                }

                //リダイレクト情報にパスの登録があるかを確認
                StringBuilder strSbRepositoryConfigPath = new StringBuilder(strValue);
                strSbRepositoryConfigPath.Append(@"\");
                strSbRepositoryConfigPath.Append(cstrRedirectFile);

                if (System.IO.File.Exists(strSbRepositoryConfigPath.ToString()))
                {
                    //Configファイルを開く
                    XmlDocument xmlDocRedirect = new XmlDocument();
                    xmlDocRedirect.XmlResolver = null;
                    xmlDocRedirect.Load(strSbRepositoryConfigPath.ToString());

                    string strNewRepos = xmlDocRedirect.SelectSingleNode(cstrNewRepositoryXPath).InnerText;
                    if (string.IsNullOrEmpty(strNewRepos))
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath,
                            cstrErrorInvalidstrNewRepositoryPath);
                        return (false);
                    }
                    //movefileでの移動ではレジストリがアクセス権がなく移動失敗のため
                    //元のファイルにそのまま移動するのと同じ操作を行う
                    try
                    {
                        hKey.SetValue(cstrRegValPath, strNewRepos);
                        hKey.Close();
                        iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath,
                            cstrInfoMethodEnd);
                        return GetRepositoryConfigFilePath(strTargetName, out strRepositoryConfigPath);
                    }
                    catch (Exception)
                    {
                        repositoryPathChangeSccess = false;
                        return false;
                    }
                }


                //ユーザー情報の存在確認
                string strConfigPath = string.Empty;
                if (_emUserManagementCategory == UserManagementCategory.Group)
                {
                    strConfigPath = Path.Combine(strValue, cstrGroupProfilePath);
                }
                else
                {
                    strConfigPath = Path.Combine(strValue, cstrUserProfilePath);
                }

                bool blnIsSuccessful = true;

                if (!Directory.Exists(strConfigPath))
                {
                    try
                    {
                        Directory.CreateDirectory(strConfigPath);
                    }
                    catch (Exception)
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath,
                            cstrErrorFileIO);
                        repositoryWriteEnabled = false;
                        blnIsSuccessful = false;
                    }
                }
                string strConfigFilePath = Path.Combine(strConfigPath, strTargetName + cstrExtension);
                if (!blnIsSuccessful || !System.IO.File.Exists(strConfigFilePath))
                {
                    if (blnIsSuccessful)
                    {
                        if(CheckFolderAccessRight(strConfigPath) == false)
                        { 
                            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath, cstrErrorFileIO);
                            repositoryWriteEnabled = false;
                        }
                    }

                    _emInitializeState = Return.retNoFile;
                    strRepositoryConfigPath = strConfigFilePath;
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath,
                        cstrErrorFileNotExsistsConfigurationFile);
                    return (false);//「プロファイルが存在しません」を出す
                }
                //アクセスチェックを書き込み読込み属性に変更する
                FileAttributes attributes = System.IO.FileAttributes.Archive;
                try
                {
                    attributes = System.IO.File.GetAttributes(strConfigFilePath);
                    //属性から読込み専用IDを削除する
                    attributes &= ~(System.IO.FileAttributes.ReadOnly);
                    System.IO.File.SetAttributes(strConfigFilePath, attributes);
                    repositoryWriteEnabled = true;
                }
                catch (Exception)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath,
                    cstrErrorFileIO);
                    repositoryWriteEnabled = false;
                }
                writeOpenFileSuccess = WriteCheck(strConfigFilePath);
                if (!writeOpenFileSuccess)
                {
                    repositoryWriteEnabled = false;
                }

                //Configファイルの解析
                XmlDocument xmldoc = new XmlDocument();
                OptionXml clsOptionXml = new OptionXml(strConfigFilePath);
                if (!clsOptionXml.FileLoad(out xmldoc))
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath,
                        "Repository上のProfileが壊れていると判断し削除する");
                    File.Delete(strConfigFilePath);
                    _emInitializeState = Return.retNoFile;
                    strRepositoryConfigPath = strConfigFilePath;
                    return (false);//「プロファイルが存在しません」を出す
                }
                XmlNode node;
                if (emSysMode_ == ModuleType.typeDM)
                {
                    node = xmldoc.SelectSingleNode("/Profile/IdInformation/Property/Author");
                }
                else if (emSysMode_ == ModuleType.typeTM)
                {
                    node = xmldoc.SelectSingleNode("/Profile/IdInformation/Property/Transcriptionist");
                }
                else
                {
                    return (false);
                }
                XmlAttribute xmload = node.Attributes["enable"];
                if (xmload == null)  //enable属性が無い場合
                {
                    return (false);
                }
                if (String.Compare(xmload.Value, "0") == 0)
                {
                    _emInitializeState = Return.retErrParam;
                    strRepositoryConfigPath = strConfigFilePath;
                    return (false);
                }

                strRepositoryConfigPath = strConfigFilePath;
                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath,
                    cstrInfoMethodEnd);
                return (true);
            }
            catch (Exception pEx)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetRepositoryConfigFilePath,
                    cstrFatalRegistry, pEx);

                return (false);
            }
            finally
            {
                if (hKey != null)
                {
                    hKey.Close();
                }
            }
        }

        /// <summary>
        /// リポジトリ上のファイルをローカルに移動
        /// “localconfig.xml.repo”が実体
        /// </summary>
        /// <param name="strRepositoryConfigPath">リポジトリ上のプロファィルのパス</param>
        /// <returns>true:移動成功 false:それ以外</returns>
        private bool SelectRepositoryConfigFile(string strRepositoryConfigPath)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                cstrInfoMethodStart);

            try
            {
                bool blnFileCreate = false;
                if (!File.Exists(GetUserLocalConfigFilePath() + cstrExtRepo))
                {
                    blnFileCreate = true;
                }
                else
                {
                    FileInfo fi = new FileInfo(GetUserLocalConfigFilePath() + cstrExtRepo);
                    if (fi.Length == 0)
                    {
                        iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                           ".repo File size is Zero.");
                        blnFileCreate = true;
                    }
                }

                if (blnFileCreate)
                {
                    //失敗したら10回まで繰り返しを行う
                    bool bSucces = false;
                    for (int i = 1; i <= 10; i++)
                    {
                        try
                        {
                            //ローカルへ移動
                            File.Copy(strRepositoryConfigPath, GetUserLocalConfigFilePath() + cstrExtRepo, true);
                            bSucces = true;
                            break;
                        }
                        catch (Exception ex)
                        {
                            iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                                          "File copy for .repo File.", ex);
                            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                                       "残りTry回数 : {0}", (10 - i));
                            System.Threading.Thread.Sleep(400);
                        }
                    }
                    if (!bSucces)
                    {
                        iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                                     "Failed to copy for .repo File");
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                             "FileInfo threw Exception", ex);
                return (false);
            }
            //アプリケーションフォルダに「localconfig.xml」がない場合は、
            //とりあえず、現在のUserLocalConfigを現在登録されているリポジトリからコピーする。
            if (!File.Exists(GetUserLocalConfigFilePath()))
            {
                try
                {
                    File.Copy(GetUserLocalConfigFilePath() + cstrExtRepo, GetUserLocalConfigFilePath());
                }
                catch (Exception pEx)
                {
                    iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                         cstrFatalFileCopy, pEx);
                    return false;
                }
            }//起動時読込みではなく、接続時読込みである場合
            else if (!_bNotification)
            {
                XmlDocument remoteXmlDoc = new XmlDocument();//リポジトリ
                XmlDocument localXmlDoc = new XmlDocument();//localconfig
                XmlDocument localLastXmlDoc = new XmlDocument();//前回localconfig
                OptionXml optionxmlRemote = new OptionXml(strRepositoryConfigPath);
                OptionXml optionxmlLocal = new OptionXml(GetUserLocalConfigFilePath());
                OptionXml optionxmlLocalLast = new OptionXml(GetUserLocalConfigFilePath() + cstrExtRepo);
                bool remoteLoadSuccess = optionxmlRemote.FileLoad(out remoteXmlDoc);
                bool localLoadSuccess = optionxmlLocal.FileLoad(out localXmlDoc);
                bool localLastLoadSuccess = optionxmlLocalLast.FileLoad(out localLastXmlDoc);
                if (!remoteLoadSuccess || !localLoadSuccess || !localLastLoadSuccess)
                {
                    //無理やりだが、アプリケーション起動はしたいので、終了
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                        cstrErrorFailedFileLoad);
                    return false;
                }
                //起動時マージ
                 bool isProfileChanged = false;
                 try
                 {
                     if (!MergeStartupProfile(ref localXmlDoc, ref remoteXmlDoc, ref localLastXmlDoc, out isProfileChanged))
                     {
                         iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                           "MergeStartupProfile is failed");
                         return false;
                     }
                 }
                 catch (Exception ex)
                 {
                     iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                           "XMLの起動時マージに失敗した", ex);
                     return false;
                 }
                //マージ情報が変わっていたら、ローカルに書き込む
                if (isProfileChanged)
                {
                    optionxmlLocal.FileSave(localXmlDoc);
                }

                //リポジトリから読込んだファイルをlocalconfig.xml.repoにアクセスするためのパスへコピー
                try
                {
                    File.Copy(strRepositoryConfigPath, GetUserLocalConfigFilePath() + cstrExtRepo, true);
                }
                catch (Exception pEx)
                {
                    iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                        cstrFatalFileCopy, pEx);
                }

            }

            _emUseConfigFile = UseConfigFile.Repository;
            strProfileName_ = GetUserLocalConfigFilePath();

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectRepositoryConfigFile,
                cstrInfoMethodEnd);
            return (true);
        }

        /// <summary>
        /// プロファイルの選択
        /// </summary>
        /// <returns>true:成功 false:それ以外</returns>
        private bool SelectUserLocalConfigFile()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectUserLocalConfigFile,
                cstrInfoMethodStart);

            //ファイルの存在確認
            if (!File.Exists(GetUserLocalConfigFilePath()))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectUserLocalConfigFile,
                    cstrErrorFileNotExists);
                return (false);
            }

            _emUseConfigFile = UseConfigFile.LoginUser;
            strProfileName_ = GetUserLocalConfigFilePath();

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectUserLocalConfigFile,
                cstrInfoMethodEnd);
            return (true);
        }

        /// <summary>
        /// OS全体共有のプロファイルの取得
        /// </summary>
        /// <returns>true:成功 false:それ以外</returns>
        private bool SelectAllUserLocalConfigFile()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectAllUserLocalConfigFile,
                cstrInfoMethodStart);

            //ファイルの存在確認
            if (!File.Exists(GetAllUserLocalConfigFilePath()))
            {
               iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectAllUserLocalConfigFile,
                    cstrErrorFileNotExists);
                return (false);
            }

            _emUseConfigFile = UseConfigFile.ComputerName;
            strProfileName_ = GetAllUserLocalConfigFilePath();

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectAllUserLocalConfigFile,
                cstrInfoMethodEnd);
            return (true);
        }

        /// <summary>
        /// 既定値プロファイルの取得
        /// </summary>
        /// <param name="strConfigFilePath">,既定値プロファイル</param>
        /// <returns>true:成功 false:それ以外</returns>
        private bool SelectDefaultConfigFile(string strConfigFilePath)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectDefaultConfigFile,
                cstrInfoMethodStart);

            //ファイルの存在確認
            if (!File.Exists(GetDefaultConfigFilePath()))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectDefaultConfigFile,
                    cstrErrorFileNotExists);
                return (false);
            }

            //既定値ファイルのコピー
            try
            {
                File.Copy(GetDefaultConfigFilePath(), strConfigFilePath);
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectDefaultConfigFile,
                    cstrFatalFileCopy);
                return (false);
            }

            _emUseConfigFile = UseConfigFile.Default;
            strProfileName_ = strConfigFilePath;

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectDefaultConfigFile,
                cstrInfoMethodEnd);
            return (true);
        }


        /// <summary>
        /// 管理者が作成したプロファイルの取得
        /// </summary>
        /// <param name="strConfigFilePath">,管理者が作成したプロファイル</param>
        /// <returns>true:成功 false:それ以外</returns>
        private bool SelectCustomConfigFile(string strConfigFilePath)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile,
                cstrInfoMethodStart);

            RegistryKey hKey = null;
            //管理者が作成したプロファイル情報の存在を確認
            try
            {
                if (!File.Exists(GetCustomConfigFilePath()))
                {
                    iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile,
                        cstrErrorFileNotExists);
                    return (false);
                }

                //管理者が作成したプロファイルの更新日時を取得
                DateTime dtLastWriteTime = File.GetLastWriteTime(GetCustomConfigFilePath());

                //レジストリプロファイル作成情報を取得
                if (_emSystemManagementType ==
                    SystemManagementType.StandaloneSystemIndividual)
                {
                    hKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Minoza\\ODMSR6\\CustomConfig");
                }
                else if (_emSystemManagementType ==
                            SystemManagementType.StandaloneSystemAllUser)
                {
                    hKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Minoza\\ODMSR6\\CustomConfig");
                }
                else
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile,
                       cstrErrorNotFoundRegistry);
                    return (false);
                }
                if (hKey == null)
                {
                    return (false);
                }

                //本体PCでのカスタム作成情報の取得
                object value = hKey.GetValue(cstrRegValApplyDate);
                if (value != null)
                {
                    DateTime dtLastApplyDate =
                       CnvStrToDtByCustomConfigApplyDate(value.ToString());

                    //比較
                    if (!CompareCustomConfigApplyDate(dtLastApplyDate, dtLastWriteTime))
                    {
                        return (false);
                    }
                }

                if (_emSystemManagementType ==
                    SystemManagementType.StandaloneSystemAllUser)
                {
                    //権限チェック
                    if (!CheckAuthority())
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile,
                        cstrErrorFailedCheckAuthority);
                        return (false);
                    }
                }

                try
                {
                    File.Copy(GetCustomConfigFilePath(), strConfigFilePath, true);
                }
                catch (Exception)
                {
                    iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile,
                        cstrFatalFileCopy);
                    return (false);
                }

                //レジストリのカスタム作成情報を更新
                string strLastWriteTime = CnvDtToStrByCustomConfigApplyDate(dtLastWriteTime);
                hKey.SetValue(cstrRegValApplyDate, strLastWriteTime, RegistryValueKind.String);
                hKey.Close();

                _emUseConfigFile = UseConfigFile.Custom;
                strProfileName_ = strConfigFilePath;

                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile,
                    cstrInfoMethodEnd);
                return (true);
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile,
                    cstrFatalRegistry);
                return (false);
            }
            finally
            {
                if (hKey != null)
                {
                    hKey.Close();
                }
            }
        }

        /// <summary>
        /// 権限チェック
        /// </summary>
        /// <returns>true:成功 false:それ以外</returns>
        private bool CheckAuthority()
        {
            try
            {
                //WindowsIdentityクラスのインスタンスを作成
                WindowsIdentity wi = WindowsIdentity.GetCurrent();

                //WindowsPrincipalクラスのインスタンスを作成
                WindowsPrincipal wp = new WindowsPrincipal(wi);

                //戻り値:
                //Administratorsグループに属しているか、
                //Administratorの権限で実行されている時true
                return wp.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// 文字列→日付変換
        /// </summary>
        /// <param name="strSrc">変換を行うため文字列</param>
        /// <returns>変換後の日付</returns>
        private DateTime CnvStrToDtByCustomConfigApplyDate(string strSrc)
        {
            try
            {
                return (DateTime.ParseExact(strSrc, cstrCnvFormat, null));
            }
            catch (Exception)
            {
                return (DateTime.FromBinary((long)0));
            }
        }

        /// <summary>
        /// 経過時間取得_文字列
        /// </summary>
        /// <param name="dtSrc">変換を行うため文字列</param>
        /// <returns>変換後の日付</returns>
        private string CnvDtToStrByCustomConfigApplyDate(DateTime dtSrc)
        {
            try
            {
                return (dtSrc.ToString(cstrCnvFormat));
            }
            catch (Exception)
            {
                return (string.Empty);
            }
        }

        /// <summary>
        /// 日時比較
        /// </summary>
        /// <param name="dtSrc">比較を行う日付1</param>
        /// <param name="dtDst">比較を行う日付2</param>
        /// <returns>0:=,1:&gt;,-1:&lt;</returns>
        private int CompareDateTime(DateTime dtSrc, DateTime dtDst)
        {
            if (dtSrc.Year > dtDst.Year)
            {
                return (1);
            }
            if (dtSrc.Year < dtDst.Year)
            {
                return (-1);
            }
            if (dtSrc.Month > dtDst.Month)
            {
                return (1);
            }
            if (dtSrc.Month < dtDst.Month)
            {
                return (-1);
            }
            if (dtSrc.Day > dtDst.Day)
            {
                return (1);
            }
            if (dtSrc.Day < dtDst.Day)
            {
                return (-1);
            }
            if (dtSrc.Hour > dtDst.Hour)
            {
                return (1);
            }
            if (dtSrc.Hour < dtDst.Hour)
            {
                return (-1);
            }
            if (dtSrc.Minute > dtDst.Minute)
            {
                return (1);
            }
            if (dtSrc.Minute < dtDst.Minute)
            {
                return (-1);
            }
            if (dtSrc.Second > dtDst.Second)
            {
                return (1);
            }
            if (dtSrc.Second < dtDst.Second)
            {
                return (-1);
            }
            return (0);
        }

        /// <summary>
        /// プロファイルを選択時のカスタム作成情報の比較
        /// </summary>
        /// <param name="dtSrc">比較を行う日時1</param>
        /// <param name="dtDst">比較を行う日時2</param>
        /// <returns>true:成功 false:それ以外</returns>
        private bool CompareCustomConfigApplyDate(DateTime dtSrc, DateTime dtDst)
        {
            try
            {
                if (CompareDateTime(dtSrc, dtDst) >= 0)
                {
                    return (false);
                }
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// 指定フォルダに暗号化属性と共有属性を記録する
        /// </summary>
        /// <param name="clsFolder">配下のフォルダ情報</param>
        /// <returns>true:成功 false:それ以外</returns>
        private bool SetFolderAttribute(CfgFdFolder clsFolder)
        {
            //パスが設定されていない場合はスキップ
            if (string.IsNullOrEmpty(clsFolder.strPath))
            {
                return (true);
            }

            //システム種別確認
            if (emSysMode_ == ModuleType.typeTM || emSysMode_ == ModuleType.typeNotificationTM ||
                emSysMode_ == ModuleType.typeNotificationDM)
            {
                return (true);
            }

            //ファイル内に記載するXML作成
            StringBuilder strSbFolderAttribure = new StringBuilder(cstrFolderAttribureTop);

            //ファイルの暗号化属性と共有属性をクラスから作成
            //暗号化
            if (clsFolder.uiEncryption == 1)
            {
                strSbFolderAttribure.Append(cstrTagEncryption);
            }
            //共有化
            if (clsFolder.uiOwnership == 1)
            {
                strSbFolderAttribure.Append(cstrTagOwnership);
            }
            strSbFolderAttribure.Append(cstrFolderAttribureBottom);

            string strFolder;

            if (!Alias2Dir(clsFolder.strPath, out strFolder))
            {
                strFolder = clsFolder.strPath;
            }

            //出力先設定
            string strFile = Path.Combine(strFolder, cstrFolderAttriFile);

            //XmldocumentにXML整形
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strSbFolderAttribure.ToString());

            //ファイル出力
            OptionXml clsOptionXml = new OptionXml(strFile);
            if (!clsOptionXml.FileSave(doc))
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// フォルダ情報クラスの初期化
        /// </summary>
        /// <returns>true:成功 false:それ以外</returns>
        private bool InitIdentifierData()
        {
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData,
                cstrInfoMethodStart);

            if (emSysMode_ == ModuleType.typeDM)
            {
                CfgIdAuthorIdentifier clsCfgIdAuthorIdentifier;
                if ((int)GetCfgIdAuthorIdentifier(out clsCfgIdAuthorIdentifier) != (int)Return.retSuccess)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData,
                        cstrErrorFailedGetCfgIdAuthorIdentifier);
                    return (false);
                }
                clsCfgIdAuthorIdentifier.uiEnable = 1;
                clsCfgIdAuthorIdentifier.uiType = 1; //ユーザーログオン情報使用
                clsCfgIdAuthorIdentifier.strLoginID = Environment.UserName;

                if ((int)SetCfgIdAuthorIdentifier(clsCfgIdAuthorIdentifier) != (int)Return.retSuccess)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData,
                        cstrErrorFailedSetCfgIdAuthorIdentifier);
                    return (false);
                }
            }
            else if (emSysMode_ == ModuleType.typeTM)
            {
                CfgIdTranscriptionistIdentifier clsCfgIdTranscriptionIstIdentifier;
                if ((int)GetCfgIdTranscriptionistIdentifier(out clsCfgIdTranscriptionIstIdentifier) !=
                    (int)Return.retSuccess)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData,
                        cstrErrorFailedGetCfgIdTranscriptionistIdentifier);
                    return (false);
                }
                clsCfgIdTranscriptionIstIdentifier.uiEnable = 1;
                clsCfgIdTranscriptionIstIdentifier.uiType = 1; //ユーザーログオン情報使用
                clsCfgIdTranscriptionIstIdentifier.strLoginID = Environment.UserName;

                if ((int)SetCfgIdTranscriptionistIdentifier(clsCfgIdTranscriptionIstIdentifier) !=
                    (int)Return.retSuccess)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData,
                        cstrErrorFailedSetCfgIdTranscriptionistIdentifier);
                    return (false);
                }
            }

            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData,
                cstrInfoMethodEnd);

            return (true);
        }

        /// <summary>
        /// XMLドキュメント上のデータのコピー
        /// </summary>
        /// <param name="strTarget">操作対象</param>
        /// <param name="xdDst">コピー先ドキュメント</param>
        /// <param name="xdSrc">コピー元ドキュメント</param>
        /// <returns>true:成功 false:それ以外</returns>
        private bool CopyConfigData(string strTarget, ref XmlDocument xdDst, ref XmlDocument xdSrc)
        {
            //ノードの取得
            XmlNode xnDst = xdDst.SelectSingleNode(strTarget);
            XmlNode xnSrc = xdSrc.SelectSingleNode(strTarget);

            if (xnDst == null || xnSrc == null)
            {
                return (false);
            }

            //要素コピー
            xnDst.InnerXml = xnSrc.InnerXml;

            //属性コピー
            XmlAttributeCollection xacDst = xnSrc.Attributes;

            XmlAttribute xaRec;

            foreach (XmlAttribute xa in xacDst)
            {
                xaRec = xnDst.Attributes[xa.Name];

                if (xaRec != null)
                {
                    xaRec.Value = xa.Value;
                }
            }
            return (true);
        }

        /// <summary>
        /// R5プロファイル＆通知設定ファイル格納パス取得
        /// </summary>
        /// <param name="subFolderName">サブフォルダ名</param>
        /// <returns>格納パス</returns>
        public static string GetMinozaProfileBasePath(string subFolderName)
        {
            string strApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string profileBasePath = Path.Combine(strApplicationData, "Minoza");
            if (!String.IsNullOrEmpty(subFolderName))
            {
                profileBasePath = Path.Combine(profileBasePath, subFolderName);
            }

            if (!profileBasePath.EndsWith("\\"))
            {
                profileBasePath += @"\";
            }
            
            return profileBasePath;
        }

        /// <summary>
        /// ローミングユーザーデータフォルダへの移行処理
        /// </summary>
        /// <remarks>
        /// ローカルアプリケーション設定フォルダからローミングユーザーデータフォルダへの移行
        /// ただし、どちらか片方にあった場合は、移行処理を実施しない。
        /// 
        /// 対象：ユーザープロファイル情報ファイル
        ///       ユーザープロファイル情報ファイルバックアップ
        ///       ユーザープロファイル情報リダイレクトファイル
        ///       端末共通プロファイル情報ファイル
        ///       端末共通プロファイル情報ファイルバックアップ
        ///       通知設定ファイル
        ///       ユーザー共通メール受信設定ファイル
        ///       ユーザー共通FTP送信設定ファイル
        ///       
        /// </remarks>
        private bool MoveProfileForRoaming()
        {
            SystemManagementType emSysMngType = SystemManagementType.None;
            // システム管理種別が取得できなかったときは何もしない
            if (!GetSystemManagementType(out emSysMngType))
            {
                return false;
            }

            // 個人スタンドアロンかワークグループが対象
            if (emSysMngType == SystemManagementType.StandaloneSystemIndividual ||
                emSysMngType == SystemManagementType.WorkgroupSystem)
            {
                // ローミングユーザーデータフォルダ
                string strMoveAfterPath = GetMinozaProfileBasePath(cstrR5ProfileLocationFolderName);
                // ローカルアプリケーション設定フォルダ
                string strMoveBeforePath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
                    + cstrR5ApplicationPath;
                // プロファイル名
                string strFileBaseName = System.Environment.UserName + cstrExtension;

                OptionXml clsOptionXml = new OptionXml("");
                try
                {
                    //ローミングユーザーデータフォルダに格納されているか判定する
                    string strMoveAfterFilePath = Path.Combine(strMoveAfterPath, strFileBaseName);
                    // ローカルアプリケーション設定フォルダに格納されているか判定する
                    string strMoveBeforeFilePath = Path.Combine(strMoveBeforePath, strFileBaseName);
                    // ローカルアプリケーション設定フォルダには格納され、ローミングユーザーデータフォルダには格納されていない場合
                    if (!System.IO.File.Exists(strMoveAfterFilePath) &&
                        System.IO.File.Exists(strMoveBeforeFilePath))
                    {
                        //ローミングフォルダまでのパスが存在しない場合は、パスを作成する必要が有る
                        if (!System.IO.Directory.Exists(strMoveAfterPath))
                        {
                            System.IO.Directory.CreateDirectory(strMoveAfterPath);
                        }
                        // ローカルアプリケーション設定フォルダにあるファイルを、ローミングユーザーデータフォルダに
                        // 移動する
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, strFileBaseName);

                        // プロファイルのリダイレクトファイルを移動
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, strFileBaseName + cstrExtRepo);

                        // プロファイルのバックアップを移動
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, strFileBaseName + clsOptionXml.strBackupExtension);

                        // プロファイルのエラーファイルを移動
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, strFileBaseName + clsOptionXml.strErrorExtension);

                        // プロファイルのエラーファイル2を移動
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, strFileBaseName + clsOptionXml.strErrorExtension2);

                        // 端末共通プロファイルを移動
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, cstrPreferenceFile);

                        // 端末共通プロファイルのバックアップを移動
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, cstrPreferenceFile + clsOptionXml.strBackupExtension);

                        // 端末共通プロファイルのエラーファイルを移動
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, cstrPreferenceFile + clsOptionXml.strErrorExtension);

                        // 端末共通プロファイルのエラーファイル2を移動
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, cstrPreferenceFile + clsOptionXml.strErrorExtension2);

                        // 通知設定ファイルを移動
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, "Notification.dat");

                        //ユーザー共通メール受信設定ファイルを移動
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, "mailrecv.xml");

                        //ユーザー共通FTP送信設定ファイルを移動
                        MoveFileForRoaming(strMoveBeforePath, strMoveAfterPath, "ftpidx.xml");

                    }
                    else
                    {//ローミングユーザーフォルダにプロファイルが存在する場合は、ローカルアプリケーション設定フォルダに存在する
                        //ファイルを削除する

                        // プロファイルを除去
                        DeleteFileForRoaming(strMoveBeforePath, strFileBaseName);

                        // プロファイルのリダイレクトファイルを削除
                        DeleteFileForRoaming(strMoveBeforePath, strFileBaseName + cstrExtRepo);

                        // プロファイルのバックアップを削除
                        DeleteFileForRoaming(strMoveBeforePath, strFileBaseName + clsOptionXml.strBackupExtension);

                        // プロファイルのエラーファイルを削除
                        DeleteFileForRoaming(strMoveBeforePath, strFileBaseName + clsOptionXml.strErrorExtension);

                        // プロファイルのエラーファイル2を削除
                        DeleteFileForRoaming(strMoveBeforePath, strFileBaseName + clsOptionXml.strErrorExtension2);

                        // 端末共通プロファイルを削除
                        DeleteFileForRoaming(strMoveBeforePath, cstrPreferenceFile);

                        // 端末共通プロファイルのバックアップを削除
                        DeleteFileForRoaming(strMoveBeforePath, cstrPreferenceFile + clsOptionXml.strBackupExtension);

                        // 端末共通プロファイルのエラーファイルを削除
                        DeleteFileForRoaming(strMoveBeforePath, cstrPreferenceFile + clsOptionXml.strErrorExtension);

                        // 端末共通プロファイルのエラーファイル2を削除
                        DeleteFileForRoaming(strMoveBeforePath, cstrPreferenceFile + clsOptionXml.strErrorExtension2);

                        // 通知設定ファイルを削除
                        DeleteFileForRoaming(strMoveBeforePath, "Notification.dat");

                        //ユーザー共通メール受信設定ファイルを削除
                        DeleteFileForRoaming(strMoveBeforePath, "mailrecv.xml");

                        //ユーザー共通FTP送信設定ファイルを削除
                        DeleteFileForRoaming(strMoveBeforePath, "ftpidx.xml");
     
                    }
                }
                catch (Exception pEx)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameMoveProfileForRoaming,
                        string.Empty, pEx);
                    return false;
                }

            }
            return true;
        }
    }
}
