using System.Collections.Generic;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// A shortcut: its display text and its keys.
	/// </summary>
	public class KeyAndString
	{
		public string KeyName { get; set; }
		public List<Keys> KeysList { get; set; }
	}
}
