/*
 * The Notes-side steps of DSSMailNotesBody: initialization, opening and closing the mail file and
 * mail.box, sending, listing, attachments, deleting, folders and address books, each over the
 * Notes C API (nnotes.dll). A failing API call is thrown as a DSSMailNotesException that carries
 * the result kind of that step and the Notes status code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace SOLLATRA.Mail.Notes
{
	unsafe partial class DSSMailNotesBody
	{
		#region Notes C API

		/// <summary>
		/// Size of the stack buffers for short strings such as paths, names, titles and error
		/// texts; several calls pass it as the buffer length.
		/// </summary>
		private const int MAXPATH = 256;
		/// <summary>
		/// 0xFFFF is the largest length a ushort can carry. Buffers of this size are allocated one
		/// byte larger to leave room for a terminating zero.
		/// </summary>
		private const int MAXBUFF = 0xFFFF;
		/// <summary>
		/// Note class passed to NSFSearch in SearchList, so that only view notes reach the
		/// callback.
		/// </summary>
		private const ushort NOTE_CLASS_VIEW = 0x0008;
		private const ushort OS_TRANSLATE_NATIVE_TO_LMBCS = 0;
		private const ushort OS_TRANSLATE_LMBCS_TO_NATIVE = 1;
		/// <summary>
		/// Send writes PostedDate in this form and ReadMessage parses it with the same pattern and
		/// the invariant culture, so the two must stay equal.
		/// </summary>
		private const string DATE_FORMAT = "yyyy/MM/dd HH:mm:ss";

		/// <summary>
		/// Callback type for NSFSearch; the one in SearchList records each note ID and returns 0.
		/// </summary>
		private delegate ushort NSFSEARCHPROC(IntPtr param, uint noteId);

		/// <summary>
		/// No CharSet is given, so string parameters are marshalled as ANSI text. Paths and item
		/// names therefore reach the API in the system code page, not in LMBCS.
		/// </summary>
		[DllImport("nnotes.dll")] private static extern ushort NotesInitExtended(int argc, string[] argv);
		[DllImport("nnotes.dll")] private static extern int OSGetEnvironmentString(string name, sbyte* buf, ushort len);
		[DllImport("nnotes.dll")] private static extern ushort SECKFMGetUserName(sbyte* buf);
		[DllImport("nnotes.dll")] private static extern ushort NSPingServer(string server, uint* load, void* list);
		[DllImport("nnotes.dll")] private static extern ushort OSLoadString(void* hModule, ushort code, sbyte* buf, ushort len);
		[DllImport("nnotes.dll")] private static extern ushort OSTranslate(ushort mode, sbyte* inStr, ushort inLen, sbyte* outStr, ushort outLen);
		[DllImport("nnotes.dll")] private static extern ushort DNCanonicalize(uint flags, string template, string name, sbyte* buf, ushort size, ushort* len);
		[DllImport("nnotes.dll")] private static extern ushort NSFDbOpen(string path, void** hDb);
		[DllImport("nnotes.dll")] private static extern ushort NSFDbClose(void* hDb);
		[DllImport("nnotes.dll")] private static extern ushort NSFDbInfoGet(void* hDb, sbyte* info);
		[DllImport("nnotes.dll")] private static extern ushort MailOpenMessageFile(string path, void** hDb);
		[DllImport("nnotes.dll")] private static extern ushort MailCloseMessageFile(void* hDb);
		[DllImport("nnotes.dll")] private static extern ushort NAMEGetAddressBooks(string server, ushort flags, ushort* count, sbyte* buf, ushort len);
		[DllImport("nnotes.dll")] private static extern ushort MailCreateMessage(void* hDb, void** hNote);
		[DllImport("nnotes.dll")] private static extern ushort MailAddHeaderItem(void* hNote, string item, byte[] value, ushort len);
		[DllImport("nnotes.dll")] private static extern ushort MailCreateBodyItem(void** hBody, uint* size);
		[DllImport("nnotes.dll")] private static extern ushort MailAppendBodyItemLine(void* hBody, uint* size, byte[] text, ushort len);
		[DllImport("nnotes.dll")] private static extern ushort MailAddBodyItemExt(void* hNote, void* hBody, uint size, void* reserved);
		[DllImport("nnotes.dll")] private static extern ushort MailAddMessageAttachment(void* hNote, string path, string name);
		[DllImport("nnotes.dll")] private static extern ushort NSFNoteUpdate(void* hNote, ushort flags);
		[DllImport("nnotes.dll")] private static extern ushort NSFNoteClose(void* hNote);
		[DllImport("nnotes.dll")] private static extern ushort NSFNoteOpen(void* hDb, uint noteId, ushort flags, void** hNote);
		[DllImport("nnotes.dll")] private static extern ushort NSFNoteDelete(void* hDb, uint noteId, ushort flags);
		[DllImport("nnotes.dll")] private static extern ushort MailGetMessageItem(void* hNote, string item, sbyte* buf, ushort size, ushort* len);
		[DllImport("nnotes.dll")] private static extern ushort MailGetMessageBodyText(void* hNote, string item, string delims, ushort lineLen, int convert, sbyte* buf, uint size, uint* len);
		[DllImport("nnotes.dll")] private static extern int MailGetMessageAttachmentInfo(void* hNote, ushort num, uint* bhItem, uint* size, ushort* attr, ushort* hostType, sbyte* fileName);
		[DllImport("nnotes.dll")] private static extern ushort NSFNoteExtractFile(void* hNote, uint bhItem, string path, void* key);
		[DllImport("nnotes.dll")] private static extern ushort NSFSearch(void* hDb, void* hFormula, string viewTitle, ushort flags, ushort noteClass, void* since, NSFSEARCHPROC proc, IntPtr param, void* until);
		[DllImport("nnotes.dll")] private static extern ushort NIFFindView(void* hDb, string name, uint* viewId);
		[DllImport("nnotes.dll")] private static extern ushort NSFFolderGetIDTable(void* hViewDb, void* hDataDb, uint viewId, uint flags, void** hTable);
		[DllImport("nnotes.dll")] private static extern int IDScan(void* hTable, int first, uint* noteId);
		[DllImport("nnotes.dll")] private static extern ushort IDDestroyTable(void* hTable);
		[DllImport("nnotes.dll")] private static extern ushort NIFOpenCollection(void* hViewDb, void* hDataDb, uint viewId, ushort flags, void* hUnread, void** hColl);
		[DllImport("nnotes.dll")] private static extern ushort NIFReadEntries(void* hColl, uint skip, ushort max, uint* count, uint* ids);
		[DllImport("nnotes.dll")] private static extern ushort NIFCloseCollection(void* hColl);

		#endregion

		/// <summary>
		/// Notesを初期化し、メールサーバ・メールファイル・ユーザ名を読み込む
		/// </summary>
		public void InitNotes()
		{
			// notes.iniはnnotes.dllと同じフォルダにある
			string strDllPath = RegReadDllPath();
			// Cuts the file name off by length and appends notes.ini, so C:\Notes\nnotes.dll
			// becomes C:\Notes\notes.ini. The path must end in a name of exactly that length.
			string strIniPath = strDllPath.Substring(0, strDllPath.Length - "nnotes.dll".Length) + "notes.ini";
			// The second argument names the ini file, prefixed with '='.
			ushort sts = NotesInitExtended(2, new string[] { strDllPath, "=" + strIniPath });
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNotesInitExtendedError, sts, this);

			// One buffer serves MailServer, MailFile and the user name in turn, so each result is
			// converted before the next call overwrites it.
			sbyte* buff = stackalloc sbyte[MAXPATH];
			// ローカル接続の時はMailServerが空
			string strServer = "";
			if (0 != OSGetEnvironmentString("MailServer", buff, MAXPATH))
				strServer = lmbcs2Native(buff);
			// A missing MailServer entry just means local use, but a missing MailFile entry is an
			// error. It is reported with the entry name instead of a Notes status.
			if (0 == OSGetEnvironmentString("MailFile", buff, MAXPATH))
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESOSGetEnvironmentStringError, "MailFile");
			string strMailFile = lmbcs2Native(buff);
			sts = SECKFMGetUserName(buff);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESSECKFMGetUserNameError, sts, this);

			var serverStatus = new DssMailNotesServerStatus();
			serverStatus.csServerName = strServer;
			serverStatus.csMailFilePath = ("" == strServer) ? strMailFile : strServer + "!!" + strMailFile;
			serverStatus.csMailBoxPath = ("" == strServer) ? "mail.box" : strServer + "!!mail.box";
			serverStatus.csFrom = lmbcs2Native(buff);
			// Stored only after every step has succeeded, so a failed init leaves the earlier
			// server state in place.
			m_notesServer = serverStatus;
		}

		/// <summary>
		/// メールファイルとMail.Boxを開く
		/// </summary>
		public void OpenServer()
		{
			// Works on the object that InitNotes stored, so InitNotes must run first; the handles
			// opened here are written into that same object.
			DssMailNotesServerStatus serverStatus = m_notesServer;
			void* hDb;
			ushort sts;
			if ("" != serverStatus.csServerName)
			{
				// Only a named server is pinged; local use goes straight to opening the files.
				sts = NSPingServer(serverStatus.csServerName, null, null);
				if (0 != sts)
					throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNSPingServerError, sts, this);
			}
			sts = MailOpenMessageFile(serverStatus.csMailFilePath, &hDb);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESMailOpenMessageFileError, sts, this);
			// Saved before mail.box is opened, so if that open throws, the mail file handle is
			// still recorded and CloseServer can close it.
			serverStatus.hMailFileDB = hDb;
			sts = NSFDbOpen(serverStatus.csMailBoxPath, &hDb);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNSFDbOpenError, sts, this);
			serverStatus.hMailBoxDB = hDb;
		}

		/// <summary>
		/// メールファイルとMail.Boxを閉じる
		/// </summary>
		public void CloseServer()
		{
			DssMailNotesServerStatus serverStatus = m_notesServer;
			// 接続していなければ何もしない
			if (null == serverStatus)
				return;
			// Cleared first, so even when a close below throws, a second CloseServer call returns
			// at once.
			m_notesServer = null;
			ushort sts;
			if (null != serverStatus.hMailFileDB)
			{
				sts = MailCloseMessageFile(serverStatus.hMailFileDB);
				// Each handle is set to null before its status is checked, so a failed close is
				// not attempted again on the same object.
				serverStatus.hMailFileDB = null;
				if (0 != sts)
					throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESMailCloseMessageFileError, sts, this);
			}
			if (null != serverStatus.hMailBoxDB)
			{
				sts = NSFDbClose(serverStatus.hMailBoxDB);
				serverStatus.hMailBoxDB = null;
				if (0 != sts)
					throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNSFDbCloseError, sts, this);
			}
		}

		/// <summary>
		/// メールを作成してMail.Boxに入れる
		/// </summary>
		/// <param name="sendparam">送信するメール情報</param>
		public void Send(SendMailParams sendparam)
		{
			DssMailNotesServerStatus serverStatus = m_notesServer;
			// Fails before any note exists when to, cc and bcc are all empty.
			if (0 == sendparam.to.Count + sendparam.cc.Count + sendparam.bcc.Count)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESRecipientsCountZero, "no recipients");
			// Every attachment is checked up front, so a missing file stops the send before a
			// message is created.
			foreach (string strFile in sendparam.Files)
			{
				if (!File.Exists(strFile))
					throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENotesCanNotFindAttachFile, strFile);
			}

			void* hNote;
			ushort sts = MailCreateMessage(serverStatus.hMailBoxDB, &hNote);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESMailCreateMessageError, sts, this);
			// The note is written only by NSFNoteUpdate, after every item has been added, and the
			// finally closes the handle on every path.
			try
			{
				// A null or empty From falls back to the user name that InitNotes read.
				AddHeaderItem(hNote, "From", string.IsNullOrEmpty(sendparam.From) ? serverStatus.csFrom : sendparam.From);
				AddHeaderItem(hNote, "SendTo", sendparam.to.AddrsCSV());
				AddHeaderItem(hNote, "CopyTo", sendparam.cc.AddrsCSV());
				AddHeaderItem(hNote, "BlindCopyTo", sendparam.bcc.AddrsCSV());
				AddHeaderItem(hNote, "Subject", sendparam.subject ?? "");
				AddHeaderItem(hNote, "PostedDate", DateTime.Now.ToString(DATE_FORMAT, CultureInfo.InvariantCulture));

				// 本文
				void* hBody;
				uint size;
				sts = MailCreateBodyItem(&hBody, &size);
				if (0 != sts)
					throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESMailCreateBodyItemError, sts, this);
				// CRLF is turned into LF before the text is split into lines, so "a\r\nb" adds the
				// lines a and b. Null or empty text adds a single empty line.
				foreach (string strLine in (sendparam.text ?? "").Replace("\r\n", "\n").Split('\n'))
				{
					byte[] line = native2lmbcs(strLine);
					// The length leaves out the zero that native2lmbcs puts at the end.
					sts = MailAppendBodyItemLine(hBody, &size, line, (ushort)(line.Length - 1));
					if (0 != sts)
						throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESMailAppendBodyItemLineError, sts, this);
				}
				sts = MailAddBodyItemExt(hNote, hBody, size, null);
				if (0 != sts)
					throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESMailAddBodyItemExtError, sts, this);

				// 添付ファイル
				foreach (string strFile in sendparam.Files)
				{
					// The attachment is stored under its file name only, so C:\tmp\r.pdf is
					// attached as r.pdf.
					sts = MailAddMessageAttachment(hNote, strFile, Path.GetFileName(strFile));
					if (0 != sts)
						throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESMailAddMessageAttachmentError, sts, this);
				}

				sts = NSFNoteUpdate(hNote, 0);
				if (0 != sts)
					throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNSFNoteUpdateError, sts, this);
			}
			finally
			{
				NSFNoteClose(hNote);
			}
		}

		/// <summary>
		/// ヘッダ項目を追加する
		/// </summary>
		private void AddHeaderItem(void* hNote, string strItem, string strValue)
		{
			// The byte array ends in a zero, so the length passed is one less. An empty string
			// gives a one-byte array and a length of 0.
			byte[] value = native2lmbcs(strValue);
			ushort sts = MailAddHeaderItem(hNote, strItem, value, (ushort)(value.Length - 1));
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESMailAddHeaderItemError, sts, this);
		}

		/// <summary>
		/// メールファイルのフォルダ名一覧を返す
		/// </summary>
		/// <param name="folderList">フォルダ名の一覧</param>
		public void SearchList(ref string[] folderList)
		{
			DssMailNotesServerStatus serverStatus = m_notesServer;
			var ids = new List<uint>();
			// The callback only collects note IDs; titles are read one note at a time after the
			// search finishes.
			NSFSEARCHPROC proc = (param, noteId) => { ids.Add(noteId); return 0; };
			ushort sts = NSFSearch(serverStatus.hMailFileDB, null, null, 0, NOTE_CLASS_VIEW, null, proc, IntPtr.Zero, null);
			// Keeps the delegate from being garbage-collected while native code may still call it
			// during NSFSearch.
			GC.KeepAlive(proc);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNIFFindViewError, sts, this);

			var names = new List<string>();
			foreach (uint id in ids)
			{
				void* hNote = OpenNote(serverStatus.hMailFileDB, id);
				try
				{
					names.Add(GetItem(hNote, "$TITLE"));
				}
				finally
				{
					NSFNoteClose(hNote);
				}
			}
			// The caller's array is replaced with the titles, in the order the search reported the
			// notes.
			folderList = names.ToArray();
		}

		/// <summary>
		/// フォルダのメール一覧を読む
		/// lastDate以前のメールと一覧にすでにあるメールは加えない
		/// </summary>
		/// <param name="strFolder">フォルダ名</param>
		/// <param name="raryRet">メール一覧</param>
		/// <param name="lastDate">最終受信日時</param>
		public void Recvlist(string strFolder, ref RecvMailParamses raryRet, DateTime lastDate)
		{
			DssMailNotesServerStatus serverStatus = m_notesServer;
			uint viewId;
			// strFolder must name a view or folder in the mail file; an unknown name throws here.
			ushort sts = NIFFindView(serverStatus.hMailFileDB, strFolder, &viewId);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNIFFindViewError, sts, this);
			void* hTable;
			// The mail file serves as both the view database and the data database.
			sts = NSFFolderGetIDTable(serverStatus.hMailFileDB, serverStatus.hMailFileDB, viewId, 0, &hTable);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTEMailNSFFolderGetIDError, sts, this);

			try
			{
				uint noteId;
				// first is 1 only on the first IDScan call and 0 after that; the loop ends when
				// IDScan returns 0.
				for (int first = 1; 0 != IDScan(hTable, first, &noteId); first = 0)
				{
					RecvMailParams message = ReadMessage(serverStatus.hMailFileDB, noteId);
					// Every note is read in full before the date and duplicate tests. Equal dates
					// are skipped too: with lastDate 10:00:00, a message posted at 10:00:00 is
					// left out. A message whose PostedDate failed to parse has DateTime.MinValue,
					// so it is always left out.
					message.folder = strFolder;
					if (message.date <= lastDate || IsHaveSameMessage(raryRet, message))
						continue;
					raryRet.Add(message);
				}
			}
			finally
			{
				// The table is destroyed even when reading a message throws. Its status is checked
				// below only when the loop ended normally.
				sts = IDDestroyTable(hTable);
			}
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTEMailIDDestroyTableError, sts, this);
		}

		/// <summary>
		/// メール1通を読む
		/// </summary>
		private RecvMailParams ReadMessage(void* hDb, uint noteId)
		{
			var message = new RecvMailParams();
			void* hNote = OpenNote(hDb, noteId);
			try
			{
				// The note ID becomes the message ID, which Recvfile and Deletemail use later to
				// reopen or delete this note.
				message.nMessageID = (int)noteId;
				message.From = new MailAddress(GetItem(hNote, "From"));
				message.to = GetRecipients(hNote, "SendTo");
				message.cc = GetRecipients(hNote, "CopyTo");
				message.subject = GetItem(hNote, "Subject");
				// If the text does not match DATE_FORMAT, TryParseExact leaves date at
				// DateTime.MinValue and raises no error.
				DateTime.TryParseExact(GetItem(hNote, "PostedDate"), DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out message.date);

				// The same buffer holds the body text and then each attachment name in turn.
				sbyte* buff = stackalloc sbyte[MAXBUFF + 1];
				uint len;
				// At most MAXBUFF bytes of body text are requested.
				ushort sts = MailGetMessageBodyText(hNote, "Body", "\r\n", 0xFFFF, 1, buff, MAXBUFF, &len);
				if (0 != sts)
					throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESMailGetMessageBodyTextmError, sts, this);
				message.text = lmbcs2Native(buff);

				uint bhItem, size;
				// Attachments are numbered from 0 until the info call returns 0. Their sizes are
				// summed, so attachments of 1200 and 300 bytes add 1500 to MessageSize.
				for (ushort num = 0; 0 != MailGetMessageAttachmentInfo(hNote, num, &bhItem, &size, null, null, buff); num++)
				{
					message.Files.Add(lmbcs2Native(buff));
					message.MessageSize += (int)size;
				}
			}
			finally
			{
				NSFNoteClose(hNote);
			}
			return message;
		}

		/// <summary>
		/// Throws rather than returning a bad handle; every caller closes the returned note in a
		/// finally.
		/// </summary>
		private void* OpenNote(void* hDb, uint noteId)
		{
			void* hNote;
			ushort sts = NSFNoteOpen(hDb, noteId, 0, &hNote);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTEMailNSFNoteOpenError, sts, this);
			return hNote;
		}

		/// <summary>
		/// Returns an item's text converted from LMBCS, reading at most MAXBUFF bytes.
		/// </summary>
		private string GetItem(void* hNote, string strItem)
		{
			sbyte* buff = stackalloc sbyte[MAXBUFF + 1];
			ushort len;
			ushort sts = MailGetMessageItem(hNote, strItem, buff, MAXBUFF, &len);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESMailGetMessageItemError, sts, this);
			return lmbcs2Native(buff);
		}

		private MailAddresses GetRecipients(void* hNote, string strItem)
		{
			var addresses = new MailAddresses();
			sbyte* buff = stackalloc sbyte[MAXBUFF + 1];
			ushort len;
			ushort sts = MailGetMessageItem(hNote, strItem, buff, MAXBUFF, &len);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESMailGetMessageItemError, sts, this);
			// An empty item gives an empty collection; otherwise each split address is trimmed
			// before it is added.
			if (0 < len)
			{
				foreach (string strAddr in GetHeaderRecipients(buff))
					addresses.Add(strAddr.Trim());
			}
			return addresses;
		}

		/// <summary>
		/// 添付ファイルを保存する
		/// </summary>
		/// <param name="message">添付ファイルのあるメール</param>
		/// <param name="fileItem">FileNameの添付ファイルをFilePathに保存する</param>
		public void Recvfile(RecvMailParams message, ref RecvMailFile fileItem)
		{
			// Reopens the note from the stored message ID, so nMessageID must be a note ID in the
			// open mail file, as ReadMessage sets it.
			void* hNote = OpenNote(m_notesServer.hMailFileDB, (uint)message.nMessageID);
			try
			{
				sbyte* buff = stackalloc sbyte[MAXPATH];
				uint bhItem, size;
				for (ushort num = 0; 0 != MailGetMessageAttachmentInfo(hNote, num, &bhItem, &size, null, null, buff); num++)
				{
					// Names are compared exactly, including case. Only the first match is
					// extracted, and then the method returns.
					if (lmbcs2Native(buff) != fileItem.FileName)
						continue;
					ushort sts = NSFNoteExtractFile(hNote, bhItem, fileItem.FilePath, null);
					if (0 != sts)
						throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENotesCanNotFindAttachFile, sts, this);
					return;
				}
				// When no attachment has that name, the error carries the file name instead of a
				// Notes status.
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENotesCanNotFindAttachFile, fileItem.FileName);
			}
			finally
			{
				NSFNoteClose(hNote);
			}
		}

		/// <summary>
		/// メールを削除する
		/// </summary>
		/// <param name="recvparam">削除するメール</param>
		public void Deletemail(RecvMailParams recvparam)
		{
			// Deletes by the note ID that ReadMessage stored, in the mail file that OpenServer
			// opened.
			ushort sts = NSFNoteDelete(m_notesServer.hMailFileDB, (uint)recvparam.nMessageID, 0);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTENSFNoteDeleteError, sts, this);
		}

		/// <summary>
		/// アドレス帳の一覧を返す
		/// </summary>
		/// <param name="strServer">サーバ名、""はローカル</param>
		/// <param name="addrList">アドレス帳の一覧(タイトルとパス)</param>
		public void GetAddressBookList(string strServer, ref AddressBook[] addrList)
		{
			sbyte* buff = stackalloc sbyte[MAXBUFF + 1];
			ushort count;
			// count gives how many zero-terminated paths lie back to back in the buffer.
			ushort sts = NAMEGetAddressBooks(strServer, 0, &count, buff, MAXBUFF);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNAMEGetAddressBooksError, sts, this);

			var books = new List<AddressBook>();
			sbyte* title = stackalloc sbyte[MAXPATH];
			// Each pass converts one path and then steps past its zero. A buffer a.nsf\0b.nsf\0
			// with count 2 gives a.nsf and b.nsf.
			for (sbyte* p = buff; 0 < count; count--)
			{
				string strPath = lmbcs2Native(p);
				while (0 != *p) p++;
				p++;
				void* hDb;
				sts = NSFDbOpen(strPath, &hDb);
				// The error kind separates a local open failure from a failure on a named server.
				if (0 != sts)
					throw new DSSMailNotesException("" == strServer ? EnumSOLLATRAMailResult.ENOTESNSFDbOpenError : EnumSOLLATRAMailResult.ENOTESGetAdrlistServerOpenError, sts, this);
				NSFDbInfoGet(hDb, title);
				// Each book is opened only long enough to read its title into the shared title
				// buffer.
				NSFDbClose(hDb);
				var book = new AddressBook();
				book.AddrBookTitle = lmbcs2Native(title);
				book.AddrBookPostion = strPath;
				books.Add(book);
			}
			addrList = books.ToArray();
		}

		/// <summary>
		/// アドレス帳のPeopleビューからアドレス一覧を返す
		/// </summary>
		/// <param name="strPath">アドレス帳のパス</param>
		/// <param name="addrlist">アドレス一覧</param>
		public void GetAddressList(string strPath, ref MailAddresses addrlist)
		{
			void* hDb;
			ushort sts = NSFDbOpen(strPath, &hDb);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNSFDbOpenError, sts, this);
			try
			{
				uint viewId;
				sts = NIFFindView(hDb, "People", &viewId);
				if (0 != sts)
					throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNIFFindViewError, sts, this);
				void* hColl;
				sts = NIFOpenCollection(hDb, hDb, viewId, 0, null, &hColl);
				if (0 != sts)
					throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNIFOpenCollectionError, sts, this);
				try
				{
					var addresses = new MailAddresses();
					// Room for 256 IDs, the same maximum that is passed to NIFReadEntries.
					uint* ids = stackalloc uint[256];
					uint count;
					// skip advances by each batch size. If reads return 256, 256 and 88 entries,
					// skip runs 0, 256, 512, 600, and the loop stops on the first read that
					// returns none.
					for (uint skip = 0; ; skip += count)
					{
						sts = NIFReadEntries(hColl, skip, 256, &count, ids);
						if (0 != sts)
							throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESNIFReadEntriesError, sts, this);
						if (0 == count)
							break;
						for (uint i = 0; i < count; i++)
						{
							void* hNote = OpenNote(hDb, ids[i]);
							try
							{
								string strName = GetItem(hNote, "FullName");
								string strAddr = GetItem(hNote, "InternetAddress");
								// An empty InternetAddress falls back to FullName as the address;
								// FullName is always the display name.
								var address = new MailAddress("" == strAddr ? strName : strAddr, strName);
								// The note ID and the book path are kept with each address.
								address.m_MsgID = (int)ids[i];
								address.m_strNotesAddrbookPath = strPath;
								addresses.Add(address);
							}
							finally
							{
								NSFNoteClose(hNote);
							}
						}
					}
					// Assigned only after every page has been read, so a failure leaves the
					// caller's list as it was.
					addrlist = addresses;
				}
				finally
				{
					// The collection and then the database are closed, in reverse order of
					// opening, even when reading throws.
					NIFCloseCollection(hColl);
				}
			}
			finally
			{
				NSFDbClose(hDb);
			}
		}

		/// <summary>
		/// Notesの名前を正規形(CN=…/O=…)に変換する
		/// </summary>
		/// <param name="strIn">名前</param>
		/// <param name="strOut">正規形の名前</param>
		public static void GetAddrName(string strIn, ref string strOut)
		{
			sbyte* buff = stackalloc sbyte[MAXPATH];
			ushort len;
			// The method is static, so a failure reports the input name instead of this object.
			ushort sts = DNCanonicalize(0, null, strIn, buff, MAXPATH, &len);
			if (0 != sts)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESDNCanonicalizeError, sts, strIn);
			strOut = lmbcs2Native(buff);
		}

		/// <summary>
		/// Notesのエラーコードに対応した文字列を返す
		/// </summary>
		/// <param name="hRes">Notesのエラーコード</param>
		/// <returns>エラー文字列</returns>
		public string GetNotesErrorString(ushort hRes)
		{
			sbyte* buff = stackalloc sbyte[MAXPATH];
			OSLoadString(null, hRes, buff, MAXPATH);
			return lmbcs2Native(buff);
		}

		/// <summary>
		/// LMBCS文字列をネイティブ文字列に変換する
		/// </summary>
		private static string lmbcs2Native(sbyte* lmbcs)
		{
			int len = 0;
			while (0 != lmbcs[len])
				len++;
			// The output gets three bytes per input byte plus one, capped at 0xFFFF: 10 input
			// bytes give 31, and 30000 give 65535.
			byte[] native = new byte[Math.Min(len * 3 + 1, 0xFFFF)];
			fixed (byte* p = native)
			{
				// The count that OSTranslate returns is used as the string length, so the output
				// needs no terminating zero.
				ushort n = OSTranslate(OS_TRANSLATE_LMBCS_TO_NATIVE, lmbcs, (ushort)len, (sbyte*)p, (ushort)native.Length);
				return Marshal.PtrToStringAnsi((IntPtr)p, n);
			}
		}

		/// <summary>
		/// ネイティブ文字列を0終端のLMBCS文字列に変換する
		/// </summary>
		private static byte[] native2lmbcs(string strNative)
		{
			// Makes an ANSI copy with a terminating zero, freed in the finally.
			IntPtr native = Marshal.StringToHGlobalAnsi(strNative);
			try
			{
				sbyte* p = (sbyte*)native;
				int len = 0;
				while (0 != p[len])
					len++;
				byte[] lmbcs = new byte[Math.Min(len * 3 + 1, 0xFFFF)];
				fixed (byte* q = lmbcs)
				{
					// One byte is held back from the output size, so the translated bytes never
					// reach the last slot.
					ushort n = OSTranslate(OS_TRANSLATE_NATIVE_TO_LMBCS, p, (ushort)len, (sbyte*)q, (ushort)(lmbcs.Length - 1));
					// Trims the array to the n translated bytes plus one. That extra byte is still
					// zero from allocation, so the result is zero-terminated: n of 3 gives a
					// four-byte array.
					Array.Resize(ref lmbcs, n + 1);
				}
				return lmbcs;
			}
			finally
			{
				Marshal.FreeHGlobal(native);
			}
		}
	}
}
