/*
 * Keeps a user's option profile in step with a remote repository service, moves or removes older
 * profile files, and carries settings over from an earlier installation. At startup,
 * ApplyRepositoryServiceConfigFile downloads the user's profile into a temp file and selects it,
 * or falls back to the local profile and then the default one. It also keeps a ".repo" copy beside
 * the local profile as the last-synchronised baseline. At termination, MergeToRepositoryService
 * downloads again, merges either per item or per user type against the local profile and that
 * baseline, and uploads the result. Profile deletion and folder checks use throwaway OptionManager
 * instances and directory ACLs, so the current instance's state is not touched. The carry-over
 * code copies old files and HKCU values only where the new ones are absent, and is gated by a
 * registry flag so it runs until one pass succeeds.
 */
using SOLLATRA.DSSLogger;
using SOLLATRA.DSSLogger.Diagnosis;
using DSS.RepositoryServiceCommunicator;
using OptionManagement;
using OptionXML;
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Xml;

namespace OptionManagement
{
    /// <remarks>
    /// CacheOptionManagerを使ったオプションファイルの読み込みと書き込み
    /// </remarks>
    public partial class OptionManager : IOptionManager
    {
        /// <summary>Roaming機能実装をサポートする メソッド</summary>
        /// <param name="srcPath">移行元のパス</param>
        /// <param name="dstPath">移行先のパス</param>
        /// <param name="targetFile">移行対象ファイル</param>
        /// <returns>true 成功　false 失敗</returns>
        /// <history>2012/09/01 ODM_1838 施工P開発アップグレード対応</history>
        private bool MoveFileForRoaming(string srcPath, string dstPath, string targetFile)
        {
            // Any empty argument returns false before the file system is touched, so callers
            // cannot tell a bad argument from a failed move.
            if (string.IsNullOrEmpty(srcPath) || string.IsNullOrEmpty(dstPath) || string.IsNullOrEmpty(targetFile))
                return false;

            string strSourceFile = System.IO.Path.Combine(srcPath, targetFile);
            string strDestinationFile = System.IO.Path.Combine(dstPath, targetFile);
            
            // The move happens only when the new location has no file yet and the old one has. A
            // profile already at the destination is never overwritten by the older copy.
            if(!File.Exists(strDestinationFile) && File.Exists(strSourceFile))
            {
                try
                {
                    // File.Move throws if the destination appears between the existence check and
                    // the move, or if the source is locked. The catch below turns either case into
                    // false.
                    File.Move(strSourceFile, strDestinationFile);
                    iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameMoveFileForRoaming, "Roaming用に移動:{0}", strDestinationFile);
                }
                catch (Exception ex)
                {
                    // The message names the two folders rather than the full file paths. The
                    // exception object carries the detail.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("ProfileのRoaming用移動に失敗 Src:{0} Dst:{1}", srcPath, dstPath);
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameMoveFileForRoaming, sb.ToString(), ex);
                    return false;
                }
                return true;
            }

