// Stand-in for the Outlook COM interop type library (Microsoft.Office.Interop.Outlook); Outlook cannot run here.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0006304A-0000-0000-C000-000000000046"), DefaultMember("Item")]
    public interface AddressEntries : IEnumerable
    {
        int Count { [DispId(80)] get; }
    }
}
