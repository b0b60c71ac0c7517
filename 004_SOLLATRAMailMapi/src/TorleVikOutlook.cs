/*
 * Static entry points that each get the EmailFTP file logger from LogManager and forward to the
 * matching TorleVikOutlookLog method, so callers never supply a logger themselves. Each call
 * requests the logger again rather than caching it.
 */
using System.Runtime.InteropServices;
using SOLLATRA.DSSLogger;

namespace SOLLATRA.Mail.Mapi
{
    public class TorleVikOutlook
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool OutlookSendRecv(string regUser)
        {
            return TorleVikOutlookLog.OutlookSendRecv(LogManager.GetFileLogger(ComponentType.EmailFTP), regUser);
        }

        /// <summary>
        /// The pointer is passed through untouched; the caller must supply a valid int location.
        /// </summary>
        public static unsafe string[] GetProfileNameList(int* nr)
        {
            return TorleVikOutlookLog.GetProfileNameList(LogManager.GetFileLogger(ComponentType.EmailFTP), nr);
        }

        public static string GetDefalutProfileName()
        {
            return TorleVikOutlookLog.GetDefalutProfileName(LogManager.GetFileLogger(ComponentType.EmailFTP));
        }

        public static int GetVersion()
        {
            return TorleVikOutlookLog.GetVersion(LogManager.GetFileLogger(ComponentType.EmailFTP));
        }

        public TorleVikOutlook()
        {
        }
    }
}
