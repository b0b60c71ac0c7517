/*
 * Sets up the main window's toolbars and context menus. SetLargeIcon loads 32-pixel images by
 * resource key into the toolbar buttons, raises each toolbar's image scaling and each item's size
 * to 32 pixels, then calls ToolItem_Enable, invalidates the form and writes a log entry.
 * SetContextMenuHandler gives the window's click methods to the two grids inside wkaDataField. It
 * also gives the voice-recognition grid enable-check delegates bound to wkaDataField.FileEvent,
 * subscribes to the hotkey refresh event and logs. Both methods only read the fields declared
 * here, so every toolbar, button and the work area must already exist before either method is
 * called.
 */
namespace SOLLATRA.App.DictationModule
{
    using System.Windows.Forms;
    using GUIControlLib = DSS.GUIControlLib;

    public partial class MainWindow : Form
    {

        /// <summary>
        /// Moves the toolbars to the large layout in three passes: images first, then per-toolbar
        /// ImageScalingSize and per-item Size, then the enable refresh, repaint and log. Nothing
        /// here sets the small size again, so calling it repeatedly only reapplies the same large
        /// values. Every field it touches must be non-null, or the first missing one throws before
        /// the log line is reached.
        /// </summary>
        private void SetLargeIcon()
        {
            //各ツールバーボタン
            this.NewDictationButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_NewDictation_32");
            // Each image is looked up by its full string key, and all keys here share the _32
            // suffix of the large set. Renaming a resource means changing the matching string
            // here, because nothing checks the keys at compile time.
            this.EditDictationButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_EditDictation_32");
            this.ConvertDictationButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_ConvertFileFormat_32");
            this.ImportDictationButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_Import_32");
            this.ExportDictationButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_Export_32");
            this.SpritButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_Split_32");
            this.JoinButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_Join_32");
            this.EncryptButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_Encrypt_32");
            this.DecryptButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_Decrypt_32");
            this.openDocumentButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_OpenDocumet_32");
            this.associateDocumentButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_AssociateDocument_32");
            this.removeAssociateDocumentButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_RemoveAssosiation_32");
            this.InsertIndexButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_AddIndex_32");
            this.DeleteIndexButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_DeleteIndex_32");
            this.ViewAllIndexButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_ViewIndex_32");
            this.introscanButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_IntroScan_32");
            this.editJobDataButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_EditJobData_32");
            this.ChangeStatusButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_ChangeStatus_32");
            this.RefreshButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_Refresh_32");
            this.SwichPlaybackButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_ViewPlaybackWindow_32");
            this.CutButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_Cut_32");
            this.CopyButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_Copy_32");
            this.PasteButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_Paste_32");
            this.DeleteButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_Delete_32");
            this.CopyToFolderButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_CopyToFolder_32");
            this.MoveToFolderButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_MoveToFolder_32");
            this.SubmitEMailSplitButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_SubmitEmail_32");
            this.SubmitFTPButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_SubmitFTP_32");
            this.SendRecerveSplitButton.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_TB_SendReceive_32");
            // Voice toolbar images, set in the same order as the buttons are sized in the last
            // block.
            this.doRealTimeVoiceRecognitionBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_VR_TB_VR_DoOnlineVR_32");
            this.addToRecognitionQueueBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_AddToVRWaitingList_32");
            this.startRecognitionQueueBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_VR_TB_VR_StartQueue_32");
            this.stopRecognitionQueueBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_VR_TB_VR_StopQueue_32");
            this.requeueMenuItemBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_VR_TB_VR_Requeue_32");
            this.addToAdaptationBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_VR_TB_VR_AddToAdaptation_32");
            this.adaptAllFilesBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_VR_TB_VR_AdaptAll_32");
            this.doVocabularyAdaptationBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_VR_TB_VR_DoVocAdapt_32");
            this.doAcousticAdaptationBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_VR_TB_VR_DoAcoAdapt_32");
            this.removeFromTheQueueBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_VR_TB_VR_RemoveFromQueue_32");
            this.clearTheQueueBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_VR_TB_VR_ClearQueue_32");
            this.checkAllItemsBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_CheckAllItems_32");
            this.uncheckAllItemsBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_UncheckAllItems_32");
            this.addFieldsToTemplateBtn.Image = SOLLATRA.GUIResourceLib.Accessor.GetImage("DM_TM_Icon_AddFieldsToTemplate_32");

            //ツールバー
            this.StandardToolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            // The strip's ImageScalingSize controls how images are drawn. Each item's Size is set
            // separately so the item boxes match the 32 by 32 images.
            this.NewDictationButton.Size = new System.Drawing.Size(32, 32);
            this.EditDictationButton.Size = new System.Drawing.Size(32, 32);
            this.ConvertDictationButton.Size = new System.Drawing.Size(32, 32);
            this.StartVoiceRecognitionButton.Size = new System.Drawing.Size(32, 32);
            // Separators stay 6 wide; only their height follows the 32-pixel buttons.
            this.toolStripSeparator25.Size = new System.Drawing.Size(6, 32);
            this.ImportDictationButton.Size = new System.Drawing.Size(32, 32);
            this.ExportDictationButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripSeparator26.Size = new System.Drawing.Size(6, 32);
            this.SpritButton.Size = new System.Drawing.Size(32, 32);
            this.JoinButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripSeparator27.Size = new System.Drawing.Size(6, 32);
            this.EncryptButton.Size = new System.Drawing.Size(32, 32);
            this.DecryptButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripSeparator28.Size = new System.Drawing.Size(6, 25);

            // The three document buttons are sized in the same block as the standard toolbar
            // items, between the encrypt group and the index group.
            this.openDocumentButton.Size = new System.Drawing.Size(32, 32);
            this.associateDocumentButton.Size = new System.Drawing.Size(32, 32);
            this.removeAssociateDocumentButton.Size = new System.Drawing.Size(32, 32);

            this.openDocumentButton.Size = new System.Drawing.Size(32, 32);

            this.toolStripSeparator50.Size = new System.Drawing.Size(6, 32);
            // This runs after the earlier 6 by 25 assignment to the same separator, so it ends at
            // 6 by 32 like the other separators.
            this.toolStripSeparator28.Size = new System.Drawing.Size(6, 32);

            this.InsertIndexButton.Size = new System.Drawing.Size(32, 32);
            this.DeleteIndexButton.Size = new System.Drawing.Size(32, 32);
            this.ViewAllIndexButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripSeparator30.Size = new System.Drawing.Size(6, 32);
            this.ChangeStatusButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripSeparator29.Size = new System.Drawing.Size(6, 32);
            this.RefreshButton.Size = new System.Drawing.Size(32, 32);
            this.SwichPlaybackButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripSeparator31.Size = new System.Drawing.Size(6, 32);
            // HotKeyButton is the one item in this block given a height of 35 instead of 32.
            this.HotKeyButton.Size = new System.Drawing.Size(32, 35);
            this.SelectSperkerButton.Size = new System.Drawing.Size(32, 32);
            // The edit toolbar's scaling is raised here, in the middle of the item sizing, before
            // its own buttons are resized.
            this.editToolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.CopyButton.Size = new System.Drawing.Size(32, 32);
            this.CutButton.Size = new System.Drawing.Size(32, 32);
            this.PasteButton.Size = new System.Drawing.Size(32, 32);
            this.DeleteButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripSeparator32.Size = new System.Drawing.Size(6, 32);
            this.CopyToFolderButton.Size = new System.Drawing.Size(32, 32);
            this.MoveToFolderButton.Size = new System.Drawing.Size(32, 32);
            // Split buttons are sized the same way as plain buttons, through their own Size
            // property.
            this.SubmitEMailSplitButton.Size = new System.Drawing.Size(32, 32);
            this.SubmitFTPButton.Size = new System.Drawing.Size(32, 32);
            this.SendRecerveSplitButton.Size = new System.Drawing.Size(32, 32);

            // ToStripSplitButtonのメニューアイテム
            if (this.SendRecerveSplitButton.DropDownItems != null)
                foreach (ToolStripMenuItem menuItem in this.SendRecerveSplitButton.DropDownItems)
                {
                }

            // ボイスツールバー
            this.VoiceToolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            // VoiceToolbar's scaling was raised on the line above. Here each of its fourteen
            // buttons is set to 32 by 32, in the same order as their images were assigned.
            this.doRealTimeVoiceRecognitionBtn.Size = new System.Drawing.Size(32, 32);
            this.addToRecognitionQueueBtn.Size = new System.Drawing.Size(32, 32);
            this.startRecognitionQueueBtn.Size = new System.Drawing.Size(32, 32);
            this.stopRecognitionQueueBtn.Size = new System.Drawing.Size(32, 32);
            this.requeueMenuItemBtn.Size = new System.Drawing.Size(32, 32);
            this.addToAdaptationBtn.Size = new System.Drawing.Size(32, 32);
            this.adaptAllFilesBtn.Size = new System.Drawing.Size(32, 32);
            this.doVocabularyAdaptationBtn.Size = new System.Drawing.Size(32, 32);
            this.doAcousticAdaptationBtn.Size = new System.Drawing.Size(32, 32);
            this.removeFromTheQueueBtn.Size = new System.Drawing.Size(32, 32);
            this.clearTheQueueBtn.Size = new System.Drawing.Size(32, 32);
            this.checkAllItemsBtn.Size = new System.Drawing.Size(32, 32);
            this.uncheckAllItemsBtn.Size = new System.Drawing.Size(32, 32);
            this.addFieldsToTemplateBtn.Size = new System.Drawing.Size(32, 32);

            // Called only after all images and sizes are in place, so it sees the items in their
            // final large layout.
            ToolItem_Enable();
            // Invalidate marks the form for repainting on the next paint message rather than
            // drawing at once, so the new sizes appear together.
            this.Invalidate();

            // Logs with the module and method names and a short message. The log is reached only
            // if none of the assignments above threw.
            DSS.GUIControlLib.Log.Output(DSS.GUIControlLib.Log.LogType.FATAL, "DictationModule.MainWindow", "SetLargeIcon", "アイコンサイズをラージサイズに変更");

        }

