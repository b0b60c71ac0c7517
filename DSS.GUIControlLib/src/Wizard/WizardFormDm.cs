using System.Collections;
using System.Linq;
using System.Windows.Forms;
using OptionManagement;

namespace DSS.GUIControlLib.Wizard
{
	/// <summary>
	/// First-start setup wizard of the Dictation Module (also Tools > Setup wizard): asks for the folder paths and keeps them;
	/// finishing it marks the wizard done (CfgApplicationStatus.uiStartupWizard 0).
	/// </summary>
	public class WizardFormDm : InputForm
	{
		private readonly OptionManager optionManager;
		private readonly CfgFdFolder[] folders;
		private readonly TextBox[] paths;
		private readonly CheckBox showHelp = new CheckBox();

		public WizardFormDm(OptionManager manager, bool firstStart)
			: base("Setup Wizard")
		{
			optionManager = manager;
			folders = ReadFolders(manager);
			paths = folders.Select(f => AddText(f.strName + ":", f.strPath, false)).ToArray();
			showHelp.Text = "Show the help contents";
			showHelp.AutoSize = true;
			showHelp.Dock = DockStyle.Bottom;
			Controls.Add(showHelp);
		}

		/// <summary>
		/// The folders that have a path.
		/// </summary>
		private static CfgFdFolder[] ReadFolders(OptionManager manager)
		{
			ArrayList list;
			if (manager.GetCfgFdFolderList(out list) != Return.retSuccess)
			{
				return new CfgFdFolder[0];
			}
			return list.Cast<CfgFdFolder>().Where(f => !string.IsNullOrEmpty(f.strPath)).ToArray();
		}

		/// <summary>
		/// The wizard runs at the first start of both modules.
		/// </summary>
		public bool IsFirstStartBothDmAndTm { get; set; }

		/// <summary>
		/// The user asked for the help at the wizard's end.
		/// </summary>
		public bool ShowsHelp { get; private set; }

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (DialogResult != DialogResult.OK)
			{
				return;
			}
			for (int i = 0; i < folders.Length; i++)
			{
				folders[i].strPath = paths[i].Text.Trim();
				optionManager.SetCfgFdFolder(folders[i]);
			}
			CfgApplicationStatus status;
			optionManager.GetCfgApplicationStatus(out status);
			if (status != null)
			{
				status.uiStartupWizard = 0;
				optionManager.SetCfgApplicationStatus(status);
			}
			ShowsHelp = showHelp.Checked;
		}
	}
}
