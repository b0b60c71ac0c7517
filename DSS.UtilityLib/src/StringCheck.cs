/*
 * Makes strings fit the rules of the dictation file fields.
 */
using System.Text;

namespace DSS.UtilityLib
{
	public static class StringCheck
	{
		/// <summary>
		/// Longest author ID of the version 3 (DSS Pro) file format.
		/// </summary>
		private const int Ver3AuthorIDLength = 16;

		public struct CheckStringResult
		{
			/// <summary>
			/// The string after the check.
			/// </summary>
			public string resultCheckStr;
		}

		/// <summary>
		/// Turns a string into a legal version 3 author ID: upper case letters and digits, at most
		/// maxLength (0: the format's limit) characters; other characters are left out.
		/// </summary>
		public static CheckStringResult CheckVer3AuthorIDString(string str, int maxLength)
		{
			if (maxLength <= 0 || maxLength > Ver3AuthorIDLength)
			{
				maxLength = Ver3AuthorIDLength;
			}

			StringBuilder sb = new StringBuilder();
			foreach (char c in (str ?? string.Empty).ToUpperInvariant())
			{
				if (sb.Length < maxLength && ((c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')))
				{
					sb.Append(c);
				}
			}

			CheckStringResult result;
			result.resultCheckStr = sb.ToString();
			return result;
		}
	}
}
