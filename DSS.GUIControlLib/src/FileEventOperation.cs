using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// File and voice recognition commands on the selected dictations.
	/// </summary>
	public partial class FileEventOperation : EventOperation
	{
		public delegate void ToolItemRefreshEvent();
		public event ToolItemRefreshEvent toolItemRefreshEvent;
		public event EventHandler SelectSpeaekerEvent;
		public ContentsListPane ContentList { get { return WorkArea.ContentsListsGridlines; } }
		public ControlPanel ControlPanel { get; set; }
		public bool IsRealTimeVRProcessing { get; set; }
		
		/// <summary>
		/// Window message: activate the main window.
		/// </summary>
		public int MainWindowActiveID { get { return 0x8000 + 0x103; } }

		public FileEventOperation(WorkArea workArea)
			: base(workArea)
		{
		}

		/// <summary>
		/// File > Exit can always be chosen.
		/// </summary>
		public bool ExitCheck()
		{
			return true;
		}

		/// <summary>
		/// File > Exit: keeps the lists' settings before the window closes.
		/// </summary>
		public void Exit()
		{
			saveLists();
		}

		/// <summary>
		/// Keeps the column widths of the content list in the list settings of the selected folder.
		/// </summary>
		public void saveLists()
		{
			FolderReference folder = WorkArea.DictationTreeObj.Tree.SelectedFolder;
			UtilDataManager manager = UtilDataManager.GetInstance();
			if (folder == null || manager == null)
			{
				return;
			}
			OptionManagement.UsrWcMainWindowListView view = manager.GetUsrMainWindowListViews(folder.FolderType);
			if (view == null)
			{
				return;
			}
			System.Collections.Hashtable items = view.cntItems;
			foreach (System.Windows.Forms.DataGridViewColumn column in WorkArea.ContentsListsGridlines.Grid.Columns)
			{
				OptionManagement.UsrWcMainWindowListItem item = DSSDataGridView.GetMatchListItem(items, column.Name);
				if (item != null)
				{
					item.uiWidth = (uint)column.Width;
				}
			}
			view.cntItems = items;
		}
	}
}
