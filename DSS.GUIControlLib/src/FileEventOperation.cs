using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// File and voice recognition commands on the selected dictations.
	/// Its commands arrive with issue 12 (file) and issue 13 (recording, VR); until then each check answers that the command can't run and each command throws.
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

		public bool AdaptAllFilesCheck()
		{
			return false;
		}

		public bool AddFieldsToTemplateCheck()
		{
			return false;
		}

		public bool CheckAllItemsCheck()
		{
			return false;
		}

		public bool DoAcoAdaptCheck()
		{
			return false;
		}

		public bool DoVocAdaptCheck()
		{
			return false;
		}

		public bool EnablesAddToAdaptationWaitingList()
		{
			return false;
		}

		public bool UncheckAllItemsCheck()
		{
			return false;
		}

		public void AdaptAllFiles()
		{
			throw new NotImplementedException("AdaptAllFiles: issue 12 (file) and issue 13 (recording, VR)");
		}

		public void AddToAdaptationWaitingList()
		{
			throw new NotImplementedException("AddToAdaptationWaitingList: issue 12 (file) and issue 13 (recording, VR)");
		}

		public void CheckAllItemsInQueue()
		{
			throw new NotImplementedException("CheckAllItemsInQueue: issue 12 (file) and issue 13 (recording, VR)");
		}

		public void DoAcoAdapt()
		{
			throw new NotImplementedException("DoAcoAdapt: issue 12 (file) and issue 13 (recording, VR)");
		}

		public void DoVocAdapt()
		{
			throw new NotImplementedException("DoVocAdapt: issue 12 (file) and issue 13 (recording, VR)");
		}

		public void ShowAddFieldsDialog(OptionManagement.ProfileType type)
		{
			throw new NotImplementedException("ShowAddFieldsDialog: issue 12 (file) and issue 13 (recording, VR)");
		}

		public void UncheckAllItemsInQueue()
		{
			throw new NotImplementedException("UncheckAllItemsInQueue: issue 12 (file) and issue 13 (recording, VR)");
		}
	}
}
