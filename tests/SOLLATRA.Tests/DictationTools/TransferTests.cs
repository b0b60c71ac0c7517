using System;
using System.Collections.Generic;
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
	// The Dictation Module's options, read from the install folder the installer names in the registry.
	public class ToolOptions : IDisposable
	{
		const string InstallKey = @"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install";
		// the installer's values (install mode, language, ...), put back at the end
		readonly SOLLATRA.Tests.Options.OptionsInstall install = new SOLLATRA.Tests.Options.OptionsInstall();
		readonly object oldPath;

		public ToolOptions()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallKey))
			{
				oldPath = key.GetValue("Path");
				key.SetValue("Path", AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			}
			UtilDataManager.CreateInstance(ModuleType.typeDM, true);
		}

		public IOptionManager Options => UtilDataManager.GetInstance().OptionManager;

		public virtual void Dispose()
		{
			UtilDataManager.DestoryInstance();
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallKey))
			{
				if (oldPath != null) key.SetValue("Path", oldPath); else key.DeleteValue("Path", false);
			}
			install.Dispose();
		}
	}

	// The options with the local mail (dovecot + aiosmtpd) and FTP (pyftpdlib) servers.
	public sealed class ToolsFixture : ToolOptions
	{
		public readonly MailServerFixture Mail;
		public readonly FtpServerFixture Ftp;

		// started after the options (not as field initializers, which run first), so that no server is left running when
		// the options can not start
		public ToolsFixture()
		{
			Mail = new MailServerFixture();
			Ftp = new FtpServerFixture();
		}

		public override void Dispose()
		{
			base.Dispose();
			Mail.Dispose();
			Ftp.Dispose();
		}
	}

	// Tools > Submit via e-mail / FTP and Send and receive, through the work area's ToolsEventOperation as the main window calls it.
	[Collection("DictationOptions")]
	public class TransferTests : IClassFixture<ToolsFixture>, IDisposable
	{
		const uint FolderA = 3, FolderB = 4, SentItems = 14;
		readonly ToolsFixture fx;
		readonly string tmp = Path.Combine(Path.GetTempPath(), "toolstest-" + Guid.NewGuid().ToString("N"));
		readonly List<Action> undo = new List<Action>();

		public TransferTests(ToolsFixture fx)
		{
			this.fx = fx;
			Directory.CreateDirectory(tmp);
			foreach (uint type in new[] { FolderA, FolderB, SentItems })
				ChangeFolder(type, f => f.strPath = Path.Combine(tmp, type.ToString()));
			foreach (string user in new[] { "alice", "carol" })
				foreach (string f in Directory.GetFiles(Path.Combine(fx.Mail.Maildir(user), "new")).Concat(Directory.GetFiles(Path.Combine(fx.Mail.Maildir(user), "cur"))))
					File.Delete(f);
		}

		public void Dispose()
		{
			undo.Reverse();
			undo.ForEach(a => a());
			Directory.Delete(tmp, true);
		}

		void ChangeFolder(uint type, Action<CfgFdFolder> change)
		{
			CfgFdFolder old, folder;
			fx.Options.GetCfgFdFolder(type, out old);
			fx.Options.GetCfgFdFolder(type, out folder);
			change(folder);
			folder.ApplyMail();
			folder.ApplyFTP();
			Assert.Equal(Return.retSuccess, fx.Options.SetCfgFdFolder(folder));
			undo.Add(() => fx.Options.SetCfgFdFolder(old));
		}

		string FolderPath(uint type) => Path.Combine(tmp, type.ToString());

		// smtpPort 0: the test server's; without a POP user the profile keeps no password and sends without AUTH
		CfgMfEmailProfile AddMailProfile(string name, uint smtpPort = 0, string popUser = null, uint keepOnServer = 0)
		{
			CfgMfEmailProfile p;
			Assert.Equal(Return.retSuccess, fx.Options.CreateCfgMfEmailProfile(out p));
			p.strProfileName = name;
			p.uiProtocol = (uint)EnumMailProtocol.MAIL_PROTOCOL_SMTP;
			p.strAddress = "author@example.com";
			p.strServerInformationOutgoing = p.strServerInformationIncomming = "127.0.0.1";
			CfgMfEmailProfileDetail d = p.clsDetail;
			if (popUser != null)
			{
				p.strAccountName = popUser;
				p.strPassword = "secret";
				d.uiOutgoingServerAuthentication = 1;
			}
			d.uiPortSettingSMTPPort = (smtpPort != 0) ? smtpPort : fx.Mail.SmtpPort;
			d.uiPortSettingPOPPort = fx.Mail.PopPort;
			d.uiDeliveryServerSave = keepOnServer;
			p.clsDetail = d;
			Assert.Equal(Return.retSuccess, fx.Options.AddCfgMfEmailProfile(p));
			uint id = p.uiProfileId;
			undo.Add(() => fx.Options.RemoveCfgMfEmailProfile(id));
			return p;
		}

		CfgMfFTPProfile AddFtpProfile(string directory, uint receive = 0, uint deleteFile = 0)
		{
			CfgMfFTPProfile p;
			Assert.Equal(Return.retSuccess, fx.Options.CreateCfgMfFTPProfile(out p));
			p.strProfileName = "ftp";
			p.strServerInformationAddress = "127.0.0.1";
			p.uiServerInformationPort = fx.Ftp.Ports[0];
			p.strLoginID = "tester";
			p.strPassword = "secret";
			p.uiDetailPassiveMode = 1;
			p.strDirectryForDictation = directory;
			p.uiProfileUseReceive = receive;
			p.uiDetailDeleteFile = deleteFile;
			Assert.Equal(Return.retSuccess, fx.Options.AddCfgMfFTPProfile(p));
			uint id = p.uiProfileId;
			undo.Add(() => fx.Options.RemoveCfgMfFTPProfile(id));
			Directory.CreateDirectory(Path.Combine(fx.Ftp.Root, directory.Trim('/')));
			return p;
		}

		string Dictation(uint folder, string name, params byte[] content)
		{
			Directory.CreateDirectory(FolderPath(folder));
			string path = Path.Combine(FolderPath(folder), name);
			File.WriteAllBytes(path, content);
			return path;
		}

		// The work area with Folder A selected and the given dictations listed and selected, as the content list keeps them.
		WorkArea NewWorkArea(params string[] selected)
		{
			WorkArea w = new WorkArea();
			w.CreateControl();
			w.Initialize();
			TreeView tree = w.DictationTreeObj.Tree;
			tree.SelectedNode = All(tree.Nodes).First(n => ((FolderReference)n.Tag).FolderType == (FolderType)FolderA);
			DSSDataGridView grid = w.ContentsListsGridlines.Grid;
			if (grid.Columns.Count == 0) grid.Columns.Add(DSSDataGridView.GetColumnKey((int)DSSDataGridView.ColumnType.FileName), "File");
			grid.ClearSelection();
			foreach (string file in selected)
			{
				DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Tag == file);
				if (row == null)
				{
					row = grid.Rows[grid.Rows.Add()];
					row.Tag = file;
				}
				row.Selected = true;
			}
			return w;
		}

		static IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

		static void Run(ToolsEventOperation tools, Action start)
		{
			using (ManualResetEvent done = new ManualResetEvent(false))
			{
				ToolsEventOperation.ToolItemEvent end = () => done.Set();
				tools.SendAndreceiveCompEvent += end;
				start();
				for (int i = 0; i < 1200 && !done.WaitOne(0); i++) { Application.DoEvents(); Thread.Sleep(50); }
				Assert.True(done.WaitOne(0), "send/receive did not end");
				tools.SendAndreceiveCompEvent -= end;
				Assert.False(tools.IsProcessing);
			}
		}

		MimeMessage[] Received(string user) => Directory.GetFiles(Path.Combine(fx.Mail.Maildir(user), "new")).Select(f => MimeMessage.Load(f)).ToArray();

		static byte[] Attachment(MimeMessage m, string name)
		{
			MemoryStream s = new MemoryStream();
			m.Attachments.OfType<MimePart>().Single(p => p.FileName == name).Content.DecodeTo(s);
			return s.ToArray();
		}

		// Tools > Submit via e-mail (profile): the selected dictations go to the folder's recipients, from the profile's address,
		// and the profile becomes the chosen one, which a request from another program then uses.
		[Fact]
		public void SubmitViaEmailSendsTheSelectedDictationsThroughTheProfile()
		{
			AddMailProfile("other", fx.Mail.PopPort);
			CfgMfEmailProfile profile = AddMailProfile("office");
			ChangeFolder(FolderA, f => { f.clsAutoMail.strMailTo = "Carol(carol@example.com);dave@example.com"; f.clsAutoMail.strMailSubject = "New dictations"; });
			string one = Dictation(FolderA, "one.dss", 1, 2, 3), two = Dictation(FolderA, "two.ds2", 4, 5);
			using (WorkArea w = NewWorkArea(one, two))
			{
				bool changed = false;
				w.ToolsEvent.SelectProfileChange += () => changed = true;
				Assert.True(w.ToolsEvent.SubmitForEmailCheck());

				w.ToolsEvent.SubmitForEmail("office");

				MimeMessage mail = Received("carol").Single();
				Assert.Equal("New dictations", mail.Subject);
				Assert.Equal("author@example.com", mail.From.Mailboxes.Single().Address);
				Assert.Equal(new[] { "carol@example.com", "dave@example.com" }, mail.To.Mailboxes.Select(m => m.Address));
				Assert.Equal(new byte[] { 1, 2, 3 }, Attachment(mail, "one.dss"));
				Assert.Equal(new byte[] { 4, 5 }, Attachment(mail, "two.ds2"));
				Assert.Equal(profile.uiProfileId, UtilDataManager.GetInstance().UserOtherSettings.uiSendViaEmailProfile);
				Assert.True(changed);

				// asked by another program: through the profile chosen last, not the first ("other", whose server refuses)
				w.ToolsEvent.SubmitForEmail();
				Assert.Equal(2, Received("carol").Length);
			}
		}

		// Without a selection or a profile there is nothing to submit; a server that refuses the mail gets nothing sent.
		[Fact]
		public void SubmitNeedsASelectionAProfileAndTheServersLogOn()
		{
			ChangeFolder(FolderA, f => f.clsAutoMail.strMailTo = "carol@example.com");
			string one = Dictation(FolderA, "one.dss", 1);
			using (WorkArea none = NewWorkArea())
			{
				AddMailProfile("office", fx.Mail.PopPort);
				Assert.False(none.ToolsEvent.SubmitForEmailCheck());
				Assert.False(none.ToolsEvent.SubmitForFTPCheck());
			}
			using (WorkArea w = NewWorkArea(one))
			{
				Assert.False(w.ToolsEvent.SubmitForFTPCheck());
				w.ToolsEvent.SubmitForEmail("office");
				w.ToolsEvent.SubmitForEmail("no such profile");
				Assert.Empty(Received("carol"));
			}
		}

		// Without recipients in the folder's mail settings the send dialog asks for them; Cancel sends nothing.
		[Fact]
		public void SubmitAsksForTheRecipientsWhenTheFolderHasNone()
		{
			AddMailProfile("office");
			string one = Dictation(FolderA, "one.dss", 1);
			using (WorkArea w = NewWorkArea(one))
			{
				AnswerMailDialog(null);
				w.ToolsEvent.SubmitForEmail("office");
				Assert.Empty(Received("carol"));

				AnswerMailDialog("Carol(carol@example.com)");
				w.ToolsEvent.SubmitForEmail("office");
				Assert.Equal("Carol", Received("carol").Single().To.Mailboxes.Single().Name);
			}
		}

		// Enters the recipients into the next send dialog and presses OK, or Cancel when none are given.
		static void AnswerMailDialog(string to)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				SubmitMailDialog dialog = Application.OpenForms.OfType<SubmitMailDialog>().FirstOrDefault(f => f.Visible);
				if (dialog == null) return;
				timer.Stop();
				if (to == null) { dialog.CancelButton.PerformClick(); return; }
				dialog.Controls.OfType<TextBox>().First().Text = to;
				dialog.AcceptButton.PerformClick();
			};
			timer.Start();
		}

		// Tools > Submit via FTP: the selected dictations are uploaded into the profile's dictation directory.
		[Fact]
		public void SubmitViaFtpUploadsTheSelectedDictations()
		{
			AddFtpProfile("/in");
			string one = Dictation(FolderA, "one.dss", 7, 8, 9);
			using (WorkArea w = NewWorkArea(one))
			{
				Assert.True(w.ToolsEvent.SubmitForFTPCheck());
				w.ToolsEvent.SubmitForFTP();
				Assert.Equal(new byte[] { 7, 8, 9 }, File.ReadAllBytes(Path.Combine(fx.Ftp.Root, "in", "one.dss")));
			}
		}

		// Receive: dictations attached to new mail and those in the FTP directory land in the download folder; other
		// attachments stay out, the mail and files are deleted on the server, and older mail than the last receive is left.
		[Fact]
		public void ReceiveSavesNewDictationsIntoTheDownloadFolder()
		{
			AddMailProfile("office", popUser: "alice");
			AddFtpProfile("/out", receive: 1, deleteFile: 1);
			File.WriteAllBytes(Path.Combine(fx.Ftp.Root, "out", "ftp.dss"), new byte[] { 3 });
			File.WriteAllText(Path.Combine(fx.Ftp.Root, "out", "note.txt"), "x");
			fx.Mail.Deliver("alice", Mail(DateTimeOffset.Now.AddMinutes(-5), ("mail.dss", new byte[] { 1 }), ("letter.txt", new byte[] { 2 })));
			using (WorkArea w = NewWorkArea())
			{
				Run(w.ToolsEvent, w.ToolsEvent.Receive);
				Assert.Equal(new[] { "ftp.dss", "mail.dss" }, Directory.GetFiles(FolderPath(FolderA)).Select(Path.GetFileName).OrderBy(n => n));
				Assert.Equal(new[] { "note.txt" }, Directory.GetFiles(Path.Combine(fx.Ftp.Root, "out")).Select(Path.GetFileName));
				Assert.Empty(Directory.GetFiles(Path.Combine(fx.Mail.Maildir("alice"), "cur")).Concat(Directory.GetFiles(Path.Combine(fx.Mail.Maildir("alice"), "new"))));
				Assert.Equal(2u, UtilDataManager.GetInstance().UserOtherSettings.uiSendReceive);

				fx.Mail.Deliver("alice", Mail(DateTimeOffset.Now.AddMinutes(-10), ("old.dss", new byte[] { 4 })));
				fx.Mail.Deliver("alice", Mail(DateTimeOffset.Now, ("mail.dss", new byte[] { 5 })));
				Run(w.ToolsEvent, w.ToolsEvent.Receive);
				Assert.False(File.Exists(Path.Combine(FolderPath(FolderA), "old.dss")));
				Assert.Equal(new byte[] { 5 }, File.ReadAllBytes(Path.Combine(FolderPath(FolderA), "mail(1).dss")));
			}
		}

		static MimeMessage Mail(DateTimeOffset date, params (string name, byte[] content)[] files)
		{
			BodyBuilder body = new BodyBuilder { TextBody = "dictations" };
			foreach (var f in files) body.Attachments.Add(f.name, f.content);
			MimeMessage m = new MimeMessage { Subject = "to the author", Date = date, Body = body.ToMessageBody() };
			m.From.Add(new MailboxAddress("Typist", "typist@example.com"));
			m.To.Add(new MailboxAddress("Alice", "alice@example.com"));
			return m;
		}

		// Send (also from the split button with the mode kept): the dictations of the folders that send automatically go to the
		// folder's recipients and move with their draft into Sent Items; what can't be sent (no FTP profile) stays where it is.
		[Fact]
		public void SendMailsTheAutoSendFoldersAndMovesThemToSentItems()
		{
			AddMailProfile("office");
			ChangeFolder(FolderA, f => f.clsAutoFTP.uiEnable = 1);
			ChangeFolder(FolderB, f => { f.clsAutoMail.uiEnable = 1; f.clsAutoMail.strMailTo = "carol@example.com"; f.clsAutoMail.strMailSubject = "auto"; });
			string kept = Dictation(FolderA, "kept.dss", 1), sent = Dictation(FolderB, "sent.dss", 2);
			File.WriteAllText(sent + ".xml", "<Dictation />");
			using (WorkArea w = NewWorkArea())
			{
				UtilDataManager.GetInstance().UserOtherSettings.uiSendReceive = 1;
				Run(w.ToolsEvent, w.ToolsEvent.SetSendMode);
				Assert.Equal("auto", Received("carol").Single().Subject);
				Assert.True(File.Exists(kept));
				Assert.False(File.Exists(sent));
				Assert.Equal(new byte[] { 2 }, File.ReadAllBytes(Path.Combine(FolderPath(SentItems), "sent.dss")));
				Assert.True(File.Exists(Path.Combine(FolderPath(SentItems), "sent.dss.xml")));
			}
		}
	}
}
