/*
 * Holds one library client handle per instance and sends every operation through it. Connect first
 * drops any earlier session, builds the option bits and retries until it gets a handle. The
 * transfer and listing methods refuse to run without a handle and report EFTPNotConnected. Each
 * failing step goes through SetError, which stores a DSSFtpException in m_error and returns its
 * result code. Callers get the code directly and the details through error() or the two
 * properties.
 */
using System;
using System.Threading;
using SOLLATRA.FTP.SocketTools;

namespace SOLLATRA.FTP
{
    //
    // one FTP session over the SocketTools FTP library; DssFTP hands every call to this class //
    // a failed call returns its EnumDSSFTPResult and keeps the exception for error() //
    //
    public class DssFTPExec
    {
        // FTP reply "530 Not logged in": the server refused the user name or password //
        private const uint cNotLoggedIn = 530;

        /// <summary>
        /// invalidClient means there is no session. Connect sets a real handle, and Disconnect puts
        /// this value back after its library call returns.
        /// </summary>
        private uint m_hClient = Constants.invalidClient;
        /// <summary>
        /// Starts as a normal result and is replaced only on failure, so after a success error()
        /// still returns the most recent earlier failure.
        /// </summary>
        private DSSFtpException m_error = new DSSFtpException(EnumDSSFTPResult.EnumFTPNormal, null);

        public EnumDSSFTPResult Connect(FtpConnect connect)
        {
            // The result is ignored here; either way, the old handle is cleared before the new
            // connect.
            Disconnect();
            // Passive mode is one bit, and the protocol adds at most one security bit. A protocol
            // value not listed in the switch leaves the plain FTP options.
            uint options = connect.isPassive ? FtpClient.ftpOptionPassive : FtpClient.ftpOptionNone;
            switch (connect.protocol)
            {
                case FtpConnect.FtpProtocolTypeFtpS:
                    options |= FtpClient.ftpOptionSecure;
                    break;
                case FtpConnect.FtpProtocolTypeFtpES:
                    options |= FtpClient.ftpOptionSecureAuth;
                    break;
                case FtpConnect.FtpProtocolTypeSFtp:
                    options |= FtpClient.ftpOptionSecureShell;
                    break;
            }

            // retry as the transfer settings say; a refused login is not retried //
            int times = FTPRegReader.GetTimes();
            // retry counts the attempts already made. GetTimes() of 2 allows up to three connects
            // with two waits between them; a value of 0 or less gives one connect and no wait.
            for (int retry = 0; ; retry++)
            {
                m_hClient = Csftpav8.FtpConnect(connect.hostName, connect.port, connect.userName, connect.password,
                    FtpClient.ftpTimeout, options, 0);
                if (m_hClient != Constants.invalidClient)
                {
                    return EnumDSSFTPResult.EnumFTPNormal;
                }
                if (Csftpav8.FtpGetLastError() == cNotLoggedIn)
                {
                    return SetError(new DSSFtpException(EnumDSSFTPResult.EFTPLoginError));
                }
                if (retry >= times)
                {
                    return SetError(new DSSFtpException(EnumDSSFTPResult.EFTPConnectError));
                }
                Thread.Sleep(FTPRegReader.GetInterval());
            }
        }

        public EnumDSSFTPResult Disconnect()
        {
            if (m_hClient == Constants.invalidClient)
            {
                return EnumDSSFTPResult.EnumFTPNormal;
            }
            int res = Csftpav8.FtpDisconnect(m_hClient);
            m_hClient = Constants.invalidClient;
            return Check(res, EnumDSSFTPResult.EFTPDisconnectError);
        }

