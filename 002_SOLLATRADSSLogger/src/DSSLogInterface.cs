/*
 * Declares the logging contract shared by the file logger and the do-nothing logger. It also holds
 * the enums that select a level, a component and a file locking model, and delegates for setting
 * and registry changes. Components get an IDssLog from LogManager by ComponentType and call these
 * methods without knowing which implementation they received.
 */
using System;


/// <summary>
/// Declared outside any namespace, so code can use it without a using directive for DSS.DSSLogger.
/// </summary>
public delegate void LoggingSettingChangeReceiver(bool enable);

namespace SOLLATRA.DSSLogger
{
	public enum LevelType
	{
		/// <summary>
		/// LevelAll is int.MinValue and LevelOff is int.MaxValue, so the values rise from all,
		/// through debug up to fatal, to off.
		/// </summary>
		LevelAll	= unchecked((int)0x80000000),
		LevelFatal	= 5000,
		LevelError	= 4000,
		LevelWarn	= 3000,
		LevelInfo	= 2000,
		LevelDebug	= 1000,
		LevelOff	= 0x7fffffff
	}

	/// <summary>
	/// LogManager uses these values as cache keys, so each component gets at most one logger until
	/// release.
	/// </summary>
	public enum ComponentType
	{
		ComponentNone					= 0,
		DictationModule					= 1,
		TranscriptionModule				= 2,
		DeviceDetector					= 3,
		DirectRecordingWindow			= 4,
		PlaybackControlWindow			= 5,
		TranscribeBar					= 6,
		DeviceManager					= 7,
		AudioProcedure					= 8,
		OptionManager					= 9,
		CitrixDriver					= 10,
		TerminalServiceDriver			= 11,
		NotificationManager				= 12,
		EmailFTP						= 13,
		Licensing						= 14,
		UpdateManager					= 15,
		SystemConfigurationProgram		= 16,
		VoiceRecognition				= 17,
		FileDownloader					= 18,
		OACClient						= 19,
		ProfileConverter				= 20
	}

	/// <summary>
	/// Each level takes a class and method name. Info, Warn and Error also take a MethodBase, and
	/// the format overloads take params arguments.
	/// </summary>
	public interface IDssLog
	{
		void Debug(string className, string methodName, string message);

		void Debug(string className, string methodName, string message, Exception exception);

		void Debug(string className, string methodName, string format, params Object[] args);
		
		void Info(System.Reflection.MethodBase method,string message);

		void Info(System.Reflection.MethodBase method, string message, Exception exception);

		void Info(System.Reflection.MethodBase method, string format, params Object[] args);
		
		void Info(string className, string methodName, string message);

		void Info(string className, string methodName, string message, Exception exception);

		void Info(string className, string methodName, string format, params Object[] args);

		void Warn(System.Reflection.MethodBase method, string message);

		void Warn(System.Reflection.MethodBase method, string format, params Object[] args);

		void Warn(System.Reflection.MethodBase method, string message, Exception ex);		

		void Warn(string className, string methodName, string message);

		void Warn(string className, string methodName, string message, Exception exception);

		void Warn(string className, string methodName, string format, params Object[] args);

		void Error(System.Reflection.MethodBase method, string message);

		void Error(System.Reflection.MethodBase method, string message, Exception exception);

		void Error(System.Reflection.MethodBase method, string format, params Object[] args);

		void Error(string className, string methodName, string message);

		void Error(string className, string methodName, string message, Exception exception);

		void Error(string className, string methodName, string format, params Object[] args);

		void Fatal(string className, string methodName, string message);

		void Fatal(string className, string methodName, string message, Exception exception);

		void Fatal(string className, string methodName, string format, params Object[] args);

		/// <summary>
		/// False for the do-nothing logger, which LogManager returns when a file logger cannot be
		/// made or after release.
		/// </summary>
		bool IsEnableLogging{get;}
	}

	/// <summary>
	/// In FileWriter, LockingMinimal reopens the file for every write, while LockingAlways keeps
	/// one stream open.
	/// </summary>
	public enum LockingModelType
	{
		LockingMinimal	= 0,

		LockingAlways	= 1
	}

	internal delegate void SettingChange();
	internal delegate void RegistryChange();
}
