/*
 * Holds one address book's title and its AddrBookPostion string; ToString joins them as
 * title<AddrBookPostion>, and a null part prints as empty, e.g. Sales<>.
 */
namespace SOLLATRA.Mail
{
    public class AddressBook
    {
		private string m_AddrBookTitle;
		private string m_AddrBookPostion;

		public AddressBook()
		{
		}

		public string AddrBookTitle
		{
			get{return m_AddrBookTitle;}
			set {m_AddrBookTitle = value;}
		}

		public string AddrBookPostion
		{
			get{return m_AddrBookPostion;}
			set {m_AddrBookPostion = value;}
		}
		public override string ToString() {
            string str = string.Format("{0}<{1}>", m_AddrBookTitle, m_AddrBookPostion);
            return str;
		}
    }
}