        public EnumDSSFTPResult Upload(String szLocalFileName, String szRemoteFileName)
        {
            if (m_hClient == Constants.invalidClient)
            {
                return NotConnected();
            }
            // make the folders of the remote path first; MKD of a folder that is there fails and is ignored //
            string[] folders = szRemoteFileName.Replace('\\', '/').Split('/');
            // For /in/day\a.txt the pieces are "", "in", "day" and "a.txt". MKD is sent for /in/
            // and then /in/day/, and the last piece, the file name, is skipped.
            string folder = "";
            for (int i = 0; i < folders.Length - 1; i++)
            {
                folder += folders[i] + "/";
                if (folders[i].Length > 0)
                {
                    Csftpav8.FtpCommand(m_hClient, "MKD", folder);
                }
            }
            // The put still uses the name as given, with any backslashes unchanged.
            return Check(Csftpav8.FtpPutFile(m_hClient, szLocalFileName, szRemoteFileName, FtpClient.ftpTransferDefault, 0),
                EnumDSSFTPResult.EFTPUploadError);
        }

        public EnumDSSFTPResult Download(String szLocalFileName, String szRemoteFileName)
        {
            if (m_hClient == Constants.invalidClient)
            {
                return NotConnected();
            }
            return Check(Csftpav8.FtpGetFile(m_hClient, szLocalFileName, szRemoteFileName, FtpClient.ftpTransferDefault, 0),
                EnumDSSFTPResult.EFTPDownloadError);
        }

        public EnumDSSFTPResult Delete(String szRemoteFileName)
        {
            if (m_hClient == Constants.invalidClient)
            {
                return NotConnected();
            }
            return Check(Csftpav8.FtpDeleteFile(m_hClient, szRemoteFileName), EnumDSSFTPResult.EFTPDeleteError);
        }

        public EnumDSSFTPResult Rename(String from, String to)
        {
            if (m_hClient == Constants.invalidClient)
            {
                return NotConnected();
            }
            return Check(Csftpav8.FtpRenameFile(m_hClient, from, to), EnumDSSFTPResult.EFTPRenameError);
        }

        public EnumDSSFTPResult FileList(String szRemoteDir, ref DirFileList fileList)
        {
            if (m_hClient == Constants.invalidClient)
            {
                return NotConnected();
            }
            // The caller's list is replaced before the directory is opened, so if the open fails
            // the list comes back empty.
            fileList = new DirFileList();
            if (Csftpav8.FtpOpenDirectory(m_hClient, szRemoteDir) == FtpClient.ftpError)
            {
                return SetError(new DSSFtpException(EnumDSSFTPResult.EFTPFileListError));
            }
            Csftpav8.FileStatus status = new Csftpav8.FileStatus();
            // Entries are read until the library returns ftpError. Here that just ends the listing
            // and does not count as a failure.
            for (int res = Csftpav8.FtpGetFirstFile(m_hClient, ref status); res != FtpClient.ftpError;
                res = Csftpav8.FtpGetNextFile(m_hClient, ref status))
            {
                DirFile file = new DirFile();
                file.szFileName = status.szFileName;
                file.szFileOwner = status.szFileOwner;
                file.szFileGroup = status.szFileGroup;
                // Any nonzero flag counts as a directory.
                file.isDirectory = status.bIsDirectory != 0;
                file.dwFileSize = status.dwFileSize;
                file.dwFileLinks = status.dwFileLinks;
                file.dwFileVersion = status.dwFileVersion;
                file.dwFilePerms = status.dwFilePerms;
                file.stFileDate = status.stFileDate;
                fileList.Add(file);
            }
            Csftpav8.FtpCloseDirectory(m_hClient);
            return EnumDSSFTPResult.EnumFTPNormal;
        }

        public uint GetLatestLibErrorCode
        {
            get { return m_error.LocalError; }
        }

        public String GetLatestLibErrorText
        {
            get { return m_error.GetLatestLibErrorText; }
        }

        public DSSFtpException error()
        {
            return m_error;
        }

        private EnumDSSFTPResult Check(int res, EnumDSSFTPResult eErr)
        {
            // Only ftpError counts as a failure; any other return value is treated as success.
            if (res == FtpClient.ftpError)
            {
                return SetError(new DSSFtpException(eErr));
            }
            return EnumDSSFTPResult.EnumFTPNormal;
        }

        private EnumDSSFTPResult NotConnected()
        {
            return SetError(new DSSFtpException(EnumDSSFTPResult.EFTPNotConnected, null));
        }

        private EnumDSSFTPResult SetError(DSSFtpException e)
        {
            m_error = e;
            return e.ErrType;
        }
    }
}
