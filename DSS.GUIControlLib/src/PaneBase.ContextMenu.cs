/*
 * Gives the pane's grid a context menu that is rebuilt each time it opens, from the handler slots
 * and the current selection. CreateContextMenu wires the menu and a right-click selection rule
 * once. FillContextMenu asks the work area's file and edit operations which commands apply.
 * AddItem, shared with derived panes, leaves out each command whose slot is empty.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SOLLATRA.GUIResourceLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Context menu of the pane's grid: one item per command handler the owner put into the handler slots, named as the
	/// main menu's item of the command, enabled as the selection of the content list allows.
	/// </summary>
	public partial class PaneBase
	{
		internal void CreateContextMenu(WorkArea workArea)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			// Rebuilding at each opening keeps the enabled states in step with the selection at
			// that moment. With no handler slot set, the menu has no items and is not shown.
			menu.Opening += delegate(object sender, CancelEventArgs e)
			{
				FillContextMenu(menu, workArea);
				e.Cancel = (menu.Items.Count == 0);
			};
			Grid.ContextMenuStrip = menu;
			// Runs before the menu opens, so the checks in FillContextMenu see the right-clicked
			// row. A right click on an already selected row keeps a multi-row selection, and a
			// header click (row index -1) changes nothing.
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
			// Commands without a check of their own are enabled when at least one dictation is
			// selected.
			bool selected = workArea.GetSelectedDictations().Count > 0;
			menu.Items.Clear();
			// Each check is called even for a command whose slot is empty, because the arguments
			// are evaluated before AddItem drops the item.
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1630), PlayHandler, selected);
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1043) + "...", EditDictationHandler, file.EditDictationCheck());
			AddItem(menu, Glossary.GetString(StringTable.ID.ID4232), AddToRecognitionQueueHandler, file.AddToRecognitionQueueCheck());
			AddItem(menu, Glossary.GetString(StringTable.ID.ID4254), AddToAdaptationWaitingList, file.EnablesAddToAdaptationWaitingList());
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1071) + "...", ConvertDictationHandler, file.ConvertDictationCheck());
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1081), EncryptHandler, file.EncryptCheck());
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1075), DecryptHandler, file.DecryptCheck());
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1034) + "...", EditJobDataHandler, file.EditJobDataCheck());
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1069) + "...", ChangeStatusHandler, file.ChangeStatusCheck());
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1102) + "...", SubmitForEmailHandler, selected);
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1212) + "...", SubmitForFTPHandler, selected);
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1627), OpenDocumentHandler, file.OpenDocumentOrCorrectionCheck());
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1589) + "...", AssociateWithDocumenttHandler, file.AssociateWithDocumentCheck(true));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1636), RemoveAssociateWithDocumenttHandler, file.RemoveAssociationWithDocumentCheck(true));
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1073) + "...", CopyToFolderHandler, edit.CopyToFolderCheck());
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1091) + "...", MoveToFolderHandler, edit.MoveToFolderCheck());
			AddItem(menu, Glossary.GetString(StringTable.ID.ID1076), DeleteHandler, edit.DeleteCheck());
			// These two captions are fixed text rather than looked up in the glossary.
			AddItem(menu, "Restore", RestoreHandler, selected);
			AddItem(menu, "Start transcription", StartTranscriptionHandler, selected);
		}

		protected static void AddItem(ContextMenuStrip menu, string text, System.EventHandler handler, bool enabled)
		{
			// A null handler means the owner does not offer the command, so the item is left out
			// rather than shown disabled.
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
