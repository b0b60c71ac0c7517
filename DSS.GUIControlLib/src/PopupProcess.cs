using System.Drawing;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// "Please wait" window shown while running work ends.
	/// </summary>
	public class PopupProcess : Form
	{
		private readonly Label messageLabel;
		private readonly PictureBox pictureBox;

		public PopupProcess()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Size = new Size(360, 110);
			pictureBox = new PictureBox();
			pictureBox.SetBounds(12, 20, 32, 32);
			pictureBox.Image = SystemIcons.Information.ToBitmap();
			messageLabel = new Label();
			messageLabel.SetBounds(56, 20, 280, 50);
			Controls.Add(pictureBox);
			Controls.Add(messageLabel);
		}

		/// <summary>
		/// Text of the work being waited for.
		/// </summary>
		public string ProcessMessage
		{
			get { return messageLabel.Text; }
			set { messageLabel.Text = value; }
		}

		/// <summary>
		/// Shows the picture beside the message.
		/// </summary>
		public bool PictureBoxImage
		{
			get { return pictureBox.Visible; }
			set { pictureBox.Visible = value; }
		}
	}
}
