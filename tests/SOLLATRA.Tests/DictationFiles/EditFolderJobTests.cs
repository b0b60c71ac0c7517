using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DSS.GUIControlLib;
using OptionManagement;
using Xunit;

namespace SOLLATRA.Tests.DictationFiles
{
	[Collection("DictationOptions")]
	public class EditFolderJobTests : IClassFixture<DictationFilesFixture>
	{
		readonly DictationFilesFixture fx;
		readonly string work, other;

		public EditFolderJobTests(DictationFilesFixture fixture)
		{
			fx = fixture;
			work = Path.Combine(fx.Root, "Work");
			other = Path.Combine(fx.Root, "Other");
			foreach (string dir in new[] { work, other })
			{
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
				Directory.CreateDirectory(dir);
			}
		}

		// Edit > Copy, then Paste in another folder: the copy is there, the original stays; pasting twice adds a numbered copy.
		[Fact]
		public void CopyAndPasteIntoAnotherFolder()
		{
			DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				Assert.False(d.Area.EditEvent.CopyCheck());
				d.SelectRows("a.dss");
				d.Area.EditEvent.Copy();
				d.Select(fx.Folders[1]);
				Assert.True(d.Area.EditEvent.PasteCheck());
				d.Area.EditEvent.Paste();
				d.Area.EditEvent.Paste();
				Assert.Equal(new[] { "a (2).dss", "a.dss" }, d.Names());
				Assert.True(File.Exists(Path.Combine(work, "a.dss")));
			}
		}

