using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DSS.GUIControlLib;
using DSS.WorkflowLib;
using Xunit;

namespace SOLLATRA.Tests.DictationModule
{
	public class StartTests
	{
		static string Exe => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SOLLATRAAppDictationModule.exe");

		// Program.Main: a second start finds the running one's lock and asks it to restore its window, then ends.
		[Fact]
		public void SecondStartAsksTheRunningOneToRestoreItsWindow()
		{
			// the lock is one per machine: wait while another start of the module (e.g. another area's test) holds it
			ExecuteAuthorize held = null;
			for (int i = 0; i < 120 && held == null; i++)
			{
				held = ExecuteAuthorize.GetAuthorize("MINOZA-DICTATION");
				if (held == null) Thread.Sleep(500);
			}
			using (ExecuteAuthorize running = held)
			using (ConnectionPlaybackControl first = new ConnectionPlaybackControl())
			using (ManualResetEvent restored = new ManualResetEvent(false))
			{
				Assert.NotNull(running);
				first.DemandedRestoreWindow += delegate { restored.Set(); };
				ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Exe + "\"") { UseShellExecute = false };
				info.EnvironmentVariables["MONO_IOMAP"] = "all";
				using (Process second = Process.Start(info))
				{
					try
					{
						Assert.True(second.WaitForExit(60000), "the second start did not end");
						Assert.True(restored.WaitOne(5000), "no restore request reached the running start");
					}
					finally
					{
						if (!second.HasExited) second.Kill();
					}
				}
			}
		}

		// Program.Main and MainWindow's constructor: with the installed options and glossary the start gets as far as the
		// licence check, which finds no licence and shows its message (the one box titled "Error").
		[Fact]
		public void StartEndsAtTheLicenceMessage()
		{
			using (DictationOptions options = new DictationOptions())
			{
				ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Exe + "\"") { UseShellExecute = false };
				info.EnvironmentVariables["MONO_IOMAP"] = "all";
				info.EnvironmentVariables["XDG_CONFIG_HOME"] = options.ConfigHome;
				// its own temp folder, so that no other start of the module on this machine holds its single-instance lock
				info.EnvironmentVariables["TMPDIR"] = options.ConfigHome;
				using (Process start = Process.Start(info))
				{
					try
					{
						bool shown = false;
						for (int i = 0; i < 60 && !shown && !start.HasExited; i++)
						{
							Thread.Sleep(1000);
							shown = WindowNames().Contains("\"Error\"");
						}
						Assert.True(shown, start.HasExited ? "the start ended with " + start.ExitCode : "no licence message");
					}
					finally
					{
						if (!start.HasExited) start.Kill();
					}
				}
			}
		}

		static string WindowNames()
		{
			ProcessStartInfo info = new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process p = Process.Start(info))
			{
				string names = p.StandardOutput.ReadToEnd();
				p.WaitForExit(10000);
				return names;
			}
		}

		// A restore request left from before the running start listened is not acted on.
		[Fact]
		public void RequestsFromBeforeListeningAreDropped()
		{
			new ConnectionPlaybackControl().RequestRestoreWindow();
			using (ConnectionPlaybackControl first = new ConnectionPlaybackControl())
			using (ManualResetEvent restored = new ManualResetEvent(false))
			{
				first.DemandedRestoreWindow += delegate { restored.Set(); };
				Assert.False(restored.WaitOne(1000));
				new ConnectionPlaybackControl().RequestRestoreWindow();
				Assert.True(restored.WaitOne(5000));
			}
		}

		// The licence check stays in force: no standalone licence is found and the licence server refuses.
		[Fact]
		public void LicenceCheckFindsNoLicence()
		{
			Assert.False(CommonMethods.IsValidStandaloneMode());
			Assert.False(CommonMethods.IsValidWorkgroupMode());
			Assert.Throws<UnauthorizedAccessException>(() => CommonMethods.GetUDPWrapper().LicenseInit(UDPWrapper.ModuleType.DictationObject));
			Assert.False(UDPWrapper.InitCheck);
			Assert.Throws<UnauthorizedAccessException>(() => CommonMethods.GetLMWrapper().LMStart());
		}

		// InitializeComponent reads the control panel's background from MainWindow's resources.
		[Fact]
		public void MainWindowResourcesHoldTheControlPanelBackground()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SOLLATRA.App.DictationModule.MainWindow));
			Assert.IsAssignableFrom<System.Drawing.Image>(resources.GetObject("_tspiControlPanel.BackgroundImage"));
		}

		// RestoreToolBar puts the shown buttons in the order kept in the options and leaves the hidden ones out.
		[Fact]
		public void ToolbarShowsTheShownButtonsInTheirOrder()
		{
			ToolStripButton a = new ToolStripButton("a"), b = new ToolStripButton("b"), c = new ToolStripButton("c");
			List<ToolStripItem> shown = new List<ToolStripItem>();
			CommonMethods.SetToolButtonIndex(shown, a, 3);
			CommonMethods.SetToolButtonIndex(shown, c, 1);
			CommonMethods.SetToolButtonIndex(shown, b, 2);
			using (ToolStrip bar = new ToolStrip())
			{
				bar.Items.Add(new ToolStripButton("hidden"));
				CommonMethods.RealizeToolButton(shown, bar);
				Assert.Equal(new[] { "c", "b", "a" }, new[] { bar.Items[0].Text, bar.Items[1].Text, bar.Items[2].Text });
				Assert.Equal(3, bar.Items.Count);
			}
		}
	}
}
