/*
 * Writes voice recognition log entries through Log.Write to a VoiceRecognition file logger made on
 * first use.
 */
using System;
using System.Reflection;
using SOLLATRA.DSSLogger;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Log output of the voice recognition parts (component VoiceRecognition).
	/// </summary>
	public static class VRLog
	{
		public enum LogType
		{
			API,
			NORMAL
		}

		private static IDssLog logger;

		public static void Output(LogType type, MethodBase method, string message)
		{
			if (logger == null)
			{
				logger = LogManager.GetFileLogger(ComponentType.VoiceRecognition);
			}
			// Class and method names come from the given method; any type but API is written as
			// NORMAL.
			Log.Write(logger, (type == LogType.API) ? Log.LogType.API : Log.LogType.NORMAL, method.DeclaringType.Name, method.Name, message, null);
		}
	}
}
