using System.Linq;
using System.Windows.Forms;
using DSS.GUIControlLib;
using OptionManagement;
using SOLLATRA.Tests.DictationFiles;
using Xunit;

namespace SOLLATRA.Tests.DictationTools
{
	// A first start shows a usable window, and what the user changes is there at the next start.
	[Collection("DictationOptions")]
	public class KeptSettingsTests : IClassFixture<FirstStartOptions>
	{
		static UtilDataManager Data => UtilDataManager.GetInstance();
		static OptionManager Options => Data.OptionManager;

		// File > Exit as MainWindow's Dispose ends the options, then a new start.
		static void Restart()
		{
			Data.WriteOptionData();
			UtilDataManager.DestoryInstance();
			UtilDataManager.CreateInstance(ModuleType.typeDM, true);
		}

		// The defaults give a window of at least MainWindow's minimum size with the folder tree, the status bar and the
		// standard and edit toolbars with their buttons.
		[Fact]
		public void FirstStartShowsTheFoldersStatusBarAndToolbars()
		{
			UsrWcMainWindow window = Data.UserMainWindow;
			Assert.True(window.uiSizeWidth >= 800 && window.uiSizeHeight >= 599);
			Assert.Equal(new uint[] { 1, 1, 1, 1, 1, 1 }, new[] { window.uiStatusBar, window.clsTbStandard.uiEnabled, window.clsTbEdit.uiEnabled,
				window.clsTbStandard.uiNewDictasion, window.clsTbStandard.uiRefresh, window.clsTbEdit.uiCut });
			using (Desk d = new Desk())
			{
				Assert.False(d.Area.DisplayNavigationPane);
				Assert.NotNull(d.Find(d.Area.DictationTreeObj.Tree.Nodes, (uint)FolderType.Level_1));
			}
		}

		// Folder > New folder, Rename folder and Remove folder are kept in the profile at once.
		[Fact]
		public void FolderJobsAreThereAtTheNextStart()
		{
			CfgFdFolder kept;
			uint made;
			using (Desk d = new Desk())
			{
				d.Area.DictationTreeObj.Tree.SelectedNode = d.Find(d.Area.DictationTreeObj.Tree.Nodes, (uint)FolderType.Level_1);
				d.Texts("Letters");
				d.Area.FolderEvent.NewFolder();
				made = (uint)d.Area.DictationTreeObj.Tree.SelectedFolder.FolderType;
				d.Texts("Memos");
				d.Area.FolderEvent.RenameFolder();
			}
			Restart();
			Assert.Equal(Return.retSuccess, Options.GetCfgFdFolder(made, out kept));
			Assert.Equal("Memos", kept.strName);
			using (Desk d = new Desk())
			{
				d.Area.DictationTreeObj.Tree.SelectedNode = d.Find(d.Area.DictationTreeObj.Tree.Nodes, made);
				d.Press("Yes");
				d.Area.FolderEvent.RemoveFolder();
			}
			Restart();
			Assert.NotEqual(Return.retSuccess, Options.GetCfgFdFolder(made, out kept));
		}

		// A folder's own e-mail and FTP profiles (and those of the alternative sending) are kept.
		[Fact]
		public void FolderTransferProfilesAreKept()
		{
			CfgFdFolder folder;
			Options.GetCfgFdFolder((uint)FolderType.Level_1, out folder);
			folder.clsAutoMail.uiMailProfile = 2;
			folder.clsAlternativeAutoMail.uiMailProfile = 3;
			folder.clsAutoFTP.uiFTPProfile = 4;
			folder.clsAlternativeAutoFTP.uiFTPProfile = 5;
			Assert.Equal(Return.retSuccess, Options.SetCfgFdFolder(folder));
			Restart();
			Options.GetCfgFdFolder((uint)FolderType.Level_1, out folder);
			Assert.Equal(new uint[] { 2, 3, 4, 5 }, new[] { folder.clsAutoMail.uiMailProfile, folder.clsAlternativeAutoMail.uiMailProfile,
				folder.clsAutoFTP.uiFTPProfile, folder.clsAlternativeAutoFTP.uiFTPProfile });
			folder.clsAutoMail.uiMailProfile = folder.clsAlternativeAutoMail.uiMailProfile = folder.clsAutoFTP.uiFTPProfile = folder.clsAlternativeAutoFTP.uiFTPProfile = 0;
			Options.SetCfgFdFolder(folder);
		}

		// Tools > Options > Close reads the profile again but leaves the settings the window holds (hotkeys, send mode) as
		// they are; they are there at the next start.
		[Fact]
		public void OptionsCloseKeepsTheWindowsSettings()
		{
			UsrOtherSettings held = Data.UserOtherSettings;
			uint hotkey = held.uiHotKey == 0 ? 1u : 0u;
			using (Desk d = new Desk())
			{
				d.Area.ToolsEvent.HotkeysOnOff();
				held.uiSendReceive = 2;
				d.Press("Close");
				d.Area.ToolsEvent.Options();
			}
			Assert.Same(held, Data.UserOtherSettings);
			Restart();
			Assert.Equal(new[] { hotkey, 2u }, new[] { Data.UserOtherSettings.uiHotKey, Data.UserOtherSettings.uiSendReceive });
			Data.UserOtherSettings.uiHotKey = 1 - hotkey;
			Data.UserOtherSettings.uiSendReceive = 0;
			Data.WriteOptionData();
		}

		// Voice recognition > Settings and Add fields to template are kept in the profile.
		[Fact]
		public void VoiceRecognitionSettingsAndTemplateFieldsAreKept()
		{
			CfgWfVRTemplate template;
			Options.GetCfgWfVRTemplate(out template);
			uint enabled = template.uiEnabled == 0 ? 1u : 0u;
			int rules = template.cntTemplateList.Count;
			using (Desk d = new Desk())
			{
				d.Answer(form =>
				{
					form.Controls.OfType<TableLayoutPanel>().SelectMany(t => t.Controls.OfType<ComboBox>()).Last().SelectedIndex = (int)enabled;
					form.DialogResult = DialogResult.OK;
				});
				d.Area.ToolsEvent.VROptions();
				d.Texts("Letter", "SMITH", "MEMO");
				d.Area.FileEvent.ShowAddFieldsDialog(ProfileType.None);
			}
			Restart();
			Options.GetCfgWfVRTemplate(out template);
			Assert.Equal(enabled, template.uiEnabled);
			Assert.Equal(rules + 1, template.cntTemplateList.Count);
			template.uiEnabled = 1 - enabled;
			System.Collections.ArrayList list = template.cntTemplateList;
			list.RemoveAt(rules);
			template.cntTemplateList = list;
			Options.SetCfgWfVRTemplate(template);
			Options.Save();
		}
	}
}
