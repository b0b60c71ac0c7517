/*
 * Holds the main window's startup state and the helpers it uses while starting. Fields track
 * window size and state, toolbar and playback panel default positions, the running send or receive
 * process, and the cleanup handshake with voice recognition. InitGlossay reads the configured
 * interface language, saves it as the shared default, and loads the matching glossary.
 * SetProgressPos moves the splash progress bar on and logs each step. IsSpecialFolderAvailable
 * queries several Windows shell folders and returns false with a newline-separated list of those
 * that resolve to nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Threading;

using DSS.GUIControlLib;
using DSS.WorkflowLib;
using DSS.FileOperationLib;
using OptionManagement;

namespace SOLLATRA.App.DictationModule
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// 再生制御パネルデフォルト設置位置
		/// </summary>
		private const int cPLAYBACK_DEFAULT_X = 3;
		/// <summary>
		/// With cPLAYBACK_DEFAULT_X this gives the playback control panel a default point of (3,
		/// 39).
		/// </summary>
		private const int cPLAYBACK_DEFAULT_Y = 39;
		/// <summary>
		/// The standard, edit, mail and voice toolbars all default to the top row (Y = 0); the edit
		/// toolbar is the only one that also has a fixed default X, of 3.
		/// </summary>
		private const int StandardToolbarDefaultY = 0;
		private const int EditToolbarDefaultX = 3;
		private const int EditToolbarDefaultY = 0;
		private const int MailToolbarDefaultY = 0;
		private const int VoiceRecognitionToolbarDefaultY = 0;

		/// <summary>
		/// WM_USER is the first Win32 message number a window class may use for its own private
		/// messages.
		/// </summary>
		private const int WM_USER = 0x0400;
		/// <summary>
		/// 0x0400 + 16 * 1024 = 0x0400 + 0x4000 = 0x4400 (17408). This is still below 0x7FFF, the
		/// end of the WM_USER range, so it cannot collide with system messages. Only this window's
		/// own message handling gives it meaning.
		/// </summary>
		private const int WM_EXCUTE_AFTER_VISIBLE_ACTION = WM_USER + (16 * 1024);

		/// <summary>
		/// Win32 PostMessage puts the message in the target window's queue and returns at once
		/// without waiting for it to be handled. A nonzero return means the message was queued. So
		/// work posted this way runs on a later pass of the message loop, after the current handler
		/// ends.
		/// </summary>
		[DllImport("User32.dll", CharSet = CharSet.Unicode)]
		public static extern int PostMessage(
			[In]IntPtr hWnd,
			[In, MarshalAs(UnmanagedType.U4)] uint Msg,
			[In, MarshalAs(UnmanagedType.U4)] uint wParam,
			[In, MarshalAs(UnmanagedType.U4)] uint lParam);

		/// <summary>
		/// コントロールペイン
		/// </summary>
		private ControlPanel controlPanel;
		/// <summary>
		/// Both option holders start as null, so code that reads them must not run before they are
		/// assigned.
		/// </summary>
		private UsrOtherSettings OptionOtherData = null;
		private UsrWcMainWindow optionMainData = null;
		private List<CustomToolStlipMenuItem> CustomToolList;
		/// <summary>
		/// スプラッシュ画面
		/// </summary>
		private Splush splush = null;
		/// <summary>
		/// メインデバイスから一つでも離脱した場合の監視用
		/// </summary>
		private Control invokeControl;

		// PlaybackごとオブジェクトをProperty上に保持する。
		private ConnectionPlaybackControl connectionPlayBack;

		/// <summary>
		/// オプション管理クラス（コンストラクタで初期化）
		/// </summary>
		private OptionManager optionManager;

		/// <summary>
		/// アイコンサイズ
		/// </summary>
		private CommonMethods.IconSize iconSize;

		/// <summary>
		/// ツールバー情報
		/// </summary>
		private ToolBarInfo toolBarInfo;

		/// <summary>
		/// ウインドウ通常サイズ
		/// </summary>
		private Size windowNormalSize;

		/// <summary>
		/// ウインドウ通常ポジション
		/// </summary>
		private Point windowNormalLocation;

		// ファイルコピー用
		private FileOperation fileOperation;

		/// <summary>
		/// 起動時ウインドウステート
		/// </summary>
		private FormWindowState initWindowState;

		/// <summary>
		/// USB接続時自動起動かどうか（通常起動ではfalse、リムーバブルディスク設定に従い起動時はtrue）
		/// </summary>
		private bool startRecordingWindow;

		/// <summary>
		/// 切り替え前ウインドウステート
		/// </summary>
		private FormWindowState preMinimizeState;

		/// <summary>
		/// 処理中ダイアログボックス
		/// </summary>
		private PopupProcess waitProcessDialog;
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
		/// without Invoke.
		/// </summary>
		private System.Windows.Forms.Timer _closeWaitTimer;
		/// <summary>
		/// 送受信処理中フラグ
		/// </summary>
		private bool sendReceiveFlg = false;

		/// <summary>
		/// 送信処理中フラグ（送信処理中のみ参照される）
		/// </summary>
		private bool uploadFlg = false;

		/// <summary>
		/// ファイル操作（ユーザデータのコピー）終了フラグ
		/// </summary>
		private bool fileOperationEndFlg = false;

		/// <summary>
		/// 現在実行中の待ち合わせ処理状態
		/// </summary>
		enum WaitProcess
		{
			/// <summary>
			/// なし（処理中でない）
			/// </summary>
			NonProcess,
			/// <summary>
			/// ダウンロード
			/// </summary>
			SendAndReceiving,
			/// <summary>
			/// アップロード
			/// </summary>
			Uploading

		};

		/// <summary>
		/// 現在実行中の処理
		/// </summary>
		private WaitProcess nowProcess = WaitProcess.NonProcess;
		private WindowMessageRelay messageRelay;

		/// <summary>
		/// メイン画面の処理終了時にアップロードチェックするかどうか
		/// </summary>
		private bool uploadCheck = false;

		// VoiceRecognitionManagerからのcleanup完了通知フラグ. ただしコールバックが呼び出される前に3秒経過したらfalseに戻す.
		private volatile bool isFinishedVRManagerCleanUp = false;

		// isFinishedがtrueを待っている間、多重処理されないようする. このフラグを見るときはボタンを灰色にするのはやめておく
		private bool isVRManagerCleanUpCalledOnce = false;

		// Debugモード
		private bool isDebugMode = false;

		#region 画面コントロール

		/// <summary>
		/// Designer-style container; components added to it are disposed along with it when the
		/// form is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileMenuItem;
		private ToolStripMenuItem editMenuItem;
		private ToolStripMenuItem viewMenuItem;
		private ToolStripMenuItem playMenuItem;
		private ToolStripMenuItem toolsMenuItem;
		private ToolStripMenuItem voiceRecognitionMenuItem;
		private ToolStripMenuItem deviceToolStripMenuItem;
		private ToolStripMenuItem newDictationMenuItem;
		private ToolStripMenuItem helpMenuItem;
		private ToolStripMenuItem editDictationMenuItem;
		private ToolStripMenuItem convertDictationMenuItem;
		private ToolStripMenuItem doRealTimeVoiceRecognitionMenuItem;
		private ToolStripSeparator toolStripSeparatorVR1;
		private ToolStripMenuItem addToRecognitionQueueMenuItem;
		private ToolStripMenuItem startRecognitionQueueMenuItem;
		private ToolStripMenuItem stopRecognitionQueueMenuItem;
		private ToolStripMenuItem moveToTheTopPositionMenuItem;
		private ToolStripSeparator toolStripSeparatorVR2;
		private ToolStripMenuItem requeueMenuItem;
		private ToolStripMenuItem detailsMenuItem;
		private ToolStripSeparator toolStripSeparatorVR3;
		private ToolStripMenuItem addToAdaptationDataMenuItem;
		private ToolStripMenuItem adaptAllFilesMenuItem;
		private ToolStripMenuItem doVocabularyAdaptationMenuItem;
		private ToolStripMenuItem doAcousticAdaptationMenuItem;
		private ToolStripSeparator toolStripSeparatorVR4;
		private ToolStripMenuItem removeFromTheQueueMenuItem;
		private ToolStripMenuItem clearTheQueueMenuItem;
		private ToolStripMenuItem checkAllItemsMenuItem;
		private ToolStripMenuItem uncheckAllItemsMenuItem;
		private ToolStripSeparator toolStripSeparatorVR5;
		private ToolStripSeparator toolStripSeparatorVR6;
		private ToolStripMenuItem voiceRecognitionSettingsMenuItem;
		private ToolStripSeparator toolStripSeparatorVR7;
		private ToolStripMenuItem addFieldsToTemplateMenuItem;
		private ToolStripMenuItem importDictationMenuItem;
		private ToolStripMenuItem exportDictationMenuItem;
		private ToolStripMenuItem splitMenuItem;
		private ToolStripMenuItem joinMenuItem;
		private ToolStripMenuItem encryptMenuItem;
		private ToolStripMenuItem decryptMenuItem;
		private ToolStripMenuItem openDocumentMenuItem;
		private ToolStripMenuItem removeAssociationWithDocumentMenuItem;
		private ToolStripMenuItem changeStatusMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem associateWithDocumentMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem exitMenuItem;
		private ToolStripMenuItem cutMenuItem;
		private ToolStripMenuItem copyMenuItem;
		private ToolStripMenuItem pasteMenuItem;
		private ToolStripMenuItem deleteMenuItem;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem selectAllMenuItem;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem copyToFolderMenuItem;
		private ToolStripMenuItem moveToFolderMenuItem;
		private ToolStripMenuItem switchToPlaybackControlWindowMenuItem;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem folderNavigationMenuItem;
		private ToolStripMenuItem propertyWindowMenuItem;
		private ToolStripMenuItem informationWindowMenuItem;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem toolBarMenuItem;
		private ToolStripMenuItem statusBarMenuItem;
		private ToolStripMenuItem playbackControlBarMenuItem;
		private ToolStripMenuItem gridlinesMenuItem;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem columnToDisplayMenuItem;
		private ToolStripMenuItem fontSizeMenuItem;
		/// <summary>
		/// The font size items run from 20 down to 7 in steps of 2 and then 1, giving ten choices
		/// under fontSizeMenuItem.
		/// </summary>
		private ToolStripMenuItem fontSize20MenuItem;
		private ToolStripMenuItem fontSize18MenuItem;
		private ToolStripMenuItem fontSize16MenuItem;
		private ToolStripMenuItem fontSize14MenuItem;
		private ToolStripMenuItem fontSize12MenuItem;
		private ToolStripMenuItem fontSize11MenuItem;
		private ToolStripMenuItem fontSize10MenuItem;
		private ToolStripMenuItem fontSize9MenuItem;
		private ToolStripMenuItem fontSize8MenuItem;
		private ToolStripMenuItem fontSize7MenuItem;
		private ToolStripMenuItem sortByMenuItem;
		private ToolStripMenuItem filterOnOffMenuItem;
		private ToolStripMenuItem inlineEditMenuItem;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripMenuItem refreshMenuItem;
		private ToolStripMenuItem standardMenuItem;
		private ToolStripMenuItem editToolbarMenuItem;
		private ToolStripMenuItem emailFTPMenuItem;
		private ToolStripMenuItem voiceMenuItem;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripMenuItem toolBarCustomizeMenuItem;
		private ToolStripMenuItem playStopMenuItem;
		private ToolStripMenuItem fastForwardMenuItem;
		private ToolStripMenuItem rewindMenuItem;
		private ToolStripMenuItem nextIndexMarkMenuItem;
		private ToolStripMenuItem previousIndexMarkMenuItem;
		private ToolStripMenuItem volumeMenuItem;
		private ToolStripMenuItem speedMenuItem;
		private ToolStripMenuItem toneMenuItem;
		private ToolStripMenuItem noiseCancellationMenuItem;
		private ToolStripMenuItem insertIndexMarkMenuItem;
		private ToolStripMenuItem deleteIndexMarkMenuItem;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripMenuItem volumeupMenuItem;
		private ToolStripMenuItem volumedownMenuItem;
		private ToolStripMenuItem speedupMenuItem;
		private ToolStripMenuItem speeddownMenuItem;
		private ToolStripMenuItem toneupMenuItem;
		private ToolStripMenuItem tonedownMenuItem;
		private ToolStripMenuItem noiseOffMenuItem;
		private ToolStripMenuItem noiseOneMenuItem;
		private ToolStripMenuItem noiseTwoMenuItem;
		private ToolStripMenuItem noiseThreeMenuItem;
		private ToolStripSeparator toolStripSeparator16;
		private ToolStripMenuItem viewAllIndexMarkMenuItem;
		private ToolStripSeparator toolStripSeparator17;
		private ToolStripMenuItem nextVerbalCommentMenuItem;
		private ToolStripMenuItem previousVerbalCommentMenuItem;
		private ToolStripMenuItem dictationInstructionCommentModeMenuItem;
		private ToolStripSeparator toolStripSeparator18;
		private ToolStripMenuItem introScanMenuItem;
		private ToolStripMenuItem selectSpeakerMenuItem;
		private ToolStripMenuItem pCSpeakerMenuItem;
		private ToolStripMenuItem minozaDeviceSpeakerMenuItem;
		private ToolStripSeparator toolStripSeparator19;
		private ToolStripMenuItem submitForEmailMenuItem;
		private ToolStripMenuItem submitForFTPMenuItem;
		private ToolStripMenuItem sendAndReceiveMenuItem;
		private ToolStripMenuItem dropDownsendAndReceiveMenuItem;
		private ToolStripMenuItem sendMenuItem;
		private ToolStripMenuItem receiveStripMenuItem;
		private ToolStripSeparator toolStripSeparator20;
		private ToolStripMenuItem hotkeyOnOffMenuItem;
		private ToolStripMenuItem keyboardSettingMenuItem;
		private ToolStripSeparator toolStripSeparator21;
		private ToolStripMenuItem oleSettingsMenuItem;
		private ToolStripMenuItem linkedMenuItem;
		private ToolStripSeparator toolStripSeparator22;
		private ToolStripMenuItem optionsMenuItem;
		private ToolStripSeparator toolStripWizardSeparator;
		private ToolStripMenuItem setupWizardMenuItem;
		private ToolStripMenuItem embeddedMenuItem;
		private ToolStripMenuItem downloadFolderAMenuItem;
		private ToolStripMenuItem downloadFolderBMenuItem;
		private ToolStripMenuItem downloadFolderCMenuItem;
		private ToolStripMenuItem downloadFolderDMenuItem;
		private ToolStripMenuItem downloadFolderEMenuItem;
		private ToolStripMenuItem downloadFolderFMenuItem;
		private ToolStripMenuItem downloadFolderGMenuItem;
		private ToolStripMenuItem downloadSelectedFilesMenuItem;
		private ToolStripMenuItem downloadAllMenuItem;
		private ToolStripMenuItem uploadSelectedFilesMenuItem;
		private ToolStripMenuItem changeDeviceModeMenuItem;
		private ToolStripMenuItem syncronizeDateTimeMenuItem;
		private ToolStripMenuItem deviceSettingsMenuItem;
		private ToolStripSeparator toolStripSeparator23;
		private ToolStripSeparator toolStripSeparator24;
		private ToolStripMenuItem contentsMenuItem;
		private ToolStripMenuItem legalNoticeMenuItem;
		private ToolStripMenuItem trademarksMenuItem;
		private ToolStripMenuItem thirdPartySoftwareMenuItem;
		private ToolStripMenuItem aboutDictationModuleMenuItem;
		private ToolStripMenuItem deviceManualDownloadSiteMenuItem;
		/// <summary>
		/// These four toolbars match the four default Y constants above: StandardToolbar,
		/// editToolbar, MailToolbar and VoiceToolbar.
		/// One of the three toolbars whose ImageScalingSize SetLargeIcon raises to 32 by 32; the
		/// other two are editToolbar and VoiceToolbar.
		/// </summary>
		private ToolStrip StandardToolbar;
		/// <summary>
		/// These buttons are resized to 32 by 32 in SetLargeIcon. StartVoiceRecognitionButton,
		/// HotKeyButton and SelectSperkerButton get a size there but no new image, so they keep
		/// whatever image they already had.
		/// </summary>
		private ToolStripButton NewDictationButton;
		private ToolStripButton EditDictationButton;
		private ToolStripButton ConvertDictationButton;
		private ToolStripButton StartVoiceRecognitionButton;
		private ToolStripButton ImportDictationButton;
		private ToolStripButton ExportDictationButton;
		private ToolStripButton SpritButton;
		private ToolStripButton JoinButton;
		private ToolStripButton EncryptButton;
		private ToolStripButton DecryptButton;
		private ToolStripButton InsertIndexButton;
		private ToolStripButton DeleteIndexButton;
		private ToolStripButton ViewAllIndexButton;
		private ToolStripButton ChangeStatusButton;
		private ToolStripButton RefreshButton;
		private ToolStripButton SwichPlaybackButton;
		private ToolStripButton HotKeyButton;
		private ToolStripButton SelectSperkerButton;
		/// <summary>
		/// Separators are given a width of 6 and a height of 32 in SetLargeIcon, so they line up
		/// with the enlarged buttons.
		/// </summary>
		private ToolStripSeparator toolStripSeparator25;
		private ToolStripSeparator toolStripSeparator26;
		private ToolStripSeparator toolStripSeparator27;
		private ToolStripSeparator toolStripSeparator28;
		private ToolStripSeparator toolStripSeparator30;
		private ToolStripSeparator toolStripSeparator31;
		/// <summary>
		/// Its ImageScalingSize is set to 32 by 32 in SetLargeIcon just before the cut, copy, paste
		/// and delete buttons are resized.
		/// </summary>
		private ToolStrip editToolbar;
		private ToolStripButton CutButton;
		private ToolStripButton CopyButton;
		private ToolStripButton PasteButton;
		private ToolStripButton DeleteButton;
		private ToolStripSeparator toolStripSeparator32;
		private ToolStripButton CopyToFolderButton;
		private ToolStripButton MoveToFolderButton;
		private ToolStrip MailToolbar;
		/// <summary>
		/// The e-mail submit and send/receive commands are split buttons, so each has a main click
		/// action and a drop-down list. The FTP submit is a plain button.
		/// A split button. SetLargeIcon changes only the image and size of the button itself, not
		/// the items in its drop-down list.
		/// </summary>
		private ToolStripSplitButton SubmitEMailSplitButton;
		private ToolStripButton SubmitFTPButton;
		private ToolStripSplitButton SendRecerveSplitButton;
		/// <summary>
		/// Third toolbar. Its scaling is raised in its own block at the end of SetLargeIcon,
		/// followed by its fourteen buttons.
		/// </summary>
		private ToolStrip VoiceToolbar;
		private ToolStripButton doRealTimeVoiceRecognitionBtn;
		private ToolStripButton addToRecognitionQueueBtn;
		private ToolStripButton startRecognitionQueueBtn;
		private ToolStripButton stopRecognitionQueueBtn;
		private ToolStripButton requeueMenuItemBtn;
		private ToolStripButton addToAdaptationBtn;
		private ToolStripButton adaptAllFilesBtn;
		private ToolStripButton doVocabularyAdaptationBtn;
		private ToolStripButton doAcousticAdaptationBtn;
		private ToolStripButton removeFromTheQueueBtn;
		private ToolStripButton clearTheQueueBtn;
		private ToolStripButton checkAllItemsBtn;
		private ToolStripButton uncheckAllItemsBtn;
		private ToolStripButton addFieldsToTemplateBtn;
		private ToolStripContainer toolStripContainer1;
		private OpenFileDialog openFileDialog1;
		private SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Work area whose ContentsListsGridlines, InformationGridlines, FileEvent and ToolsEvent
		/// members are wired by SetContextMenuHandler. It must be non-null when that method runs,
		/// because every assignment there goes through it.
		/// </summary>
		private DSS.GUIControlLib.WorkArea wkaDataField;
		private ContextMenuStrip StandardContext;
		private ToolStripSeparator toolStripSeparator29;
		private ContextMenuStrip Editcontext;
		private ContextMenuStrip Mailcontext;
		private ContextMenuStrip Voicecontext;
		private ToolStripSeparator toolStripSeparator33;
		private ToolStripSeparator toolStripSeparator35;
		private ToolStripMenuItem helpCheckUpdate;
		private ToolStripMenuItem helpDictationModule;
		private ToolStripMenuItem helpDeviceFirmware;
		/// <summary>
		/// The playback controls are hosted in a ToolStrip of their own through a
		/// ToolStripControlPanel item, so they can be moved like the other toolbars.
		/// </summary>
		private ToolStrip playbackControlPanel;
		private DSS.GUIControlLib.ToolStripControlPanel _tspiControlPanel;
		private HelpProvider ContentsHelp;
		private ToolStripMenuItem folderMenuItem;
		private ToolStripMenuItem newFolderMenuItem;
		private ToolStripMenuItem addFolderMenuItem;
		private ToolStripMenuItem removeFolderMenuItem;
		private ToolStripMenuItem renameFolderMenuItem;
		private ToolStripMenuItem folderSettingsMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripStatusLabel firstStatusLabel;
		private DSS.GUIControlLib.DSSStatusStrip dmStatusbar;
		private ToolStripMenuItem editJobDataMenuItem;
		/// <summary>
		/// These document and job buttons get 32-pixel images and sizes in SetLargeIcon, the same
		/// way as the other standard buttons.
		/// </summary>
		private ToolStripButton introscanButton;
		private ToolStripButton editJobDataButton;
		private ToolStripMenuItem changeStorageMedia;
		private ToolStripButton openDocumentButton;
		private ToolStripSeparator toolStripSeparator50;
		private ToolStripMenuItem JumpToEndMenuItem;
		private ToolStripMenuItem JumpToTopMenuItem;
		private ToolStripMenuItem NoiseCancellationLevelMenuItem;
		private ToolStripMenuItem StopMenuItem;
		private ToolStripButton associateDocumentButton;
		private ToolStripButton removeAssociateDocumentButton;
		private ToolStripSeparator seperretor53;
		private ToolStripMenuItem workgroupMenuItem;
		private ToolStripMenuItem changeRepositoryMenuItem;
		private ToolStripSeparator toolStripSeparator34;
		private ToolStripMenuItem changeLicenseServerMenuItem;

		#endregion


		#region 機能：Glossary初期化メソッド

		/// <summary>
		/// 機能：Glossary初期化
		/// 概要：Glossaryの、指定された言語の初期化を行う。
		/// </summary>
		/// <returns>処理結果</returns>
		private bool InitGlossay()
		{

			// CommonData.DefaultLanguage is the fallback. It stays in use when the data manager
			// instance or its general configuration is null.
			string LangName = CommonData.DefaultLanguage;

			// Both the manager and its CfgGeneral are checked for null before use, so a missing
			// configuration falls back to the default and does not throw.
			UtilDataManager cl = UtilDataManager.GetInstance();

			// 現在の言語設定を取得する
			if (cl != null)
			{
				CfgUsGeneral cfg = cl.CfgGeneral;
				if (cfg != null)
				{
					// The configured language is taken as it is, with no empty check. It is then
					// written back to CommonData.DefaultLanguage, so later readers of the shared
					// default see the same language that the glossary loads. For example, if the
					// default was one language and the configuration names another, both the
					// glossary and the shared default switch to the configured one.
					LangName = cfg.strLanguageSelectionLanguage;

					CommonData.DefaultLanguage = LangName;
				}

			}

			// Logged before initialization so that the trace shows which language was tried, even
			// if glossary loading fails.
			Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "MainWindow", "言語取得（{0}）" , LangName);

			// The glossary is initialized for the "app" set in the chosen language. The raw result
			// is not returned as it stands.
			var ret = SOLLATRA.GUIResourceLib.Glossary.Initialize("app", LangName);

			// CommonMethods.GlossaryInitializeResult turns the initialization result into the bool
			// the caller checks.
			return CommonMethods.GlossaryInitializeResult(ret);
		}
		#endregion


		/// <summary>
		/// プログレスバー更新
		/// </summary>
		/// <param name="sp"></param>
		/// <param name="pos"></param>
		private void SetProgressPos(ref Splush sp, int pos)
		{
			// The splash does the progress change itself; the value passed here is handed to
			// StepUpProgress unchanged. The splash object is used only through this call; the ref
			// parameter is never reassigned here.
			sp.StepUpProgress(pos);

			// Each progress step is traced with its value, so the log shows how far startup got
			// before any stop.
			Log.Output(Log.LogType.TRACE, "DictationModule.MainWindow", "MainWindow", "プログレス更新 " + pos.ToString());
		}


		/// <summary>
		/// Specialフォルダ参照先が有効か確認する
		/// </summary>
		/// <param name="errcode"></param>
		/// <returns></returns>
		private bool IsSpecialFolderAvailable(out string errcode)
		{
			// One variable is reused for every query. Only its emptiness matters, and the path
			// itself is never kept.
			string folderPath;
			// 確認は以下のオプションからとりあえずすべてにした。httpでみた情報からこれ以外でも発生している場合があるため。後々取得時も冗長に
			// XP/Vista/Win7作成以上の環境で取得できないと機能しなかったりもするのでがんばる。
			errcode = null;

			// Environment.GetFolderPath returns an empty string when the folder is not available,
			// so IsNullOrEmpty is how each missing folder is detected.
			folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Templates);
			if (string.IsNullOrEmpty(folderPath))
			{
				// errcode starts as null. In C#, += on a null string treats it as empty, so the
				// first missing folder gives "\r\nTemplates", with a leading line break. If
				// Templates and Startup are both missing, the result is
				// "\r\nTemplates\r\nStartup".
				errcode += "\r\nTemplates";
			}

			// Each check is independent and none of them returns early, so every unavailable
			// folder is listed in one pass, not just the first one found.
			folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			if (string.IsNullOrEmpty(folderPath))
			{
				errcode += "\r\nLocalApplicationData";
			}

			// SpecialFolder.Personal is the same enum value as MyDocuments, which is why this
			// check is labelled MyDocuments.
			folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			if (string.IsNullOrEmpty(folderPath))
			{
				errcode += "\r\nMyDocuments";
			}

			folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			if (string.IsNullOrEmpty(folderPath))
			{
				errcode += "\r\nCommonApplicationData";
			}

			folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			if (string.IsNullOrEmpty(folderPath))
			{
				errcode += "\r\nDesktopDirectory";
			}

			// This queries Personal again, so an unavailable documents folder adds both
			// "MyDocuments" and "Personal" to errcode.
			folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			if (string.IsNullOrEmpty(folderPath))
			{
				errcode += "\r\nPersonal";
			}

			// The System folder is the Windows system directory, checked the same way as the
			// user-profile folders.
			folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.System);
			if (string.IsNullOrEmpty(folderPath) && Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				errcode += "\r\nSystem";
			}

			// Startup is the per-user startup program folder, the last folder in the list.
			folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Startup);
			if (string.IsNullOrEmpty(folderPath) && Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				errcode += "\r\nStartup";
			}

			// The result is true only when no check added anything; errcode is then still null,
			// not an empty string. The out parameter is always assigned, so callers may read it
			// even when the method returns true.
			return string.IsNullOrEmpty(errcode);
		}
	}
}
