/*
 * Lists the folder's columns as check boxes, each checked from its setting's uiEnabled. On OK it
 * writes every check back into the same setting objects held in the caller's hashtable, so they
 * change in place.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// View > Columns to display: the columns of the folder's list, each shown when checked.
	/// </summary>
	public class ColumnsDialog : Form
	{
		private readonly CheckedListBox columnList;
		/// <summary>
		/// Holds the setting objects in the same order as the rows of columnList, so index i of one
		/// matches index i of the other; ok_Click depends on this.
		/// </summary>
		private readonly ArrayList listItems = new ArrayList();

		/// <param name="items">list settings of the folder (key -> UsrWcMainWindowListItem); OK writes the checks into their uiEnabled</param>
		public ColumnsDialog(Hashtable items)
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(260, 300);
			columnList = new CheckedListBox();
			columnList.SetBounds(10, 10, 240, 240);
			columnList.CheckOnClick = true;
			for (int i = 0; i < DSSDataGridView.ColumnKeyLength; i++)
			{
				UsrWcMainWindowListItem item = DSSDataGridView.GetMatchListItem(items, DSSDataGridView.GetColumnKey(i));
				// A column key with no setting gets neither a row nor an entry in listItems, so
				// the two lists stay aligned.
				if (item != null)
				{
					listItems.Add(item);
					columnList.Items.Add(DSSDataGridView.GetColumnName(DSSDataGridView.GetResourceID(i)), item.uiEnabled != 0);
				}
			}
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(94, 262, 75, 26);
			// Only OK has a handler; on Cancel the settings are left as they were.
			ok.Click += new EventHandler(ok_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(175, 262, 75, 26);
			Controls.Add(columnList);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private void ok_Click(object sender, EventArgs e)
		{
			// A checked row becomes 1 and an unchecked row becomes 0, for example three rows
			// checked, unchecked, checked give 1, 0, 1.
			for (int i = 0; i < listItems.Count; i++)
			{
				((UsrWcMainWindowListItem)listItems[i]).uiEnabled = columnList.GetItemChecked(i) ? 1u : 0u;
			}
		}
	}
}
