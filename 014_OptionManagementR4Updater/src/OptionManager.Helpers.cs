/*
 * Picks up a custom configuration file, writes folder attribute files, seeds and aligns login
 * identifiers, copies XML subtrees, moves or deletes settings files, and tests whether a folder
 * can be written and its subfolders deleted. In SelectCustomConfigFile the apply date of the
 * custom file is its last-write time. That date is compared with a date string kept in the
 * registry, and it is converted to and from that string by a paired format helper. The file is
 * copied over the active configuration only when it is strictly newer to the second, and the
 * registry date is updated after a successful copy. The static status codes, error paths and lock
 * objects sit at class level, so every instance in the process shares them. DateTimeString
 * converts separately between DateTime and a date-time text that carries a three-digit millisecond
 * part.
 */
namespace OptionManagementR4Updater
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Text;
    using System.Collections.Generic;
    using System.Threading;
    using Microsoft.Win32;
    using System.Diagnostics;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using SOLLATRA.DSSLogger;
    using OptionXMLR5;

    public partial class OptionManager : IOptionManager
    {
        /// <summary>
        /// Static logger, created once for the type and used by both instance and static helpers
        /// below.
        /// </summary>
        private static IDssLog iDssLog_ = LogManager.GetFileLogger(ComponentType.OptionManagement);
        // メモリ
        private static OpenProfileStatusCode _openUserProfileStatus = OpenProfileStatusCode.SUCCESS;
        private static string _strProfileErrorPath = null; 
        private static object ProfileStatusSync = new object();
        private static OpenProfileStatusCode _openUserPreferenceStatus = OpenProfileStatusCode.SUCCESS;
        private static string _strPreferenceErrorPath = null;
        private static object PreferenceStatusSync = new object();

        /// <summary>オプション設定変更通知イベント</summary>
        public delegate void DataChangeEventHandler(object sender, OptionManagerEventArgs e); 

        /// <summary>
        /// カスタム設定ファイルを選択する
        /// </summary>
        private bool SelectCustomConfigFile(string strConfigFilePath)
        {
            // Returns true only when all of these hold: the custom file exists, a registry key for
            // the current management type opens, the file is newer than the recorded apply date
            // (or no date is recorded), the caller is an administrator in all-user mode, and the
            // copy succeeds. On success strConfigFilePath has been overwritten and the registry
            // date updated, and the instance now uses that path as its custom profile.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile, cstrInfoMethodStart);

            try
            {
                if (!File.Exists(this.GetCustomConfigFilePath()))                       // カスタム設定ファイルが存在しない
                {
                    iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile, cstrErrorFileNotExists);
                    return false;
                }

                // The apply date is read once here and used twice: to compare against the registry
                // value and, after the copy, to write back. Writing it back makes the same file
                // count as already applied next time.
                DateTime dtCustomConfigApplyDate = File.GetLastWriteTime(this.GetCustomConfigFilePath());

                // カスタム設定用のレジストリを開く
                RegistryKey registryKeySelectCustomConfigFile;

                // Per-user mode uses HKEY_CURRENT_USER and all-user mode HKEY_LOCAL_MACHINE.
                // CreateSubKey opens an existing key or creates it, so on a first run no date is
                // stored yet. Any other management type ends the method with false.
                if (_emSystemManagementType == SystemManagementType.StandaloneSystemIndividual)
                {
                    registryKeySelectCustomConfigFile = Registry.CurrentUser.CreateSubKey(cstrRegKeyDSSPlayerCustomConfig);          // Create(R4互換)
                }
                else if (_emSystemManagementType == SystemManagementType.StandaloneSystemAllUser)
                {
                    registryKeySelectCustomConfigFile = Registry.LocalMachine.CreateSubKey(cstrRegKeyDSSPlayerCustomConfig);        // Create(R4互換)
                }
                else
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile, cstrErrorNotFoundRegistry);
                    return false;
                }

                if (registryKeySelectCustomConfigFile == null)
                {
                    return false;
                }

                // カスタム設定用のレジストリからカスタム設定ファイルの適用日時を読み込む
                object objRegistryApplyDate = registryKeySelectCustomConfigFile.GetValue(cstrRegValApplyDate);
                // With no stored date the file is always applied. Otherwise it is applied only
                // when it is newer than the stored date.
                if (objRegistryApplyDate != null)
                {
                    // A stored string that fails to parse becomes tick zero, the earliest
                    // DateTime, so any real file time compares as newer and the file is applied.
                    DateTime dtRegistryApplyDate = CnvStrToDtByCustomConfigApplyDate(objRegistryApplyDate.ToString());

                    if (!CompareCustomConfigApplyDate(dtRegistryApplyDate, dtCustomConfigApplyDate))
                    {
                        // カスタム設定ファイルを選択しない
                        return false;
                    }
                }

                // The administrator check runs only in all-user mode and only after the date test
                // has passed, so a file that is not newer is rejected without a role lookup.
                if (_emSystemManagementType == SystemManagementType.StandaloneSystemAllUser)
                {
                    if (CheckAuthority() == false)
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile, cstrErrorFailedCheckAuthority);
                        return false;
                    }
                }

                // カスタム設定ファイルの適用日時とカスタム設定ファイルのコピー
                try
                {
                    // The true argument lets the copy overwrite an existing destination. A failed
                    // copy returns before the registry is written, so a later call compares
                    // against the old date and tries again.
                    File.Copy(this.GetCustomConfigFilePath(), strConfigFilePath, true);         // カスタム設定ファイルで上書き
                }
                catch (Exception exception)
                {
                    iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile, cstrFatalFileCopy);
                    return false;
                }

                // The date is stored as a string in the same format that
                // CnvStrToDtByCustomConfigApplyDate parses on the next call.
                string strCustomConfigApplyDate = CnvDtToStrByCustomConfigApplyDate(dtCustomConfigApplyDate);
                registryKeySelectCustomConfigFile.SetValue(cstrRegValApplyDate, strCustomConfigApplyDate, RegistryValueKind.String);

                registryKeySelectCustomConfigFile.Close();
                registryKeySelectCustomConfigFile = null;

                // These two assignments switch the instance to the custom file as the active
                // profile; they run only after the copy and the registry update.
                _emUseConfigFile = UseConfigFile.Custom;
                this.strProfileName_ = strConfigFilePath;

                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile, cstrInfoMethodEnd);

                return true;
            }
            catch (Exception exception)
            {
                // Any other exception, from the registry calls or file queries above, ends in
                // false with a fatal log entry.
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameSelectCustomConfigFile, cstrFatalRegistry);
                return false;
            }
        }

        /// <summary>
        /// AllUserの権限チェック
        /// </summary>
        private bool CheckAuthority()
        {
            try
            {
                // True only when the current Windows identity is in the built-in Administrators
                // role; any exception while querying the identity also yields false.
                WindowsIdentity winID = WindowsIdentity.GetCurrent();
                WindowsPrincipal prince = new WindowsPrincipal(winID);
                return prince.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// カスタム設定ファイルの適用日時(文字列→System.DateTime[日時]変換) 
        /// 変換に失敗した場合は「DateTime.FromBinary ( 0 )」が戻る
        /// </summary>
        private DateTime CnvStrToDtByCustomConfigApplyDate(string strSrc)
        {
            try
            {
                // Parses exactly with cstrCnvFormat; the null provider means the current culture
                // is used. Text that does not match the format lands in the catch.
                return DateTime.ParseExact(strSrc,  cstrCnvFormat, null);
            }
            catch (Exception exception)
            {
                // Tick zero is the earliest DateTime, so a caller that compares against it sees
                // every real date as later.
                return DateTime.FromBinary(0);
            }
        }

        /// <summary>
        /// カスタム設定ファイルの適用日時(System.DateTime[日時] → 文字列変換) 
        /// 変換に失敗した場合は「string.Empty」が戻る
        /// </summary>
        private string CnvDtToStrByCustomConfigApplyDate(DateTime dtSrc)
        {
            try
            {
                // Uses the same cstrCnvFormat as the parser, so a value written here can be read
                // back by CnvStrToDtByCustomConfigApplyDate.
                return (dtSrc.ToString(cstrCnvFormat));
            }
            catch (Exception exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// System.DateTime[日時]の比較
        /// dtSrcがdtDstより新しい：1	
        /// dtSrcとdtDstが等しい：0	
        /// dtSrcがdtDstより古い：-1
        /// </summary>
        private int CompareDateTime(DateTime dtSrc, DateTime dtDst)
        {
            // Compares field by field from year down to second, and ignores milliseconds and
            // DateTimeKind. For example, 10:00:05.900 against 10:00:05.100 returns 0, while
            // 10:00:06 against 10:00:05 returns 1 at the seconds step.
            if (dtSrc.Year > dtDst.Year) { return 1; }
            else if (dtSrc.Year < dtDst.Year) { return -1; }

            if (dtSrc.Month > dtDst.Month) { return 1; }
            else if (dtSrc.Month < dtDst.Month) { return -1; }

            if (dtSrc.Day > dtDst.Day) { return 1; }
            else if (dtSrc.Day < dtDst.Day) { return -1; }

            if (dtSrc.Hour > dtDst.Hour) { return 1; }
            else if (dtSrc.Hour < dtDst.Hour) { return -1; }

            if (dtSrc.Minute > dtDst.Minute) { return 1; }
            else if (dtSrc.Minute < dtDst.Minute) { return -1; }

            if (dtSrc.Second > dtDst.Second) { return 1; }
            else if (dtSrc.Second < dtDst.Second) { return -1; }

            // Reached only when every field from year to second is equal.
            return 0;
        }

        /// <summary>
        /// カスタム設定ファイルの適用日時の比較
        /// </summary>
        private bool CompareCustomConfigApplyDate(DateTime dtSrc, DateTime dtDst)
        {
            try
            {
                // dtSrc is the registry date and dtDst the file time in the caller. True means the
                // registry date is strictly earlier. For example, registry 10:00:05 against file
                // 10:00:06 gives -1, so the file is applied; equal times give 0, so it is not.
                if (this.CompareDateTime(dtSrc, dtDst) >= 0)    // 比較値が：0 か：1 の場合
                {
                    return false;                               // カスタム設定ファイルを上書きしない
                }
                return true;
            }
            catch (Exception exception)
            {
                // Any exception is treated as "do not overwrite".
                return false;
            }
        }

        /// <summary>
        /// 共有フォルダ属性ファイルの作成および書き込み
        /// </summary>
        private bool SetFolderAttribute(CfgFdFolder clsFolder)
        {
            // 共有フォルダ属性ファイルへの書き込み
            if (string.IsNullOrEmpty(clsFolder.strPath))
            {
                // An empty folder path has nothing to describe, so the call counts as success.
                return true;
            }

            // For the TM and Notification modules no attribute file is written, and the call still
            // reports success.
            if (this.emSysMode_ == ModuleType.typeTM ||
                this.emSysMode_ == ModuleType.typeNotification)
            {
                return true;
            }

            // The XML is built from a top fragment, then the encryption and ownership tags (each
            // added only when its flag equals exactly 1), then a bottom fragment.
            StringBuilder strXmlFolder = new StringBuilder(cstrFolderAttribureTop);
            if (clsFolder.uiEncryption == 1)
            {
                strXmlFolder.Append(cstrTagEncryption);
            }
            if (clsFolder.uiOwnership == 1)
            {
                strXmlFolder.Append(cstrTagOwnership);
            }
            strXmlFolder.Append(cstrFolderAttribureBottom);

            //---> 共有フォルダ属性ファイルの作成および書き込み
            string strAliasDir;
            // When Alias2Dir returns false, the stored path is used unchanged as the target
            // directory.
            if (!Alias2Dir(clsFolder.strPath, out strAliasDir))
            {
                strAliasDir = clsFolder.strPath;
            }
            string strFilePath = Path.Combine(strAliasDir, cstrFolderAttriFile);

            // フォルダ属性ファイルへの書き込み
            XmlDocument xmlTmpSrc = new XmlDocument();
            // LoadXml throws if the fragments do not form well-formed XML. This method has no
            // catch, so such an exception reaches the caller.
            xmlTmpSrc.LoadXml(strXmlFolder.ToString());
            OptionXml clsXmlTemplateFile = new OptionXml(strFilePath);
            // Only a failed save returns false; the folder attribute file name comes from
            // cstrFolderAttriFile.
            if (!clsXmlTemplateFile.FileSave(xmlTmpSrc))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 認証情報データ初期化
        /// </summary>
        private bool InitIdentifierData()
        {
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData, cstrInfoMethodStart);

            // In DM mode the author identifier is enabled with type 1 and the current Windows user
            // name as login ID. In TM mode the same is done to the transcriptionist identifier.
            // Other modes change nothing and return true.
            if (emSysMode_ == ModuleType.typeDM)
            {
                CfgIdAuthorIdentifier clsAuthorIdentifier;
                if (GetCfgIdAuthorIdentifier(out clsAuthorIdentifier) != Return.SUCCEED)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData, cstrErrorFailedGetCfgIdAuthorIdentifier);
                    return false;
                }

                clsAuthorIdentifier.uiEnable = 1;
                clsAuthorIdentifier.uiType = 1;
                clsAuthorIdentifier.strLoginID = System.Environment.UserName;
                // The identifier is read, changed in three fields and written back, so its other
                // fields keep their values.
                if (SetCfgIdAuthorIdentifier(clsAuthorIdentifier) != Return.SUCCEED)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData, cstrErrorFailedSetCfgIdAuthorIdentifier);
                    return false;
                }
            }
            else if (emSysMode_ == ModuleType.typeTM)
            {
                CfgIdTranscriptionistIdentifier clsTranscriptionistIdentifier;
                if (GetCfgIdTranscriptionistIdentifier(out clsTranscriptionistIdentifier) != Return.SUCCEED)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData, cstrErrorFailedGetCfgIdTranscriptionistIdentifier);
                    return false;
                }
                clsTranscriptionistIdentifier.uiEnable = 1;
                clsTranscriptionistIdentifier.uiType = 1;
                clsTranscriptionistIdentifier.strLoginID = System.Environment.UserName;
                if (SetCfgIdTranscriptionistIdentifier(clsTranscriptionistIdentifier) != Return.SUCCEED)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData, cstrErrorFailedSetCfgIdTranscriptionistIdentifier);
                    return false;
                }
            }

            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitIdentifierData, cstrInfoMethodEnd);

            return true;
        }

        /// <summary>
        /// 指定された要素の配下にあるデータのみ、xdSrcからコピーする。
        /// </summary>
        /// <param name="strTarget">対象となるxmlNode名</param>
        /// <param name="xdDst">コピー先ファイル</param>
        /// <param name="xdSrc">コピー元ファイル</param>
        /// <returns>true:コピー成功,　false:コピー失敗</returns>
        private bool CopyConfigData(string strTarget, ref XmlDocument xdDst, ref XmlDocument xdSrc)
        {
            // strTarget is an XPath expression evaluated on each document, and only the first
            // matching node in each is used.
            XmlNode xmlNodeDst = xdDst.SelectSingleNode(strTarget);     // コピー先ファイル:コピーのキー
            XmlNode xmlNodeSrc = xdSrc.SelectSingleNode(strTarget);     // コピー元ファイル:コピーのキー

            // Both documents must contain the node; otherwise nothing changes and the result is
            // false.
            if (xmlNodeSrc == null || xmlNodeDst == null)
            {
                return false;
            }

            // Setting InnerXml replaces all child content of the destination node with a re-parsed
            // copy of the source's children.
            xmlNodeDst.InnerXml = xmlNodeSrc.InnerXml;      // Dst最終データ＝Srcデータ
            

            XmlAttributeCollection xmlAttrColl = xmlNodeSrc.Attributes;
            // An attribute is copied only when the destination node already has one of the same
            // name. Source-only attributes are not added, and destination-only attributes keep
            // their values. The ref parameters are never reassigned; xdDst is changed in place.
            foreach (XmlAttribute attr in xmlAttrColl)
            {
                XmlAttribute dstAttr = xmlNodeDst.Attributes[attr.Name];

                if(dstAttr != null)
                {
                   dstAttr.Value = attr.Value;
                }

            }
             
            return true;
            
        }

        /// <summary>
        /// R5ProfileBaseパス取得処理(サブフォルダなし)
        /// </summary>
        /// <returns>取得パス</returns>
        private static String GetMinozaProfileBasePath()
        {
            // Joins the current user's roaming application-data folder with cstrApplicationPath2,
            // without any subfolder.
            string strApplicationData_Roaming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string strMinozaProfilePath = Path.Combine(strApplicationData_Roaming, cstrApplicationPath2);
            // A trailing backslash is ensured so callers can append a file name directly.
            if (!strMinozaProfilePath.EndsWith("\\")) strMinozaProfilePath += "\\";           //  最後尾が「\」でない場合は付加する

            return strMinozaProfilePath;
        }

        /// <summary>
        /// ファイルをローミングプロファイル用に移動する
        /// </summary>
        /// <returns>　Ture：正常終了、　False：ファイル移動失敗、  </returns>
        private bool MoveFileForRoaming(string srcPath, string dstPath, string targetFile)
        {
            // An empty path or file name returns false without touching any file.
            if (string.IsNullOrEmpty(srcPath) || string.IsNullOrEmpty(dstPath) || string.IsNullOrEmpty(targetFile)) return false;


            string sourceFile = Path.Combine(srcPath, targetFile);
            string newFile = Path.Combine(dstPath, targetFile);

            // There are three cases. If only the old file exists, it is moved. If both exist, the
            // old one is deleted and the new one kept. If the old one is missing, nothing happens
            // and the result is true.
            if (!File.Exists(newFile) && File.Exists(sourceFile))
            {
                // 新ファイルがなく 旧ファイルがある場合はファイル移動

                try
                {
                    // File.Move throws if the destination folder does not exist, and the catch
                    // turns that into false.
                    File.Move(sourceFile, newFile);
                    iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameMoveFileForRoaming, "Roaming用に移動:{0}" , newFile);
                }
                catch (Exception e)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("ProfileのRoaming用移動に失敗 Src:{0} Dst:{1}", srcPath, dstPath);
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameMoveFileForRoaming, sb.ToString(), e);
                    return false;
                }
            }
            else if (File.Exists(sourceFile))
            {
                // 新ファイルがあり 旧ファイルもある場合は旧ファイルの削除のみ
                try
                {
                    File.Delete(sourceFile);
                }
                catch (Exception e)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("旧設定ファイルの削除(移動なし)に失敗:{0}", sourceFile);
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameMoveFileForRoaming, sb.ToString(), e);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ユーザープロファイル設定ファイルを削除する。
        /// 下記ファイルが対象
        /// HideUserFileInfo.xml
        /// </summary>
        /// <param name="targetPath">削除対象フォルダパス</param>
        /// <param name="targetFile">削除対象ファイル名</param>
        /// <returns>true:正常終了　　false:処理失敗</returns>
        private bool DeleteFileForRoaming(string targetPath, string targetFile)
        {
            // An empty folder or file name returns false.
            if (string.IsNullOrEmpty(targetPath) || string.IsNullOrEmpty(targetFile)) return false; ;

            string fileName = Path.Combine(targetPath, targetFile);

            // A missing file also returns false, the same value as for empty arguments or a failed
            // delete.
            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                    iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameDeleteFileForRoaming, "旧設定ファイルを削除:{0}", fileName);
                }
                catch (Exception e)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("旧設定ファイルの削除に失敗:{0}", fileName);
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameDeleteFileForRoaming, sb.ToString(), e);
                    return false;
                }

                return true;
            }
            else
            {
                // ファイルなし
                return false;
            }
        }
        
        /// <summary>
        /// LoginID の統一.
        /// </summary>
        /// <param name="BaseProfile"></param>
        /// <param name="cacheCfgIdIdentifier"></param>
        public void MergeLoginID(ProfileType BaseProfile, out CfgIdIdentifier cacheCfgIdIdentifier)
        {
            // The out value stays null unless BaseProfile is Author or Transcriptionist.
            cacheCfgIdIdentifier = null;
            // With Author as the base, the values in cacheOptionManager_ are the ones merged, and
            // this instance is only read for comparison. If the cached author identifier is
            // enabled and its login ID differs from this instance's, the cached transcriptionist
            // login ID is overwritten with the author one. That happens only if transcriptionist
            // authentication is enabled too.
            if (BaseProfile == ProfileType.Author)
            {      
                CfgIdAuthorIdentifier clsAuthorIdentifierData = null;
                cacheOptionManager_.GetCfgIdAuthorIdentifier(out clsAuthorIdentifierData);

                // 認証情報が有効な場合のみ処理する.
                if (clsAuthorIdentifierData.uiEnable == (uint)AuthenticationUsage.USE_AUTHENTICATIONIFORMATION)
                {
                  CfgIdAuthorIdentifier clsAuthorIdentifier_R5 = null;
                  this.GetCfgIdAuthorIdentifier(out clsAuthorIdentifier_R5);

                  if (clsAuthorIdentifier_R5.strLoginID != clsAuthorIdentifierData.strLoginID)
                  {
                      CfgIdTranscriptionistIdentifier clsTranscriptionistIdentifierData = null;
                      cacheOptionManager_.GetCfgIdTranscriptionistIdentifier(out clsTranscriptionistIdentifierData);

                      if (clsTranscriptionistIdentifierData.uiEnable == (uint)AuthenticationUsage.USE_AUTHENTICATIONIFORMATION)
                      {
                          // TM認証情報が有効ならLoginIDを合わせる
                          clsTranscriptionistIdentifierData.strLoginID = clsAuthorIdentifierData.strLoginID;
                          cacheOptionManager_.SetCfgIdTranscriptionistIdentifier(clsTranscriptionistIdentifierData);
                      }
                  }
                }

                // The cached author identifier is handed back whether or not anything was changed.
                cacheCfgIdIdentifier = clsAuthorIdentifierData;
             }
                 
            else if (BaseProfile == ProfileType.Transcriptionist)
            {            
                // This mirrors the Author branch with the roles swapped: the transcriptionist
                // login ID is the base, and it is copied to the cached author identifier when both
                // are enabled and the IDs differ.
                CfgIdTranscriptionistIdentifier clsTranscriptionistIdentifierData = null;
                cacheOptionManager_.GetCfgIdTranscriptionistIdentifier(out clsTranscriptionistIdentifierData);
 
                // 認証情報が有効な場合のみ処理する.
                if (clsTranscriptionistIdentifierData.uiEnable == (uint)AuthenticationUsage.USE_AUTHENTICATIONIFORMATION)
                { 
                    CfgIdTranscriptionistIdentifier clsTranscriptionistIdentifier_R5 = null;
                    this.GetCfgIdTranscriptionistIdentifier(out clsTranscriptionistIdentifier_R5);

                    if (clsTranscriptionistIdentifier_R5.strLoginID != clsTranscriptionistIdentifierData.strLoginID)
                    {
                        CfgIdAuthorIdentifier clsAuthorIdentifierData = null;
                        cacheOptionManager_.GetCfgIdAuthorIdentifier(out clsAuthorIdentifierData);

                        if (clsAuthorIdentifierData.uiEnable == (uint)AuthenticationUsage.USE_AUTHENTICATIONIFORMATION)
                        {
                            // DM認証情報が有効ならLoginIDを合わせる
                            clsAuthorIdentifierData.strLoginID = clsTranscriptionistIdentifierData.strLoginID;
                            cacheOptionManager_.SetCfgIdAuthorIdentifier(clsAuthorIdentifierData);
                        }
                    }
                }
                 // The cached transcriptionist identifier is handed back whether or not anything
                 // was changed.
                 cacheCfgIdIdentifier = clsTranscriptionistIdentifierData;
            }          
        }

        /// <summary>
        /// 移動前の旧Profileを削除
        /// </summary>
        public void OldApply()
        {
            // The old profile is deleted only when an old name is recorded and it differs,
            // ignoring case, from the current profile name. The recorded name is cleared only
            // after the delete call returns; an exception is logged and rethrown, and the name
            // stays recorded.
            if ((!string.IsNullOrEmpty(strOldProfileName)) &&
                 (string.Compare(this.strProfileName, strOldProfileName, true) != 0))
            {
                try
                {
                    FileUtilities.Delete(strOldProfileName);            // UNCに対応している
                    strOldProfileName_= string.Empty;
                }
                catch (Exception e)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, "OldApply", "Exception",e );
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns false without deleting when the file's base name is a normal user's shared
        /// profile under strRegistryKey; otherwise it returns FileUtilities.Delete's result. The
        /// check loads up to two profiles through fresh OptionManager instances.
        /// </summary>
        public static bool DeleteFile(string strPath, string strRegistryKey)
        {
            // 一般ユーザの共通設定ファイルである場合には削除しない
            if (IsNormalUserProfile(strPath, strRegistryKey))
            {
              return false;
            }

            // 通常のファイル削除
            return FileUtilities.Delete(strPath);
        }

        /// <summary>
        /// 一般ユーザのプロファイル(共通設定ファイル)かどうか
        /// </summary>
        /// <param name="strPath">対象ファイルパス</param>
        /// <returns>true:一般ユーザのプロファイル</returns>
        private static bool IsNormalUserProfile(string strPath, string strRegistryKey)
        {
            // Only the file name without its extension serves as the profile name, so the
            // directory and extension have no effect. The Author test runs first and
            // short-circuits.
            string profilename = System.IO.Path.GetFileNameWithoutExtension(strPath);

            // 一般ユーザ(Author)のプロファイル名
            if (IsNormalUserProfileAuthor(profilename, strRegistryKey))
            {
                return true;
            }

            // 一般ユーザ(Transcriptionist)のプロファイル名
            if (IsNormalUserProfileTranscriptionist(profilename, strRegistryKey))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 一般ユーザ(Author)かどうか
        /// </summary>
        /// <param name="profilename">一般ユーザ(Author)のプロファイル名</param>
        private static bool IsNormalUserProfileAuthor(string profilename, string strRegistryKey)
        {
            bool bRetVal = false;

            // A separate OptionManager built for the same registry key loads the author profile of
            // that name. PrepareOdSystemInfo is called before Initialize.
            OptionManager clsOptionManager = new OptionManager(strRegistryKey);

            clsOptionManager.PrepareOdSystemInfo();
            Return result = clsOptionManager.Initialize(
                                      UserManagementCategory.User,
                                      UserType.Author,
                                      profilename);

            // If the profile does not initialize, the result stays false.
            if (result == Return.SUCCEED)
            {
              CfgIdAuthorIdentifier clsAuthorIdentifier = null;
              clsOptionManager.GetCfgIdAuthorIdentifier(out clsAuthorIdentifier);
              // A match needs author authentication enabled and a stored login ID equal to the
              // profile name ignoring case; for example, profile "ABC" matches login "abc".
              if (clsAuthorIdentifier.uiEnable == (uint)AuthenticationUsage.USE_AUTHENTICATIONIFORMATION &&
                  string.Compare(clsAuthorIdentifier.strLoginID, profilename, true) == 0)
              {
                bRetVal = true;
              }
            }         

            return bRetVal;
        }

        /// <summary>
        /// 一般ユーザ(Transcriptionist)かどうか
        /// </summary>
        /// <param name="profilename">一般ユーザ(Transcriptionist)のプロファイル名</param>
        private static bool IsNormalUserProfileTranscriptionist(string profilename, string strRegistryKey)
        {
            bool bRetVal = false;

            // Same procedure as the Author check, but the profile is initialized as a
            // Transcriptionist.
            OptionManager clsOptionManager = new OptionManager(strRegistryKey);

            clsOptionManager.PrepareOdSystemInfo();
            Return result = clsOptionManager.Initialize(
                                      UserManagementCategory.User,
                                      UserType.Transcriptionist,
                                      profilename);

            if (result == Return.SUCCEED)
            {
              CfgIdTranscriptionistIdentifier clsTranscriptionistIdentifier = null;
              clsOptionManager.GetCfgIdTranscriptionistIdentifier(out clsTranscriptionistIdentifier);
              // As for Author, a match needs authentication enabled and the login ID equal to the
              // profile name, ignoring case.
              if (clsTranscriptionistIdentifier.uiEnable == (uint)AuthenticationUsage.USE_AUTHENTICATIONIFORMATION &&
                  string.Compare(clsTranscriptionistIdentifier.strLoginID, profilename, true) == 0)
              {
                bRetVal = true;
              }
            }         

            return bRetVal;
        }

        /// <summary>
        /// サブフォルダ削除権限の判定(対象フォルダ以下の作成済みフォルダの削除が可能であるか判定結果を取得する)
        /// ※サブフォルダが存在するとは限らないので注意すること
        /// </summary>
        /// <param name="strFolderPath">対象フォルダパス</param>
        /// <returns>判定結果(true=可能 false=不可能)</returns>
        public static bool IsSubFolderDeletable(string strFolderPath)
        {
            bool bRet = false;

            // A null or empty path is not deletable.
            if (string.IsNullOrEmpty(strFolderPath))
            {
                return false;
            }

            try
            {
                // ログイン中のユーザ情報を取得する
                WindowsIdentity winId = WindowsIdentity.GetCurrent();
                WindowsPrincipal winPrince = new WindowsPrincipal(winId);

                // 対象フォルダに対するACL情報を取得する
                DirectoryInfo dirInfo = new DirectoryInfo(strFolderPath);
                // Explicit and inherited rules are both read, with identities as account names.
                // The loop walks them in the order returned, and that order decides which rule
                // settles the result.
                DirectorySecurity dirAcl = dirInfo.GetAccessControl();
                AuthorizationRuleCollection ruleColl = dirAcl.GetAccessRules(true, true, typeof(NTAccount));

                
                // SYSTEMやCURRENTUSERに対して全てのアクセスを拒否された場合は、
                // 左記で制御されている全てのユーザに対して、フォルダ削除を行えなくなる。
                // そうならないように判定する。
                FileSystemRights controlAccessRights = FileSystemRights.ReadData | FileSystemRights.WriteData | FileSystemRights.AppendData
                                                     | FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes
                                                     | FileSystemRights.ExecuteFile | FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes
                                                     | FileSystemRights.Delete | FileSystemRights.Synchronize;
                // GENERIC_ALL (FileSystemRightsに名前付きの値がない)
                FileSystemRights genericAllRights = (FileSystemRights)0x10000000;
                // A CREATOR OWNER rule counts for the current user only when the folder owner's
                // account name equals the current identity name exactly.
                SecurityIdentifier creatorSID = new SecurityIdentifier(WellKnownSidType.CreatorOwnerSid, null);

                // From matching rules only, these collect the Delete and
                // DeleteSubdirectoriesAndFiles bits seen so far as allowed and as denied.
                FileSystemRights delAllow = 0;
                FileSystemRights delDeny = 0;
                // bStop stays true when the loop ends without an early decision; the result then
                // comes from delAllow alone.
                bool bStop = true;
                FileSystemRights deleteRights = FileSystemRights.DeleteSubdirectoriesAndFiles | FileSystemRights.Delete;

                // A rule counts when the current principal is in the role named by the rule, or
                // when the CREATOR OWNER test below matches.
                bool bAddRightsCheck;   // 現在判定しているルールが操作対象に影響を及ぼすかどうかの判定結果

                //------------------
                // ルールチェック
                //------------------
                // ACL情報から ルールの条件に一致したエントリを抜き出す
                foreach (FileSystemAccessRule rule in ruleColl)
                {
                    bAddRightsCheck = false;
                    string identityRef = rule.IdentityReference.Value;

                    //------------------
                    // ユーザのグループ判定
                    //------------------
                    if (winPrince.IsInRole(identityRef))
                    {
                        // 自アカウントが属する組織のグループと同じルール
                        bAddRightsCheck = true;
                    }
                    else
                    {
                        // フォルダ所有者の判定
                        NTAccount clOwner = (NTAccount)dirAcl.GetOwner(typeof(NTAccount));

                        // "CREATOR OWNER"：フォルダ所有者(ユーザアカウント)
                        SecurityIdentifier si = (SecurityIdentifier)rule.IdentityReference.Translate(typeof(SecurityIdentifier));

                        // "CREATOR OWNER"の権限かつ自PCでログインしているアカウントと、
                        // フォルダ所有者が一致した場合は、ルールのチェック対象に加える
                        if (si.Equals(creatorSID) && winId.Name.ToString().Equals(clOwner.Value.ToString()))
                        {
                            // フォルダ所有者と自分がマシン的に一致したのでルールのチェック対象に加える
                            bAddRightsCheck = true;
                        }
                    }

                    //------------------
                    // アクセスルール
                    //------------------
                    if (bAddRightsCheck)
                    {
                        // フォルダを操作できる権限とチェック権限の結果の取得
                        if (rule.AccessControlType == AccessControlType.Allow)
                        {
                            // 許可(AccessControlType.Allow)を対象にする
                            if (delDeny == 0)
                            {
                                // 拒否(AccessControlType.Deny)権限が設定されていない
                                if (((rule.FileSystemRights & controlAccessRights) == controlAccessRights) || 
                                    (rule.FileSystemRights == genericAllRights) )
                                {
                                    // 上記権限をすべて許可に設定している場合は判定を終了する = 削除可能
                                    bRet = true;
                                    bStop = false;
                                    // A full allow decides "deletable" only while no
                                    // delete-related deny has been seen. For example, a matching
                                    // FullControl allow contains every bit of controlAccessRights
                                    // and ends the loop with true. Short of that, only the allow's
                                    // delete bits are kept.
                                    break;
                                }
                                else
                                {
                                    // フォルダ削除権限を取得する
                                    delAllow |= rule.FileSystemRights & deleteRights;
                                }
                            }
                            else
                            {
                                // 既に拒否(AccessControlType.Deny)権限が指定されている
                                if ((delDeny & FileSystemRights.Delete) == 0)
                                {
                                    // フォルダを削除する権限が拒否されていない場合は、削除権限を残す
                                    delAllow |= rule.FileSystemRights & FileSystemRights.Delete;
                                }

                                // Once a deny has been seen, an allowed bit is kept only if that
                                // same bit was not denied. For example, with Delete denied, an
                                // allow for Delete and DeleteSubdirectoriesAndFiles adds only
                                // DeleteSubdirectoriesAndFiles.
                                if ((delDeny & FileSystemRights.DeleteSubdirectoriesAndFiles) == 0)
                                {
                                    // サブフォルダを含む削除権限が拒否されていない場合は、サブフォルダ削除権限を残す
                                    delAllow |= rule.FileSystemRights & FileSystemRights.DeleteSubdirectoriesAndFiles;
                                }
                            }
                        }
                        else
                        {
                            // AccessControlTypeが拒否(AccessControlType.Deny)である

                            // フォルダ削除か、サブフォルダ削除に関わる権限取得する
                            FileSystemRights allRights = rule.FileSystemRights & deleteRights;

                            // A deny matters only if it holds a delete bit. If an earlier matching
                            // allow already added any delete bit, the result is true at once;
                            // otherwise the denied bits are collected in delDeny.
                            if(allRights > 0)
                            {
                                // 取得した拒否権限が削除に関わる
                                if ((delAllow & deleteRights) > 0)
                                {
                                    // 削除権限がすでに指定されている場合は、削除可能と判定
                                    bRet = true;
                                    bStop = false;
                                    break;
                                }
                                else
                                {
                                    // 削除に関わる権限が拒否と判定されたので、拒否権限として保持する
                                    delDeny |= allRights;
                                }
                            }
                        }

                        // フォルダ削除が拒否されていればこれ以上のチェックは必要ないので終了する
                        if ((delDeny & deleteRights) == deleteRights)
                        {
                            // Once both delete bits are denied, the answer is false and no further
                            // rules are read. For example, a deny for Delete followed by a deny
                            // for DeleteSubdirectoriesAndFiles, with no delete bit allowed before
                            // them, reaches this point.
                            bRet = false;
                            bStop = false;
                            break;
                        }
                    }
                }

                //------------------
                // 判定終了後処理
                //------------------
                if (bStop)
                {
                    // フォルダ削除権限が許可で設定されている場合
                    bRet = true;

                    // フォルダ削除権限が許可で設定されていない場合は
                    // 一切のフォルダ削除権限が設定されていないので削除不可
                    if (delAllow == 0)
                    {
                        // Without an early decision, any allowed delete bit means deletable, even
                        // if the other bit was denied. When no matching rule allowed either bit,
                        // which includes an ACL with no rule for this user, the folder is not
                        // deletable.
                        bRet = false;
                    }
                }
            }
            catch (Exception e)
            {
                // フォルダ削除権限を判定する際に、例外オブジェクトが発生した場合の為に備える
                bRet = false;
                // Any exception, such as a missing folder, no right to read the ACL or an identity
                // that cannot be translated, yields false.
                iDssLog_.Error(cstrClassNameOptionManager, "[R5]IsSubFolderDeletable", "Caught an Exception", e);
            }

            return bRet;
        }

        /// <summary>
        /// フォルダへの作業ユーザの書き込みチェック。
        /// 作業ユーザのアクセス権が剥奪されている場合などは、falseを返す
        /// ※ もし、共有ポリシーでファイルを開いているユーザがいた場合はWrite権と判定される。その為フォルダ削除判定も行う
        /// </summary>
        /// <param name="strFolderPath">書き込みチェックするフォルダパス</param>
        /// <returns>書き込み可能：true</returns>
        private bool CheckFolderAccessRight(string strFolderPath)
        {
            // Write access is proven by actually creating and deleting a temporary file. This
            // happens only after IsSubFolderDeletable passes, and any failure on the way gives
            // false.
            bool retFunc = false;

            try
            {
                // 先にフォルダの削除権限をチェックする
                retFunc = IsSubFolderDeletable(strFolderPath);

                // A false from IsSubFolderDeletable returns here, so no file is created in the
                // folder.
                if (retFunc == false)
                {
                    // 削除権限がないと判定されたのでこれ以上の判定処理を行う必要はない
                    return retFunc;
                }

                // フォルダ内に、一時ファイルを生成する
                string strTmpPath = strFolderPath;
                // A backslash is appended unless the path already ends in one, so the file name
                // can be concatenated.
                if (strFolderPath.ToCharArray()[strFolderPath.Length - 1] != Convert.ToChar("\\"))
                {
                    strTmpPath = strTmpPath + "\\";
                }


                string strTmpFileName = string.Empty;
                int index = 0;
                // Picks the first numbered name that does not exist yet, counting from 0. For
                // example, with the names for 0 and 1 present, the one for 2 is used, so an
                // existing file is never overwritten.
                do
                {
                    strTmpFileName = string.Format("OlyAR5_{0}.dat", index++);
                }
                while (File.Exists(strTmpPath + strTmpFileName));

                strTmpPath = strTmpPath + strTmpFileName;


                // 指定パスに一時ファイルを生成する
                StreamWriter objStreamWriter = File.CreateText(strTmpPath);
                // The writer is closed before the delete; the file is left empty.
                objStreamWriter.Close();

                // 作成した一時ファイルを削除する
                File.Delete(strTmpPath);
            }
            catch (Exception exp)
            {
                // ファイル作成、削除処理に失敗した場合は、
                // 権限が剥奪されているとして、falseを設定する
                iDssLog_.Error(cstrClassNameOptionManager, "[R5]CheckFolderAccessRight", "Caught an Exception", exp);
                // A failure to create or delete the file is taken to mean the user's rights were
                // withdrawn.
                retFunc = false;
            }

            return retFunc;
        }

    }
    /// <summary>
    /// Static conversions between DateTime and text made of a date, 'T', a time to the second and a
    /// three-digit millisecond part.
    /// </summary>
    public class DateTimeString
    {
        public DateTimeString()
        {
        }

        /// <summary>
        /// Null or empty input gives DateTime.MinValue, the value GetString turns back into null.
        /// </summary>
        public static DateTime GetValue(string value)
        {
            if ((value == null) || (value == ""))
                return DateTime.MinValue;

            //2009-01-26T10:14:34.330

            string dateTimeString = value.Replace('T', '-');
            // Replacing 'T' with '-' lets one split yield year, month, day and time. Text with a
            // negative time zone offset such as "-05:00" produces a fifth part and is rejected
            // with MinValue.
            List<string> dateTimeStringList = new List<string>(dateTimeString.Split(new char[] { '-' }));

            List<string> timeStringList = null;
            if (dateTimeStringList.Count != 4)
                return DateTime.MinValue;

            string timeString = dateTimeStringList[3];
            timeStringList = new List<string>(timeString.Split(new char[] { ':' }));
            // The time must have exactly hours, minutes and seconds.
            if (timeStringList.Count != 3)
                return DateTime.MinValue;

            // The seconds part is cut at its last '.', and the digits after it become the
            // milliseconds; for example, "34.330" gives second 34 and 330 ms.
            string milisecond = timeStringList[2].Substring(timeStringList[2].LastIndexOf('.') + 1);
            timeStringList[2] = timeStringList[2].Substring(0, timeStringList[2].LastIndexOf('.'));

            DateTime dateTime = DateTime.MinValue;

            // Any parse failure or out-of-range field is swallowed and leaves MinValue, so invalid
            // text returns the same value as an empty input.
            try
            {
                int year = int.Parse(dateTimeStringList[0]);
                int month = int.Parse(dateTimeStringList[1]);
                int day = int.Parse(dateTimeStringList[2]);

                int hour = int.Parse(timeStringList[0]);
                int minute = int.Parse(timeStringList[1]);
                int second = int.Parse(timeStringList[2]);

                int msec = int.Parse(milisecond);

                dateTime = new DateTime(year, month, day, hour, minute, second, msec);
            }
            catch
            {
            }

            return dateTime;

        }

        /// <summary>
        /// MinValue maps to null, matching GetValue's empty-input result.
        /// </summary>
        public static string GetString(DateTime dateTime)
        {
            // The "s" sortable pattern gives the date, 'T' and the time to the second. The
            // milliseconds are appended after a '.', padded to three digits; for example, 7 ms
            // becomes ".007", which GetValue parses back to 7.
            if (dateTime == DateTime.MinValue)
                return null;

            //2009-01-26T10:14:34.330

            StringBuilder sb = new StringBuilder(dateTime.ToString("s"));
            sb.Append('.');
            sb.Append(string.Format("{0:D03}", dateTime.Millisecond));

            return sb.ToString();
        }
    }

}
