/*
 * Shows a single row of playback and recording buttons. Each button is reachable only through a
 * Show… property that toggles its Visible flag, so the owner chooses which buttons appear. Command
 * keys reaching the bar go first to the owner's ProcessCmdKeyToDivert delegate, and normal
 * processing runs only when that delegate is unset or returns false.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Playback control bar (play/stop, rewind, fast forward and the recording buttons the module shows).
	/// </summary>
	public class ControlPanel : UserControl
	{
		/// <summary>
		/// Passes a key of the bar on to the owner's command key processing.
		/// </summary>
		public delegate bool ProcessCmdKeyToDivertDelegate(ref Message msg, Keys keyData);

		/// <summary>
		/// Stays null until the owner assigns it; a true result means the owner handled the key.
		/// </summary>
		public ProcessCmdKeyToDivertDelegate ProcessCmdKeyToDivert;

		private readonly FlowLayoutPanel buttonPanel;
		private readonly Button insertOverButton, micButton, toolButton, statusButton, recodeButton, recodeVerbalButton,
			finishedButton, pendingButton, cancelButton, userCustomizeButton, transcribeBarButton, instructionCommentButton, stopButton;

		public ControlPanel()
		{
			buttonPanel = new FlowLayoutPanel();
			buttonPanel.Dock = DockStyle.Fill;
			// With wrapping off, the buttons stay on one row. Hidden buttons take no space in the
			// flow, so the visible ones close up.
			buttonPanel.WrapContents = false;
			Controls.Add(buttonPanel);
			insertOverButton = AddButton("Insert");
			micButton = AddButton("Mic");
			toolButton = AddButton("Tool");
			statusButton = AddButton("Status");
			recodeButton = AddButton("Rec");
			recodeVerbalButton = AddButton("Verbal");
			stopButton = AddButton("Stop");
			finishedButton = AddButton("Finished");
			pendingButton = AddButton("Pending");
			cancelButton = AddButton("Cancel");
			userCustomizeButton = AddButton("Custom");
			transcribeBarButton = AddButton("Bar");
			instructionCommentButton = AddButton("Instr.");
			// A height of 32 fits the 26-pixel buttons plus the default 3-pixel margins above and
			// below.
			Size = new Size(420, 32);
		}

		/// <summary>
		/// Buttons are added in call order, so the constructor's order is their left-to-right order
		/// on the bar; AutoSize widens each button to fit its text.
		/// </summary>
		private Button AddButton(string text)
		{
			Button button = new Button();
			button.Text = text;
			button.AutoSize = true;
			button.Height = 26;
			buttonPanel.Controls.Add(button);
			return button;
		}

		/// <summary>
		/// The getters read Control.Visible, which stays false while the bar itself is not shown,
		/// even after the property was set to true.
		/// </summary>
		public bool ShowInsertOverButton { get { return insertOverButton.Visible; } set { insertOverButton.Visible = value; } }
		public bool ShowMicButton { get { return micButton.Visible; } set { micButton.Visible = value; } }
		public bool ShowToolButton { get { return toolButton.Visible; } set { toolButton.Visible = value; } }
		public bool ShowStatusButton { get { return statusButton.Visible; } set { statusButton.Visible = value; } }
		public bool ShowRecodeButton { get { return recodeButton.Visible; } set { recodeButton.Visible = value; } }
		public bool ShowRecodeVerbalButton { get { return recodeVerbalButton.Visible; } set { recodeVerbalButton.Visible = value; } }
		public bool ShowFinifshedButton { get { return finishedButton.Visible; } set { finishedButton.Visible = value; } }
		public bool ShowPendingButton { get { return pendingButton.Visible; } set { pendingButton.Visible = value; } }
		public bool ShowCancelButton { get { return cancelButton.Visible; } set { cancelButton.Visible = value; } }
		public bool ShowUserCustomizeButton { get { return userCustomizeButton.Visible; } set { userCustomizeButton.Visible = value; } }
		public bool ShowTransciribeBarButton { get { return transcribeBarButton.Visible; } set { transcribeBarButton.Visible = value; } }
		public bool ShowInstructionCommentButton { get { return instructionCommentButton.Visible; } set { instructionCommentButton.Visible = value; } }
		public bool ShowStopButton { get { return stopButton.Visible; } set { stopButton.Visible = value; } }

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// The delegate may change msg through ref before returning false, and base processing
			// then sees the changed message.
			if (ProcessCmdKeyToDivert != null && ProcessCmdKeyToDivert(ref msg, keyData))
			{
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
