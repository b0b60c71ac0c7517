/*
 * Keeps an ordered, serializable list of RecvMailParams, the form in which Recvlist hands back
 * messages. It adds a typed indexer and a debug string.
 */
using System;
using System.Collections;

namespace SOLLATRA.Mail
{
    [Serializable]
    public class RecvMailParamses: System.Collections.CollectionBase
    {
        /// <summary>
        /// 新しい要素を追加します。 
        /// </summary>
        /// <param name="mailaddrs"></param>
        /// <returns>
        /// 追加した要素のインデックス位置。
        /// </returns>
        public int Add(RecvMailParams mailaddrs)
		{
            return List.Add(mailaddrs);
		}

        public RecvMailParams this[int index] 
        {
            get
            {
                return (RecvMailParams)List[index];
            }
            set
            {
                List[index]=value;
            }
        }
        public override string ToString()
        {
			string str = "{RecvMailParamses:";
			foreach(RecvMailParams recvparam in this)
			{
				// Each element's own ToString is appended with a trailing comma, so an empty list
				// prints {RecvMailParamses:}.
				str += recvparam + ",";
			}
			str += "}";
			return str;
        }
    }
}
