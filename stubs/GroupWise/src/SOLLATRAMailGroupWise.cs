// Stand-in for GroupWise mail (SOLLATRAMailGroupWise over the GroupWise Object API COM host, which cannot be had here).
// The post office is a plain folder, given as MailConnect.hostName:
//   <hostName>/<address>/            one mailbox a user (MailConnect.userName = the address), mails as <id>.eml
//   <hostName>/<address>/Password    the user's password (optional)
//   <hostName>/AddressBooks/<book>.txt   one "Name <address>" a line
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using MimeKit;
using SOLLATRA.DSSLogger;
using SOLLATRA.Mail.EMail;

namespace SOLLATRA.Mail.GroupWise
{
    /// <summary>
    /// Each operation clears m_error and runs its work inside a try block, so any exception is
    /// handed to the inherited Fail together with a result code that names the failed operation.
    /// The other calls rely on the post office and mailbox that Connect stores, and Disconnect
    /// clears only the mailbox. In Send, `step` advances before each stage (building the message,
    /// attaching files, checking recipients, delivering), so the code returned tells which stage
    /// threw. Every recipient mailbox is checked before any is written, so one unknown recipient
    /// means nothing is delivered. Recvlist reads the mails in ordinal file-name order and skips
    /// those dated at or before lastDate.
    /// </summary>
    public class SOLLATRAMailGroupWise : SOLLATRAMailEMail
    {
        private string m_postOffice = null;
        private string m_mailbox = null;
        private string m_address = null;

        public SOLLATRAMailGroupWise(IDssLog logger) : base(logger)
        {
        }

        /// <summary>Logs in to the mailbox userName of the post office folder hostName.</summary>
        public override EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            if (eType != EnumMailType.EGroupWise)
            {
                return EnumSOLLATRAMailResult.EParamError;
            }
            try
            {
                string mailbox = Path.Combine(connectparam.hostName, connectparam.userName);
                string password = Path.Combine(mailbox, "Password");
                if (!Directory.Exists(mailbox) || (File.Exists(password) && File.ReadAllText(password).Trim() != (connectparam.password ?? "")))
                {
                    throw new UnauthorizedAccessException("Login failed for " + connectparam.userName);
                }
                m_postOffice = connectparam.hostName;
                m_mailbox = mailbox;
                m_address = connectparam.userName;
            }
            catch (Exception ex)
            {
                return Fail(mb, EnumSOLLATRAMailResult.EGWLoginError, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        public override EnumSOLLATRAMailResult Disconnect()
        {
            m_mailbox = null;
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>Delivers the mail into the mailbox of every recipient; an unknown recipient fails.</summary>
        public override EnumSOLLATRAMailResult Send(SendMailParams sendparam)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            EnumSOLLATRAMailResult step = EnumSOLLATRAMailResult.EGWSendMailGetMsgIF;
            try
            {
                MimeMessage message = ToMimeMessage(sendparam, m_address);
                step = EnumSOLLATRAMailResult.EGWSendMailAttachmentAddError;
                AddAttachments(message, sendparam);
                step = EnumSOLLATRAMailResult.EGWAddRecipients;
                string[] mailboxes = message.GetRecipients().Select(r => Path.Combine(m_postOffice, r.Address)).ToArray();
                foreach (string mailbox in mailboxes.Where(m => !Directory.Exists(m)))
                {
                    throw new ArgumentException("Unknown recipient " + Path.GetFileName(mailbox));
                }
                step = EnumSOLLATRAMailResult.EGWPutMessageError;
                foreach (string mailbox in mailboxes)
                {
                    message.WriteTo(Path.Combine(mailbox, Guid.NewGuid().ToString("N") + ".eml"));
                }
            }
            catch (Exception ex)
            {
                return Fail(mb, step, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>Mails of the mailbox newer than lastDate; UID is the mail's id.</summary>
        public override EnumSOLLATRAMailResult Recvlist(ref RecvMailParamses recvparam, DateTime lastDate)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            try
            {
                string[] files = Directory.GetFiles(m_mailbox, "*.eml").OrderBy(f => f, StringComparer.Ordinal).ToArray();
                for (int i = 0; i < files.Length; i++)
                {
                    RecvMailParams recv = ToRecvMailParams(MimeMessage.Load(files[i]), i);
                    if (recv.date <= lastDate)
                    {
                        continue;
                    }
                    recv.UID = Path.GetFileNameWithoutExtension(files[i]);
                    recv.MessageSize = (int)new FileInfo(files[i]).Length;
                    recvparam.Add(recv);
                }
            }
            catch (Exception ex)
            {
                return Fail(mb, EnumSOLLATRAMailResult.EGWRecvGWFolderGetMessagesError, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        public override EnumSOLLATRAMailResult Recvfile(RecvMailParams message, RecvMailFile file)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            try
            {
                SaveAttachment(MimeMessage.Load(Path.Combine(m_mailbox, message.UID + ".eml")), file);
            }
            catch (Exception ex)
            {
                return Fail(mb, EnumSOLLATRAMailResult.EGWAttachmentSaveError, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        public override EnumSOLLATRAMailResult Deletemail(RecvMailParams recvparam)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            try
            {
                string path = Path.Combine(m_mailbox, recvparam.UID + ".eml");
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException("Not found the mail " + recvparam.UID);
                }
                File.Delete(path);
            }
            catch (Exception ex)
            {
                return Fail(mb, EnumSOLLATRAMailResult.EGWDeleteError, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>The address books of the post office (title, path).</summary>
        public override EnumSOLLATRAMailResult AddrBookList(ref AddressBook[] addrList)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            try
            {
                addrList = Directory.GetFiles(Path.Combine(m_postOffice, "AddressBooks"), "*.txt").OrderBy(f => f, StringComparer.Ordinal)
                    .Select(f => new AddressBook { AddrBookTitle = Path.GetFileNameWithoutExtension(f), AddrBookPostion = f }).ToArray();
            }
            catch (Exception ex)
            {
                return Fail(mb, EnumSOLLATRAMailResult.EGWAccountGetAddressBooksError, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>The addresses of every address book.</summary>
        public override EnumSOLLATRAMailResult Addrlist(ref MailAddresses addrlist)
        {
            AddressBook[] books = null;
            EnumSOLLATRAMailResult ret = AddrBookList(ref books);
            for (int i = 0; ret == EnumSOLLATRAMailResult.EnumEMailNormal && i < books.Length; i++)
            {
                ret = Addrlist(books[i], ref addrlist);
            }
            return ret;
        }

        public override EnumSOLLATRAMailResult Addrlist(AddressBook selectaddressbook, ref MailAddresses addrlist)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            try
            {
                foreach (string line in File.ReadAllLines(selectaddressbook.AddrBookPostion))
                {
                    MailboxAddress mailbox;
                    if (MailboxAddress.TryParse(line.Trim(), out mailbox))
                    {
                        addrlist.Add(new MailAddress(mailbox.Address, mailbox.Name));
                    }
                }
            }
            catch (Exception ex)
            {
                return Fail(mb, EnumSOLLATRAMailResult.EGWAddressBooksGetAddressBookEntriesError, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }
    }
}
