using System.Runtime.InteropServices;
using SOLLATRA.SOLLATRALogger;

namespace SOLLATRA.Mail.Mapi
{
    public class TorleVikOutlook
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool OutlookSendRecv(string regUser)
        {
            return TorleVikOutlookLog.OutlookSendRecv(LogManager.GetFileLogger(ComponentType.MailMapi), regUser);
        }

        public static unsafe string[] GetProfileNameList(int* nr)
        {
            return TorleVikOutlookLog.GetProfileNameList(LogManager.GetFileLogger(ComponentType.MailMapi), nr);
        }

        public static string GetDefalutProfileName()
        {
            return TorleVikOutlookLog.GetDefalutProfileName(LogManager.GetFileLogger(ComponentType.MailMapi));
        }

        public static int GetVersion()
        {
            return TorleVikOutlookLog.GetVersion(LogManager.GetFileLogger(ComponentType.MailMapi));
        }

        public TorleVikOutlook()
        {
        }
    }
}
