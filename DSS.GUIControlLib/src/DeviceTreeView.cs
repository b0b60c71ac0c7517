using System;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Tree of the connected recorders.
	/// </summary>
	public class DeviceTreeView : DSSTreeView
	{
		public delegate void AddDeviceEventHandler(object sender, EventArgs e);
		public delegate void DeleteDeviceEventHandler(object sender, EventArgs e);

		/// <summary>
		/// A recorder was connected.
		/// </summary>
		public event AddDeviceEventHandler AddDeviceEvent;

		/// <summary>
		/// A recorder was removed.
		/// </summary>
		public event DeleteDeviceEventHandler DeleteDeviceEvent;

		/// <summary>
		/// Shows the recorders the device controller knows.
		/// </summary>
		public void LoadDevices()
		{
			int before = Nodes.Count;
			BeginUpdate();
			Nodes.Clear();
			foreach (DSS.DeviceOperation.Device device in DSS.DeviceOperation.DeviceController.GetInstance().Devices)
			{
				TreeNode node = new TreeNode(device.Name);
				node.Tag = device;
				Nodes.Add(node);
			}
			EndUpdate();
			if (Nodes.Count > before && AddDeviceEvent != null)
			{
				AddDeviceEvent(this, EventArgs.Empty);
			}
			else if (Nodes.Count < before && DeleteDeviceEvent != null)
			{
				DeleteDeviceEvent(this, EventArgs.Empty);
			}
		}
	}
}
