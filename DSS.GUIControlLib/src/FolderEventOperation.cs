using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Folder menu commands.
	/// Its commands arrive with issue 12 (folders); until then each check answers that the command can't run and each command throws.
	/// </summary>
	public class FolderEventOperation : EventOperation
	{

		public FolderEventOperation(WorkArea workArea)
			: base(workArea)
		{
		}

		public bool AddFolderCheck(bool selected)
		{
			return false;
		}

		public bool FolderSettingsCheck()
		{
			return false;
		}

		public bool NewFolderCheck(bool selected)
		{
			return false;
		}

		public bool RemoveFolderCheck(bool selected)
		{
			return false;
		}

		public bool RenameFolderCheck(bool selected)
		{
			return false;
		}

		public void AddFolder()
		{
			throw new NotImplementedException("AddFolder: issue 12 (folders)");
		}

		public void FolderSettings()
		{
			throw new NotImplementedException("FolderSettings: issue 12 (folders)");
		}

		public void NewFolder()
		{
			throw new NotImplementedException("NewFolder: issue 12 (folders)");
		}

		public void RemoveFolder()
		{
			throw new NotImplementedException("RemoveFolder: issue 12 (folders)");
		}

		public void RenameFolder()
		{
			throw new NotImplementedException("RenameFolder: issue 12 (folders)");
		}
	}
}
