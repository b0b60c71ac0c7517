/*
 * Builds tab-separated log lines with these columns: local date, time, bracketed level, class
 * name, method name, then the message. The overloads differ only in how the message text is
 * produced. The exception overload adds one line per exception field and walks the InnerException
 * chain recursively, indenting each level further.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Text;

namespace SOLLATRA.DSSLogger
{
	/// <summary>
	/// MessageFormatter ファイル出力用メッセージフォーマットクラス
	/// </summary>
    internal class MessageFormatter
	{
        /// <summary>
        /// メッセージを出力形式(TSV)で返却する
        /// </summary>
        /// <param name="level">出力レベル(Log4Netの出力レベルキー名を完全一致で使用する事が前提)</param>
        /// <param name="className">クラス/モジュールなど出力元識別情報</param>
        /// <param name="methodName">メソッド/関数など出力元識別情報</param>
        /// <param name="message">交換対象メッセージ</param>
        /// <returns>返却メッセージ</returns>
        internal static string MessageFormat(string level, string className, string methodName, string message)
        {
            StringBuilder sb = new StringBuilder();

            // GetDataTime's output ends with a tab, so the level column follows directly.
            sb.Append(GetDataTime());

            sb.AppendFormat(
                "[{0}]\t{1}\t{2}\t",
                level,
                className,
                methodName
                );

            sb.Append(message);

            return sb.ToString();
        }

        /// <summary>
        /// メッセージを出力形式(TSV)で返却する
        /// </summary>
        /// <param name="level">出力レベル(Log4Netの出力レベルキー名を完全一致で使用する事が前提)</param>
        /// <param name="className">クラス/モジュールなど出力元識別情報</param>
        /// <param name="methodName">メソッド/関数など出力元識別情報</param>
        /// <param name="format">変換フォーマット(nullの場合には、引数をそのまま出力する)</param>
        /// <param name="args">交換対象メッセージ</param>
        /// <returns>返却メッセージ</returns>
        internal static string MessageFormat(string level, string className, string methodName, string format, params object[] args)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(GetDataTime());

            sb.AppendFormat(
                "[{0}]\t{1}\t{2}\t",
                level,
                className,
                methodName
                );

            // With a format string, args are substituted as in String.Format, and a mismatch
            // between placeholders and args throws FormatException. Without a format, each
            // argument is written followed by a space: args 1 and "a" give "1 a ".
            if (format != null)
            {
                sb.AppendFormat(format, args);
            }
            else
            {
                // args must not be null on this path, because the loop enumerates it.
                foreach (object arg in args)
                {
                    sb.AppendFormat("{0} ", arg);
                }
            }

            return sb.ToString();
        }

		/// <summary>
		/// メッセージを出力形式(TSV)で返却する
		/// </summary>
		/// <param name="level">出力レベル(Log4Netの出力レベルキー名を完全一致で使用する事が前提)</param>
		/// <param name="className">クラス/モジュールなど出力元識別情報</param>
		/// <param name="methodName">メソッド/関数など出力元識別情報</param>
        /// <param name="message">交換対象メッセージ</param>
		/// <param name="exception">交換対象例外</param>
		/// <returns>返却メッセージ</returns>
        internal static ArrayList MessageFormat(string level, string className, string methodName, string message, Exception exception)
		{
			ArrayList arrayList = new ArrayList();

            // The first list entry is the normal header line. Exception details follow as separate
            // entries, starting at indent 0.
            arrayList.Add(MessageFormat(level, className, methodName, message));

			int indent = 0;

			ExceptionFormat(arrayList, exception, indent);

			return arrayList;
		}

        internal static void ExceptionFormat(ArrayList list, Exception exception, int indent)
		{

			StringBuilder sb = new StringBuilder();
			
			// Five tabs skip the date, time, level, class and method columns, so detail lines
			// start under the message column.
			sb.Append("\t\t\t\t\t");

			// Each nesting level adds four spaces; for example, the second inner exception is
			// indented by eight.
			for (int i = 0; i < indent; i++)
			{
				sb.Append("    ");
			}

			if (exception != null)
			{
				list.Add(sb + "[Exception:Message] " + exception.Message);
				list.Add(sb + "[Exception:Source] " + exception.Source);
				list.Add(sb + "[Exception:StackTrace] " + exception.StackTrace);
				// When TargetSite is null, the null-conditional yields null and the line ends
				// right after its label. DeclaringType is different: it is written as the text
				// "null" instead.
				list.Add(sb + "[Exception:TargetSite.Module] " + exception.TargetSite?.Module);

				string declaringType = ((exception.TargetSite?.DeclaringType != null) ? exception.TargetSite.DeclaringType.FullName : "null");

				list.Add(sb + "[Exception:TargetSite.DeclaringType] " + declaringType);
				list.Add(sb + "[Exception:TargetSite.Name] " + exception.TargetSite?.Name);

				Exception innerException = exception.InnerException;

				if (innerException != null)
				{
					// The recursion depth equals the length of the inner-exception chain.
					ExceptionFormat(list, innerException, ++indent);
				}
			}
			else
			{
				// A null exception still produces one line, so the exception overload always
				// returns at least two entries.
				list.Add(sb + "[Exception] null");
			}
		}

        /// <summary>
        /// 現在日時文字列の取得
        /// </summary>
        /// <returns>現在日時文字列</returns>
        private static string GetDataTime()
        {
            // The time is local. The year is padded to four digits; month, day, hour, minute and
            // second to two; milliseconds to three, so 7 ms becomes "007". Date and time are
            // separated by a tab.
            DateTime nowDateTime = System.DateTime.Now;

            string nowDateTimeString;

            //高速化のため
            nowDateTimeString = String.Format
                (
                "{0:d4}/{1:d2}/{2:d2}\t{3:d2}:{4:d2}:{5:d2}.{6:d3}\t",
                nowDateTime.Year,
                nowDateTime.Month,
                nowDateTime.Day,
                nowDateTime.Hour,
                nowDateTime.Minute,
                nowDateTime.Second,
                nowDateTime.Millisecond
                );

            return nowDateTimeString;
        }
	}
}
