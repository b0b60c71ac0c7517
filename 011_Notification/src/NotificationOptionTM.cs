/*
 * Reads the transcription-mode notification settings from the option store and turns them into the
 * values the notifier uses. These are flags that count as on only when their field is exactly 1,
 * intervals in milliseconds, popup columns sorted into display order, the highlight colour,
 * language, sound path and the list of folders to watch. GetLatestSetting is the single refresh
 * point: it caches the workflow section in cfgWfNotification, which every property reads, then
 * builds the column and folder lists from it. The folder list comes from walking each base
 * folder's directory tree on disk, dropping folders whose deepest matching setting disables
 * notification.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using OptionManagement;

namespace Notification
{
    class NotificationOptionTM : NotificationOption
    {
        #region OptionManager
        internal override bool Enabled
        {
            get
            {
                /////////////////////////////////////////
                // 「enabled」,「list-folder」タグの値は無視する
                /////////////////////////////////////////
                // [通知機能使用設定]                 : true -> 通知機能を使用する
                // [タスク一覧の更新（0は手動）]      : == 0 -> 機能無効
                //                                  :  > 0 -> 機能有効
                bool ret = false;
                // Before a successful read, when cfgWfNotification is null, this is false.
                if ((this.cfgWfNotification != null) &&
                    (this.cfgWfNotification.uiNotificationNotifyNewDictation == 1) &&
                    (this.cfgWfNotification.uiNotificationInterval > 0))
                {
                    ret = true;
                }
                return ret;
            }
        }

        internal override int CheckInterval
        {
            get
            {
                int ret = DefaultCheckInterval;
                if ((this.cfgWfNotification != null) && (this.cfgWfNotification.uiNotificationInterval > 0))
                {
                    // The setting is in minutes, so 5 gives 5 × 60 × 1000 = 300 000 ms; 0 or no
                    // settings falls back to the 10-minute default.
                    ret = (int)(this.cfgWfNotification.uiNotificationInterval * 60 * 1000);
                }
                return ret;
            }
        }

        internal bool EveryTimeRecordingFinished // 記録終了の都度通知
        {
            get
            {
                bool enable = false;
                // Here and in the flags below, only the exact value 1 counts as on; any other
                // value, or no settings, gives false.
                if ((this.cfgWfNotification != null) && (this.cfgWfNotification.uiNotificationRemaindDictation == 1))
                {
                    enable = true;
                }
                return enable;
            }
        }
        internal override bool HighPriority // 優先案件への通知
        {
            get
            {
                bool enable = false;
                if ((this.cfgWfNotification != null) && (this.cfgWfNotification.uiNotificationHighPriorityDictation == 1))
                {
                    enable = true;
                }
                return enable;
            }
        }
        internal override bool IsPopup // ダイアログへの通知
        {
            get
            {
                bool enable = false;
                if ((this.cfgWfNotification != null) && (this.cfgWfNotification.uiNotificationDialogNotification == 1))
                {
                    enable = true;
                }
                return enable;
            }
        }
        internal override bool IsPlaySound // 効果音
        {
        get
            {
                bool enable = false;
                if ((this.cfgWfNotification != null) && (this.cfgWfNotification.uiNotificationSoundNotification == 1))
                {
                    enable = true;
                }
                return enable;
            }
        }
        internal override bool SupportBackground // バックグラウンド起動/終了対応
        {
            get
            {
                bool enable = false;
                if ((this.cfgWfNotification != null) && (this.cfgWfNotification.uiNotificationClosing == 1))
                {
                    enable = true;
                }
                return enable;
            }
        }
        internal override bool AutoClosing
        {
            get
            {
                bool enable = false;
                if ((this.cfgWfNotification != null) && (this.cfgWfNotification.uiNotificationAutoClosing == 1))
                {
                    enable = true;
                }
                return enable;
            }
        }
        internal override int AutoClosingTime
        {
            get
            {
                int time = DefaultAutoClosingTime;
                if ((this.cfgWfNotification != null) && (this.cfgWfNotification.uiNotificationClosingTime > 0))
                {
                    // The setting is in seconds, so 15 gives 15 000 ms; 0 or no settings keeps the
                    // 10 000 ms default.
                    time = (int)(this.cfgWfNotification.uiNotificationClosingTime * 1000);
                }
                return time;
            }
        }
        #endregion


        #region Field
        /// <summary>
        /// Workflow-notification section from the last read. It is null until a read succeeds, or
        /// after a read that returned nothing, and then every flag above reports off.
        /// </summary>
        private CfgWfNotification cfgWfNotification;
        /// <summary>
        /// Rebuilt only when the workflow section is read, so a read that returns no section leaves
        /// the previous list in place.
        /// </summary>
        private List<NotifyFolder> folderList = new List<NotifyFolder>();
        #endregion


        #region Property
        internal List<NotifyFolder> CheckFolder { get { return this.folderList; } }    // [通知対象フォルダ] (OptionManagerから)
        #endregion


        #region Constructor
        internal NotificationOptionTM()
        {
        }
        #endregion


        #region Override
        // - OptionManager -
        // オプションから最新情報の取得
        internal override bool GetLatestSetting()
        {
            OutLog.Debug(MethodBase.GetCurrentMethod(), string.Empty);

            // With no option manager the method returns early, and every cached value stays as it
            // was, including cfgWfNotification.
            OptionManager om = OptionManagerWrapperTM.GetOptionManager();
            if (om == null)
            {
                return false;
            }

            bool isSuccess = false;
            // Cleared first so that a fetch returning nothing leaves the flags off instead of
            // showing stale values.
            this.cfgWfNotification = null;
            om.GetCfgWfNotification(out this.cfgWfNotification);   // 通知機能用
            // Columns and folders are rebuilt only in this branch because ExtractDisplayItem needs
            // cfgWfNotification; when the section is missing they keep their previous values.
            if (this.cfgWfNotification != null)
            {
                // 表示項目
                this.DisplayItemList = ExtractDisplayItem(); // 表示順になるように取得
                // 通知
                this.folderList = GetTargetFolder();

                // 音ファイルの保存先がエイリアスで保存されている可能性があるので、ここで実体にして保存しておく
                string soundFilePath;
                // When Alias2Dir reports no resolution, the stored path is used as it is.
                if (om.Alias2Dir(this.cfgWfNotification.strNotificationSoundFile, out soundFilePath))
                {
                    this.SoundFile = soundFilePath;
                }
                else
                {
                    this.SoundFile = this.cfgWfNotification.strNotificationSoundFile;
                }

                // 正常に取得完了
                isSuccess = true;
            }


            // General settings are read even when the workflow section is missing, but the return
            // value reflects only the workflow section.
            CfgUsGeneral cfgUsGeneral = null;
            om.GetCfgUsGeneral(out cfgUsGeneral);
            if (cfgUsGeneral != null)
            {
                // 優先案件の強調カラー
                uint hprio = cfgUsGeneral.uiDictationColorHighPriorityValue;
                this.HighPriorityDictationColor = ConvertUintToColorCustom(hprio);

                this.Language = cfgUsGeneral.strLanguageSelectionLanguage;
            }


            // Runs only after GetTargetFolder has finished, which fetched the option manager again
            // for its own use.
            OptionManagerWrapperTM.Terminate();

            return isSuccess;
        }
        #endregion

        #region Function
        // 表示順で項目を返却
        protected override List<ColumnItem> ExtractDisplayItem()
        {
            OutLog.Debug(MethodBase.GetCurrentMethod(), string.Empty);

            // Returns an empty list when no workflow section is loaded; GetLatestSetting calls
            // this only after the section was fetched.
            if (this.cfgWfNotification == null)
            {
                OutLog.Warn(MethodBase.GetCurrentMethod(), "No Setting: Workflow-Notification");
                return new List<ColumnItem>();
            }

            List<ItemOrder> orderList = new List<ItemOrder>();
            
            // Read once and passed to every other position getter.
            uint commentOrder = this.cfgWfNotification.GetNotificationCommentOrder();

            // Each column is added only when its display switch is exactly 1, paired with the
            // position that its getter returns.
            if (this.cfgWfNotification.uiNotificationCommentDisplay == 1)
            {
                orderList.Add(new ItemOrder(commentOrder, ColumnItem.Comment));
            }
            if (this.cfgWfNotification.uiNotificationPriorityLevel == 1)
            {
                uint prioLevelOrder = this.cfgWfNotification.GetNotificationPriorityLevelOrder(commentOrder);
                orderList.Add(new ItemOrder(prioLevelOrder, ColumnItem.PriorityLevel));
            }
            if (this.cfgWfNotification.uiNotificationFileName == 1)
            {
                uint fileNameOrder = this.cfgWfNotification.GetNotificationFileNameOrder(commentOrder);
                orderList.Add(new ItemOrder(fileNameOrder, ColumnItem.FileName));
            }
            if (this.cfgWfNotification.uiNotificationAuthorID == 1)
            {
                uint authorIdOrder = this.cfgWfNotification.GetNotificationAuthorIDOrder(commentOrder);
                orderList.Add(new ItemOrder(authorIdOrder, ColumnItem.AuthorID));
            }
            if (this.cfgWfNotification.uiNotificationWorkTypeID == 1)
            {
                uint workTypeIdOrder = this.cfgWfNotification.GetNotificationWorktypeIDOrder(commentOrder);
                orderList.Add(new ItemOrder(workTypeIdOrder, ColumnItem.WorkTypeID));
            }
            if (this.cfgWfNotification.uiNotificationFolder == 1)
            {
                uint folderOrder = this.cfgWfNotification.GetNotificationFolderOrder(commentOrder);
                orderList.Add(new ItemOrder(folderOrder, ColumnItem.Folder));
            }
            if (this.cfgWfNotification.uiNotificationReceived == 1)
            {
                uint receivedOrder = this.cfgWfNotification.GetNotificationReceivedOrder(commentOrder);
                orderList.Add(new ItemOrder(receivedOrder, ColumnItem.Received));
            }
            if (this.cfgWfNotification.uiNotificationSender == 1)
            {
                uint senderOrder = this.cfgWfNotification.GetNotificationSenderOrder(commentOrder);
                orderList.Add(new ItemOrder(senderOrder, ColumnItem.Sender));
            }
            if (this.cfgWfNotification.uiNotificationOptionItem1 == 1)
            {
                uint opItemOrder = this.cfgWfNotification.GetNotificationOptionItem1Order(commentOrder);
                orderList.Add(new ItemOrder(opItemOrder, ColumnItem.OptionItem01));
            }
            if (this.cfgWfNotification.uiNotificationOptionItem2 == 1)
            {
                uint opItemOrder = this.cfgWfNotification.GetNotificationOptionItem2Order(commentOrder);
                orderList.Add(new ItemOrder(opItemOrder, ColumnItem.OptionItem02));
            }
            if (this.cfgWfNotification.uiNotificationOptionItem3 == 1)
            {
                uint opItemOrder = this.cfgWfNotification.GetNotificationOptionItem3Order(commentOrder);
                orderList.Add(new ItemOrder(opItemOrder, ColumnItem.OptionItem03));
            }
            if (this.cfgWfNotification.uiNotificationOptionItem4 == 1)
            {
                uint opItemOrder = this.cfgWfNotification.GetNotificationOptionItem4Order(commentOrder);
                orderList.Add(new ItemOrder(opItemOrder, ColumnItem.OptionItem04));
            }
            if (this.cfgWfNotification.uiNotificationOptionItem5 == 1)
            {
                uint opItemOrder = this.cfgWfNotification.GetNotificationOptionItem5Order(commentOrder);
                orderList.Add(new ItemOrder(opItemOrder, ColumnItem.OptionItem05));
            }
            if (this.cfgWfNotification.uiNotificationOptionItem6 == 1)
            {
                uint opItemOrder = this.cfgWfNotification.GetNotificationOptionItem6Order(commentOrder);
                orderList.Add(new ItemOrder(opItemOrder, ColumnItem.OptionItem06));
            }
            if (this.cfgWfNotification.uiNotificationOptionItem7 == 1)
            {
                uint opItemOrder = this.cfgWfNotification.GetNotificationOptionItem7Order(commentOrder);
                orderList.Add(new ItemOrder(opItemOrder, ColumnItem.OptionItem07));
            }
            if (this.cfgWfNotification.uiNotificationOptionItem8 == 1)
            {
                uint opItemOrder = this.cfgWfNotification.GetNotificationOptionItem8Order(commentOrder);
                orderList.Add(new ItemOrder(opItemOrder, ColumnItem.OptionItem08));
            }
            if (this.cfgWfNotification.uiNotificationOptionItem9 == 1)
            {
                uint opItemOrder = this.cfgWfNotification.GetNotificationOptionItem9Order(commentOrder);
                orderList.Add(new ItemOrder(opItemOrder, ColumnItem.OptionItem09));
            }
            if (this.cfgWfNotification.uiNotificationOptionItem10 == 1)
            {
                uint opItemOrder = this.cfgWfNotification.GetNotificationOptionItem10Order(commentOrder);
                orderList.Add(new ItemOrder(opItemOrder, ColumnItem.OptionItem10));
            }

            // ソート
            for (int i = 0; i < orderList.Count - 1; i++)
            {
                for (int j = i + 1; j < orderList.Count; j++)
                {
                    if (orderList[i].Order > orderList[j].Order)
                    {
                        ItemOrder temp = orderList[j];
                        orderList[j] = orderList[i];
                        orderList[i] = temp;
                    }
                }
            }

            // Drops the positions, leaving only the columns in display order.
            List<ColumnItem> itemList = new List<ColumnItem>();
            for (int i = 0; i < orderList.Count; i++)
            {
                itemList.Add(orderList[i].Item);
            }

            return itemList;
        }

        /// <summary>
        /// 通知対象のフォルダを取得
        /// </summary>
        /// <returns></returns>
        internal List<NotifyFolder> GetTargetFolder()
        {
            OutLog.Debug(MethodBase.GetCurrentMethod(), string.Empty);

            List<NotifyFolder> checkFolder = new List<NotifyFolder>();

            OptionManager om = OptionManagerWrapperTM.GetOptionManager();
            if (om == null)
            {
                OutLog.Warn(MethodBase.GetCurrentMethod(), "No OptionManager");
                return checkFolder;
            }

            System.Collections.ArrayList folders = null;
            om.GetCfgFdFolderList(out folders);
            if (folders == null)
            {
                OutLog.Warn(MethodBase.GetCurrentMethod(), "No Setting: FolderDesign-FolderList");
                return checkFolder;
            }

            List<CfgFdFolder> baseFolders = new List<CfgFdFolder>();

            List<string> enableFolder = new List<string>();
            List<string> disableFolder = new List<string>();
            // A record passes only if its type is physical, it has both a name and a path, and its
            // type is neither 1002 nor 1003. Every passing record goes into either the enable or
            // the disable list, and some also become base folders.
            foreach (CfgFdFolder folder in folders)
            {
                if (IsPhysicalFolder(folder.uiType) && !string.IsNullOrEmpty(folder.strName) && !string.IsNullOrEmpty(folder.strPath) && (folder.uiType != (uint)1002) && (folder.uiType != (uint)1003))
                {
                    // Base folders are the roots the disk walk starts from: types below 1000, or
                    // records whose parent is 101.
                    if (folder.uiType < 1000 || folder.uiParent == 101)
                    {
                        baseFolders.Add(folder);
                    }

                    // エイリアスを取得
                    string checkPath = folder.strPath;
                    string aliasCheckPath = string.Empty;
                    // Alias paths are resolved first so they compare against the real paths found
                    // on disk.
                    if (!om.Alias2Dir(checkPath, out aliasCheckPath))
                    {
                        aliasCheckPath = checkPath;
                    }

                    // Needs a non-zero notification switch and uiEnabled exactly 1. The path is
                    // stored lower-case without a trailing separator, e.g. C:\Dict\ becomes
                    // c:\dict, the same form GetTargetFolders builds.
                    if ((folder.uiNotifiacation != 0) && (folder.uiEnabled == 1))
                    {
                        enableFolder.Add(aliasCheckPath.ToLower().TrimEnd(Path.DirectorySeparatorChar));
                    }
                    else
                    {
                        disableFolder.Add(aliasCheckPath.ToLower().TrimEnd(Path.DirectorySeparatorChar));
                    }
                }
            }

            foreach (CfgFdFolder folder in baseFolders)
            {
                // エイリアスを取得
                string checkPath = folder.strPath;
                string aliasCheckPath = string.Empty;
                if (!om.Alias2Dir(checkPath, out aliasCheckPath))
                {
                    aliasCheckPath = checkPath;
                }

                // Each base folder's tree is walked separately, and the results are concatenated.
                checkFolder.AddRange(GetTargetFolders(aliasCheckPath, folder, enableFolder, disableFolder));
            }

            return checkFolder;
        }

        /// <summary>
        /// 通知対象のフォルダを取得
        /// </summary>
        /// <param name="folderPath">フォルダパス</param>
        /// <param name="baseFolder">基準フォルダ</param>
        /// <param name="enbaleFolders">通知するフォルダ一覧</param>
        /// <param name="disableFolders">通知しないフォルダ一覧</param>
        /// <returns></returns>
        private List<NotifyFolder> GetTargetFolders(string folderPath, CfgFdFolder baseFolder,
            List<string> enbaleFolders, List<string> disableFolders)
        {
            // A missing directory or null input ends this branch of the recursion with no entries.
            if (string.IsNullOrEmpty(folderPath) || baseFolder == null ||
                enbaleFolders == null || disableFolders == null || !Directory.Exists(folderPath))
            {
                return new List<NotifyFolder>();
            }

            OptionManager om = OptionManagerWrapperTM.GetOptionManager();
            if (om == null)
            {
                OutLog.Warn(MethodBase.GetCurrentMethod(), "No OptionManager");
                return new List<NotifyFolder>();
            }

            List<NotifyFolder> notifyFolders = new List<NotifyFolder>();

            folderPath = folderPath.Trim();
            try
            {
                // Normalized the same way as the enable and disable lists, so the path checks
                // compare like with like.
                string checkPath = folderPath.ToLower().TrimEnd(Path.DirectorySeparatorChar);

                // 一番深いパスの階層情報を取得
                string enable = string.Empty;
                string disable = string.Empty;
                foreach (string folder in enbaleFolders)
                {
                    // Keeps the longest listed path that is checkPath or one of its ancestors, so
                    // the deepest setting on the path wins.
                    if (IsSameOrUnder(checkPath, folder) && (folder.Length > enable.Length))
                    {
                        enable = folder;
                    }
                }
                // After both loops, the folder is kept when the longest disabling match is no
                // longer than the longest enabling one. With enable c:\dict and disable
                // c:\dict\done, c:\dict\done\x is dropped (12 > 7) while c:\dict\new is kept (0 ≤
                // 7). A folder matching neither list is also kept, since 0 ≤ 0.
                foreach (string folder in disableFolders)
                {
                    if (IsSameOrUnder(checkPath, folder) && (folder.Length > disable.Length))
                    {
                        disable = folder;
                    }
                }

                // disableフォルダが上階層、もしくはenableフォルダに含まれない場合
                if (disable.Length <= enable.Length)
                {
                    // フォルダの相対パスを作成
                    string basePath = string.Empty;
                    // The display name is the base folder's name plus the path below it. For
                    // example, base Inbox at D:\Data and folder D:\Data\A\B give Inbox/A/B.
                    if (!om.Alias2Dir(baseFolder.strPath, out basePath))
                    {
                        basePath = baseFolder.strPath;
                    }
                    basePath = basePath.Trim();

                    string relatePath = string.Empty;
                    // Removes as many leading characters as the base path has; for the base folder
                    // itself the lengths are equal, so it gets no suffix.
                    if (folderPath.Length > basePath.Length)
                    {
                        relatePath = folderPath.Remove(0, basePath.Length);
                        relatePath = relatePath.Trim(Path.DirectorySeparatorChar);
                        relatePath = relatePath.Replace(Path.DirectorySeparatorChar, '/');
                    }

                    string folderName = baseFolder.strName;
                    if (relatePath.Length > 0)
                    {
                        folderName += "/" + relatePath;
                    }

                    notifyFolders.Add(new NotifyFolder(folderName, folderPath));
                }



                // 配下を取得
                string[] subFolders = Directory.GetDirectories(folderPath);
                // Subfolders are walked whether or not this folder was kept, so an enabled folder
                // below a disabled one is still found.
                foreach (string folder in subFolders)
                {
                    notifyFolders.AddRange(GetTargetFolders(folder, baseFolder, enbaleFolders, disableFolders));
                }
            }
            catch (Exception)
            { }

            // Any exception, such as from an unreadable directory, is swallowed, and entries added
            // before it are still returned.
            return notifyFolders;
        }

        protected override bool IsPhysicalFolder(uint type)
        {
            // Every type not listed below counts as physical.
            bool isPhysical = true;
            switch (type)
            {
                case (uint)101:  // DssFolderDefine.ORG_TYPE_USER
                case (uint)102:  // DssFolderDefine.ORG_TYPE_GAIA
                case (uint)111:  // DssFolderDefine.ORG_TYPE_RECYCLE
                case (uint)112:  // DssFolderDefine.ORG_TYPE_INBOX
                case (uint)113:  // DssFolderDefine.ORG_TYPE_WORK
                case (uint)118:  // DssFolderDefine.ORG_TYPE_SERVER
                case (uint)119:  // DssFolderDefine.ORG_TYPE_TYPISTROOT
                case (uint)121:  // DssFolderDefine.ORG_TYPE_PIGEONHOLEROOT
                case (uint)122:  // DssFolderDefine.ORG_TYPE_QUICKACCESS_ROOT
                case (uint)123:  // DssFolderDefine.ORG_TYPE_RECOGNITION_LOGS
                    isPhysical = false;
                    break;
            }
            return isPhysical;
        }
        #endregion
    }
}
