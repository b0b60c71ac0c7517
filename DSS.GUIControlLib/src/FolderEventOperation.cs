using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Folder menu commands: new, add, remove, rename and the settings of a folder. The folders are kept in the
	/// profile's folder list (005 OptionManager); only folders the user made (custom folders) can be removed or renamed.
	/// </summary>
	public class FolderEventOperation : EventOperation
	{
		/// <summary>
		/// Smallest folder type of a folder the user made.
		/// </summary>
		private const uint CustomFolderMinValue = 1000;

		public FolderEventOperation(WorkArea workArea)
			: base(workArea)
		{
		}

		/// <summary>
		/// The selected folder is a local user folder (A-G, the transcription folders or one the user made) with a directory.
		/// </summary>
		private bool IsUserFolderSelected()
		{
			FolderReference folder = WorkArea.DictationTreeObj.Tree.SelectedFolder;
			if (folder == null || folder.IsNetworkFolder || WorkArea.GetFolderDirectory(folder) == null)
			{
				return false;
			}
			FolderType type = folder.FolderType;
			return (type >= FolderType.Level_1 && type <= FolderType.Level_7) || (type >= FolderType.Level_11 && type <= FolderType.Level_17)
				|| (uint)type >= CustomFolderMinValue;
		}

		/// <summary>
		/// The selected folder is one the user made.
		/// </summary>
		private bool IsCustomFolderSelected()
		{
			FolderReference folder = WorkArea.DictationTreeObj.Tree.SelectedFolder;
			return folder != null && (uint)folder.FolderType >= CustomFolderMinValue && GetOptionManager() != null;
		}

		public bool AddFolderCheck(bool selected)
		{
			return IsUserFolderSelected() && GetOptionManager() != null;
		}

		public bool FolderSettingsCheck()
		{
			return IsUserFolderSelected() && GetOptionManager() != null;
		}

		public bool NewFolderCheck(bool selected)
		{
			return IsUserFolderSelected() && GetOptionManager() != null;
		}

		/// <summary>
		/// A folder the user made and that holds no other folder.
		/// </summary>
		public bool RemoveFolderCheck(bool selected)
		{
			return IsCustomFolderSelected() && WorkArea.DictationTreeObj.Tree.SelectedNode.Nodes.Count == 0;
		}

		public bool RenameFolderCheck(bool selected)
		{
			return IsCustomFolderSelected();
		}

		/// <summary>
		/// Makes a new folder with the name asked for below the selected folder, and its directory.
		/// </summary>
		public void NewFolder()
		{
			if (!NewFolderCheck(true))
			{
				return;
			}
			string name = AskName("New folder", string.Empty);
			if (string.IsNullOrEmpty(name))
			{
				return;
			}
			FolderReference parent = WorkArea.DictationTreeObj.Tree.SelectedFolder;
			string path = parent.Path.TrimEnd('\\') + "\\" + name;
			if (AddToOptions(parent, name, path) != null)
			{
				Directory.CreateDirectory(WorkArea.GetFolderDirectory(WorkArea.DictationTreeObj.Tree.SelectedFolder));
			}
		}

		/// <summary>
		/// Adds an existing directory, asked for, as a folder below the selected folder.
		/// </summary>
		public void AddFolder()
		{
			if (!AddFolderCheck(true))
			{
				return;
			}
			using (InputForm form = new InputForm("Add folder"))
			{
				TextBox directory = form.AddText("Folder", null, false);
				if (form.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK)
				{
					return;
				}
				string path = directory.Text.Trim().TrimEnd(Path.DirectorySeparatorChar);
				if (!Directory.Exists(path))
				{
					MessageBox.Show(WorkArea.ParentFormMain, "The folder doesn't exist: " + path, "Add folder");
					return;
				}
				AddToOptions(WorkArea.DictationTreeObj.Tree.SelectedFolder, Path.GetFileName(path), path);
			}
		}

		/// <summary>
		/// Removes the selected folder from the folder list once the user agreed; its directory and dictations stay.
		/// </summary>
		public void RemoveFolder()
		{
			if (!RemoveFolderCheck(true))
			{
				return;
			}
			FolderReference folder = WorkArea.DictationTreeObj.Tree.SelectedFolder;
			if (MessageBox.Show(WorkArea.ParentFormMain, string.Format("Remove the folder \"{0}\"?", folder.Name), "Remove folder", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			CfgFdFolder cfgFolder;
			OptionManager manager = GetOptionManager();
			if (manager.GetCfgFdFolder((uint)folder.FolderType, out cfgFolder) != Return.retSuccess || manager.RemoveCfgFdFolder(cfgFolder) != Return.retSuccess)
			{
				return;
			}
			ReloadFolders(cfgFolder.uiParent);
		}

		/// <summary>
		/// Gives the selected folder the name asked for.
		/// </summary>
		public void RenameFolder()
		{
			if (!RenameFolderCheck(true))
			{
				return;
			}
			CfgFdFolder cfgFolder = GetSelectedCfgFolder();
			string name = (cfgFolder != null) ? AskName("Rename folder", cfgFolder.strName) : null;
			if (string.IsNullOrEmpty(name))
			{
				return;
			}
			cfgFolder.strName = name;
			SetToOptions(cfgFolder);
		}

		/// <summary>
		/// Shows the name and directory of the selected folder and keeps what was changed; the directory of a folder
		/// the user made can be changed, the name only of such a folder.
		/// </summary>
		public void FolderSettings()
		{
			if (!FolderSettingsCheck())
			{
				return;
			}
			CfgFdFolder cfgFolder = GetSelectedCfgFolder();
			if (cfgFolder == null)
			{
				return;
			}
			bool custom = cfgFolder.uiType >= CustomFolderMinValue;
			using (InputForm form = new InputForm("Folder settings"))
			{
				TextBox name = form.AddText("Name", cfgFolder.strName, false);
				TextBox path = form.AddText("Folder", cfgFolder.strPath, false);
				name.ReadOnly = path.ReadOnly = !custom;
				if (form.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK || !custom || name.Text.Trim().Length == 0 || path.Text.Trim().Length == 0)
				{
					return;
				}
				cfgFolder.strName = name.Text.Trim();
				cfgFolder.strPath = path.Text.Trim();
			}
			SetToOptions(cfgFolder);
		}

		private static OptionManager GetOptionManager()
		{
			UtilDataManager manager = UtilDataManager.GetInstance();
			return (manager != null) ? manager.OptionManager : null;
		}

		private CfgFdFolder GetSelectedCfgFolder()
		{
			CfgFdFolder cfgFolder;
			FolderReference folder = WorkArea.DictationTreeObj.Tree.SelectedFolder;
			return (GetOptionManager().GetCfgFdFolder((uint)folder.FolderType, out cfgFolder) == Return.retSuccess) ? cfgFolder : null;
		}

		private string AskName(string title, string name)
		{
			using (InputForm form = new InputForm(title))
			{
				TextBox box = form.AddText("Name", name, false);
				if (form.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK)
				{
					return null;
				}
				string text = box.Text.Trim();
				if (text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || text.IndexOf('\\') >= 0)
				{
					MessageBox.Show(WorkArea.ParentFormMain, "A folder name can't hold any of \\ / : * ? \" < > |", title);
					return null;
				}
				return text;
			}
		}

		/// <summary>
		/// Puts a new folder into the profile's folder list below the parent and selects it.
		/// </summary>
		private CfgFdFolder AddToOptions(FolderReference parent, string name, string path)
		{
			OptionManager manager = GetOptionManager();
			CfgFdFolder cfgFolder;
			if (manager.CreateCfgFdFolder(out cfgFolder) != Return.retSuccess)
			{
				return null;
			}
			cfgFolder.uiParent = (uint)parent.FolderType;
			cfgFolder.strName = name;
			cfgFolder.strPath = path;
			if (manager.AddCfgFdFolder(cfgFolder) != Return.retSuccess)
			{
				return null;
			}
			ReloadFolders(cfgFolder.uiType);
			return cfgFolder;
		}

		private void SetToOptions(CfgFdFolder cfgFolder)
		{
			if (GetOptionManager().SetCfgFdFolder(cfgFolder) == Return.retSuccess)
			{
				ReloadFolders(cfgFolder.uiType);
			}
		}

		/// <summary>
		/// Builds the folder tree again from the profile and selects the folder of the type.
		/// </summary>
		internal void ReloadFolders(uint select)
		{
			ArrayList folders;
			GetOptionManager().GetCfgFdFolderList(out folders);
			DictationTreeView tree = WorkArea.DictationTreeObj.Tree;
			tree.LoadFolders(folders);
			TreeNode node = FindNode(tree.Nodes, select);
			if (node != null)
			{
				tree.SelectedNode = node;
			}
		}

		private static TreeNode FindNode(TreeNodeCollection nodes, uint type)
		{
			foreach (TreeNode node in nodes)
			{
				FolderReference folder = node.Tag as FolderReference;
				if (folder != null && (uint)folder.FolderType == type)
				{
					return node;
				}
				TreeNode found = FindNode(node.Nodes, type);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}
