using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DSS.GUIControlLib;
using Microsoft.Win32;
using MimeKit;
using OptionManagement;
using SOLLATRA.Tests.Ftp;
using SOLLATRA.Tests.Mail;
using Xunit;

namespace SOLLATRA.Tests.DictationTools
{
	// The Dictation Module's options, read from the install folder the installer names in the registry, with the local
	// mail (dovecot + aiosmtpd) and FTP (pyftpdlib) servers.
	public sealed class ToolsFixture : IDisposable
	{
		const string InstallKey = @"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install";
		readonly object oldPath;
		public readonly MailServerFixture Mail = new MailServerFixture();
		public readonly FtpServerFixture Ftp = new FtpServerFixture();

		public ToolsFixture()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallKey))
			{
				oldPath = key.GetValue("Path");
				key.SetValue("Path", AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			}
			UtilDataManager.CreateInstance(ModuleType.typeDM, true);
		}

		public IOptionManager Options => UtilDataManager.GetInstance().OptionManager;

		public void Dispose()
		{
			UtilDataManager.DestoryInstance();
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallKey))
			{
				if (oldPath != null) key.SetValue("Path", oldPath); else key.DeleteValue("Path", false);
			}
			Mail.Dispose();
			Ftp.Dispose();
		}
	}

	public class TransferTests : IClassFixture<ToolsFixture>
	{
		readonly ToolsFixture fx;
		public TransferTests(ToolsFixture fx) { this.fx = fx; }

		[Fact]
		public void Explore()
		{
			ArrayList folders;
			fx.Options.GetCfgFdFolderList(out folders);
			foreach (CfgFdFolder f in folders)
			{
				CfgFdFolder g; fx.Options.GetCfgFdFolder(f.uiType, out g);
				Console.WriteLine("{0} {1} [{2}] [{3}] mail={4} to={5}", f.uiType, f.strName, f.strPath, g?.strPath, g?.clsAutoMail.uiEnable, g?.clsAutoMail.strMailTo);
			}
			using (WorkArea w = new WorkArea())
			{
				w.Initialize();
				TreeView t = w.DictationTreeObj.Tree; t.SelectedNode = t.Nodes[0].Nodes[0].Nodes[0];
				Console.WriteLine("selected {0} {1}", w.DictationTreeObj.Tree.SelectedFolder?.Name, w.DictationTreeObj.Tree.SelectedFolder?.Path);
				foreach (DataGridViewColumn c in w.ContentsListsGridlines.Grid.Columns) Console.WriteLine("col " + c.Name);
			}
		}
	}
}
