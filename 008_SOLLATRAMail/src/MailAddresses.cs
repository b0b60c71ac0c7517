/*
 * Keeps an ordered, serializable list of MailAddress objects. It accepts single addresses, bare
 * address strings or the whole contents of another list. It can turn the list into a
 * comma-separated address string, a semicolon-separated display string that falls back to the
 * address when a name is missing, or a debug summary.
 */
using System.Text;
using System;
namespace SOLLATRA.Mail
{
    [Serializable]
    public class MailAddresses: System.Collections.CollectionBase
    {
        /// <summary>
        /// 新しい要素をパスへ追加します。 
        /// </summary>
        /// <param name="mailaddrs"></param>
        /// <returns>
        /// 検索パスのインデックス位置。
        /// </returns>
        public int Add(MailAddress mailaddrs)
		{
            return List.Add(mailaddrs);
		}
        /// <summary>
        /// 新しい要素をパスへ追加します。 
        /// </summary>
        /// <param name="mailaddrselist"></param>
        /// <returns>
        /// 検索パスのインデックス位置。
        /// </returns>
        public int Add(MailAddresses mailaddrselist)
		{
            // Returns the index of the last element appended, or 0 when the source is empty, so
            // appending two addresses to a list of three returns 4.
            int count = 0;
            // The same MailAddress objects are added rather than copies, so editing one through
            // either list changes both.
            foreach (MailAddress mailaddrs in mailaddrselist)
            {
                count = List.Add(mailaddrs);
            }
            return count;
		}
        /// <summary>
        /// 新しい要素をパスへ追加します。 
        /// </summary>
        /// <param name="mailaddrsstr"></param>
        /// <returns>
        /// 検索パスのインデックス位置。
        /// </returns>
        public int Add(string mailaddrsstr)
		{
            // Only the address is set and Name stays null, so Names shows the address for this
            // entry.
            MailAddress mailaddrs = new MailAddress(mailaddrsstr);
            return List.Add(mailaddrs);
		}
        /// <summary>
        /// 要素を返します。 
        /// </summary>
        /// <returns>
        /// 要素。
        /// </returns>
        public MailAddress this[int index] 
        {
            get
            {
                return (MailAddress)List[index];
            }
            set
            {
                List[index]=value;
            }
        }
        /// <summary>
        /// メールアドレス、CSVリストで返す
        /// </summary>
        /// <returns></returns>
        public string AddrsCSV()
		{
			System.Text.StringBuilder strAdders = new System.Text.StringBuilder();
            string strTmp;
			foreach (MailAddress a in List)
            {
                // The separator test looks at the text built so far. Leading entries with no
                // address therefore add nothing, not even a comma, while later ones leave an empty
                // field: [null, b, c] gives b,c but [a, null, c] gives a,,c.
                if (0 < strAdders.Length)
                {
                    strAdders.Append(',');
                }

                strTmp = a.Address;
                strAdders.Append(strTmp);
            }
            return strAdders.ToString();
        }
        /// <summary>
        /// メールアドレスの表示名、CSVで出力する
        /// </summary>
        /// <returns></returns>
        public string Names()
		{
			System.Text.StringBuilder strAdders = new System.Text.StringBuilder();
            string strTmp;
			foreach (MailAddress a in List)
            {
                if (0 < strAdders.Length)
                {
                    strAdders.Append(';');
                }

                strTmp = a.Name;
                // A null or empty Name falls back to the address, so Ann with a@x followed by an
                // unnamed b@x gives Ann;b@x.
                if(strTmp == null || strTmp.Length == 0)
                {
                    strTmp = a.Address;
                }
                strAdders.Append(strTmp);
            }
            return strAdders.ToString();
        }
        public override string ToString()
        {
			
			// Embeds AddrsCSV, so two addresses a and b show as {MailAddresses(2):"a,b"}.
			string str = string.Format("{{MailAddresses({0}):\"{1}\"}}", Count, AddrsCSV());
			return str;
        }
    }
}
