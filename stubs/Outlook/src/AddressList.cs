// Stand-in for the Outlook COM interop type library (Microsoft.Office.Interop.Outlook); Outlook cannot run here.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("00063049-0000-0000-C000-000000000046"), ComImport]
    public interface AddressList
    {
        AddressEntries AddressEntries { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x100)] get; }
    }
}
