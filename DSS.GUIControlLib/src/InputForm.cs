/*
 * Builds a small dialog whose rows are added one call at a time. Each AddText or AddChoice call
 * appends a label and its control to a two-column table and returns the control, so the caller can
 * read the value after the dialog closes with OK or Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Small dialog asking the values a command needs: one labelled text box or choice per row, OK and Cancel.
	/// </summary>
	public class InputForm : Form
	{
		private readonly TableLayoutPanel table;

		public InputForm(string title)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			table = new TableLayoutPanel();
			table.ColumnCount = 2;
			table.AutoSize = true;
			table.Dock = DockStyle.Fill;
			table.Padding = new Padding(8);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.AutoSize = true;
			buttons.Dock = DockStyle.Bottom;
			// Cancel is added first, so the right-to-left flow puts it at the right edge with OK
			// to its left.
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			// Enter presses OK and Escape presses Cancel, and each closes the dialog with its
			// DialogResult.
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.Add(table);
			Controls.Add(buttons);
		}

		public TextBox AddText(string label, string value, bool password)
		{
			TextBox box = new TextBox();
			box.Width = 260;
			box.Text = value ?? string.Empty;
			box.UseSystemPasswordChar = password;
			AddRow(label, box);
			return box;
		}

		public ComboBox AddChoice(string label, object[] items, object selected)
		{
			ComboBox box = new ComboBox();
			box.Width = 260;
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.Items.AddRange(items);
			// If the selected value is not among the items, SelectedIndex stays -1 and the first
			// item is chosen instead. With no items, nothing is selected.
			box.SelectedItem = selected;
			if (box.SelectedIndex < 0 && items.Length > 0)
			{
				box.SelectedIndex = 0;
			}
			AddRow(label, box);
			return box;
		}

		/// <summary>
		/// The label goes in first and the control second. With two columns, each pair fills one
		/// row, so the order of the calls is the order of the rows.
		/// </summary>
		private void AddRow(string label, Control control)
		{
			Label text = new Label();
			text.Text = label;
			text.AutoSize = true;
			text.Anchor = AnchorStyles.Left;
			table.Controls.Add(text);
			table.Controls.Add(control);
		}
	}
}
