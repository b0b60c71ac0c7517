using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Global hotkeys of the main window. Registering them (RegisterHotKey) arrives with issue 14;
	/// disposing releases the ones registered.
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
