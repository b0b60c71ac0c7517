/*
 * Zero means success, and each failure kind has its own value from 0xE4000001 to 0xE4000009. The
 * uint base type is what makes those high values representable.
 */
namespace SOLLATRA.FTP
{
    // result of every DssFTP call //
    public enum EnumDSSFTPResult : uint
    {
        EnumFTPNormal = 0,

        EFTPNotConnected = 0xE4000001,

        EFTPConnectError = 0xE4000002,

        EFTPLoginError = 0xE4000003,

        EFTPDisconnectError = 0xE4000004,

        EFTPUploadError = 0xE4000005,

        EFTPDownloadError = 0xE4000006,

        EFTPDeleteError = 0xE4000007,

        EFTPRenameError = 0xE4000008,

        EFTPFileListError = 0xE4000009
    }
}
