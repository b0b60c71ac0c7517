using System;
using System.Collections;
using System.IO;
using System.Xml;
using OptionManagement;
using Xunit;

namespace SOLLATRA.Tests.Options
{
	[CollectionDefinition("Options")]
	public class OptionsCollection : ICollectionFixture<OptionsInstall>
	{
	}

	[Collection("Options")]
	public class OptionManagerTests
	{
		static OptionManager Start(ModuleType type)
		{
			OptionManager om = new OptionManagerR6();
			WebScpResultCode code;
			Assert.Equal(Return.retSuccess, om.Initialize(type, out code));
			return om;
		}

		static string InFile(string file, string xpath)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			return doc.SelectSingleNode(xpath).InnerText;
		}

		// Initialize on a first start copies the defaults to the user's profile and preference, logs the user in and
		// reports a clean start.
		[Fact]
		public void FirstStartCreatesProfileAndPreferenceFromDefaults()
		{
			OptionsInstall.RemoveUserFiles();
			OptionManager om = Start(ModuleType.typeDM);
			try
			{
				Assert.True(File.Exists(OptionsInstall.ProfileFile));
				Assert.True(File.Exists(OptionsInstall.PreferenceFile));
				Assert.Equal(OpenProfileStatusCode.SUCCESS, om.OpenUserProfileStatus);
				Assert.Equal(OpenProfileStatusCode.SUCCESS, om.OpenUserPreferenceStatus);
				Assert.Equal(Environment.UserName, InFile(OptionsInstall.ProfileFile, "/Profile/IdInformation/Property/Author/UserIdentifier/LoginID"));
				CfgFdFolder folder;
				Assert.Equal(Return.retSuccess, om.GetCfgFdFolder(3, out folder));
				Assert.Equal("Folder A", folder.strName);
			}
			finally
			{
				Assert.Equal(Return.retSuccess, om.Terminate());
			}
			CfgWfGeneral general;
			Assert.Equal(Return.retError, om.GetCfgWfGeneral(out general));
		}

		// The notification program opens the options without logging in; the Transcription Module then logs in.
		[Fact]
		public void NotificationStartLeavesTheLoginToTheModule()
		{
			const string login = "/Profile/IdInformation/Property/Transcriptionist/UserIdentifier/LoginID";
			OptionsInstall.RemoveUserFiles();
			Start(ModuleType.typeNotificationTM).Terminate();
			Assert.Equal("", InFile(OptionsInstall.ProfileFile, login));
			Start(ModuleType.typeTM).Terminate();
			Assert.Equal(Environment.UserName, InFile(OptionsInstall.ProfileFile, login));
		}

		// A changed section is written to the profile at once and announced with the state before and after.
		[Fact]
		public void SetCfgSavesTheProfileAndRaisesTheChangeEvent()
		{
			OptionManager om = Start(ModuleType.typeDM);
			try
			{
				OptionManagerEventArgs seen = null;
				om.evtDataChangeEvent += (s, e) => seen = e;
				CfgWfGeneral general;
				Assert.Equal(Return.retSuccess, om.GetCfgWfGeneral(out general));
				uint before = general.uiDeleteOption;
				general.uiDeleteOption = before + 1;
				Assert.Equal(Return.retSuccess, om.SetCfgWfGeneral(general));
				Assert.Equal((before + 1).ToString(), InFile(OptionsInstall.ProfileFile, "/Profile/AuthorInformation/Workflow/General/DeleteOption/Value"));
				Assert.NotNull(seen);
				Assert.Equal((uint)OptionManagerEventArgs.ChangeDataType.CfgWfGeneral, seen.uiDataType);
				Assert.Equal(before, ((CfgWfGeneral)seen.clsPreObj).uiDeleteOption);
				Assert.Equal(before + 1, ((CfgWfGeneral)seen.clsPostObj).uiDeleteOption);
			}
			finally
			{
				om.Terminate();
			}
		}

