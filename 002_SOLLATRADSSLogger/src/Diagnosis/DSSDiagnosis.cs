/*
 * Writes an environment report to a log writer: an operating system section, then either a player
 * installation section or, for the file downloader component, a downloader section, then version
 * details of the component's module files, with a blank line after each section. Diagnosis is the
 * only entry point; it picks the branch from the component and passes the writer to each helper.
 * The OS name and the two checker objects live in static fields, are created on first use and are
 * reused by later calls, and GetModuleList shares the same checkers as the section writers. An
 * exception anywhere in the report is caught and dropped, so the report can stop partway through.
 */
using System;
using System.Collections;
using System.IO;

namespace SOLLATRA.DSSLogger.Diagnosis
{
	/// <summary>
	/// Method class to collect environment information
	/// </summary>
	static class DSSDiagnosis
	{
		/// <summary>
		/// Cached OS description, filled when the cached value is null or empty and then reused for
		/// every later report.
		/// </summary>
		private static String OSName;
		/// <summary>
		/// Shared by CheckDSSPlayer and GetModuleList; whichever runs first creates it.
		/// </summary>
		private static DSSPlayerChecker dssChecker;
		/// <summary>
		/// Created on first use by CheckFileDownloader, or by GetModuleList for the file downloader
		/// component.
		/// </summary>
		private static FileDownloaderChecker fdChecker = null;

		/// <summary>
		/// Diagnosis environment
		/// </summary>
		/// <param name="component">Current component</param>
		/// <param name="writer">Log writer interface</param>
		public static void Diagnosis( ComponentType component, ILogWriter writer )
		{
			// ComponentNone or a null writer produces no output at all, not even the OS section.
			if( component == ComponentType.ComponentNone || writer == null )
			{
				return;
			}

			// A failure in any check or write ends the report at that point and is not passed to
			// the caller; lines already written stay in the log.
			try
			{
				CheckOperatingSystem( writer );
				writer.WriteLine( "" );
				// Every component other than FileDownloader gets the player section;
				// FileDownloader gets only its own section.
				if( component != ComponentType.FileDownloader )
				{
					CheckDSSPlayer( writer );
				}
				else if( component == ComponentType.FileDownloader )
				{
					CheckFileDownloader( writer );
				}
				writer.WriteLine( "" );
				// Runs after the sections above, so it reuses the checker they created when one
				// exists.
				ModuleInformation( component, writer );
				writer.WriteLine( "" );
			}
			catch{}
		}

		/// <summary>
		/// Check information of Operation System 
		/// </summary>
		/// <param name="writer">Log writer interface</param>
		private static void CheckOperatingSystem( ILogWriter writer )
		{
			// An empty result from OSChecker leaves the cache empty, so the lookup runs again on
			// the next report.
			if( String.IsNullOrEmpty( OSName ) )
			{
				OSName = OSChecker.GetOperatingSystemInfo();
			}
			writer.WriteLine( "===== System Information =====" );
			writer.WriteLine( "    OS : " + OSName );
		}

