using System;
using System.Collections;
using System.Collections.Generic;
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
		static void Answer<T>(Action<T> edit) where T : InputForm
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

		// The keys entered are kept and handed on to the window's menus (HotkeyRefresh) while the hotkeys are on;
		// a name that is no key leaves the command without one.
		[Fact]
		public void KeyboardSettingsKeepTheKeysAndHandThemToTheMenus()
		{
			CfgUsKeyboard old;
			Options.GetCfgUsKeyboard(out old);
			UsrOtherSettings other = UtilDataManager.GetInstance().UserOtherSettings;
			uint oldHotkey = other.uiHotKey;
			other.uiHotKey = 1;
			try
			{
				using (WorkArea w = new WorkArea())
				{
					Assert.True(w.ToolsEvent.KeyboardSettingsCheck());
					List<string> given = new List<string>();
					w.ToolsEvent.HotkeyRefresh += (name, stroke) => { if (stroke != 0) given.Add((CommonMethods.HotkeyCommandType)name + "=" + (Keys)stroke); };
					Answer<InputForm>(d =>
					{
						TextBox[] boxes = SettingsTests.Boxes(d);
						boxes[(int)CommonMethods.HotkeyCommandType.DeleteIndexMark].Text = "nokey";
						boxes[(int)CommonMethods.HotkeyCommandType.PlayStop].Text = "f9";
						boxes[(int)CommonMethods.HotkeyCommandType.Rewind].Text = "Control, R";
					});
					w.ToolsEvent.KeyboardSettings();
					Assert.Equal(new[] { "PlayStop=F9", "Rewind=R, Control" }, given);
					given.Clear();
					w.ToolsEvent.HotkeysOnOff();
					Assert.Empty(given);
				}
				uint[] strokes = Strokes();
				Assert.Equal(0u, strokes[(int)CommonMethods.HotkeyCommandType.DeleteIndexMark]);
				Assert.Equal((uint)(Keys.Control | Keys.R), strokes[(int)CommonMethods.HotkeyCommandType.Rewind]);
			}
			finally
			{
				other.uiHotKey = oldHotkey;
				Options.SetCfgUsKeyboard(old);
			}
		}

		// Finishing the wizard keeps the folder paths entered, shows them in the folder tree and marks it done, so it does
		// not run at the next start.
		[Fact]
		public void SetupWizardKeepsFoldersAndMarksItDone()
		{
			ArrayList before;
			Options.GetCfgFdFolderList(out before);
			CfgFdFolder first = before.Cast<CfgFdFolder>().First(f => !string.IsNullOrEmpty(f.strPath));
			string oldPath = first.strPath;
			string newPath = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
			CfgApplicationStatus status;
			Options.GetCfgApplicationStatus(out status);
			uint oldWizard = status.uiStartupWizard;
			try
			{
				using (SOLLATRA.Tests.DictationFiles.Desk w = new SOLLATRA.Tests.DictationFiles.Desk())
				{
					Assert.True(w.Area.ToolsEvent.SetupWizardCheck());
					Answer<WizardFormDm>(d => SettingsTests.Boxes(d)[0].Text = newPath);
					w.Area.ToolsEvent.ShowSetupWizard();
					Assert.Equal(newPath, ((FolderReference)w.Find(w.Area.DictationTreeObj.Tree.Nodes, first.uiType).Tag).Path);
				}
				CfgFdFolder after;
				Options.GetCfgFdFolder(first.uiType, out after);
				Assert.Equal(newPath, after.strPath);
				Options.GetCfgApplicationStatus(out status);
				Assert.Equal(0u, status.uiStartupWizard);
			}
			finally
			{
				first.strPath = oldPath;
				Options.SetCfgFdFolder(first);
				Options.GetCfgApplicationStatus(out status);
				status.uiStartupWizard = oldWizard;
				Options.SetCfgApplicationStatus(status);
			}
		}
	}
}
