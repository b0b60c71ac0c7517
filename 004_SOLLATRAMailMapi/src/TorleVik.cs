/*
 * Builds the per-process IPC port name from the current process id; for example, process 1234 gets
 * "DSSMMapi_1234".
 */
using System.Diagnostics;

namespace SOLLATRA.Mail.Mapi
{
    public static class TorleVik
    {
        /// <summary>
        /// DSSMMapiのIPCポート名(プロセスごと)
        /// </summary>
        public static string GetIpcPortId()
        {
            return "DSSMMapi_" + Process.GetCurrentProcess().Id;
        }
    }
}
