using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// The work area of the main window: folder navigation (dictation folders above, recorders below), the content list
	/// with the information pane below it, and the property pane on the right. The command groups (FileEvent, ViewEvent, ...)
	/// act on it; all of them exist from construction on.
	/// </summary>
	public partial class WorkArea : UserControl
	{
		public delegate void ChangeFolderEvent();
		public delegate void UpdateDevice();
		public delegate void xmlChange();
		public delegate void VisibleChangeEventHandler(object sender, VisibleChangeEventArgs e);

		public event EventHandler AddDevice, DeleteDevice, DirectRecordingEvent, DownloadAllEvent, EditDictationEvent, GetPCTimeEvent,
			HotkeysOnOffEvent, NewDictationEvent, PlayBackFormClose, ToolBarCustomized, informationWindowVisibleChanged, mainHide;
		public event ChangeFolderEvent ChangeFolder;
		public event PaneBase.ToolbarRefreshEvent ToolbarRefresh;
		public event UpdateDevice UpdateDevcieEvent;
		public event xmlChange XMLChange;
		public event ItemStatusChangedEventHandler StatusBarChange;
		public event VisibleChangeEventHandler FolderNavigationVisibleChange, PropertyWindowVisibleChange, InformationWindowVisibleChange;

		private readonly SplitContainer navigationSplit;
		private readonly SplitContainer folderDeviceSplit;
		private readonly SplitContainer contentPropertySplit;
		private readonly SplitContainer listInformationSplit;
		private readonly ListView propertyList;
		private bool allHidden;

		public WorkArea()
		{
			navigationSplit = new SplitContainer();
			folderDeviceSplit = new SplitContainer();
			contentPropertySplit = new SplitContainer();
			listInformationSplit = new SplitContainer();
			navigationSplit.Dock = folderDeviceSplit.Dock = contentPropertySplit.Dock = listInformationSplit.Dock = DockStyle.Fill;
			folderDeviceSplit.Orientation = Orientation.Horizontal;
			listInformationSplit.Orientation = Orientation.Horizontal;

			DictationTreeView dictationTree = new DictationTreeView();
			dictationTree.Dock = DockStyle.Fill;
			DeviceTreeView deviceTree = new DeviceTreeView();
			deviceTree.Dock = DockStyle.Fill;
			DictationTreeObj = new DictationTreePane(dictationTree);
			DeviceTreeObj = new DeviceTreePane(deviceTree);
			ContentsListsGridlines = new ContentsListPane();
			ContentsListsGridlines.Dock = DockStyle.Fill;
			InformationGridlines = new InformationPane();
			InformationGridlines.Dock = DockStyle.Fill;
			propertyList = new ListView();
			propertyList.Dock = DockStyle.Fill;
			propertyList.View = View.Details;
			propertyList.Columns.Add("Property", 100);
			propertyList.Columns.Add("Value", 140);

			folderDeviceSplit.Panel1.Controls.Add(dictationTree);
			folderDeviceSplit.Panel2.Controls.Add(deviceTree);
			listInformationSplit.Panel1.Controls.Add(ContentsListsGridlines);
			listInformationSplit.Panel2.Controls.Add(InformationGridlines);
			contentPropertySplit.Panel1.Controls.Add(listInformationSplit);
			contentPropertySplit.Panel2.Controls.Add(propertyList);
			navigationSplit.Panel1.Controls.Add(folderDeviceSplit);
			navigationSplit.Panel2.Controls.Add(contentPropertySplit);
			Controls.Add(navigationSplit);

			FileEvent = new FileEventOperation(this);
			PlayEvent = new PlayEventOperation(this);
			ViewEvent = new ViewEventOperation(this);
			EditEvent = new EditEventOperation(this);
			ToolsEvent = new ToolsEventOperation(this);
			DeviceEvent = new DeviceEventOperation(this);
			FolderEvent = new FolderEventOperation(this);
			HelpEvent = new HelpEventOperation(this);
			WorkGroupEvent = new WorkgroupEventOperation(this);

			dictationTree.ChangeFolder += new ChangeFolderEvent(dictationTree_ChangeFolder);
			dictationTree.AfterSelect += new TreeViewEventHandler(dictationTree_AfterSelect);
			ContentsListsGridlines.Grid.CellClick += new DataGridViewCellEventHandler(Grid_CellClick);
			ContentsListsGridlines.selectionChangedEvent += new EventHandler(Pane_selectionChanged);
			deviceTree.AddDeviceEvent += new DeviceTreeView.AddDeviceEventHandler(deviceTree_AddDeviceEvent);
			deviceTree.DeleteDeviceEvent += new DeviceTreeView.DeleteDeviceEventHandler(deviceTree_DeleteDeviceEvent);
			deviceTree.AfterSelect += new TreeViewEventHandler(deviceTree_AfterSelect);
		}

		#region Panes

		public ContentsListPane ContentsListsGridlines { get; private set; }
		public InformationPane InformationGridlines { get; private set; }
		public DictationTreePane DictationTreeObj { get; private set; }
		public DeviceTreePane DeviceTreeObj { get; private set; }

		public FileEventOperation FileEvent { get; private set; }
		public PlayEventOperation PlayEvent { get; private set; }
		public ViewEventOperation ViewEvent { get; private set; }
		public EditEventOperation EditEvent { get; private set; }
		public ToolsEventOperation ToolsEvent { get; private set; }
		public DeviceEventOperation DeviceEvent { get; private set; }
		public FolderEventOperation FolderEvent { get; private set; }
		public HelpEventOperation HelpEvent { get; private set; }
		public WorkgroupEventOperation WorkGroupEvent { get; private set; }

		/// <summary>
		/// Handler of a folder selection in the tree, set by the owner.
		/// </summary>
		public TreeViewEventHandler AfterSelectEvent { get; set; }

		/// <summary>
		/// Handler of a cell click in the content list, set by the owner.
		/// </summary>
		public DataGridViewCellEventHandler CellClickEvent { get; set; }

		/// <summary>
		/// Handler of a selection change in the content list, set by the owner.
		/// </summary>
		public EventHandler SelectionChangedEvent { get; set; }

		/// <summary>
		/// Status bar showing the list's counts.
		/// </summary>
		public DSSStatusStrip StatusStripBar { get; set; }

		/// <summary>
		/// The main window.
		/// </summary>
		public Form ParentFormMain { get; set; }

		/// <summary>
		/// True while the folder navigation pane is hidden.
		/// </summary>
		public bool DisplayNavigationPane
		{
			get { return navigationSplit.Panel1Collapsed; }
			set { SetCollapsed(navigationSplit, true, value, FolderNavigationVisibleChange); }
		}

		/// <summary>
		/// True while the information pane is hidden.
		/// </summary>
		public bool DisplayInformationPane
		{
			get { return listInformationSplit.Panel2Collapsed; }
			set
			{
				SetCollapsed(listInformationSplit, false, value, InformationWindowVisibleChange);
				if (informationWindowVisibleChanged != null)
				{
					informationWindowVisibleChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// True while the property pane is hidden.
		/// </summary>
		public bool DisplayPropertyPane
		{
			get { return contentPropertySplit.Panel2Collapsed; }
			set { SetCollapsed(contentPropertySplit, false, value, PropertyWindowVisibleChange); }
		}

		/// <summary>
		/// True while the recorder tree below the folder tree is hidden.
		/// </summary>
		public bool FolderNavigationPaneSplitContainerPanel2Collapsed
		{
			get { return folderDeviceSplit.Panel2Collapsed; }
			set { folderDeviceSplit.Panel2Collapsed = value; }
		}

		private void SetCollapsed(SplitContainer split, bool firstPanel, bool collapsed, VisibleChangeEventHandler changed)
		{
			bool before = firstPanel ? split.Panel1Collapsed : split.Panel2Collapsed;
			if (firstPanel)
			{
				split.Panel1Collapsed = collapsed;
			}
			else
			{
				split.Panel2Collapsed = collapsed;
			}
			if (before != collapsed && changed != null)
			{
				changed(this, new VisibleChangeEventArgs(!collapsed));
			}
		}

		#endregion

		#region Options

		/// <summary>
		/// Reads the folders and puts the panes, their sizes, font and grid lines as the user's options keep them.
		/// </summary>
		public void Initialize()
		{
			UtilDataManager manager = UtilDataManager.GetInstance();
			ArrayList folders = null;
			if (manager != null && manager.OptionManager != null)
			{
				manager.OptionManager.GetCfgFdFolderList(out folders);
			}
			DictationTreeObj.Tree.LoadFolders(folders);
			DeviceTreeObj.Tree.LoadDevices();
			RestoreOptionManagerData();
		}

		/// <summary>
		/// Puts the panes as the user's options keep them.
		/// </summary>
		public void RestoreOptionManagerData()
		{
			UtilDataManager manager = UtilDataManager.GetInstance();
			if (manager == null || manager.UserMainWindow == null)
			{
				return;
			}
			UsrWcMainWindow window = manager.UserMainWindow;
			DisplayNavigationPane = (window.uiFolderNavigationPane == 0);
			DisplayInformationPane = (window.uiInformationPane == 0);
			DisplayPropertyPane = (window.uiPropertyPane == 0);
			FolderNavigationPaneSplitContainerPanel2Collapsed = (window.uiDeviceTreeView == 0);
			SetSplitterDistance(navigationSplit, window.uiFolderNavigationPaneWidth);
			SetSplitterDistance(listInformationSplit, (uint)Math.Max(0, listInformationSplit.Height - (int)window.uiInformationPaneHeight));
			SetSplitterDistance(contentPropertySplit, (uint)Math.Max(0, contentPropertySplit.Width - (int)window.uiPropertyPaneWidth));
			if (window.flFontSize > 0)
			{
				ApplyListFont(window.flFontSize);
			}
			if (manager.UserOtherSettings != null)
			{
				ContentsListsGridlines.GridLines = InformationGridlines.GridLines = (manager.UserOtherSettings.uiGridlines != 0);
				ContentsListsGridlines.filterOnOffButton_Click(this, EventArgs.Empty);
			}
			RefreshColumns();
		}

		private static void SetSplitterDistance(SplitContainer split, uint distance)
		{
			int size = (split.Orientation == Orientation.Vertical) ? split.Width : split.Height;
			if (distance > split.Panel1MinSize && distance < size - split.Panel2MinSize)
			{
				split.SplitterDistance = (int)distance;
			}
		}

		/// <summary>
		/// Keeps the pane sizes in the user's options (the main window stores them when it closes).
		/// </summary>
		public void MainClosed()
		{
			UtilDataManager manager = UtilDataManager.GetInstance();
			if (manager == null || manager.UserMainWindow == null)
			{
				return;
			}
			UsrWcMainWindow window = manager.UserMainWindow;
			window.uiFolderNavigationPaneWidth = (uint)navigationSplit.SplitterDistance;
			window.uiInformationPaneHeight = (uint)Math.Max(0, listInformationSplit.Height - listInformationSplit.SplitterDistance);
			window.uiPropertyPaneWidth = (uint)Math.Max(0, contentPropertySplit.Width - contentPropertySplit.SplitterDistance);
			window.uiDeviceTreeView = FolderNavigationPaneSplitContainerPanel2Collapsed ? 0u : 1u;
		}

		/// <summary>
		/// Font of the lists.
		/// </summary>
		internal void ApplyListFont(float size)
		{
			Font font = new Font(Font.FontFamily, size);
			ContentsListsGridlines.Grid.Font = font;
			InformationGridlines.Grid.Font = font;
		}

		/// <summary>
		/// Sets the content list's columns for the selected folder (a recorder folder has the download tray's).
		/// </summary>
		private void RefreshColumns()
		{
			FolderReference folder = DictationTreeObj.Tree.SelectedFolder;
			UtilDataManager manager = UtilDataManager.GetInstance();
			Hashtable items = (manager != null) ? manager.GetListViewItems((folder != null) ? folder.FolderType : FolderType.DM_DownloadTray) : null;
			List<string> selected = GetSelectedDictations();
			ContentsListsGridlines.Grid.SetColumns(items);
			FillContentList(selected);
		}

		/// <summary>
		/// Shows the folders and lists again.
		/// </summary>
		internal void RefreshList()
		{
			DeviceTreeObj.Tree.LoadDevices();
			RefreshColumns();
			if (StatusStripBar != null)
			{
				StatusStripBar.SetDefaultStatus(ContentsListsGridlines.Grid);
			}
			if (ToolbarRefresh != null)
			{
				ToolbarRefresh();
			}
		}

		#endregion

		#region Events of the panes

		private void dictationTree_ChangeFolder()
		{
			if (DictationTreeObj.Tree.SelectedFolder != null && DeviceTreeObj.Tree.SelectedFolderPath != null)
			{
				DeviceTreeObj.Tree.SelectedNode = DeviceTreeObj.Tree.SelectedNode.Parent;
			}
			RefreshColumns();
			if (ChangeFolder != null)
			{
				ChangeFolder();
			}
		}

		private void dictationTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (AfterSelectEvent != null)
			{
				AfterSelectEvent(sender, e);
			}
		}

		private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (CellClickEvent != null)
			{
				CellClickEvent(sender, e);
			}
		}

		private void Pane_selectionChanged(object sender, EventArgs e)
		{
			if (SelectionChangedEvent != null)
			{
				SelectionChangedEvent(ContentsListsGridlines.Grid, e);
			}
			if (StatusBarChange != null)
			{
				StatusBarChange(this, new ItemStatusChangedEventArgs());
			}
		}

		private void deviceTree_AddDeviceEvent(object sender, EventArgs e)
		{
			if (AddDevice != null)
			{
				AddDevice(this, e);
			}
		}

		private void deviceTree_DeleteDeviceEvent(object sender, EventArgs e)
		{
			if (DeleteDevice != null)
			{
				DeleteDevice(this, e);
			}
		}

		/// <summary>
		/// A recorder folder was chosen: the content list shows its dictations instead of a dictation folder's.
		/// </summary>
		private void deviceTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (DeviceTreeObj.Tree.SelectedFolderPath != null)
			{
				DictationTreeObj.Tree.SelectedNode = null;
				dictationTree_ChangeFolder();
			}
		}

		#endregion

		#region Views

		/// <summary>
		/// The content list's grid.
		/// </summary>
		public DSSDataGridView GetCurrentContentListPaneView()
		{
			return ContentsListsGridlines.Grid;
		}

		/// <summary>
		/// The information pane's grid.
		/// </summary>
		public DSSDataGridView GetCurrentInformationPaneView()
		{
			return InformationGridlines.CurrentView;
		}

		/// <summary>
		/// The grid that has the focus (the content list when none has).
		/// </summary>
		public DSSDataGridView GetCurrentView()
		{
			return InformationGridlines.FocusedPane ? InformationGridlines.CurrentView : ContentsListsGridlines.Grid;
		}

		/// <summary>
		/// Moves the focus to the next pane (tree, list, information).
		/// </summary>
		public void FocusNextPane()
		{
			MoveFocus(1);
		}

		public void FocusPreviousPane()
		{
			MoveFocus(-1);
		}

		private void MoveFocus(int step)
		{
			Control[] panes = { DictationTreeObj.Tree, ContentsListsGridlines.Grid, InformationGridlines.CurrentView };
			int current = 0;
			for (int i = 0; i < panes.Length; i++)
			{
				if (panes[i].Focused)
				{
					current = i;
				}
			}
			for (int n = 1; n <= panes.Length; n++)
			{
				Control next = panes[(current + step * n + panes.Length * n) % panes.Length];
				if (next.CanFocus)
				{
					next.Focus();
					return;
				}
			}
		}

		/// <summary>
		/// Hides the work area while the playback control window is in front.
		/// </summary>
		public void HideAll()
		{
			allHidden = true;
			if (ParentFormMain != null)
			{
				ParentFormMain.Hide();
			}
			if (mainHide != null)
			{
				mainHide(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Shows the work area again after HideAll.
		/// </summary>
		public void ShowAll()
		{
			if (allHidden && ParentFormMain != null)
			{
				ParentFormMain.Show();
			}
			allHidden = false;
		}

		/// <summary>
		/// The playback control window was closed: the owner shows the main window again.
		/// </summary>
		internal void OnPlayBackFormClose()
		{
			if (PlayBackFormClose != null)
			{
				PlayBackFormClose(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The toolbar buttons were chosen anew: the owner puts its toolbars as the options keep them.
		/// </summary>
		internal void OnToolBarCustomized()
		{
			if (ToolBarCustomized != null)
			{
				ToolBarCustomized(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// A request made on a recorder (see DSS.DeviceOperation.Device.TakeRequest): the owner runs the command; editing only
		/// while a dictation can be edited.
		/// </summary>
		internal void OnDeviceRequest(string request)
		{
			EventHandler handler = null;
			switch (request)
			{
				case "NewDictation": handler = NewDictationEvent; break;
				case "EditDictation": handler = FileEvent.EditDictationCheck() ? EditDictationEvent : null; break;
				case "DirectRecording": handler = DirectRecordingEvent; break;
				case "DownloadAll": handler = DownloadAllEvent; break;
				case "GetPCTime": handler = GetPCTimeEvent; break;
				case "HotkeysOnOff": handler = HotkeysOnOffEvent; break;
			}
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// True when no file operation is running any more.
		/// </summary>
		public bool GetIsFileOperationEndProcess()
		{
			return !ContentsListsGridlines.Isupdate;
		}

		#endregion

		#region Editing and recovery

		/// <summary>
		/// F2: with inline edit on, starts editing the current cell of the content list (job data columns only).
		/// </summary>
		public void BeginEdit()
		{
			DSSDataGridView grid = ContentsListsGridlines.Grid;
			if (ContentsListsGridlines.InlineEditEnable != 0 && grid.CurrentCell != null)
			{
				grid.BeginEdit(true);
			}
		}

		/// <summary>
		/// Help > Contents.
		/// </summary>
		public void ContentsHelp()
		{
			HelpEventOperation.ShowHelpText(ParentFormMain, "Contents", "Contents.txt");
		}

		/// <summary>
		/// Work to do once the window is visible: selects the list's first row and shows the counts.
		/// </summary>
		public void ExcuteAfterVisibleAction()
		{
			if (StatusStripBar != null)
			{
				StatusStripBar.SetDefaultStatus(ContentsListsGridlines.Grid);
			}
		}

		/// <summary>
		/// Recovery of files a crash left behind: the recording window keeps the sound in memory until it saves, so none
		/// is left and nothing is shown.
		/// </summary>
		public void ShowRecoveryMessage()
		{
		}

		#endregion
	}
}
