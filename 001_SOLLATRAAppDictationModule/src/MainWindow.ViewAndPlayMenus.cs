//====================================================================
// File Name    ：MainWindow.cs
// Outline      ：口述モジュールのメインウインドウの処理内容を記述
//====================================================================
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Media;

//DSS include
using DSS.GUIControlLib;
using DSS.FileOperationLib;
using DSS.PlayerLib;
using OptionManagement;


namespace SOLLATRA.App.DictationModule
{
    /// <summary>
    /// 口述モジュールのメインウインドウクラスです
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// 「すべて選択」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void selectAllMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "SelectAllMenuItem_Click", "SlectAll処理開始");
            // No selection state is passed from the window. EditEvent.SelectAll takes no
            // arguments, so what gets selected depends only on the work area's own state.
            wkaDataField.EditEvent.SelectAll();
        }

        /// <summary>
        /// 「フォルダにコピー」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void copyToFolderMenuItem_Click(Object sender, EventArgs e)
        {
            // Like most handlers in this part, this one writes an INFO entry through Log.Output
            // with literal class and method names, then forwards the request to one of
            // wkaDataField's event objects.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "CopyToFolderMenuItem_Click", "CopyToFolder処理開始");
            // Copying is done entirely inside EditEvent.CopyToFolder. Nothing in the window is
            // updated before or after the call.
            wkaDataField.EditEvent.CopyToFolder();
        }

        /// <summary>
        /// 「フォルダへ移動」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void moveToFolderMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "moveToFolderMenuItem_Click", "MoveToFolder処理開始");
            // The move follows the same pattern as the copy handler. Unlike some toggles further
            // down, no ToolItem_Enable call follows it.
            wkaDataField.EditEvent.MoveToFolder();
        }

        /// <summary>
        /// 「表示」メニュー選択前に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void WindowStatusCatch_DropDown(Object sender, EventArgs e)
        {
            // This handler runs as the View menu drops down. Every check mark and enabled state
            // below is recomputed from current state on each opening, so individual click handlers
            // do not have to keep all of them in step.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "WindowStatusCatch_DropDownMenuItem_Click", "Viewメニュー有効無効チェック開始");

            // The three Display*Pane flags are read once into locals. Each of the three pane menu
            // checks is then set to the inverse of its flag: DisplayNavigationPane true leaves
            // folderNavigationMenuItem unchecked, and false checks it.
            bool navigationPane = wkaDataField.DisplayNavigationPane;
            bool informationPane = wkaDataField.DisplayInformationPane;
            bool propertyPane = wkaDataField.DisplayPropertyPane;

            // The grid line state is taken from the contents list pane only. The information
            // pane's GridLines is not read here; gridlinesMenuItem_Click always writes the same
            // value to both panes.
            bool listGridLines = wkaDataField.ContentsListsGridlines.GridLines;

            //DMGUIのステータスによってメニューチェックマークの表示非表示
            if (navigationPane == true)
            {
                // Inverse mapping: a true navigation flag clears the check mark.
                folderNavigationMenuItem.Checked = false;
            }
            else
            {
                folderNavigationMenuItem.Checked = true;
            }

            // The information pane uses the same inverse rule: informationPane false checks
            // informationWindowMenuItem, and true clears it.
            if (informationPane == true)
            {
                informationWindowMenuItem.Checked = false;
            }
            else
            {
                informationWindowMenuItem.Checked = true;
            }

            // The property pane uses the same inverse rule as the other two panes.
            if (propertyPane == true)
            {
                propertyWindowMenuItem.Checked = false;

            }
            else
            {
                propertyWindowMenuItem.Checked = true;
            }

            // Unlike the three pane flags, grid lines map directly: GridLines true checks
            // gridlinesMenuItem.
            if (listGridLines == true)
            {
                gridlinesMenuItem.Checked = true;
            }
            else
            {
                gridlinesMenuItem.Checked = false;
            }

            // The playback bar's check mark mirrors the panel's actual Visible property, which
            // playbackControlBarMenuItem_Click sets. After this, three Enabled values ask
            // ViewEvent whether sorting, switching to the playback control window and inline
            // editing are possible right now.
            if (playbackControlPanel.Visible)
            {
                playbackControlBarMenuItem.Checked = true;
            }
            else
            {
                playbackControlBarMenuItem.Checked = false;
            }

            //「ソートする」メニューの有効無効チェック
            sortByMenuItem.Enabled = wkaDataField.ViewEvent.SortCheck();
            
            //「サブ画面へ切り替え」メニューの有効無効チェック
            switchToPlaybackControlWindowMenuItem.Enabled = wkaDataField.ViewEvent.SwitchToPlaybackControlWindowCheck();

            //「オンライン編集」メニューの有効無効チェック
            inlineEditMenuItem.Enabled = wkaDataField.ViewEvent.InlineEditCheck();
        }

        /// <summary>
        /// 「サブ画面へ切り替え」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void switchToPlaybackControlWindowMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "SwitchToPlayBackControlWindowMenuItem_Click", "SwitchToPlaybackControlWindow処理開始");
            // The switch is handled entirely by ViewEvent.SwitchToPlaybackControlWindow. No
            // control of this window is changed here.
            wkaDataField.ViewEvent.SwitchToPlaybackControlWindow();
        }

        /// <summary>
        /// 「フォルダワークエリア・フォルダナビゲーションウインドウ」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void folderNavigationMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "folderNavigationMenuItem_Click", "FolderNavigation表示切替処理開始");
            // Reading ViewEvent.FolderNavigation gives the new pane state, which is written back
            // to DisplayNavigationPane. The next View menu opening derives the check mark from
            // that same flag with the inverse rule.
            wkaDataField.DisplayNavigationPane = wkaDataField.ViewEvent.FolderNavigation;
        }

        /// <summary>
        /// 「プロパティーウインドウ」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void propertyWindowMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "propertyWindowMenuItem_Click", "propertyWindow表示切替処理開始");
            // Same pattern for the property pane: the ViewEvent.PropertyWindow value is stored in
            // DisplayPropertyPane, and the menu check is left for the next View menu opening to
            // compute.
            wkaDataField.DisplayPropertyPane = wkaDataField.ViewEvent.PropertyWindow;
        }

        /// <summary>
        /// 「情報ウインドウ」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void informationWindowMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "informationWindowMenuItem_Click", "informationWindow表示切替処理開始");
            // Same pattern for the information pane, stored in DisplayInformationPane.
            wkaDataField.DisplayInformationPane = wkaDataField.ViewEvent.InformationWindow;

            // Of the three pane toggles, only this one calls ToolItem_Enable afterwards. Tool item
            // states are therefore recomputed right after the information pane changes, but not
            // after the navigation or property pane changes.
            ToolItem_Enable();
        }

        /// <summary>
        /// 「標準」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void standardToolbarMenuItem_Click(Object sender, EventArgs e)
        {
            // The ViewEvent.ToolBarStandard getter is read once. That one value drives both the
            // menu check and the toolbar's visibility, so the two always agree after the click.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "standardToolbarMenuItem_Click", "StandartToolBar表示切替処理開始");
            //UsrWpViewInfoにStandartToolBarのステータスセットしビジビリティを変更
            bool standardToolbarVisible = wkaDataField.ViewEvent.ToolBarStandard;
            standardMenuItem.Checked = standardToolbarVisible;
            StandardToolbar.Visible = standardToolbarVisible;
        }

        /// <summary>
        /// 「編集」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void editToolbarMenuItem_Click(Object sender, EventArgs e)
        {
            // Same single-read pattern: one ViewEvent.ToolBarEdit value sets both
            // editToolbarMenuItem.Checked and editToolbar.Visible.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "editToolbarMenuItem_Click", "editToolbar表示切替処理開始");
            //UsrWpViewInfoにEditToolBarのステータスセットしビジビリティを変更
            bool editToolbarVisible = wkaDataField.ViewEvent.ToolBarEdit;
            editToolbarMenuItem.Checked = editToolbarVisible;
            editToolbar.Visible = editToolbarVisible;
        }

        /// <summary>
        /// 「Eメール・FTP」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void emailFTPToolbarMenuItem_Click(Object sender, EventArgs e)
        {
            // Same single-read pattern for the e-mail/FTP toolbar. The menu item is
            // emailFTPMenuItem and the toolbar is MailToolbar.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "emailFTPToolbarMenuItem_Click", "MailToolBar表示切替処理開始");
            //UsrWpViewInfoにMailToolBarのステータスセットしビジビリティを変更
            bool emailFTPToolbarVisible = wkaDataField.ViewEvent.ToolBarEMailFTP;
            emailFTPMenuItem.Checked = emailFTPToolbarVisible;
            MailToolbar.Visible = emailFTPToolbarVisible;
        }

        /// <summary>
        /// 「音声認識」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void voiceToolbarMenuItem_Click(Object sender, EventArgs e)
        {
            // Same single-read pattern for the voice recognition toolbar, which is shown as
            // VoiceToolbar.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "voiceToolbarMenuItem_Click", "voiceToolBar表示切替処理開始");
            //UsrWpViewInfoにVoiceToolBarのステータスセットしビジビリティを変更
            bool voiceToolbarVisible = wkaDataField.ViewEvent.ToolBarVoiceRecognition;
            voiceMenuItem.Checked = voiceToolbarVisible;
            VoiceToolbar.Visible = voiceToolbarVisible;
        }
        
        /// <summary>
        /// 「ツールボタンカスタマイズ」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void toolBarCustomizeMenuItem_Click(Object sender, EventArgs e)
        {
            // The edit, standard, mail and voice toolbar settings are read in that order before
            // ToolBarCustomize is called. Moving the customize call above these reads would start
            // it before they finish.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "toolBarCustomizeMenuItem_Click", "ToolBarCustomize処理開始");

            //ツールバー設定読み込み
            ReadEditToolbarInfo();
            ReadStandardToolbarInfo();
            ReadMailToolbarInfo();
            ReadVoiceToolbarInfo();


            // The customize step runs last, after all four Read*ToolbarInfo calls have returned.
            wkaDataField.ViewEvent.ToolBarCustomize();
        }

        /// <summary>
        /// 「ステータスバー」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void statusBarMenuItem_Click(Object sender, EventArgs e)
        {
            // One ViewEvent.StatusBar value sets both statusBarMenuItem.Checked and
            // dmStatusbar.Visible, so the menu check and the bar stay in step.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "statusBarMenuItem_Click", "StatusBar表示切替処理開始");
            //UsrWpViewInfoにStatusBarのステータスセットしビジビリティを変更
            bool statusBarVisible = wkaDataField.ViewEvent.StatusBar;
            statusBarMenuItem.Checked = statusBarVisible;
            dmStatusbar.Visible = statusBarVisible;
        }

        /// <summary>
        /// 「再生コントロールバー」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void playbackControlBarMenuItem_Click(Object sender, EventArgs e)
        {
            // Only the panel's visibility is set here. No check mark is written, because
            // WindowStatusCatch_DropDown derives playbackControlBarMenuItem.Checked from
            // playbackControlPanel.Visible each time the View menu opens.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "playbackControlBarMenuItem_Click", "PlaybackControl表示切替処理開始");
            //UsrWpViewInfoにPlaybackControlBarのステータスセットしビジビリティを変更
            playbackControlPanel.Visible = wkaDataField.ViewEvent.PlaybackControlBar;
        }

        /// <summary>
        /// 「格子」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void gridlinesMenuItem_Click(Object sender, EventArgs e)
        {
            // Both panes are fetched from wkaDataField first. The single ViewEvent.Gridlines value
            // is then applied to the menu check, the contents list and the information pane.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "gridlinesMenuItem_Click", "gridlines表示切替処理開始");

            ContentsListPane contentsListPane = wkaDataField.ContentsListsGridlines;
            InformationPane informationGridPane = wkaDataField.InformationGridlines;

            //UsrWpViewInfoにgridlinesのステータスセットし表示を変更
            bool gridlines = wkaDataField.ViewEvent.Gridlines;
            // Using one value for all three targets keeps the contents list and information pane
            // in step. It also keeps the check derived later in WindowStatusCatch_DropDown
            // correct, since that check reads the contents list pane.
            gridlinesMenuItem.Checked = gridlines;
            contentsListPane.GridLines = gridlines;
            informationGridPane.GridLines = gridlines;
        }

        /// <summary>
        /// 「表示項目の設定」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void columnstToDisplayMenuItem_Click(Object sender, EventArgs e)
        {
            // Column setup is handled entirely by ViewEvent. The Sort By drop-down needs no update
            // here because it is rebuilt from scratch every time it opens.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "columnstToDisplayMenuItem_Click", "columnsCustomize処理開始");

            wkaDataField.ViewEvent.ColumnsToDisplay();
        }

        /// <summary>
        /// 「文字サイズ」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void fontSizeMenuItem_Click(Object sender, EventArgs e)
        {
            // This handler uses the Log.Output overload that takes MethodBase.GetCurrentMethod()
            // instead of literal class and method name strings.
            Log.Output(Log.LogType.INFO, MethodBase.GetCurrentMethod(), "font size選択");

            // All ten font size items share this handler, so the clicked item is recovered from
            // sender. Any sender that is not a ToolStripMenuItem ends the handler with nothing
            // changed.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }

            // This is the fixed list of the ten size items, from 20 down to 7. A new size item
            // must be added here, or its check mark will never be cleared when another size is
            // chosen.
            ToolStripMenuItem[] fontSizeMenuItemList = new ToolStripMenuItem[]
            {
                fontSize20MenuItem,
                fontSize18MenuItem,
                fontSize16MenuItem,
                fontSize14MenuItem,
                fontSize12MenuItem,
                fontSize11MenuItem,
                fontSize10MenuItem,
                fontSize9MenuItem,
                fontSize8MenuItem,
                fontSize7MenuItem
            };

            // This gives radio-style checking: the item whose Tag matches the clicked item's Tag
            // is checked, and every other item in the list is unchecked.
            foreach (ToolStripMenuItem iterator in fontSizeMenuItemList)
            {
                // Both Tags are typed object, so == compares references. The clicked item always
                // matches itself; other items match only if they share the very same Tag object.
                if (iterator.Tag == item.Tag)
                { iterator.CheckState = CheckState.Checked; }
                else
                { iterator.CheckState = CheckState.Unchecked; }
            }

            // item.Tag is unboxed to float, so each size item's Tag must hold a boxed float. Any
            // other type throws InvalidCastException here, after the check marks have already
            // changed. GuiRefresh is called only after SetFontSize has taken the new size.
            wkaDataField.ViewEvent.SetFontSize((float)item.Tag);
            wkaDataField.ViewEvent.GuiRefresh();

            return;
        }

        /// <summary>
        /// 「フィルタON/OFF」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void filterOnOffMenuItem_Click(Object sender, EventArgs e)
        {
            // The ViewEvent.FilterOnOff getter supplies the filter state as a bool. That bool is
            // turned into the numeric flag that the work-area handler ContentsFilter_Click also
            // toggles.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "filterOnOffMenuItem_Click", "filterOnOff切り替え処理開始");

            //現在のフィルタ設定状態を取得
            bool optionOtherDataFilterStatus = wkaDataField.ViewEvent.FilterOnOff;

            //DictationHelperにFilterのステータスセットしFilter処理を行う
            if (optionOtherDataFilterStatus == true)
            {
                // true becomes 1 and false becomes 0 in the shared OptionOtherData.uiFilter. The
                // menu and the work area therefore keep a single filter state.
                OptionOtherData.uiFilter = 1;
            }
            else
            {
                OptionOtherData.uiFilter = 0;
            }

            // uiFilter already holds the new value when ToolItem_Enable and the content list's
            // filter handler run. That handler is called directly, with this window as sender and
            // a fresh EventArgs, instead of being raised by a button click.
            ToolItem_Enable();
            wkaDataField.FileEvent.ContentList.filterOnOffButton_Click(this, new EventArgs());
        }

        /// <summary>
        /// 「オンライン編集」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void inlineEditMenuItem_Click(Object sender, EventArgs e)
        {
            // The ViewEvent.InlineEdit getter supplies the new state as a bool. It is stored on
            // ContentList as the uint InlineEditEnable, as 1 or 0.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "inlineEditMenuItem_Click", "InlineEditOn/Off切り替え処理開始");

            //現在のInlineEdit設定状態を取得
            bool optionOtherdDataInlineEditStatus = wkaDataField.ViewEvent.InlineEdit;

            // true sets InlineEditEnable to 1 and false sets it to 0. ContentsInline_Click reads
            // and flips this same field.
            if (optionOtherdDataInlineEditStatus)
            {
                //ワークエリアにオンライン編集Trueをセット
                wkaDataField.ViewEvent.ContentList.InlineEditEnable = 1;
            }
            else
            {
                //ワークエリアにオンライン編集Falseをセット
                wkaDataField.ViewEvent.ContentList.InlineEditEnable = 0;
            }

            // ToolItem_Enable runs after InlineEditEnable is written, so tool item states are
            // recomputed with the new inline edit setting.
            ToolItem_Enable();
        }

        /// <summary>
        /// ワークエリアで発生した「オンライン編集」場合に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ContentsInline_Click(Object sender, EventArgs e)
        {
            //現在のInlineEdit設定状態を取得
            uint optionOtherdDataInlineEditStatus = wkaDataField.ViewEvent.ContentList.InlineEditEnable;

            // This handler is raised from the work area, not the menu, and flips InlineEditEnable
            // in place without consulting ViewEvent.InlineEdit. 0 becomes 1 and 1 becomes 0. Any
            // other value is left unchanged and nothing is logged, but ToolItem_Enable still runs.
            if (optionOtherdDataInlineEditStatus == 0)
            {
                // Logging happens only inside the two branches, so a value other than 0 or 1
                // leaves no log entry.
                Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "ContentsInline_Click", "WorkAreaから発生したInlineEditOn切り替え処理開始");

                //ワークエリアにオンライン編集Trueをセット
                wkaDataField.ViewEvent.ContentList.InlineEditEnable = 1;
            }
            else if (optionOtherdDataInlineEditStatus == 1)
            {
                // The off branch writes 0 back, so two work-area clicks in a row return
                // InlineEditEnable to its starting value.
                Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "ContentsInline_Click", "WorkAreaから発生したInlineEditOff切り替え処理開始");

                //ワークエリアにオンライン編集Falseをセット
                wkaDataField.ViewEvent.ContentList.InlineEditEnable = 0;
            }

            // ToolItem_Enable runs on every path, including when the value was neither 0 nor 1.
            ToolItem_Enable();
        }

        /// <summary>
        /// ワークエリアで発生した「フィルタON/OFF」場合に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ContentsFilter_Click(Object sender, EventArgs e)
        {
            //DictationHelperにFilterのステータスセットしFilter処理を行う
            if (OptionOtherData.uiFilter == 0)
            {
                // This is the work-area counterpart of filterOnOffMenuItem_Click. It flips
                // uiFilter in place, 0 to 1 or 1 to 0, instead of reading ViewEvent.FilterOnOff.
                // For any other value nothing is changed or logged, yet the two calls at the end
                // still run.
                Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "filterOnOffMenuItem_Click", "WorkAreaから発生したfilterOn切り替え処理開始");
                OptionOtherData.uiFilter = 1;
            }
            else if (OptionOtherData.uiFilter == 1)
            {
                Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "filterOnOffMenuItem_Click", "WorkAreaから発生したfilterOff切り替え処理開始");
                // The off branch restores 0, so toggling twice leaves uiFilter as it started.
                OptionOtherData.uiFilter = 0;
            }

            // The order matches the menu handler: uiFilter is written first, then ToolItem_Enable,
            // then the content list's filter handler with this window as sender.
            ToolItem_Enable();
            wkaDataField.FileEvent.ContentList.filterOnOffButton_Click(this, new EventArgs());
        }

        /// <summary>
        /// 「ソート選択前に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void sortByMenuItem_DropDownOpening(Object sender, EventArgs e)
        {
            // The sort drop-down is rebuilt from scratch on every opening. Its check mark comes
            // from the stored sort target, not from the previous menu contents.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "sortByMenuItem_DropDownOpening", "ソートする再配置する");

            // Both the drop-down items and CustomToolList are cleared. Entries from earlier
            // openings therefore never pile up, and index i in CustomToolList lines up with index
            // i in DropDownItems in the final loop.
            sortByMenuItem.DropDownItems.Clear();
            CustomToolList.Clear();

            FolderReference folder = wkaDataField.ViewEvent.dictationTreeView.SelectedFolder;
            // With no selected folder there is nothing to sort, and the menu is left empty.
            if (folder == null)
            {
                Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "sortByMenuItem_DropDownOpening", "選択しているフォルダがない。リターン");
                return;
            }

            Hashtable listviewItems = UtilDataManager.GetInstance().GetListViewItems(folder.FolderType);
            // If no list view item table exists for this folder type, an ERROR entry is logged and
            // the menu is left empty.
            if (listviewItems == null)
            {
                Log.Output(Log.LogType.ERROR, "DictationModule.MainWindow", "sortByMenuItem_DropDownOpening", "フォルダに対して一致するリストがない。リターン");
                return;
            }

            // visibleTable is read at every index from 0 to ColumnKeyLength - 1, so it must hold
            // at least that many entries for this folder type.
            DSSDataGridView.VisibleType[] visibleTable = DSSDataGridView.GetVisibleTable(folder.FolderType);

            for (int i = 0; i < DSSDataGridView.ColumnKeyLength; i++)
            {
                // Columns marked NOT_DISPLAY for the folder type are never offered as sort
                // choices.
                if (visibleTable[i] != DSSDataGridView.VisibleType.NOT_DISPLAY)
                {
                    // The display name comes through the column's resource ID. The key is used to
                    // find the matching UsrWcMainWindowListItem, and a column with no match gets
                    // no menu item.
                    int resourceID = DSSDataGridView.GetResourceID(i);
                    string GridColumnName = DSSDataGridView.GetColumnName(resourceID);
                    string key = DSSDataGridView.GetColumnKey(i);
                    UsrWcMainWindowListItem gridItem = DSSDataGridView.GetMatchListItem(listviewItems, key);

                    if (gridItem != null)
                    {
                        //場所はありえないのでスキップ
                        if (i == 0)
                        {
                            // Column 0 is offered only when the folder is a network folder or one
                            // of the listed LICENSE_* types; for any other folder it is skipped.
                            // Its uiEnabled is never checked, so a column 0 that passes this test
                            // is listed even when uiEnabled is 0.
                            if (!(folder.IsNetworkFolder
                                || folder.FolderType == FolderType.LICENSE_FREE
                                || folder.FolderType == FolderType.LICENSE_SEND_TO_WORD_PRO
                                || folder.FolderType == FolderType.LICENSE_SEND_TO_WORD_PRO_TEMPLACE
                                || folder.FolderType == FolderType.LICENSE_SEND_TO_WORD_EXPERT
                                || folder.FolderType == FolderType.LICENSE_SEND_TO_WORD_EXPERT_TEMPLACE
                                || folder.FolderType == FolderType.LICENSE_SEND_TO_EXCEL_EXPERT
                                || folder.FolderType == FolderType.LICENSE_SEND_TO_EXCEL_EXPERT_TEMPLACE
                                || folder.FolderType == FolderType.LICENSE_SEND_TO_EXCEL_LITE
                                || folder.FolderType == FolderType.LICENSE_AMLITETASK
                                || folder.FolderType == FolderType.LICENSE_QUALITYMANAGER))
                            {
                                continue;
                            }
                        }
                        else if (gridItem.uiEnabled == 0)
                        {
                            // Every column other than 0 is skipped when its uiEnabled is 0.
                            continue;
                        }

                        // Each kept column becomes a CustomToolStlipMenuItem. ColumnType holds the
                        // loop index and is later passed to ContentList.Sort; ColumnKey is
                        // compared with strSortInfoTarget; Order holds uiOrder. For example,
                        // column 3 with uiOrder 5 gets ColumnType (ColumnType)3 and Order 5.
                        CustomToolStlipMenuItem item = new CustomToolStlipMenuItem();
                        item.Text = GridColumnName;
                        item.ColumnType = (DSSDataGridView.ColumnType)i;
                        item.Click += new EventHandler(sortByDropDownItem_Click);
                        item.Order = (int)(gridItem.uiOrder);
                        item.ColumnKey = key;
                        CustomToolList.Add(item);
                    }
                }
            }

            //ソートする場合処理
            ColumnOrderSort columnSort = new ColumnOrderSort();
            // The list is sorted with ColumnOrderSort before any item is added, so the drop-down's
            // order comes from that comparer rather than from the column index.
            CustomToolList.Sort(columnSort);

            // This object holds strSortInfoTarget for the folder type, the key that
            // sortByDropDownItem_Click stores when a column is chosen.
            UsrWcMainWindowListView mainWindow = UtilDataManager.GetInstance().GetUsrMainWindowListViews(folder.FolderType);

            for (int i = 0; i < CustomToolList.Count; i++)
            {
                // Each item is read back at the same index i it was just added at. This works only
                // because DropDownItems was cleared at the start of the method.
                sortByMenuItem.DropDownItems.Add(CustomToolList[i]);
                CustomToolStlipMenuItem checkbox = sortByMenuItem.DropDownItems[i] as CustomToolStlipMenuItem;

                if (checkbox != null)
                {
                    // The items are freshly created, so they all start unchecked. Only an item
                    // whose ColumnKey equals the stored sort target gets a check mark.
                    if (checkbox.ColumnKey == mainWindow.strSortInfoTarget)
                    {
                        checkbox.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// 「ソート選択メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void sortByDropDownItem_Click(Object sender, EventArgs e)
        {
            // This is the click handler attached to each item built in
            // sortByMenuItem_DropDownOpening. The selected folder is looked up again here, not
            // taken from the item.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "sortByDropDownItem_Click", "ソート処理実行");

            FolderReference folder = wkaDataField.ViewEvent.dictationTreeView.SelectedFolder;
            // If the selection was cleared in the meantime, nothing is stored and no sort runs.
            if (folder == null)
            {
                Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "sortByDropDownItem_Click", "選択しているフォルダがない。リターン");
                return;
            }

            // strSortInfoTarget is written before sorting, so the next opening of the drop-down
            // checks this column. sender is cast directly, and a sender that is not a
            // CustomToolStlipMenuItem throws InvalidCastException here.
            UsrWcMainWindowListView setupInfo = UtilDataManager.GetInstance().GetUsrMainWindowListViews(folder.FolderType);
            setupInfo.strSortInfoTarget = ((CustomToolStlipMenuItem)sender).ColumnKey;

            // ColumnType is the column index stored when the item was built, so the sort runs on
            // that column.
            wkaDataField.ViewEvent.ContentList.Sort(((CustomToolStlipMenuItem)sender).ColumnType);
        }

        /// <summary>
        /// 「リフレッシュ」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void refreshMenuItem_Click(Object sender, EventArgs e)
        {
            // The whole refresh is done by ViewEvent.Refresh, with no window state changed here.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "refreshMenuItem", "リフレッシュ処理実行");

            wkaDataField.ViewEvent.Refresh();
        }

        /// <summary>
        /// 「再生」メニュー選択前に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void playMenuItem_DropDownOpened(Object sender, EventArgs e)
        {
            // This handler runs each time the Play menu opens. Every Enabled value below is
            // recomputed by asking one PlayEvent check method per item.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "playMenuItem_DropDownOpened", "PlayMenu有効無効チェック");

            //「再生/一時停止」メニューの有効無効チェック処理開始
            playStopMenuItem.Enabled = wkaDataField.PlayEvent.PlayStopCheck();

            //「早送り」メニューの有効無効チェック
            fastForwardMenuItem.Enabled = wkaDataField.PlayEvent.FastForwardCheck();

            //「巻き戻し」メニューの有効無効チェック
            rewindMenuItem.Enabled = wkaDataField.PlayEvent.RewindCheck();

            //「次のインデックス」メニューの有効無効チェック
            nextIndexMarkMenuItem.Enabled = wkaDataField.PlayEvent.NextIndexMarkCheck();

            //「前のインデックス」メニューの有効無効チェック
            previousIndexMarkMenuItem.Enabled = wkaDataField.PlayEvent.PreviousIndexMarkCheck();

            //「ボリュームダウン」メニューの有効無効チェック
            volumedownMenuItem.Enabled = wkaDataField.PlayEvent.VolumeDownCheck();

            //「ボリュームアップ」メニューの有効無効チェック
            volumeupMenuItem.Enabled = wkaDataField.PlayEvent.VolumeUpCheck();

            //「スピードアップ」メニューの有効無効チェック
            speedupMenuItem.Enabled = wkaDataField.PlayEvent.SpeedUpCheck();

            //「スピードダウン」メニューの有効無効チェック
            speeddownMenuItem.Enabled = wkaDataField.PlayEvent.SpeedDownCheck();

            //「トーンをあげる」メニューの有効無効チェック
            toneupMenuItem.Enabled = wkaDataField.PlayEvent.ToneUpCheck();

            //「トーンを下げる」メニューの有効無効チェック
            tonedownMenuItem.Enabled = wkaDataField.PlayEvent.ToneDownCheck();

            //「雑音除去ON>1」メニューの有効無効チェック
            noiseOffMenuItem.Enabled = wkaDataField.PlayEvent.NoiseUpCheck();

            //「雑音除去ON<1」メニューの有効無効チェック
            noiseOneMenuItem.Enabled = wkaDataField.PlayEvent.NoiseDownCheck();

            //「インデックスマークを追加」メニューの有効無効チェック
            insertIndexMarkMenuItem.Enabled = wkaDataField.PlayEvent.InsertIndexMarkCheck();

            //「インデックスマークを削除」メニューの有効無効チェック
            deleteIndexMarkMenuItem.Enabled = wkaDataField.PlayEvent.DeleteIndexMarkCheck();

            //「すべてのインデックスマークを表示」メニューの有効無効チェック
            viewAllIndexMarkMenuItem.Enabled = wkaDataField.PlayEvent.ViewAllIndexMarkCheck();

            //「次の音声指示コメント」メニューの有効無効チェック
            nextVerbalCommentMenuItem.Enabled = wkaDataField.PlayEvent.NextVerbalCommentCheck();

            //「前の音声指示コメント」メニューの有効無効チェック
            previousVerbalCommentMenuItem.Enabled = wkaDataField.PlayEvent.PreviousVerbalCommentCheck();

            //「音声指示のしおりモードへ」メニューの有効無効チェック
            dictationInstructionCommentModeMenuItem.Enabled = wkaDataField.PlayEvent.DictationInstructionCheck();

            //「イントロチェック」メニューの有効無効チェック
            introScanMenuItem.Enabled = wkaDataField.PlayEvent.IntroScanCheck();

            // All four noise check marks are cleared first, so exactly one of them ends up checked
            // after the chain below.
            noiseOffMenuItem.Checked = false;
            noiseOneMenuItem.Checked = false;
            noiseTwoMenuItem.Checked = false;
            noiseThreeMenuItem.Checked = false;

            // NoiseValue 1, 2 or 3 checks the matching item; any other value, including 0, checks
            // noiseOffMenuItem. For example, NoiseValue 2 leaves only noiseTwoMenuItem checked.
            if (wkaDataField.PlayEvent.PlayButtonEventOperation.ButtonInterface.NoiseValue == 1)
            {
                noiseOneMenuItem.Checked = true;
            }
            else if (wkaDataField.PlayEvent.PlayButtonEventOperation.ButtonInterface.NoiseValue == 2)
            {
                noiseTwoMenuItem.Checked = true;
            }
            else if (wkaDataField.PlayEvent.PlayButtonEventOperation.ButtonInterface.NoiseValue == 3)
            {
                noiseThreeMenuItem.Checked = true;
            }
            else
            {
                noiseOffMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// 「再生/一時停止」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void playStopMenuItem_Click(Object sender, EventArgs e)
        {
            // A single PlayStop call serves as both play and pause, and the player decides which
            // one applies.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "playStopMenuItem_Click", "PlayStop処理開始");

            //プレイヤーに対してPlay/Stop操作要求を発行
            wkaDataField.PlayEvent.PlayStop();
        }

        /// <summary>
        /// 「早送り」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void fastForwardMenuItem_Click(Object sender, EventArgs e)
        {
            // Forwards the fast-forward request unchanged; no menu or button state is touched
            // afterwards.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "fastForwardMenuItem_Click", "早送り処理開始");

            //プレイヤーに対して早送り操作要求を発行
            wkaDataField.PlayEvent.FastForward();
        }

        /// <summary>
        /// 「巻き戻し」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void rewindMenuItem_Click(Object sender, EventArgs e)
        {
            // Forwards the rewind request unchanged, like the fast-forward handler.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "rewindMenuItem_Click", "巻き戻し処理開始");

            //プレイヤーに対して巻き戻し操作要求を発行
            wkaDataField.PlayEvent.Rewind();
        }

        /// <summary>
        /// 「次のインデックス」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void nextIndexMarkMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "nextIndexMarkMenuItem_Click", "NextIndexMark処理開始");

            // Moving to an index mark does not call SetIndexButtonStatus, unlike inserting or
            // deleting a mark.
            wkaDataField.PlayEvent.NextIndexMark();
        }

        /// <summary>
        /// 「前のインデックス」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void previousIndexMarkMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "previousIndexMarkMenuItem_Click", "PreviousIndexMark処理開始");

            // Same as the next-mark handler, in the other direction.
            wkaDataField.PlayEvent.PreviousIndexMark();
        }

        /// <summary>
        /// インデックスボタンの可否を切り替える
        /// </summary>
        private void SetIndexButtonStatus()
        {
            // This method is called after inserting, deleting or viewing all index marks. The
            // insert and delete buttons are set from PlayButtonEventOperation on every call, and
            // each outcome is logged.
            bool isEnabled = wkaDataField.PlayEvent.PlayButtonEventOperation.IsExecuteAddIndexMark();
            if (isEnabled == true)
            {
                Log.Output(Log.LogType.INFO, "PlaybackControlWindow", "SetIndexButtonStatus", "インデックスマークの追加が可能です。");
                InsertIndexButton.Enabled = true;
            }
            else
            {
                Log.Output(Log.LogType.INFO, "PlaybackControlWindow", "SetIndexButtonStatus", "インデックスマークの追加が不可能です。");
                InsertIndexButton.Enabled = false;
            }

            // isEnabled is reused for the remove check. The add result has already been applied to
            // InsertIndexButton, so overwriting it here loses nothing.
            isEnabled = wkaDataField.PlayEvent.PlayButtonEventOperation.IsExecuteRemoveIndexMark();
            if (isEnabled == true)
            {
                Log.Output(Log.LogType.INFO, "PlaybackControlWindow", "SetIndexButtonStatus", "インデックスマークの削除が可能です。");
                DeleteIndexButton.Enabled = true;
            }
            else
            {
                Log.Output(Log.LogType.INFO, "PlaybackControlWindow", "SetIndexButtonStatus", "インデックスマークの削除が不可能です。");
                DeleteIndexButton.Enabled = false;
            }

            // The view-all result comes from PlayEvent.ViewAllIndexMarkCheck, the same check the
            // Play menu uses for viewAllIndexMarkMenuItem.
            bool isViewAllIndexEnabled = wkaDataField.PlayEvent.ViewAllIndexMarkCheck();
            // Unlike the two buttons above, ViewAllIndexButton is written only when its current
            // state differs from the new result.
            if (ViewAllIndexButton.Enabled != isViewAllIndexEnabled)
            {
                ViewAllIndexButton.Enabled = isViewAllIndexEnabled;
            }
        }
        
        /// <summary>
        /// 「インデックスマークを追加」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void insertIndexMarkMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "insertIndexMarkMenuItem_Click", "InsertIndexMark処理開始");

            wkaDataField.PlayEvent.InsertIndexMark();

            // The buttons are updated after the mark is inserted, so they reflect the new mark
            // set.
            SetIndexButtonStatus();
        }

        /// <summary>
        /// 「インデックスマークを削除」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void deleteIndexMarkMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "deleteIndexMarkMenuItem_Click", "deleteIndexMark処理開始");

            wkaDataField.PlayEvent.DeleteIndexMark();

            // The buttons are updated after the deletion, so the delete button can become disabled
            // once no mark is left to remove.
            SetIndexButtonStatus();
        }

        /// <summary>
        /// 「次の音声指示コメント」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void nextVerbalCommentMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "nextVerbalCommentMenuItem", "nextVerbalComment処理開始");

            // Forwards to PlayEvent without any follow-up, like the other verbal comment
            // navigation handlers.
            wkaDataField.PlayEvent.NextVerbalComment();
        }

        /// <summary>
        /// 「前の音声指示コメント」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void previousVerbalCommentMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "previousVerbalCommentMenuItem", "previousVerbalComment処理開始");

            // Same as the next-comment handler, in the other direction.
            wkaDataField.PlayEvent.PreviousVerbalComment();
        }
        
        /// <summary>
        /// 「即頭スキャン」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void introScanMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "introScanMenuItem", "introScan処理開始");

            // The intro scan is run entirely by PlayEvent.IntroScan.
            wkaDataField.PlayEvent.IntroScan();
        }

        /// <summary>
        /// 「すべてのインデックスマークを表示」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void viewAllIndexMarkMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "viewAllIndexMarkMenuItem_Click", "viewAllIndexmark処理開始");

            // After the view-all action, SetIndexButtonStatus re-evaluates all three index
            // buttons.
            wkaDataField.PlayEvent.ViewAllIndexMark();

            SetIndexButtonStatus();
        }

        /// <summary>
        /// 「音声指示のしおりモードへ」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void dictationInstructionCommentModeMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "nextVerbalCommentMenuItem", "nextVerbalComment処理開始");

            // Entering the comment mode is done entirely by PlayEvent, and no window state changes
            // here.
            wkaDataField.PlayEvent.DictationInstructionCommentMode();
        }

        /// <summary>
        /// 「ボリュームをあげる」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void volumeupMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "volumeupMenuItem_Click", "volumeup処理開始");

            //プレイヤーに対して音量UP操作要求を発行
            wkaDataField.PlayEvent.VolumeUp();
        }

        /// <summary>
        /// 「ボリュームを下げる」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void volumedownMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "volumeDownMenuItem", "volumeDown処理開始");

            //プレイヤーに対して音量Down操作要求を発行
            wkaDataField.PlayEvent.VolumeDown();
        }

        /// <summary>
        /// 「スピードを上げる」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void speedupMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "speedupMenuItem_Click", "Speedup処理開始");

            //プレイヤーに対してスピードUP操作要求を発行
            wkaDataField.PlayEvent.SpeedUp();
        }

        /// <summary>
        /// 「スピードを下げる」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void speeddownMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "speedDownMenuItem_click", "speedDown処理開始");

            //プレイヤーに対してスピードDown操作要求を発行
            wkaDataField.PlayEvent.SpeedDown();
        }

        /// <summary>
        /// 「トーンをあげる」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void toneupMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "toneupMenuItem_Click", "ToneUp処理開始");

            //プレイヤーに対してトーンUP操作要求を発行
            wkaDataField.PlayEvent.ToneUp();
        }

        /// <summary>
        /// 「トーンを下げる」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void tonedownMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "ToneDownMenuItem_Click", "ToneDown処理開始");

            //プレイヤーに対してトーンDown操作要求を発行
            wkaDataField.PlayEvent.ToneDown();
        }

        /// <summary>
        /// 「雑音除去OFF」メニュー押下時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void noiseOffMenuItem_Click(Object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "noiseOffMenuItem_click", "noiseOff処理開始");

            //プレイヤーに対して雑音除去OFF操作要求を発行
            wkaDataField.PlayEvent.PlayButtonEventOperation.NoiseCancellation(NCParam.OFF);

            // The check marks are set by hand to the off state. This matches what
            // playMenuItem_DropDownOpened derives from NoiseValue when the Play menu next opens.
            noiseOffMenuItem.Checked = true;
            noiseOneMenuItem.Checked = false;
            noiseTwoMenuItem.Checked = false;
            noiseThreeMenuItem.Checked = false;
        }
    }
}
