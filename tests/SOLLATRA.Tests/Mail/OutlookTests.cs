/*
 * Exercises the EnumMailType.EOutlook path of SOLLATRAMail and ShowAddressDlg against a file-based
 * mail store. Each test instance gets its own copy of that store, made in a unique temp folder,
 * and the root environment variable points the mail code at the copy. xUnit builds a new instance
 * for every test, so the constructor copies the seed and writes an attachment file. Dispose
 * disconnects, restores the variable and deletes the folder. Tests check the returned
 * EnumSOLLATRAMailResult codes and the message files that appear in the store's folders, which
 * they read back with MimeKit.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MimeKit;
using SOLLATRA.Mail;
using Xunit;

namespace SOLLATRA.Tests.Mail
{
	// Outlook through the facade and GalraZo (010), over the Outlook stand-in's mail store: a copy of its seed in a temp folder.
	public class OutlookTests : IDisposable
	{
		const string RootVariable = "OUTLOOK_STANDIN_ROOT";
		/// <summary>
		/// Read before the constructor overwrites the variable, so Dispose can put back the earlier
		/// value. If the variable was unset this is null, and setting null removes the variable
		/// again.
		/// </summary>
		readonly string oldRoot = Environment.GetEnvironmentVariable(RootVariable);
		/// <summary>
		/// A new GUID per instance keeps every test's store apart from every other test's store.
		/// </summary>
		readonly string root = Path.Combine(Path.GetTempPath(), "outlookstore-" + Guid.NewGuid().ToString("N"));
		readonly string attachment;
		readonly SOLLATRAMail mail = new SOLLATRAMail();

		public OutlookTests()
		{
			string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OutlookStore");
			foreach (string file in Directory.GetFiles(seed, "*", SearchOption.AllDirectories))
			{
				// Keeps the part of the path after the seed folder, starting with its separator,
				// and appends it to root. A seed file at <seed>/Outlook/x therefore lands at
				// <root>/Outlook/x.
				string target = root + file.Substring(seed.Length);
				// GetFiles returns only files, so each target folder is created here on demand. A
				// seed folder with no files in it is not copied.
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(file, target);
			}
			// This setting applies to the whole process. From here on the mail code finds the
			// copied store.
			Environment.SetEnvironmentVariable(RootVariable, root);
			// The file is written inside root, so Dispose removes it along with the store. Its
			// content "voice" is what the round trip through Recvfile is checked against.
			attachment = Path.Combine(root, "dictation.dss");
			File.WriteAllText(attachment, "voice");
		}

		public void Dispose()
		{
			// Disconnects before the store it was working on is deleted.
			mail.Disconnect();
			Environment.SetEnvironmentVariable(RootVariable, oldRoot);
			Directory.Delete(root, true);
		}

		/// <summary>
		/// Builds the path of a named mail folder in the copied store, so tests can inspect the
		/// message files the code leaves there.
		/// </summary>
		string Folder(string name) => Path.Combine(root, "Outlook", "Stores", "Personal Folders", name);

		[Fact]
		public void SendListSaveAndDeleteThroughTheStore()
		{
			// A MailConnect with no hostName connects. ConnectToUnknownProfileFails shows that a
			// hostName naming an absent profile gives EOutlookLogonError instead.
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Connect(EnumMailType.EOutlook, new MailConnect()));
			string[] stores = null;
			// SearchList fills stores through ref. The test later expects exactly one entry and
			// passes it to Recvlist.
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.SearchList(ref stores));
			SendMailParams send = new SendMailParams { subject = "To myself", text = "" };
			send.to.Add("user@example.com");
			// This cc entry has only a display name and an empty address. The saved message shows
			// it resolved to an SMTP address.
			send.cc.Add(new MailAddress("", "Tom Typist"));
			send.Files.Add(attachment);

			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Send(send));

			// Single() also asserts that Send left exactly one message file in Sent Items.
			MimeMessage sent = MimeMessage.Load(Directory.GetFiles(Folder("Sent Items")).Single());
			Assert.Equal("tom.typist@example.com", sent.Cc.Mailboxes.Single().Address);
			// An empty text becomes a body that names the attached file.
			Assert.Equal("(See attached file: dictation.dss)", sent.TextBody);
			RecvMailParamses list = new RecvMailParamses();
			// The mail addressed to the user comes back when listing the one store. A cutoff of
			// one hour ago keeps it in the list.
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Recvlist(stores.Single(), ref list, DateTime.Now.AddHours(-1)));
			RecvMailParams got = list.Cast<RecvMailParams>().Single();
			Assert.Equal(new[] { "To myself", "user@example.com", "user@example.com", "dictation.dss" },
				new[] { got.subject, got.From.Address, got.to[0].Address, got.Files[0] });
			string saved = Path.Combine(root, "saved.dss");
			// Writes the named attachment of the listed mail to FilePath. Its content must equal
			// what was attached.
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Recvfile(got, new RecvMailFile { FileName = "dictation.dss", FilePath = saved }));
			Assert.Equal("voice", File.ReadAllText(saved));
			// Deletemail reports NotSupport for this mail type, and the Inbox count stays at two
			// afterwards.
			Assert.Equal(EnumSOLLATRAMailResult.NotSupport, mail.Deletemail(got));
			Assert.Equal(2, Directory.GetFiles(Folder("Inbox")).Length);
		}

		[Fact]
		public void SendFailsForUnknownNameAndMissingAttachment()
		{
			mail.Connect(EnumMailType.EOutlook, new MailConnect());
			SendMailParams send = new SendMailParams { subject = "x", text = "y" };
			// A display name that resolves to no address makes Send fail at submission with
			// EOutlookSubmitMessageError.
			send.to.Add(new MailAddress("", "Nobody Known"));
			Assert.Equal(EnumSOLLATRAMailResult.EOutlookSubmitMessageError, mail.Send(send));

			send.to.Clear();
			send.to.Add("anna.author@example.com");
			// The recipient is now valid, but the attached path does not exist. The attachment
			// step fails.
			send.Files.Add(Path.Combine(root, "missing.dss"));
			Assert.Equal(EnumSOLLATRAMailResult.EOutlookSendMailSetAttachFileError, mail.Send(send));
			// Passes when the Outbox folder is absent or empty, so a failed send must leave no
			// message behind.
			Assert.False(Directory.Exists(Folder("Outbox")) && Directory.GetFiles(Folder("Outbox")).Any());
		}

		[Fact]
		public void ConnectToUnknownProfileFails()
		{
			Assert.Equal(EnumSOLLATRAMailResult.EOutlookLogonError, mail.Connect(EnumMailType.EOutlook, new MailConnect { hostName = "NoSuchProfile" }));
		}

		[Fact]
		public void ProtocolCheckAndDefaultProfileFollowTheProfileSetting()
		{
			// The default profile name and the protocol check both come from the copied store.
			Assert.Equal("Outlook", SOLLATRAMail.GetDefalutProfileName());
			Assert.True(EnableCheckMailProtocol.IsEnableProtocol(EnumMailType.EOutlook));
			Assert.False(EnableCheckMailProtocol.IsEnableProtocol(EnumMailType.ESMTP));

			// Deleting the DefaultProfile file from the copy is enough to turn the EOutlook check
			// to false.
			File.Delete(Path.Combine(root, "DefaultProfile"));
			Assert.False(EnableCheckMailProtocol.IsEnableProtocol(EnumMailType.EOutlook));
		}

		[Fact]
		public void DisplayNameGivesSmtpAddress()
		{
			// Create gives an address dialog for EOutlook and null for ESMTP, as checked below.
			IDSSMailShowAddressDlg dlg = ShowAddressDlg.Create(EnumMailType.EOutlook);
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, dlg.Connect(EnumMailType.EOutlook, new MailConnect { hostName = "Outlook" }));
			Assert.Equal("tom.typist@example.com", dlg.GetSmtpAddress("Tom Typist"));
			// An unknown display name yields an empty string rather than null.
			Assert.Equal("", dlg.GetSmtpAddress("Nobody Known"));
			Assert.Null(ShowAddressDlg.Create(EnumMailType.ESMTP));
			dlg.Disconnect();
		}

		[Fact]
		public void AddressDialogReturnsTheChosenNames()
		{
			IDSSMailShowAddressDlg dlg = ShowAddressDlg.Create(EnumMailType.EOutlook);
			dlg.Connect(EnumMailType.EOutlook, new MailConnect());
			MailAddresses to = new MailAddresses(), cc = new MailAddresses(), bcc = new MailAddresses();
			cc.Add(new MailAddress("", "Tom Typist"));
			string caption = null;
			// A WinForms Timer ticks on the UI thread while ShowAddressBook shows its dialog, so
			// the tick can find and drive the form. ShowAddressBook does not return until that
			// form closes.
			Timer timer = new Timer { Interval = 200 };
			int ticks = 0;
			timer.Tick += (s, e) =>
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "SelectNamesForm");
				// Polling stops once ticks passes 50 without a SelectNamesForm appearing. That is
				// 51 ticks, about 10.2 seconds at 200 ms each.
				if (form == null) { if (++ticks > 50) timer.Stop(); return; }
				// The timer is stopped before the clicks, so a later tick cannot drive the form a
				// second time.
				timer.Stop();
				caption = form.Text;
				((ListBox)form.Controls["Names"]).SelectedItem = "Anna Author";
				((Button)form.Controls["Bcc"]).PerformClick();
				((Button)form.Controls["OK"]).PerformClick();
			};
			timer.Start();

			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, dlg.ShowAddressBook("Recipients", ref to, ref cc, ref bcc));

			timer.Dispose();
			Assert.Equal("Recipients", caption);
			// To stays empty. The existing cc entry comes back resolved, and the name chosen in
			// the dialog lands in bcc.
			Assert.Empty(to);
			Assert.Equal("tom.typist@example.com", cc[0].Address);
			Assert.Equal("anna.author@example.com", bcc[0].Address);
			dlg.Disconnect();
		}

		[Fact]
		public void LogMailerLeavesTheMailUnsent()
		{
			// The To entry is a display name, while cc and bcc are addresses. The saved draft
			// shows all three resolved.
			LogTool.LogMailParam param = new LogTool.LogMailParam { subject = "Logs", bodyText = "see attached logs" };
			param.to.Add("Anna Author");
			param.cc.Add("tom.typist@example.com");
			param.bcc.Add("support@example.com");
			param.attachFileList.Add(attachment);

			// LogMailer leaves the message in Drafts instead of sending it, with every recipient
			// resolved to an address and the attachment kept.
			new LogTool.LogMailer().Send(param);

			MimeMessage draft = MimeMessage.Load(Directory.GetFiles(Folder("Drafts")).Single());
			Assert.Equal(new[] { "anna.author@example.com", "tom.typist@example.com", "support@example.com", "Logs", "see attached logs", "dictation.dss" },
				new[] { draft.To.Mailboxes.Single().Address, draft.Cc.Mailboxes.Single().Address, draft.Bcc.Mailboxes.Single().Address,
					draft.Subject, draft.TextBody, ((MimePart)draft.Attachments.Single()).FileName });
			Assert.False(Directory.Exists(Folder("Outbox")) && Directory.GetFiles(Folder("Outbox")).Any());
		}
	}
}
