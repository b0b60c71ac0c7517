/*
 * Reads two integer retry settings from a fixed key under the current user's registry hive. If the
 * key or value is missing, or the value is not an int, it falls back to 100 and 20. Each call
 * opens the key again, and nothing is cached.
 */
using System;
using Microsoft.Win32;

namespace SOLLATRA.FTP
{
    internal class FTPRegReader
    {
        private const String cReg = "SOFTWARE\\Minoza\\ODMSR6\\TransferSetting\\FTPSetting";
        private const String cIntervalReg = "RetryInterval";
        private const String cTimesReg = "RetryTimes";

        /// <summary>
        /// get interval 
        /// </summary>
        /// <returns></returns>
        public static int GetInterval()
        {
            //retry interval
            int nInterval = 100; 

            try
            {
                // Opened read-only. A null key means the default is kept.
                using (RegistryKey regFtp = Registry.CurrentUser.OpenSubKey(cReg, false))
                if (regFtp != null)
                {
                    // The unboxing cast throws when the value is missing or not stored as an int,
                    // and the empty catch then keeps 100.
                    nInterval = (int)(regFtp.GetValue(cIntervalReg));
                }
            }
            catch (Exception)
            {

            }

            return nInterval;
        }

        /// <summary>
        /// get times
        /// </summary>
        /// <returns></returns>
        public static int GetTimes()
        {
            //retry times 
            int nTimes = 20;
            try
            {
                using (RegistryKey regFtp = Registry.CurrentUser.OpenSubKey(cReg, false))
                if (regFtp != null)
                {
                    // Same rule as in GetInterval: a missing or non-int value leaves 20.
                    nTimes = (int)(regFtp.GetValue(cTimesReg));
                }
            }
            catch (Exception)
            {

            }
            return nTimes;
        }
    }
}
