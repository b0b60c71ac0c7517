using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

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

		public void Dispose()
		{
			try { process.Kill(); process.WaitForExit(5000); } catch (InvalidOperationException) { }
			process.Dispose();
		}
	}
}
