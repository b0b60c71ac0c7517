/*
 * Reads mail over IMAP through the shared connection of the base class. Connect always logs in;
 * then folder listing, message listing, attachment saving and deletion each open the folder they
 * need through the private Open. Recvlist records each message's UID and folder in the
 * RecvMailParams it returns, and Recvfile and Deletemail use that pair to find the same message
 * again. Every operation reports a failure as the code of the step that threw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MailKit;
using MailKit.Net.Imap;
using MimeKit;
using SOLLATRA.DSSLogger;

namespace SOLLATRA.Mail.EMail
{
    /// <summary>
    /// IMAP受信
    /// </summary>
    public class SOLLATRAMailImap : SOLLATRAMailEMail
    {
        /// <summary>
        /// m_client is null when not connected, so calls on it throw, and each operation's catch
        /// turns that into its current step code.
        /// </summary>
        private ImapClient m_client { get { return (ImapClient)m_service; } }

        public SOLLATRAMailImap(IDssLog logger) : base(logger)
        {
        }

        /// <summary>IMAPサーバに接続し、ログインする。</summary>
        public override EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam)
        {
            if (eType != EnumMailType.EIMAP)
            {
                return EnumSOLLATRAMailResult.EParamError;
            }
            return Open(new ImapClient(), true, connectparam, EnumSOLLATRAMailResult.EImapConnectError, EnumSOLLATRAMailResult.EImapLoginError);
        }

        /// <summary>フォルダー一覧</summary>
        public override EnumSOLLATRAMailResult SearchList(ref string[] listProfile)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            try
            {
                // Lists folders under the first personal namespace only, as full path names; a
                // server with no personal namespace throws here, and that is reported as
                // EImapSelectMailboxError.
                listProfile = m_client.GetFolders(m_client.PersonalNamespaces[0]).Select(f => f.FullName).ToArray();
            }
            catch (Exception ex)
            {
                return Fail(mb, EnumSOLLATRAMailResult.EImapSelectMailboxError, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>受信箱の一覧</summary>
        public override EnumSOLLATRAMailResult Recvlist(ref RecvMailParamses recvparam, DateTime lastDate)
        {
            return Recvlist("INBOX", ref recvparam, lastDate);
        }

        /// <summary>フォルダーのlastDateより新しいメールの一覧（imapUID、folder）</summary>
        public override EnumSOLLATRAMailResult Recvlist(string recvFolder, ref RecvMailParamses recvparam, DateTime lastDate)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            EnumSOLLATRAMailResult step = EnumSOLLATRAMailResult.EImapSelectMailboxError;
            try
            {
                IMailFolder folder = Open(recvFolder, FolderAccess.ReadOnly);
                step = EnumSOLLATRAMailResult.EImapGetMessageUIDError;
                // SearchQuery.All returns the UIDs of every message, so each message below is
                // downloaded in full before its date is checked.
                IList<UniqueId> uids = folder.Search(MailKit.Search.SearchQuery.All);
                for (int i = 0; i < uids.Count; i++)
                {
                    step = EnumSOLLATRAMailResult.EImapGetMessageError;
                    MimeMessage message = folder.GetMessage(uids[i]);
                    // nMessageID gets i, the position in this search result, not a number from the
                    // server.
                    RecvMailParams recv = ToRecvMailParams(message, i);
                    // Only messages strictly newer than lastDate are kept: with lastDate 10:00, a
                    // message dated 10:00 is skipped and one dated 10:01 is added.
                    if (recv.date <= lastDate)
                    {
                        continue;
                    }
                    recv.imapUID = uids[i].Id;
                    recv.folder = recvFolder;
                    recvparam.Add(recv);
                }
            }
            catch (Exception ex)
            {
                return Fail(mb, step, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>添付ファイルを保存する。</summary>
        public override EnumSOLLATRAMailResult Recvfile(RecvMailParams message, RecvMailFile file)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            EnumSOLLATRAMailResult step = EnumSOLLATRAMailResult.EImapSelectMailboxError;
            try
            {
                IMailFolder folder = Open(message.folder, FolderAccess.ReadOnly);
                step = EnumSOLLATRAMailResult.EImapGetMessageError;
                MimeMessage mime = folder.GetMessage(new UniqueId(message.imapUID));
                step = EnumSOLLATRAMailResult.EMimeRecvAttachFileError;
                SaveAttachment(mime, file);
            }
            catch (Exception ex)
            {
                return Fail(mb, step, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>メールを削除する。</summary>
        public override EnumSOLLATRAMailResult Deletemail(RecvMailParams recvparam)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            EnumSOLLATRAMailResult step = EnumSOLLATRAMailResult.EImapSelectMailboxError;
            try
            {
                IMailFolder folder = Open(recvparam.folder, FolderAccess.ReadWrite);
                step = EnumSOLLATRAMailResult.EImapDeleteMessageError;
                // silent true asks the server not to send back the new flags; Expunge then removes
                // the messages flagged Deleted from the folder, which is why the folder is opened
                // ReadWrite.
                folder.AddFlags(new UniqueId(recvparam.imapUID), MessageFlags.Deleted, true);
                folder.Expunge();
            }
            catch (Exception ex)
            {
                return Fail(mb, step, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        private IMailFolder Open(string name, FolderAccess access)
        {
            // Null, empty or any casing of "INBOX" maps to the client's Inbox; other names are
            // looked up as folder paths.
            IMailFolder folder = String.IsNullOrEmpty(name) || name.ToUpperInvariant() == "INBOX" ? m_client.Inbox : m_client.GetFolder(name);
            // A folder is reopened only when its access differs from the request, except that a
            // folder already open ReadWrite is kept for a ReadOnly request. So a listing after a
            // delete reuses the writable folder, while a delete after a listing reopens it
            // ReadWrite.
            if (folder.Access != access && !(folder.IsOpen && folder.Access == FolderAccess.ReadWrite))
            {
                folder.Open(access);
            }
            return folder;
        }
    }
}
