/*
 * Implements the logging interface with methods that do nothing. Callers can therefore log
 * unconditionally when file logging cannot be set up or has been released. LogManager caches it
 * like a real logger and disposes it on release, which its empty Dispose allows.
 */
using System;
using System.Reflection;

namespace SOLLATRA.DSSLogger
{
	internal class DummyLogger : IDssLog, IDisposable
	{

		#region IDssLog Members

		/// <summary>
		/// All overloads, including those taking an exception or format arguments, discard their
		/// input without formatting it, so a bad format string or null argument cannot throw here.
		/// </summary>
		public void Debug(string className, string methodName, string message)
		{
			
		}

		public void Debug(string className, string methodName, string message, Exception exception)
		{
			
		}

		public void Debug(string className, string methodName, string format, params object[] args)
		{
			
		}

		/// <summary>
		/// The MethodBase overloads ignore the method as well, so null is accepted because it is
		/// never read.
		/// </summary>
		public void Info(MethodBase method, string message)
		{
			
		}

		public void Info(MethodBase method, string message, Exception exception)
		{
			
		}

		public void Info(MethodBase method, string format, params object[] args)
		{
			
		}

		public void Info(string className, string methodName, string message)
		{
			
		}

		public void Info(string className, string methodName, string message, Exception exception)
		{
			
		}

		public void Info(string className, string methodName, string format, params object[] args)
		{
			
		}

		/// <summary>
		/// Warn, Error and Fatal follow the same pattern: each overload matches an IDssLog
		/// signature and has an empty body.
		/// </summary>
		public void Warn(MethodBase method, string message)
		{
			
		}

		public void Warn(MethodBase method, string format, params object[] args)
		{
			
		}

		public void Warn(MethodBase method, string messade, Exception ex)
		{
			
		}

		public void Warn(string className, string methodName, string message)
		{
			
		}

		public void Warn(string className, string methodName, string message, Exception exception)
		{
			
		}

		public void Warn(string className, string methodName, string format, params object[] args)
		{
			
		}

		public void Error(MethodBase method, string message)
		{
			
		}

		public void Error(MethodBase method, string message, Exception exception)
		{
			
		}

		public void Error(MethodBase method, string format, params object[] args)
		{
			
		}

		public void Error(string className, string methodName, string message)
		{
			
		}

		public void Error(string className, string methodName, string message, Exception exception)
		{
			
		}

		public void Error(string className, string methodName, string format, params object[] args)
		{
			
		}

		public void Fatal(string className, string methodName, string message)
		{
			
		}

		public void Fatal(string className, string methodName, string message, Exception exception)
		{
			
		}

		public void Fatal(string className, string methodName, string format, params object[] args)
		{
			
		}

		/// <summary>
		/// Always false, which is what LogManager.IsEnableLogging reports for any component that
		/// fell back to this class.
		/// </summary>
		public bool IsEnableLogging
		{
			get 
			{
				return false;
			}
		}

		/// <summary>
		/// Holds no resources. It exists so that ReleaseLogger can dispose it through the same
		/// IDisposable loop as file loggers.
		/// </summary>
		public void Dispose()
		{
			
		}

		#endregion
	}
}
