// Stand-in for the Outlook COM interop type library (Microsoft.Office.Interop.Outlook); Outlook cannot run here.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This stub declares only six members; the interop AddressEntry also has Details, Delete,
    /// Update and others.
    /// </summary>
    [Guid("0006304B-0000-0000-C000-000000000046"), ComImport]
    public interface AddressEntry
    {
        string Address { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x3003)] get; [DispId(0x3003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x3001)] get; [DispId(0x3001)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string Type { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x3002)] get; [DispId(0x3002)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xfaf1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExchangeUser GetExchangeUser();

        OlAddressEntryUserType AddressEntryUserType { [DispId(0xfaf2)] get; }

        PropertyAccessor PropertyAccessor { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0xfafd)] get; }
    }
}
