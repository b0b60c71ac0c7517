using System;
using System.Windows.Forms;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Workgroup menu commands: the repository (folder of the shared options) and the licence server.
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

		/// <summary>
		/// The licence server can be changed when the licence comes from one.
		/// </summary>
		public bool ChangeLicenseServerCheck()
		{
			return CommonMethods.LicenseType == CommonMethods.LicenseCheckType.LICENSE_SERVER;
		}

		/// <summary>
		/// The repository can be changed while the options are kept for a workgroup and can be written.
		/// </summary>
		public bool ChangeRepositoryCheck()
		{
			return DisplaysWorkgroup() && !CommonMethods.IsOptionDisable();
		}

		/// <summary>
		/// Asks for the licence server's address and port, keeps them in the options and for the licence manager, restarts
		/// the licence service and asks the server for the workgroup licence again.
		/// </summary>
		public void ChangeLicenseServer()
		{
			OptionManager manager = UtilDataManager.GetInstance().OptionManager;
			CfgMnWorkgroup workgroup;
			manager.GetCfgMnWorkgroup(out workgroup);
			uint port;
			using (InputForm form = new InputForm("Change License Server"))
			{
				TextBox address = form.AddText("Address:", workgroup.strLicenseServerAddress, false);
				TextBox portText = form.AddText("Port:", workgroup.uiLicenseServerPort.ToString(), false);
				if (form.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK || !uint.TryParse(portText.Text.Trim(), out port))
				{
					return;
				}
				workgroup.strLicenseServerAddress = address.Text.Trim();
			}
			workgroup.uiLicenseServerPort = port;
			workgroup.dtLicenseServerTime = DateTime.Now;
			manager.SetCfgMnWorkgroup(workgroup);
			CommonMethods.GetLMWrapper().SetRegistry(workgroup.strLicenseServerAddress, (int)port);
			CommonMethods.RestartUAService();
			if (!CommonMethods.IsValidWorkgroupMode())
			{
				Log.Output(Log.LogType.ERROR, "WorkgroupEventOperation", "ChangeLicenseServer", "the licence server {0}:{1} grants no licence", workgroup.strLicenseServerAddress, port);
				if (WorkArea.ParentFormMain != null)
				{
					MessageBox.Show(WorkArea.ParentFormMain, "The license server grants no license.", WorkArea.ParentFormMain.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Asks for the repository (folder of the shared options) and keeps it; the options are read from there at the next start.
		/// </summary>
		public void ChangeRepository()
		{
			OptionManager manager = UtilDataManager.GetInstance().OptionManager;
			OdSystemInfo info;
			manager.GetSystemInfo(out info);
			using (InputForm form = new InputForm("Change Repository"))
			{
				TextBox repository = form.AddText("Repository:", info.strRepository, false);
				if (form.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK)
				{
					return;
				}
				info.strRepository = repository.Text.Trim();
			}
			if (manager.SetSystemInfo(info) != Return.retSuccess)
			{
				Log.Output(Log.LogType.ERROR, "WorkgroupEventOperation", "ChangeRepository", "the repository {0} could not be kept", info.strRepository);
			}
		}
	}
}
