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
		/// Directory of the selected recorder folder (null when none is selected).
		/// </summary>
		public string SelectedFolderPath
		{
			get { return (SelectedNode != null) ? SelectedNode.Tag as string : null; }
		}

		/// <summary>
		/// Shows the recorders the device controller knows, each with its folders A-G of the storage in use; a selected folder stays selected.
		/// </summary>
		public void LoadDevices()
		{
			int before = Nodes.Count;
			string selected = (SelectedNode != null) ? SelectedNode.FullPath : null;
			BeginUpdate();
			Nodes.Clear();
			foreach (DSS.DeviceOperation.Device device in DSS.DeviceOperation.DeviceController.GetInstance().Devices)
			{
				TreeNode node = new TreeNode(device.Name);
				node.Tag = device;
				Nodes.Add(node);
				foreach (char letter in DSS.DeviceOperation.Device.Folders)
				{
					TreeNode folder = node.Nodes.Add("Folder " + letter);
					folder.Tag = device.GetFolderPath(letter);
					if (folder.FullPath == selected)
					{
						SelectedNode = folder;
					}
				}
			}
			ExpandAll();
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
