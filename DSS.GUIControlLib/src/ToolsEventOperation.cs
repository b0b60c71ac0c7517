using System;
using System.Linq;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Tools menu commands: speaker, e-mail/FTP submit, send and receive (ToolsEventOperation.Transfer.cs), hotkeys, OLE, options.
	/// </summary>
	public partial class ToolsEventOperation : EventOperation
	{
		public delegate void MailEvent();
		public delegate void ToolItemEvent();
		public event MailEvent MailStart, MailEnd, ProfileRefresh;
		public event ToolItemEvent SelectProfileChange, SendAndreceiveCompEvent, toolItemRefreshEvent;
		public event HotkeyRefreshEvent HotkeyRefresh;
		
		/// <summary>
		/// Global hotkeys registered for the main window; disposing releases them.
		/// </summary>
		public GuiHotkey GuiHotkey { get; private set; } = new GuiHotkey();
		
		/// <summary>
		/// A send/receive runs.
		/// </summary>
		public bool IsProcessing { get; private set; }

		public ToolsEventOperation(WorkArea workArea)
			: base(workArea)
		{
		}

		/// <summary>
		/// The speaker playback goes to.
		/// </summary>
		public DSS.PlayerLib.DeviceType SelectSpearkerCheck()
		{
			return WorkArea.PlayEvent.PlayButtonEventOperation.SpeakerType;
		}

		public bool KeyboardSettingsCheck()
		{
			return !CommonMethods.IsOptionDisable();
		}

		/// <summary>
		/// The OLE setting can be changed while the options can be written.
		/// </summary>
		public bool OLEsettinsCheck()
		{
			return !CommonMethods.IsOptionDisable();
		}

		public bool OptionCheck()
		{
			return !CommonMethods.IsOptionDisable();
		}

		public bool SetupWizardCheck()
		{
			return !CommonMethods.IsOptionDisable();
		}

		public bool hotKeysOnOffCheck()
		{
			return true;
		}

		/// <summary>
		/// The network came or went: the menus and toolbars check their commands again.
		/// </summary>
		public void ChangeNetWork(object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
		{
			Log.Output(Log.LogType.INFO, "ToolsEventOperation", "ChangeNetWork", "network available: {0}", e.IsAvailable);
			RunOnWorkArea(delegate
			{
				if (toolItemRefreshEvent != null)
				{
					toolItemRefreshEvent();
				}
			});
		}

		/// <summary>
		/// Reads the keyboard settings and hands each command's key on to the window (HotkeyRefresh);
		/// while the hotkeys are off only the hotkeys on/off key is handed on.
		/// </summary>
		public void HotkeyReadXMLData()
		{
			OptionManagement.CfgUsKeyboard keyboard;
			if (UtilDataManager.GetInstance().OptionManager.GetCfgUsKeyboard(out keyboard) != OptionManagement.Return.retSuccess || HotkeyRefresh == null)
			{
				return;
			}
			bool enabled = UtilDataManager.GetInstance().UserOtherSettings.uiHotKey != 0;
			foreach (System.Collections.ArrayList list in keyboard.cntCategory.Values)
			{
				foreach (OptionManagement.CfgUsKeyboardCommand command in list)
				{
					HotkeyRefresh(command.uiName, (enabled || command.uiName == (uint)CommonMethods.HotkeyCommandType.HotkeyOnoFF) ? command.uiStorake : 0);
				}
			}
		}

		/// <summary>
		/// Switches the hotkeys on or off (UsrOtherSettings.uiHotKey 1/0); the toolbar shows the state.
		/// </summary>
		public void HotkeysOnOff()
		{
			OptionManagement.UsrOtherSettings settings = UtilDataManager.GetInstance().UserOtherSettings;
			settings.uiHotKey = (settings.uiHotKey == 0) ? 1u : 0u;
			HotkeyReadXMLData();
		}

		/// <summary>
		/// Tools > Keyboard settings: asks for the key (e.g. F9) of each keyboard command and keeps them in the options.
		/// </summary>
		public void KeyboardSettings()
		{
			OptionManagement.OptionManager manager = UtilDataManager.GetInstance().OptionManager;
			OptionManagement.CfgUsKeyboard keyboard;
			if (manager.GetCfgUsKeyboard(out keyboard) != OptionManagement.Return.retSuccess)
			{
				return;
			}
			System.Collections.Hashtable categories = keyboard.cntCategory;
			System.Collections.Generic.List<OptionManagement.CfgUsKeyboardCommand> commands = new System.Collections.Generic.List<OptionManagement.CfgUsKeyboardCommand>();
			foreach (System.Collections.ArrayList list in categories.Values)
			{
				commands.AddRange(list.Cast<OptionManagement.CfgUsKeyboardCommand>());
			}
			using (InputForm form = new InputForm("Keyboard Settings"))
			{
				System.Windows.Forms.TextBox[] boxes = commands.Select(c => form.AddText(((CommonMethods.HotkeyCommandType)c.uiName) + ":",
					(c.uiStorake == 0) ? string.Empty : ((System.Windows.Forms.Keys)c.uiStorake).ToString(), false)).ToArray();
				if (form.ShowDialog(WorkArea.ParentFormMain) != System.Windows.Forms.DialogResult.OK)
				{
					return;
				}
				for (int i = 0; i < commands.Count; i++)
				{
					System.Windows.Forms.Keys key;
					commands[i].uiStorake = Enum.TryParse(boxes[i].Text.Trim(), true, out key) ? (uint)key : 0;
				}
			}
			keyboard.cntCategory = categories;
			manager.SetCfgUsKeyboard(keyboard);
			HotkeyReadXMLData();
		}

		/// <summary>
		/// Switches between linked and embedded dictations in documents and keeps the choice (OLEType of the system settings).
		/// </summary>
		/// <returns>true when linked now</returns>
		public bool OLESettings()
		{
			OptionManagement.OptionManager manager = UtilDataManager.GetInstance().OptionManager;
			OptionManagement.OdSystemInfo info;
			manager.GetSystemInfo(out info);
			bool linked = info.uiOLE != (uint)OptionManagement.RegistryValue.OLEType_Linked;
			info.uiOLE = (uint)(linked ? OptionManagement.RegistryValue.OLEType_Linked : OptionManagement.RegistryValue.OLEType_Embedded);
			if (manager.SetSystemInfo(info) != OptionManagement.Return.retSuccess)
			{
				return DSS.PlayerLib.OLESetting.Value == DSS.PlayerLib.OLELinkParam.Linked;
			}
			DSS.PlayerLib.OLESetting.Value = linked ? DSS.PlayerLib.OLELinkParam.Linked : DSS.PlayerLib.OLELinkParam.Embedded;
			return linked;
		}

		/// <summary>
		/// Tools > Options (the e-mail and FTP profiles); afterwards the option data are read again and the menus show the profiles.
		/// </summary>
		public void Options()
		{
			using (OptionsDialog dialog = new OptionsDialog(UtilDataManager.GetInstance().OptionManager))
			{
				dialog.ShowDialog(WorkArea.ParentFormMain);
			}
			UtilDataManager.UpdateData();
			if (ProfileRefresh != null)
			{
				ProfileRefresh();
			}
		}

		public void SelectSpeaker(DSS.PlayerLib.DeviceType type)
		{
			WorkArea.PlayEvent.PlayButtonEventOperation.SelectSpeaker(type);
		}

		/// <summary>
		/// System-wide hotkeys (Win32 RegisterHotKey) are not registered here: the keys of the keyboard settings act
		/// as the window's shortcuts (HotkeyReadXMLData).
		/// </summary>
		public void SetStartHotkey()
		{
		}

		/// <summary>
		/// Tools > Setup wizard; afterwards the option data and the folder tree are read again and the help contents shown
		/// when asked for.
		/// </summary>
		public void ShowSetupWizard()
		{
			bool showsHelp;
			using (Wizard.WizardFormDm form = new Wizard.WizardFormDm(UtilDataManager.GetInstance().OptionManager, false))
			{
				form.ShowDialog(WorkArea.ParentFormMain);
				showsHelp = form.ShowsHelp;
			}
			UtilDataManager.UpdateData();
			FolderReference selected = WorkArea.DictationTreeObj.Tree.SelectedFolder;
			WorkArea.FolderEvent.ReloadFolders((selected != null) ? (uint)selected.FolderType : 0);
			if (showsHelp)
			{
				WorkArea.ContentsHelp();
			}
		}
	}
}
