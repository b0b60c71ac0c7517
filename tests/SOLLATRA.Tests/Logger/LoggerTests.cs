using System;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using SOLLATRA.DSSLogger;
using Xunit;

namespace SOLLATRA.Tests.Logger
{
	public class LoggerTests
	{
		[Fact]
		public void ComponentLoggerWritesLevelFilteredLinesAsTheRegistrySays()
		{
			string dir = Path.Combine(Path.GetTempPath(), "logtest-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\Minoza\DSSPlayerPro\Logging"))
			{
				k.SetValue("OutputPath", dir);
				using (RegistryKey c = k.CreateSubKey("Licensing"))
				{
					c.SetValue("EnableLogging", 1, RegistryValueKind.DWord);
					c.SetValue("Level", 3, RegistryValueKind.DWord);
					c.SetValue("LockingModel", 0, RegistryValueKind.DWord);
				}
			}
			IDssLog log = LogManager.GetFileLogger(ComponentType.Licensing);
			log.Warn("C", "M", "warned");
			log.Debug("C", "M", "hidden");
			string text = File.ReadAllText(Directory.GetFiles(dir, "Licensing.log", SearchOption.AllDirectories)[0]);
			Assert.Contains("warned", text);
			Assert.DoesNotContain("hidden", text);
		}
	}
}
