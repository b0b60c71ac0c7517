/*
 * Runs logger scenarios, each inside a throwaway AppDomain, and passes settings and results
 * through that domain's data slots. Run writes the component's registry values under the current
 * user, runs the scenario and reads back the string the scenario stored with Out. Whatever
 * happens, it then restores the registry, unloads the domain and deletes the temp log folder.
 * Scenario methods read their folder and component through Dir and Component, drive LogManager,
 * and report file text, flags or trace output as one string that the test methods split and assert
 * on. The final test reads the patch revision from machine-wide registry values and patch files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using SOLLATRA.DSSLogger;
using SOLLATRA.DSSLogger.Diagnosis;
using Xunit;

namespace SOLLATRA.Tests.Logger
{
	// Each scenario runs in its own AppDomain: LogManager caches loggers per process and ReleaseLogger
	// is final, so a fresh domain keeps the tests apart from each other and from other areas' tests.
	public class LoggerTests
	{
		/// <summary>
		/// Registry root under HKEY_CURRENT_USER that holds OutputPath and one subkey per
		/// component; Run overwrites and restores values here, so these tests touch the real user
		/// registry.
		/// </summary>
		const string Base = @"Software\Minoza\DSSPlayerPro\Logging";

		/// <summary>
		/// Parameters become DWORD registry values: enable to EnableLogging, level to Level,
		/// locking to LockingModel and trace to EnableTrace. The result is null if the job never
		/// calls Out.
		/// </summary>
		static string Run(CrossAppDomainDelegate job, string component, int enable, int level, int locking = 0, int trace = 0)
		{
			// A unique folder per run, not created here, whose path also serves as the friendly
			// name of the domain.
			string dir = Path.Combine(Path.GetTempPath(), "logtest-" + Guid.NewGuid().ToString("N"));
			// Copies the current domain's setup, so the new domain has the same base directory and
			// configuration.
			AppDomain d = AppDomain.CreateDomain(dir, null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				d.SetData("dir", dir);
				d.SetData("component", component);
				// The order matches SetRegistry's indexes: 0 enable, 1 level, 2 locking, 3 trace.
				d.SetData("values", new[] { enable, level, locking, trace });
				// The registry is written before the job runs, so the logger sees these values
				// when it is first created.
				d.DoCallBack(SetRegistry);
				d.DoCallBack(job);
				return (string)d.GetData("out");
			}
			finally
			{
				// Runs even when the job throws, so the user's previous values come back; it must
				// come before Unload because RestoreRegistry reads data stored in this domain.
				d.DoCallBack(RestoreRegistry);
				AppDomain.Unload(d);
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
			}
		}

		/// <summary>
		/// These accessors work only inside a scenario domain, where Run has stored dir and
		/// component; Component throws if the stored name is not a ComponentType member.
		/// </summary>
		static string Dir => (string)AppDomain.CurrentDomain.GetData("dir");
		static ComponentType Component => (ComponentType)Enum.Parse(typeof(ComponentType), (string)AppDomain.CurrentDomain.GetData("component"));
		/// <summary>
		/// The log file is named after the component; a missing file gives empty text, which is how
		/// tests see that nothing was written.
		/// </summary>
		static string LogText(string dir = null) { string f = Path.Combine(dir ?? Dir, Component + ".log"); return File.Exists(f) ? File.ReadAllText(f) : ""; }
		static void Out(string s) => AppDomain.CurrentDomain.SetData("out", s);

		/// <summary>
		/// sub names a component subkey; without it the value goes on the root, as OutputPath does
		/// in the scenarios.
		/// </summary>
		static void SetValue(string name, object value, string sub = null)
		{
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(sub == null ? Base : Base + @"\" + sub))
				k.SetValue(name, value);
		}

		/// <summary>
		/// Saves the previous OutputPath and every value of the component's subkey before
		/// overwriting them; oldValues stays null when the subkey did not exist, so RestoreRegistry
		/// leaves no subkey behind.
		/// </summary>
		static void SetRegistry()
		{
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Base))
			{
				AppDomain.CurrentDomain.SetData("oldPath", k.GetValue("OutputPath"));
				using (RegistryKey old = k.OpenSubKey(Component.ToString()))
					AppDomain.CurrentDomain.SetData("oldValues", old?.GetValueNames().ToDictionary(n => n, n => old.GetValue(n)));
				k.SetValue("OutputPath", Dir);
				int[] v = (int[])AppDomain.CurrentDomain.GetData("values");
				using (RegistryKey c = k.CreateSubKey(Component.ToString()))
				{
					c.SetValue("EnableLogging", v[0], RegistryValueKind.DWord);
					c.SetValue("Level", v[1], RegistryValueKind.DWord);
					c.SetValue("LockingModel", v[2], RegistryValueKind.DWord);
					c.SetValue("EnableTrace", v[3], RegistryValueKind.DWord);
				}
			}
		}

		/// <summary>
		/// Releases the logger first unless the scenario marked itself unreleased. It then puts
		/// OutputPath back or deletes it, and rebuilds the component subkey from the saved names
		/// and values.
		/// </summary>
		static void RestoreRegistry()
		{
			if (AppDomain.CurrentDomain.GetData("unreleased") == null)
				LogManager.ReleaseLogger();
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Base))
			{
				object old = AppDomain.CurrentDomain.GetData("oldPath");
				if (old == null) k.DeleteValue("OutputPath", false); else k.SetValue("OutputPath", old);
				// The whole subkey is removed, so values a scenario added are gone even when
				// nothing is restored.
				k.DeleteSubKeyTree(Component.ToString(), false);
				var values = (Dictionary<string, object>)AppDomain.CurrentDomain.GetData("oldValues");
				if (values != null)
					using (RegistryKey c = k.CreateSubKey(Component.ToString()))
						foreach (var v in values) c.SetValue(v.Key, v.Value);
			}
		}

		/// <summary>
		/// Polls up to 100 times, 100 ms apart (about ten seconds), and returns one last check so
		/// that a late success still counts; used where a registry change need not take effect at
		/// once.
		/// </summary>
		static bool WaitFor(Func<bool> done)
		{
			for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(100);
			return done();
		}

		/// <summary>
		/// Writes one line per level with distinct markers (d-, i-, w-, e- and f-line), the info
		/// line through a format argument, then reports the file text.
		/// </summary>
		static void WriteAllLevels()
		{
			IDssLog log = LogManager.GetFileLogger(Component);
			log.Debug("Cls", "Meth", "d-line");
			log.Info("Cls", "Meth", "i-{0}", "line");
			log.Warn("Cls", "Meth", "w-line");
			log.Error("Cls", "Meth", "e-line");
			log.Fatal("Cls", "Meth", "f-line");
			Out(LogText());
		}

		/// <summary>
		/// Level acts as a threshold: 1 keeps only fatal, 3 adds warn and error, 5 and anything
		/// above keep all five levels, and 0 keeps none even with logging enabled.
		/// </summary>
		[Theory]
		[InlineData(3, "w,e,f", "d,i")]
		[InlineData(1, "f", "d,i,w,e")]
		[InlineData(5, "d,i,w,e,f", "")]
		[InlineData(9, "d,i,w,e,f", "")]
		[InlineData(0, "", "d,i,w,e,f")]
		public void ComponentLoggerWritesOnlyTheLevelsTheRegistryAllows(int level, string shown, string hidden)
		{
			string text = Run(WriteAllLevels, "UpdateManager", 1, level);
			foreach (string s in shown.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) Assert.Contains(s + "-line", text);
			foreach (string s in hidden.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) Assert.DoesNotContain(s + "-line", text);
		}

		[Fact]
		public void LinesAreTabSeparatedWithDateTimeLevelClassAndMethod()
		{
			string text = Run(WriteAllLevels, "UpdateManager", 1, 3);
			// Expects a slash-separated date, a time with milliseconds, the bracketed level,
			// class, method and message, all separated by tabs on one line.
			Assert.Matches(@"(?m)^\d{4}/\d\d/\d\d\t\d\d:\d\d:\d\d\.\d{3}\t\[WARN\]\tCls\tMeth\tw-line\r?$", text);
		}

		[Fact]
		public void DisabledLoggingWritesNoFile()
		{
			// EnableLogging 0 with level 5 must leave no log file, so LogText returns empty text.
			Assert.Equal("", Run(WriteAllLevels, "UpdateManager", 0, 5));
		}

		static void LogUnthrownException()
		{
			// The exception is never thrown, so it has no stack trace or TargetSite; the logger
			// must still write it and print null for the declaring type.
			LogManager.GetFileLogger(Component).Error("Cls", "Meth", "failed", new InvalidOperationException("outer", new IOException("inner")));
			Out(LogText());
		}

		[Fact]
		public void ExceptionNeverThrownIsLoggedWithItsInnerException()
		{
			string text = Run(LogUnthrownException, "UpdateManager", 1, 4);
			Assert.Contains("[Exception:Message] outer", text);
			// The inner exception is expected below the outer one, indented by four spaces.
			Assert.Contains("    [Exception:Message] inner", text);
			Assert.Contains("[Exception:TargetSite.DeclaringType] null", text);
		}

		static void NewLog()
		{
			LogManager.GetFileLogger(Component).Warn("Cls", "Meth", "first");
			Out(LogText());
		}

		[Fact]
		public void NewLogStartsWithTheDiagnosisHeader()
		{
			// Lines are split on \n; the header's software line is expected at index 1, the system
			// information heading at 3 and the OS line at 4.
			string[] lines = Run(NewLog, "VoiceRecognition", 1, 4).Split('\n');
			Assert.StartsWith("#Software: Minoza Dictation Management System - VoiceRecognition", lines[1]);
			Assert.StartsWith("===== System Information =====", lines[3]);
			Assert.Matches(@"^    OS : \S", lines[4]);
			Assert.Contains("===== Minoza Dictation Management System =====", lines[6]);
		}

		/// <summary>
		/// Starts with logging disabled, then enables it at level 5 and later moves OutputPath to a
		/// subfolder the test does not create. It keeps logging until each change shows up in the
		/// expected file.
		/// </summary>
		static void ChangeWhileRunning()
		{
			IDssLog log = LogManager.GetFileLogger(Component);
			log.Warn("Cls", "Meth", "while-off");
			SetValue("EnableLogging", 1, Component.ToString());
			SetValue("Level", 5, Component.ToString());
			StringBuilder sb = new StringBuilder();
			sb.Append(WaitFor(() => { log.Debug("Cls", "Meth", "now-on"); return LogText().Contains("now-on"); }));
			string second = Path.Combine(Dir, "second");
			SetValue("OutputPath", second);
			sb.Append(WaitFor(() => { log.Debug("Cls", "Meth", "moved"); return LogText(second).Contains("moved"); }));
			// The two wait results come first; the first file's text follows, so the test can
			// check that the header is present and the line logged while disabled is not.
			Out(sb + "|" + LogText());
		}

		[Fact]
		public void RegistryChangeWhileRunningTakesEffectWithoutRestart()
		{
			string[] r = Run(ChangeWhileRunning, "UpdateManager", 0, 4).Split('|');
			Assert.Equal("TrueTrue", r[0]);
			Assert.Contains("#Software: Minoza Dictation Management System - UpdateManager", r[1]);
			Assert.DoesNotContain("while-off", r[1]);
		}

		// The file downloader's log folder is not created for it: enabling its log then leaves no file writer.
		static void EnableIntoMissingFolder()
		{
			// Logging starts off with locking 1; enabling it must set IsEnableLogging even though
			// no file can be written.
			IDssLog log = LogManager.GetFileLogger(Component);
			SetValue("EnableLogging", 1, Component.ToString());
			WaitFor(() => log.IsEnableLogging);
			log.Warn("Cls", "Meth", "no-folder");
			Out(log.IsEnableLogging + "|" + LogText());
		}

		[Fact]
		public void LoggingEnabledWithoutAFileWriterDoesNotThrow()
		{
			// Arguments are logging off, level 4 and locking model 1; True| means the flag turned
			// on, nothing threw and no log text exists.
			Assert.Equal("True|", Run(EnableIntoMissingFolder, "FileDownloader", 0, 4, 1));
		}

		/// <summary>
		/// Starts with LockingModel 1 holding the file, then changes the folder and the locking
		/// together. The three flags check that the old file got its line, the new file got a line,
		/// and the new file can then be opened exclusively.
		/// </summary>
		static void SwitchLocking()
		{
			IDssLog log = LogManager.GetFileLogger(Component);
			log.Warn("Cls", "Meth", "held");
			StringBuilder sb = new StringBuilder();
			string second = Path.Combine(Dir, "second");
			Directory.CreateDirectory(second);
			// a new file and minimal locking at once: the held stream must go, each line reaches the file
			SetValue("OutputPath", second);
			SetValue("LockingModel", 0, Component.ToString());
			// The first file must contain held, which a stream kept open need not have written
			// yet.
			sb.Append(WaitFor(() => LogText().Contains("held")));
			sb.Append(WaitFor(() => { log.Warn("Cls", "Meth", "minimal"); return LogText(second).Contains("minimal"); }));
			// FileShare.None throws IOException if the logger still has the file open between
			// writes.
			try { new FileStream(Path.Combine(second, Component + ".log"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose(); sb.Append(true); }
			catch (IOException) { sb.Append(false); }
			Out(sb.ToString());
		}

		[Fact]
		public void AlwaysLockingHoldsTheFileUntilTheModelChanges()
		{
			// All three flags must be true; the locking model starts at 1.
			Assert.Equal("TrueTrueTrue", Run(SwitchLocking, "SystemConfigurationProgram", 1, 4, 1));
		}

		// a program that ends without ReleaseLogger (a second start does): unloading the domain finalizes the held file
		static void LeaveUnreleased()
		{
			LogManager.GetFileLogger(Component).Warn("Cls", "Meth", "held");
			// Marks the run so that RestoreRegistry skips ReleaseLogger, leaving the open file to
			// the domain unload.
			AppDomain.CurrentDomain.SetData("unreleased", true);
		}

		[Fact]
		public void AlwaysLockingLeftUnreleasedEndsWithoutAFinalizerError()
		{
			// the order in which the writer and its file are finalized varies, so the end is repeated
			for (int i = 0; i < 5; i++)
				Run(LeaveUnreleased, "SystemConfigurationProgram", 1, 4, 1);
		}

		/// <summary>
		/// Collects everything written to Trace so the scenario can return it; WriteLine ends each
		/// message with \n.
		/// </summary>
		class Collect : TraceListener
		{
			public StringBuilder Text = new StringBuilder();
			public override void Write(string message) { Text.Append(message); }
			public override void WriteLine(string message) { Text.Append(message).Append('\n'); }
		}

		static void TraceOnly()
		{
			Collect c = new Collect();
			// Registered before the logger is created, so the logger's first trace output is
			// caught.
			Trace.Listeners.Add(c);
			IDssLog log = LogManager.GetFileLogger(Component);
			log.Debug("Cls", "Meth", "traced");
			Out(c.Text + "|" + LogText());
		}

		[Fact]
		public void EnableTraceSendsLinesToTraceEvenWhenTheFileLogIsOff()
		{
			// Logging off with trace flag 1: the line must reach trace with its level tag while
			// the file stays empty.
			string[] r = Run(TraceOnly, "TerminalServiceDriver", 0, 4, 0, 1).Split('|');
			Assert.Contains("[DEBUG]\tCls\tMeth\ttraced", r[0]);
			Assert.Equal("", r[1]);
		}

		/// <summary>
		/// Logs before and after ReleaseLogger and reports four flags and the file text: the first
		/// logger's enabled flag, the new logger's flag, whether a later request returns the same
		/// object, and LogManager's flag for the component.
		/// </summary>
		static void Release()
		{
			IDssLog before = LogManager.GetFileLogger(Component);
			before.Warn("Cls", "Meth", "before");
			LogManager.ReleaseLogger();
			IDssLog after = LogManager.GetFileLogger(Component);
			after.Warn("Cls", "Meth", "after");
			Out(before.IsEnableLogging + "," + after.IsEnableLogging + "," + ReferenceEquals(after, LogManager.GetFileLogger(Component)) + "," + LogManager.IsEnableLogging(Component) + "|" + LogText());
		}

		[Fact]
		public void AfterReleaseLoggerEveryRequestGetsAFreshDoNothingLogger()
		{
			string[] r = Run(Release, "CitrixDriver", 1, 4).Split('|');
			// After release, a new logger is disabled, each request returns a new instance and the
			// component reports logging off.
			Assert.Equal("True,False,False,False", r[0]);
			Assert.Contains("before", r[1]);
			Assert.DoesNotContain("after", r[1]);
		}

		[Fact]
		public void PatchVersionIsTheHighestRevisionOfTheInstalledVersionsPatchFiles()
		{
			// Points the installed version at a unique value so only this test's patch folders
			// match; the test needs write access to HKEY_LOCAL_MACHINE and the common application
			// data folder.
			const string dmKey = @"Software\Minoza\ODMSR6\Dictation Module\Install";
			string version = "test-" + Guid.NewGuid().ToString("N");
			string top = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Minoza", "Patch", "ODMS", version);
			object old;
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(dmKey)) { old = k.GetValue("Version"); }
			try
			{
				using (RegistryKey k = Registry.LocalMachine.CreateSubKey(dmKey)) k.SetValue("Version", version);
				// No patch folders exist yet, so the revision is 0.
				Assert.Equal(0u, PatchVersion.GetPatchVersion(true));
				// Revisions 12 and 40 parse, beta is not a number and the last entry has no
				// closing tag, so the expected maximum is 40.
				string[] infos = { "<Revision>12</Revision>", "<DispInfo>Hotfix</DispInfo><Revision>40</Revision>", "<Revision>beta</Revision>", "<Revision>99" };
				for (int i = 0; i < infos.Length; i++)
				{
					string d = Path.Combine(top, "Official", "p" + i);
					Directory.CreateDirectory(d);
					File.WriteAllText(Path.Combine(d, "PatchInfo.xml"), "<DSSPatch><PatchInfo>" + infos[i] + "</PatchInfo></DSSPatch>");
				}
				Assert.Equal(40u, PatchVersion.GetPatchVersion(true));
				// With false as the argument, the result is expected to stay 0 despite the patch
				// files.
				Assert.Equal(0u, PatchVersion.GetPatchVersion(false));
			}
			finally
			{
				// Puts back the previous Version or deletes it, then removes this test's patch
				// tree.
				using (RegistryKey k = Registry.LocalMachine.CreateSubKey(dmKey)) { if (old == null) k.DeleteValue("Version", false); else k.SetValue("Version", old); }
				if (Directory.Exists(top)) Directory.Delete(top, true);
			}
		}
	}
}
