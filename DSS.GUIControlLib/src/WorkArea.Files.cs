using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DSS.DictationLib;
using DSS.FileOperationLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// The dictations of the selected folder in the content list, and the selection the file and edit commands act on.
	/// </summary>
	public partial class WorkArea
	{
		/// <summary>
		/// Directory of a folder, its alias ([PersonalFolder]...) resolved by the options; null when the folder has none.
		/// </summary>
		internal static string GetFolderDirectory(FolderReference folder)
		{
			if (folder == null || string.IsNullOrEmpty(folder.Path))
			{
				return null;
			}
			string directory = folder.Path;
			UtilDataManager manager = UtilDataManager.GetInstance();
			string resolved;
			if (manager != null && manager.OptionManager != null && manager.OptionManager.Alias2Dir(folder.Path, out resolved))
			{
				directory = resolved;
			}
			return directory.Replace('\\', Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Directory of the selected folder (null when none).
		/// </summary>
		internal string SelectedFolderDirectory
		{
			get { return GetFolderDirectory(DictationTreeObj.Tree.SelectedFolder); }
		}

		/// <summary>
		/// Paths of the dictations selected in the content list, in list order.
		/// </summary>
		internal List<string> GetSelectedDictations()
		{
			List<DataGridViewRow> rows = new List<DataGridViewRow>();
			foreach (DataGridViewRow row in ContentsListsGridlines.Grid.SelectedRows)
			{
				rows.Add(row);
			}
			rows.Sort(delegate(DataGridViewRow a, DataGridViewRow b) { return a.Index.CompareTo(b.Index); });
			List<string> paths = new List<string>();
			foreach (DataGridViewRow row in rows)
			{
				string path = row.Tag as string;
				if (path != null && File.Exists(path))
				{
					paths.Add(path);
				}
			}
			return paths;
		}

		/// <summary>
		/// Puts the dictations of the selected folder (or recorder folder) into the content list, one row each; dictations that were selected stay selected.
		/// </summary>
		private void FillContentList(List<string> selected)
		{
			DSSDataGridView grid = ContentsListsGridlines.Grid;
			grid.Rows.Clear();
			string directory = SelectedFolderDirectory ?? DeviceTreeObj.Tree.SelectedFolderPath;
			if (directory == null || grid.Columns.Count == 0)
			{
				return;
			}
			foreach (string path in FileOperation.GetDictationFiles(directory))
			{
				DictationReference dictation = FileOperation.GetJobData(path);
				DataGridViewRow row = new DataGridViewRow();
				row.CreateCells(grid);
				row.Tag = path;
				foreach (DataGridViewColumn column in grid.Columns)
				{
					row.Cells[column.Index].Value = GetCellText(column.Name, path, dictation);
				}
				grid.Rows.Add(row);
			}
			grid.ClearSelection();
			foreach (DataGridViewRow row in grid.Rows)
			{
				row.Selected = selected.Contains((string)row.Tag);
			}
		}

		private static string GetCellText(string columnKey, string path, DictationReference dictation)
		{
			switch (columnKey)
			{
				case "file_name":
					return Path.GetFileName(path);
				case "author_id":
					return dictation.AuthorID;
				case "work_type":
					return dictation.WorkTypeID;
				case "status":
					return FileOperation.IsEncrypted(path) ? "Encrypted" : dictation.DictationStatus.ToString();
				case "priority":
					return dictation.PriorityStatus.ToString();
				case "length":
					return TimeSpan.FromSeconds(Math.Round(FileOperation.GetLength(path))).ToString();
				case "recording_start":
					return File.GetCreationTime(path).ToString();
				case "recording_end":
					return File.GetLastWriteTime(path).ToString();
				case "comment":
					return dictation.Comment;
				default:
					return null;
			}
		}

		/// <summary>
		/// The selection of the content list changed: the toolbar buttons are enabled as it allows.
		/// </summary>
		internal void ContentSelectionChanged()
		{
			if (ToolbarRefresh != null)
			{
				ToolbarRefresh();
			}
		}

		/// <summary>
		/// Path of the selection as the title bar shows it: the folder in the tree, and the dictation when the list was clicked.
		/// </summary>
		public string GetVirtualSelectedItmPath(object sender, EventArgs e)
		{
			TreeNode node = DictationTreeObj.Tree.SelectedNode;
			if (node == null)
			{
				return string.Empty;
			}
			string path = node.FullPath;
			DataGridViewRow row = ContentsListsGridlines.Grid.CurrentRow;
			if (sender is DataGridView && row != null && row.Tag is string)
			{
				path += DictationTreeObj.Tree.PathSeparator + Path.GetFileName((string)row.Tag);
			}
			return path;
		}
	}
}
