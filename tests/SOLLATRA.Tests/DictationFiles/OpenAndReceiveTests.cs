/*
 * Tests that opening an associated document and the device manual site both go through xdg-open,
 * and that Receive saves mailed dictations into Folder A. The constructor writes a shell script
 * called xdg-open into a bin directory and puts that directory first on PATH. The script appends
 * each argument it gets as its own line to the opened file, which Opened polls for. Dispose puts
 * PATH back. The receive test works on a copied store tree, points Folder A elsewhere and adds a
 * mail profile, then undoes all three in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DSS.DictationLib;
using DSS.FileOperationLib;
using Microsoft.Win32;
using MimeKit;
using OptionManagement;
using Xunit;

namespace SOLLATRA.Tests.DictationFiles
{
	// File > Open document and Help > Device manual download site hand the path to xdg-open (a script here that writes down
	// its arguments); Tools > Receive through an Outlook profile, over a copy of the Outlook stand-in's store.
	[Collection("DictationOptions")]
	public class OpenAndReceiveTests : IClassFixture<DictationFilesFixture>, IDisposable
	{
		const string InstallKey = @"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install";
		readonly DictationFilesFixture fx;
		readonly string work, bin, opened;
		/// <summary>
		/// Read when the instance is created, before the constructor prepends bin, so Dispose
		/// restores PATH as it was before this test.
		/// </summary>
		readonly string oldPath = Environment.GetEnvironmentVariable("PATH");

		public OpenAndReceiveTests(DictationFilesFixture fixture)
		{
			fx = fixture;
			work = fx.EmptyWork();
			bin = Path.Combine(fx.Root, "bin");
			opened = Path.Combine(bin, "opened");
			Directory.CreateDirectory(bin);
			File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\nprintf '%s\\n' \"$@\" >> '" + opened + "'\n");
			// The shell can only run the script from PATH once it is executable. WaitForExit makes
			// sure the mode is set before any test launches it.
			Process.Start("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"").WaitForExit();
			// The script appends with >>, and the fixture root is shared between tests. Output
			// left by an earlier test would otherwise break the exact equality checks.
			File.Delete(opened);
			Environment.SetEnvironmentVariable("PATH", bin + ":" + oldPath);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("PATH", oldPath);
		}

		string Opened()
		{
			// The opener runs as a separate process, so this polls up to 100 times at 100 ms,
			// about 10 seconds. If the file never appears it returns null, so the assert fails
			// instead of the test hanging.
			for (int i = 0; i < 100 && !File.Exists(opened); i++) Thread.Sleep(100);
			return File.Exists(opened) ? File.ReadAllText(opened) : null;
		}

		// The associated document goes to xdg-open as one argument; without xdg-open the user is told, nothing is thrown.
		[Fact]
		public void OpenDocumentHandsTheDocumentToXdgOpen()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			string doc = Path.Combine(fx.Root, "my letter.txt");
			File.WriteAllText(doc, "Dear Sir");
			FileOperation.SetDictationToPath(a, new DictationReference { Document = doc });
			using (Desk d = new Desk())
			{
				d.Select(fx.Folders[0]);
				d.SelectRows("a.dss");
				d.Area.FileEvent.OpenDocumentOrCorrection();
				// The script prints one line per argument, so a single line holding the whole
				// path, space included, proves the path arrived as one argument.
				Assert.Equal(doc + "\n", Opened());

				// The work directory holds no xdg-open, so the launch fails. The OK answer is
				// queued before the call so the error dialog can close.
				Environment.SetEnvironmentVariable("PATH", work);
				d.Press("OK");
				d.Area.FileEvent.OpenDocumentOrCorrection();
				Assert.Equal(new[] { "Error" }, d.Dialogs);
			}
		}

		// The site's address is the one the installer wrote; with none the user is told so.
		[Fact]
		public void DeviceManualSiteOpensTheInstalledAddress()
		{
			const string site = "https://manuals.example.com/devices?lang=en";
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallKey))
			using (Desk d = new Desk())
			{
				// Any value already in the key is kept here and written back at the end.
				object old = key.GetValue("DeviceManualSite");
				key.SetValue("DeviceManualSite", site);
				d.Area.HelpEvent.DisplayDeviceManualDownloadSite();
				Assert.Equal(site + "\n", Opened());

				key.DeleteValue("DeviceManualSite");
				d.Press("OK");
				d.Area.HelpEvent.DisplayDeviceManualDownloadSite();
				Assert.Single(d.Dialogs);
				if (old != null) key.SetValue("DeviceManualSite", old);
			}
		}

		// Receive lists the mail of each Outlook store and saves its dictations into the download folder (Folder A); the
		// mail stays in Outlook.
		[Fact]
		public void ReceiveThroughOutlookSavesTheDictationsOfEachStore()
		{
			string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OutlookStore"), root = Path.Combine(fx.Root, "outlook");
			foreach (string file in Directory.GetFiles(seed, "*", SearchOption.AllDirectories))
			{
				// The substring keeps the part of the path after seed, including its leading
				// separator, so the seed tree is copied under root with the same layout.
				Directory.CreateDirectory(Path.GetDirectoryName(root + file.Substring(seed.Length)));
				File.Copy(file, root + file.Substring(seed.Length));
			}
			Mail(Path.Combine(root, "Outlook", "Stores", "Personal Folders", "Inbox"), "one.dss");
			Mail(Path.Combine(root, "Outlook", "Stores", "Archive", "Inbox"), "two.ds2");
			string oldRoot = Environment.GetEnvironmentVariable("OUTLOOK_STANDIN_ROOT");
			Environment.SetEnvironmentVariable("OUTLOOK_STANDIN_ROOT", root);
			CfgFdFolder folderA, changed;
			// Folder A is read twice: folderA is what finally writes back, and changed is pointed
			// at the download directory.
			DictationFilesFixture.Options.GetCfgFdFolder((uint)FolderType.DM_SetFileTray, out folderA);
			DictationFilesFixture.Options.GetCfgFdFolder((uint)FolderType.DM_SetFileTray, out changed);
			changed.strPath = Path.Combine(fx.Root, "download");
			DictationFilesFixture.Options.SetCfgFdFolder(changed);
			CfgMfEmailProfile profile;
			DictationFilesFixture.Options.CreateCfgMfEmailProfile(out profile);
			profile.strProfileName = "outlook";
			profile.uiProtocol = 6;
			DictationFilesFixture.Options.AddCfgMfEmailProfile(profile);
			try
			{
				using (Desk d = new Desk())
				using (ManualResetEvent done = new ManualResetEvent(false))
				{
					d.Area.ToolsEvent.SendAndreceiveCompEvent += () => done.Set();
					d.Area.ToolsEvent.Receive();
					// Pumps messages up to 600 times at 50 ms, about 30 seconds, until
					// SendAndreceiveCompEvent sets done. DoEvents lets work queued to the UI
					// thread run meanwhile.
					for (int i = 0; i < 600 && !done.WaitOne(0); i++) { Application.DoEvents(); Thread.Sleep(50); }
				}
				Assert.Equal(new[] { "one.dss", "two.ds2" }, Directory.GetFiles(changed.strPath).Select(Path.GetFileName).OrderBy(n => n));
				Assert.Equal(3, Directory.GetFiles(Path.Combine(root, "Outlook", "Stores"), "*.eml", SearchOption.AllDirectories).Length);
			}
			finally
			{
				DictationFilesFixture.Options.RemoveCfgMfEmailProfile(profile.uiProfileId);
				DictationFilesFixture.Options.SetCfgFdFolder(folderA);
				Environment.SetEnvironmentVariable("OUTLOOK_STANDIN_ROOT", oldRoot);
			}
		}

		static void Mail(string inbox, string dictation)
		{
			BodyBuilder body = new BodyBuilder { TextBody = "dictation" };
			body.Attachments.Add(dictation, new byte[] { 1, 2 });
			MimeMessage m = new MimeMessage { Subject = dictation, Date = DateTimeOffset.Now.AddMinutes(-1), Body = body.ToMessageBody() };
			m.From.Add(new MailboxAddress("Typist", "typist@example.com"));
			m.To.Add(new MailboxAddress("User", "user@example.com"));
			Directory.CreateDirectory(inbox);
			// The GUID name keeps several mails dropped into one inbox from overwriting each
			// other.
			m.WriteTo(Path.Combine(inbox, Guid.NewGuid().ToString("N") + ".eml"));
		}
	}
}
