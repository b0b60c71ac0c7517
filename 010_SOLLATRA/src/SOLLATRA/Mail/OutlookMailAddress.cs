using System;
using System.Linq;
using System.Reflection;
using SOLLATRA.Mail;

namespace SOLLATRA.Mail
{
	/// <summary>
	/// This class covers mail address processing of Outlook message.
	/// </summary>
    class OutlookMailAddress
    {
        public static MailAddress ExtractSenderMailAddress(Microsoft.Office.Interop.Outlook.MailItem mail)
        {
            if (mail == null)
            {
                throw new ArgumentNullException();
            }

            if (mail.SenderEmailType == "EX")
            {
                return new MailAddress(GetSmtpAddress(mail.Sender), mail.Sender.Name);
            }
            return new MailAddress(mail.SenderEmailAddress, mail.Sender.Name);
        }

        /// <summary>
        /// Creates a new MailAddress object from Outlook Recipient object.
        /// </summary>
        /// <param name="recipient">Outlook Recipient object.</param>
        /// <returns>
        /// Returns a new MailAddress object from Outlook Recipient object.
        /// </returns>
        public static MailAddress CreateMailAddressFrom(Microsoft.Office.Interop.Outlook.Recipient recipient)
        {            
            recipient.Resolve();
            string emailAddress;
            if (recipient.Resolved && recipient.AddressEntry != null)
            {
                emailAddress = GetSmtpAddress(recipient.AddressEntry);
            }
            else
            {
                emailAddress = recipient.Address;
            }
            return new MailAddress(emailAddress, recipient.Name);
        }

        /// <summary>
        /// Gets smtp address from Outlook AddressEntry.
        /// </summary>
        /// <param name="addressEntry">Outlook AddressEntry.</param>
        /// <returns>
        /// Returns smtp address from Outlook AddressEntry.
        /// </returns>
        private static string GetSmtpAddress(Microsoft.Office.Interop.Outlook.AddressEntry addressEntry)
        {
            const string schemaName = @"http://schemas.microsoft.com/mapi/proptag/0x39FE001E";

            if (addressEntry.Type == "EX")
            {
                if (addressEntry.AddressEntryUserType == 0 || addressEntry.AddressEntryUserType == Microsoft.Office.Interop.Outlook.OlAddressEntryUserType.olExchangeRemoteUserAddressEntry)
                {
                    Microsoft.Office.Interop.Outlook.ExchangeUser exchange = addressEntry.GetExchangeUser();
                    if (exchange != null)
                    {
                        return exchange.PrimarySmtpAddress;
                    }
                }
                else
                {
                    return addressEntry.PropertyAccessor.GetProperty(schemaName);
                }
            }
            else
            {
                return addressEntry.Address;
            }
            throw new GalraZoException("Failed to get the smtp address.");
        }
    }
}
