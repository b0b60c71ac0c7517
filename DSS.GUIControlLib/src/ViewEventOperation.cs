using System;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// View menu commands. Each toggle property switches its setting in the user's options and returns the new state.
	/// </summary>
	public class ViewEventOperation : EventOperation
	{
		/// <summary>
		/// The toolbar icon size changed.
		/// </summary>
		public delegate void ToolbarRefresh(CommonMethods.IconSize size);

		public event ToolbarRefresh toolbarRefresh;

		/// <summary>
		/// The property pane must be shown (asked from the playback control).
		/// </summary>
		public event EventHandler PropertyViewEvent;

		public ViewEventOperation(WorkArea workArea)
			: base(workArea)
		{
		}

		public ContentsListPane ContentList { get { return WorkArea.ContentsListsGridlines; } }
		public ControlPanel ControlPanel { get; set; }
		public DeviceTreeView deviceTreeView { get { return WorkArea.DeviceTreeObj.Tree; } }
		public DictationTreeView dictationTreeView { get { return WorkArea.DictationTreeObj.Tree; } }

		private static UsrWcMainWindow MainWindowOption
		{
			get { return UtilDataManager.GetInstance().UserMainWindow; }
		}

		private static UsrOtherSettings OtherOption
		{
			get { return UtilDataManager.GetInstance().UserOtherSettings; }
		}

		/// <summary>
		/// Toggles the folder navigation pane; returns true when it is now hidden (WorkArea.DisplayNavigationPane).
		/// </summary>
		public bool FolderNavigation
		{
			get
			{
				bool hidden = !WorkArea.DisplayNavigationPane;
				MainWindowOption.uiFolderNavigationPane = hidden ? 0u : 1u;
				return hidden;
			}
		}

		/// <summary>
		/// Toggles the property pane; returns true when it is now hidden.
		/// </summary>
		public bool PropertyWindow
		{
			get
			{
				bool hidden = !WorkArea.DisplayPropertyPane;
				MainWindowOption.uiPropertyPane = hidden ? 0u : 1u;
				return hidden;
			}
		}

		/// <summary>
		/// Toggles the information pane; returns true when it is now hidden.
		/// </summary>
		public bool InformationWindow
		{
			get
			{
				bool hidden = !WorkArea.DisplayInformationPane;
				MainWindowOption.uiInformationPane = hidden ? 0u : 1u;
				return hidden;
			}
		}

		/// <summary>
		/// Toggles the standard toolbar; returns true when it is now shown.
		/// </summary>
		public bool ToolBarStandard
		{
			get { return Toggle(MainWindowOption.clsTbStandard.uiEnabled, v => MainWindowOption.clsTbStandard.uiEnabled = v); }
		}

		public bool ToolBarEdit
		{
			get { return Toggle(MainWindowOption.clsTbEdit.uiEnabled, v => MainWindowOption.clsTbEdit.uiEnabled = v); }
		}

		public bool ToolBarEMailFTP
		{
			get { return Toggle(MainWindowOption.clsTbEmailFtp.uiEnabled, v => MainWindowOption.clsTbEmailFtp.uiEnabled = v); }
		}

		public bool ToolBarVoiceRecognition
		{
			get { return Toggle(MainWindowOption.clsTbVoice.uiEnabled, v => MainWindowOption.clsTbVoice.uiEnabled = v); }
		}

		public bool StatusBar
		{
			get { return Toggle(MainWindowOption.uiStatusBar, v => MainWindowOption.uiStatusBar = v); }
		}

		public bool PlaybackControlBar
		{
			get { return Toggle(MainWindowOption.uiPlaybackControlBar, v => MainWindowOption.uiPlaybackControlBar = v); }
		}

		public bool Gridlines
		{
			get { return Toggle(OtherOption.uiGridlines, v => OtherOption.uiGridlines = v); }
		}

		public bool FilterOnOff
		{
			get { return OtherOption.uiFilter == 0; }
		}

		/// <summary>
		/// The inline edit state after switching it.
		/// </summary>
		public bool InlineEdit
		{
			get { return ContentList.InlineEditEnable == 0; }
		}

		private static bool Toggle(uint current, Action<uint> store)
		{
			uint next = (current == 0) ? 1u : 0u;
			store(next);
			return next == 1;
		}

		/// <summary>
		/// Lets the user choose the columns of the selected folder's list and keeps the choice in its list settings.
		/// </summary>
		public void ColumnsToDisplay()
		{
			FolderReference folder = dictationTreeView.SelectedFolder;
			UsrWcMainWindowListView view = (folder != null) ? UtilDataManager.GetInstance().GetUsrMainWindowListViews(folder.FolderType) : null;
			if (view == null)
			{
				return;
			}
			System.Collections.Hashtable items = view.cntItems;
			using (ColumnsDialog dialog = new ColumnsDialog(items))
			{
				if (dialog.ShowDialog(WorkArea.ParentFormMain) == System.Windows.Forms.DialogResult.OK)
				{
					view.cntItems = items;
					WorkArea.RefreshList();
				}
			}
		}

		/// <summary>
		/// Repaints the panes with the current font.
		/// </summary>
		public void GuiRefresh()
		{
			WorkArea.ContentsListsGridlines.Grid.InvalidateDataGridView();
			WorkArea.InformationGridlines.Grid.InvalidateDataGridView();
		}

		/// <summary>
		/// Sets the font size of the lists and keeps it in the options.
		/// </summary>
		public void SetFontSize(float size)
		{
			MainWindowOption.flFontSize = size;
			WorkArea.ApplyListFont(size);
		}

		public bool InlineEditCheck()
		{
			return WorkArea.ContentsListsGridlines.Grid.Columns.Count > 0;
		}

		public bool SortCheck()
		{
			return dictationTreeView.SelectedFolder != null;
		}

		/// <summary>
		/// Reads the folders and lists again.
		/// </summary>
		public void Refresh()
		{
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Hides the main window and shows the playback control window in front; closing it shows the main window again.
		/// </summary>
		public void SwitchToPlaybackControlWindow()
		{
			new PlaybackControlWindow(WorkArea).Show();
			WorkArea.HideAll();
		}

		/// <summary>
		/// There is a dictation to play.
		/// </summary>
		public bool SwitchToPlaybackControlWindowCheck()
		{
			return WorkArea.PlayEvent.PlayStopCheck();
		}

		/// <summary>
		/// Lets the user choose the buttons of the toolbars; the owner then puts its toolbars as the options keep them.
		/// </summary>
		public void ToolBarCustomize()
		{
			using (ToolBarCustomizeDialog dialog = new ToolBarCustomizeDialog(MainWindowOption))
			{
				if (dialog.ShowDialog(WorkArea.ParentFormMain) == System.Windows.Forms.DialogResult.OK)
				{
					WorkArea.OnToolBarCustomized();
				}
			}
		}
	}
}
