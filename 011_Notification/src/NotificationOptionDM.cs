/*
 * Loads the dictating user's workflow notification settings through the shared manager from
 * OptionManagerWrapperDM and exposes them as overrides of NotificationOption. GetLatestSetting
 * must run before the properties mean anything. It caches the notification-author and author
 * sections in two fields, builds the ordered column list, resolves the sound file and fills both
 * folder lists, then terminates the manager. Each property reads the cached sections and falls
 * back to false, a default, or the logon name when a section is missing. The folder lists come
 * from walking each selected base folder on disk, recursively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OptionManagement;

namespace Notification
{
    class NotificationOptionDM : NotificationOption
    {
        /// <summary>
        /// Notification-author section cached by GetLatestSetting. It is null before the first load
        /// or when the manager has no such section, and then every notification property returns
        /// false or its default.
        /// </summary>
        private CfgWfNotificationAuthor cfgWfNotificationAuthor;
        /// <summary>
        /// Author section whose ID list feeds AuthorIDs. It is reloaded on every GetLatestSetting
        /// call.
        /// </summary>
        private CfgWfAuthor cfgWfAuthor;

        /// <summary>
        /// 有効状態
        /// </summary>
        internal override bool Enabled
        {
            get
            {
                bool enabled = false;
                // Both the flag must equal 1 and the interval must be positive, so an interval of
                // 0 turns notification off even when the flag is set.
                if (this.cfgWfNotificationAuthor != null && this.cfgWfNotificationAuthor.uiNotificationEnabled == 1 && this.cfgWfNotificationAuthor.uiNotificationInterval > 0)
                {
                    enabled = true;
                }
                return enabled;
            }
        }

        /// <summary>
        /// 更新間隔
        /// </summary>
        internal override int CheckInterval
        {
            get
            {
                // The base-class default is kept when nothing is loaded or the stored interval is
                // 0.
                int interval = NotificationOption.DefaultCheckInterval;
                if (this.cfgWfNotificationAuthor != null && this.cfgWfNotificationAuthor.uiNotificationInterval > 0)
                {
                    // The stored interval is in minutes and is converted to milliseconds. For
                    // example, 5 becomes 5 × 60 × 1000 = 300000.
                    interval = (int)this.cfgWfNotificationAuthor.uiNotificationInterval * 60 * 1000;
                }
                return interval;
            }
        }

        /// <summary>
        /// 被参照AuthorID一覧
        /// </summary>
        internal List<string> AuthorIDs
        {
            get
            {
                // A new list is built on every read, so a caller can change it without affecting
                // later reads.
                List<string> list = new List<string>();

                if (this.cfgWfAuthor != null && this.cfgWfAuthor.arrAuthorIDList != null)
                {
                    foreach(CfgWfAuthorID item in this.cfgWfAuthor.arrAuthorIDList)
                    {
                        // Only IDs whose notification flag is exactly 1 are collected, in list
                        // order, with duplicates kept.
                        if(item.uiNotification == 1)
                        {
                            list.Add(item.strId);
                        }
                    }
                }

                // 参照対象のAuthorID設定がない場合はOSログオン名
                if (list.Count == 0)
                {
                    // When no ID is flagged, or the author section is missing, the OS logon name
                    // is used instead. It is passed through CheckVer3AuthorIDString and the
                    // checked string is added, so the returned list always holds at least one
                    // entry.
                    string name = DSS.UtilityLib.AppEnvironment.GetUserName();
                    DSS.UtilityLib.StringCheck.CheckStringResult result = DSS.UtilityLib.StringCheck.CheckVer3AuthorIDString(name, 0);
                    list.Add(result.resultCheckStr);
                }
                return list;
            }
        }

        /// <summary>
        /// 優先度高のみ表示
        /// </summary>
        internal override bool HighPriority
        {
            get
            {
                // Only the exact value 1 switches an option on. Any other stored value, or a
                // missing section, gives false. IsPopup, IsPlaySound, SupportBackground and
                // AutoClosing below follow the same rule.
                bool highPriority = false;
                if (this.cfgWfNotificationAuthor != null)
                {
                    if (this.cfgWfNotificationAuthor.uiNotificationHighPriorityOnly == 1)
                    {
                        highPriority = true;
                    }
                }
                return highPriority;
            }
        }

        /// <summary>
        /// ポップアップ表示の有無
        /// </summary>
        internal override bool IsPopup
        {
            get
            {
                bool isPopup = false;
                if (this.cfgWfNotificationAuthor != null)
                {
                    if (this.cfgWfNotificationAuthor.uiNotificationPopup == 1)
                    {
                        isPopup = true;
                    }
                }
                return isPopup;
            }
        }

        /// <summary>
        /// 音声の有無
        /// </summary>
        internal override bool IsPlaySound
        {
            get
            {
                bool isPlaySound = false;
                if (this.cfgWfNotificationAuthor != null)
                {
                    if (this.cfgWfNotificationAuthor.uiNotificationSound == 1)
                    {
                        isPlaySound = true;
                    }
                }
                return isPlaySound;
            }
        }

        /// <summary>
        /// 通知領域に最小化の有無
        /// </summary>
        internal override bool SupportBackground
        {
            get
            {
                bool supportBackground = false;
                if (this.cfgWfNotificationAuthor != null)
                {
                    if (this.cfgWfNotificationAuthor.uiNotificationBackground == 1)
                    {
                        supportBackground = true;
                    }
                }
                return supportBackground;
            }
        }

        /// <summary>
        /// ポップアップ自動消去
        /// </summary>
        internal override bool AutoClosing
        {
            get
            {
                bool autoClosing = false;
                if (this.cfgWfNotificationAuthor != null)
                {
                    if (this.cfgWfNotificationAuthor.uiNotificationAutoClosing == 1)
                    {
                        autoClosing = true;
                    }
                }
                return autoClosing;
            }
        }

        /// <summary>
        /// ポップアップ表示時間
        /// </summary>
        internal override int AutoClosingTime
        {
            get
            {
                int interval = NotificationOption.DefaultAutoClosingTime;
                // A stored time of 0 keeps the base-class default. Otherwise seconds become
                // milliseconds, for example 10 becomes 10000.
                if (this.cfgWfNotificationAuthor != null && this.cfgWfNotificationAuthor.uiNotificationClosingTime > 0)
                {
                    // 秒で設定されている値をミリ秒に変換
                    interval = (int)this.cfgWfNotificationAuthor.uiNotificationClosingTime * 1000;
                }
                return interval;
            }
        }

        /// <summary>
        /// ダウンロードフォルダリスト
        /// </summary>
        internal List<NotifyFolder> DownloadFolder
        {
            // Returns the list built by the last load that found the notification section. If a
            // later load finds no such section, the previous list is kept rather than cleared.
            get { return this.downloadFolderList; }
        }

        /// <summary>
        /// 送信済みフォルダリスト
        /// </summary>
        internal List<NotifyFolder> SentItemsFolder
        {
            get { return this.sentItemFolderList; }
        }

        /// <summary>
        /// Both lists start empty, so the folder properties never return null, even before the
        /// first load.
        /// </summary>
        private List<NotifyFolder> downloadFolderList = new List<NotifyFolder>();
        private List<NotifyFolder> sentItemFolderList = new List<NotifyFolder>();

        #region インスタンス生成

        /// <summary>
        /// インスタンス生成
        /// </summary>
        internal NotificationOptionDM()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 最新設定取得
        /// </summary>
        /// <return>設定情報有無</return>
        internal override bool GetLatestSetting()
        {
            OutLog.Debug(System.Reflection.MethodBase.GetCurrentMethod(), string.Empty);

            // OptionManagerの取得
            OptionManager manager = OptionManagerWrapperDM.GetOptionManager();
            // Without a manager, the method returns false and leaves every cached value as it was.
            if (manager == null)
            {
                return false;
            }

            // Becomes true when either the notification-author section or the author section is
            // found.
            bool existCfg = false;

            // NotificationAuthor設定取得
            this.cfgWfNotificationAuthor = null;
            // The field is cleared before the out read so that a read that supplies nothing
            // leaves null rather than stale settings.
            manager.GetCfgWfNotificationAuthor(out this.cfgWfNotificationAuthor);
            if (this.cfgWfNotificationAuthor != null)
            {
                // ExtractDisplayItem reads the field just loaded, so it has to follow the read.
                this.DisplayItemList = this.ExtractDisplayItem();

                // Both folder scans call GetOptionManager again and receive the same live
                // instance. This only works because Terminate is not called until the end of this
                // method.
                this.downloadFolderList = this.GetTargetFolder(CheckMode.DownloadFolder);
                this.sentItemFolderList = this.GetTargetFolder(CheckMode.SentItemsFolder);

                string soundDir;
                // The stored sound path may be an alias. When Alias2Dir reports failure, the
                // stored string is used unchanged as the file path.
                if (manager.Alias2Dir(this.cfgWfNotificationAuthor.strNotificationSoundFile, out soundDir))
                {
                    this.SoundFile = soundDir;
                }
                else
                {
                    this.SoundFile = this.cfgWfNotificationAuthor.strNotificationSoundFile;
                }
                existCfg = true;
            }

            // Author設定取得
            this.cfgWfAuthor = null;
            // Read independently of the notification section, so either one alone makes the result
            // true.
            manager.GetCfgWfAuthor(out this.cfgWfAuthor);
            if (this.cfgWfAuthor != null)
            {
                existCfg = true;
            }

            // The highlight colour is fixed here and is not taken from the settings.
            this.HighPriorityDictationColor = System.Drawing.Color.LightSalmon;

            // UsGeneral設定取得
            OptionManagement.CfgUsGeneral cfgUsGeneral = null;
            // Language is updated only when the general section exists. Otherwise the earlier
            // value stays.
            manager.GetCfgUsGeneral(out cfgUsGeneral);
            if (cfgUsGeneral != null)
            {
                //ユーザー言語設定の取得
                this.Language = cfgUsGeneral.strLanguageSelectionLanguage;
            }

            // Releases the shared manager, so the next caller starts a fresh one. Every read above
            // must happen before this call.
            OptionManagerWrapperDM.Terminate();
            // True even when the language section is missing, as long as one of the two workflow
            // sections was found.
            return existCfg;
        }

        /// <summary>
        /// 表示されている項目の特定
        /// </summary>
        protected override List<ColumnItem> ExtractDisplayItem()
        {
            OutLog.Debug(System.Reflection.MethodBase.GetCurrentMethod(), string.Empty);

            // A missing section yields an empty list, which means no columns are shown.
            if (this.cfgWfNotificationAuthor == null)
            {
                OutLog.Warn(System.Reflection.MethodBase.GetCurrentMethod(), "No Setting: Workflow-Notification");
                return new List<ColumnItem>();
            }

            // Each column whose display flag is exactly 1 is paired with its configured order
            // value. Columns with any other flag value are left out entirely.
            List<ItemOrder> orderItemList = new List<ItemOrder>();
            #region 各項目の表示要否判定
            if (this.cfgWfNotificationAuthor.uiDispPriorityLevel == 1)
            {
                // Priority
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispPriorityLevelOrder, ColumnItem.PriorityLevel));
            }

            if (this.cfgWfNotificationAuthor.uiDispFileName == 1)
            {
                // FileName
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispFileNameOrder, ColumnItem.FileName));
            }

            if (this.cfgWfNotificationAuthor.uiDispFolder == 1)
            {
                // Folder
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispFolderOrder, ColumnItem.Folder));
            }

            if (this.cfgWfNotificationAuthor.uiDispTranscriptionist == 1)
            {
                // Transcriptionist
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispTranscriptionistOrder, ColumnItem.Transcriptionist));
            }

            if (this.cfgWfNotificationAuthor.uiDispTranscriptionCompleted == 1)
            {
                // TranscriptionCompleted
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispTranscriptionCompletedOrder, ColumnItem.TranscriptionCompleted));
            }

            if (this.cfgWfNotificationAuthor.uiDispDocument == 1)
            {
                // Document
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispDocumentOrder, ColumnItem.Document));
            }

            if (this.cfgWfNotificationAuthor.uiDispComment == 1)
            {
                // Comment
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispCommentOrder, ColumnItem.Comment));
            }

            if (this.cfgWfNotificationAuthor.uiDispSentDate == 1)
            {
                // SentDate
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispSentDateOrder, ColumnItem.SentDate));
            }

            if (this.cfgWfNotificationAuthor.uiDispAuthorID == 1)
            {
                // AuthorID
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispAuthorIDOrder, ColumnItem.AuthorID));
            }

            if (this.cfgWfNotificationAuthor.uiDispWorkTypeID == 1)
            {
                // WorkTypeID
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispWorkTypeIDOrder, ColumnItem.WorkTypeID));
            }

            if (this.cfgWfNotificationAuthor.uiDispOptionItem1 == 1)
            {
                // OptionItem1
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispOptionItem1Order, ColumnItem.OptionItem01));
            }

            if (this.cfgWfNotificationAuthor.uiDispOptionItem2 == 1)
            {
                // OptionItem2
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispOptionItem2Order, ColumnItem.OptionItem02));
            }

            if (this.cfgWfNotificationAuthor.uiDispOptionItem3 == 1)
            {
                // OptionItem3
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispOptionItem3Order, ColumnItem.OptionItem03));
            }

            if (this.cfgWfNotificationAuthor.uiDispOptionItem4 == 1)
            {
                // OptionItem4
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispOptionItem4Order, ColumnItem.OptionItem04));
            }

            if (this.cfgWfNotificationAuthor.uiDispOptionItem5 == 1)
            {
                // OptionItem5
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispOptionItem5Order, ColumnItem.OptionItem05));
            }

            if (this.cfgWfNotificationAuthor.uiDispOptionItem6 == 1)
            {
                // OptionItem6
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispOptionItem6Order, ColumnItem.OptionItem06));
            }

            if (this.cfgWfNotificationAuthor.uiDispOptionItem7 == 1)
            {
                // OptionItem7
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispOptionItem7Order, ColumnItem.OptionItem07));
            }

            if (this.cfgWfNotificationAuthor.uiDispOptionItem8 == 1)
            {
                // OptionItem8
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispOptionItem8Order, ColumnItem.OptionItem08));
            }

            if (this.cfgWfNotificationAuthor.uiDispOptionItem9 == 1)
            {
                // OptionItem9
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispOptionItem9Order, ColumnItem.OptionItem09));
            }

            if (this.cfgWfNotificationAuthor.uiDispOptionItem10 == 1)
            {
                // OptionItem10
                orderItemList.Add(new ItemOrder(this.cfgWfNotificationAuthor.uiDispOptionItem10Order, ColumnItem.OptionItem10));
            }
            #endregion

            // 並び順でソートする
            for (int i = 0;  i < orderItemList.Count - 1; i++)
            {
                // Exchange sort: for each position i, any later entry with a smaller order is
                // swapped in, so position i ends up holding the smallest remaining order. Orders
                // [3,1,2] become [1,3,2] and then [1,2,3]. Equal orders are not kept in input
                // order: [2a,2b,1] becomes [1,2b,2a].
                for (int j = i + 1; j < orderItemList.Count; j++)
                {
                    if (orderItemList[i].Order > orderItemList[j].Order)
                    {
                        ItemOrder item = orderItemList[j];
                        orderItemList[j] = orderItemList[i];
                        orderItemList[i] = item;
                    }
                }
            }

            // ソート済みの項目リストの作成
            List<ColumnItem> retList = new List<ColumnItem>();
            // Keeps only the column identifiers, in sorted order, and drops the order numbers.
            for (int k = 0; k < orderItemList.Count; k++)
            {
                retList.Add(orderItemList[k].Item);
            }

            return retList;
        }

        /// <summary>
        /// 対象フォルダ取得
        /// </summary>
        internal List<NotifyFolder> GetTargetFolder(CheckMode checkMode)
        {
            OutLog.Debug(System.Reflection.MethodBase.GetCurrentMethod(), string.Empty);

            // Every early exit returns this empty list rather than null.
            List<NotifyFolder> folderList = new List<NotifyFolder>();

            // OptionManagerの取得
            OptionManager manager = OptionManagerWrapperDM.GetOptionManager();
            if (manager == null)
            {
                OutLog.Warn(System.Reflection.MethodBase.GetCurrentMethod(), "No OptionManager");
                return folderList;
            }

            // フォルダ情報リストを取得
            System.Collections.ArrayList alist = null;
            // Loads the folder-design list. Each entry is expected to be a CfgFdFolder, as the
            // loop below casts every element to that type.
            manager.GetCfgFdFolderList(out alist);
            if (alist == null)
            {
                OutLog.Warn(System.Reflection.MethodBase.GetCurrentMethod(), "No Setting: FolderDesign-FolderList");
                return folderList;
            }

            // Workflowで使用する親フォルダリスト作成
            List<CfgFdFolder> baseFolderList = new List<CfgFdFolder>();
            // The enabled and disabled path lists collect every physical folder, not only the base
            // folders. GetTargetFolders matches against them later.
            List<string> enbaleFolderList = new List<string>();
            List<string> disableFolderList = new List<string>();
            foreach (CfgFdFolder item in alist)
            {
                // Skips non-physical types, entries with no name or path, and type 20.
                if (IsPhysicalFolder(item.uiType) && !String.IsNullOrEmpty(item.strName) && !String.IsNullOrEmpty(item.strPath) && item.uiType != 20)
                {
                    if (checkMode == CheckMode.DownloadFolder)
                    {
                        // In download mode, a folder becomes a base when its type is 1000 or above
                        // or its parent is 2. In sent-items mode, only type 14 qualifies.
                        if (item.uiType >= 1000 || item.uiParent == 2)
                        {
                            baseFolderList.Add(item);
                        }
                    }
                    else if (checkMode == CheckMode.SentItemsFolder && item.uiType == 14)
                    {
                        baseFolderList.Add(item);
                    }

                    string strPath = String.Empty;
                    // Resolves an alias path. When resolution fails, the stored path is used as
                    // is.
                    if (!manager.Alias2Dir(item.strPath, out strPath))
                    {
                        strPath = item.strPath;
                    }

                    // A flag of 1 goes to the enabled list. Any other value goes to the disabled
                    // list.
                    if (item.uiEnabled == 1)
                    {
                        // Paths are stored lowercase with the trailing separator removed, for
                        // example C:\Dict\Download\ becomes c:\dict\download, to match the folder
                        // names built in GetTargetFolders.
                        enbaleFolderList.Add(strPath.ToLower().TrimEnd(new char[] { Path.DirectorySeparatorChar }));
                    }
                    else
                    {
                        disableFolderList.Add(strPath.ToLower().TrimEnd(new char[] { Path.DirectorySeparatorChar }));
                    }
                }
            }

            // 親フォルダ配下のフォルダリスト作成
            foreach (CfgFdFolder item in baseFolderList)
            {
                // The base path is resolved again and walked recursively. If one base folder lies
                // inside another, its directories are collected once for each base, under
                // different display names.
                string strFolderPath = String.Empty;
                if (!manager.Alias2Dir(item.strPath, out strFolderPath))
                {
                    strFolderPath = item.strPath;
                }

                folderList.AddRange(this.GetTargetFolders(strFolderPath, item, enbaleFolderList, disableFolderList));
            }

            return folderList;
        }

        /// <summary>
        /// 親フォルダ配下から対象フォルダ取得
        /// </summary>
        private List<NotifyFolder> GetTargetFolders(string folderPath, CfgFdFolder baseFolder, List<string> enbaleFolders, List<string> disableFolders)
        {
            // Returns an empty list for missing inputs or a directory that does not exist. This
            // also stops the recursion.
            if (string.IsNullOrEmpty(folderPath) || baseFolder == null || enbaleFolders == null || disableFolders == null || !Directory.Exists(folderPath))
            {
                return new List<NotifyFolder>();
            }

            // OptionManagerの取得
            OptionManager manager = OptionManagerWrapperDM.GetOptionManager();
            // Called at every level of the recursion. While the manager is alive, it returns the
            // cached instance.
            if (manager == null)
            {
                OutLog.Warn(System.Reflection.MethodBase.GetCurrentMethod(), "No OptionManager");
                return new List<NotifyFolder>();
            }

            // フォルダ情報リストを取得
            List<NotifyFolder> folderList = new List<NotifyFolder>();

            // フォルダ名の登録
            folderPath = folderPath.Trim();

            // Any exception, such as a subfolder that cannot be listed, is swallowed. The folders
            // gathered by this call up to that point are still returned.
            try
            {
                // 末尾の\\は無視する
                string folderName = folderPath.ToLower().TrimEnd(new char[] { Path.DirectorySeparatorChar });

                // Workflowで参照可能になっているフォルダかどうかの判断
                string enbaleLen = String.Empty;
                string disableLen = String.Empty;
                // Finds the longest enabled path and the longest disabled path that equal this
                // folder's normalized path or are one of its parent directories.
                foreach (string folder in enbaleFolders)
                {
                    if (IsSameOrUnder(folderName, folder) && folder.Length > enbaleLen.Length)
                    {
                        enbaleLen = folder;
                    }
                }
                foreach (string folder in disableFolders)
                {
                    if (IsSameOrUnder(folderName, folder) && folder.Length > disableLen.Length)
                    {
                        disableLen = folder;
                    }
                }
                // The longer match wins, and a tie goes to enabled. For example, c:\dict\dl\a with
                // enabled c:\dict\dl and disabled c:\dict\dl\a is excluded. A folder matching
                // neither list has two empty strings and is included.
                if (disableLen.Length <= enbaleLen.Length)
                {
                    string strCheckPath = String.Empty;
                    if (!manager.Alias2Dir(baseFolder.strPath, out strCheckPath))
                    {
                        strCheckPath = baseFolder.strPath;
                    }
                    strCheckPath = strCheckPath.Trim();

                    string subFolderPath = String.Empty;
                    // Builds a display name from the base name plus the relative part, using
                    // forward slashes. For example, base Download at c:\dict\dl and folder
                    // c:\dict\dl\a\b give Download/a/b.
                    if (folderPath.Length > strCheckPath.Length)
                    {
                        // Removes the base prefix by length only. This relies on every walked path
                        // beginning with the base path, which the recursion through GetDirectories
                        // provides.
                        subFolderPath = folderPath.Remove(0, strCheckPath.Length);
                        subFolderPath = subFolderPath.Trim(new char[] { Path.DirectorySeparatorChar });
                        subFolderPath = subFolderPath.Replace(Path.DirectorySeparatorChar, '/');
                    }

                    string strBaseName = baseFolder.strName;
                    if (subFolderPath.Length > 0)
                    {
                        strBaseName += @"/" + subFolderPath;
                    }
                    // Stores the display name together with the real, untrimmed directory path.
                    folderList.Add(new NotifyFolder(strBaseName, folderPath));
                }

                // サブフォルダのフォルダ名登録
                string[] folders = Directory.GetDirectories(folderPath);
                // Every subfolder is walked whether or not this folder was included, so an enabled
                // folder below a disabled one can still appear.
                foreach (string item in folders)
                {
                    folderList.AddRange(GetTargetFolders(item, baseFolder, enbaleFolders, disableFolders));
                }
            }
            catch (Exception)
            {
            }

            return folderList;
        }

        /// <summary>
        /// 物理的なフォルダか確認
        /// </summary>
        protected override bool IsPhysicalFolder(uint type)
        {
            bool isPhysical = true;
            // Types 1, 2, 11 and 18 count as non-physical. Every other value, including unknown
            // ones, counts as physical.
            switch (type)
            {
                case 1:
                case 2:
                case 11:
                case 18:
                    isPhysical = false;
                    break;
            }
            return isPhysical;
        }
        #endregion

    }
}
