using DSS.FileOperationLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Base of the command groups of the work area (File, Edit, View, Play, Tools, Device, Folder, Help, Workgroup).
	/// </summary>
	public class EventOperation
	{
		/// <summary>
		/// A hotkey (name id, key stroke) was changed.
		/// </summary>
		public delegate void HotkeyRefreshEvent(uint name, uint stroke);

		public EventOperation(WorkArea workArea)
		{
			WorkArea = workArea;
		}

		/// <summary>
		/// The work area the commands act on.
		/// </summary>
		protected WorkArea WorkArea { get; private set; }

		/// <summary>
		/// An asynchronous file command ended: the lists show the result.
		/// </summary>
		public void ComandSpecEvent(object sender, AsyncCommandCompletedEventArgs e)
		{
			if (WorkArea.InvokeRequired)
			{
				WorkArea.BeginInvoke(new System.Action(WorkArea.RefreshList));
			}
			else
			{
				WorkArea.RefreshList();
			}
		}
	}
}
