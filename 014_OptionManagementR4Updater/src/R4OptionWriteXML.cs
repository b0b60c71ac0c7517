/*
 * Copies settings read from R4 option data into the R5 option cache held by CacheOptionManager,
 * plus one flag into OptionManager, with one internal static Write method per option area. Each
 * Write method checks its inputs, reads the cached section, passes it to a private Set helper,
 * stores the section back and turns the outcome into a ResultR4OptionWriteXML value. The helpers
 * overwrite a field only when the incoming value is present: a non-negative number or a non-empty
 * string. Unless installMode is OVER_WRITING, they leave any setting alone whose group or user
 * lock string is non-empty. WriteMailFtpEmail and WriteMailFtpFTP fill two static name tables,
 * which the folder, routing, FTP target and address writers read, so those two profile writers
 * must run first in the same process for mail and FTP data to be carried over.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OptionManagement;

namespace OptionManagementR4Updater
{
    /// <summary>
    /// OptionのXMLファイル情報を書き込む
    /// </summary>
    internal class R4OptionWriteXML
    {
        /// <summary>
        /// Upper bound on the template list size in SetWorkflowTranscriptionData. Templates already
        /// in the cache count toward it, so a cache that already holds 100 templates accepts none
        /// from R4.
        /// </summary>
        private const int maxTemplateFileCount = 100;
        /// <summary>
        /// Cap on the cached author ID list in SetWorkflowAuthorData. The size test comes before
        /// the duplicate search, so once the list holds 10 entries every later incoming ID is
        /// skipped, even one that matches an existing entry.
        /// </summary>
        private const int maxAuthorIDCount = 10;
        /// <summary>
        /// Cap on the cached worktype ID list in SetWrokflowWorktypeData, applied the same way as
        /// the author cap: a full list of 10 makes every further incoming ID, new or already
        /// present, be skipped.
        /// </summary>
        private const int maxWorktypeIDCount = 10;

        // Folder-Design
        /// <summary>
        /// フォルダ情報を変更する
        /// </summary>
        /// <param name="folderData">R4のOptionInfoから変更情報</param>
        /// <param name="cacheOption">R5のOptionXML管理クラスのクラス</param>
        /// <param name="moduleType">モジュール種類</param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        internal static ResultR4OptionWriteXML WriteFolderDesignFolderList(FolderDesignFolderList folderData, CacheOptionManager cacheOption, ModuleType moduleType, R4OptionConverter.InstallMode installMode)
        {
            // Checks run in a fixed order: missing or empty input gives NoWriteData before the
            // manager is looked at, then a null manager gives NoXMLData, then an unsupported
            // module gives NoSupport. An empty folder list therefore reports NoWriteData even if
            // the manager is null.
            if (folderData == null || folderData.folderList == null || folderData.folderList.Count == 0)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }
            // Only DM and TM are handled. The module also chooses the parent of any custom folder
            // created further down.
            if (moduleType != ModuleType.typeDM && moduleType != ModuleType.typeTM)
            {
                return ResultR4OptionWriteXML.NoSupport;
            }

            CfgFdFolderDesign folderDesign;
            // Only folderDesign is used from this call, and only behind a null test, to decide
            // whether new custom folders may be added. ret is overwritten by the per-folder lookup
            // before it is read.
            Return ret = cacheOption.GetCfgFdFolderDesign(out folderDesign);

            // Gathers failures across all folders. One failing folder does not stop the others
            // from being written, but it turns the overall result into Fail.
            bool isSucess = true;

            for (int i = 0; i < folderData.folderList.Count; i++)
            {
                FolderList setFolderData = (FolderList)folderData.folderList[i];
                // An entry with folder type 0 is passed over and is not counted as a failure.
                if (setFolderData.folderType == 0)
                {
                    continue;
                }

                CfgFdFolder cacheFolderData;
                bool isNewFolder = false;

                // Looks up the cached folder by the incoming folder type. A failed lookup and a
                // null folder are handled alike as a missing folder.
                ret = cacheOption.GetCfgFdFolder(setFolderData.folderType, out cacheFolderData);
                if (ret != Return.retSuccess || cacheFolderData == null)
                {
                    // カスタムフォルダのみ対応とする
                    if (setFolderData.folderType > 999)
                    {
                        // Creating a folder is governed by the folder design's add lock, not by
                        // any per-folder lock. Outside OVER_WRITING, a non-empty add group or add
                        // user skips the folder silently and does not mark failure. With a null
                        // folderDesign, creation is allowed.
                        if (installMode != R4OptionConverter.InstallMode.OVER_WRITING && folderDesign != null && IsLockedOption(folderDesign.strAddGroup, folderDesign.strAddUser))
                        {
                            // R4側でロックされた場合は、上書きされない
                            continue;
                        }
                        // Only types above 999 are created when missing. For example, type 1000
                        // absent from the cache is created here, while a missing type 5 falls
                        // through to the else branch and marks the run as failed.
                        ret = cacheOption.CreateCfgFdFolder(out cacheFolderData);
                        if (ret != Return.retSuccess || cacheFolderData == null)
                        {
                            isSucess = false;
                            continue;
                        }
                        isNewFolder = true;
                        // The new entry takes the incoming type, so the later Add call and any
                        // later lookup by type identify it.
                        cacheFolderData.uiType = setFolderData.folderType;
                        if (moduleType == ModuleType.typeDM)
                        {
                            cacheFolderData.uiParent = 1;   // DM
                        }
                        else if (moduleType == ModuleType.typeTM)
                        {
                            cacheFolderData.uiParent = 101; // TM
                        }
                    }
                    else
                    {
                        // A missing folder with a type of 999 or less is never created. It counts
                        // as a failure and the loop moves on to the next entry.
                        isSucess = false;
                        continue;
                    }
                }
                // Runs for both existing and newly created folders. For a new folder, the
                // per-field lock strings are read from the freshly created entry.
                if (!SetFolderData(setFolderData, ref cacheFolderData, installMode, cacheOption))
                {
                    isSucess = false;
                }

                // A created folder has to be added because it is not in the cache yet. An existing
                // one is updated in place with Set.
                if (isNewFolder)
                {
                    ret = cacheOption.AddCfgFdFolder(cacheFolderData);
                }
                else
                {
                    ret = cacheOption.SetCfgFdFolder(cacheFolderData);
                }

                // A failed Add or Set marks the run as failed, but the loop still processes the
                // remaining folders.
                if (ret != Return.retSuccess)
                {
                    isSucess = false;
                }
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            // Success means every folder was either skipped by type 0 or by the add lock, or was
            // written without any failing step.
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// A setting counts as locked when its group string or its user string is non-empty. Only
        /// when both are null or empty is it unlocked. The contents of the strings are never
        /// examined, so any non-empty value locks the setting. Every caller skips this test when
        /// installMode is OVER_WRITING, which makes every setting writable.
        /// </summary>
        private static bool IsLockedOption(string groupString, string userString)
        {
            if (string.IsNullOrEmpty(groupString) && string.IsNullOrEmpty(userString))
            {
                // 管理機能で権限を与えられていない（どちらにもユーザー名、グループ名が含まれていない）
                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定値を書き込む
        /// </summary>
        /// <param name="folderListData"></param>
        /// <param name="cacheFolderData"></param>
        /// <param name="installMode"></param>
        /// <param name="cacheOption"></param>
        /// <returns></returns>
        private static bool SetFolderData(FolderList folderListData, ref CfgFdFolder cacheFolderData, R4OptionConverter.InstallMode installMode, CacheOptionManager cacheOption)
        {
            // 自動ダウンロード
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheFolderData.strAutoDownloadGroup, cacheFolderData.strAutoDownloadUser))
            {
                // Negative numbers in the R4 data mean "no value", so only 0 and above overwrite
                // the cached flag. The cast to uint comes after that test and so never sees a
                // negative number.
                if (folderListData.autoDownload >= 0)
                {
                    cacheFolderData.uiAutoDownload = (uint)folderListData.autoDownload;
                }
            }

            // 情報漏洩対策（暗号化処理）
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheFolderData.strEncryptionGroup, cacheFolderData.strEncryptionUser))
            {
                // The encryption flag has its own lock pair, so locking auto download does not
                // stop encryption from being written, and the other way round.
                if (folderListData.attributesEncryption >= 0)
                {
                    cacheFolderData.uiEncryption = (uint)folderListData.attributesEncryption;
                }
            }

            // 有効/無効
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheFolderData.strEnabledGroup, cacheFolderData.strEnabledUser))
            {
                // The enabled flag follows the same rule: its own lock, and a non-negative R4
                // value is needed.
                if (folderListData.attributesEnabled >= 0)
                {
                    cacheFolderData.uiEnabled = (uint)folderListData.attributesEnabled;
                }
            }

            // 名称
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheFolderData.strNameGroup, cacheFolderData.strNameUser))
            {
                // Strings follow the matching rule: a null or empty R4 name leaves the cached name
                // as it is, so R4 can never clear it.
                if (!string.IsNullOrEmpty(folderListData.attributesName))
                {
                    cacheFolderData.strName = folderListData.attributesName;
                }
            }

            // パス
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheFolderData.strPathGroup, cacheFolderData.strPathUser))
            {
                // The folder path is replaced only by a non-empty R4 path.
                if (!string.IsNullOrEmpty(folderListData.attributesPath))
                {
                    cacheFolderData.strPath = folderListData.attributesPath;
                }
            }

            // フォーマット変換
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheFolderData.strFormatConversionGroup, cacheFolderData.strFormatConversionUser))
            {
                // The format conversion flag is copied only when non-negative and not locked.
                if (folderListData.formatConversionEnabled >= 0)
                {
                    cacheFolderData.uiFormatConversion = (uint)folderListData.formatConversionEnabled;
                }
            }

            // 所有者
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheFolderData.strOwnershipGroup, cacheFolderData.strOwnershipUser))
            {
                // The ownership flag is copied only when non-negative and not locked.
                if (folderListData.attributesOwnership >= 0)
                {
                    cacheFolderData.uiOwnership = (uint)folderListData.attributesOwnership;
                }
            }
            // パスワード
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheFolderData.strPasswordGroup, cacheFolderData.strPasswordUser))
            {
                // Only a non-empty R4 password touches the stored value. For example, a
                // three-character R4 password clears the stored one, a four-character one replaces
                // it, and an empty one leaves it as it was.
                if (!string.IsNullOrEmpty(folderListData.attributesPassword))
                {
                    // ４文字未満であるならば、""
                    if (folderListData.attributesPassword.Length >= 4)
                    {
                        cacheFolderData.strPassword = folderListData.attributesPassword;
                    }
                    else
                    {
                        cacheFolderData.strPassword = "";
                    }
                }
            }

            // SupportDocumentType
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheFolderData.strSupprotDocumentTypeGroup, cacheFolderData.strSupprotDocumentTypeUser))
            {
                // The supported document type string is copied only when non-empty. The lock
                // fields are named strSupprotDocumentType in the cache class.
                if (!string.IsNullOrEmpty(folderListData.supportDocumentType))
                {
                    cacheFolderData.strSupprotDocumentType = folderListData.supportDocumentType;
                }
            }

            // Becomes true once at least one of the To, Cc or Bcc lists ends up non-empty. It then
            // decides which FTP object below receives the FTP settings.
            bool isEnableAutoMail = false;

            // Folder-Design(AutoMail)
            CfgFdFolderMail folderMail = cacheFolderData.clsAutoMail;
            // The whole mail block is skipped when the cached folder has no auto mail object. In
            // that case isEnableAutoMail stays false.
            if (folderMail != null)
            {
                if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(folderMail.strGroup, folderMail.strUser))
                {
                    // Mail settings are written only when WriteMailFtpEmail has already recorded
                    // at least one mail profile in this process, because nameTableListMail is
                    // filled only there.
                    if (nameTableListMail.Count > 0)
                    {
                        // メール件名
                        if (!string.IsNullOrEmpty(folderListData.autoSendViaEmailSubject))
                        {
                            // Subject and body are replaced only by non-empty R4 text.
                            folderMail.strMailSubject = folderListData.autoSendViaEmailSubject;
                        }

                        // メール本文
                        if (!string.IsNullOrEmpty(folderListData.autoSendViaEmailBody))
                        {
                            folderMail.strMailBody = folderListData.autoSendViaEmailBody;
                        }

                        ArrayList mailList;
                        // メールTo設定
                        if (folderListData.sendViaEmailTo != null)
                        {
                            // A non-null R4 list replaces the cached To list outright, even when
                            // it is empty. Only a null list keeps the cached recipients.
                            ConvertMailInfoList(out mailList, folderListData.sendViaEmailTo, cacheOption);
                            folderMail.arrToList = mailList;

                            if (mailList.Count > 0)
                            {
                                // The folder's mail profile and enable flag come from the first
                                // converted recipient. Cc and Bcc repeat this step, so the last
                                // non-empty list among To, Cc and Bcc sets the profile. Each
                                // recipient carries the default mail profile chosen by
                                // CreateMailAddressInfo.
                                folderMail.uiMailProfile = ((CfgWfMailAddressInfo)mailList[0]).uiProfile;
                                // The enable flag is taken from R4 only when a recipient exists.
                                // An empty list leaves the cached flag unchanged.
                                folderMail.uiEnable = (uint)folderListData.autoSendViaEmailEnabled;

                                isEnableAutoMail = true;
                            }
                        }

                        // メールCc設定
                        if (folderListData.sendViaEmailCc != null)
                        {
                            ConvertMailInfoList(out mailList, folderListData.sendViaEmailCc, cacheOption);
                            // Same replacement rule as the To list: a non-null Cc list, even an
                            // empty one, replaces the cached Cc list.
                            folderMail.arrCcList = mailList;

                            if (mailList.Count > 0)
                            {
                                folderMail.uiMailProfile = ((CfgWfMailAddressInfo)mailList[0]).uiProfile;
                                folderMail.uiEnable = (uint)folderListData.autoSendViaEmailEnabled;

                                isEnableAutoMail = true;
                            }
                        }

                        // メールBcc設定
                        if (folderListData.sendViaEmailBcc != null)
                        {
                            ConvertMailInfoList(out mailList, folderListData.sendViaEmailBcc, cacheOption);
                            // Same replacement rule for Bcc. Being last, a non-empty Bcc list
                            // decides the final uiMailProfile.
                            folderMail.arrBccList = mailList;

                            if (mailList.Count > 0)
                            {
                                folderMail.uiMailProfile = ((CfgWfMailAddressInfo)mailList[0]).uiProfile;
                                folderMail.uiEnable = (uint)folderListData.autoSendViaEmailEnabled;

                                isEnableAutoMail = true;
                            }
                        }
                    }
                }
            }

            CfgFdFolderFtp folderFTP;
            // With auto mail active, FTP settings go to the alternative FTP object, otherwise to
            // the regular one. For example, a folder with one To recipient and two FTP targets
            // writes the targets to clsAlternativeAutoFTP and leaves clsAutoFTP untouched.
            if (isEnableAutoMail)
            {
                folderFTP = cacheFolderData.clsAlternativeAutoFTP;
            }
            else
            {
                folderFTP = cacheFolderData.clsAutoFTP;
            }

            // No FTP object of the chosen kind means no FTP settings are written for this folder.
            if (folderFTP != null)
            {
                if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(folderFTP.strGroup, folderFTP.strUser))
                {
                    // As with mail, FTP targets are written only after WriteMailFtpFTP has
                    // recorded at least one FTP profile name. A null sendViaFtp keeps the cached
                    // targets.
                    if (nameTableListFtp.Count > 0 && folderListData.sendViaFtp != null)
                    {
                        ArrayList ftpInfoList;
                        ConvertFtpInfoList(out ftpInfoList, folderListData.sendViaFtp, cacheOption);
                        // The cached target list is replaced by the converted one. The first
                        // target's profile ID and the R4 enable flag are copied only when the list
                        // is non-empty.
                        folderFTP.arrFTPProfileList = ftpInfoList;
                        if (ftpInfoList.Count > 0)
                        {
                            // The profile ID can be 0 when the first target's display name is not
                            // in nameTableListFtp, as CreateFtpInfo shows.
                            folderFTP.uiFTPProfile = ((CfgWfFTPInfo)ftpInfoList[0]).uiProfile;
                            folderFTP.uiEnable = (uint)folderListData.autoSendViaFTPEnabled;
                        }
                    }
                }
            }

            // Returns true on every path, so in WriteFolderDesignFolderList only missing folders
            // and failed create, Add or Set calls produce Fail.
            return true;
        }

        /// <summary>
        /// リストを変換する
        /// </summary>
        /// <param name="mailInfo"></param>
        /// <param name="ruleList"></param>
        /// <param name="cacheOption"></param>
        private static void ConvertMailInfoList(out ArrayList mailInfo, ArrayList ruleList, CacheOptionManager cacheOption)
        {
            // Builds a new list with one address object per TargetInfo, in input order. Every
            // element of ruleList must be a TargetInfo, since foreach casts to it. Each element
            // triggers its own lookup of the default mail profile.
            mailInfo = new ArrayList();
            foreach (TargetInfo val in ruleList)
            {
                CfgWfMailAddressInfo mailAddressInfo = new CfgWfMailAddressInfo();
                CreateMailAddressInfo(ref mailAddressInfo, val, cacheOption);
                mailInfo.Add(mailAddressInfo);
            }
        }

        /// <summary>
        /// FTP送信先リストを変換する
        /// </summary>
        /// <param name="ftpInfoList"></param>
        /// <param name="ruleList"></param>
        /// <param name="cacheOption"></param>
        private static void ConvertFtpInfoList(out ArrayList ftpInfoList, ArrayList ruleList, CacheOptionManager cacheOption)
        {
            // FTP counterpart of ConvertMailInfoList. Each target's profile ID is resolved through
            // nameTableListFtp by CreateFtpInfo, so a display name missing from that table gives
            // profile 0.
            ftpInfoList = new ArrayList();
            foreach (TargetInfo val in ruleList)
            {
                CfgWfFTPInfo ftpInfo = new CfgWfFTPInfo();
                CreateFtpInfo(ref ftpInfo, val, cacheOption);
                ftpInfoList.Add(ftpInfo);
            }
        }


        // Workflow (General)

        /// <summary>
        /// WorkflowGeneralの値を書き込む
        /// </summary>
        /// <param name="workflowGeneralData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        internal static ResultR4OptionWriteXML WriteWorkflowGeneralInfo(WorkflowGeneralInfo workflowGeneralData, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            // Shared pattern of the single-section writers: null input gives NoWriteData, a null
            // manager or a failed or null cache read gives NoXMLData, and otherwise the section is
            // updated and stored.
            if (workflowGeneralData == null)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            CfgWfGeneral cacheWfGeneral;
            // The section is read as a whole, changed field by field and written back with
            // SetCfgWfGeneral. Nothing reaches the cache before that call.
            Return ret = cacheOption.GetCfgWfGeneral(out cacheWfGeneral);
            if (ret != Return.retSuccess || cacheWfGeneral == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            // The helper returns true on every path, so in this method Fail can only come from the
            // store call.
            bool isSucess = SetWorkflowGeneralData(workflowGeneralData, ref cacheWfGeneral, installMode);

            ret = cacheOption.SetCfgWfGeneral(cacheWfGeneral);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// 設定値を書き込む
        /// </summary>
        /// <param name="workflowGeneralData"></param>
        /// <param name="cacheWfGeneral"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWorkflowGeneralData(WorkflowGeneralInfo workflowGeneralData, ref CfgWfGeneral cacheWfGeneral, R4OptionConverter.InstallMode installMode)
        {
            // 削除機能
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfGeneral.strDeleteOptionGroup, cacheWfGeneral.strDeleteOptionUser))
            {
                // Each block is gated by its own lock pair. A locked refresh interval does not
                // stop the delete option or the time sync from being written.
                if (workflowGeneralData.deleteOptionValue >= 0)
                {
                    cacheWfGeneral.uiDeleteOption = (uint)workflowGeneralData.deleteOptionValue;
                }
            }

            // 定期更新
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfGeneral.strRefreshIntervalGroup, cacheWfGeneral.strRefreshIntervalUser))
            {
                // The enable flag accepts 0, so R4 can switch periodic refresh off.
                if (workflowGeneralData.refreshIntervalEnable >= 0)
                {
                    cacheWfGeneral.uiRefreshInterval = (uint)workflowGeneralData.refreshIntervalEnable;
                }

                // The interval test is > 0 rather than >= 0. An R4 interval of 0 minutes leaves
                // the cached minutes unchanged, while the enable flag above can still be set to 0.
                if (workflowGeneralData.refreshIntervalInterval > 0)
                {
                    cacheWfGeneral.uiRefreshIntervalMinute = (uint)workflowGeneralData.refreshIntervalInterval;
                }
            }

            // 時刻同期
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfGeneral.strSynchronizeTimeGroup, cacheWfGeneral.strSynchronizeTimeUser))
            {
                // Time sync is gated by its own lock and a non-negative R4 value.
                if (workflowGeneralData.synchronizeTimeEnable >= 0)
                {
                    cacheWfGeneral.uiSynchronizeTime = (uint)workflowGeneralData.synchronizeTimeEnable;
                }
            }

            return true;
        }

        /// <summary>
        /// Workflow(Download)を書き込む
        /// </summary>
        /// <param name="workflowDownloadData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        internal static ResultR4OptionWriteXML WriteWorkflowDownloadInfo(WorkflowDownloadInfo workflowDownloadData, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            // Only a null R4 object counts as no data. Its fields are not inspected at this point.
            if (workflowDownloadData == null)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            CfgWfDownload cacheWfDownload = null;
            // Two sections are needed. If either read fails or yields null, nothing is written and
            // NoXMLData is returned.
            Return ret = cacheOption.GetCfgWfDownload(out cacheWfDownload);
            if (ret != Return.retSuccess || cacheWfDownload == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }
            CfgWfAdvancedDownload cacheWfAdvancedDownload = null;
            // The advanced download section is kept separately in the cache and is stored with its
            // own call below.
            ret = cacheOption.GetCfgWfAdvancedDownload(out cacheWfAdvancedDownload);
            if (ret != Return.retSuccess || cacheWfAdvancedDownload == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            bool isSucess = true;

            // Workflow(Download) （リネーム関連以外）
            isSucess = SetWorkflowDownloadData(workflowDownloadData, ref cacheWfDownload, ref cacheWfAdvancedDownload, installMode);

            // Both sections are stored even when the helper reports failure, for example an
            // unmatched rename format, so the parts that did succeed are kept. Any failing step
            // still makes the result Fail.
            ret = cacheOption.SetCfgWfDownload(cacheWfDownload);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }
            // The advanced section is stored after the main one. A failure of either store marks
            // the result as Fail without stopping the other.
            ret = cacheOption.SetCfgWfAdvancedDownload(cacheWfAdvancedDownload);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// WorkflowDownloadの値を書き込む
        /// </summary>
        /// <param name="workflowDownloadData"></param>
        /// <param name="cacheWfDownload"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWorkflowDownloadData(WorkflowDownloadInfo workflowDownloadData, ref CfgWfDownload cacheWfDownload, ref CfgWfAdvancedDownload cacheWfAdvancedDownload, R4OptionConverter.InstallMode installMode)
        {
            // ダンロード終了時メッセージ設定
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfAdvancedDownload.strAdvancedDownloadGroup, cacheWfAdvancedDownload.strAdvancedDownloadUser))
            {
                // This block is controlled by the lock on the advanced download section, not by
                // any lock on the main download section.
                if (workflowDownloadData.advancedDownloadAllDictation >= 0)
                {
                    cacheWfAdvancedDownload.uiAdvancedDownload = (uint)workflowDownloadData.advancedDownloadAllDictation;
                }
                // The folder string is stored only when it reads as an unsigned number above zero,
                // so "0" leaves the cached folder unchanged. Text that uint.Parse cannot read
                // raises an exception from this call.
                if (!string.IsNullOrEmpty(workflowDownloadData.advancedDownloadFolder) && uint.Parse(workflowDownloadData.advancedDownloadFolder) > 0)
                {
                    cacheWfAdvancedDownload.strAdvancedDownloadFolder = workflowDownloadData.advancedDownloadFolder;
                }
                if (workflowDownloadData.advancedDownloadValue >= 0)
                {
                    // The advanced download value is copied independently of the flag above,
                    // whenever it is non-negative.
                    cacheWfAdvancedDownload.uiAdvancedDownloadValue = (uint)workflowDownloadData.advancedDownloadValue;
                }
            }

            // 自動ダウンロード時
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfDownload.strAutoDownloadOptionGroup, cacheWfDownload.strAutoDownloadOptionUser))
            {
                // Gated by the auto download option lock. Only the "do not display the main
                // window" flag is carried over.
                if (workflowDownloadData.autoDownloadOptionDoNotDisplayTheMainWindow >= 0)
                {
                    cacheWfDownload.uiAutoDownloadOptionDoNotDisplayTheMainWindow = (uint)workflowDownloadData.autoDownloadOptionDoNotDisplayTheMainWindow;
                }
            }

            // ジョブ情報確認
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfDownload.strDisplayJobDataGroup, cacheWfDownload.strDisplayJobDataUser))
            {
                // The R4 and R5 field names differ slightly here (Download versus Downloaded), but
                // they carry the same flag.
                if (workflowDownloadData.jobDataSettingPromptForDataEveryTimeAFileIsDownload >= 0)
                {
                    cacheWfDownload.uiDisplayJobDataPromptForDataEveryTimeAFileIsDownloaded = (uint)workflowDownloadData.jobDataSettingPromptForDataEveryTimeAFileIsDownload;
                }
            }

            // 録音終了時の削除
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfDownload.strDeleteGroup, cacheWfDownload.strDeleteUser))
            {
                // The three delete flags share one lock pair and are each written on their own
                // when non-negative.
                if (workflowDownloadData.deleteOriginal >= 0)
                {
                    cacheWfDownload.uiDeleteDeleteOriginal = (uint)workflowDownloadData.deleteOriginal;
                }
                if (workflowDownloadData.displayConfirmationDialog >= 0)
                {
                    cacheWfDownload.uiDeleteDisplayConfirmationDialog = (uint)workflowDownloadData.displayConfirmationDialog;
                }
                if (workflowDownloadData.deleteLockedDSSFile >= 0)
                {
                    cacheWfDownload.uiDeleteDeleteLockedDSSFile = (uint)workflowDownloadData.deleteLockedDSSFile;
                }

            }

            // Workflow(Download)(リネーム関連のみ)
            bool isSucess = SetWorkflowDownloadRenameData(workflowDownloadData, ref cacheWfDownload, installMode);

            // The result depends only on the rename step, because the blocks above cannot fail.
            return isSucess;
        }

        /// <summary>
        /// WorkflowDownload(リネーム)の値を書き込む
        /// </summary>
        /// <param name="workflowDownloadData"></param>
        /// <param name="cacheWfDownload"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWorkflowDownloadRenameData(WorkflowDownloadInfo workflowDownloadData, ref CfgWfDownload cacheWfDownload, R4OptionConverter.InstallMode installMode)
        {
            // All rename settings sit under one lock. When it applies outside OVER_WRITING, the
            // method returns true without touching anything.
            bool isSucess = true;

            // ファイル名の自動命名
            if (installMode != R4OptionConverter.InstallMode.OVER_WRITING && IsLockedOption(cacheWfDownload.strRenameGroup, cacheWfDownload.strRenameUser))
            {
                return isSucess;
            }

            // ロックされていない
            if (workflowDownloadData.renameEnable >= 0)
            {
                // The enable and separator values are copied when non-negative, before the format
                // list is examined.
                cacheWfDownload.uiRename = (uint)workflowDownloadData.renameEnable;
            }
            if (workflowDownloadData.separator >= 0)
            {
                cacheWfDownload.uiRenameFormatSeparator = (uint)workflowDownloadData.separator;
            }

            // A null format list keeps the cached formats as they are. An empty list loops zero
            // times and assigns the same cached list back.
            if (workflowDownloadData.renameFormatList != null)
            {
                // The cached list is changed in place and assigned back to arrRenameFormat after
                // the loop.
                ArrayList cacheRenameFormatList = cacheWfDownload.arrRenameFormat;

                for (int i = 0; i < workflowDownloadData.renameFormatList.Count; i++)
                {
                    // Null entries in the R4 list are skipped without affecting the result.
                    RenameFormatInfo inRenameFormat = (RenameFormatInfo)workflowDownloadData.renameFormatList[i];
                    // Incoming formats are matched to cached ones only by uiType against
                    // formatType. R4 cannot add a format type that the cache does not already
                    // contain.
                    if (inRenameFormat != null)
                    {
                        CfgWfRenameFormat cacheRenameFormat = null;
                        int cacheRenameFormatIndex = -1;

                        // Workflow(Download)(リネーム関連分)
                        for (int j = 0; j < cacheRenameFormatList.Count; j++)
                        {
                            // 同じ項目の場合は、上書き
                            if (((CfgWfRenameFormat)cacheRenameFormatList[j]).uiType == inRenameFormat.formatType)
                            {
                                cacheRenameFormat = (CfgWfRenameFormat)cacheRenameFormatList[j];
                                cacheRenameFormatIndex = j;
                                break;
                            }
                        }

                        // An incoming format with no cached entry of the same type sets the result
                        // to false but does not stop the remaining formats. For example, formats
                        // of types 1 and 9 against a cache that holds only type 1 update type 1
                        // and return false.
                        if (cacheRenameFormatIndex < 0 || cacheRenameFormat == null)
                        {
                            isSucess = false;
                        }
                        else
                        {
                            // 設定する（上書き）
                            if (inRenameFormat.formatEnable >= 0)
                            {
                                cacheRenameFormat.uiEnable = (uint)inRenameFormat.formatEnable;
                            }
                            // The order and the enable flag are taken separately, each only when
                            // non-negative. A format can therefore get a new order while keeping
                            // its cached enable state.
                            if (inRenameFormat.order >= 0)
                            {
                                cacheRenameFormat.uiOrder = (uint)inRenameFormat.order;
                            }
                            // Writes the matched entry back to the same index it was found at, so
                            // the list keeps its order and size.
                            cacheRenameFormatList[cacheRenameFormatIndex] = cacheRenameFormat;
                        }

                    }
                }

                // リネーム情報
                cacheWfDownload.arrRenameFormat = cacheRenameFormatList;
            }

            return isSucess;
        }


        // Workflow(Receive) 

        /// <summary>
        /// Workflow(Receive)を保存する
        /// </summary>
        /// <param name="workflowReceiveData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="module"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteWorkflowReceiveInfo(WorkflowReceiveInfo workflowReceiveData, CacheOptionManager cacheOption, ModuleType module, R4OptionConverter.InstallMode installMode)
        {
            // Input checks come before the module check, so a null R4 object gives NoWriteData for
            // any module.
            if (workflowReceiveData == null)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }
            // Only DM and TM are supported. Any other module returns NoSupport before the cache is
            // read.
            if (module != ModuleType.typeDM && module != ModuleType.typeTM)
            {
                return ResultR4OptionWriteXML.NoSupport;
            }


            CfgWfReceive cacheWfReceive = null;
            // DM and TM both use this single receive section. The module only selects which R4
            // fields are copied into it.
            Return ret = cacheOption.GetCfgWfReceive(out cacheWfReceive);
            if (ret != Return.retSuccess || cacheWfReceive == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }
            bool isSucess = true;

            // DM copies the R4 document fields, TM the R4 dictation fields, into the same
            // received-document settings.
            if (module == ModuleType.typeDM)
            {
                // DM
                isSucess = SetWorkflowReceiveDataDM(workflowReceiveData, ref cacheWfReceive, installMode);
            }
            else
            {
                // TM
                isSucess = SetWorkflowReceiveDataTM(workflowReceiveData, ref cacheWfReceive, installMode);
            }

            // The section is stored after either helper. Both helpers return true, so a failing
            // store is the only way to get Fail here.
            ret = cacheOption.SetCfgWfReceive(cacheWfReceive);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// WorkflowReceive(DM)の値を書き込む
        /// </summary>
        /// <param name="workflowReceiveData"></param>
        /// <param name="cacheWfReceive"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWorkflowReceiveDataDM(WorkflowReceiveInfo workflowReceiveData, ref CfgWfReceive cacheWfReceive, R4OptionConverter.InstallMode installMode)
        {
            // 文書期限切れ表示
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfReceive.strOverdueTranscriptionGroup, cacheWfReceive.strOverdueTranscriptionUser))
            {
                // A non-negative changeColor sets overdue marking. The hours value has to be above
                // zero, so 0 hours keeps the cached hours.
                if (workflowReceiveData.changeColor >= 0)
                {
                    cacheWfReceive.uiOverdueTranscription = (uint)workflowReceiveData.changeColor;
                }
                if (workflowReceiveData.changeColorHours > 0)
                {
                    cacheWfReceive.uiOverdueTranscriptionHours = (uint)workflowReceiveData.changeColorHours;
                }
            }

            // 文書受信
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfReceive.strReceivedDocumentGroup, cacheWfReceive.strReceivedDocumentUser))
            {
                // The email and FTP receive flags share the received-document lock with the
                // extension list below.
                if (workflowReceiveData.documentEmail >= 0)
                {
                    cacheWfReceive.uiReceivedDocumentEmail = (uint)workflowReceiveData.documentEmail;
                }
                if (workflowReceiveData.documentFTP >= 0)
                {
                    cacheWfReceive.uiReceivedDocumentFTP = (uint)workflowReceiveData.documentFTP;
                }

                // Extensions are merged into the cached list and never removed. Each listed
                // extension ends up enabled, and any cached extension absent from R4 keeps its
                // cached state.
                if (workflowReceiveData.documentExtList != null)
                {
                    // Setting of Configuration (Extension of Received file) の値を有効にチェックする                                
                    ArrayList cacheDocumentExt = cacheWfReceive.cntReceivedDocumentExtensionList;

                    // Each R4 extension is compared with every cached one, so the work grows with
                    // the product of the two list sizes.
                    for (int i = 0; i < workflowReceiveData.documentExtList.Count; i++)
                    {
                        ExtentionList dicExt = (ExtentionList)workflowReceiveData.documentExtList[i];
                        // Null entries and empty extension names are skipped.
                        if (dicExt != null && !string.IsNullOrEmpty(dicExt.extention))
                        {
                            bool isAdd = true;
                            for (int j = 0; j < cacheDocumentExt.Count; j++)
                            {
                                CfgWfExtension cacheExt = (CfgWfExtension)cacheDocumentExt[j];

                                // 大文字に変換して比較する
                                string item1 = dicExt.extention.ToUpper();
                                // Both sides are upper-cased before comparing, so "wav" from R4
                                // matches a cached "WAV". String CompareTo is culture-sensitive,
                                // and ToUpper uses the current culture too.
                                string item2 = cacheExt.strName.ToUpper();

                                if (item1.CompareTo(item2) == 0)
                                {
                                    isAdd = false;
                                    // In the DM path a matching extension is always set to enabled
                                    // (1). The R4 entry's own enable value is not consulted.
                                    cacheExt.uiEnable = 1;
                                    cacheDocumentExt[j] = cacheExt;
                                    break;
                                }
                            }
                            if (isAdd)
                            {
                                // An extension not yet cached is appended in upper case and
                                // enabled, so a later run matches it by the same upper-case
                                // comparison.
                                CfgWfExtension newCacheExt = new CfgWfExtension();
                                // 大文字に変換して保存する
                                newCacheExt.strName = dicExt.extention.ToUpper();
                                newCacheExt.uiEnable = 1;
                                cacheDocumentExt.Add(newCacheExt);
                            }
                        }
                    }

                    // Assigns the merged list back to the section, which WriteWorkflowReceiveInfo
                    // then stores.
                    cacheWfReceive.cntReceivedDocumentExtensionList = cacheDocumentExt;
                }

            }
            return true;
        }

        /// <summary>
        /// WorkflowReceive(TM)の値を書き込む
        /// </summary>
        /// <param name="workflowReceiveData"></param>
        /// <param name="cacheWfReceive"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWorkflowReceiveDataTM(WorkflowReceiveInfo workflowReceiveData, ref CfgWfReceive cacheWfReceive, R4OptionConverter.InstallMode installMode)
        {
            // 文書受信
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfReceive.strReceivedDocumentGroup, cacheWfReceive.strReceivedDocumentUser))
            {
                // The TM path writes the R4 dictation email and FTP flags into the same fields the
                // DM path fills from the document flags.
                if (workflowReceiveData.dictationEmail >= 0)
                {
                    cacheWfReceive.uiReceivedDocumentEmail = (uint)workflowReceiveData.dictationEmail;
                }
                if (workflowReceiveData.dictationFTP >= 0)
                {
                    cacheWfReceive.uiReceivedDocumentFTP = (uint)workflowReceiveData.dictationFTP;
                }

                // A null dictation list keeps the cached extensions. The merge otherwise follows
                // the DM path, except for the enable value.
                if (workflowReceiveData.dictationExtList != null)
                {
                    // Workflow(フォルダ名拡張子)
                    ArrayList cacheDocumentExt = cacheWfReceive.cntReceivedDocumentExtensionList;
                    // Each R4 extension is looked for among the cached ones in the same nested way
                    // as the DM path.
                    for (int i = 0; i < workflowReceiveData.dictationExtList.Count; i++)
                    {
                        ExtentionList dicExt = (ExtentionList)workflowReceiveData.dictationExtList[i];
                        if (dicExt != null && !string.IsNullOrEmpty(dicExt.extention))
                        {
                            bool isAdd = true;
                            for (int j = 0; j < cacheDocumentExt.Count; j++)
                            {
                                CfgWfExtension cacheExt = (CfgWfExtension)cacheDocumentExt[j];

                                // 大文字に変換して比較する
                                string item1 = dicExt.extention.ToUpper();
                                string item2 = cacheExt.strName.ToUpper();
                                if (item1.CompareTo(item2) == 0)
                                {
                                    isAdd = false;
                                    // Unlike the DM path, the TM path copies the R4 enable value,
                                    // so an R4 extension marked 0 disables a cached match. A
                                    // negative value leaves the match unchanged.
                                    if (dicExt.enable >= 0)
                                    {
                                        cacheExt.uiEnable = (uint)dicExt.enable;
                                    }
                                    cacheDocumentExt[j] = cacheExt;
                                    break;
                                }
                            }
                            if (isAdd)
                            {
                                CfgWfExtension newCacheExt = new CfgWfExtension();
                                // 大文字に変換して保存する
                                newCacheExt.strName = dicExt.extention.ToUpper();
                                // A new extension with a negative enable value is added with
                                // whatever uiEnable a fresh CfgWfExtension starts with.
                                if (dicExt.enable >= 0)
                                {
                                    newCacheExt.uiEnable = (uint)dicExt.enable;
                                }
                                cacheDocumentExt.Add(newCacheExt);
                            }
                        }
                    }

                    // Assigns the merged list back for WriteWorkflowReceiveInfo to store.
                    cacheWfReceive.cntReceivedDocumentExtensionList = cacheDocumentExt;
                }
            }
            return true;
        }


        // Workflow(Notification)

        /// <summary>
        ///  Workflow(Notification)を保存する
        /// </summary>
        /// <param name="workflowNotifyData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteWorkflowNotificationInfo(WorkflowNotificationInfo workflowNotifyData, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            if (workflowNotifyData == null)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            CfgWfNotification cacheWfNotify = null;
            // The notification section is read once, changed by the helper and written back in one
            // call.
            Return ret = cacheOption.GetCfgWfNotification(out cacheWfNotify);
            if (ret != Return.retSuccess || cacheWfNotify == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            bool isSucess = SetWorkflowNotificationData(workflowNotifyData, ref cacheWfNotify, installMode);

            // The section is stored even when the helper left it unchanged because of the lock, so
            // a locked section still ends in Success if the store works.
            ret = cacheOption.SetCfgWfNotification(cacheWfNotify);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// WorkflowNotificationの値を書き込む
        /// </summary>
        /// <param name="workflowNotifyData"></param>
        /// <param name="cacheWfNotify"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWorkflowNotificationData(WorkflowNotificationInfo workflowNotifyData, ref CfgWfNotification cacheWfNotify, R4OptionConverter.InstallMode installMode)
        {
            // All notification settings share one lock pair. When it applies outside OVER_WRITING,
            // nothing changes and true is returned.
            if (installMode != R4OptionConverter.InstallMode.OVER_WRITING && IsLockedOption(cacheWfNotify.strNotificationGroup, cacheWfNotify.strNotificationUser))
            {
                return true;
            }

            // 通知設定
            if (workflowNotifyData.notifyNewDictation >= 0)
            {
                // The three notification flags are copied independently, each only when
                // non-negative.
                cacheWfNotify.uiNotificationNotifyNewDictation = (uint)workflowNotifyData.notifyNewDictation;
            }
            if (workflowNotifyData.notifyDialogNotification >= 0)
            {
                cacheWfNotify.uiNotificationDialogNotification = (uint)workflowNotifyData.notifyDialogNotification;
            }
            if (workflowNotifyData.soundNotification >= 0)
            {
                cacheWfNotify.uiNotificationSoundNotification = (uint)workflowNotifyData.soundNotification;
            }

            // サウンドファイル
            if (!string.IsNullOrEmpty(workflowNotifyData.soundFile))
            {
                // A sound file path replaces the cached one only when non-empty, so R4 cannot
                // clear a configured sound file.
                cacheWfNotify.strNotificationSoundFile = workflowNotifyData.soundFile;
            }

            return true;
        }


        // Workflow(Transcription) 

        /// <summary>
        /// Workflow(Transcription)を保存する
        /// </summary>
        /// <param name="workflowTranscriptionData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteWorkflowTranscriptionInfo(WorkflowTranscriptionInfo workflowTranscriptionData, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            if (workflowTranscriptionData == null)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            CfgWfTransctiption cacheWfTranscription;
            // The cache method and the class keep the spelling Transctiption.
            Return ret = cacheOption.GetCfgWfTransctiption(out cacheWfTranscription);
            if (ret != Return.retSuccess || cacheWfTranscription == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            bool isSucess = SetWorkflowTranscriptionData(workflowTranscriptionData, ref cacheWfTranscription, installMode);

            ret = cacheOption.SetCfgWfTransctiption(cacheWfTranscription);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// WorkflowTranscriptionの値を書き込む
        /// </summary>
        /// <param name="workflowTranscriptionData"></param>
        /// <param name="cacheWfTranscription"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWorkflowTranscriptionData(WorkflowTranscriptionInfo workflowTranscriptionData, ref CfgWfTransctiption cacheWfTranscription, R4OptionConverter.InstallMode installMode)
        {
            // The word processor lock covers the template list as well. When it applies, neither
            // the settings nor the templates change.
            if (installMode != R4OptionConverter.InstallMode.OVER_WRITING && IsLockedOption(cacheWfTranscription.strOpenWordProcessorGroup, cacheWfTranscription.strOpenWordProcessorUser))
            {
                return true;
            }

            // ワードプロセッサの起動時の動作
            if (workflowTranscriptionData.openWordProcessorStart >= 0)
            {
                // The start behaviour and its value are separate fields, each copied only when
                // non-negative.
                cacheWfTranscription.uiOpenWordProcessor = (uint)workflowTranscriptionData.openWordProcessorStart;
            }
            if (workflowTranscriptionData.openWordProcessorValue >= 0)
            {
                cacheWfTranscription.uiOpenWordProcessorValue = (uint)workflowTranscriptionData.openWordProcessorValue;
            }
            // The word processor string is copied only when non-empty.
            if (!string.IsNullOrEmpty(workflowTranscriptionData.openWordProcessorWordProcessor))
            {
                cacheWfTranscription.strOpenWordProcessorWordProcessor = workflowTranscriptionData.openWordProcessorWordProcessor;
            }

            // テンプレートフォーマット
            ArrayList templateList = cacheWfTranscription.cntOpenWordProcessorTemplateList;
            // A missing cached template list is replaced by an empty one so templates can be
            // appended. The list is assigned back below even if nothing was added.
            if (templateList == null)
            {
                templateList = new ArrayList();
            }

            // A null R4 template list adds nothing, but the cached list is still assigned back
            // unchanged.
            if (workflowTranscriptionData.templateList != null)
            {
                // Templates are appended after the cached ones as new entries, and the loop stops
                // once the list holds maxTemplateFileCount entries. For example, with 98 cached
                // and 5 non-null incoming templates, the first two are added and the other three
                // are dropped. Null entries do not count toward the limit.
                for (int i = 0; i < workflowTranscriptionData.templateList.Count && templateList.Count < maxTemplateFileCount; i++)
                {
                    TemplateInfo temp = (TemplateInfo)workflowTranscriptionData.templateList[i];
                    if (temp != null)
                    {
                        CfgWfTemplate cacheTemp = new CfgWfTemplate();
                        // Author, work type and name are copied as given, including null or empty
                        // values.
                        cacheTemp.strAuthor = temp.author;
                        cacheTemp.strWorkType = temp.workType;
                        cacheTemp.strName = temp.name;
                        templateList.Add(cacheTemp);
                    }
                }
            }

            // The list is assigned back even when the cached one was null, so after this call the
            // section holds a non-null template list.
            cacheWfTranscription.cntOpenWordProcessorTemplateList = templateList;

            return true;
        }


        //// Workflow(Author ID)

        /// <summary>
        /// Author IDを保存する
        /// </summary>
        /// <param name="workflowAuthorData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteWorkflowAuthorInfo(WorkflowAuthorInfo workflowAuthorData, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            // An empty ID list returns NoWriteData before the manager is checked.
            if (workflowAuthorData == null || workflowAuthorData.authorID == null || workflowAuthorData.authorID.Count == 0)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            CfgWfAuthor cacheWfAuthor;
            // A failed or null author section returns NoXMLData, and no ID is processed.
            Return ret = cacheOption.GetCfgWfAuthor(out cacheWfAuthor);
            if (ret != Return.retSuccess || cacheWfAuthor == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            bool isSucess = SetWorkflowAuthorData(workflowAuthorData, ref cacheWfAuthor, installMode);

            ret = cacheOption.SetCfgWfAuthor(cacheWfAuthor);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// WorkflowAuhorの値を書き込む
        /// </summary>
        /// <param name="workflowAuthorData"></param>
        /// <param name="cacheAuthor"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWorkflowAuthorData(WorkflowAuthorInfo workflowAuthorData, ref CfgWfAuthor cacheAuthor, R4OptionConverter.InstallMode installMode)
        {
            // Adding author IDs is governed by the author list add lock. When it applies outside
            // OVER_WRITING, true is returned and the section is stored unchanged.
            if (installMode != R4OptionConverter.InstallMode.OVER_WRITING && IsLockedOption(cacheAuthor.strAuthorListAddGroup, cacheAuthor.strAuthorListAddUser))
            {
                return true;
            }

            // The cached list is used directly. New IDs are appended to it and matched entries are
            // replaced at their index.
            ArrayList authorIDList = cacheAuthor.arrAuthorIDList;
            for (int i = 0; i < workflowAuthorData.authorID.Count; ++i)
            {
                // Empty IDs are skipped, and the cap is tested before the duplicate search. With
                // 10 cached IDs, even an incoming ID that already exists is skipped and its
                // transfer flag is not set.
                if (!string.IsNullOrEmpty(workflowAuthorData.authorID[i]) && authorIDList.Count < maxAuthorIDCount)
                {
                    bool isNew = true;
                    for (int j = 0; j < authorIDList.Count; ++j)
                    {
                        CfgWfAuthorID authorIDData = (CfgWfAuthorID)authorIDList[j];
                        // IDs match by string CompareTo, which is case-sensitive, so "AB" and "ab"
                        // are kept as two authors.
                        if (workflowAuthorData.authorID[i].CompareTo(authorIDData.strId) == 0)
                        {
                            isNew = false;
                            // 上書きの場合は、トランスファー有りにする
                            authorIDData.uiTransferToDevice = 1;
                            authorIDList[j] = authorIDData;
                            break;
                        }
                    }

                    if (isNew)
                    {
                        // A new ID gets priority 7 and transfer flag 1. An existing entry keeps
                        // its own priority and only has its transfer flag set.
                        CfgWfAuthorID authorIDData = new CfgWfAuthorID();
                        authorIDData.strId = workflowAuthorData.authorID[i];
                        // 優先順位はすべて7とする
                        authorIDData.uiPriority = 7;
                        // 認識対象フラグを有り（1）にする
                        authorIDData.uiTransferToDevice = 1;
                        authorIDList.Add(authorIDData);
                    }
                }
            }

            // Assigns the updated list back for WriteWorkflowAuthorInfo to store.
            cacheAuthor.arrAuthorIDList = authorIDList;

            return true;
        }


        //// Workflow (Worktype ID)

        /// <summary>
        /// Worktype IDを保存する
        /// </summary>
        /// <param name="workflowWorktypeData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteWorkflowWorkTypeInfo(WorkflowWorkTypeInfo workflowWorktypeData, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            if (workflowWorktypeData == null || workflowWorktypeData.workTypeID == null || workflowWorktypeData.workTypeID.Count == 0)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            CfgWfWorktype cacheWfWorktype;
            // A failed or null worktype section returns NoXMLData before any ID is looked at.
            Return ret = cacheOption.GetCfgWfWorktype(out cacheWfWorktype);
            if (ret != Return.retSuccess || cacheWfWorktype == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            bool isSucess = SetWrokflowWorktypeData(workflowWorktypeData, ref cacheWfWorktype, installMode);

            ret = cacheOption.SetCfgWfWorktype(cacheWfWorktype);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// WorktypelIDの値を書き込む
        /// </summary>
        /// <param name="workflowWorktypeData"></param>
        /// <param name="cacheWorktype"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWrokflowWorktypeData(WorkflowWorkTypeInfo workflowWorktypeData, ref CfgWfWorktype cacheWorktype, R4OptionConverter.InstallMode installMode)
        {
            // Adding worktype IDs is governed by the worktype list add lock. When it applies
            // outside OVER_WRITING, the method returns true without changes.
            if (installMode != R4OptionConverter.InstallMode.OVER_WRITING && IsLockedOption(cacheWorktype.strWorktypeListAddGroup, cacheWorktype.strWorktypeListAddUser))
            {
                return true;
            }

            ArrayList worktypeIDList = cacheWorktype.arrWorktypeIDList;
            for (int i = 0; i < workflowWorktypeData.workTypeID.Count; ++i)
            {
                // Empty IDs are skipped and the cap comes first, exactly as for author IDs, so a
                // full list of 10 also blocks the transfer flag update of existing IDs.
                if (!string.IsNullOrEmpty(workflowWorktypeData.workTypeID[i]) && worktypeIDList.Count < maxWorktypeIDCount)
                {
                    bool isNew = true;
                    for (int j = 0; j < worktypeIDList.Count; ++j)
                    {
                        CfgWfWorktypeID worktypeIDData = (CfgWfWorktypeID)worktypeIDList[j];
                        // Exact, case-sensitive match against the cached strId. An existing
                        // worktype only has its transfer flag set to 1.
                        if (workflowWorktypeData.workTypeID[i].CompareTo(worktypeIDData.strId) == 0)
                        {
                            isNew = false;
                            // 上書きの場合は、トランスファー有りにする
                            worktypeIDData.uiTransferToDevice = 1;
                            worktypeIDList[j] = worktypeIDData;
                            break;
                        }
                    }

                    if (isNew)
                    {
                        // A new worktype starts with an empty option item list, an empty
                        // description, and both the barcode and transfer flags set to 1.
                        CfgWfWorktypeID worktypeIDData = new CfgWfWorktypeID();
                        worktypeIDData.strId = workflowWorktypeData.workTypeID[i];
                        worktypeIDData.arrOptionItemList = new ArrayList();
                        worktypeIDData.strDescription = string.Empty;
                        // 機器バーコードを有り（1）にする
                        worktypeIDData.uiBarcode = 1;
                        // 認識対象フラグを有り（1）にする
                        worktypeIDData.uiTransferToDevice = 1;
                        worktypeIDList.Add(worktypeIDData);
                    }
                }
            }

            // Assigns the updated list back for WriteWorkflowWorkTypeInfo to store.
            cacheWorktype.arrWorktypeIDList = worktypeIDList;

            return true;
        }


        // Workflow(DirectRecording) 

        /// <summary>
        /// Workflow(DirectRecording)を保存する
        /// </summary>
        /// <param name="workflowDirectRecordingData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteWorkflowDirectRecordingInfo(WorkflowDirectRecordingInfo workflowDirectRecordingData, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            if (workflowDirectRecordingData == null)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            CfgWfDirectRecording cacheWfDirectRecording;
            // A failed or null direct recording section returns NoXMLData.
            Return ret = cacheOption.GetCfgWfDirectRecording(out cacheWfDirectRecording);
            if (ret != Return.retSuccess || cacheWfDirectRecording == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            bool isSucess = SetWorkflowDirectRecordingData(workflowDirectRecordingData, ref cacheWfDirectRecording, installMode);

            ret = cacheOption.SetCfgWfDirectRecording(cacheWfDirectRecording);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// WorkflowDirectRecordingの値を書き込む
        /// </summary>
        /// <param name="workflowDirectRecordingData"></param>
        /// <param name="cacheWfDirectRecording"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWorkflowDirectRecordingData(WorkflowDirectRecordingInfo workflowDirectRecordingData, ref CfgWfDirectRecording cacheWfDirectRecording, R4OptionConverter.InstallMode installMode)
        {
            // 起動時
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfDirectRecording.strStartOptionGroup, cacheWfDirectRecording.strStartOptionUser))
            {
                // The start option and the button function sit under separate locks. Each is
                // copied only when its R4 value is non-negative.
                if (workflowDirectRecordingData.startOptionWithoutMainWindow >= 0)
                {
                    cacheWfDirectRecording.uiStartOption = (uint)workflowDirectRecordingData.startOptionWithoutMainWindow;
                }
            }

            // ボタン機能
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfDirectRecording.strButtonFunctionGroup, cacheWfDirectRecording.strButtonFunctionUser))
            {
                // The R4 value buttonFunctionChangeREVtoREW is stored as the single
                // uiButtonFunction flag.
                if (workflowDirectRecordingData.buttonFunctionChangeREVtoREW >= 0)
                {
                    cacheWfDirectRecording.uiButtonFunction = (uint)workflowDirectRecordingData.buttonFunctionChangeREVtoREW;
                }
            }
            return true;
        }


        // Workflow (Logging)

        /// <summary>
        /// Workflow(Logging)を保存する
        /// </summary>
        /// <param name="workflowLoggingData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteWorkflowLoggingInfo(WorkflowLoggingInfo workflowLoggingData, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            if (workflowLoggingData == null)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            CfgWfLogging cacheWfLogging;
            // A failed or null logging section returns NoXMLData.
            Return ret = cacheOption.GetCfgWfLogging(out cacheWfLogging);
            if (ret != Return.retSuccess || cacheWfLogging == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            bool isSucess = SetWorkflowLoggingData(workflowLoggingData, ref cacheWfLogging, installMode);

            ret = cacheOption.SetCfgWfLogging(cacheWfLogging);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// WorkflowLoggingの値を書き込む
        /// </summary>
        /// <param name="workflowLoggingData"></param>
        /// <param name="cacheWfLogging"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWorkflowLoggingData(WorkflowLoggingInfo workflowLoggingData, ref CfgWfLogging cacheWfLogging, R4OptionConverter.InstallMode installMode)
        {
            // ボタン機能
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfLogging.strUserOperationGroup, cacheWfLogging.strUserOperationUser))
            {
                // The enable flag, folder, prefix and suffix are each checked against the same
                // user operation lock pair, so locking user operation freezes all four.
                if (workflowLoggingData.functionEnable >= 0)
                {
                    cacheWfLogging.uiUserOperation = (uint)workflowLoggingData.functionEnable;
                }
            }
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfLogging.strUserOperationGroup, cacheWfLogging.strUserOperationUser))
            {
                // The location is replaced only by a non-empty R4 folder path.
                if (!string.IsNullOrEmpty(workflowLoggingData.folderPath))
                {
                    cacheWfLogging.strLocation = workflowLoggingData.folderPath;
                }
            }
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfLogging.strUserOperationGroup, cacheWfLogging.strUserOperationUser))
            {
                // Prefix and suffix follow the same non-empty rule, so R4 can set them but never
                // clear them.
                if (!string.IsNullOrEmpty(workflowLoggingData.filePrefix))
                {
                    cacheWfLogging.strFileNamePrefix = workflowLoggingData.filePrefix;
                }
            }
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheWfLogging.strUserOperationGroup, cacheWfLogging.strUserOperationUser))
            {
                if (!string.IsNullOrEmpty(workflowLoggingData.fileSuffix))
                {
                    cacheWfLogging.strFileNameSuffix = workflowLoggingData.fileSuffix;
                }
            }

            return true;
        }


        // Workflow(Routing) 

        /// <summary>
        /// Workflow(Routing)を保存する
        /// </summary>
        /// <param name="workflowRouting"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteWorkflowRoutingInfo(WorkflowRouting workflowRouting, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            // A null rule list is NoWriteData. An empty list goes through and replaces the cached
            // rules with an empty list.
            if (workflowRouting == null || workflowRouting.routingRuleList == null)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            CfgWfAuthorRule cacheWfAuthorRule;
            // Routing rules are stored in the author rule section of the cache.
            Return ret = cacheOption.GetCfgWfAuthorRule(out cacheWfAuthorRule);
            if (ret != Return.retSuccess || cacheWfAuthorRule == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            // The manager is passed on because the helper needs it to read folder and email
            // profile lists and to resolve FTP profile IDs.
            bool isSucess = SetWorkflowAuthorRuleData(cacheOption, workflowRouting, ref cacheWfAuthorRule, installMode);

            // The section is stored even when the helper returns early because of the lock. The
            // helper returns true on every path, so Fail comes only from this store.
            ret = cacheOption.SetCfgWfAuthorRule(cacheWfAuthorRule);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// WorkflowAuthorRuleの値を書き込む
        /// </summary>
        /// <param name="cacheOption"></param>
        /// <param name="workflowRouting"></param>
        /// <param name="cacheWfAuthorRule"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetWorkflowAuthorRuleData(CacheOptionManager cacheOption, WorkflowRouting workflowRouting, ref CfgWfAuthorRule cacheWfAuthorRule, R4OptionConverter.InstallMode installMode)
        {
            // isAllAdd is true exactly when installMode is OVER_WRITING, and then the add lock is
            // ignored.
            bool isAllAdd = false;
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING)
            {
                isAllAdd = true;
            }

            if (!isAllAdd && IsLockedOption(cacheWfAuthorRule.strAuthorRuleAddGroup, cacheWfAuthorRule.strAuthorRuleAddUser))
            {
                return true;
            }

            // Rules are built into a new list that replaces the cached rule list entirely at the
            // end. Cached rules are not merged with the new ones.
            ArrayList cacheRoutingRuleList = new ArrayList();

            foreach (WorkflowRoutingRule rule in workflowRouting.routingRuleList)
            {
                CfgWfAuthorRuleDetail cacheRule = new CfgWfAuthorRuleDetail();

                // The sender's protocol decides the sender type: FTP senders become type 2 with an
                // FTP sender object, all others type 1 with a mail sender. A rule whose sender
                // kind has no entry in the matching name table is dropped.
                if (rule.sender.isFtpProtocol)
                {
                    if (nameTableListFtp.Count < 1)
                    {
                        // ユーザーが選択できるものがないので、リネームテーブルに入っていなければ保存しない
                        continue;
                    }
                    cacheRule.uiSenderType = 2;
                    // The new detail's own FTP sender object is filled through CreateFtpInfo and
                    // assigned back, so its profile comes from nameTableListFtp or is 0.
                    CfgWfFTPInfo ftpInfo = cacheRule.clsFTPSender;
                    CreateFtpInfo(ref ftpInfo, rule.sender, cacheOption);
                    cacheRule.clsFTPSender = ftpInfo;
                }
                else
                {
                    if (nameTableListMail.Count < 1)
                    {
                        // ユーザーが選択できるものがないので、リネームテーブルに入っていなければ保存しない
                        continue;
                    }

                    cacheRule.uiSenderType = 1; // Mail
                    // The mail sender gets the default mail profile, like every other mail target
                    // built by CreateMailAddressInfo.
                    CfgWfMailAddressInfo address = cacheRule.clsMailSender;
                    CreateMailAddressInfo(ref address, rule.sender, cacheOption);
                    cacheRule.clsMailSender = address;
                }

                ArrayList receiverList;
                // Receiver lists are converted only for the kinds that have profiles in the name
                // tables. Otherwise they are set to empty lists, which keeps the Count tests below
                // away from null.
                if (nameTableListFtp.Count > 0)
                {
                    // Each FTP receiver of the rule becomes a CfgWfFTPInfo whose profile is
                    // resolved by display name.
                    CreateFtpReceiverList(out receiverList, rule.ftpReceiverList, cacheOption);
                    cacheRule.arrFTPReceiver = receiverList;
                }
                else
                {
                    cacheRule.arrFTPReceiver = new ArrayList();
                }

                if (nameTableListMail.Count > 0)
                {
                    // To, Cc and Bcc are converted one after another into separate lists, each
                    // with the default mail profile.
                    CreateMailReceiverList(out receiverList, rule.mailToReceiverList, cacheOption);
                    cacheRule.arrMailToReceiver = receiverList;
                    CreateMailReceiverList(out receiverList, rule.mailCcReceiverList, cacheOption);
                    cacheRule.arrMailCcReceiver = receiverList;
                    CreateMailReceiverList(out receiverList, rule.mailBccReceiverList, cacheOption);
                    cacheRule.arrMailBccReceiver = receiverList;

                    // Subject and body are copied as given, including null, and only when mail
                    // profiles exist.
                    cacheRule.strSubject = rule.subject;
                    cacheRule.strBody = rule.body;
                }
                else
                {
                    cacheRule.arrMailToReceiver = new ArrayList();
                    cacheRule.arrMailCcReceiver = new ArrayList();
                    cacheRule.arrMailBccReceiver = new ArrayList();
                }

                // 送信タイミングの計算
                uint sendTiming = 2;    // 音声のみ
                // The send type is derived from the converted mail receivers: any To, Cc or Bcc
                // entry gives 1, otherwise 2. For example, a rule with two FTP receivers and no
                // mail receivers gets 2. Adding one Cc receiver makes it 1.
                if (cacheRule.arrMailToReceiver.Count > 0 || cacheRule.arrMailCcReceiver.Count > 0 || cacheRule.arrMailBccReceiver.Count > 0)
                {
                    sendTiming = 1;     // 文書のみ
                }
                cacheRule.uiSendType = sendTiming;

                // 送信先フォルダの計算
                uint destType = 0;
                ArrayList folders;
                // フォルダ情報を取得する
                cacheOption.GetCfgFdFolderList(out folders);
                // The destination is the type of the first folder whose path equals the rule's
                // folder path, compared ignoring case. Standard folders are searched before custom
                // ones.
                if (folders != null)
                {
                    foreach (CfgFdFolder folderInfo in folders)
                    {
                        if (string.Compare(folderInfo.strPath, rule.folderPath, true) == 0)
                        {
                            destType = folderInfo.uiType;
                            break;
                        }
                    }
                    // A type of 0 after the first search means no standard folder matched, so the
                    // custom folder list is searched the same way.
                    if (destType == 0)
                    {
                        // 一致したフォルダ情報が取得できなかった場合は、カスタムフォルダを検索する
                        cacheOption.GetCfgFdCustomFolderList(out folders);
                        foreach (CfgFdFolder folderInfo in folders)
                        {
                            if (string.Compare(folderInfo.strPath, rule.folderPath, true) == 0)
                            {
                                destType = folderInfo.uiType;
                                break;
                            }
                        }
                    }
                    // A rule whose path matches no folder is dropped. When the standard folder
                    // list is null, the search is skipped and the rule is kept with destination
                    // "0".
                    if (destType == 0)
                    {
                        // カスタムフォルダ・規定のフォルダ情報を取得できなかった場合は、次のルールへ
                        continue;
                    }
                }

                // The folder type is stored as its decimal string, so type 1002 becomes "1002".
                // uiAutomatic below is set only when enableReturnMethod is 1, and otherwise keeps
                // the new object's default.
                cacheRule.strDestinationFolder = destType.ToString();

                // 送信方法
                if (rule.enableReturnMethod == 1)
                {
                    // ルールにより自動
                    cacheRule.uiAutomatic = 1;
                }

                // 返信先
                if (rule.returnDocumentSender == 1)
                {
                    // returnDocumentSender 1 maps to destination 1 and 0 maps to destination 2.
                    // Any other value leaves uiSendDestination at the new object's default.
                    cacheRule.uiSendDestination = 1;
                }
                else if (rule.returnDocumentSender == 0)
                {
                    cacheRule.uiSendDestination = 2;
                }

                cacheRoutingRuleList.Add(cacheRule);
            }

            // The rebuilt list replaces the cached rules, so rules dropped above for missing
            // profiles or folders are gone from the section even if they were cached before.
            cacheWfAuthorRule.cntAuthorRuleList = cacheRoutingRuleList;

            return true;
        }

        /// <summary>
        /// Copies the address and display name, then looks the display name up in nameTableListFtp,
        /// which maps an R4 profile name to the name WriteMailFtpFTP saved it under. For example,
        /// an R4 name "Srv" saved as "Srv_1" gives "Srv_1", whose ID is then fetched from the
        /// manager.
        /// </summary>
        private static void CreateFtpInfo(ref CfgWfFTPInfo to, TargetInfo from, CacheOptionManager cacheOption)
        {
            to.strAddress = from.address;
            to.strName = from.displayName;

            // リネームテーブルを元に、更新したNameからプロファイル名を取得する
            string nameTag;
            // The table key is the display name, so the TargetInfo's display name must equal the
            // R4 FTP profile name for a profile to be assigned.
            if (!nameTableListFtp.TryGetValue(from.displayName, out nameTag))
            {
                // リネームテーブルに無い場合は、プロファイル未割り当てとする
                to.uiProfile = 0;
                // With no table entry the target keeps its address and name but gets profile 0.
                return;
            }

            // FTPプロファイル名から、プロファイルIDに変換する
            uint profileId = cacheOption.GetCfgMfFTPProfileNameToId(nameTag);

            // IDを割り付けてもらう
            to.uiProfile = profileId;
        }

        /// <summary>
        /// FTP送信先リストを変換する
        /// </summary>
        /// <param name="receiverList"></param>
        /// <param name="ftpReceiverList"></param>
        /// <param name="cacheOption"></param>
        private static void CreateFtpReceiverList(out ArrayList receiverList, ArrayList ftpReceiverList, CacheOptionManager cacheOption)
        {
            // Same conversion as ConvertFtpInfoList. Each element must be a TargetInfo, and each
            // gets its profile through CreateFtpInfo.
            receiverList = new ArrayList();
            foreach (TargetInfo val in ftpReceiverList)
            {
                CfgWfFTPInfo ftpInfo = new CfgWfFTPInfo();
                CreateFtpInfo(ref ftpInfo, val, cacheOption);
                receiverList.Add(ftpInfo);
            }
        }

        /// <summary>
        /// Every mail target gets the default mail profile: the first profile whose
        /// uiProfileDefault is 1. With none, or a null profile list, it gets 0. The target's own
        /// data plays no part in this choice.
        /// </summary>
        private static void CreateMailAddressInfo(ref CfgWfMailAddressInfo to, TargetInfo from, CacheOptionManager cacheOption)
        {
            // デフォルトプロファイルを取得する
            uint profileID = 0;
            ArrayList profiles;
            // 通知プロファイル情報を取得する
            cacheOption.GetCfgMfEmailProfileList(out profiles);
            // The profile list is read again on every call, so profiles added by WriteMailFtpEmail
            // earlier in the same run are already visible here.
            if (profiles != null)
            {
                // The loop stops at the first default profile, so when several are marked default
                // the earliest in the list wins.
                foreach (CfgMfEmailProfile profileInfo in profiles)
                {
                    if (profileInfo.uiProfileDefault == 1)
                    {
                        profileID = profileInfo.uiProfileId;
                        break;
                    }
                }
            }

            CreateMailAddressInfo(ref to, from, profileID);
        }

        /// <summary>
        /// Copies the target fields as given. notesID is turned into its string form with ToString,
        /// and the profile ID is taken from the caller.
        /// </summary>
        private static void CreateMailAddressInfo(ref CfgWfMailAddressInfo to, TargetInfo from, uint formProfileID)
        {
            to.strName = from.displayName;
            to.strEmailAddress = from.address;
            to.strEntryId = from.entryID;
            to.strNotesId = from.notesID.ToString();
            to.strNotesAddressBook = from.adrBookFilePath;
            to.strType = from.type;
            to.uiProfile = formProfileID;
        }

        /// <summary>
        /// メール送信先リストを変換する
        /// </summary>
        /// <param name="receiverList"></param>
        /// <param name="mailReceiverList"></param>
        /// <param name="cacheOption"></param>
        private static void CreateMailReceiverList(out ArrayList receiverList, ArrayList mailReceiverList, CacheOptionManager cacheOption)
        {
            // Same conversion as ConvertMailInfoList, used for the To, Cc and Bcc lists of routing
            // rules.
            receiverList = new ArrayList();
            foreach (TargetInfo val in mailReceiverList)
            {
                CfgWfMailAddressInfo mailAddressInfo = new CfgWfMailAddressInfo();
                CreateMailAddressInfo(ref mailAddressInfo, val, cacheOption);
                receiverList.Add(mailAddressInfo);
            }
        }

        // User Setting

        /// <summary>
        /// Keyoardで書き込む
        /// </summary>
        /// <param name="userSettingData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="managerOption"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteUserSetting(UserSetting userSettingData, CacheOptionManager cacheOption, OptionManager managerOption, R4OptionConverter.InstallMode installMode)
        {
            // Reads other settings from managerOption and the keyboard section from cacheOption.
            // If either read fails, or the keyboard has no category table, the method returns
            // NoXMLData before anything changes.
            if (userSettingData == null)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            UsrOtherSettings otherSetting;
            // Unlike every other writer, this one also reads from and writes to OptionManager
            // rather than only the cache.
            Return ret = managerOption.GetUsrOtherSettings(out otherSetting);
            if (ret != Return.retSuccess || otherSetting == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            CfgUsKeyboard cacheKeyboard;
            // A null cntCategory counts as missing data, because the helper enumerates it.
            ret = cacheOption.GetCfgUsKeyboard(out cacheKeyboard);
            if (ret != Return.retSuccess || cacheKeyboard == null || cacheKeyboard.cntCategory == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            bool isSucess = true;

            // ユーザー環境設定
            isSucess = SetUserSetting(userSettingData, ref otherSetting, ref cacheKeyboard, installMode);

            // 書き込み
            ret = cacheOption.SetCfgUsKeyboard(cacheKeyboard);
            // The keyboard store failing does not prevent the other settings from being stored
            // next.
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            // The other settings are stored last and carry the function key enable flag, which the
            // helper sets even when the keyboard section is locked.
            ret = managerOption.SetUsrOtherSettings(otherSetting);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// ユーザー設定（キーボード）を書き込む
        /// </summary>
        /// <param name="userSettingData"></param>
        /// <param name="otherSetting"></param>
        /// <param name="cacheKeyboard"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetUserSetting(UserSetting userSettingData, ref UsrOtherSettings otherSetting, ref CfgUsKeyboard cacheKeyboard, R4OptionConverter.InstallMode installMode)
        {
            // The result is false only when the keyboard has no categories.
            bool isSucess = true;

            // A.機能キー有効
            otherSetting.uiHotKey = (uint)userSettingData.ENABLE_FUNCTION_KEYS;

            // uiHotKey is set before the lock test, so the enable flag is copied even when the
            // keyboard section is locked. Only the per-command keys honour the lock.
            if (installMode != R4OptionConverter.InstallMode.OVER_WRITING && IsLockedOption(cacheKeyboard.strKeyboardGroup, cacheKeyboard.strKeyboardUser))
            {
                return isSucess;
            }

            // 複数のカテゴリーがあるかもしれないので配列でキーを取得する            
            List<string> mainKeys = new List<string>();
            // Category entries are copied into a new Hashtable with string keys, and that table
            // replaces cntCategory at the end. mainKeys lets the loop walk the categories while
            // entries in mainDic are being reassigned.
            Hashtable mainDic = new Hashtable();
            string mainKey;
            // cntCategory is enumerated as DictionaryEntry items, so it must be a non-generic
            // dictionary such as a Hashtable.
            foreach (DictionaryEntry entryCategory in cacheKeyboard.cntCategory)
            {
                mainKey = entryCategory.Key.ToString();
                mainKeys.Add(mainKey);
                mainDic[mainKey] = entryCategory.Value;
            }

            // 基本的にカテゴリーは一つしかない。見つからない場合はキーボードがない時
            if (mainKeys.Count == 0)
            {
                // No categories marks failure, but the empty Hashtable is still assigned and then
                // stored by the caller.
                isSucess = false;
            }

            // 複数のカテゴリーがあるかもしれないで、カテゴリ分ループする
            for (int i = 0; i < mainKeys.Count; i++)
            {
                // Each category value must be an ArrayList of CfgUsKeyboardCommand, as the casts
                // require.
                ArrayList subDic = (ArrayList)mainDic[mainKeys[i]];

                // カテゴリーの中の何種類かのコマンドがあるのでループする
                for (int j = 0; j < subDic.Count; j++)
                {
                    CfgUsKeyboardCommand cacheCommand = (CfgUsKeyboardCommand)subDic[j];

                    // コマンド単位で、R4が持っているコマンドに差があるかもしれないのでSwitch文で処理する
                    KeyboardCommand itemName = (KeyboardCommand)cacheCommand.uiName;

                    // A command is identified by casting uiName to KeyboardCommand. A command that
                    // matches none of the six cases keeps its stroke unchanged, and each R4 key
                    // value is written only when non-negative.
                    switch (itemName)
                    {
                        // 設定ファイルに書かれていないコマンドは無視する

                        // 再生/停止
                        case KeyboardCommand.PlayStop:
                            if (userSettingData.FUNCTION_KEY_PLAY_STOP >= 0)
                            {
                                // 再生/停止
                                cacheCommand.uiStorake = (uint)userSettingData.FUNCTION_KEY_PLAY_STOP;
                            }
                            break;
                        // 早送り
                        case KeyboardCommand.FastForward:
                            if (userSettingData.FUNCTION_KEY_FF >= 0)
                            {
                                // 早送り
                                cacheCommand.uiStorake = (uint)userSettingData.FUNCTION_KEY_FF;
                            }
                            break;
                        // 巻戻し
                        case KeyboardCommand.Rewind:
                            if (userSettingData.FUNCTION_KEY_REW >= 0)
                            {
                                // 巻戻し
                                cacheCommand.uiStorake = (uint)userSettingData.FUNCTION_KEY_REW;
                            }
                            break;
                        // 音量増加                        
                        case KeyboardCommand.VolumeUp:
                            if (userSettingData.FUNCTION_KEY_VOLUME >= 0)
                            {
                                // 音量増加
                                cacheCommand.uiStorake = (uint)userSettingData.FUNCTION_KEY_VOLUME;
                            }
                            break;
                        // 早回し                        
                        case KeyboardCommand.SpeedUp:
                            if (userSettingData.FUNCTION_KEY_SPEED >= 0)
                            {
                                // 早回し
                                cacheCommand.uiStorake = (uint)userSettingData.FUNCTION_KEY_SPEED;
                            }
                            break;
                        // なし
                        case KeyboardCommand.None:
                            if (userSettingData.FUNCTION_KEY_DISABLE >= 0)
                            {
                                // なし
                                cacheCommand.uiStorake = (uint)userSettingData.FUNCTION_KEY_DISABLE;
                            }
                            break;
                    }
                    // 書き込み
                    subDic[j] = cacheCommand;
                }
                // 最終書き込み
                mainDic[mainKeys[i]] = subDic;
            }

            // 書き込み
            cacheKeyboard.cntCategory = mainDic;

            return isSucess;
        }


        // Mail/FTP/Email

        /// <summary>
        /// MailFTPEmailの値を書き込む
        /// </summary>
        /// <param name="mailFTPEmailData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteMailFtpEmail(MailFtpEmail mailFTPEmailData, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            // A null object, a null list or an empty list all give NoWriteData, checked before the
            // manager.
            if (mailFTPEmailData == null || mailFTPEmailData.profileList == null || mailFTPEmailData.profileList.Count == 0)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            bool isSucess = true;

            CfgMfEmail cacheMailFTPEmail;
            Return ret = cacheOption.GetCfgMfEmail(out cacheMailFTPEmail);
            // The add lock is tested only when the email section can be read. If the read fails,
            // profiles are still added. A locked section returns Success, not Fail, with no
            // profile added and nothing put into nameTableListMail.
            if (ret == Return.retSuccess && cacheMailFTPEmail != null)
            {
                // 上書きしない場合はロックされているかどうかを判定する
                if (installMode != R4OptionConverter.InstallMode.OVER_WRITING && IsLockedOption(cacheMailFTPEmail.strAddGroup, cacheMailFTPEmail.strAddUser))
                {
                    // 権限がない場合は処理しない
                    return ResultR4OptionWriteXML.Success;
                }
            }

            // Each R4 profile is added as a new cache profile. Existing profiles are never
            // updated, only avoided by renaming.
            for (int i = 0; i < mailFTPEmailData.profileList.Count; i++)
            {
                // EMailプロファイルをセット
                MailProfile profileData = (MailProfile)mailFTPEmailData.profileList[i];

                // Null profile entries are skipped without marking failure.
                if (profileData != null)
                {
                    // 同じ設定名がすでにあるならば、枝番処理を加える
                    string key = profileData.profileName;
                    string changeKey = key;
                    int checkCount = 1;
                    // Appends _1, _2 and so on until the name is free, the loop treating an ID of
                    // 0 as a free name. For example, if "Office" and "Office_1" exist, the profile
                    // is saved as "Office_2".
                    while (cacheOption.GetCfgMfEmailProfileNameToId(changeKey) != 0)
                    {
                        // The suffix is always added to the original name, not to the last tried
                        // name, so the tries are "Office_1", then "Office_2", not "Office_1_2".
                        changeKey = key + "_" + checkCount.ToString();
                        checkCount++;
                    }

                    // 名称の更新
                    profileData.profileName = changeKey;

                    CfgMfEmailProfile cacheProfile;

                    // メール送受信（EMailProfile）を作る
                    ret = cacheOption.CreateCfgMfEmailProfile(out cacheProfile);

                    // clsDetail must exist too, since SetMailFtpEmailData fills it. Without it the
                    // profile is neither added nor recorded in the name table.
                    if (ret != Return.retSuccess || cacheProfile == null || cacheProfile.clsDetail == null)
                    {
                        isSucess = false;
                    }
                    else
                    {
                        if (!SetMailFtpEmailData(profileData, ref cacheProfile))
                        {
                            isSucess = false;
                        }
                        // The profile is added even if copying its fields reported failure. The
                        // original R4 name is then mapped to the saved name in nameTableListMail
                        // even when the add failed. Dictionary.Add throws ArgumentException if
                        // that R4 name is already a key.
                        ret = cacheOption.AddCfgMfEmailProfile(cacheProfile);
                        if (ret != Return.retSuccess)
                        {
                            isSucess = false;
                        }

                        // リネームテーブルにそれぞれキー名称と保存したプロファイル名を入れる
                        nameTableListMail.Add(key, profileData.profileName);
                    }
                }
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// MailFTPEmail内容書き込む
        /// </summary>
        /// <param name="profileData"></param>
        /// <param name="cacheProfile"></param>
        /// <returns>結果</returns>
        private static bool SetMailFtpEmailData(MailProfile profileData, ref CfgMfEmailProfile cacheProfile)
        {
            // デフォルトメールサーバー
            if (profileData.defaultMail >= 0)
            {
                // Only non-negative numbers and non-empty strings replace the defaults of the
                // freshly created profile.
                cacheProfile.uiProfileDefault = (uint)profileData.defaultMail;
            }

            // 通信プロトコル
            if (profileData.protocol >= 0)
            {
                cacheProfile.uiProtocol = (uint)profileData.protocol;
            }

            // 設定名
            if (!string.IsNullOrEmpty(profileData.profileName))
            {
                // profileName already holds the free name chosen by WriteMailFtpEmail, so the
                // stored profile never takes an existing name.
                cacheProfile.strProfileName = profileData.profileName;
            }

            // ログイン名
            if (!string.IsNullOrEmpty(profileData.userName))
            {
                // The login name, address, servers, account name and password each follow the
                // non-empty rule.
                cacheProfile.strUserName = profileData.userName;
            }

            // メールアドレス
            if (!string.IsNullOrEmpty(profileData.address))
            {
                cacheProfile.strAddress = profileData.address;
            }

            // POP3サーバー
            if (!string.IsNullOrEmpty(profileData.POP3))
            {
                cacheProfile.strServerInformationIncomming = profileData.POP3;
            }

            // SMTPサーバー
            if (!string.IsNullOrEmpty(profileData.SMTP))
            {
                cacheProfile.strServerInformationOutgoing = profileData.SMTP;
            }

            // アカウント名
            if (!string.IsNullOrEmpty(profileData.accountName))
            {
                cacheProfile.strAccountName = profileData.accountName;
            }

            // パスワード
            if (!string.IsNullOrEmpty(profileData.password))
            {
                cacheProfile.strPassword = profileData.password;
            }

            // MailFtpEmail(Detail)
            CfgMfEmailProfileDetail cacheDetail = cacheProfile.clsDetail;
            // The detail object is filled through a local and assigned back. The detail step's
            // result becomes the result of this method.
            bool isSucess = SetMailFtpEmailDitailData(profileData, ref cacheDetail);
            cacheProfile.clsDetail = cacheDetail;

            return isSucess;
        }

        /// <summary>
        /// MailFTPEmail(Email Detail)内容書き込む
        /// </summary>
        /// <param name="profileData"></param>
        /// <param name="cacheProfileDetail"></param>
        /// <returns>結果</returns>
        private static bool SetMailFtpEmailDitailData(MailProfile profileData, ref CfgMfEmailProfileDetail cacheProfileDetail)
        {
            // Nothing in this method sets the flag to false, so the detail step returns true on
            // every path.
            bool isSucess = true;

            // ダイアルアップネットワーク～ダイアルアップの接続名（接続先の名称）
            if (profileData.dialupConnection >= 0)
            {
                // Numeric detail fields such as the dial-up flag, authentication flags, delivery
                // flag and port numbers are each copied only when non-negative.
                cacheProfileDetail.uiConnectionUseDialup = (uint)profileData.dialupConnection;
            }

            // ダイアルアップネットワーク～ダイアルアップの接続名（接続先の名称）
            if (!string.IsNullOrEmpty(profileData.dialupConnectionName))
            {
                // Names and passwords in the detail follow the non-empty rule.
                cacheProfileDetail.strConnectionDialup = profileData.dialupConnectionName;
            }

            // POP before SMTPを使用する～POP before SMTPを使用するかどうか
            if (profileData.SMTPAuth >= 0)
            {
                cacheProfileDetail.uiOutgoingServerAuthentication = (uint)profileData.SMTPAuth;
            }

            // POP before SMTPを使用する～POP before SMTPを使用するかどうか
            if (profileData.SMTPAuthType >= 0)
            {
                cacheProfileDetail.uiOutgoingServerValue = (uint)profileData.SMTPAuthType;
            }

            if (!string.IsNullOrEmpty(profileData.SMTPAuthAccountName))
            {
                // 送信サーバー認証～アカウント名
                cacheProfileDetail.strOutgoingServerName = profileData.SMTPAuthAccountName;
            }

            // 送信サーバー認証～パスワード
            if (!string.IsNullOrEmpty(profileData.SMTPAuthPassword))
            {
                cacheProfileDetail.strOutgoingServerPass = profileData.SMTPAuthPassword;
            }

            // メールサーバーの保存～する
            if (profileData.delivery >= 0)
            {
                cacheProfileDetail.uiDeliveryServerSave = (uint)profileData.delivery;
            }

            // 通信ポート番号設定～送信に使うポート番号
            if (profileData.SMTPPortNumber >= 0)
            {
                // Port numbers are copied as given once non-negative. No upper bound is applied.
                cacheProfileDetail.uiPortSettingSMTPPort = (uint)profileData.SMTPPortNumber;
            }

            // 通信ポート番号設定～受信に使うポート番号
            if (profileData.POPPortNumber >= 0)
            {
                cacheProfileDetail.uiPortSettingPOPPort = (uint)profileData.POPPortNumber;
            }

            // R5にのみ存在するメンバー　結果ログが出ても問題なしと思われる
            cacheProfileDetail.uiPortSettingPOPSSL = (uint)0;
            // Both SSL flags are set to 0 for every imported profile, whatever else R4 held.
            cacheProfileDetail.uiPortSettingSMTPSSL = (uint)0;

            return isSucess;
        }


        // Mail/FTP/FTP

        /// <summary>
        /// MailFTPFTPの値を書き込む
        /// </summary>
        /// <param name="mailFTPFTPData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteMailFtpFTP(MailFtpFTP mailFTPFTPData, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            // A null object, a null list or an empty list all give NoWriteData, checked before the
            // manager.
            if (mailFTPFTPData == null || mailFTPFTPData.profileList == null || mailFTPFTPData.profileList.Count == 0)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            bool isSucess = true;

            CfgMfFTP cacheMailFTPFTP;
            Return ret = cacheOption.GetCfgMfFTP(out cacheMailFTPFTP);
            // As for email, the add lock is tested only when the FTP section can be read. A locked
            // section returns Success with no profile added and nothing recorded in
            // nameTableListFtp.
            if (ret == Return.retSuccess && cacheMailFTPFTP != null)
            {
                // 上書きしない場合はロックされているかどうかを判定する
                if (installMode != R4OptionConverter.InstallMode.OVER_WRITING && IsLockedOption(cacheMailFTPFTP.strAddGroup, cacheMailFTPFTP.strAddUser))
                {
                    // 権限がない場合は処理しない
                    return ResultR4OptionWriteXML.Success;
                }
            }

            // FTPプロファイルをセット
            for (int i = 0; i < mailFTPFTPData.profileList.Count; i++)
            {
                // Each element must be an FtpProfile. Null entries are skipped without marking
                // failure.
                FtpProfile profileData = (FtpProfile)mailFTPFTPData.profileList[i];

                if (profileData != null)
                {
                    // 同じ設定名がすでにあるならば、枝番処理を加える
                    string key = profileData.profileName;
                    string changeKey = key;
                    int checkCount = 1;
                    // Same suffix search as for email profiles, using FTP profile names. For
                    // example, if "Srv" exists and "Srv_1" is free, the profile is saved as
                    // "Srv_1".
                    while (cacheOption.GetCfgMfFTPProfileNameToId(changeKey) != 0)
                    {
                        changeKey = key + "_" + checkCount.ToString();
                        // checkCount keeps counting across the tries, so each try uses the next
                        // number after the original name.
                        checkCount++;
                    }

                    // 名称の更新
                    profileData.profileName = changeKey;

                    // メール送受信（MfFTPFTPProfile）を作る
                    CfgMfFTPProfile cacheProfile;
                    ret = cacheOption.CreateCfgMfFTPProfile(out cacheProfile);

                    // A failed create neither adds nor records the profile, so targets naming it
                    // later get profile 0 in CreateFtpInfo.
                    if (ret != Return.retSuccess || cacheProfile == null)
                    {
                        isSucess = false;
                    }
                    else
                    {
                        if (!SetMailFtpFTPData(profileData, ref cacheProfile))
                        {
                            isSucess = false;
                        }
                        // The profile is added even if copying its fields reported failure. The R4
                        // name is then recorded in nameTableListFtp, and Dictionary.Add throws if
                        // that R4 name is already a key.
                        ret = cacheOption.AddCfgMfFTPProfile(cacheProfile);
                        if (ret != Return.retSuccess)
                        {
                            isSucess = false;
                        }

                        // リネームテーブルにそれぞれキー名称と保存したプロファイル名を入れる
                        nameTableListFtp.Add(key, profileData.profileName);
                    }
                }
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// MailFTPFTP内容書き込む
        /// </summary>
        /// <param name="profileData"></param>
        /// <param name="cacheProfile"></param>
        /// <returns>結果</returns>
        private static bool SetMailFtpFTPData(FtpProfile profileData, ref CfgMfFTPProfile cacheProfile)
        {
            // プロファイル利用/リネームの利用
            if (profileData.useReceive >= 0)
            {
                // Only non-negative numbers and non-empty strings replace the defaults of the
                // freshly created FTP profile.
                cacheProfile.uiProfileUseReceive = (uint)profileData.useReceive;
            }

            // 設定名
            if (!string.IsNullOrEmpty(profileData.profileName))
            {
                cacheProfile.strProfileName = profileData.profileName;
            }

            // ログイン名
            if (!string.IsNullOrEmpty(profileData.ftpUserID))
            {
                // The login ID, password and server address follow the non-empty rule.
                cacheProfile.strLoginID = profileData.ftpUserID;
            }
            // パスワード
            if (!string.IsNullOrEmpty(profileData.ftpPassword))
            {
                cacheProfile.strPassword = profileData.ftpPassword;
            }

            // サーバー名
            if (!string.IsNullOrEmpty(profileData.ftpAddress))
            {
                cacheProfile.strServerInformationAddress = profileData.ftpAddress;
            }

            // ポート番号
            if (profileData.ftpPortNumber >= 0)
            {
                // The port is copied when non-negative. Below it, the SSL flag is set to 0 for
                // every imported profile.
                cacheProfile.uiServerInformationPort = (uint)profileData.ftpPortNumber;
            }

            // R5にのみ存在するメンバー　結果ログが出ても問題なしと思われる
            cacheProfile.uiServerInformationSSL = (uint)0;

            // 保存先ディレクトリ（音声）
            if (!string.IsNullOrEmpty(profileData.audioFolder))
            {
                // The dictation and document folders are copied separately, each only when
                // non-empty.
                cacheProfile.strDirectryForDictation = profileData.audioFolder;
            }

            // 保存先ディレクトリ（文書）
            if (!string.IsNullOrEmpty(profileData.documentFolder))
            {
                cacheProfile.strDirectryForDocument = profileData.documentFolder;
            }

            // サーバー上の音声ファイルを削除する
            if (profileData.deleteAudioFile >= 0)
            {
                // The delete-after-receive flag is copied when non-negative.
                cacheProfile.uiDetailDeleteFile = (uint)profileData.deleteAudioFile;
            }

            // Returns true on every path, so in WriteMailFtpFTP failure comes only from the create
            // and add calls.
            return true;
        }


        // Mail/FTP/SendReceive     

        /// <summary>
        /// MailFTPSendReceiveの値を書き込む
        /// </summary>
        /// <param name="mailFTPSendReceiveData"></param>
        /// <param name="cacheOption"></param>
        /// <param name="installMode"></param>
        internal static ResultR4OptionWriteXML WriteMailFtpSendReceive(MailFtpSendReceive mailFTPSendReceiveData, CacheOptionManager cacheOption, R4OptionConverter.InstallMode installMode)
        {
            // Only a null R4 object counts as no data here.
            if (mailFTPSendReceiveData == null)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }


            CfgMfSendReceive cacheSendReceive;
            // A failed or null send/receive section returns NoXMLData.
            Return ret = cacheOption.GetCfgMfSendReceive(out cacheSendReceive);
            if (ret != Return.retSuccess || cacheSendReceive == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            bool isSucess = SetMailFtpSendReceiveData(mailFTPSendReceiveData, ref cacheSendReceive, installMode);

            // The section is stored after the helper, which returns true on every path, so Fail
            // comes only from this store.
            ret = cacheOption.SetCfgMfSendReceive(cacheSendReceive);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// MailFtpSendReceiveの値を書き込む
        /// </summary>
        /// <param name="mailFTPSendReceiveData"></param>
        /// <param name="cacheSendReceive"></param>
        /// <param name="installMode"></param>
        /// <returns>結果</returns>
        private static bool SetMailFtpSendReceiveData(MailFtpSendReceive mailFTPSendReceiveData, ref CfgMfSendReceive cacheSendReceive, R4OptionConverter.InstallMode installMode)
        {
            // 送信間隔
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheSendReceive.strSendIntervalGroup, cacheSendReceive.strSendIntervalUser))
            {
                // The send flags and the send interval share the send interval lock. The receive
                // flags and interval share the receive lock.
                if (mailFTPSendReceiveData.automaticallySend >= 0)
                {
                    cacheSendReceive.uiSendIntervalAutomaticallySend = (uint)mailFTPSendReceiveData.automaticallySend;
                }
                if (mailFTPSendReceiveData.sendFunction >= 0)
                {
                    cacheSendReceive.uiSendIntervalSendFunction = (uint)mailFTPSendReceiveData.sendFunction;
                }
                if (mailFTPSendReceiveData.sendInterval >= 0)
                {
                    // An interval of 0 is accepted and copied, unlike the > 0 tests used for some
                    // other intervals in this class.
                    cacheSendReceive.uiSendIntervalInterval = (uint)mailFTPSendReceiveData.sendInterval;
                }
            }

            // 受信間隔
            if (installMode == R4OptionConverter.InstallMode.OVER_WRITING || !IsLockedOption(cacheSendReceive.strReceiveIntervalGroup, cacheSendReceive.strReceiveIntervalUser))
            {
                // The receive block is independent of the send block, so one can be locked while
                // the other is written.
                if (mailFTPSendReceiveData.automaticallyReceive >= 0)
                {
                    cacheSendReceive.uiReceiveIntervalAutomaticallyReceive = (uint)mailFTPSendReceiveData.automaticallyReceive;
                }
                if (mailFTPSendReceiveData.receiveInterval >= 0)
                {
                    cacheSendReceive.uiReceiveIntervalInterval = (uint)mailFTPSendReceiveData.receiveInterval;
                }
            }

            return true;
        }


        // Mail/FTP/POP SMTP Address

        /// <summary>
        /// MailFtpPopSmtpAddressの値を書き込む
        /// </summary>
        /// <param name="mailFTPSMTPAddressData"></param>
        /// <param name="cacheOption"></param>
        internal static ResultR4OptionWriteXML WriteMailFtpPopSmtpAddress(MailFtpPopSmtpAddress mailFTPSMTPAddressData, CacheOptionManager cacheOption)
        {
            // A null object, a null list or an empty list all give NoWriteData.
            if (mailFTPSMTPAddressData == null || mailFTPSMTPAddressData.mailAddressList == null || mailFTPSMTPAddressData.mailAddressList.Count == 0)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            // Addresses are imported only when this process has recorded at least one mail profile
            // through WriteMailFtpEmail. Otherwise NoWriteData is returned, even before the
            // manager check.
            if (nameTableListMail.Count < 1)
            {
                return ResultR4OptionWriteXML.NoWriteData;
            }
            if (cacheOption == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            CfgMfPopSmtpAddress cachePopSmtpAddress;
            // A failed or null address section returns NoXMLData.
            Return ret = cacheOption.GetCfgMfPopSmtpAddress(out cachePopSmtpAddress);
            if (ret != Return.retSuccess || cachePopSmtpAddress == null)
            {
                return ResultR4OptionWriteXML.NoXMLData;
            }

            // No installMode or lock test applies here. The addresses are appended regardless of
            // any lock strings.
            bool isSucess = AddNewAddressList(mailFTPSMTPAddressData, ref cachePopSmtpAddress);

            // The section is stored after the append. AddNewAddressList returns true on every
            // path, so Fail comes only from this store.
            ret = cacheOption.SetCfgMfPopSmtpAddress(cachePopSmtpAddress);
            if (ret != Return.retSuccess)
            {
                isSucess = false;
            }

            if (!isSucess)
            {
                return ResultR4OptionWriteXML.Fail;
            }
            return ResultR4OptionWriteXML.Success;
        }

        /// <summary>
        /// MailFtp POP SMTPのアドレス登録書き込む
        /// </summary>
        /// <param name="mailFTPSMTPAddressData"></param>
        /// <param name="cachePopSmtpAddress"></param>
        private static bool AddNewAddressList(MailFtpPopSmtpAddress mailFTPSMTPAddressData, ref CfgMfPopSmtpAddress cachePopSmtpAddress)
        {
            // 新しく上書く
            ArrayList cacheAddressList = cachePopSmtpAddress.arrMailAddress;
            // Each non-null address is appended as a new entry after the cached ones. Matching
            // addresses already cached are not searched for, so each run appends its full list.
            for (int i = 0; i < mailFTPSMTPAddressData.mailAddressList.Count; ++i)
            {
                MailAddress dicAddress = (MailAddress)mailFTPSMTPAddressData.mailAddressList[i];
                if (dicAddress != null)
                {
                    CfgMfMailAddress cacheAddress = new CfgMfMailAddress();
                    // A null or empty name or address leaves that field at the new object's
                    // default.
                    if (!string.IsNullOrEmpty(dicAddress.name))
                    {
                        cacheAddress.strName = dicAddress.name;
                    }
                    if (!string.IsNullOrEmpty(dicAddress.address))
                    {
                        cacheAddress.strAddress = dicAddress.address;
                    }
                    // The new entry is appended even when both its name and address were empty in
                    // R4.
                    cacheAddressList.Add(cacheAddress);
                }
            }

            // Assigns the extended list back for WriteMailFtpPopSmtpAddress to store.
            cachePopSmtpAddress.arrMailAddress = cacheAddressList;

            return true;
        }

        /// <summary>
        /// Maps each R4 mail profile name to the name it was saved under. WriteMailFtpEmail fills
        /// it, while SetFolderData, SetWorkflowAuthorRuleData and WriteMailFtpPopSmtpAddress only
        /// read its Count as the sign that mail profiles exist. Being static, it is shared by every
        /// call in the process, and nothing shown clears it.
        /// </summary>
        private static Dictionary<string, string> nameTableListMail = new Dictionary<string, string>();
        /// <summary>
        /// FTP counterpart, filled by WriteMailFtpFTP. SetFolderData and SetWorkflowAuthorRuleData
        /// read its Count, and CreateFtpInfo looks up a target's display name in it to find the
        /// saved profile name and from that the profile ID.
        /// </summary>
        private static Dictionary<string, string> nameTableListFtp = new Dictionary<string, string>();

        /// <summary>
        /// OptionInfoのクラスの書き込みのステータス
        /// </summary>
        public enum ResultR4OptionWriteXML
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success = 0,
            /// <summary>
            /// 失敗
            /// </summary>
            Fail = 1,
            /// <summary>
            /// 書き込むデータがない
            /// </summary>
            NoWriteData = 2,
            /// <summary>
            /// XMLデータがない
            /// </summary>
            NoXMLData = 3,
            /// <summary>
            /// サポートしていない機種
            /// </summary>
            NoSupport = 4
        }
    }
}
