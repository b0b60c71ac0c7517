namespace DSS.GUIControlLib
{
	/// <summary>
	/// Device pane: the recorder tree.
	/// </summary>
	public class DeviceTreePane
	{
		public DeviceTreePane(DeviceTreeView tree)
		{
			Tree = tree;
		}

		public DeviceTreeView Tree { get; private set; }

		/// <summary>
		/// The device settings can be opened from the tree.
		/// </summary>
		public bool DeviceSettingsEnable { get; set; }
	}
}
