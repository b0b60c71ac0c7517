/*
 * Converts between DateTime and text of the form yyyy-MM-ddTHH:mm:ss.fff. DateTime.MinValue and
 * null stand for each other: GetValue turns empty or unparsable text into MinValue, and GetString
 * turns MinValue into null.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace OptionManagement
{
    /// <summary>
    /// DateTimeStringClass
    /// </summary>
    public class DateTimeString
    {
        /// <summary>
        /// DateTimeString
        /// </summary>
        public DateTimeString()
        {
        }

        /// <summary>
        /// DateTime型へ変換し返します。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DateTime GetValue(String value)
        {
            if (value == null || value == "")
            {
                return DateTime.MinValue;
            }

            // Replacing T with a dash lets a single Split give year, month, day and time. Exactly
            // four parts are required, so text with a trailing -09:00 offset (five parts) returns
            // MinValue.
            String strConv = value.Replace('T', '-');
            List<String> strList = new List<String>(strConv.Split('-'));
            List<String> strTimeList = null;
            if (strList.Count != 4)
            {
                return DateTime.MinValue;
            }

            // The time must split into exactly three colon-separated parts, so a +09:00 offset
            // gives five parts and returns MinValue.
            strTimeList = new List<string>(strList[3].Split(':'));
            if (strTimeList.Count != 3)
            {
                return DateTime.MinValue;
            }

            String strMillisecond = "000";
            int intDot = strTimeList[2].LastIndexOf('.');
            if (intDot >= 0)
            {
                // The fraction is right-padded to three digits: .5 gives 500 ms and .05 gives 50
                // ms. A fraction like .1234 gives 1234, which the DateTime constructor rejects, so
                // the result is MinValue.
                strMillisecond = strTimeList[2].Substring(intDot + 1).PadRight(3, '0');
                strTimeList[2] = strTimeList[2].Substring(0, intDot);
            }

            DateTime dtSetting = DateTime.MinValue;
            // Any failure in Int32.Parse or the DateTime constructor, such as month 13 or a
            // trailing Z, leaves dtSetting at MinValue.
            try
            {
                int intYear = Int32.Parse(strList[0]);
                int intMonth = Int32.Parse(strList[1]);
                int intDay = Int32.Parse(strList[2]);
                int intHour = Int32.Parse(strTimeList[0]);
                int intMinute = Int32.Parse(strTimeList[1]);
                int intSecond = Int32.Parse(strTimeList[2]);
                int iMillisecond = Int32.Parse(strMillisecond);
                
                dtSetting = new DateTime(intYear, intMonth, intDay, intHour,
                                 intMinute, intSecond, iMillisecond);
            }
            catch (Exception)
            {

            }
            return dtSetting;
        }

        /// <summary>
        /// String型へ変換し返します。
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string GetString(DateTime dateTime)
        {
            if (dateTime == DateTime.MinValue)
            {
                return null;
            }

            // The s format gives yyyy-MM-ddTHH:mm:ss, and the milliseconds are appended as exactly
            // three digits (7 ms becomes .007). Ticks below one millisecond are dropped, and the
            // output has the shape GetValue accepts.
            StringBuilder value = new StringBuilder(dateTime.ToString("s"));
            value.Append('.');
            value.Append(String.Format("{0:D03}", dateTime.Millisecond));
            return value.ToString();
        }
    }
}
