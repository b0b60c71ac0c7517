/*
 * Handles the main window's startup wizard, close handling, menu and toolbar state, and toolbar
 * icon sizing. StartWizard shows the wizard dialog only under the DM license type and when a
 * status flag asks for it, then refreshes option data and the file-operation settings.
 * MainWindow_FormClosing defers the close while recognition, transfers, file-operation shutdown or
 * VRManager cleanup are pending, hiding the window and handing off to StartWaitingProcess.
 * IconSize, ChangeIconSize and SetSmallIcon share the iconSize field and OptionOtherData to swap
 * toolbar images and resize toolbars. Create_Context and SetMailProfile fill menus that mirror the
 * toolbar buttons and the stored e-mail profiles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using OptionManagement;
using DSS.GUIControlLib;
using DSS.FileOperationLib;
using DSS.GUIControlLib.Wizard;

using VRELib;
using SOLLATRA.GUIResourceLib;
using DSS.Common;

namespace SOLLATRA.App.DictationModule
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// スタートウィザードを起動させるかどうかを判定し、値を返却する
        /// </summary>
        private bool StartWizard()
        {
            // Returns true only when the wizard was shown and the user asked for help from it;
            // every other path returns false. Under any license type other than DM, nothing is
            // shown and the started flags at the end are not touched.
            if (CommonMethods.LicenseType != CommonMethods.LicenseCheckType.DM)
            {
                return(false);
            }

            // optionManager and OptionOtherData are filled lazily from UtilDataManager. If either
            // is still null afterwards, the method returns false before any flag is written.
            if (optionManager == null)
            {
                optionManager = UtilDataManager.GetInstance().OptionManager;
                if (optionManager == null)
                {
                    return(false);
                }
            }

            if (OptionOtherData == null)
            {
                OptionOtherData = UtilDataManager.GetInstance().UserOtherSettings;
                if (OptionOtherData == null)
                {
                    return(false);
                }
            }

            //管理者権限チェック  管理モード2で管理者権限で操作を行うとき
            if (optionManager.ManagementType == SystemManagementType.StandaloneSystemAllUser)
            {
                // Under StandaloneSystemAllUser a non-administrator gets false here, which also
                // leaves uiAlreadyStarted and uiAfterUpdrad unchanged.
                if (CommonMethods.IsAnAdministrator() == false)
                {
                    return(false);
                }
            }

            bool wizardHelpRequested = false;

            //オブジェクト取得：起動アプリケーションフラグとステータス
            CfgApplicationStatus otherStsData = null;
            // uiStartupWizard comes from this status object. A null result returns false before
            // the started flags are written.
            optionManager.GetCfgApplicationStatus(out otherStsData);
            if (otherStsData == null)
            {
                return wizardHelpRequested;
            }

            //ウィザードのオブジェクトの生成
            //既に起動がしているかチェックする
            if (otherStsData.uiStartupWizard == 1)
            {

                // The using block disposes the form once ShowDialog returns, so ShowsHelp has to
                // be read inside the block.
                using (WizardFormDm form = new WizardFormDm(this.optionManager, true))
                {
                    form.IsFirstStartBothDmAndTm = false;
                    // ShowDialog blocks until the wizard closes, so the option refresh below sees
                    // whatever the wizard saved.
                    form.ShowDialog(this);

                    // オプション設定データ全般の更新
                    UtilDataManager.UpdateData();

                    // オプション更新伝達(ファイル操作)
                    FileOperation fileOperation = AppCoreModule.GetFileOperation();
                    // AppCoreModule may return no FileOperation; in that case only the option data
                    // cache is refreshed.
                    if (fileOperation != null)
                    {
                        fileOperation.ApplyOptionSetting();
                    }

                    // HELPボタンが押下されたかどうかを、戻り値で判定する
                    wizardHelpRequested = form.ShowsHelp;

                } // form の Disposable 終了
            }

            OptionOtherData.uiAlreadyStarted = 1;  // DM / TMの起動終了を表す設定項目のため、ウィザード起動に関係なく1をセット

            // uiAfterUpdrad is cleared on every pass that reaches this point, whether or not the
            // wizard ran.
            OptionOtherData.uiAfterUpdrad = 0;

            return wizardHelpRequested;
        }

        //WINDOW終了処理
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // リアルタイム音声認識処理中の場合
            if (wkaDataField.FileEvent.IsRealTimeVRProcessing)
            {
                // 終了操作をキャンセル
                e.Cancel = true;
                // While real-time recognition runs, the close is refused outright: nothing is
                // hidden, saved or waited for.
                return;
            }

            //送受信中に終了しようとした場合
            //受信のみ可
            sendReceiveFlg = wkaDataField.ToolsEvent.IsProcessing;
            // This uses the form's fileOperation field, whereas StartWizard fetches one from
            // AppCoreModule. fileOperationEndFlg is true once the file operation has finished its
            // end process, so false means the close must wait.
            uploadFlg = fileOperation.IsUploadingToServer();
            fileOperationEndFlg = wkaDataField.GetIsFileOperationEndProcess();
            // Any one of these four conditions sends the close down the deferred path below.
            bool isWaitVRManagerCleanUp = IsWaitForVRManagerCleanUp();

            MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();//このメソッド名取得

            //送受信 又は アップロードが稼働中の場合
            if (sendReceiveFlg || uploadFlg || !fileOperationEndFlg || isWaitVRManagerCleanUp)
            {
                Log.Output(Log.LogType.DEBUG, m, "待機処理開始");
            
                // On the deferred path, Terminate saves the window options first. The close is
                // then cancelled, the window hidden, and StartWaitingProcess takes over the wait.
                uploadCheck = true;

                //オーディオの終了
                Terminate();
                
                //アプリケーションのクリアはまだしない
                e.Cancel = true;
                
                //画面を消す
                Hide();

                StartWaitingProcess();

            }

            // There is no return after the deferred block, so the four toolbar layouts below are
            // read on both paths, including while the window is only hidden.
            Log.Output(Log.LogType.DEBUG, m, "フォームが閉じるイベント実行");

            //現在のツールバー情報保存
            ReadStandardToolbarInfo();
            //現在の編集ツールバー情報保存
            ReadEditToolbarInfo();
            //現在のメールツールバー情報保存
            ReadMailToolbarInfo();
            //現在の音声ツールバー情報保存
            ReadVoiceToolbarInfo();
        }

        /// <summary>
        /// VRManagerの後始末を行うか判定する
        /// </summary>
        private bool IsWaitForVRManagerCleanUp()
        {
            // Returns true only when a VRManager exists and isVRManagerCleanUpCalledOnce is still
            // false. Example: VRManager present and flag false gives true, so FormClosing defers
            // the close. With no VRManager there is nothing to wait for.
            bool isWaitCleanUp = false;

            //VRマネージャのオブジェクトの参照
            VRManager vrMan = VREditorManager.VRManager;

            if (vrMan != null)
            {
                // VRManager.CleanUpを一度も呼出していない場合
                if(!this.isVRManagerCleanUpCalledOnce)
                {
                    // VR後始末処理を待機する判定結果にする
                    isWaitCleanUp = true;
                }
            }

            return isWaitCleanUp;
        }


        //アクセス可能なメニューアイテムのプロパティを全て有効に
        //又、ドロップダウンメニューが開かれたまま他ウィンドウで操作されてしまわないように、ドロップダウンメニューを閉じる処理
        private void DropDownCancell(object sender, EventArgs e)
        {
            // Closes the dropdown of each of the eight top-level menus, open or not, so that none
            // is left hanging open while another window is used.
            Log.Output(Log.LogType.DEBUG, "DictationModule.MainWindow", "DropDownCancell",
                                            "開かれているドロップダウンメニューを閉じるイベント発生");
            fileMenuItem.DropDown.Close();
            folderMenuItem.DropDown.Close();
            editMenuItem.DropDown.Close();
            viewMenuItem.DropDown.Close();
            playMenuItem.DropDown.Close();
            toolsMenuItem.DropDown.Close();
            deviceToolStripMenuItem.DropDown.Close();
            helpMenuItem.DropDown.Close();
        }

        private void MenuItem_DropDownClosed(object sender, EventArgs e)
        {
            // Only ToolStripMenuItem senders are handled. When a menu closes, every item beneath
            // it is re-enabled, so items disabled while it was open come back enabled.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }
            AllItemEnable(item.DropDownItems);
        }

        private void AllItemEnable(ToolStripItemCollection collection)
        {
            if (collection == null)
            {
                return;
            }

            // Walks the collection depth-first. Separators and non-menu items are skipped; menu
            // items are enabled and their submenus recursed into. Example: File > Recent > item3
            // makes File's pass enable Recent, and the recursion then enables item3.
            foreach (object obj in collection)
            {
                if (obj is ToolStripSeparator)
                {
                    continue;
                }

                ToolStripMenuItem item = obj as ToolStripMenuItem;
                if (item == null)
                {
                    continue;
                }
                item.Enabled = true;
                if (item.DropDownItems != null && item.DropDownItems.Count > 0)
                {
                    AllItemEnable(item.DropDownItems);
                }
            }
        }

        /// <summary>
        /// ツリービュー内のフォルダ変更イベント発生
        /// </summary>
        private void dictationTreeView_ChangeFolder()
        {
            // A folder change reuses the Sort By menu's DropDownOpening handler with the form as
            // sender. This recomputes that menu's state without the menu actually opening.
            sortByMenuItem_DropDownOpening(this, new EventArgs());
        }

        /// <summary>
        /// メール送信後）メール送信不可
        /// </summary>
        private void MailStartControl()
        {
            Log.Output(Log.LogType.DEBUG, "DictationModule.MainWindow", "MailStartControl",
                                            "メール送信後）メール送信不可イベント発生");
            // Disables only SendRecerveSplitButton. MailEndControl is its counterpart and
            // re-enables the same button.
            this.SendRecerveSplitButton.Enabled = false;
      
        }

        /// <summary>
        /// メール送信後）メール送信可
        /// </summary>
        private void MailEndControl()
        {
            Log.Output(Log.LogType.DEBUG, "DictationModule.MainWindow", "MailEndControl",
                                           "メール送信後）メール送信有効イベント発生");
            // Re-enables the button that MailStartControl disabled; no other control is touched.
            this.SendRecerveSplitButton.Enabled = true;
        }

        /// <summary>
        ///  アイコンのサイズをプロパティで操作する
        /// </summary>
        public CommonMethods.IconSize IconSize
        {
            get { return iconSize; }

            set
            {
                // The value is stored first. Icons and the persisted uiIconSize change only for
                // SMALL or LARGE and only when OptionOtherData is loaded. The ToolItem_Enable pass
                // and the toolbar sizing below run in every case.
                this.iconSize = value;

                // スモールアイコン
                if (value == CommonMethods.IconSize.SMALL)
                {
                    if (OptionOtherData != null)
                    {
                        //設定ファイルのアイコンサイズをスモールに変更
                        OptionOtherData.uiIconSize = (uint)CommonMethods.IconSize.SMALL;
                        //スモールアイコンセット
                        this.SetSmallIcon();
                    }
                }
                // ラージアイコン
                else if (value == CommonMethods.IconSize.LARGE)
                {
                    if (OptionOtherData != null)
                    {

                        //設定ファイルのアイコンサイズをラージに変更
                        OptionOtherData.uiIconSize = (uint)CommonMethods.IconSize.LARGE;
                        //ラージサイズアイコンセット
                        this.SetLargeIcon();
                    }
                }

                // アイコンのEnsble操作
                this.ToolItem_Enable();

                // バーのサイズをアイコンサイズ合わせて変更
                int icon = 0;
                // Empty toolbars get a height of 25 for SMALL and 35 for any other value. An empty
                // toolbar loses AutoSize and gets a fixed 5-pixel width at that height, while
                // toolbars with items size themselves. Example: an empty editToolbar under SMALL
                // becomes 5×25.
                if (this.iconSize == CommonMethods.IconSize.SMALL)
                {
                    icon = 25;
                }
                else
                {
                    icon = 35;
                }

                if (StandardToolbar.Items.Count < 1)
                {
                    StandardToolbar.AutoSize = false;
                    StandardToolbar.Size = new System.Drawing.Size(5, icon);
                }
                else
                {
                    StandardToolbar.AutoSize = true;
                }

                if (editToolbar.Items.Count < 1)
                {
                    editToolbar.AutoSize = false;
                    editToolbar.Size = new System.Drawing.Size(5, icon);
                }
                else
                {
                    editToolbar.AutoSize = true;
                }

                if (MailToolbar.Items.Count < 1)
                {
                    MailToolbar.AutoSize = false;
                    MailToolbar.Size = new System.Drawing.Size(5, icon);
                }
                else
                {
                    MailToolbar.AutoSize = true;
                }

                if (VoiceToolbar.Items.Count < 1)
                {
                    VoiceToolbar.AutoSize = false;
                    VoiceToolbar.Size = new System.Drawing.Size(5, icon);
                }
                else
                {
                    VoiceToolbar.AutoSize = true;
                }
            }

        }

        //アクセシブル
        private void SetAccessibility()
        {
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Application;

            this.UpdateAccessibleName();
        }

        private void UpdateAccessibleName()
        {
            // AccessibleName is always taken from GetTitleBaseString. Screen readers therefore get
            // the base title even after SetWindowTitle adds a folder path to Text.
            this.AccessibleName = this.GetTitleBaseString();
        }

        //タイトル設定
        private void SetWindowTitle(string title)
        {
            // The visible title can carry extra text, as DSSTreeView_AfterSelect adds, but the
            // accessible name is reset to the base string on every call.
            this.Text = title;
           
            this.UpdateAccessibleName();
        }


        //コンテキスト作成
        private void Create_Context()
        {
            Log.Output(Log.LogType.DEBUG, "DictationModule.MainWindow", "Create_Context", "ツールバーコンテキストメニュー作成");
            // j counts the entries added so far and indexes the one just added. This holds only
            // while each context menu starts empty. Toolbar items with empty Text are skipped, so
            // i and j drift apart. Example: items [New, "", Edit] map i=0 to j=0 and i=2 to j=1.
            int j = 0;  // 有効なボタン数
            #region  スタンダードツールバーのコンテクスト作成

            for (int i = 0; i < this.StandardToolbar.Items.Count; i++)
            {
                if (StandardToolbar.Items[i].Text != "")
                {
                    // Each entry copies the toolbar item's Text and Image, and its Name is set to
                    // the toolbar item's Name, so each entry and its button share a Name.
                    this.StandardContext.Items.Add(StandardToolbar.Items[i].Text, this.StandardToolbar.Items[i].Image, new EventHandler(this.StandardContextIvent));
                    this.StandardContext.Items[j].Name = StandardToolbar.Items[i].Name;
                    ToolStripMenuItem  menu = (ToolStripMenuItem)StandardContext.Items[j];
                    j++;
                }
            }
           // After the mirrored entries come a separator and a reset entry with a Glossary label
           // wired to StandardContextReset. The other three toolbars below repeat this pattern
           // with their own handlers.
           ToolStripSeparator mStrip = new ToolStripSeparator();
           StandardContext.Items.Add(mStrip);
           StandardContext.Items.Add(Glossary.GetString(1144), null, new EventHandler(this.StandardContextReset));
        

           #endregion  スタンダードツールバーのコンテクスト作成
            
            #region  編集ツールバーのコンテクスト作成

            // j restarts at 0 because it indexes within each context menu separately.
            j = 0;
            for (int i = 0; i < editToolbar.Items.Count; i++)
            {
                if (editToolbar.Items[i].Text != "")
                {
                    this.Editcontext.Items.Add(editToolbar.Items[i].Text, this.editToolbar.Items[i].Image,
                                                new EventHandler(EditContextIvent));
                    this.Editcontext.Items[j].Name = editToolbar.Items[i].Name;
                    ToolStripMenuItem menu = (ToolStripMenuItem)Editcontext.Items[j];
                    j++;
                }
             }
          
            ToolStripSeparator mStrip2 = new ToolStripSeparator();
            Editcontext.Items.Add(mStrip2);
            Editcontext.Items.Add(Glossary.GetString(1144), null,
                                        new EventHandler(this.EditContextReset));
            
            #endregion

            #region  メールツールバーのコンテクスト作成

            j = 0;
            for (int i = 0; i < MailToolbar.Items.Count; i++)
            {
                if (MailToolbar.Items[i].Text != "")
                {
                    Mailcontext.Items.Add(this.MailToolbar.Items[i].Text, this.MailToolbar.Items[i].Image,
                                                new EventHandler(MailcontextIvent));
                    this.Mailcontext.Items[j].Name = MailToolbar.Items[i].Name;
                    ToolStripMenuItem menu = (ToolStripMenuItem)Mailcontext.Items[j];
                    j++;
                }
            }
            ToolStripSeparator mStrip3 = new ToolStripSeparator();
            Mailcontext.Items.Add(mStrip3);
            Mailcontext.Items.Add(Glossary.GetString(1144), null,
                                    new EventHandler(this.MailContextReset));

            #endregion

            #region  音声ツールバーのコンテクスト作成

            j = 0;
            for (int i = 0; i < VoiceToolbar.Items.Count; i++)
            {
                if (VoiceToolbar.Items[i].Text != "")
                {
                    Voicecontext.Items.Add(VoiceToolbar.Items[i].Text, VoiceToolbar.Items[i].Image,
                                            new EventHandler(VoiceContextEvent));
                    this.Voicecontext.Items[j].Name = VoiceToolbar.Items[i].Name;
                    ToolStripMenuItem menu = (ToolStripMenuItem)Voicecontext.Items[j];
                    j++;
                }
            }
            ToolStripSeparator mStrip4 = new ToolStripSeparator();
            Voicecontext.Items.Add(mStrip4);
            Voicecontext.Items.Add(Glossary.GetString(1144), null,
                                        new EventHandler(this.VoiceContextReset));
            #endregion
        }

        /// <summary>
        /// 送り先プロファイルを設定する
        /// </summary>
        public void SetMailProfile()
        {
            //プロファイルのリストを読み込む
            ArrayList arrayList = null;
            // The ArrayList is copied into a typed list. The foreach cast throws
            // InvalidCastException if any element is not a CfgMfEmailProfile.
            List<CfgMfEmailProfile> profileList = new List<CfgMfEmailProfile>(); //ソート可能なリスト

            // optionManager is reloaded from UtilDataManager on every call.
            optionManager = UtilDataManager.GetInstance().OptionManager;

            //CfgMfEmailProfile型にキャストできればプロファイルリストを作成する
            arrayList = UtilDataManager.GetInstance().CfgMfEmailProfileList;
            // With no profile list, the method returns before anything is cleared. The menus keep
            // their previous entries and ToolsEvent_SelectProfileChange is not called.
            if (arrayList == null)
            {
                Log.Output(Log.LogType.DEBUG, "DictationModule.MainWindow", "SetMailProfile", "OptionManagerに登録されているプロファイルがない");
                return;
            }
            foreach (CfgMfEmailProfile profile in arrayList)
            {
                profileList.Add(profile);
            }
            
            // プロファイル配列のクリア処理
            submitForEmailMenuItem.DropDownItems.Clear();
            // Both dropdowns are cleared together, so index i names the same profile in
            // profileList, in the menu and in the split button.
            SubmitEMailSplitButton.DropDownItems.Clear();

            //メール送信メニューに、プロファイル名を次々と登録していく
            for (int i = 0; i < profileList.Count; i++)
            {
                // Both dropdowns get one entry per profile, in list order, sharing
                // submitForEmailMenuItem_Click as the click handler.
                submitForEmailMenuItem.DropDownItems.Add((string)profileList[i].strProfileName.Clone(), null, this.submitForEmailMenuItem_Click);
                SubmitEMailSplitButton.DropDownItems.Add((string)profileList[i].strProfileName.Clone(), null, this.submitForEmailMenuItem_Click);

                //現在のプロファイルと同じプロファイル名であるかを比較する   同じ場合はチェックを付けて表示される
                if (profileList[i].uiProfileId == OptionOtherData.uiSendViaEmailProfile)
                {
                    // Entries whose uiProfileId equals uiSendViaEmailProfile are checked in both
                    // dropdowns; several matches each get a check. If either entry is not a
                    // ToolStripMenuItem, the method returns at once and
                    // ToolsEvent_SelectProfileChange is skipped.
                    ToolStripMenuItem menusave = submitForEmailMenuItem.DropDownItems[i] as ToolStripMenuItem;
                    ToolStripMenuItem toolbarsave = SubmitEMailSplitButton.DropDownItems[i] as ToolStripMenuItem;
                    if (menusave == null || toolbarsave == null)
                    {
                        return;
                    }
                    menusave.Checked = true;
                    toolbarsave.Checked = true;
                }
            }
            //実行プロファイルの値が0になった時の処理など
            ToolsEvent_SelectProfileChange();
        }

        #region アイコンサイズ変更、切り替え処理


        /// <summary>
        /// アイコンサイズ設定
        /// </summary>
        /// <param name="size">変更するアイコンサイズ</param>
        public void ChangeIconSize(CommonMethods.IconSize size)
        {
            // The IconSize setter already swaps icons, but only when OptionOtherData is loaded;
            // the switch below applies the icons regardless. Sizes other than SMALL or LARGE
            // change only the stored size and the toolbar heights.
            this.IconSize = size;

            switch (size)
            {
                // スモールアイコンに変更
                case CommonMethods.IconSize.SMALL:
                    this.SetSmallIcon();
                    break;

                // ラージアイコンに変更
                case CommonMethods.IconSize.LARGE:
                    this.SetLargeIcon();
                    break;
            }
            this.ToolItem_Enable();
        }

        //スモールアイコンセット処理
        private void SetSmallIcon()
        {
            // Every image name ends in _22, matching the 22×22 ImageScalingSize set on each
            // toolbar below; a LARGE size goes through SetLargeIcon instead.
            this.NewDictationButton.Image = Accessor.GetImage("DM_TM_Icon_TB_NewDictation_22");
            this.EditDictationButton.Image = Accessor.GetImage("DM_TM_Icon_TB_EditDictation_22");
            this.ConvertDictationButton.Image = Accessor.GetImage("DM_TM_Icon_TB_ConvertFileFormat_22");
            this.ImportDictationButton.Image = Accessor.GetImage("DM_TM_Icon_TB_Import_22");
            this.ExportDictationButton.Image = Accessor.GetImage("DM_TM_Icon_TB_Export_22");
            this.SpritButton.Image = Accessor.GetImage("DM_TM_Icon_TB_Split_22");
            this.JoinButton.Image = Accessor.GetImage("DM_TM_Icon_TB_Join_22");
            this.EncryptButton.Image = Accessor.GetImage("DM_TM_Icon_TB_Encrypt_22");
            this.DecryptButton.Image = Accessor.GetImage("DM_TM_Icon_TB_Decrypt_22");
            this.openDocumentButton.Image = Accessor.GetImage("DM_TM_Icon_TB_OpenDocumet_22");
            this.associateDocumentButton.Image = Accessor.GetImage("DM_TM_Icon_TB_AssociateDocument_22");
            this.removeAssociateDocumentButton.Image = Accessor.GetImage("DM_TM_Icon_TB_RemoveAssosiation_22");
            this.InsertIndexButton.Image = Accessor.GetImage("DM_TM_Icon_TB_AddIndex_22");
            this.DeleteIndexButton.Image = Accessor.GetImage("DM_TM_Icon_TB_DeleteIndex_22");
            this.ViewAllIndexButton.Image = Accessor.GetImage("DM_TM_Icon_TB_ViewIndex_22");
            this.introscanButton.Image = Accessor.GetImage("DM_TM_Icon_TB_IntroScan_22");
            this.editJobDataButton.Image = Accessor.GetImage("DM_TM_Icon_TB_EditJobData_22");
            this.ChangeStatusButton.Image = Accessor.GetImage("DM_TM_Icon_TB_ChangeStatus_22");
            this.RefreshButton.Image = Accessor.GetImage("DM_TM_Icon_TB_Refresh_22");
            this.SwichPlaybackButton.Image = Accessor.GetImage("DM_TM_Icon_TB_ViewPlaybackWindow_22");
            this.CutButton.Image = Accessor.GetImage("DM_TM_Icon_TB_Cut_22");
            this.CopyButton.Image = Accessor.GetImage("DM_TM_Icon_TB_Copy_22");
            this.PasteButton.Image = Accessor.GetImage("DM_TM_Icon_TB_Paste_22");
            this.DeleteButton.Image = Accessor.GetImage("DM_TM_Icon_TB_Delete_22");
            this.CopyToFolderButton.Image = Accessor.GetImage("DM_TM_Icon_TB_CopyToFolder_22");
            this.MoveToFolderButton.Image = Accessor.GetImage("DM_TM_Icon_TB_MoveToFolder_22");
            this.SubmitEMailSplitButton.Image = Accessor.GetImage("DM_TM_Icon_TB_SubmitEmail_22");
            this.SubmitFTPButton.Image = Accessor.GetImage("DM_TM_Icon_TB_SubmitFTP_22");
            this.SendRecerveSplitButton.Image = Accessor.GetImage("DM_TM_Icon_TB_SendReceive_22");
            doRealTimeVoiceRecognitionBtn.Image = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_DoOnlineVR_22");
            addToRecognitionQueueBtn.Image = Accessor.GetImage("DM_TM_Icon_AddToVRWaitingList_22");
            startRecognitionQueueBtn.Image = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_StartQueue_22");
            stopRecognitionQueueBtn.Image = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_StopQueue_22");
            requeueMenuItemBtn.Image = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_Requeue_22");
            addToAdaptationBtn.Image = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_AddToAdaptation_22");
            adaptAllFilesBtn.Image = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_AdaptAll_22");
            doVocabularyAdaptationBtn.Image = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_DoVocAdapt_22");
            doAcousticAdaptationBtn.Image = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_DoAcoAdapt_22");
            removeFromTheQueueBtn.Image = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_RemoveFromQueue_22");
            clearTheQueueBtn.Image = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_ClearQueue_22");
            checkAllItemsBtn.Image = Accessor.GetImage("DM_TM_Icon_CheckAllItems_22");
            uncheckAllItemsBtn.Image = Accessor.GetImage("DM_TM_Icon_UncheckAllItems_22");
            addFieldsToTemplateBtn.Image = Accessor.GetImage("DM_TM_Icon_AddFieldsToTemplate_22");
            
            //アイコンの間隔、大きさ、重複避けのサイズ設定
            this.StandardToolbar.ImageScalingSize = new System.Drawing.Size(22, 22);
            // Ordinary buttons end up 23×22 and separators 6×25. The two split buttons and the
            // voice toolbar buttons are 22×22.
            this.openDocumentButton.Size = new System.Drawing.Size(22, 22);
            this.associateDocumentButton.Size = new System.Drawing.Size(22, 22);
            this.removeAssociateDocumentButton.Size = new System.Drawing.Size(22, 22);
            this.NewDictationButton.Size = new System.Drawing.Size(23, 22);
            this.EditDictationButton.Size = new System.Drawing.Size(23, 22);
            this.ConvertDictationButton.Size = new System.Drawing.Size(23, 22);
            this.StartVoiceRecognitionButton.Size = new System.Drawing.Size(23, 22);
            this.toolStripSeparator25.Size = new System.Drawing.Size(6, 25);
            this.ImportDictationButton.Size = new System.Drawing.Size(23, 22);
            this.ExportDictationButton.Size = new System.Drawing.Size(23, 22);
            this.toolStripSeparator26.Size = new System.Drawing.Size(6, 25);
            this.SpritButton.Size = new System.Drawing.Size(23, 22);
            this.JoinButton.Size = new System.Drawing.Size(23, 22);
            this.toolStripSeparator27.Size = new System.Drawing.Size(6, 25);
            this.EncryptButton.Size = new System.Drawing.Size(23, 22);
            this.DecryptButton.Size = new System.Drawing.Size(23, 22);
            this.toolStripSeparator28.Size = new System.Drawing.Size(6, 25);
            this.openDocumentButton.Size = new System.Drawing.Size(23, 22);
            this.associateDocumentButton.Size = new System.Drawing.Size(23, 22);
            this.removeAssociateDocumentButton.Size = new System.Drawing.Size(23, 22);
            this.toolStripSeparator50.Size = new System.Drawing.Size(6, 25);
            this.InsertIndexButton.Size = new System.Drawing.Size(23, 22);
            this.DeleteIndexButton.Size = new System.Drawing.Size(23, 22);
            this.ViewAllIndexButton.Size = new System.Drawing.Size(23, 22);
            this.toolStripSeparator30.Size = new System.Drawing.Size(6, 25);
            this.ChangeStatusButton.Size = new System.Drawing.Size(23, 22);
            this.toolStripSeparator29.Size = new System.Drawing.Size(6, 25);
            this.RefreshButton.Size = new System.Drawing.Size(23, 22);
            this.SwichPlaybackButton.Size = new System.Drawing.Size(23, 22);
            this.toolStripSeparator31.Size = new System.Drawing.Size(6, 25);
            this.HotKeyButton.Size = new System.Drawing.Size(23, 22);
            this.SelectSperkerButton.Size = new System.Drawing.Size(23, 22);
            this.editToolbar.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.CopyButton.Size = new System.Drawing.Size(23, 22);
            this.CutButton.Size = new System.Drawing.Size(23, 22);
            this.PasteButton.Size = new System.Drawing.Size(23, 22);
            this.DeleteButton.Size = new System.Drawing.Size(23, 22);
            this.toolStripSeparator32.Size = new System.Drawing.Size(6, 25);
            this.CopyToFolderButton.Size = new System.Drawing.Size(23, 22);
            this.MoveToFolderButton.Size = new System.Drawing.Size(23, 22);
            this.SubmitEMailSplitButton.Size = new System.Drawing.Size(22, 22);
            this.SubmitFTPButton.Size = new System.Drawing.Size(23, 22);
            this.SendRecerveSplitButton.Size = new System.Drawing.Size(22, 22);
            if (SendRecerveSplitButton.DropDownItems != null)
            {
                foreach (var i in SendRecerveSplitButton.DropDownItems)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)i;
                }
            }
            // The voice toolbar gets the same 22×22 scaling as the standard and edit toolbars, so
            // images on all three render at one size.
            this.VoiceToolbar.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.doRealTimeVoiceRecognitionBtn.Size = new System.Drawing.Size(22, 22);
            this.addToRecognitionQueueBtn.Size = new System.Drawing.Size(22, 22);
            this.startRecognitionQueueBtn.Size = new System.Drawing.Size(22, 22);
            this.stopRecognitionQueueBtn.Size = new System.Drawing.Size(22, 22);
            this.requeueMenuItemBtn.Size = new System.Drawing.Size(22, 22);
            this.addToAdaptationBtn.Size = new System.Drawing.Size(22, 22);
            this.adaptAllFilesBtn.Size = new System.Drawing.Size(22, 22);
            this.doVocabularyAdaptationBtn.Size = new System.Drawing.Size(22, 22);
            this.doAcousticAdaptationBtn.Size = new System.Drawing.Size(22, 22);
            this.removeFromTheQueueBtn.Size = new System.Drawing.Size(22, 22);
            this.clearTheQueueBtn.Size = new System.Drawing.Size(22, 22);
            this.checkAllItemsBtn.Size = new System.Drawing.Size(22, 22);
            this.uncheckAllItemsBtn.Size = new System.Drawing.Size(22, 22);
            this.addFieldsToTemplateBtn.Size = new System.Drawing.Size(22, 22);

            // ツールバーボタンの表示／非表示判定
            ToolItem_Enable();
            // ツールバーを再描画
            this.Invalidate();

            Log.Output(Log.LogType.DEBUG, "DictationModule.MainWindow", "SetSmallIcon", "アイコンサイズをスモールサイズに変更");

        }
        #endregion
    }
}
