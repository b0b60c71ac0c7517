/*
 * Keeps an ordered, serializable list of attachment file path strings. CollectionBase's inner List
 * does the storage and indexing. The class can print the list for debugging or build a line of
 * text naming each file by its base name.
 */
using System;

namespace SOLLATRA.Mail
{
    [Serializable]
    public class AttachFileNames: System.Collections.CollectionBase
    {
        /// <summary>
        /// 新しい要素を検索パスへ追加します。 
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns>
        /// 検索パスのインデックス位置。
        /// </returns>
        public int Add(string filepath)
		{
            // Returns the zero-based index where the path was stored; duplicate paths are not
            // checked and are simply added again.
            return List.Add(filepath);
		}

        /// <summary>
        /// filepath
        /// </summary>
        public string this[int index] 
        {
            get
            {
                return (string)List[index];
            }
            set
            {
                List[index]=value;
            }
        }
        public override string ToString()
        {
			// Doubled braces print literal braces, so the paths a and b give
			// {AttachFileNames(2):a,b,} with a trailing comma.
			string str = string.Format("{{AttachFileNames({0}):", Count);
			foreach(string filepath in this)
			{
				str += filepath + ",";
			}
			str += "}";
			return str;
        }
        /// <summary>
        /// 添付ファイル名をメール本文に付け足します
        /// </summary>
        /// <returns></returns>
        public string FileNamesString() 
        {
            System.Text.StringBuilder strFileNameText = new System.Text.StringBuilder();
            string fmt = "(See attached file: {0})";
            foreach (string f in this)
            {
                // Only the file name part is kept, and entries run together with no separator:
                // C:\x\a.txt and b.pdf give (See attached file: a.txt)(See attached file: b.pdf),
                // while an empty list gives an empty string.
                strFileNameText.AppendFormat(fmt, System.IO.Path.GetFileName(f));
            }
            return strFileNameText.ToString();
        }

    }
} 
