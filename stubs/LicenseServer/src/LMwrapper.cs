// Stands in for the workgroup licence manager client and its licence server.
// The licence server can't be had here: this stand-in always refuses a licence.
// SetRegistry keeps the server address where the licence manager reads it (HKLM\SOFTWARE\Minoza\ODMSR6\Install\LicenseManager).
using System;
using Microsoft.Win32;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Licence manager (licence server) wrapper.
	/// </summary>
	public class LMwrapper
	{
		private const string LicenseManagerKey = @"SOFTWARE\Minoza\ODMSR6\Install\LicenseManager";

		/// <summary>
		/// Asks the licence server for a licence; it always refuses.
		/// </summary>
		public bool RequestLicense()
		{
			return false;
		}

		/// <summary>
		/// Takes a licence from the server; fails since the server refuses.
		/// </summary>
		public void LMStart()
		{
			if (!RequestLicense())
			{
				throw new UnauthorizedAccessException("The licence server refused the licence.");
			}
		}

		/// <summary>
		/// Gives the licence back (none is held).
		/// </summary>
		public void LMEnd()
		{
		}

		/// <summary>
		/// Stores the licence server address and port.
		/// </summary>
		public void SetRegistry(string address, int port)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(LicenseManagerKey))
			{
				key.SetValue("Address", address ?? string.Empty);
				key.SetValue("Port", port, RegistryValueKind.DWord);
				key.SetValue("UpdateTime", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
			}
		}
	}
}
