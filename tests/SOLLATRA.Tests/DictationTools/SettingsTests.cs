/*
 * Runs Tools, Workgroup and Help commands of a WorkArea and answers the dialogs they open. It does
 * so with WinForms timers set before each command; a timer's ticks arrive on the same thread while
 * the modal dialog's loop runs, and each tick looks through Application.OpenForms. The results are
 * checked in OptionManager, the registry and the static state of CommonMethods. Each test keeps
 * the values it will change and writes them back in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DSS.GUIControlLib;
using Microsoft.Win32;
using OptionManagement;
using Xunit;

namespace SOLLATRA.Tests.DictationTools
{
	// Tools > hotkeys and OLE, Workgroup, and the messages other programs send to the running window.
	[Collection("DictationOptions")]
	public class SettingsTests : IClassFixture<ToolOptions>
	{
		/// <summary>
		/// Registry key under HKEY_LOCAL_MACHINE that the license-server change writes Address and
		/// Port to.
		/// </summary>
		const string LicenseManagerKey = @"SOFTWARE\Minoza\ODMSR6\Install\LicenseManager";

		static OptionManager Options => UtilDataManager.GetInstance().OptionManager;

		// Answers the next modal dialog of this thread with the values and OK.
		internal static TextBox[] Boxes(Form dialog) => dialog.Controls.OfType<TableLayoutPanel>().SelectMany(t => t.Controls.OfType<TextBox>()).ToArray();

		/// <summary>
		/// A tick does nothing until a visible InputForm exists, then stops the timer first so the
		/// dialog is answered only once.
		/// </summary>
		static void AnswerDialog(params string[] values)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				InputForm dialog = Application.OpenForms.OfType<InputForm>().FirstOrDefault(f => f.Visible);
				if (dialog == null) return;
				timer.Stop();
				// The i-th value goes into the i-th TextBox, counted across the dialog's
				// TableLayoutPanels in control order.
				for (int i = 0; i < values.Length; i++) Boxes(dialog)[i].Text = values[i];
				dialog.DialogResult = DialogResult.OK;
			};
			timer.Start();
		}

		// Tools > OLE linked/embedded and Hotkeys on/off switch and keep the setting.
		[Fact]
		public void OleAndHotkeySwitchesFlipAndKeepTheirSetting()
		{
			OdSystemInfo info;
			Options.GetSystemInfo(out info);
			uint oldOle = info.uiOLE, oldHotkey = UtilDataManager.GetInstance().UserOtherSettings.uiHotKey;
			try
			{
				using (WorkArea w = new WorkArea())
				{
					Assert.True(w.ToolsEvent.OLEsettinsCheck());
					// The result shows the new setting: true means linked, and the second call
					// returns the opposite.
					bool first = w.ToolsEvent.OLESettings();
					Assert.Equal(first ? DSS.PlayerLib.OLELinkParam.Linked : DSS.PlayerLib.OLELinkParam.Embedded, DSS.PlayerLib.OLESetting.Value);
					Options.GetSystemInfo(out info);
					Assert.Equal((uint)(first ? RegistryValue.OLEType_Linked : RegistryValue.OLEType_Embedded), info.uiOLE);
					Assert.Equal(!first, w.ToolsEvent.OLESettings());

					// Each call flips uiHotKey between 0 and 1, so the second call restores it;
					// hotkeys need no restore in finally.
					w.ToolsEvent.HotkeysOnOff();
					Assert.Equal(oldHotkey == 0 ? 1u : 0u, UtilDataManager.GetInstance().UserOtherSettings.uiHotKey);
					w.ToolsEvent.HotkeysOnOff();
					Assert.Equal(oldHotkey, UtilDataManager.GetInstance().UserOtherSettings.uiHotKey);
				}
			}
			finally
			{
				Options.GetSystemInfo(out info);
				info.uiOLE = oldOle;
				Options.SetSystemInfo(info);
			}
		}

		// Tools > Options: a new e-mail profile with its fields is kept, and the main window is told to show the profiles again.
		[Fact]
		public void OptionsDialogAddsAnEmailProfile()
		{
			// Clicks New on the first tab, fills boxes 0, 3, 4 and 5 (name, address, outgoing
			// server and port, as the asserts read them), applies, then accepts the dialog.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				OptionsDialog dialog = Application.OpenForms.OfType<OptionsDialog>().FirstOrDefault(f => f.Visible);
				if (dialog == null) return;
				timer.Stop();
				TabPage page = dialog.Controls.OfType<TabControl>().Single().TabPages[0];
				page.Controls.OfType<Button>().Single(b => b.Text == "New").PerformClick();
				TextBox[] boxes = page.Controls.OfType<TextBox>().ToArray();
				boxes[0].Text = "Office mail";
				boxes[3].Text = "author@example.com";
				boxes[4].Text = "127.0.0.1";
				boxes[5].Text = "2525";
				page.Controls.OfType<Button>().Single(b => b.Text == "Apply").PerformClick();
				dialog.AcceptButton.PerformClick();
			};
			timer.Start();
			// id stays 0 unless the lookup runs, so finally removes a profile only when a nonzero
			// id was found.
			uint id = 0;
			try
			{
				using (WorkArea w = new WorkArea())
				{
					bool refreshed = false;
					w.ToolsEvent.ProfileRefresh += () => refreshed = true;
					Assert.True(w.ToolsEvent.OptionCheck());
					w.ToolsEvent.Options();
					Assert.True(refreshed);
				}
				id = Options.GetCfgMfEmailProfileNameToId("Office mail");
				CfgMfEmailProfile profile;
				Options.GetCfgMfEmailProfile(id, out profile);
				Assert.Equal("author@example.com", profile.strAddress);
				Assert.Equal("127.0.0.1", profile.strServerInformationOutgoing);
				// The text "2525" is kept as the number 2525.
				Assert.Equal(2525u, profile.clsDetail.uiPortSettingSMTPPort);
				Assert.Contains(UtilDataManager.GetInstance().CfgMfEmailProfileList.Cast<CfgMfEmailProfile>(), p => p.uiProfileId == id);
			}
			finally
			{
				if (id != 0) ((IOptionManager)Options).RemoveCfgMfEmailProfile(id);
			}
		}

		// Workgroup > Change license server keeps the server for the options and the licence manager; the licence
		// server (stand-in) still refuses, so no workgroup licence comes of it.
		[Fact]
		public void ChangeLicenseServerKeepsTheServerAndTheLicenceIsStillRefused()
		{
			CfgMnWorkgroup old;
			Options.GetCfgMnWorkgroup(out old);
			string oldAddress = old.strLicenseServerAddress;
			uint oldPort = old.uiLicenseServerPort;
			bool hadKey;
			// Remembers whether the key existed, so finally deletes only a key this test created.
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(LicenseManagerKey)) hadKey = key != null;
			CommonMethods.LicenseCheckType oldType = CommonMethods.LicenseType;
			try
			{
				using (WorkArea w = new WorkArea())
				{
					// The check follows the static license type: false for UDP, true for
					// LICENSE_SERVER; the old type is restored in finally.
					CommonMethods.LicenseType = CommonMethods.LicenseCheckType.UDP;
					Assert.False(w.WorkGroupEvent.ChangeLicenseServerCheck());
					CommonMethods.LicenseType = CommonMethods.LicenseCheckType.LICENSE_SERVER;
					Assert.True(w.WorkGroupEvent.ChangeLicenseServerCheck());

					// The timer is armed before the call because ChangeLicenseServer blocks until
					// its dialog closes; the values fill address, then port.
					AnswerDialog("127.0.0.1", "27001");
					w.WorkGroupEvent.ChangeLicenseServer();

					CfgMnWorkgroup now;
					Options.GetCfgMnWorkgroup(out now);
					Assert.Equal("127.0.0.1", now.strLicenseServerAddress);
					Assert.Equal(27001u, now.uiLicenseServerPort);
					Assert.Equal("127.0.0.1", CommonMethods.GetRegistryString(RegistryHive.LocalMachine, LicenseManagerKey, "Address"));
					Assert.Equal(27001u, CommonMethods.GetRegistryUint(RegistryHive.LocalMachine, LicenseManagerKey, "Port"));
					Assert.False(CommonMethods.IsValidWorkgroupMode());
				}
			}
			finally
			{
				CommonMethods.LicenseType = oldType;
				CfgMnWorkgroup back;
				Options.GetCfgMnWorkgroup(out back);
				back.strLicenseServerAddress = oldAddress;
				back.uiLicenseServerPort = oldPort;
				Options.SetCfgMnWorkgroup(back);
				if (!hadKey) Registry.LocalMachine.DeleteSubKeyTree(LicenseManagerKey, false);
			}
		}

		// Workgroup > Change repository keeps the folder the shared options are read from at the next start.
		[Fact]
		public void ChangeRepositoryKeepsTheNewRepository()
		{
			OdSystemInfo info;
			Options.GetSystemInfo(out info);
			string old = info.strRepository;
			string repository = Path.Combine(Path.GetTempPath(), "repository-" + Guid.NewGuid().ToString("N"));
			try
			{
				using (WorkArea w = new WorkArea())
				{
					AnswerDialog(repository);
					w.WorkGroupEvent.ChangeRepository();
				}
				// Rebuilding the data manager reads the options as a new start would; Options
				// fetches the current instance on each use.
				UtilDataManager.DestoryInstance();
				UtilDataManager.CreateInstance(ModuleType.typeDM, true);
				Options.GetSystemInfo(out info);
				Assert.Equal(repository, info.strRepository);
			}
			finally
			{
				Options.GetSystemInfo(out info);
				info.strRepository = old;
				Options.SetSystemInfo(info);
			}
		}

		// Help > Contents, the legal notices and About show their texts; check for updates is for administrators, and the
		// update server (stand-in) has none, so the program keeps running.
		[Fact]
		public void HelpShowsItsTextsAndFindsNoUpdate()
		{
			List<string> shown = new List<string>();
			// This timer never stops itself: every tick records and closes each visible modal
			// form, so each dialog is captured in the order shown.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
				{
					shown.Add(box.Text);
					box.Close();
				}
			};
			timer.Start();
			using (Form main = new Form())
			using (WorkArea w = new WorkArea())
			{
				// main must still be undisposed after the update check, which is how the test sees
				// that the program kept running.
				w.ParentFormMain = main;
				w.ContentsHelp();
				CommonMethods.ShowTrademarks();
				CommonMethods.ShowThirdPartySoftware();
				w.HelpEvent.AboutDictationModule();
				Assert.Equal(CommonMethods.IsAnAdministrator(), w.HelpEvent.UpdatesDictationModuleCheck());
				w.HelpEvent.UpdatesDictationModule();
				Assert.False(main.IsDisposed);
			}
			// Stopped only after the WorkArea is gone, so any dialog shown up to then is recorded.
			timer.Stop();
			Assert.Equal(new[] { "Contents", "Trademarks", "Third-party software", "About " + Application.ProductName }, shown);
		}

		// Another program's request (close, activate, submit...) reaches the running window's thread; requests from before
		// it listened are dropped.
		[Fact]
		public void MessagesFromOtherProgramsReachTheRunningWindow()
		{
			string receiver = "test-" + Guid.NewGuid().ToString("N");
			// Posted before any relay for this receiver exists; it is expected to be dropped,
			// since only two messages arrive.
			WindowMessageRelay.Post(receiver, 1, IntPtr.Zero);
			List<KeyValuePair<int, IntPtr>> got = new List<KeyValuePair<int, IntPtr>>();
			using (Form window = new Form())
			{
				IntPtr handle = window.Handle;
				int thread = Thread.CurrentThread.ManagedThreadId;
				// The callback asserts that it runs on the test's own thread and records each
				// message with its wParam.
				using (new WindowMessageRelay(receiver, window, (msg, wParam) => { Assert.Equal(thread, Thread.CurrentThread.ManagedThreadId); got.Add(new KeyValuePair<int, IntPtr>(msg, wParam)); }))
				{
					WindowMessageRelay.Post(receiver, new DSSTreeView().EMailMessage, IntPtr.Zero);
					WindowMessageRelay.Post(receiver, 0x8000 + 0x106, new IntPtr((int)Keys.F5));
					// Pumps messages for at most 100 × 50 ms, 5 seconds, or until both posted
					// messages have arrived.
					for (int i = 0; i < 100 && got.Count < 2; i++) { Application.DoEvents(); Thread.Sleep(50); }
				}
			}
			// The EMailMessage posted first is expected to arrive as 0x8000 + 0x101, followed by
			// 0x8000 + 0x106 with F5 as its wParam.
			Assert.Equal(new[] { 0x8000 + 0x101, 0x8000 + 0x106 }, got.Select(m => m.Key));
			Assert.Equal(new IntPtr((int)Keys.F5), got[1].Value);
		}
	}
}
