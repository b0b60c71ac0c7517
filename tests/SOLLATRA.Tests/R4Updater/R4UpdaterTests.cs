/*
 * Tests of the R4 option import, each running a module's option start against freshly written R4
 * registry values and reading the converted options back from the OptionManager. The constructor
 * points the user profile folder at a new temporary folder, records the registry values it will
 * change as undo actions and marks the machine as upgraded. Each test writes R4 values, starts a
 * module, reads options, ends the module and checks the per-module flag under ApplyKey. Dispose
 * runs the undo actions newest first, then restores the environment and deletes the temporary
 * folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using DSS.GUIControlLib;
using OptionManagement;
using OptionManagementR4Updater;
using Xunit;

namespace SOLLATRA.Tests.R4Updater
{
	/// <summary>
	/// The R4 option import (014) as a program's option start runs it (OptionManager.Initialize of DM/TM, then
	/// R4OptionUpdater.InheritR4Setting when IsR4Upgrade: UtilDataManager.CreateInstance) on a machine upgraded from R4
	/// (HKLM ...\ODMSR6\Install\MajorUpgrade = "R4") with R4 values under
	/// HKCU\Software\Minoza\DSSPlayerPro\{Dictation|Transcription} Module. Every registry value written is removed
	/// or restored afterwards.
	/// </summary>
	[Collection("Options")]
	public class R4UpdaterTests : IDisposable
	{
		/// <summary>
		/// InstallKey is read from HKLM. ApplyKey holds a per-module flag in HKCU, which the tests
		/// read as 1 after a completed import and 0 after a failed one. R4Root is used under both
		/// hives.
		/// </summary>
		private const string InstallKey = @"SOFTWARE\Minoza\ODMSR6\Install";
		private const string ApplyKey = @"SOFTWARE\Minoza\ODMSR6\R4OptionApply";
		private const string R4Root = @"Software\Minoza\DSSPlayerPro";
		private const string DM = R4Root + @"\Dictation Module";
		private const string TM = R4Root + @"\Transcription Module";

		/// <summary>
		/// Undo actions in the order they were registered; Dispose reverses the list so the newest
		/// change is undone first.
		/// </summary>
		private readonly List<Action> restore = new List<Action>();

		/// <summary>
		/// The "N" format gives 32 hex digits with no hyphens, so each test instance gets its own
		/// profile folder and no profile file is carried over between tests.
		/// </summary>
		private readonly string appData = Path.Combine(Path.GetTempPath(), "r4test-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The value may be null; setting the variable back to null in Dispose removes it again.
		/// </summary>
		private readonly string oldAppData = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

		public R4UpdaterTests()
		{
			// a fresh user profile folder (%APPDATA% is $XDG_CONFIG_HOME under Mono); the install values come from the
			// "Options" collection fixture
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
			// The three Keep calls run before anything is changed, so they capture the values that
			// were there before the test.
			Keep(Registry.LocalMachine, InstallKey, "MajorUpgrade");
			Keep(Registry.CurrentUser, ApplyKey, "DictationModule");
			Keep(Registry.CurrentUser, ApplyKey, "TranscriptionModule");
			// The R4 trees are deleted whatever was there before. The HKLM tree is included
			// because WriteR4 writes UserSetting under HKLM.
			restore.Add(() => Registry.CurrentUser.DeleteSubKeyTree(R4Root, false));
			restore.Add(() => Registry.LocalMachine.DeleteSubKeyTree(R4Root, false));
			// Clears any flag left from an earlier run, so the first start in each test imports.
			// The Keep actions above put the previous flags back afterwards.
			Registry.CurrentUser.DeleteSubKeyTree(ApplyKey, false);
			Set(Registry.LocalMachine, InstallKey, "MajorUpgrade", "R4");
		}

		public void Dispose()
		{
			restore.Reverse();
			restore.ForEach(a => a());
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldAppData);
			if (Directory.Exists(appData))
				Directory.Delete(appData, true);
		}

		/// <summary>
		/// Reads the value now, which is null when the key or the value is missing. It then queues
		/// an action that deletes the value or writes it back. CreateSubKey in that action
		/// recreates the key even if it did not exist before.
		/// </summary>
		private void Keep(RegistryKey hive, string key, string name)
		{
			object old;
			using (RegistryKey k = hive.OpenSubKey(key))
				old = k == null ? null : k.GetValue(name);
			restore.Add(() =>
			{
				using (RegistryKey k = hive.CreateSubKey(key))
				{
					if (old == null)
						k.DeleteValue(name, false);
					else
						k.SetValue(name, old);
				}
			});
		}

		private static void Set(RegistryKey hive, string key, string name, object value)
		{
			using (RegistryKey k = hive.CreateSubKey(key))
				k.SetValue(name, value);
		}

		/// <summary>
		/// Returns null when the key or the value is absent, so NotEqual(1, …) accepts both a
		/// missing flag and a 0 flag.
		/// </summary>
		private static object AppliedFlag(string module)
		{
			using (RegistryKey k = Registry.CurrentUser.OpenSubKey(ApplyKey))
				return k == null ? null : k.GetValue(module);
		}

		/// <summary>R4 "individual settings" install with the values shared by both modules.</summary>
		private static void WriteR4(string module, int refreshMinutes)
		{
			// After an import, WindowsTrash 0 shows up as uiDeleteOption 2. refreshMinutes becomes
			// uiRefreshIntervalMinute, so WriteR4(DM, 15) gives 15.
			Set(Registry.LocalMachine, module + @"\UserSetting", "AllUserSetFunction", 0);
			Set(Registry.CurrentUser, module + @"\Download\General", "WindowsTrash", 0);
			Set(Registry.CurrentUser, module + @"\Download\General", "Refresh", 1);
			Set(Registry.CurrentUser, module + @"\Download\General", "Refersh Time", refreshMinutes);
		}

		/// <summary>The Dictation Module's option start (DSS.GUIControlLib.UtilDataManager); DestoryInstance ends it.</summary>
		private static OptionManager StartDictation()
		{
			UtilDataManager.CreateInstance(ModuleType.typeDM, true);
			return UtilDataManager.GetInstance().OptionManager;
		}

		/// <summary>A Transcription Module's option start (no such program in the repo), done as the DM's.</summary>
		private static OptionManager StartTranscription()
		{
			OptionManager manager = new OptionManagerR6();
			WebScpResultCode code;
			// The import needs an initialized manager, so a failed Initialize fails the test. The
			// result code is not checked.
			Assert.Equal(Return.retSuccess, manager.Initialize(ModuleType.typeTM, out code));
			// The same guard the Dictation start applies before inheriting the R4 settings.
			if (OptionManager.IsR4Upgrade())
			{
				R4OptionUpdater.InheritR4Setting(manager);
			}
			return manager;
		}

		[Fact]
		public void DictationStartConvertsTheR4OptionsOnce()
		{
			WriteR4(DM, 15);
			Set(Registry.CurrentUser, DM + @"\DownLoad\DictTreeViewSetting", "FolderAEnable", 1);
			Set(Registry.CurrentUser, DM + @"\DownLoad\DictTreeViewSetting", "FolderAName", "Letters");
			Set(Registry.CurrentUser, DM + @"\DownLoad\SendMail\FTP", "Profile", "office ftp");
			Set(Registry.CurrentUser, DM + @"\DownLoad\SendMail\FTP\Address\office ftp", "FTPAddress", "127.0.0.1");
			Set(Registry.CurrentUser, DM + @"\DownLoad\SendMail\FTP\Address\office ftp", "FTPPortNumber", 2121);
			Set(Registry.CurrentUser, DM + @"\DownLoad\SendMail\FTP\Address\office ftp", "UserID", "author");
			Set(Registry.CurrentUser, DM + @"\DownLoad\SendMail", "MailType", "SMTP");
			Set(Registry.CurrentUser, DM + @"\DownLoad\SendMail\SMTP", "Profile", "office mail");
			Set(Registry.CurrentUser, DM + @"\DownLoad\SendMail\SMTP\office mail", "E-Mail Address", "author@example.com");
			Set(Registry.CurrentUser, DM + @"\DownLoad\SendMail\SMTP\office mail", "SMTP", "127.0.0.1");
			Set(Registry.CurrentUser, DM + @"\Download\AnotherSetting", "ENABLE_FUNCTION_KEYS", 0);
			Set(Registry.CurrentUser, DM + @"\Download\AnotherSetting", "FUNCTION_KEY_PLAY_STOP", 120);

			OptionManager manager = StartDictation();
			CfgWfGeneral general;
			manager.GetCfgWfGeneral(out general);
			CfgFdFolder folderA;
			// Folder A of the R4 tree view is read back as the Level_1 folder.
			manager.GetCfgFdFolder((uint)FolderType.Level_1, out folderA);
			CfgMfFTPProfile ftp;
			// The FTP profile is looked up by its R4 name and then by the id it was given.
			manager.GetCfgMfFTPProfile(manager.GetCfgMfFTPProfileNameToId("office ftp"), out ftp);
			uint mailId = manager.GetCfgMfEmailProfileNameToId("office mail");
			UsrOtherSettings other;
			manager.GetUsrOtherSettings(out other);
			CfgUsKeyboard keyboard;
			manager.GetCfgUsKeyboard(out keyboard);
			// All options are read before the instance ends. The asserts below use only those
			// copies.
			UtilDataManager.DestoryInstance();

			Assert.Equal(2u, general.uiDeleteOption);
			Assert.Equal(15u, general.uiRefreshIntervalMinute);
			Assert.Equal("Letters", folderA.strName);
			Assert.Equal("127.0.0.1", ftp.strServerInformationAddress);
			Assert.Equal(2121u, ftp.uiServerInformationPort);
			Assert.NotEqual(0u, mailId);
			// ENABLE_FUNCTION_KEYS 0 is expected to give uiHotKey 0.
			Assert.Equal(0u, other.uiHotKey);
			// the play/stop key lands on the Dictation Module's PlayStop command
			Assert.Equal(120u, keyboard.cntCategory.Values.Cast<ArrayList>().SelectMany(l => l.Cast<CfgUsKeyboardCommand>())
				.Single(c => c.uiName == (uint)CommonMethods.HotkeyCommandType.PlayStop).uiStorake);
			// A completed import stores the DWORD 1.
			Assert.Equal(1, AppliedFlag("DictationModule"));

			// the applied flag stops a second import
			WriteR4(DM, 40);
			StartDictation().GetCfgWfGeneral(out general);
			UtilDataManager.DestoryInstance();
			Assert.Equal(15u, general.uiRefreshIntervalMinute);
		}

		[Fact]
		public void TranscriptionStartConvertsOnlyTheTranscriptionOptions()
		{
			WriteR4(TM, 25);
			// The Dictation values are written with 35 minutes to show that the Transcription
			// start ignores them.
			WriteR4(DM, 35);
			// a folder value of another type stops the import: nothing is marked as done
			Set(Registry.CurrentUser, TM + @"\DownLoad\DictTreeViewSetting", "FolderAEnable", "1");
			StartTranscription().Terminate();
			// A failed import writes the flag as 0 rather than leaving it absent.
			Assert.Equal(0, AppliedFlag("TranscriptionModule"));
			// With the value back to a DWORD, the next start imports again, so a 0 flag does not
			// block a retry.
			Set(Registry.CurrentUser, TM + @"\DownLoad\DictTreeViewSetting", "FolderAEnable", 1);

			OptionManager manager = StartTranscription();
			CfgWfGeneral general;
			manager.GetCfgWfGeneral(out general);
			manager.Terminate();

			Assert.Equal(25u, general.uiRefreshIntervalMinute);
			Assert.Equal(1, AppliedFlag("TranscriptionModule"));
			Assert.NotEqual(1, AppliedFlag("DictationModule"));
		}

		[Fact]
		public void TranscriptionWithoutWordOrTemplateKeysConvertsTheLaterOptions()
		{
			WriteR4(TM, 25);
			// SendTime 30 is expected to arrive as uiSendIntervalInterval 30.
			Set(Registry.CurrentUser, TM + @"\DownLoad\Documents", "SendTime", 30);

			OptionManager manager = StartTranscription();
			CfgMfSendReceive sendReceive;
			manager.GetCfgMfSendReceive(out sendReceive);
			manager.Terminate();

			Assert.Equal(30u, sendReceive.uiSendIntervalInterval);
		}

		[Fact]
		public void LockedOptionsKeepTheProfileValue()
		{
			// A plain OptionManager with no import step writes a profile in which the refresh
			// interval is locked by the user "admin".
			OptionManager plain = new OptionManager();
			WebScpResultCode code;
			Assert.Equal(Return.retSuccess, plain.Initialize(ModuleType.typeDM, out code));
			CfgWfGeneral general;
			plain.GetCfgWfGeneral(out general);
			uint deleteOption = general.uiDeleteOption;
			general.strRefreshIntervalUser = "admin";
			plain.SetCfgWfGeneral(general);
			plain.Terminate();

			WriteR4(DM, 50);
			StartDictation().GetCfgWfGeneral(out general);
			UtilDataManager.DestoryInstance();

			// The locked refresh interval keeps the profile value rather than the R4 value of 50.
			// The unlocked delete option still takes the converted value 2.
			Assert.NotEqual(50u, general.uiRefreshIntervalMinute);
			Assert.Equal(2u, general.uiDeleteOption);
			Assert.NotEqual(2u, deleteOption);
		}

		[Fact]
		public void MapiProtocolComesFromTheProfilesMessageService()
		{
			const string profiles = @"Software\Microsoft\Office\16.0\Outlook\Profiles\";
			// The service names differ only in case. Since only "MSEMS" is expected to give
			// ExchangeServer, the check is case-sensitive.
			Set(Registry.CurrentUser, profiles + "R4 Exchange", "Service", "MSEMS");
			Set(Registry.CurrentUser, profiles + "R4 Other", "Service", "msems");
			try
			{
				MailProfileId id;
				Assert.True(MailFunc.DiscriminateMAPIProtocol("R4 Exchange", out id));
				Assert.Equal(MailProfileId.ExchangeServer, id);
				Assert.False(MailFunc.DiscriminateMAPIProtocol("R4 Other", out id));
				Assert.Equal(MailProfileId.ErrorValue, id);
				// A missing profile and an empty name both return false with InitialValue, while a
				// profile with an unknown service gives ErrorValue.
				Assert.False(MailFunc.DiscriminateMAPIProtocol("No Such Profile", out id));
				Assert.Equal(MailProfileId.InitialValue, id);
				Assert.False(MailFunc.DiscriminateMAPIProtocol("", out id));
				Assert.Equal(MailProfileId.InitialValue, id);
			}
			finally
			{
				// Only the two profile keys are deleted; the parent keys created by Set stay in
				// place.
				Registry.CurrentUser.DeleteSubKeyTree(profiles + "R4 Exchange", false);
				Registry.CurrentUser.DeleteSubKeyTree(profiles + "R4 Other", false);
			}
		}
	}
}
