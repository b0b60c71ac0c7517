using System;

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

		public InformationPane()
			: base(new DSSDataGridView())
		{
			CurrentVisibleInformationView = InformaionViewType.Headerline;
		}

		/// <summary>
		/// The grid shown now.
		/// </summary>
		public DSSDataGridView CurrentView
		{
			get { return Grid; }
		}

		public InformaionViewType CurrentVisibleInformationView { get; set; }
	}
}
