using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DSS.FileOperationLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Edit menu commands on the selected dictations: cut, copy and paste between folders, delete, select all,
	/// copy and move to a folder.
	/// </summary>
	public class EditEventOperation : EventOperation
	{
		/// <summary>
		/// Dictations cut or copied, waiting to be pasted.
		/// </summary>
		private readonly List<string> clipboardFiles = new List<string>();

		/// <summary>
		/// The dictations on the clipboard were cut: pasting moves them.
		/// </summary>
		private bool clipboardCut;

		public EditEventOperation(WorkArea workArea)
			: base(workArea)
		{
			workArea.ContentsListsGridlines.CreateContextMenu(workArea);
			workArea.InformationGridlines.CreateContextMenu(workArea);
			workArea.ContentsListsGridlines.selectionChangedEvent += delegate { workArea.ContentSelectionChanged(); };
		}

		public bool CopyCheck()
		{
			return WorkArea.GetSelectedDictations().Count > 0;
		}

		public bool CopyToFolderCheck()
		{
			return WorkArea.GetSelectedDictations().Count > 0 && GetOtherFolders().Count > 0;
		}

		public bool CutCheck()
		{
			return WorkArea.GetSelectedDictations().Count > 0;
		}

		public bool DeleteCheck()
		{
			return WorkArea.GetSelectedDictations().Count > 0;
		}

		public bool MoveToFolderCheck()
		{
			return WorkArea.GetSelectedDictations().Count > 0 && GetOtherFolders().Count > 0;
		}

		/// <summary>
		/// Something cut or copied is still there and the selected folder has a directory to paste into.
		/// </summary>
		public bool PasteCheck()
		{
			if (WorkArea.SelectedFolderDirectory == null)
			{
				return false;
			}
			foreach (string path in clipboardFiles)
			{
				if (File.Exists(path))
				{
					return true;
				}
			}
			return false;
		}

		public bool SelectAllCheck()
		{
			return WorkArea.ContentsListsGridlines.Grid.Rows.Count > 0;
		}

		public void Copy()
		{
			SetClipboard(false);
		}

		public void Cut()
		{
			SetClipboard(true);
		}

		private void SetClipboard(bool cut)
		{
			List<string> selected = WorkArea.GetSelectedDictations();
			if (selected.Count == 0)
			{
				return;
			}
			clipboardFiles.Clear();
			clipboardFiles.AddRange(selected);
			clipboardCut = cut;
		}

		/// <summary>
		/// Pastes the cut or copied dictations into the selected folder; cut ones are moved, and then the clipboard is empty.
		/// </summary>
		public void Paste()
		{
			if (!PasteCheck())
			{
				return;
			}
			string folder = WorkArea.SelectedFolderDirectory;
			Directory.CreateDirectory(folder);
			foreach (string path in clipboardFiles)
			{
				if (!File.Exists(path) || (clipboardCut && IsInFolder(path, folder)))
				{
					continue;
				}
				FileOperation.CopyDictation(path, folder, clipboardCut);
			}
			if (clipboardCut)
			{
				clipboardFiles.Clear();
			}
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Deletes the selected dictations once the user agreed.
		/// </summary>
		public void Delete()
		{
			List<string> selected = WorkArea.GetSelectedDictations();
			if (selected.Count == 0)
			{
				return;
			}
			if (MessageBox.Show(WorkArea.ParentFormMain, string.Format("Delete {0} dictation(s)?", selected.Count), "Delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			foreach (string path in selected)
			{
				FileOperation.DeleteDictation(path);
			}
			WorkArea.RefreshList();
		}

		public void SelectAll()
		{
			WorkArea.ContentsListsGridlines.Grid.SelectAll();
		}

		public void CopyToFolder()
		{
			ToFolder(false);
		}

		public void MoveToFolder()
		{
			ToFolder(true);
		}

		/// <summary>
		/// Copies or moves the selected dictations into the folder chosen from the other folders.
		/// </summary>
		private void ToFolder(bool move)
		{
			List<string> selected = WorkArea.GetSelectedDictations();
			List<FolderReference> folders = GetOtherFolders();
			if (selected.Count == 0 || folders.Count == 0)
			{
				return;
			}
			string[] names = new string[folders.Count];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = folders[i].Name;
			}
			using (InputForm form = new InputForm(move ? "Move to folder" : "Copy to folder"))
			{
				ComboBox choice = form.AddChoice("Folder", names, null);
				if (form.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK)
				{
					return;
				}
				string folder = WorkArea.GetFolderDirectory(folders[choice.SelectedIndex]);
				Directory.CreateDirectory(folder);
				foreach (string path in selected)
				{
					FileOperation.CopyDictation(path, folder, move);
				}
			}
			WorkArea.RefreshList();
		}

		/// <summary>
		/// The folders of the tree with a directory, except the selected one.
		/// </summary>
		private List<FolderReference> GetOtherFolders()
		{
			List<FolderReference> folders = new List<FolderReference>();
			string current = WorkArea.SelectedFolderDirectory;
			CollectFolders(WorkArea.DictationTreeObj.Tree.Nodes, current, folders);
			return folders;
		}

		private static void CollectFolders(TreeNodeCollection nodes, string current, List<FolderReference> folders)
		{
			foreach (TreeNode node in nodes)
			{
				FolderReference folder = node.Tag as FolderReference;
				string directory = WorkArea.GetFolderDirectory(folder);
				if (directory != null && directory != current)
				{
					folders.Add(folder);
				}
				CollectFolders(node.Nodes, current, folders);
			}
		}

		private static bool IsInFolder(string path, string folder)
		{
			return string.Equals(Path.GetFullPath(Path.GetDirectoryName(path)).TrimEnd(Path.DirectorySeparatorChar), Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar), StringComparison.Ordinal);
		}
	}
}
