/*
 * Entry point. Any command-line argument only asks a running instance to exit (for /exit or -exit,
 * in any letter case) and then returns. Otherwise the program exits unless
 * ExecuteAuthorize.GetAuthorize returns an object. It then keeps NotificationMain alive through a
 * formless message loop, and afterwards disposes it, the authorization and the logger.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using DSS.WorkflowLib;

namespace Notification
{
    static class Program
    {
        private static ExecuteAuthorize authorize;

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Thread.CurrentThread.Name = "Notification - Main Thread";

                // 引数が渡された場合、通知アプリの終了を試みる
                if (args.Length > 0)
                {
                    string arg = args[0].ToLower();

                    if ((arg == "/exit") || (arg == "-exit"))
                    {
                        ExitReceiver.RequestExit();
                    }
                    return;
                }

                // 起動権限のチェック
                authorize = ExecuteAuthorize.GetAuthorize("DSSNotification_Exist_R5");
                if (authorize == null)
                {
                    // A null result ends the program before anything is logged.
                    return;
                }

                OutLog.Info(MethodBase.GetCurrentMethod(), "Start");

                Application.EnableVisualStyles();
                using (NotificationMain main = new NotificationMain())
                {
                    // Without a form, Run returns only once Application.Exit or ExitThread is
                    // called, and main is disposed only after that.
                    Application.Run();
                }

                authorize.Dispose();
                OutLog.Info(MethodBase.GetCurrentMethod(), "Exit");
                SOLLATRA.DSSLogger.LogManager.ReleaseLogger();   // 必須
            }
            catch (Exception ex)
            {
                try
                {
                    OutLog.Error(MethodBase.GetCurrentMethod(), "Exception!!", ex);
                }
                catch { }
            }
        }
    }
}
