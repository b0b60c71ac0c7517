/*
 * Builds the dictation main window as a fixed sequence of startup checks, followed by UI setup and
 * event wiring. The early stages verify a special folder and show a splash at a saved position.
 * They then create the UtilDataManager singleton, load the glossary and option data, report
 * repository problems, validate the license type and remote session, and may hand control to an
 * auto-update. Any hard failure shows a message, calls Close() and returns, so nothing after that
 * point runs. Once InitializeComponent has created the controls, glossary strings and images are
 * applied to menus and toolbars, and wkaDataField, the file-operation object and the playback
 * connection are hooked to this form's handlers. Static state such as CommonMethods.LicenseType,
 * ShowMainWindow and CanWriteProfile is set here and read by later steps, so the order of steps
 * matters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Drawing;

using System.Windows.Forms;


using DSS.Service;

using DSS.GUIControlLib;
using DSS.UtilityLib;
using SOLLATRA.GUIResourceLib;
using OptionManagement;
using DSS.WorkflowLib;
using SOLLATRA.DSSLogger;
using DSS.FileOperationLib;
using DSS.Common;
using DSS.DeviceOperation;
using GUIControlLib = DSS.GUIControlLib;

namespace SOLLATRA.App.DictationModule
{
	/// <summary>
	/// メインウィンドウクラス
	/// </summary>
	public partial class MainWindow : Form
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ：メインウィンドウクラス
		/// </summary>
		/// <param name="connection">接続制御管理クラスインスタンス</param>
		public MainWindow(ConnectionPlaybackControl connection)
		{

			// These fields are set before any early-return path below, so they hold defined values
			// even when construction stops at the first failed check.
			nowProcess = WaitProcess.NonProcess;
			isFinishedVRManagerCleanUp = true;

			#region 起動時間計測
			// startupStopwatch times the constructor in stages. After each stage it is stopped,
			// its Elapsed value is logged at DEBUG level together with the stage number, and it is
			// reset and restarted for the next stage.
			System.Diagnostics.Stopwatch startupStopwatch = new Stopwatch();
			// The stage number printed in each timing log line is post-incremented on every use,
			// so the lines read 1, 2, 3 and so on. For example, the splash stage logs as 1 and the
			// option/startup-state stage as 2.
			int count = 1;
			startupStopwatch.Reset();
			startupStopwatch.Start();
			#endregion

			//アクセシビリティの設定
			SetAccessibility();

			#region タイトル文字列の取得
			// IsSpecialFolderAvailable fills this through its out parameter. On failure the value
			// is appended after a line break to the error text, so the user sees the detail that
			// the check returned.
			string titleString = null;
			//例外であった場合に、特修フォルダの生成に失敗とし、メッセージを表示してアプリを起動しない
			if(!IsSpecialFolderAvailable( out titleString))
			{
				// In each early failure path the glossary is initialised on demand so that the
				// message can use localized strings. If InitGlossay itself fails, no message box
				// appears and the window simply closes.
				if(InitGlossay())
				{
					System.Windows.Forms.MessageBox.Show(Glossary.GetString(StringTable.ID.ID3407) + "\r\n" + titleString, Glossary.GetString(StringTable.ID.ID1038),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
				// Close() followed by return is the abort pattern used throughout this
				// constructor. Nothing after this point runs: no splash, no UtilDataManager and no
				// InitializeComponent.
				Close();
				return;
			}
			#endregion

			#region 定数初期化
			// The connection is stored only after the folder check passes. It may be null, which
			// the event wiring and the RequestCloseWindow call further down check before using it.
			connectionPlayBack     = connection;
			#endregion

			#region スプラッシュの起動
			// The splash is created for module typeDM before any of the slow stages, so that each
			// finished stage can move its progress through SetProgressPos.
			splush = new DSS.GUIControlLib.Splush(OptionManagement.ModuleType.typeDM);
            #region ここに来るということはアセンブリが正しい
            // Creating and immediately disposing a RichTextBox is only a probe. A failure is
            // logged at ERROR level with the exception, and startup carries on either way.
            try
            {
                System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox();
                rtb.Dispose();
            }
            catch (Exception ex)
            {
                GUIControlLib.Log.Output(GUIControlLib.Log.LogType.ERROR, "DictationModule.MainWindow", "MainWindow", "RichTextBoxのインスタンス化に失敗した。", ex);
            }
            #endregion
            // This starts as Point.Empty and is overwritten by the out parameter of
            // GetPointForMainWindow in the check that follows.
            Point point = Point.Empty;
			//dimmy 本来は、片方が起動していればとるべき
			if(CommonMethods.GetPointForMainWindow(OptionManagement.ModuleType.typeDM, out point) == GUIControlLib.ErrorKey.ERORR_NO_PROFILE_FILE)
			{
				//Errorの場合は、続行しない
				GUIControlLib.Log.Output(GUIControlLib.Log.LogType.ERROR, "DictationModule.MainWindow", "MainWindow", "MainWindow情報を取得できない。アプリを起動しない");
				// Only ERORR_NO_PROFILE_FILE from GetPointForMainWindow aborts startup. Any other
				// result falls through, and the splash is placed at whatever point the call
				// returned.
				if(InitGlossay())
				{
					System.Windows.Forms.MessageBox.Show(Glossary.GetString(StringTable.ID.ID3406), Glossary.GetString(StringTable.ID.ID1038),System.Windows.Forms.MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				Close();
				return;
			}
			// The position is set before Show so that the splash first appears at the point read
			// for the main window.
			splush.SetSplashPosition(point);
			splush.Show();
			startupStopwatch.Stop();
			// This logs stage 1. A line looks like "起動時間計測:1 = 00:00:00.1234567", since the
			// elapsed TimeSpan uses its default string format.
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測:{0} = {1}", count++, startupStopwatch.Elapsed));
			// Progress 1 is reported to the splash here. Later stages report 3, 5, 10, 45, 65, 70,
			// 90 and finally 100, in that order.
			SetProgressPos(ref splush, 1);

			startupStopwatch.Reset();
			startupStopwatch.Start();
			#endregion
			
			#region ユーザーデータマネージャの取得
			try
			{
				// This creates the UtilDataManager singleton for typeDM with true as its second
				// argument. Every later GetInstance() call in this constructor assumes that
				// creation succeeded, which is why both catch branches abort.
				GUIControlLib.UtilDataManager.CreateInstance(OptionManagement.ModuleType.typeDM, true);
			}
			catch (GUIControlLib.NotExistsUserOnWebSCPException ex)
			{
				if(InitGlossay())
				{
					// The message joins one glossary line with a second glossary format string
					// filled with ex.ErrorCode, so the error code carried by the exception reaches
					// the user.
					string userMessage = Glossary.GetString(StringTable.ID.ID4561) + Environment.NewLine + string.Format(Glossary.GetString(StringTable.ID.ID4562), ex.ErrorCode);
					System.Windows.Forms.MessageBox.Show(userMessage, Glossary.GetString(StringTable.ID.ID1038),System.Windows.Forms.MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				Close();
				return;
			}
			catch (Exception)
			{
			    // Any other exception from CreateInstance gets the same generic message, ID3406,
			    // as the missing-profile case above.
			    if(InitGlossay())
			    {
			        System.Windows.Forms.MessageBox.Show(Glossary.GetString(StringTable.ID.ID3406), Glossary.GetString(StringTable.ID.ID1038),System.Windows.Forms.MessageBoxButtons.OK,MessageBoxIcon.Error);
			    }
			    Close();
			    return;
			}
			#endregion

			#region ナレッジ更新
            // Application status is refreshed only when CfgApplicationStatus exists. It receives
            // the running product version, the current local time as the last start, and the patch
            // version, and then SetApplicationStatus is called with these values in place.
            if ( GUIControlLib.UtilDataManager.GetInstance().CfgApplicationStatus != null )
            {
                GUIControlLib.UtilDataManager.GetInstance().CfgApplicationStatus.strModuleVersion = Application.ProductVersion;
                GUIControlLib.UtilDataManager.GetInstance().CfgApplicationStatus.dtLastStartedDateTime = DateTime.Now;
                GUIControlLib.UtilDataManager.GetInstance().CfgApplicationStatus.uiPatchVersion = DSSLogger.Diagnosis.PatchVersion.GetPatchVersion(true);
                GUIControlLib.UtilDataManager.GetInstance().SetApplicationStatus();
            }
			#endregion

			#region 用語集
			// Unlike the earlier on-demand calls, a failure here stops startup, because every
			// title, menu and message string used from here on comes from Glossary.
			if(!InitGlossay())
			{
				GUIControlLib.Log.Output(GUIControlLib.Log.LogType.ERROR, "DictationModule.MainWindow", "MainWindow", "取得した文字列が空文字。アプリを起動しない");
				Close();
				return;
			}
			#endregion

			#region ツール起動
			// The helper is built with false and asked to CloseDCT before license handling begins.
			// Its outcome is not checked and does not affect startup.
			DirectrecConfigurationToolHelper dirRecCfg = new DirectrecConfigurationToolHelper(false);
			dirRecCfg.CloseDCT();

			#region サービスの起動
			// LicenseCheck is evaluated once and cached in the static CommonMethods.LicenseType.
			// The service start, the license-server merge, license initialisation, the
			// remote-session rules and the workgroup menu below all read this cached value, so it
			// has to be set first.
			DSS.GUIControlLib.CommonMethods.LicenseType = GUIControlLib.CommonMethods.LicenseCheck();

			if (DSS.GUIControlLib.CommonMethods.LicenseType == GUIControlLib.CommonMethods.LicenseCheckType.LICENSE_SERVER)
			{
				// Only in license-server mode, the "UA_Service" service is started through
				// ServiceHelper, and the helper is disposed right after the call.
				ServiceHelper clsService = new ServiceHelper("UA_Service");
				clsService.StartService();
				clsService.Dispose();
			}
			#endregion

			if (DSS.GUIControlLib.CommonMethods.LicenseType == GUIControlLib.CommonMethods.LicenseCheckType.LICENSE_SERVER)
			{
				// MergeLicenseServerInfo runs after the service start above, and likewise only in
				// license-server mode.
				MergeLicenseServerInfo();
			}
			#endregion
			
			#region オプションデータのアップデート
			// Both option updates go through the UtilDataManager singleton created earlier, and
			// both run before the option objects are read out below.
			GUIControlLib.UtilDataManager.GetInstance().ShowInfIfThereis();
			GUIControlLib.UtilDataManager.GetInstance().UpdateFolderDefaultName();
			#endregion

			#region ツールバー情報のインスタンス
			toolBarInfo = new ToolBarInfo();
			#endregion
			
			#region DOMのOptionData取得
			// Both option objects are required, and a null in either one aborts startup.
			// OptionOtherData is later passed by ref to the auto-updater and read for uiIconSize.
			optionMainData   = GUIControlLib.UtilDataManager.GetInstance().UserMainWindow;
			OptionOtherData  = GUIControlLib.UtilDataManager.GetInstance().UserOtherSettings;

			if ( optionMainData == null || OptionOtherData == null )
			{
				DSS.GUIControlLib.Log.Output( DSS.GUIControlLib.Log.LogType.ERROR,  "DictationModule.MainWindow", "MainWindow", "OptionManager情報を取得できない。アプリを起動しない");
				// Glossary can be used here without another InitGlossay call, because startup only
				// reaches this point after InitGlossay has succeeded above.
				System.Windows.Forms.MessageBox.Show(Glossary.GetString(StringTable.ID.ID3406),Glossary.GetString(StringTable.ID.ID1038),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				Close();
				return;
			}
			#endregion

			#region Repository情報の取得
			// The repository checks form an else-if chain, so at most one warning is shown: the
			// first failure in the order folder existence, write access, RepositorySuccess,
			// WriteOpenFileSuccess, RepositoryServiceSuccess, OATServerSuccess. All of these are
			// warnings, and startup continues after each. A null OptionManager skips the whole
			// block.
			OptionManager opManager = GUIControlLib.UtilDataManager.GetInstance().OptionManager;
			if ( opManager != null )
			{
				if ( !opManager.FolderExist )
				{
					string tmpMessage = Glossary.GetString( StringTable.ID.ID3345 ) + Environment.NewLine + Glossary.GetString( StringTable.ID.ID4209 );
					System.Windows.Forms.MessageBox.Show( tmpMessage, Glossary.GetString( StringTable.ID.ID2804 ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
				else if( !opManager.RepositoryWriteEnabled )
				{
					string tmpMessage = Glossary.GetString( StringTable.ID.ID3346 ) + Environment.NewLine + Glossary.GetString( StringTable.ID.ID4209 );
					System.Windows.Forms.MessageBox.Show( tmpMessage, Glossary.GetString( StringTable.ID.ID2804 ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
				else if( !opManager.RepositorySuccess )
				{
					string tmpMessage=string.Empty;
					// When the repository step failed, the first line depends on whether the path
					// change also failed (ID3108) or not (ID3344). Either way the ID4209 line is
					// appended on a new line.
					if(!opManager.RepositoryPathChangeSuccess)
					{
						tmpMessage = Glossary.GetString( StringTable.ID.ID3108 );
					}
					else
					{
						tmpMessage = Glossary.GetString( StringTable.ID.ID3344 );
					}
                        
					tmpMessage = tmpMessage + Environment.NewLine + Glossary.GetString( StringTable.ID.ID4209 );
					System.Windows.Forms.MessageBox.Show( tmpMessage, Glossary.GetString( StringTable.ID.ID2804 ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
				else if ( !opManager.WriteOpenFileSuccess )
				{
					string tmpMessage = Glossary.GetString( StringTable.ID.ID3347 );
					System.Windows.Forms.MessageBox.Show( tmpMessage, Glossary.GetString( StringTable.ID.ID2804 ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
					// Only this branch does more than show a warning. It sets the static
					// CommonMethods.CanWriteProfile to false, and that state outlives this
					// constructor.
					GUIControlLib.CommonMethods.CanWriteProfile = false;
				}
				else if ( !opManager.RepositoryServiceSuccess )
				{
					string tmpMessage = Glossary.GetString( StringTable.ID.ID3887 ) + Environment.NewLine + Glossary.GetString( StringTable.ID.ID3891 ) + Environment.NewLine + Glossary.GetString( StringTable.ID.ID4209 );
					System.Windows.Forms.MessageBox.Show( tmpMessage, Glossary.GetString( StringTable.ID.ID2804 ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
				else if ( !opManager.OATServerSuccess )
				{
					string tmpMessage = Glossary.GetString( StringTable.ID.ID2894 ) + Environment.NewLine + Glossary.GetString( StringTable.ID.ID3891 );
					System.Windows.Forms.MessageBox.Show( tmpMessage, Glossary.GetString( StringTable.ID.ID2804 ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
			}
			#endregion

			#region 起動状態（高速化のため、ここに配置）
			// The && chain short-circuits. uiAutoDownloadOptionDoNotDisplayTheMainWindow is read
			// only when the caller is WF, and StorageExistenceCheck runs only when that option
			// equals 1.
			CfgWfDownload optionWfDownload   = GUIControlLib.UtilDataManager.GetInstance().CfgDownload;
			CommonMethods.CallingModule modul= CommonMethods.GetCallingModule();
			if ( modul == GUIControlLib.CommonMethods.CallingModule.WF &&
				optionWfDownload.uiAutoDownloadOptionDoNotDisplayTheMainWindow ==1 &&
				CommonMethods.StorageExistenceCheck() )
			{
				// Only this exact combination hides the main window. ShowMainWindow is static and
				// is read again below, both for the window state and to decide whether option data
				// is restored.
				GUIControlLib.CommonMethods.ShowMainWindow = false;
			}
			#endregion

			if ( !(GUIControlLib.CommonMethods.ShowMainWindow) )
			{
				// A hidden start leaves the form minimized and out of the taskbar. This minimized
				// state is also what initWindowState and preMinimizeState capture at the end of
				// the constructor.
				WindowState = System.Windows.Forms.FormWindowState.Minimized;
				ShowInTaskbar = false;
			}
			startupStopwatch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測:{0} = {1}", count++, startupStopwatch.Elapsed));
			SetProgressPos(ref splush, 3);
			startupStopwatch.Reset();
			startupStopwatch.Start();
			#region ライセンス情報チェック
			// The flag starts true and is cleared on every path that does not reach a valid
			// license mode: UDP without a valid standalone mode, license server without a valid
			// workgroup mode, or any other LicenseType value.
			bool dictationCheck = true;
			if ( GUIControlLib.CommonMethods.LicenseType == GUIControlLib.CommonMethods.LicenseCheckType.UDP )
			{
				GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", "ライセンスチェックのタイプがUDP");
				if ( GUIControlLib.CommonMethods.IsValidStandaloneMode() )
				{
					//Udpライセンスチェック初期化済みフラグチェック
					if ( !GUIControlLib.UDPWrapper.InitCheck )
					{
						//　Udp.dllの初期化処理
						GUIControlLib.UDPWrapper UDPWpClass = GUIControlLib.CommonMethods.GetUDPWrapper();
						// LicenseInit is called for DictationObject only when the static
						// UDPWrapper.InitCheck is not yet set. When it is already set, the valid
						// standalone mode alone lets startup continue.
						UDPWpClass.LicenseInit( GUIControlLib.UDPWrapper.ModuleType.DictationObject );
					}

				}
				else
				{
					dictationCheck = false;
				}

			}
			else if ( GUIControlLib.CommonMethods.LicenseType == GUIControlLib.CommonMethods.LicenseCheckType.LICENSE_SERVER )
			{
				//ライセンスチェックタイプがライセンスサーバーによる認証だったら
				GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", "ライセンスチェックのタイプがLM");

				if ( GUIControlLib.CommonMethods.IsValidWorkgroupMode() )
				{
					// In license-server mode with a valid workgroup mode, the LM wrapper is
					// obtained from CommonMethods and LMStart is called on it. No result is
					// checked.
					GUIControlLib.LMwrapper LMwpClass = GUIControlLib.CommonMethods.GetLMWrapper();
					LMwpClass.LMStart();
				}
				else
				{
					dictationCheck = false;
				}
			}
			else
			{
				//共にFalse・・・異常処理
				dictationCheck = false;
			}

			if ( dictationCheck == false )
			{
				// The log line records the check failure at DEBUG level, even though startup is
				// about to stop.
				GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", "ライセンスチェックのタイプが不明。レジストリが不正に変更されている可能性あり。");
				// This message uses fixed English text rather than a glossary string, so unlike
				// the other messages in this constructor it is not localized.
				MessageBox.Show("An unexpected error occurred. Please contact your MINOZA dealer.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
				return;
			}
			#endregion
			startupStopwatch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測:{0} = {1}", count++, startupStopwatch.Elapsed));
			SetProgressPos(ref splush, 5);
			#region 自動アップデート
			startupStopwatch.Reset();
			startupStopwatch.Start();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", "自動アップデートチェック");

			String updataFileFullPath;
			String updataPatchOption;

			// ExecuteAutoSoftwareUpdate receives the current patch version cast to int and may
			// replace OptionOtherData through ref. A true result means this run must end so that
			// the update can proceed.
			if ( GUIControlLib.AutoUpdater.ExecuteAutoSoftwareUpdate( OptionManagement.ModuleType.typeDM, ref OptionOtherData, (int)DSSLogger.Diagnosis.PatchVersion.GetPatchVersion(true), out updataFileFullPath, out updataPatchOption ) )
			{
				GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", "自動アップデートのためアプリケーション終了");
				// Close() is requested first. Then, if a patch path came back, ExecutePatch is
				// started with that path and its option string; an empty or null path just closes
				// the window.
				Close();

				if ( !string.IsNullOrEmpty( updataFileFullPath ) )
				{
					GUIControlLib.AutoUpdater.ExecutePatch( updataFileFullPath, updataPatchOption );
				}
				return;
			}

			#endregion

			#region セッションモード
			// A local session is only logged. The two remote modes apply the same two rules, each
			// with its own message IDs.
			if ( RemoteSession.Session == RemoteMode.Local )
			{
				GUIControlLib.Log.Output( GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", "RemoteSession=Local" );
			}
			else if ( RemoteSession.Session == RemoteMode.Citrix )
			{
				GUIControlLib.Log.Output( GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", "RemoteSession=Citrix" );

				//Standolne製品をCITRIX上で動かそうとした場合の例外処理  
				if ( GUIControlLib.CommonMethods.LicenseType != DSS.GUIControlLib.CommonMethods.LicenseCheckType.LICENSE_SERVER )
				{
					// In either remote mode, only license-server licensing may run. Any other
					// LicenseType is logged at ERROR level, shown to the user and aborts startup.
					GUIControlLib.Log.Output( GUIControlLib.Log.LogType.ERROR, "DictationModule.MainWindow", "MainWindow", "仮想環境ではStandaloneアプリを起動しない" );
					MessageBox.Show( Glossary.GetString( StringTable.ID.ID3930 ), Glossary.GetString( StringTable.ID.ID1028 ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					Close();
					return;
				}

				//文言が同じためこのままにする
				if ( !RemoteSession.EnableClientDriver && !RemoteSession.EnableServerVD )
				{
					// This warning appears only when the client driver and the server VD are both
					// disabled. Startup continues after it.
					MessageBox.Show( Glossary.GetString( StringTable.ID.ID2994 ), Glossary.GetString( StringTable.ID.ID1038 ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
			}
			else if ( RemoteSession.Session == RemoteMode.TerminalService )
			{
				GUIControlLib.Log.Output( GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", "RemoteSession=TerminalService" );

				//Standolne製品をターミナルサービス上で動かそうとした場合の例外処理  
				if ( GUIControlLib.CommonMethods.LicenseType != DSS.GUIControlLib.CommonMethods.LicenseCheckType.LICENSE_SERVER )
				{
					GUIControlLib.Log.Output( GUIControlLib.Log.LogType.ERROR, "DictationModule.MainWindow", "MainWindow", "仮想環境ではStandaloneアプリを起動しない" );
					MessageBox.Show( Glossary.GetString( StringTable.ID.ID3931 ), Glossary.GetString( StringTable.ID.ID1028 ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					Close();
					return;
				}

				//文言が同じためこのままにする
				if ( !RemoteSession.EnableClientDriver && !RemoteSession.EnableServerVD )
				{
					// This is the same warning rule as for the other remote mode, shown with
					// message ID2995.
					MessageBox.Show( Glossary.GetString( StringTable.ID.ID2995 ), Glossary.GetString( StringTable.ID.ID1038 ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
			}
			#endregion
			startupStopwatch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測:{0} = {1}", count++, startupStopwatch.Elapsed));
			SetProgressPos(ref splush, 10);

			#region デバイス管理
			// watch times the individual sub-steps of the device stage, while startupStopwatch
			// keeps timing the stage as a whole. Each sub-step is logged with the "(Sub)" tag and
			// no stage number.
			Stopwatch watch = new Stopwatch();

			startupStopwatch.Reset();
			startupStopwatch.Start();
			watch.Reset();
			watch.Start();

			DeviceController dcon = DeviceController.GetInstance();
			// A null DeviceController only produces a warning. Startup goes on, and dcon is not
			// used again in this constructor.
			if (dcon == null)
			{
				System.Windows.Forms.MessageBox.Show(Glossary.GetString(StringTable.ID.ID3112), Glossary.GetString(StringTable.ID.ID2784),
					System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			watch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測(Sub):{0}", watch.Elapsed));
			watch.Reset();
			watch.Start();

			
			// The codec and filter registration check runs here; no result is read back.
			GUIControlLib.CodecFilterChecker.CheckCodecAndFilterRegistered();

			watch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測(Sub):{0}", watch.Elapsed));
			watch.Reset();
			watch.Start();
			// InitializeLaunchDmSetting runs before the wizard and before InitializeComponent. It
			// is timed as its own sub-step.
			InitializeLaunchDmSetting();
			watch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測(Sub):{0}", watch.Elapsed));
			// StartWizard runs before any control exists. Its bool result is kept until the very
			// end of the constructor, where true opens the help contents once the window is fully
			// set up.
			bool isShowHelpContents = StartWizard();

			watch.Reset();
			watch.Start();
			// CustomToolList starts as an empty list and is created before InitializeComponent
			// runs.
			CustomToolList = new List<GUIControlLib.CustomToolStlipMenuItem>();
			// InitializeComponent creates all the controls. Every menu item, toolbar, wkaDataField
			// and control-panel reference below depends on it, so none of that code can be moved
			// above this line.
			InitializeComponent();

			watch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測(Sub):{0}", watch.Elapsed));

			// Name is assigned after InitializeComponent, so the form's name is "MainWindow"
			// whatever the designer code set before.
			this.Name = "MainWindow";	
			#endregion
			startupStopwatch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測:{0} = {1}", count++, startupStopwatch.Elapsed));
			SetProgressPos(ref splush, 45);
			startupStopwatch.Reset();
			startupStopwatch.Start();
			#region モードチェック
			//モードによってタイトルを変更する
			isDebugMode = IsDebugMode();
			
			#region タイトル設定
			// The title base string is fetched and applied after isDebugMode has been set on the
			// line above.
			string basestr = GetTitleBaseString();
			SetWindowTitle(basestr);
			#endregion

			#region エラーメッセージ設定
			// The common error messages are built here, once the glossary is loaded.
			DSS.GUIControlLib.CommonMethods.CreateErrorMessages();
			#endregion
			#endregion
             
			#region メニューの設定
			// Menu text comes from Glossary and images from Accessor by resource name. Both
			// InitGlossay and InitializeComponent must have run before this block.
			fileMenuItem.Text                               = Glossary.GetString(StringTable.ID.ID1610);
			newDictationMenuItem.Text                       = Glossary.GetString(StringTable.ID.ID1211);
			newDictationMenuItem.Image                      = Accessor.GetImage("DM_TM_Icon_TB_NewDictation_22");
			// RGB(192,192,192) is silver. The same value is applied again to every menu and
			// toolbar item in the loops after this block.
			newDictationMenuItem.ImageTransparentColor      = System.Drawing.Color.FromArgb(192, 192, 192);
			editDictationMenuItem.Text                      = Glossary.GetString(StringTable.ID.ID1043) + "...";
			editDictationMenuItem.Image                     = Accessor.GetImage("DM_TM_Icon_TB_EditDictation_22");
			convertDictationMenuItem.Text                   = Glossary.GetString(StringTable.ID.ID1071) + "...";
			convertDictationMenuItem.Image                  = Accessor.GetImage("DM_TM_Icon_TB_ConvertFileFormat_22");
			importDictationMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1086) + "...";
			importDictationMenuItem.Image                   = Accessor.GetImage("DM_TM_Icon_TB_Import_22");
			exportDictationMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1082) + "...";
			exportDictationMenuItem.Image                   = Accessor.GetImage("DM_TM_Icon_TB_Export_22");
			splitMenuItem.Text                              = Glossary.GetString(StringTable.ID.ID1098) + "...";
			splitMenuItem.Image                             = Accessor.GetImage("DM_TM_Icon_TB_Split_22");
			joinMenuItem.Text                               = Glossary.GetString(StringTable.ID.ID1089) + "...";
			joinMenuItem.Image                              = Accessor.GetImage("DM_TM_Icon_TB_Join_22");
			encryptMenuItem.Text                            = Glossary.GetString(StringTable.ID.ID1081);
			encryptMenuItem.Image                           = Accessor.GetImage("DM_TM_Icon_TB_Encrypt_22");
			decryptMenuItem.Text                            = Glossary.GetString(StringTable.ID.ID1075);
			decryptMenuItem.Image                           = Accessor.GetImage("DM_TM_Icon_TB_Decrypt_22");
			openDocumentMenuItem.Text                       = Glossary.GetString(StringTable.ID.ID1627);
			openDocumentMenuItem.Image                      = Accessor.GetImage("DM_TM_Icon_TB_OpenDocumet_22");
			associateWithDocumentMenuItem.Text              = Glossary.GetString(StringTable.ID.ID1589) + "...";
			associateWithDocumentMenuItem.Image             = Accessor.GetImage("DM_TM_Icon_TB_AssociateDocument_22");
			removeAssociationWithDocumentMenuItem.Text      = Glossary.GetString(StringTable.ID.ID1636);
			removeAssociationWithDocumentMenuItem.Image     = Accessor.GetImage("DM_TM_Icon_TB_RemoveAssosiation_22");
			editJobDataMenuItem.Text                        = Glossary.GetString(StringTable.ID.ID1034) + "...";
			editJobDataMenuItem.Image                       = Accessor.GetImage("DM_TM_Icon_TB_EditJobData_22");
			changeStatusMenuItem.Text                       = Glossary.GetString(StringTable.ID.ID1069) + "...";
			changeStatusMenuItem.Image                      = Accessor.GetImage("DM_TM_Icon_TB_ChangeStatus_22");
			exitMenuItem.Text                               = Glossary.GetString(StringTable.ID.ID1608);

			folderMenuItem.Text                             = Glossary.GetString(StringTable.ID.ID1563);
			newFolderMenuItem.Text                          = Glossary.GetString(StringTable.ID.ID1621) + "...";
			newFolderMenuItem.Image                         = Accessor.GetImage("DM_TM_Icon_TB_NewFolder_22");
			addFolderMenuItem.Text                          = Glossary.GetString(StringTable.ID.ID1588) + "...";
			addFolderMenuItem.Image                         = Accessor.GetImage("DM_TM_Icon_TB_AddFolder_22");
			removeFolderMenuItem.Text                       = Glossary.GetString(StringTable.ID.ID1637);
			removeFolderMenuItem.Image                      = Accessor.GetImage("DM_TM_Icon_TB_RemoveFolder_22");
			renameFolderMenuItem.Text                       = Glossary.GetString(StringTable.ID.ID1639);
			renameFolderMenuItem.Image                      = Accessor.GetImage("DM_TM_Icon_TB_RenameFolder_22");
			folderSettingsMenuItem.Text                     = Glossary.GetString(StringTable.ID.ID1083) + "...";
			folderSettingsMenuItem.Image                    = Accessor.GetImage("DM_TM_Icon_TB_FolderSettings_22");

			editMenuItem.Text                               = Glossary.GetString(StringTable.ID.ID1079);
			cutMenuItem.Text                                = Glossary.GetString(StringTable.ID.ID1074);
			cutMenuItem.Image                               = Accessor.GetImage("DM_TM_Icon_TB_Cut_22");
			copyMenuItem.Text                               = Glossary.GetString(StringTable.ID.ID1072);
			copyMenuItem.Image                              = Accessor.GetImage("DM_TM_Icon_TB_Copy_22");
			pasteMenuItem.Text                              = Glossary.GetString(StringTable.ID.ID1093);
			pasteMenuItem.Image                             = Accessor.GetImage("DM_TM_Icon_TB_Paste_22");
			deleteMenuItem.Text                             = Glossary.GetString(StringTable.ID.ID1076);
			deleteMenuItem.Image                            = Accessor.GetImage("DM_TM_Icon_TB_Delete_22");
			selectAllMenuItem.Text                          = Glossary.GetString(StringTable.ID.ID1642);
			copyToFolderMenuItem.Text                       = Glossary.GetString(StringTable.ID.ID1073) + "...";
			copyToFolderMenuItem.Image                      = Accessor.GetImage("DM_TM_Icon_TB_CopyToFolder_22");
			moveToFolderMenuItem.Text                       = Glossary.GetString(StringTable.ID.ID1091) + "...";
			moveToFolderMenuItem.Image                      = Accessor.GetImage("DM_TM_Icon_TB_MoveToFolder_22");

			viewMenuItem.Text                               = Glossary.GetString(StringTable.ID.ID1652);
			switchToPlaybackControlWindowMenuItem.Text      = Glossary.GetString(StringTable.ID.ID1168);
			switchToPlaybackControlWindowMenuItem.Image     = Accessor.GetImage("DM_TM_Icon_TB_ViewPlaybackWindow_22");
			folderNavigationMenuItem.Text                   = Glossary.GetString(StringTable.ID.ID1612);
			propertyWindowMenuItem.Text                     = Glossary.GetString(StringTable.ID.ID1634);
			informationWindowMenuItem.Text                  = Glossary.GetString(StringTable.ID.ID1615);

			toolBarMenuItem.Text                            = Glossary.GetString(StringTable.ID.ID1648);
			statusBarMenuItem.Text                          = Glossary.GetString(StringTable.ID.ID1645);
			playbackControlBarMenuItem.Text                 = Glossary.GetString(StringTable.ID.ID1631);

			gridlinesMenuItem.Text                          = Glossary.GetString(StringTable.ID.ID1613);
			columnToDisplayMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1070) + "...";
			fontSizeMenuItem.Text                           = Glossary.GetString( StringTable.ID.ID4549 );
			fontSize20MenuItem.Text                         = Glossary.GetString( StringTable.ID.ID4551 );
			// Each font-size item stores its point size as a float in Tag, from 20.0F down to
			// 7.0F. For example, fontSize12MenuItem carries 12.0F.
			fontSize20MenuItem.Tag                          = 20.0F;
			fontSize18MenuItem.Text                         = Glossary.GetString( StringTable.ID.ID4552 );
			fontSize18MenuItem.Tag                          = 18.0F;
			fontSize16MenuItem.Text                         = Glossary.GetString( StringTable.ID.ID4553 );
			fontSize16MenuItem.Tag                          = 16.0F;
			fontSize14MenuItem.Text                         = Glossary.GetString( StringTable.ID.ID4554 );
			fontSize14MenuItem.Tag                          = 14.0F;
			fontSize12MenuItem.Text                         = Glossary.GetString( StringTable.ID.ID4555 );
			fontSize12MenuItem.Tag                          = 12.0F;
			fontSize11MenuItem.Text                         = Glossary.GetString( StringTable.ID.ID4556 );
			fontSize11MenuItem.Tag                          = 11.0F;
			fontSize10MenuItem.Text                         = Glossary.GetString( StringTable.ID.ID4557 );
			fontSize10MenuItem.Tag                          = 10.0F;
			// The 9-point item's text is its own string, a space and one more glossary string.
			// Every other size uses a single string.
			fontSize9MenuItem.Text                          = Glossary.GetString( StringTable.ID.ID4558 ) + " " + Glossary.GetString( StringTable.ID.ID4550 );
			fontSize9MenuItem.Tag                           = 9.0F;
			fontSize8MenuItem.Text                          = Glossary.GetString( StringTable.ID.ID4559 );
			fontSize8MenuItem.Tag                           = 8.0F;
			fontSize7MenuItem.Text                          = Glossary.GetString( StringTable.ID.ID4560 );
			fontSize7MenuItem.Tag                           = 7.0F;
			sortByMenuItem.Text                             = Glossary.GetString(StringTable.ID.ID1643);
			filterOnOffMenuItem.Text                        = Glossary.GetString(StringTable.ID.ID1611);
			filterOnOffMenuItem.Image                       = Accessor.GetImage("FilterOnOff");
			inlineEditMenuItem.Text                         = Glossary.GetString(StringTable.ID.ID1616);
			inlineEditMenuItem.Image                        = Accessor.GetImage("DM_TM_Icon_InlineEditOn_22");
			refreshMenuItem.Text                            = Glossary.GetString(StringTable.ID.ID1094);
			refreshMenuItem.Image                           = Accessor.GetImage("DM_TM_Icon_TB_Refresh_22");
			standardMenuItem.Text                           = Glossary.GetString(StringTable.ID.ID1099);
			editToolbarMenuItem.Text                        = Glossary.GetString(StringTable.ID.ID1079);
			emailFTPMenuItem.Text                           = Glossary.GetString(StringTable.ID.ID1080);
			voiceMenuItem.Text                              = Glossary.GetString(StringTable.ID.ID3682);
			toolBarCustomizeMenuItem.Text                   = Glossary.GetString(StringTable.ID.ID1593) + "...";

			playMenuItem.Text                               = Glossary.GetString(StringTable.ID.ID1629);
			playStopMenuItem.Text                           = Glossary.GetString(StringTable.ID.ID1630);
			fastForwardMenuItem.Text                        = Glossary.GetString(StringTable.ID.ID1609);
			rewindMenuItem.Text                             = Glossary.GetString(StringTable.ID.ID1640);
			nextIndexMarkMenuItem.Text                      = Glossary.GetString(StringTable.ID.ID1622);
			previousIndexMarkMenuItem.Text                  = Glossary.GetString(StringTable.ID.ID1632);
			volumeMenuItem.Text                             = Glossary.GetString(StringTable.ID.ID1653);
			speedMenuItem.Text                              = Glossary.GetString(StringTable.ID.ID1644);
			toneMenuItem.Text                               = Glossary.GetString(StringTable.ID.ID1647);
			noiseCancellationMenuItem.Text                  = Glossary.GetString(StringTable.ID.ID1624);
			insertIndexMarkMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1087);
			insertIndexMarkMenuItem.Image                   = Accessor.GetImage("DM_TM_Icon_TB_AddIndex_22");
			deleteIndexMarkMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1077);
			deleteIndexMarkMenuItem.Image                   = Accessor.GetImage("DM_TM_Icon_TB_DeleteIndex_22");
			viewAllIndexMarkMenuItem.Text                   = Glossary.GetString(StringTable.ID.ID1103);
			viewAllIndexMarkMenuItem.Image                  = Accessor.GetImage("View_All_Index_Mark");
			nextVerbalCommentMenuItem.Text                  = Glossary.GetString(StringTable.ID.ID1623);
			previousVerbalCommentMenuItem.Text              = Glossary.GetString(StringTable.ID.ID1633);
			dictationInstructionCommentModeMenuItem.Text    = Glossary.GetString(StringTable.ID.ID1596);
			introScanMenuItem.Text                          = Glossary.GetString(StringTable.ID.ID1088);
			introScanMenuItem.Image                         = Accessor.GetImage("DM_TM_Icon_TB_IntroScan_22");

			// The up and down items for volume, speed and tone share the same two strings, ID1213
			// and ID1078.
			volumeupMenuItem.Text                           = Glossary.GetString(StringTable.ID.ID1213);
			volumedownMenuItem.Text                         = Glossary.GetString(StringTable.ID.ID1078);
			speedupMenuItem.Text                            = Glossary.GetString(StringTable.ID.ID1213);
			speeddownMenuItem.Text                          = Glossary.GetString(StringTable.ID.ID1078);
			toneupMenuItem.Text                             = Glossary.GetString(StringTable.ID.ID1213);
			tonedownMenuItem.Text                           = Glossary.GetString(StringTable.ID.ID1078);
			noiseOffMenuItem.Text                           = Glossary.GetString(StringTable.ID.ID1734);
			noiseOneMenuItem.Text                           = Glossary.GetString(StringTable.ID.ID1735);
			noiseTwoMenuItem.Text                           = Glossary.GetString(StringTable.ID.ID1736);
			noiseThreeMenuItem.Text                         = Glossary.GetString(StringTable.ID.ID1737);

			toolsMenuItem.Text                              = Glossary.GetString(StringTable.ID.ID1649);
			selectSpeakerMenuItem.Text                      = Glossary.GetString(StringTable.ID.ID1095);
			submitForEmailMenuItem.Text                     = Glossary.GetString(StringTable.ID.ID1102) + "...";
			submitForEmailMenuItem.Image                    = Accessor.GetImage("DM_TM_Icon_TB_SubmitEmail_22");
			submitForFTPMenuItem.Text                       = Glossary.GetString(StringTable.ID.ID1212) + "...";
			submitForFTPMenuItem.Image                      = Accessor.GetImage("DM_TM_Icon_TB_SubmitFTP_22");
			sendAndReceiveMenuItem.Text                     = Glossary.GetString(StringTable.ID.ID1097);
			sendAndReceiveMenuItem.Image                    = Accessor.GetImage("DM_TM_Icon_TB_SendReceive_22");
			hotkeyOnOffMenuItem.Text                        = Glossary.GetString(StringTable.ID.ID1085);
			hotkeyOnOffMenuItem.Image                       = Accessor.GetImage("HotkeysOnOFF");
			keyboardSettingMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1090)+ "...";
			keyboardSettingMenuItem.Image                   = Accessor.GetImage("KeyboardSettings");
			oleSettingsMenuItem.Text                        = Glossary.GetString(StringTable.ID.ID1625);
			optionsMenuItem.Text                            = Glossary.GetString(StringTable.ID.ID1092) + "...";
			optionsMenuItem.Image                           = Accessor.GetImage("DM_TM_Icon_TB_OptionSettings_22");
			setupWizardMenuItem.Text                        = Glossary.GetString(StringTable.ID.ID4064) + "...";
			pCSpeakerMenuItem.Text                          = Glossary.GetString(StringTable.ID.ID1628);
			pCSpeakerMenuItem.Image                         = Accessor.GetImage("DM_TM_Icon_TB_PCSpeaker_22");
			minozaDeviceSpeakerMenuItem.Text               = Glossary.GetString(StringTable.ID.ID1626);
			minozaDeviceSpeakerMenuItem.Image              = Accessor.GetImage("DM_TM_Icon_TB_DeviceSpeaker_22");
			dropDownsendAndReceiveMenuItem.Text             = Glossary.GetString(StringTable.ID.ID1692);
			sendMenuItem.Text                               = Glossary.GetString(StringTable.ID.ID1096);
			receiveStripMenuItem.Text                       = Glossary.GetString( StringTable.ID.ID1635 );
			linkedMenuItem.Text                             = Glossary.GetString(StringTable.ID.ID1618);
			embeddedMenuItem.Text                           = Glossary.GetString(StringTable.ID.ID1607);

			voiceRecognitionMenuItem.Text                   = Glossary.GetString(StringTable.ID.ID3682);
			doRealTimeVoiceRecognitionMenuItem.Text         = Glossary.GetString(StringTable.ID.ID3683);
			doRealTimeVoiceRecognitionMenuItem.Image        = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_DoOnlineVR_22");
			addToRecognitionQueueMenuItem.Text              = Glossary.GetString(StringTable.ID.ID4232);
			addToRecognitionQueueMenuItem.Image             = Accessor.GetImage("DM_TM_Icon_AddToVRWaitingList_22");
			startRecognitionQueueMenuItem.Text              = Glossary.GetString(StringTable.ID.ID3684);
			startRecognitionQueueMenuItem.Image             = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_StartQueue_22");
			stopRecognitionQueueMenuItem.Text               = Glossary.GetString(StringTable.ID.ID3685);
			stopRecognitionQueueMenuItem.Image              = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_StopQueue_22");
                         
			moveToTheTopPositionMenuItem.Text               = Glossary.GetString(StringTable.ID.ID3686);
                         
			requeueMenuItem.Text                            = Glossary.GetString(StringTable.ID.ID3687);
			requeueMenuItem.Image                           = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_Requeue_22");
                         
			detailsMenuItem.Text                            = Glossary.GetString(StringTable.ID.ID3688);
                         
			addToAdaptationDataMenuItem.Text                = Glossary.GetString(StringTable.ID.ID4254);
			addToAdaptationDataMenuItem.Image               = Accessor.GetImage("DM_TM_Icon_AddToAdaptationWaitingList_22");
                         
			adaptAllFilesMenuItem.Text                      = Glossary.GetString(StringTable.ID.ID3689) + "...";
			adaptAllFilesMenuItem.Image                     = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_AdaptAll_22");
                         
			doVocabularyAdaptationMenuItem.Text             = Glossary.GetString(StringTable.ID.ID3690);
			doVocabularyAdaptationMenuItem.Image            = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_DoVocAdapt_22");
			doAcousticAdaptationMenuItem.Text               = Glossary.GetString(StringTable.ID.ID3691);
			doAcousticAdaptationMenuItem.Image              = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_DoAcoAdapt_22");
                         
			removeFromTheQueueMenuItem.Text                 = Glossary.GetString(StringTable.ID.ID3692);
			removeFromTheQueueMenuItem.Image                = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_RemoveFromQueue_22");
			clearTheQueueMenuItem.Text                      = Glossary.GetString(StringTable.ID.ID3693);
			clearTheQueueMenuItem.Image                     = Accessor.GetImage("DM_TM_Icon_VR_TB_VR_ClearQueue_22");
                         
			checkAllItemsMenuItem.Text                      = Glossary.GetString(StringTable.ID.ID4233);
			checkAllItemsMenuItem.Image                     = Accessor.GetImage("DM_TM_Icon_CheckAllItems_22");
			uncheckAllItemsMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID4234);
			uncheckAllItemsMenuItem.Image                   = Accessor.GetImage("DM_TM_Icon_UncheckAllItems_22");
                         
			// The text is two glossary strings joined with no separator; the matching toolbar
			// button further down builds its label the same way.
			addFieldsToTemplateMenuItem.Text                = Glossary.GetString(StringTable.ID.ID4436) + Glossary.GetString(StringTable.ID.ID3468);
			addFieldsToTemplateMenuItem.Image               = Accessor.GetImage("DM_TM_Icon_AddFieldsToTemplate_16");
                         
			voiceRecognitionSettingsMenuItem.Text           = Glossary.GetString(StringTable.ID.ID3694) + "...";

			deviceToolStripMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1594);
			downloadFolderAMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1599);
			downloadFolderBMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1600);
			downloadFolderCMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1601);
			downloadFolderDMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1602);
			downloadFolderEMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1603);
			downloadFolderFMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1604);
			downloadFolderGMenuItem.Text                    = Glossary.GetString(StringTable.ID.ID1605);
			downloadSelectedFilesMenuItem.Text              = Glossary.GetString(StringTable.ID.ID1606);
			downloadSelectedFilesMenuItem.Image             = Accessor.GetImage("DM_TM_TB_DownloadSelectedFile");
			downloadAllMenuItem.Text                        = Glossary.GetString(StringTable.ID.ID1598);
			downloadAllMenuItem.Image                       = Accessor.GetImage("DM_TM_Icon_TB_DownladAll_22");
			uploadSelectedFilesMenuItem.Text                = Glossary.GetString(StringTable.ID.ID1651);
			uploadSelectedFilesMenuItem.Image               = Accessor.GetImage("DM_TM_Icon_TB_Upload_22");
			changeDeviceModeMenuItem.Text                   = Glossary.GetString(StringTable.ID.ID1460);
			changeDeviceModeMenuItem.Image                  = Accessor.GetImage("Change_Device_Mode");
			changeStorageMedia.Text                         = Glossary.GetString(StringTable.ID.ID1729);
			changeStorageMedia.Image                        = Accessor.GetImage("DM_TM_Icon_TB_ChangeMedia_22");
			syncronizeDateTimeMenuItem.Text                 = Glossary.GetString(StringTable.ID.ID1689);
			syncronizeDateTimeMenuItem.Image                = Accessor.GetImage("DM_TM_Icon_TB_SyncDateTime_22");
			deviceSettingsMenuItem.Text                     = Glossary.GetString(StringTable.ID.ID1546) + "...";
			deviceSettingsMenuItem.Image                    = Accessor.GetImage("DM_TM_Icon_TB_DeviceSettings_22");

			// ワークグループ（ネットワーク共有）の対応
			workgroupMenuItem.Text                          = Glossary.GetString( StringTable.ID.ID3457 );
			changeRepositoryMenuItem.Text                   = Glossary.GetString( StringTable.ID.ID3458 );
			changeLicenseServerMenuItem.Text                = Glossary.GetString( StringTable.ID.ID3459 );
			//ライセンスチェックでUDPのときはWorkgroupメニュー削除
			if ( CommonMethods.LicenseType != CommonMethods.LicenseCheckType.LICENSE_SERVER )
			{
				// Without license-server licensing, the workgroup menu is removed from menuStrip1
				// entirely. In license-server mode the item stays, and its visibility follows
				// WorkgroupEventOperation.DisplaysWorkgroup.
				menuStrip1.Items.Remove( this.workgroupMenuItem );
			}
			else
			{
				WorkgroupEventOperation WGOp = new WorkgroupEventOperation();
				workgroupMenuItem.Visible = WGOp.DisplaysWorkgroup();
			}

			helpMenuItem.Text                               = Glossary.GetString(StringTable.ID.ID1614);
			contentsMenuItem.Image                          = SOLLATRA.GUIResourceLib.Accessor.GetImage("Contents");
			contentsMenuItem.Text                           = Glossary.GetString(StringTable.ID.ID1592);
			legalNoticeMenuItem.Text                        = Glossary.GetString(StringTable.ID.ID4303);
			trademarksMenuItem.Text                        = Glossary.GetString(StringTable.ID.ID4304);
			thirdPartySoftwareMenuItem.Text                        = Glossary.GetString(StringTable.ID.ID4305);
			aboutDictationModuleMenuItem.Text               = Glossary.GetString(StringTable.ID.ID2691);
			helpCheckUpdate.Text                            = Glossary.GetString(StringTable.ID.ID1591);
			helpCheckUpdate.Image                           = Accessor.GetImage("DM_TM_Icon_Updates_22");
			helpDeviceFirmware.Text                         = Glossary.GetString(StringTable.ID.ID1595);
			helpDictationModule.Text                        = Glossary.GetString(StringTable.ID.ID1597);
			deviceManualDownloadSiteMenuItem.Text          = Glossary.GetString(StringTable.ID.ID3678);
			#region Padding copy from MainWindow.Designer.cs InitializeComponent()
			// Toolbar button labels reuse the menu string IDs. Several go through
			// GetStringTrimAccesskey where the matching menu item uses GetString, and some drop
			// the "..." suffix that the menu adds.
			NewDictationButton.Text                                 = Glossary.GetString(StringTable.ID.ID1211);
			EditDictationButton.Text                                = Glossary.GetString(StringTable.ID.ID1043) + "...";
			ConvertDictationButton.Text                             = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1071);
			ImportDictationButton.Text                              = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1086);
			ExportDictationButton.Text                              = Glossary.GetString(StringTable.ID.ID1082);
			SpritButton.Text                                        = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1098);
			JoinButton.Text                                         = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1089);
			EncryptButton.Text                                      = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1081);
			DecryptButton.Text                                      = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1075);
			InsertIndexButton.Text                                  = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1087);
			DeleteIndexButton.Text                                  = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1077);
			ViewAllIndexButton.Text                                 = Glossary.GetString(StringTable.ID.ID1103);
			introscanButton.Text                                    = Glossary.GetString(StringTable.ID.ID1088);
			editJobDataButton.Text                                  = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1034);
			ChangeStatusButton.Text                                 = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1069);
			RefreshButton.Text                                      = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1094);
			SwichPlaybackButton.Text                                = Glossary.GetString(StringTable.ID.ID1168);
			HotKeyButton.Text                                       = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1085);
			SelectSperkerButton.Text                                = Glossary.GetString(StringTable.ID.ID1095);
			openDocumentButton.Text                                 = Glossary.GetString(StringTable.ID.ID1627);
			associateDocumentButton.Text                            = Glossary.GetString(StringTable.ID.ID1589) + "...";
			removeAssociateDocumentButton.Text                      = Glossary.GetString(StringTable.ID.ID1636);
			CutButton.Text                                          = Glossary.GetString(StringTable.ID.ID1074);
			CopyButton.Text                                         = Glossary.GetString(StringTable.ID.ID1072);
			PasteButton.Text                                        = Glossary.GetString(StringTable.ID.ID1093);
			DeleteButton.Text                                       = Glossary.GetStringTrimAccesskey(StringTable.ID.ID1076);
			CopyToFolderButton.Text                                 = Glossary.GetString(StringTable.ID.ID1073);
			MoveToFolderButton.Text                                 = Glossary.GetString(StringTable.ID.ID1091);
			SubmitEMailSplitButton.Text                             = Glossary.GetString(StringTable.ID.ID1102) + "...";
			SubmitFTPButton.Text                                    = Glossary.GetString(StringTable.ID.ID1212) + "...";
			SendRecerveSplitButton.Text                             = Glossary.GetString(StringTable.ID.ID1097);
			// Three drop-down entries are added in this order, so indexes 0, 1 and 2 below refer
			// to the entries for ID1692, ID1096 and ID1635.
			SendRecerveSplitButton.DropDownItems.Add(Glossary.GetString(StringTable.ID.ID1692));
			SendRecerveSplitButton.DropDownItems.Add(Glossary.GetString(StringTable.ID.ID1096));
			SendRecerveSplitButton.DropDownItems.Add(Glossary.GetString(StringTable.ID.ID1635));
			// All three entries share sendAndReceiveCheck_Click, so that handler has to tell them
			// apart by sender.
			SendRecerveSplitButton.DropDownItems[0].Click += new System.EventHandler(sendAndReceiveCheck_Click);
			SendRecerveSplitButton.DropDownItems[1].Click += new System.EventHandler(sendAndReceiveCheck_Click);
			SendRecerveSplitButton.DropDownItems[2].Click += new System.EventHandler(sendAndReceiveCheck_Click);
			ToolStripMenuItem currentItem;
			// Entry 0 starts checked. The cast assumes that Add(string) on this drop-down created
			// ToolStripMenuItem instances.
			currentItem = (ToolStripMenuItem)SendRecerveSplitButton.DropDownItems[0];
			currentItem.Checked = true;
			doRealTimeVoiceRecognitionBtn.Text                      = Glossary.GetString(StringTable.ID.ID3683);
			addToRecognitionQueueBtn.Text                           = Glossary.GetString(StringTable.ID.ID4232);
			startRecognitionQueueBtn.Text                           = Glossary.GetString(StringTable.ID.ID3684);
			stopRecognitionQueueBtn.Text                            = Glossary.GetString(StringTable.ID.ID3685);
			requeueMenuItemBtn.Text                                 = Glossary.GetString(StringTable.ID.ID3687);
						
			addToAdaptationBtn.Text                                 = Glossary.GetStringTrimAccesskey(StringTable.ID.ID4254);
			adaptAllFilesBtn.Text                                   = Glossary.GetString(StringTable.ID.ID3689);
			doVocabularyAdaptationBtn.Text                          = Glossary.GetString(StringTable.ID.ID3690);
			doAcousticAdaptationBtn.Text                            = Glossary.GetString(StringTable.ID.ID3691);
			removeFromTheQueueBtn.Text                              = Glossary.GetString(StringTable.ID.ID3692);
			clearTheQueueBtn.Text                                   = Glossary.GetString(StringTable.ID.ID3693);
						
			checkAllItemsBtn.Text                                    = Glossary.GetString(StringTable.ID.ID4233);
			uncheckAllItemsBtn.Text                                  = Glossary.GetString(StringTable.ID.ID4234);
						
			addFieldsToTemplateBtn.Text                             = Glossary.GetString(StringTable.ID.ID4436) + Glossary.GetString(StringTable.ID.ID3468);
			#endregion
			#endregion
			// The work area's toolbar refresh requests go to ToolItem_Enable, and its view refresh
			// requests go to ChangeIconSize.
			wkaDataField.ToolbarRefresh                   += new PaneBase.ToolbarRefreshEvent ( ToolItem_Enable );
			wkaDataField.ViewEvent.toolbarRefresh         += new ViewEventOperation.ToolbarRefresh( ChangeIconSize );
			wkaDataField.ContentsListsGridlines.ContentsFilter.Click += new EventHandler(ContentsFilter_Click);
			wkaDataField.ContentsListsGridlines.ContentsInline.Click += new EventHandler(ContentsInline_Click);
			// This is called directly once, with this form as sender and a new EventArgs, as if
			// the sort menu were opening, before the user ever opens it.
			sortByMenuItem_DropDownOpening(this, new EventArgs());
			wkaDataField.ContentsListsGridlines.EditDictationHandler = new EventHandler(EditDictationMenuItem_Click);
			// SetMailProfile runs here once. It is also hooked to ToolsEvent.ProfileRefresh and
			// wkaDataField.XMLChange below, so it runs again whenever either of those fires.
			SetMailProfile();

			// The silver transparent color is applied to every direct child of each top-level menu
			// and of the four toolbars. The loops do not descend into nested menus, which is why
			// selectSpeakerMenuItem and voiceRecognitionMenuItem have loops of their own.
			for (int index = 0; index < folderMenuItem.DropDown.Items.Count; index++)
			{
				folderMenuItem.DropDown.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < fileMenuItem.DropDown.Items.Count; index++)
			{
				fileMenuItem.DropDown.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < editMenuItem.DropDown.Items.Count; index++)
			{
				editMenuItem.DropDown.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < viewMenuItem.DropDown.Items.Count; index++)
			{
				viewMenuItem.DropDown.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < playMenuItem.DropDown.Items.Count; index++)
			{
				playMenuItem.DropDown.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < toolsMenuItem.DropDown.Items.Count; index++)
			{
				toolsMenuItem.DropDown.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < deviceToolStripMenuItem.DropDown.Items.Count; index++)
			{
				deviceToolStripMenuItem.DropDown.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < helpMenuItem.DropDown.Items.Count; index++)
			{
				helpMenuItem.DropDown.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < selectSpeakerMenuItem.DropDown.Items.Count; index++)
			{
				selectSpeakerMenuItem.DropDown.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < voiceRecognitionMenuItem.DropDown.Items.Count; index++)
			{
				voiceRecognitionMenuItem.DropDown.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < StandardToolbar.Items.Count; index++)
			{
				StandardToolbar.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < editToolbar.Items.Count; index++)
			{
				editToolbar.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < MailToolbar.Items.Count; index++)
			{
				MailToolbar.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			for (int index = 0; index < VoiceToolbar.Items.Count; index++)
			{
				VoiceToolbar.Items[index].ImageTransparentColor = Color.FromArgb(192, 192, 192);
			}
			// A uiIconSize of 0 selects SMALL. Any other value, 1 or otherwise, selects LARGE.
			if ( OptionOtherData.uiIconSize == 0 )
			{
				IconSize = GUIControlLib.CommonMethods.IconSize.SMALL;
			}
			else
			{
				IconSize = GUIControlLib.CommonMethods.IconSize.LARGE;
			}
			// Create_Context runs after IconSize has been set from the options.
			Create_Context();

			#region コントロールボタンの表示設定
                       // The control panel comes from _tspiControlPanel. Every button listed below
                       // is hidden for this window, and only buttons not named here keep their own
                       // defaults.
                       controlPanel = _tspiControlPanel.ControlPanelControl;
			controlPanel.ShowInsertOverButton = false;
			controlPanel.ShowMicButton = false;
			controlPanel.ShowToolButton = false;
			controlPanel.ShowStatusButton = false;
			controlPanel.ShowRecodeButton = false;
			controlPanel.ShowRecodeVerbalButton = false;
			controlPanel.ShowFinifshedButton = false;
			controlPanel.ShowPendingButton = false; 
			controlPanel.ShowCancelButton = false;
			controlPanel.ShowUserCustomizeButton = false;
			controlPanel.ShowTransciribeBarButton = false;
			controlPanel.ShowInstructionCommentButton = false;
			controlPanel.ShowStopButton = false;
			// Command keys handled by the control panel are passed to this form's ProcessCmdKey
			// through this delegate.
			this.controlPanel.ProcessCmdKeyToDivert = new GUIControlLib.ControlPanel.ProcessCmdKeyToDivertDelegate( this.ProcessCmdKey ); 
			#endregion

			Icon = Accessor.GetIcon("Icon_DM");
			//Defaults playbackMasterControle to controlPanel1
			wkaDataField.PlayEvent.ControlPanel = controlPanel;
			wkaDataField.FileEvent.ControlPanel = controlPanel;  //Register事前登録を行う際に必要。レジスタ完了と同時にマスターを明示的に変更。
			wkaDataField.ViewEvent.ControlPanel = controlPanel;  //デバイスの初期マスターを再生操作ボタン		(マスターはライブラリが変更)

			startupStopwatch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測:{0} = {1}", count++, startupStopwatch.Elapsed));
			// Stage timing resumes here, and the splash moves to 65 once the control panel is
			// wired to the work area's event objects.
			SetProgressPos(ref splush, 65);
			startupStopwatch.Reset();
			startupStopwatch.Start();
			// AfterSelectEvent is assigned with =, which replaces any earlier handler, while most
			// other hooks here use += and add to existing ones.
			wkaDataField.AfterSelectEvent = new System.Windows.Forms.TreeViewEventHandler(this.DSSTreeView_AfterSelect);
			wkaDataField.ToolBarCustomized += new EventHandler(wkaDataField_ToolBarCustomized);
			#region ツールバー設定
			RestoreToolBar();
			#endregion

			#region メニュー表示設定
			SetContextMenuHandler();
			#endregion

			// Option data is restored, and the static UtilDataManager.OptionDataUpdated event is
			// subscribed, only when the window is to be shown. A hidden start skips both.
			if ( GUIControlLib.CommonMethods.ShowMainWindow )
			{
				RestoreOptionManagerData();
				GUIControlLib.UtilDataManager.OptionDataUpdated += new EventHandler( OptionManagerUploaded);
			}
			// イベントハンドラの追加
			wkaDataField.FileEvent.SelectSpeaekerEvent += new EventHandler(selectSpeakerEvent);

			// Update state display
			wkaDataField.StatusStripBar = dmStatusbar;

			// The work area's new-dictation and edit-dictation requests reuse the same handlers as
			// the menu and toolbar commands.
			wkaDataField.NewDictationEvent += new EventHandler(newDictationButton_Click);
			wkaDataField.EditDictationEvent += new EventHandler(EditDictationMenuItem_Click);
			wkaDataField.ContentsListsGridlines.selectionChangedEvent += new EventHandler(ToolbarButtonEnableForSelectionChanged);
			wkaDataField.InformationGridlines.selectionChangedEvent += new EventHandler(ToolbarButtonEnableForSelectionChanged);
			// invokeControl is a Control named "DictationModule" with zero position and size.
			invokeControl = new Control("DictationModule", 0, 0, 0, 0);

			// ボタンが押された時の処理
			if ( connectionPlayBack != null )
			{
				// Show, hide and restore requests from the playback connection are handled only
				// when a connection was passed to the constructor.
				connectionPlayBack.DemandedShowWindow += new EventHandler(connectionPlayBack_DemandedShowWindow);
				connectionPlayBack.DemandedHideWindow += new EventHandler(connectionPlayBack_DemandedHideWindow);
				connectionPlayBack.DemandedRestoreWindow += new EventHandler(connectionPlayBack_DemandedRestoreWindow);
			}
			// Hotkey ON/OFF
			wkaDataField.HotkeysOnOffEvent += new EventHandler(hotkeyOnOffMenuItem_Click);
			//Add DeviceList Device Network Download
			wkaDataField.DownloadAllEvent += new EventHandler(downloadAllMenuItem_Click);
			// Requests from the device list to take the PC time and to record directly go to the
			// same handlers as the corresponding menu items.
			wkaDataField.GetPCTimeEvent += new EventHandler(this.syncronizeDateTimeMenuItem_Click);
			wkaDataField.DirectRecordingEvent += new EventHandler(this.newDictationMenuItem_Click);
			wkaDataField.PlayBackFormClose += new EventHandler(playback_FormClose);
			//Refresh Button
			wkaDataField.ToolsEvent.toolItemRefreshEvent += new GUIControlLib.ToolsEventOperation.ToolItemEvent(ToolItem_Enable);
			// Device add and delete notifications from the work area are routed to this form's own
			// handlers.
			wkaDataField.AddDevice += new EventHandler(MainWindow_AddDevice);
			wkaDataField.DeleteDevice += new EventHandler(MainWindow_DeleteDevice);
			// Informationメニュー・ツールバーの連動
			wkaDataField.informationWindowVisibleChanged += new EventHandler(ToolItemDummy);

			startupStopwatch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測:{0} = {1}", count++, startupStopwatch.Elapsed));
			SetProgressPos(ref splush, 70);
			startupStopwatch.Reset();
			startupStopwatch.Start();

			// 解除
			if ( connectionPlayBack != null )
			{
				// RequestCloseWindow is called only after the three handlers above are attached,
				// and it is guarded against a null connection in the same way.
				connectionPlayBack.RequestCloseWindow();
			}

			// The work area receives this form as its parent before the message relay and the
			// later Initialize call.
			wkaDataField.ParentFormMain = this;
			// requests of other programs (Win32 messages where there are none) reach WndProc
			messageRelay = new WindowMessageRelay(WindowMessageRelay.DictationModule, this, delegate(int msg, IntPtr wParam) { Message m = Message.Create(Handle, msg, wParam, IntPtr.Zero); WndProc(ref m); });

			// データ
			NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(wkaDataField.ToolsEvent.ChangeNetWork);

			// メール送信イベント
			wkaDataField.ToolsEvent.MailStart += new GUIControlLib.ToolsEventOperation.MailEvent(MailStartControl);
			// Mail start and end notifications from the tools events are handled by
			// MailStartControl and MailEndControl.
			wkaDataField.ToolsEvent.MailEnd += new GUIControlLib.ToolsEventOperation.MailEvent(MailEndControl);

			// 各イベント
			fileOperation = AppCoreModule.GetFileOperation();

			// Each asynchronous command completion is delivered to all seven event-operation
			// objects, in the order they are subscribed here. Synchronous errors go to FileEvent
			// alone, and if GetFileOperation returned null, none of these are wired.
			if ( fileOperation != null )
			{
				fileOperation.AsyncCommandConmpleted += new AsyncCommandCompletedEventHandler( wkaDataField.FileEvent.ComandSpecEvent ); //非同期
				fileOperation.AsyncCommandConmpleted += new AsyncCommandCompletedEventHandler( wkaDataField.EditEvent.ComandSpecEvent ); //非同期
				fileOperation.AsyncCommandConmpleted += new AsyncCommandCompletedEventHandler( wkaDataField.ViewEvent.ComandSpecEvent ); //非同期
				fileOperation.AsyncCommandConmpleted += new AsyncCommandCompletedEventHandler( wkaDataField.ToolsEvent.ComandSpecEvent ); //非同期
				fileOperation.AsyncCommandConmpleted += new AsyncCommandCompletedEventHandler( wkaDataField.DeviceEvent.ComandSpecEvent ); //非同期
				fileOperation.AsyncCommandConmpleted += new AsyncCommandCompletedEventHandler( wkaDataField.FolderEvent.ComandSpecEvent ); //非同期
				fileOperation.AsyncCommandConmpleted += new AsyncCommandCompletedEventHandler( wkaDataField.HelpEvent.ComandSpecEvent ); //非同期
				fileOperation.SyncCommandError       += new SyncCommandErrorEventHandler(wkaDataField.FileEvent.SyncComandErrorEvent);


			}

			// A folder change in the work area re-evaluates the toolbar and menu state through
			// ToolItem_Enable.
			wkaDataField.ChangeFolder += new WorkArea.ChangeFolderEvent(this.ToolItem_Enable);
			wkaDataField.ToolsEvent.ProfileRefresh += new GUIControlLib.ToolsEventOperation.MailEvent(SetMailProfile);//プロファイルの変更
			//Initialize-->ContentsListPane-->Initialize-->設定ファイルがプロファイル設定前に呼ばれてはならないので移動

			wkaDataField.Initialize();
			// These tree-view hooks are attached after wkaDataField.Initialize has run. Device
			// delete and add events share DropDownCancell.
			wkaDataField.ViewEvent.dictationTreeView.ChangeFolder += new WorkArea.ChangeFolderEvent(dictationTreeView_ChangeFolder);
			wkaDataField.ViewEvent.deviceTreeView.DeleteDeviceEvent += new DeviceTreeView.DeleteDeviceEventHandler(DropDownCancell);
			wkaDataField.ViewEvent.deviceTreeView.AddDeviceEvent    += new DeviceTreeView.AddDeviceEventHandler(DropDownCancell);

			//メイン画面非表示時のパス情報保持
			wkaDataField.mainHide += new EventHandler(wkaDataField_MainHide);


			// All four toolbars allow their items to be reordered by the user. RestoreToolBar
			// earlier has already applied the saved layout.
			StandardToolbar.AllowItemReorder = true;
			editToolbar.AllowItemReorder = true;
			MailToolbar.AllowItemReorder = true;
			VoiceToolbar.AllowItemReorder = true;
			startupStopwatch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測:{0} = {1}", count++, startupStopwatch.Elapsed));
			SetProgressPos(ref splush, 90);
			startupStopwatch.Reset();
			startupStopwatch.Start();
			#region 共通ヘルプファイル用パス取得
			// The help text path is taken from wkaDataField.HelpEvent after Initialize has run.
			wkaDataField.HelpEvent.GetHelpTextPath();
			#endregion

			#region Main画面および、デバイス終了処理関連
			// ここで終了時の処理を定義する。このイベントは.NET側で定義されています。
			FormClosing += new FormClosingEventHandler( this.MainWindow_FormClosing );
			#endregion

			#region 再生コントロールの登録
			// A reset from the play events also refreshes the toolbar state through
			// ToolItem_Enable.
			wkaDataField.PlayEvent.resetCheck += new GUIControlLib.PlayEventOperation.resetCommandCheck( ToolItem_Enable );
			// The play button operation uses playbackControlPanel as its parent control.
			wkaDataField.PlayEvent.PlayButtonEventOperation.ParentControl = this.playbackControlPanel;
			#endregion

			// ToolItem_Enable is subscribed to several sources: work area toolbar refresh, folder
			// change, play reset, and the file and tools refresh events.
			wkaDataField.FileEvent.toolItemRefreshEvent += new FileEventOperation.ToolItemRefreshEvent(ToolItem_Enable);

			//ワーニング表示クリア
			wkaDataField.StatusBarChange  += new ItemStatusChangedEventHandler(wkaDataField_StatusBarChange);

			//情報ビューを閉じた場合のメニュー設定
			wkaDataField.PlayEvent.PlayButtonEventOperation.InformationWindow_Closed += new EventHandler(PlayButtonEventOperation_InformationWindowClosed);

			//ソフト操作の画面パーツを表示・非表示用
			wkaDataField.ToolsEvent.toolItemRefreshEvent += new GUIControlLib.ToolsEventOperation.ToolItemEvent(ToolItem_Enable);

			//メインの状態表示を更新
			dmStatusbar.IDWrite();

			//内蔵スピーカーのイベント登録を行う
			wkaDataField.PlayEvent.PlayButtonEventOperation.UpdateStateWrapper += new EventHandler(MainWindow_SelectSpeakerDisplaySwitch);

			//指示コメント情報の保持
			wkaDataField.PlayEvent.PlayButtonEventOperation.UpdateInstructionCommentPlay += new EventHandler(playButtonEvent_UpdateInstructionCommentPlay);

			// XMLChange reuses SetMailProfile, the same method hooked to ProfileRefresh and called
			// directly earlier.
			wkaDataField.XMLChange += new WorkArea.xmlChange(SetMailProfile);

			//プロファイル変更時のイベント
			wkaDataField.ToolsEvent.SelectProfileChange += new ToolsEventOperation.ToolItemEvent(this.ToolsEvent_SelectProfileChange);

			//送信受信完了時のイベント
			wkaDataField.ToolsEvent.SendAndreceiveCompEvent += new ToolsEventOperation.ToolItemEvent(this.SendAndReceiveCheckOn);

			// 属性(playback control has focus)情報の表示更新
			wkaDataField.ViewEvent.PropertyViewEvent += new EventHandler(propertyWindowMenuItem_Click);

			// ツールバーのEnable設定（オーディオ再生器）
			wkaDataField.UpdateDevcieEvent += new WorkArea.UpdateDevice(ToolBarEnableForAudioDevice);

			//デバイススピーカーの内蔵スピーカー反映
			OLE_Setting_ItemClick( null, null );

			//送信受信ポーリングタイマーの制御
			SendAndReceiveCheckOn();

			//プロファイル情報の反映
			ToolsEvent_SelectProfileChange();

			#region プロパティ
			// Cut, copy and paste start disabled, after all the handlers above have been wired.
			this.cutMenuItem.Enabled = false;
			this.copyMenuItem.Enabled = false;
			this.pasteMenuItem.Enabled = false; 
			#endregion

			startupStopwatch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測:{0} = {1}", count++, startupStopwatch.Elapsed));
			// Progress reaches 100 here, before the hotkey setup, Init and the last event hooks
			// run.
			SetProgressPos(ref splush, 100);
			startupStopwatch.Reset();
			startupStopwatch.Start();

			#region グローバルホットキー機能の設定更新
			// Global hotkeys are set up only after all menu, toolbar and work-area wiring is in
			// place.
			wkaDataField.ToolsEvent.SetStartHotkey();
			#endregion
			// Init runs after the splash has reached 100. It comes before the three
			// visibility-change hooks that follow.
			Init();
			// Visibility changes of the folder navigation, property and information panes are
			// reported back to this form.
			wkaDataField.FolderNavigationVisibleChange += new WorkArea.VisibleChangeEventHandler(this.WorkArea_FolderNavigationVisibleChange);
			wkaDataField.PropertyWindowVisibleChange += new WorkArea.VisibleChangeEventHandler(this.WorkArea_PropertyWindowVisibleChange);
			wkaDataField.InformationWindowVisibleChange += new WorkArea.VisibleChangeEventHandler(this.WorkArea_InformationWindowVisibleChange);
			
			// Both fields copy base.WindowState. That is Minimized for a hidden start, set above,
			// and otherwise whatever InitializeComponent left.
			initWindowState = base.WindowState;
			preMinimizeState = base.WindowState;

			// The recording-window flag starts false for every new window.
			startRecordingWindow = false;
			// SizeChanged is attached last, so size and state changes made during construction,
			// such as the minimize for a hidden start, never reach MainWindow_Size.
			this.SizeChanged += new System.EventHandler(this.MainWindow_Size);
			startupStopwatch.Stop();
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", string.Format("起動時間計測:{0} = {1}", count++, startupStopwatch.Elapsed));
			// The result from StartWizard decides this. When true, the help contents open once the
			// window is fully built.
			if (isShowHelpContents)
			{
				wkaDataField.ContentsHelp();
			}
			// This marks the normal end of the constructor. None of the early-return paths log
			// this line.
			GUIControlLib.Log.Output(GUIControlLib.Log.LogType.DEBUG, "DictationModule.MainWindow", "MainWindow", "メインコンストラクタ終了");
		}
		#endregion
	}
}
