/*
 * Exercises the post-office mail type of SOLLATRAMail against a temp folder laid out as one folder
 * per user, an optional Password file and an AddressBooks folder of text lists. Each test gets its
 * own folder from the constructor, and Dispose disconnects and deletes it. The tests send as one
 * user, reconnect as another to list, save and delete the mail, and check the login and recipient
 * errors.
 */
using System;
using System.IO;
using System.Linq;
using SOLLATRA.Mail;
using Xunit;

namespace SOLLATRA.Tests.Mail
{
	// GroupWise through the facade, over the stand-in's post-office folder.
	public class GroupWiseTests : IDisposable
	{
		/// <summary>
		/// Unique per test, since xUnit builds a new instance of the class for each test.
		/// </summary>
		readonly string po = Path.Combine(Path.GetTempPath(), "gwpo-" + Guid.NewGuid().ToString("N"));
		readonly SOLLATRAMail mail = new SOLLATRAMail();

		public GroupWiseTests()
		{
			Directory.CreateDirectory(Path.Combine(po, "tom@example.com"));
			Directory.CreateDirectory(Path.Combine(po, "anna@example.com"));
			// tom has no Password file and logs in with an empty password, while anna needs
			// secret.
			File.WriteAllText(Path.Combine(po, "anna@example.com", "Password"), "secret");
			Directory.CreateDirectory(Path.Combine(po, "AddressBooks"));
			// Each line is Name <address>; the test expects the file name without its extension,
			// Staff, as the book title.
			File.WriteAllText(Path.Combine(po, "AddressBooks", "Staff.txt"), "Anna Author <anna@example.com>\nTom Typist <tom@example.com>\n");
		}

		public void Dispose()
		{
			mail.Disconnect();
			Directory.Delete(po, true);
		}

		/// <summary>
		/// The post-office folder path is passed as the host name.
		/// </summary>
		MailConnect Login(string user, string password) => new MailConnect { hostName = po, userName = user, password = password };

		[Fact]
		public void SendListSaveDeleteAndAddressBooks()
		{
			string file = Path.Combine(po, "a.dss");
			File.WriteAllText(file, "voice");
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Connect(EnumMailType.EGroupWise, Login("tom@example.com", "")));
			SendMailParams send = new SendMailParams { subject = "Dictation", text = "please type" };
			send.to.Add("anna@example.com");
			send.Files.Add(file);
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Send(send));
			AddressBook[] books = null;
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.AddrBookList(ref books));
			MailAddresses staff = new MailAddresses();
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Addrlist(books.Single(), ref staff));
			Assert.Equal("Staff", books[0].AddrBookTitle);
			// Index 1 is the second line of Staff.txt.
			Assert.Equal("Tom Typist", staff[1].Name);
			mail.Disconnect();

			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Connect(EnumMailType.EGroupWise, Login("anna@example.com", "secret")));
			RecvMailParamses list = new RecvMailParamses();
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Recvlist(ref list, DateTime.MinValue));
			RecvMailParams got = list.Cast<RecvMailParams>().Single();
			Assert.Equal(new[] { "Dictation", "tom@example.com", "a.dss" }, new[] { got.subject, got.From.Address, got.Files[0] });
			string saved = Path.Combine(po, "saved.dss");
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Recvfile(got, new RecvMailFile { FileName = "a.dss", FilePath = saved }));
			Assert.Equal("voice", File.ReadAllText(saved));
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Deletemail(got));
			// Deleting the same mail a second time must fail with EGWDeleteError.
			Assert.Equal(EnumSOLLATRAMailResult.EGWDeleteError, mail.Deletemail(got));
		}

		[Fact]
		public void WrongPasswordAndUnknownRecipientFail()
		{
			Assert.Equal(EnumSOLLATRAMailResult.EGWLoginError, mail.Connect(EnumMailType.EGroupWise, Login("anna@example.com", "wrong")));
			// unchecked lets the cast compile even if the enum value exceeds int.MaxValue.
			Assert.Equal(unchecked((int)EnumSOLLATRAMailResult.EGWLoginError), mail.GetLatestLibErrorCode);

			mail.Connect(EnumMailType.EGroupWise, Login("tom@example.com", ""));
			SendMailParams send = new SendMailParams { subject = "x", text = "y" };
			send.to.Add("anna@example.com");
			send.to.Add("nobody@example.com");
			// One unknown recipient fails the whole send, so anna's folder must hold no .eml file.
			Assert.Equal(EnumSOLLATRAMailResult.EGWAddRecipients, mail.Send(send));
			Assert.Empty(Directory.GetFiles(Path.Combine(po, "anna@example.com"), "*.eml"));
		}
	}
}
