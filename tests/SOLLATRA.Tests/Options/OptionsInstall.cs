using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using OptionManagement;

namespace SOLLATRA.Tests.Options
{
	// What the installer leaves behind: tools/install-registry.sh names this folder (which holds DefaultConfig.xml and
	// DefaultPreference.xml) as the install folder. The values it replaces are put back at the end.
	public class OptionsInstall : IDisposable
	{
		static readonly string[][] Values =
		{
			new[] { @"SOFTWARE\Minoza\ODMSR6\Install", "InstallMode" },
			new[] { @"SOFTWARE\Minoza\ODMSR6\Install", "ConfigManagementMode" },
			new[] { @"SOFTWARE\Minoza\ODMSR6\Install", "Language" },
			new[] { @"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install", "Path" },
			new[] { @"SOFTWARE\Minoza\ODMSR6\Transcription Module\Install", "Path" },
			new[] { @"SOFTWARE\Minoza\ODMSR6\System Configuration Program\Install", "Path" },
			new[] { @"SOFTWARE\Microsoft\Windows\CurrentVersion", "MediaPathUnexpanded" },
		};
		readonly List<object> old = new List<object>();

		public static string BinDir => AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
		public static string ProfileDir => OptionManager.GetMinozaProfileBasePath(@"ODMSR6\DMTM");
		public static string ProfileFile => ProfileDir + Environment.UserName + ".xml";
		public static string PreferenceFile => ProfileDir + "Preference.xml";

		public OptionsInstall()
		{
			foreach (string[] v in Values)
				using (RegistryKey k = Registry.LocalMachine.CreateSubKey(v[0])) old.Add(k.GetValue(v[1]));
			string dir = BinDir;
			while (!File.Exists(Path.Combine(dir, "tools", "install-registry.sh"))) dir = Path.GetDirectoryName(dir);
			ProcessStartInfo info = new ProcessStartInfo("sh", "\"" + Path.Combine(dir, "tools", "install-registry.sh") + "\" \"" + BinDir + "\"") { UseShellExecute = false };
			using (Process p = Process.Start(info))
			{
				if (!p.WaitForExit(120000)) p.Kill();
				if (p.ExitCode != 0) throw new InvalidOperationException("install-registry.sh failed");
			}
			// the same values in this process too: Mono keeps a key that is held open (e.g. by the options) in memory and
			// does not see what the script wrote after this process had removed them
			object[] installed = { 0, 0, "ENU", BinDir, BinDir, BinDir, "/usr/share/sounds" };
			for (int i = 0; i < Values.Length; i++)
				using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Values[i][0])) k.SetValue(Values[i][1], installed[i]);
		}

		public void Dispose()
		{
			for (int i = 0; i < Values.Length; i++)
				using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Values[i][0]))
				{
					if (old[i] == null) k.DeleteValue(Values[i][1], false); else k.SetValue(Values[i][1], old[i]);
				}
		}

		/// <summary>Removes the user's profile and preference with their backup and error files (a first start).</summary>
		public static void RemoveUserFiles()
		{
			foreach (string f in new[] { ProfileFile, PreferenceFile })
				foreach (string ext in new[] { "", ".bak", ".err", ".err2", ".err.done" })
					if (File.Exists(f + ext)) File.Delete(f + ext);
		}
	}
}
