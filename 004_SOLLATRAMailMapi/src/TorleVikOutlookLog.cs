/*
 * Static wrappers over MapiProfiles that take a logger. Only OutlookSendRecv writes to that
 * logger. These wrappers answer profile questions and start no MAPI session.
 */
using MAPI32;
using SOLLATRA.DSSLogger;

namespace SOLLATRA.Mail.Mapi
{
    /// <summary>
    /// Outlook(MAPI)のプロファイル情報
    /// </summary>
    static class TorleVikOutlookLog
    {
        /// <summary>
        /// 送受信  MAPIは送信時に配信済みなので、プロファイルがあるかを返す
        /// </summary>
        public static bool OutlookSendRecv(IDssLog log, string regUser)
        {
            log.Info("TorleVikOutlookLog", "OutlookSendRecv", regUser);
            // No mail is transferred here; the result is true only when the profile has a "Store"
            // value.
            return MapiProfiles.GetValue(regUser, "Store") != null;
        }

        public static unsafe string[] GetProfileNameList(IDssLog log, int* nr)
        {
            string[] names = MapiProfiles.GetProfileNames();
            *nr = names.Length;
            return names;
        }

        public static string GetDefalutProfileName(IDssLog log)
        {
            return MapiProfiles.GetDefaultProfile();
        }

        public static int GetVersion(IDssLog log)
        {
            return MapiProfiles.GetVersion();
        }
    }
}
