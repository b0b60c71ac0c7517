using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// The state of listed items changed.
	/// </summary>
	public class ItemStatusChangedEventArgs : EventArgs
	{
	}

	public delegate void ItemStatusChangedEventHandler(object sender, ItemStatusChangedEventArgs e);

	/// <summary>
	/// A pane was shown or hidden.
	/// </summary>
	public class VisibleChangeEventArgs : EventArgs
	{
		public VisibleChangeEventArgs(bool visible)
		{
			Visible = visible;
		}

		public bool Visible { get; private set; }
	}
}
