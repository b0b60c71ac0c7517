/*
 * Keeps the main window's toolbar buttons and menu items in step with what the current state
 * allows, and routes menu clicks to the event objects held in wkaDataField. ToolItem_Enable first
 * runs ToolbarButtonEnableForSelectionChanged, which asks the FileEvent, PlayEvent, EditEvent,
 * ViewEvent and ToolsEvent check methods for a bool per button. It then swaps the toggle icons for
 * hot keys, filter, inline edit and speaker to match option values and the toolbar icon size. The
 * File, Folder and Edit menu click handlers recompute their items' Enabled from the same checks,
 * and each item's click handler logs and delegates to one event method. All shared state lives in
 * wkaDataField, OptionOtherData and the controls themselves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOLLATRA.GUIResourceLib;
using DSS.PlayerLib;
using DSS.GUIControlLib;
using DSS.Common;
using OptionManagement;

namespace SOLLATRA.App.DictationModule {
	using Log = DSS.GUIControlLib.Log;
	using ToolBarIconSize = DSS.GUIControlLib.ToolBarInfo.IconSize;

	#region MainWindow Class

	// Modal application main window class.
	public partial class MainWindow : Form {
		#region EVENT

		/// <summary>
		/// Each block asks one check method and assigns Enabled only when it differs from the
		/// button's current value, so an unchanged button is never rewritten. Blocks are
		/// independent, so their order only decides the order the check methods are called in.
		/// </summary>
		private void ToolbarButtonEnableForSelectionChanged() {

			// Reused by every block; each block overwrites it before reading, so no result carries
			// over from one button to the next.
			bool checkEnable;

			// 新規音声
			checkEnable = wkaDataField.FileEvent.NewDictationCheck();
			if(NewDictationButton.Enabled != checkEnable) {
				NewDictationButton.Enabled = checkEnable;
			}

			// 音声編集
			checkEnable = wkaDataField.FileEvent.EditDictationCheck();
			if(EditDictationButton.Enabled != checkEnable) {
				EditDictationButton.Enabled = checkEnable;
			}

			// 変換速度編集
			checkEnable = wkaDataField.FileEvent.ConvertDictationCheck();
			if(ConvertDictationButton.Enabled != checkEnable) {
				ConvertDictationButton.Enabled = checkEnable;
			}
			
			// インポート
			checkEnable = wkaDataField.FileEvent.ImportDictationCheck();
			if(ImportDictationButton.Enabled != checkEnable) {
				ImportDictationButton.Enabled = checkEnable;
			}

			// エクスポート
			checkEnable = wkaDataField.FileEvent.ExportDictationCheck();
			if(ExportDictationButton.Enabled != checkEnable) {
				ExportDictationButton.Enabled = checkEnable;
			}

			// Split and join follow the same FileEvent pattern; the split button field is named
			// SpritButton.
			checkEnable = wkaDataField.FileEvent.SplitCheck();
			if(SpritButton.Enabled != checkEnable) {
				SpritButton.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.joinCheck();
			if(JoinButton.Enabled != checkEnable) {
				JoinButton.Enabled = checkEnable;
			}

            // Encrypt and decrypt have separate checks, so both can be enabled, both disabled, or
            // one of each, depending on what FileEvent reports.
            checkEnable = wkaDataField.FileEvent.EncryptCheck();
            if(EncryptButton.Enabled != checkEnable) {
                EncryptButton.Enabled = checkEnable;
            }

            checkEnable = wkaDataField.FileEvent.DecryptCheck();
            if(DecryptButton.Enabled != checkEnable) {
                DecryptButton.Enabled = checkEnable;
            }

            // The index-mark and intro-scan buttons take their state from PlayEvent rather than
            // FileEvent.
            checkEnable = wkaDataField.PlayEvent.InsertIndexMarkCheck();
			if (InsertIndexButton.Enabled != checkEnable) {
				InsertIndexButton.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.PlayEvent.DeleteIndexMarkCheck();
			if (DeleteIndexButton.Enabled != checkEnable) {
				DeleteIndexButton.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.PlayEvent.ViewAllIndexMarkCheck();
			if (ViewAllIndexButton.Enabled != checkEnable) {
				ViewAllIndexButton.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.PlayEvent.IntroScanCheck();
			if (introscanButton.Enabled != checkEnable) {
				introscanButton.Enabled = checkEnable;
			}

			//Jobデータ編集
			checkEnable = wkaDataField.FileEvent.EditJobDataCheck();
			if (editJobDataButton.Enabled != checkEnable) {
				editJobDataButton.Enabled = checkEnable;
			}

			//ステータス変更
			checkEnable = wkaDataField.FileEvent.ChangeStatusCheck();
			if (ChangeStatusButton.Enabled != checkEnable) {
				ChangeStatusButton.Enabled = checkEnable;
			}
			
			//プレイバック操作へ切り替え
			checkEnable = wkaDataField.ViewEvent.SwitchToPlaybackControlWindowCheck();
			// The playback switch button is the one button here driven by ViewEvent.
			if (SwichPlaybackButton.Enabled != checkEnable) {
				SwichPlaybackButton.Enabled = checkEnable;
			}

			//ホットキーのオンオフ
			checkEnable = wkaDataField.ToolsEvent.hotKeysOnOffCheck();
			if (HotKeyButton.Enabled != checkEnable) {
				HotKeyButton.Enabled = checkEnable;
			}

			// 切り取り
			checkEnable = wkaDataField.EditEvent.CutCheck();
			if(CutButton.Enabled != checkEnable) {
				CutButton.Enabled = checkEnable;
			}

			// コピー
			checkEnable = wkaDataField.EditEvent.CopyCheck();
			if(CopyButton.Enabled != checkEnable) {
				CopyButton.Enabled = checkEnable;
			}

			// 貼り付け
			checkEnable = wkaDataField.EditEvent.PasteCheck();
			if(PasteButton.Enabled != checkEnable) {
				PasteButton.Enabled = checkEnable;
			}

			// 削除
			checkEnable = wkaDataField.EditEvent.DeleteCheck();
			if(DeleteButton.Enabled != checkEnable) {
				DeleteButton.Enabled = checkEnable;
			}

			// フォルダにコピー
			checkEnable = wkaDataField.EditEvent.CopyToFolderCheck();
			if(CopyToFolderButton.Enabled != checkEnable) {
				CopyToFolderButton.Enabled = checkEnable;
			}

			// フォルダに移動
			checkEnable = wkaDataField.EditEvent.MoveToFolderCheck();
			if(MoveToFolderButton.Enabled != checkEnable) {
				MoveToFolderButton.Enabled = checkEnable;
			}
			
			
			//等答用E-Mailファイル出力
			checkEnable = wkaDataField.ToolsEvent.SubmitForEmailCheck();
			if(SubmitEMailSplitButton.Enabled != checkEnable) {
				SubmitEMailSplitButton.Enabled = checkEnable;
			}

			//等答用FTPファイル出力
			checkEnable = wkaDataField.ToolsEvent.SubmitForFTPCheck();
			if(SubmitFTPButton.Enabled != checkEnable) {
				SubmitFTPButton.Enabled = checkEnable;
			}

			//ディクテーション文書を開く
			checkEnable = wkaDataField.FileEvent.OpenDocumentOrCorrectionCheck();
			if (openDocumentButton.Enabled != checkEnable) {
				openDocumentButton.Enabled = checkEnable;
			}

			// 文書関連付け
			checkEnable = wkaDataField.FileEvent.AssociateWithDocumentCheck(true);
			// The true argument is also passed by fileMenuItem_Click for the matching menu item,
			// so the toolbar button and menu item are judged the same way.
			if (associateDocumentButton.Enabled != checkEnable) {
				associateDocumentButton.Enabled = checkEnable;
			}

			// 関連付け解除
			checkEnable = wkaDataField.FileEvent.RemoveAssociationWithDocumentCheck(true);
			if (removeAssociateDocumentButton.Enabled != checkEnable) {
				removeAssociateDocumentButton.Enabled = checkEnable;
			}

			// 送受信Split Button
			checkEnable = wkaDataField.ToolsEvent.SendAndReceiveCheck();
			if (SendRecerveSplitButton.Enabled != checkEnable) {
				SendRecerveSplitButton.Enabled = checkEnable;
			}

			//Directrec
			checkEnable = wkaDataField.FileEvent.DoRealTimeVoiceRecognitionCheck();
			// From here on, the recognition-queue and adaptation buttons are all driven by
			// FileEvent checks with the same compare-before-write rule.
			if(doRealTimeVoiceRecognitionBtn.Enabled != checkEnable) {
				doRealTimeVoiceRecognitionBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.AddToRecognitionQueueCheck();
			if(addToRecognitionQueueBtn.Enabled != checkEnable) {
				addToRecognitionQueueBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.StartVoiceRecognitionQueueCheck();
			if(startRecognitionQueueBtn.Enabled != checkEnable) {
				startRecognitionQueueBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.StopVoiceRecognitionQueueCheck();
			if(stopRecognitionQueueBtn.Enabled != checkEnable) {
				stopRecognitionQueueBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.RequeueCheck();
			if(requeueMenuItemBtn.Enabled != checkEnable) {
				requeueMenuItemBtn.Enabled = checkEnable;
			}

			// This check does not end in Check but returns a bool used exactly like the others.
			checkEnable = wkaDataField.FileEvent.EnablesAddToAdaptationWaitingList();
			if(addToAdaptationBtn.Enabled != checkEnable) {
				addToAdaptationBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.AdaptAllFilesCheck();
			if(adaptAllFilesBtn.Enabled != checkEnable) {
				adaptAllFilesBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.DoVocAdaptCheck();
			if(doVocabularyAdaptationBtn.Enabled != checkEnable) {
				doVocabularyAdaptationBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.DoAcoAdaptCheck();
			if(doAcousticAdaptationBtn.Enabled != checkEnable) {
				doAcousticAdaptationBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.RemoveFromQueueCheck();
			if(removeFromTheQueueBtn.Enabled != checkEnable) {
				removeFromTheQueueBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.CleartheQueueCheck();
			if(clearTheQueueBtn.Enabled != checkEnable) {
				clearTheQueueBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.CheckAllItemsCheck();
			if(checkAllItemsBtn.Enabled != checkEnable) {
				checkAllItemsBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.UncheckAllItemsCheck();
			if(uncheckAllItemsBtn.Enabled != checkEnable) {
				uncheckAllItemsBtn.Enabled = checkEnable;
			}

			checkEnable = wkaDataField.FileEvent.AddFieldsToTemplateCheck();
			if(addFieldsToTemplateBtn.Enabled != checkEnable) {
				addFieldsToTemplateBtn.Enabled = checkEnable;
			}

		}

		/// <summary>
		/// Has the standard event-handler signature so ToolItem_Enable can be attached to any
		/// EventArgs event; sender and e are ignored.
		/// </summary>
		public void ToolItemDummy(object sender, EventArgs e) {

			ToolItem_Enable();
		}

		/// <summary>
		/// Enabled states are refreshed first and unconditionally; the icon updates and the closing
		/// inline-edit call only run when OptionOtherData is set. The icon branch is chosen by
		/// IconSize: SMALL uses ToolBarIconSize.Little, LARGE uses Regular, and any other value
		/// skips icon work but still reaches the final call.
		/// </summary>
		private void ToolItem_Enable() {

			// ボタンの有効無効化
			ToolbarButtonEnableForSelectionChanged();

			uint hotKeyValue = 0;
			uint filterValue = 0;
			uint inlineEditorValue = 0;

			// The hot key and filter values come from the option data, while the inline-edit value
			// comes from the content list; all three stay 0 until this branch assigns them.
			if (OptionOtherData != null) {
				hotKeyValue = OptionOtherData.uiHotKey;
				filterValue = OptionOtherData.uiFilter;
				inlineEditorValue = wkaDataField.FileEvent.ContentList.InlineEditEnable;
			}
			else {
				// Leaving here skips every icon update and the inlineEditButton_Click call at the
				// end, but the button enabling above has already run.
				return;
			}

			//ディクテーションモジュールメインツールツールバーの大きさが22pxの場合
			//マウスカーソルで説明フォームを表示するボタンの有効無効化
			if(this.IconSize == CommonMethods.IconSize.SMALL) {


				// ホットキーオンオフ
				if (hotKeyValue == 0) {
					// A value of 0 means off and any other value means on, so uiHotKey 2 picks
					// HOTKEYON. The != on Image compares references, so the update is skipped only
					// when GetImage returns the same object that was assigned before.
					if(hotkeyOnOffMenuItem.Image != toolBarInfo.GetImage(ToolBarType.HOTKEYOFF, ToolBarIconSize.Little)) {

						hotkeyOnOffMenuItem.Image = toolBarInfo.GetImage(ToolBarType.HOTKEYOFF, ToolBarIconSize.Little);
						// The menu item gets its image by direct assignment, the toolbar button
						// through ChangeToolStripButtonImage so its size is recomputed for the new
						// image.
						ChangeToolStripButtonImage(this.HotKeyButton, toolBarInfo.GetImage(ToolBarType.HOTKEYOFF, ToolBarIconSize.Little));
					}
				} else {
					if(hotkeyOnOffMenuItem.Image != toolBarInfo.GetImage(ToolBarType.HOTKEYON, ToolBarIconSize.Little)) {

						hotkeyOnOffMenuItem.Image = toolBarInfo.GetImage(ToolBarType.HOTKEYON, ToolBarIconSize.Little);
						ChangeToolStripButtonImage(this.HotKeyButton, toolBarInfo.GetImage(ToolBarType.HOTKEYON, ToolBarIconSize.Little));
					}
				}

				// フィルターオンオフ
				if (filterValue == 0) {
					if(filterOnOffMenuItem.Image != Accessor.GetImage("DM_TM_Icon_FilterOff1_22")) {

						filterOnOffMenuItem.Image = Accessor.GetImage("DM_TM_Icon_FilterOff1_22");
						// The filter icon is mirrored onto the content list's ContentsFilter
						// control so both show the same state.
						wkaDataField.ContentsListsGridlines.ContentsFilter.Image = Accessor.GetImage("DM_TM_Icon_FilterOff1_22");
					}
				} else {
					if(filterOnOffMenuItem.Image != Accessor.GetImage("DM_TM_Icon_FilterOn1_22")) {

						filterOnOffMenuItem.Image = Accessor.GetImage("DM_TM_Icon_FilterOn1_22");
						wkaDataField.ContentsListsGridlines.ContentsFilter.Image = Accessor.GetImage("DM_TM_Icon_FilterOn1_22");
					}
				}

				// インラインエディター
				if (inlineEditorValue == 0) {
					// Inline-edit state comes from the content list's InlineEditEnable, with 0
					// meaning off; the icon is mirrored onto ContentsInline.
					if(inlineEditMenuItem.Image != Accessor.GetImage("DM_TM_Icon_InlineEditOff_22")) {

						inlineEditMenuItem.Image = Accessor.GetImage("DM_TM_Icon_InlineEditOff_22");
						wkaDataField.ContentsListsGridlines.ContentsInline.Image = Accessor.GetImage("DM_TM_Icon_InlineEditOff_22");
					}
				} else {
					if(inlineEditMenuItem.Image != Accessor.GetImage("DM_TM_Icon_InlineEditOn_22")) {

						inlineEditMenuItem.Image = Accessor.GetImage("DM_TM_Icon_InlineEditOn_22");
						wkaDataField.ContentsListsGridlines.ContentsInline.Image = Accessor.GetImage("DM_TM_Icon_InlineEditOn_22");
					}
				}

				// SelectSpearkerCheck can be called twice here. Only Minoza and PC are handled;
				// any other DeviceType leaves the button image and both menu checks as they were.
				if (wkaDataField.ToolsEvent.SelectSpearkerCheck() == DeviceType.Minoza) {
					if (SelectSperkerButton.Image != toolBarInfo.GetImage(ToolBarType.MINOZASPEAKERON, ToolBarIconSize.Little)) {
						ChangeToolStripButtonImage(SelectSperkerButton, toolBarInfo.GetImage(ToolBarType.MINOZASPEAKERON, ToolBarIconSize.Little));
						// The two speaker menu items are set as a pair so exactly one is checked,
						// but only when the button image actually changes.
						pCSpeakerMenuItem.Checked = false;
						minozaDeviceSpeakerMenuItem.Checked = true;
					}
				} else if (wkaDataField.ToolsEvent.SelectSpearkerCheck() == DeviceType.PC) {
					if (SelectSperkerButton.Image != toolBarInfo.GetImage(ToolBarType.PCSPEAKERON, ToolBarIconSize.Little)) {
						ChangeToolStripButtonImage(SelectSperkerButton, toolBarInfo.GetImage(ToolBarType.PCSPEAKERON, ToolBarIconSize.Little));
						pCSpeakerMenuItem.Checked = true;
						minozaDeviceSpeakerMenuItem.Checked = false;
					}
				}
			}
			//ディクテーションモジュールメインツールツールバーの大きさが32pxの場合
			//マウスカーソルで説明フォームを表示するボタンの有効無効化
			else if(this.IconSize == CommonMethods.IconSize.LARGE) {

				// ホットキーオンオフ
				if (hotKeyValue == 0) {
					// The large branch repeats the small one with ToolBarIconSize.Regular for the
					// toolbar-info images.
					if(hotkeyOnOffMenuItem.Image != toolBarInfo.GetImage(ToolBarType.HOTKEYOFF, ToolBarIconSize.Regular)) {

						hotkeyOnOffMenuItem.Image = toolBarInfo.GetImage(ToolBarType.HOTKEYOFF, ToolBarIconSize.Regular);
						ChangeToolStripButtonImage(this.HotKeyButton, toolBarInfo.GetImage(ToolBarType.HOTKEYOFF, ToolBarIconSize.Regular));
					}
				} else {
					if(hotkeyOnOffMenuItem.Image != toolBarInfo.GetImage(ToolBarType.HOTKEYON, ToolBarIconSize.Regular)) {

						hotkeyOnOffMenuItem.Image = toolBarInfo.GetImage(ToolBarType.HOTKEYON, ToolBarIconSize.Regular);
						ChangeToolStripButtonImage(this.HotKeyButton, toolBarInfo.GetImage(ToolBarType.HOTKEYON, ToolBarIconSize.Regular));
					}
				}

				// フィルターオンオフ
				if (filterValue == 0) {
					// The filter and inline-edit icons use the same named resources as the small
					// branch, so only the toolbar-info images differ by size.
					if(filterOnOffMenuItem.Image != Accessor.GetImage("DM_TM_Icon_FilterOff1_22")) {

						filterOnOffMenuItem.Image = Accessor.GetImage("DM_TM_Icon_FilterOff1_22");
						wkaDataField.ContentsListsGridlines.ContentsFilter.Image = Accessor.GetImage("DM_TM_Icon_FilterOff1_22");
					}
				} else {
					if(filterOnOffMenuItem.Image != Accessor.GetImage("DM_TM_Icon_FilterOn1_22")) {

						filterOnOffMenuItem.Image = Accessor.GetImage("DM_TM_Icon_FilterOn1_22");
						wkaDataField.ContentsListsGridlines.ContentsFilter.Image = Accessor.GetImage("DM_TM_Icon_FilterOn1_22");
					}
				}

				// インラインエディター
				if (inlineEditorValue == 0) {
					if(inlineEditMenuItem.Image != Accessor.GetImage("DM_TM_Icon_InlineEditOff_22")) {

						inlineEditMenuItem.Image = Accessor.GetImage("DM_TM_Icon_InlineEditOff_22");
						wkaDataField.ContentsListsGridlines.ContentsInline.Image = Accessor.GetImage("DM_TM_Icon_InlineEditOff_22");
					}
				} else {
					if(inlineEditMenuItem.Image != Accessor.GetImage("DM_TM_Icon_InlineEditOn_22")) {

						inlineEditMenuItem.Image = Accessor.GetImage("DM_TM_Icon_InlineEditOn_22");
						wkaDataField.ContentsListsGridlines.ContentsInline.Image = Accessor.GetImage("DM_TM_Icon_InlineEditOn_22");
					}
				}

				// Same speaker handling as the small branch, with Regular-size images.
				if (wkaDataField.ToolsEvent.SelectSpearkerCheck() == DeviceType.Minoza) {
					if (SelectSperkerButton.Image != toolBarInfo.GetImage(ToolBarType.MINOZASPEAKERON, ToolBarIconSize.Regular)) {
						ChangeToolStripButtonImage(SelectSperkerButton, toolBarInfo.GetImage(ToolBarType.MINOZASPEAKERON, ToolBarIconSize.Regular));
						pCSpeakerMenuItem.Checked = false;
						minozaDeviceSpeakerMenuItem.Checked = true;
					}
				} else if (wkaDataField.ToolsEvent.SelectSpearkerCheck() == DeviceType.PC) {
					if (SelectSperkerButton.Image != toolBarInfo.GetImage(ToolBarType.PCSPEAKERON, ToolBarIconSize.Regular)) {
						ChangeToolStripButtonImage(SelectSperkerButton, toolBarInfo.GetImage(ToolBarType.PCSPEAKERON, ToolBarIconSize.Regular));
						pCSpeakerMenuItem.Checked = true;
						minozaDeviceSpeakerMenuItem.Checked = false;
					}
				}
					
				// Only the large branch resizes the send/receive drop-down entries, setting every
				// non-null item to 32 by 32.
				foreach (ToolStripItem dropDownItems in SendRecerveSplitButton.DropDownItems) {
					if (dropDownItems != null) {
						dropDownItems.Size = new Size(32, 32);
					}
				}
			}

			// Runs on every refresh that gets past the OptionOtherData check, invoking the content
			// list's inline-edit click handler with this window as sender and empty event args.
			wkaDataField.FileEvent.ContentList.inlineEditButton_Click(this, new EventArgs());

		}
		
		private void SelectSpeakerButtonEnable() {
		}
		
		//録音が行われたかどうかで有効無効を変更する
		private void ToolBarEnableForAudioDevice() {
			
			// Refreshes only the two buttons that depend on the audio device. New dictation uses
			// compare-before-write, while the real-time recognition button is assigned
			// unconditionally.
			bool newEnable = wkaDataField.FileEvent.NewDictationCheck();
			if (NewDictationButton.Enabled != newEnable) {
				NewDictationButton.Enabled = newEnable;
			}
			
			// 5.5 20070223 DirectRec追加 START
			doRealTimeVoiceRecognitionBtn.Enabled = wkaDataField.FileEvent.DoRealTimeVoiceRecognitionCheck();
			// 5.5 20070223 DirectRec追加 END
			
		}

		#endregion

		#region MENU
		
		#region メニュー・ボタン共通メソッド

		/// <summary>
		/// AutoSize is switched off before the image is set and back on after, so the item
		/// recomputes its size for the new image when AutoSize is re-enabled.
		/// </summary>
		private void ChangeToolStripButtonImage(ToolStripButton toolStripButton, Image image) {
			toolStripButton.AutoSize = false;
			toolStripButton.Image = image;
			toolStripButton.AutoSize = true;
		}

		#endregion

		#region ファイルメニュー

		/// <summary>
		/// Sets every File menu item directly from the same checks the toolbar uses, plus
		/// ExitCheck, which has no toolbar button in this file. The result reflects state at the
		/// moment the menu is clicked open.
		/// </summary>
		private void fileMenuItem_Click(object sender, EventArgs e) {

			newDictationMenuItem.Enabled = wkaDataField.FileEvent.NewDictationCheck();
			editDictationMenuItem.Enabled = wkaDataField.FileEvent.EditDictationCheck();
			convertDictationMenuItem.Enabled = wkaDataField.FileEvent.ConvertDictationCheck();
			importDictationMenuItem.Enabled = wkaDataField.FileEvent.ImportDictationCheck();
			exportDictationMenuItem.Enabled = wkaDataField.FileEvent.ExportDictationCheck();
			splitMenuItem.Enabled = wkaDataField.FileEvent.SplitCheck();
			joinMenuItem.Enabled = wkaDataField.FileEvent.joinCheck();
			encryptMenuItem.Enabled = wkaDataField.FileEvent.EncryptCheck();
			decryptMenuItem.Enabled = wkaDataField.FileEvent.DecryptCheck();
			
			openDocumentMenuItem.Enabled = wkaDataField.FileEvent.OpenDocumentOrCorrectionCheck();

			associateWithDocumentMenuItem.Enabled = wkaDataField.FileEvent.AssociateWithDocumentCheck(true);
			removeAssociationWithDocumentMenuItem.Enabled = wkaDataField.FileEvent.RemoveAssociationWithDocumentCheck(true);
			
			changeStatusMenuItem.Enabled = wkaDataField.FileEvent.ChangeStatusCheck();
			editJobDataMenuItem.Enabled = wkaDataField.FileEvent.EditJobDataCheck();
			exitMenuItem.Enabled = wkaDataField.FileEvent.ExitCheck();
			
		}

		/// <summary>
		/// The menu item always starts a normal new dictation, unlike the toolbar button below.
		/// </summary>
		private void newDictationMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF, "DictationModule.MainWindow", "newDictationMenuItem_Click", "NewDictation処理開始");
			wkaDataField.FileEvent.NewDictation();
		}

		/// <summary>
		/// The toolbar New button can start real-time recognition instead. With a direct-recording
		/// config whose uiNewButtonValue is 1 and a true DoRealTimeVoiceRecognitionCheck, it calls
		/// DoRealTimeVoiceRecognition. A null config, a value of 0, or a false check falls through
		/// to NewDictation.
		/// </summary>
		private void newDictationButton_Click(object sender, EventArgs e) {
			
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","newDictationButton_Click","DirectrecのNewButton押下処理開始");
			// The config comes from the UtilDataManager instance and may be null, which the
			// condition below tests before reading it.
			OptionManagement.CfgWfDirectRecording cfg = DSS.GUIControlLib.UtilDataManager.GetInstance().CfgDirectRecording;
			if(cfg != null && cfg.uiNewButtonValue == 1 && wkaDataField.FileEvent.DoRealTimeVoiceRecognitionCheck()) {
				wkaDataField.FileEvent.DoRealTimeVoiceRecognition();
			}
			else{
				wkaDataField.FileEvent.NewDictation();
			}
		}

		/// <summary>
		/// Each click handler below writes one INF log entry with the window name, a handler name
		/// and a message, then delegates to one FileEvent method. Whether the item could be clicked
		/// was settled by fileMenuItem_Click.
		/// </summary>
		private void EditDictationMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","EdutDictationMenuItem_Click","EditDictation処理開始");
			wkaDataField.FileEvent.EditDictation();
		}
		
		private void ConvertDictationMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","ConvertDictationMenuItem_Click","ConvertDictation処理開始");
			wkaDataField.FileEvent.ConvertDictation();
		}

		private void importDictationMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","importDictationMenuItem_Click","ImportDictation処理開始");
			// Import is the only file action here that receives the window handle.
			wkaDataField.FileEvent.ImportDictation(this.Handle);
		}

		private void exportDictationMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","exportDictationMenuItem_Click","ExportDictation処理開始");
			wkaDataField.FileEvent.ExportDictation();
		}

		private void splitMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","splitMenuItem_Click","Split処理開始");
			wkaDataField.FileEvent.Split();
		}

		private void joinMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","joinMenuItem_Click","Join処理開始");
			wkaDataField.FileEvent.Join();
		}

		private void encryptMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","encryptMenuItem_Click","Encrypt処理開始");
			wkaDataField.FileEvent.Encrypt();
		}

		private void decryptMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","decryptMenuItem_Click","Decrypt処理開始");
			wkaDataField.FileEvent.Decrypt();
		}

		private void openDocumentMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","openDocumentMenuItem_Click","OpenDocument処理開始");
			wkaDataField.FileEvent.OpenDocumentOrCorrection();
		}

		private void associateWithDocumentMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","assoicateWithDocumentMenuItem_Click","AssociateWithDocument処理開始");
			wkaDataField.FileEvent.AssociateWithDocument();
		}
		
		private void removeAssociationWithDocumentMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","removeAssociationWithDocumentMenuItem_Click","RemoveAssociationWithDocument処理開始");
			wkaDataField.FileEvent.RemoveAssociationWithDocument();
		}

		private void editJobDataMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","EditJobDataMenuItem_Click","EditJobData処理開始");
			wkaDataField.FileEvent.EditJobData();
		}
		
		private void changeStatusMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","changeStatusMenuItem_Click","ChangeStatus処理開始");
			wkaDataField.FileEvent.ChangeStatus();
		}

		private void exitMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","exitMenuItem_Click","Exit処理開始");
			// FileEvent.Exit runs before Close, so its work finishes while the form is still open.
			wkaDataField.FileEvent.Exit();
			this.Close();
		}

		#endregion
		
		#region フォルダメニュー

		/// <summary>
		/// RightClickedFolderRefresh runs before the checks, so they are evaluated after that
		/// refresh. Four of the checks take true as an argument; FolderSettingsCheck takes none.
		/// </summary>
		private void folderMenuItem_Click(object sender, EventArgs e) {

			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","folderMenuItem_Click","folderMenu有効無効チェック開始");
			wkaDataField.DictationTreeObj.RightClickedFolderRefresh();
			newFolderMenuItem.Enabled = wkaDataField.FolderEvent.NewFolderCheck(true);
			addFolderMenuItem.Enabled = wkaDataField.FolderEvent.AddFolderCheck(true);
			removeFolderMenuItem.Enabled = wkaDataField.FolderEvent.RemoveFolderCheck(true);
			renameFolderMenuItem.Enabled = wkaDataField.FolderEvent.RenameFolderCheck(true);
			folderSettingsMenuItem.Enabled = wkaDataField.FolderEvent.FolderSettingsCheck();
			
		}

		/// <summary>
		/// Folder handlers follow the same log-then-delegate pattern, calling into FolderEvent.
		/// </summary>
		private void newFolderMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","newFolderMenuItem_Click","NewFolder処理開始");
			wkaDataField.FolderEvent.NewFolder();
		}

		private void addFolderMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","addFolderMenuItem_Click","AddFolder処理開始");
			wkaDataField.FolderEvent.AddFolder();
		}

		private void removeFolderMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","removeFolderMenuItem_Click","RemoveFolder処理開始");
			wkaDataField.FolderEvent.RemoveFolder();
		}

		private void renameFolderMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","renameFolderMenuItem_Click","RenameFolder処理開始");
			wkaDataField.FolderEvent.RenameFolder();
		}

		private void folderSettingsMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","folderSettingMenuItem_Click","FolderSetting処理開始");
			wkaDataField.FolderEvent.FolderSettings();
		}
		#endregion

		#region エディットメニュー

		/// <summary>
		/// Same pattern as the File menu, using EditEvent checks; Select All has a menu item here
		/// but no toolbar button in this file.
		/// </summary>
		private void editMenuItem_Click(object sender, EventArgs e) {

			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","editMenuItem_Click","EdtMenu有効無効チェック開始");
			cutMenuItem.Enabled = wkaDataField.EditEvent.CutCheck();
			copyMenuItem.Enabled = wkaDataField.EditEvent.CopyCheck();
			pasteMenuItem.Enabled = wkaDataField.EditEvent.PasteCheck();
			deleteMenuItem.Enabled = wkaDataField.EditEvent.DeleteCheck();
			selectAllMenuItem.Enabled = wkaDataField.EditEvent.SelectAllCheck();
			copyToFolderMenuItem.Enabled = wkaDataField.EditEvent.CopyToFolderCheck();
			moveToFolderMenuItem.Enabled = wkaDataField.EditEvent.MoveToFolderCheck();
			
		}

		/// <summary>
		/// Order matters: AllItemEnable must run before the four assignments below, otherwise it
		/// would turn cut, copy, paste and delete back on. Those four then stay disabled until
		/// editMenuItem_Click recomputes them the next time the menu is opened.
		/// </summary>
		private void editMenuItem_DropDownClosed(object sender, EventArgs e) {
			// 6.4.0開発  <カット、コピー、ペーストのみ文字列でのEnable管理に対応。他メソッドに影響を与えないように関連するメソッド>
			// EnableManagerのAllItemEnable()でカット、コピー、ペーストを有効にしてしまうのでの回避。 
			// カット、コピー、ペースト以外がButton形式で動作する場合、以下の方法でEnable制御を狂わせるので注意とドキュメント化
			AllItemEnable(editMenuItem.DropDownItems);

			cutMenuItem.Enabled = false;  //文字列エディットでの、カット、コピー、ペースト対応
			copyMenuItem.Enabled = false; //文字列エディットでの、カット、コピー、ペースト対応
			pasteMenuItem.Enabled = false; //文字列エディットでの、カット、コピー、ペースト対応
			// Delete is switched off here along with cut, copy and paste.
			deleteMenuItem.Enabled = false;
		}

		/// <summary>
		/// Edit handlers log, then delegate to EditEvent.
		/// </summary>
		private void cutMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","cutMenuItem_Click","Cut処理開始");
			wkaDataField.EditEvent.Cut();
		}

		private void copyMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","copyMenuItem_Click","copy処理開始");
			wkaDataField.EditEvent.Copy();
		}

		private void pasteMenuItem_Click(object sender, EventArgs e) {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","pasteMenuItem_Click","paste処理開始");
			wkaDataField.EditEvent.Paste();
		}

		/// <summary>
		/// Parameterless overload, so delete can be run without event arguments.
		/// </summary>
		private void deleteMenuItem_Click() {
			Log.Output(Log.LogType.INF,"DictationModule.MainWindow","deleteMenuItem_Click","Delete処理開始");
			wkaDataField.EditEvent.Delete();
		}

		/// <summary>
		/// The menu event handler forwards to the parameterless overload, so both paths log and
		/// delete the same way.
		/// </summary>
		private void deleteMenuItem_Click(object sender, EventArgs e) {
			deleteMenuItem_Click();
		}

		#endregion

		#endregion
	}

	#endregion
}
