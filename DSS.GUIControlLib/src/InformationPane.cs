using System;
using System.ComponentModel;
using System.Windows.Forms;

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
		/// One item per queue command the owner put into the handler slots, enabled by its check.
		/// </summary>
		internal void FillQueueMenu(ContextMenuStrip menu)
		{
			menu.Items.Clear();
			AddItem(menu, "Start recognition queue", StartVRHandler, Allows(StartVRCheckHandler));
			AddItem(menu, "Stop recognition queue", StopVRHandler, Allows(StopVRCheckHandler));
			AddItem(menu, "Move to the top position", MoveToTopHandler, Allows(MoveToTopCheckHandler));
			AddItem(menu, "Requeue", ReQueueHandler, Allows(RequeueCheckHandler));
			AddItem(menu, "Details", DetailsHandler, Allows(DetailsCheckHandler));
			AddItem(menu, "Adapt all files", AdaptAllFilesHandler, Allows(AdaptAllFilesCheckHandler));
			AddItem(menu, "Do vocabulary adaptation", DoVocAdaptHandler, Allows(DoVocAdaptCheckHandler));
			AddItem(menu, "Do acoustic adaptation", DoAcoAdaptHandler, Allows(DoAcoAdaptCheckHandler));
			AddItem(menu, "Remove from the queue", RemoveHandler, Allows(RemoveCheckHandler));
			AddItem(menu, "Clear the queue", ClearQueueHandler, Allows(CleartheQueueCheckHandler));
			AddItem(menu, "Check all items", CheckAllItemsHandler, Allows(CheckAllCheckHandler));
			AddItem(menu, "Uncheck all items", UncheckAllItemsHandler, Allows(UncheckAllCheckHandler));
		}

		private static bool Allows(VRDataGridView.EnableCheck check)
		{
			return check == null || check();
		}
	}
}
