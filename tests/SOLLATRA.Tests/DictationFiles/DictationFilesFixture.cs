using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DSS.DssCodec;
using DSS.GUIControlLib;
using Microsoft.Win32;
using OptionManagement;

namespace SOLLATRA.Tests.DictationFiles
{
	// The Dictation Module's options read from the install folder the installer names in the registry, and two folders of
	// the user's own (custom folders below Folder A) in a unique temp directory, removed again at the end.
	public sealed class DictationFilesFixture : IDisposable
	{
		const string InstallKey = @"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install";
		// the installer's values (install mode, language, ...), put back at the end
		readonly SOLLATRA.Tests.Options.OptionsInstall install = new SOLLATRA.Tests.Options.OptionsInstall();
		readonly object oldPath;
		readonly bool createdHere;
		public readonly string Root = Path.Combine(Path.GetTempPath(), "dictfiles-" + Guid.NewGuid().ToString("N"));
		public readonly List<CfgFdFolder> Folders = new List<CfgFdFolder>();

		// the first folder's "Work" folder, emptied, so that each test starts with no dictations
		public string EmptyWork()
		{
			string work = Path.Combine(Root, "Work");
			if (Directory.Exists(work)) Directory.Delete(work, true);
			Directory.CreateDirectory(work);
			return work;
		}