		// A folder password is written to the profile encrypted (by the password library) and read back in clear.
		[Fact]
		public void FolderPasswordIsKeptEncrypted()
		{
			OptionManager om = Start(ModuleType.typeDM);
			try
			{
				CfgFdFolder folder;
				Assert.Equal(Return.retSuccess, om.GetCfgFdFolder(5, out folder));
				folder.strPassword = "s3cret";
				Assert.Equal(Return.retSuccess, om.SetCfgFdFolder(folder));
				string stored = InFile(OptionsInstall.ProfileFile, "/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@type='5']/Attribultes/Password");
				Assert.NotEqual("", stored);
				Assert.DoesNotContain("s3cret", stored);
				Assert.Equal(Return.retSuccess, om.GetCfgFdFolder(5, out folder));
				Assert.Equal("s3cret", folder.strPassword);
				folder.strPassword = "s3cr\u00e8t";
				Assert.Equal(Return.retSuccess, om.SetCfgFdFolder(folder));
				Assert.Equal(Return.retSuccess, om.GetCfgFdFolder(5, out folder));
				Assert.Equal("s3cr\u00e8t", folder.strPassword);
				folder.strPassword = "";
				Assert.Equal(Return.retSuccess, om.SetCfgFdFolder(folder));
			}
			finally
			{
				om.Terminate();
			}
		}

		// Window layout and the other settings live in the preference and are there at the next start.
		[Fact]
		public void WindowLayoutAndOtherSettingsKeepInThePreference()
		{
			OptionManager om = Start(ModuleType.typeDM);
			UsrWcNotificationWindow window;
			Assert.Equal(Return.retSuccess, om.GetUsrWcNotificationWindow(out window));
			window.WindowDetailWidth = 640;
			Assert.Equal(Return.retSuccess, om.SetUsrWcNotificationWindow(window));
			UsrOtherSettings other;
			Assert.Equal(Return.retSuccess, om.GetUsrOtherSettings(out other));
			other.uiFilter = 1;
			other.uiAlreadyStarted = 1;
			Assert.Equal(Return.retSuccess, om.SetUsrOtherSettings(other));
			om.Terminate();

			om = Start(ModuleType.typeDM);
			Assert.Equal(Return.retSuccess, om.GetUsrWcNotificationWindow(out window));
			Assert.Equal(640u, window.WindowDetailWidth);
			Assert.Equal(Return.retSuccess, om.GetUsrOtherSettings(out other));
			Assert.Equal(1u, other.uiFilter);
			Assert.Equal(1u, other.uiAlreadyStarted);
			// the Transcription Module's settings are its own
			Assert.Equal(Return.retSuccess, om.GetTmUsrOtherSettings(out other));
			Assert.Equal(0u, other.uiFilter);
			om.Terminate();
		}

		// A batch edit stays in the cache until ApplyCache saves it in one go and replays its change events.
		[Fact]
		public void CacheIsSavedOnlyByApplyCache()
		{
			OptionManager om = Start(ModuleType.typeDM);
			try
			{
				ArrayList events = new ArrayList();
				om.evtDataChangeEvent += (s, e) => events.Add(e);
				CacheOptionManager cache;
				Assert.Equal(Return.retSuccess, om.CreateCache(out cache));
				CfgFdFolder folder;
				Assert.Equal(Return.retSuccess, cache.GetCfgFdFolder(4, out folder));
				string name = folder.strName;
				folder.strName = "Cached " + Guid.NewGuid().ToString("N");
				Assert.Equal(Return.retSuccess, cache.SetCfgFdFolder(folder));

				CfgFdFolder live;
				Assert.Equal(Return.retSuccess, om.GetCfgFdFolder(4, out live));
				Assert.Equal(name, live.strName);
				Assert.Empty(events);

				Assert.Equal(Return.retSuccess, om.ApplyCache());
				Assert.Equal(folder.strName, InFile(OptionsInstall.ProfileFile, "/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@type='4']/Attribultes/Name"));
				OptionManagerEventArgs e1 = Assert.IsType<OptionManagerEventArgs>(Assert.Single(events));
				Assert.Equal((uint)OptionManagerEventArgs.ChangeDataType.CfgFdFolder, e1.uiDataType);
				om.DeleteCache();
			}
			finally
			{
				om.Terminate();
			}
		}

		// Folder paths are kept with an alias for the user's folders; both ways give the same folder back.
		[Fact]
		public void AliasAndFolderPathConvertBothWays()
		{
			OptionManager om = Start(ModuleType.typeDM);
			try
			{
				string dir;
				Assert.True(om.Alias2Dir(@"[PersonalFolder]Dictation\Folder A", out dir));
				string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				Assert.Equal(home + @"\Dictation\Folder A", dir);
				string alias, back;
				Assert.True(om.Dir2Alias(dir, out alias));
				Assert.StartsWith("[", alias);
				Assert.True(om.Alias2Dir(alias, out back));
				Assert.Equal(dir.Replace('\\', '/'), back.Replace('\\', '/').Replace("//", "/"));
				Assert.False(om.Alias2Dir(@"[NoSuchFolder]x", out dir));
			}
			finally
			{
				om.Terminate();
			}
		}

