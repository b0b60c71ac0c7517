using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Menu item of a list column (Sort by).
	/// </summary>
	public class CustomToolStlipMenuItem : ToolStripMenuItem
	{
		public DSSDataGridView.ColumnType ColumnType { get; set; }
		public int Order { get; set; }
		public string ColumnKey { get; set; }
	}
}
