using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Tools menu commands: speaker, e-mail/FTP submit, send and receive, hotkeys, options.
	/// Its commands arrive with issue 13 (speaker) and issue 14 (mail, FTP, hotkeys, options); until then each check answers that the command can't run and each command throws.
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
			return DSS.PlayerLib.DeviceType.PC;
		}

		public bool KeyboardSettingsCheck()
		{
			return false;
		}

		public bool OLEsettinsCheck()
		{
			return false;
		}

		public bool OptionCheck()
		{
			return false;
		}

		public bool SetupWizardCheck()
		{
			return false;
		}

		public bool hotKeysOnOffCheck()
		{
			return false;
		}

		public void ChangeNetWork(object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
		{
			throw new NotImplementedException("ChangeNetWork: issue 13 (speaker) and issue 14 (mail, FTP, hotkeys, options)");
		}

		/// <summary>
		/// Reads the hotkey settings. Hotkeys arrive with issue 14; until then none is set.
		/// </summary>
		public void HotkeyReadXMLData()
		{
		}

		public void HotkeysOnOff()
		{
			throw new NotImplementedException("HotkeysOnOff: issue 13 (speaker) and issue 14 (mail, FTP, hotkeys, options)");
		}

		public void KeyboardSettings()
		{
			throw new NotImplementedException("KeyboardSettings: issue 13 (speaker) and issue 14 (mail, FTP, hotkeys, options)");
		}

		public bool OLESettings()
		{
			throw new NotImplementedException("OLESettings: issue 13 (speaker) and issue 14 (mail, FTP, hotkeys, options)");
		}

		public void Options()
		{
			throw new NotImplementedException("Options: issue 13 (speaker) and issue 14 (mail, FTP, hotkeys, options)");
		}

		public void SelectSpeaker(DSS.PlayerLib.DeviceType type)
		{
			throw new NotImplementedException("SelectSpeaker: issue 13 (speaker) and issue 14 (mail, FTP, hotkeys, options)");
		}

		/// <summary>
		/// Registers the hotkeys read. Hotkeys arrive with issue 14; until then none is set.
		/// </summary>
		public void SetStartHotkey()
		{
		}

		public void ShowSetupWizard()
		{
			throw new NotImplementedException("ShowSetupWizard: issue 13 (speaker) and issue 14 (mail, FTP, hotkeys, options)");
		}

		public void VROptions()
		{
			throw new NotImplementedException("VROptions: issue 13 (speaker) and issue 14 (mail, FTP, hotkeys, options)");
		}
	}
}
