// Stand-in for MAPI's profile store (the profile list, the default profile and the message service of a
// profile), kept where Outlook keeps it: HKCU\Software\Microsoft\Office\<version>\Outlook.
using System.Linq;
using Microsoft.Win32;

namespace MAPI32
{
	public static class MapiProfiles
	{
		const string OfficeKey = @"Software\Microsoft\Office";

		/// <summary>The newest installed Outlook version that has profiles (e.g. 16), or 0.</summary>
		public static int GetVersion()
		{
			using (RegistryKey office = Registry.CurrentUser.OpenSubKey(OfficeKey))
			{
				if (office == null)
					return 0;
				return office.GetSubKeyNames().Where(v => office.OpenSubKey(v + @"\Outlook\Profiles") != null)
					.Select(v => { double d; return double.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? (int)d : 0; })
					.DefaultIfEmpty(0).Max();
			}
		}

		static RegistryKey OutlookKey()
		{
			int version = GetVersion();
			return version == 0 ? null : Registry.CurrentUser.OpenSubKey(OfficeKey + @"\" + version + @".0\Outlook");
		}

		public static string[] GetProfileNames()
		{
			using (RegistryKey outlook = OutlookKey())
			using (RegistryKey profiles = outlook?.OpenSubKey("Profiles"))
				return profiles == null ? new string[0] : profiles.GetSubKeyNames();
		}

		public static string GetDefaultProfile()
		{
			using (RegistryKey outlook = OutlookKey())
				return outlook?.GetValue("DefaultProfile") as string ?? "";
		}

		/// <summary>A value of a profile (Password, DisplayName, Address, Service, Store); null for an unknown profile.</summary>
		public static string GetValue(string profile, string name)
		{
			if (string.IsNullOrEmpty(profile))
				return null;
			using (RegistryKey outlook = OutlookKey())
			using (RegistryKey key = outlook?.OpenSubKey(@"Profiles\" + profile))
				return key?.GetValue(name) as string;
		}
	}
}