            // Reaching here means the destination already exists or the source is missing. If the
            // source still exists, the destination already held a file, so the old copy is
            // redundant and is deleted without moving.
            if(File.Exists(strSourceFile))
            {
                try
                {
                    File.Delete(strSourceFile);
                }
                catch (Exception ex)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("旧設定ファイルの削除(移動なし)に失敗:{0}", strSourceFile);
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameMoveFileForRoaming, sb.ToString(), ex);
                    return false;
                }
            }
            // Also true when neither file existed, because there was nothing to migrate.
            return true;
        }

        /// <summary>不要となったファイルの削除を行う メソッド</summary>
        /// <param name="targetPath">対象ファイルの存在パス</param>
        /// <param name="targetFile">対象ファイル名</param>
        /// <returns>true: 削除成功、 false : 削除失敗、削除対象なし</returns>
        /// <history>2012/09/01 ODM_1838 施工P開発アップグレード対応</history>
        private bool DeleteFileForRoaming(string targetPath, string targetFile)
        {
            // An empty folder or file name returns false, the same result as "nothing to delete"
            // and "delete failed".
            if (string.IsNullOrEmpty(targetPath) || string.IsNullOrEmpty(targetFile))
                return false;

            string strTargetFile = System.IO.Path.Combine(targetPath, targetFile);
            // A missing file returns false at the end, not true. A caller that treats false as an
            // error will also see it when the old file was already gone.
            if (File.Exists(strTargetFile))
            {
                try
                {
                    File.Delete(strTargetFile);
                    iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameDeleteFileForRoaming, "旧設定ファイルを削除:{0}", strTargetFile);
                }
                catch (Exception ex)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("旧設定ファイルの削除に失敗:{0}", strTargetFile);
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameDeleteFileForRoaming, sb.ToString(), ex);
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// AuthorとTranscriptionistのログインIDが一致するかチェックし、異なる場合は基準側に合わせる
        /// </summary>
        /// <history>
        /// 2022/10/05 ODM_2231 施工P作業量データ移行
        /// </history>
        public void MergeLoginID(ProfileType BaseProfile ,out CfgIdIdentifier cacheCfgIdIdentifier)
        {
            // Starts as null, so a BaseProfile other than Author or Transcriptionist returns null
            // and changes nothing.
            cacheCfgIdIdentifier = null;

            // Authorの情報から取得
            if (BaseProfile == ProfileType.Author)
            {
                CfgIdAuthorIdentifier cacheCfgIdAuthorIdentifier = null;
                // Reads the author identity from the cache manager and compares it with the value
                // this instance's own GetCfgIdAuthorIdentifier reports. A difference means the
                // cached login ID was changed.
                cacheOptionManager_.GetCfgIdAuthorIdentifier(out cacheCfgIdAuthorIdentifier);
                // The sync runs only when the cached author identity is enabled (uiEnable == 1). A
                // disabled identity is still returned below, unchanged.
                if (cacheCfgIdAuthorIdentifier.uiEnable == 1)
                {
                    CfgIdAuthorIdentifier cfgIdIdentifier = null;
                    GetCfgIdAuthorIdentifier(out cfgIdIdentifier);

                    // String inequality here is ordinal and case-sensitive, so "User01" versus
                    // "user01" counts as a change and triggers the copy.
                    if (cfgIdIdentifier.strLoginID != cacheCfgIdAuthorIdentifier.strLoginID)
                    {
                        CfgIdTranscriptionistIdentifier cacheCfgIdTranscriptionistIdentifier = null;
                        cacheOptionManager_.GetCfgIdTranscriptionistIdentifier(out cacheCfgIdTranscriptionistIdentifier);
                        if (cacheCfgIdTranscriptionistIdentifier.uiEnable == 1)
                        { 
                            // The transcriptionist entry in the cache takes the author's login ID
                            // only if that entry is itself enabled. Otherwise the two IDs are left
                            // different.
                            cacheCfgIdTranscriptionistIdentifier.strLoginID = cacheCfgIdAuthorIdentifier.strLoginID;
                            cacheOptionManager_.SetCfgIdTranscriptionistIdentifier(cacheCfgIdTranscriptionistIdentifier);
                        }

                    }
                }
                    
                // The cached author identifier is handed back whether or not anything was
                // synchronised.
                cacheCfgIdIdentifier = cacheCfgIdAuthorIdentifier;
            }

            // Transcriptionistの情報から取得
            if (BaseProfile == ProfileType.Transcriptionist)
            {
                // This is the mirror of the author branch. The transcriptionist's cached login ID
                // becomes the reference, and the author cache entry is overwritten when it is
                // enabled.
                CfgIdTranscriptionistIdentifier cacheCfgIdTranscriptionistIdentifier = null;
                cacheOptionManager_.GetCfgIdTranscriptionistIdentifier(out cacheCfgIdTranscriptionistIdentifier);

                if (cacheCfgIdTranscriptionistIdentifier.uiEnable == 1)
                {
                    CfgIdTranscriptionistIdentifier cfgIdIdentifier = null;
                    GetCfgIdTranscriptionistIdentifier(out cfgIdIdentifier);

                    // The cached value is compared with the one from this instance's
                    // GetCfgIdTranscriptionistIdentifier, again case-sensitively.
                    if (cfgIdIdentifier.strLoginID != cacheCfgIdTranscriptionistIdentifier.strLoginID)
                    {
                        CfgIdAuthorIdentifier cacheCfgIdAuthorIdentifier = null;
                        cacheOptionManager_.GetCfgIdAuthorIdentifier(out cacheCfgIdAuthorIdentifier);
                        if (cacheCfgIdAuthorIdentifier.uiEnable == 1)
                        {
                            cacheCfgIdAuthorIdentifier.strLoginID = cacheCfgIdTranscriptionistIdentifier.strLoginID;
                            cacheOptionManager_.SetCfgIdAuthorIdentifier(cacheCfgIdAuthorIdentifier);
                        }

                    }
                }
                    

                // The cached transcriptionist identifier is returned regardless of whether the
                // author entry was updated.
                cacheCfgIdIdentifier = cacheCfgIdTranscriptionistIdentifier;
                
            }
        }

        /// <summary>
        /// 古いプロファイルのファイルを削除する
        /// </summary>
        /// <history>
        /// 2016/09/30 OSM-875/877 Profileファイル名をLogin ID以外に保存された後、strProfileNameにLogin IDを入れないCacheに修正
        /// </history>
        public void OldApply()
        {
            // 前回Apply Profileを削除
            if ((!string.IsNullOrEmpty(strOldProfileName)) && (string.Compare(strProfileName, strOldProfileName, true) != 0))
            {
                // Deletion runs only when a previous profile name is recorded and differs from the
                // current one, compared case-insensitively. Re-applying the same profile never
                // deletes it.
                try
                {
                    // The old name is cleared only after the delete call returns. If
                    // FileUtilities.Delete throws, the name is kept and the exception is logged
                    // and rethrown to the caller.
                    FileUtilities.Delete(strOldProfileName);
                    strOldProfileName_ = string.Empty;
                }
                catch (Exception e)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, "OldApply", "Exception", e);
                    throw;
                }
            }
        }

        /// <summary>通常のユーザーのプロファイルを削除する。
        /// Norlmalテンプレートのプロファイルを削除対象としない</summary>
        /// <param name="strPath">プロファイルのフルパス</param>
        /// <param name="strRegistryKey">製品の指定</param>
        /// <returns>true:削除成功 false:削除失敗</returns>
        public static bool DeleteFile(string strPath, String strRegistryKey)
        {
            // A file whose name matches an enabled login ID stored inside it is a live user's
            // profile and is kept. Only other profiles, such as leftovers saved under another
            // name, reach the delete.
            if (IsNormalUserProfile(strPath, strRegistryKey))
            {
                // 通常ユーザー用のプロファイルファイルは削除しない
                return false;
            }

            // Returns whatever FileUtilities.Delete reports for the remaining files.
            return FileUtilities.Delete(strPath);
        }

        /// <summary>通常のユーザーのプロファイルであればTrue</summary>
        /// <param name="strPath">プロファイルのフルパス</param>
        /// <param name="strRegistryKey">製品の指定</param>
        /// <returns>true:通常のユーザーのプロファイル false:通常のユーザーのプロファイルではない</returns>
        private static bool IsNormalUserProfile(string strPath, String strRegistryKey)
        {
            // ファイル名に拡張子が含まれているので、拡張子：.xml を除去する。
            string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(strPath);
            // The file name without ".xml" is tested first as an Author profile and then as a
            // Transcriptionist profile, and either match makes it a normal user profile. For
            // example, "C:\p\User01.xml" is tested with the name "User01".
            if (IsNormalUserProfileAuthor(fileNameWithoutExtension, strRegistryKey))
            {
                return true;
            }

            if (IsNormalUserProfileTranscriptionist(fileNameWithoutExtension, strRegistryKey))
            {
                return true;
            }

            return false;
        }

        /// <summary>通常のユーザーのプロファイルであればTrue Authorタイプにて判定を行う。</summary>
        /// <param name="profileName">プロファイル名</param>
        /// <param name="strRegistryKey">製品の指定</param>
        /// <returns>true:通常のユーザーのプロファイル false:通常のユーザーのプロファイルではない</returns>
        private static bool IsNormalUserProfileAuthor(string profileName, String strRegistryKey)
        {
            bool isNormalUserProfile = false;

            // A separate OptionManager is built for the given registry key. Loading the candidate
            // profile therefore does not disturb the state of the calling instance.
            // PrepareOdSystemInfo is called before Initialize, as that is the only order used
            // here.
            OptionManager op = new OptionManager(strRegistryKey);
            op.PrepareOdSystemInfo();
            // The profile name is passed as a User-category Author. Any result other than
            // retSuccess leaves the answer false.
            Return ret = op.Initialize(UserManagementCategory.User, UserType.Author, profileName);
            if (ret == (Return.retSuccess))
            {
                // DMに見立ててログインIDの取得をする
                CfgIdAuthorIdentifier cfgIdAuthorIdentifier = null;
                op.GetCfgIdAuthorIdentifier(out cfgIdAuthorIdentifier);

                // A disabled author identity never counts as a normal user, even if its login ID
                // matches.
                if (cfgIdAuthorIdentifier.uiEnable == 1) // Profileの有効チェック
                {
                    // The match is case-insensitive. A file "User01.xml" whose author login ID is
                    // "user01" returns true, and DeleteFile keeps it.
                    if (string.Compare(cfgIdAuthorIdentifier.strLoginID, profileName, true) == 0)
                    {
                        isNormalUserProfile = true;
                    }
                }
            }
            return isNormalUserProfile;
        }

        /// <summary>通常のユーザーのプロファイルであればTrue Transcriptionistタイプにて判定を行う。</summary>
        /// <param name="profileName">プロファイル名</param>
        /// <param name="strRegistryKey">製品の指定</param>
        /// <returns>true:通常のユーザーのプロファイル false:通常のユーザーのプロファイルではない</returns>
        private static bool IsNormalUserProfileTranscriptionist(string profileName, String strRegistryKey)
        {
            bool isNormalUserProfile = false;

            // This is the same probe as the Author variant, but with UserType.Transcriptionist.
            // The transcriptionist identity is checked on its own throwaway instance.
            OptionManager op = new OptionManager(strRegistryKey);
            op.PrepareOdSystemInfo();
            Return ret = op.Initialize(UserManagementCategory.User, UserType.Transcriptionist, profileName);
            if (ret == (Return.retSuccess))
            {
                // TMに見立ててログインIDの取得をする
                CfgIdTranscriptionistIdentifier cfgIdTranscriptionistIdentifier = null;
                op.GetCfgIdTranscriptionistIdentifier(out cfgIdTranscriptionistIdentifier);

                if (cfgIdTranscriptionistIdentifier.uiEnable == 1) // Profileの有効チェック
                {
                    // The case-insensitive match uses the stored transcriptionist login ID against
                    // the file name without its extension.
                    if (string.Compare(cfgIdTranscriptionistIdentifier.strLoginID, profileName, true) == 0)
                    {
                        isNormalUserProfile = true;
                    }
                }
            }
            return isNormalUserProfile;
        }

        /// <summary>指定フォルダのアクセス権を調べる。</summary>
        /// <param name="strFolderPath">folder path</param>
        /// <returns>アクセス権結果 True:Folder削除可 False:Folder削除不可</returns>
        /// <remarks>指定フォルダのアクセス権を調べて、Folderが
        ///          作成、削除可能かどうかを返します。</remarks>
        public static bool IsSubFolderDeletable(string strFolderPath)
        // この関数はTemplateクラスでも使用するためpublicにしています。
        {
            // The default answer is "not deletable". It changes only at a decisive rule in the
            // loop or in the final fallback check.
            bool bDeletable = false;

            // An empty path returns false. This also protects CheckFolderAccessRight, which
            // indexes the last character of the path.
            if (string.IsNullOrEmpty(strFolderPath))
                return false;

            // Any exception in the ACL walk is logged and yields false. Examples are a missing
            // folder, no right to read the ACL, or an identity that cannot be translated to a SID.
            try
            {
                // 現在のユーザーのセキュリティ コンテキストから
                // Windows ID を作成する
                WindowsIdentity WindowsID =
                    WindowsIdentity.GetCurrent();
                // Windows ID から、 Windows アカウント情報を
                // 取得する。
                WindowsPrincipal WindowsAcount =
                    new WindowsPrincipal(WindowsID);

                DirectoryInfo DirectoryToCheck =
                    new DirectoryInfo(strFolderPath);
                // 指定フォルダからアクセスコントロールリストを取得する
                DirectorySecurity DirectorySecurityToCheck =
                    DirectoryToCheck.GetAccessControl();

                // Explicit and inherited rules are both included, with identities as NTAccount
                // names. They are evaluated in the order the collection returns them, and that
                // order decides which allow or deny wins below.
                AuthorizationRuleCollection rulesToCheck =
                    DirectorySecurityToCheck.GetAccessRules(true, true,
                    typeof(NTAccount));

                // Directoryの削除に必要な権限を定義
                FileSystemRights DELETE_REQUIRED = FileSystemRights.ReadData | FileSystemRights.WriteData | FileSystemRights.AppendData |
                                                    FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes |
                                                    FileSystemRights.ExecuteFile | FileSystemRights.ReadAttributes |
                                                    FileSystemRights.WriteAttributes | FileSystemRights.Delete | FileSystemRights.Synchronize;
                // CreatorOwnerのアカウントを取得
                SecurityIdentifier creatorOwner =
                    new SecurityIdentifier(WellKnownSidType.CreatorOwnerSid, null);

                // 権限の一時保存用
                FileSystemRights SubFolderRightCreatorOwner = 0;
                // SubFolderRightCreatorOwner collects allowed delete bits from matching rules, and
                // SubFolderRight collects denied delete bits. Only the two bits in excludeRights
                // are ever stored in either.
                FileSystemRights SubFolderRight = 0;
                // This stays true only when the loop finishes without a decisive break. In that
                // case the fallback after the loop decides the result.
                bool bCheckEnd = true;      // 権限チェック終了フラグ

                FileSystemRights excludeRights =
                    FileSystemRights.DeleteSubdirectoriesAndFiles | FileSystemRights.Delete;
                // フォルダの権限をもとに、
                // 削除権限が付与されているかどうか
                // 調べる
                foreach (FileSystemAccessRule currentRule in
                    rulesToCheck)
                {
                    bool bAccessOK = false;

                    string idReferenceValue = currentRule.IdentityReference.Value;
                    // A rule applies to the current user when the user is in the role it names,
                    // which covers the user account itself and its groups.
                    if (WindowsAcount.IsInRole(idReferenceValue))
                    {
                        bAccessOK = true;
                    }
                    else
                    {
                        // Otherwise, a rule for the well-known CREATOR OWNER SID still applies if
                        // the current user's name equals the folder owner's account name.
                        NTAccount accountClass = (NTAccount)DirectorySecurityToCheck.GetOwner(typeof(NTAccount));
                        // Translate can throw for an identity with no SID mapping. That aborts the
                        // whole check through the outer catch, and the result is false.
                        SecurityIdentifier securityIdentifier = (SecurityIdentifier)currentRule.IdentityReference.Translate(typeof(SecurityIdentifier));

                        // フォルダの所有者情報を取得し、
                        // 起動ユーザーがフォルダの所有者か どうかを探す
                        if (securityIdentifier.Equals(creatorOwner) &&
                            WindowsID.Name.ToString().Equals(
                            accountClass.Value.ToString()))
                        {
                            bAccessOK = true;
                        }
                    }
                    // 起動ユーザーに付与された権限か、
                    // フォルダの所有権を調べて、フォルダ削除可
                    // かどうか調べる
                    if (bAccessOK)
                    {
                        if (currentRule.AccessControlType ==
                            AccessControlType.Allow)
                        {
                            // Only allow rules that both propagate (PropagationFlags not None) and
                            // inherit to files alone (InheritanceFlags exactly ObjectInherit) are
                            // considered. Other allow rules are ignored entirely.
                            if (!((currentRule.PropagationFlags == PropagationFlags.None) ||
                                  (currentRule.InheritanceFlags != InheritanceFlags.ObjectInherit)))
                            {
                                // While no deny has been seen, one rule granting the whole
                                // DELETE_REQUIRED set, or exactly TakeOwnership alone, ends the
                                // check as deletable.
                                if (SubFolderRight == 0)
                                {
                                    if (((currentRule.FileSystemRights & DELETE_REQUIRED) == DELETE_REQUIRED) ||
                                        (currentRule.FileSystemRights == FileSystemRights.TakeOwnership))
                                    {
                                        bDeletable = true;
                                        bCheckEnd = false;
                                        break;
                                    }

                                    // Otherwise its Delete and DeleteSubdirectoriesAndFiles bits
                                    // are added to the allowed set for the later checks.
                                    SubFolderRightCreatorOwner = SubFolderRightCreatorOwner |
                                        (currentRule.FileSystemRights & excludeRights);
                                }
                                else
                                {
                                    // After an earlier deny, an allowed bit is recorded only if
                                    // that same bit was not already denied. An earlier deny thus
                                    // outranks a later allow of the same right.
                                    if ((SubFolderRight & FileSystemRights.Delete) != FileSystemRights.Delete)
                                    {
                                        SubFolderRightCreatorOwner = SubFolderRightCreatorOwner |
                                            (currentRule.FileSystemRights & FileSystemRights.Delete);
                                    }

                                    if ((SubFolderRight & FileSystemRights.DeleteSubdirectoriesAndFiles) != FileSystemRights.DeleteSubdirectoriesAndFiles)
                                    {
                                        SubFolderRightCreatorOwner = SubFolderRightCreatorOwner |
                                            (currentRule.FileSystemRights & FileSystemRights.DeleteSubdirectoriesAndFiles);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // 拒否された権限から削除権限を
                            // 抜き出す
                            FileSystemRights SubFolderDeleteRightAccessDeny =
                                (currentRule.FileSystemRights & excludeRights);

                            // For a deny rule, only its delete bits matter. If an allowed delete
                            // bit was already recorded from an earlier rule, that allow wins and
                            // the folder is deletable.
                            if (SubFolderDeleteRightAccessDeny > 0)
                            {
                                if ((SubFolderRightCreatorOwner & excludeRights) > 0)
                                {
                                    bDeletable = true;
                                    bCheckEnd = false;
                                    break;
                                }
                                else
                                {
                                    // With no prior allow, the denied bits are remembered and can
                                    // block later allows.
                                    SubFolderRight = SubFolderRight | SubFolderDeleteRightAccessDeny;
                                }

                            }
                        }

                        // 削除権限がすべて拒否されていれば
                        // 削除不可と判定
                        if ((SubFolderRight & excludeRights) == excludeRights)
                        {
                            bDeletable = false;
                            bCheckEnd = false;
                            break;

                        }
                    }
                }

                // フォルダの権限が設定されていない場合に
                // 削除不可と判定される可能性があるので、
                // 再度チェックする
                if (bCheckEnd)
                {
                    bDeletable = true;

                    // フォルダの削除権限が、付与されていない
                    // 場合は削除不能
                    if (SubFolderRightCreatorOwner == 0)
                    {
                        bDeletable = false;
                    }
                }

            }
            catch (Exception e)
            {
                iDssLog_.Error(cstrClassNameOptionManager, "IsSubFolderDeletable", e.ToString());
                bDeletable = false;
            }

            return bDeletable;
        }

        /// <summary>フォルダのアクセス権を確認する</summary>
        /// <param name="strFolderPath">フォルダのアドレス</param>
        /// <return>アクセス権が確保出来ているか真偽値で返ってきます。</return>
        private bool CheckFolderAccessRight(string strFolderPath)
        {
            // The result is true only if the ACL check passes and a probe file can actually be
            // created and deleted.
            bool rightExists = false;

            // Userと所有者のチェック
            bool bUserFolder = OptionManager.IsSubFolderDeletable(strFolderPath);

            // When the ACL walk says the folder is not deletable, the probe is skipped and false
            // is returned. The path is known to be non-empty here because the ACL walk rejects
            // empty paths.
            if (bUserFolder == true)
            {
                try
                {
                    string strFolderAddress = strFolderPath;

                    // 末尾に「\」
                    if (strFolderPath[strFolderPath.Length - 1] != '\\')
                    {
                        strFolderAddress += "\\";
                    }

                    string strFileName = string.Empty;
                    int cnt = 0;
                    // Tries counter-suffixed names starting at 0, taking the first one that does
                    // not exist. For example, if "_0" and "_1" exist, "_2" is used, so no existing
                    // file is touched.
                    do
                    {
                        strFileName = string.Format("SymeTia_{0}.dat", cnt++);

                    }
                    while (System.IO.File.Exists(strFolderAddress + strFileName));


                    strFolderAddress += strFileName;

                    // ファイル作成して権限確認
                    System.IO.StreamWriter sw = System.IO.File.CreateText(strFolderAddress);
                    sw.Close();

                    // ファイル削除して権限確認
                    System.IO.File.Delete(strFolderAddress);

                    rightExists = true;
                }
                catch (System.Exception ex)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, "CheckFolderAccessRight", "Caught an Exception", ex);
                }
            }

            return rightExists;
        }
        /// <summary>
        /// RepositoryServiceで使用する一時プロファイルを作成するパスの生成
        /// </summary>
        /// <returns></returns>
        private string BuildRSTemporaryFilePath()
        {
            // The temp subfolder is created on demand. Only a path is returned, and the downloader
            // creates the file.
            string rootDirPath = Path.Combine(Path.GetTempPath(), "Minoza\\RepositoryService");

            if (!Directory.Exists(rootDirPath))
                Directory.CreateDirectory(rootDirPath);

            // A random name plus the profile extension makes each download use a fresh file, so
            // leftovers from a failed delete do not collide.
            string fileName =  Path.GetRandomFileName() + cstrExtension;
            string storePath = Path.Combine(rootDirPath, fileName);
            return storePath;
        }
        
        /// <summary>
        /// 設定項目の有効無効チェックを行い、
        /// リポジトリファイル単位と従来のユーザ単位のチェック方法を切り替えます
        /// </summary>
        /// <param name="configFilePath">Profile.xmlのフルパスであること</param>
        /// <returns>use リポジトリファイル単位</returns>
        private bool IsEnableUserType(string configFilePath)
        {
            // True means the downloaded profile asks for per-item merging, and false selects
            // per-user-type merging. A load failure also yields false.
            XmlDocument xmlDocument = new XmlDocument();
			OptionXml optionXml = new OptionXml(configFilePath); 
			
            if (optionXml.FileLoad(out xmlDocument) == false)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameIsEnableUserType, "対象Profileの読み込みに失敗");
                return false;
            }
            XmlNode idSettings;
            // DM mode reads the Author identity node and TM mode reads the Transcriptionist node.
            // Any other mode returns false without looking.
            if (emSysMode_ == ModuleType.typeDM)
            {
                idSettings = xmlDocument.SelectSingleNode("/Profile/IdInformation/Property/Author");
            }
            else if (emSysMode_ == ModuleType.typeTM)
            {
                idSettings = xmlDocument.SelectSingleNode("/Profile/IdInformation/Property/Transcriptionist");
            }
            else
            {
                return false;
            }

            // The "enable" attribute must be exactly "1", compared ordinally. A missing attribute
            // or any other value gives false.
            XmlAttribute attrEnable = idSettings.Attributes["enable"];
            if(attrEnable != null)
            {
                if(string.Compare(attrEnable.Value, "1") == 0)
                    return true;
            }

            return false;
        }

        /// <summary>RepositoryService経由で取得した最新設定をメモリに反映する。
        /// 並行して、ユーザのローカルPCにある設定を最新化する
        /// </summary>
        /// <returns>true: 成功, false: 失敗</returns>
        private bool ApplyRepositoryServiceConfigFile()
        {
            // No registry address or port gives a null communicator, and the method returns false
            // without touching repositoryServiceSuccess.
            RSCommunicator rsc = BuildRSCommunicator();
            if (rsc == null)
                return false;

            // サービス起動確認
            RSResult ret = rsc.CheckServiceState();
            // Only the InvalidState result marks the service as unusable. Other non-success
            // results still go on to the local fallback.
            if (ret == RSResult.InvalidState)
            {
                repositoryServiceSuccess = false;
                return false;
            }

            // プロファイル取得用のテンポラリファイルを作成
            string rsProfileFilePath = BuildRSTemporaryFilePath();

            // The profile is fetched for the current Windows user name into a new temp file.
            ret = rsc.ReadUserProfile(System.Environment.UserName, rsProfileFilePath);

            // A reported success is downgraded to NotExistsFile when the file is missing, is zero
            // bytes long, or cannot be inspected. Only a non-empty download is used.
            if (ret == RSResult.Success)
            {
                if (!File.Exists(rsProfileFilePath))
                {
                    ret = RSResult.NotExistsFile;
                }
                else
                {
                    try
                    {
                        // 空のファイルは存在しないものとして扱う
                        FileInfo fi = new FileInfo(rsProfileFilePath);
                        if (fi.Length == 0)
                        {
                            ret = RSResult.NotExistsFile;
                        }
                    }
                    catch
                    {
                        ret = RSResult.NotExistsFile;
                    }
                }

            }

            // Stays false unless SelectRepositoryConfigFile reports success on the downloaded
            // file. False sends control to the local and default fallbacks below.
            bool willOpenLocalProfile = false;
            if (ret == RSResult.Success)
            {
                // 取得成功
                willOpenLocalProfile = SelectRepositoryConfigFile(rsProfileFilePath);
            }

            // 取得した一時ファイルを削除
            if (File.Exists(rsProfileFilePath))
            {
                try
                {
                    File.Delete(rsProfileFilePath);
                }
                catch (Exception e)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyRepositoryServiceConfigFile,
                        "Temp削除失敗", e);
                }
            }
            
            if (willOpenLocalProfile == false)
            {
                // The local profile is tried first, then the default profile built for the local
                // profile's path. Failure of both is the only fallback error.
                if(!SelectUserLocalConfigFile())
                {
                    // 使用するファイルがない場合はエラー
                    if (!SelectDefaultConfigFile(GetUserLocalConfigFilePath()))
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyRepositoryServiceConfigFile,
                            cstrErrorFailedSelectDefaultConfigFile);
                        return false;
                    }
                }
            }

            // 親となるプロファイルを記憶する
            // リポジトリファイルはユーザタイプに関わらず.xmlと同じパスにあると仕様が決まっている

            string strDefProfileFileFullName = GetUserLocalConfigFilePath();

            // The baseline ".repo" file sits beside the local profile's path. When it is missing,
            // it is created as a copy of the local profile, so a first run starts with baseline
            // equal to local.
            repoLocalFileName_ = strDefProfileFileFullName + cstrExtRepo;
            if (File.Exists(repoLocalFileName_) == false)
            {
                try
                {
                    File.Copy(GetUserLocalConfigFilePath(), repoLocalFileName_, true);
                }
                catch (Exception e)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyRepositoryServiceConfigFile,
    cstrFatalFileCopy + " " + e.Message);
                    return false;
                }

            }

            OptionXml odXml;
            XmlDocument odProfileData;
            // The baseline is loaded into odRepoLocalData only when that field is still null.
            // Later calls keep the first snapshot even if the file changes.
            if (File.Exists(repoLocalFileName_))
            {
                odXml = 
                    new OptionXml(repoLocalFileName_);
                odProfileData = new XmlDocument();
                if(! odXml.FileLoad(out odProfileData))
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameApplyRepositoryServiceConfigFile,
                        ".repoの読み込み失敗");
                    return false;
                }

                if (odRepoLocalData == null)
                {
                    odRepoLocalData = new OdProfileData(odProfileData);
                }
            }

            return true;
        }

        /// <summary>
        /// ローカルのプロファイル情報をユーザ単位で、
        /// サーバ(repositoryConfigFile)にあるプロファイル情報へ反映する。
        /// 環境エラー : retError 
        /// </summary>
        /// <param name="repositoryConfigFile">リポジトリから取得したプロファイルのパス</param>
        private Return MergePerUserType(string repositoryConfigFile)
        {
            // Both the downloaded file and the local profile at strProfileName_ must load, or
            // nothing is merged.
            XmlDocument repositoryConfigDoc = new XmlDocument();
            XmlDocument localDoc = new XmlDocument();

            OptionXml repositortyOptionXml = new OptionXml(repositoryConfigFile);
            OptionXml localOptionXml = new OptionXml(strProfileName_);

            bool ret_repositoryLoad = repositortyOptionXml.FileLoad(out repositoryConfigDoc);
            bool ret_localLoad = localOptionXml.FileLoad(out localDoc);

            if (ret_repositoryLoad == false || ret_localLoad == false)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameMergePerUserType, cstrErrorFailedFileLoad);
                return Return.retError;
            }

            string sourceXpath, destXpath;
            // Any mode other than DM uses the Transcriptionist paths. Unlike IsEnableUserType,
            // there is no separate error case here.
            if (emSysMode_ == ModuleType.typeDM)
            {
                sourceXpath = @"/Profile/IdInformation/Property/Author";
                destXpath = @"/Profile/AuthorInformation";
            }
            else
            {
                sourceXpath = @"/Profile/IdInformation/Property/Transcriptionist";
                destXpath = @"/Profile/TranscriptionInformation";
            }

            // 共通の内容をコピー(Author / Transcriptionist)
            // 個人情報
            if (CopyConfigData(sourceXpath, ref repositoryConfigDoc, ref localDoc) == false)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameMergePerUserType, cstrErrorFailedFileLoad) ;
                return Return.retError;
            }

            // Author / Transcriptionistの差分をコピーする
            if (CopyConfigData(destXpath, ref repositoryConfigDoc, ref localDoc) == false)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameMergePerUserType, cstrErrorFailedFileLoad);
                return Return.retError;
            }

            // The merged document overwrites the temp download, which the caller then uploads.
            if (repositortyOptionXml.FileSave(repositoryConfigDoc) == false)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameMergePerUserType, cstrErrorFailedFileLoad);
                return Return.retError;
            }

            try
            {
                // The result becomes the new ".repo" baseline. A failed copy is logged as fatal
                // but does not turn the result into an error.
                File.Copy(repositoryConfigFile, strProfileName_ + cstrExtRepo, true);
            }
            catch (Exception)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameMergePerUserType, cstrFatalFileCopy);
            }

            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameMergePerUserType, cstrInfoMethodEnd);

            // _odSystemInfo is cleared after a successful merge.
            _odSystemInfo = null;
            return Return.retSuccess;
        }

        /// <summary>
        /// サーバ(repositoryConfigFile)、ローカル、前回取得時(.repo)のプロファイル情報を
        /// 設定項目毎にマージする。
        /// 環境エラー : retError 
        /// </summary>
        /// <param name="repositoryConfigFile">リポジトリから取得したプロファイルのパス</param>
        private Return MergePerItem(string repositoryConfigFile)
        {
            // This is a three-way merge of the downloaded repository profile, the local profile
            // and the ".repo" baseline, and all three must load.
            XmlDocument repositoryConfigDoc = new XmlDocument();
            XmlDocument localDoc = new XmlDocument();
            XmlDocument repoLocalDoc = new XmlDocument();

            OptionXml repositortyOptionXml = new OptionXml(repositoryConfigFile);
            OptionXml localOptionXml = new OptionXml(strProfileName_);
            OptionXml repoLocalOptionXml = new OptionXml(strProfileName_ + cstrExtRepo);

            bool ret_repositoryLoad = repositortyOptionXml.FileLoad(out repositoryConfigDoc);
            bool ret_localLoad = localOptionXml.FileLoad(out localDoc);
            bool ret_repoLocalLoad = repoLocalOptionXml.FileLoad(out repoLocalDoc);

            if (ret_repositoryLoad == false || ret_localLoad == false || ret_repoLocalLoad == false)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileLoad);
                return Return.retError;
            }

            #region マージ

            bool isConflict = false;
            try
            {
                // MergeTerminateProfile edits the documents in place and reports through
                // isConflict whether anything needs saving. A thrown exception is reported as
                // retError like a false return.
                if (MergeTerminateProfile(ref localDoc, ref repositoryConfigDoc, ref repoLocalDoc, out isConflict) == false)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedMergeTerminateProfile);
                    return Return.retError;
                }
            }
            catch (Exception e)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, "XMLの終了時マージに失敗した", e);
                return Return.retError;
            }
            #endregion

            // 更新のない場合保存をしない
            if (isConflict == true)
            {
                #region ファイルの保存
                // The same merged document is written to both the temp repository file and the
                // local profile, so both end identical. On a failed save, _odSystemInfo is cleared
                // before returning.
                if (repositortyOptionXml.FileSave(repositoryConfigDoc) == false)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileSave);

                    _odSystemInfo = null;
                    return Return.retError;
                }

                if (localOptionXml.FileSave(repositoryConfigDoc) == false)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrErrorFailedFileSave);
                    _odSystemInfo = null;
                    return Return.retError;
                }


                #endregion

                try
                {
                    // The baseline is refreshed only when something was saved. A copy failure is
                    // logged as fatal but still returns success.
                    File.Copy(repositoryConfigFile, strProfileName_ + cstrExtRepo, true);
                }
                catch (Exception)
                {
                    iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameTerminate, cstrFatalFileCopy);
                }
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// RepositoryService経由で取得した最新設定を考慮して、ユーザのローカルPC及びリポジトリに格納されている
        /// 設定をマージした情報に更新する
        /// </summary>
        /// <returns></returns>
        private Return MergeToRepositoryService()
        {
            // This is the termination counterpart of ApplyRepositoryServiceConfigFile. It has no
            // service-state check; the download result alone decides the path taken.
            RSCommunicator rsc = BuildRSCommunicator();
            if (rsc == null)
                return Return.retError;

            string rsProfileFilePath = BuildRSTemporaryFilePath();

            object localProfileData = null;
            
            // The same download and empty-file rule applies as at startup. A missing, empty or
            // uninspectable download becomes NotExistsFile.
            RSResult ret = rsc.ReadUserProfile(System.Environment.UserName, rsProfileFilePath);

            if (ret == RSResult.Success)
            {
                if (!File.Exists(rsProfileFilePath))
                {
                    ret = RSResult.NotExistsFile;
                }
                else
                {
                    try
                    {
                        // 空のファイルは存在しないものとして扱う
                        FileInfo fi = new FileInfo(rsProfileFilePath);
                        if (fi.Length == 0)
                        {
                            ret = RSResult.NotExistsFile;
                        }
                    }
                    catch
                    {
                        ret = RSResult.NotExistsFile;
                    }
                }

            }

            try
            {
                if ( ret == RSResult.Success)
                {
                    // 取得できているケース

                    Return procRet = Return.retError;

                    // The downloaded file's own "enable" flag chooses between per-item and
                    // per-user-type merging.
                    if(IsEnableUserType(rsProfileFilePath))
                    {
                        // 設定項目毎にラストライトを判定
                        procRet = MergePerItem(rsProfileFilePath);
                    }
                    else
                    {
                        // ユーザ単位でラストライトを判定
                        procRet = MergePerUserType(rsProfileFilePath);
                    }

                    if (procRet == Return.retSuccess)
                    {
                        // The merged temp file is uploaded only after a successful merge. An
                        // upload failure turns the result into retError.
                        ret = rsc.WriteUserProfile(System.Environment.UserName, rsProfileFilePath, localProfileData);
                        if (ret != RSResult.Success)
                            procRet = Return.retError;
                    }

                    return procRet;
                }
                else if (ret == RSResult.NotExistsFile)
                {
                    // 取得できていないケース

                    try
                    {
                        // ここでは、マージは必要なく、単にファイルのコピーをすればよい
                        File.Copy(strProfileName_, rsProfileFilePath, true);
                        File.Copy(strProfileName_, strProfileName_ + cstrExtRepo, true);

                        ret = rsc.WriteUserProfile(System.Environment.UserName, rsProfileFilePath, localProfileData);

                        return (ret == RSResult.Success) ? Return.retSuccess : Return.retError;
                    }
                    catch (Exception)
                    {
                        iDssLog_.Fatal(cstrClassNameOptionManager, 
                            cstrMethodNameMergeToRepositoryService, cstrFatalFileCopy);
                        return Return.retError;
                    }
                }
                else
                {
                    // Any other download result, such as a service error, ends without uploading.
                    return Return.retError;
                }
            }
            finally
            {
                // 一時ファイルの削除
                if (File.Exists(rsProfileFilePath))
                {
                    try
                    {
                        File.Delete(rsProfileFilePath);
                    }
                    catch (Exception ex)
                    {
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameMergeToRepositoryService, "Temp削除失敗", ex);
                    }
                }
            }


        }

        private RSCommunicator BuildRSCommunicator()
        {
            // The address and port come from HKLM, with "" and -1 as the "absent" defaults. Either
            // default means no communicator is built, and callers treat null as "service not
            // configured".
            string strAddress = RegistryAccessor<string>.GetRegistryValue(
                RegType.HKEY_LOCAL_MACHINE,
                //設定情報の取得先
                @"SOFTWARE\Minoza\ODMSR6\Install\RepositoryService", "Address", "");
            int iPort = RegistryAccessor<int>.GetRegistryValue(
                RegType.HKEY_LOCAL_MACHINE,
                @"SOFTWARE\Minoza\ODMSR6\Install\RepositoryService", "Port", -1);
            if (string.IsNullOrEmpty(strAddress) || (iPort == -1))
                return null;

            return new RSCommunicator(strAddress, iPort);

        }
        #region R5Compatible

        /// <summary>最新のアップデータのインストールフォルダを取得します。</summary>
        /// <returns>最新のアップデータのインストールフォルダ（フルパス）</returns> 
        public string GetUpdaterRepositoryViaRS()
        {
            // An empty string means no communicator could be built or the call did not succeed.
            // Callers cannot tell the two apart.
            RSCommunicator rsc = BuildRSCommunicator();
            if (rsc == null)
                return string.Empty;

            string updaterLocation = "";
            RSResult ret = rsc.GetUpdaterFullPath(out updaterLocation);

            if (ret == RSResult.Success)
            {
                return updaterLocation;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>新プロファイルへのインポートを行うローカル旧プロファイル継承処理 method</summary>
        /// <returns>true : 継承成功 false : 継承失敗</returns>
        /// <remarks>ローカルの旧プロファイルアイテムを新プロファイルアイテムへの継承を行う。</remarks>
        protected bool InheritR5Settings()
        {
            // The management type read here decides both whether settings are carried over and
            // which location is used.
            SystemManagementType systemManagementType = SystemManagementType.None;
            GetSystemManagementType(out systemManagementType);

            if(NeedsToInherit(systemManagementType))
            {
                bool bInheritSuccess = false;
                // Per-user types copy the profile named after the Windows user name. The all-users
                // standalone type copies the profile named after the machine, and any other type
                // copies nothing.
                if(systemManagementType == SystemManagementType.StandaloneSystemIndividual
                    || systemManagementType == SystemManagementType.WorkgroupSystem
                    || systemManagementType == SystemManagementType.RepositoryService
                    || systemManagementType == SystemManagementType.OATManagement)
                {
                    bInheritSuccess = InheritIndividualR5Settings();
                }
                else if (systemManagementType == SystemManagementType.StandaloneSystemAllUser)
                {
                    bInheritSuccess = InheritAllUsersR5Settings();
                }
                else
                {
                    bInheritSuccess = false;
                }

                // The done-flag is set only after a successful pass. A failed carry-over is
                // retried on the next call because NeedsToInherit still returns true.
                if(bInheritSuccess)
                {
                    SetR5OptionApplyFlag();
                }

            }

            // Always returns true, whether or not anything was carried over or the carry-over
            // failed.
            return true;
        }

        /// <summary>旧バージョンからの設定の継承を行う必要があるかどうか判断する メソッド</summary>
        /// <param name="managementType">SystemManagementType : 管理方式</param>
        /// <returns>true : Continue false : No Action</returns>
        /// <remarks>以下の条件ならTrueを返す。
        /// ・旧Applyフラグが無い
        /// ・かつ、現プロファイルが無い場合</remarks>
        private bool NeedsToInherit(SystemManagementType managementType)
        {
            // Carry-over stops when the done-flag exists or a new-format profile is already
            // present. Either one alone is enough.
            if (ExistsR5OptionApplyFlag() || ExistsR6Profile(managementType))
            {
                // これ以上、継承の必要はない。
                return false;
            }

            return true;
        }

        /// <summary>旧R5Apply済みフラグがあるかどうかを判断する メソッド</summary>
        /// <returns>true : R5Applyフラグ有 false : R5Applyフラグ無</returns>
        private bool ExistsR5OptionApplyFlag()
        {
            // The flag is an HKCU DWORD defaulting to 0 when absent. Any non-zero value counts as
            // set.
            int value = RegistryAccessor<int>.GetRegistryValue(RegType.HKEY_CURRENT_USER, cstrRegKeyR5OptionApply, cstrRegValR5OptionApply, 0);
            if (value != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>R5Apply済みフラグをユーザのローカル(HKCU)にセットする。 メソッド</summary>
        private void SetR5OptionApplyFlag()
        {
            int value = 1;
            // The flag is written as 1 so that ExistsR5OptionApplyFlag returns true from then on.
            RegistryAccessor<int>.SetRegistryValue(RegType.HKEY_CURRENT_USER, cstrRegKeyR5OptionApply, cstrRegValR5OptionApply, value);
        }

        /// <summary>R6プロファイルが既に存在するかどうかを調べる メソッド</summary>
        /// <returns>true : プロファイル有 false : プロファイル無</returns>
        protected bool ExistsR6Profile(SystemManagementType managementType)
        {
            if (managementType == SystemManagementType.StandaloneSystemIndividual
                    || managementType == SystemManagementType.WorkgroupSystem
                    || managementType == SystemManagementType.RepositoryService
                    || managementType == SystemManagementType.OATManagement)
            {
                // Per-user types look for "<user name>" plus the profile extension in the per-user
                // profile folder.
                string strDmtmBasePath = GetMinozaProfileBasePath(cstrProfileLocationFolderName);
                string strUserProfile = System.Environment.UserName + cstrExtension;
                string strDmtmConfigFile = System.IO.Path.Combine(strDmtmBasePath, strUserProfile);
                return System.IO.File.Exists(strDmtmConfigFile);
            }
            else if (managementType == SystemManagementType.StandaloneSystemAllUser)
            {
                // The all-users type looks for "<machine name>" plus the extension under the
                // common application data folder. Any other type returns false, so NeedsToInherit
                // returns true but InheritR5Settings copies nothing.
                string strCommonAppDatoPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string strDmtmBasePath = Path.Combine(strCommonAppDatoPath, @"Minoza\ODMSR6\DMTM\");
                string strLicensedMachineProfile = Environment.MachineName + cstrExtension;
                string strMachineDmtmConfigFile = Path.Combine(strDmtmBasePath, strLicensedMachineProfile);
                return File.Exists(strMachineDmtmConfigFile);
            }

            return false;
        }

        /// <summary>R5のローカル設定(HKCU)を継承する メソッド</summary>
        /// <returns>true : 設定の継承成功 false : 設定の継承失敗</returns>
        private bool InheritIndividualR5Settings()
        {
            string methodName = "InheritIndividualR5Settings";

            // ODM ローカル設定の継承 : ファイルコピー
            string strDmtmBasePath = GetMinozaProfileBasePath(cstrProfileLocationFolderName);
            string strR5ConfigBasePath = GetMinozaProfileBasePath(cstrR5ProfileLocationFolderName);

            string strConfigFileName = Environment.UserName + cstrExtension;

            try
            {
                // R5プロファイルがあればコピーし、なければ他の設定も継承しない
                if (CopyFileIfNotExist(strR5ConfigBasePath, strDmtmBasePath, strConfigFileName)) 
                {
                    // This OptionXml with an empty path is used only to read its backup-file
                    // extension.
                    OptionXml optionXml = new OptionXml("");
                    CopyFileIfNotExist(strR5ConfigBasePath, strDmtmBasePath, strConfigFileName + cstrExtRepo);
                    CopyFileIfNotExist(strR5ConfigBasePath, strDmtmBasePath, strConfigFileName + optionXml.strBackupExtension);

                    // The result of InheritR5OtherSettings is not checked. That method logs and
                    // swallows its own exceptions, so it never fails this pass.
                    InheritR5OtherSettings();
                }
            }
            catch (Exception ex)
            {
                iDssLog_.Error(cstrClassNameOptionManager, methodName, string.Empty, ex);
                return false;        
            }

            return true;
        }

        /// <summary>R5のマシン単位設定を継承する メソッド</summary>
        /// <returns>true : 設定の継承成功 false : 設定の継承失敗</returns>
        private bool InheritAllUsersR5Settings()
        {
            string methodName = "InheritAllUsersR5Settings";

            // ODM ローカル設定の継承 : ファイルコピー
            string commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string strDmtmBasePath = Path.Combine(commonAppDataPath, @"Minoza\ODMSR6\DMTM\");
            string strR5ConfigBasePath = Path.Combine(commonAppDataPath, @"Minoza\DSSPlayerProR5\");

            string strLicensedMachineProfile = Environment.MachineName + cstrExtension;

            try
            {
                // The machine profile and its companions go to the common folder. The other
                // settings called next still go to the per-user folder.
                if(CopyFileIfNotExist(strR5ConfigBasePath, strDmtmBasePath, strLicensedMachineProfile))
                {
                    OptionXml optionXml = new OptionXml("");
                    CopyFileIfNotExist(strR5ConfigBasePath, strDmtmBasePath, strLicensedMachineProfile + cstrExtRepo);
                    CopyFileIfNotExist(strR5ConfigBasePath, strDmtmBasePath, strLicensedMachineProfile + optionXml.strBackupExtension);

                    InheritR5OtherSettings();
                }

            }
            catch (Exception ex)
            {
                iDssLog_.Error(cstrClassNameOptionManager, methodName, string.Empty, ex);
                return false;
            }

            return true;
            
        }

        /// <summary>R5のシステム単位設定を継承する メソッド</summary>
        /// <returns>true : 設定の継承成功 false : 設定の継承失敗</returns>
        private bool InheritR5OtherSettings()
        {
            string methodName = "InheritR5OtherSettings";

            // ODM ローカル設定の継承 : ファイルコピー
            string strDmtmBasePath = GetMinozaProfileBasePath(cstrProfileLocationFolderName);
            string strR5ConfigBasePath = GetMinozaProfileBasePath(cstrR5ProfileLocationFolderName);

            try
            {
                OptionXml optionXml = new OptionXml("");
                // A fixed list of preference and transfer files is copied, each only where it is
                // missing in the new folder. An exception stops the rest of the list and the
                // registry step.
                CopyFileIfNotExist(strR5ConfigBasePath, strDmtmBasePath, cstrPreferenceFile);
                CopyFileIfNotExist(strR5ConfigBasePath, strDmtmBasePath, cstrPreferenceFile + optionXml.strBackupExtension);
                CopyFileIfNotExist(strR5ConfigBasePath, strDmtmBasePath, "Notification.dat");
                CopyFileIfNotExist(strR5ConfigBasePath, strDmtmBasePath, "mailrecv.xml");
                CopyFileIfNotExist(strR5ConfigBasePath, strDmtmBasePath, "ftpidx.xml");

                // Registry values follow the file copies and are reached only if every file copy
                // above did not throw.
                InheritR5HKCURegistry();

            }
            catch (Exception ex)
            {
                iDssLog_.Error(cstrClassNameOptionManager, methodName, string.Empty, ex);
                return false;
            }

            return true;

        }

        /// <summary>R5のレジストリ（HKCU）を継承する メソッド</summary>
        /// <returns>true : 設定の継承成功 false : 設定の継承失敗</returns>
        private bool InheritR5HKCURegistry()
        {
            // Audio設定継承
            string r5RegKeyAudio = @"SOFTWARE\Minoza\DSSPlayerPro\Audio";
            string r6RegKeyAudio = @"SOFTWARE\Minoza\ODMSR6\Audio";

            string r5RegValAudioMicrophoneType = @"MicrophoneType";
            string r5RegValAudioPCMicrophone = @"PCMicrophone";
            string r5RegValAudioSelectedSpeaker = @"SelectedSpeaker";

            // -1 for DWORD values and null for strings act as "value absent". The audio selections
            // and FTP retry settings carry over only into empty slots, and the method always
            // returns true.
            CopyHKCURegistryDWORDIfNotExist(r5RegKeyAudio, r6RegKeyAudio, r5RegValAudioMicrophoneType, -1);
            CopyHKCURegistryStringIfNotExist(r5RegKeyAudio, r6RegKeyAudio, r5RegValAudioPCMicrophone, null);
            CopyHKCURegistryStringIfNotExist(r5RegKeyAudio, r6RegKeyAudio, r5RegValAudioSelectedSpeaker, null);

            // FTPリトライ項目引継ぎ
            string r5RegKeyFtpSetting = @"SOFTWARE\Minoza\DSSPlayerPro\TransferSetting\FTPSetting";
            string r6RegKeyFtpSetting = @"SOFTWARE\Minoza\ODMSR6\TransferSetting\FTPSetting";

            string r5RegValRetryTimes = @"RetryTimes";
            string r5RegValRetryInterval = @"RetryInterval";

            CopyHKCURegistryDWORDIfNotExist(r5RegKeyFtpSetting, r6RegKeyFtpSetting, r5RegValRetryTimes, -1);
            CopyHKCURegistryDWORDIfNotExist(r5RegKeyFtpSetting, r6RegKeyFtpSetting, r5RegValRetryInterval, -1);

            return true;
        }

        /// <summary>HKEY_CURRENT_USER内の文字列タイプをR6にコピーする メソッド</summary>
        /// <param name="r5Key">r5Key : R5のキー</param>
        /// <param name="r6Key">r6Key : R6のキー</param>
        /// <param name="valueName">valueName : 値名</param>
        /// <param name="invalidData">invalidData : 無効値</param>
        private void CopyHKCURegistryStringIfNotExist(string r5Key, string r6Key, string valueName, string invalidData)
        {
            // The old value is copied only when the new key reads as the sentinel, meaning the
            // value is absent there, and the old key has a real value. An existing new value is
            // never overwritten. For example, with null as the sentinel, a missing new value and
            // an old value of "Speakers" result in "Speakers" being written.
            if (RegistryAccessor<string>.GetRegistryValue(RegType.HKEY_CURRENT_USER, r6Key, valueName, invalidData) == invalidData)
            {
                string data = RegistryAccessor<string>.GetRegistryValue(RegType.HKEY_CURRENT_USER, r5Key, valueName, invalidData);
                if (data != invalidData)
                {
                    RegistryAccessor<string>.SetRegistryValue(RegType.HKEY_CURRENT_USER, r6Key, valueName, data);
                }
            }
        }

        /// <summary>HKEY_CURRENT_USER内のDWORDタイプをR6にコピーする メソッド</summary>
        /// <param name="r5Key">r5Key : R5のキー</param>
        /// <param name="r6Key">r6Key : R6のキー</param>
        /// <param name="valueName">valueName : 値名</param>
        /// <param name="invalidData">invalidData : 無効値</param>
        private void CopyHKCURegistryDWORDIfNotExist(string r5Key, string r6Key, string valueName, int invalidData)
        {
            // This is the same rule for DWORD values. A value that actually equals the sentinel,
            // such as a stored -1, is treated as absent, so it can be replaced in the new key and
            // is never copied from the old one.
            if (RegistryAccessor<Int32>.GetRegistryValue(RegType.HKEY_CURRENT_USER, r6Key, valueName, invalidData) == invalidData)
            {
                Int32 data = RegistryAccessor<Int32>.GetRegistryValue(RegType.HKEY_CURRENT_USER, r5Key, valueName, invalidData);
                if (data != invalidData)
                {
                    RegistryAccessor<Int32>.SetRegistryValue(RegType.HKEY_CURRENT_USER, r6Key, valueName, data);
                }
            }
        }

        #endregion
    }
}
