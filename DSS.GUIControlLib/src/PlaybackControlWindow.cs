using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// View > Switch to playback control window: a small window in front with the play controls (rewind, play/stop,
	/// fast forward) on the selected dictation while the main window is hidden. Its position and status bar are kept in
	/// UsrWcPlaybackControlWindow; closing it brings the main window back (WorkArea.PlayBackFormClose).
	/// </summary>
	public class PlaybackControlWindow : Form
	{
		private readonly WorkArea workArea;
		private readonly Button rewindButton, playStopButton, fastForwardButton;
		private readonly StatusStrip statusStrip;
		private readonly ToolStripStatusLabel statusLabel;
		private readonly Timer stateTimer;

		public PlaybackControlWindow(WorkArea workArea)
		{
			this.workArea = workArea;
			UsrWcPlaybackControlWindow option = UtilDataManager.GetInstance().UsrPlaybackControlWindow;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			MaximizeBox = MinimizeBox = false;
			TopMost = true;
			Text = "Playback control";
			StartPosition = FormStartPosition.Manual;
			Location = new Point((int)option.uiPositionX, (int)option.uiPositionY);
			ClientSize = new Size(260, 60);

			FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
			buttonPanel.Dock = DockStyle.Fill;
			rewindButton = RecordingWindow.AddButton(buttonPanel, "<<", delegate { workArea.PlayEvent.Rewind(); });
			playStopButton = RecordingWindow.AddButton(buttonPanel, "Play/Stop", delegate { workArea.PlayEvent.PlayStop(); });
			fastForwardButton = RecordingWindow.AddButton(buttonPanel, ">>", delegate { workArea.PlayEvent.FastForward(); });
			statusLabel = new ToolStripStatusLabel();
			statusStrip = new StatusStrip();
			statusStrip.Items.Add(statusLabel);
			statusStrip.Visible = (option.uiStatusBar != 0);
			Controls.Add(buttonPanel);
			Controls.Add(statusStrip);

			stateTimer = new Timer();
			stateTimer.Interval = 500;
			stateTimer.Tick += delegate { UpdateState(); };
			stateTimer.Start();
			UpdateState();
		}

		/// <summary>
		/// Enables the buttons as the Play commands allow and shows the dictation and its position.
		/// </summary>
		private void UpdateState()
		{
			PlayEventOperation play = workArea.PlayEvent;
			rewindButton.Enabled = play.RewindCheck();
			playStopButton.Enabled = play.PlayStopCheck();
			fastForwardButton.Enabled = play.FastForwardCheck();
			DSS.PlayerLib.DictationPlayer player = play.PlayButtonEventOperation.Player;
			statusLabel.Text = (player.FilePath == null) ? string.Empty
				: Path.GetFileName(player.FilePath) + "  " + TimeSpan.FromSeconds(Math.Round(player.Position));
		}

		/// <summary>
		/// Keeps the position and shows the main window again.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			stateTimer.Dispose();
			UsrWcPlaybackControlWindow option = UtilDataManager.GetInstance().UsrPlaybackControlWindow;
			option.uiPositionX = (uint)Math.Max(0, Left);
			option.uiPositionY = (uint)Math.Max(0, Top);
			UtilDataManager.GetInstance().OptionManager.SetUsrWcPlaybackControlWindow(option);
			base.OnFormClosed(e);
			workArea.ShowAll();
			workArea.OnPlayBackFormClose();
		}
	}
}
