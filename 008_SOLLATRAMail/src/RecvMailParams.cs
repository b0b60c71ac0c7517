using System;

namespace SOLLATRA.Mail
{
    [Serializable]
    public class RecvMailParams
    {
        /// <summary>
        /// Message ID, for Net (POP) It is index.
        /// </summary>
        public int nMessageID;
        /// <summary>
        /// MessageSize
        /// Message size, in bytes.
        /// </summary>
        public int MessageSize;
        public MailAddress From;
        /// <summary>
        /// 送信先
        /// </summary>
        public MailAddresses to;
        public MailAddresses cc;
        /// <summary>
        /// 件名
        /// </summary>
        public string subject;
        /// <summary>
        /// メール本文テキスト
        /// </summary>
        public string text;
        public DateTime date;
        public AttachFileNames Files;
        /// <summary>
        /// PopのメールUID
        /// </summary>
        public string UID;
        /// <summary>
        /// IMAPメールUID
        /// </summary>
        public uint imapUID;
        public string eid;
        /// <summary>
        /// Imapフォルダー名
        /// </summary>
        public string folder;
		public MailAddresses ReplyTo;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RecvMailParams()
        {
			From = new MailAddress();
			to = new MailAddresses();
			cc = new MailAddresses();
            Files = new AttachFileNames();
			ReplyTo = new MailAddresses();
        }
        public override string ToString()
        {
            string str = string.Format("{{RecvMailParams:{0},{1},{2},{3},{4},\"{5}\",{6},{7},{8},\"{9}\",{10},\"{11}\"}}", nMessageID, MessageSize, From, to, cc, subject, "TEXT", date, Files, UID, imapUID, folder);
            return str;
        }
    }
}
