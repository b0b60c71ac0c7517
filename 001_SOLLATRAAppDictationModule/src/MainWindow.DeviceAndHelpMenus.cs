#region using
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Reflection;
using DSS.GUIControlLib;
using OptionManagement;
using DSS.FileOperationLib;
#endregion

namespace SOLLATRA.App.DictationModule
{
    /// <summary>
    /// メインウィンドウクラス
    /// </summary>
    public partial class MainWindow : System.Windows.Forms.Form
    {
        #region イベントオペレーション
        #region IsDeviceSettingMenuEnable
        /// <summary>
        /// DeviceSettings Menu Enableチェック
        /// </summary>
        /// <returns>bool true：Enable/false：Unable</returns>
        private bool IsDeviceSettingMenuEnable()
        {
            try
            {
                bool optionEnabled = CommonMethods.IsOptionDisable(); //オプションチェック
                CfgMnPermission optionData = null;
                // ライセンスチェック
                optionManager.GetCfgMnPermission(out optionData);
                int dsmReg = (int)optionData.uiPermissionEnabled;

                if ((dsmReg == 0) || optionEnabled)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exp)
            {
#if DEBUG
                MessageBox.Show("DBG 例外エラー ：" + exp.Message);
#endif
            }
            return false;
        }
        #endregion

