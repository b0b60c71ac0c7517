/*
 * Holds one process-wide OptionManager initialized for the DM notification module type. It is created on
 * the first GetOptionManager call and released by Terminate, both under a shared lock.
 * NotificationOptionDM uses it and terminates it after each load.
 */
using System;

using OptionManagement;

namespace Notification
{
    #region
    class OptionManagerWrapperDM
    {
        internal static OptionManager GetOptionManager()
        {
            WebScpResultCode resultCode = default(WebScpResultCode);
            OptionManager manager = null;
            Return ret;
            System.Threading.Monitor.Enter(lockObject);
            try
            {
                // Only initializes when nothing is cached. On failure it returns null, and the
                // next call retries.
                if (optionManager == null)
                {
                    manager = new OptionManagerR6();
                    ret = manager.Initialize(ModuleType.typeNotificationDM, out resultCode);
                    if (ret == Return.retSuccess)
                    {
                        optionManager = manager;
                    }
                    else
                    {
                        OutLog.Error(System.Reflection.MethodBase.GetCurrentMethod(), "OptionManager.Initialize Error");
                        manager.Terminate();
                        manager = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only, and the cached value, possibly null, is returned.
                OutLog.Error(System.Reflection.MethodBase.GetCurrentMethod(), String.Empty, ex);
            }
            finally
            {
                System.Threading.Monitor.Exit(lockObject);
            }
            return optionManager;
        }
        internal static void Terminate()
        {
            System.Threading.Monitor.Enter(lockObject);
            try
            {
                if (optionManager != null)
                {
                    optionManager.Terminate();
                    // Clearing the field makes the next GetOptionManager call create a new
                    // instance.
                    optionManager = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(lockObject);
            }
        }


        private static OptionManager optionManager = null;
        private static Object lockObject = new Object();
    }
    #endregion
}