		// A recorder's settings are changed in the profile while its defaults stay; an unknown recorder has none.
		[Fact]
		public void DeviceSettingsAreKeptPerDevice()
		{
			OptionManager om = Start(ModuleType.typeDM);
			try
			{
				CfgDvDevice device;
				Assert.Equal(Return.retSuccess, om.GetCfgDvDevice("DS-7000", out device));
				Hashtable elements = device.hstElementList;
				((CfgDvElmtPlayback)elements["6"]).uiPlayMode = 2;
				device.hstElementList = elements;
				Assert.Equal(Return.retSuccess, om.SetCfgDvDevice(device));

				Assert.Equal("2", InFile(OptionsInstall.ProfileFile, "/Profile/AuthorInformation/Device/DeviceList/Device[@name='DS-7000']/ElementList/Element[@id='6']/PlayMode"));
				Assert.Equal(Return.retSuccess, om.GetDefaultCfgDvDevice("DS-7000", out device));
				Assert.Equal(0u, ((CfgDvElmtPlayback)device.hstElementList["6"]).uiPlayMode);
				Assert.Equal(Return.retError, om.GetCfgDvDevice("DS-0000", out device));
			}
			finally
			{
				om.Terminate();
			}
		}

		// The system information comes from what the installer wrote.
		[Fact]
		public void SystemInfoComesFromTheInstall()
		{
			OptionManager om = Start(ModuleType.typeTM);
			try
			{
				OdSystemInfo info;
				Assert.Equal(Return.retSuccess, om.GetSystemInfo(out info));
				Assert.Equal("ENU", info.strLanguage);
				Assert.Equal(0u, info.uiInstallMode);
			}
			finally
			{
				om.Terminate();
			}
		}

		// A damaged profile is put aside and the backup is read; when the backup is damaged too, the defaults.
		[Fact]
		public void DamagedProfileFallsBackToBackupThenDefault()
		{
			OptionManager om = Start(ModuleType.typeDM);
			CfgWfGeneral general;
			om.GetCfgWfGeneral(out general);
			general.uiDeleteOption = 7;
			om.SetCfgWfGeneral(general);
			om.SetCfgWfGeneral(general);
			om.Terminate();
			Assert.Equal(OpenProfileStatusCode.SUCCESS, om.OpenUserProfileStatus);

			File.WriteAllText(OptionsInstall.ProfileFile, "<Profile");
			om = Start(ModuleType.typeDM);
			Assert.Equal(OpenProfileStatusCode.LOAD_BACKUPFILE, om.OpenUserProfileStatus);
			Assert.True(File.Exists(OptionsInstall.ProfileFile + ".err2"));
			om.GetCfgWfGeneral(out general);
			Assert.Equal(7u, general.uiDeleteOption);
			om.Terminate();

			File.WriteAllText(OptionsInstall.ProfileFile, "<Profile");
			File.WriteAllText(OptionsInstall.ProfileFile + ".bak", "");
			om = Start(ModuleType.typeDM);
			Assert.Equal(OpenProfileStatusCode.LOAD_DEFAULTFILE, om.OpenUserProfileStatus);
			om.GetCfgWfGeneral(out general);
			Assert.Equal(0u, general.uiDeleteOption);
			om.Terminate();
		}

		// Profiles that differ only in a keyed entry differ, and the entry is named by its path (the start merge runs on it).
		[Fact]
		public void CompareFindsAKeyedEntryMissingFromTheOtherProfile()
		{
			XmlDocument a = new XmlDocument(), b = new XmlDocument();
			a.LoadXml("<Profile version='1'><List><Item id='1'/></List></Profile>");
			b.LoadXml("<Profile version='1'><List><Item id='2'/></List></Profile>");
			XmlComparer comparer = new XmlComparer();
			Assert.Equal(1, comparer.Compare(a, b));
			Assert.Equal(new object[] { "/Profile[@version='1']/List/Item[@id='1']" }, comparer.arrXPath.ToArray());
		}
	}
}

namespace SOLLATRA.Tests.Options
{
	// The administrator's calls on profiles kept in a repository folder (named by a registry key of the admin tool).
	[Collection("Options")]
	public class RepositoryProfileTests : IDisposable
	{
		readonly string repo = Path.Combine(Path.GetTempPath(), "sollatra-options-" + Guid.NewGuid().ToString("N"));
		readonly string key = @"Software\SOLLATRA.Tests\Options\" + Guid.NewGuid().ToString("N");

