/*
 * Starts and stops the IPC server that publishes DSSMMapiMarshalObject. Start registers an IPC
 * channel whose port name comes from TorleVik.GetIpcPortId, then registers the singleton service
 * at the URI "message". Exit unregisters the channel. The static channel field tells whether the
 * server is up, so a repeated start is ignored until an exit has cleared the field.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace SOLLATRA.Mail.Mapi
{
    /// <summary>
    /// DSSMMapi(MAPIのIPCサーバ)の開始と終了
    /// </summary>
    static class DSSMMapiPlatformOperator
    {
        static IpcServerChannel m_serverChannel = null;

        /// <summary>
        /// ipc://{TorleVik.GetIpcPortId()}/message に DSSMMapiMarshalObject を登録する
        /// </summary>
        public static void StartDSSMMapiProc()
        {
            if (m_serverChannel != null)
                return;
            m_serverChannel = new IpcServerChannel("DSSMMapi", TorleVik.GetIpcPortId());
            // The second argument turns channel security on everywhere except on Unix platforms.
            ChannelServices.RegisterChannel(m_serverChannel, Environment.OSVersion.Platform != PlatformID.Unix);
            // Singleton mode makes every client call reach the same DSSMMapiMarshalObject, and so
            // the same MAPI session.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(DSSMMapiMarshalObject), "message", WellKnownObjectMode.Singleton);
        }

        public static void ExitDSSMMapiProc()
        {
            // プロセス終了時はチャネルも閉じられるので何もしない
            if (m_serverChannel == null || Environment.HasShutdownStarted)
                return;
            // The field is cleared after unregistering, so a later StartDSSMMapiProc can register
            // the channel again.
            ChannelServices.UnregisterChannel(m_serverChannel);
            m_serverChannel = null;
        }
    }
}
