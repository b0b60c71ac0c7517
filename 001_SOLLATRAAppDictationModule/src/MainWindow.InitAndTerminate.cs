/*
 * Moves the main window's saved options in and out of the UI, and does some registry setup at
 * startup. Init fits the saved window bounds onto the visible screen, sets pane, toolbar, font and
 * gridline states, and docks the toolbars and playback panel into toolStripContainer1. Terminate
 * writes bounds, positions and visibility back into optionMainData, with pane flags inverted the
 * same way Init reads them. RestoreOptionManagerData re-applies user options and the
 * device-settings permission. MergeLicenseServerInfo reconciles license-server settings between
 * registry and config, and InitializeLaunchDmSetting seeds a per-user registry key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Microsoft.Win32;
using System.IO;
using System.Reflection;

using DSS.GUIControlLib;
using DSS.FileOperationLib;

using OptionManagement;


using DSS.UtilityLib;

namespace SOLLATRA.App.DictationModule
{
	/// <summary>
	/// DictationModuleのメインウィンドウの振る舞いを定義する。
	/// </summary>
	public partial class MainWindow : System.Windows.Forms.Form
	{
		#region オプションマネージャデータ復元
		/// <summary>
		/// オプションマネージャから情報を読み出し、各UIに情報をセットする。
		/// </summary>
		private void RestoreOptionManagerData()
		{
			// ユーザ情報からメインウィンドウオプション取得。
			OptionManagement.UsrWcMainWindow mainwindow_option = null;
			// Unlike Init, position and size are applied exactly as stored, with no fitting to the
			// visible screen. Each block below is skipped when its option object is null.
			mainwindow_option = UtilDataManager.GetInstance().UserMainWindow;

			// ユーザ情報からワークエリア表示レイアウト（メインウィンドウ）オプション取得。
			OptionManagement.UsrOtherSettings option_other = null;
			option_other = UtilDataManager.GetInstance().UserOtherSettings;

			if (mainwindow_option != null)
			{
				// オプションからメインウィンドウの位置を取得。
				this.Location = new System.Drawing.Point((int)mainwindow_option.uiPositionX, (int)mainwindow_option.uiPositionY);

				// オプションからメインウィンドウのサイズを取得。
				this.Size = new System.Drawing.Size((int)mainwindow_option.uiSizeWidth, (int)mainwindow_option.uiSizeHeight);

				if (mainwindow_option.uiStatusBar == 0)
				{
					this.statusBarMenuItem.Checked = false;
					this.dmStatusbar.Visible = false;
				}
				else
				{
					this.statusBarMenuItem.Checked = true;
					this.dmStatusbar.Visible = true;
				}

                if (mainwindow_option.uiPlaybackControlBar == 0)
                {
                    this.playbackControlPanel.Visible = false;
                }
				else
                {
                    this.playbackControlPanel.Visible = true;
                }

                // フォントサイズメニューに対するチェック処理
                this.fontSize20MenuItem.CheckState = CheckState.Unchecked;
                this.fontSize18MenuItem.CheckState = CheckState.Unchecked;
                this.fontSize16MenuItem.CheckState = CheckState.Unchecked;
                this.fontSize14MenuItem.CheckState = CheckState.Unchecked;
                this.fontSize12MenuItem.CheckState = CheckState.Unchecked;
                this.fontSize11MenuItem.CheckState = CheckState.Unchecked;
                this.fontSize10MenuItem.CheckState = CheckState.Unchecked;
                this.fontSize9MenuItem.CheckState = CheckState.Unchecked;
                this.fontSize8MenuItem.CheckState = CheckState.Unchecked;
                this.fontSize7MenuItem.CheckState = CheckState.Unchecked;
                // After all ten items are unchecked, only an exact float match with 20, 18, 16,
                // 14, 12, 11, 10, 9, 8 or 7 gets a check. Any other value, such as 13, leaves
                // every font-size item unchecked.
                float selectFontSize = mainwindow_option.flFontSize;
                if (selectFontSize == 20)
                {
                    this.fontSize20MenuItem.CheckState = CheckState.Checked;
                }
                else if (selectFontSize == 18)
                {
                    this.fontSize18MenuItem.CheckState = CheckState.Checked;
                }
                else if (selectFontSize == 16)
                {
                    this.fontSize16MenuItem.CheckState = CheckState.Checked;
                }
                else if (selectFontSize == 14)
                {
                    this.fontSize14MenuItem.CheckState = CheckState.Checked;
                }
                else if (selectFontSize == 12)
                {
                    this.fontSize12MenuItem.CheckState = CheckState.Checked;
                }
                else if (selectFontSize == 11)
                {
                    this.fontSize11MenuItem.CheckState = CheckState.Checked;
                }
                else if (selectFontSize == 10)
                {
                    this.fontSize10MenuItem.CheckState = CheckState.Checked;
                }
                else if (selectFontSize == 9)
                {
                    this.fontSize9MenuItem.CheckState = CheckState.Checked;
                }
                else if (selectFontSize == 8)
                {
                    this.fontSize8MenuItem.CheckState = CheckState.Checked;
                }
                else if (selectFontSize == 7)
                {
                    this.fontSize7MenuItem.CheckState = CheckState.Checked;
                }
			}

			if (option_other != null)
			{
				//格子線
				if (option_other.uiGridlines == 0)
				{
					wkaDataField.ContentsListsGridlines.GridLines = false;
					this.gridlinesMenuItem.Checked = false;
				}
				else
				{
					wkaDataField.ContentsListsGridlines.GridLines = true;
					this.gridlinesMenuItem.Checked = true;
				}
			}
			
			//オプションのデバイス設定画面表示許可チェック
			bool hideMode = CommonMethods.IsOptionDisable();
			// The device-settings entry is disabled when uiPermissionEnabled is 0 or
			// IsOptionDisable reports hide mode. The menu item and the device tree always follow
			// the same result.
			CfgMnPermission operationAuxContrlInfo = null;
			((OptionManagement.IOptionManager)optionManager).GetCfgMnPermission(out operationAuxContrlInfo);
			int iDeviceSettingsPermission = (int)operationAuxContrlInfo.uiPermissionEnabled;
			if (iDeviceSettingsPermission == 0 || hideMode)
			{
				//デバイス設定をdisableにする。
				this.deviceSettingsMenuItem.Enabled = false;
				wkaDataField.DeviceTreeObj.DeviceSettingsEnable = false;
			}
			else
			{
				//デバイス設定をenableにする。
				this.deviceSettingsMenuItem.Enabled = true;
				wkaDataField.DeviceTreeObj.DeviceSettingsEnable = true;
			}

			// wkaDataField restores its own options after the menu states above. The form's
			// cell-click and selection-changed handlers are then assigned, not added with +=.
			wkaDataField.RestoreOptionManagerData();

			wkaDataField.CellClickEvent = new DataGridViewCellEventHandler(MainWindow_CellClick);
			wkaDataField.SelectionChangedEvent = new EventHandler(MainWindow_SelectionChanged);
			Log.Output(Log.LogType.API, "DictationModule.MainWindow", "RestoreOptionManagerData", "OptionManager情報の読み出し終了");
		}

		#endregion

		#region イベントハンドラ
		private void DSSTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// When the selected node yields a virtual path, the title becomes base, " - ", path;
			// for example base "X" and path "Y" give "X - Y". An empty path leaves the title
			// unchanged.
			string virtual_selected_itm_path = wkaDataField.GetVirtualSelectedItmPath(sender, e);
			if (!string.IsNullOrEmpty(virtual_selected_itm_path))
			{
				StringBuilder added_builder = new StringBuilder();
				added_builder.Append(GetTitleBaseString());
				added_builder.Append(" - ");
				added_builder.Append(virtual_selected_itm_path);
				string wmode_added_title = added_builder.ToString();
				SetWindowTitle(wmode_added_title);
			}

			// The status bar is refreshed from the current view. With no view, both the refresh
			// and the log line are skipped.
			DSSDataGridView v_data_view = wkaDataField.GetCurrentView();
			if (v_data_view == null)
			{
				return;
			}

			this.dmStatusbar.SetDefaultStatus(v_data_view);
            Log.Output(Log.LogType.API, "DictationModule.MainWindow", "DSSTreeView_AfterSelect", "ツリービューの選択変更。Path({0})", this.Text.ToString());
		}

		/// <summary>
		/// ファイルオブジェクトのステータス変更通知を受け取る。
		/// 通知を受けて、現在のビューの表示内容を切り替える。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">ステータス変更イベント引数</param>
		private void wkaDataField_StatusBarChange(object sender, ItemStatusChangedEventArgs e)
		{
			// Any item status change re-applies the default status text for the current view; with
			// no view nothing happens.
			DSSDataGridView v_data_view = wkaDataField.GetCurrentView();
			if (v_data_view == null)
			{
				return;
			}

			this.dmStatusbar.SetDefaultStatus(v_data_view);
		}
		#endregion

		#region ファイルシステムへのアクセス処理
		#endregion

		#region コンストラクタ
		#endregion

		#region 初期化
        /// <summary>
        /// ウィンドウの初期化操作全般。
        /// </summary>
        private void Init()
        {
            //自身のメソッド情報を取得
            MethodBase method_info = System.Reflection.MethodBase.GetCurrentMethod();

            // Both optionMainData and OptionOtherData are required. If either is null nothing is
            // restored and the form keeps its designer layout.
            if (optionMainData == null || OptionOtherData == null)
            {
                Log.Output(Log.LogType.API, "DictationModule.MainWindow", "Init"
                    , "UsrWcMainWindowオブジェクトがNULL。リターン");
                return;
            }

            // まず、復旧対象の座標系の原点を抑えておく。
            Rectangle v_screen_rect;
            // Stored positions are offsets from the visible screen rectangle's top-left, which is
            // how Terminate writes them. Example: visible area at (0,40) and stored (100,20) give
            // a requested top-left of (100,60).
            ScreenInformation.GetVisibleShowRectangle(out v_screen_rect);
            Point v_ajusted_leftupper = new Point(
                v_screen_rect.Left + (int)optionMainData.uiPositionX,
                v_screen_rect.Top + (int)optionMainData.uiPositionY);

            Size v_cur_size_ajusted = new Size(
                (int)optionMainData.uiSizeWidth,
                (int)optionMainData.uiSizeHeight);

            // 計算された座標に、復旧済み表示サイズが画面内に表示できるかどうかチェック
            Point v_pos = Point.Empty;
            Size v_size = Size.Empty;

            // 画面内にウィンドウ全体が表示されているかチェック。
            // 画面外に左上角があったり、画面内に左上角があっても画面外にはみ出していたら、
            // 自動で変更された座標情報が返ってくる。
            ScreenInformation.AjustVisibleShowPosition(
                v_ajusted_leftupper,
                v_cur_size_ajusted,
                ref v_pos,
                ref v_size);

            // Location is honoured only with StartPosition set to Manual. windowNormalLocation and
            // windowNormalSize keep these bounds for Terminate to save when the window is neither
            // Normal nor Maximized.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = v_pos;
            this.windowNormalLocation = v_pos;
            this.Size = v_size;
            this.windowNormalSize = v_size;

            OptionManagement.UsrWcPlaybackControlWindow v_pcw_option = UtilDataManager.GetInstance().UsrPlaybackControlWindow;
            //ステータスバー表示・非表示
            if (optionMainData.uiStatusBar == 0)
            {
                // uiStatusBar 0 hides the bar and 1 shows it. Any other value leaves the status
                // bar and its menu check as designed.
                this.dmStatusbar.Visible = false;
                this.statusBarMenuItem.Checked = false;
            }
            else if (optionMainData.uiStatusBar == 1)
            {
                this.dmStatusbar.Visible = true;
                this.statusBarMenuItem.Checked = true;
            }

            //再生コントロールバー表示・非表示
            if (optionMainData.uiPlaybackControlBar == 0)
            {
                this.playbackControlPanel.Visible = false;
                playbackControlBarMenuItem.Checked = false;
            }
            else
            {
                this.playbackControlPanel.Visible = true;
                playbackControlBarMenuItem.Checked = true;
            }

            // ナビゲーションペインの表示切替
            if (optionMainData.uiFolderNavigationPane == 0)
            {
                // Pane flags are stored inverted: 0 shows the pane and leaves its menu item
                // unchecked, while any other value hides it and checks the item. Terminate writes
                // them with the same inversion.
                wkaDataField.DisplayNavigationPane = true;
                folderNavigationMenuItem.Checked = false;
            }
            else
            {
                wkaDataField.DisplayNavigationPane = false;
                folderNavigationMenuItem.Checked = true;
            }

            // フォントサイズメニューに対するチェック処理
            fontSize20MenuItem.CheckState = CheckState.Unchecked;
            fontSize18MenuItem.CheckState = CheckState.Unchecked;
            fontSize16MenuItem.CheckState = CheckState.Unchecked;
            fontSize14MenuItem.CheckState = CheckState.Unchecked;
            fontSize12MenuItem.CheckState = CheckState.Unchecked;
            fontSize11MenuItem.CheckState = CheckState.Unchecked;
            fontSize10MenuItem.CheckState = CheckState.Unchecked;
            fontSize9MenuItem.CheckState = CheckState.Unchecked;
            fontSize8MenuItem.CheckState = CheckState.Unchecked;
            fontSize7MenuItem.CheckState = CheckState.Unchecked;
            // Same exact-match check as in RestoreOptionManagerData; unlisted sizes leave all ten
            // items unchecked.
            float selectFontSize = optionMainData.flFontSize;
            if (selectFontSize == 20)
            {
                fontSize20MenuItem.CheckState = CheckState.Checked;
            }
            else if (selectFontSize == 18)
            {
                fontSize18MenuItem.CheckState = CheckState.Checked;
            }
            else if (selectFontSize == 16)
            {
                fontSize16MenuItem.CheckState = CheckState.Checked;
            }
            else if (selectFontSize == 14)
            {
                fontSize14MenuItem.CheckState = CheckState.Checked;
            }
            else if (selectFontSize == 12)
            {
                fontSize12MenuItem.CheckState = CheckState.Checked;
            }
            else if (selectFontSize == 11)
            {
                fontSize11MenuItem.CheckState = CheckState.Checked;
            }
            else if (selectFontSize == 10)
            {
                fontSize10MenuItem.CheckState = CheckState.Checked;
            }
            else if (selectFontSize == 9)
            {
                fontSize9MenuItem.CheckState = CheckState.Checked;
            }
            else if (selectFontSize == 8)
            {
                fontSize8MenuItem.CheckState = CheckState.Checked;
            }
            else if (selectFontSize == 7)
            {
                fontSize7MenuItem.CheckState = CheckState.Checked;
            }

            // プロパティペインの表示切替
            if (optionMainData.uiPropertyPane == 0)
            {
                // The property pane uses the same inverted encoding as the navigation pane.
                wkaDataField.DisplayPropertyPane = true;
                propertyWindowMenuItem.Checked = false;
            }
            else
            {
                wkaDataField.DisplayPropertyPane = false;
                propertyWindowMenuItem.Checked = true;
            }

            // Each toolbar follows its uiEnabled: 0 hides the bar and unchecks its menu item, and
            // any other value shows it.
            if (optionMainData.clsTbStandard.uiEnabled == 0)
            {
                this.StandardToolbar.Visible = false;
                standardMenuItem.Checked = false;
            }
            else
            {
                this.StandardToolbar.Visible = true;
                standardMenuItem.Checked = true;
            }

            if (optionMainData.clsTbEdit.uiEnabled == 0)
            {
                this.editToolbar.Visible = false;
                editToolbarMenuItem.Checked = false;
            }
            else
            {
                this.editToolbar.Visible = true;
                editToolbarMenuItem.Checked = true;
            }

            if (optionMainData.clsTbEmailFtp.uiEnabled == 0)
            {
                this.MailToolbar.Visible = false;
                emailFTPMenuItem.Checked = false;
            }
            else
            {
                this.MailToolbar.Visible = true;
                emailFTPMenuItem.Checked = true;
            }
            if (optionMainData.clsTbVoice.uiEnabled == 0)
            {
                this.VoiceToolbar.Visible = false;
                voiceMenuItem.Checked = false;
            }
            else
            {
                this.VoiceToolbar.Visible = true;
                voiceMenuItem.Checked = true;
            }

            // Only the menu check is set here, and only a value of 1 checks it.
            // RestoreOptionManagerData switches the grid itself, turning lines on for any non-zero
            // value.
            if (OptionOtherData.uiGridlines == 1)
            {
                gridlinesMenuItem.Checked = true;
            }
            else
            {
                gridlinesMenuItem.Checked = false;
            }

            // オプションマネージャから戻ってきたコントロールの位置情報もとに、
            // デフォルトとその他で場合分けして、ツールバーとその他の位置を設定し、
            // その後、コンテナにポイし。
            toolStripContainer1.TopToolStripPanel.SuspendLayout();
            // Layout is suspended and the panel emptied before positions are set, so
            // SetControlToContainer can re-add the controls from a clean state.
            toolStripContainer1.TopToolStripPanel.Controls.Clear();

            // When all eight stored toolbar coordinates are 0, the bars are laid out left to right
            // in the order edit, standard, mail, voice, starting at X=3. Example: edit at 3 and
            // 200 wide puts standard at 203; standard 300 wide then puts mail at 503.
            if (optionMainData.clsTbStandard.uiPositionX == 0
                && optionMainData.clsTbEmailFtp.uiPositionX == 0
                && optionMainData.clsTbEdit.uiPositionX == 0
                && optionMainData.clsTbStandard.uiPositionY == 0
                && optionMainData.clsTbEmailFtp.uiPositionY == 0
                // 全てのツールバーが表示される想定で座標指定を行う
                && optionMainData.clsTbEdit.uiPositionY == 0
                && optionMainData.clsTbVoice.uiPositionX == 0
                && optionMainData.clsTbVoice.uiPositionY == 0
                )
            {
				// ツールバー位置のデフォルト設定
                this.editToolbar.Location = new Point(3, 0);
                this.StandardToolbar.Location = new Point(
                    this.editToolbar.Location.X + this.editToolbar.Width, 0);
                this.MailToolbar.Location = new Point(
                    this.StandardToolbar.Location.X+StandardToolbar.Width, 0);
                this.VoiceToolbar.Location = new Point(
                    this.MailToolbar.Location.X + MailToolbar.Width , 0);

                  Log.Output(Log.LogType.API, method_info.DeclaringType.Name, method_info.Name
                  , "this.editToolbar.Location=[{0}, {1}]", this.editToolbar.Location.X, this.editToolbar.Location.Y);
                  
                 Log.Output(Log.LogType.API, method_info.DeclaringType.Name, method_info.Name
                 , "this.StandardToolbar.Location=[{0}, {1}]", this.StandardToolbar.Location.X, this.StandardToolbar.Location.Y);
                  
               Log.Output(Log.LogType.API, method_info.DeclaringType.Name, method_info.Name
               , "this.MailToolbar.Location=[{0}, {1}]", this.MailToolbar.Location.X, this.MailToolbar.Location.Y);

               Log.Output(Log.LogType.API, method_info.DeclaringType.Name, method_info.Name
               , "this.VoiceToolbar.Location=[{0}, {1}]", this.VoiceToolbar.Location.X, this.VoiceToolbar.Location.Y);
            }
			else
			{
				// Otherwise the panel-relative coordinates saved by Terminate are applied as they
				// are.
				this.StandardToolbar.Location = new Point((int)optionMainData.clsTbStandard.uiPositionX, (int)optionMainData.clsTbStandard.uiPositionY);
				this.MailToolbar.Location = new Point((int)optionMainData.clsTbEmailFtp.uiPositionX, (int)optionMainData.clsTbEmailFtp.uiPositionY);
				this.editToolbar.Location = new Point((int)optionMainData.clsTbEdit.uiPositionX, (int)optionMainData.clsTbEdit.uiPositionY);
                this.VoiceToolbar.Location = new Point((int)optionMainData.clsTbVoice.uiPositionX, (int)optionMainData.clsTbVoice.uiPositionY);
			}

            uint uiPositionPlaybackControlX = optionMainData.clsPlaybackControl.uiPositionX;
            // A stored playback-panel coordinate equal to int.MaxValue is replaced by 3 for X or
            // 39 for Y before use.
            if( uiPositionPlaybackControlX == int.MaxValue)
            {
                uiPositionPlaybackControlX = 3;
            }
            uint uiPositionPlaybackControlY = optionMainData.clsPlaybackControl.uiPositionY;
            if( uiPositionPlaybackControlY == int.MaxValue)
            {
                uiPositionPlaybackControlY = 39;
            }

			this.playbackControlPanel.Location = 
                new Point(
                    (int)uiPositionPlaybackControlX,
                    (int)uiPositionPlaybackControlY);

            // 各ツールバー、ステータスバーの表示状態は優先的に保持。
            // コンテナに乗せる前にツールバー、ステータスバーの表示状態を覚えておく。
            bool is_visible_standard = StandardToolbar.Visible;
            // Visibility is captured before docking, because only visible controls get their
            // cached locations back afterwards.
            bool is_visible_mail = MailToolbar.Visible;
            bool is_visible_edit = editToolbar.Visible;
            bool is_visible_voice = VoiceToolbar.Visible;
 			bool is_visible_playback = this.playbackControlPanel.Visible;

            // The order of this list is the order handed to SetControlToContainer.
            List<Control> contentControlList = new List<Control>();
            contentControlList.Add(this.StandardToolbar);
            contentControlList.Add(this.editToolbar);
            contentControlList.Add(this.MailToolbar);
            contentControlList.Add(this.VoiceToolbar);
            contentControlList.Add(this.playbackControlPanel);
            CommonMethods.SetControlToContainer(this.toolStripContainer1.TopToolStripPanel, contentControlList);

            // コンテナに所属すると、ユーザが登録してくれた座標情報は勝手に戻されてしまうので、
            // ここであらかじめ登録してくれた座標情報をキャッシュしておいて、
            // 一架Resumeしてから登録する。
            Point pt_standard = this.StandardToolbar.Location;
            Point pt_mail_ftp = this.MailToolbar.Location;
            Point pt_edit = this.editToolbar.Location;
            Point pt_voice = this.VoiceToolbar.Location;
			Point pt_playback = this.playbackControlPanel.Location;

			// ResumeLayout(false) followed by an explicit PerformLayout lets the panel arrange the
			// controls once. Only after that are the cached locations reapplied.
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();

            // 実際に、表示・非表示の操作を行う
            // 注::::::
            // 表示非表示は、Visible属性で切替、チェックマーク(メニューやオプション値)で初期チェックを行う。

            if (is_visible_standard)
            {
                // Locations are restored only for controls that were visible before docking.
                // Hidden ones keep the position the panel assigned, which Terminate later saves.
                this.StandardToolbar.Location = pt_standard;
            }

            if (is_visible_mail)
            {
                this.MailToolbar.Location = pt_mail_ftp;
            }

            if (is_visible_edit)
            {
                editToolbar.Location = pt_edit;
            }
			if (is_visible_voice)
			{
                VoiceToolbar.Location = pt_voice;
			}
            if (is_visible_playback)
			{
				this.playbackControlPanel.Location = pt_playback;
			}
        }
		#endregion

		#region 終了処理
        /// <summary>
        /// 終了処理…というより、ユーザのオプション情報を保存しておく。
        /// </summary>
        private void Terminate()
        {

            // The screen rectangle is read before the null check. With no optionMainData nothing
            // is saved, and the disposals below do not run either.
            Rectangle v_screen_rect;
            ScreenInformation.GetVisibleShowRectangle(out v_screen_rect);
            int tmp_opt_pos_x = 0;
            int tmp_opt_pos_y = 0;

            if (optionMainData == null)
            {
                return;
            }

            // 終了時の、ウィンドウサイズと位置を取得。
            if (this.WindowState == FormWindowState.Normal || this.WindowState == FormWindowState.Maximized)
            {
                // In Normal or Maximized state the live bounds are saved. Otherwise the cached
                // windowNormalLocation and windowNormalSize are used instead of the current
                // values.
                tmp_opt_pos_x = this.Location.X;
                tmp_opt_pos_y = this.Location.Y;
                optionMainData.uiSizeWidth = (uint)this.Width;
                optionMainData.uiSizeHeight = (uint)this.Height;
            }
            else
            {
                tmp_opt_pos_x = this.windowNormalLocation.X;
                tmp_opt_pos_y = this.windowNormalLocation.Y;
                optionMainData.uiSizeWidth = (uint)this.windowNormalSize.Width;
                optionMainData.uiSizeHeight = (uint)this.windowNormalSize.Height;
            }

            // サイズと位置情報を更新しておく。
            if (tmp_opt_pos_x < v_screen_rect.Location.X)
            {
                // Positions left of or above the visible area are clamped to its edge before the
                // origin is subtracted. Example: area at (100,0) and window at (150,20) store
                // (50,20), which Init adds back to 150. A window at (90,-5) stores (0,0).
                tmp_opt_pos_x = v_screen_rect.Location.X;
            }
            if (tmp_opt_pos_y < v_screen_rect.Location.Y)
            {
                tmp_opt_pos_y = v_screen_rect.Location.Y;
            }
            optionMainData.uiPositionX = (uint)(tmp_opt_pos_x - v_screen_rect.Location.X);
            optionMainData.uiPositionY = (uint)(tmp_opt_pos_y - v_screen_rect.Location.Y);

            // ツールバーの表示非表示情報も更新しておく。
            optionMainData.clsTbStandard.uiPositionX = (uint)this.StandardToolbar.Location.X;
            // Toolbar coordinates are stored relative to their panel, without screen adjustment.
            // uiEnabled is 1 when the bar is visible and 0 when hidden.
            optionMainData.clsTbStandard.uiPositionY = (uint)this.StandardToolbar.Location.Y;
            optionMainData.clsTbStandard.uiEnabled = (this.StandardToolbar.Visible == true) ? 1u : 0u;

            optionMainData.clsTbEdit.uiPositionX = (uint)this.editToolbar.Location.X;
            optionMainData.clsTbEdit.uiPositionY = (uint)this.editToolbar.Location.Y;
            optionMainData.clsTbEdit.uiEnabled = (this.editToolbar.Visible == true) ? 1u : 0u;
            optionMainData.clsTbEmailFtp.uiPositionX = (uint)this.MailToolbar.Location.X;
            optionMainData.clsTbEmailFtp.uiPositionY = (uint)this.MailToolbar.Location.Y;
            optionMainData.clsTbEmailFtp.uiEnabled = (this.MailToolbar.Visible == true) ? 1u : 0u;

            optionMainData.clsTbVoice.uiPositionX = (uint)this.VoiceToolbar.Location.X;
            optionMainData.clsTbVoice.uiPositionY = (uint)this.VoiceToolbar.Location.Y;
            optionMainData.clsTbVoice.uiEnabled = (this.VoiceToolbar.Visible == true) ? 1u : 0u;

            optionMainData.clsPlaybackControl.uiPositionX = (uint)this.playbackControlPanel.Location.X;
            optionMainData.clsPlaybackControl.uiPositionY = (uint)this.playbackControlPanel.Location.Y;

            // ステータスバー、再生コントロールバーのチェック状態を保存
            optionMainData.uiStatusBar = (uint)((dmStatusbar.Visible == true) ? 1 : 0);
            optionMainData.uiPlaybackControlBar = (uint)((playbackControlPanel.Visible == true) ? 1 : 0);

            // notice サイズと位置、ツールバーの表示状態*だけ*は、Closedイベントから操作される前提。
            // それ以外の振る舞い(ゲッター呼ばれまくりとか)はここで記述してはならない。
            optionMainData.uiFolderNavigationPane = (uint)((wkaDataField.DisplayNavigationPane == true) ? 0 : 1);
            // Written inverted (0 = pane shown) to match how Init reads these flags.
            optionMainData.uiInformationPane = (uint)((wkaDataField.DisplayInformationPane == true) ? 0 : 1);
            optionMainData.uiPropertyPane = (uint)((wkaDataField.DisplayPropertyPane == true) ? 0 : 1);
			// GuiHotkey and messageRelay are disposed here. FormClosing's deferred path calls
			// Terminate before StartWaitingProcess, so both are gone during that wait.
			this.wkaDataField.ToolsEvent.GuiHotkey.Dispose();
			messageRelay.Dispose();

            // ユーザオプションマネージャにウィンドウ情報を反映させる。
            UtilDataManager.GetInstance().UserMainWindow = optionMainData;
            Log.Output(Log.LogType.API, "DictationModule.MainWindow", "Terminate", "オプションマネージャにウィンドウ情報書き込み");
        }
		#endregion
		
		#region ユーティリティ：
		/// <summary>
		/// ライセンスサーバアドレスとポート番号をコンフィグファイルからmergeする。
		/// </summary>
		private void MergeLicenseServerInfo()
		{
            Log.Output(Log.LogType.API, "DictationModule.MainWindow", "MergeLicenseServerInfo", "処理開始");
            // The Address, Port and UpdateTime values under this HKLM key are compared with the
            // workgroup config read below.
            const string LICENSE_MANAGER_REGFILE = @"SOFTWARE\Minoza\ODMSR6\Install\LicenseManager";
			bool isSetFromConfig = false;

			try
			{

				OptionManagement.OptionManager optionManager = UtilDataManager.GetInstance().OptionManager;
				OptionManagement.CfgMnWorkgroup curCnfg = null;
				OptionManagement.Return rtn = ((OptionManagement.IOptionManager)optionManager).GetCfgMnWorkgroup(out curCnfg);
				// A failed or empty workgroup read ends the method without changing anything.
				if (rtn != OptionManagement.Return.retSuccess || curCnfg == null)
				{
					return;
				}


				string regname = CommonMethods.GetRegistryString(RegistryHive.LocalMachine,
					LICENSE_MANAGER_REGFILE, "Address");

				uint portnumber = CommonMethods.GetRegistryUint(RegistryHive.LocalMachine,
					LICENSE_MANAGER_REGFILE, "Port");

				string lastupdate_tmp = CommonMethods.GetRegistryString(RegistryHive.LocalMachine,
					LICENSE_MANAGER_REGFILE, "UpdateTime");
				string lastupdate_tmp2 = OptionManagement.DateTimeString.GetString(curCnfg.dtLicenseServerTime);

				// Case where the config has neither an address nor a license-server time string.
				// The registry address and port are copied into the config and saved, and the
				// registry itself is left as it is.
				if (string.IsNullOrEmpty(curCnfg.strLicenseServerAddress)
					&& string.IsNullOrEmpty(lastupdate_tmp2))
				{
					//iniがない場合で
					//かつレジストリもコンフィグファイルにも
					//設定がなければ書き出す。
					curCnfg.strLicenseServerAddress = regname;
					curCnfg.uiLicenseServerPort = portnumber;

					//コンフィグファイル側に値をセットする。
					optionManager.SetCfgMnWorkgroup(curCnfg);
					return;
				}
				else
				{
					//コンフィグファイルlicenseサーバアドレスと
					//レジストリから取得したら
					if (string.Compare(regname, curCnfg.strLicenseServerAddress) != 0)
					{
						//違いが有ったらユーザが変更してると判断する。
						isSetFromConfig = true;
					}

					//ポート番号も同様にチェック。
					if (portnumber != curCnfg.uiLicenseServerPort)
					{
						isSetFromConfig = true;
					}
				}
				// The flag is set when the address differs (culture-sensitive, case-sensitive
				// string.Compare) or the port differs. It leads to a registry write only in
				// Default config mode.
				if (isSetFromConfig)
				{
					//コンフィグモードがrootco以外においてレジストリを上書きするのは
					// 制限されるので、
					//各ユーザにコンフィグファイルを配る際に、各ユーザのコンフィグファイルを設定して
					//利用してもらうことを想定して、LicenseServerの情報が書き換わっていたら
					//UpdateTimeがライセンスサーバにて新規に編集して有った場合は、
					//コンフィグファイルを次回インポート時に上書きして欲しい旨の依頼が携帯用技術センター
					//から有った。
					//そのためにコンフィグファイル側に時間タグを付与し、レジストリの値を優先するようにする。
					if (optionManager.emUseConfigFile == OptionManagement.UseConfigFile.Default)
					{
						//root/co以外の場合は通常動作するのでレジストリの上書きは行わない。
						//update時間からライセンスサーバの設定を上書きするか否か判断する。
						//コンフィグ側の時間
						DateTime dtConfig = curCnfg.dtLicenseServerTime;
						//レジストの内容
						DateTime dtUpdate = OptionManagement.DateTimeString.GetValue(lastupdate_tmp);
						// Only a config time strictly later than the registry UpdateTime pushes
						// the config address and port into the registry through LMwrapper and
						// restarts the UA service. Equal or older config times leave both sides
						// unchanged.
						if (dtConfig.CompareTo(dtUpdate) > 0)
						{
							LMwrapper LM_wrapper = CommonMethods.GetLMWrapper();
							LM_wrapper.SetRegistry(
								curCnfg.strLicenseServerAddress, (int)curCnfg.uiLicenseServerPort);
							CommonMethods.RestartUAService();
						}

					}
				}

			}
			catch (Exception ex)
			{
				// Any exception from the steps above is logged and swallowed, so the caller
				// carries on.
				Log.Output(Log.LogType.Error, "DictationModule.MainWindow", "MergeLicenseServerInfo", ex.Message);
			}
            Log.Output(Log.LogType.API, "DictationModule.MainWindow", "MergeLicenseServerInfo", "処理終了");
		}

		/// <summary>
		/// Dictationレジストリの設定を初期化する
		/// </summary>
		private void InitializeLaunchDmSetting()
		{
			//Dictationレジストリ設定
			const string DICTATION_SETTING = @"Software\Minoza\DeviceDetector4\LaunchSetting";

			//デバイス名称リスト
			string[] device = { "DR-1200", "DR-2100", "DR-2200", "DR-2300" };

			// Runs only when the per-user LaunchSetting key is absent; an existing key, even an
			// empty one, skips everything. The key is created before any values are written, so a
			// device whose lookup fails is not retried on later starts.
			try
			{
				//Dictationが存在しない場合はインストール直後とみなし、初期設定を行う

				RegistryKey regDevces = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(DICTATION_SETTING);
				if (regDevces != null)
				{
					//Dictationレジストリが存在しているためリターンする
					regDevces.Close();
					return;
				}
				Log.Output(Log.LogType.API, "DictationModule.MainWindow", "InitializeLaunchDmSetting", "初期化処理を実行");

				regDevces = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(DICTATION_SETTING);

				if (regDevces != null)
				{

					try
					{
						foreach (string deviceName in device)
						{
							uint buttonInfo = 0;
							if (GetLaunchDmButton(deviceName, out buttonInfo))
							{
								// A device gets a binary value named after it, holding the four
								// bytes of buttonInfo in machine byte order as BitConverter gives
								// them. Devices without a launch button get no value.
								byte[] bytes = BitConverter.GetBytes(buttonInfo);
								regDevces.SetValue(deviceName, bytes, RegistryValueKind.Binary);
							}
						}
					}
					catch (Exception ex)
					{
						Log.Output(Log.LogType.Error, "DictationModule.MainWindow", "InitializeLaunchDmSetting", ex.Message);
					}
					finally
					{
						// The key is closed in finally, whether the value writes succeed or throw.
						regDevces.Close();
					}
				}
			}
			catch (Exception ex)
			{
				Log.Output(Log.LogType.Error, "DictationModule.MainWindow", "InitializeLaunchDmSetting", ex.Message);
			}
		}

		/// <summary>
		/// デバイス情報からDictationボタンを取得
		/// </summary>
		/// <param name="deviceName">デバイス名称</param>
		/// <param name="buttonInfo">取得ボタン情報</param>
		/// <returns>デバイス情報の取得に成功したかどうか</returns>
		private bool GetLaunchDmButton(string deviceName, out uint buttonInfo)
		{
			// buttonInfo is 0 on every path that returns false.
			buttonInfo = 0;
			if (string.IsNullOrEmpty(deviceName))
			{
				return false;
			}

			try
			{
				//デバイスの設定情報を取得する

				CfgDvDevice deviceInfomation = UtilDataManager.GetInstance().GetCfgDevice(deviceName);
				if (deviceInfomation == null)
				{
					Log.Output(Log.LogType.Error, "DictationModule.MainWindow",
						"GetLaunchDmButtonInfo", string.Format("{0}のCfgDvDevice取得に失敗", deviceName));
					return false;
				}

				//デバイスボタンリスト
				CfgDvElmtDRDirectrec deviceButtonList = null;

				//デバイス要素の中にデバイスボタン設定管理情報を格納したオブジェクトが存在しているか
				foreach (DictionaryEntry element in deviceInfomation.hstElementList)
				{

					// Only an exact CfgDvElmtDRDirectrec type matches, so subclasses are not
					// picked. The first match in the Hashtable wins, and Hashtable enumeration
					// order is not defined.
					if (element.Value.GetType() == typeof(CfgDvElmtDRDirectrec))
					{
						//存在している場合はデバイスボタン設定管理情報を取得する

						deviceButtonList = (CfgDvElmtDRDirectrec)element.Value;
						break;
					}
				}

				if (deviceButtonList == null)
				{
					//デバイスボタン設定管理情報が存在しないためreturnする
					Log.Output(Log.LogType.Error, "DictationModule.MainWindow",
						"GetLaunchDmButtonInfo", string.Format("{0}のCfgDvDevice取得に失敗", deviceName));
					return false;
				}

				//デバイスボタン一覧をチェックしDictation起動ボタンを検索する

				ArrayList buttonList = deviceButtonList.arrButtonList;
				// The first button with uiCommand 1 supplies the result: its uiId, OR'd with
				// 0x00010000 when uiShift is 1 and with 0x00020000 when uiCtrl is 1. Example: uiId
				// 5 with Ctrl only gives 0x00020005. A non-button element makes the cast throw,
				// and the method returns false.
				foreach (CfgDvButtonAssign button in buttonList)
				{
					if (button.uiCommand == 1)
					{
						//Dictation起動ボタンが見つかった場合はボタン情報を設定する

						buttonInfo = button.uiId;

						if (button.uiShift == 1)
						{
							//シフトボタンも合わせて押した場合

							buttonInfo = buttonInfo | 0x00010000;
						}

						if (button.uiCtrl == 1)
						{
							//コントロールボタンも合わせて押した場合

							buttonInfo = buttonInfo | 0x00020000;
						}

						break;
					}
				}

				// A result of 0 counts as not found. This also covers a matching button whose uiId
				// is 0 with no modifiers.
				if (buttonInfo == 0)
				{
					//Dictation起動ボタンが見つからなかった
					Log.Output(Log.LogType.Error, "DictationModule.MainWindow",
						"GetLaunchDmButtonInfo", string.Format("{0}の[Launch Dictation Module]コマンドが見つからなかった", deviceName));
					return false;
				}
			}
			catch (Exception ex)
			{
				Log.Output(Log.LogType.Error, "DictationModule.MainWindow", "GetLaunchDmButtonInfo", ex.Message);
				return false;
			}

			return true;
		}


		/// <summary>
		/// VRManager終了後呼出しイベントハンドラ
		/// </summary>
		/// <param name="sender">送信元Object</param>
		/// <param name="e">イベント引数</param>
		private void VRManager_DNSCleanUpFinishedEvent(object sender, EventArgs e)
		{
			// Logs the event and sets isFinishedVRManagerCleanUp to true; nothing here resets it.
			MethodBase method_info = MethodBase.GetCurrentMethod();
			VRLog.Output(VRLog.LogType.API, method_info, "DNSCleanUpFinished Event recieved.");
			isFinishedVRManagerCleanUp = true;
		}

		#endregion
		
		#region インターフェイス
        /// <summary>
        /// 選択リストの状態変更時のToolBarのExecuteボタンの活性化
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        public void ToolbarButtonEnableForSelectionChanged(object sender, EventArgs e)
        {
            // Wraps the parameterless overload in an EventHandler signature so it can be
            // subscribed to events; sender and e are ignored.
            ToolbarButtonEnableForSelectionChanged();
        }
		#endregion
	}
}
