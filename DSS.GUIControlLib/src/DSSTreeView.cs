using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Tree of the work area. Other programs ask the main window to send the selected files by
	/// posting it the e-mail or FTP message.
	/// </summary>
	public class DSSTreeView : TreeView
	{
		/// <summary>
		/// Window message: submit the selection via e-mail.
		/// </summary>
		public int EMailMessage { get { return 0x8000 + 0x101; } }

		/// <summary>
		/// Window message: submit the selection via FTP.
		/// </summary>
		public int FTPMessage { get { return 0x8000 + 0x102; } }

		public DSSTreeView()
		{
			HideSelection = false;
		}
	}
}
