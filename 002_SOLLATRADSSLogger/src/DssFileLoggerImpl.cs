/*
 * Implements the logging interface by writing formatted lines to a log file and, when enabled, to
 * System.Diagnostics.Trace. A DssLoggerSetting built from the component and a registry monitor
 * supplies the enable flags, per-level switches, file name and locking model. When it raises
 * settingChange, the file writer is created or pointed at the new file and locking model. Every
 * level method follows one rule: if logging and that level are on, the message goes to the file,
 * and also to Trace when tracing is on; otherwise it goes to Trace alone when tracing is on. The
 * MethodBase overloads turn the method into class and method names and forward to the string
 * overloads, and one lock guards the file writer between logging threads and the setting-change
 * callback.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Win32;

namespace SOLLATRA.DSSLogger
{
	/// <summary>
	/// Owns its setting object and file writer and disposes both in Dispose.
	/// </summary>
	class DssFileLoggerImpl : IDssLog,IDisposable
	{
		protected DssLoggerSetting setting;
		/// <summary>
		/// Null until logging is first seen enabled; after creation, setting changes only point it
		/// at a new target, and this class never resets it to null.
		/// </summary>
		protected FileWriter fileWriter;
		protected ComponentType component;
		/// <summary>
		/// EnableLogging as of the last check, so settingChangeReceiver is told only about real
		/// on/off changes.
		/// </summary>
		private bool prevEnable;

		/// <summary>
		/// Invoked with the new EnableLogging value when that value flips; cleared in Dispose.
		/// </summary>
		private LoggingSettingChangeReceiver settingChangeReceiver;

		/// <summary>
		/// Guards fileWriter: its creation and redirection in setting_settingChange and every write
		/// in WriteMessage.
		/// </summary>
		private object lockObj = new object();

		//Log Header
		private String logSeparator = "################################################################################";
		private String logHeader1 = "#Software: Minoza Dictation Management System - ";

		#region Constructors

		internal DssFileLoggerImpl( ComponentType component, RegistryUtils.RegistryMonitor monitor )
		{
			this.component = component;

			setting = new DssLoggerSetting( component, monitor );
			// The banner and environment diagnosis are written only when logging is on at
			// construction; if logging is turned on later, the banner is written without the
			// diagnosis.
			if( setting.EnableLogging )
			{
				fileWriter = new FileWriter( setting.OutputFileName, setting.FileLockingModel );
				fileWriter.WriteLine( logSeparator );
				fileWriter.WriteLine( logHeader1 + component.ToString() );
				fileWriter.WriteLine( logSeparator );
				// The diagnosis writes through the same FileWriter, so its report sits between the
				// banner separators.
				Diagnosis.DSSDiagnosis.Diagnosis( component, fileWriter );
				fileWriter.WriteLine( logSeparator );
			}
			setting.settingChange += new SettingChange( this.setting_settingChange );
			// Starting point for the comparison in setting_settingChange, taken after subscribing
			// to changes.
			prevEnable = setting.EnableLogging;
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Disposes the setting and the file writer when they exist and drops the receiver
		/// delegate.
		/// </summary>
		public void Dispose()
		{
			if( setting != null )
			{
				setting.Dispose();
			}
			if( fileWriter != null )
			{
				fileWriter.Dispose();
			}
			if ( settingChangeReceiver != null )
			{
				settingChangeReceiver = null;
			}
		}
		#endregion

		private void setting_settingChange()
		{
			// With no writer yet and logging now on, a writer is opened and the banner written. An
			// existing writer is always redirected to the current file name and locking model,
			// even when logging was just turned off.
			lock( lockObj )
			{
				if( fileWriter == null )
				{
					if( setting.EnableLogging )
					{
						fileWriter = new FileWriter( setting.OutputFileName, setting.FileLockingModel );
					
						fileWriter.WriteLine( logSeparator );
						fileWriter.WriteLine( logHeader1 + component.ToString() );
						fileWriter.WriteLine( logSeparator );
					}
				}
				else
				{
					fileWriter.ChangeSetting( setting.OutputFileName, setting.FileLockingModel );
				}
			}

			// Runs outside the lock. Listeners hear only real transitions, e.g. false to true; a
			// change that leaves EnableLogging as it was notifies nobody.
			if( prevEnable != setting.EnableLogging )
			{
				if( settingChangeReceiver != null )
				{
					settingChangeReceiver( setting.EnableLogging );
				}
				prevEnable = setting.EnableLogging;
			}
		}

		#region Implement Logger

		/// <summary>
		/// Debug tests IsDebugEnabled before EnableLogging, while the other levels test them the
		/// other way round; either way both must be true for file output. If either is false, the
		/// message still goes to Trace when EnableTrace is set.
		/// </summary>
		public virtual void Debug( String className, String methodName, String message )
		{
			if( setting.IsDebugEnabled && setting.EnableLogging )
			{
				WriteMessage( "DEBUG", className, methodName, message );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "DEBUG", className, methodName, message );
				}
			}
		}

		public virtual void Debug( String className, String methodName, String format, params object[] args )
		{
			if( setting.IsDebugEnabled && setting.EnableLogging )
			{
				WriteMessage( "DEBUG", className, methodName, format, args );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "DEBUG", className, methodName, format, args );
				}
			}
		}

		public virtual void Debug( String className, String methodName, String message, Exception exception )
		{
			if( setting.IsDebugEnabled && setting.EnableLogging )
			{
				WriteMessage( "DEBUG", className, methodName, message, exception );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "DEBUG", className, methodName, message, exception );
				}
				
			}
		}

		/// <summary>
		/// MethodBase overloads use the declaring type's simple name, without its namespace, as the
		/// class name and forward to the string overload of the same level.
		/// </summary>
		public virtual void Info( MethodBase method, String message )
		{
			this.Info( method.DeclaringType.Name,
				method.Name,
				message );
		}

		public virtual void Info( MethodBase method, String format, params object[] args )
		{
			this.Info( method.DeclaringType.Name,
				method.Name,
				format,
				args );
		}

		public virtual void Info( MethodBase method, String message, Exception exception )
		{
			this.Info( method.DeclaringType.Name,
				method.Name,
				message,
				exception );
		}

		public virtual void Info( String className, String methodName, String message )
		{	
			if( setting.EnableLogging && setting.IsInfoEnabled )
			{
				WriteMessage( "INFO", className, methodName, message );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "INFO", className, methodName, message );
				}
			}
		}

		public virtual void Info( String className, String methodName, String format, params object[] args )
		{
			if( setting.EnableLogging && setting.IsInfoEnabled )
			{
				WriteMessage( "INFO", className, methodName, format, args );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "INFO", className, methodName, format, args );
				}
			}
		}

		public virtual void Info( String className, String methodName, String message, Exception exception )
		{	
			if( setting.EnableLogging && setting.IsInfoEnabled )
			{
				WriteMessage( "INFO", className, methodName, message, exception );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "INFO", className, methodName, message, exception );
				}
			}
		}

		public virtual void Warn( MethodBase method, String message )
		{
			this.Warn( method.DeclaringType.Name,
				method.Name,
				message );
		}

		public virtual void Warn( MethodBase method, String format, params object[] args )
		{
			this.Warn( method.DeclaringType.Name,
				method.Name,
				format,
				args );
		}

		public virtual void Warn( MethodBase method, String message, Exception ex )
		{
			this.Warn( method.DeclaringType.Name,
				method.Name,
				message,
				ex );
		}

		public virtual void Warn( String className, String methodName, String message )
		{
			if( setting.EnableLogging && setting.IsWarnEnabled )
			{
				WriteMessage( "WARN", className, methodName, message );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "WARN", className, methodName, message );
				}
			}
		}

		public virtual void Warn( String className, String methodName, String format, params object[] args )
		{
			if( setting.EnableLogging && setting.IsWarnEnabled )
			{
				WriteMessage( "WARN", className, methodName, format, args );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "WARN", className, methodName, format, args );
				}
			}
		}

		public virtual void Warn( String className, String methodName, String message, Exception exception )
		{
			if( setting.EnableLogging && setting.IsWarnEnabled )
			{
				WriteMessage( "WARN", className, methodName, message, exception );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "WARN", className, methodName, message, exception );
				}
			}
		}

		public virtual void Error( MethodBase method, String message )
		{
			this.Error( method.DeclaringType.Name,
				method.Name,
				message );
		}

		public virtual void Error( MethodBase method, String format, params object[] args )
		{
			this.Error( method.DeclaringType.Name,
				method.Name,
				format,
				args );
		}

		public virtual void Error( MethodBase method, String message, Exception exception )
		{
			this.Error( method.DeclaringType.Name,
				method.Name,
				message,
				exception );
		}

		public virtual void Error( String className, String methodName, String message )
		{
			if( setting.EnableLogging && setting.IsErrorEnabled )
			{
				WriteMessage( "ERROR", className, methodName, message );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "ERROR", className, methodName, message );
				}
			}
		}

		public virtual void Error( String className, String methodName, String format, params object[] args )
		{
			if( setting.EnableLogging && setting.IsErrorEnabled )
			{
				WriteMessage( "ERROR", className, methodName, format, args );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "ERROR", className, methodName, format, args );
				}
			}
		}

		public virtual void Error( String className, String methodName, String message, Exception exception )
		{
			if( setting.EnableLogging && setting.IsErrorEnabled )
			{
				WriteMessage( "ERROR", className, methodName, message, exception );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "ERROR", className, methodName, message, exception );
				}
			}
		}

		/// <summary>
		/// Fatal has only string overloads; there is no MethodBase form for this level.
		/// </summary>
		public virtual void Fatal( String className, String methodName, String message )
		{
			if( setting.EnableLogging && setting.IsFatalEnabled )
			{
				WriteMessage( "FATAL", className, methodName, message );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "FATAL", className, methodName, message );
				}
			}
		}

		public virtual void Fatal( String className, String methodName, String format, params object[] args )
		{
			if( setting.EnableLogging && setting.IsFatalEnabled )
			{
				WriteMessage( "FATAL", className, methodName, format, args );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "FATAL", className, methodName, format, args );
				}
			}
		}

		public virtual void Fatal( String className, String methodName, String message, Exception exception )
		{
			if( setting.EnableLogging && setting.IsFatalEnabled )
			{
				WriteMessage( "FATAL", className, methodName, message, exception );
			}
			else
			{
				if( setting.EnableTrace )
				{
					TraceMessage( "FATAL", className, methodName, message, exception );
				}
			}
		}

		#endregion Implement Logger

		#region private method

		/// <summary>
		/// The message is formatted before the lock is taken, so the lock is held only for the
		/// write.
		/// </summary>
		private void WriteMessage( String level, String className, String methodName, String message )
		{
			String displayMessage = MessageFormatter.MessageFormat( level, className, methodName, message );
			lock( lockObj )
			{
				// Skips file output when no writer has been created, as when logging was off at
				// construction.
				if( fileWriter != null )
				{
					fileWriter.WriteLine( displayMessage );
				}
			}
			// With both logging and tracing on, the same line goes to the file and to Trace.
			if( setting.EnableTrace )
			{
				Trace.WriteLine( displayMessage );
			}
		}

		private void WriteMessage( String level, String className, String methodName, String format, params object[] args )
		{
			String displayMessage = MessageFormatter.MessageFormat( level, className, methodName, format, args );
			lock( lockObj )
			{
				if( fileWriter != null )
				{
					fileWriter.WriteLine( displayMessage );
				}
			}
			if( setting.EnableTrace )
			{
				Trace.WriteLine( displayMessage );
			}
		}

		/// <summary>
		/// The exception overload formats into several lines, and the whole array is written in one
		/// WriteLines call under the lock, so lines from other calls on this logger cannot fall
		/// between them.
		/// </summary>
		private void WriteMessage( String level, String className, String methodName, String message, Exception exception )
		{
			ArrayList messageArray = MessageFormatter.MessageFormat( level, className, methodName, message, exception );
			lock( lockObj )
			{
				if( fileWriter != null )
				{
					fileWriter.WriteLines( messageArray );
				}
			}
			if( setting.EnableTrace )
			{
				foreach( String displayMessage in messageArray )
				{
					Trace.WriteLine( displayMessage );
				}
			}
		}

		/// <summary>
		/// Trace-only path, used when file output is off for the level; Trace.WriteLine sends the
		/// line to every registered trace listener.
		/// </summary>
		private void TraceMessage( String level, String className, String methodName, String message )
		{
			String traceMessage = MessageFormatter.MessageFormat( level, className, methodName, message );
			Trace.WriteLine( traceMessage );
		}
		private void TraceMessage( String level, String className, String methodName, String format, params object[] args )
		{
			String traceMessage = MessageFormatter.MessageFormat( level, className, methodName, format, args );
			Trace.WriteLine( traceMessage );
		}

		/// <summary>
		/// Sends each formatted line of the exception message to Trace separately.
		/// </summary>
		private void TraceMessage( String level, String className, String methodName, String message, Exception exception )
		{
			ArrayList messageArray = MessageFormatter.MessageFormat( level, className, methodName, message, exception );
			foreach( String traceMessage in messageArray )
			{
				Trace.WriteLine( traceMessage );
			}
		}

		#endregion private method

		/// <summary>
		/// Reports the current registry-backed flag, not whether a file writer exists.
		/// </summary>
		public bool IsEnableLogging
		{
			get	{ return setting.EnableLogging; }
		}
	}
}
