using System;
using System.Windows.Forms;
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
		/// Takes the filter setting of the options (UsrOtherSettings.uiFilter) over; the rows the filter keeps arrive with issue 12 (lists).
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
