/*
 * Turns main-window keyboard input and window messages into menu, pane and edit actions, and runs
 * the shutdown sequence that waits for background work before the form closes and releases its
 * resources. Key presses come in through ProcessCmdKey or as a custom window message that WndProc
 * passes to ExcuteShortCutKeys, which looks through the menus first and then the fixed pane keys.
 * On shutdown, StartWaitingProcess shows a wait dialog and starts a one-second timer. The timer
 * polls the send/receive, upload, file-operation and VR clean-up state until all are done, then
 * closes the form again. Dispose then saves lists and tears down the shared managers, each stage
 * in its own try block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SOLLATRA.DSSLogger;
using DSS.FileOperationLib;
using DSS.GUIControlLib;
using SOLLATRA.GUIResourceLib;
using DSS.PlayerLib;
using Microsoft.Win32;
using VRELib;
using VRLog = DSS.GUIControlLib.VRLog;
using Log = DSS.GUIControlLib.Log;

namespace SOLLATRA.App.DictationModule
{
    #region MainWindow

    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// ショートカットキー定義
        /// </summary>
        /// <returns></returns>
        private KeyAndString ConvertKeyData(uint code)
        {
            // Builds the display name and key list for a packed shortcut code. Modifiers are taken
            // in the fixed order Ctrl, Shift, Alt, and each bit is subtracted so only the plain
            // key code is left. For example, code = 0x00020000 | (uint)Keys.S gives KeyName
            // "Ctrl+S" and KeysList [Control, S]. If only modifier bits are set, no key entry is
            // added, so a code of just 0x00030000 gives "Ctrl+Shift".
            KeyAndString keys = new KeyAndString();
            List<Keys> list = new List<Keys>();
            List<string> keyList = new List<string>();
            string linkWord = "+";
            // These three bit values are the same as Keys.Shift, Keys.Control and Keys.Alt, so a
            // value built from WinForms Keys can be passed straight in.
            if ((code & 0x00020000) == 0x00020000)
            {
                list.Add(Keys.Control);
                keyList.Add("Ctrl");
                code -= 0x00020000;
            }
            if ((code & 0x00010000) == 0x00010000)
            {
                list.Add(Keys.Shift);
                keyList.Add("Shift");
                code -= 0x00010000;
            }
            if ((code & 0x00040000) == 0x00040000)
            {
                list.Add(Keys.Alt);
                keyList.Add("Alt");
                code -= 0x00040000;
            }
            // KeyEventArgs.KeyCode masks off any modifier bits that are still set, and string
            // concatenation below uses the enum name, such as "F6" or "Delete".
            KeyEventArgs e = new KeyEventArgs((Keys)code);
            if (e.KeyCode != Keys.None)
            {
                list.Add(e.KeyCode);
                keyList.Add(e.KeyCode + "");
            }
            string[] stringList = keyList.ToArray();
            string keyString = string.Join(linkWord, stringList);
            keys.KeyName = keyString;
            keys.KeysList = list;

            return keys;
        }

        /// <summary>
        /// ショートカットキー押下処理
        /// </summary>
        /// <param name="keys"></param>
        private void ExcuteShortCutKeys(Keys keys)
        {
            // アクティブなのは自身かどうか確認する
            if (!ContainsFocus)
            {
                // Shortcuts reach this method through a posted window message, so they are ignored
                // unless focus is inside this window or one of its child controls.
                return;
            }

            // メインウインドウが持っているメニュー・サブメニューで処理する
            foreach (ToolStripItem toolstripitem in menuStrip1.Items)
            {
                ToolStripMenuItem item = toolstripitem as ToolStripMenuItem;

                if (item != null)
                {
                    // メニュー
                    if (item.ShortcutKeys == keys)
                    {
                        item.PerformClick();
                        return;
                    }

                    foreach (ToolStripItem toolstripitem2 in item.DropDownItems)
                    {
                        ToolStripMenuItem topitem = toolstripitem2 as ToolStripMenuItem;

                        if (topitem != null)
                        {
                            // サブメニュー
                            if (topitem.ShortcutKeys == keys)
                            {
                                topitem.PerformClick();
                                return;
                            }

                            foreach (ToolStripItem toolstripitem3 in topitem.DropDownItems)
                            {
                                ToolStripMenuItem subitem = toolstripitem3 as ToolStripMenuItem;

                                if (subitem != null)
                                {
                                    // サブメニューのサブメニュー
                                    if (subitem.ShortcutKeys == keys)
                                    {
                                        subitem.PerformClick();
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // ツールバーボタンショートカットキー
            if (ProcessDeleteKey(keys))
            {
                return;
            }

            // Fixed pane keys: F2 starts editing in the focused pane, F6 moves focus forward
            // between panes, and Shift+F6 moves it back. Any other key does nothing.
            switch (keys)
            {
                case Keys.F2:
                    wkaDataField.BeginEdit();
                    break;
                case Keys.F6:
                    wkaDataField.FocusNextPane();
                    break;
                case Keys.F6 | Keys.Shift:
                    wkaDataField.FocusPreviousPane();
                    break;
            }
        }

        /// <summary>
        /// デバイスが追加された時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_AddDevice(object sender, EventArgs e)
        {
            // preMinimizeState is kept by MainWindow_Size, so a device arriving while the window
            // is minimized brings it back to its last normal or maximized state. This happens only
            // when the main window is meant to be shown.
            if (WindowState == FormWindowState.Minimized && CommonMethods.ShowMainWindow)
            {
                WindowState = preMinimizeState;
            }
            ToolItem_Enable();
        }

        /// <summary>
        /// サイズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_Size(object sender, EventArgs e)
        {
            // Records the last state other than Minimized, so a restore does not bring the window
            // back to the minimized state.
            if (WindowState != FormWindowState.Minimized)
            {
                preMinimizeState = WindowState;
            }
        }

        /// <summary>
        /// デバイスが削除された時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_DeleteDevice(object sender, EventArgs e)
        {
            ToolItem_Enable();
        }

        /// <summary>
        /// 再生中スピーカボタンコントロール
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_SelectSpeakerDisplaySwitch(object sender, EventArgs e)
        {
            // The speaker-selection menu, its items and the toolbar button can be used only while
            // the player is in the PlayStop state. During any other player state, all of them are
            // disabled together.
            if (wkaDataField.PlayEvent.PlayButtonEventOperation.State == PlayerState.PlayStop)
            {
                selectSpeakerMenuItem.Enabled = true;
                for (int index = 0; index < selectSpeakerMenuItem.DropDownItems.Count; index++)
                {
                    selectSpeakerMenuItem.DropDown.Items[index].Enabled = true;
                }
                SelectSperkerButton.Enabled = true;
            }
            else
            {
                selectSpeakerMenuItem.Enabled = false;
                for (int index = 0; index < selectSpeakerMenuItem.DropDownItems.Count; index++)
                {
                    selectSpeakerMenuItem.DropDown.Items[index].Enabled = false;
                }
                SelectSperkerButton.Enabled = false;
            }
        }

        /// <summary>
        /// ウインドウクローズ時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets the data field run its own close handling once the form has actually closed.
            wkaDataField.MainClosed();
        }

        /// <summary>
        /// ウインドウサイズ変更完了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_ResizeEnd(object sender, EventArgs e)
        {
            // Keeps the window's normal bounds after a user resize or move finishes, to be used
            // elsewhere when bounds are restored or saved.
            this.windowNormalSize = this.Size;
            this.windowNormalLocation = this.Location;
        }

        /// <summary>
        /// Instruction/Command Play 更新処理
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void playButtonEvent_UpdateInstructionCommentPlay(object sender, EventArgs e)
        {
            ToolItem_Enable();
        }

        /// <summary>
        /// メッセージの処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // Messages can arrive before the data field exists, so they go straight to the
                // default handler.
                if (null == wkaDataField)
                {
                    base.WndProc(ref m);
                    return;
                }
                if (null != wkaDataField.DeviceEvent)
                {
                    //WM_CLOSE指示通知
                    if (m.Msg == wkaDataField.DeviceEvent.MainWindowCloseID)
                    {
                        Close();
                    }

                    //デバイス追加メッセージ受信
                    if (m.Msg == wkaDataField.DeviceEvent.ExecuteAutoDownLoadID)
                    {
                        wkaDataField.DeviceEvent.ExecuteAutoDownload();
                    }
                }

                //メインウインドウアクティブ指示通知
                if (m.Msg == wkaDataField.FileEvent.MainWindowActiveID)
                {
                    wkaDataField.FileEvent.IsRealTimeVRProcessing = false;
                    TopMost = true;
                    TopMost = false;
                    Activate();
                }
                if (m.Msg == WM_EXCUTE_AFTER_VISIBLE_ACTION)
                {
                    // Runs the work that must wait until the window is visible. The recovery
                    // message is shown only when the main window is actually displayed.
                    wkaDataField.ExcuteAfterVisibleAction();
                    if (CommonMethods.ShowMainWindow)
                    {
                        wkaDataField.ShowRecoveryMessage();
                    }
                }
                // The e-mail and FTP message IDs are read from the tree, so the chain of null
                // checks prevents a message from dereferencing a tree that is not built yet.
                if (null != wkaDataField.ToolsEvent && null != wkaDataField.DictationTreeObj && null != wkaDataField.DictationTreeObj.Tree)
                {
                    //送信メッセージを受信
                    if (m.Msg == wkaDataField.DictationTreeObj.Tree.EMailMessage)
                    {
                        wkaDataField.ToolsEvent.SubmitForEmail();
                    }

                    //FTPメッセージを受信
                    else if (m.Msg == wkaDataField.DictationTreeObj.Tree.FTPMessage)
                    {
                        wkaDataField.ToolsEvent.SubmitForFTP();
                    }
                }

                if (m.Msg == wkaDataField.PlayEvent.PlayButtonEventOperation.ExcuteShortCutMessage)
                {
                    // The key value is carried in WParam. The cast through int keeps the full
                    // value, including modifier bits such as Shift.
                    ExcuteShortCutKeys((Keys)(int)m.WParam);
                }
            }
            catch (Exception ex)
            {
                // Any exception while handling a custom message is logged and swallowed, so the
                // base handler below still processes the message.
                Log.Output(Log.LogType.ERROR, MethodBase.GetCurrentMethod(), "例外発生", ex);

            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns true when it has handled one of the delete keys. There are two cases. First, in
        /// the content list pane, when the list is not being updated, the matching keys run the
        /// Edit menu's delete. Second, plain Delete in the folder tree removes the selected folder,
        /// unless a tree label is being edited.
        /// </summary>
        private bool ProcessDeleteKey(Keys keyData)
        {
            //削除キー
            if (keyData == (Keys.Control | Keys.D) ||
                keyData == Keys.Delete ||
                keyData == (Keys.Space | Keys.Shift | Keys.MButton | Keys.RButton | Keys.Back))
            {
                // The content list must have focus and must not be updating. Otherwise the key
                // falls through to the tree check and then to normal processing.
                if (wkaDataField.ContentsListsGridlines.FocusedPane && !wkaDataField.ContentsListsGridlines.Isupdate)
                {
                    //Edit | Delete menuよりCopy,paste,cut用メソッド呼出
                    deleteMenuItem_Click();
                    return true;
                }
            }

            //削除キー
            if (keyData == Keys.Delete && wkaDataField.DictationTreeObj.FocusedPane)
            {
                // While a tree label is in edit mode, Delete must reach the edit box, so the
                // folder is not removed then.
                if (wkaDataField.DictationTreeObj.Tree == null || !wkaDataField.DictationTreeObj.Tree.LabelEdit)
                {
                    wkaDataField.FolderEvent.RemoveFolder();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ctrl+V pastes into the content list through the Edit menu handler, only when that list
        /// has focus and is not updating.
        /// </summary>
        private bool ProcessPasteKey(Keys keyData)
        {
            //貼り付けキー
            if (keyData == (Keys.Control | Keys.V) && wkaDataField.ContentsListsGridlines.FocusedPane && !wkaDataField.ContentsListsGridlines.Isupdate)
            {
                //Edit | paste menuよりPaste用メソッド呼出
                pasteMenuItem_Click(this, new EventArgs());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ctrl+C copies from the content list through the Edit menu handler, under the same focus
        /// and update conditions as paste.
        /// </summary>
        private bool ProcessCopyKey(Keys keyData)
        {
            //コピーキー
            if (keyData == (Keys.Control | Keys.C) && wkaDataField.ContentsListsGridlines.FocusedPane && !wkaDataField.ContentsListsGridlines.Isupdate)
            {
                //Edit | copy menuよりCopy用メソッド呼出
                copyMenuItem_Click(this, new EventArgs());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ctrl+X cuts from the content list through the Edit menu handler, under the same focus
        /// and update conditions as paste.
        /// </summary>
        private bool ProcessCutKey(Keys keyData)
        {
            //カットキー
            if (keyData == (Keys.Control | Keys.X) && wkaDataField.ContentsListsGridlines.FocusedPane && !wkaDataField.ContentsListsGridlines.Isupdate)
            {
                //Edit | cut menuよりCut用メソッド呼出
                cutMenuItem_Click(this, new EventArgs());
                return true;
            }
            return false;
        }

        /// <summary>
        /// ショートカットキー処理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Each check is run and stored before they are combined, so all four handlers see
            // every key. Any one that handles the key stops it from reaching the base class and
            // the focused control.
            bool deleteKey = ProcessDeleteKey(keyData);
            bool cutKey = ProcessCutKey(keyData);
            bool copyKey = ProcessCopyKey(keyData);
            bool pasteKey = ProcessPasteKey(keyData);
            if (deleteKey || cutKey || copyKey || pasteKey)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 送受信待機ダイアログクローズ(Tick)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseWaitTimer_Tick(object sender, EventArgs e)
        {
            // Runs every second while the shutdown wait is in progress. The three state fields are
            // read fresh on each tick, and the first pending condition sets the dialog text and
            // waits for the next tick. The order of priority is send/receive, upload, unfinished
            // file operation, then VR clean-up.
            sendReceiveFlg = wkaDataField.ToolsEvent.IsProcessing;
            uploadFlg = fileOperation.IsUploadingToServer();
            fileOperationEndFlg = wkaDataField.GetIsFileOperationEndProcess();

            //送受信処理をしていたら
            if (sendReceiveFlg)
            {
                SendReceiveProcess();
                return;
            }
            else if (uploadFlg)
            {
                UploadProcess();
                return;
            }
            else if (!fileOperationEndFlg)
            {
                FileOperationEndProcess();
                return;
            }
            else if (!isFinishedVRManagerCleanUp)
            {
                SetDialogPropertiesForVRManagerClean();
                return;
            }

            // Everything has finished. The dialog is closed and the timer stopped before the
            // second Close, so that Close does not restart the wait.
            Log.Output(Log.LogType.NORMAL, "MainWindow", "StartWaitingProcess", "終了待機処理終了");
            waitProcessDialog.Close();
            _closeWaitTimer.Stop();

            //終了する
            this.Close();
        }

        private void AbortVoiceRecognitionProcess()
        {
            // Stops background voice recognition when shutdown starts while it is running. In that
            // case VR manager clean-up is not called from StartWaitingProcess.
            wkaDataField.FileEvent.StopBackgroundVoiceRecognition();
        }

        /// <summary>
        /// 終了待機処理
        /// </summary>
        private void StartWaitingProcess()
        {
            // Starts the shutdown wait. The dialog text is chosen from the state fields as they
            // already stand, with the same priority the timer uses. The dialog and the one-second
            // polling timer are then started before any stopping work begins, so the dialog is on
            // screen while that work runs.
            MethodBase methodBase = MethodBase.GetCurrentMethod();
            Log.Output(Log.LogType.NORMAL, methodBase, "終了待機処理開始");

            waitProcessDialog = new PopupProcess();
            if (CommonMethods.ShowMainWindow)
            {
                // Centers the dialog on the main window when the window is shown. Otherwise the
                // dialog is centered on the screen.
                waitProcessDialog.Location = CommonMethods.CalculateShowPoint(this, waitProcessDialog);
                Log.Output(Log.LogType.NORMAL, methodBase, "メイン非表示、StartPosition設定");
            }
            else
            {
                waitProcessDialog.StartPosition = FormStartPosition.CenterScreen;
                Log.Output(Log.LogType.NORMAL, methodBase, "メイン非表示、StartPosition設定");
            }

            // If the VR manager exists, its clean-up is the last condition the dialog waits on.
            VRManager vrManager = VREditorManager.VRManager;


            if (sendReceiveFlg)
            {
                SendReceiveProcess();
            }
            else if (uploadFlg)
            {
                UploadProcess();
            }
            else if (!fileOperationEndFlg)
            {
                FileOperationEndProcess();
            }
            else if (vrManager != null)
            {
                SetDialogPropertiesForVRManagerClean();
            }

            // "終了待機タイマー"を新規作成する
            _closeWaitTimer = new Timer();
            // "終了待機タイマー"のインターバルに1000msを設定する
            _closeWaitTimer.Interval = 1000;
            // Ticks run on the UI thread, so CloseWaitTimer_Tick can change the dialog and call
            // Close directly.
            _closeWaitTimer.Tick += new EventHandler(CloseWaitTimer_Tick);

            waitProcessDialog.Show();
            _closeWaitTimer.Start();

            // ファイルオペレーションがある場合には終了処理
            if (fileOperation != null)
            {
                // When background recognition is running, it is aborted, and VR manager clean-up
                // is not called from here.
                if (fileOperation.IsBackgroundVRRunning())
                {
                    VRLog.Output(VRLog.LogType.NORMAL, MethodBase.GetCurrentMethod(), "Abort Background Voice Recognition");
                    AbortVoiceRecognitionProcess();
                }
                else
                {
                    if (vrManager != null)
                    {
                        VRManagerCleanUp();
                    }
                    else
                    {
                        VRLog.Output(VRLog.LogType.NORMAL, MethodBase.GetCurrentMethod(), "**** VR Manager Clean-up NOT called ****");
                    }
                }
            }

            //送受信処理をしていたら
            if (sendReceiveFlg || uploadFlg)
            {
                //送受信処理をしていたら
                if (sendReceiveFlg && CommonMethods.ShowMainWindow)
                {
                    //スレッドエラーのため、メインスレッドで処理
                    wkaDataField.ToolsEvent.StopTransferOperation(TransferOperationLib.TransferMode.SendAndReceive);
                }
            }
        }

        /// <summary>
        /// Starts the asynchronous VR manager clean-up. The finished flag is cleared and the
        /// completion event subscribed before CleanUp is called, so a completion raised during the
        /// call is not missed. Until the flag is set again, the close-wait timer keeps the dialog
        /// open.
        /// </summary>
        private void VRManagerCleanUp()
        {
            MethodBase methodBase = MethodBase.GetCurrentMethod();

            try
            {
                VRManager vrManager = VREditorManager.VRManager;

                if (vrManager != null)
                {
                    VRLog.Output(VRLog.LogType.NORMAL, methodBase, "Set VRManager Clean-up flag to false");
                    isFinishedVRManagerCleanUp = false;
                    VRLog.Output(VRLog.LogType.NORMAL, methodBase, "Subscrib to DNSCleanUpFinished Event");
                    vrManager.DNSCleanUpFinishedEvent += VRManager_DNSCleanUpFinishedEvent;

                    // Records that clean-up has been requested.
                    isVRManagerCleanUpCalledOnce = true;
                    VRLog.Output(VRLog.LogType.NORMAL, methodBase, "Before call VRManager clean-up");
                    vrManager.CleanUp();
                    VRLog.Output(VRLog.LogType.NORMAL, methodBase, "**** VR Manager Clean-up called ****");

                }
            }
            catch (Exception fe)
            {
                Log.Output(Log.LogType.NORMAL, methodBase, fe.Message);
                // no finished event follows a failed clean-up, so the close wait must not wait for it
                isFinishedVRManagerCleanUp = true;
            }
        }

        /// <summary>
        /// 送受信処理
        /// </summary>
        private void SendReceiveProcess()
        {
            // The dialog is updated only when the wait state changes, so repeated ticks do not
            // reset its message. nowProcess is updated even when no dialog exists.
            if (WaitProcess.SendAndReceiving != nowProcess)
            {
                nowProcess = WaitProcess.SendAndReceiving;
                if (waitProcessDialog == null)
                {
                    return;
                }
                waitProcessDialog.ProcessMessage = Glossary.GetString((int)StringId.CST_MSG_SEND_RECEIVE_WAIT);
                waitProcessDialog.PictureBoxImage = true;
            }
        }

        /// <summary>
        /// アップロード処理
        /// </summary>
        private void UploadProcess()
        {
            // Works like SendReceiveProcess but for uploads, showing the upload message with the
            // animated image.
            if (nowProcess != WaitProcess.Uploading)
            {
                nowProcess = WaitProcess.Uploading;
                if (waitProcessDialog == null)
                {
                    return;
                }
                waitProcessDialog.PictureBoxImage = true;
                waitProcessDialog.ProcessMessage = Glossary.GetString((int)StringId.CST_MSG_UPLOADING);
            }
        }

        /// <summary>
        /// ダウンロード処理
        /// </summary>
        private void FileOperationEndProcess()
        {
            // Shows the file-operation-end message without the image. It runs on every tick while
            // file operations are unfinished, because no state is kept here.
            if (waitProcessDialog == null)
            {
                return;
            }

            waitProcessDialog.PictureBoxImage = false;
            waitProcessDialog.ProcessMessage = Glossary.GetString((int)StringId.FILE_OPERATION_END);
        }

        /// <summary>
        /// VRランゲージマネージゃ ダイアログクローズ処理
        /// </summary>
        private void SetDialogPropertiesForVRManagerClean()
        {
            // Uses the same message and image setting as the file-operation wait, so the VR
            // clean-up wait looks the same to the user.
            if (waitProcessDialog == null)
            {
                return;
            }

            waitProcessDialog.PictureBoxImage = false;
            waitProcessDialog.ProcessMessage = Glossary.GetString((int)StringId.FILE_OPERATION_END);
        }

        /// <summary>
        /// Debug mode is on when at least one ComponentType value has logging enabled in the
        /// registry. The loop stops at the first one found.
        /// </summary>
        private bool IsDebugMode()
        {
            Boolean bResult = false;

            Type comType = typeof(ComponentType);
            foreach (ComponentType component in Enum.GetValues(comType))
            {
                if (this.IsEnabledLog(component.ToString()))
                {
                    bResult = true;
                    break;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 指定したコンポーネントがログ出力可能かを取得
        /// </summary>
        /// <param name="componentName"></param>
        /// <returns></returns>
        private bool IsEnabledLog(string componentName)
        {
            // Looks for a per-component subkey under the current user's logging key and reads its
            // EnableLogging value, with 0 as the default. Only the value 1 enables logging. A
            // missing key, any other number, or a value that is not a DWORD (where the int cast
            // throws) gives false.
            bool result = false;

            string loggingSubKey = "Software\\Minoza\\DSSPlayerPro\\Logging";
            string logFlagName = "EnableLogging";
            try
            {
                RegistryKey parentKey = Registry.CurrentUser.OpenSubKey(loggingSubKey + "\\" + componentName);
                if (parentKey != null)
                {
                    try
                    {
                        int loggingFlg = (int)parentKey.GetValue(logFlagName, 0);
                        if (loggingFlg == 1)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    catch (Exception)
                    {
                        result = false;
                    }
                    finally
                    {
                        // The key is closed whether or not the value could be read.
                        parentKey.Close();
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        private string GetTitleBaseString()
        {
            // Puts a debug marker in front of the localized application title when any component
            // logging is enabled.
            if (this.isDebugMode)
            {
                return "[DEBUG] " + Glossary.GetString((int)StringId.CST_APP_TITLE);
            }
            else
            {
                return Glossary.GetString((int)StringId.CST_APP_TITLE);
            }
        }

        protected override void OnMove(EventArgs e)
        {
            // When the window moves, the current content list and information grids are
            // invalidated so they repaint at the new position. Either grid may be null and is then
            // skipped.
            if (null != this.wkaDataField)
            {
                DSSDataGridView currentContentListPaneView = this.wkaDataField.GetCurrentContentListPaneView();
                if (null != currentContentListPaneView)
                {
                    currentContentListPaneView.InvalidateDataGridView();
                }
                DSSDataGridView currentInformationPaneView = this.wkaDataField.GetCurrentInformationPaneView();
                if (null != currentInformationPaneView)
                {
                    currentInformationPaneView.InvalidateDataGridView();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Lists are saved first. A failure here is ignored so the rest of disposal still runs.
            try
            {
                wkaDataField.FileEvent.saveLists();
            }
            catch
            {
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            try
            {
                // Options are written, and Terminate called when uploadCheck is false, only when
                // the main window is shown. Any exception from Terminate is ignored so that
                // options are still written.
                if (CommonMethods.ShowMainWindow)
                {
                    try
                    {
                        if (uploadCheck == false)
                            Terminate();
                    }
                    catch { }

                    UtilDataManager.GetInstance().WriteOptionData();
                }

                // Shared managers are torn down in order. The VR manager handler is unsubscribed
                // before Dispose, and the static reference is cleared so later code sees no
                // manager. An exception stops the rest of this block but not the steps after it.
                AppCoreModule.Dispose();
                UtilDataManager.DestoryInstance();
                VRManager vrManager = VREditorManager.VRManager;
                if (vrManager != null)
                {
                    vrManager.DNSCleanUpFinishedEvent -= VRManager_DNSCleanUpFinishedEvent;
                    vrManager.Dispose();
                    VREditorManager.VRManager = null;
                }
            }
            catch
            {
            }

            try
            {
                // The language-model wrapper is ended last, in its own try block, so a failure
                // there does not prevent base disposal.
                LMwrapper vrlib = CommonMethods.GetLMWrapper();
                vrlib.LMEnd();
            }
            catch
            {
            }

            base.Dispose(disposing);
        }
    }
    #endregion
}
