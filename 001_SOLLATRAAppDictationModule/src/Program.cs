/*
 * Starts the dictation module as a single instance and shows its main window. Logging and a
 * process-wide unhandled-exception handler are set up first, so every later failure can be logged.
 * Three named authorizations are then checked in order: the downloader and transcription checks
 * are released at once, while the module's own is kept in a static field until the message loop
 * ends. A failed check logs, may show a localized error via InitGlossay, and returns before the
 * window is built.
 */
using System;

using System.Windows.Forms;
using System.Threading;

using DSS.GUIControlLib;
using DSS.WorkflowLib;
using SOLLATRA.DSSLogger;
using DSS.UtilityLib;
using SOLLATRA.GUIResourceLib;

using OptionManagement;

namespace SOLLATRA.App.DictationModule
{
	/// <summary>
	/// Static class containing application entry point.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// The name of this module.
		/// </summary>
		private const string ModuleName = "Dictation Module";
		/// <summary>
		/// Error message to be output at abnormal termination.
		/// </summary>
		private const string ContactDealerMessage = "An unexpected error occurred. Please contact your MINOZA dealer.";
		/// <summary>
		/// Class that define Mutex.
		/// </summary>
		private static ExecuteAuthorize authorize = null;
		/// <summary>
		/// HID device information anti-rescan class.
		/// </summary>
		private static AutoPlayCanceler canceler = null;


		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Thread.CurrentThread.Name = "DictationModule - Main Thread";

			// Must come before any Log.Output call, including those in the exception handler
			// registered next.
			DSS.GUIControlLib.Log.CreateInstance(ComponentType.DictationModule);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			ConnectionPlaybackControl ctrlIF = new ConnectionPlaybackControl();

