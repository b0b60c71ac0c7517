/*
 * Drives SMTP, POP3 and IMAP through SOLLATRAMail against local servers that MailServerFixture
 * provides to every test of the class, and inspects the Maildir files directly. Each test gets a
 * new SOLLATRAMail and a temp folder for attachment files, and Dispose disconnects and removes
 * them. Incoming builds MimeKit messages that Deliver drops into a user's Maildir, so the receive
 * tests need no SMTP round trip. The error tests check that the returned code, the last error code
 * and text, and error() agree.
 */
using System;
using System.IO;
using System.Linq;
using MimeKit;
using SOLLATRA.Mail;
using Xunit;

namespace SOLLATRA.Tests.Mail
{
	// SMTP, POP3 and IMAP through the facade SOLLATRAMail against the servers of MailServerFixture.
	public class InternetMailTests : IClassFixture<MailServerFixture>, IDisposable
	{
		readonly MailServerFixture srv;
		/// <summary>
		/// Per-test folder for files to attach and for saved attachments.
		/// </summary>
		readonly string tmp = Path.Combine(Path.GetTempPath(), "mailfiles-" + Guid.NewGuid().ToString("N"));
		readonly SOLLATRAMail mail = new SOLLATRAMail();

		public InternetMailTests(MailServerFixture srv)
		{
			this.srv = srv;
			Directory.CreateDirectory(tmp);
		}

		public void Dispose()
		{
			mail.Disconnect();
			Directory.Delete(tmp, true);
		}

		/// <summary>
		/// The defaults match the fixture: every account's password is secret and the servers
		/// listen on 127.0.0.1.
		/// </summary>
		MailConnect Server(uint port, string user = null, string password = "secret", string host = "127.0.0.1")
			=> new MailConnect { hostName = host, port = port, userName = user, password = password };

		MimeMessage Incoming(string subject, DateTimeOffset date)
		{
			BodyBuilder body = new BodyBuilder { TextBody = "text of " + subject };
			// The attachment content includes the subject, so a saved file shows which message it
			// came from.
			body.Attachments.Add("dict.txt", System.Text.Encoding.ASCII.GetBytes("dictation " + subject));
			MimeMessage m = new MimeMessage { Subject = subject, Date = date, Body = body.ToMessageBody() };
			m.From.Add(new MailboxAddress("Anna", "anna@example.com"));
			m.To.Add(new MailboxAddress("", "alice@example.com"));
			return m;
		}

		[Fact]
		public void SmtpSendsMailWithAttachmentsAndFileNoteForEmptyText()
		{
			string file = Path.Combine(tmp, "report.dss");
			// Byte 250 lies above ASCII, which checks that the attachment travels as binary data.
			File.WriteAllBytes(file, new byte[] { 1, 2, 3, 250 });
			MailConnect smtp = Server(srv.SmtpPort, "tom");
			// Turns on SMTP AUTH, so the fixture's tom/secret check is used.
			smtp.isSMTPAuth = true;
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Connect(EnumMailType.ESMTP, smtp));
			SendMailParams send = new SendMailParams { From = "tom@example.com", subject = "Dictation", text = "" };
			send.to.Add("carol@example.com");
			send.cc.Add(new MailAddress("dave@example.com", "Dave"));
			send.Files.Add(file);

			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Send(send));

