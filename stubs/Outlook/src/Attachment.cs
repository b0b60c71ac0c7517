// Stand-in for the Outlook COM interop type library (Microsoft.Office.Interop.Outlook); Outlook cannot run here.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("00063007-0000-0000-C000-000000000046"), ComImport]
    public interface Attachment
    {
        string FileName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x3704)] get; }

        [DispId(0x68)]
        void SaveAsFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
    }
}
