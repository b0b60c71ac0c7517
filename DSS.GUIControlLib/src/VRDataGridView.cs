using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Grid of the voice recognition queue: one row per waiting dictation, in queue order, with a check box.
	/// The queue commands act on the checked rows as well as on the dictations selected in the content list.
	/// </summary>
	public class VRDataGridView : DSSDataGridView
	{
		/// <summary>
		/// Tells whether a queue command can run now.
		/// </summary>
		public delegate bool EnableCheck();

		public VRDataGridView()
		{
			ReadOnly = false;
			DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
			check.Width = 24;
			Columns.Add(check);
			Columns.Add("file_name", "File name");
			Columns[1].ReadOnly = true;
			Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		/// <summary>
		/// Shows the queue; dictations checked before stay checked.
		/// </summary>
		public void SetQueue(List<string> queue)
		{
			List<string> checkedItems = CheckedItems;
			Rows.Clear();
			foreach (string path in queue)
			{
				int index = Rows.Add(checkedItems.Contains(path), Path.GetFileName(path));
				Rows[index].Tag = path;
			}
		}

		/// <summary>
		/// Paths of the checked rows, in queue order.
		/// </summary>
		public List<string> CheckedItems
		{
			get
			{
				EndEdit();
				List<string> paths = new List<string>();
				foreach (DataGridViewRow row in Rows)
				{
					if (true.Equals(row.Cells[0].Value))
					{
						paths.Add((string)row.Tag);
					}
				}
				return paths;
			}
		}

		/// <summary>
		/// Checks or unchecks every row.
		/// </summary>
		public void CheckAll(bool value)
		{
			EndEdit();
			foreach (DataGridViewRow row in Rows)
			{
				row.Cells[0].Value = value;
			}
		}
	}
}
