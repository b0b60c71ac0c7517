using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DSS.GUIControlLib;
using DSS.GUIControlLib.Wizard;
using OptionManagement;
using Xunit;

namespace SOLLATRA.Tests.DictationTools
{
	// The options of a first start: the user's profile made anew from the defaults.
	public sealed class FirstStartOptions : ToolOptions
	{
		public FirstStartOptions()
		{
			UtilDataManager.DestoryInstance();
			SOLLATRA.Tests.Options.OptionsInstall.RemoveUserFiles();
			UtilDataManager.CreateInstance(ModuleType.typeDM, true);
		}
	}

	// Tools > Keyboard settings and Tools > Setup wizard keep what the user enters in the options.
	[Collection("DictationOptions")]
	public class KeyboardAndWizardTests : IClassFixture<FirstStartOptions>
	{
		static OptionManager Options => UtilDataManager.GetInstance().OptionManager;

		// Answers the next visible dialog of type T on this thread: edit, then OK.
		static void Answer<T>(Action<T> edit) where T : InputDialog
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (dialog == null) return;
				timer.Stop();
				edit(dialog);
				dialog.DialogResult = DialogResult.OK;
			};
			timer.Start();
		}

		static uint[] Strokes()
		{
			CfgUsKeyboard keyboard;
			Assert.Equal(Return.retSuccess, Options.GetCfgUsKeyboard(out keyboard));
			return keyboard.cntCategory.Values.Cast<ArrayList>().SelectMany(l => l.Cast<CfgUsKeyboardCommand>())
				.OrderBy(c => c.uiName).Select(c => c.uiStorake).ToArray();
		}

		// The five commands of the default options get the keys entered; a name that is no key leaves the command without one.
		[Fact]
		public void KeyboardSettingsKeepTheKeysEntered()
		{
			CfgUsKeyboard old;
			Options.GetCfgUsKeyboard(out old);
			try
			{
				using (WorkArea w = new WorkArea())
				{
					Assert.True(w.ToolsEvent.KeyboardSettingsCheck());
					Answer<InputDialog>(d => d.Values = new[] { "F9", "f10", "F11", "F12", "nokey" });
					w.ToolsEvent.KeyboardSettings();
				}
				Assert.Equal(new uint[] { (uint)Keys.F9, (uint)Keys.F10, (uint)Keys.F11, (uint)Keys.F12, 0 }, Strokes());
			}
			finally
			{
				Options.SetCfgUsKeyboard(old);
			}
		}

		// Finishing the wizard keeps the folder paths entered and marks it done, so it does not run at the next start.
		[Fact]
		public void SetupWizardKeepsFoldersAndMarksItDone()
		{
			ArrayList before;
			((IOptionManager)Options).GetCfgFdFolderList(out before);
			CfgFdFolder first = before.Cast<CfgFdFolder>().First(f => !string.IsNullOrEmpty(f.strPath));
			string oldPath = first.strPath;
			string newPath = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
			CfgApplicationStatus status;
			((IOptionManager)Options).GetCfgApplicationStatus(out status);
			uint oldWizard = status.uiStartupWizard;
			try
			{
				using (WorkArea w = new WorkArea())
				{
					Assert.True(w.ToolsEvent.SetupWizardCheck());
					Answer<WizardFormDm>(d => { string[] v = d.Values; v[0] = newPath; d.Values = v; });
					w.ToolsEvent.ShowSetupWizard();
				}
				CfgFdFolder after;
				Options.GetCfgFdFolder(first.uiType, out after);
				Assert.Equal(newPath, after.strPath);
				((IOptionManager)Options).GetCfgApplicationStatus(out status);
				Assert.Equal(0u, status.uiStartupWizard);
			}
			finally
			{
				first.strPath = oldPath;
				Options.SetCfgFdFolder(first);
				((IOptionManager)Options).GetCfgApplicationStatus(out status);
				status.uiStartupWizard = oldWizard;
				Options.SetCfgApplicationStatus(status);
			}
		}
	}
}
