/*
 * Keeps the standard, edit, mail and voice toolbars in step with their context menus and with the
 * toolbar settings held in optionMainData, and handles the window's load, show, list-view,
 * playback-dialog and shortcut events. A context-menu click finds the chosen entry by its text. A
 * checked entry removes the matching item from the live toolbar and then reads the toolbar back
 * into the settings. An unchecked entry marks the command Display in the settings, with an order
 * equal to the toolbar's current item count, and rebuilds through RestoreToolBar. Load, Shown and
 * the playback dialog's close share the startRecordingWindow flag. setToolBarLocations places the
 * bars from saved positions or in a default row, and ShortcutRefreshEvent turns a stored key
 * stroke into a menu item's shortcut.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DSS.GUIControlLib;

namespace SOLLATRA.App.DictationModule
{
    /// <summary>
    /// メインウィンドウクラス
    /// </summary>
    public partial class MainWindow
    {
        #region イベント処理

        #region コンテキスト処理

        /// <summary>
        /// Puts the standard toolbar back to its default command set. Nine commands are marked
        /// Display and given fixed orders, and the rest are marked Hide. Hidden commands keep
        /// whatever order value they already had, because an order is written only for shown
        /// commands.
        /// </summary>
        private void StandardContextReset(object sender, EventArgs e)
        {
            optionMainData.clsTbStandard.uiNewDictasion = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbStandard.uiNewDictasionOrder = 0;

            optionMainData.clsTbStandard.uiEditDictasion = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbStandard.uiEditDictasionOrder = 1;

            optionMainData.clsTbStandard.uiConvertDictasion = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbStandard.uiConvertDictasionOrder = 2;

            optionMainData.clsTbStandard.uiImportDictasion = (uint)CommonMethods.CommandValue.Hide;
            optionMainData.clsTbStandard.uiExportDictasion = (uint)CommonMethods.CommandValue.Hide;

            optionMainData.clsTbStandard.uiSplit = (uint)CommonMethods.CommandValue.Hide;
            optionMainData.clsTbStandard.uiJoin = (uint)CommonMethods.CommandValue.Hide;
            optionMainData.clsTbStandard.uiEncrypt = (uint)CommonMethods.CommandValue.Hide;
            optionMainData.clsTbStandard.uiDecrypt = (uint)CommonMethods.CommandValue.Hide;
            optionMainData.clsTbStandard.uiOpenDocument = (uint)CommonMethods.CommandValue.Hide;
            optionMainData.clsTbStandard.uiAssociateWithDocument = (uint)CommonMethods.CommandValue.Hide;
            optionMainData.clsTbStandard.uiRemoveAssociationWithDocument = (uint)CommonMethods.CommandValue.Hide;

            // The orders jump from 2 to 4 here, later from 6 to 8 and from 9 to 11, so no command
            // in this reset takes order 3, 7 or 10.
            optionMainData.clsTbStandard.uiInsertIndexMark = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbStandard.uiInsertIndexMarkOrder = 4;

            optionMainData.clsTbStandard.uiDeleteIndexMark = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbStandard.uiDeleteIndexMarkOrder = 5;

            optionMainData.clsTbStandard.uiViewAllIndexMark = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbStandard.uiViewAllIndexMarkOrder = 6;

            optionMainData.clsTbStandard.uiIntroScan = (uint)CommonMethods.CommandValue.Hide;
            optionMainData.clsTbStandard.uiEditJobData = (uint)CommonMethods.CommandValue.Hide;
            optionMainData.clsTbStandard.uiChangeStatus = (uint)CommonMethods.CommandValue.Hide;

            optionMainData.clsTbStandard.uiRefresh = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbStandard.uiRefreshOrder = 8;

            optionMainData.clsTbStandard.uiSwitchToPlaybackControlWindow = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbStandard.uiSwitchToPlaybackControlWindowOrder = 9;

            optionMainData.clsTbStandard.uiHotKeys = (uint)CommonMethods.CommandValue.Hide;

            optionMainData.clsTbStandard.uiSelectSpeaker = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbStandard.uiSelectSpeakerOrder = 11;

            optionMainData.clsTbStandard.uiFootSwitchSettings = (uint)CommonMethods.CommandValue.Hide;

            // Every field is written before RestoreToolBar runs, and ReadStandardToolbarInfo runs
            // after it. Each reset handler in this file ends with the same write, restore, read
            // sequence.
            RestoreToolBar();
            ReadStandardToolbarInfo();
        }

        /// <summary>
        /// Shows cut, copy, paste and delete at orders 0 to 3, and hides copy-to-folder and
        /// move-to-folder. The order fields of the two hidden commands are not written, so a later
        /// add through MuchTBEdit gives them a fresh order at the end of the bar.
        /// </summary>
        private void EditContextReset(object sender, EventArgs e)
        {
            optionMainData.clsTbEdit.uiCut = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbEdit.uiCutOrder = 0;
            optionMainData.clsTbEdit.uiCopy = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbEdit.uiCopyOrder = 1;
            optionMainData.clsTbEdit.uiPaste = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbEdit.uiPasteOrder = 2;
            optionMainData.clsTbEdit.uiDelete = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbEdit.uiDeleteOrder = 3;
            optionMainData.clsTbEdit.uiCopyToFolder = (uint)CommonMethods.CommandValue.Hide;
            optionMainData.clsTbEdit.uiMoveToFolder = (uint)CommonMethods.CommandValue.Hide;

            RestoreToolBar();
            ReadEditToolbarInfo();
        }

        /// <summary>
        /// Shows all three mail/FTP commands at orders 0, 1 and 2. This toolbar has no hidden
        /// defaults.
        /// </summary>
        private void MailContextReset(object sender, EventArgs e)
        {
            optionMainData.clsTbEmailFtp.uiSubmitForEmail = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbEmailFtp.uiSubmitForEmailOrder = 0;
            optionMainData.clsTbEmailFtp.uiSubmitFtp = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbEmailFtp.uiSubmitFtpOrder = 1;
            optionMainData.clsTbEmailFtp.uiSendAndReceive = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbEmailFtp.uiSendAndReceiveOrder = 2;

            RestoreToolBar();
            ReadMailToolbarInfo();
        }

        private void VoiceContextReset(object sender, EventArgs e)
        {
            // Order is read and then incremented on each use, so the fourteen commands get orders
            // 0 through 13 in the sequence written. For example, uiDoRealTimeOrder gets 0 and
            // Order becomes 1 before uiAddToRecognitionQOrder takes it. Moving or inserting a pair
            // of lines shifts every later order. The same sequence is the index mapping used in
            // MutchTBVoice's switch.
            uint Order = 0;

            optionMainData.clsTbVoice.uiDoRealTime = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiDoRealTimeOrder = Order++;

            optionMainData.clsTbVoice.uiAddToRecognitionQ = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiAddToRecognitionQOrder = Order++;

            optionMainData.clsTbVoice.uiStartRecognitionQ = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiStartRecognitionQOrder = Order++;

            optionMainData.clsTbVoice.uiStopRecognitionQ = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiStopRecognitionQOrder = Order++;

            optionMainData.clsTbVoice.uiRequeue = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiRequeueOrder = Order++;

            optionMainData.clsTbVoice.uiAddToAdapt = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiAddToAdaptOrder = Order++;

            optionMainData.clsTbVoice.uiAdaptAll = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiAdaptAllOrder = Order++;

            optionMainData.clsTbVoice.uiDoVocabulary = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiDoVocabularyOrder = Order++;


            optionMainData.clsTbVoice.uiDoAcoustic = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiDoAcousticOrder = Order++;


            optionMainData.clsTbVoice.uiRemoveFromQ = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiRemoveFromQOrder = Order++;

            optionMainData.clsTbVoice.uiClearQueue = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiClearQueueOrder = Order++;

            optionMainData.clsTbVoice.uiCheckAllItems = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiCheckAllItemsOrder = Order++;

            optionMainData.clsTbVoice.uiUncheckAllItems = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiUncheckAllItemsOrder = Order++;

            optionMainData.clsTbVoice.uiAddFieldsToTemplate = (uint)CommonMethods.CommandValue.Display;
            optionMainData.clsTbVoice.uiAddFieldsToTemplateOrder = Order++;

            // Rebuild from the reset settings first, then read the voice toolbar back, as in the
            // other reset handlers.
            RestoreToolBar();
            ReadVoiceToolbarInfo();
        }

        /// <summary>
        /// Handles a click on an entry of the edit context menu. Senders that are not
        /// ToolStripMenuItem are ignored.
        /// </summary>
        private void EditContextIvent(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }

            int index = 0;
            // The position is found by comparing Text with each entry of Editcontext and stopping
            // at the first match. Two entries with the same text therefore both resolve to the
            // first one's index.
            for (index = 0; index < this.Editcontext.Items.Count; index++)
            {
                if (this.Editcontext.Items[index].Text == item.Text)
                {
                    break;
                }
            }

            // The position passed here must follow the entry order listed above MuchTBEdit,
            // because that method maps it to a command with a switch.
            MuchTBEdit(index, item.Checked);
        }

        //index << 0:cut , 1:copy , 2:paste , 3:delete , 4:copyfile , 5:moveFile
        private void MuchTBEdit(int index, bool check)
        {
            // order is the edit toolbar's item count before anything changes, so a command added
            // in the else branch is placed after every item already on the bar. With four items on
            // the bar, the added command gets order 4.
            uint order = (uint)editToolbar.Items.Count;
            uint contextCheck = (uint)CommonMethods.CommandValue.Hide;

            // A checked entry takes the command off the bar, and the change is made on the toolbar
            // control. An unchecked entry puts the command on, and that change is made only in the
            // settings.
            if (check)
            {
                //削除

                int count, i;
                // count is read once, before the loop. This holds because the loop breaks right
                // after its single Remove, so the collection is never walked after it shrinks.
                // Only ToolStripButton items are compared, so separators and other item types
                // stay. The first button whose Text equals the menu entry's text is the one
                // removed.
                for (count = editToolbar.Items.Count, i = 0; i < count; i++)
                {
                    ToolStripButton button = this.editToolbar.Items[i] as ToolStripButton;
                    if (button != null && Editcontext.Items[index].Text == button.Text)
                    {
                        editToolbar.Items.Remove(button);
                        break;
                    }
                }
                // ReadEditToolbarInfo runs before RestoreToolBar here, the reverse of the add
                // branch and of EditContextReset. In this branch the toolbar control, not the
                // settings, holds the change.
                ReadEditToolbarInfo();
                RestoreToolBar();
            }
            else
            {

                contextCheck = (uint)CommonMethods.CommandValue.Display;

                // The index follows the mapping in the comment above the method, where 4 and 5 are
                // copy-to-folder and move-to-folder. Any other value matches no case, leaves the
                // settings untouched, and only RestoreToolBar runs.
                switch (index)
                {
                    case 0:
                        optionMainData.clsTbEdit.uiCut = contextCheck;
                        optionMainData.clsTbEdit.uiCutOrder = order;
                        break;
                    case 1:
                        optionMainData.clsTbEdit.uiCopy = contextCheck;
                        optionMainData.clsTbEdit.uiCopyOrder = order;
                        break;
                    case 2:
                        optionMainData.clsTbEdit.uiPaste = contextCheck;
                        optionMainData.clsTbEdit.uiPasteOrder = order;
                        break;
                    case 3:
                        optionMainData.clsTbEdit.uiDelete = contextCheck;
                        optionMainData.clsTbEdit.uiDeleteOrder = order;
                        break;
                    case 4:
                        optionMainData.clsTbEdit.uiCopyToFolder = contextCheck;
                        optionMainData.clsTbEdit.uiCopyToFolderOrder = order;
                        break;
                    case 5:
                        optionMainData.clsTbEdit.uiMoveToFolder = contextCheck;
                        optionMainData.clsTbEdit.uiMoveToFolderOrder = order;
                        break;
                }
                // RestoreToolBar alone is enough here, because only the settings were changed.
                RestoreToolBar();
            }

        }

        /// <summary>
        /// Works like EditContextIvent for Mailcontext: the first entry whose Text equals the
        /// clicked item's Text gives the index, and the entry's Checked state is passed on.
        /// </summary>
        private void MailcontextIvent(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }

            int index = 0;
            for (index = 0; index < this.Mailcontext.Items.Count; index++)
            {
                if (this.Mailcontext.Items[index].Text == item.Text)
                {
                    break;
                }
            }

            MuchTBMail(index, item.Checked);

        }


        //index << 0:"メール送信" , 1:"FTP送信" , 2:"送受信(&P)"
        private void MuchTBMail(int index, bool check)
        {
            // As in MuchTBEdit, the item count before any change becomes the new command's order,
            // which places it last on MailToolbar.
            uint order = (uint)MailToolbar.Items.Count;
            uint contextCheck = (uint)CommonMethods.CommandValue.Hide;

            if (check)
            {
                //削除
                int count, i;
                // Unlike the edit and voice versions, this loop compares every item type on
                // MailToolbar by Text, not only buttons. The first item with matching text is
                // removed, and the loop stops.
                for (count = MailToolbar.Items.Count, i = 0; i < count; i++)
                {
                    if (Mailcontext.Items[index].Text == MailToolbar.Items[i].Text)
                    {
                        MailToolbar.Items.Remove(MailToolbar.Items[i]);
                        break;
                    }
                }
                // The toolbar is read back into the settings before RestoreToolBar, because the
                // removal was made on the control.
                ReadMailToolbarInfo();
                RestoreToolBar();
            }
            else
            {

                contextCheck = (uint)CommonMethods.CommandValue.Display;

                // Indexes 0, 1 and 2 map to e-mail submit, FTP submit and send/receive, as listed
                // above the method. Any other index changes nothing before the rebuild.
                switch (index)
                {
                    case 0:
                        optionMainData.clsTbEmailFtp.uiSubmitForEmail = contextCheck;
                        optionMainData.clsTbEmailFtp.uiSubmitForEmailOrder = order;
                        break;
                    case 1:
                        optionMainData.clsTbEmailFtp.uiSubmitFtp = contextCheck;
                        optionMainData.clsTbEmailFtp.uiSubmitFtpOrder = order;
                        break;
                    case 2:
                        optionMainData.clsTbEmailFtp.uiSendAndReceive = contextCheck;
                        optionMainData.clsTbEmailFtp.uiSendAndReceiveOrder = order;
                        break;
                }
                RestoreToolBar();
            }

        }

        /// <summary>
        /// Works like the edit and mail handlers for Voicecontext. The index is the first entry
        /// with the clicked item's text, and it is passed on together with the entry's Checked
        /// state.
        /// </summary>
        private void VoiceContextEvent(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }

            int index = 0;
            for (index = 0; index < Voicecontext.Items.Count; index++)
            {
                if (Voicecontext.Items[index].Text == item.Text)
                {
                    break;
                }
            }

            MutchTBVoice(index, item.Checked);
        }


        private void MutchTBVoice(int index, bool check)
        {
            // 表示するコマンドは追加順
            uint order = (uint)VoiceToolbar.Items.Count;
            // A checked entry removes the first ToolStripButton with the same text from
            // VoiceToolbar and then reads the bar back into the settings. An unchecked entry marks
            // the command Display at the end of the bar's current order.
            if (check)
            {
                //削除
                int count, i;
                // count is read once, before the loop. This is safe only because the loop breaks
                // right after the single Remove.
                for (count = VoiceToolbar.Items.Count, i = 0; i < count; i++)
                {
                    ToolStripButton button = this.VoiceToolbar.Items[i] as ToolStripButton;
                    if (button != null && Voicecontext.Items[index].Text == button.Text)
                    {
                        VoiceToolbar.Items.Remove(button);
                        break;
                    }
                }
                ReadVoiceToolbarInfo();
                RestoreToolBar();
            }
            else
            {

                // contextCheck is always Display in this branch, and it is declared here because
                // the remove branch needs no flag.
                uint contextCheck = (uint)CommonMethods.CommandValue.Display;

                // Cases 0 to 13 follow the same command sequence that VoiceContextReset numbers
                // with its Order counter. An index outside that range matches no case, and only
                // RestoreToolBar runs.
                switch (index)
                {
                    case 0:
                        optionMainData.clsTbVoice.uiDoRealTime = contextCheck;
                        optionMainData.clsTbVoice.uiDoRealTimeOrder = order;
                        break;
                    case 1:
                        optionMainData.clsTbVoice.uiAddToRecognitionQ = contextCheck;
                        optionMainData.clsTbVoice.uiAddToRecognitionQOrder = order;
                        break;
                    case 2:
                        optionMainData.clsTbVoice.uiStartRecognitionQ = contextCheck;
                        optionMainData.clsTbVoice.uiStartRecognitionQOrder = order;
                        break;
                    case 3:
                        optionMainData.clsTbVoice.uiStopRecognitionQ = contextCheck;
                        optionMainData.clsTbVoice.uiStopRecognitionQOrder = order;
                        break;
                    case 4:
                        optionMainData.clsTbVoice.uiRequeue = contextCheck;
                        optionMainData.clsTbVoice.uiRequeueOrder = order;
                        break;
                    case 5:
                        optionMainData.clsTbVoice.uiAddToAdapt = contextCheck;
                        optionMainData.clsTbVoice.uiAddToAdaptOrder = order;
                        break;
                    case 6:
                        optionMainData.clsTbVoice.uiAdaptAll = contextCheck;
                        optionMainData.clsTbVoice.uiAdaptAllOrder = order;
                        break;
                    case 7:
                        optionMainData.clsTbVoice.uiDoVocabulary = contextCheck;
                        optionMainData.clsTbVoice.uiDoVocabularyOrder = order;
                        break;
                    case 8:
                        optionMainData.clsTbVoice.uiDoAcoustic = contextCheck;
                        optionMainData.clsTbVoice.uiDoAcousticOrder = order;
                        break;
                    case 9:
                        optionMainData.clsTbVoice.uiRemoveFromQ = contextCheck;
                        optionMainData.clsTbVoice.uiRemoveFromQOrder = order;
                        break;
                    case 10:
                        optionMainData.clsTbVoice.uiClearQueue = contextCheck;
                        optionMainData.clsTbVoice.uiClearQueueOrder = order;
                        break;
                    case 11:
                        optionMainData.clsTbVoice.uiCheckAllItems = contextCheck;
                        optionMainData.clsTbVoice.uiCheckAllItemsOrder = order;
                        break;
                    case 12:
                        optionMainData.clsTbVoice.uiUncheckAllItems = contextCheck;
                        optionMainData.clsTbVoice.uiUncheckAllItemsOrder = order;
                        break;
                    case 13:
                        optionMainData.clsTbVoice.uiAddFieldsToTemplate = contextCheck;
                        optionMainData.clsTbVoice.uiAddFieldsToTemplateOrder = order;
                        break;

                }
                RestoreToolBar();
            }

        }
        #endregion

        #region メニューアイテムイベント

        private void _tspiControlPanel_Click(object sender, EventArgs e)
        {
        }

        #endregion


        #region リストビュー関連

        /// <summary>
        /// リストビューのクリックイベント処理
        /// </summary>
        /// <param name="sender">リストビュー</param>
        /// <param name="e">イベント情報</param>
        private void MainWindow_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // 同じリストビュー内での選択の場合は処理をしない
            DSSDataGridView clickedDataGrid = sender as DSSDataGridView;
            // A click in the grid that is already the CurrentView is ignored while the information
            // pane is not focused. Repeat clicks in one list therefore leave the title as it is.
            if (clickedDataGrid != null
                && !wkaDataField.InformationGridlines.FocusedPane
                && wkaDataField.InformationGridlines.CurrentView == clickedDataGrid)
            {
                return;
            }

            // 見出し表示の時は情報ウィンドウは機能しないので、処理をしない
            if (wkaDataField.InformationGridlines.FocusedPane
                && wkaDataField.InformationGridlines.CurrentVisibleInformationView != InformationPane.InformaionViewType.Headerline)
            {
                // While the information pane has focus, the title is changed only when its visible
                // view is Headerline. Every other view returns here.
                return;
            }

            // タイトルバーに表示する文字列を取得する。
            string virtualPath = wkaDataField.GetVirtualSelectedItmPath(sender, e);

            // タイトルバーを設定する
            StringBuilder sb = new StringBuilder();
            // The title is the base string, a spaced hyphen and the clicked item's virtual path. A
            // base of A and a path of B give "A - B".
            sb.Append(GetTitleBaseString());
            sb.Append(" - ");
            sb.Append(virtualPath);
            string title = sb.ToString();
            SetWindowTitle(title);

            // タイトルバーの文字列をデバッグログに書き出す
            Log.Output(Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow_CellClick", "リストビューが切り替わったのでテキストを変更する");
        }

        /// <summary>
        /// リストビューの選択後に発生するイベント。
        /// 選択した項目によって情報ウィンドウの表示を変更する。
        /// </summary>
        /// <param name="sender">リストビュー</param>
        /// <param name="e">イベント情報</param>
        private void MainWindow_SelectionChanged(object sender, EventArgs e)
        {
            // Only selection changes that come from a DSSDataGridView are handled.
            DSSDataGridView clickedDataGrid = sender as DSSDataGridView;
            if (clickedDataGrid == null)
            {
                return;
            }

            // While IntroScanFlag is set, the status bar is left as it is rather than reset to the
            // selected grid's default status.
            if (!wkaDataField.PlayEvent.IntroScanFlag)
            {
                dmStatusbar.SetDefaultStatus(clickedDataGrid);
            }
        }
        /// <summary>
        /// ツールバーをダブルクリックされた時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">ignor</param>
        private void wkaDataField_ToolBarCustomized(object sender, EventArgs args)
        {
            // Any customization of the toolbars is applied by rebuilding them from the current
            // settings.
            RestoreToolBar();
        }

        #region ショートカットキー処理

        /// <summary>
        /// メインフォームロード時の処理。
        /// メインウィンドウ無しで起動する処理の実装。
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            // スプラッシュウィンドウを破棄する。
            if (splush != null)
            {
                // The splash window is disposed before the hotkey data is read and before any
                // early return, so it is released whether or not the main window is shown.
                splush.Dispose();
            }

            //メインウィンドウが読み込まれてから、キーボードショートカットの処理を行う。
            wkaDataField.ToolsEvent.HotkeyReadXMLData();

            //[メインウィンドウを表示する]オプションがオフの場合
            //スプラッシュの後，本処理内で他のformを表示する必要がある場合はmain()に必要な記載を入れてください。

            if (!CommonMethods.ShowMainWindow)
            {
                // With ShowMainWindow off, the direct-recording check below is skipped entirely,
                // and MainWindow_Shown returns early for the same reason.
                return;
            }

            // The direct recording settings and FileEvent are both needed below. If either is
            // missing, an error is logged, the flag stays false, and the window opens normally.
            OptionManagement.CfgWfDirectRecording directRecording = UtilDataManager.GetInstance().CfgDirectRecording;
            if (directRecording == null || wkaDataField.FileEvent == null)
            {
                Log.Output(Log.LogType.ERROR, "DictationModule.MainWindow", "MainWindow_Load", "XMLデータが取得できない。あるいはFileイベントが作成できていない");
                return;
            }

            DSS.DeviceOperation.Device device = null;

            // Direct recording starts only when the start option is Yes and NewDictationCheck
            // returns true. The && operator skips the check when the option is No. Here the flag
            // is set and the window minimized; the dictation itself is started later, in
            // MainWindow_Shown.
            if (directRecording.uiStartOption == (uint)OptionManagement.YesOrNo.Yes
    && wkaDataField.FileEvent.NewDictationCheck(true, out device))
            {
                //録音用メインウィンドウ起動
                startRecordingWindow = true;

                //録音用メインウィンドウのためメインウィンドウを非表示に変更。
                this.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// メインウィンドウが表示される時に行われる処理
        /// </summary>
        private void MainWindow_Shown(object sender, EventArgs e)
        {
            //最初にSetDefaultStatusを主記してしまうと「ファイルを開く」で選択されている
            //データが参照したルールに影響を与えてしまうので，Shown後に記述。
            //スプラッシュスクリーンが存在する間は呼んではならない
            BeginInvoke(new MethodInvoker(delegate { Message m = Message.Create(Handle, WM_EXCUTE_AFTER_VISIBLE_ACTION, IntPtr.Zero, IntPtr.Zero); WndProc(ref m); }));

            //[メインウィンドウを表示する]オプションがオフの場合
            //スプラッシュの後，本処理内で他のformを表示する必要がある場合はmain()に必要な記載を入れてください。
            if (!CommonMethods.ShowMainWindow)
            {
                // メインウィンドウを非表示の状態で起動する
                return;
            }

            // The message queued above through BeginInvoke runs once this handler has returned,
            // and it is passed straight to WndProc rather than posted to the queue.
            // startRecordingWindow can only be true here if MainWindow_Load set it.
            if (startRecordingWindow)
            {

                // If NewDictation fails, the window goes back to initWindowState and the flag is
                // cleared, so playback_FormClose will not repeat that restore later.
                bool ret = wkaDataField.FileEvent.NewDictation(true);
                if (!ret)
                {
                    WindowState = initWindowState;
                    startRecordingWindow = false;

                }
            }

            // Auto refresh starts only when a fileOperation object exists, and only on the path
            // where the main window is shown.
            if (fileOperation != null)
            {
                //リストウィンドウ起動時にサーバファイルを更新
                fileOperation.StartAutoRefresh();
            }
        }

        #endregion

        #endregion

        #region 再生操作ダイアログ関連

        /// <summary>
        /// 再生操作ダイアログからウィンドウ表示要求を受けた時の処理
        /// </summary>
        private void connectionPlayBack_DemandedShowWindow(object sender, EventArgs e)
        {
            // Restores the list windows' display state through ShowAll, the counterpart of HideAll
            // in the hide request.
            Log.Output(Log.LogType.DEBUG, "DictationModule.MainWindow", "connectionPlayBack_DemandedShowWindow", "Mainウィンドウ表示");
            //一覧ウィンドウ表示状態を復元する
            wkaDataField.ShowAll();
        }

        /// <summary>
        /// 再生操作ダイアログからウィンドウ非表示要求を受けた時の処理
        /// </summary>
        private void connectionPlayBack_DemandedHideWindow(object sender, EventArgs e)
        {
            // Hides the list windows through HideAll, which keeps their state for the next
            // ShowAll.
            Log.Output(Log.LogType.DEBUG, "DictationModule.MainWindow", "connectionPlayBack_DemandedHideWindow", "Mainウィンドウ非表示");
            //一覧ウィンドウ表示状態を記憶しておく
            wkaDataField.HideAll();
        }

        /// <summary>
        /// 再生操作ダイアログからウィンドウを元の表示に戻す要求を受けた時の処理。
        /// 一覧ウィンドウにだけ有効に動作する
        /// </summary>
        private void connectionPlayBack_DemandedRestoreWindow(object sender, EventArgs e)
        {
            // Only a minimized window is restored, and it goes back to preMinimizeState. A normal
            // or maximized window is left as it is.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = preMinimizeState;
            }
        }

        /// <summary>
        /// 再生操作画面が終了した時の処理。メインウィンドウを表示しない状態で起動して、再生操作画面で
        /// 終了ボタンを押したときの対処。
        /// </summary>
        private void playback_FormClose(object sender, EventArgs e)
        {
            // base.Show is called on every close, even when the window is already visible. A
            // message with the id MainWindowActiveID is then queued through BeginInvoke and handed
            // straight to WndProc once this handler has returned.
            Log.Output(Log.LogType.DEBUG, "DictationModule.MainWindow", "Playback_FormClose", "Mainウィンドウ表示");

            //表示
            base.Show();

            //録音画面から起動していたら
            if (startRecordingWindow)
            {
                // When the window was minimized for direct recording, its initial state is
                // restored and the toolbars are laid out again. Clearing the flag afterwards keeps
                // later closes from repeating this.
                WindowState = initWindowState;

                setToolBarLocations();

                startRecordingWindow = false;
            }

            //強調表示するためのWMメッセージ送信
            BeginInvoke(new MethodInvoker(delegate { Message m = Message.Create(Handle, wkaDataField.FileEvent.MainWindowActiveID, IntPtr.Zero, IntPtr.Zero); WndProc(ref m); }));

        }


        private void setToolBarLocations()
        {

            // The current method's reflection data supplies the class and method names for the log
            // lines below.
            System.Reflection.MethodBase method = System.Reflection.MethodBase.GetCurrentMethod();

            // Without the settings object there are no positions to apply, so the panel is left
            // untouched.
            if (optionMainData == null)
            {
                Log.Output(Log.LogType.DEBUG, method.DeclaringType.Name, method.Name, "optionMainDataオブジェクトがNULL。リターン");
                return ;
            }

            
            #region ツールバーの表示テスト・２
            // Layout is suspended while the top panel is emptied and refilled, so the panel does
            // not rearrange the bars between steps.
            toolStripContainer1.TopToolStripPanel.SuspendLayout();
           
            //ディシジョンツールバーの表示位置を変更する
            toolStripContainer1.TopToolStripPanel.Controls.Clear();

            // These hold each bar's position as read after the bars are re-added, and they are
            // reapplied once layout has run.
            int StandardToolbarX, MailToolbarX, EditToolbarX, VoiceToolbarx, PlaybackControlbarX,
                     StandardToolbarY, MailToolbarY, EditToolbarY, VoiceToolbarY, PlaybackControlbarY;

            bool isVisibleStandardToolbar, isVisibleMailToolbar, isVisibleEditToolbar, isVisibleVoiceToolbar, isVisiblePlaybackControl;
            //初期位置ツールバー
            if (optionMainData.clsTbStandard.uiPositionX   == 0 &&
                optionMainData.clsTbEmailFtp.uiPositionX   == 0 &&
                optionMainData.clsTbEdit.uiPositionX       == 0 &&
                optionMainData.clsTbStandard.uiPositionY   == 0 &&
                optionMainData.clsTbEmailFtp.uiPositionY   == 0 &&
                optionMainData.clsTbEdit.uiPositionY       == 0 &&
                optionMainData.clsTbVoice.uiPositionX      == 0 &&
                optionMainData.clsTbVoice.uiPositionY      == 0
                )
            {
                // When all eight saved coordinates of the four toolbars are 0, the bars are placed
                // in one row at Y 0, starting at X 3, each beginning at the previous bar's right
                // edge. An edit bar 100 pixels wide puts the standard bar at X 103. The playback
                // control is not part of this check.
                this.editToolbar.Location = new System.Drawing.Point(3,0);
                EditToolbarX = this.editToolbar.Location.X + this.editToolbar.Width;
                this.StandardToolbar.Location = new System.Drawing.Point(EditToolbarX, 0);
                StandardToolbarX = this.StandardToolbar.Location.X + this.StandardToolbar.Width;
                this.MailToolbar.Location = new System.Drawing.Point(StandardToolbarX, 0);
                MailToolbarX = this.MailToolbar.Location.X + this.MailToolbar.Width;
                this.VoiceToolbar.Location = new System.Drawing.Point(MailToolbarX, 0);


                Log.Output(Log.LogType.DEBUG, method.DeclaringType.Name, method.Name, "this.editToolbar.Location=[{0}, {1}]", editToolbar.Location.X, editToolbar.Location.Y);
                Log.Output(Log.LogType.DEBUG, method.DeclaringType.Name, method.Name, "this.StandardToolbar.Location=[{0}, {1}]", StandardToolbar.Location.X, StandardToolbar.Location.Y);
                Log.Output(Log.LogType.DEBUG, method.DeclaringType.Name, method.Name, "this.MailToolbar.Location=[{0}, {1}]", MailToolbar.Location.X, MailToolbar.Location.Y);
                Log.Output(Log.LogType.DEBUG, method.DeclaringType.Name, method.Name, "this.VoiceToolbar.Location=[{0}, {1}]", VoiceToolbar.Location.X, VoiceToolbar.Location.Y);

            }
            else
            {
                // Otherwise each toolbar gets its saved coordinates, converted from uint to int.
                this.StandardToolbar.Location = new System.Drawing.Point((int)optionMainData.clsTbStandard.uiPositionX, (int)optionMainData.clsTbStandard.uiPositionY);
                this.MailToolbar.Location = new System.Drawing.Point((int)optionMainData.clsTbEmailFtp.uiPositionX, (int)optionMainData.clsTbEmailFtp.uiPositionY);
                this.editToolbar.Location = new System.Drawing.Point((int)optionMainData.clsTbEdit.uiPositionX, (int)optionMainData.clsTbEdit.uiPositionY);
                this.VoiceToolbar.Location = new System.Drawing.Point((int)optionMainData.clsTbVoice.uiPositionX, (int)optionMainData.clsTbVoice.uiPositionY);
            }

            // int.MaxValue in a saved playback coordinate selects a default instead: X 3, and Y 24
            // + 15, which is 39.
            int testX = (optionMainData.clsPlaybackControl.uiPositionX == int.MaxValue) ? 3 : (int)optionMainData.clsPlaybackControl.uiPositionX;
            int testY = (optionMainData.clsPlaybackControl.uiPositionY == int.MaxValue) ? 24 + 15 : (int)optionMainData.clsPlaybackControl.uiPositionY;

            playbackControlPanel.Location = new System.Drawing.Point(testX, testY);

            //ツールバーの可視状態を保存する
            isVisibleStandardToolbar = this.StandardToolbar.Visible;
            isVisibleMailToolbar = this.MailToolbar.Visible;
            isVisibleEditToolbar = this.editToolbar.Visible;
            isVisibleVoiceToolbar = this.VoiceToolbar.Visible;
            isVisiblePlaybackControl = this.playbackControlPanel.Visible;

            // The bars are handed to SetControlToContainer in this order: standard, edit, mail,
            // voice, playback control.
            List<Control> toolBarList = new List<Control>();
            toolBarList.Add(this.StandardToolbar);
            toolBarList.Add(this.editToolbar);
            toolBarList.Add(this.MailToolbar);
            toolBarList.Add(this.VoiceToolbar);
            toolBarList.Add(this.playbackControlPanel);

            CommonMethods.SetControlToContainer(this.toolStripContainer1.TopToolStripPanel, toolBarList);

            // Positions are read after the bars are back in the panel and before layout resumes,
            // so they hold the values set above.
            StandardToolbarX = this.StandardToolbar.Location.X;
            MailToolbarX = this.MailToolbar.Location.X;
            EditToolbarX = this.editToolbar.Location.X;
            VoiceToolbarx = this.VoiceToolbar.Location.X;
            PlaybackControlbarX = this.playbackControlPanel.Location.X;

            StandardToolbarY = this.StandardToolbar.Location.Y;
            MailToolbarY = this.MailToolbar.Location.Y;
            EditToolbarY = this.editToolbar.Location.Y;
            VoiceToolbarY = this.VoiceToolbar.Location.Y;
            PlaybackControlbarY = this.playbackControlPanel.Location.Y;

            // ResumeLayout(false) skips the automatic layout, and PerformLayout then runs exactly
            // one layout pass.
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();

            //ツールバーの表示位置を復元する
            if (isVisibleStandardToolbar)
            {
                // Only visible bars are moved back to the positions captured before layout. Hidden
                // bars keep whatever position the layout pass gave them.
                this.StandardToolbar.Location = new System.Drawing.Point(StandardToolbarX, StandardToolbarY);
            }
            if (isVisibleMailToolbar)
            {
                this.MailToolbar.Location = new System.Drawing.Point(MailToolbarX, MailToolbarY);
            }
            if (isVisibleEditToolbar)
            {
                this.editToolbar.Location = new System.Drawing.Point(EditToolbarX, EditToolbarY);
            }
            if (isVisibleVoiceToolbar)
            {
                this.VoiceToolbar.Location = new System.Drawing.Point(VoiceToolbarx, VoiceToolbarY);
            }

            if(isVisiblePlaybackControl)
            {
                this.playbackControlPanel.Location = new System.Drawing.Point(PlaybackControlbarX, PlaybackControlbarY);
            }
            #endregion

        }


        #endregion



        #region その他の遠地連携による更新処理

        /// <summary>
        /// フォルダナビゲーションウィンドウの表示状態変更を行う
        /// </summary>
        /// <param name="sender">ダッシュボードのフォルダウィンドウ</param>
        /// <param name="e">表示状態</param>
        private void WorkArea_FolderNavigationVisibleChange(object sender, VisibleChangeEventArgs e)
        {
            // Mirrors the folder navigation window's visibility in its menu item's check mark.
            folderNavigationMenuItem.Checked = e.Visible;
        }

        /// <summary>
        /// プロパティウィンドウの表示状態変更を行う
        /// </summary>
        /// <param name="sender">ダッシュボードのプロパティウィンドウ</param>
        /// <param name="e">表示状態</param>
        private void WorkArea_PropertyWindowVisibleChange(object sender, VisibleChangeEventArgs e)
        {
            // Mirrors the property window's visibility in its menu item's check mark.
            propertyWindowMenuItem.Checked = e.Visible;
        }

        /// <summary>
        /// 情報ウィンドウの表示状態変更を行う
        /// </summary>
        /// <param name="sender">ダッシュボードの情報ウィンドウ</param>
        /// <param name="e">表示状態</param>
        private void WorkArea_InformationWindowVisibleChange(object sender, VisibleChangeEventArgs e)
        {
            // Mirrors the information window's visibility in its menu item's check mark.
            informationWindowMenuItem.Checked = e.Visible;
        }
        
        #endregion

        /// <summary>
        /// name is a HotkeyCommandType value, and stroke is the stored key stroke. ConvertKeyData
        /// turns the stroke into the list of keys and the text shown next to the menu item.
        /// </summary>
        public void ShortcutRefreshEvent(uint name, uint stroke)
        {
            //文字列をキーに変換
            KeyAndString keyName = ConvertKeyData(stroke);

            List<Keys> keysList = keyName.KeysList;


            //文字列

            string keyNameText = keyName.KeyName;

            // Each command type selects one menu item. A type not listed, or a name value outside
            // the enum, matches no case, and no shortcut changes. The Property command sets the
            // shortcut on propertyWindowMenuItem, the same item whose check mark follows the
            // property window.
            switch ((CommonMethods.HotkeyCommandType)name)
            {
                //インデックスの削除
                case CommonMethods.HotkeyCommandType.DeleteIndexMark:
                    ShortCutSet(deleteIndexMarkMenuItem, keysList, keyNameText);
                    break;
                //入力指示コメント・モード切り替え
                case CommonMethods.HotkeyCommandType.DictationInstructionComment:
                    ShortCutSet(dictationInstructionCommentModeMenuItem, keysList, keyNameText);
                    break;
                //ダウンロード（すべて）
                case CommonMethods.HotkeyCommandType.DownloadAll:
                    ShortCutSet(downloadAllMenuItem, keysList, keyNameText);
                    break;
                //ディクテーション編集
                case CommonMethods.HotkeyCommandType.EditDictasion:
                    ShortCutSet(editDictationMenuItem, keysList, keyNameText);
                    break;
                //早送り
                case CommonMethods.HotkeyCommandType.FastForward:
                    ShortCutSet(fastForwardMenuItem, keysList, keyNameText);
                    break;
                //ホットキーON/OFF
                case CommonMethods.HotkeyCommandType.HotkeyOnoFF:
                    ShortCutSet(hotkeyOnOffMenuItem, keysList, keyNameText);
                    break;
                //インデックスの挿入
                case CommonMethods.HotkeyCommandType.InsertIndexMark:
                    ShortCutSet(insertIndexMarkMenuItem, keysList, keyNameText);
                    break;
                //末尾へ移動
                case CommonMethods.HotkeyCommandType.JumpToEnd:
                    ShortCutSet(JumpToEndMenuItem, keysList, keyNameText);
                    break;
                //先頭へ移動
                case CommonMethods.HotkeyCommandType.JumpToTop:
                    ShortCutSet(JumpToTopMenuItem, keysList, keyNameText);
                    break;
                //新規ディクテーション
                case CommonMethods.HotkeyCommandType.NewDictasion:
                    ShortCutSet(newDictationMenuItem, keysList, keyNameText);
                    break;
                //次のインデックスへ移動
                case CommonMethods.HotkeyCommandType.NextIndexMark:
                    ShortCutSet(nextIndexMarkMenuItem, keysList, keyNameText);
                    break;
                //次の音声コメントへ移動
                case CommonMethods.HotkeyCommandType.NextVerbalComment:
                    ShortCutSet(nextVerbalCommentMenuItem, keysList, keyNameText);
                    break;
                //ノイズ除去レベル変更
                case CommonMethods.HotkeyCommandType.NoiseCancellationLevel:
                    ShortCutSet(NoiseCancellationLevelMenuItem, keysList, keyNameText);
                    break;
                //再生停止
                case CommonMethods.HotkeyCommandType.PlayStop:
                    ShortCutSet(playStopMenuItem, keysList, keyNameText);
                    break;
                //前のインデックスへ移動
                case CommonMethods.HotkeyCommandType.PreviousIndexMark:
                    ShortCutSet(previousIndexMarkMenuItem, keysList, keyNameText);
                    break;
                //前の音声コメントへ移動
                case CommonMethods.HotkeyCommandType.PreviousVerbalComment:
                    ShortCutSet(previousVerbalCommentMenuItem, keysList, keyNameText);
                    break;
                //プロパティ
                case CommonMethods.HotkeyCommandType.Property:
                    ShortCutSet(propertyWindowMenuItem, keysList, keyNameText);
                    break;
                //巻戻し
                case CommonMethods.HotkeyCommandType.Rewind:
                    ShortCutSet(rewindMenuItem, keysList, keyNameText);
                    break;
                //再生速度を下げる
                case CommonMethods.HotkeyCommandType.SpeedDown:
                    ShortCutSet(speeddownMenuItem, keysList, keyNameText);
                    break;
                //再生速度を上げる
                case CommonMethods.HotkeyCommandType.SpeedUp:
                    ShortCutSet(speedupMenuItem, keysList, keyNameText);
                    break;
                //停止
                case CommonMethods.HotkeyCommandType.Stop:
                    ShortCutSet(StopMenuItem, keysList, keyNameText);
                    break;
                //再生音の音域を下げる
                case CommonMethods.HotkeyCommandType.ToneDown:
                    ShortCutSet(tonedownMenuItem, keysList, keyNameText);
                    break;
                //再生音の音域を上げる
                case CommonMethods.HotkeyCommandType.ToneUp:
                    ShortCutSet(toneupMenuItem, keysList, keyNameText);
                    break;
                //再生音の音量を下げる
                case CommonMethods.HotkeyCommandType.VolumeDown:
                    ShortCutSet(volumedownMenuItem, keysList, keyNameText);
                    break;
                //再生音の音量を上げる
                case CommonMethods.HotkeyCommandType.VolumeUp:
                    ShortCutSet(volumeupMenuItem, keysList, keyNameText);
                    break;
                //リアルタイム音声認識
                case CommonMethods.HotkeyCommandType.VerbalCommand:
                    ShortCutSet(doRealTimeVoiceRecognitionMenuItem, keysList, keyNameText);
                    break;


            }
        }

        /// <summary>
        /// ショートカットキーを設定する
        /// </summary>
        /// <param name="item"></param>
        /// <param name="keysList"></param>
        /// <param name="keyName"></param>
        private void ShortCutSet(object item, List<Keys> keysList, string keyName)
        {
            // item is typed as object, so it is cast back to the menu item that receives the
            // shortcut.
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;

            //リストにセットされているキー名を結合する
            int uiKeyValue = 0;
            // The keys are combined with bitwise OR. Keys.Control (0x20000) and Keys.S (0x53) give
            // 0x20053, which is Ctrl+S. An empty list gives 0, which is Keys.None.
            for (int i = 0; i < keysList.Count; i++)
            {
                uiKeyValue = uiKeyValue | (int)keysList[i];
            }

            // ショートカットキーを登録する
            try
            {
                // ShortcutKeys rejects combinations that are not valid shortcuts with
                // InvalidEnumArgumentException. Because the display string is set after it, a
                // rejected key leaves both the old shortcut and the old display text in place.
                menuItem.ShortcutKeys = (Keys)uiKeyValue;
                menuItem.ShortcutKeyDisplayString = keyName;
            }
            catch (InvalidEnumArgumentException enumExcep)
            {
                // A rejected combination is only logged. The menu item keeps working without the
                // new shortcut.
                Log.Output(Log.LogType.ERROR, "DictationModule.MainWindow", "ShortCutSet", "ショートカットキーとして登録できないキーのため、登録しませんでした。", enumExcep);
            }
        }

        #endregion
    }
}
