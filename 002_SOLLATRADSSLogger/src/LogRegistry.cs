/*
 * Reads one component's logging settings from the current user's registry and keeps them in
 * fields: output file path, enable flag, level, locking model and trace flag. LoadSettings fills
 * them all at construction and again whenever the supplied RegistryMonitor raises RegChanged, and
 * the regChange event then tells listeners to read the properties again. The values sit in a
 * per-component subkey under a base key taken from the monitor, or BaseRegistryKey when there is
 * no monitor, while the output folder is read from the base key itself. Missing or unreadable
 * values fall back to defaults instead of throwing.
 */
using System;

using Microsoft.Win32;

using RegistryUtils;

namespace SOLLATRA.DSSLogger
{
	class LogRegistry :
		System.IDisposable
	{
		// Registry
		internal const String BaseRegistryKey	= @"Software\Minoza\DSSPlayerPro\Logging";		// Registry for DSSPlayer
		internal const String BaseRegistryKeyFD	= @"Software\Minoza\DSSPlayerPro\LoggingFD";	// Registry for File Downloader

		private const String OutputPahtValueName	= "OutputPath";
		private const String EnableLoggingValueName	= "EnableLogging";
		private const String LevleValueName			= "Level";
		private const String EnableTraceValueName	= "EnableTrace";
		private const String LockingModelValueName	= "LockingModel";

		private ComponentType		component;

		private String				outputFile = "";
		private bool				loggingEnabled;
		private LevelType			level = LevelType.LevelInfo;
		private LockingModelType	lockingModel;
		private bool				traceEnabled;

		private RegistryMonitor		monitor;

		#region Constructors

		internal LogRegistry( ComponentType component, RegistryMonitor monitor )
		{
			this.component = component;
			this.monitor = monitor;

			LoadSettings();

			StartRegistryMonitor();
		}

		/// <summary>
		/// The finalizer unsubscribes from the monitor through Dispose when the owner never called
		/// it.
		/// </summary>
		~LogRegistry()
		{
			Dispose();
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Only unsubscribes from the monitor and drops listeners; the monitor itself is not
		/// stopped here.
		/// </summary>
		public void Dispose()
		{
			StopRegistryMonitor();
			monitor = null;
			regChange = null;
		}

		internal bool LoggingEnabled
		{
			get	{ return loggingEnabled; }
		}

		internal String OutputFileName
		{
			get { return outputFile; }
		}

		internal LevelType LoggingLevel
		{
			get { return level; }
		}

		internal LockingModelType LockingModel
		{
			get { return lockingModel; }
		}

		internal bool TraceEnabled
		{
			get { return traceEnabled; }
		}


		#endregion

		#region Load

		/// <summary>
		/// Called from the constructor and from OnRegChanged; each getter opens the registry on its
		/// own.
		/// </summary>
		private void LoadSettings()
		{
			outputFile		= GetOutputFileName();
			loggingEnabled	= GetEnabledSetting();
			level			= GetLevelSetting();
			lockingModel	= GetLockingModelSetting();
			traceEnabled	= GetTraceSetting();

		}

		private String GetOutputFileName()
		{
			String outputFileName = "";
			try
			{
				String folderName = "";
				// OutputPath is read from the base key, not from the component subkey that holds
				// the other settings.
				RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( RegistrySubName );
				if( key != null )
				{
					folderName = (String)key.GetValue( OutputPahtValueName );
					key.Close();
				}
				if( String.IsNullOrEmpty( folderName ) )
				{
					// When no folder is configured, the base key is created and a default folder
					// under the user's documents folder is used; that default differs for
					// FileDownloader.
					RegistryKey createKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegistrySubName);
					createKey.Close();
					
					String strPathFile = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal );
					folderName = System.IO.Path.Combine( strPathFile, GetDefaultOutputPath() );
				}

				// The folder is created for every component except FileDownloader.
				if( component != ComponentType.FileDownloader && !System.IO.Directory.Exists( folderName ) )
				{
					System.IO.Directory.CreateDirectory( folderName );
				}

				// The file name is the component name plus .log, e.g. DictationModule gives
				// DictationModule.log.
				String logFileName = GenerateLogFileName();
				outputFileName = System.IO.Path.Combine( folderName, logFileName );
			}
			catch
			{
				// On any failure the default folder is used and created, for FileDownloader as
				// well.
				String strPathFile = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal );
                String defaultPath = System.IO.Path.Combine(strPathFile, GetDefaultOutputPath());

				System.IO.Directory.CreateDirectory( defaultPath );

				String logFileName = GenerateLogFileName();

				outputFileName = System.IO.Path.Combine( defaultPath, logFileName );
			}