        #region FileMenuイベント
        #region DownloadFolderMenu
        /// <summary>
        /// Download Folder Bメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void downloadFolderBMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "DownloadFolderBmenuItem_Click", "DownloadFolderB処理開始");
            wkaDataField.DeviceEvent.DownloadFolder(FolderType.Level_2);
        }
        /// <summary>
        /// Download Folder Aメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void downloadFolderAMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "DownloadFolderAMenuitem_Click", "DownloadFolderA処理開始");
            wkaDataField.DeviceEvent.DownloadFolder(FolderType.Level_1);
        }
        /// <summary>
        /// Download Folder Cメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void downloadFolderCMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "DownloadFolderCMenuitem_Click", "DownloadFolderC処理開始");
            wkaDataField.DeviceEvent.DownloadFolder(FolderType.Level_3);
        }
        /// <summary>
        /// Download Folder Dメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void downloadFolderDMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "DownloadFolderDMenuitem_Click", "DownloadFolderD処理開始");
            wkaDataField.DeviceEvent.DownloadFolder(FolderType.Level_4);
        }
        /// <summary>
        /// Download Folder Eメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void downloadFolderEMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "DownloadFolderEMenuitem_Click", "DownloadFolderE処理開始");
            wkaDataField.DeviceEvent.DownloadFolder(FolderType.Level_5);
        }
        /// <summary>
        /// Download Folder Fメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void downloadFolderFMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "DownloadFolderFMenuitem_Click", "DownloadFolderF処理開始");
            wkaDataField.DeviceEvent.DownloadFolder(FolderType.Level_6);
        }
        /// <summary>
        /// Download Folder Gメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void downloadFolderGMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "DownloadFolderGMenuitem_Click", "DownloadFolderG処理開始");
            wkaDataField.DeviceEvent.DownloadFolder(FolderType.Level_7);
        }
        #endregion
        #region UploadFilesMenu
        /// <summary>
        /// Upload Filesメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void uploadSelectedFilesMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "uploadSelectedFilesMenuItem_Click", "UploadSelectedFiles処理開始");
            wkaDataField.DeviceEvent.UploadFiles();
        }
        #endregion
        #region DownloadAllMenu
        /// <summary>
        /// Download Allメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void downloadAllMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "DownloadAllMenuItem_Click", "DownloadALL処理開始");
            wkaDataField.DeviceEvent.DownloadAll();
        }
        #endregion
        #region SyncronizeDateTimeMenu
        /// <summary>
        /// SyncronizeDateTimeメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void syncronizeDateTimeMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "SyncronizeDateTimeMenuItem_Click", "SyncronizeDateTimeMenuItem処理開始");
            wkaDataField.DeviceEvent.Synchronize();
        }
        #endregion
        #region DownloadSelectedFilesMenu
        /// <summary>
        /// Download Selected Filesメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void downloadSelectedFilesMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "downloadSelectedFilesMenuItem_Clik", "DownloadSelectedFiles処理開始");
            wkaDataField.DeviceEvent.DownloadSelectedFiles();
        }
        #endregion

        #region ChangeDeviceModeMenu
        /// <summary>
        /// Change Device Mod選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void changeDeviceModeMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "changeDeviceModeMenuitem_Click", "ChangeDevice処理開始");
            wkaDataField.DeviceEvent.ChangeDevice();
        }
        #endregion

        #region DeviceSettingsMenu
        /// <summary>
        /// Device Settings選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void deviceSettingsMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "DeviceSettingsMenuitem_Click", "DeviceSettings処理開始");
            wkaDataField.DeviceEvent.Deviceset();
        }
        #endregion

        #region ChangeStorageMenu
        /// <summary>
        /// Change Storage Media選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void changeStorageMediaMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "changeStorageMediaMenuitem_Click", "ChangeStorageMedia処理開始");
            wkaDataField.DeviceEvent.ChangeStorage();
        }
        #endregion
        #endregion

        #region Workgroup

        #region workgroupMenuItem_DropDownOpened

        /// <summary>
        /// Workgroupメニュー開いたときの処理
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void workgroupMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "workgroupMenuItem_Click", "WorkgroupMenu有効無効チェック開始");
            changeRepositoryMenuItem.Enabled = wkaDataField.WorkGroupEvent.ChangeRepositoryCheck();
            changeLicenseServerMenuItem.Enabled = wkaDataField.WorkGroupEvent.ChangeLicenseServerCheck();
        }

        #endregion

        #region changeRepositoryMenuItem_Click
        /// <summary>
        /// Change repositoryメニュー選択時の処理
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void changeRepositoryMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "changeRepositoryMenuItem_Click", "ChangeRepository処理開始");
            wkaDataField.WorkGroupEvent.ChangeRepository();
        }
        #endregion

        #region changeLicenseServerMenuItem_Click
        /// <summary>
        /// Change license serverメニュー選択時の処理
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void changeLicenseServerMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "changeRepositoryMenuItem_Click", "ChangeLicenseServer処理開始");
            wkaDataField.WorkGroupEvent.ChangeLicenseServer();
        }
        #endregion
        #endregion

        #region helpMenuイベント

        #region helpMenuItem_Click
        /// <summary>
        /// helpメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void helpMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "helpMenuItem_Click", "Contents処理開始");

            bool defaultChanges = wkaDataField.HelpEvent.UpdatesDictationModuleCheck();

            // Switch on if there are updates
            helpCheckUpdate.Enabled = defaultChanges;

            if (!CommonMethods.IsAnAdministrator())
            {
                // Allow update check only for admins
                helpCheckUpdate.Enabled = false;
            }
        }
        #endregion

        #region contentsMenuItem_Click
        /// <summary>
        /// contestメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void contentsMenuItem_Click(object sender, EventArgs e)
        {
            MethodBase currentImplementation = MethodBase.GetCurrentMethod();

            try
            {
                Log.Output(Log.LogType.TRACE, currentImplementation, "Contents処理開始");
                //Windowsヘルプ使用
                wkaDataField.ContentsHelp();
            }
            catch (Exception ex)
            {
                Log.Output(Log.LogType.ERROR, currentImplementation, ex.Message, ex);
#if DEBUG
                MessageBox.Show("DBG 例外エラー ：" + ex.Message);
#endif
            }
        }
        #endregion

        #region trademarksMenuItem_Click
        /// <summary>
        /// trademarksメニューメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void trademarksMenuItem_Click(object sender, System.EventArgs e)
        {
            MethodBase currentImplementation = MethodBase.GetCurrentMethod();

            try
            {
                Log.Output(Log.LogType.TRACE, currentImplementation, "Trademarks情報表示処理開始");
                // Trademarksダイアログ表示処理
                CommonMethods.ShowTrademarks();
            }
            catch (Exception ex)
            {
                Log.Output(Log.LogType.ERROR, currentImplementation, ex.Message, ex);
#if DEBUG
                MessageBox.Show("DBG 例外エラー ：" + ex.Message);
#endif
            }
        }
        #endregion

        #region thirdPartySoftwareMenuMenuItem_Click
        /// <summary>
        /// Third Party Softwareメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void thirdPartySoftwareMenuItem_Click(object sender, System.EventArgs e)
        {
            MethodBase currentImplementation = MethodBase.GetCurrentMethod();

            try
            {
                Log.Output(Log.LogType.TRACE, currentImplementation, "Third Party Software情報表示処理開始");
                // ThirdPartySoftwareダイアログ表示処理
                CommonMethods.ShowThirdPartySoftware();
            }
            catch (Exception ex)
            {
                Log.Output(Log.LogType.ERROR, currentImplementation, ex.Message, ex);
#if DEBUG
                MessageBox.Show("DBG 例外エラー ：" + ex.Message);
#endif
            }
        }
        #endregion

        #region aboutDictationModuleMenuItem_Click
        /// <summary>
        /// バージョン情報メニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void aboutDictationModuleMenuItem_Click(object sender, System.EventArgs e)
        {
            MethodBase currentImplementation = MethodBase.GetCurrentMethod();

            try
            {
                Log.Output(Log.LogType.TRACE, currentImplementation, "バージョン情報ダイアログ表示処理開始");
                //バージョン情報使用
                wkaDataField.HelpEvent.AboutDictationModule();
            }
            catch (Exception ex)
            {
                Log.Output(Log.LogType.ERROR, currentImplementation, ex.Message, ex);
#if DEBUG
                MessageBox.Show("DBG 例外エラー ：" + ex.Message);
#endif
            }
        }
        #endregion

        #region helpDictationModule_Click
        /// <summary>
        /// サブメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void helpDictationModule_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "helpDictationModuleMenuitem_Click", "バージョンアップデート処理開始");
            //バージョンアップデート
            wkaDataField.HelpEvent.UpdatesDictationModule();
        }
        #endregion

        #region helpDeviceFirmware_Click
        /// <summary>
        /// Updates offline deviceメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void helpDeviceFirmware_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "helpDeviceFirmwareMenuitem_Click", "デバイスのアップデート処理開始");
            //デバイスのアップデート
            wkaDataField.HelpEvent.UpdatesDeviceFirmware();
        }
        #endregion

        #region deviceManualDownloadSiteMenuItem_Click
        /// <summary>
        /// device manual download siteメニュー選択時
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void deviceManualDownloadSiteMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "deviceManualDownloadSiteMenuItem_Click", "バージョン情報ダイアログ表示処理開始");
            wkaDataField.HelpEvent.DisplayDeviceManualDownloadSite();
        }
        #endregion
        #endregion

        #region その他のイベント
        #region wkaDataField_MainHide_非表示
        /// <summary>
        /// ウィンドウ非表示。
        /// </summary>
        /// <param name="sender">該当オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        public void wkaDataField_MainHide(object sender, EventArgs e)
        {
            Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "wkaDataField_MainHide", "Window非表示処理開始");
            Hide();
        }
        #endregion

        #region PlayButtonイベント
        /// <summary>
        ///  Informationウィンドウ終了時
        /// </summary>
        /// <param name="sender">該当オブジュクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void PlayButtonEventOperation_InformationWindowClosed(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion
        #endregion

        #region コンテキストメニュー
        #region コンテキストメニュー制御
        #region コンテキストメニュー（標準）
        /// <summary>
        /// コンテキストメニュー（標準）
        /// </summary>
        /// <param name="sender">該当オブジュクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void StandardContextIvent(object sender, EventArgs e)
        {
            ToolStripMenuItem toolmenu = sender as ToolStripMenuItem;
            if (toolmenu == null)
            {
                return;
            }
            int j = 0;
            for (j = 0; j < this.StandardContext.Items.Count; j++)
            {
                if (StandardContext.Items[j].Text == toolmenu.Text)
                {
                    break;
                }
            }
            this.MuchTBStandard(j, toolmenu.Checked);
        }

        /// <summary>
        /// 標準アイコン表示/非表示
        /// </summary>
        /// <param name="index">制御アイコン番号</param>
        /// <param name="check">表示/非表示</param>
        private void MuchTBStandard(int index, bool check)
        {
            uint order = (uint)StandardToolbar.Items.Count;
            uint on = 0;
            if (true == check)
            {
                for (int i = StandardToolbar.Items.Count, j = 0; j < i; j++)
                {
                    ToolStripButton button = StandardToolbar.Items[j] as System.Windows.Forms.ToolStripButton;
                    if ((button != null) && (StandardContext.Items[index].Text == button.Text))
                    {
                        this.StandardToolbar.Items.Remove(button);
                        break;
                    }
                }
                this.ReadStandardToolbarInfo();
                this.RestoreToolBar();
                return;
            }
            on = 1;
            int disindex = index;
            switch (disindex)
            {
                case 0://新規新規作成リスト
                    optionMainData.clsTbStandard.uiNewDictasion = on;
                    optionMainData.clsTbStandard.uiNewDictasionOrder = order;
                    break;
                case 1://編集編集
                    optionMainData.clsTbStandard.uiEditDictasion = on;
                    optionMainData.clsTbStandard.uiEditDictasionOrder = order;
                    break;
                case 2://変換変換与
                    optionMainData.clsTbStandard.uiConvertDictasion = on;
                    optionMainData.clsTbStandard.uiConvertDictasionOrder = order;
                    break;
                case 3://読み込み読み込
                    optionMainData.clsTbStandard.uiImportDictasion = on;
                    optionMainData.clsTbStandard.uiImportDictasionOrder = order;
                    break;
                case 4://書き出し書き出
                    optionMainData.clsTbStandard.uiExportDictasion = on;
                    optionMainData.clsTbStandard.uiExportDictasionOrder = order;
                    break;
                case 5://分割分割
                    optionMainData.clsTbStandard.uiSplit = on;
                    optionMainData.clsTbStandard.uiSplitOrder = order;
                    break;
                case 6://結合結合
                    optionMainData.clsTbStandard.uiJoin = on;
                    optionMainData.clsTbStandard.uiJoinOrder = order;
                    break;
                case 7://暗号化暗号化
                    optionMainData.clsTbStandard.uiEncrypt = on;
                    optionMainData.clsTbStandard.uiEncryptOrder = order;
                    break;
                case 8://復号化復号化
                    optionMainData.clsTbStandard.uiDecrypt = on;
                    optionMainData.clsTbStandard.uiDecryptOrder = order;
                    break;
                case 9: //Open Document
                    optionMainData.clsTbStandard.uiOpenDocument = on;
                    optionMainData.clsTbStandard.uiOpenDocumentOrder = order;
                    break;
                case 10: //"Associate With Document":
                    optionMainData.clsTbStandard.uiAssociateWithDocument = on;
                    optionMainData.clsTbStandard.uiAssociateWithDocumentOrder = order;
                    break;
                case 11: //"Remove Association With Document":
                    optionMainData.clsTbStandard.uiRemoveAssociationWithDocument = on;
                    optionMainData.clsTbStandard.uiRemoveAssociationWithDocumentOrder = order;
                    break;
                case 12://インデックスマーク挿入
                    optionMainData.clsTbStandard.uiInsertIndexMark = on;
                    optionMainData.clsTbStandard.uiInsertIndexMarkOrder = order;
                    break;
                case 13://インデックスマーク削除
                    optionMainData.clsTbStandard.uiDeleteIndexMark = on;
                    optionMainData.clsTbStandard.uiDeleteIndexMarkOrder = order;
                    break;
                case 14://インデックスマーク表示/非表示
                    optionMainData.clsTbStandard.uiViewAllIndexMark = on;
                    optionMainData.clsTbStandard.uiViewAllIndexMarkOrder = order;
                    break;

                case 15://イントロスキャン
                    optionMainData.clsTbStandard.uiIntroScan = on;
                    optionMainData.clsTbStandard.uiIntroScanOrder = order;
                    break;
                case 16://ジョブデータ編集
                    optionMainData.clsTbStandard.uiEditJobData = on;
                    optionMainData.clsTbStandard.uiEditJobDataOrder = order;
                    break;
                case 17://状態変更
                    optionMainData.clsTbStandard.uiChangeStatus = on;
                    optionMainData.clsTbStandard.uiChangeStatusOrder = order;
                    break;
                case 18://Refresh（フォルダ単位で呼ばれたもののみ）
                    optionMainData.clsTbStandard.uiRefresh = on;
                    optionMainData.clsTbStandard.uiRefreshOrder = order;
                    break;

                case 19://Playbackコントロールウィンドウのアクティブ化
                    optionMainData.clsTbStandard.uiSwitchToPlaybackControlWindow = on;
                    optionMainData.clsTbStandard.uiSwitchToPlaybackControlWindowOrder = order;
                    break;
                case 20://Open Hot Keys
                    optionMainData.clsTbStandard.uiHotKeys = on;
                    optionMainData.clsTbStandard.uiHotKeysOrder = order;
                    break;
                case 21://Select Speaker
                    optionMainData.clsTbStandard.uiSelectSpeaker = on;
                    optionMainData.clsTbStandard.uiSelectSpeakerOrder = order;
                    break;
            }
            this.RestoreToolBar();
        }

        /// <summary>
        /// 標準ツールバー情報取得
        /// </summary>
        private void ReadStandardToolbarInfo()
        {
            uint ON = 1;
            optionMainData.clsTbStandard.uiNewDictasion = 0;
            optionMainData.clsTbStandard.uiEditDictasion = 0;
            optionMainData.clsTbStandard.uiConvertDictasion = 0;
            optionMainData.clsTbStandard.uiImportDictasion = 0;
            optionMainData.clsTbStandard.uiExportDictasion = 0;
            optionMainData.clsTbStandard.uiSplit = 0;
            optionMainData.clsTbStandard.uiJoin = 0;
            optionMainData.clsTbStandard.uiEncrypt = 0;
            optionMainData.clsTbStandard.uiDecrypt = 0;
            optionMainData.clsTbStandard.uiInsertIndexMark = 0;
            optionMainData.clsTbStandard.uiDeleteIndexMark = 0;
            optionMainData.clsTbStandard.uiViewAllIndexMark = 0;
            optionMainData.clsTbStandard.uiIntroScan = 0;
            optionMainData.clsTbStandard.uiEditJobData = 0;
            optionMainData.clsTbStandard.uiChangeStatus = 0;
            optionMainData.clsTbStandard.uiRefresh = 0;
            optionMainData.clsTbStandard.uiSwitchToPlaybackControlWindow = 0;
            optionMainData.clsTbStandard.uiHotKeys = 0;
            optionMainData.clsTbStandard.uiSelectSpeaker = 0;
            optionMainData.clsTbStandard.uiOpenDocument = 0;
            optionMainData.clsTbStandard.uiAssociateWithDocument = 0;
            optionMainData.clsTbStandard.uiRemoveAssociationWithDocument = 0;

            for (uint i = 0; i < (uint)StandardToolbar.Items.Count; i++)
            {
                ToolStripButton buttom = StandardToolbar.Items[(int)i] as System.Windows.Forms.ToolStripButton;
                if (buttom != null)
                {
                    int j = 0;
                    for (j = 0; j < this.StandardContext.Items.Count; j++)
                    {
                        if (StandardContext.Items[j].Text == buttom.Text)
                        {
                            break;
                        }
                    }
                    switch (j)
                    {
                        case 0:
                            optionMainData.clsTbStandard.uiNewDictasion = ON;
                            optionMainData.clsTbStandard.uiNewDictasionOrder = i;
                            break;
                        case 1:
                            optionMainData.clsTbStandard.uiEditDictasion = ON;
                            optionMainData.clsTbStandard.uiEditDictasionOrder = i;
                            break;
                        case 2:
                            optionMainData.clsTbStandard.uiConvertDictasion = ON;
                            optionMainData.clsTbStandard.uiConvertDictasionOrder = i;
                            break;
                        case 3:
                            optionMainData.clsTbStandard.uiImportDictasion = ON;
                            optionMainData.clsTbStandard.uiImportDictasionOrder = i;
                            break;
                        case 4:
                            optionMainData.clsTbStandard.uiExportDictasion = ON;
                            optionMainData.clsTbStandard.uiExportDictasionOrder = i;
                            break;
                        case 5:
                            optionMainData.clsTbStandard.uiSplit = ON;
                            optionMainData.clsTbStandard.uiSplitOrder = i;
                            break;
                        case 6:
                            optionMainData.clsTbStandard.uiJoin = ON;
                            optionMainData.clsTbStandard.uiJoinOrder = i;
                            break;
                        case 7:
                            optionMainData.clsTbStandard.uiEncrypt = ON;
                            optionMainData.clsTbStandard.uiEncryptOrder = i;
                            break;
                        case 8:
                            optionMainData.clsTbStandard.uiDecrypt = ON;
                            optionMainData.clsTbStandard.uiDecryptOrder = i;
                            break;
                        case 9://Open Document:
                            optionMainData.clsTbStandard.uiOpenDocument = ON;
                            optionMainData.clsTbStandard.uiOpenDocumentOrder = i;
                            break;
                        case 10://Associate With Document:
                            optionMainData.clsTbStandard.uiAssociateWithDocument = ON;
                            optionMainData.clsTbStandard.uiAssociateWithDocumentOrder = i;
                            break;
                        case 11://Remove Association With Document:
                            optionMainData.clsTbStandard.uiRemoveAssociationWithDocument = ON;
                            optionMainData.clsTbStandard.uiRemoveAssociationWithDocumentOrder = i;
                            break;
                        case 12:
                            optionMainData.clsTbStandard.uiInsertIndexMark = ON;
                            optionMainData.clsTbStandard.uiInsertIndexMarkOrder = i;
                            break;
                        case 13:
                            optionMainData.clsTbStandard.uiDeleteIndexMark = ON;
                            optionMainData.clsTbStandard.uiDeleteIndexMarkOrder = i;
                            break;
                        case 14:
                            optionMainData.clsTbStandard.uiViewAllIndexMark = ON;
                            optionMainData.clsTbStandard.uiViewAllIndexMarkOrder = i;
                            break;
                        case 15:
                            optionMainData.clsTbStandard.uiIntroScan = ON;
                            optionMainData.clsTbStandard.uiIntroScanOrder = i;
                            break;
                        case 16:
                            optionMainData.clsTbStandard.uiEditJobData = ON;
                            optionMainData.clsTbStandard.uiEditJobDataOrder = i;
                            break;
                        case 17:
                            optionMainData.clsTbStandard.uiChangeStatus = ON;
                            optionMainData.clsTbStandard.uiChangeStatusOrder = i;
                            break;
                        case 18:
                            optionMainData.clsTbStandard.uiRefresh = ON;
                            optionMainData.clsTbStandard.uiRefreshOrder = i;
                            break;
                        case 19:
                            optionMainData.clsTbStandard.uiSwitchToPlaybackControlWindow = ON;
                            optionMainData.clsTbStandard.uiSwitchToPlaybackControlWindowOrder = i;
                            break;
                        case 20:
                            optionMainData.clsTbStandard.uiHotKeys = ON;
                            optionMainData.clsTbStandard.uiHotKeysOrder = i;
                            break;
                        case 21:
                            optionMainData.clsTbStandard.uiSelectSpeaker = ON;
                            optionMainData.clsTbStandard.uiSelectSpeakerOrder = i;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 編集ツールバー情報取得
        /// </summary>
        private void ReadEditToolbarInfo()
        {
            uint ON = 1;
            optionMainData.clsTbEdit.uiCut = 0;
            optionMainData.clsTbEdit.uiCopy = 0;
            optionMainData.clsTbEdit.uiPaste = 0;
            optionMainData.clsTbEdit.uiDelete = 0;
            optionMainData.clsTbEdit.uiCopyToFolder = 0;
            optionMainData.clsTbEdit.uiMoveToFolder = 0;
            for (uint i = 0; i < (uint)editToolbar.Items.Count; i++)
            {
                ToolStripButton buttom = editToolbar.Items[(int)i] as System.Windows.Forms.ToolStripButton;
                if (buttom != null)
                {
                    int j = 0;
                    for (j = 0; j < this.Editcontext.Items.Count; j++)
                    {
                        if (Editcontext.Items[j].Text == buttom.Text)
                        {
                            break;
                        }
                    }
                    switch (j)
                    {
                        case 0:
                            optionMainData.clsTbEdit.uiCut = ON;
                            optionMainData.clsTbEdit.uiCutOrder = i;
                            break;
                        case 1:
                            optionMainData.clsTbEdit.uiCopy = ON;
                            optionMainData.clsTbEdit.uiCopyOrder = i;
                            break;
                        case 2:
                            optionMainData.clsTbEdit.uiPaste = ON;
                            optionMainData.clsTbEdit.uiPasteOrder = i;
                            break;
                        case 3:
                            optionMainData.clsTbEdit.uiDelete = ON;
                            optionMainData.clsTbEdit.uiDeleteOrder = i;
                            break;
                        case 4:
                            optionMainData.clsTbEdit.uiCopyToFolder = ON;
                            optionMainData.clsTbEdit.uiCopyToFolderOrder = i;
                            break;
                        case 5:
                            optionMainData.clsTbEdit.uiMoveToFolder = ON;
                            optionMainData.clsTbEdit.uiMoveToFolderOrder = i;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// メールFTPツールバー情報取得
        /// </summary>
        private void ReadMailToolbarInfo()
        {
            uint ON = 1;
            optionMainData.clsTbEmailFtp.uiSubmitForEmail = 0;
            optionMainData.clsTbEmailFtp.uiSubmitFtp = 0;
            optionMainData.clsTbEmailFtp.uiSendAndReceive = 0;
            for (uint i = 0; i < (uint)MailToolbar.Items.Count; i++)
            {
                int j = 0;
                for (j = 0; j < this.Mailcontext.Items.Count; j++)
                {
                    if (Mailcontext.Items[j].Text == MailToolbar.Items[(int)i].Text)
                    {
                        break;
                    }
                }
                switch (j)
                {
                    case 0:
                        optionMainData.clsTbEmailFtp.uiSubmitForEmail = ON;
                        optionMainData.clsTbEmailFtp.uiSubmitForEmailOrder = i;
                        break;
                    case 1:
                        optionMainData.clsTbEmailFtp.uiSubmitFtp = ON;
                        optionMainData.clsTbEmailFtp.uiSubmitFtpOrder = i;
                        break;
                    case 2:
                        optionMainData.clsTbEmailFtp.uiSendAndReceive = ON;
                        optionMainData.clsTbEmailFtp.uiSendAndReceiveOrder = i;
                        break;
                }
            }
        }

        /// <summary>
        /// 音声認識ツールバー情報取得
        /// </summary>
        private void ReadVoiceToolbarInfo()
        {
            uint ON = 1;
            optionMainData.clsTbVoice.uiDoRealTime = 0;
            optionMainData.clsTbVoice.uiAddToRecognitionQ = 0;
            optionMainData.clsTbVoice.uiStartRecognitionQ = 0;
            optionMainData.clsTbVoice.uiStopRecognitionQ = 0;
            optionMainData.clsTbVoice.uiRequeue = 0;
            optionMainData.clsTbVoice.uiAddToAdapt = 0;
            optionMainData.clsTbVoice.uiAdaptAll = 0;
            optionMainData.clsTbVoice.uiDoVocabulary = 0;
            optionMainData.clsTbVoice.uiDoAcoustic = 0;
            optionMainData.clsTbVoice.uiRemoveFromQ = 0;
            optionMainData.clsTbVoice.uiClearQueue = 0;
            optionMainData.clsTbVoice.uiCheckAllItems = 0;
            optionMainData.clsTbVoice.uiUncheckAllItems = 0;
            optionMainData.clsTbVoice.uiAddFieldsToTemplate = 0;
            for (uint i = 0; i < (uint)VoiceToolbar.Items.Count; i++)
            {
                int j = 0;
                for (j = 0; j < this.Voicecontext.Items.Count; j++)
                {
                    if (Voicecontext.Items[j].Text == VoiceToolbar.Items[(int)i].Text)
                    {
                        break;
                    }
                }
                switch (j)
                {
                    case 0:
                        optionMainData.clsTbVoice.uiDoRealTime = ON;
                        optionMainData.clsTbVoice.uiDoRealTimeOrder = i;
                        break;
                    case 1:
                        optionMainData.clsTbVoice.uiAddToRecognitionQ = ON;
                        optionMainData.clsTbVoice.uiAddToRecognitionQOrder = i;
                        break;
                    case 2:
                        optionMainData.clsTbVoice.uiStartRecognitionQ = ON;
                        optionMainData.clsTbVoice.uiStartRecognitionQOrder = i;
                        break;
                    case 3:
                        optionMainData.clsTbVoice.uiStopRecognitionQ = ON;
                        optionMainData.clsTbVoice.uiStopRecognitionQOrder = i;
                        break;
                    case 4:
                        optionMainData.clsTbVoice.uiRequeue = ON;
                        optionMainData.clsTbVoice.uiRequeueOrder = i;
                        break;
                    case 5:
                        optionMainData.clsTbVoice.uiAddToAdapt = ON;
                        optionMainData.clsTbVoice.uiAddToAdaptOrder = i;
                        break;
                    case 6:
                        optionMainData.clsTbVoice.uiAdaptAll = ON;
                        optionMainData.clsTbVoice.uiAdaptAllOrder = i;
                        break;
                    case 7:
                        optionMainData.clsTbVoice.uiDoVocabulary = ON;
                        optionMainData.clsTbVoice.uiDoVocabularyOrder = i;
                        break;
                    case 8:
                        optionMainData.clsTbVoice.uiDoAcoustic = ON;
                        optionMainData.clsTbVoice.uiDoAcousticOrder = i;
                        break;
                    case 9:
                        optionMainData.clsTbVoice.uiRemoveFromQ = ON;
                        optionMainData.clsTbVoice.uiRemoveFromQOrder = i;
                        break;
                    case 10:
                        optionMainData.clsTbVoice.uiClearQueue = ON;
                        optionMainData.clsTbVoice.uiClearQueueOrder = i;
                        break;
                    case 11:
                        optionMainData.clsTbVoice.uiCheckAllItems = ON;
                        optionMainData.clsTbVoice.uiCheckAllItemsOrder = i;
                        break;
                    case 12:
                        optionMainData.clsTbVoice.uiUncheckAllItems = ON;
                        optionMainData.clsTbVoice.uiUncheckAllItemsOrder = i;
                        break;
                    case 13:
                        optionMainData.clsTbVoice.uiAddFieldsToTemplate = ON;
                        optionMainData.clsTbVoice.uiAddFieldsToTemplateOrder = i;
                        break;
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
