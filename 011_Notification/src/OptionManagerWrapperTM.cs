/*
 * Holds one process-wide OptionManager initialized for the TM notification module type. GetOptionManager
 * creates it on first use, Terminate releases it, and both run under the same lock.
 */
using System;

using OptionManagement;

namespace Notification
{
    #region
    class OptionManagerWrapperTM
    {

        internal static OptionManager GetOptionManager()
        {
            WebScpResultCode resultCode = default(WebScpResultCode);
            OptionManager manager = null;
            Return ret;
            System.Threading.Monitor.Enter(lockObject);
            try
            {
                // Initialization runs only when nothing is cached. A failed instance is
                // terminated, the call returns null, and the next call tries again.
                if (optionManager == null)
                {
                    manager = new OptionManagerR6();
                    ret = manager.Initialize(ModuleType.typeNotificationTM, out resultCode);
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
                // Exceptions are logged, not rethrown, and whatever is cached, possibly null, is
                // returned.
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
                    optionManager = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(lockObject);
            }
        }


        /// <summary>
        /// Static state kept separately from OptionManagerWrapperDM, so each wrapper manages its
        /// own instance.
        /// </summary>
        private static OptionManager optionManager = null;
        private static Object lockObject = new Object();
    }
    #endregion
}
