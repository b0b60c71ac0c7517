/*
 * Handles the main window's menu and toolbar events for playback, the Tools menu, the
 * voice-recognition menu and the device menu. Nearly every handler logs an INFO entry and then
 * hands the work to one of the objects held by wkaDataField: PlayEvent.PlayButtonEventOperation,
 * ToolsEvent, FileEvent or DeviceEvent. The menu-open handlers set each item's Enabled (or
 * Visible) flag from a matching Check method every time the menu is opened. Many action handlers
 * then call ToolItem_Enable. Check marks for noise level, email profile, send/receive mode and OLE
 * link mode are kept as one-of-many groups by clearing every item and then checking one.
 * OptionOtherData supplies the stored email profile id and send/receive mode that those check
 * marks follow.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;

using DSS.GUIControlLib;
using SOLLATRA.GUIResourceLib;
using DSS.FileOperationLib;
using DSS.UtilityLib;
using DSS.PlayerLib;
using DSS.DeviceOperation;
using OptionManagement;

namespace SOLLATRA.App.DictationModule
{
    public partial class MainWindow : Form
    {

        #region OtherEvent
        /// <summary>
        /// Sets noise cancellation to NCParam.OneLevel on the player, then checks only this item
        /// among the off, one, two and three items, so the four menu entries behave as a radio
        /// group.
        /// </summary>
        private void noiseOneMenuItem_Click(object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "noiseOneMenuItem_Click", "noiseを１にする処理開始");
            wkaDataField.PlayEvent.PlayButtonEventOperation.NoiseCancellation(NCParam.OneLevel);
            noiseOffMenuItem.Checked = false;
            noiseOneMenuItem.Checked = true;
            noiseTwoMenuItem.Checked = false;
            noiseThreeMenuItem.Checked = false;
        }

        /// <summary>
        /// Same pattern as the level-one handler, but passes NCParam.TwoLevel and leaves only the
        /// level-two item checked.
        /// </summary>
        private void noiseTwoMenuItem_Click(object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "noiseTwoMenuItem_Click", "noiseを2にする処理開始");
            wkaDataField.PlayEvent.PlayButtonEventOperation.NoiseCancellation(NCParam.TwoLevel);
            noiseOffMenuItem.Checked = false;
            noiseOneMenuItem.Checked = false;
            noiseTwoMenuItem.Checked = true;
            noiseThreeMenuItem.Checked = false;
        }


        /// <summary>
        /// Same pattern again with NCParam.ThreeLevel; only the level-three item ends up checked.
        /// </summary>
        private void noiseThreeMenuItem_Click(object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "noiseThreeMenuItem", "noiseを3にする処理開始");
            wkaDataField.PlayEvent.PlayButtonEventOperation.NoiseCancellation(NCParam.ThreeLevel);
            noiseOffMenuItem.Checked = false;
            noiseOneMenuItem.Checked = false;
            noiseTwoMenuItem.Checked = false;
            noiseThreeMenuItem.Checked = true;
        }

        /// <summary>
        /// Passes straight through to the player's JumpToEnd. Menu state is not changed here.
        /// </summary>
        private void JumpToEnd_Click(object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "JumpToEnd_Click", "音声ファイルの最後へジャンプ処理開始");
            wkaDataField.PlayEvent.PlayButtonEventOperation.JumpToEnd();
        }

        /// <summary>
        /// Passes straight through to the player's JumpToTop. Menu state is not changed here.
        /// </summary>
        private void JumpToTop_Click(object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "JumpToTop_Click", "音声ファイルの最初へジャンプ処理開始");
            wkaDataField.PlayEvent.PlayButtonEventOperation.JumpToTop();

        }

        /// <summary>
        /// Toggles the level through HotkeyNoiseCancellation. Unlike the fixed-level handlers
        /// above, it does not touch the four noise menu check marks.
        /// </summary>
        private void NoiseCancellationLevel_Click(object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "NoiseCansellationLevel_Click", "ノイズレベルをトグルする処理開始");
            wkaDataField.PlayEvent.PlayButtonEventOperation.HotkeyNoiseCancellation();
        }

        /// <summary>
        /// Stops playback through the player operation. Menu and toolbar state are not refreshed
        /// here.
        /// </summary>
        private void Stop_Click(object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "Stop_Click", "Stop処理開始");
            wkaDataField.PlayEvent.PlayButtonEventOperation.Stop();
        }


        #endregion

        #region Toolsメニュー関連イベント


        /// <summary>
        /// Toolsメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolsMenuItem_Click(object sender, System.EventArgs e)
        {
            // Recomputes Enabled and Visible for the Tools items on every click, so what the user
            // sees follows the current player state and ToolsEvent checks at the moment the menu
            // opens.
            bool bResult = false;

            // While a stream is playing, Select Speaker and each of its subitems are disabled.
            // When no stream is playing, this method leaves them as they were last set.
            if (wkaDataField.PlayEvent.PlayButtonEventOperation.State == PlayerState.StreamPlaying)
            {//UIイベント：SelectSpeaker(ドロップダウンメニュー)
                selectSpeakerMenuItem.Enabled = false;

                for (int i = 0; i < selectSpeakerMenuItem.DropDownItems.Count; i++)
                {
                    selectSpeakerMenuItem.DropDown.Items[i].Enabled = false;
                }
            }

            //UIイベント：SubmitForEmail(ドロップダウンメニュー)
            bResult = wkaDataField.ToolsEvent.SubmitForEmailCheck();
            // The parent and every child share one check result, so the submenu can never show
            // enabled items under a disabled parent, or the reverse.
            submitForEmailMenuItem.Enabled = bResult;
            foreach (ToolStripMenuItem item in submitForEmailMenuItem.DropDownItems)
            {
                item.Enabled = bResult;
            }
            //UIイベント：SubmitForFTP
            submitForFTPMenuItem.Enabled = wkaDataField.ToolsEvent.SubmitForFTPCheck();

            //UIイベント：SendAndReceive(ドロップダウンメニュー)
            bResult = wkaDataField.ToolsEvent.SendAndReceiveCheck();
            // Same parent-and-children rule as Submit for Email, walking the dropdown by index.
            sendAndReceiveMenuItem.Enabled = bResult;
            for (int i = 0; i < sendAndReceiveMenuItem.DropDown.Items.Count; i++)
            {
                sendAndReceiveMenuItem.DropDown.Items[i].Enabled = bResult;
            }

            //UIイベント：HotkeysOnOff
            hotkeyOnOffMenuItem.Enabled = wkaDataField.ToolsEvent.hotKeysOnOffCheck();

            //UIイベント：KeyboardSettings
            keyboardSettingMenuItem.Enabled = wkaDataField.ToolsEvent.KeyboardSettingsCheck();

            //UIイベント：OLEsettins
            oleSettingsMenuItem.Enabled = wkaDataField.ToolsEvent.OLEsettinsCheck();

            //UIイベント：Option
            optionsMenuItem.Enabled = wkaDataField.ToolsEvent.OptionCheck();

            //UIイベント：SetUpWizard
            bool bSetupWizard = wkaDataField.ToolsEvent.SetupWizardCheck();
            // Setup Wizard is hidden rather than disabled, together with its separator, so the
            // menu shows no empty divider. This method never sets them visible again.
            if (!bSetupWizard)
            {
                toolStripWizardSeparator.Visible = false;
                setupWizardMenuItem.Visible = false;
            }


            // Logged after all the checks, so this entry marks the point where the menu state has
            // been fully recomputed.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "ToolsMenuItem_Click", "ToolsMenuItem有効無効チェック");
        }

        private void SubmitEMailSplitButton_ButtonClick(object sender, System.EventArgs e)
        {
            // Picks the profile to submit with in this order: the checked dropdown item, then the
            // profile flagged as default in UtilDataManager, then the first dropdown item.
            // Example: with items Home and Office, none checked, and Office flagged with
            // uiProfileDefault 1, the submission uses "Office". An empty dropdown means there is
            // nothing to submit, so the method stops here.
            if (SubmitEMailSplitButton.DropDown.Items == null
                || SubmitEMailSplitButton.DropDown.Items.Count == 0)
            {
                return;
            }

            // The first checked item wins. The return skips both fallbacks below.
            foreach (ToolStripMenuItem tsmi in SubmitEMailSplitButton.DropDown.Items)
            {
                if (tsmi.Checked)
                {
                    wkaDataField.ToolsEvent.SubmitForEmail(tsmi.Text);
                    return;
                }
            }

            ArrayList cfgMfEmailProfileList = null;
            cfgMfEmailProfileList = UtilDataManager.GetInstance().CfgMfEmailProfileList;
            // A null profile list ends the method here. The first-item fallback further down is
            // not reached in this case.
            if (cfgMfEmailProfileList == null)
            {
                Log.Output(Log.LogType.INFO, "TranscriptionModule.MainWindow", "MainWindow", "Profile情報がNULL。リターン");
                return;
            }

            // Null entries are skipped. Only a profile whose uiProfileDefault equals 1 counts as
            // the default.
            foreach (CfgMfEmailProfile profile in cfgMfEmailProfileList)
            {
                if (profile != null && profile.uiProfileDefault == 1)
                {
                    wkaDataField.ToolsEvent.SubmitForEmail(profile.strProfileName);
                    return;
                }

            }

            // Last fallback, the first dropdown item's text. Index 0 exists because the count was
            // checked at the top.
            wkaDataField.ToolsEvent.SubmitForEmail(SubmitEMailSplitButton.DropDown.Items[0].Text);
        }

        /// <summary>
        /// Works out which email profile is current, stores its id back into OptionOtherData, and
        /// mirrors that choice onto both the menu and the toolbar split button. The lookup tries
        /// the stored uiSendViaEmailProfile id first. Next it tries the profile flagged default in
        /// optionManager's list. Last, and only when that list is null or empty, it maps the first
        /// submit menu item's name to an id. If the list has profiles but none is flagged default,
        /// isDefaultUnset stays false, the name fallback is skipped, and the method returns without
        /// changes.
        /// </summary>
        private void ToolsEvent_SelectProfileChange()
        {
            // Starts from the id held in the option data.
            UInt32 profileId = OptionOtherData.uiSendViaEmailProfile;

            CfgMfEmailProfile cfg = null;
            this.optionManager.GetCfgMfEmailProfile(profileId, out cfg);

            bool isDefaultUnset = false;
            // A null cfg means the stored id did not resolve to a profile.
            if (cfg == null)
            {
                ArrayList list = null;
                this.optionManager.GetCfgMfEmailProfileList(out list);
                // isDefaultUnset is set only when there are no profiles at all.
                if (list == null || list.Count < 1)
                {
                    isDefaultUnset = true;
                }
                if (list != null)
                {
                    foreach (CfgMfEmailProfile profile in list)
                    {
                        if (profile != null && profile.uiProfileDefault == 1)
                        {
                            cfg = profile;
                            // Finding a default clears the flag, which also skips the first-item
                            // fallback.
                            isDefaultUnset = false;
                            break;
                        }
                    }
                }

                // Needs at least one menu item to take a name from. The name is turned into an id
                // and looked up like the stored id was.
                if (isDefaultUnset && this.submitForEmailMenuItem.DropDown.Items.Count > 0)
                {
                    profileId = this.optionManager.GetCfgMfEmailProfileNameToId(this.submitForEmailMenuItem.DropDown.Items[0].Text);
                    this.optionManager.GetCfgMfEmailProfile(profileId, out cfg);
                }
            }

            // Nothing resolved: the check marks and OptionOtherData are left untouched.
            if (cfg == null)
            {
                return;
            }

            // Writes the resolved id back, so the next call finds the profile directly from the
            // stored id.
            OptionOtherData.uiSendViaEmailProfile = cfg.uiProfileId;

            //menu
            foreach (ToolStripMenuItem profile in this.submitForEmailMenuItem.DropDown.Items)
            {
                // Clears every item and checks only the one whose text equals the profile name.
                // Matching is by displayed name, so two items with the same text would both be
                // checked.
                if (profile != null)
                {
                    profile.Checked = false;
                    if (profile.Text == cfg.strProfileName)
                    {
                        profile.Checked = true;
                    }
                }
            }

            //toolboar
            foreach (ToolStripMenuItem profile in this.SubmitEMailSplitButton.DropDown.Items)
            {
                if (profile != null)
                {
                    // Same clear-then-check pass as the menu above, applied to the toolbar
                    // dropdown.
                    profile.Checked = false;
                    if (profile.Text == cfg.strProfileName)
                    {
                        // The tooltip is the glossary text followed by the profile name, for
                        // example "(Office)...". The tooltip changes only when a dropdown item
                        // matches the name.
                        this.SubmitEMailSplitButton.ToolTipText = Glossary.GetStringTrimAccesskey((int)GLOSSARY_ID.GLOSSARY_ID_1102)
                            + "(" + cfg.strProfileName + ")...";
                        profile.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// SendViaEmailメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void submitForEmailMenuItem_Click(object sender, System.EventArgs e)
        {
            // The clicked item's text is used as the profile name for the submission.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "submitForEmailMenuItem_Click", "SendViaEmail処理開始");

            // A sender that is not a menu item is logged as an error and ignored.
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi == null)
            {
                Log.Output(Log.LogType.ERROR, "DictationModule.MainWindow", "submitForEmailMenuItem_Click", "ToolStripMenuItem以外のオブジェクトのイベントでこのメソッドに入った");
                return;
            }

            wkaDataField.ToolsEvent.SubmitForEmail(tsmi.Text);
        }


        /// <summary>
        /// Mirrors OptionOtherData.uiSendReceive onto the Tools submenu and the toolbar split
        /// button. Value 0 checks send-and-receive and toolbar index 0, value 1 checks send and
        /// index 1, and value 2 checks receive and index 2; each case also sets the matching
        /// tooltip. Example: uiSendReceive = 1 checks sendMenuItem and split-button item 1, and the
        /// tooltip shows the send text.
        /// </summary>
        private void SendAndReceiveCheckOn()
        {
            // Without option data the method returns before clearing anything, so the existing
            // check marks stay.
            if (OptionOtherData == null)
            {
                return;
            }

            // Every check is cleared first in both places, so only the selected mode ends up
            // checked.
            foreach (ToolStripMenuItem item in SendRecerveSplitButton.DropDown.Items)
            {
                item.Checked = false;
            }
            foreach (ToolStripMenuItem itemmenu in sendAndReceiveMenuItem.DropDown.Items)
            {
                itemmenu.Checked = false;
            }

            switch (OptionOtherData.uiSendReceive)
            {
                case 0:
                    dropDownsendAndReceiveMenuItem.Checked = true;
                    // Relies on the split button's dropdown order being send-and-receive, send,
                    // receive. Items[n] needs at least n+1 entries. The as-cast skips the check
                    // when that entry is not a menu item.
                    ToolStripMenuItem tsmi0 = SendRecerveSplitButton.DropDown.Items[0] as ToolStripMenuItem;
                    if (tsmi0 != null)
                    {
                        tsmi0.Checked = true;
                    }
                    SendRecerveSplitButton.ToolTipText = SOLLATRA.GUIResourceLib.Glossary.GetStringTrimAccesskey((int)SOLLATRA.GUIResourceLib.GLOSSARY_ID.GLOSSARY_ID_1097);
                    break;

                case 1:
                    sendMenuItem.Checked = true;
                    ToolStripMenuItem tsmi1 = SendRecerveSplitButton.DropDown.Items[1] as ToolStripMenuItem;
                    if (tsmi1 != null)
                    {
                        tsmi1.Checked = true;
                    }
                    SendRecerveSplitButton.ToolTipText = SOLLATRA.GUIResourceLib.Glossary.GetStringTrimAccesskey((int)SOLLATRA.GUIResourceLib.GLOSSARY_ID.GLOSSARY_ID_1096);
                    break;

                case 2:
                    receiveStripMenuItem.Checked = true;
                    ToolStripMenuItem tsmi2 = SendRecerveSplitButton.DropDown.Items[2] as ToolStripMenuItem;
                    if (tsmi2 != null)
                    {
                        tsmi2.Checked = true;
                    }
                    SendRecerveSplitButton.ToolTipText = SOLLATRA.GUIResourceLib.Glossary.GetStringTrimAccesskey((int)SOLLATRA.GUIResourceLib.GLOSSARY_ID.GLOSSARY_ID_1635);
                    break;
                // Any other value leaves both menus cleared, with nothing checked, and the tooltip
                // unchanged.
                default:
                    return;
            }
        }


        /// <summary>
        /// SendAndReceiveメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendAndReceiveCheck_Click(object sender, System.EventArgs e)
        {
            // The clicked mode is identified by comparing its caption with these glossary strings,
            // so a menu caption must equal the GetString output exactly to be recognised.
            string strSAR = SOLLATRA.GUIResourceLib.Glossary.GetString(1692);
            string strSend = SOLLATRA.GUIResourceLib.Glossary.GetString((int)SOLLATRA.GUIResourceLib.GLOSSARY_ID.GLOSSARY_ID_1096);
            string strReceive = SOLLATRA.GUIResourceLib.Glossary.GetString((int)SOLLATRA.GUIResourceLib.GLOSSARY_ID.GLOSSARY_ID_1635);
            // A hard cast: any sender other than a ToolStripMenuItem throws here.
            ToolStripMenuItem tsi = (ToolStripMenuItem)sender;

            // All three menu checks and all split-button checks are cleared before exactly one is
            // set below.
            dropDownsendAndReceiveMenuItem.Checked = false;
            sendMenuItem.Checked = false;
            receiveStripMenuItem.Checked = false;

            for (int i = 0; i < SendRecerveSplitButton.DropDown.Items.Count; i++)
            {
                ((ToolStripMenuItem)SendRecerveSplitButton.DropDown.Items[i]).Checked = false;
            }

            // Each test is independent. A caption matching none of the three leaves everything
            // unchecked and makes no ToolsEvent call. A match checks the menu item and the
            // split-button item at the same index, then runs that action.
            if (tsi.Text == strSAR)
            {
                Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "SendAndReceiveCheck_Click", "SendAndReceive選択");
                dropDownsendAndReceiveMenuItem.Checked = true;
                ((ToolStripMenuItem)SendRecerveSplitButton.DropDown.Items[0]).Checked = true;
                wkaDataField.ToolsEvent.SendAndReceive();
            }
            if (tsi.Text == strSend)
            {
                Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "SendAndReceiveCheck_Click", "Send選択");
                sendMenuItem.Checked = true;
                ((ToolStripMenuItem)SendRecerveSplitButton.DropDown.Items[1]).Checked = true;
                wkaDataField.ToolsEvent.Send();
            }
            if (tsi.Text == strReceive)
            {
                Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "SendAndReceiveCheck_Click", "Receive選択");
                receiveStripMenuItem.Checked = true;
                ((ToolStripMenuItem)SendRecerveSplitButton.DropDown.Items[2]).Checked = true;
                wkaDataField.ToolsEvent.Receive();
            }


        }
        /// <summary>
        /// A click on the button body calls SetSendMode. The three specific actions are reached
        /// only through the dropdown items.
        /// </summary>
        private void SendRecerveSplitButton_Click(object sender, EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "SendReceiveSplitButton_Click", "送受信操作実行開始");
            wkaDataField.ToolsEvent.SetSendMode();
        }

        /// <summary>
        /// SubmitForFTPメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void submitForFTPMenuItem_Click(object sender, System.EventArgs e)
        {
            // Passes the click on to ToolsEvent.SubmitForFTP.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "submitForFTPMenuItem_Click", "submitForFTP処理実行");
            wkaDataField.ToolsEvent.SubmitForFTP();
        }

        /// <summary>
        /// Serves two callers. A null sender syncs the check marks from OLESetting.Value. A menu
        /// sender is a user click, and the linked check is then set from whatever
        /// ToolsEvent.OLESettings() returns. Example: called with null while the setting is Linked
        /// gives linked checked and embedded unchecked.
        /// </summary>
        private void OLE_Setting_ItemClick(object sender, EventArgs e)
        {
            if (sender != null)
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                // Clicking the item that is already checked does nothing, and so does a non-menu
                // sender, so the OLE settings step runs only when the mode is meant to change.
                if (item == null || item.Checked)
                {
                    return;
                }
            }

            if (sender == null)
            {
                // Sync path: no ToolsEvent call is made, only the check marks are updated.
                if (OLESetting.Value == OLELinkParam.Linked)
                {
                    linkedMenuItem.Checked = true;
                }
                else
                {
                    linkedMenuItem.Checked = false;
                }
            }
            else
            {
                // The returned bool becomes the new linked state, so a declined or failed change
                // keeps the previous check.
                this.linkedMenuItem.Checked = wkaDataField.ToolsEvent.OLESettings();
            }

            // Embedded is always set to the opposite of linked, keeping exactly one of the two
            // checked.
            if (linkedMenuItem.Checked)
            {
                Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "SendAndReceive", "OLE(linked)処理");
                embeddedMenuItem.Checked = false;
            }
            else
            {
                Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "SendAndReceive", "OLE(embedded)処理");
                embeddedMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// hotkeys on/offメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hotkeyOnOffMenuItem_Click(object sender, System.EventArgs e)
        {
            // Toggles the hotkeys, then calls ToolItem_Enable.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "hotkeyOnOffMenuItem_click", "HotkeyOnOff切り替え処理実行");
            wkaDataField.ToolsEvent.HotkeysOnOff();
            ToolItem_Enable();
        }

        /// <summary>
        /// selectSpeakerメニュードロップダウン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectSpeakerMenuItem_DropDownOpened(object sender, System.EventArgs e)
        {
            // Decides, each time the dropdown opens, which speaker types can be chosen from the
            // devices present right now.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "selectSpeakerMenuItem_DropDownOpened", "SelectSpeakerドロップダウン");

            // While streaming, the method returns early, leaving the items as toolsMenuItem_Click
            // disabled them.
            if (wkaDataField.PlayEvent.PlayButtonEventOperation.State == PlayerState.StreamPlaying)
            {//ストリーム再生中ならば、SelectSpeakerを無効
                return;
            }



            // Both arrays start null and are filled through ref. Length is read without a null
            // check, so GetSpeakerDevices must assign an array even when it finds no devices.
            string[] pcDevices = null;
            string[] minozaDevices = null;
            //デバイスリストを取得
            wkaDataField.PlayEvent.PlayButtonEventOperation.GetSpeakerDevices(ref pcDevices, DeviceType.PC);
            wkaDataField.PlayEvent.PlayButtonEventOperation.GetSpeakerDevices(ref minozaDevices, DeviceType.Minoza);

            //デバイスの数をチェックしてそれぞれを有効にする
            if (pcDevices.Length > 0)
            {
                // Each speaker type is enabled only when at least one device of that type exists.
                // Zero devices disables that item.
                pCSpeakerMenuItem.Enabled = true;
            }
            else
            {
                pCSpeakerMenuItem.Enabled = false;
            }
            if (minozaDevices.Length > 0)
            {
                // Same rule for the Minoza device list.
                minozaDeviceSpeakerMenuItem.Enabled = true;
            }
            else
            {
                minozaDeviceSpeakerMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// selectSpeakerメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectSpeakerMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "selectSpeakerMenuitem_Click", "SelectSpeaker切り替え開始");


            // A hard cast. An item other than the two speaker entries selects nothing, but still
            // reaches ToolItem_Enable.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item == pCSpeakerMenuItem)
            {
                wkaDataField.ToolsEvent.SelectSpeaker(DeviceType.PC);
            }
            else if (item == minozaDeviceSpeakerMenuItem)
            {
                wkaDataField.ToolsEvent.SelectSpeaker(DeviceType.Minoza);
            }



            ToolItem_Enable();
        }

        /// <summary>
        /// selectSpeaker(ボタン)押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectSpeakerButton_Click(object sender, System.EventArgs e)
        {
            // The toolbar button passes DeviceType.All instead of a single type, then calls
            // ToolItem_Enable.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "SelectSpeakerButton", "SelectSpearker(ボタン)切り替え処理");
            wkaDataField.ToolsEvent.SelectSpeaker(DeviceType.All);
            ToolItem_Enable();
        }

        private void selectSpeakerEvent(object sender, System.EventArgs e)
        {

        }



        /// <summary>
        /// KeyboardSettingsメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keyboardSettingMenuItem_Click(object sender, System.EventArgs e)
        {
            // Passes the click on to ToolsEvent.KeyboardSettings.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "keyboardSettingMenuItem_Click", "KeyboardSettings処理開始");
            wkaDataField.ToolsEvent.KeyboardSettings();
        }

        /// <summary>
        /// Optionsメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void optionsMenuItem_Click(object sender, System.EventArgs e)
        {
            // Passes the click on to ToolsEvent.Options.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "optionsMenuItem_Click", "Option処理開始");
            wkaDataField.ToolsEvent.Options();
        }

        /// <summary>
        /// Setup Wizardメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setupWizardMenuItem_Click(object sender, System.EventArgs e)
        {
            // Passes the click on to ToolsEvent.ShowSetupWizard.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "setupWizardMenuItem_Click", "Setup Wizard処理開始");
            wkaDataField.ToolsEvent.ShowSetupWizard();
        }

        #endregion


        #region VoiceRecognitionメニュー

        /// <summary>
        /// VoiceRecognitionメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void voiceRecognitionMenuItem_Click(object sender, System.EventArgs e)
        {
            // Recomputes Enabled for every voice-recognition item from its FileEvent check each
            // time the menu opens, then calls ToolItem_Enable.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "voiceRecognitionMenuItem_Click", "VoiceRecognitionメニューの有効無効チェック開始");
            doRealTimeVoiceRecognitionMenuItem.Enabled = wkaDataField.FileEvent.DoRealTimeVoiceRecognitionCheck();
            addToRecognitionQueueMenuItem.Enabled = wkaDataField.FileEvent.AddToRecognitionQueueCheck();
            startRecognitionQueueMenuItem.Enabled = wkaDataField.FileEvent.StartVoiceRecognitionQueueCheck();
            stopRecognitionQueueMenuItem.Enabled = wkaDataField.FileEvent.StopVoiceRecognitionQueueCheck();
            moveToTheTopPositionMenuItem.Enabled = wkaDataField.FileEvent.MoveToTopQueueCheck();
            requeueMenuItem.Enabled = wkaDataField.FileEvent.RequeueCheck();
            detailsMenuItem.Enabled = wkaDataField.FileEvent.DetailCheck();
            addToAdaptationDataMenuItem.Enabled = wkaDataField.FileEvent.EnablesAddToAdaptationWaitingList();
            adaptAllFilesMenuItem.Enabled = wkaDataField.FileEvent.AdaptAllFilesCheck();
            doVocabularyAdaptationMenuItem.Enabled = wkaDataField.FileEvent.DoVocAdaptCheck();
            doAcousticAdaptationMenuItem.Enabled = wkaDataField.FileEvent.DoAcoAdaptCheck();
            removeFromTheQueueMenuItem.Enabled = wkaDataField.FileEvent.RemoveFromQueueCheck();
            clearTheQueueMenuItem.Enabled = wkaDataField.FileEvent.CleartheQueueCheck();
            checkAllItemsMenuItem.Enabled = wkaDataField.FileEvent.CheckAllItemsCheck();
            uncheckAllItemsMenuItem.Enabled = wkaDataField.FileEvent.UncheckAllItemsCheck();
            addFieldsToTemplateMenuItem.Enabled = wkaDataField.FileEvent.AddFieldsToTemplateCheck();

            ToolItem_Enable();
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "voiceRecognitionMenuItem_Click", "VoiceRecognition有効無効チェック終了");
        }

        /// <summary>
        /// DoRealTimeVoiceRecognitionメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoRealTimeVoiceRecognitionMenuItem_Click(object sender, System.EventArgs e)
        {
            // The flag is set to true before the call, so anything that reads
            // IsRealTimeVRProcessing while DoRealTimeVoiceRecognition runs sees true. Afterwards
            // the flag holds the call's return value.
            wkaDataField.FileEvent.IsRealTimeVRProcessing = true;
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "DoRealTimeVoiceRecognitionMenuItem_Click", "DoRealTimeVoiceRecognition処理開始");
            wkaDataField.FileEvent.IsRealTimeVRProcessing = wkaDataField.FileEvent.DoRealTimeVoiceRecognition();
        }

        /// <summary>
        /// AddToRecognitionQueueメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddToRecognitionQueueMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "AddToRecognitionQueueMenuItem_Click", "AddToRecognitionQueue処理開始");
            // Adds to the recognition queue, then calls ToolItem_Enable.
            wkaDataField.FileEvent.AddToRecognitionQueue();
            ToolItem_Enable();
        }

        /// <summary>
        /// StartRecognitionQueueメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartRecognitionQueueMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "StartRecognitionQueueMenuItem_Click", "StartRecognitionQueue処理開始");
            // Starts the background recognition run, then calls ToolItem_Enable.
            wkaDataField.FileEvent.StartBackgroundVoiceRecognition();
            ToolItem_Enable();
        }

        /// <summary>
        /// StopRecognitionQueueメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopRecognitionQueueMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "StopRecognitionQueueMenuItem_Click", "StopRecognitionQueue処理開始");
            // Stops the background recognition run, then calls ToolItem_Enable.
            wkaDataField.FileEvent.StopBackgroundVoiceRecognition();
            ToolItem_Enable();
        }

        /// <summary>
        /// MoveToTheTopPositionメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveToTheTopPositionMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "MoveToTheTopPositionMenuItem_Click", "MoveToTheTopPosition処理開始");
            // Unlike most queue actions, this one does not call ToolItem_Enable afterwards.
            wkaDataField.FileEvent.MoveToTheTopPosition();
        }

        /// <summary>
        /// Requeueメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RequeueMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "RequeueMenuItem_Click", "Requeue処理開始");
            // Requeues, then calls ToolItem_Enable.
            wkaDataField.FileEvent.Requeue();
            ToolItem_Enable();
        }

        /// <summary>
        /// Detailsメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DetailsMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "DetailsMenuItem_Click", "Details処理開始");
            // Shows details only. No ToolItem_Enable call follows.
            wkaDataField.FileEvent.Details();
        }

        /// <summary>
        /// AddToAdaptationDataメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddToAdaptationDataMenuItem_Click(object sender, System.EventArgs e)
        {
            // The source method for this log entry comes from MethodBase.GetCurrentMethod() rather
            // than fixed strings.
            Log.Output(Log.LogType.INFO, MethodBase.GetCurrentMethod(), "Add To Adaptation Waiting List処理開始");
            wkaDataField.FileEvent.AddToAdaptationWaitingList();
            ToolItem_Enable();
        }

        /// <summary>
        /// 全ファイルの適応化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdaptAllFilesMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "AdaptAllFilesMenuItem_Click", "AdaptAllFiles処理開始");
            // Adapts all files, then calls ToolItem_Enable.
            wkaDataField.FileEvent.AdaptAllFiles();
            ToolItem_Enable();
        }

        /// <summary>
        /// DoVocabularyAdaptationメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoVocabularyAdaptationMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "DoVocabularyAdaptationMenuItem_Click", "DoVocabularyAdaptation処理開始");
            // Runs vocabulary adaptation, then calls ToolItem_Enable.
            wkaDataField.FileEvent.DoVocAdapt();
            ToolItem_Enable();
        }

        /// <summary>
        /// DoAcousticAdaptationメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoAcousticAdaptationMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "DoAcousticAdaptationMenuItem_Click", "DoAcousticAdaptation処理開始");
            // Runs acoustic adaptation, then calls ToolItem_Enable.
            wkaDataField.FileEvent.DoAcoAdapt();
            ToolItem_Enable();
        }

        /// <summary>
        /// RemoveFromTheQueueメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveFromTheQueueMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "RemoveFromTheQueueMenuItem_Click", "RemoveFromTheQueue処理開始");
            // Removes the item from the queue, then calls ToolItem_Enable.
            wkaDataField.FileEvent.RemoveFromTheQueue();
            ToolItem_Enable();
        }

        /// <summary>
        /// CheckAllItemsメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckAllItemsInVRQueueMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "CheckAllItemsInVRQueueMenuItem_Click", "CheckAllItems処理開始");
            // Checks every queue item. No ToolItem_Enable call follows.
            wkaDataField.FileEvent.CheckAllItemsInQueue();
        }

        /// <summary>
        /// UncheckAllItemsメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UncheckAllItemsInVRQueueMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "UncheckAllItemsInVRQueueMenuItem_Click", "UncheckAllItems処理開始");
            // Unchecks every queue item. No ToolItem_Enable call follows.
            wkaDataField.FileEvent.UncheckAllItemsInQueue();
        }

        /// <summary>
        /// ClearTheQueueメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearTheQueueMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "ClearTheQueueMenuItem_Click", "ClearTheQueue処理開始");
            // Clears the queue, then calls ToolItem_Enable.
            wkaDataField.FileEvent.ClearQueue();
            ToolItem_Enable();
        }

        /// <summary>
        /// VoiceRecognitionSettingsメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VoiceRecognitionSettingsMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "VoiceRecognitionSettingsMenuItem_Click", "VoiceRecognitionSettings処理開始");
            // Opens the recognition settings through ToolsEvent.VROptions.
            wkaDataField.ToolsEvent.VROptions();
        }

        /// <summary>
        /// Add fields to Templateメニュー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddFieldsToTemplateMenuItem_Click(object sender, System.EventArgs e)
        {
            Log.Output(Log.LogType.INFO, MethodBase.GetCurrentMethod(), "Add Fields Dailog表示処理開始");
            // Always opens the add-fields dialog with ProfileType.Author.
            wkaDataField.FileEvent.ShowAddFieldsDialog(ProfileType.Author);
        }

        #endregion



        #region DeviceOperaton
        private void deviceMenuItem_Click(object sender, System.EventArgs e)
        {
            // Recomputes the device menu's Enabled flags each time it is clicked.
            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "DeviceMenuItem_Click", "DeviceMenu有効無効チェック開始");


            // The seven download-folder items A to G map in order to FolderType Level_1 to
            // Level_7, and each gets its own check.
            downloadFolderAMenuItem.Enabled = wkaDataField.DeviceEvent.DownloadFolderCheck(FolderType.Level_1);
            downloadFolderBMenuItem.Enabled = wkaDataField.DeviceEvent.DownloadFolderCheck(FolderType.Level_2);
            downloadFolderCMenuItem.Enabled = wkaDataField.DeviceEvent.DownloadFolderCheck(FolderType.Level_3);
            downloadFolderDMenuItem.Enabled = wkaDataField.DeviceEvent.DownloadFolderCheck(FolderType.Level_4);
            downloadFolderEMenuItem.Enabled = wkaDataField.DeviceEvent.DownloadFolderCheck(FolderType.Level_5);
            downloadFolderFMenuItem.Enabled = wkaDataField.DeviceEvent.DownloadFolderCheck(FolderType.Level_6);
            downloadFolderGMenuItem.Enabled = wkaDataField.DeviceEvent.DownloadFolderCheck(FolderType.Level_7);

            downloadSelectedFilesMenuItem.Enabled = wkaDataField.DeviceEvent.DownloadSelectedFilesCheck();
            downloadAllMenuItem.Enabled = wkaDataField.DeviceEvent.DownloadAllCheck();
            // Passes a null device. The cast gives the null a definite Device type for overload
            // resolution.
            uploadSelectedFilesMenuItem.Enabled = wkaDataField.DeviceEvent.UploadSelectedFilesCheck((Device)null);
            changeDeviceModeMenuItem.Enabled = wkaDataField.DeviceEvent.ChangeDeviceModeCheck();
            changeStorageMedia.Enabled = wkaDataField.DeviceEvent.ChangeStorageMediaCheck();
            syncronizeDateTimeMenuItem.Enabled = wkaDataField.DeviceEvent.SynchronizeDateTimeCheck();
            // Device settings uses this form's own IsDeviceSettingMenuEnable rather than a
            // DeviceEvent check.
            deviceSettingsMenuItem.Enabled = IsDeviceSettingMenuEnable();

            Log.Output(Log.LogType.INFO, "DictationModule.MainWindow", "DeviceMenuItem_Click", "DeviceMenu有効無効チェック終了");
        }
        #endregion
    }
}
