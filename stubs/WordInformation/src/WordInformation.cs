// Stands in for the Microsoft Word version check (Word's COM registration).
// Reads Word.Application's CurVer from the registry as the real check does; here none is registered.
using System;
using Microsoft.Win32;

namespace DSS.UtilityLib
{
	/// <summary>
	/// Installed Word version.
	/// </summary>
	public class WordInformation
	{
		private static WordInformation instance;

		/// <summary>
		/// ProgID of the installed Word (e.g. Word.Application.16), null when none.
		/// </summary>
		public string Version { get; private set; }

		public static WordInformation GetInstance()
		{
			if (instance == null)
			{
				instance = new WordInformation();
				using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"Word.Application\CurVer"))
				{
					instance.Version = (key != null) ? key.GetValue(null) as string : null;
				}
			}
			return instance;
		}
	}
}
