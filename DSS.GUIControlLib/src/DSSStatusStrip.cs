using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Status bar of the main window: user ID and the item count of the current list.
	/// </summary>
	public class DSSStatusStrip : StatusStrip
	{
		private readonly ToolStripStatusLabel idLabel;
		private readonly ToolStripStatusLabel countLabel;

		public DSSStatusStrip()
		{
			idLabel = new ToolStripStatusLabel();
			countLabel = new ToolStripStatusLabel();
			countLabel.Spring = true;
			countLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			Items.Add(idLabel);
			Items.Add(countLabel);
		}

		/// <summary>
		/// The content list the bar reports on.
		/// </summary>
		public ContentsListPane ContentList { get; set; }

		/// <summary>
		/// Writes the user ID.
		/// </summary>
		public void IDWrite()
		{
			idLabel.Text = System.Environment.UserName;
		}

		/// <summary>
		/// Shows the number of items and selected items of the list.
		/// </summary>
		public void SetDefaultStatus(DSSDataGridView view)
		{
			countLabel.Text = string.Format("{0} / {1}", view.SelectedRows.Count, view.Rows.Count);
		}
	}
}
