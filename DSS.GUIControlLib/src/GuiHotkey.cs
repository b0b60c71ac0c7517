using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Global hotkeys of the main window; none is registered system-wide (see ToolsEventOperation.SetStartHotkey).
	/// Disposing releases the ones registered.
	/// </summary>
	public class GuiHotkey : IDisposable
	{
		private readonly List<Keys> registered = new List<Keys>();

		/// <summary>
		/// The keys registered now.
		/// </summary>
		public IList<Keys> Registered
		{
			get { return registered.AsReadOnly(); }
		}

		public void Dispose()
		{
			registered.Clear();
		}
	}
}
