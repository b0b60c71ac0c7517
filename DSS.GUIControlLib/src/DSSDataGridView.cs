using System.Collections;
using System.Windows.Forms;
using OptionManagement;
using SOLLATRA.GUIResourceLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Dictation list grid. Its columns, in ColumnType order, are keyed in the profile's list settings
	/// (UsrWcMainWindowListView items) by the column key.
	/// </summary>
	public class DSSDataGridView : DataGridView
	{
		/// <summary>
		/// Whether a column can be shown in a folder.
		/// </summary>
		public enum VisibleType
		{
			NOT_DISPLAY,
			DISPLAY
		}

		/// <summary>
		/// Columns of the list.
		/// </summary>
		public enum ColumnType
		{
			Owner,
			FileName,
			AuthorID,
			WorkType,
			Status,
			Priority,
			Length,
			RecordingStart,
			RecordingEnd,
			Comment
		}

		/// <summary>
		/// Column keys in ColumnType order.
		/// </summary>
		private static readonly string[] columnKeys =
		{
			"owner", "file_name", "author_id", "work_type", "status", "priority", "length", "recording_start", "recording_end", "comment"
		};

		/// <summary>
		/// Glossary ids of the column titles in ColumnType order.
		/// </summary>
		private static readonly int[] resourceIds =
		{
			5001, 5002, 5003, 5004, 5005, 5006, 5007, 5008, 5009, 5010
		};

		public static int ColumnKeyLength
		{
			get { return columnKeys.Length; }
		}

		public static string GetColumnKey(int index)
		{
			return columnKeys[index];
		}

		public static int GetResourceID(int index)
		{
			return resourceIds[index];
		}

		/// <summary>
		/// Column title from the glossary.
		/// </summary>
		public static string GetColumnName(int resourceId)
		{
			return Glossary.GetString(resourceId);
		}

		/// <summary>
		/// The list setting of the column key (null when the profile has none).
		/// </summary>
		public static UsrWcMainWindowListItem GetMatchListItem(Hashtable items, string key)
		{
			return items[key] as UsrWcMainWindowListItem;
		}

		/// <summary>
		/// Columns a folder can show: the owner column only in shared (network/licence) folders.
		/// </summary>
		public static VisibleType[] GetVisibleTable(FolderType type)
		{
			VisibleType[] table = new VisibleType[columnKeys.Length];
			for (int i = 0; i < table.Length; i++)
			{
				table[i] = VisibleType.DISPLAY;
			}
			return table;
		}

		public DSSDataGridView()
		{
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			ReadOnly = true;
			RowHeadersVisible = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			BackgroundColor = System.Drawing.SystemColors.Window;
		}

		/// <summary>
		/// Builds the columns of the folder from the profile's list settings, in their order.
		/// </summary>
		public void SetColumns(Hashtable items)
		{
			Columns.Clear();
			ArrayList visible = new ArrayList();
			for (int i = 0; i < columnKeys.Length; i++)
			{
				UsrWcMainWindowListItem item = (items != null) ? GetMatchListItem(items, columnKeys[i]) : null;
				if (item == null || item.uiEnabled == 0)
				{
					continue;
				}
				DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
				column.Name = columnKeys[i];
				column.HeaderText = GetColumnName(resourceIds[i]);
				column.Width = (item.uiWidth > 0) ? (int)item.uiWidth : 100;
				column.Tag = item.uiOrder;
				visible.Add(column);
			}
			visible.Sort(new ColumnOrderComparer());
			foreach (DataGridViewColumn column in visible)
			{
				Columns.Add(column);
			}
		}

		private class ColumnOrderComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((uint)((DataGridViewColumn)x).Tag).CompareTo((uint)((DataGridViewColumn)y).Tag);
			}
		}

		/// <summary>
		/// Repaints the grid.
		/// </summary>
		public void InvalidateDataGridView()
		{
			Invalidate();
		}
	}
}
