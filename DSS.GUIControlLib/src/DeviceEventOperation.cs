using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Device menu commands on the connected recorders.
	/// Its commands arrive with issue 13 (devices); until then each check answers that the command can't run and each command throws.
	/// </summary>
	public class DeviceEventOperation : EventOperation
	{
		/// <summary>
		/// Window message: a recorder was connected, download automatically.
		/// </summary>
		public int ExecuteAutoDownLoadID { get { return 0x8000 + 0x104; } }
		
		/// <summary>
		/// Window message: close the main window.
		/// </summary>
		public int MainWindowCloseID { get { return 0x8000 + 0x105; } }

		public DeviceEventOperation(WorkArea workArea)
			: base(workArea)
		{
		}

		public bool ChangeDeviceModeCheck()
		{
			return false;
		}

		public bool ChangeStorageMediaCheck()
		{
			return false;
		}

		public bool DownloadAllCheck()
		{
			return false;
		}

		public bool DownloadFolderCheck(OptionManagement.FolderType type)
		{
			return false;
		}

		public bool DownloadSelectedFilesCheck()
		{
			return false;
		}

		public bool SynchronizeDateTimeCheck()
		{
			return false;
		}

		public bool UploadSelectedFilesCheck(DSS.DeviceOperation.Device device)
		{
			return false;
		}

		public void ChangeDevice()
		{
			throw new NotImplementedException("ChangeDevice: issue 13 (devices)");
		}

		public void ChangeStorage()
		{
			throw new NotImplementedException("ChangeStorage: issue 13 (devices)");
		}

		public void Deviceset()
		{
			throw new NotImplementedException("Deviceset: issue 13 (devices)");
		}

		public void DownloadAll()
		{
			throw new NotImplementedException("DownloadAll: issue 13 (devices)");
		}

		public void DownloadFolder(OptionManagement.FolderType type)
		{
			throw new NotImplementedException("DownloadFolder: issue 13 (devices)");
		}

		public void DownloadSelectedFiles()
		{
			throw new NotImplementedException("DownloadSelectedFiles: issue 13 (devices)");
		}

		public void ExecuteAutoDownload()
		{
			throw new NotImplementedException("ExecuteAutoDownload: issue 13 (devices)");
		}

		public void Synchronize()
		{
			throw new NotImplementedException("Synchronize: issue 13 (devices)");
		}

		public void UploadFiles()
		{
			throw new NotImplementedException("UploadFiles: issue 13 (devices)");
		}
	}
}
