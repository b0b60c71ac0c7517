/*
 * Runs the voice-recognition commands of FileEventOperation against dictations made in an empty
 * work folder and shown in a Desk opened on the fixture's first folder. It then checks what
 * VREditorManager.VRManager holds afterwards: its queue, its per-dictation results and its
 * adaptation waiting list. It also checks the option records the commands write. The constructor
 * and Dispose both set VRManager to null, so no test sees a queue left by another. Each test that
 * changes an option record reads the old one first and writes it back in finally, even when an
 * assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DSS.DictationLib;
using DSS.FileOperationLib;
using DSS.GUIControlLib;
using OptionManagement;
using SOLLATRA.Tests.DictationFiles;
using VRELib;
using Xunit;

namespace SOLLATRA.Tests.DictationPlayback
{
	// Voice recognition menu through FileEventOperation on the selected dictations; the engine stand-in recognises no text.
	[Collection("DictationOptions")]
	public class VoiceRecognitionTests : IClassFixture<DictationFilesFixture>, IDisposable
	{
		readonly DictationFilesFixture fx;
		/// <summary>
		/// A fresh empty folder taken from the fixture; xUnit builds a new class instance for each
		/// test, so each test gets its own.
		/// </summary>
		readonly string work;

		public VoiceRecognitionTests(DictationFilesFixture fixture)
		{
			fx = fixture;
			work = fx.EmptyWork();
			// Earlier tests leave their manager, queue and results in this static; clearing it
			// makes the asserts below see only this test's work.
			VREditorManager.VRManager = null;
		}

		public void Dispose()
		{
			VREditorManager.VRManager = null;
		}

		static OptionManager Options => UtilDataManager.GetInstance().OptionManager;

		/// <summary>
		/// Selects the fixture's first folder, then the rows whose file names are given; with no
		/// names, no row is selected.
		/// </summary>
		Desk Open(params string[] select)
		{
			Desk d = new Desk();
			d.Select(fx.Folders[0]);
			d.SelectRows(select);
			return d;
		}

		// Queue add, move to top, remove, start (worked off to "no text"), requeue and clear.
		[Fact]
		public void QueueIsFilledOrderedWorkedOffAndCleared()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			string b = DictationFilesFixture.MakeDictation(work, "b.dss", 1);
			string c = DictationFilesFixture.MakeDictation(work, "c.dss", 1);
			using (Desk d = Open("a.dss", "b.dss", "c.dss"))
			{
				FileEventOperation file = d.Area.FileEvent;
				// Before anything is queued, start is off and add is on; once all three selected
				// dictations are queued, add turns off.
				Assert.False(file.StartVoiceRecognitionQueueCheck());
				Assert.True(file.AddToRecognitionQueueCheck());
				file.AddToRecognitionQueue();
				Assert.False(file.AddToRecognitionQueueCheck());
				// Dictations enter the queue in selection order, a, b, c.
				Assert.Equal(new List<string> { a, b, c }, VREditorManager.VRManager.Queue);
				d.SelectRows("c.dss");
				// With only c selected, moving to the top turns [a, b, c] into [c, a, b].
				file.MoveToTheTopPosition();
				Assert.Equal(new List<string> { c, a, b }, VREditorManager.VRManager.Queue);
				d.SelectRows("a.dss");
				// Removing the selected a leaves [c, b]; the remove check is then false because
				// the selection holds nothing queued.
				file.RemoveFromTheQueue();
				Assert.False(file.RemoveFromQueueCheck());
				Assert.Equal(new List<string> { c, b }, VREditorManager.VRManager.Queue);
				Assert.False(file.RequeueCheck());
				Assert.True(file.StartVoiceRecognitionQueueCheck());
				// Recognition runs in the background; the loop pumps messages every 20 ms for up
				// to 5000 ms until the pane is back on the header lines.
				file.StartBackgroundVoiceRecognition();
				Stopwatch w = Stopwatch.StartNew();
				InformationPane pane = d.Area.InformationGridlines;
				while (pane.CurrentVisibleInformationView != InformationPane.InformaionViewType.Headerline && w.ElapsedMilliseconds < 5000) { Application.DoEvents(); Thread.Sleep(20); }
				Assert.Equal(InformationPane.InformaionViewType.Headerline, pane.CurrentVisibleInformationView);
				Assert.Empty(VREditorManager.VRManager.Queue);
				// c was recognised and has an empty result; a was removed before the start and has
				// no result at all (null).
				Assert.Equal("", VREditorManager.VRManager.GetResult(c));
				Assert.Null(VREditorManager.VRManager.GetResult(a));
				d.SelectRows("b.dss");
				// b is recognised now, so it may be requeued; after requeueing the queue is not
				// empty, so clear is on until the queue is cleared.
				Assert.True(file.RequeueCheck());
				file.Requeue();
				Assert.True(file.CleartheQueueCheck());
				file.ClearQueue();
				Assert.False(file.CleartheQueueCheck());
			}
		}

		// Real-time recognition of the one selected dictation ends at once with no text, written into a document in the
		// real-time destination folder that becomes the dictation's document.
		[Fact]
		public void RealTimeRecognitionNeedsOneDictationAndGivesNoText()
		{
			string a = DictationFilesFixture.MakeDictation(work, "r.dss", 1);
			DictationFilesFixture.MakeDictation(work, "s.dss", 1);
			CfgWfVRRealTime old, realTime;
			// Read twice: old is written back in finally, realTime gets the test's destination
			// folder.
			Options.GetCfgWfVRRealTime(out old);
			Options.GetCfgWfVRRealTime(out realTime);
			realTime.strDestinationFolder = Path.Combine(work, "Realtime");
			Options.SetCfgWfVRRealTime(realTime);
			try
			{
				using (Desk d = Open("r.dss", "s.dss"))
				{
					FileEventOperation file = d.Area.FileEvent;
					// With two rows selected the check is false; only one selected dictation
					// allows real-time recognition.
					Assert.False(file.DoRealTimeVoiceRecognitionCheck());
					d.SelectRows("r.dss");
					Assert.True(file.DoRealTimeVoiceRecognitionCheck());
					// The call returns false even though an empty result is recorded for r.
					Assert.False(file.DoRealTimeVoiceRecognition());
					Assert.Equal("", VREditorManager.VRManager.GetResult(a));
					// The document takes the dictation's base name in the destination folder:
					// r.dss becomes Realtime\r.txt.
					string document = Path.Combine(work, "Realtime", "r.txt");
					Assert.Equal("", File.ReadAllText(document));
					Assert.Equal(document, FileOperation.GetJobData(a).Document);
				}
			}
			finally
			{
				Options.SetCfgWfVRRealTime(old);
			}
		}

		// The queue view shows while the queue holds dictations; check all / uncheck all (also from its context menu, as the
		// checks allow) mark its rows, and move to top and remove act on the checked rows as on the selected ones.
		[Fact]
		public void CheckedQueueRowsAreMovedAndRemoved()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			string b = DictationFilesFixture.MakeDictation(work, "b.dss", 1);
			string c = DictationFilesFixture.MakeDictation(work, "c.dss", 1);
			using (Desk d = Open("a.dss", "b.dss", "c.dss"))
			{
				FileEventOperation file = d.Area.FileEvent;
				InformationPane pane = d.Area.InformationGridlines;
				Assert.Equal(InformationPane.InformaionViewType.Headerline, pane.CurrentVisibleInformationView);
				file.AddToRecognitionQueue();
				// Adding to the queue switches the information pane from header lines to the queue
				// view, which is then the current pane view.
				Assert.Equal(InformationPane.InformaionViewType.RecognitionQueue, pane.CurrentVisibleInformationView);
				Assert.Same(pane.QueueView, d.Area.GetCurrentInformationPaneView());
				// These handlers route the context menu's items through FileEventOperation; the
				// two check handlers decide whether each item is enabled.
				pane.CheckAllItemsHandler = delegate { file.CheckAllItemsInQueue(); };
				pane.CheckAllCheckHandler = file.CheckAllItemsCheck;
				pane.UncheckAllItemsHandler = delegate { file.UncheckAllItemsInQueue(); };
				pane.UncheckAllCheckHandler = file.UncheckAllItemsCheck;
				ContextMenuStrip menu = pane.QueueView.ContextMenuStrip;
				menu.Show(pane.QueueView, 5, 5);
				Assert.Equal(new[] { "Check &All Items", "&Uncheck All Items" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
				// No queue row is checked yet, so uncheck all is disabled.
				Assert.False(menu.Items[1].Enabled);
				menu.Items[0].PerformClick();
				menu.Close();
				Assert.Equal(new List<string> { a, b, c }, pane.QueueView.CheckedItems);
				// All three rows are checked, so check all is off.
				Assert.False(file.CheckAllItemsCheck());
				d.Grid.ClearSelection();
				// With no grid selection, remove is still allowed because checked queue rows count
				// as the target.
				Assert.True(file.RemoveFromQueueCheck());
				Assert.True(file.UncheckAllItemsCheck());
				file.UncheckAllItemsInQueue();
				// After uncheck all, with neither checked rows nor a selection, move to top is
				// off.
				Assert.False(file.MoveToTopQueueCheck());
				// Row 2 is c, the third in queue order a, b, c; setting its first cell checks it.
				pane.QueueView.Rows[2].Cells[0].Value = true;
				file.MoveToTheTopPosition();
				Assert.Equal(new List<string> { c, a, b }, VREditorManager.VRManager.Queue);
				// c stays checked after moving, so the following remove drops c and leaves [a, b].
				Assert.Equal(new List<string> { c }, pane.QueueView.CheckedItems);
				file.RemoveFromTheQueue();
				Assert.Equal(new List<string> { a, b }, VREditorManager.VRManager.Queue);
				file.ClearQueue();
				Assert.Equal(InformationPane.InformaionViewType.Headerline, pane.CurrentVisibleInformationView);
			}
		}

		// With "Do adaptation" on, recognised dictations (only those) wait for adaptation once; vocabulary adaptation takes them all.
		[Fact]
		public void RecognisedDictationsWaitForAdaptationWhileItIsOn()
		{
			string a = DictationFilesFixture.MakeDictation(work, "v.dss", 1);
			DictationFilesFixture.MakeDictation(work, "w.dss", 1);
			CfgWfVRGeneral old, general;
			Options.GetCfgWfVRGeneral(out old);
			try
			{
				using (Desk d = Open("v.dss"))
				{
					FileEventOperation file = d.Area.FileEvent;
					// Gives v an (empty) recognition result; w is never recognised.
					file.DoRealTimeVoiceRecognition();
					d.SelectRows("v.dss", "w.dss");
					Options.GetCfgWfVRGeneral(out general);
					// With uiDoAdaptation at 0, adding to the waiting list is off; at 1 it is on.
					general.uiDoAdaptation = 0;
					Options.SetCfgWfVRGeneral(general);
					Assert.False(file.EnablesAddToAdaptationWaitingList());
					general.uiDoAdaptation = 1;
					Options.SetCfgWfVRGeneral(general);
					Assert.True(file.EnablesAddToAdaptationWaitingList());
					// The waiting list is still empty, so vocabulary adaptation is off.
					Assert.False(file.DoVocAdaptCheck());
					file.AddToAdaptationWaitingList();
					// Of the selected v and w, only the recognised v (a) is listed.
					Assert.Equal(new List<string> { a }, VREditorManager.VRManager.AdaptationWaitingList);
					// v is listed already and w is not recognised, so adding is off again.
					Assert.False(file.EnablesAddToAdaptationWaitingList());
					Assert.True(file.DoVocAdaptCheck());
					file.DoVocAdapt();
					// Adaptation takes every waiting dictation, leaving the list empty.
					Assert.Empty(VREditorManager.VRManager.AdaptationWaitingList);
					Assert.False(file.AdaptAllFilesCheck());
				}
			}
			finally
			{
				Options.SetCfgWfVRGeneral(old);
			}
		}

		// Add fields to template (document templates on) keeps a template rule for the author and work type of the selected dictation.
		[Fact]
		public void AddFieldsToTemplateKeepsARuleForTheDictationsAuthor()
		{
			string a = DictationFilesFixture.MakeDictation(work, "t.dss", 1);
			// Author and work type are written before the Desk opens, so the selected row carries
			// them.
			FileOperation.SetDictationToPath(a, new DictationReference { AuthorID = "JONES", WorkTypeID = "LETTER" });
			CfgWfVRTemplate old, template;
			Options.GetCfgWfVRTemplate(out old);
			try
			{
				using (Desk d = Open("t.dss"))
				{
					FileEventOperation file = d.Area.FileEvent;
					Options.GetCfgWfVRTemplate(out template);
					template.uiEnabled = 0;
					Options.SetCfgWfVRTemplate(template);
					Assert.False(file.AddFieldsToTemplateCheck());
					template.uiEnabled = 1;
					Options.SetCfgWfVRTemplate(template);
					Assert.True(file.AddFieldsToTemplateCheck());
					// The rule asserted below is expected to take this text as its template name.
					d.Texts("letter.dotx");
					file.ShowAddFieldsDialog(ProfileType.Author);
					Assert.Equal(new[] { "Add fields to template" }, d.Dialogs);
				}
				Options.GetCfgWfVRTemplate(out template);
				// The new rule is expected at the end of the list, read after the Desk is gone.
				CfgWfTemplate rule = template.cntTemplateList.Cast<CfgWfTemplate>().Last();
				Assert.Equal(new[] { "letter.dotx", "JONES", "LETTER" }, new[] { rule.strName, rule.strAuthor, rule.strWorkType });
			}
			finally
			{
				Options.SetCfgWfVRTemplate(old);
			}
		}

		// Voice recognition > Settings keeps the chosen values in the profile's VR options (general, real-time, text correction, template).
		[Fact]
		public void VRSettingsAreKeptInTheOptions()
		{
			CfgWfVRGeneral oldGeneral, general;
			CfgWfVRRealTime oldRealTime, realTime;
			CfgWfVRTextCorrection oldCorrection, correction;
			CfgWfVRTemplate oldTemplate, template;
			Options.GetCfgWfVRGeneral(out oldGeneral);
			Options.GetCfgWfVRRealTime(out oldRealTime);
			Options.GetCfgWfVRTextCorrection(out oldCorrection);
			Options.GetCfgWfVRTemplate(out oldTemplate);
			try
			{
				using (Desk d = Open())
				{
					// Every ComboBox in the dialog's single TableLayoutPanel is set to Yes; the
					// first TextBox becomes the real-time folder and the second the export folder.
					d.Answer(form =>
					{
						Control table = form.Controls.OfType<TableLayoutPanel>().Single();
						foreach (ComboBox box in table.Controls.OfType<ComboBox>()) box.SelectedItem = YesOrNo.Yes;
						TextBox[] texts = table.Controls.OfType<TextBox>().ToArray();
						texts[0].Text = Path.Combine(work, "Realtime");
						texts[1].Text = Path.Combine(work, "Export");
						form.DialogResult = DialogResult.OK;
					});
					d.Area.ToolsEvent.VROptions();
					Assert.Equal(new[] { "Voice recognition settings" }, d.Dialogs);
				}
				Options.GetCfgWfVRGeneral(out general);
				Options.GetCfgWfVRRealTime(out realTime);
				Options.GetCfgWfVRTextCorrection(out correction);
				Options.GetCfgWfVRTemplate(out template);
				// Each of these eight flags is 1 because every combo box was answered Yes.
				Assert.Equal(new uint[] { 1, 1, 1, 1, 1, 1, 1, 1 }, new[] { general.uiEnableVR, general.uiDoAdaptation, realTime.uiPromptJobData,
					correction.uiEnableHightlight, correction.uiPromptDialog, correction.uiExport, correction.uiFieldAutoReplace, template.uiEnabled });
				Assert.Equal(Path.Combine(work, "Realtime"), realTime.strDestinationFolder);
				Assert.Equal(Path.Combine(work, "Export"), correction.strExportFolder);
			}
			finally
			{
				Options.SetCfgWfVRGeneral(oldGeneral);
				Options.SetCfgWfVRRealTime(oldRealTime);
				Options.SetCfgWfVRTextCorrection(oldCorrection);
				Options.SetCfgWfVRTemplate(oldTemplate);
			}
		}
	}
}
