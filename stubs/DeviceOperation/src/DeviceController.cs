// Stands in for the recorder device controller (USB HID detection of dictation recorders).
// No USB recorder can be had here: the controller starts and lists the devices it detected, which stay none.
using System.Collections.Generic;

namespace DSS.DeviceOperation
{
	/// <summary>
	/// Keeps the connected recorders.
	/// </summary>
	public class DeviceController
	{
		private static DeviceController instance;
		private readonly List<Device> devices = new List<Device>();

		public static DeviceController GetInstance()
		{
			if (instance == null)
			{
				instance = new DeviceController();
			}
			return instance;
		}

		/// <summary>
		/// Recorders detected so far.
		/// </summary>
		public IList<Device> Devices
		{
			get { return devices.AsReadOnly(); }
		}
	}
}
