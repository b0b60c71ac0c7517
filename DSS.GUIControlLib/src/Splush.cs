using System.Drawing;
using System.Windows.Forms;
using OptionManagement;
using SOLLATRA.GUIResourceLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Splash window with a progress bar shown while a module starts.
	/// </summary>
	public class Splush : Form
	{
		private readonly ProgressBar progressBar;
		private readonly Label titleLabel;

		public Splush(ModuleType type)
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			Size = new Size(400, 120);
			BackColor = Color.White;
			titleLabel = new Label();
			titleLabel.Text = (type == ModuleType.typeTM) ? "Transcription Module" : "Dictation Module";
			titleLabel.Font = new Font("Arial", 14F, FontStyle.Bold);
			titleLabel.SetBounds(20, 25, 360, 30);
			progressBar = new ProgressBar();
			progressBar.SetBounds(20, 80, 360, 16);
			progressBar.Minimum = 0;
			progressBar.Maximum = 100;
			Controls.Add(titleLabel);
			Controls.Add(progressBar);
		}

		/// <summary>
		/// Centres the splash on the point.
		/// </summary>
		public void SetSplashPosition(Point point)
		{
			Location = new Point(point.X - Width / 2, point.Y - Height / 2);
		}

		/// <summary>
		/// Moves the progress bar to the position (0-100).
		/// </summary>
		public void StepUpProgress(int position)
		{
			progressBar.Value = System.Math.Max(progressBar.Minimum, System.Math.Min(progressBar.Maximum, position));
			progressBar.Refresh();
		}
	}
}
