namespace DSS.GUIControlLib
{
	/// <summary>
	/// Folder navigation pane: the dictation folder tree.
	/// </summary>
	public class DictationTreePane
	{
		public DictationTreePane(DictationTreeView tree)
		{
			Tree = tree;
		}

		/// <summary>
		/// The tree has the focus.
		/// </summary>
		public bool FocusedPane
		{
			get { return Tree.Focused; }
		}

		public DictationTreeView Tree { get; private set; }

		/// <summary>
		/// Refreshes the folder that was right-clicked: issue 12 (folders).
		/// </summary>
		public void RightClickedFolderRefresh()
		{
			throw new System.NotImplementedException("folder refresh: issue 12");
		}
	}
}
