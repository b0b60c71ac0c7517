/*
 * Holds one mail address as an address string, an optional display name and an optional byte-array
 * entry ID, plus public message ID and address-book path fields. It is serializable so it can be
 * serialized along with the MailAddresses and parameter objects that contain it.
 */
using System;

namespace SOLLATRA.Mail
{
    [Serializable]
    public class MailAddress
    {
        private string m_mailAddress;
        /// <summary>
        /// 文字列
        /// </summary>
        private string m_mailDispName;
        private Byte[] _entryID;

        public int m_MsgID;
		public string m_strNotesAddrbookPath;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MailAddress()
        {
        }
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mailaddress"></param>
		public MailAddress(string mailaddress) 
		{
			m_mailAddress = mailaddress;
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mailaddress"></param>
		/// <param name="mailDispName"></param>
		public MailAddress(string mailaddress, string mailDispName) 
		{
			// Neither argument is checked, so null or empty values are stored exactly as given.
			m_mailAddress = mailaddress;
			m_mailDispName = mailDispName;
		}
        /// <summary>
        /// メールアドレス(SMTPのみ有効)
        /// </summary>
        public string Address
        {
            get{return m_mailAddress;}
            set{m_mailAddress = value;}
        }

        /// <summary>
        /// 通常、実名として使われるものです
        /// 
        /// SMTPの時は"外部アドレス"
        /// Notesの時は"<"internetAddr">"上位プロパティー・インターネットアドレス文字列</"internetAddr">"
        /// </summary>
        public string Name
        {
            get { return m_mailDispName; }
            set { m_mailDispName = value; }
        }
        public Byte[] EntryID
        {
            // The getter hands back the stored array reference itself, so changes made to that
            // array show through this object.
            get { return _entryID; }
            set { _entryID = value; }
        }
        public override string ToString()
        {
			// Null members print as empty, so new MailAddress("a@b") shows
			// {MailAddress:<a@b>,ID:0,addressbook:""}.
			string str = string.Format("{{MailAddress:{0}<{1}>,ID:{2},addressbook:\"{3}\"}}"
                , m_mailDispName, m_mailAddress, m_MsgID, m_strNotesAddrbookPath);
			return str;
        }
    }
}
