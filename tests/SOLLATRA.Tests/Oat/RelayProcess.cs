using System;
using System.Diagnostics;
using System.IO;

namespace SOLLATRA.Tests.Oat
{
	/// <summary>Starts the SCPClient stand-in (copied beside the tests) on a store folder, and ends it by its id.</summary>
	internal sealed class RelayProcess : IDisposable
	{
		internal static readonly string ExePath = Path.Combine(Path.GetDirectoryName(typeof(RelayProcess).Assembly.Location), "SCPClient.exe");
		private readonly Process process;

		internal RelayProcess(string storeFolder)
		{
			process = Process.Start(new ProcessStartInfo("mono", "\"" + ExePath + "\" \"" + storeFolder + "\"")
			{ UseShellExecute = false, RedirectStandardOutput = true });
			// ready once it has registered its channel and printed its first line
			if (!process.StandardOutput.ReadLineAsync().Wait(15000))
				throw new TimeoutException("SCPClient stand-in did not start");
		}

		/// <summary>Ends the stand-ins that another part started (e.g. 005 from its install path) in an environment holding marker.</summary>
		internal static void KillStartedWith(string marker)
		{
			foreach (string dir in Directory.GetDirectories("/proc"))
			{
				try
				{
					if (File.ReadAllText(Path.Combine(dir, "cmdline")).Contains("SCPClient.exe") && File.ReadAllText(Path.Combine(dir, "environ")).Contains(marker))
						using (Process p = Process.GetProcessById(int.Parse(Path.GetFileName(dir)))) { p.Kill(); p.WaitForExit(5000); }
				}
				catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is FormatException || ex is ArgumentException || ex is InvalidOperationException) { }
			}
		}

		public void Dispose()
		{
			try { process.Kill(); process.WaitForExit(5000); } catch (InvalidOperationException) { }
			process.Dispose();
		}
	}
}
