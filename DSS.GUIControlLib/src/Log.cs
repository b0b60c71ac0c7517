using System;
using System.Reflection;
using SOLLATRA.DSSLogger;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Log output of the GUI modules over the DSS logger (002).
	/// </summary>
	public static class Log
	{
		/// <summary>
		/// Log kinds. Several spellings stand for one level: errors (ERROR, Error, OPERATION_ERR, EXCEPTION),
		/// fatal (FATAL), information (INFORMATION, INF, INFO, NORMAL), debug (DEBUG, TRACE, PROCESS, API).
		/// </summary>
		public enum LogType
		{
			ERROR,
			INFORMATION,
			OPERATION_ERR,
			TRACE,
			DEBUG,
			PROCESS,
			EXCEPTION,
			API,
			Error,
			INF,
			INFO,
			NORMAL,
			FATAL
		}

		private static IDssLog logger;

		/// <summary>
		/// Opens the log of the component.
		/// </summary>
		public static void CreateInstance(ComponentType component)
		{
			logger = LogManager.GetFileLogger(component);
		}

		private static IDssLog Logger
		{
			get
			{
				if (logger == null)
				{
					CreateInstance(ComponentType.DictationModule);
				}
				return logger;
			}
		}

		public static void Output(LogType type, string className, string methodName, string message)
		{
			Write(Logger, type, className, methodName, message, null);
		}

		public static void Output(LogType type, string className, string methodName, string message, Exception exception)
		{
			Write(Logger, type, className, methodName, message, exception);
		}

		public static void Output(LogType type, string className, string methodName, string format, params object[] args)
		{
			Write(Logger, type, className, methodName, string.Format(format, args), null);
		}

		public static void Output(LogType type, MethodBase method, string message)
		{
			Write(Logger, type, method.DeclaringType.Name, method.Name, message, null);
		}

		public static void Output(LogType type, MethodBase method, string message, Exception exception)
		{
			Write(Logger, type, method.DeclaringType.Name, method.Name, message, exception);
		}

		/// <summary>
		/// Writes one line at the level the kind stands for.
		/// </summary>
		internal static void Write(IDssLog log, LogType type, string className, string methodName, string message, Exception exception)
		{
			switch (type)
			{
				case LogType.ERROR:
				case LogType.Error:
				case LogType.OPERATION_ERR:
				case LogType.EXCEPTION:
					if (exception != null) log.Error(className, methodName, message, exception);
					else log.Error(className, methodName, message);
					break;
				case LogType.FATAL:
					if (exception != null) log.Fatal(className, methodName, message, exception);
					else log.Fatal(className, methodName, message);
					break;
				case LogType.INFORMATION:
				case LogType.INF:
				case LogType.INFO:
				case LogType.NORMAL:
					if (exception != null) log.Info(className, methodName, message, exception);
					else log.Info(className, methodName, message);
					break;
				default:
					if (exception != null) log.Debug(className, methodName, message, exception);
					else log.Debug(className, methodName, message);
					break;
			}
		}
	}
}