		// Edit > Cut, then Paste moves the dictation with its draft; afterwards there is nothing left to paste.
		[Fact]
		public void CutAndPasteMoves()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			DSS.FileOperationLib.FileOperation.SetDictationToPath(a, new DSS.DictationLib.DictationReference { AuthorID = "SMITH" });
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss");
				d.Area.EditEvent.Cut();
				d.Select(fx.Folders[1]);
				d.Area.EditEvent.Paste();
				Assert.Equal("SMITH", d.Cell("a.dss", "author_id"));
				Assert.False(File.Exists(a) || File.Exists(a + ".xml"));
				Assert.False(d.Area.EditEvent.PasteCheck());
			}
		}

		// Ctrl+C, Ctrl+V and Del in the list reach the same commands through MainWindow's own key handling.
		[Fact]
		public void KeyboardCopyPasteAndDelete()
		{
			DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			using (Desk d = new Desk())
			{
				// MainWindow behind the licence check: only the work area its key handling uses is put in
				var window = (SOLLATRA.App.DictationModule.MainWindow)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(SOLLATRA.App.DictationModule.MainWindow));
				System.GC.SuppressFinalize(window);
				typeof(SOLLATRA.App.DictationModule.MainWindow).GetField("wkaDataField", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, d.Area);
				MethodInfo processCmdKey = typeof(SOLLATRA.App.DictationModule.MainWindow).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
				System.Func<Keys, bool> press = keys => (bool)processCmdKey.Invoke(window, new object[] { new Message(), keys });

				d.Select(fx.Folders[0]);
				d.Window.Activate();
				d.Grid.Focus();
				Assert.True(d.Area.ContentsListsGridlines.FocusedPane);
				d.SelectRows("a.dss");
				Assert.True(press(Keys.Control | Keys.C));
				Assert.True(press(Keys.Control | Keys.V));
				Assert.Equal(new[] { "a (2).dss", "a.dss" }, d.Names());
				d.SelectRows("a (2).dss");
				d.Press("Yes");
				Assert.True(press(Keys.Delete));
				Assert.Equal(new[] { "a.dss" }, d.Names());
			}
		}

		// Edit > Delete asks first: No keeps the dictation, Yes deletes it and its draft.
		[Fact]
		public void DeleteAsksFirst()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			DSS.FileOperationLib.FileOperation.SetDictationToPath(a, new DSS.DictationLib.DictationReference());
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss");
				d.Press("No");
				d.Area.EditEvent.Delete();
				Assert.True(File.Exists(a));
				d.SelectRows("a.dss");
				d.Press("Yes");
				d.Area.EditEvent.Delete();
				Assert.Empty(d.Names());
				Assert.False(File.Exists(a + ".xml"));
			}
		}

		// Edit > Select all selects every dictation of the list; an empty list has nothing to select.
		[Fact]
		public void SelectAllSelectsEveryDictation()
		{
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				Assert.False(d.Area.EditEvent.SelectAllCheck());
			}
			DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			DictationFilesFixture.MakeDictation(work, "b.dss", 1);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.Area.EditEvent.SelectAll();
				Assert.Equal(2, d.Grid.SelectedRows.Count);
				Assert.True(d.Area.FileEvent.joinCheck());
			}
		}

		// Edit > Copy to folder / Move to folder put the selection into the folder chosen.
		[Fact]
		public void CopyAndMoveToTheChosenFolder()
		{
			DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			DictationFilesFixture.MakeDictation(work, "b.dss", 1);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss");
				d.Choose("Other");
				d.Area.EditEvent.CopyToFolder();
				d.SelectRows("b.dss");
				d.Choose("Other");
				d.Area.EditEvent.MoveToFolder();
				Assert.Equal(new[] { "a.dss" }, d.Names());
				Assert.Equal(new[] { "a.dss", "b.dss" }, new[] { Path.GetFileName(Directory.GetFiles(other, "a.*")[0]), Path.GetFileName(Directory.GetFiles(other, "b.*")[0]) });
			}
		}

		// A change of the selection asks the window to enable its toolbar buttons again, and the checks follow the selection.
		[Fact]
		public void SelectionRefreshesTheButtons()
		{
			DictationFilesFixture.MakeDictation(work, "b.ds2", 1);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				int refreshed = 0;
				d.Area.ToolbarRefresh += delegate { refreshed++; };
				Assert.False(d.Area.EditEvent.CutCheck());
				d.SelectRows("b.ds2");
				Assert.True(refreshed > 0);
				Assert.True(d.Area.EditEvent.CutCheck());
				Assert.True(d.Area.FileEvent.EditJobDataCheck());
			}
		}

		// The list's context menu offers the commands the window put into the pane, named as the main menu names them, enabled
		// as the selection allows.
		[Fact]
		public void ContextMenuReachesTheWindowsHandlers()
		{
			DictationFilesFixture.MakeDictation(work, "b.ds2", 1);
			using (Desk d = new Desk())
			{
				int encrypted = 0;
				d.Area.ContentsListsGridlines.EncryptHandler = delegate { encrypted++; };
				d.Area.ContentsListsGridlines.DeleteHandler = delegate { };
				d.Select(fx.Folders[0]);
				d.SelectRows("b.ds2");
				ContextMenuStrip menu = d.Grid.ContextMenuStrip;
				menu.Show(d.Grid, 5, 5);
				ToolStripItem encrypt = menu.Items[0], delete = menu.Items[1];
				Assert.Equal(new[] { "E&ncrypt", "&Delete" }, new[] { encrypt.Text, delete.Text });
				Assert.True(encrypt.Enabled);
				encrypt.PerformClick();
				menu.Close();
				Assert.Equal(1, encrypted);
				d.Grid.ClearSelection();
				menu.Show(d.Grid, 5, 5);
				Assert.False(menu.Items[0].Enabled);
				menu.Close();
			}
		}

		// Folder > New folder, Rename folder and Remove folder keep the user's folder in the options.
		[Fact]
		public void NewRenameAndRemoveFolder()
		{
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				Assert.False(d.Area.FolderEvent.RemoveFolderCheck(true) && d.Area.DictationTreeObj.Tree.SelectedNode.Nodes.Count > 0);
				d.Texts("Letters");
				d.Area.FolderEvent.NewFolder();
				FolderReference made = d.Area.DictationTreeObj.Tree.SelectedFolder;
				Assert.Equal("Letters", made.Name);
				Assert.True(Directory.Exists(Path.Combine(work, "Letters")));
				CfgFdFolder kept;
				Assert.Equal(Return.retSuccess, DictationFilesFixture.Options.GetCfgFdFolder((uint)made.FolderType, out kept));
				Assert.Equal(fx.Folders[0].uiType, kept.uiParent);

				d.Texts("Memos");
				d.Area.FolderEvent.RenameFolder();
				DictationFilesFixture.Options.GetCfgFdFolder((uint)made.FolderType, out kept);
				Assert.Equal("Memos", kept.strName);
				Assert.Equal("Memos", d.Area.DictationTreeObj.Tree.SelectedNode.Text);

				d.Press("Yes");
				d.Area.FolderEvent.RemoveFolder();
				Assert.Null(d.Find(d.Area.DictationTreeObj.Tree.Nodes, (uint)made.FolderType));
				Assert.NotEqual(Return.retSuccess, DictationFilesFixture.Options.GetCfgFdFolder((uint)made.FolderType, out kept));
			}
		}

		// The folders the installation made (Folder A-G) can't be removed or renamed, and a name with a path separator is refused.
		[Fact]
		public void BuiltInFoldersStayAndBadNamesAreRefused()
		{
			using (Desk d = new Desk())
			{
				d.Area.DictationTreeObj.Tree.SelectedNode = d.Find(d.Area.DictationTreeObj.Tree.Nodes, (uint)FolderType.Level_1);
				Assert.True(d.Area.FolderEvent.NewFolderCheck(true));
				Assert.False(d.Area.FolderEvent.RemoveFolderCheck(true));
				Assert.False(d.Area.FolderEvent.RenameFolderCheck(true));
				d.Select(fx.Folders[0]);
				int nodes = d.Area.DictationTreeObj.Tree.SelectedNode.Nodes.Count;
				d.Texts("a/b");
				d.Press("OK");
				d.Area.FolderEvent.NewFolder();
				Assert.Equal(nodes, d.Area.DictationTreeObj.Tree.SelectedNode.Nodes.Count);
			}
		}

		// Folder > Add folder takes an existing directory in; Folder settings change where a user's folder lies.
		[Fact]
		public void AddFolderAndChangeItsSettings()
		{
			string existing = Path.Combine(fx.Root, "Existing");
			DictationFilesFixture.MakeDictation(existing, "x.dss", 1);
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.Texts(existing);
				d.Area.FolderEvent.AddFolder();
				Assert.Equal("Existing", d.Area.DictationTreeObj.Tree.SelectedFolder.Name);
				Assert.Equal(new[] { "x.dss" }, d.Names());

				d.Texts("Elsewhere", other);
				d.Area.FolderEvent.FolderSettings();
				Assert.Equal("Elsewhere", d.Area.DictationTreeObj.Tree.SelectedFolder.Name);
				Assert.Empty(d.Names());
			}
		}
	}
}
