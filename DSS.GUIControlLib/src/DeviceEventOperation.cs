using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DSS.DeviceOperation;
using DSS.FileOperationLib;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Device menu commands on the connected recorder: downloads into the download tray folders A-G (Level_1 to Level_7), uploads, mode, storage, clock and settings.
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

		/// <summary>
		/// Looks for connected and removed recorders this often (ms).
		/// </summary>
		public const int DetectInterval = 1000;

		private readonly Timer detectTimer = new Timer();

		public DeviceEventOperation(WorkArea workArea)
			: base(workArea)
		{
			detectTimer.Interval = DetectInterval;
			detectTimer.Tick += delegate { DetectDevices(); };
			detectTimer.Start();
			workArea.Disposed += delegate { detectTimer.Dispose(); };
		}

		/// <summary>
		/// Hands on the requests made on the recorders; when the recorders connected are not those the device tree shows,
		/// shows them anew (the tree tells of added and removed ones).
		/// </summary>
		private void DetectDevices()
		{
			List<string> shown = new List<string>();
			foreach (TreeNode node in WorkArea.DeviceTreeObj.Tree.Nodes)
			{
				shown.Add(node.Text);
			}
			List<string> connected = new List<string>();
			foreach (Device device in DeviceController.GetInstance().Devices)
			{
				connected.Add(device.Name);
				WorkArea.OnDeviceRequest(device.TakeRequest());
			}
			if (string.Join("\n", shown.ToArray()) != string.Join("\n", connected.ToArray()))
			{
				WorkArea.RefreshList();
			}
		}

		/// <summary>
		/// The recorder the commands act on: the one selected in the device tree (or whose folder is), else the first connected; null when none.
		/// </summary>
		private Device SelectedDevice
		{
			get
			{
				TreeNode node = WorkArea.DeviceTreeObj.Tree.SelectedNode;
				if (node != null && node.Parent != null)
				{
					node = node.Parent;
				}
				if (node != null && node.Tag is Device && Directory.Exists(((Device)node.Tag).Path))
				{
					return (Device)node.Tag;
				}
				IList<Device> devices = DeviceController.GetInstance().Devices;
				return devices.Count > 0 ? devices[0] : null;
			}
		}

		/// <summary>
		/// Recorder folder letter of a download tray folder (Level_1 = A ... Level_7 = G).
		/// </summary>
		private static char FolderLetter(FolderType type)
		{
			return Device.Folders[(int)type - (int)FolderType.Level_1];
		}

		/// <summary>
		/// Directory of the dictation folder of the given type, null when the profile has none.
		/// </summary>
		private string GetFolderDirectory(FolderType type)
		{
			return FindFolderDirectory(WorkArea, type);
		}

		/// <summary>
		/// Directory of the dictation folder of the given type in the work area's folder tree, null when the profile has none.
		/// </summary>
		internal static string FindFolderDirectory(WorkArea workArea, FolderType type)
		{
			Stack<TreeNode> nodes = new Stack<TreeNode>();
			foreach (TreeNode node in workArea.DictationTreeObj.Tree.Nodes)
			{
				nodes.Push(node);
			}
			while (nodes.Count > 0)
			{
				TreeNode node = nodes.Pop();
				FolderReference folder = node.Tag as FolderReference;
				if (folder != null && folder.FolderType == type)
				{
					return WorkArea.GetFolderDirectory(folder);
				}
				foreach (TreeNode child in node.Nodes)
				{
					nodes.Push(child);
				}
			}
			return null;
		}

		/// <summary>
		/// The selected dictations that lie in a folder of the recorder.
		/// </summary>
		private List<string> GetSelectedRecorderFiles(Device device)
		{
			List<string> files = new List<string>();
			string root = Path.GetFullPath(device.Path) + Path.DirectorySeparatorChar;
			foreach (string path in WorkArea.GetSelectedDictations())
			{
				if (Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal))
				{
					files.Add(path);
				}
			}
			return files;
		}

		/// <summary>
		/// Copies the dictations of recorder folder A-G into the download tray folder of that letter.
		/// </summary>
		private void Download(Device device, FolderType type, IEnumerable<string> files)
		{
			string target = GetFolderDirectory(type);
			Directory.CreateDirectory(target);
			foreach (string file in files)
			{
				FileOperation.CopyDictation(file, target, false);
			}
		}

		public bool ChangeDeviceModeCheck()
		{
			return SelectedDevice != null;
		}

		public bool ChangeStorageMediaCheck()
		{
			Device device = SelectedDevice;
			return device != null && device.Storages.Length > 1;
		}

		public bool DownloadAllCheck()
		{
			return SelectedDevice != null;
		}

		public bool DownloadFolderCheck(OptionManagement.FolderType type)
		{
			return SelectedDevice != null && type >= FolderType.Level_1 && type <= FolderType.Level_7 && GetFolderDirectory(type) != null;
		}

		public bool DownloadSelectedFilesCheck()
		{
			Device device = SelectedDevice;
			return device != null && GetSelectedRecorderFiles(device).Count > 0;
		}

		public bool SynchronizeDateTimeCheck()
		{
			return SelectedDevice != null;
		}

		public bool UploadSelectedFilesCheck(DSS.DeviceOperation.Device device)
		{
			return (device ?? SelectedDevice) != null && WorkArea.GetSelectedDictations().Count > 0;
		}

		/// <summary>
		/// Switches the recorder between dictation mode and storage mode.
		/// </summary>
		public void ChangeDevice()
		{
			Device device = SelectedDevice;
			device.Mode = device.Mode == Device.DictationMode ? Device.StorageMode : Device.DictationMode;
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Switches the recorder to its other storage medium.
		/// </summary>
		public void ChangeStorage()
		{
			Device device = SelectedDevice;
			string[] storages = device.Storages;
			device.Storage = storages[(Array.IndexOf(storages, device.Storage) + 1) % storages.Length];
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Shows the recorder's settings to edit; OK writes them to the recorder.
		/// </summary>
		public void Deviceset()
		{
			Device device = SelectedDevice;
			using (Form dialog = new Form())
			{
				dialog.Text = device.Name;
				DataGridView grid = new DataGridView();
				grid.Dock = DockStyle.Fill;
				grid.Columns.Add("Key", "Key");
				grid.Columns.Add("Value", "Value");
				foreach (KeyValuePair<string, string> setting in device.GetSettings())
				{
					grid.Rows.Add(setting.Key, setting.Value);
				}
				Button ok = new Button();
				ok.Text = "OK";
				ok.Dock = DockStyle.Bottom;
				ok.DialogResult = DialogResult.OK;
				dialog.Controls.Add(grid);
				dialog.Controls.Add(ok);
				dialog.AcceptButton = ok;
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				grid.EndEdit();
				foreach (DataGridViewRow row in grid.Rows)
				{
					if (!row.IsNewRow && row.Cells[0].Value != null)
					{
						device.SetSetting(row.Cells[0].Value.ToString(), Convert.ToString(row.Cells[1].Value));
					}
				}
			}
		}

		public void DownloadAll()
		{
			for (FolderType type = FolderType.Level_1; type <= FolderType.Level_7; type++)
			{
				if (GetFolderDirectory(type) != null)
				{
					DownloadFolder(type);
				}
			}
		}

		public void DownloadFolder(OptionManagement.FolderType type)
		{
			Device device = SelectedDevice;
			Download(device, type, FileOperation.GetDictationFiles(device.GetFolderPath(FolderLetter(type))));
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Downloads the selected dictations of a recorder folder into the download tray folder of that letter.
		/// </summary>
		public void DownloadSelectedFiles()
		{
			Device device = SelectedDevice;
			foreach (string file in GetSelectedRecorderFiles(device))
			{
				char letter = Path.GetFileName(Path.GetDirectoryName(file)).ToUpperInvariant()[0];
				Download(device, FolderType.Level_1 + Array.IndexOf(Device.Folders, letter), new string[] { file });
			}
			WorkArea.RefreshList();
		}

		/// <summary>
		/// A recorder was connected: downloads all its folders.
		/// </summary>
		public void ExecuteAutoDownload()
		{
			if (DownloadAllCheck())
			{
				DownloadAll();
			}
		}

		/// <summary>
		/// Sets the recorder's clock to the PC's date and time.
		/// </summary>
		public void Synchronize()
		{
			SelectedDevice.DateTime = DateTime.Now;
		}

		/// <summary>
		/// Copies the selected dictations to the recorder: a dictation of download tray folder A-G into the recorder folder of that letter, others into folder A.
		/// </summary>
		public void UploadFiles()
		{
			Device device = SelectedDevice;
			FolderReference folder = WorkArea.DictationTreeObj.Tree.SelectedFolder;
			char letter = Device.Folders[0];
			if (folder != null && folder.FolderType >= FolderType.Level_1 && folder.FolderType <= FolderType.Level_7)
			{
				letter = FolderLetter(folder.FolderType);
			}
			foreach (string file in WorkArea.GetSelectedDictations())
			{
				FileOperation.CopyDictation(file, device.GetFolderPath(letter), false);
			}
			WorkArea.RefreshList();
		}
	}
}
