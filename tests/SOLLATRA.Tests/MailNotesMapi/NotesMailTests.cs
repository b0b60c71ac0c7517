/*
 * Runs the EnumMailType.ENotes path of SOLLATRAMail and DSSMailNotes over a data directory copied
 * from the NotesData seed into a temp folder. The nnotes.dll from the output folder is copied in
 * too, and the machine-wide Notes Path registry value is pointed at the copy. Mail files are plain
 * directories: each note is a folder named by its note ID with one file per item, and a folder's
 * $Members file lists note IDs. Deliver writes notes there directly, and tests rewrite notes.ini
 * or move directories to change the setup. The LotusNotesRegistry collection stops these tests
 * from running alongside others in that collection, which share the registry value.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using SOLLATRA.Mail;
using SOLLATRA.Mail.Notes;
using Xunit;

namespace SOLLATRA.Tests.MailNotesMapi
{
	// Lotus Notes mail through the facade (003) and DSSMailNotes (009), over the nnotes.dll stand-in:
	// a copy of its sample data directory in a temp folder, named by HKLM\SOFTWARE\Lotus\Notes\Path.
	[Collection("LotusNotesRegistry")]
	public class NotesMailTests : IDisposable
	{
		const string NotesKey = @"SOFTWARE\Lotus\Notes";
		/// <summary>
		/// Canonical name of the mail file's owner. Tests use it as the recipient and expect it
		/// back as the sender.
		/// </summary>
		const string Me = "CN=Taro Yamada/O=Acme";
		/// <summary>
		/// Holds the Path value found before the test, or null if there was none. Dispose restores
		/// the value or deletes it accordingly.
		/// </summary>
		readonly object oldPath;
		readonly string data = Path.Combine(Path.GetTempPath(), "notesdata-" + Guid.NewGuid().ToString("N"));
		readonly SOLLATRAMail mail = new SOLLATRAMail();

		public NotesMailTests()
		{
			string bin = AppDomain.CurrentDomain.BaseDirectory, seed = Path.Combine(bin, "NotesData");
			foreach (string file in Directory.GetFiles(seed, "*", SearchOption.AllDirectories))
			{
				string target = data + file.Substring(seed.Length);
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(file, target);
			}
			// The library is copied into the folder that the Path registry value names.
			File.Copy(Path.Combine(bin, "nnotes.dll"), Path.Combine(data, "nnotes.dll"));
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(NotesKey))
			{
				oldPath = key.GetValue("Path");
				key.SetValue("Path", data + "/");
			}
		}

		public void Dispose()
		{
			mail.Disconnect();
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(NotesKey))
			{
				if (oldPath == null)
					key.DeleteValue("Path", false);
				else
					key.SetValue("Path", oldPath);
			}
			Directory.Delete(data, true);
		}

		string Attachment(string name)
		{
			string path = Path.Combine(data, name);
			File.WriteAllText(path, "voice " + name);
			return path;
		}

		// puts a mail note straight into the local mail file, as the Domino router would have
		void Deliver(int noteId, string subject, DateTime posted, params string[] folderIds)
		{
			// noteId names the note's folder inside mail/user.nsf. For example, Deliver(11, …,
			// "1", "3") writes folder 11/ and appends ",11" to the $Members files of folders 1 and
			// 3.
			string note = Path.Combine(data, "mail", "user.nsf", noteId.ToString());
			Directory.CreateDirectory(note);
			File.WriteAllText(Path.Combine(note, "From"), "CN=Hanako Sato/O=Acme");
			File.WriteAllText(Path.Combine(note, "SendTo"), Me);
			File.WriteAllText(Path.Combine(note, "Subject"), subject);
			File.WriteAllText(Path.Combine(note, "Body"), "text");
			// The posted date is written in yyyy/MM/dd HH:mm:ss form. In the receive-list test, a
			// date two days back falls before the one-day cutoff.
			File.WriteAllText(Path.Combine(note, "PostedDate"), posted.ToString("yyyy/MM/dd HH:mm:ss"));
			foreach (string folder in folderIds)
				File.AppendAllText(Path.Combine(data, "mail", "user.nsf", folder, "$Members"), "," + noteId);
		}

		[Fact]
		public void SendListSaveAndDeleteMail()
		{
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Connect(EnumMailType.ENotes, new MailConnect()));
			var send = new SendMailParams { subject = "Dictation 7", text = "" };
			// The mail is sent to the owner, so it arrives in the local mail file and can be
			// listed right after.
			send.to.Add(Me);
			send.cc.Add("hanako.sato@acme.example");
			send.Files.Add(Attachment("dictation.dss"));

			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Send(send));

			var list = new RecvMailParamses();
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Recvlist(ref list, DateTime.Now.AddHours(-1)));
			RecvMailParams received = list.Cast<RecvMailParams>().Single();
			Assert.Equal("Dictation 7", received.subject);
			Assert.Equal(Me, received.From.Address);
			Assert.Equal("hanako.sato@acme.example", received.cc[0].Address);
			// An empty body gets text naming the attached file.
			Assert.Equal("(See attached file: dictation.dss)", received.text);
			Assert.Equal("dictation.dss", received.Files[0]);
			var file = new RecvMailFile { FileName = "dictation.dss", FilePath = Path.Combine(data, "saved.dss") };
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Recvfile(received, file));
			Assert.Equal("voice dictation.dss", File.ReadAllText(file.FilePath));
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Deletemail(received));
			list = new RecvMailParamses();
			// After Deletemail, ($Inbox) lists nothing, even with no date cutoff.
			mail.Recvlist("($Inbox)", ref list, DateTime.MinValue);
			Assert.Empty(list);
		}

		[Fact]
		public void AddressBooksAndTheirAddresses()
		{
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Connect(EnumMailType.ENotes, new MailConnect()));
			AddressBook[] books = null;
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.AddrBookList(ref books));
			// The local data holds exactly one address book, and its title is read from that book.
			Assert.Equal("Acme Directory", books.Single().AddrBookTitle);
			var addresses = new MailAddresses();
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Addrlist(books[0], ref addresses));
			Assert.Equal("taro.yamada@acme.example,hanako.sato@acme.example", addresses.AddrsCSV());
			// Each address remembers the address book it came from.
			Assert.Equal("names.nsf", addresses[1].m_strNotesAddrbookPath);
			// ConvAddress turns an abbreviated name into the canonical CN=/O= form.
			Assert.Equal(Me, NotesAddressConv.ConvAddress("Taro Yamada/Acme"));
		}

		[Fact]
		public void ServerAddressBooksFollowTheLocalOnes()
		{
			// Server data lives under servers/, in a folder named after the server with '/'
			// replaced by '_'.
			string server = Path.Combine(data, "servers", "CN=Mail01_O=Acme");
			Directory.CreateDirectory(Path.Combine(server, "mail"));
			// Moving the mail file and mail.box under the server matches the notes.ini written
			// below, which names that server and mail file.
			Directory.Move(Path.Combine(data, "mail", "user.nsf"), Path.Combine(server, "mail", "user.nsf"));
			Directory.Move(Path.Combine(data, "mail.box"), Path.Combine(server, "mail.box"));
			Directory.CreateDirectory(Path.Combine(server, "names.nsf"));
			File.WriteAllText(Path.Combine(server, "names.nsf", "$Title"), "Acme Domino Directory");
			// notes.ini now names a MailServer, so Connect and AddrBookList go to that server's
			// data.
			File.WriteAllText(Path.Combine(data, "notes.ini"), "KeyFileName=user.id\nMailServer=CN=Mail01/O=Acme\nMailFile=mail/user.nsf\n");
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Connect(EnumMailType.ENotes, new MailConnect()));

			AddressBook[] books = null;
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.AddrBookList(ref books));

			// Local books come first. A server book's ToString shows the server and the path
			// joined by "!!".
			Assert.Equal(new[] { "Acme Directory<names.nsf>", "Acme Domino Directory<CN=Mail01/O=Acme!!names.nsf>" }, books.Select(b => b.ToString()));

			// the server stops answering: its Notes result comes back, not an exception
			Directory.Move(server, server + "-down");
			// Renaming the server folder makes the server unreachable. AddrBookList returns its
			// Notes error code instead of throwing and leaves a nonzero LocalError.
			Assert.Equal(EnumSOLLATRAMailResult.ENOTESNAMEGetAddressBooksError, mail.AddrBookList(ref books));
			Assert.NotEqual(0, mail.error().LocalError);
		}

		[Fact]
		public void ReceiveListSkipsOldAndRepeatedMailAndViewsThatAreNoFolders()
		{
			// Note 10 is too old, note 11 sits in folders 1 and 3, and note 12 sits only in folder
			// 3. With a one-day cutoff the list is "new" once, then "filed", so a note in two
			// folders is listed a single time.
			Deliver(10, "old", DateTime.Now.AddDays(-2), "1");
			Deliver(11, "new", DateTime.Now, "1", "3");
			Deliver(12, "filed", DateTime.Now, "3");
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Connect(EnumMailType.ENotes, new MailConnect()));
			string[] folders = null;
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.SearchList(ref folders));
			// SearchList names the folders found in the seed data, in this order.
			Assert.Equal(new[] { "($Inbox)", "($Drafts)", "Dictation" }, folders);

			var list = new RecvMailParamses();
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Recvlist(ref list, DateTime.Now.AddDays(-1)));

			Assert.Equal(new[] { "new", "filed" }, list.Cast<RecvMailParams>().Select(m => m.subject));
			// ($Drafts) appears in SearchList, but Recvlist on it fails with
			// ENOTEMailNSFFolderGetIDError.
			Assert.Equal(EnumSOLLATRAMailResult.ENOTEMailNSFFolderGetIDError, mail.Recvlist("($Drafts)", ref list, DateTime.MinValue));
		}

		[Fact]
		public void FailuresGiveTheirNotesResult()
		{
			var missingFile = new SendMailParams();
			missingFile.to.Add(Me);
			missingFile.Files.Add(Path.Combine(data, "missing.dss"));
			Assert.Equal(EnumSOLLATRAMailResult.EnumEMailNormal, mail.Connect(EnumMailType.ENotes, new MailConnect()));
			// A send with no recipients at all gives ENOTESRecipientsCountZero.
			Assert.Equal(EnumSOLLATRAMailResult.ENOTESRecipientsCountZero, mail.Send(new SendMailParams()));
			Assert.Equal(EnumSOLLATRAMailResult.ENotesCanNotFindAttachFile, mail.Send(missingFile));
			var file = new RecvMailFile { FileName = "none.dss", FilePath = Path.Combine(data, "none.dss") };
			Deliver(20, "no files", DateTime.Now, "1");
			// Note 20 has no attachments, so asking it for a file gives the same
			// ENotesCanNotFindAttachFile as a missing file does at send time.
			Assert.Equal(EnumSOLLATRAMailResult.ENotesCanNotFindAttachFile, mail.Recvfile(new RecvMailParams { nMessageID = 20 }, file));
			// Disconnects so the following Connect calls run against the rewritten notes.ini.
			mail.Disconnect();

			File.WriteAllText(Path.Combine(data, "notes.ini"), "KeyFileName=user.id\nMailFile=mail/nobody.nsf\n");
			// A MailFile that does not exist fails Connect. The library's error text is then
			// available through error().
			Assert.Equal(EnumSOLLATRAMailResult.ENOTESMailOpenMessageFileError, mail.Connect(EnumMailType.ENotes, new MailConnect()));
			Assert.NotEqual(0, mail.error().LocalError);
			Assert.Equal("File does not exist", mail.error().GetLatestLibErrorText);
			File.WriteAllText(Path.Combine(data, "notes.ini"), "KeyFileName=user.id\nMailServer=CN=Mail01/O=Acme\nMailFile=mail/user.nsf\n");
			// The named MailServer has no folder under servers/, so Connect fails at the ping.
			Assert.Equal(EnumSOLLATRAMailResult.ENOTESNSPingServerError, mail.Connect(EnumMailType.ENotes, new MailConnect()));
			// Given EOutlook, DSSMailNotes answers EParamError without connecting.
			Assert.Equal(EnumSOLLATRAMailResult.EParamError, new DSSMailNotes().Connect(EnumMailType.EOutlook, new MailConnect()));
		}
	}
}
