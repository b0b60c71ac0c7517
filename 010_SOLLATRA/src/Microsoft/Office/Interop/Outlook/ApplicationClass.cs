namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Outlook;

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.ApplicationEvents_11_QuitEventHandler")]
    public delegate void ApplicationEvents_11_QuitEventHandler();
}
