/*
 * Lets one process ask another to close through a hidden native window that carries a fixed
 * caption. The receiving instance builds an ExitReceiver, which creates the window and raises
 * ReceiveExit when the private message arrives. A sending instance calls the static RequestExit,
 * which finds that window by its caption and posts the message. The caption and the message number
 * are the only contract between the two sides, so both sides must use the same values.
 */
using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Notification
{
   [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
   public class ExitReceiver : NativeWindow
   {
      #region native constant
      /// <summary>
      /// Other instances find the window by this exact caption alone, so changing it stops
      /// RequestExit from reaching instances that still use the old value.
      /// </summary>
      private const string   windowCaption          = "DSSNotification_R5";
      /// <summary>
      /// WM_USER (0x0400) plus 17, a message number in the range Windows leaves to applications.
      /// </summary>
      private const uint     WM_REQUEST_EXIT        = 0x0400U + 17;
      /// <summary>
      /// Where user32 is absent (Unix), the request is this marker file, which the receiver polls
      /// for once a second.
      /// </summary>
      private static readonly string exitMarkerPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), windowCaption + ".exit");
      private Timer                  exitMarkerTimer;
      #endregion

      #region event handler
      /// <summary>
      /// Raised from WndProc on the thread that created the window handle.
      /// </summary>
      internal event EventHandler   ReceiveExit;
      #endregion

      #region Static method
      // This method finds a handle to the IPC window.
      [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Unicode)]
      internal extern static IntPtr FindWindow([In] [MarshalAs(UnmanagedType.LPTStr)] string lpClassName,
                                               [In] [MarshalAs(UnmanagedType.LPTStr)] string lpWindowName);

      // This method sends a message to notify the closing.
      [DllImport("User32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Unicode)]
      internal extern static int PostMessage([In] IntPtr hWnd,
                                             [In] [MarshalAs(UnmanagedType.U4)] uint Msg,
                                             [In] [MarshalAs(UnmanagedType.U4)] uint wParam,
                                             [In] [MarshalAs(UnmanagedType.U4)] uint lParam);
      #endregion

      #region Constructor
      internal ExitReceiver()
      {
         try
         {
            // WS_POPUP is above int.MaxValue, hence the unchecked cast below; without WS_VISIBLE
            // the window never shows.
            const     uint        WS_POPUP                         = 0x80000000;
                      CreateParams WindowCreateArgument           = new CreateParams();
            WindowCreateArgument.Caption    = windowCaption;
            WindowCreateArgument.ClassStyle = 0;
            WindowCreateArgument.Style      = unchecked((int)WS_POPUP);
            CreateHandle(WindowCreateArgument);
         }
         catch (Win32Exception   e)
         {
            // Creation failures are only traced, so the object can exist with no handle and then
            // never receives exit requests.
            Trace.WriteLine(string.Format("[{0}]: {1}", e.ErrorCode, e.Message));
         }
         catch (Exception)
         {
         }

         if (Environment.OSVersion.Platform == PlatformID.Unix)
         {
            System.IO.File.Delete(exitMarkerPath);
            exitMarkerTimer            = new Timer();
            exitMarkerTimer.Interval   = 1000;
            exitMarkerTimer.Tick      += delegate
            {
               if (System.IO.File.Exists(exitMarkerPath) && (ReceiveExit != null))
               {
                  System.IO.File.Delete(exitMarkerPath);
                  ReceiveExit(this, new EventArgs());
               }
            };
            exitMarkerTimer.Start();
         }
      }

      #endregion

      #region Destructor

      ~ExitReceiver()
      {
         try
         {
            // Any error here is swallowed, since a finalizer must not throw.
            DestroyHandle();
         }
         catch (Exception)
         {
         }
      }

      #endregion
      internal static bool RequestExit()
      {
         const             uint           DEFAULT         = 0;
         bool                             isSuccess       = false;

         try
         {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
               System.IO.File.WriteAllText(exitMarkerPath, string.Empty);
               return true;
            }

                           // A null class name matches any window class, so only the caption is
                           // compared.
                           IntPtr   windowHandle   = FindWindow(null, windowCaption);
            if (windowHandle != IntPtr.Zero)
            {
               PostMessage(windowHandle, WM_REQUEST_EXIT, DEFAULT, DEFAULT);
               // True means a window was found, not that the post succeeded, because the
               // PostMessage result is ignored.
               isSuccess   = true;
            }
         }
         catch (Exception)
         {
         }

         return isSuccess;
      }

      [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
      protected override void WndProc(ref Message m)
      {
         if ((m.Msg == WM_REQUEST_EXIT)
         &&  (ReceiveExit != null))
         {
            // The event fires before default processing, which still runs for every message,
            // including this one.
            ReceiveExit(this, new EventArgs());
         }

         base.WndProc(ref m);
      }
   }
}
