/*
 * Stands in for SocketTools' FTP library csftpav8.dll: the functions that SOLLATRA.FTP.FtpClient
 * declares and DssFTPExec calls, with a client handle per session and the last error per thread.
 * The work is handed on to FluentFTP (FTP, and FTPS with implicit or explicit TLS). The last error
 * is the server's reply code, the socket error code, or the HRESULT of any other failure, and its
 * text is the reply or exception message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using FluentFTP;
using FluentFTP.Exceptions;

namespace SOLLATRA.FTP.SocketTools
{
    /// <summary>
    /// Keeps each connected FluentFTP client under a numeric handle, counted up from 1, in a
    /// dictionary locked on every access. Each call looks the handle up and runs its work through
    /// Run, which returns 0 or -1. On failure, Fail stores a code and text in thread-static fields,
    /// so FtpGetLastError and FtpGetErrorString must be called on the thread that failed. A
    /// directory listing is read in full by FtpOpenDirectory and then handed out one entry at a
    /// time by FtpGetFirstFile and FtpGetNextFile.
    /// </summary>
    public static class Csftpav8
    {
        // the option bits and results as FtpClient declares them
        private const uint ftpOptionPassive = 0x00000001;
        private const uint ftpOptionSecure = 0x00001000;
        private const uint ftpOptionSecureAuth = 0x00002000;
        private const uint ftpOptionSecureShell = 0x00004000;
        private const uint invalidClient = 0xffffffff;
        private const int ftpError = -1;

        public struct FileStatus
        {
            public string szFileName;
            public string szFileOwner;
            public string szFileGroup;
            public int bIsDirectory;
            public uint dwFileSize;
            public uint dwFileLinks;
            public uint dwFileVersion;
            public uint dwFilePerms;
            public DateTime stFileDate;
        }

        private class Session
        {
            public FluentFTP.FtpClient Client;
            public FtpListItem[] Listing;
            public int Next;
        }

        private static readonly Dictionary<uint, Session> sessions = new Dictionary<uint, Session>();
        private static uint nextHandle = 1;

        [ThreadStatic] private static uint lastError;
        [ThreadStatic] private static string lastErrorText;

        public static uint FtpConnect(string lpszHostName, uint nRemotePort, string lpszUserName, string lpszPassword, uint nTimeout, uint dwOptions, uint lpCredentials)
        {
            FluentFTP.FtpClient client = null;
            try
            {
                if ((dwOptions & ftpOptionSecureShell) != 0)
                    throw new NotSupportedException("SFTP (secure shell) is not available through this library");

                client = new FluentFTP.FtpClient(lpszHostName, lpszUserName, lpszPassword, (int)nRemotePort);
                client.Config.ConnectTimeout = client.Config.ReadTimeout = client.Config.DataConnectionConnectTimeout
                    = client.Config.DataConnectionReadTimeout = (int)nTimeout * 1000;
                client.Config.DataConnectionType = (dwOptions & ftpOptionPassive) != 0 ? FtpDataConnectionType.AutoPassive : FtpDataConnectionType.AutoActive;
                if ((dwOptions & ftpOptionSecureAuth) != 0)
                    client.Config.EncryptionMode = FtpEncryptionMode.Explicit;
                else if ((dwOptions & ftpOptionSecure) != 0)
                    client.Config.EncryptionMode = FtpEncryptionMode.Implicit;
                // the callers give no certificate store to check the server against
                client.Config.ValidateAnyCertificate = true;
                client.Connect();

                lock (sessions)
                {
                    uint handle = nextHandle++;
                    sessions[handle] = new Session { Client = client };
                    return handle;
                }
            }
            catch (Exception e)
            {
                if (client != null) client.Dispose();
                Fail(e);
                return invalidClient;
            }
        }

        public static int FtpDisconnect(uint hClient)
        {
            Session s;
            lock (sessions)
            {
                if (sessions.TryGetValue(hClient, out s)) sessions.Remove(hClient);
            }
            return Run(s, () => { try { s.Client.Disconnect(); } finally { s.Client.Dispose(); } });
        }

        public static int FtpPutFile(uint hClient, string lpszLocalFile, string lpszRemoteFile, uint dwOptions, uint dwReserved)
        {
            Session s = Get(hClient);
            return Run(s, () => Check(s.Client.UploadFile(lpszLocalFile, lpszRemoteFile, FtpRemoteExists.Overwrite), lpszRemoteFile));
        }

        /// <summary>
        /// This stub ignores dwOptions and dwOffset: every download starts at the first byte and
        /// overwrites the whole local file. In SocketTools, a nonzero dwOffset starts the transfer
        /// at that byte offset.
        /// </summary>
        public static int FtpGetFile(uint hClient, string lpszLocalFile, string lpszRemoteFile, uint dwOptions, uint dwOffset)
        {
            Session s = Get(hClient);
            return Run(s, () => Check(s.Client.DownloadFile(lpszLocalFile, lpszRemoteFile, FtpLocalExists.Overwrite), lpszRemoteFile));
        }

        public static int FtpDeleteFile(uint hClient, string lpszFileName)
        {
            Session s = Get(hClient);
            return Run(s, () => s.Client.DeleteFile(lpszFileName));
        }

        public static int FtpRenameFile(uint hClient, string lpszOldFileName, string lpszNewFileName)
        {
            Session s = Get(hClient);
            return Run(s, () => s.Client.Rename(lpszOldFileName, lpszNewFileName));
        }

        public static int FtpCommand(uint hClient, string lpszCommand, string lpszParam)
        {
            Session s = Get(hClient);
            return Run(s, () =>
            {
                FtpReply reply = s.Client.Execute(lpszParam == null ? lpszCommand : lpszCommand + " " + lpszParam);
                if (!reply.Success) throw new FtpCommandException(reply);
            });
        }

        public static int FtpOpenDirectory(uint hClient, string lpszDirectory)
        {
            Session s = Get(hClient);
            return Run(s, () => { s.Listing = s.Client.GetListing(lpszDirectory, FtpListOption.ForceList); s.Next = 0; });
        }

        public static int FtpGetFirstFile(uint hClient, ref FileStatus lpFileStatus)
        {
            Session s = Get(hClient);
            if (s != null) s.Next = 0;
            return FtpGetNextFile(hClient, ref lpFileStatus);
        }

        public static int FtpGetNextFile(uint hClient, ref FileStatus lpFileStatus)
        {
            Session s = Get(hClient);
            if (s == null || s.Listing == null || s.Next >= s.Listing.Length)
            {
                if (s != null) SetError(0, "");
                return ftpError;
            }
            FtpListItem item = s.Listing[s.Next++];
            lpFileStatus.szFileName = item.Name;
            lpFileStatus.szFileOwner = item.RawOwner;
            lpFileStatus.szFileGroup = item.RawGroup;
            lpFileStatus.bIsDirectory = item.Type == FtpObjectType.Directory ? 1 : 0;
            lpFileStatus.dwFileSize = (uint)Math.Max(0, item.Size);
            lpFileStatus.dwFileLinks = (uint)Math.Max(0, item.LinkCount);
            lpFileStatus.dwFileVersion = 0;
            // one hex digit per owner/group/world, as FtpClient's file* constants have them
            lpFileStatus.dwFilePerms = Convert.ToUInt32(Math.Max(0, item.Chmod).ToString(), 16) | (item.Type == FtpObjectType.Link ? 0x1000u : 0);
            lpFileStatus.stFileDate = item.Modified;
            return 0;
        }

        public static int FtpCloseDirectory(uint hClient)
        {
            Session s = Get(hClient);
            return Run(s, () => s.Listing = null);
        }

        public static uint FtpGetLastError()
        {
            return lastError;
        }

        public static int FtpGetErrorString(uint dwError, StringBuilder lpszError, int cbError)
        {
            string text = dwError == lastError ? lastErrorText ?? "" : "";
            if (text.Length >= cbError) text = text.Substring(0, Math.Max(0, cbError - 1));
            lpszError.Length = 0;
            lpszError.Append(text);
            return text.Length;
        }

        private static Session Get(uint hClient)
        {
            lock (sessions)
            {
                Session s;
                sessions.TryGetValue(hClient, out s);
                return s;
            }
        }

        private static void Check(FtpStatus status, string remote)
        {
            if (status == FtpStatus.Failed) throw new IOException("transfer of " + remote + " failed");
        }

        private static int Run(Session s, Action work)
        {
            if (s == null)
            {
                Fail(new InvalidOperationException("invalid client handle"));
                return ftpError;
            }
            try
            {
                work();
                return 0;
            }
            catch (Exception e)
            {
                Fail(e);
                return ftpError;
            }
        }

        private static void Fail(Exception e)
        {
            for (Exception x = e; x != null; x = x.InnerException)
            {
                uint code;
                if (x is FtpCommandException && uint.TryParse(((FtpCommandException)x).CompletionCode, out code))
                {
                    SetError(code, x.Message);
                    return;
                }
                if (x is SocketException)
                {
                    SetError((uint)((SocketException)x).ErrorCode, x.Message);
                    return;
                }
            }
            SetError((uint)e.HResult, e.Message);
        }

        private static void SetError(uint code, string text)
        {
            lastError = code;
            lastErrorText = text;
        }
    }
}
