using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// The playback control bar hosted in a tool strip.
	/// </summary>
	public class ToolStripControlPanel : ToolStripControlHost
	{
		public ToolStripControlPanel()
			: base(new ControlPanel())
		{
		}

		public ControlPanel ControlPanelControl
		{
			get { return (ControlPanel)Control; }
		}
	}
}
