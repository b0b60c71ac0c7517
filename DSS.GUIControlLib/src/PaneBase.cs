using System;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// A pane of the work area holding a dictation grid. The owner puts the handlers of its context menu commands into the handler slots.
	/// </summary>
	public partial class PaneBase : UserControl
	{
		/// <summary>
		/// The toolbar states must be refreshed.
		/// </summary>
		public delegate void ToolbarRefreshEvent();

		/// <summary>
		/// The selection of the grid changed.
		/// </summary>
		public event EventHandler selectionChangedEvent;

		public EventHandler PlayHandler;
		public EventHandler AddToRecognitionQueueHandler;
		public EventHandler EditDictationHandler;
		public EventHandler ConvertDictationHandler;
		public EventHandler EncryptHandler;
		public EventHandler DecryptHandler;
		public EventHandler EditJobDataHandler;
		public EventHandler SubmitForEmailHandler;
		public EventHandler SubmitForFTPHandler;
		public EventHandler OpenDocumentHandler;
		public EventHandler AssociateWithDocumenttHandler;
		public EventHandler RemoveAssociateWithDocumenttHandler;
		public EventHandler CopyToFolderHandler;
		public EventHandler MoveToFolderHandler;
		public EventHandler DeleteHandler;
		public EventHandler RestoreHandler;
		public EventHandler StartTranscriptionHandler;
		public EventHandler ChangeStatusHandler;
		public EventHandler AddToAdaptationWaitingList;

		protected PaneBase(DSSDataGridView grid)
		{
			Grid = grid;
			Grid.Dock = DockStyle.Fill;
			Grid.SelectionChanged += new EventHandler(Grid_SelectionChanged);
			Controls.Add(Grid);
		}

		/// <summary>
		/// The grid of the pane.
		/// </summary>
		public DSSDataGridView Grid { get; private set; }

		/// <summary>
		/// The grid has the focus.
		/// </summary>
		public bool FocusedPane
		{
			get { return Grid.Focused; }
		}

		/// <summary>
		/// Grid lines between the cells.
		/// </summary>
		public bool GridLines
		{
			get { return Grid.CellBorderStyle != DataGridViewCellBorderStyle.None; }
			set { Grid.CellBorderStyle = value ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.None; }
		}

		private void Grid_SelectionChanged(object sender, EventArgs e)
		{
			EventHandler handler = selectionChangedEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}
	}
}
