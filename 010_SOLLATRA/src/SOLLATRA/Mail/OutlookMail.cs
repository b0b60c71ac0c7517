/*
 * Wraps one Outlook interop mail item: each getter or setter reads or rewrites the item directly,
 * logs any failure through the EmailFTP file logger and rethrows it with its original stack. To,
 * CC and BCC are read through the OutlookRecipients wrapper, which sorts the item's recipients by
 * type into three lists that are built together on first read and then reused for the life of this
 * object. To send, a caller sets recipients with SetMailAddresses and then calls SubmitSendMail,
 * which saves and sends the item. Reply-to addresses and attachment names are rebuilt on every
 * read, and their setters replace whole collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SOLLATRA.DSSLogger;

namespace SOLLATRA.Mail
{
    /// <summary>
    /// This calss implements IOutlookMail
    /// </summary>
    class OutlookMail : IOutlookMail
    {
        /// <summary>
        /// The Outlook item that every member reads and writes; it is assigned only in the
        /// constructor.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.MailItem m_mailItem = null;

        /// <summary>
        /// Cached To, CC and BCC lists, together with the two below; null means not yet built, and
        /// CreateRecipientList fills all three at once.
        /// </summary>
        private MailAddresses m_toList = null;
        private MailAddresses m_ccList = null;
        private MailAddresses m_bccList = null;
        
        /// <summary>
        /// Wraps the item's Recipients collection; used both to read To/CC/BCC and to replace them
        /// in SetMailAddresses.
        /// </summary>
        private IOutlookRecipients m_outlookRecipients = null;
        private IDssLog m_logger = null;

        /// <summary>
        /// Constructor for this object.
        /// </summary>
        /// <param name="mailItem"></param>
        public OutlookMail(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            // Exceptions are swallowed here, so a failure leaves the remaining fields null. For
            // example, a null mailItem makes the next-to-last assignment throw, which leaves
            // m_outlookRecipients null, so later members fail with NullReferenceException instead
            // of a clear error.
            try
            {
                m_logger = LogManager.GetFileLogger(ComponentType.EmailFTP);
                m_mailItem = mailItem;
                m_outlookRecipients = new OutlookRecipients(mailItem.Recipients);
            }
            catch (Exception)
            {
            }
        }

        #region IOutlookMail メンバ
        public MailAddress Sender
        {
            get 
            {
                try
                {
                  // Sender resolution is delegated to OutlookMailAddress, which looks up the SMTP
                  // address of Exchange-type senders instead of using the raw sender address.
                  return OutlookMailAddress.ExtractSenderMailAddress(m_mailItem);
                }
                catch (Exception ex)
                {
                    // Logs with the current method, then rethrows with a bare throw, so the caller
                    // sees the original exception and stack trace.
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in getting Sender.", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// In order to fasten speed, the list is set the first time this method invokes.
        /// </summary>
        public MailAddresses ToList
        {
            get 
            {
                try
                {
                    // Whichever of ToList, CcList or BccList is read first builds all three lists.
                    // If enumeration fails partway, the fields already hold new lists, so later
                    // reads return the partial lists and never retry.
                    if (m_toList == null)
                    {
                        CreateRecipientList();
                    }
                    return m_toList;
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in getting ToList.", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// In order to fasten speed, the list is set the first time this method invokes.
        /// </summary>
        public MailAddresses CcList
        {
            get 
            {
                try
                {
                    if (m_ccList == null)
                    {
                        CreateRecipientList();
                    }
                    return m_ccList;
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in getting CcList.", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// In order to fasten speed, the list is set the first time this method invokes.
        /// </summary>
        public MailAddresses BccList
        {
            get 
            {
                try
                {
                    if (m_bccList == null)
                    {
                        CreateRecipientList();
                    }
                    return m_bccList;
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in getting BccList.", ex);
                    throw;
                }
            }
        }		

        public MailAddresses ReplyToList
        {
            get 
            {
                // Captured before the try so that both the per-recipient handler and the outer
                // handler can log with it.
                MethodBase methodBase = MethodBase.GetCurrentMethod();
                try
                {
                    MailAddresses mailAddresses = new MailAddresses();

                    #region Create the Recipient List of the Outlook Mail Item.
                    // Unlike To/CC/BCC, the reply-to list is not cached: each read re-enumerates
                    // ReplyRecipients and resolves each entry again.
                    foreach (Microsoft.Office.Interop.Outlook.Recipient ifRecipient in m_mailItem.ReplyRecipients)
                    {
                        try
                        {
                            MailAddress mailAddress = OutlookMailAddress.CreateMailAddressFrom(ifRecipient);
                            mailAddresses.Add(mailAddress);
                        }
                        catch (Exception ex)
                        {
                            // A reply recipient that fails conversion is logged and skipped, so
                            // the returned list can be shorter than ReplyRecipients.
                            m_logger.Error(methodBase, ex.Message, ex);
                        }
                    }
                    #endregion

                    return mailAddresses;
                }
                catch (Exception ex)
                {
                    m_logger.Error(methodBase, "Error occured in getting ReplyToList.", ex);
                    throw;
                }
            }
            set 
            {
                try
                {
                    // Outlook collections are 1-based and shift down after each removal, so index
                    // 1 is removed count times. With 3 entries, Remove(1) three times empties the
                    // list; removing Remove(i) for i = 1..3 would fail or leave entries.
                    int count = m_mailItem.ReplyRecipients.Count;
                    for (int i = 1; i <= count; i++)
                    {
                        m_mailItem.ReplyRecipients.Remove(1);
                    }

                    // A null value only clears the reply recipients.
                    if (value != null)
                    {
                        foreach (MailAddress mailAddress in value)
                        {
                            // Only the Address is passed to Outlook, so the MailAddress Name is
                            // not carried onto the reply recipient.
                            Microsoft.Office.Interop.Outlook.Recipient recipient = m_mailItem.ReplyRecipients.Add(mailAddress.Address);
                            // Each reply recipient is marked olTo and resolved one at a time; the
                            // result of Resolve is not checked here.
                            recipient.Type = (int)Microsoft.Office.Interop.Outlook.OlMailRecipientType.olTo;
                            recipient.Resolve();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in setting ReplyToList.", ex);
                    throw;
                }
            }
        }

        public string Subject
        {
            get 
            {
                try
                {
                    // Null and empty subjects both come back as string.Empty, so callers never get
                    // null.
                    if (string.IsNullOrEmpty(m_mailItem.Subject))
                    {
                        return string.Empty;
                    }
                    return m_mailItem.Subject;
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in getting Subject.", ex);
                    throw;
                }

            }
            set
            {
                try
                {
                    m_mailItem.Subject = value;
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in setting Subject.", ex);
                    throw;
                }

            }
        }

        public string Body
        {
            get 
            {
                try
                {
                    // Like Subject, a null body is normalized to string.Empty.
                    if (string.IsNullOrEmpty(m_mailItem.Body))
                    {
                        return string.Empty;
                    }
                    return m_mailItem.Body;
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in getting Body.", ex);
                    throw;
                }

            }
            set
            {
                try
                {
                    m_mailItem.Body = value;
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in setting Body.", ex);
                    throw;
                }
            }
        }

        public DateTime ReceivedTime
        {
            get 
            {
                try
                {
                    return m_mailItem.ReceivedTime;
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in getting ReceivedTime.", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns a list of the file names included in the attached file. 
        /// Returns an empty list if there is no attached files.
        /// </summary>
        public AttachFileNames AttachmentsNameList
        {
            get 
            {
                try
                {
                    // The list stays empty when the item has no attachments; it holds Outlook's
                    // FileName values, not full paths.
                    AttachFileNames attachFileNames = new AttachFileNames();

                    foreach (Microsoft.Office.Interop.Outlook.Attachment attachement in m_mailItem.Attachments)
                    {
                        attachFileNames.Add(attachement.FileName);
                    }

                    return attachFileNames;
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in getting AttachmentsNameList.", ex);
                    throw;
                }
            }
            set
            {
                try
                {
                    // The existing attachments are cleared the same way as the reply recipients:
                    // Remove(1) is called count times because indexes are 1-based and shift.
                    int count = m_mailItem.Attachments.Count;
                    for (int i = 1; i <= count; i++)
                    {
                        m_mailItem.Attachments.Remove(1);
                    }

                    if (value != null)
                    {
                        foreach (string attachFileName in value)
                        {
                            // Each string is passed to Attachments.Add as the source, and the
                            // other optional arguments are left as Missing so Outlook's defaults
                            // apply.
                            m_mailItem.Attachments.Add(
                                attachFileName, System.Reflection.Missing.Value,
                                System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in setting AttachmentsNameList.", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns This message size.
        /// </summary>
        public int Size
        {
            get 
            {
                try
                {
                    return m_mailItem.Size;
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in getting Size.", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// The unique value of this mail item.
        /// </summary>
        public string EntryId
        {
            get 
            {
                try
                {
                    return m_mailItem.EntryID;
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    m_logger.Error(methodBase, "Error occured in getting EntryId.", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Save the attached file. Check to see if an attachedFile exists.
        /// </summary>
        /// <param name="attachedFileName"></param>
        /// <param name="path"></param>
        public void SaveAttachFile(string attachedFileName, string path)
        {
            try
            {
                AttachFileNames attachFileNames = new AttachFileNames();
                foreach (Microsoft.Office.Interop.Outlook.Attachment attachement in m_mailItem.Attachments)
                {
                    // The match against FileName is exact and case-sensitive. Only the first
                    // attachment with that name is saved, after which the method returns. If
                    // nothing matches, the GalraZoException below is logged by the catch and
                    // rethrown.
                    if (attachement.FileName == attachedFileName)
                    {
                        attachement.SaveAsFile(path);
                        return;
                    }
                }

                throw new GalraZoException(
                    EnumSOLLATRAMailResult.EOutlookReceiveFileError,
                    string.Format("Not found an attachedFile : {0}", attachedFileName));
            }
            catch (Exception ex)
            {
                MethodBase methodBase = MethodBase.GetCurrentMethod();
                m_logger.Error(methodBase, "Error occured in getting AttachmentsNameList.", ex);
                throw;
            }
        }

        /// <summary>
        /// This method is call before the SubmitSendMail method.
        /// Address is the one that can be resolved by the users.
        /// </summary>
        /// <param name="to">It corresponds with a destination address.</param>
        /// <param name="cc">It corresponds with a carbon copy address.</param>
        /// <param name="bcc">It corresponds with a bland carbon copyy address.</param>
        public void SetMailAddresses(
            MailAddresses to, MailAddresses cc = null, MailAddresses bcc = null)
        {
            // The wrapper removes every existing recipient, adds the To, CC and BCC entries by
            // name (or by address when the name is empty), then resolves all of them and only
            // warns if one stays unresolved. A null 'to' makes its foreach throw. This method has
            // no catch, so errors reach the caller without being logged.
            m_outlookRecipients.SetMailAddresses(to, cc, bcc);

            MethodBase methodBase = MethodBase.GetCurrentMethod();
            // The count logged is the total number of recipients in the item after replacement,
            // across To, CC and BCC.
            m_logger.Info(methodBase, "RecipientCount={0}", m_outlookRecipients.Count);
        }

        /// <summary>
        /// Save call the Send method
        /// Saves before the Send so that the mail settings are applied.
        /// </summary>
        public void SubmitSendMail()
        {
            // Neither call is wrapped in a try, so a failing Save or Send propagates to the caller
            // without being logged here.
            m_mailItem.Save();
            m_mailItem.Send();
        }

        #endregion

        private void CreateRecipientList()
        {
            // Fresh lists are created before the ref call so that the wrapper only adds to them.
            // Recipients of other types, such as the originator, are dropped. A recipient whose
            // address conversion throws is skipped silently.
            m_toList = new MailAddresses();
            m_ccList = new MailAddresses();
            m_bccList = new MailAddresses();

            m_outlookRecipients.GetMailAddresses(ref m_toList, ref m_ccList, ref m_bccList);
        }
    }
}
