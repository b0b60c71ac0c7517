// Stands in for the recorder device controller (USB HID detection of dictation recorders).
// No USB recorder can be had here: each folder in the recorder folder (SOLLATRA_RECORDERS, else ~/.sollatra/recorders)
// stands for a connected recorder, named by the folder; the list is looked at anew each time it is asked for.
using System;
using System.Collections.Generic;
using System.IO;

namespace DSS.DeviceOperation
{
	/// <summary>
	/// Keeps the connected recorders.
	/// </summary>
	public class DeviceController
	{
		private static DeviceController instance;

		public static DeviceController GetInstance()
		{
			if (instance == null)
			{
				instance = new DeviceController();
			}
			return instance;
		}

		/// <summary>
		/// Folder whose subfolders stand for the connected recorders.
		/// </summary>
		public static string RecorderFolder
		{
			get
			{
				return Environment.GetEnvironmentVariable("SOLLATRA_RECORDERS")
					?? Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".sollatra"), "recorders");
			}
		}

		/// <summary>
		/// Recorders detected.
		/// </summary>
		public IList<Device> Devices
		{
			get
			{
				List<Device> devices = new List<Device>();
				if (Directory.Exists(RecorderFolder))
				{
					string[] folders = Directory.GetDirectories(RecorderFolder);
					Array.Sort(folders, StringComparer.Ordinal);
					foreach (string folder in folders)
					{
						devices.Add(new Device(Path.GetFileName(folder), folder));
					}
				}
				return devices.AsReadOnly();
			}
		}
	}
}
