using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Workgroup menu commands.
	/// Its commands arrive with issue 14 (workgroup); until then each check answers that the command can't run and each command throws.
	/// </summary>
	public class WorkgroupEventOperation : EventOperation
	{

		public WorkgroupEventOperation(WorkArea workArea)
			: base(workArea)
		{
		}

		/// <summary>
		/// Only asks what the workgroup menu shows.
		/// </summary>
		public WorkgroupEventOperation()
			: base(null)
		{
		}

		/// <summary>
		/// The workgroup menu is shown when the options are kept for a workgroup.
		/// </summary>
		public bool DisplaysWorkgroup()
		{
			UtilDataManager manager = UtilDataManager.GetInstance();
			return manager != null && manager.OptionManager != null
				&& manager.OptionManager.ManagementType == OptionManagement.SystemManagementType.WorkgroupSystem;
		}

		public bool ChangeLicenseServerCheck()
		{
			return false;
		}

		public bool ChangeRepositoryCheck()
		{
			return false;
		}

		public void ChangeLicenseServer()
		{
			throw new NotImplementedException("ChangeLicenseServer: issue 14 (workgroup)");
		}

		public void ChangeRepository()
		{
			throw new NotImplementedException("ChangeRepository: issue 14 (workgroup)");
		}
	}
}
