// Stands in for the helper around the external DirectRec Configuration Tool (a separate Windows program).
// Closing it ends its process when one runs; here none is installed.
using System.Diagnostics;

namespace DSS.DeviceOperation
{
	/// <summary>
	/// Controls the DirectRec Configuration Tool process.
	/// </summary>
	public class DirectrecConfigurationToolHelper
	{
		private const string ProcessName = "DirectrecConfigurationTool";
		private readonly bool waitForExit;

		public DirectrecConfigurationToolHelper(bool wait)
		{
			waitForExit = wait;
		}

		/// <summary>
		/// Closes a running configuration tool.
		/// </summary>
		public void CloseDCT()
		{
			foreach (Process process in Process.GetProcesses())
			{
				// a process that ends while the list is read has no name any more (Mono then throws)
				try
				{
					if (process.ProcessName != ProcessName)
					{
						continue;
					}
				}
				catch (System.InvalidOperationException)
				{
					continue;
				}
				process.CloseMainWindow();
				if (waitForExit)
				{
					process.WaitForExit(5000);
				}
				process.Dispose();
			}
		}
	}
}
