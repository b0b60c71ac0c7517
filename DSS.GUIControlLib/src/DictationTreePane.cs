namespace DSS.GUIControlLib
{
	/// <summary>
	/// Folder navigation pane: the dictation folder tree.
	/// </summary>
	public class DictationTreePane
	{
		private System.Windows.Forms.TreeNode rightClickedNode;

		public DictationTreePane(DictationTreeView tree)
		{
			Tree = tree;
			Tree.NodeMouseClick += delegate(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					rightClickedNode = e.Node;
				}
			};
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
		/// Makes the folder that was right-clicked the selected one, so that the folder commands act on it.
		/// </summary>
		public void RightClickedFolderRefresh()
		{
			if (rightClickedNode != null && rightClickedNode.TreeView == Tree)
			{
				Tree.SelectedNode = rightClickedNode;
			}
			rightClickedNode = null;
		}
	}
}
