using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace SOLLATRA.FTP
{
    // refer to FTPv6.h //
    public class FtpClient
    {
        public const int ftpError = -1;

        public const int ftpPortDefault = 21;
        public const int ftpPortSecure = 990;
        public const int ftpTimeout = 60;

        public const uint fileSymbolicLink      = 0x1000;
        public const uint fileOwnerRead         = 0x0400;
        public const uint fileOwnerWrite        = 0x0200;
        public const uint fileOwnerExecute      = 0x0100;
        public const uint fileGroupRead         = 0x0040;
        public const uint fileGroupWrite        = 0x0020;
        public const uint fileGroupExecute      = 0x0010;
        public const uint fileWorldRead         = 0x0004;
        public const uint fileWorldWrite        = 0x0002;
        public const uint fileWorldExecute      = 0x0001;

        public const uint ftpOptionNone = 0x00000000;
        public const uint ftpOptionPassive = 0x00000001;
        public const uint ftpOptionNATRouter = 0x00000002;
        public const uint ftpOptionNoAuth = 0x00000004;
        public const uint ftpOptionSecure = 0x00001000;
        public const uint ftpOptionSecureAuth = 0x00002000;
        public const uint ftpOptionSecureShell = 0x00004000;

        public const uint ftpOptionDefault = 0x00000001;

        public const uint fileTypeAscii = 0x0000;
        public const uint fileTypeEbcdic = 0x0001;
        public const uint fileTypeImage = 0x0002;

        public const uint fileTypeText = 0x0000;
        public const uint fileTypeBinary = 0x0002;

        public const uint ftpTransferDefault = 0x0000;
        public const uint ftpTransferAppend = 0x0001;

        public const int ftpStatusUnused = 0;
        public const int ftpStatusIdle = 1;
        public const int ftpStatusConnect = 2;
        public const int ftpStatusRead = 3;
        public const int ftpStatusWrite = 4;
        public const int ftpStatusDisconnect = 5;
        public const int ftpStatusOpenfile = 6;
        public const int ftpStatusClosefile = 7;
        public const int ftpStatusGetfile = 8;
        public const int ftpStatusPutfile = 9;
        public const int ftpStatusFilelist = 10;

        /*
        //
        // Query for the last socket error that occurred
        //
        WINAPI FtpGetLastError(void);

        //
        // Set an error code for the last socket error that occurred
        //
        WINAPI FtpSetLastError(DWORD dwError);

        //
        // Lookup an error string based on the specified error code
        //
        WINAPI FtpGetErrorStringA(DWORD dwError, LPTSTR lpszError, int cbError);
        */

        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpGetLastError")]
        public static extern uint GetLastError();
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpSetLastError")]
        public static extern uint SetLastError(uint dwError);
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpGetErrorStringA")]
        public static extern int GetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPStr)]StringBuilder lpszError, int cbError);

        /*
        //
        // Initialize the library and validate the specified license key
        //
        WINAPI FtpInitialize(LPCTSTR lpszLicenseKey);

         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpInitializeA")]
        public static extern int Initialize([MarshalAs(UnmanagedType.LPStr)]string lpszRuntimeKey, uint dwReserved);

        /*
        //
        // Allocate credentials used to secure the session, defining security policies and application data
        //
        WINAPI FtpCreateSecurityCredentials(DWORD dwProtocol, DWORD dwOptions, LPCTSTR lpszUserName, LPCTSTR lpszPassword, LPCTSTR lpszCertStore, LPCTSTR lpszCertName, DWORD dwReserved, LPHCREDENTIALS lphCreds);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpCreateSecurityCredentialsA")]
        public static extern int CreateSecurityCredentials(uint dwProtocol, uint dwOptions, [MarshalAs(UnmanagedType.LPStr)]string lpszUserName,
            [MarshalAs(UnmanagedType.LPStr)]string lpszPassword,
            [MarshalAs(UnmanagedType.LPStr)]string lpszCertStore,
            [MarshalAs(UnmanagedType.LPStr)]string lpszCertName,
            uint lpvReserved,
            ref uint lppCredentials);

        /*
        //
        // Log in to the server with the specified user name and password
        //
        WINAPI FtpLoginA(HFTPCLIENT hClient, LPCTSTR lpszUserName, LPCTSTR lpszPassword, LPCTSTR lpszAccount);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpLoginA")]
        public static extern int Login(uint hClient, [MarshalAs(UnmanagedType.LPStr)]string lpszUserName, [MarshalAs(UnmanagedType.LPStr)]string lpszPassword, [MarshalAs(UnmanagedType.LPStr)]string lpszAccount);

        /*
        //
        // Establish a connection with an FTP server
        //
        WINAPI FtpConnectA(LPCTSTR lpszHostName, UINT nRemotePort, LPCTSTR lpszUserName, LPCTSTR lpszPassword, UINT nTimeout, DWORD dwOptions, HCLIENTCREDENTIALS lpCredentials);//*/
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpConnectA")]
        public static extern uint Connect(
            [MarshalAs(UnmanagedType.LPStr)]string lpszHostName,
            uint nRemotePort,
            [MarshalAs(UnmanagedType.LPStr)]string lpszUserName,
            [MarshalAs(UnmanagedType.LPStr)]string lpszPassword,
            uint nTimeout,
            uint dwOptions,
            uint lpCredentials);

        /*
        //
        // Send specific command text to the server
        //
        WINAPI FtpCommandA(HFTPCLIENT hClient, LPCTSTR lpszCommand, LPCTSTR lpszParam);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpCommandA")]
        public static extern int Command(uint hClient, [MarshalAs(UnmanagedType.LPStr)]string lpszCommand, [MarshalAs(UnmanagedType.LPStr)]string lpszParam);


        /*
        //
        // Set the default file transfer type
        //
        WINAPI FtpSetFileType(HFTPCLIENT hClient, UINT fuType);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpSetFileType")]
        public static extern int SetFileType(uint hClient, uint fuType);

        /*
        //
        // Check if the client is currently connected to a host
        //
        WINAPI FtpIsConnected(HFTPCLIENT hClient);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpIsConnected")]
        public static extern int IsConnected(uint hClient);

        /*
        //
        // Terminate a user's session on the server
        //
        WINAPI FtpLogout(HFTPCLIENT hClient);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpLogout")]
        public static extern int Logout(uint hClient);

        /*
        //
        // Disconnect from the server and release the client handle
        //
        WINAPI FtpDisconnect(HFTPCLIENT hClient)
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpDisconnect")]
        public static extern int Disconnect(uint hClient);

        /*
        //
        // Send ASCII or binary data to the server
        //
        WINAPI FtpPutFileA(HFTPCLIENT hClient, LPCTSTR lpszLocalFile, LPCTSTR lpszRemoteFile, UINT fuTransfer, DWORD dwOffset);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpPutFileA")]
        public static extern int PutFile(uint hClient, [MarshalAs(UnmanagedType.LPStr)]string lpszLocalFile, [MarshalAs(UnmanagedType.LPStr)]string lpszRemoteFile,
            uint dwOptions, uint dwReserved);

        /*
        //
        // Return information about the current file transfer in progress
        //
        WINAPI FtpGetTransferStatusA(HFTPCLIENT hClient, LPFTPSTATUS lpStatus);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpGetTransferStatusA")]
        public static extern int GetTransferStatus(uint hClient, ref TransferStatus lpStatus);

        /*
        //
        // Return the current status of the client
        //
        WINAPI FtpGetStatus(HFTPCLIENT hClient);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpGetStatus")]
        public static extern int GetStatus(uint hClient);

        /*
        //
        // Receive ASCII or binary data from the server
        //
        WINAPI FtpGetFileA(HFTPCLIENT hClient, LPCTSTR lpszLocalFile, LPCTSTR lpszRemoteFile, UINT fuTransfer, DWORD dwOffset);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpGetFileA")]
        public static extern int GetFile(uint hClient, [MarshalAs(UnmanagedType.LPStr)]string lpszLocalFile, [MarshalAs(UnmanagedType.LPStr)]string lpszRemoteFile,
            uint dwOptions, uint dwOffset);

        /*
        //
        // Deletes the specified file on the server
        //
        WINAPI FtpDeleteFileA(HFTPCLIENT hClient, LPCTSTR lpszFileName);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpDeleteFileA")]
        public static extern int DeleteFile(uint hClient, [MarshalAs(UnmanagedType.LPStr)]string lpszFileName);

         /*
        //
        // Changes the working directory on the server
        //
        WINAPI FtpChangeDirectoryA(HFTPCLIENT hClient, LPCTSTR lpszPathName);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpChangeDirectoryA")]
        public static extern int ChangeDirectory(uint hClient, [MarshalAs(UnmanagedType.LPStr)]string lpszPathName);

        /*
        //
        // Open a directory listing on the server
        //
        WINAPI FtpOpenDirectoryA(HFTPCLIENT hClient, LPCTSTR lpszDirectory);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpOpenDirectoryA")]
        public static extern int OpenDirectory(uint hClient, [MarshalAs(UnmanagedType.LPStr)]string lpszDirectory);

        /*
        //
        // Close a directory listing previously opened with a call to the FtpOpenDirectoryA function
        //
        WINAPI FtpCloseDirectory(HFTPCLIENT hClient);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpCloseDirectory")]
        public static extern int CloseDirectory(uint hClient);

        /*
        //
        // Returns the next file in the current directory listing
        //
        WINAPI FtpGetNextFileA(HFTPCLIENT hClient, LPFTPFILESTATUS lpFileStatus);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpGetNextFileA")]
        public static extern int GetNextFile(uint hClient, ref FileStatus lpFileStatus);

        /*
        //
        // Returns the first file in the current directory listing
        //
        WINAPI FtpGetFirstFileA(HFTPCLIENT hClient, LPFTPFILESTATUS lpFileStatus);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpGetFirstFileA")]
        public static extern int GetFirstFile(uint hClient, ref FileStatus lpFileStatus);

        /*
        //
        // Renames the specified file on the server
        //
        WINAPI FtpRenameFileA(HFTPCLIENT hClient, LPCTSTR lpszOldFileName, LPCTSTR lpszNewFileName);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpRenameFileA")]
        public static extern int RenameFile(uint hClient, [MarshalAs(UnmanagedType.LPStr)]string lpszOldFileName, [MarshalAs(UnmanagedType.LPStr)]string lpszNewFileName);


        /*
        //
        // Retrieves the file access privileges for a specific file  
        //
        WINAPI FtpGetFilePermissions(HFTPCLIENT hClient, LPCTSTR lpszOldFileName, LPDWORD lppCredentials);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpGetFilePermissions")]
        public static extern int GetFilePermissions(uint hClient, [MarshalAs(UnmanagedType.LPStr)]string lpszOldFileName, ref uint lppCredentials);

        /*
        //
        // Returns information about the remote system
        //
        WINAPI FtpGetServerInformationA(HFTPCLIENT hClient, LPTSTR lpszInfo, int cchInfo);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpGetServerInformationA")]
        public static extern int GetServerInformation(uint hClient, StringBuilder s, int nMaxCount);

        /*
        //
        // FtpGetResultString - return the last response message
        //
        WINAPI FtpGetResultString(HFTPCLIENT hClient, LPTSTR lpszResult, int cchResult);
         */
        [DllImport("csftpav8.dll", CharSet = CharSet.Ansi, EntryPoint = "FtpGetResultStringA")]
        public static extern int GetResultString(uint hClient, StringBuilder s, int nMaxCount);

        /*
        typedef struct _FTPFILESTATUS
        {
	        TCHAR		szFileName[FTP_MAXFILENAME];
	        TCHAR		szFileOwner[FTP_MAXFIELDLENGTH];
	        TCHAR		szFileGroup[FTP_MAXFIELDLENGTH];
	        BOOL		bIsDirectory;
	        DWORD		dwFileSize;
	        DWORD		dwFileLinks;
	        DWORD		dwFileVersion;
	        DWORD		dwFilePerms;
	        SYSTEMTIME	stFileDate;
        } FTPFILESTATUS, *LPFTPFILESTATUS;
         */
        public struct FileStatus
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string szFileName;		/* name of file */
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szFileOwner;	/* name of file owner */
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szFileGroup;	/* name of file group */
            public int bIsDirectory;	/* TRUE if entry is directory */
            public uint dwFileSize;	/* size of file (in bytes) */
            public uint dwFileLinks;	/* number of file links (Unix only) */
            public uint dwFileVersion;	/* version number (NetWare only) */
            public uint dwFilePerms;	/* Unix octal access permissions */
            public SystemTime stFileDate;
        }

        /*
        //
        // Definition of time and date specified by the caller
        //
        typedef struct _SYSTEMTIME
        {
	        WORD	wYear;
	        WORD	wMonth;
	        WORD	wDayOfWeek;
	        WORD	wDay;
	        WORD	wHour;
	        WORD	wMinute;
	        WORD	wSecond;
	        WORD	wMilliseconds;
        } SYSTEMTIME, *LPSYSTEMTIME;
         */
        public struct SystemTime
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        /*
        //
        // Current status of the file being transferred
        //
        typedef struct _FTPSTATUS
        {
	        DWORD		dwBytesTotal;
	        DWORD		dwBytesCopied;
	        DWORD		dwBytesPerSecond;
	        DWORD		dwTimeElapsed;
	        DWORD		dwTimeEstimated;
        } FTPSTATUS, *LPFTPSTATUS;
         */
        public struct TransferStatus
        {
            public uint dwBytesTotal;	/* The total number of bytes to transfer */
            public uint dwBytesCopied;	/* The current number of bytes transferred */
            public uint dwBytesPerSecond;	/* Average number of bytes transferred per second */
            public uint dwTimeElapsed;	/* Total time elapsed in seconds transferring file */
            public uint dwTimeEstimated;	/* Estimated time in seconds to transfer the entire file */
        }

    };
    
    public static class FtpGuiSupport
    {

        public enum cmbValueProtocol : int 
        {
            cmbValueProtocolFtp,
            cmbValueProtocolFtpS,
            cmbValueProtocolFtpES,
            cmbValueProtocolSftp,
            Count
        }

        public static string[] selectListProtocol =
        {
            FtpConnect.FtpProtocolTypeFtp,
            "FTPS(over Implicit SSL)",
            "FTPS(over Explicit SSL)",
            FtpConnect.FtpProtocolTypeSFtp
        };

        public static String cSTANDARDPORTNOFORFTP = "21";
        public static String cSTANDARDPORTNOFORFTPS = "990";
        public static String cSTANDARDPORTNOFORSFTP = "22";

        public static string GetStandardPort(int selectedIndex)
        {
            string standardPort = "";
            switch (selectedIndex)
            {
                case (int)cmbValueProtocol.cmbValueProtocolFtp:
                    standardPort = cSTANDARDPORTNOFORFTP;
                    break;
                case (int)cmbValueProtocol.cmbValueProtocolFtpS:
                    standardPort = cSTANDARDPORTNOFORFTPS;
                    break;
                case (int)cmbValueProtocol.cmbValueProtocolFtpES:
                    standardPort = cSTANDARDPORTNOFORFTPS;
                    break;
                case (int)cmbValueProtocol.cmbValueProtocolSftp:
                    standardPort = cSTANDARDPORTNOFORSFTP;
                    break;
                default:
                    // Nop //
                    break;
            }
            return standardPort;
        }

        public static string GetFtpProtocolType(int selectedIndex)
        {
            string ftpProtocolType = "";
            if (selectedIndex >= 0 && selectedIndex < (int)cmbValueProtocol.Count)
            {
                switch (selectedIndex)
                {
                    case (int)cmbValueProtocol.cmbValueProtocolFtp:
                        ftpProtocolType = FtpConnect.FtpProtocolTypeFtp;
                        break;
                    case (int)cmbValueProtocol.cmbValueProtocolFtpS:
                        ftpProtocolType = FtpConnect.FtpProtocolTypeFtpS;
                        break;
                    case (int)cmbValueProtocol.cmbValueProtocolFtpES:
                        ftpProtocolType = FtpConnect.FtpProtocolTypeFtpES;
                        break;
                    case (int)cmbValueProtocol.cmbValueProtocolSftp:
                        ftpProtocolType = FtpConnect.FtpProtocolTypeSFtp;
                        break;
                    default:
                        // Nop //
                        break;
                }
            }
            return ftpProtocolType;
        }

        public static int GetSelectedIndex(string value)
        {
            int selectedIndex = (int)cmbValueProtocol.cmbValueProtocolFtp;
            if (value == FtpConnect.FtpProtocolTypeFtp)
            {
                selectedIndex = (int)cmbValueProtocol.cmbValueProtocolFtp;
            }
            else if (value == FtpConnect.FtpProtocolTypeFtpS)
            {
                selectedIndex = (int)cmbValueProtocol.cmbValueProtocolFtpS;
            }
            else if (value == FtpConnect.FtpProtocolTypeFtpES)
            {
                selectedIndex = (int)cmbValueProtocol.cmbValueProtocolFtpES;
            }
            else if (value == FtpConnect.FtpProtocolTypeSFtp)
            {
                selectedIndex = (int)cmbValueProtocol.cmbValueProtocolSftp;
            }
            return selectedIndex;
        }

        public static string GetDefaultFtpProtocol(string port, bool sslFlag)
        {
            string defaultFtpProtocol = FtpConnect.FtpProtocolTypeFtp;
            if (sslFlag)
            {
                if (port == cSTANDARDPORTNOFORFTPS)
                {
                    defaultFtpProtocol = FtpConnect.FtpProtocolTypeFtpS;
                }
                else
                {
                    defaultFtpProtocol = FtpConnect.FtpProtocolTypeFtpES;
                }
            }
            return defaultFtpProtocol;
        }
    }

    public struct FtpConnect
    {
        public string hostName;
        public uint port;
        public const string FtpProtocolTypeFtp = "FTP";
        public const string FtpProtocolTypeFtpS = "FTPS";
        public const string FtpProtocolTypeFtpES = "FTPES";
        public const string FtpProtocolTypeSFtp = "SFTP";
        private string _protocol;
        public string protocol
        {
            get
            {
                return this._protocol;
            }
            set
            {
                if (value == FtpConnect.FtpProtocolTypeFtpS || value == FtpConnect.FtpProtocolTypeFtpES || value == FtpConnect.FtpProtocolTypeSFtp)
                {
                    this._protocol = value;
                }
                else
                {
                    this._protocol = FtpConnect.FtpProtocolTypeFtp;
                }
            }
        }
        public string userName;
        public string password;
        public bool isPassive;
    };

    public class DirFile
    {
        public string szFileName;		/* name of file */
        public string szFileOwner;	/* name of file owner */
        public string szFileGroup;	/* name of file group */
        public bool isDirectory;	/* TRUE if entry is directory */
        public uint dwFileSize;	/* size of file (in bytes) */
        public uint dwFileLinks;	/* number of file links (Unix only) */
        public uint dwFileVersion;	/* version number (NetWare only) */
        public uint dwFilePerms;	/* Unix octal access permissions */
        public System.DateTime stFileDate;

        public override string ToString()
        {
            string fmt = "{{DirFile:\"{0}\",\"{1}\",\"{2}\",{3},{4},{5},{6},{7},{8}}}";
            string res;
            res = String.Format(fmt, szFileName, szFileOwner, szFileGroup, isDirectory, dwFileSize, dwFileLinks, dwFileVersion, dwFilePerms, stFileDate);
            return res;
        }
        
    }

    public class DirFileList : System.Collections.CollectionBase
    {
        public int Add(DirFile mailaddrs)
        {
            return List.Add(mailaddrs);
        }
        public DirFile this[int index]
        {
            get
            {
                return (DirFile)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        public override string ToString()
        {
            string res = String.Format("{{DirFileList({0}):", Count);
            foreach (DirFile x in this)
            {
                res += x + ",";
            }
            res += "}";
            return res;
        }
    }
    
    // original throw exception //
    public class DSSFtpException : Exception
    {
        private uint m_localerror;
        private string m_errMessage;
        private EnumDSSFTPResult m_ErrType;
        public DSSFtpException(EnumDSSFTPResult eErr)
        {
            m_ErrType = eErr;
            this.m_localerror = SocketTools.Csftpav8.FtpGetLastError();

            StringBuilder msg = new StringBuilder();
            msg.Length = 256;
            SocketTools.Csftpav8.FtpGetErrorString(this.m_localerror, msg, msg.Length);
            this.m_errMessage = msg.ToString();
        }
        public DSSFtpException(EnumDSSFTPResult eErr, Exception ex)
            : base(eErr.ToString(), ex)
        {
            this.m_localerror = 0;
            m_ErrType = eErr;
        }
        public override string Message
        {
            get
            {
                if (this.m_errMessage == null)
                {
                    return base.Message;
                }
                else
                {
                    StringBuilder res = new StringBuilder(base.Message);
                    res.AppendFormat("err:{0} msg:[{1}]", this.m_ErrType, this.m_errMessage);
                    return res.ToString();
                }
            }
        }

        
        public uint LocalError
        {
            get
            {
                return this.m_localerror;
            }
        }

        public EnumDSSFTPResult ErrType
        {
            get
            {
                return this.m_ErrType;
            }
        }

        public String GetLatestLibErrorText
        {
            get
            {
                return this.m_errMessage;
            }
        }

    }

    //
    // this class does not implement FTP command, just use the method field. ONLY FOR COMAPTIBILY //
    //
    public class DssFTP
    {
        public DssFTP()
        {
            m_ftp = new DssFTPExec();
        }

        // wrapping method for current implementation //
        public EnumDSSFTPResult Connect(FtpConnect connect)
        {
            return m_ftp.Connect(connect);
        }
        public EnumDSSFTPResult Disconnect()
        {
            return m_ftp.Disconnect();
        }
        public EnumDSSFTPResult Upload(String szLocalFileName, String szRemoteFileName)
        {
            return m_ftp.Upload(szLocalFileName, szRemoteFileName);
        }
        public EnumDSSFTPResult Download(String szLocalFileName, String szRemoteFileName)
        {
            return m_ftp.Download(szLocalFileName, szRemoteFileName);
        }
        public EnumDSSFTPResult Delete(String szRemoteFileName)
        {
            return m_ftp.Delete(szRemoteFileName);
        }
        public EnumDSSFTPResult Rename(String from, String to)
        {
            return m_ftp.Rename(from, to);
        }
        public EnumDSSFTPResult FileList(String szRemoteDir, ref DirFileList fileList)
        {
            return m_ftp.FileList(szRemoteDir, ref fileList);
        }
        public uint GetLatestLibErrorCode
        {
            get { return m_ftp.GetLatestLibErrorCode; }
        }

        public String GetLatestLibErrorText
        {
            get { return m_ftp.GetLatestLibErrorText; }
        }

        public DSSFtpException error()
        {
            return m_ftp.error();
        }



        private DssFTPExec m_ftp;
        
    }
}
