using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Help menu commands.
	/// Its commands arrive with issue 14 (help); until then each check answers that the command can't run and each command throws.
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
			HelpTextPath = System.IO.Path.Combine(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help"), DSS.WorkflowLib.CommonData.DefaultLanguage);
		}

		public bool UpdatesDictationModuleCheck()
		{
			return false;
		}

		public void AboutDictationModule()
		{
			throw new NotImplementedException("AboutDictationModule: issue 14 (help)");
		}

		public void DisplayDeviceManualDownloadSite()
		{
			throw new NotImplementedException("DisplayDeviceManualDownloadSite: issue 14 (help)");
		}

		public void UpdatesDeviceFirmware()
		{
			throw new NotImplementedException("UpdatesDeviceFirmware: issue 14 (help)");
		}

		public void UpdatesDictationModule()
		{
			throw new NotImplementedException("UpdatesDictationModule: issue 14 (help)");
		}
	}
}