		/// <summary>
		/// Check information of DSS Player 
		/// </summary>
		/// <param name="writer">Log writer interface</param>
		private static void CheckDSSPlayer( ILogWriter writer )
		{
			if( dssChecker == null )
			{
				dssChecker = new DSSPlayerChecker();
			}
			writer.WriteLine( "===== Minoza Dictation Management System =====" );
			bool isDSSInstalled = false;
			// The status is a set of flags: the dictation and transcription bits are tested
			// separately, so both lines are written when both modules are present.
			R5Module module = dssChecker.GetR5Status();
			if( ( module & R5Module.R5_DM ) == R5Module.R5_DM )
			{
				isDSSInstalled = true;
				writer.WriteLine( "    Dictation Module is installed." );
			}
			if( ( module & R5Module.R5_TM ) == R5Module.R5_TM )
			{
				isDSSInstalled = true;
				writer.WriteLine( "    Transcription Module is installed." );
			}

			// Version, install mode and management mode are written only when at least one module
			// bit is set; otherwise the section is just its heading.
			if( isDSSInstalled )
			{
				writer.WriteLine( "    Version : " + dssChecker.GetR5VersionString() );
				R5InstallMode installMode = dssChecker.GetR5InstallMode();
				if( installMode == R5InstallMode.R5_STANDALONE )

				{
					writer.WriteLine( "    Install Mode : Standalone" );
				}
				else if( installMode == R5InstallMode.R5_WORKGROUP )
				{
					writer.WriteLine( "    Install Mode : Workgroup" );
				}
				else
				{
					writer.WriteLine( "    Install Mode : Unknown" );
				}
				
				/* Application Information */
				R5ManagementMode mode = dssChecker.GetR5ManagementMode();
				// Unlike install mode, a management mode that matches none of these branches
				// writes no line at all.
				if( mode == R5ManagementMode.R5_INDIVIDUAL )
				{
					writer.WriteLine( "    Management Mode : Individual" );
				}
				else if( mode == R5ManagementMode.R5_ALLUSERS )
				{
					writer.WriteLine( "    Management Mode : All Users" );
				}
				else if( mode == R5ManagementMode.R5_REPOSITORY )
				{
					writer.WriteLine( "    Management Mode : Repository" );
					// The repository path is written only for this mode.
					writer.WriteLine( "    Repository Path : " + dssChecker.GetR5RepositoryPath() );
				}
				else if( mode == R5ManagementMode.R6_REPOSITORY_SERVICE )
				{
					writer.WriteLine( "    Management Mode : RepositoryService" );
				}
				else if( mode == R5ManagementMode.R6_OAT_MANAGEMENT )
				{
                    writer.WriteLine("    Management Mode : OAC Management");
				}
			}
		}

		/// <summary>
		/// Check information of File Downloader
		/// </summary>
		/// <param name="writer">Log writer interface</param>
		private static void CheckFileDownloader( ILogWriter writer )
		{
			if( fdChecker == null ) fdChecker = new FileDownloaderChecker();

			writer.WriteLine( "===== File Downloader =====" );

			// When the downloader is not installed, only the heading is written.
			bool isFDInstalled = fdChecker.IsInstalled();
			if ( isFDInstalled )
			{
				writer.WriteLine( "    File Downloader is installed." );
				writer.WriteLine( "    Version : " + fdChecker.GetFDVersionString() );
			}
		}
		
		/// <summary>
		/// Collect information of file
		/// </summary>
		/// <param name="component">Current component</param>
		/// <param name="writer">Log writer interface</param>
		static private void ModuleInformation( ComponentType component, ILogWriter writer )
		{
			// An empty list, as for a component with no branch in GetModuleList, suppresses the
			// heading as well.
			ArrayList moduleList = GetModuleList( component );

			if( moduleList.Count > 0 )
			{
				writer.WriteLine( "===== Module Info =====" );

				foreach( string moduleFullPath in moduleList )
				{
					// Each full path goes to FileInformation, which writes that file's details to
					// the same writer.
					FileInformation.PrintFileInfo( moduleFullPath, writer );
				}
			}
		}

