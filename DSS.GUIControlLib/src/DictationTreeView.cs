using System;
using System.Collections;
using System.Windows.Forms;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Tree of the dictation folders of the profile.
	/// </summary>
	public class DictationTreeView : DSSTreeView
	{
		/// <summary>
		/// Raised when another folder was selected.
		/// </summary>
		public event WorkArea.ChangeFolderEvent ChangeFolder;

		/// <summary>
		/// The selected folder (null when none).
		/// </summary>
		public FolderReference SelectedFolder
		{
			get { return (SelectedNode != null) ? SelectedNode.Tag as FolderReference : null; }
		}

		/// <summary>
		/// Builds the tree from the profile's folders: each folder under its parent.
		/// </summary>
		public void LoadFolders(ArrayList folders)
		{
			BeginUpdate();
			Nodes.Clear();
			Hashtable nodes = new Hashtable();
			if (folders != null)
			{
				foreach (CfgFdFolder folder in folders)
				{
					string path = folder.strPath ?? string.Empty;
					TreeNode node = new TreeNode(folder.strName);
					node.Tag = new FolderReference((FolderType)folder.uiType, folder.strName, path, path.StartsWith(@"\\"));
					nodes[folder.uiType] = node;
				}
				foreach (CfgFdFolder folder in folders)
				{
					TreeNode node = (TreeNode)nodes[folder.uiType];
					TreeNode parent = nodes[folder.uiParent] as TreeNode;
					if (parent != null && parent != node)
					{
						parent.Nodes.Add(node);
					}
					else
					{
						Nodes.Add(node);
					}
				}
			}
			ExpandAll();
			if (Nodes.Count > 0)
			{
				SelectedNode = Nodes[0];
			}
			EndUpdate();
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			WorkArea.ChangeFolderEvent handler = ChangeFolder;
			if (handler != null)
			{
				handler();
			}
		}
	}
}
