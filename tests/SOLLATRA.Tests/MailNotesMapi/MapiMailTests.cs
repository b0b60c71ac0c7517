/*
 * Drives DSSMMapiIpcClient and TorleVikA over EnumMailType.EMAPI. Each test gets a profile with a
 * unique name under the profiles key in HKCU, plus a temp store folder holding a contacts list.
 * The constructor writes both, and Dispose disconnects, deletes the registry subtree and removes
 * the folder, so no mail carries over between tests. Connect passes the profile name as hostName
 * together with a password, and the password is checked against the profile's Password value.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using SOLLATRA.Mail;
using SOLLATRA.Mail.Mapi;
using Xunit;

namespace SOLLATRA.Tests.MailNotesMapi
{
	// MAPI mail through the IPC client (004) and its in-process DSSMMapi server, over the MAPI stand-in:
	// a profile of its own under HKCU\Software\Microsoft\Office\16.0\Outlook\Profiles, its store in a temp folder.
	public class MapiMailTests : IDisposable
	{
		const string ProfilesKey = @"Software\Microsoft\Office\16.0\Outlook\Profiles\";
		/// <summary>
		/// Eight hex characters of a GUID keep each test's profile name distinct.
		/// </summary>
		readonly string profile = "SollatraTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
		readonly string store = Path.Combine(Path.GetTempPath(), "mapistore-" + Guid.NewGuid().ToString("N"));
		readonly DSSMMapiIpcClient mapi = DSSMMapiIpcClient.GetInstance();

		public MapiMailTests()
		{
			Directory.CreateDirectory(store);
			// The contacts list holds one "Name <address>" entry per line. Addrlist returns the
			// addresses in this order.
			File.WriteAllLines(Path.Combine(store, "Contacts.txt"), new[] { "Taro Yamada <taro@acme.example>", "Hanako Sato <hanako@acme.example>" });
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProfilesKey + profile))
			{
				// Connect succeeds only when its password matches this value, as
				// WrongPasswordOrProfileIsALogonError shows.
				key.SetValue("Password", "secret");
				key.SetValue("DisplayName", "Taro Yamada");
				key.SetValue("Address", "taro@acme.example");
				// GetServiceString returns this value for the profile.
				key.SetValue("Service", "MSEMS");
				// Makes the temp folder this profile's mail store, so sent files, attachments and
				// the contacts list all live there.
				key.SetValue("Store", store);
			}
		}

		public void Dispose()
		{
			mapi.Disconnect();
			// With false as the second argument, no exception is raised if the subtree is already
			// gone.
			Registry.CurrentUser.DeleteSubKeyTree(ProfilesKey + profile, false);
			Directory.Delete(store, true);
		}

		/// <summary>
		/// Connects to this test's profile with the given password.
		/// </summary>
		EnumSOLLATRAMailResult Connect(string password) =>
			mapi.Connect(EnumMailType.EMAPI, new MailConnect { hostName = profile, password = password });

		/// <summary>
		/// Writes "voice " plus the file name into the store and returns the path. That content is
		/// compared after Recvfile.
		/// </summary>
		string Attachment(string name)
		{
			string path = Path.Combine(store, name);
			File.WriteAllText(path, "voice " + name);
			return path;
		}

		[Fact]
		public void SendListSaveDeleteAndAddresses()
		{
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, Connect("secret"));
			var send = new SendMailParams { subject = "Dictation 8", text = "see file" };
			send.to.Add("taro@acme.example");
			send.cc.Add(new MailAddress("hanako@acme.example", "Hanako Sato"));
			send.Files.Add(Attachment("dictation.dss"));

			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mapi.Send(send));

			var list = new RecvMailParamses();
			// A cutoff one minute in the future excludes the mail just sent, so the list is empty.
			// Going back an hour includes it.
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mapi.Recvlist(ref list, DateTime.Now.AddMinutes(1)));
			Assert.Empty(list);
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mapi.Recvlist(ref list, DateTime.Now.AddHours(-1)));
			RecvMailParams received = list.Cast<RecvMailParams>().Single();
			// The sender name comes from the profile's DisplayName. The cc keeps the name given
			// when sending.
			Assert.Equal("Taro Yamada", received.From.Name);
			Assert.Equal("Hanako Sato", received.cc[0].Name);
			Assert.Equal("dictation.dss", received.Files[0]);
			var file = new RecvMailFile { FileName = "dictation.dss", FilePath = Path.Combine(store, "saved.dss") };
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mapi.Recvfile(received, file));
			Assert.Equal("voice dictation.dss", File.ReadAllText(file.FilePath));
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mapi.Deletemail(received));
			// Deleting the same mail a second time fails with EOutlookReceiveError.
			Assert.Equal(EnumSOLLATRAMailResult.EOutlookReceiveError, mapi.Deletemail(received));

			var addresses = new MailAddresses();
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mapi.Addrlist(ref addresses));
			// AddrsCSV joins the addresses with commas and no spaces, in the order of the contacts
			// file.
			Assert.Equal("taro@acme.example,hanako@acme.example", addresses.AddrsCSV());
			Assert.Equal("hanako@acme.example", mapi.GetSmtpAddress("Hanako Sato"));
			Assert.Equal("MSEMS", mapi.GetServiceString(profile));
		}

		[Fact]
		public void WrongPasswordOrProfileIsALogonError()
		{
			Assert.Equal(EnumSOLLATRAMailResult.EOutlookLogonError, Connect("wrong"));
			// The failed Connect leaves both its library error code and its error() type for
			// inspection.
			Assert.Equal(3, mapi.GetLatestLibErrorCode);
			Assert.Equal(EnumSOLLATRAMailResult.EOutlookLogonError, mapi.error().ErrType);
			Assert.Equal(EnumSOLLATRAMailResult.EOutlookLogonError,
				mapi.Connect(EnumMailType.EMAPI, new MailConnect { hostName = profile + "x", password = "secret" }));
			var send = new SendMailParams();
			send.to.Add("taro@acme.example");
			// After a failed logon, Send reports the logon error instead of sending.
			Assert.Equal(EnumSOLLATRAMailResult.EOutlookLogonError, mapi.Send(send));
		}

		[Fact]
		public void MissingAttachmentsAreRefused()
		{
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, Connect("secret"));
			var send = new SendMailParams { subject = "no file" };
			send.to.Add("taro@acme.example");
			send.Files.Add(Path.Combine(store, "missing.dss"));
			// The missing file is refused with EOutlookSendMailSetAttachFileError. Once Files is
			// cleared, the same params are sent normally.
			Assert.Equal(EnumSOLLATRAMailResult.EOutlookSendMailSetAttachFileError, mapi.Send(send));
			send.Files.Clear();
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mapi.Send(send));
			var list = new RecvMailParamses();
			// DateTime.MinValue as the cutoff lists every mail. list[0] is the mail sent without
			// files, so asking it for a file gives EOutlookReceiveFileError.
			mapi.Recvlist(ref list, DateTime.MinValue);
			var file = new RecvMailFile { FileName = "missing.dss", FilePath = Path.Combine(store, "out.dss") };
			Assert.Equal(EnumSOLLATRAMailResult.EOutlookReceiveFileError, mapi.Recvfile(list[0], file));
		}

		[Fact]
		public void AddressBookDialogSplitsTheChosenAddresses()
		{
			// TorleVikA is disposable and opens its own address book dialog. The using block
			// disposes it when the test ends.
			using (var mapiA = new TorleVikA())
			{
				Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mapiA.Connect(EnumMailType.EMAPI, new MailConnect { hostName = profile, password = "secret" }));
				var timer = new Timer { Interval = 200 };
				timer.Tick += (s, e) =>
				{
					// The tick takes the last open form as the dialog. It keeps polling until some
					// form is open.
					Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
					if (dialog == null)
						return;
					timer.Stop();
					var book = (ListBox)dialog.Controls["book"];
					// Index 1 is the second contact line and goes to Cc. Index 0 is the first line
					// and goes to To, matching the asserts below.
					book.SelectedIndex = 1;
					((Button)dialog.Controls["Cc"]).PerformClick();
					book.SelectedIndex = 0;
					((Button)dialog.Controls["To"]).PerformClick();
					((Button)dialog.Controls["OK"]).PerformClick();
				};
				timer.Start();
				// All three lists start as null. ShowAddressBook assigns them through ref, so bcc
				// comes back empty rather than null.
				MailAddresses to = null, cc = null, bcc = null;

				Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mapiA.ShowAddressBook("Address book", ref to, ref cc, ref bcc));

				timer.Dispose();
				Assert.Equal("taro@acme.example", to.AddrsCSV());
				Assert.Equal("hanako@acme.example", cc.AddrsCSV());
				Assert.Empty(bcc);
			}
		}
	}
}