			// The SMTP server writes every accepted message into carol's Maildir/new, so exactly
			// one file is expected there.
			MimeMessage got = MimeMessage.Load(Directory.GetFiles(Path.Combine(srv.Maildir("carol"), "new")).Single());
			Assert.Equal("Dictation", got.Subject);
			Assert.Equal("tom@example.com", got.From.Mailboxes.Single().Address);
			Assert.Equal("Dave", got.Cc.Mailboxes.Single().Name);
			// With empty text, the body is expected to be a note naming the attached file.
			Assert.Equal("(See attached file: report.dss)", got.TextBody);
			MimePart part = (MimePart)got.Attachments.Single();
			MemoryStream content = new MemoryStream();
			part.Content.DecodeTo(content);
			Assert.Equal(new byte[] { 1, 2, 3, 250 }, content.ToArray());
		}

		[Fact]
		public void PopListsNewerMailSavesAttachmentAndDeletes()
		{
			// One message is dated two days ago and one now; listing since yesterday must return
			// only new.
			srv.Deliver("alice", Incoming("old", DateTimeOffset.Now.AddDays(-2)));
			srv.Deliver("alice", Incoming("new", DateTimeOffset.Now));
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Connect(EnumMailType.EPOP, Server(srv.PopPort, "alice")));
			RecvMailParamses list = new RecvMailParamses();

			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Recvlist(ref list, DateTime.Now.AddDays(-1)));

			RecvMailParams got = list.Cast<RecvMailParams>().Single();
			Assert.Equal(new[] { "new", "text of new", "anna@example.com", "alice@example.com", "dict.txt" },
				new[] { got.subject, got.text, got.From.Address, got.to[0].Address, got.Files[0] });
			int id = -1;
			// The id looked up through the message must equal the one in the listing.
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.GetMessageId(got, ref id));
			Assert.Equal(got.nMessageID, id);
			string saved = Path.Combine(tmp, "saved.txt");
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Recvfile(got, new RecvMailFile { FileName = "dict.txt", FilePath = saved }));
			Assert.Equal("dictation new", File.ReadAllText(saved));
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Deletemail(got));
			mail.Disconnect();

			mail.Connect(EnumMailType.EPOP, Server(srv.PopPort, "alice"));
			list = new RecvMailParamses();
			mail.Recvlist(ref list, DateTime.MinValue);
			Assert.Equal(new[] { "old" }, list.Cast<RecvMailParams>().Select(r => r.subject));
			// After deleting and reconnecting, looking up the deleted message by its UID must
			// fail.
			RecvMailParams gone = new RecvMailParams { UID = got.UID };
			Assert.Equal(EnumSOLLATRAMailResult.EPopGetMessageUIDError, mail.GetMessageId(gone, ref id));
		}

		[Fact]
		public void ImapListsFoldersAndMailSavesAttachmentAndDeletes()
		{
			srv.Deliver("bob", Incoming("imap", DateTimeOffset.Now));
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Connect(EnumMailType.EIMAP, Server(srv.ImapPort, "bob")));
			string[] folders = null;
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.SearchList(ref folders));
			Assert.Contains("INBOX", folders);
			RecvMailParamses list = new RecvMailParamses();

			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Recvlist("INBOX", ref list, DateTime.MinValue));

			RecvMailParams got = list.Cast<RecvMailParams>().Single();
			Assert.Equal("imap", got.subject);
			Assert.Equal("INBOX", got.folder);
			Assert.NotEqual(0u, got.imapUID);
			// Asking for an attachment name the message lacks must fail with
			// EMimeRecvAttachFileError.
			Assert.Equal(EnumSOLLATRAMailResult.EMimeRecvAttachFileError,
				mail.Recvfile(got, new RecvMailFile { FileName = "other.txt", FilePath = Path.Combine(tmp, "x") }));
			string saved = Path.Combine(tmp, "imap.txt");
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Recvfile(got, new RecvMailFile { FileName = "dict.txt", FilePath = saved }));
			Assert.Equal("dictation imap", File.ReadAllText(saved));
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Deletemail(got));
			list = new RecvMailParamses();
			// Listing again without a folder after the delete is expected to give nothing.
			mail.Recvlist(ref list, DateTime.MinValue);
			Assert.Empty(list);
		}

		[Theory]
		[InlineData(EnumMailType.EPOP, "wrong", "127.0.0.1", EnumSOLLATRAMailResult.EPopLoginError)]
		[InlineData(EnumMailType.EIMAP, "wrong", "127.0.0.1", EnumSOLLATRAMailResult.EImapLoginError)]
		[InlineData(EnumMailType.ESMTP, "wrong", "127.0.0.1", EnumSOLLATRAMailResult.ESMTPEuthLoginError)]
		[InlineData(EnumMailType.ESMTP, "secret", "no-such-host.invalid", EnumSOLLATRAMailResult.ESMTPConnectError)]
		public void WrongPasswordOrUnknownHostGiveErrorCodeAndText(EnumMailType type, string password, string host, EnumSOLLATRAMailResult expected)
		{
			// Picks the fixture port for the protocol; SMTP logs in as tom and the others as
			// alice.
			uint port = type == EnumMailType.EPOP ? srv.PopPort : type == EnumMailType.EIMAP ? srv.ImapPort : srv.SmtpPort;
			MailConnect connect = Server(port, type == EnumMailType.ESMTP ? "tom" : "alice", password, host);
			connect.isSMTPAuth = true;

			Assert.Equal(expected, mail.Connect(type, connect));

			Assert.Equal((int)expected, mail.GetLatestLibErrorCode);
			Assert.False(string.IsNullOrEmpty(mail.GetLatestLibErrorText));
			Assert.Equal(expected, mail.error().ErrType);
		}

		[Fact]
		public void SendWithMissingAttachmentFailsAndUnknownMailTypeIsRefused()
		{
			mail.Connect(EnumMailType.ESMTP, Server(srv.SmtpPort));
			SendMailParams send = new SendMailParams { From = "tom@example.com", subject = "x", text = "y" };
			send.to.Add("carol@example.com");
			send.Files.Add(Path.Combine(tmp, "missing.dss"));
			Assert.Equal(EnumSOLLATRAMailResult.EMimeSendAttachFileError, mail.Send(send));

			// A fresh instance given ENoUse must return EParamError.
			Assert.Equal(EnumSOLLATRAMailResult.EParamError, new SOLLATRAMail().Connect(EnumMailType.ENoUse, Server(srv.SmtpPort)));
		}
	}
}
