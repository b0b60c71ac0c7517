/*
 * Tests OptionManager against a relay store kept below a per-instance temp folder. The constructor
 * points XDG_CONFIG_HOME at that folder, keeps the old registry values and writes the mode values
 * and the relay's install folder. Dispose first kills relays started with that environment, then
 * restores the registry and the variable and deletes the folder. One test seeds the store and
 * checks that a changed setting comes back there after Terminate. The other runs its own relay on
 * an empty store.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using OptionManagement;
using SOLLATRA.Tests.Options;
using Xunit;

namespace SOLLATRA.Tests.Oat
{
	/// <summary>005 in OAT mode (InstallMode 1, ConfigManagementMode 20) fetches the profile through 012 at Initialize and pushes it at Terminate.</summary>
	[Collection("Oat relay")]
	public class OatModeTests : IClassFixture<OptionsInstall>, IDisposable
	{
		private const string LocationXPath = "/Profile/AuthorInformation/Workflow/Logging/UserOperation/LogFileLocation";
		private readonly string dir = Path.Combine(Path.GetTempPath(), "oatmode-" + Guid.NewGuid().ToString("N"));
		private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
		/// <summary>
		/// Each is null when the value was missing before the test.
		/// </summary>
		private readonly object oldInstallMode, oldManagementMode, oldRelayPath;
		private readonly string store;

		public OatModeTests()
		{
			// the user's profile folder and the relay's store (which the relay started by 005 inherits) go to a temp folder
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
			store = Path.Combine(dir, "Minoza", "SCPClient");
			Directory.CreateDirectory(store);
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Minoza\ODMSR6\Install"))
			{
				oldInstallMode = k.GetValue("InstallMode");
				oldManagementMode = k.GetValue("ConfigManagementMode");
				k.SetValue("InstallMode", 1);
				k.SetValue("ConfigManagementMode", 20);
			}
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Minoza\SCPClient\Install"))
			{
				oldRelayPath = k.GetValue("Path");
				// The relay's folder is that of the relay executable beside the tests, so
				// Initialize starts that one.
				k.SetValue("Path", Path.GetDirectoryName(RelayProcess.ExePath));
			}
		}

		public void Dispose()
		{
			// Relays started by Initialize are not owned by a RelayProcess here. They are found by
			// this value in their environment and killed before dir is deleted.
			RelayProcess.KillStartedWith("XDG_CONFIG_HOME=" + dir);
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Minoza\ODMSR6\Install"))
			{
				// Values missing before the test are written back as 0.
				k.SetValue("InstallMode", oldInstallMode ?? 0);
				k.SetValue("ConfigManagementMode", oldManagementMode ?? 0);
			}
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Minoza\SCPClient\Install"))
			{
				if (oldRelayPath == null) k.DeleteValue("Path", false); else k.SetValue("Path", oldRelayPath);
			}
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// The file the relay stores the DM profile under for the current user.
		/// </summary>
		private string StoredProfile => Path.Combine(store, "ocApplicationTypeDM_" + Environment.UserName + ".xml");

		private static string Location(string profileFile)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(profileFile);
			return doc.SelectSingleNode(LocationXPath).InnerText;
		}

		[Fact]
		public void InitializeStartsTheRelayAndFetchesTheProfileAndTerminatePushesIt()
		{
			XmlDocument seed = new XmlDocument();
			seed.Load(Path.Combine(OptionsInstall.BinDir, "DefaultConfig.xml"));
			// The stored profile differs from the defaults only in this location, so reading
			// "fetched" shows the profile came through the relay.
			seed.SelectSingleNode(LocationXPath).InnerText = "fetched";
			seed.Save(StoredProfile);

			OptionManager manager = new OptionManager();
			WebScpResultCode code;
			Assert.Equal(Return.retSuccess, manager.Initialize(ModuleType.typeDM, out code));
			Assert.Equal(WebScpResultCode.Success, code);
			CfgWfLogging logging;
			manager.GetCfgWfLogging(out logging);
			Assert.Equal("fetched", logging.strLocation);

			logging.strLocation = "pushed";
			manager.SetCfgWfLogging(logging);
			Assert.Equal(Return.retSuccess, manager.Terminate());
			// The push may land after Terminate returns, so the stored file is polled for up to 5
			// seconds.
			Stopwatch sw = Stopwatch.StartNew();
			while (Location(StoredProfile) != "pushed" && sw.ElapsedMilliseconds < 5000)
				Thread.Sleep(100);
			Assert.Equal("pushed", Location(StoredProfile));
		}

		[Fact]
		public void AnUnknownUserFallsBackToTheLocalProfile()
		{
			// This relay's store holds no profile for the user. Initialize still succeeds on the
			// local profile, reports NotExistsUser and leaves OATServerSuccess false.
			using (new RelayProcess(store))
			{
				OptionManager manager = new OptionManager();
				WebScpResultCode code;
				Assert.Equal(Return.retSuccess, manager.Initialize(ModuleType.typeDM, out code));
				Assert.Equal(WebScpResultCode.NotExistsUser, code);
				Assert.False(manager.OATServerSuccess);
			}
		}
	}
}
