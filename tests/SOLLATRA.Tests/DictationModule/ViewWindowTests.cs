using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DSS.FileOperationLib;
using DSS.GUIControlLib;
using OptionManagement;
using SOLLATRA.Tests.DictationFiles;
using Xunit;

namespace SOLLATRA.Tests.DictationModule
{
	// View > Switch to playback control window, Toolbar customize and inline edit (F2) on the work area as MainWindow joins it.
	[Collection("DictationOptions")]
	public class ViewWindowTests : IClassFixture<DictationFilesFixture>
	{
		readonly DictationFilesFixture fx;
		readonly string work;

		public ViewWindowTests(DictationFilesFixture fixture)
		{
			fx = fixture;
			work = fx.EmptyWork();
		}

		static UtilDataManager Options => UtilDataManager.GetInstance();

		// The main window hides behind the playback control window, whose buttons play the selected dictation; closing it
		// keeps its position and brings the main window back.
		[Fact]
		public void PlaybackControlWindowPlaysAndBringsTheMainWindowBack()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 5);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				Assert.False(d.Area.ViewEvent.SwitchToPlaybackControlWindowCheck());
				d.SelectRows("a.dss");
				Assert.True(d.Area.ViewEvent.SwitchToPlaybackControlWindowCheck());
				int closed = 0;
				d.Area.PlayBackFormClose += delegate { closed++; };
				d.Area.ViewEvent.SwitchToPlaybackControlWindow();
				Assert.False(d.Window.Visible);
				PlaybackControlWindow window = Application.OpenForms.OfType<PlaybackControlWindow>().Single();
				Button play = window.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().First(b => b.Text == "Play/Stop");
				play.PerformClick();
				Assert.True(d.Area.PlayEvent.PlayButtonEventOperation.Player.IsPlaying);
				Assert.Equal(a, d.Area.PlayEvent.PlayButtonEventOperation.Player.FilePath);
				play.PerformClick();
				Assert.False(d.Area.PlayEvent.PlayButtonEventOperation.Player.IsPlaying);
				window.Location = new System.Drawing.Point(40, 50);
				window.Close();
				Assert.True(d.Window.Visible);
				Assert.Equal(1, closed);
			}
			UsrWcPlaybackControlWindow kept;
			Options.OptionManager.GetUsrWcPlaybackControlWindow(out kept);
			Assert.Equal(40u, kept.uiPositionX);
			Assert.Equal(50u, kept.uiPositionY);
		}

		// Toolbar customize: OK keeps the buttons left checked and asks for the toolbars anew; Cancel changes nothing.
		[Fact]
		public void ToolbarCustomizeKeepsTheChosenButtons()
		{
			UsrWcMainWindowStandardToolBar standard = Options.UserMainWindow.clsTbStandard;
			uint newDictation = standard.uiNewDictasion, cut = Options.UserMainWindow.clsTbEdit.uiCut;
			try
			{
				using (Desk d = new Desk())
				{
					int customized = 0;
					d.Area.ToolBarCustomized += delegate { customized++; };
					d.Answer(form => { Check(form, "NewDictasion", newDictation == 0); form.CancelButton.PerformClick(); });
					d.Area.ViewEvent.ToolBarCustomize();
					Assert.Equal(0, customized);
					Assert.Equal(newDictation, Options.UserMainWindow.clsTbStandard.uiNewDictasion);

					d.Answer(form => { Check(form, "NewDictasion", newDictation == 0); Check(form, "Cut", cut == 0); ((Button)form.AcceptButton).PerformClick(); });
					d.Area.ViewEvent.ToolBarCustomize();
					Assert.Equal(1, customized);
					Assert.Equal(newDictation == 0 ? 1u : 0u, Options.UserMainWindow.clsTbStandard.uiNewDictasion);
					Assert.Equal(cut == 0 ? 1u : 0u, Options.UserMainWindow.clsTbEdit.uiCut);
				}
			}
			finally
			{
				Options.UserMainWindow.clsTbStandard.uiNewDictasion = newDictation;
				Options.UserMainWindow.clsTbEdit.uiCut = cut;
			}
		}

		static void Check(Form form, string button, bool on)
		{
			foreach (CheckedListBox list in form.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Controls[0]))
			{
				int i = list.Items.IndexOf(button);
				if (i >= 0) list.SetItemChecked(i, on);
			}
		}

		// F2 edits the current cell only with inline edit on and only in a job data column; the value entered is kept in the job data.
		[Fact]
		public void InlineEditKeepsTheValueInTheJobData()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				DataGridViewRow row = d.Grid.Rows[0];
				d.Grid.CurrentCell = row.Cells["author_id"];
				d.Area.ViewEvent.ContentList.InlineEditEnable = 0;
				d.Area.BeginEdit();
				Assert.False(d.Grid.IsCurrentCellInEditMode);

				d.Area.ViewEvent.ContentList.InlineEditEnable = d.Area.ViewEvent.InlineEdit ? 1u : 0u;
				d.Grid.CurrentCell = row.Cells["file_name"];
				d.Area.BeginEdit();
				Assert.False(d.Grid.IsCurrentCellInEditMode);

				d.Grid.CurrentCell = row.Cells["author_id"];
				d.Area.BeginEdit();
				Assert.True(d.Grid.IsCurrentCellInEditMode);
				d.Grid.EditingControl.Text = "JONES";
				d.Grid.EndEdit();
			}
			Assert.Equal("JONES", FileOperation.GetJobData(a).AuthorID);
		}
	}
}
