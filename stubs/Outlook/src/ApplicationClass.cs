// Stand-in for the Outlook COM interop type library (Microsoft.Office.Interop.Outlook); Outlook cannot run here.
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Outlook;

    public delegate void ApplicationEvents_11_QuitEventHandler();
}
