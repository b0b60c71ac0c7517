using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DSS.GUIControlLib;
using Microsoft.Win32;
using OptionManagement;
using Xunit;

namespace SOLLATRA.Tests.DictationModule
{
	// Reads the user's options as the Dictation Module does, from the install folder the installer names in the registry;
	// the user's profile lies in a fresh folder of its own (XDG_CONFIG_HOME, where Mono puts ApplicationData).
	public class DictationOptions : IDisposable
	{
		const string InstallKey = @"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install";
		// the installer's values (install mode, language, ...), put back at the end
		readonly SOLLATRA.Tests.Options.OptionsInstall install = new SOLLATRA.Tests.Options.OptionsInstall();
		readonly object oldPath;
		readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
		public readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "dm-options-" + Guid.NewGuid().ToString("N"));

		public DictationOptions()
		{
			Directory.CreateDirectory(ConfigHome);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallKey))
			{
				oldPath = key.GetValue("Path");
				key.SetValue("Path", AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			}
			UtilDataManager.CreateInstance(ModuleType.typeDM, true);
			SOLLATRA.GUIResourceLib.Glossary.Initialize("app", UtilDataManager.GetInstance().CfgGeneral.strLanguageSelectionLanguage);
		}

		public void Dispose()
		{
			UtilDataManager.DestoryInstance();
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallKey))
			{
				if (oldPath != null) key.SetValue("Path", oldPath); else key.DeleteValue("Path", false);
			}
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
			Directory.Delete(ConfigHome, true);
			install.Dispose();
		}
	}

	public class ViewTests : IClassFixture<DictationOptions>
	{
		static UtilDataManager Options => UtilDataManager.GetInstance();

		// The work area as MainWindow's InitializeComponent and constructor make it.
		static WorkArea NewWorkArea()
		{
			WorkArea w = new WorkArea();
			w.DisplayInformationPane = false;
			w.DisplayNavigationPane = false;
			w.DisplayPropertyPane = false;
			w.Size = new System.Drawing.Size(1015, 519);
			w.Initialize();
			return w;
		}

		// View > Folder navigation / Information / Property: each click switches the pane and keeps its state in the options.
		[Fact]
		public void PaneMenuItemsSwitchThePanesAndKeepThem()
		{
			using (WorkArea w = NewWorkArea())
			{
				bool visibleEvent = true;
				w.FolderNavigationVisibleChange += (s, e) => visibleEvent = e.Visible;
				bool hidden = w.DisplayNavigationPane;
				w.DisplayNavigationPane = w.ViewEvent.FolderNavigation;
				Assert.Equal(!hidden, w.DisplayNavigationPane);
				Assert.Equal(hidden, visibleEvent);
				Assert.Equal(w.DisplayNavigationPane ? 0u : 1u, Options.UserMainWindow.uiFolderNavigationPane);

				hidden = w.DisplayInformationPane;
				w.DisplayInformationPane = w.ViewEvent.InformationWindow;
				Assert.Equal(!hidden, w.DisplayInformationPane);
				Assert.Equal(w.DisplayInformationPane ? 0u : 1u, Options.UserMainWindow.uiInformationPane);

				hidden = w.DisplayPropertyPane;
				w.DisplayPropertyPane = w.ViewEvent.PropertyWindow;
				Assert.Equal(!hidden, w.DisplayPropertyPane);
				Assert.Equal(w.DisplayPropertyPane ? 0u : 1u, Options.UserMainWindow.uiPropertyPane);
			}
		}

		// View > Toolbars, Status bar, Playback control bar, Gridlines: each switch returns the new state and keeps it; two switches give the old one back.
		[Fact]
		public void BarAndGridlineSwitchesKeepTheirState()
		{
			using (WorkArea w = NewWorkArea())
			{
				uint standard = Options.UserMainWindow.clsTbStandard.uiEnabled;
				bool shown = w.ViewEvent.ToolBarStandard;
				Assert.Equal(standard == 0, shown);
				Assert.Equal(shown ? 1u : 0u, Options.UserMainWindow.clsTbStandard.uiEnabled);
				Assert.Equal(!shown, w.ViewEvent.ToolBarStandard);

				bool status = w.ViewEvent.StatusBar;
				Assert.Equal(status ? 1u : 0u, Options.UserMainWindow.uiStatusBar);

				bool gridlines = w.ViewEvent.Gridlines;
				w.ContentsListsGridlines.GridLines = gridlines;
				Assert.Equal(gridlines ? 1u : 0u, Options.UserOtherSettings.uiGridlines);
				Assert.Equal(gridlines, w.ContentsListsGridlines.GridLines);
			}
		}

		// View > Font size sets the lists' font and keeps the size.
		[Fact]
		public void FontSizeIsSetAndKept()
		{
			using (WorkArea w = NewWorkArea())
			{
				w.ViewEvent.SetFontSize(14F);
				w.ViewEvent.GuiRefresh();
				Assert.Equal(14F, Options.UserMainWindow.flFontSize);
				Assert.Equal(14F, w.GetCurrentContentListPaneView().Font.Size);
			}
		}

		// View > Filter and the list's filter button follow UsrOtherSettings.uiFilter; Inline edit switches the list's editing.
		[Fact]
		public void FilterAndInlineEditFollowTheirSetting()
		{
			using (WorkArea w = NewWorkArea())
			{
				Options.UserOtherSettings.uiFilter = w.ViewEvent.FilterOnOff ? 1u : 0u;
				w.FileEvent.ContentList.filterOnOffButton_Click(null, EventArgs.Empty);
				Assert.Equal(Options.UserOtherSettings.uiFilter == 1, w.ContentsListsGridlines.ContentsFilter.Checked);

				w.ViewEvent.ContentList.InlineEditEnable = w.ViewEvent.InlineEdit ? 1u : 0u;
				Assert.Equal(1u, w.ViewEvent.ContentList.InlineEditEnable);
				Assert.False(w.GetCurrentContentListPaneView().ReadOnly);
			}
		}

		// View > Columns to display: the columns left checked are shown and kept in the folder's list settings; Sort by sorts by a shown column.
		[Fact]
		public void ChosenColumnsAreShownAndSortable()
		{
			using (WorkArea w = NewWorkArea())
			{
				Hashtable items = Options.GetListViewItems(w.ViewEvent.dictationTreeView.SelectedFolder.FolderType);
				Assert.NotNull(items);
				((UsrWcMainWindowListItem)items["author_id"]).uiEnabled = 1;
				Options.GetUsrMainWindowListViews(w.ViewEvent.dictationTreeView.SelectedFolder.FolderType).cntItems = items;
				w.ViewEvent.Refresh();
				int shown = w.GetCurrentContentListPaneView().Columns.Count;
				Timer answer = new Timer { Interval = 300 };
				answer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
					{
						ColumnsDialog dialog = form as ColumnsDialog;
						if (dialog == null) continue;
						answer.Stop();
						CheckedListBox list = dialog.Controls.OfType<CheckedListBox>().First();
						list.SetItemChecked(list.Items.IndexOf(DSSDataGridView.GetColumnName(DSSDataGridView.GetResourceID((int)DSSDataGridView.ColumnType.AuthorID))), false);
						dialog.AcceptButton.PerformClick();
						return;
					}
				};
				answer.Start();
				w.ViewEvent.ColumnsToDisplay();
				Assert.Equal(shown - 1, w.GetCurrentContentListPaneView().Columns.Count);
				Assert.Null(w.GetCurrentContentListPaneView().Columns["author_id"]);
				Assert.Equal(0u, ((UsrWcMainWindowListItem)Options.GetListViewItems(w.ViewEvent.dictationTreeView.SelectedFolder.FolderType)["author_id"]).uiEnabled);

				w.ViewEvent.ContentList.Sort(DSSDataGridView.ColumnType.FileName);
				Assert.Equal("file_name", w.GetCurrentContentListPaneView().SortedColumn.Name);
				w.ViewEvent.ContentList.Sort(DSSDataGridView.ColumnType.FileName);
				Assert.Equal(SortOrder.Descending, w.GetCurrentContentListPaneView().SortOrder);
			}
		}

		// View > Refresh reads the lists again and asks the owner to refresh its toolbars.
		[Fact]
		public void RefreshAsksForToolbarRefresh()
		{
			using (WorkArea w = NewWorkArea())
			{
				int refreshed = 0;
				w.ToolbarRefresh += () => refreshed++;
				w.ViewEvent.Refresh();
				Assert.Equal(1, refreshed);
			}
		}

		// Close keeps the layout (panes, toolbar buttons) in the profile; the next start puts it back.
		[Fact]
		public void LayoutKeptAtCloseIsRestoredAtNextStart()
		{
			bool navigationHidden;
			using (WorkArea w = NewWorkArea())
			{
				w.DisplayNavigationPane = w.ViewEvent.FolderNavigation;
				navigationHidden = w.DisplayNavigationPane;
				Options.UserMainWindow.clsTbStandard.uiSplit = (uint)CommonMethods.CommandValue.Display;
				w.ViewEvent.SetFontSize(11F);
				w.MainClosed();
				Options.UserMainWindow = Options.UserMainWindow;
				Options.WriteOptionData();
			}
			UtilDataManager.DestoryInstance();
			UtilDataManager.CreateInstance(ModuleType.typeDM, true);
			using (WorkArea w = NewWorkArea())
			{
				Assert.Equal(navigationHidden, w.DisplayNavigationPane);
				Assert.Equal(11F, Options.UserMainWindow.flFontSize);
				Assert.Equal((uint)CommonMethods.CommandValue.Display, Options.UserMainWindow.clsTbStandard.uiSplit);
				Assert.Equal(11F, w.GetCurrentContentListPaneView().Font.Size);
			}
		}
	}
}
