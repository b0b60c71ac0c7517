/*
 * Hands out one logger per component from a static cache. It builds a file logger on the first
 * request, or a do-nothing logger when that fails. All file loggers share one registry monitor on
 * a per-user logging key, which is created lazily. ReleaseLogger disposes every cached logger and
 * the monitor, then sets a flag after which every request gets a fresh do-nothing logger.
 */
using System;
using System.Collections;

namespace SOLLATRA.DSSLogger
{
	public class LogManager
	{
		#region public method
		public static IDssLog GetFileLogger(ComponentType component)
		{
			// Once ReleaseLogger has run, a new DummyLogger is returned on every call and nothing
			// is cached.
			if(releaseLogger)
				return new DummyLogger();

			
			if(loggerHash.ContainsKey(component))
				return (IDssLog)loggerHash[component];

			RegistryUtils.RegistryMonitor monitor = GetMonitor(component);
			DssFileLoggerImpl logger = null;

			try
			{
				logger = new DssFileLoggerImpl(component, monitor);

				// add to hashtable
				loggerHash.Add(component, logger);
			}
			catch
			{
				// The fallback is cached, so a component whose file logger failed is not retried
				// on later calls.
				DummyLogger deft = new DummyLogger();
				loggerHash.Add(component, deft);

				return deft;
			}
			return logger;
		}


		private static RegistryUtils.RegistryMonitor GetMonitor(ComponentType component)
		{
			RegistryUtils.RegistryMonitor monitor = null;
			try
			{
				if(monitorDMTM == null)
				{
					#region DM TM
					// prepare to use in nologger
					Microsoft.Win32.RegistryKey k =
						Microsoft.Win32.Registry.CurrentUser.CreateSubKey(
						@"Software\Minoza\DSSPlayerPro\Logging");
					k.Close();

					// The subkey is created first so that it exists before the monitor is built on
					// it. If either step throws, monitor stays null and the logger is built with
					// null.
					monitorDMTM = new RegistryUtils.RegistryMonitor(
						Microsoft.Win32.RegistryHive.CurrentUser,
						@"Software\Minoza\DSSPlayerPro\Logging");
					#endregion
				}
				monitor = monitorDMTM;
			}
			catch
			{
				// do not take care 
				monitor = null;
			}
			return monitor;
		}

		public static bool IsEnableLogging(ComponentType component)
		{
			IDssLog logger = GetFileLogger(component);
			return logger.IsEnableLogging;
		}

		public static void ReleaseLogger()
		{
			releaseLogger = true;
			
			if(loggerHash != null)
			{
				// The foreach casts each value, so every cached value must be IDisposable.
				foreach(IDisposable d in loggerHash.Values)
				{
					d.Dispose();
				}

				loggerHash.Clear();
			}

			if(monitorDMTM != null)
			{
				monitorDMTM.Stop();
				monitorDMTM.Dispose();
				monitorDMTM = null;
			}
		}
		#endregion

		#region member variable
		private static Hashtable loggerHash = new Hashtable();
		private static bool releaseLogger = false;
		private static RegistryUtils.RegistryMonitor monitorDMTM = null;
		#endregion
	}
}