        /// <summary>
        /// ContextPane,InformationPaneのイベントリスナーを設定する
        /// </summary>
        private void SetContextMenuHandler()
        {
            // ContextPaneのイベントリスナー設定
            this.wkaDataField.ContentsListsGridlines.PlayHandler = this.playStopMenuItem_Click;
            // These are set with plain assignment, not +=, so they are delegate properties or
            // fields rather than events. Calling this method again replaces each handler instead
            // of adding a second one. The contents grid and the information grid are given the
            // same window methods, so a change to one of those methods affects both menus.
            this.wkaDataField.ContentsListsGridlines.AddToRecognitionQueueHandler = this.AddToRecognitionQueueMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.EditDictationHandler = this.EditDictationMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.ConvertDictationHandler = this.ConvertDictationMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.EncryptHandler = this.encryptMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.DecryptHandler = this.decryptMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.EditJobDataHandler = this.editJobDataMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.SubmitForEmailHandler = this.submitForEmailMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.SubmitForFTPHandler = this.submitForFTPMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.OpenDocumentHandler = this.openDocumentMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.AssociateWithDocumenttHandler = this.associateWithDocumentMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.RemoveAssociateWithDocumenttHandler = this.removeAssociationWithDocumentMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.CopyToFolderHandler = this.copyToFolderMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.MoveToFolderHandler = this.moveToFolderMenuItem_Click;
            this.wkaDataField.ContentsListsGridlines.DeleteHandler = this.deleteMenuItem_Click;
            // Restore and start-transcription are set explicitly to null, so no method of this
            // window is attached to them in either grid.
            this.wkaDataField.ContentsListsGridlines.RestoreHandler = null;
            this.wkaDataField.ContentsListsGridlines.StartTranscriptionHandler = null;
            this.wkaDataField.ContentsListsGridlines.ChangeStatusHandler = this.changeStatusMenuItem_Click;
            // The adaptation waiting-list entry shares AddToAdaptationDataMenuItem_Click with the
            // information grid set below.
            this.wkaDataField.ContentsListsGridlines.AddToAdaptationWaitingList = this.AddToAdaptationDataMenuItem_Click;

            // InformationPaneのイベントリスナー設定
            this.wkaDataField.InformationGridlines.PlayHandler = this.playStopMenuItem_Click;
            // The information grid gets the same file actions as the contents grid, then the queue
            // and adaptation actions that only it receives.
            this.wkaDataField.InformationGridlines.AddToRecognitionQueueHandler = this.AddToRecognitionQueueMenuItem_Click;
            this.wkaDataField.InformationGridlines.EditDictationHandler = this.EditDictationMenuItem_Click;
            this.wkaDataField.InformationGridlines.ConvertDictationHandler = this.ConvertDictationMenuItem_Click;
            this.wkaDataField.InformationGridlines.EncryptHandler = this.encryptMenuItem_Click;
            this.wkaDataField.InformationGridlines.DecryptHandler = this.decryptMenuItem_Click;
            this.wkaDataField.InformationGridlines.EditJobDataHandler = this.editJobDataMenuItem_Click;
            this.wkaDataField.InformationGridlines.SubmitForEmailHandler = this.submitForEmailMenuItem_Click;
            this.wkaDataField.InformationGridlines.SubmitForFTPHandler = this.submitForFTPMenuItem_Click;
            this.wkaDataField.InformationGridlines.OpenDocumentHandler = this.openDocumentMenuItem_Click;
            this.wkaDataField.InformationGridlines.AssociateWithDocumenttHandler = this.associateWithDocumentMenuItem_Click;
            this.wkaDataField.InformationGridlines.RemoveAssociateWithDocumenttHandler = this.removeAssociationWithDocumentMenuItem_Click;
            this.wkaDataField.InformationGridlines.CopyToFolderHandler = this.copyToFolderMenuItem_Click;
            this.wkaDataField.InformationGridlines.MoveToFolderHandler = this.moveToFolderMenuItem_Click;
            this.wkaDataField.InformationGridlines.DeleteHandler = this.deleteMenuItem_Click;
            this.wkaDataField.InformationGridlines.RestoreHandler = null;
            this.wkaDataField.InformationGridlines.StartTranscriptionHandler = null;
            this.wkaDataField.InformationGridlines.ChangeStatusHandler = this.changeStatusMenuItem_Click;
            // Queue control handlers: start, stop, move to top, requeue and details. Only the
            // information grid is given these.
            this.wkaDataField.InformationGridlines.StartVRHandler = this.StartRecognitionQueueMenuItem_Click;
            this.wkaDataField.InformationGridlines.StopVRHandler = this.StopRecognitionQueueMenuItem_Click;
            this.wkaDataField.InformationGridlines.MoveToTopHandler = this.MoveToTheTopPositionMenuItem_Click;
            this.wkaDataField.InformationGridlines.ReQueueHandler = this.RequeueMenuItem_Click;
            this.wkaDataField.InformationGridlines.DetailsHandler = this.DetailsMenuItem_Click;
            // Adaptation and queue-cleanup handlers, including check and uncheck of all items,
            // likewise set only on the information grid.
            this.wkaDataField.InformationGridlines.AdaptAllFilesHandler = this.AdaptAllFilesMenuItem_Click;
            this.wkaDataField.InformationGridlines.DoVocAdaptHandler = this.DoVocabularyAdaptationMenuItem_Click;
            this.wkaDataField.InformationGridlines.DoAcoAdaptHandler = this.DoAcousticAdaptationMenuItem_Click;
            this.wkaDataField.InformationGridlines.RemoveHandler = this.RemoveFromTheQueueMenuItem_Click;
            this.wkaDataField.InformationGridlines.ClearQueueHandler = this.ClearTheQueueMenuItem_Click;
            this.wkaDataField.InformationGridlines.CheckAllItemsHandler = this.CheckAllItemsInVRQueueMenuItem_Click;
            this.wkaDataField.InformationGridlines.UncheckAllItemsHandler = this.UncheckAllItemsInVRQueueMenuItem_Click;
            this.wkaDataField.InformationGridlines.AddToAdaptationWaitingList = this.AddToAdaptationDataMenuItem_Click;

            // VR キューのためのメソッド登録
            this.wkaDataField.InformationGridlines.StartVRCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.StartVoiceRecognitionQueueCheck);
            // Each EnableCheck delegate is built from a method of wkaDataField.FileEvent and holds
            // a reference to the FileEvent object present at this moment. If FileEvent were
            // replaced later, these delegates would still call the old instance until this method
            // runs again. Each check pairs with the action handler of the same name above, for
            // example StartVRCheckHandler with StartVRHandler.
            this.wkaDataField.InformationGridlines.StopVRCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.StopVoiceRecognitionQueueCheck);
            this.wkaDataField.InformationGridlines.MoveToTopCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.MoveToTopQueueCheck);
            this.wkaDataField.InformationGridlines.RemoveCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.RemoveFromQueueCheck);
            this.wkaDataField.InformationGridlines.CheckAllCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.CheckAllItemsCheck);
            this.wkaDataField.InformationGridlines.UncheckAllCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.UncheckAllItemsCheck);
            this.wkaDataField.InformationGridlines.RequeueCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.RequeueCheck);
            this.wkaDataField.InformationGridlines.DetailsCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.DetailCheck);
            this.wkaDataField.InformationGridlines.CleartheQueueCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.CleartheQueueCheck);
            // The adaptation checks pair with AdaptAllFilesHandler, DoVocAdaptHandler and
            // DoAcoAdaptHandler. No check delegate is set here for AddToAdaptationWaitingList.
            this.wkaDataField.InformationGridlines.AdaptAllFilesCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.AdaptAllFilesCheck);
            this.wkaDataField.InformationGridlines.DoVocAdaptCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.DoVocAdaptCheck);
            this.wkaDataField.InformationGridlines.DoAcoAdaptCheckHandler = new GUIControlLib.VRDataGridView.EnableCheck(this.wkaDataField.FileEvent.DoAcoAdaptCheck);

            // Unlike the assignments above, this uses +=, so every call of SetContextMenuHandler
            // adds one more subscription, and ShortcutRefreshEvent would then run once for each
            // call whenever HotkeyRefresh is raised.
            this.wkaDataField.ToolsEvent.HotkeyRefresh += new DSS.GUIControlLib.EventOperation.HotkeyRefreshEvent(ShortcutRefreshEvent);

            // Logged last, so the entry is written only if every registration above finished
            // without throwing.
            DSS.GUIControlLib.Log.Output(DSS.GUIControlLib.Log.LogType.FATAL, "DictationModule.MainWindow", "SetContextMenuHandler", "InfomationPane,ContextPaneのイベントハンドラ登録終了");
        }

    }
}
