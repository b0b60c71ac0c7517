/*
 * Runs two independent notification loops, TM and DM, each driven by its own Windows Forms timer.
 * Each loop scans configured folders for dictation files that have a companion .xml draft, filters
 * them against the options and a persisted set of already notified GUIDs, then plays a sound and
 * shows or updates a popup list. A third timer periodically reloads both option sets and enables,
 * disables or re-times the scan timers when the settings change. The two popup windows are kept in
 * fields shared by both loops and guarded by one lock, and closing a window clears its field so
 * the next hit creates a fresh one. An exit signal ends the message loop and releases the players
 * and option managers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using DSS.DictationLib;
using DSS.DssFormat;
using DSS.FileOperationLib;
using DSS.PlayerLib;
using DSS.WorkflowLib;
using OptionManagement;

/// <summary>
/// 通知処理メイン
/// </summary>
namespace Notification
{
    /// <summary>
    /// ファイル通知ロジッククラス
    /// </summary>
    internal class NotificationMain : IDisposable
    {
        #region 定数

        /// <summary>
        /// 起動してから最初にチェックするまでの時間
        /// </summary>
        private const int FirstCheckTime = 5000;

        #endregion

        #region 共通

        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>通知設定変更タイマー</summary>
        private System.Windows.Forms.Timer timerOption;

        /// <summary>プロセス終了Receiver</summary>
        private ExitReceiver exitReceiver;

        #endregion

        #region TM

        /// <summary>TMチェック用タイマー</summary>
        private System.Windows.Forms.Timer timerNotifyTM;

        /// <summary>TM通知用ウィンドウ</summary>
        private NotificationWindowTM windowTM;

        /// <summary>TM通知設定</summary>
        private NotificationOptionTM optionTM = new NotificationOptionTM();

        /// <summary>通知済みTM口述GUID</summary>
        private NotifiedData notifiedDataTM = new NotifiedData(Mode.TM);

        /// <summary>今回通知対象となったTM口述GUID</summary>
        private NotifiedData newNotifiedDataTM = new NotifiedData(Mode.TM);

        /// <summary>音声プレイヤー</summary>
        private SimplePlayer playerTM = new SimplePlayer();

        /// <summary>TM初回起動フラグ</summary>
        private bool isFirstTickTM = true;

        #endregion

        #region DM

        /// <summary>DMチェック用タイマー</summary>
        private System.Windows.Forms.Timer timerNotifyDM;

        /// <summary>DM通知用ウィンドウ</summary>
        private NotificationWindowDM windowDM;

        /// <summary>DM通知設定</summary>
        private NotificationOptionDM optionDM = new NotificationOptionDM();

        /// <summary>通知済みDM口述GUID</summary>
        private NotifiedData notifiedDataDM = new NotifiedData(Mode.DM);

        /// <summary>今回通知対象となったDM口述GUID</summary>
        private NotifiedData newNotifiedDataDM = new NotifiedData(Mode.DM);

        /// <summary>音声プレイヤー</summary>
        private SimplePlayer playerDM = new SimplePlayer();

        /// <summary>DM初回起動フラグ</summary>
        private bool isFirstTickDM = true;

        #endregion

        #region ロック用オブジェクト

        /// <summary>ロック用オブジェクト</summary>
        private object objLockWindow = new object();

        #endregion

        #region 初期化/解放

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NotificationMain()
        {
            // 初期処理
            this.InitializeComponent();
            // Subscribing here ties process shutdown to an external exit signal; the handler ends
            // the message loop and then releases the sound players and option managers.
            this.exitReceiver = new ExitReceiver();
            this.exitReceiver.ReceiveExit += new EventHandler(this.exitReceiver_ReceiveExit);

            // 辞書マスタ読み込み
            GlossaryWrapperTM.Initialize("app", this.optionTM.Language);
            // Each mode's glossary takes the Language from its own option object, which already
            // exists from field initialization, so TM and DM read their languages separately.
            GlossaryWrapperDM.Initialize("app", this.optionDM.Language);

            // A mode counts as installed when its client application path is non-blank. The scan
            // timer is armed only if the mode is installed and enabled; otherwise it stays
            // disabled from InitializeComponent until timerOption_Tick turns it on.
            bool isInstalledTM = this.IsInstalled(Mode.TM);
            OutLog.Info(MethodBase.GetCurrentMethod(), string.Format("TMがインストールされているか : {0}", isInstalledTM));
            if (isInstalledTM == true && this.optionTM.Enabled == true)
            {
                // 起動後初回のチェックは時間をおいて実行
                this.timerNotifyTM.Interval = FirstCheckTime;
                // The first TM check fires 5,000 ms after start, and timerNotifyTM_Tick then
                // switches the interval to optionTM.CheckInterval, so the short startup delay
                // applies only to that first check.
                this.timerNotifyTM.Enabled = true;
            }

            bool isInstalledDM = this.IsInstalled(Mode.DM);
            OutLog.Info(MethodBase.GetCurrentMethod(), string.Format("DMがインストールされているか : {0}", isInstalledDM));
            if (isInstalledDM == true && this.optionDM.Enabled == true)
            {
                // DM uses a fixed 10,000 ms startup delay rather than FirstCheckTime, so with both
                // modes enabled the first TM check runs about five seconds before the first DM
                // check.
                this.timerNotifyDM.Interval = 10000;
                this.timerNotifyDM.Enabled = true;
            }
        }

        /// <summary>
        /// オブジェクト破棄時処理
        /// </summary>
        ~NotificationMain()
        {
            // The finalizer routes to Dispose so the players and option managers are also released
            // when Dispose was not called explicitly.
            this.Dispose();
        }

        /// <summary>
        /// オブジェクト破棄時処理
        /// </summary>
        public void Dispose()
        {
            // プレイヤーの解放
            if (this.playerTM != null)
            {
                // Each player is set to null after disposing, so a second Dispose call, such as
                // the exit handler followed by the finalizer, skips it.
                this.playerTM.Dispose();
                this.playerTM = null;
            }
            if (this.playerDM != null)
            {
                this.playerDM.Dispose();
                this.playerDM = null;
            }

            // Option管理の解放
            OptionManagerWrapperTM.Terminate();
            OptionManagerWrapperDM.Terminate();

            // Suppressing finalization after the explicit release keeps the finalizer from running
            // Dispose a second time for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// プロセス終了シグナルの受信時
        /// </summary>
        /// <param name="sender">ExitReceiverのインスタンス</param>
        /// <param name="e">イベントパラメータ(EventArgs.Empty)</param>
        private void exitReceiver_ReceiveExit(object sender, EventArgs e)
        {
            OutLog.Info(MethodBase.GetCurrentMethod(), string.Empty);

            // Application.Exit closes the forms and ends the message loop, then returns; Dispose
            // afterwards releases the players and option managers while the process winds down.
            Application.Exit();
            this.Dispose();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            // 初期化処理
            this.components = new System.ComponentModel.Container();

            this.timerNotifyTM = new System.Windows.Forms.Timer(this.components);
            this.timerNotifyTM.Enabled = false;
            this.timerNotifyTM.Interval = 600000;
            this.timerNotifyTM.Tick += new System.EventHandler(this.timerNotifyTM_Tick);

            this.timerNotifyDM = new System.Windows.Forms.Timer(this.components);
            this.timerNotifyDM.Enabled = false;
            this.timerNotifyDM.Interval = 600000;
            this.timerNotifyDM.Tick += new System.EventHandler(this.timerNotifyDM_Tick);

            // 通知設定変更タイマーの初期化
            int intervalSec = this.GetOptionCheckIntervalSec(7200);
            OutLog.Info(MethodBase.GetCurrentMethod(), "OptionCheckIntervalSec : " + intervalSec);
            if (intervalSec > 0)
            {
                this.timerOption = new System.Windows.Forms.Timer(this.components);
                this.timerOption.Enabled = true;
                this.timerOption.Interval = intervalSec * 1000;
                this.timerOption.Tick += new System.EventHandler(this.timerOption_Tick);
            }
            else
            {
                this.timerOption = null;
            }
        }

        /// <summary>
        /// 通知設定変更タイマー再取得間隔秒数の取得
        /// </summary>
        /// <param name="defaultInterval">レジストリからの取得に失敗した場合の設定値</param>
        /// <returns>秒数</returns>
        private int GetOptionCheckIntervalSec(int defaultInterval)
        {
            // Starts from the caller's default, 7200 seconds as passed by InitializeComponent, so
            // an absent key leaves the default in place.
            int intervalSec = defaultInterval;

            RegistryKey regkey = null;

            try
            {
                // The key is opened read-only under HKEY_LOCAL_MACHINE, so the interval is
                // machine-wide. When the key is absent, OpenSubKey returns null and the default
                // stays.
                regkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Minoza\\ODMSR6\\Notification");

                if (regkey != null)
                {
                    // GetValue returns null when the value is absent, and the unboxing cast to int
                    // then throws, as it does for a value of another type. Both cases land in the
                    // catch and restore the default.
                    intervalSec = (int)regkey.GetValue("OptionCheckIntervalSec");   // この関数で例外になるならレジストリが書き換えられている
                }
            }
            catch
            {
                intervalSec = defaultInterval;
            }
            finally
            {
                if (regkey != null)
                {
                    // Closing in finally releases the registry handle whether or not the read
                    // throws.
                    regkey.Close();
                }
            }

            // Values from 1 to 49 are raised to 50, so 30 becomes 50 and the option timer fires
            // every 50,000 ms. Zero or negative passes through unchanged, and InitializeComponent
            // then creates no option timer at all, so settings are not reloaded until the next
            // start.
            if (intervalSec > 0 && intervalSec < 50)
            {
                intervalSec = 50;   // 異常に小さい値の時は50秒にする
            }

            return intervalSec;
        }

        /// <summary>
        /// アプリケーションがインストールされているか
        /// </summary>
        /// <param name="mode">調べるアプリ</param>
        /// <returns>判定結果</returns>
        private bool IsInstalled(Mode mode)
        {
            // Installation is judged only from the client application path for the mode. A null,
            // empty or whitespace-only path means not installed, which also makes timerOption_Tick
            // disable that mode's scan timer.
            string path = NotificationCommon.GetClientApplicationPath(mode);

            bool result = !string.IsNullOrWhiteSpace(path);
            return result;
        }

        /// <summary>
        /// 通知に使うスピーカーの名称取得
        /// 現在選択されているスピーカー or システム既定のスピーカー
        /// </summary>
        /// <returns>スピーカー名</returns>
        private string GetSelectedSpeaker()
        {
            // Any exception from the registry read or the audio enumeration is logged and yields
            // an empty string, which both sound paths treat as a reason to play nothing.
            try
            {
                // 現在選択されているスピーカー
                string speaker_R5 = this.GetR5Speaker();

                // 接続されているスピーカー
                string[] curDevices = AudioUtilities.GetSpeakerDevices();

                // With no output device connected, the result is empty and no sound is played.
                // With at least one device, the user's selected speaker is used only if it is
                // among them; otherwise the system default speaker is used.
                if (curDevices != null && curDevices.Length > 0)
                {
                    // 選択されたスピーカーが接続されているか
                    foreach (string item in curDevices)
                    {
                        // The match ignores case. A null registry value compares unequal to every
                        // device name, so it falls through to the system default speaker.
                        if (0 == string.Compare(speaker_R5, item, true))
                        {
                            OutLog.Info(MethodBase.GetCurrentMethod(), "選択しているスピーカーを使用 : " + speaker_R5);
                            return speaker_R5;
                        }
                    }

                    // システム既定のスピーカー
                    string defSpeaker = AudioUtilities.GetDefaultSpeakerName();
                    OutLog.Info(MethodBase.GetCurrentMethod(), "システム既定のスピーカーを使用 : " + defSpeaker);
                    return defSpeaker;
                }
                else
                {
                    OutLog.Info(MethodBase.GetCurrentMethod(), "現在接続されているスピーカーが１つもない");
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), ex.Message, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// サウンド再生デバイスの取得<BR />
        /// ※ExpStdとして使われているため通知プロセス用にカスタマイズすることを禁止します
        /// </summary>
        /// <returns>スピーカー名</returns>
        private string GetR5Speaker()
        {
            // Returns null when the key or the value is absent, and an empty string when reading
            // throws, for example when a non-string value fails the cast. GetSelectedSpeaker
            // handles both by falling back to the default speaker.
            string strSpeakerDevice = null;
            RegistryKey regKey = null;

            try
            {
                // Opened from HKEY_CURRENT_USER with write access false, so the speaker choice is
                // per user and is only read here.
                regKey = Registry.CurrentUser.OpenSubKey("Software\\Minoza\\ODMSR6\\Audio", false);

                if (regKey != null)
                {
                    strSpeakerDevice = (string)regKey.GetValue("SelectedSpeaker");
                }
            }
            catch (Exception ex)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), ex.Message, ex);
                return string.Empty;
            }
            finally
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }

            return strSpeakerDevice;
        }

        /// <summary>
        /// 口述を優先度順に並び替える
        /// 1.優先度「高」　・・・　口述の作成日時順
        /// 2.優先度「通常」・・・　口述の作成日時順
        /// </summary>
        /// <param name="target">並び替える対象</param>
        /// <returns>今回通知対象だった口述リスト</returns>
        private List<NotifyDictation> SortDictationList(List<NotifyDictation> target)
        {
            // １：優先度：高の口述
            List<NotifyDictation> sortedList = new List<NotifyDictation>();
            // The list is built in two passes, High first and then Normal, and each pass keeps the
            // input order. For example, N1, H1, N2, H2 becomes H1, H2, N1, N2. An item whose
            // priority is neither High nor Normal is not copied into the result.
            foreach (NotifyDictation item in target)
            {
                DictationReference dictation = item.Dictation;
                if (dictation.PriorityStatus == DssPriorityStatus.High)
                {
                    sortedList.Add(item);
                }
            }

            // ２：優先度：通常の口述
            foreach (NotifyDictation item in target)
            {
                DictationReference dictation = item.Dictation;
                if (dictation.PriorityStatus == DssPriorityStatus.Normal)
                {
                    sortedList.Add(item);
                }
            }

            return sortedList;
        }

        /// <summary>
        /// リストのマージ
        /// </summary>
        /// <param name="target">ターゲット</param>
        /// <param name="add">マージするリスト</param>
        /// <returns>マージしたリスト</returns>
        private List<NotifyDictation> MergeDictationList(List<NotifyDictation> target, List<NotifyDictation> add)
        {
            // targetとaddの双方のリストを、コピーしたリストに加える
            // このとき、既に同じ口述がコピーしたリスト上にあれば、古い方を削除してから追加する

            List<NotifyDictation> merged = new List<NotifyDictation>();
            // If either list is null, an empty list is returned, and the callers then sort it and
            // assign it as the window's whole list.
            if (target == null || add == null)
            {
                return merged;
            }

            // 元Window
            merged.AddRange(target);

            // 新規分
            foreach (NotifyDictation item in add)
            {
                // Linear search by GUID over the merged list; when no entry shares the GUID, i
                // ends equal to merged.Count.
                int i = 0;
                for (; i < merged.Count; i++)
                {
                    if (merged[i].Dictation.GUID == item.Dictation.GUID)
                    {
                        break;
                    }
                }

                // An index below target.Count means the GUID matched an entry copied from the
                // shown window. If its folder path or file name differs, ignoring case, the old
                // entry is removed and the new one appended; if both match, the shown entry stays
                // and the new item is dropped. Example: target A@x, B@y plus add B@z, C gives A@x,
                // B@z, C, and the caller's sort then sets the final order.
                if (i < target.Count)
                {
                    // ファイルパス・ファイル名が変わっていたら更新する
                    if (item.Folder.Path.ToLower() != merged[i].Folder.Path.ToLower() || 
                        item.Dictation.FileName.ToLower() != merged[i].Dictation.FileName.ToLower())
                    {
                        merged.RemoveAt(i);
                        merged.Add(item);
                    }
                }
                else
                {
                    // No shown entry has this GUID, so the dictation is new to the window and is
                    // appended at the end.
                    merged.Add(item);
                }
            }

            return merged;
        }

        /// <summary>
        /// 定期的にwindowsの設定を確認
        /// 変更があった場合処理を変更する
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void timerOption_Tick(object sender, EventArgs e)
        {
            // Settings are reloaded only for installed modes; an uninstalled mode has its scan
            // timer disabled regardless of its Enabled option.
            if (this.IsInstalled(Mode.TM) == true)
            {
                this.optionTM.GetLatestSetting();

                // 設定に変更が在れば、処理を変更する
                if (this.optionTM.Enabled != this.timerNotifyTM.Enabled || this.optionTM.CheckInterval != this.timerNotifyTM.Interval)
                {
                    OutLog.Info(MethodBase.GetCurrentMethod(), "(TM)Change Setting: Enable   = {0}", this.optionTM.Enabled);
                    OutLog.Info(MethodBase.GetCurrentMethod(), "(TM)Change Setting: Interval = {0}ms", this.optionTM.CheckInterval);

                    // CheckInterval is compared with and assigned to the timer's Interval
                    // directly, so it is taken in milliseconds. A timer switched on here waits one
                    // full CheckInterval before its first scan, without the startup delay used by
                    // the constructor.
                    this.timerNotifyTM.Enabled = this.optionTM.Enabled;
                    this.timerNotifyTM.Interval = this.optionTM.CheckInterval;
                }
            }
            else
            {
                this.timerNotifyTM.Enabled = false;
            }


            // Same reload, comparison and apply steps as for TM, using the DM option object and
            // the DM scan timer.
            if (this.IsInstalled(Mode.DM) == true)
            {
                this.optionDM.GetLatestSetting();

                // 設定に変更が在れば、処理を変更する
                if (this.optionDM.Enabled != this.timerNotifyDM.Enabled || this.optionDM.CheckInterval != this.timerNotifyDM.Interval)
                {
                    OutLog.Info(MethodBase.GetCurrentMethod(), "(DM)Change Setting: Enable   = {0}", this.optionDM.Enabled);
                    OutLog.Info(MethodBase.GetCurrentMethod(), "(DM)Change Setting: Interval = {0}ms", this.optionDM.CheckInterval);

                    this.timerNotifyDM.Enabled = this.optionDM.Enabled;
                    this.timerNotifyDM.Interval = this.optionDM.CheckInterval;
                }
            }
            else
            {
                this.timerNotifyDM.Enabled = false;
            }
        }

        /// <summary>
        /// 通知ウィンドウ表示
        /// </summary>
        /// <param name="dialog">表示するウィンドウ</param>
        private void ShowNotificationWindow(NotificationWindowBase dialog)
        {
            // The window lock is held while positioning and showing. The callers already hold the
            // same lock, and because Monitor locks are re-entrant on one thread, this nested
            // acquisition does not block.
            lock (this.objLockWindow)
            {
                try
                {
                    if (dialog == null)
                    {
                        OutLog.Error(MethodBase.GetCurrentMethod(), "dialog == null");
                        return;
                    }

                    // 表示位置
                    Form sameWindow = null;
                    // When the other mode's window is open, its top Y and height are passed to
                    // SetDisplayInformation so the new window is placed with reference to it.
                    // Otherwise the parameterless overload chooses the position.
                    if (dialog is NotificationWindowDM && this.windowTM != null)
                    {
                        sameWindow = this.windowTM;
                    }
                    if (dialog is NotificationWindowTM && this.windowDM != null)
                    {
                        sameWindow = this.windowDM;
                    }
                    if (sameWindow != null)
                    {
                        dialog.SetDisplayInformation(sameWindow.Location.Y, sameWindow.Height);
                    }
                    else
                    {
                        dialog.SetDisplayInformation();
                    }
                }
                catch (Exception ex)
                {
                    OutLog.Error(MethodBase.GetCurrentMethod(), "ダイアログのLocation設定", ex);
                }

                try
                {
                    // Positioning and Show sit in separate try blocks, so a failure while setting
                    // the location is logged and the window is still shown.
                    dialog.Show();
                }
                catch (Exception ex)
                {
                    OutLog.Error(MethodBase.GetCurrentMethod(), "ダイアログの表示", ex);
                }
            }
        }

        /// <summary>
        /// 通知ウィンドウを閉じたとき
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void notificationWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            lock (this.objLockWindow)
            {
                try
                {
                    // The closed window is disposed and its field nulled under the lock, so the
                    // next scan that finds results creates a new window instead of merging into a
                    // closed one.
                    if (sender is NotificationWindowTM)
                    {
                        this.windowTM.Dispose();
                        this.windowTM = null;
                    }
                    if (sender is NotificationWindowDM)
                    {
                        this.windowDM.Dispose();
                        this.windowDM = null;
                    }
                }
                catch (Exception ex)
                {
                    OutLog.Error(MethodBase.GetCurrentMethod(), "ダイアログの破棄", ex);
                }
            }
        }

        #endregion

        #region TM専用処理

        /// <summary>
        /// 新着ファイルチェック
        /// </summary>
        private void CheckNewlyArrivingDictation()
        {
            OutLog.Debug(MethodBase.GetCurrentMethod(), string.Empty);

            // The folder list comes from the currently loaded TM options, which timerOption_Tick
            // refreshes; CheckFolder is used as returned, without a null check.
            List<NotifyFolder> folderList = optionTM.CheckFolder;           // チェック対象フォルダリスト
            List<NotifyDictation> notificationList = new List<NotifyDictation>();   // 通知対象リスト

            // 通知済みファイルをロード
            this.notifiedDataTM.Load();
            // Load brings in the GUIDs recorded by earlier checks, and the new set starts empty.
            // Every folder scan reads notifiedDataTM and adds to newNotifiedDataTM, so both steps
            // must happen before the loop.
            this.newNotifiedDataTM.Clear();

            // フォルダチェック
            foreach (NotifyFolder folder in folderList)
            {
                // notificationList is filled in place by each folder scan. A failing folder loses
                // only its own remaining files, and the other folders are still scanned.
                this.CheckNewlyArriveFolder(folder, folder.Path, ref notificationList);
            }

            // 今回通知対象となった口述GUIDの保存
            this.newNotifiedDataTM.Save();

            // 解放
            this.notifiedDataTM.Clear();
            // Only GUIDs seen in a watched folder during this call were added before the save, so
            // dictations that have left every folder are not carried forward. Both in-memory sets
            // are then emptied, and the next call rebuilds them through Load.
            this.newNotifiedDataTM.Clear();
            GC.Collect();

            // 通知対象
            if (notificationList.Count == 0)
            {
                // An empty result ends the call before any sound or window work, so an open window
                // keeps its current list unchanged.
                OutLog.Info(MethodBase.GetCurrentMethod(), "通知対象は無い");
                return;
            }

            OutLog.Info(MethodBase.GetCurrentMethod(), "通知対象あり");

            // 音声通知
            try
            {
                // Sound plays only when enabled and when the configured file exists; File.Exists
                // is false for a null or empty path. An empty speaker name skips playback without
                // error.
                if (optionTM.IsPlaySound && File.Exists(optionTM.SoundFile))
                {
                    OutLog.Info(MethodBase.GetCurrentMethod(), "音声通知");

                    // 通知に使うスピーカー取得
                    string speaker = this.GetSelectedSpeaker();
                    if (!string.IsNullOrEmpty(speaker))
                    {
                        // スピーカー設定
                        playerTM.Stop();
                        // Stop runs before the device is set, so a sound still playing from an
                        // earlier notification is halted and the new device applies to the fresh
                        // playback.
                        playerTM.SetSpeakerDevice(speaker);
                        OutLog.Info(MethodBase.GetCurrentMethod(), "Selected Speaker: {0}", speaker);

                        // 再生
                        playerTM.OpenFile(optionTM.SoundFile);
                        // PlayAfterClose is set after OpenFile and before Play. The same player
                        // object is reused across checks and released only in Dispose.
                        playerTM.PlayAfterClose = true;
                        playerTM.Play();
                    }
                }
            }
            catch (Exception ex)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), "音声通知", ex);
            }

            // ダイアログ表示
            try
            {
                // The popup is created or updated only when IsPopup is set. Sound and popup are
                // independent, so either can happen without the other.
                if (this.optionTM.IsPopup == true)
                {
                    OutLog.Info(MethodBase.GetCurrentMethod(), "ダイアログ表示");

                    lock (this.objLockWindow)
                    {
                        // A null windowTM means no TM window is open, either because none was
                        // shown yet or because notificationWindow_FormClosed cleared it.
                        if (windowTM == null)
                        {
                            // 表示していない場合は新規作成
                            OutLog.Info(MethodBase.GetCurrentMethod(), "NotificationWindow Create");

                            ////////////////////////////////////////
                            // ダイアログの表示パラメータの追加処理 //
                            ////////////////////////////////////////
                            OptionManager manager = OptionManagerWrapperTM.GetOptionManager();
                            OptionManagement.UsrWcNotificationWindow con;
                            // The window's construction settings are read from the TM option
                            // manager each time a new window is created.
                            manager.GetUsrWcNotificationWindow(out con);
                            this.windowTM = new NotificationWindowTM(con);

                            // FormClosed is subscribed before the window is shown, so the field is
                            // cleared whenever this window closes.
                            windowTM.FormClosed += new FormClosedEventHandler(notificationWindow_FormClosed);
                            if (optionTM.AutoClosing == true && optionTM.AutoClosingTime > 0)
                            {
                                windowTM.AutoCloseTime = optionTM.AutoClosingTime;     // 指定された秒数で自動で消す
                            }
                            windowTM.HighPriorityColor = optionTM.HighPriorityDictationColor;
                            windowTM.DisplayColumn = optionTM.DisplayItemList;
                            // SortDictationList puts High priority dictations before Normal ones
                            // before the window receives the list.
                            windowTM.DictationList = this.SortDictationList(notificationList);
                            // The final AutoCloseTime is AutoClosingTime when AutoClosing is on
                            // and 0 when it is off; the same expression is applied again when an
                            // open window is updated.
                            windowTM.AutoCloseTime = (optionTM.AutoClosing == true ? optionTM.AutoClosingTime : 0);

                            this.ShowNotificationWindow(windowTM);
                        }
                        else
                        {
                            // ダイアログ表示済みの場合
                            OutLog.Info(MethodBase.GetCurrentMethod(), "NotificationWindow Exist");

                            // すでに表示されているリストとマージする
                            List<NotifyDictation> mergeList = this.MergeDictationList(windowTM.DictationList, notificationList);
                            // For an open window, the display columns, the merged and re-sorted
                            // list, and the auto-close time are refreshed from the current
                            // options, while HighPriorityColor keeps the value it was given at
                            // creation.
                            windowTM.DisplayColumn = optionTM.DisplayItemList;
                            windowTM.DictationList = this.SortDictationList(mergeList);
                            windowTM.AutoCloseTime = (optionTM.AutoClosing == true ? optionTM.AutoClosingTime : 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), "ダイアログ表示", ex);
            }

            // 解放
            folderList = null;
            notificationList = null;
            GC.Collect();
        }

        #endregion

        #region TM監視定期実行イベント

        /// <summary>
        /// TM定期実行
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void timerNotifyTM_Tick(object sender, EventArgs e)
        {
            // タイマー停止
            this.timerNotifyTM.Stop();
            // The timer stays stopped for the whole check and is restarted at the end, so a slow
            // scan delays the next tick instead of overlapping it. On the first tick, the startup
            // delay is replaced by the configured CheckInterval.
            if (this.isFirstTickTM == true)
            {
                this.timerNotifyTM.Interval = this.optionTM.CheckInterval;
            }

            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: EveryTimeRF      = {0}", this.optionTM.EveryTimeRecordingFinished);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: HighPriorityOnly = {0}", this.optionTM.HighPriority);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: ShowDialog       = {0}", this.optionTM.IsPopup);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: PlaySound        = {0}", this.optionTM.IsPlaySound);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: SoundFile        = {0}", this.optionTM.SoundFile != null ? this.optionTM.SoundFile : string.Empty);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: NoTmProcess      = {0}", this.optionTM.SupportBackground);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: AutoClosing      = {0}", this.optionTM.AutoClosing);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: AutoClosingTime  = {0}ms", this.optionTM.AutoClosingTime);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: DisplayItem      = {0}", this.optionTM.DisplayItemList);

            // 文字起こしプロセスが起動中かチェックする
            bool processCheck = true;

            // With SupportBackground false, the scan runs only when GetAuthorize returns null; a
            // returned object is disposed at once and this tick skips the scan. With
            // SupportBackground true, this check is skipped and the scan always runs.
            if (this.optionTM.SupportBackground == false)
            {
                ExecuteAuthorize trans = ExecuteAuthorize.GetAuthorize("TRANSCRIPTION_MUTEX");

                if (trans != null)
                {
                    trans.Dispose();
                    trans = null;

                    processCheck = false;
                }
            }

            // 新しく到着している口述ファイルがあるか
            if (processCheck)
            {
                this.CheckNewlyArrivingDictation();
            }

            // Start restarts the countdown, so the next check comes one full Interval after this
            // one finished.
            this.timerNotifyTM.Start();
        }

        /// <summary>
        /// TM新着ファイル調査
        /// </summary>
        /// <param name="folder">通知対象のフォルダ(口述フォルダリスト)</param>
        /// <param name="folderPath">通知対象のフォルダパス名</param>
        /// <param name="list">フォルダ内の通知対象ファイル</param>
        private void CheckNewlyArriveFolder(NotifyFolder folder, string folderPath, ref List<NotifyDictation> list)
        {
            // Null arguments are logged and the folder is skipped. Callers pass folder.Path as
            // folderPath, so a folder with a null path ends here.
            if (folder == null || folderPath == null || list == null)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), "引数がnull");
                return;
            }

            OutLog.Info(MethodBase.GetCurrentMethod(), "Check Folder : " + folder.Name);

            try
            {
                // GetFiles lists only the top level of the folder. A missing or inaccessible
                // folder throws, and the catch below logs it, leaving entries already added from
                // earlier folders in the list.
                string[] arrayFilePath = System.IO.Directory.GetFiles(folderPath);

                // 対象のフォルダ内のドラフトファイルを１つ１つ取り出す
                foreach (string filePath in arrayFilePath)
                {
                    string extension = Path.GetExtension(filePath).ToLower();
                    // Only .xml files, compared case-insensitively, are treated as drafts; each
                    // one stands for the dictation file with the same name minus that extension.
                    if (extension != ".xml")
                    {
                        // ドラフトファイルではないので対象外
                        continue;
                    }

                    // 口述ファイル名（拡張子を除く）
                    string dictationFilePath = Path.ChangeExtension(filePath, null);

                    // 口述ファイルがなければスルー
                    if (File.Exists(dictationFilePath) == false)
                    {
                        // ChangeExtension with null strips only the last extension, so
                        // memo.dss.xml maps to memo.dss. A draft whose dictation file does not
                        // exist is skipped.
                        continue;
                    }

                    // ドラフトファイルから口述情報を取る
                    DictationReference dictation = null;
                    // GetDictationFromPath fills the reference from the dictation file path. A
                    // null reference or an empty GUID is treated as a failed read, and the file is
                    // skipped with a warning.
                    FileOperation.GetDictationFromPath(dictationFilePath, ref dictation);

                    if (dictation == null || dictation.GUID == Guid.Empty)
                    {
                        OutLog.Warn(MethodBase.GetCurrentMethod(), "Get dictation failed");
                        continue;
                    }

                    // 通知済み判定
                    bool alreadyNotified = this.notifiedDataTM.AlreadyNotified(dictation.GUID);
                    // An already notified GUID is always copied into the new set, so it stays
                    // recorded for as long as its file remains in a watched folder, whether or not
                    // it is listed again.
                    if (alreadyNotified)
                    {
                        // 今回も通知対象となった口述の記録
                        this.newNotifiedDataTM.Add(dictation.GUID);

                        // 「音声録音が終わるたびに通知」が設定されているなら、
                        // 「すでに通知済み」かつ「録音完了」の口述については再度通知する
                        if (optionTM.EveryTimeRecordingFinished == true &&
                            dictation.DictationProcess == DictationProcess.TapeRecorder &&
                            dictation.DictationStatus == DictationStatus.Finish)
                        {
                            // Re-notification applies only to an already notified dictation whose
                            // process is TapeRecorder and whose status is Finish while
                            // EveryTimeRecordingFinished is on. Such a dictation is listed on
                            // every check until one of these stops holding, and the high-priority
                            // filter below still applies to it.
                            ;   // 再通知
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // 通知条件を満たすか
                    // 優先度：高のみ通知する設定なら優先度：通常の口述は対象外
                    if (optionTM.HighPriority == true && dictation.PriorityStatus == DssPriorityStatus.Normal)
                    {
                        // This filter runs after the notified check, so a Normal dictation
                        // filtered here is not recorded and is evaluated again next time, for
                        // example after its priority becomes High.
                        continue;
                    }

                    // 通知対象リストに追加
                    list.Add(new NotifyDictation(folder, dictation));

                    // 通知し忘れ防止
                    // 一度通知するとうっかり閉じてしまったときに二度と通知されなくなるので、通知対象にならない条件を満たすまでNotifiedDataに追加しない
                    if (!alreadyNotified)
                    {
                        // Only new GUIDs are added here, because already notified ones were added
                        // to the new set above.
                        this.newNotifiedDataTM.Add(dictation.GUID);
                    }
                }
            }
            catch (Exception ex)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), string.Empty, ex);
            }
        }

        #endregion

        #region DM監視定期実行イベント

        /// <summary>
        /// DM完了ファイルチェック
        /// </summary>
        private void CheckCompletedDictation()
        {
            OutLog.Debug(MethodBase.GetCurrentMethod(), string.Empty);

            // Download folders are scanned first and sent items folders second, both into the same
            // list, each with its own rule in CheckCompletedFolder.
            List<NotifyFolder> downloadList = this.optionDM.DownloadFolder;     // ダウンロードフォルダのフォルダリスト
            List<NotifyFolder> sentList = this.optionDM.SentItemsFolder;        // 送信済みフォルダのフォルダリスト
            List<NotifyDictation> notificationList = new List<NotifyDictation>();

            // 通知済みファイルをロード
            this.notifiedDataDM.Load();
            // As in the TM path, the recorded GUIDs are loaded and the new set is cleared before
            // any folder is scanned, and the new set is saved once after all folders are done.
            this.newNotifiedDataDM.Clear();

            // ダウンロードフォルダチェック
            foreach (NotifyFolder folder in downloadList)
            {
                this.CheckCompletedFolder(CheckMode.DownloadFolder, folder, folder.Path, ref notificationList);
            }

            // 送信済みフォルダチェック
            foreach (NotifyFolder folder in sentList)
            {
                this.CheckCompletedFolder(CheckMode.SentItemsFolder, folder, folder.Path, ref notificationList);
            }

            // 今回通知対象となった口述GUIDの保存
            this.newNotifiedDataDM.Save();

            // 解放
            this.notifiedDataDM.Clear();
            this.newNotifiedDataDM.Clear();
            GC.Collect();

            // 通知対象
            if (notificationList.Count == 0)
            {
                OutLog.Info(MethodBase.GetCurrentMethod(), "通知対象は無い");
                return;
            }

            OutLog.Info(MethodBase.GetCurrentMethod(), "通知対象あり");

            // 音声通知
            try
            {
                // Sound handling mirrors the TM path but uses the separate playerDM, so stopping
                // and reopening here does not touch the TM player.
                if (optionDM.IsPlaySound && File.Exists(optionDM.SoundFile))
                {
                    OutLog.Info(MethodBase.GetCurrentMethod(), "音声通知");

                    // 通知に使うスピーカー取得
                    string speaker = this.GetSelectedSpeaker();
                    if (!string.IsNullOrEmpty(speaker))
                    {
                        // スピーカー設定
                        playerDM.Stop();
                        playerDM.SetSpeakerDevice(speaker);
                        OutLog.Info(MethodBase.GetCurrentMethod(), "Selected Speaker: {0}", speaker);

                        // 再生
                        playerDM.OpenFile(optionDM.SoundFile);
                        playerDM.PlayAfterClose = true;
                        playerDM.Play();
                    }
                }
            }
            catch (Exception ex)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), "音声通知", ex);
            }

            // ダイアログ表示
            try
            {
                if (this.optionDM.IsPopup == true)
                {
                    OutLog.Info(MethodBase.GetCurrentMethod(), "ダイアログ表示");

                    lock (this.objLockWindow)
                    {
                        // The DM window is created or merged in the same way as for TM, using
                        // windowDM, the DM option manager and the DM options.
                        if (windowDM == null)
                        {
                            // 表示していない場合は新規作成
                            OutLog.Info(MethodBase.GetCurrentMethod(), "NotificationWindow Create");

                            ////////////////////////////////////////
                            // ダイアログの表示パラメータの追加処理 //
                            ////////////////////////////////////////
                            OptionManager manager = OptionManagerWrapperDM.GetOptionManager();
                            OptionManagement.UsrWcNotificationWindow con;
                            manager.GetUsrWcNotificationWindow(out con);
                            this.windowDM = new NotificationWindowDM(con);

                            windowDM.FormClosed += new FormClosedEventHandler(notificationWindow_FormClosed);
                            if (optionDM.AutoClosing == true && optionDM.AutoClosingTime > 0)
                            {
                                windowDM.AutoCloseTime = optionDM.AutoClosingTime;     // 指定された秒数で自動で消す
                            }
                            windowDM.HighPriorityColor = optionDM.HighPriorityDictationColor;
                            windowDM.DisplayColumn = optionDM.DisplayItemList;
                            windowDM.DictationList = this.SortDictationList(notificationList);
                            windowDM.AutoCloseTime = (optionDM.AutoClosing == true ? optionDM.AutoClosingTime : 0);

                            // Showing under the lock lets ShowNotificationWindow place this window
                            // relative to windowTM when that window is open.
                            this.ShowNotificationWindow(windowDM);
                        }
                        else
                        {
                            // ダイアログ表示済みの場合
                            OutLog.Info(MethodBase.GetCurrentMethod(), "NotificationWindow Exist");

                            // すでに表示されているリストとマージする
                            List<NotifyDictation> mergeList = this.MergeDictationList(windowDM.DictationList, notificationList);
                            // As for TM, an open window gets fresh columns, list and auto-close
                            // time, but keeps the HighPriorityColor it was created with.
                            windowDM.DisplayColumn = optionDM.DisplayItemList;
                            windowDM.DictationList = this.SortDictationList(mergeList);
                            windowDM.AutoCloseTime = (optionDM.AutoClosing == true ? optionDM.AutoClosingTime : 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), "ダイアログ表示", ex);
            }

            // 解放
            downloadList = null;
            notificationList = null;
            GC.Collect();
        }

        /// <summary>
        /// DM新着ファイル調査
        /// </summary>
        /// <param name="checkMode">送信済み or ダウンロード</param>
        /// <param name="folder">通知対象のフォルダ(口述フォルダリスト)</param>
        /// <param name="folderPath">通知対象のフォルダパス名</param>
        /// <param name="list">フォルダ内の通知対象ファイル</param>
        private void CheckCompletedFolder(CheckMode checkMode, NotifyFolder folder, string folderPath, ref List<NotifyDictation> list)
        {
            if (folder == null || folderPath == null || list == null)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), "引数がnull");
                return;
            }

            OutLog.Info(MethodBase.GetCurrentMethod(), "Check Folder : " + folder.Name);

            try
            {
                // AuthorIDs is read once per folder and used only by the download folder rule
                // below.
                List<string> authorIDs = this.optionDM.AuthorIDs;

                // As in the TM scan, only top-level .xml drafts whose dictation file exists are
                // considered, and any exception ends this folder's scan with a log entry.
                string[] arrayFilePath = System.IO.Directory.GetFiles(folderPath);

                // 対象のフォルダ内のドラフトファイルを１つ１つ取り出す
                foreach (string filePath in arrayFilePath)
                {
                    string extension = Path.GetExtension(filePath).ToLower();
                    if (extension != ".xml")
                    {
                        // ドラフトファイルではないので対象外
                        continue;
                    }

                    // 口述ファイル名（拡張子を除く）
                    string dictationFilePath = Path.ChangeExtension(filePath, null);

                    // 口述ファイルがなければスルー
                    if (File.Exists(dictationFilePath) == false)
                    {
                        continue;
                    }

                    // ドラフトファイルから口述情報を取る
                    DictationReference dictation = null;
                    FileOperation.GetDictationFromPath(dictationFilePath, ref dictation);

                    if (dictation == null || dictation.GUID == Guid.Empty)
                    {
                        OutLog.Warn(MethodBase.GetCurrentMethod(), "Get dictation failed");
                        continue;
                    }

                    // 通知済み判定
                    bool alreadyNotified = this.notifiedDataDM.AlreadyNotified(dictation.GUID);
                    // Unlike TM, an already notified DM dictation is never listed again; its GUID
                    // is only carried into the new set.
                    if (alreadyNotified)
                    {
                        this.newNotifiedDataDM.Add(dictation.GUID);
                        continue;
                    }

                    // 通知条件を満たすか
                    // 優先度：高のみ通知する設定なら優先度：通常の口述は対象外
                    if (optionDM.HighPriority == true && dictation.PriorityStatus == DssPriorityStatus.Normal)
                    {
                        continue;
                    }

                    // Download folders list only dictations whose AuthorID is in the configured
                    // list, whose process is TypeWrite and whose status is Finish. Failing any of
                    // these skips the dictation without recording its GUID, so it is checked again
                    // on a later tick.
                    if (checkMode == CheckMode.DownloadFolder)
                    {
                        // ダウンロードフォルダ
                        // 対象のAuthorIDで、文字起こしが完了している口述のみ通知対象にする
                        if (!authorIDs.Contains(dictation.AuthorID) ||
                            dictation.DictationProcess != DictationProcess.TypeWrite ||
                            dictation.DictationStatus != DictationStatus.Finish)
                        {
                            continue;
                        }
                    }
                    else if (checkMode == CheckMode.SentItemsFolder)
                    {
                        // 送信済みフォルダ
                        // リンクファイル名を残す という項目が未入力
                        if (string.IsNullOrWhiteSpace(dictation.LinkFilePath))
                        {
                            // Sent items folders list only dictations with a non-blank
                            // LinkFilePath; blank ones are not recorded and are rechecked on later
                            // ticks.
                            continue;
                        }
                    }

                    // 通知対象リストに追加
                    list.Add(new NotifyDictation(folder, dictation));

                    // 通知し忘れ防止
                    // 一度通知するとうっかり閉じてしまったときに二度と通知されなくなるので、通知対象にならない条件を満たすまでNotifiedDataに追加しない
                    if (!alreadyNotified)
                    {
                        this.newNotifiedDataDM.Add(dictation.GUID);
                    }
                }
            }
            catch (Exception ex)
            {
                OutLog.Error(MethodBase.GetCurrentMethod(), string.Empty, ex);
            }
        }

        /// <summary>
        /// DM定期実行
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void timerNotifyDM_Tick(object sender, EventArgs e)
        {
            // タイマー停止
            this.timerNotifyDM.Stop();
            // Same stop, reschedule and restart pattern as the TM tick; the first tick replaces
            // the 10,000 ms startup delay with CheckInterval.
            if (this.isFirstTickDM == true)
            {
                // 初回は起動直後の数秒後に実施だったので設定された監視周期の時間に変更
                this.timerNotifyDM.Interval = this.optionDM.CheckInterval;
            }

            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: HighPriorityOnly = {0}", this.optionDM.HighPriority);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: ShowDialog       = {0}", this.optionDM.IsPopup);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: PlaySound        = {0}", this.optionDM.IsPlaySound);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: SoundFile        = {0}", this.optionDM.SoundFile != null ? this.optionDM.SoundFile : string.Empty);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: Background       = {0}", this.optionDM.SupportBackground);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: AutoClosing      = {0}", this.optionDM.AutoClosing);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: AutoClosingTime  = {0}ms", this.optionDM.AutoClosingTime);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: DisplayItem      = {0}", this.optionDM.DisplayItemList);
            OutLog.Info(MethodBase.GetCurrentMethod(), "Setting: AuthorID         = {0}", this.optionDM.AuthorIDs);

            // 口述プロセスが起動中かチェックする
            bool processCheck = true;

            // With SupportBackground false, a non-null authorization result is disposed at once
            // and this tick skips the scan; with SupportBackground true, the scan always runs.
            if (this.optionDM.SupportBackground == false)
            {
                ExecuteAuthorize dictationProcess = ExecuteAuthorize.GetAuthorize("MINOZA-DICTATION");

                if (dictationProcess != null)
                {
                    dictationProcess.Dispose();
                    dictationProcess = null;

                    processCheck = false;
                }
            }

            // 新しく到着している口述ファイルがあるか
            if (processCheck)
            {
                this.CheckCompletedDictation();
            }

            // タイマー再開
            this.timerNotifyDM.Start();
        }

        #endregion

    }
}