		/// <summary>
		/// Get the list of modules which take the logging
		/// </summary>
		/// <param name="component">Current component</param>
		/// <returns>List of modules</returns>
		static private ArrayList GetModuleList( ComponentType component )
		{
			// Paths are built by joining an install folder with fixed file names; the player's
			// install path is read for every component, including those that use a different
			// folder.
			ArrayList modules = new ArrayList();
			if( dssChecker == null )
			{
				dssChecker = new DSSPlayerChecker();
			}

			string installedPath = dssChecker.GetR5InstalledPath();

			// Each component maps to a fixed set of files, and a component with no branch, such as
			// ComponentNone, gets an empty list. Example: TranscribeBar gives
			// TranscriptionModule.exe and PlaybackControl.exe, both under the player install path.
			if( component == ComponentType.DictationModule )
			{
				modules.Add( System.IO.Path.Combine( installedPath, @"DictationModule.exe" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"DssAppCore.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"DeviceOperation.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"GUIControl.dll" ) );
			}
			else if( component == ComponentType.TranscriptionModule )
			{
				modules.Add( System.IO.Path.Combine( installedPath, @"TranscriptionModule.exe" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"DssAppCore.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"DeviceOperation.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"GUIControl.dll" ) );
			}
			else if( component == ComponentType.NotificationManager )
			{
				modules.Add( System.IO.Path.Combine( installedPath, @"Notification.exe" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"TranscriptionModule.exe" ) );
			}
			else if( component == ComponentType.PlaybackControlWindow )
			{
				modules.Add( System.IO.Path.Combine( installedPath, @"PlaybackControl.exe" ) );
			}
			else if( component == ComponentType.DirectRecordingWindow )
			{
				modules.Add( System.IO.Path.Combine( installedPath, @"DictationModule.exe" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"PlaybackControl.exe" ) );
			}
			else if( component == ComponentType.TranscribeBar )
			{
				modules.Add( System.IO.Path.Combine( installedPath, @"TranscriptionModule.exe" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"PlaybackControl.exe" ) );
			}
			else if( component == ComponentType.EmailFTP )
			{
				modules.Add( System.IO.Path.Combine( installedPath, @"DSSFTP.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"DSSMailEMail.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"DSSMailGroupWise.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"DSSMailIF.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"GalraZo.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"DSSMailNotes.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"DSSMailParam.dll" ) );
			}
			else if( component == ComponentType.OptionManager )
			{
				modules.Add( System.IO.Path.Combine( installedPath, @"OptionManager.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"OptionXML.dll" ) );
			}
			else if( component == ComponentType.UpdateManager )
			{
				modules.Add( System.IO.Path.Combine( installedPath, @"UpdateManager.exe" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"UpdateManagerLibrary.dll" ) );
			}
			else if( component == ComponentType.VoiceRecognition )
			{
				modules.Add( System.IO.Path.Combine( installedPath, @"DictationModule.exe" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"TranscriptionModule.exe" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"DssAppCore.dll" ) );
				modules.Add( System.IO.Path.Combine( installedPath, @"GUIControl.dll" ) );
			}
			else if( component == ComponentType.FileDownloader )
			{
				if( fdChecker == null )
				{
					fdChecker = new FileDownloaderChecker();
				}

				// Downloader files are joined with the downloader's own install path instead of
				// the player's.
				string fdInstalledPath = fdChecker.GetFDInstalledPath();
				modules.Add( System.IO.Path.Combine( fdInstalledPath, @"FileDownloader.exe" ) );
				modules.Add( System.IO.Path.Combine( fdInstalledPath, @"AudioProc.dll" ) );
				modules.Add( System.IO.Path.Combine( fdInstalledPath, @"Common.dll" ) );
				modules.Add( System.IO.Path.Combine( fdInstalledPath, @"DeviceOperation.dll" ) );
				modules.Add( System.IO.Path.Combine( fdInstalledPath, @"DssFormat.dll" ) );
				modules.Add( System.IO.Path.Combine( fdInstalledPath, @"DssFormat_NET.dll" ) );
				modules.Add( System.IO.Path.Combine( fdInstalledPath, @"DSSLogger.dll" ) );
				modules.Add( System.IO.Path.Combine( fdInstalledPath, @"GlossaryLibrary.dll" ) );
				modules.Add( System.IO.Path.Combine( fdInstalledPath, @"Interop.weltaro.dll" ) );
			}
            else if (component == ComponentType.OACClient || component == ComponentType.ProfileConverter)
            {
                // OACClient and ProfileConverter share one file list, rooted at a path read from
                // the local machine registry.
                string oacInstalledPath = GetOACClientInstalledPath();
                modules.Add(System.IO.Path.Combine(oacInstalledPath, @"SCPClient.exe"));
                modules.Add(System.IO.Path.Combine(oacInstalledPath, @"FendaRix.dll"));
            }
		
			return modules;
		}

        private static string GetOACClientInstalledPath()
        {
            // Opened from HKEY_LOCAL_MACHINE; if the key is missing, the result stays the empty
            // string.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Minoza\SCPClient\Install");
            String strPath = "";
            if (key != null)
            {						
                // The key is closed right after its single value is read.
                strPath = (string)key.GetValue(@"Path");				
                key.Close();
            }
            return strPath;
        }
	}
}