		public RepositoryProfileTests()
		{
			Directory.CreateDirectory(Path.Combine(repo, "R6", "UserProfiles", "User"));
			Directory.CreateDirectory(Path.Combine(repo, "R6", "UserProfiles", "Group"));
			// the admin tool's work folder for new profiles
			Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Minoza", "SCP"));
			using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(key)) k.SetValue("Path", repo);
		}

		public void Dispose()
		{
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key, false);
			Directory.Delete(repo, true);
		}

		OptionManager NewProfile(UserManagementCategory category, string baseGroup, string name)
		{
			OptionManager om = new OptionManager(key);
			string file;
			Assert.Equal(Return.retSuccess, om.Initialize(category, UserType.Author, out file, baseGroup));
			CfgIdAuthorIdentifier id;
			Assert.Equal(Return.retSuccess, om.GetCfgIdAuthorIdentifier(out id));
			if (category == UserManagementCategory.User) id.strLoginID = name; else id.strGroupName = name;
			Assert.Equal(Return.retSuccess, om.SetCfgIdAuthorIdentifier(id));
			return om;
		}

		static void SetAutoUpdate(OptionManager om, uint value)
		{
			CfgUdDictationModule update;
			Assert.Equal(Return.retSuccess, om.GetCfgUdDictationModule(out update));
			update.uiDictationModuleUpdateAuto = value;
			Assert.Equal(Return.retSuccess, om.SetCfgUdDictationModule(update));
		}

		static uint AutoUpdate(OptionManager om)
		{
			CfgUdDictationModule update;
			Assert.Equal(Return.retSuccess, om.GetCfgUdDictationModule(out update));
			return update.uiDictationModuleUpdateAuto;
		}

		// A group profile is created in the repository; a user made from it inherits its settings, is found again
		// by name, and group apply copies only the chosen settings.
		[Fact]
		public void CreateOpenAndGroupApplyProfiles()
		{
			OptionManager group = NewProfile(UserManagementCategory.Group, "", "team");
			SetAutoUpdate(group, 1);
			// a custom folder given to the members, with an ampersand in its path
			CfgFdFolder custom;
			Assert.Equal(Return.retSuccess, group.CreateCfgFdFolder(out custom));
			custom.uiParent = 3;
			custom.strPath = Path.Combine(repo, "Smith & Jones");
			custom.uiApplytothemembers = 1;
			Assert.Equal(Return.retSuccess, group.AddCfgFdFolder(custom));
			Assert.True(group.Save());
			Assert.True(group.CreateProfile());
			Assert.True(File.Exists(Path.Combine(repo, "R6", "UserProfiles", "Group", "team.xml")));

			OptionManager alice = NewProfile(UserManagementCategory.User, "team", "alice");
			Assert.Equal(1u, AutoUpdate(alice));
			Assert.True(alice.CreateProfile());

			// the work file of a new profile is named by the second; a second new user profile waits for the next one
			System.Threading.Thread.Sleep(1100);
			OptionManager bob = NewProfile(UserManagementCategory.User, "", "bob");
			Assert.Equal(0u, AutoUpdate(bob));
			Assert.True(bob.CreateProfile());

			OptionManager opened = new OptionManager(key);
			Assert.Equal(Return.retSuccess, opened.Initialize(UserManagementCategory.User, UserType.Author, "bob"));
			Assert.Equal(ProfileType.Author, opened.GetProfileType());
			Assert.True(GroupApplyProfile.Exec(opened, group, new Hashtable()));
			Assert.Equal(0u, AutoUpdate(opened));
			Hashtable chosen = new Hashtable();
			chosen["UPDATE.DictationModule.chkAutoUpdateSetting"] = true;
			Assert.True(GroupApplyProfile.Exec(opened, group, chosen));
			Assert.Equal(1u, AutoUpdate(opened));
			Assert.Equal(1, opened.GetCfgFdCustomFolderCount());
			Assert.True(opened.Save());

			OptionManager again = new OptionManager(key);
			Assert.Equal(Return.retSuccess, again.Initialize(UserManagementCategory.User, UserType.Author, "bob"));
			Assert.Equal(1u, AutoUpdate(again));
			Assert.NotEqual(Return.retSuccess, new OptionManager(key).Initialize(UserManagementCategory.User, UserType.Author, "nobody"));
		}
	}
}
