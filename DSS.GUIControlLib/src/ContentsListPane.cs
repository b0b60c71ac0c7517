using System;
using System.Windows.Forms;
using DSS.DictationLib;
using DSS.FileOperationLib;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Content list of the selected folder with its filter and inline-edit buttons.
	/// </summary>
	public class ContentsListPane : PaneBase
	{
		private readonly ToolStrip toolStrip;
		private uint inlineEditEnable;

		public ContentsListPane()
			: base(new DSSDataGridView())
		{
			toolStrip = new ToolStrip();
			toolStrip.Dock = DockStyle.Top;
			toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			ContentsFilter = new ToolStripButton("Filter");
			ContentsInline = new ToolStripButton("Inline edit");
			toolStrip.Items.Add(ContentsFilter);
			toolStrip.Items.Add(ContentsInline);
			Controls.Add(toolStrip);
			Grid.CellBeginEdit += new DataGridViewCellCancelEventHandler(Grid_CellBeginEdit);
			Grid.CellEndEdit += new DataGridViewCellEventHandler(Grid_CellEndEdit);
		}

		/// <summary>
		/// Filter on/off button; the owner handles its click.
		/// </summary>
		public ToolStripButton ContentsFilter { get; private set; }

		/// <summary>
		/// Inline edit on/off button; the owner handles its click.
		/// </summary>
		public ToolStripButton ContentsInline { get; private set; }

		/// <summary>
		/// The list is being refreshed.
		/// </summary>
		public bool Isupdate { get; set; }

		/// <summary>
		/// Inline edit of the cells: 1 on, 0 off.
		/// </summary>
		public uint InlineEditEnable
		{
			get { return inlineEditEnable; }
			set
			{
				inlineEditEnable = value;
				Grid.ReadOnly = (value == 0);
				ContentsInline.Checked = (value != 0);
			}
		}

		/// <summary>
		/// Takes the filter setting of the options (UsrOtherSettings.uiFilter) over onto the filter button.
		/// </summary>
		public void filterOnOffButton_Click(object sender, EventArgs e)
		{
			UtilDataManager manager = UtilDataManager.GetInstance();
			ContentsFilter.Checked = (manager != null && manager.UserOtherSettings != null && manager.UserOtherSettings.uiFilter == 1);
		}

		/// <summary>
		/// Shows the inline edit state on its button.
		/// </summary>
		public void inlineEditButton_Click(object sender, EventArgs e)
		{
			ContentsInline.Checked = (inlineEditEnable != 0);
		}

		/// <summary>
		/// Inline edit: only the columns of the job data that File > Edit job data edits as text can be edited.
		/// </summary>
		private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			string key = Grid.Columns[e.ColumnIndex].Name;
			e.Cancel = (key != "author_id" && key != "work_type" && key != "comment");
		}

		/// <summary>
		/// Keeps the value entered in the dictation's job data.
		/// </summary>
		private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			string path = (string)Grid.Rows[e.RowIndex].Tag;
			string value = (string)Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value ?? string.Empty;
			DictationReference dictation = FileOperation.GetJobData(path);
			switch (Grid.Columns[e.ColumnIndex].Name)
			{
				case "author_id":
					dictation.AuthorID = value;
					break;
				case "work_type":
					dictation.WorkTypeID = value;
					break;
				case "comment":
					dictation.Comment = value;
					break;
			}
			FileOperation.SetDictationToPath(path, dictation);
		}

		/// <summary>
		/// Sorts the list by the column (ascending, or descending when it was already sorted ascending by it).
		/// </summary>
		public void Sort(DSSDataGridView.ColumnType column)
		{
			DataGridViewColumn gridColumn = Grid.Columns[DSSDataGridView.GetColumnKey((int)column)];
			if (gridColumn == null)
			{
				return;
			}
			System.ComponentModel.ListSortDirection direction = System.ComponentModel.ListSortDirection.Ascending;
			if (Grid.SortedColumn == gridColumn && Grid.SortOrder == SortOrder.Ascending)
			{
				direction = System.ComponentModel.ListSortDirection.Descending;
			}
			Grid.Sort(gridColumn, direction);
		}
	}
}
