using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;
using OptionManagement;
using SOLLATRA.GUIResourceLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Methods shared by the GUI modules.
	/// </summary>
	public static class CommonMethods
	{
		/// <summary>
		/// Toolbar icon size; the value is kept in UsrOtherSettings.uiIconSize.
		/// </summary>
		public enum IconSize
		{
			SMALL = 0,
			LARGE = 1
		}

		/// <summary>
		/// Toolbar button setting in the options.
		/// </summary>
		public enum CommandValue
		{
			Hide = 0,
			Display = 1
		}

		/// <summary>
		/// Kind of licence check.
		/// </summary>
		public enum LicenseCheckType
		{
			UDP,
			LICENSE_SERVER,
			DM
		}

		/// <summary>
		/// Module that started this program (given on its command line).
		/// </summary>
		public enum CallingModule
		{
			NONE,
			WF,
			DISPATCHER
		}

		/// <summary>
		/// Hotkey commands, numbered as the keyboard settings keep them (CfgUsKeyboardCommand.uiName; the R4 import uses the same numbers).
		/// </summary>
		public enum HotkeyCommandType
		{
			DeleteIndexMark, DictationInstructionComment, DownloadAll, EditDictasion, FastForward, HotkeyOnoFF, InsertIndexMark,
			JumpToEnd, JumpToTop, NewDictasion, NextIndexMark, NextVerbalComment, NoiseCancellationLevel, PlayStop, PreviousIndexMark,
			PreviousVerbalComment, Property, Rewind, SpeedDown, SpeedUp, Stop, ToneDown, ToneUp, VolumeDown, VolumeUp, VerbalCommand
		}

		/// <summary>
		/// Key of the licence manager settings written by the installer.
		/// </summary>
		private const string LicenseManagerKey = @"SOFTWARE\Minoza\ODMSR6\Install\LicenseManager";

		/// <summary>
		/// Show the main window (false when started for an automatic download only).
		/// </summary>
		public static bool ShowMainWindow = true;

		/// <summary>
		/// Licence check kind of this installation.
		/// </summary>
		public static LicenseCheckType LicenseType;

		/// <summary>
		/// The profile can be written.
		/// </summary>
		public static bool CanWriteProfile = true;

		/// <summary>
		/// Order of each toolbar button given to SetToolButtonIndex.
		/// </summary>
		private static readonly Dictionary<ToolStripItem, uint> toolButtonOrder = new Dictionary<ToolStripItem, uint>();

		private static UDPWrapper udpWrapper;
		private static LMwrapper lmWrapper;

		/// <summary>
		/// Puts the item into the list at the place its order gives.
		/// </summary>
		public static void SetToolButtonIndex(List<ToolStripItem> items, ToolStripItem item, uint order)
		{
			toolButtonOrder[item] = order;
			int index = 0;
			while (index < items.Count && toolButtonOrder[items[index]] <= order)
			{
				index++;
			}
			items.Insert(index, item);
		}

		/// <summary>
		/// Shows the listed buttons on the toolbar in the list's order.
		/// </summary>
		public static void RealizeToolButton(List<ToolStripItem> items, ToolStrip toolBar)
		{
			toolBar.SuspendLayout();
			toolBar.Items.Clear();
			foreach (ToolStripItem item in items)
			{
				if (!string.IsNullOrEmpty(item.Text) || item.Image != null)
				{
					toolBar.Items.Add(item);
				}
			}
			toolBar.ResumeLayout();
		}

		/// <summary>
		/// Puts the controls into the tool strip panel, one row each.
		/// </summary>
		public static void SetControlToContainer(ToolStripPanel panel, List<Control> controls)
		{
			panel.SuspendLayout();
			foreach (Control control in controls)
			{
				panel.Join((ToolStrip)control, control.Location);
			}
			panel.ResumeLayout();
		}

		/// <summary>
		/// True when the glossary gives text: the language's own, or English when the language has none (AddLangNotFound).
		/// </summary>
		public static bool GlossaryInitializeResult(Glossary.GlossaryResult result)
		{
			if (result == Glossary.GlossaryResult.Success || result == Glossary.GlossaryResult.AddLangNotFound)
			{
				return true;
			}
			Log.Output(Log.LogType.ERROR, "CommonMethods", "GlossaryInitializeResult", "Glossary initialize failed: {0}", result);
			MessageBox.Show("The glossary could not be read (" + result + ").", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		/// <summary>
		/// Reads a string value from the registry (null when missing).
		/// </summary>
		public static string GetRegistryString(RegistryHive hive, string keyName, string valueName)
		{
			using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
			using (RegistryKey key = baseKey.OpenSubKey(keyName))
			{
				return (key != null) ? key.GetValue(valueName) as string : null;
			}
		}

		/// <summary>
		/// Reads a number from the registry (0 when missing).
		/// </summary>
		public static uint GetRegistryUint(RegistryHive hive, string keyName, string valueName)
		{
			using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
			using (RegistryKey key = baseKey.OpenSubKey(keyName))
			{
				object value = (key != null) ? key.GetValue(valueName) : null;
				return (value != null) ? Convert.ToUInt32(value) : 0u;
			}
		}

		/// <summary>
		/// Opens the file or address in the program the system has for it; where the shell can't (Mono outside Windows),
		/// xdg-open opens it. A failure is shown in a message box.
		/// </summary>
		public static void OpenWithShell(IWin32Window owner, string path)
		{
			try
			{
				try
				{
					ProcessStartInfo info = new ProcessStartInfo(path);
					info.UseShellExecute = true;
					Process.Start(info);
				}
				catch (Win32Exception) when (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					Process.Start("xdg-open", "\"" + path + "\"");
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(owner, path + Environment.NewLine + e.Message, Glossary.GetString(StringTable.ID.ID1028), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The module named on the command line (/WF, /DISPATCHER), NONE for a plain start.
		/// </summary>
		public static CallingModule GetCallingModule()
		{
			string[] args = Environment.GetCommandLineArgs();
			for (int i = 1; i < args.Length; i++)
			{
				string name = args[i].TrimStart('/', '-').ToUpperInvariant();
				if (name == CallingModule.WF.ToString())
				{
					return CallingModule.WF;
				}
				if (name == CallingModule.DISPATCHER.ToString())
				{
					return CallingModule.DISPATCHER;
				}
			}
			return CallingModule.NONE;
		}

		/// <summary>
		/// True when a recorder (storage) is connected.
		/// </summary>
		public static bool StorageExistenceCheck()
		{
			return DSS.DeviceOperation.DeviceController.GetInstance().Devices.Count > 0;
		}

		/// <summary>
		/// True when the options can't be changed (the profile can't be written).
		/// </summary>
		public static bool IsOptionDisable()
		{
			return !CanWriteProfile;
		}

		/// <summary>
		/// True when the user is an administrator.
		/// </summary>
		public static bool IsAnAdministrator()
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				return Environment.UserName == "root";
			}
			return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
		}

		/// <summary>
		/// Point that centres the dialog on its owner.
		/// </summary>
		public static Point CalculateShowPoint(Form owner, Form dialog)
		{
			return new Point(
				owner.Location.X + (owner.Width - dialog.Width) / 2,
				owner.Location.Y + (owner.Height - dialog.Height) / 2);
		}

		/// <summary>
		/// Position of the main window kept in the user's options (centre of the screen before the options are read).
		/// </summary>
		public static ErrorKey GetPointForMainWindow(ModuleType type, out Point point)
		{
			UtilDataManager manager = UtilDataManager.GetInstance();
			if (manager != null && manager.UserMainWindow != null)
			{
				UsrWcMainWindow window = manager.UserMainWindow;
				point = new Point((int)window.uiPositionX + (int)window.uiSizeWidth / 2, (int)window.uiPositionY + (int)window.uiSizeHeight / 2);
				return ErrorKey.NONE;
			}
			Rectangle screen = Screen.PrimaryScreen.WorkingArea;
			point = new Point(screen.Left + screen.Width / 2, screen.Top + screen.Height / 2);
			return ErrorKey.NONE;
		}

		/// <summary>
		/// Error texts of the library, read from the glossary.
		/// </summary>
		public static Dictionary<ErrorKey, string> ErrorMessages { get; private set; }

		/// <summary>
		/// Reads the error texts from the glossary.
		/// </summary>
		public static void CreateErrorMessages()
		{
			ErrorMessages = new Dictionary<ErrorKey, string>();
			ErrorMessages[ErrorKey.ERORR_NO_PROFILE_FILE] = Glossary.GetString(StringTable.ID.ID3406);
		}

		/// <summary>
		/// Licence check kind: licence server when the installer set one up, otherwise standalone.
		/// </summary>
		public static LicenseCheckType LicenseCheck()
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(LicenseManagerKey))
			{
				return (key != null) ? LicenseCheckType.LICENSE_SERVER : LicenseCheckType.UDP;
			}
		}

		/// <summary>
		/// True when the standalone licence is valid.
		/// </summary>
		public static bool IsValidStandaloneMode()
		{
			return GetUDPWrapper().IsLicensed(UDPWrapper.ModuleType.DictationObject);
		}

		/// <summary>
		/// True when the licence server grants a workgroup licence.
		/// </summary>
		public static bool IsValidWorkgroupMode()
		{
			return GetLMWrapper().RequestLicense();
		}

		public static UDPWrapper GetUDPWrapper()
		{
			if (udpWrapper == null)
			{
				udpWrapper = new UDPWrapper();
			}
			return udpWrapper;
		}

		public static LMwrapper GetLMWrapper()
		{
			if (lmWrapper == null)
			{
				lmWrapper = new LMwrapper();
			}
			return lmWrapper;
		}

		/// <summary>
		/// Restarts the licence service so that it reads the new server address.
		/// </summary>
		public static void RestartUAService()
		{
			using (DSS.Service.ServiceHelper service = new DSS.Service.ServiceHelper("UA_Service"))
			{
				service.StartService();
			}
		}

		/// <summary>
		/// Help > Legal notice > Trademarks.
		/// </summary>
		public static void ShowTrademarks()
		{
			HelpEventOperation.ShowHelpText(null, "Trademarks", "Trademarks.txt");
		}

		/// <summary>
		/// Help > Legal notice > Third-party software.
		/// </summary>
		public static void ShowThirdPartySoftware()
		{
			HelpEventOperation.ShowHelpText(null, "Third-party software", "ThirdPartySoftware.txt");
		}
	}
}
