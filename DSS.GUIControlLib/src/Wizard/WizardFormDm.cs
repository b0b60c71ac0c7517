using System;
using System.Windows.Forms;
using OptionManagement;

namespace DSS.GUIControlLib.Wizard
{
	/// <summary>
	/// First-start setup wizard of the Dictation Module. Its pages arrive with issue 14 (Tools > Setup wizard).
	/// </summary>
	public class WizardFormDm : Form
	{
		private readonly OptionManager optionManager;

		public WizardFormDm(OptionManager manager, bool firstStart)
		{
			optionManager = manager;
			throw new NotImplementedException("setup wizard: issue 14");
		}

		/// <summary>
		/// The wizard runs at the first start of both modules.
		/// </summary>
		public bool IsFirstStartBothDmAndTm { get; set; }

		/// <summary>
		/// The user asked for the help at the wizard's end.
		/// </summary>
		public bool ShowsHelp { get; private set; }
	}
}