			return outputFileName;
		}

		private LevelType GetLevelSetting()
		{
			LevelType currentLevel = LevelType.LevelInfo;
			
			try
			{
				RegistryKey currentKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( GetTargetRegistryName() );
				if( currentKey != null )
				{
					try
					{
						// A missing value reads as 4, which is Info. The mapping is 0 Off, 1
						// Fatal, 2 Error, 3 Warn, 4 Info, 5 Debug and above 5 All. A negative
						// value matches no branch and keeps Info, and a non-integer value makes
						// the cast throw, which also gives Info.
						int value = (int)currentKey.GetValue( LevleValueName, (int) 4 );
						if( value == 1 )
						{
							currentLevel = LevelType.LevelFatal;
						}
						else if( value == 2 )
						{
							currentLevel = LevelType.LevelError;
						}
						else if( value == 3 )
						{
							currentLevel = LevelType.LevelWarn;
						}
						else if( value == 4 )
						{
							currentLevel = LevelType.LevelInfo;
						}
						else if( value == 5 )
						{
							currentLevel = LevelType.LevelDebug;
						}
						else if( value == 0 )
						{
							currentLevel = LevelType.LevelOff;
						}
						else if( value > 5 )
						{
							currentLevel = LevelType.LevelAll;
						}
					}
					catch
					{
						currentLevel = LevelType.LevelInfo;
					}
					finally
					{
						currentKey.Close();
					}
				}
			}
			catch
			{
				currentLevel = LevelType.LevelInfo;
			}

			return currentLevel;
		}

		private bool GetEnabledSetting()
		{
			bool isEnabled = false;

			try
			{
				RegistryKey currentKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( GetTargetRegistryName() );
				if( currentKey != null )
				{
					try
					{
						// Only the exact value 1 turns logging on; a missing key or value, 0, 2 or
						// a non-integer value all mean off.
						int value = (int)currentKey.GetValue( EnableLoggingValueName, (int) 0 );
						if( value == 1 )
						{
							isEnabled = true;
						}
						else
						{
							isEnabled = false;
						}
					}
					catch
					{
						isEnabled = false;
					}
					finally
					{
						currentKey.Close();
					}
				}
				else
				{
					isEnabled = false;
				}
			}
			catch
			{
				isEnabled = false;
			}

			return isEnabled;
		}

		private LockingModelType GetLockingModelSetting()
		{
			LockingModelType currentLockingModel = LockingModelType.LockingMinimal;

			try
			{
				RegistryKey currentKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( GetTargetRegistryName() );
				if( currentKey != null )
				{
					try
					{
						// 1 selects LockingAlways; anything else, including a missing value,
						// selects LockingMinimal.
						int value = (int)currentKey.GetValue( LockingModelValueName, (int) 0 );
						if( value == 1 )
						{
							currentLockingModel = LockingModelType.LockingAlways;
						}
						else
						{
							currentLockingModel = LockingModelType.LockingMinimal;
						}
					}
					catch
					{
						currentLockingModel = LockingModelType.LockingMinimal;
					}
					finally
					{
						currentKey.Close();
					}
				}
			}
			catch
			{
				currentLockingModel = LockingModelType.LockingMinimal;
			}

			return currentLockingModel;
		}

		private bool GetTraceSetting()
		{
			bool enableTrace = false;

			try
			{
				RegistryKey currentKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( GetTargetRegistryName() );
				if( currentKey != null )
				{
					try
					{
						// Same rule as the logging flag: only 1 turns tracing on.
						int value = (int)currentKey.GetValue( EnableTraceValueName, (int) 0 );
						if( value == 1 )
						{
							enableTrace = true;
						}
						else
						{
							enableTrace = false;
						}
					}
					catch
					{
						enableTrace = false;
					}
					finally
					{
						currentKey.Close();
					}
				}
			}
			catch
			{
				enableTrace = false;
			}

			return enableTrace;
		}

		private String GetComponentName()
		{
			return component.ToString();
		}

		private String GenerateLogFileName()
		{	
			return GetComponentName() + ".log";
		}

		private void StartRegistryMonitor()
		{
			if( monitor == null ) return;

			monitor.RegChanged += new EventHandler(OnRegChanged);
			// The monitor is started after the handler is attached; StopRegistryMonitor only
			// detaches the handler.
			monitor.Start();
		}

		private void StopRegistryMonitor()
		{
			if( monitor == null ) return;
			
			monitor.RegChanged -= new EventHandler(OnRegChanged);
		}


		internal event RegistryChange regChange;

		private void OnRegChanged(object sender, EventArgs e)
		{
			// All fields are reloaded before listeners run, so regChange handlers read the new
			// values.
			LoadSettings();
			
			if( regChange != null )
			{
				regChange();
			}
		}

		#endregion Load

		#region Configure Registry

		private String RegistrySubName
		{
			get
			{
				if ( monitor != null )
				{
					// When a monitor is present, its subkey name replaces BaseRegistryKey for
					// every read and for the key created in GetOutputFileName.
					return monitor.GetRegistrySubName();
				}
				else
				{
					return BaseRegistryKey;
				}
			}
		}

		private String GetTargetRegistryName()
		{
			// ProfileConverter reads its settings from the OACClient subkey, so the two share one
			// configuration, though each keeps its own log file name.
			if ( component == ComponentType.ProfileConverter )
			{
				return RegistrySubName + @"\" + ComponentType.OACClient.ToString();
			}
			
			return RegistrySubName + @"\" + GetComponentName();
		}
		
		private String GetDefaultOutputPath()
		{
			// Relative folder that GetOutputFileName joins with the user's documents folder.
			if ( component == ComponentType.FileDownloader )
			{
				return @"Minoza File Downloader\DebugLog";
			}
			
			return @"ODMS\Log";
		}
		#endregion Configure Registry
	}
}
