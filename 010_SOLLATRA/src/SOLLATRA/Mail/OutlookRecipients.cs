using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;
using SOLLATRA.DSSLogger;
using System.Reflection;

namespace SOLLATRA.Mail
{
    /// <summary>
    /// The recipient collection (To, CC, and BCC recipients).
    /// The object has among others the functionality to get mail addresses of recipients.
    /// </summary>
    class OutlookRecipients : IOutlookRecipients
    {
        private Microsoft.Office.Interop.Outlook.Recipients m_recipients;

        public OutlookRecipients(Microsoft.Office.Interop.Outlook.Recipients recipients)
        {
            m_recipients = recipients;
        }

        /// <summary>
        /// Gets the Count of this collection. 
        /// If Recipients is null, it returns 0.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_recipients != null)
                {
                    return m_recipients.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Sets mail addresses of To, CC, and BCC recipients.
        /// </summary>
        /// <param name="to">The mail address for the To recipient.</param>
        /// <param name="cc">The mail address for the CC recipient.</param>
        /// <param name="bcc">The mail address for the BCC recipient.</param>
        public void SetMailAddresses(MailAddresses to, MailAddresses cc = null, MailAddresses bcc = null)
        {
            int resultCount = m_recipients.Count;
            for (int i = 1; i <= resultCount; i++)
            {
                m_recipients.Remove(1);
            }

            foreach (MailAddress mailAddress in to)
            {
                Recipient recipient = m_recipients.Add(String.IsNullOrEmpty(mailAddress.Name) ? mailAddress.Address : mailAddress.Name);
                recipient.Type = (int)OlMailRecipientType.olTo;
            }
            if (cc != null)
            {
                foreach (MailAddress mailAddress in cc)
                {
                    Recipient recipient = m_recipients.Add(String.IsNullOrEmpty(mailAddress.Name) ? mailAddress.Address : mailAddress.Name);
                    recipient.Type = (int)OlMailRecipientType.olCC;
                }
            }
            if (bcc != null)
            {
                foreach (MailAddress mailAddress in bcc)
                {
                    Recipient recipient = m_recipients.Add(String.IsNullOrEmpty(mailAddress.Name) ? mailAddress.Address : mailAddress.Name);
                    recipient.Type = (int)OlMailRecipientType.olBCC;
                }
            }

            m_recipients.ResolveAll();
            foreach (Recipient i in m_recipients)
            {
                if (i.Resolved == false)
                {
                    IDssLog logger = LogManager.GetFileLogger(ComponentType.EmailFTP);
                    logger.Warn(MethodBase.GetCurrentMethod(), "ODMS could not resolved the e-mail address.");
                    break;
                }
            }
        }


        /// <summary>
        /// Gets To, CC, and BCC recipients.
        /// </summary>
        /// <param name="to">Corresponds with to of mail address.</param>
        /// <param name="cc">Corresponds with cc of mail address.</param>
        /// <param name="bcc">Corresponds with bcc of mail address.</param>
        public void GetMailAddresses(ref MailAddresses to, ref MailAddresses cc, ref MailAddresses bcc)
        {
            foreach (Microsoft.Office.Interop.Outlook.Recipient recipient in m_recipients)
            {
                try
                {
                    MailAddress mailAddress = OutlookMailAddress.CreateMailAddressFrom(recipient);
                    // OlMailRecipientType : olOriginator, olTo, olCC, olBCC.
                    switch (recipient.Type)
                    {
                        case (int)OlMailRecipientType.olTo:
                            to.Add(mailAddress);
                            break;
                        case (int)OlMailRecipientType.olCC:
                            cc.Add(mailAddress);
                            break;
                        case (int)OlMailRecipientType.olBCC:
                            bcc.Add(mailAddress);
                            break;
                        default:
                            break;
                    }
                }
                catch
                {
                 // Ignore any error.
                }
            }
        }
    }
}
