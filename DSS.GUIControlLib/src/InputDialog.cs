using System.Drawing;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// A small dialog asking for a few text values (Workgroup > Change repository / Change license server).
	/// </summary>
	public class InputDialog : Form
	{
		private readonly TextBox[] boxes;

		/// <param name="title">title of the dialog</param>
		/// <param name="labels">caption of each value</param>
		/// <param name="values">current values</param>
		public InputDialog(string title, string[] labels, string[] values)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 50 + labels.Length * 28);
			boxes = new TextBox[labels.Length];
			for (int i = 0; i < labels.Length; i++)
			{
				Label caption = new Label();
				caption.Text = labels[i];
				caption.SetBounds(12, 15 + i * 28, 110, 20);
				boxes[i] = new TextBox();
				boxes[i].SetBounds(126, 12 + i * 28, 282, 20);
				boxes[i].Text = values[i];
				Controls.Add(caption);
				Controls.Add(boxes[i]);
			}
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(252, ClientSize.Height - 33, 75, 25);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(333, ClientSize.Height - 33, 75, 25);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>
		/// The values entered, in the order of the captions.
		/// </summary>
		public string[] Values
		{
			get
			{
				string[] values = new string[boxes.Length];
				for (int i = 0; i < boxes.Length; i++)
				{
					values[i] = boxes[i].Text.Trim();
				}
				return values;
			}
			set
			{
				for (int i = 0; i < boxes.Length; i++)
				{
					boxes[i].Text = value[i];
				}
			}
		}
	}
}
