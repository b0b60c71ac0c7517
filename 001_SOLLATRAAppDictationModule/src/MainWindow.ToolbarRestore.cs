/*
 * Applies the saved per-user toolbar settings from UtilDataManager's UserMainWindow to the form's
 * four tool strips (standard, mail/FTP, edit, voice) and to the check marks of each strip's
 * context menu, and re-applies option-manager data when OptionManagerUploaded fires. For every
 * button, a flag equal to 1 makes it visible, checks the matching context menu entry and passes
 * the button with its saved order value to CommonMethods.SetToolButtonIndex, which fills a shared
 * list; any other value hides the button and unchecks the entry. Once a strip's buttons are
 * processed, the list goes to CommonMethods.RealizeToolButton together with that strip and is then
 * cleared for the next strip. Context menu entries are reached through a running position counter,
 * so each menu's item order must match the order of the blocks below. Finally, any strip left with
 * no items is given AutoSize off and a fixed 5-pixel width, with a height that follows the current
 * icon size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using OptionManagement;
using DSS.GUIControlLib;

namespace SOLLATRA.App.DictationModule
{
    public partial class MainWindow : Form
    {
        #region "Restore Toolbar"
        /// <summary>
        /// ユーザ設定を元にツールバーボタンの表示状態と並び順を復元する
        /// </summary>
        private void RestoreToolBar()
        {
            // Any exception in the restore goes to the catch below, is logged and swallowed,
            // including an invalid cast or an out-of-range index on a context menu. Strips
            // processed before the failure keep their new state. Later strips keep whatever state
            // they had before the call.
            try
            {
                // Starts as null so that the null check below also covers a settings object that
                // could not be obtained.
                UsrWcMainWindow wcWindow = null;
                // Read once and held for the whole method. Every flag and order value below comes
                // from this object's four sub-objects: clsTbStandard, clsTbEmailFtp, clsTbEdit and
                // clsTbVoice.
                wcWindow = UtilDataManager.GetInstance().UserMainWindow;
                // With no settings object, no button, menu check mark or strip size is touched.
                if (wcWindow == null)
                {
                    // Logged as an error because the restore cannot continue without the settings.
                    Log.Output(Log.LogType.ERROR, "DictationModule.MainWindow", "RestoreToolBar", "メインウィンドウ情報(XML)が取得できない");
                    // Early return, so the process log line below is written only when the
                    // settings exist.
                    return;
                }
                // Marks in the log the point where the strips are about to be rewritten.
                Log.Output(Log.LogType.PROCESS, "DictationModule.MainWindow", "RestoreToolBar", "ツールバー情報書き換え");

                // One list is reused for all four strips. It collects only the buttons whose flag
                // is 1, each placed by SetToolButtonIndex according to its saved order value. It
                // is cleared after a strip is realized so that buttons from one strip never reach
                // the next.
                List<ToolStripItem> toolStripItems = new List<ToolStripItem>();

                #region "Standard ToolBar"
                // Position in StandardContext.Items of the entry that mirrors the current button.
                // It advances by one after every button, shown or hidden, so StandardContext must
                // list its 22 checkable entries in the same order as the 22 blocks here. Example:
                // with uiNewDictasion = 0 and uiEditDictasion = 1, the edit entry is still item 1,
                // not item 0.
                int intContextMenuItemIndexNumberInStandardToolBar = 0;
                // 新規ディクテーション
                if (wcWindow.clsTbStandard.uiNewDictasion == 1)
                {
                    // Only the value 1 shows the button. A 0, or any other value such as 2, goes
                    // to the else branch and hides it.
                    NewDictationButton.Visible = true;
                    // The saved order value decides where the button lands among the visible
                    // buttons on StandardToolbar; the position of this block in the code does not.
                    CommonMethods.SetToolButtonIndex(toolStripItems, NewDictationButton, wcWindow.clsTbStandard.uiNewDictasionOrder);
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                }
                else
                {
                    // A hidden button is not added to toolStripItems, so it gets no order slot and
                    // is absent from the list given to RealizeToolButton.
                    NewDictationButton.Visible = false;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                }
                // The increment sits outside the if/else so that a hidden button still uses up its
                // menu position; the counter is now 1, for the edit button.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 編集
                if (wcWindow.clsTbStandard.uiEditDictasion == 1)
                {
                    // Driven by uiEditDictasion and checks menu item 1 when shown.
                    EditDictationButton.Visible = true;
                    // The order value comes from uiEditDictasionOrder. Each standard block reads
                    // its flag and its order value from a matching pair of fields.
                    CommonMethods.SetToolButtonIndex(toolStripItems, EditDictationButton, wcWindow.clsTbStandard.uiEditDictasionOrder);
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                }
                else
                {
                    // Hiding also unchecks entry 1, so the menu check mark always reflects the
                    // stored flag rather than the previous state.
                    EditDictationButton.Visible = false;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                }
                // Counter is now 2, for the convert button.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 変換
                if (wcWindow.clsTbStandard.uiConvertDictasion == 1)
                {
                    // Convert button appears only when uiConvertDictasion is exactly 1.
                    ConvertDictationButton.Visible = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, ConvertDictationButton, wcWindow.clsTbStandard.uiConvertDictasionOrder);
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                }
                else
                {
                    // Hidden and unchecked for any value other than 1.
                    ConvertDictationButton.Visible = false;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                }
                // Counter is now 3, for the import button.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 取り込み
                if (wcWindow.clsTbStandard.uiImportDictasion == 1)
                {
                    // Import block: here the menu entry is checked before SetToolButtonIndex is
                    // called, the reverse of the first three blocks.
                    ImportDictationButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Import order comes from uiImportDictasionOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, ImportDictationButton, wcWindow.clsTbStandard.uiImportDictasionOrder);
                }
                else
                {
                    ImportDictationButton.Visible = false;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                }
                // Counter is now 4, for the export button.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // Export
                if (wcWindow.clsTbStandard.uiExportDictasion == 1)
                {
                    ExportDictationButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Export order comes from uiExportDictasionOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, ExportDictationButton, wcWindow.clsTbStandard.uiExportDictasionOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    // In the hidden case the export entry is unchecked before the button is
                    // hidden.
                    ExportDictationButton.Visible = false;
                }
                // Counter is now 5. The split flag pair uiSplit and uiSplitOrder drives
                // SpritButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 分割
                if (wcWindow.clsTbStandard.uiSplit == 1)
                {
                    // SpritButton is shown and menu item 5 checked when uiSplit is 1.
                    SpritButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, SpritButton, wcWindow.clsTbStandard.uiSplitOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    SpritButton.Visible = false;
                }
                // Counter is now 6, for JoinButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 結合
                if (wcWindow.clsTbStandard.uiJoin == 1)
                {
                    JoinButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // JoinButton order comes from uiJoinOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, JoinButton, wcWindow.clsTbStandard.uiJoinOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    JoinButton.Visible = false;
                }
                // Counter is now 7, for EncryptButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 暗号化
                if (wcWindow.clsTbStandard.uiEncrypt == 1)
                {
                    EncryptButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // EncryptButton order comes from uiEncryptOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, EncryptButton, wcWindow.clsTbStandard.uiEncryptOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    EncryptButton.Visible = false;
                }
                // Counter is now 8, for DecryptButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 解号化
                if (wcWindow.clsTbStandard.uiDecrypt == 1)
                {
                    DecryptButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // DecryptButton order comes from uiDecryptOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, DecryptButton, wcWindow.clsTbStandard.uiDecryptOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    DecryptButton.Visible = false;
                }
                // Counter is now 9, for openDocumentButton.
                intContextMenuItemIndexNumberInStandardToolBar++;
                // 文書を開く
                if (wcWindow.clsTbStandard.uiOpenDocument == 1)
                {
                    openDocumentButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // openDocumentButton order comes from uiOpenDocumentOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, openDocumentButton, wcWindow.clsTbStandard.uiOpenDocumentOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    openDocumentButton.Visible = false;
                }
                // Counter is now 10, for associateDocumentButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 文書と関連付ける
                if (wcWindow.clsTbStandard.uiAssociateWithDocument == 1)
                {
                    associateDocumentButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Order comes from uiAssociateWithDocumentOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, associateDocumentButton, wcWindow.clsTbStandard.uiAssociateWithDocumentOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    associateDocumentButton.Visible = false;

                }
                // Counter is now 11, for removeAssociateDocumentButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 文書との関連付けを解除する
                if (wcWindow.clsTbStandard.uiRemoveAssociationWithDocument == 1)
                {
                    removeAssociateDocumentButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Order comes from uiRemoveAssociationWithDocumentOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, removeAssociateDocumentButton, wcWindow.clsTbStandard.uiRemoveAssociationWithDocumentOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    removeAssociateDocumentButton.Visible = false;
                }
                // Counter is now 12, for InsertIndexButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // インデックス挿入
                if (wcWindow.clsTbStandard.uiInsertIndexMark == 1)
                {
                    InsertIndexButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Order comes from uiInsertIndexMarkOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, InsertIndexButton, wcWindow.clsTbStandard.uiInsertIndexMarkOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    InsertIndexButton.Visible = false;
                }
                // Counter is now 13, for DeleteIndexButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // インデックス削除
                if (wcWindow.clsTbStandard.uiDeleteIndexMark == 1)
                {
                    DeleteIndexButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Order comes from uiDeleteIndexMarkOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, DeleteIndexButton, wcWindow.clsTbStandard.uiDeleteIndexMarkOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    DeleteIndexButton.Visible = false;
                }
                // Counter is now 14, for ViewAllIndexButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // インデックス参照
                if (wcWindow.clsTbStandard.uiViewAllIndexMark == 1)
                {
                    ViewAllIndexButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Order comes from uiViewAllIndexMarkOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, ViewAllIndexButton, wcWindow.clsTbStandard.uiViewAllIndexMarkOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    ViewAllIndexButton.Visible = false;
                }
                // Counter is now 15; the flag uiIntroScan drives introscanButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 録音
                if (wcWindow.clsTbStandard.uiIntroScan == 1)
                {
                    introscanButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Order comes from uiIntroScanOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, introscanButton, wcWindow.clsTbStandard.uiIntroScanOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    introscanButton.Visible = false;
                }
                // Counter is now 16, for editJobDataButton, driven by uiEditJobData.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // ユーザIDタグ編集
                if (wcWindow.clsTbStandard.uiEditJobData == 1)
                {
                    editJobDataButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Order comes from uiEditJobDataOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, editJobDataButton, wcWindow.clsTbStandard.uiEditJobDataOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    editJobDataButton.Visible = false;
                }
                // Counter is now 17, for ChangeStatusButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // ステータスを変更する
                if (wcWindow.clsTbStandard.uiChangeStatus == 1)
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    ChangeStatusButton.Visible = true;
                    // Order comes from uiChangeStatusOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, ChangeStatusButton, wcWindow.clsTbStandard.uiChangeStatusOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    ChangeStatusButton.Visible = false;
                }
                // Counter is now 18, for RefreshButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 更新
                if (wcWindow.clsTbStandard.uiRefresh == 1)
                {
                    RefreshButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Order comes from uiRefreshOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, RefreshButton, wcWindow.clsTbStandard.uiRefreshOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    RefreshButton.Visible = false;
                }
                // Counter is now 19, for SwichPlaybackButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 再生コントロールウィンドウへ切り替える
                if (wcWindow.clsTbStandard.uiSwitchToPlaybackControlWindow == 1)
                {
                    SwichPlaybackButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Order comes from uiSwitchToPlaybackControlWindowOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, SwichPlaybackButton, wcWindow.clsTbStandard.uiSwitchToPlaybackControlWindowOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    SwichPlaybackButton.Visible = false;
                }
                // Counter is now 20, for HotKeyButton.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // ホットキー設定
                if (wcWindow.clsTbStandard.uiHotKeys == 1)
                {
                    HotKeyButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Order comes from uiHotKeysOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, HotKeyButton, wcWindow.clsTbStandard.uiHotKeysOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    HotKeyButton.Visible = false;
                }

                // Counter is now 21, for SelectSperkerButton, the last standard entry.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // 話者選択
                if (wcWindow.clsTbStandard.uiSelectSpeaker == 1)
                {
                    SelectSperkerButton.Visible = true;
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = true;
                    // Order comes from uiSelectSpeakerOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, SelectSperkerButton, wcWindow.clsTbStandard.uiSelectSpeakerOrder);
                }
                else
                {
                    ((ToolStripMenuItem)StandardContext.Items[intContextMenuItemIndexNumberInStandardToolBar]).Checked = false;
                    SelectSperkerButton.Visible = false;
                }
                // Counter ends at 22 and is not read again; it only shows that StandardContext
                // needs at least 22 items.
                intContextMenuItemIndexNumberInStandardToolBar++;

                // Hands StandardToolbar the visible standard buttons collected above. Example: if
                // only the new-dictation and refresh flags are 1, the list holds just those two
                // buttons with their saved orders.
                CommonMethods.RealizeToolButton(toolStripItems, StandardToolbar);
                // Emptying the list here keeps the standard buttons out of the mail strip's
                // realize call.
                toolStripItems.Clear();

                #endregion

                #region "Mail & FTP ToolBar"

                // Separate counter for Mailcontext, starting again at 0: the e-mail submit entry
                // is 0, FTP is 1 and send/receive is 2.
                int intContextMenuItemIndexNumberInMailToolBar = 0;

                // メールで送信
                if (wcWindow.clsTbEmailFtp.uiSubmitForEmail == 1)
                {
                    // The split button is handled like a plain button here; only its visibility
                    // and order position are set.
                    SubmitEMailSplitButton.Visible = true;
                    // Order comes from uiSubmitForEmailOrder in clsTbEmailFtp.
                    CommonMethods.SetToolButtonIndex(toolStripItems, SubmitEMailSplitButton, wcWindow.clsTbEmailFtp.uiSubmitForEmailOrder);
                    ((ToolStripMenuItem)Mailcontext.Items[intContextMenuItemIndexNumberInMailToolBar]).Checked = true;
                }
                else
                {
                    // Hidden and unchecked when uiSubmitForEmail is not 1.
                    SubmitEMailSplitButton.Visible = false;
                    ((ToolStripMenuItem)Mailcontext.Items[intContextMenuItemIndexNumberInMailToolBar]).Checked = false;
                }
                // Counter is now 1, for SubmitFTPButton.
                intContextMenuItemIndexNumberInMailToolBar++;

                // 転送
                if (wcWindow.clsTbEmailFtp.uiSubmitFtp == 1)
                {
                    SubmitFTPButton.Visible = true;
                    ((ToolStripMenuItem)Mailcontext.Items[intContextMenuItemIndexNumberInMailToolBar]).Checked = true;
                    // Order comes from uiSubmitFtpOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, SubmitFTPButton, wcWindow.clsTbEmailFtp.uiSubmitFtpOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Mailcontext.Items[intContextMenuItemIndexNumberInMailToolBar]).Checked = false;
                    SubmitFTPButton.Visible = false;
                }
                // Counter is now 2, for SendRecerveSplitButton.
                intContextMenuItemIndexNumberInMailToolBar++;

                // 送受信
                if (wcWindow.clsTbEmailFtp.uiSendAndReceive == 1)
                {
                    SendRecerveSplitButton.Visible = true;
                    ((ToolStripMenuItem)Mailcontext.Items[intContextMenuItemIndexNumberInMailToolBar]).Checked = true;
                    // Order comes from uiSendAndReceiveOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, SendRecerveSplitButton, wcWindow.clsTbEmailFtp.uiSendAndReceiveOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Mailcontext.Items[intContextMenuItemIndexNumberInMailToolBar]).Checked = false;
                    SendRecerveSplitButton.Visible = false;
                }
                // Counter ends at 3; Mailcontext needs at least three items.
                intContextMenuItemIndexNumberInMailToolBar++;

                // The list holds only the mail buttons whose flag is 1; if none is 1, the list is
                // empty when it is passed to MailToolbar.
                CommonMethods.RealizeToolButton(toolStripItems, MailToolbar);
                // Cleared so the edit strip starts from an empty list.
                toolStripItems.Clear();

                #endregion

                #region "Edit ToolBar"

                // Counter for Editcontext: Cut is 0, Copy 1, Paste 2, Delete 3, CopyToFolder 4 and
                // MoveToFolder 5.
                int intContextMenuItemIndexNumberInEditToolBar = 0;

                // 切り取り
                if (wcWindow.clsTbEdit.uiCut == 1)
                {
                    // Cut button and menu item 0 follow uiCut.
                    CutButton.Visible = true;
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = true;
                    // Order comes from uiCutOrder in clsTbEdit.
                    CommonMethods.SetToolButtonIndex(toolStripItems, CutButton, wcWindow.clsTbEdit.uiCutOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = false;
                    CutButton.Visible = false;
                }
                // Counter is now 1, for CopyButton.
                intContextMenuItemIndexNumberInEditToolBar++;

                // コピー
                if (wcWindow.clsTbEdit.uiCopy == 1)
                {
                    CopyButton.Visible = true;
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = true;
                    // Order comes from uiCopyOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, CopyButton, wcWindow.clsTbEdit.uiCopyOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = false;
                    CopyButton.Visible = false;
                }
                // Counter is now 2, for PasteButton.
                intContextMenuItemIndexNumberInEditToolBar++;

                // 貼り付け
                if (wcWindow.clsTbEdit.uiPaste == 1)
                {
                    PasteButton.Visible = true;
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = true;
                    // Order comes from uiPasteOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, PasteButton, wcWindow.clsTbEdit.uiPasteOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = false;
                    PasteButton.Visible = false;
                }
                // Counter is now 3, for DeleteButton.
                intContextMenuItemIndexNumberInEditToolBar++;

                // 削除
                if (wcWindow.clsTbEdit.uiDelete == 1)
                {
                    DeleteButton.Visible = true;
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = true;
                    // Order comes from uiDeleteOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, DeleteButton, wcWindow.clsTbEdit.uiDeleteOrder);
                }
                else
                {
                    // In the hidden case the button is hidden before its entry is unchecked.
                    DeleteButton.Visible = false;
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = false;
                }
                // Counter is now 4, for CopyToFolderButton.
                intContextMenuItemIndexNumberInEditToolBar++;

                // フォルダにコピー
                if (wcWindow.clsTbEdit.uiCopyToFolder == 1)
                {
                    CopyToFolderButton.Visible = true;
                    // Order comes from uiCopyToFolderOrder; the menu entry is checked after this
                    // call.
                    CommonMethods.SetToolButtonIndex(toolStripItems, CopyToFolderButton, wcWindow.clsTbEdit.uiCopyToFolderOrder);
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = false;
                    CopyToFolderButton.Visible = false;
                }
                // Counter is now 5, for MoveToFolderButton.
                intContextMenuItemIndexNumberInEditToolBar++;

                // フォルダに移動
                if (wcWindow.clsTbEdit.uiMoveToFolder == 1)
                {
                    MoveToFolderButton.Visible = true;
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = true;
                    // Order comes from uiMoveToFolderOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, MoveToFolderButton, wcWindow.clsTbEdit.uiMoveToFolderOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Editcontext.Items[intContextMenuItemIndexNumberInEditToolBar]).Checked = false;
                    MoveToFolderButton.Visible = false;
                }
                // Counter ends at 6; Editcontext needs at least six items.
                intContextMenuItemIndexNumberInEditToolBar++;

                // Hands editToolbar the visible edit buttons.
                CommonMethods.RealizeToolButton(toolStripItems, editToolbar);
                // Cleared so the voice strip starts from an empty list.
                toolStripItems.Clear();

                #endregion

                #region "Voice ToolBar"

                // Counter for Voicecontext, covering 14 entries from doRealTime at 0 through
                // addFieldsToTemplate at 13.
                int intContextMenuItemIndexNumberInVoiceToolBar = 0;

                // リアルタイム処理
                if (wcWindow.clsTbVoice.uiDoRealTime == 1)
                {
                    // Follows uiDoRealTime in clsTbVoice and checks menu item 0.
                    doRealTimeVoiceRecognitionBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    // Order comes from uiDoRealTimeOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, doRealTimeVoiceRecognitionBtn, wcWindow.clsTbVoice.uiDoRealTimeOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    doRealTimeVoiceRecognitionBtn.Visible = false;
                }
                // Counter is now 1, for addToRecognitionQueueBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // キューに追加
                if (wcWindow.clsTbVoice.uiAddToRecognitionQ == 1)
                {
                    addToRecognitionQueueBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    // Order comes from uiAddToRecognitionQOrder.
                    CommonMethods.SetToolButtonIndex(toolStripItems, addToRecognitionQueueBtn, wcWindow.clsTbVoice.uiAddToRecognitionQOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    addToRecognitionQueueBtn.Visible = false;
                }
                // Counter is now 2, for startRecognitionQueueBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // 音声認識開始
                if (wcWindow.clsTbVoice.uiStartRecognitionQ == 1)
                {
                    startRecognitionQueueBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, startRecognitionQueueBtn, wcWindow.clsTbVoice.uiStartRecognitionQOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    startRecognitionQueueBtn.Visible = false;
                }
                // Counter is now 3, for stopRecognitionQueueBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // 音声認識キャンセル
                if (wcWindow.clsTbVoice.uiStopRecognitionQ == 1)
                {
                    stopRecognitionQueueBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, stopRecognitionQueueBtn, wcWindow.clsTbVoice.uiStopRecognitionQOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    stopRecognitionQueueBtn.Visible = false;
                }
                // Counter is now 4; the flag uiRequeue drives requeueMenuItemBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // スケジューラ再起動
                if (wcWindow.clsTbVoice.uiRequeue == 1)
                {
                    requeueMenuItemBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, requeueMenuItemBtn, wcWindow.clsTbVoice.uiRequeueOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    requeueMenuItemBtn.Visible = false;
                }
                // Counter is now 5, for addToAdaptationBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // 学習音声に指定
                if (wcWindow.clsTbVoice.uiAddToAdapt == 1)
                {
                    addToAdaptationBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, addToAdaptationBtn, wcWindow.clsTbVoice.uiAddToAdaptOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    addToAdaptationBtn.Visible = false;
                }
                // Counter is now 6, for adaptAllFilesBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // 全てのファイルを学習させる
                if (wcWindow.clsTbVoice.uiAdaptAll == 1)
                {
                    adaptAllFilesBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, adaptAllFilesBtn, wcWindow.clsTbVoice.uiAdaptAllOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    adaptAllFilesBtn.Visible = false;
                }
                // Counter is now 7, for doVocabularyAdaptationBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // 単語学習を行う
                if (wcWindow.clsTbVoice.uiDoVocabulary == 1)
                {
                    doVocabularyAdaptationBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, doVocabularyAdaptationBtn, wcWindow.clsTbVoice.uiDoVocabularyOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    doVocabularyAdaptationBtn.Visible = false;
                }
                // Counter is now 8, for doAcousticAdaptationBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // 音響学習を行う
                if (wcWindow.clsTbVoice.uiDoAcoustic == 1)
                {
                    doAcousticAdaptationBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, doAcousticAdaptationBtn, wcWindow.clsTbVoice.uiDoAcousticOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    doAcousticAdaptationBtn.Visible = false;
                }
                // Counter is now 9, for removeFromTheQueueBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // キューから取り消す
                if (wcWindow.clsTbVoice.uiRemoveFromQ == 1)
                {
                    removeFromTheQueueBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, removeFromTheQueueBtn, wcWindow.clsTbVoice.uiRemoveFromQOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    removeFromTheQueueBtn.Visible = false;
                }
                // Counter is now 10, for clearTheQueueBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // キューを全て取り消す
                if (wcWindow.clsTbVoice.uiClearQueue == 1)
                {
                    clearTheQueueBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, clearTheQueueBtn, wcWindow.clsTbVoice.uiClearQueueOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    clearTheQueueBtn.Visible = false;
                }
                // Counter is now 11, for checkAllItemsBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // 全てを選択する
                if (wcWindow.clsTbVoice.uiCheckAllItems == 1)
                {
                    checkAllItemsBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, checkAllItemsBtn, wcWindow.clsTbVoice.uiCheckAllItemsOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    checkAllItemsBtn.Visible = false;
                }
                // Counter is now 12, for uncheckAllItemsBtn.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // 全ての選択を解除する
                if (wcWindow.clsTbVoice.uiUncheckAllItems == 1)
                {
                    uncheckAllItemsBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, uncheckAllItemsBtn, wcWindow.clsTbVoice.uiUncheckAllItemsOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    uncheckAllItemsBtn.Visible = false;
                }
                // Counter is now 13, for addFieldsToTemplateBtn, the last voice entry.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // 定型文署名に関連付けする
                if (wcWindow.clsTbVoice.uiAddFieldsToTemplate == 1)
                {
                    addFieldsToTemplateBtn.Visible = true;
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = true;
                    CommonMethods.SetToolButtonIndex(toolStripItems, addFieldsToTemplateBtn, wcWindow.clsTbVoice.uiAddFieldsToTemplateOrder);
                }
                else
                {
                    ((ToolStripMenuItem)Voicecontext.Items[intContextMenuItemIndexNumberInVoiceToolBar]).Checked = false;
                    addFieldsToTemplateBtn.Visible = false;
                }
                // Counter ends at 14; Voicecontext needs at least 14 items.
                intContextMenuItemIndexNumberInVoiceToolBar++;

                // The voice strip is the last one realized; the list is not used after this call.
                CommonMethods.RealizeToolButton(toolStripItems, VoiceToolbar);
                #endregion

                // アイコンのサイズを反映
                int height = 0;
                // The height for an empty strip follows the icon size: SMALL gives 25 pixels, and
                // any other iconSize value gives 35.
                if (iconSize == CommonMethods.IconSize.SMALL)
                {
                    height = 25;
                }
                else
                {
                    height = 35;
                }

                // Items.Count is read after RealizeToolButton has run for every strip. A strip
                // with no items has AutoSize turned off and a fixed size, so it keeps a
                // 5-pixel-wide footprint at the chosen height.
                if (StandardToolbar.Items.Count < 1)
                {
                    StandardToolbar.AutoSize = false;
                    // Example: with SMALL icons and no visible standard items, the strip becomes 5
                    // by 25 pixels.
                    StandardToolbar.Size = new System.Drawing.Size(5, height);
                }
                else
                {
                    // AutoSize is switched back on explicitly, because an earlier call may have
                    // turned it off when this strip was empty.
                    StandardToolbar.AutoSize = true;
                }

                // Same empty-strip rule for the edit strip.
                if (editToolbar.Items.Count < 1)
                {
                    editToolbar.AutoSize = false;
                    editToolbar.Size = new System.Drawing.Size(5, height);
                }
                else
                {
                    editToolbar.AutoSize = true;
                }

                // Same empty-strip rule for the mail strip.
                if (MailToolbar.Items.Count < 1)
                {
                    MailToolbar.AutoSize = false;
                    MailToolbar.Size = new System.Drawing.Size(5, height);
                }
                else
                {
                    MailToolbar.AutoSize = true;
                }

                // Same empty-strip rule for the voice strip.
                if (VoiceToolbar.Items.Count < 1)
                {
                    VoiceToolbar.AutoSize = false;
                    VoiceToolbar.Size = new System.Drawing.Size(5, height);
                }
                else
                {
                    // With items present, the voice strip sizes itself to its buttons again.
                    VoiceToolbar.AutoSize = true;
                }
            }
            catch (System.Exception ex)
            {
                // The exception object is passed to the log; the method then returns normally, so
                // the caller gets no sign of the failure.
                Log.Output(Log.LogType.EXCEPTION, "DictationModule.MainWindow", "RestoreToolBar", "例外発生", ex);
            }
        }
        #endregion

        #region "OptionManagerData"
        /// <summary>
        /// Event handler, so it can run more than once. Each call reloads option-manager data into
        /// wkaDataField, keeps the folder navigation pane's collapsed state, and may show the voice
        /// toolbar once.
        /// </summary>
        private void OptionManagerUploaded(object sender, EventArgs e)
        {
            // wkaDataFieldのサイズを保存する。
            // 再度OM値を反映すると、wkaDataFieldのサイズが変わってしまう。
            bool b = wkaDataField.FolderNavigationPaneSplitContainerPanel2Collapsed;
            // Must stay between the read and the write of b; reading after this call would capture
            // the value the reload just set.
            wkaDataField.RestoreOptionManagerData();
            // Restores the collapsed state read before the reload.
            wkaDataField.FolderNavigationPaneSplitContainerPanel2Collapsed = b;
            // NeedToShowVRToolbar is a request flag kept on the shared UtilDataManager instance.
            if (UtilDataManager.GetInstance().NeedToShowVRToolbar)
            {
                // The strip is made visible regardless of what RestoreToolBar set for its buttons.
                VoiceToolbar.Visible = true;
                // Set together with the strip so that the menu check mark matches the strip's
                // visibility.
                voiceMenuItem.Checked = true;
                // Cleared after use, so later uploads do not force the voice toolbar visible again
                // if the user has hidden it.
                UtilDataManager.GetInstance().NeedToShowVRToolbar = false;
            }
        }
        #endregion
    }
}
