using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Edit menu commands on the selected dictations.
	/// Its commands arrive with issue 12 (edit); until then each check answers that the command can't run and each command throws.
	/// </summary>
	public class EditEventOperation : EventOperation
	{

		public EditEventOperation(WorkArea workArea)
			: base(workArea)
		{
		}

		public bool CopyCheck()
		{
			return false;
		}

		public bool CopyToFolderCheck()
		{
			return false;
		}

		public bool CutCheck()
		{
			return false;
		}

		public bool DeleteCheck()
		{
			return false;
		}

		public bool MoveToFolderCheck()
		{
			return false;
		}

		public bool PasteCheck()
		{
			return false;
		}

		public bool SelectAllCheck()
		{
			return false;
		}

		public void Copy()
		{
			throw new NotImplementedException("Copy: issue 12 (edit)");
		}

		public void CopyToFolder()
		{
			throw new NotImplementedException("CopyToFolder: issue 12 (edit)");
		}

		public void Cut()
		{
			throw new NotImplementedException("Cut: issue 12 (edit)");
		}

		public void Delete()
		{
			throw new NotImplementedException("Delete: issue 12 (edit)");
		}

		public void MoveToFolder()
		{
			throw new NotImplementedException("MoveToFolder: issue 12 (edit)");
		}

		public void Paste()
		{
			throw new NotImplementedException("Paste: issue 12 (edit)");
		}

		public void SelectAll()
		{
			throw new NotImplementedException("SelectAll: issue 12 (edit)");
		}
	}
}
