/*
 * Abstracts a recipient collection. SetMailAddresses fills To, Cc and Bcc (Cc and Bcc optional),
 * and GetMailAddresses reads them back through ref parameters.
 */
namespace SOLLATRA.Mail
{
    public interface IOutlookRecipients
    {
        /// <summary>
        /// 追加された数
        /// </summary>
        int Count { get; }

        void SetMailAddresses(MailAddresses to, MailAddresses cc = null, MailAddresses bcc = null);
        void GetMailAddresses(ref MailAddresses to, 
                              ref MailAddresses cc, 
                              ref MailAddresses bcc);
    }
}
