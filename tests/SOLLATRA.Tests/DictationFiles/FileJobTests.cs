using System.IO;
using DSS.DictationLib;
using DSS.DssCodec;
using DSS.FileOperationLib;
using OptionManagement;
using Xunit;

namespace SOLLATRA.Tests.DictationFiles
{
	[Collection("DictationOptions")]
	public class FileJobTests : IClassFixture<DictationFilesFixture>
	{
		readonly DictationFilesFixture fx;
		readonly string work;

		public FileJobTests(DictationFilesFixture fixture)
		{
			fx = fixture;
			work = fx.EmptyWork();
		}

		static double Length(string path) => DssAudio.Read(path).Seconds;

		// The content list shows the dictations of the selected folder with the job data of their drafts; View > Refresh
		// keeps the selection.
		[Fact]
		public void ListShowsTheFolderDictationsWithTheirJobData()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 2);
			DictationFilesFixture.MakeDictation(work, "b.ds2", 1);
			File.WriteAllText(Path.Combine(work, "notes.txt"), "not a dictation");
			FileOperation.SetDictationToPath(a, new DictationReference { AuthorID = "SMITH", DictationStatus = DictationStatus.Finish });
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				Assert.Equal(new[] { "a.dss", "b.ds2" }, d.Names());
				Assert.Equal("SMITH", d.Cell("a.dss", "author_id"));
				Assert.Equal("Finish", d.Cell("a.dss", "status"));
				Assert.Equal("00:00:02", d.Cell("a.dss", "length"));
				Assert.EndsWith("Work" + d.Area.DictationTreeObj.Tree.PathSeparator + "a.dss", WithRowClicked(d, "a.dss"));
				d.SelectRows("a.dss", "b.ds2");
				d.Area.ViewEvent.Refresh();
				Assert.Equal(2, d.Grid.SelectedRows.Count);
			}
		}

		static string WithRowClicked(Desk d, string name)
		{
			d.SelectRows(name);
			foreach (System.Windows.Forms.DataGridViewRow row in d.Grid.Rows)
			{
				if (row.Selected) d.Grid.CurrentCell = row.Cells[0];
			}
			return d.Area.GetVirtualSelectedItmPath(d.Grid, System.EventArgs.Empty);
		}

		// File > Import copies the chosen dictation, with its draft, into the selected folder.
		[Fact]
		public void ImportCopiesTheChosenDictationIntoTheFolder()
		{
			string outside = Path.Combine(fx.Root, "outside");
			string source = DictationFilesFixture.MakeDictation(outside, "in.dss", 1);
			FileOperation.SetDictationToPath(source, new DictationReference { AuthorID = "JONES" });
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				Assert.True(d.Area.FileEvent.ImportDictationCheck());
				d.OpenFile(source);
				d.Area.FileEvent.ImportDictation(System.IntPtr.Zero);
				Assert.Equal(new[] { "in.dss" }, d.Names());
				Assert.Equal("JONES", d.Cell("in.dss", "author_id"));
				Assert.True(File.Exists(source));
			}
		}

		// File > Export copies the selected dictations into the folder asked for; nothing selected, nothing to export.
		[Fact]
		public void ExportCopiesTheSelectionOut()
		{
			DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			DictationFilesFixture.MakeDictation(work, "b.dss", 1);
			string target = Path.Combine(fx.Root, "export");
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				Assert.False(d.Area.FileEvent.ExportDictationCheck());
				d.SelectRows("b.dss");
				d.Texts(target);
				d.Area.FileEvent.ExportDictation();
				Assert.Equal(new[] { Path.Combine(target, "b.dss") }, Directory.GetFiles(target));
			}
		}

		// File > Split cuts the dictation at the time asked for; the second part is a new dictation with the same job data.
		[Fact]
		public void SplitCutsAtTheTimeAskedFor()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 3);
			FileOperation.SetDictationToPath(a, new DictationReference { AuthorID = "SMITH", IndexMarks = new[] { 0.5, 2.5 } });
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss");
				d.Texts("1");
				d.Area.FileEvent.Split();
				Assert.Equal(new[] { "a (2).dss", "a.dss" }, d.Names());
				Assert.Equal(1.0, Length(a), 3);
				Assert.Equal(2.0, Length(Path.Combine(work, "a (2).dss")), 3);
				Assert.Equal("SMITH", d.Cell("a (2).dss", "author_id"));
				Assert.NotEqual(FileOperation.GetJobData(a).GUID, FileOperation.GetJobData(Path.Combine(work, "a (2).dss")).GUID);
				Assert.Equal(new[] { 0.5 }, FileOperation.GetJobData(a).IndexMarks);
				Assert.Equal(new[] { 1.5 }, FileOperation.GetJobData(Path.Combine(work, "a (2).dss")).IndexMarks);
			}
		}

		// A split point outside the dictation is refused and leaves it whole.
		[Fact]
		public void SplitOutsideTheDictationIsRefused()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 2);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss");
				d.Texts("5");
				d.Press("OK");
				d.Area.FileEvent.Split();
				Assert.Equal(new[] { "a.dss" }, d.Names());
				Assert.Equal(2.0, Length(a), 3);
			}
		}

		// File > Join appends the other selected dictations to the first and removes them.
		[Fact]
		public void JoinAppendsToTheFirst()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			string b = DictationFilesFixture.MakeDictation(work, "b.dss", 2);
			FileOperation.SetDictationToPath(a, new DictationReference { IndexMarks = new[] { 0.5 } });
			FileOperation.SetDictationToPath(b, new DictationReference { IndexMarks = new[] { 1.0 } });
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss");
				Assert.False(d.Area.FileEvent.joinCheck());
				d.SelectRows("a.dss", "b.dss");
				Assert.True(d.Area.FileEvent.joinCheck());
				d.Area.FileEvent.Join();
				Assert.Equal(new[] { "a.dss" }, d.Names());
				Assert.Equal(3.0, Length(a), 3);
				Assert.Equal(new[] { 0.5, 2.0 }, FileOperation.GetJobData(a).IndexMarks);
			}
		}

		// Dictations of different formats can't be joined: other file types aren't offered, other audio is refused.
		[Fact]
		public void JoinNeedsOneFormat()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			DictationFilesFixture.MakeDictation(work, "b.ds2", 1);
			string c = Path.Combine(work, "c.dss");
			new DssAudio { Channels = 1, SampleRate = 16000, BitsPerSample = 16, Data = new byte[32000] }.Write(c);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss", "b.ds2");
				Assert.False(d.Area.FileEvent.joinCheck());
				d.SelectRows("a.dss", "c.dss");
				d.Press("OK");
				d.Area.FileEvent.Join();
				Assert.Equal(new[] { "Join" }, d.Dialogs.ToArray());
				Assert.Equal(1.0, Length(a), 3);
				Assert.True(File.Exists(c));
			}
		}

		// File > Encrypt locks a DS2 dictation with a password; Decrypt with a wrong one is refused, with the right one it opens.
		[Fact]
		public void EncryptAndDecryptWithThePassword()
		{
			string b = DictationFilesFixture.MakeDictation(work, "b.ds2", 1);
			byte[] original = File.ReadAllBytes(b);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("b.ds2");
				Assert.False(d.Area.FileEvent.DecryptCheck());
				d.Texts("secret");
				d.Area.FileEvent.Encrypt();
				Assert.True(FileOperation.IsEncrypted(b));
				Assert.Equal("Encrypted", d.Cell("b.ds2", "status"));
				d.SelectRows("b.ds2");
				Assert.False(d.Area.FileEvent.EncryptCheck());
				Assert.False(d.Area.FileEvent.SplitCheck());
				Assert.True(d.Area.FileEvent.DecryptCheck());

				d.Texts("wrong");
				d.Press("OK");
				d.Area.FileEvent.Decrypt();
				Assert.True(FileOperation.IsEncrypted(b));
				Assert.Equal(new[] { "Decrypt", "Decrypt" }, d.Dialogs.GetRange(1, 2).ToArray());

				d.SelectRows("b.ds2");
				d.Texts("secret");
				d.Area.FileEvent.Decrypt();
				Assert.Equal(original, File.ReadAllBytes(b));
			}
		}

		// Only DS2 dictations can be encrypted.
		[Fact]
		public void DssCanNotBeEncrypted()
		{
			DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			DictationFilesFixture.MakeDictation(work, "b.ds2", 1);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss", "b.ds2");
				Assert.False(d.Area.FileEvent.EncryptCheck());
				d.SelectRows("b.ds2");
				Assert.True(d.Area.FileEvent.EncryptCheck());
			}
		}

		// File > Convert turns a DSS dictation into DS2 (audio and job data kept) and back.
		[Fact]
		public void ConvertSwitchesTheFormat()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			byte[] samples = DssAudio.Read(a).Data;
			FileOperation.SetDictationToPath(a, new DictationReference { AuthorID = "SMITH" });
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss");
				d.Area.FileEvent.ConvertDictation();
				Assert.Equal(new[] { "a.ds2" }, d.Names());
				Assert.Equal(samples, DssAudio.Read(Path.Combine(work, "a.ds2")).Data);
				Assert.Equal("SMITH", d.Cell("a.ds2", "author_id"));
				Assert.False(File.Exists(a + ".xml"));
			}
		}

		// File > Edit job data writes the draft that GetDictationFromPath (the Notification program) reads.
		[Fact]
		public void EditJobDataWritesTheDraft()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss");
				d.Answer(form => { Fill(form, "SMITH", "LETTER", "call back"); });
				d.Area.FileEvent.EditJobData();
			}
			DictationReference read = null;
			Assert.True(FileOperation.GetDictationFromPath(a, ref read));
			Assert.Equal("SMITH", read.AuthorID);
			Assert.Equal("LETTER", read.WorkTypeID);
			Assert.Equal("call back", read.Comment);
			Assert.Equal(DSS.DssFormat.DssPriorityStatus.High, read.PriorityStatus);
		}

		static void Fill(System.Windows.Forms.Form form, params string[] texts)
		{
			int i = 0;
			foreach (System.Windows.Forms.Control c in form.Controls[0].Controls)
			{
				if (c is System.Windows.Forms.TextBox) c.Text = texts[i++];
				if (c is System.Windows.Forms.ComboBox) ((System.Windows.Forms.ComboBox)c).SelectedItem = DSS.DssFormat.DssPriorityStatus.High;
			}
			form.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		// File > Change status turns a pending dictation finished and a finished one pending.
		[Fact]
		public void ChangeStatusToggles()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss");
				d.Area.FileEvent.ChangeStatus();
				Assert.Equal(DictationStatus.Finish, FileOperation.GetJobData(a).DictationStatus);
				d.SelectRows("a.dss");
				d.Area.FileEvent.ChangeStatus();
				Assert.Equal(DictationStatus.None, FileOperation.GetJobData(a).DictationStatus);
			}
		}

		// File > Associate links a document; it can then be opened; Remove association unlinks it and keeps the document.
		[Fact]
		public void AssociateAndRemoveTheDocument()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			string doc = Path.Combine(fx.Root, "letter.txt");
			File.WriteAllText(doc, "Dear Sir");
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss");
				Assert.False(d.Area.FileEvent.OpenDocumentOrCorrectionCheck());
				Assert.False(d.Area.FileEvent.RemoveAssociationWithDocumentCheck(true));
				d.OpenFile(doc);
				d.Area.FileEvent.AssociateWithDocument();
				Assert.Equal(doc, FileOperation.GetJobData(a).Document);
				d.SelectRows("a.dss");
				Assert.True(d.Area.FileEvent.OpenDocumentOrCorrectionCheck());
				d.Area.FileEvent.RemoveAssociationWithDocument();
				Assert.Null(FileOperation.GetJobData(a).Document);
				Assert.True(File.Exists(doc));
			}
		}
	}

	// Test classes that use the one UtilDataManager of the process (it is static) run one after the other in this collection.
	[CollectionDefinition("DictationOptions")]
	public class DictationOptionsCollection { }
}
