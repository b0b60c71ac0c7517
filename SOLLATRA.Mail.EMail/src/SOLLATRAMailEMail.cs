/*
 * Holds the shared state and helpers of the SMTP, POP3 and IMAP classes. Open connects the MailKit
 * client that a subclass hands in, keeps it in m_service and authenticates it, and Disconnect
 * closes and disposes it. Each operation resets m_error and walks its steps with a result code
 * naming the current step. On an exception it reports that code through Fail, which stores it for
 * GetLatestLibErrorCode and GetLatestLibErrorText. Operations a protocol lacks return NotSupport
 * from the virtual defaults, and static helpers convert between MimeKit messages and the mail
 * parameter types.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using MailKit;
using MailKit.Security;
using MimeKit;
using SOLLATRA.DSSLogger;

namespace SOLLATRA.Mail.EMail
{
    /// <summary>
    /// Common part of the Internet mail implementations (SMTP, POP3, IMAP):
    /// error state, connection options and the conversion between MIME and the mail parameters.
    /// </summary>
    public abstract class SOLLATRAMailEMail : IDSSMail
    {
        protected IDssLog m_logger;
        /// <summary>
        /// Null after an operation that succeeded, because each operation clears it at its start.
        /// </summary>
        protected SOLLATRAMailException m_error = null;    // 最後のエラー

        protected SOLLATRAMailEMail(IDssLog logger)
        {
            m_logger = logger;
        }

        /// <summary>
        /// The connected client, which the subclasses reach through their m_client casts; null
        /// before Connect, after a failed Open and after Disconnect.
        /// </summary>
        protected MailService m_service = null;

        public abstract EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam);

        /// <summary>サーバに接続し、loginなら認証する。失敗はconnectError、loginErrorで返す。</summary>
        protected EnumSOLLATRAMailResult Open(MailService client, bool login, MailConnect connectparam, EnumSOLLATRAMailResult connectError, EnumSOLLATRAMailResult loginError)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            // step moves from connectError to loginError once Connect returns, so the catch
            // reports which stage failed: an unreachable host gives connectError, a rejected
            // password gives loginError.
            EnumSOLLATRAMailResult step = connectError;
            try
            {
                m_logger.Info(mb, "Connect {0}:{1}", connectparam.hostName, connectparam.port);
                m_service = client;
                client.Connect(connectparam.hostName, (int)connectparam.port, SocketOptions(connectparam));
                step = loginError;
                if (login)
                {
                    client.Authenticate(connectparam.userName, connectparam.password);
                }
            }
            catch (Exception ex)
            {
                // On failure the client is disposed and m_service cleared, so a later Disconnect
                // does nothing and no half-open connection is kept.
                client.Dispose();
                m_service = null;
                return Fail(mb, step, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        public virtual EnumSOLLATRAMailResult Disconnect()
        {
            if (m_service != null)
            {
                try
                {
                    // Disconnect(true) sends the protocol's quit command before closing; a failure
                    // here is only logged, the client is still disposed and the call still returns
                    // EnumEMailNormal.
                    m_service.Disconnect(true);
                }
                catch (Exception ex)
                {
                    m_logger.Error(MethodBase.GetCurrentMethod(), "Disconnect", ex);
                }
                m_service.Dispose();
                m_service = null;
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        public virtual EnumSOLLATRAMailResult Send(SendMailParams sendparam) { return EnumSOLLATRAMailResult.NotSupport; }
        public virtual EnumSOLLATRAMailResult Recvlist(ref RecvMailParamses recvparam, DateTime lastDate) { return EnumSOLLATRAMailResult.NotSupport; }
        public virtual EnumSOLLATRAMailResult Recvlist(string recvFolder, ref RecvMailParamses recvparam, DateTime lastDate) { return EnumSOLLATRAMailResult.NotSupport; }
        public virtual EnumSOLLATRAMailResult Recvfile(RecvMailParams message, RecvMailFile file) { return EnumSOLLATRAMailResult.NotSupport; }
        public virtual EnumSOLLATRAMailResult Deletemail(RecvMailParams recvparam) { return EnumSOLLATRAMailResult.NotSupport; }
        public virtual EnumSOLLATRAMailResult SearchList(ref string[] listProfile) { return EnumSOLLATRAMailResult.NotSupport; }
        public virtual EnumSOLLATRAMailResult Addrlist(ref MailAddresses addrlist) { return EnumSOLLATRAMailResult.NotSupport; }
        public virtual EnumSOLLATRAMailResult Addrlist(AddressBook selectaddressbook, ref MailAddresses addrlist) { return EnumSOLLATRAMailResult.NotSupport; }
        public virtual EnumSOLLATRAMailResult AddrBookList(ref AddressBook[] addrList) { return EnumSOLLATRAMailResult.NotSupport; }

        /// <summary>最後のエラーコード（エラーなしは0）</summary>
        public int GetLatestLibErrorCode
        {
            // The code is the int value of the EnumSOLLATRAMailResult step code that Fail
            // recorded.
            get { return m_error == null ? 0 : (int)m_error.ErrType; }
        }

        /// <summary>最後のエラーのメッセージ</summary>
        public string GetLatestLibErrorText
        {
            get { return m_error == null ? "" : m_error.GetLatestLibErrorText; }
        }

        public SOLLATRAMailException error()
        {
            return m_error;
        }

        /// <summary>エラーを記録し、そのコードを返す。</summary>
        protected EnumSOLLATRAMailResult Fail(MethodBase mb, EnumSOLLATRAMailResult eErr, Exception ex)
        {
            // The stored exception keeps the step code, the message and the original exception, so
            // the error text and code survive until the next operation clears them.
            m_error = new SOLLATRAMailException(eErr, ex.Message, ex);
            m_logger.Error(mb, eErr.ToString(), ex);
            return eErr;
        }

        /// <summary>ESSL_SECURE_SSL: SSL on the SSL ports, otherwise STARTTLS; both must be established.</summary>
        protected static SecureSocketOptions SocketOptions(MailConnect connectparam)
        {
            // Example: ESSL_SECURE_SSL on port 465 gives SslOnConnect (TLS from the start), and on
            // port 587 gives StartTls, which upgrades the plain connection and fails if the server
            // does not offer it; any other eSSL_Type connects without TLS.
            if (connectparam.eSSL_Type != enumSSLType.ESSL_SECURE_SSL)
            {
                return SecureSocketOptions.None;
            }
            return (connectparam.port == 465 || connectparam.port == 993 || connectparam.port == 995)
                ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTls;
        }

        protected static MailboxAddress ToMailbox(MailAddress address)
        {
            // A null display name becomes "", so the mailbox carries only the address.
            return new MailboxAddress(address.Name ?? "", address.Address);
        }

        protected static MailAddresses ToMailAddresses(InternetAddressList list)
        {
            MailAddresses addresses = new MailAddresses();
            foreach (MailboxAddress mailbox in list.Mailboxes)
            {
                addresses.Add(new MailAddress(mailbox.Address, mailbox.Name));
            }
            return addresses;
        }

        /// <summary>受信メールの情報をセットする。</summary>
        protected static RecvMailParams ToRecvMailParams(MimeMessage message, int index)
        {
            RecvMailParams recv = new RecvMailParams();
            recv.nMessageID = index;
            // Only the first mailbox of From is kept; a message with no From leaves recv.From
            // unset.
            MailboxAddress from = message.From.Mailboxes.FirstOrDefault();
            if (from != null)
            {
                recv.From = new MailAddress(from.Address, from.Name);
            }
            recv.to = ToMailAddresses(message.To);
            recv.cc = ToMailAddresses(message.Cc);
            recv.ReplyTo = ToMailAddresses(message.ReplyTo);
            recv.subject = message.Subject ?? "";
            recv.text = message.TextBody ?? "";
            // message.Date is a DateTimeOffset; LocalDateTime converts it to local time, and that
            // is what Recvlist compares with lastDate.
            recv.date = message.Date.LocalDateTime;
            foreach (MimeEntity attachment in message.Attachments)
            {
                // A MimePart's FileName comes from its headers; other attachment entities, such as
                // attached messages, fall back to the Content-Disposition filename, which may be
                // null.
                recv.Files.Add(attachment is MimePart ? ((MimePart)attachment).FileName : attachment.ContentDisposition?.FileName);
            }
            return recv;
        }

        /// <summary>送信メールのヘッダを作る。</summary>
        protected static MimeMessage ToMimeMessage(SendMailParams sendparam, string defaultFrom)
        {
            MimeMessage message = new MimeMessage();
            // A blank From uses defaultFrom (the SMTP class passes the login user name);
            // MailboxAddress.Parse throws on a malformed address, which the caller reports as its
            // compose step.
            message.From.Add(MailboxAddress.Parse(String.IsNullOrEmpty(sendparam.From) ? defaultFrom : sendparam.From));
            foreach (MailAddress a in sendparam.to) { message.To.Add(ToMailbox(a)); }
            foreach (MailAddress a in sendparam.cc) { message.Cc.Add(ToMailbox(a)); }
            foreach (MailAddress a in sendparam.bcc) { message.Bcc.Add(ToMailbox(a)); }
            message.Subject = sendparam.subject ?? "";
            return message;
        }

        /// <summary>本文と添付ファイルをセットする。添付ファイルが無い場合は例外。</summary>
        protected static void AddAttachments(MimeMessage message, SendMailParams sendparam)
        {
            // BodyBuilder yields a single text part when no files are given, and a multipart/mixed
            // with the text first when there are files.
            BodyBuilder builder = new BodyBuilder();
            builder.TextBody = sendparam.text ?? "";
            foreach (string path in sendparam.Files)
            {
                // Attachments.Add reads the file from disk here, so a missing or unreadable path
                // throws at this point.
                builder.Attachments.Add(path);
            }
            message.Body = builder.ToMessageBody();
        }

        /// <summary>添付ファイル FileName を FilePath に保存する。見つからない場合は例外。</summary>
        protected static void SaveAttachment(MimeMessage message, RecvMailFile file)
        {
            // The match is on the exact FileName; with several attachments of the same name, the
            // first one is saved.
            MimePart part = message.Attachments.OfType<MimePart>().FirstOrDefault(p => p.FileName == file.FileName);
            if (part == null)
            {
                throw new FileNotFoundException("Not found an attached file: " + file.FileName);
            }
            // File.Create overwrites an existing file at FilePath; DecodeTo undoes the transfer
            // encoding such as base64, so the saved bytes are the file's own content.
            using (FileStream stream = File.Create(file.FilePath))
            {
                part.Content.DecodeTo(stream);
            }
        }
    }
}
