using System;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Help menu commands.
	/// </summary>
	public class HelpEventOperation : EventOperation
	{

		public HelpEventOperation(WorkArea workArea)
			: base(workArea)
		{
		}

		/// <summary>
		/// Folder of the help texts of the interface language.
		/// </summary>
		public string HelpTextPath { get; private set; }

		/// <summary>
		/// Finds the folder of the help texts: Help/&lt;language&gt; beside the program.
		/// </summary>
		public void GetHelpTextPath()
		{
			HelpTextPath = HelpFolder;
		}

		private static string HelpFolder
		{
			get { return System.IO.Path.Combine(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help"), DSS.WorkflowLib.CommonData.DefaultLanguage); }
		}

		/// <summary>
		/// Shows a help text of the interface language (Help > Contents, the legal notices).
		/// </summary>
		/// <param name="owner">window the text is shown over</param>
		/// <param name="title">title of the text</param>
		/// <param name="fileName">file in the help folder</param>
		public static void ShowHelpText(IWin32Window owner, string title, string fileName)
		{
			string text = System.IO.File.ReadAllText(System.IO.Path.Combine(HelpFolder, fileName));
			MessageBox.Show(owner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Only administrators may check for updates.
		/// </summary>
		public bool UpdatesDictationModuleCheck()
		{
			return CommonMethods.IsAnAdministrator();
		}

		/// <summary>
		/// Shows the program's name and version.
		/// </summary>
		public void AboutDictationModule()
		{
			System.Reflection.Assembly program = System.Reflection.Assembly.GetEntryAssembly() ?? typeof(HelpEventOperation).Assembly;
			MessageBox.Show(WorkArea.ParentFormMain, Application.ProductName + Environment.NewLine + "Version " + program.GetName().Version,
				"About " + Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Opens the device manual download site, whose address the installer keeps (Dictation Module\Install, DeviceManualSite).
		/// </summary>
		public void DisplayDeviceManualDownloadSite()
		{
			string site = CommonMethods.GetRegistryString(Microsoft.Win32.RegistryHive.LocalMachine, @"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install", "DeviceManualSite");
			if (string.IsNullOrEmpty(site))
			{
				MessageBox.Show(WorkArea.ParentFormMain, "No address of the device manual download site is set up.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			CommonMethods.OpenWithShell(WorkArea.ParentFormMain, site);
		}

		public void UpdatesDeviceFirmware()
		{
			throw new NotImplementedException("UpdatesDeviceFirmware");
		}

		/// <summary>
		/// Asks the update server for a newer version; when one was downloaded the program closes and its installer runs.
		/// </summary>
		public void UpdatesDictationModule()
		{
			OptionManagement.UsrOtherSettings settings = UtilDataManager.GetInstance().UserOtherSettings;
			string updateFile;
			string patchOption;
			if (!AutoUpdater.ExecuteAutoSoftwareUpdate(OptionManagement.ModuleType.typeDM, ref settings, (int)SOLLATRA.DSSLogger.Diagnosis.PatchVersion.GetPatchVersion(true), out updateFile, out patchOption))
			{
				Log.Output(Log.LogType.INFO, "HelpEventOperation", "UpdatesDictationModule", "no update");
				return;
			}
			if (WorkArea.ParentFormMain != null)
			{
				WorkArea.ParentFormMain.Close();
			}
			if (!string.IsNullOrEmpty(updateFile))
			{
				AutoUpdater.ExecutePatch(updateFile, patchOption);
			}
		}
	}
}
