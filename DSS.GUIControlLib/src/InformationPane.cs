using System;
using System.ComponentModel;
using System.Windows.Forms;
using SOLLATRA.GUIResourceLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Information pane below the content list: the header line of the selected dictation, or the voice recognition queue.
	/// </summary>
	public class InformationPane : PaneBase
	{
		/// <summary>
		/// What the pane shows.
		/// </summary>
		public enum InformaionViewType
		{
			Headerline,
			RecognitionQueue
		}

		public EventHandler StartVRHandler, StopVRHandler, MoveToTopHandler, ReQueueHandler, DetailsHandler, AdaptAllFilesHandler,
			DoVocAdaptHandler, DoAcoAdaptHandler, RemoveHandler, ClearQueueHandler, CheckAllItemsHandler, UncheckAllItemsHandler;

		public VRDataGridView.EnableCheck StartVRCheckHandler, StopVRCheckHandler, MoveToTopCheckHandler, RemoveCheckHandler,
			CheckAllCheckHandler, UncheckAllCheckHandler, RequeueCheckHandler, DetailsCheckHandler, CleartheQueueCheckHandler,
			AdaptAllFilesCheckHandler, DoVocAdaptCheckHandler, DoAcoAdaptCheckHandler;

		private InformaionViewType currentVisibleInformationView;

		public InformationPane()
			: base(new DSSDataGridView())
		{
			QueueView = new VRDataGridView();
			QueueView.Dock = DockStyle.Fill;
			QueueView.Visible = false;
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Opening += delegate(object sender, CancelEventArgs e)
			{
				FillQueueMenu(menu);
				e.Cancel = (menu.Items.Count == 0);
			};
			QueueView.ContextMenuStrip = menu;
			Controls.Add(QueueView);
			CurrentVisibleInformationView = InformaionViewType.Headerline;
		}

		/// <summary>
		/// The grid of the recognition queue.
		/// </summary>
		public VRDataGridView QueueView { get; private set; }

		/// <summary>
		/// The grid shown now.
		/// </summary>
		public DSSDataGridView CurrentView
		{
			get { return (currentVisibleInformationView == InformaionViewType.RecognitionQueue) ? QueueView : Grid; }
		}

		/// <summary>
		/// The grid shown now has the focus.
		/// </summary>
		public new bool FocusedPane
		{
			get { return CurrentView.Focused; }
		}

		/// <summary>
		/// What the pane shows; setting it shows that grid.
		/// </summary>
		public InformaionViewType CurrentVisibleInformationView
		{
			get { return currentVisibleInformationView; }
			set
			{
				currentVisibleInformationView = value;
				QueueView.Visible = (value == InformaionViewType.RecognitionQueue);
				Grid.Visible = !QueueView.Visible;
			}
		}

		/// <summary>
		/// One item per queue command the owner put into the handler slots, named as the main menu's item, enabled by its check.
		/// </summary>
		internal void FillQueueMenu(ContextMenuStrip menu)
		{
			menu.Items.Clear();
			AddItem(menu, Glossary.GetString(StringTable.ID.ID3684), StartVRHandler, Allows(StartVRCheckHandler));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID3685), StopVRHandler, Allows(StopVRCheckHandler));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID3686), MoveToTopHandler, Allows(MoveToTopCheckHandler));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID3687), ReQueueHandler, Allows(RequeueCheckHandler));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID3688), DetailsHandler, Allows(DetailsCheckHandler));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID3689) + "...", AdaptAllFilesHandler, Allows(AdaptAllFilesCheckHandler));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID3690), DoVocAdaptHandler, Allows(DoVocAdaptCheckHandler));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID3691), DoAcoAdaptHandler, Allows(DoAcoAdaptCheckHandler));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID3692), RemoveHandler, Allows(RemoveCheckHandler));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID3693), ClearQueueHandler, Allows(CleartheQueueCheckHandler));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID4233), CheckAllItemsHandler, Allows(CheckAllCheckHandler));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID4234), UncheckAllItemsHandler, Allows(UncheckAllCheckHandler));
		}

		private static bool Allows(VRDataGridView.EnableCheck check)
		{
			return check == null || check();
		}
	}
}
