/*
 * Gathers what Send needs: a sender string, To, Cc and Bcc address lists, the subject, the body
 * text and the attachment paths. The constructor creates empty lists so callers can Add to them at
 * once.
 */
namespace SOLLATRA.Mail
{
    [System.Serializable]
    public class SendMailParams
    {
        /// <summary>
        /// 送信元
        /// </summary>
        public string From;
        /// <summary>
        /// 送信先
        /// </summary>
        public MailAddresses to;
        public MailAddresses cc;
        public MailAddresses bcc;
        /// <summary>
        /// 件名
        /// </summary>
        public string subject;
        /// <summary>
        /// メール本文テキスト
        /// </summary>
        public string text;
        public AttachFileNames Files;

        public SendMailParams()
        {
			to = new MailAddresses();
			cc = new MailAddresses();
			bcc = new MailAddresses();
            Files = new AttachFileNames();
        }
        public override string ToString()
        {
            // The body text is replaced by the literal word TEXT, and the nested lists print
            // through their own ToString.
            string str = string.Format("{{SendMailParams:\"{0}\",{1},{2},{3},\"{4}\",{5},{6}}}", From, to, cc, bcc
                , subject, "TEXT", Files);
            return str;
        }
    }
}