			// Make sure FD is not running
			ExecuteAuthorize authMINOZAFD = ExecuteAuthorize.GetAuthorize("Minoza File Downloader Mutex Name");
			// A null authorization is taken to mean the downloader is running, so the module
			// exits.
			if (authMINOZAFD == null)
			{
				Log.Output(Log.LogType.ERROR, "Program", "Main", "FDとの同時起動防止によりプログラムを終了します。");

				// Not called from DISPATCHER
				if (CommonMethods.GetCallingModule() != CommonMethods.CallingModule.DISPATCHER)
				{
					// The dialog text comes from Glossary ids, so it is shown only if the glossary
					// initializes.
					if (InitGlossay())
					{
						MessageBox.Show(
							string.Format(Glossary.GetString(3874), ModuleName),
							Glossary.GetString(1038),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}
				return;
			}
			// Only a startup probe; the handle is released at once rather than held.
			authMINOZAFD.Dispose();

			// Held in a static field until Main ends, so a second copy of the module gets null
			// here.
			authorize = ExecuteAuthorize.GetAuthorize("MINOZA-DICTATION");
			if (authorize == null)
			{
				Log.Output(Log.LogType.ERROR, "Program", "Main", "二重起動防止によりプログラムを終了します。");
				// A second instance shows no dialog; it asks the running one to restore its
				// window, then exits.
				ctrlIF.RequestRestoreWindow();
				return;
			}

			// Make sure TM is not running
			ExecuteAuthorize authTMType2 = ExecuteAuthorize.GetAuthorize("TRANSCRIPTION_MUTEX");
			// Unlike the downloader check, this dialog is shown whichever module made the call.
			if (authTMType2 == null)
			{
				Log.Output(Log.LogType.ERROR, "Program", "Main", "TMとの同時起動防止によりプログラムを終了します。");

				if (InitGlossay())
				{
					MessageBox.Show(
						string.Format(Glossary.GetString(3874),
							ModuleName),
						Glossary.GetString(1038),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}

				return;
			}
			authTMType2.Dispose();

			// Kept in a static field for the life of the process.
			canceler = new AutoPlayCanceler();

            try
            {
                // The returned instance is discarded; a failure is only logged and startup
                // continues.
                WordInformation wordInfo = WordInformation.GetInstance();
            }
            catch (Exception e)
            {
                Log.Output(Log.LogType.ERROR, "Program", "Main", "Wordバージョンチェックエラー", e);
            }

			try
			{
				MainWindow window = new MainWindow(ctrlIF);
				// if Dispose has been called, it does not process
				if (!window.IsDisposed)
				{
					Application.Run(window);
				}
			}
			catch (Exception e)
			{
				// Output logs
				try
				{
					// Wrapped in an empty catch so a logging failure cannot stop the error dialog.
					Log.Output(Log.LogType.ERROR, "Program", "Main", "予期せぬエラーによりプログラムを終了します。", e);
				}
				catch (System.Exception) { }

				// Display the error screen
				string message = ContactDealerMessage + System.Environment.NewLine + System.Environment.NewLine+ "Detail:" + System.Environment.NewLine + e.Message;
				// Fixed English text plus the exception message, with no Glossary lookup.
				MessageBox.Show(
					message,
					ModuleName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			// Reached whether the message loop ended normally or through the catch above.
			authorize.Dispose();

			// Release the logger.
			DSSLogger.LogManager.ReleaseLogger();
		}

		/// <summary>
		/// Handler to catch unhandled exceptions.
		/// </summary>
		/// <param name="sender">Sender(not use).</param>
		/// <param name="unhandledException">Exception class.</param>
		static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs unhandledException)
		{
			string message = ContactDealerMessage;

			try
			{
				// ExceptionObject need not be an Exception; then this is null and the generic
				// message is kept.
				Exception exceptionObject = unhandledException.ExceptionObject as Exception;
				DSS.GUIControlLib.Log.CreateInstance(DSSLogger.ComponentType.DictationModule);
				System.Reflection.MethodBase method = System.Reflection.MethodInfo.GetCurrentMethod();
				if (exceptionObject != null)
				{
					message = ContactDealerMessage + System.Environment.NewLine + System.Environment.NewLine + "Detail:" + System.Environment.NewLine + exceptionObject.Message;
					Log.Output(Log.LogType.OPERATION_ERR, method.DeclaringType.Name, method.Name, "予期せぬエラーによりプログラムを終了します。",
						exceptionObject);
				}
				else
				{
					Log.Output(Log.LogType.OPERATION_ERR, method.DeclaringType.Name, method.Name, "予期せぬエラーによりプログラムを終了します。");
				}
			}
			catch (System.Exception) { }

			// Display the error screen
			MessageBox.Show(
				message,
				ModuleName,
				MessageBoxButtons.OK,
				MessageBoxIcon.Error);
		}


		/// <summary>
		/// Initialize the Glossary.
		/// </summary>
		/// <returns>true:successfully initialized.false:initialization failure.</returns>
		private static bool InitGlossay()
		{
			// Used as is when no user settings can be read.
			string language = CommonData.DefaultLanguage;
			UtilDataManager utilDataMgr = UtilDataManager.GetInstance();

			// With no manager yet, one is created; any exception returns false so the caller skips
			// its dialog.
			if (utilDataMgr == null)
			{
				try
				{
					UtilDataManager.CreateInstance(OptionManagement.ModuleType.typeDM, true);

				}
				catch (NotExistsUserOnWebSCPException)
				{
					return false;
				}
				catch (System.Exception)
				{
					return false;
				}

				utilDataMgr = UtilDataManager.GetInstance();
			}

			if (utilDataMgr != null)
			{
				CfgUsGeneral cfgUsGeneral = utilDataMgr.CfgGeneral;

				if (cfgUsGeneral != null)
				{
					language = cfgUsGeneral.strLanguageSelectionLanguage;

					// Stores the chosen language back as the default for later lookups.
					CommonData.DefaultLanguage = language;
				}
			}

			Log.Output(Log.LogType.INFORMATION, "DictationModule.Program", "InitGlossay", "言語取得（{0}）", language);

			Glossary.GlossaryResult ret = Glossary.Initialize("app", language);

			return CommonMethods.GlossaryInitializeResult(ret);
		}
	}
}
