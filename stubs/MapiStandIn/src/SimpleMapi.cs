// Stand-in for MAPI (MAPI32.DLL): logon, send, find/read/delete mail and the address book of a profile,
// in the forms TorleVik calls them. A profile is a registry key
// HKCU\Software\Microsoft\Office\<version>\Outlook\Profiles\<name> with the values Password, DisplayName,
// Address, Service and Store; Store is a local folder that holds the mail: Inbox\<id>\ and Sent Items\<id>\
// (each with message.txt = header lines, body.txt and the attachments), and Contacts.txt ("Name <address>"
// per line). Sending delivers to the Inbox of every profile whose Address is a recipient.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MAPI32
{
	public class MapiRecipDesc
	{
		public uint ulRecipClass;
		public string lpszName;
		public string lpszAddress;
	}

	public class MapiFileDesc
	{
		public string lpszPathName;
		public string lpszFileName;
	}

	public class MapiMessage
	{
		public string lpszSubject;
		public string lpszNoteText;
		public string lpszDateReceived;
		public MapiRecipDesc lpOriginator;
		public MapiRecipDesc[] lpRecips = new MapiRecipDesc[0];
		public MapiFileDesc[] lpFiles = new MapiFileDesc[0];
	}

	public static class SimpleMapi
	{
		public const uint SUCCESS_SUCCESS = 0;
		public const uint MAPI_E_FAILURE = 2;
		public const uint MAPI_E_LOGIN_FAILURE = 3;
		public const uint MAPI_E_ATTACHMENT_NOT_FOUND = 11;
		public const uint MAPI_E_ATTACHMENT_WRITE_FAILURE = 13;
		public const uint MAPI_E_UNKNOWN_RECIPIENT = 14;
		public const uint MAPI_E_NO_MESSAGES = 16;
		public const uint MAPI_E_INVALID_MESSAGE = 17;
		public const uint MAPI_E_INVALID_SESSION = 19;
		public const uint MAPI_E_AMBIGUOUS_RECIPIENT = 21;
		public const uint MAPI_E_NOT_SUPPORTED = 26;
		public const uint MAPI_ORIG = 0, MAPI_TO = 1, MAPI_CC = 2, MAPI_BCC = 3;
		const string DateFormat = "yyyy/MM/dd HH:mm";

		static readonly Dictionary<IntPtr, string> s_sessions = new Dictionary<IntPtr, string>();
		static int s_nextSession;

		/// <summary>
		/// flags and ulUIParam are ignored here, so MAPI_LOGON_UI brings up no logon dialog and a
		/// wrong or missing password simply fails. In Simple MAPI, MAPI_LOGON_UI can prompt the
		/// user for the profile and password.
		/// </summary>
		public static uint MAPILogon(IntPtr ulUIParam, string profile, string password, uint flags, uint reserved, out IntPtr session)
		{
			session = IntPtr.Zero;
			string storedPassword = MapiProfiles.GetValue(profile, "Password");
			if (storedPassword == null || storedPassword != (password ?? ""))
				return MAPI_E_LOGIN_FAILURE;
			Directory.CreateDirectory(Path.Combine(MapiProfiles.GetValue(profile, "Store"), "Inbox"));
			lock (s_sessions)
			{
				session = new IntPtr(++s_nextSession);
				s_sessions[session] = profile;
			}
			return SUCCESS_SUCCESS;
		}

		public static uint MAPILogoff(IntPtr session, IntPtr ulUIParam, uint flags, uint reserved)
		{
			lock (s_sessions)
				return s_sessions.Remove(session) ? SUCCESS_SUCCESS : MAPI_E_INVALID_SESSION;
		}

		static string Store(IntPtr session)
		{
			lock (s_sessions)
			{
				string profile;
				return s_sessions.TryGetValue(session, out profile) ? MapiProfiles.GetValue(profile, "Store") : null;
			}
		}

		static string Profile(IntPtr session)
		{
			lock (s_sessions)
				return s_sessions[session];
		}

		/// <summary>
		/// flags are ignored here, so MAPI_DIALOG opens no compose dialog as it does in Simple
		/// MAPI, and the message is sent as given.
		/// </summary>
		public static uint MAPISendMail(IntPtr session, IntPtr ulUIParam, MapiMessage message, uint flags, uint reserved)
		{
			string store = Store(session);
			if (store == null)
				return MAPI_E_INVALID_SESSION;
			if (message.lpRecips.Length == 0)
				return MAPI_E_UNKNOWN_RECIPIENT;
			foreach (MapiFileDesc file in message.lpFiles)
				if (!File.Exists(file.lpszPathName))
					return MAPI_E_ATTACHMENT_NOT_FOUND;
			string profile = Profile(session);
			message.lpOriginator = new MapiRecipDesc { lpszName = MapiProfiles.GetValue(profile, "DisplayName"), lpszAddress = MapiProfiles.GetValue(profile, "Address") };
			message.lpszDateReceived = DateTime.Now.ToString(DateFormat);
			Write(Path.Combine(store, "Sent Items"), message);
			foreach (string other in MapiProfiles.GetProfileNames())
			{
				string address = MapiProfiles.GetValue(other, "Address");
				if (message.lpRecips.Any(r => string.Equals(r.lpszAddress, address, StringComparison.OrdinalIgnoreCase)))
					Write(Path.Combine(MapiProfiles.GetValue(other, "Store"), "Inbox"), message);
			}
			return SUCCESS_SUCCESS;
		}

		static void Write(string folder, MapiMessage message)
		{
			string dir = Path.Combine(folder, DateTime.Now.ToString("yyyyMMddHHmmssfff") + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(dir);
			var lines = new List<string> { "Subject: " + message.lpszSubject, "Date: " + message.lpszDateReceived,
				"From: " + message.lpOriginator.lpszName + " <" + message.lpOriginator.lpszAddress + ">" };
			foreach (MapiRecipDesc r in message.lpRecips)
				lines.Add(new[] { "From", "To", "Cc", "Bcc" }[r.ulRecipClass] + ": " + r.lpszName + " <" + r.lpszAddress + ">");
			File.WriteAllLines(Path.Combine(dir, "message.txt"), lines);
			File.WriteAllText(Path.Combine(dir, "body.txt"), message.lpszNoteText ?? "");
			foreach (MapiFileDesc file in message.lpFiles)
				File.Copy(file.lpszPathName, Path.Combine(dir, file.lpszFileName ?? Path.GetFileName(file.lpszPathName)));
		}

		/// <summary>
		/// messageType and flags are ignored here, so MAPI_UNREAD_ONLY still returns messages
		/// already read, unlike Simple MAPI.
		/// </summary>
		public static uint MAPIFindNext(IntPtr session, IntPtr ulUIParam, string messageType, string seedMessageID, uint flags, uint reserved, out string messageID)
		{
			messageID = null;
			string store = Store(session);
			if (store == null)
				return MAPI_E_INVALID_SESSION;
			messageID = Directory.GetDirectories(Path.Combine(store, "Inbox")).Select(Path.GetFileName).OrderBy(s => s, StringComparer.Ordinal)
				.FirstOrDefault(id => string.IsNullOrEmpty(seedMessageID) || string.CompareOrdinal(id, seedMessageID) > 0);
			return messageID == null ? MAPI_E_NO_MESSAGES : SUCCESS_SUCCESS;
		}

		/// <summary>
		/// flags are ignored here, so MAPI_ENVELOPE_ONLY still reads the body and
		/// MAPI_SUPPRESS_ATTACH still lists the attachments. The attachment paths point into the
		/// store itself, whereas Simple MAPI hands back temporary copies.
		/// </summary>
		public static uint MAPIReadMail(IntPtr session, IntPtr ulUIParam, string messageID, uint flags, uint reserved, out MapiMessage message)
		{
			message = null;
			string store = Store(session);
			if (store == null)
				return MAPI_E_INVALID_SESSION;
			string dir = Path.Combine(store, "Inbox", messageID ?? "");
			if (string.IsNullOrEmpty(messageID) || !File.Exists(Path.Combine(dir, "message.txt")))
				return MAPI_E_INVALID_MESSAGE;
			message = new MapiMessage { lpszNoteText = File.ReadAllText(Path.Combine(dir, "body.txt")) };
			var recips = new List<MapiRecipDesc>();
			foreach (string line in File.ReadAllLines(Path.Combine(dir, "message.txt")))
			{
				int colon = line.IndexOf(": ");
				string key = line.Substring(0, colon), value = line.Substring(colon + 2);
				if (key == "Subject") message.lpszSubject = value;
				else if (key == "Date") message.lpszDateReceived = value;
				else
				{
					int lt = value.LastIndexOf(" <");
					var r = new MapiRecipDesc { ulRecipClass = (uint)Array.IndexOf(new[] { "From", "To", "Cc", "Bcc" }, key), lpszName = value.Substring(0, lt), lpszAddress = value.Substring(lt + 2).TrimEnd('>') };
					if (key == "From") message.lpOriginator = r; else recips.Add(r);
				}
			}
			message.lpRecips = recips.ToArray();
			message.lpFiles = Directory.GetFiles(dir).Where(f => Path.GetFileName(f) != "message.txt" && Path.GetFileName(f) != "body.txt")
				.Select(f => new MapiFileDesc { lpszPathName = f, lpszFileName = Path.GetFileName(f) }).ToArray();
			return SUCCESS_SUCCESS;
		}

		public static uint MAPIDeleteMail(IntPtr session, IntPtr ulUIParam, string messageID, uint flags, uint reserved)
		{
			string store = Store(session);
			if (store == null)
				return MAPI_E_INVALID_SESSION;
			string dir = Path.Combine(store, "Inbox", messageID ?? "");
			if (string.IsNullOrEmpty(messageID) || !Directory.Exists(dir))
				return MAPI_E_INVALID_MESSAGE;
			Directory.Delete(dir, true);
			return SUCCESS_SUCCESS;
		}

		/// <summary>The entries of the profile's address book (Contacts.txt).</summary>
		public static uint MAPIGetAddressBook(IntPtr session, out MapiRecipDesc[] entries)
		{
			entries = null;
			string store = Store(session);
			if (store == null)
				return MAPI_E_INVALID_SESSION;
			string file = Path.Combine(store, "Contacts.txt");
			entries = (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).Where(l => l.Contains(" <"))
				.Select(l => new MapiRecipDesc { ulRecipClass = MAPI_TO, lpszName = l.Substring(0, l.LastIndexOf(" <")), lpszAddress = l.Substring(l.LastIndexOf(" <") + 2).TrimEnd('>') }).ToArray();
			return SUCCESS_SUCCESS;
		}

		public const uint MAPI_USER_ABORT = 1;

		/// <summary>Shows the address book; newRecips are the chosen entries (MAPI_USER_ABORT when cancelled).</summary>
		public static uint MAPIAddress(IntPtr session, IntPtr ulUIParam, string caption, uint editFields, string labels, MapiRecipDesc[] recips, uint flags, uint reserved, out MapiRecipDesc[] newRecips)
		{
			newRecips = null;
			MapiRecipDesc[] entries;
			uint ret = MAPIGetAddressBook(session, out entries);
			if (ret != SUCCESS_SUCCESS)
				return ret;
			using (var dialog = new MapiAddressDialog(caption, editFields, entries))
			{
				if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
					return MAPI_USER_ABORT;
				newRecips = recips.Concat(dialog.Chosen).ToArray();
			}
			return SUCCESS_SUCCESS;
		}

		/// <summary>
		/// flags are ignored here, so MAPI_DIALOG shows no dialog to settle an ambiguous or unknown
		/// name as Simple MAPI does; both cases just return their error codes.
		/// </summary>
		public static uint MAPIResolveName(IntPtr session, IntPtr ulUIParam, string name, uint flags, uint reserved, out MapiRecipDesc recip)
		{
			recip = null;
			MapiRecipDesc[] entries;
			uint ret = MAPIGetAddressBook(session, out entries);
			if (ret != SUCCESS_SUCCESS)
				return ret;
			MapiRecipDesc[] found = entries.Where(e => string.Equals(e.lpszName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(e.lpszAddress, name, StringComparison.OrdinalIgnoreCase)).ToArray();
			if (found.Length > 1)
				return MAPI_E_AMBIGUOUS_RECIPIENT;
			recip = found.FirstOrDefault();
			return recip == null ? MAPI_E_UNKNOWN_RECIPIENT : SUCCESS_SUCCESS;
		}
	}
}