		public DictationFilesFixture()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallKey))
			{
				oldPath = key.GetValue("Path");
				key.SetValue("Path", AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			}
			if (UtilDataManager.GetInstance() == null)
			{
				UtilDataManager.CreateInstance(ModuleType.typeDM, true);
				createdHere = true;
			}
			SOLLATRA.GUIResourceLib.Glossary.Initialize("app", UtilDataManager.GetInstance().CfgGeneral.strLanguageSelectionLanguage);
			Folders.Add(AddFolder("Work"));
			Folders.Add(AddFolder("Other"));
		}

		public static OptionManager Options => UtilDataManager.GetInstance().OptionManager;

		// A custom folder below Folder A made through the options, as Folder > New folder makes it.
		public CfgFdFolder AddFolder(string name)
		{
			CfgFdFolder folder;
			Options.CreateCfgFdFolder(out folder);
			folder.uiParent = (uint)FolderType.Level_1;
			folder.strName = name;
			folder.strPath = Path.Combine(Root, name);
			Options.AddCfgFdFolder(folder);
			return folder;
		}

		public void Dispose()
		{
			bool created = UtilDataManager.GetInstance() == null;
			if (created) UtilDataManager.CreateInstance(ModuleType.typeDM, true);
			MyFolders().ForEach(f => Options.RemoveCfgFdFolder(f));
			if (created || createdHere) UtilDataManager.DestoryInstance();
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallKey))
			{
				if (oldPath != null) key.SetValue("Path", oldPath); else key.DeleteValue("Path", false);
			}
			if (Directory.Exists(Root)) Directory.Delete(Root, true);
			install.Dispose();
		}

		// every custom folder below the temp directory, also those the tests made
		List<CfgFdFolder> MyFolders()
		{
			System.Collections.ArrayList all;
			Options.GetCfgFdFolderList(out all);
			List<CfgFdFolder> mine = new List<CfgFdFolder>();
			foreach (CfgFdFolder f in all)
			{
				if (f.uiType >= 1000 && (f.strPath ?? "").StartsWith(Root)) mine.Add(f);
			}
			return mine;
		}

		// A dictation made by hand: PCM audio of the given length (8 kHz, 16 bit, mono).
		public static string MakeDictation(string folder, string name, double seconds)
		{
			Directory.CreateDirectory(folder);
			DssAudio audio = new DssAudio { Channels = 1, SampleRate = 8000, BitsPerSample = 16, Data = new byte[(int)(seconds * 8000) * 2] };
			new Random(name.GetHashCode()).NextBytes(audio.Data);
			string path = Path.Combine(folder, name);
			audio.Write(path);
			return path;
		}
	}

	// The work area as MainWindow makes it, shown in a window, with a folder selected; modal dialogs that the commands
	// open are answered in turn by the queued answers.
	public sealed class Desk : IDisposable
	{
		public readonly Form Window = new Form { Width = 900, Height = 600 };
		public readonly WorkArea Area = new WorkArea { Dock = DockStyle.Fill };
		readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
		readonly Timer timer = new Timer { Interval = 100 };
		public readonly List<string> Dialogs = new List<string>();

		public Desk()
		{
			Area.ParentFormMain = Window;
			Window.Controls.Add(Area);
			Window.Show();
			Area.Initialize();
			int unanswered = 0;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.Modal && form.Visible)
					{
						if (answers.Count > 0)
						{
							Dialogs.Add(form.Text);
							answers.Dequeue()(form);
						}
						else if (++unanswered > 50)
						{
							// a dialog no test expected: cancelled after 5 s, so that nothing hangs
							Dialogs.Add("unexpected: " + form.Text);
							form.DialogResult = DialogResult.Cancel;
							unanswered = 0;
						}
						return;
					}
				}
			};
			timer.Start();
		}

		public void Select(CfgFdFolder folder)
		{
			Area.DictationTreeObj.Tree.SelectedNode = Find(Area.DictationTreeObj.Tree.Nodes, folder.uiType);
		}

		public TreeNode Find(TreeNodeCollection nodes, uint type)
		{
			foreach (TreeNode node in nodes)
			{
				FolderReference folder = node.Tag as FolderReference;
				if (folder != null && (uint)folder.FolderType == type) return node;
				TreeNode found = Find(node.Nodes, type);
				if (found != null) return found;
			}
			return null;
		}

		public DataGridView Grid => Area.ContentsListsGridlines.Grid;

		public List<string> Names()
		{
			List<string> names = new List<string>();
			foreach (DataGridViewRow row in Grid.Rows) names.Add(Path.GetFileName((string)row.Tag));
			return names;
		}

		public void SelectRows(params string[] names)
		{
			Grid.ClearSelection();
			foreach (DataGridViewRow row in Grid.Rows)
			{
				if (Array.IndexOf(names, Path.GetFileName((string)row.Tag)) >= 0) row.Selected = true;
			}
		}

		public string Cell(string name, string column)
		{
			foreach (DataGridViewRow row in Grid.Rows)
			{
				if (Path.GetFileName((string)row.Tag) == name) return (string)row.Cells[column].Value;
			}
			return null;
		}

		// answers: fill the text boxes in order and press OK / choose an item / press a button by its text
		public void Texts(params string[] values)
		{
			answers.Enqueue(form =>
			{
				int i = 0;
				foreach (Control c in All(form))
				{
					if (c is TextBox && i < values.Length) c.Text = values[i++];
				}
				form.DialogResult = DialogResult.OK;
			});
		}

		public void Choose(string item)
		{
			answers.Enqueue(form =>
			{
				foreach (Control c in All(form))
				{
					if (c is ComboBox) ((ComboBox)c).SelectedItem = item;
				}
				form.DialogResult = DialogResult.OK;
			});
		}

		public void Press(string button)
		{
			answers.Enqueue(form =>
			{
				foreach (Control c in All(form))
				{
					if (c is Button && c.Text.Replace("&", "") == button) { ((Button)c).PerformClick(); return; }
				}
			});
		}

		// the file dialog: the file name typed in, then Open
		public void OpenFile(string path)
		{
			answers.Enqueue(form =>
			{
				foreach (Control c in All(form))
				{
					if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)) c.Text = path;
				}
				foreach (Control c in All(form))
				{
					if (c is Button && c.Text.Replace("&", "") == "Open") { ((Button)c).PerformClick(); return; }
				}
			});
		}

		public void Answer(Action<Form> answer)
		{
			answers.Enqueue(answer);
		}

		public int Pending => answers.Count;

		static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in All(c)) yield return d;
			}
		}

		public void Dispose()
		{
			timer.Dispose();
			Window.Close();
			Window.Dispose();
		}
	}
}
