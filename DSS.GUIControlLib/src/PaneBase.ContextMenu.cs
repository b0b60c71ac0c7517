using System.ComponentModel;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Context menu of the pane's grid: one item per command handler the owner put into the handler slots, enabled as
	/// the selection of the content list allows.
	/// </summary>
	public partial class PaneBase
	{
		internal void CreateContextMenu(WorkArea workArea)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Opening += delegate(object sender, CancelEventArgs e)
			{
				FillContextMenu(menu, workArea);
				e.Cancel = (menu.Items.Count == 0);
			};
			Grid.ContextMenuStrip = menu;
			Grid.CellMouseDown += delegate(object sender, DataGridViewCellMouseEventArgs e)
			{
				// a right click on a row that isn't selected selects only that row
				if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !Grid.Rows[e.RowIndex].Selected)
				{
					Grid.ClearSelection();
					Grid.Rows[e.RowIndex].Selected = true;
				}
			};
		}

		internal void FillContextMenu(ContextMenuStrip menu, WorkArea workArea)
		{
			FileEventOperation file = workArea.FileEvent;
			EditEventOperation edit = workArea.EditEvent;
			bool selected = workArea.GetSelectedDictations().Count > 0;
			menu.Items.Clear();
			AddItem(menu, "Play", PlayHandler, selected);
			AddItem(menu, "Edit dictation", EditDictationHandler, file.EditDictationCheck());
			AddItem(menu, "Add to recognition queue", AddToRecognitionQueueHandler, file.AddToRecognitionQueueCheck());
			AddItem(menu, "Add to adaptation waiting list", AddToAdaptationWaitingList, file.EnablesAddToAdaptationWaitingList());
			AddItem(menu, "Convert file format", ConvertDictationHandler, file.ConvertDictationCheck());
			AddItem(menu, "Encrypt", EncryptHandler, file.EncryptCheck());
			AddItem(menu, "Decrypt", DecryptHandler, file.DecryptCheck());
			AddItem(menu, "Edit job data", EditJobDataHandler, file.EditJobDataCheck());
			AddItem(menu, "Change status", ChangeStatusHandler, file.ChangeStatusCheck());
			AddItem(menu, "Submit via e-mail", SubmitForEmailHandler, selected);
			AddItem(menu, "Submit via FTP", SubmitForFTPHandler, selected);
			AddItem(menu, "Open document", OpenDocumentHandler, file.OpenDocumentOrCorrectionCheck());
			AddItem(menu, "Associate with document", AssociateWithDocumenttHandler, file.AssociateWithDocumentCheck(true));
			AddItem(menu, "Remove association with document", RemoveAssociateWithDocumenttHandler, file.RemoveAssociationWithDocumentCheck(true));
			AddItem(menu, "Copy to folder", CopyToFolderHandler, edit.CopyToFolderCheck());
			AddItem(menu, "Move to folder", MoveToFolderHandler, edit.MoveToFolderCheck());
			AddItem(menu, "Delete", DeleteHandler, edit.DeleteCheck());
			AddItem(menu, "Restore", RestoreHandler, selected);
			AddItem(menu, "Start transcription", StartTranscriptionHandler, selected);
		}

		protected static void AddItem(ContextMenuStrip menu, string text, System.EventHandler handler, bool enabled)
		{
			if (handler == null)
			{
				return;
			}
			ToolStripMenuItem item = new ToolStripMenuItem(text);
			item.Enabled = enabled;
			item.Click += handler;
			menu.Items.Add(item);
		}
	}
}
