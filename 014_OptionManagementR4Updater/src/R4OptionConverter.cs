/*
 * Reads the settings of one module, dictation (typeDM) or transcription (typeTM), from the
 * registry and converts them into option objects, which are then written through R4OptionWriteXML
 * into a cache taken from OptionManager. The constructor finds the module's base key, which is
 * either a separate "keep" copy or the live module key. It then builds every subkey path, reads
 * the install mode and calls GetConvertFlag. GetConvertFlag turns two management-mode values, a
 * per-user apply flag and a machine-wide marker file into the two conversion flags. The protected
 * Get* readers check those flags and fill the option fields. SetAllDataToXML writes every section
 * and applies the cache, SetApplyFlag records that conversion has run so a later instance reads it
 * as done, and Dispose deletes the cache. Every log line goes through dssLog and is tagged with
 * the class and function names stored by the most recent WriteLogMessageStart.
 */
#region using ディレクティブ
using System;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Collections.Generic;

using SOLLATRA.DSSLogger;
using OptionManagement;
using System.Collections;
using System.IO;

#endregion

namespace OptionManagementR4Updater
{
	/// <summary>
	/// R4パラメータコンバータクラス
	/// </summary>
	internal class R4OptionConverter : IDisposable
	{
		#region イニシャライズメンバ

		/// <summary>レジストリキー配信プラグラムインストール情報</summary>
		protected const string RegkeyRegHome = "SOFTWARE\\Minoza\\ODMSR6";
		/// <summary>レジストリキー：RegkeyInstall</summary>
		private const string RegkeyInstall = @"SOFTWARE\Minoza\ODMSR6\Install";
		/// <summary>レジストリキー：ConfigManagementMode取得用</summary>
		protected const string RegkeyR4OptionApply = @"SOFTWARE\Minoza\ODMSR6\R4OptionApply";
		/// <summary>レジストリキー：R4TMキープフォルダ</summary>
		protected const string RegkeyTMKeepR4Option = @"Software\Minoza\DSSPlayerPro\Transcription ModuleR4OptionForODMS";
		/// <summary>レジストリキー：R4TMフォルダ</summary>
		protected const string RegkeyTMR4Option = @"Software\Minoza\DSSPlayerPro\Transcription Module";
		/// <summary>レジストリキー：R4DMキープフォルダ</summary>
		protected const string RegkeyDMKeepR4Option = @"Software\Minoza\DSSPlayerPro\Dictation ModuleR4OptionForODMS";
		/// <summary>レジストリキー：R4DMフォルダ</summary>
		protected const string RegkeyDMR4Option = @"Software\Minoza\DSSPlayerPro\Dictation Module";

		/// <summary>パス：R4DMオプション設定済みファイル名</summary>
		protected const string FilePathDMR4OptionApply = @"Minoza\ODMSR6\DMTM\R4OptionApplyDM";
		/// <summary>パス：R4TMオプション設定済みファイル名</summary>
		protected const string FilePathTMR4OptionApply = @"Minoza\ODMSR6\DMTM\R4OptionApplyTM";

		#endregion

		#region メンバ

		/// <summary>R4コンバータファンクション-通信、メール、FTP</summary>
		protected string RegkeyModeleHome;
		/// <summary>R4コンバータファンクション-通信</summary>
		protected string RegkeyDownload;
		/// <summary>
		/// R4コンバータファンクション-通信-受信
		/// </summary>
		protected string RegkeyDownload2;
		/// <summary>
		/// R4コンバータファンクション-通信-機能設定
		/// </summary>
		protected string RegkeyReceive;
		/// <summary>
		/// R4コンバータファンクション-通信-送信
		/// </summary>
		protected string RegkeyDocuments;
		/// <summary>
		/// R4コンバータファンクション-通信-受信-リネーム
		/// </summary>
		protected string RegkeyDownloadRename;
		/// <summary>
		/// R4コンバータファンクション-通信-受信-ルーティング
		/// </summary>
		protected string RegkeyReceiveRule;
		/// <summary>
		/// R4コンバータファンクション-メール-FTP-デフォルト
		/// </summary>
		protected string RegkeyMailFtpFtpDefault;
		/// <summary>
		/// R4コンバータファンクション-メール-FTP
		/// </summary>
		protected string RegkeyMailFtpFtpProfile;
		/// <summary>
		/// R4コンバーコファンクション）導入設定１
		/// </summary>
		protected string RegkeyDictTreeViewSetting;
		/// <summary>
		/// R4コンバーコファンクション）導入設定２
		/// </summary>
		protected string RegkeyDictTreeViewSetting2;
		/// <summary>
		/// R4コンバータファンクション-共通設定
		/// </summary>
		protected string RegkeyGeneral;
		/// <summary>
		/// R4コンバーコファンクション）共通項目設定
		/// </summary>
		protected string RegkeyJobDataSetting;
		/// <summary>
		/// R4コンバーコファンクション）自動同期設定
		/// </summary>
		protected string RegkeyRemoteDirectrec;
		/// <summary>
		/// R4コンバータファンクション-アドレス仕様メール
		/// </summary>
		protected string RegkeyAddressEmail;
		/// <summary>
		/// R4コンバータファンクション-ユーザフォルダ-受信２
		/// </summary>
		protected string RegkeyUserFolderSetting;
		/// <summary>
		/// R4コンバータファンクション-ユーザフォルダ-受信１
		/// </summary>
		protected string RegkeyUserFolderSetting2;
		/// <summary>
		/// R4コンバータファンクション-ユーザ設定
		/// </summary>
		protected string RegkeyAnotherSetting;
		/// <summary>
		/// R4コンバータファンクション-メール-SMTP-デフォルト
		/// </summary>
		protected string RegkeyMailFtpMailDefault;
		/// <summary>
		/// R4コンバータファンクション-メール-SMTP
		/// </summary>
		protected string RegkeyMailFtpMailProfile;

		/// <summary>
		/// R4コンバータファンクション-導入
		/// </summary>
		protected string RegKeyInstallSetting;

		/// <summary>
		/// R4コンバータファンクション-導入
		/// </summary>
		protected string RegKeyInstallSetting2;

		/// <summary>
		/// R4コンバータファンクション-バックアップ受信１
		/// </summary>
		protected string RegKeyBackupSetting;

		/// <summary>
		/// R4コンバータファンクション-バックアップ受信２
		/// </summary>
		protected string RegKeyBackupSetting2;

		/// <summary>
		/// R4コンバータファンクション-機器参照
		/// </summary>
		protected string RegKeyUserSetting;

		/// <summary>
		/// OptionManager
		/// </summary>
		private OptionManager optionManagerData = null;

		/// <summary>
		/// CacheOptionManager
		/// </summary>
		protected CacheOptionManager cacheOptionManagerData = null;

		/// <summary>インストールモード</summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		public enum InstallMode
		{
			/// <summary>スタンドアロン</summary>
			StandaloneSystem=0,
			/// <summary>ワークグループ</summary>
			WorkgroupSystem,
			/// <summary>センタシステム</summary>
			CentralSystem,
			/// <summary>
			/// Takes the implicit value 3. GetConvertFlag has no branch for this mode, so both
			/// conversion flags keep their current values, which are false on a new instance, and
			/// the Get* readers that check them skip their work.
			/// </summary>
			OVER_WRITING
		}

		/// <summary>
		/// 処理対象モジュール
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected ModuleType moduleType;

		/// <summary>
		/// インストールモード
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected InstallMode installMode = new InstallMode();

		/// <summary>
		/// 個人情報を継承するか示すフラグ
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected bool isConvertCurrentUser;
		/// <summary>
		/// 共通情報を継承するか示すフラグ
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected bool isConvertAllUsers;

		/// <summary>
		/// マシン単位の参照設定が適用済みか示すフラグ
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected bool isLocalMachineSettingApplied;

		/// <summary>
		/// カレントユーザの参照設定が適用済みか示すフラグ
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected bool isCurrentUserSettingApplied;

		/// <summary>DSSLog</summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		/// 
		protected IDssLog dssLog;

		/// <summary>log class name</summary>
		private string logClassName;

		/// <summary>log function name</summary>
		private string logFuncName;

		#region フォルダ構成
		/// <summary>
		/// フォルダ構成
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected FolderDesignFolderList folderDesignFolderList = new FolderDesignFolderList();
		#endregion

		#region 電子ワークフロー

		#region workflowGeneral
		/// <summary>
		/// 電子ワークフロー全般設定
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		///
		protected WorkflowGeneralInfo workflowGeneral = new WorkflowGeneralInfo();
		#endregion
		#region WorkflowDownload
		/// <summary>
		/// 電子ワークフロー受信設定
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected WorkflowDownloadInfo workflowDownload = new WorkflowDownloadInfo();
		#endregion
		#region workflowRouting
		/// <summary>
		/// 電子ワークフローメール送信設定
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected WorkflowRouting workflowRouting = new WorkflowRouting();
		#endregion
		#region WorkflowReceiveInfo
		/// <summary>
		/// 電子ワークフロー音声通知設定
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected WorkflowReceiveInfo workflowReceive = new WorkflowReceiveInfo();
		#endregion
		#region WorkflowNotificationInfo
		/// <summary>
		/// 電子ワークフロー電子メール通知設定
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected WorkflowNotificationInfo workflowNotification = new WorkflowNotificationInfo();
		#endregion
		#region WorkflowTranscriptionInfo
		/// <summary>
		/// 電子ワークフロー文書受信設定
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected WorkflowTranscriptionInfo workflowTranscription = new WorkflowTranscriptionInfo();
		#endregion
		#region WorkflowAuthorInfo
		/// <summary>
		/// 電子ワークフロータイプ：参照設定
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected WorkflowAuthorInfo workflowAuthor = new WorkflowAuthorInfo();
		#endregion
		#region WorkflowWorkTypeInfo
		/// <summary>
		/// 電子ワークフローワークタイプ：参照設定
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected WorkflowWorkTypeInfo workflowWorkType = new WorkflowWorkTypeInfo();
		#endregion
		#region WorkflowDirectRecordingInfo
		/// <summary>
		/// 電子ワークフロー直接録音権限
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected WorkflowDirectRecordingInfo workflowDirectRecording = new WorkflowDirectRecordingInfo();
		#endregion

		#region WorkflowLoggingInfo
		/// <summary>
		/// 電子ワークフロー動作ログ
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected WorkflowLoggingInfo workflowLogging = new WorkflowLoggingInfo();
		#endregion
		#endregion

		#region UserSetting
		/// <summary>
		/// ユーザ設定
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected UserSetting userSetting = new UserSetting();
		#endregion

		#region MailFtpEmail
		/// <summary>
		/// メール：E-Mail
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected MailFtpEmail mailFtpEmail = new MailFtpEmail();
		#endregion

		#region MailFtpFTP
		/// <summary>
		/// FTPプロファイル
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected MailFtpFTP mailFtpFTP = new MailFtpFTP();
		#endregion

		#region MailFtpSendReceive
		/// <summary>
		/// メール：送受信
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected MailFtpSendReceive mailFtpSendReceive = new MailFtpSendReceive();
		#endregion

		#region MailFtpPopSmtpAddress
		/// <summary>
		/// メール：POP SMTP ADDRESS リスト
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected MailFtpPopSmtpAddress mailFtpPopSmtpAddress = new MailFtpPopSmtpAddress();
		#endregion

		#region CustomFolderList
		/// <summary>
		/// カスタムフォルダリスト
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected CustomFolderList tempCustomFolderList = new CustomFolderList();
		#endregion

		#region 設定配布機能
		/// <summary>R4-管理モード　個人設定取得用</summary>
		protected int R4configManagMode = -1;

		/// <summary>R5-管理モード　個人設定取得用</summary>
		protected int R5configManagMode = -1;
		#endregion

		#region フォルダ属性情報移行
		/// <summary>R4ルーティング設定に使用されていたメールドライバの種類</summary>
		protected enum MailType
		{
			/// <summary>不明</summary>
			UNKOWN = 0,
			/// <summary>SMTP</summary>
			SMTP,
			/// <summary>MAPI</summary>
			MAPI,
			/// <summary>NOTES</summary>
			NOTES,
		};
		/// <summary>Outlookバージョン</summary>
		private enum OutlookVersion
		{
			/// <summary>インストールされていない</summary>
			NoInstall = 0,
			/// <summary>Ver2000</summary>
			Version2000,
			/// <summary>Ver2003, XP, 2007(XP以降)</summary>
			Version2003_XP_2007,
		};
		/// <summary>対象バージョンが１つでもアクティブだったか示すフラグ</summary>
		protected bool ActiveMailProfileInheritance = true;
		#endregion

		#region コンストラクタ

		/// <summary>HKEY_CURRENT_USER更新用</summary>
		protected RegistryKey CommonRegKey = Registry.CurrentUser;
		/// <summary>HKEY_LOCAL_MACHINEor HKEY_CURRENT_USER更新用</summary>
		protected RegistryKey CommonRegKey2 = Registry.CurrentUser;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="optionManager">OptionManager</param>
		/// <param name="mType">モジュールタイプ</param>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		public R4OptionConverter(OptionManager optionManager, ModuleType mType)
		{
			// Stored before anything else, because the choice of logger below and every path
			// chosen by GetReadRegKey depend on the module type.
			this.moduleType = mType;

			// Each module type logs to its own file logger; any other module type gets no logger
			// at all.
			if (moduleType == ModuleType.typeDM)
			{
				this.dssLog = LogManager.GetFileLogger(TraceInfo.DEF_DM_OPTION_MANAGER_UPDATER);
			}
			else if (moduleType == ModuleType.typeTM)
			{
				this.dssLog = LogManager.GetFileLogger(TraceInfo.DEF_TM_OPTION_MANAGER_UPDATER);
			}
			else
			{
				this.dssLog = null;
			}

			// Sets the class and function names that later WriteLogMessage calls attach, until
			// WriteLogMessageEnd resets them.
			this.WriteLogMessageStart("R4OptionConvert", "R4OptionConverter");

			Object objectValue = null;

			// An empty subkey makes GetReadRegKey return the module root itself under
			// HKEY_CURRENT_USER, preferring the keep copy. Every per-user path built below is this
			// root plus a fixed suffix.
			this.RegkeyModeleHome = this.GetReadRegKey(Registry.CurrentUser, string.Empty);

			// When neither root key exists, construction stops here. All path fields stay null,
			// installMode stays at its default StandaloneSystem, both conversion flags stay false,
			// and no cache is created, because the OptionManager is never stored.
			if (string.IsNullOrEmpty(this.RegkeyModeleHome))
			{
				this.WriteLogMessage("レジストリ情報の取得に失敗");

				this.WriteLogMessageEnd();

				return;
			}

			// The two modules keep the address book and mail settings in different subtrees. For
			// example, a TM address book sits at <root>\DownLoad\Address\E-Mail, while a DM one
			// sits at <root>\DownLoad\SendMail\E-Mail\Address.
			if (moduleType == ModuleType.typeTM)
			{
				this.RegkeyAddressEmail = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\Address\E-Mail");
				this.RegkeyMailFtpFtpDefault = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\Mail\FTP");
				this.RegkeyMailFtpFtpProfile = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\Address\FTP");
				// The default-mail path and the mail-profile path are the same key. GetMailFtpMail
				// and GetWorkflowRouting read both the MailType value and the protocol subkeys
				// from it.
				this.RegkeyMailFtpMailDefault = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\Mail");
				this.RegkeyMailFtpMailProfile = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\Mail");
				// The receive-rule path is set only for TM. For DM it stays null, and
				// GetWorkflowRouting opens this path after its earlier checks pass.
				this.RegkeyReceiveRule = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\Receive\Rule");
			}
			else
			{
				this.RegkeyAddressEmail = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\SendMail\E-Mail\Address");
				this.RegkeyMailFtpFtpDefault = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\SendMail\FTP");
				this.RegkeyMailFtpFtpProfile = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\SendMail\FTP\Address");
				this.RegkeyMailFtpMailDefault = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\SendMail");
				this.RegkeyMailFtpMailProfile = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\SendMail");
			}

			// These paths are shared by both modules. Registry key names are case-insensitive, so
			// "Download" and "DownLoad" in these suffixes resolve to the same key.
			this.RegkeyAnotherSetting = string.Format("{0}{1}", this.RegkeyModeleHome, @"\Download\AnotherSetting");
			this.RegkeyUserFolderSetting = string.Format("{0}{1}", this.RegkeyModeleHome, @"\Download\UserFolderSetting");

			// These are the per-user versions. The matching "2" fields, which point to shared
			// settings, are set further down according to R4configManagMode.
			this.RegkeyDownload = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\DownLoad");
			this.RegkeyReceive = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\Receive");
			this.RegkeyDocuments = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\Documents");

			this.RegkeyGeneral = string.Format("{0}{1}", this.RegkeyModeleHome, @"\Download\General");
			// The rename settings are nested one level below the download settings key, at
			// <root>\DownLoad\DownLoad\Rename.
			this.RegkeyDownloadRename = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\DownLoad\Rename");

			this.RegkeyDictTreeViewSetting = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\DictTreeViewSetting");
			this.RegkeyJobDataSetting = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\JobDataSetting");
			this.RegkeyRemoteDirectrec = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\RemoteDirectrec");
			this.RegKeyInstallSetting = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\InstallSetting");
			this.RegKeyBackupSetting = string.Format("{0}{1}", this.RegkeyModeleHome, @"\DownLoad\BackupSetting");

			// InstallMode is machine-wide and is read from HKEY_LOCAL_MACHINE. GetConvertFlag
			// branches on it, so it must be read before that call.
			RegistryKey rkInstall = Registry.LocalMachine.OpenSubKey(RegkeyInstall);
			if (rkInstall != null)
			{
				// lint -e534 しかたない
				objectValue = rkInstall.GetValue("InstallMode");
				if (objectValue != null)
				{
					// Unboxing the stored DWORD straight to InstallMode works because the enum's
					// underlying type is int. A value of any other registry type would make this
					// cast throw.
					this.installMode = (InstallMode)objectValue;
					rkInstall.Close();
				}
				else
				{
					// If the value is missing, installMode keeps its field initializer, which is
					// value 0 (StandaloneSystem).
					this.WriteLogMessage("InstallMode取得失敗");
					rkInstall.Close();
				}
				//lint +e534
			}
			else
			{
				this.WriteLogMessageNoRegKey(RegkeyInstall);
			}

			// Resolved under HKEY_LOCAL_MACHINE, again preferring the keep copy. GetConvertFlag
			// opens this path to read AllUserSetFunction, so it must be set before the next call.
			this.RegKeyUserSetting = this.GetReadRegKey(Registry.LocalMachine, @"\UserSetting");

			// Fills R4configManagMode, R5configManagMode and both conversion flags. The return
			// value is always 0 and is not used here.
			this.GetConvertFlag();

			// 配信プラグラムの設定
			if (this.R4configManagMode == 0)
			{
				// In individual mode (R4configManagMode 0), shared settings are read from
				// HKEY_CURRENT_USER, and each "2" path is just a copy of its per-user twin.
				this.CommonRegKey2 = Registry.CurrentUser;
				this.WriteLogMessage("R4configManagMode = Individual Settings");

				this.RegkeyUserFolderSetting2 = this.RegkeyUserFolderSetting;
				this.RegkeyDictTreeViewSetting2 = this.RegkeyDictTreeViewSetting;
				this.RegKeyInstallSetting2 = this.RegKeyInstallSetting;
				this.RegKeyBackupSetting2 = this.RegKeyBackupSetting;
				this.RegkeyDownload2 = this.RegkeyDownload;
			}
			else if (this.R4configManagMode == 1)
			{
				// In all-users mode (1), a major OS version of 5 takes the shared settings from
				// HKEY_LOCAL_MACHINE, and any other major version keeps HKEY_CURRENT_USER. For
				// example, a major version of 6 reads them per user.
				if (Environment.OSVersion.Version.Major == 5)
				{
					this.CommonRegKey2 = Registry.LocalMachine;
					this.WriteLogMessage("R4configManagMode = All User Settings(2000/XP)");
				}
				else
				{
					this.CommonRegKey2 = Registry.CurrentUser;
					this.WriteLogMessage("R4configManagMode = All User Settings(Vista)");
				}
				// Each "2" path is found again through GetReadRegKey on the chosen hive, so each
				// one may land on the keep copy or the live key on its own. An empty string means
				// neither exists there.
				this.RegkeyUserFolderSetting2 = this.GetReadRegKey(this.CommonRegKey2, @"\Download\UserFolderSetting");
				this.RegkeyDictTreeViewSetting2 = this.GetReadRegKey(this.CommonRegKey2, @"\DownLoad\DictTreeViewSetting");
				this.RegKeyInstallSetting2 = this.GetReadRegKey(this.CommonRegKey2, @"\DownLoad\InstallSetting");
				this.RegKeyBackupSetting2 = this.GetReadRegKey(this.CommonRegKey2, @"\DownLoad\BackupSetting");
				this.RegkeyDownload2 = this.GetReadRegKey(this.CommonRegKey2, @"\DownLoad\DownLoad");
			}
			else
			{
				// Any other value, including -1 when AllUserSetFunction was missing, clears
				// RegkeyModeleHome and leaves every "2" path null.
				this.RegkeyModeleHome = null;
				this.WriteLogMessage("R4configManagMode = null");
			}

			//配信プラグラムの設定
			this.optionManagerData = optionManager;
			// A cache is created only when an OptionManager was supplied. cacheOptionManagerData
			// then becomes the target handed to every R4OptionWriteXML writer and the source for
			// GetUsedCustomFolderList.
			if (this.optionManagerData != null)
			{
				// lint -e534 しかたない
				this.optionManagerData.CreateCache(out this.cacheOptionManagerData);
				this.WriteLogMessage("CreateCache:成功");
				//lint +e534
			}
			else
			{
				this.WriteLogMessage("CreateCache:失敗");
			}

			this.WriteLogMessageEnd();
		}
		#endregion

		#region プロパティ
		#endregion
		#region Public メソッド
		#endregion
		#region Protected メソッド

		/// <summary>
		/// get convert option from registry
		/// </summary>
		/// <param name="rkR4Option">RegistryKey</param>
		/// <param name="subRegKey">subRegKey</param>
		/// <returns>result</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected string GetReadRegKey(RegistryKey rkR4Option, string subRegKey)
		{
			// Returns a hive-relative path, or an empty string when neither candidate key exists
			// under rkR4Option or the module type is neither TM nor DM. Callers must open the
			// result on the same hive they passed in.
			string retKey = string.Empty;
			RegistryKey rk = null;

			// Four candidates are built from the constants: a keep key and a live key for each
			// module. The subkey is appended to all four, although only the pair for the current
			// module is ever probed.
			string keepR4TMKey = RegkeyTMKeepR4Option;
			string keepR4DMKey = RegkeyDMKeepR4Option;
			string r4TMKey = RegkeyTMR4Option;
			string r4DMKey = RegkeyDMR4Option;

			//該当バージョンのレジストリキー取得
			if ((!string.IsNullOrEmpty(subRegKey)))
			{
				// A subkey that already starts with a backslash is appended as it is; otherwise a
				// separator is inserted. As a result, "UserSetting" and "\UserSetting" both
				// produce <live TM key>\UserSetting.
				if (subRegKey[0] == '\\')
				{
					keepR4TMKey += subRegKey;
					r4TMKey += subRegKey;
					keepR4DMKey += subRegKey;
					r4DMKey += subRegKey;
				}
				else
				{
					keepR4TMKey = keepR4TMKey + "\\" + subRegKey;
					r4TMKey = r4TMKey + "\\" + subRegKey;
					keepR4DMKey = keepR4DMKey + "\\" + subRegKey;
					r4DMKey = r4DMKey + "\\" + subRegKey;
				}
			}

			// The keep copy takes priority. For TM with "\UserSetting", the method first tries the
			// keep TM key plus "\UserSetting", and only if that key is absent does it try the live
			// Transcription Module key plus "\UserSetting".
			if (moduleType == ModuleType.typeTM)
			{
				rk = rkR4Option.OpenSubKey(keepR4TMKey);
				if (rk != null)
				{
					this.WriteLogMessage("RegkeyModeleHome = Transcription ModuleR4Option");
					retKey = keepR4TMKey;
					// The key is opened only to test that it exists. It is closed at once, and
					// just the path string is returned for the caller to reopen.
					rk.Close();
				}
				else
				{
					this.WriteLogMessageNoRegKey(keepR4TMKey);
					rk = rkR4Option.OpenSubKey(r4TMKey);
					if (rk != null)
					{
						this.WriteLogMessage("RegkeyModeleHome = Transcription Module");
						retKey = r4TMKey;
						rk.Close();
					}
					else
					{
						this.WriteLogMessageNoRegKey(r4TMKey);
					}
				}
			}
			else if (moduleType == ModuleType.typeDM)
			{
				// Same keep-first lookup for the dictation module, using the DM pair of
				// candidates.
				rk = rkR4Option.OpenSubKey(keepR4DMKey);
				if (rk != null)
				{
					this.WriteLogMessage("RegkeyModeleHome = Dictation ModuleR4Option");
					retKey = keepR4DMKey;
					rk.Close();
				}
				else
				{
					this.WriteLogMessageNoRegKey(keepR4DMKey);
					rk = rkR4Option.OpenSubKey(r4DMKey);
					if (rk != null)
					{
						this.WriteLogMessage("RegkeyModeleHome = Dictation Module");
						retKey = r4DMKey;
						rk.Close();
					}
					else
					{
						this.WriteLogMessageNoRegKey(r4DMKey);
					}
				}
			}

			return retKey;
		}

		#region ログ
		/// <summary>
		/// ログ出力
		/// </summary>
		/// <param name="message">ログメッセージ</param>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected void WriteLogMessage(string message)
		{
			// Tags each message with whatever names the latest WriteLogMessageStart stored. A
			// nested Start/End pair, such as GetFolderType called from GetWorkflowDownload, leaves
			// the outer method's later messages tagged "R4OptionConvert" instead of the outer
			// method's name.
			this.dssLog.Info(this.logClassName, this.logFuncName, message);
		}

		/// <summary>
		/// log start
		/// </summary>
		/// <param name="className">class name</param>
		/// <param name="funcName">function name</param>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected void WriteLogMessageStart(string className, string funcName)
		{
			// The className argument is stored for later messages, but the start line itself is
			// always tagged with "R4OptionConvert".
			this.logClassName = className;
			this.logFuncName = funcName;
			this.dssLog.Info("R4OptionConvert", this.logFuncName, "処理開始");
		}

		/// <summary>
		/// log end
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected void WriteLogMessageEnd()
		{
			// Both names are reset to "R4OptionConvert", not restored to the values they had
			// before the matching Start.
			this.dssLog.Info("R4OptionConvert", this.logFuncName, "処理終了");
			this.logClassName = "R4OptionConvert";
			this.logFuncName = "R4OptionConvert";
		}

		/// <summary>
		/// ログ出力：レジストリキー取得失敗
		/// </summary>
		/// <param name="RegKeyName">レジストリキー名称</param>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected void WriteLogMessageNoRegKey(string RegKeyName)
		{
			// Adds the key path to a fixed failure message, so the log shows which registry path
			// could not be opened.
			string message = string.Format("レジストリキーの取得に失敗：{0}", RegKeyName);
			this.WriteLogMessage(message);
		}
		#endregion
		/// <summary>
		/// get change flag from registry
		/// </summary>
		/// <returns>result</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetConvertFlag()
		{
			// The result is delivered through fields rather than the return value:
			// R4configManagMode, R5configManagMode, isLocalMachineSettingApplied,
			// isCurrentUserSettingApplied, isConvertAllUsers and isConvertCurrentUser.
			this.WriteLogMessageStart("R4OptionConvert", "GetConvertFlag");

			RegistryKey rKey = null;
			// Both modes are reset to -1 so that a missing registry value reads as "unknown".
			// Every decision branch below then treats -1 as an unmatched value.
			this.R4configManagMode = -1;
			this.R5configManagMode = -1;

			//xml作成有無に関わらず取得
			// create path
			rKey = Registry.LocalMachine.OpenSubKey(this.RegKeyUserSetting);
			// RegKeyUserSetting was resolved under HKEY_LOCAL_MACHINE by the constructor. The
			// AllUserSetFunction DWORD becomes R4configManagMode, which the constructor reads as 0
			// for individual settings and 1 for all-user settings.
			if (rKey != null)
			{
				Object ojt = rKey.GetValue("AllUserSetFunction");
				if (ojt != null)
				{
					// get convert option from AllUserSetFunction
					this.R4configManagMode = (int)ojt;
					rKey.Close();
				}
			}
			else
			{
				this.WriteLogMessageNoRegKey(this.RegKeyUserSetting);
				this.WriteLogMessage("取得失敗:AllUserSetFunction");
			}

			// create path
			rKey = Registry.LocalMachine.OpenSubKey(RegkeyInstall);
			// ConfigManagementMode in the machine install key becomes R5configManagMode. The
			// branches below act on 0, 1, 10, 11 and 20.
			if (rKey != null)
			{
				Object ojt = rKey.GetValue("ConfigManagementMode");
				if (ojt != null)
				{
					// get convert option from ApplyFlag
					this.R5configManagMode = (int)ojt;
					rKey.Close();
					this.WriteLogMessage("取得成功:ConfigManagementMode");
				}
				else
				{
					this.WriteLogMessage("取得失敗:ConfigManagementMode");
				}
			}
			else
			{
				this.WriteLogMessageNoRegKey(RegkeyInstall);
			}

			#region All User対応時の処理
			// Cleared before the check, so it can only be true when the R5 mode is 1 and the
			// marker file exists.
			this.isLocalMachineSettingApplied = false;

			// Only in R5 all-users mode does a per-module marker file under CommonApplicationData
			// decide whether machine-wide conversion has already happened. SetApplyFlag creates
			// this file.
			if (this.R5configManagMode == 1)
			{
				// isLocalMachineSettingApplied = true だったらR4OptionXML変換は行わない
				string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				this.WriteLogMessage("DEBUG_INFO2");
				string fileName = null;
				// For DM the marker is Path.Combine(<common application data>,
				// FilePathDMR4OptionApply); TM uses the TM constant. Any other module type gets a
				// null name.
				if (ModuleType.typeDM == this.moduleType)
				{
					fileName = Path.Combine(appDataFolder, FilePathDMR4OptionApply);
					this.WriteLogMessage("DEBUG_INFO3");
				}
				else if (ModuleType.typeTM == this.moduleType)
				{
					fileName = Path.Combine(appDataFolder, FilePathTMR4OptionApply);
					this.WriteLogMessage("DEBUG_INFO4");
				}
				else
				{
					fileName = null;
				}
				this.WriteLogMessage("ファイルの存在を確認");

				// File.Exists returns false for a null path, so a module type with no marker name
				// always counts as not yet applied.
				bool bExists = File.Exists(fileName);
				if (!bExists)
				{
					this.isLocalMachineSettingApplied = false;
					this.WriteLogMessage("ファイルが存在しないので継承処理を行なう");
				}
				else
				{

					this.isLocalMachineSettingApplied = true;

					this.WriteLogMessage("ファイルが存在するので継承処理を行なわない");
				}
			}
			#endregion


			// The per-user apply flags sit under HKEY_CURRENT_USER. When that key is missing, the
			// branch below creates it with both flags set to 0 and leaves rKey open for writing,
			// so the read below sees 0.
			rKey = Registry.CurrentUser.OpenSubKey(RegkeyR4OptionApply);
			string sMes;
			if (rKey == null)
			{
				this.WriteLogMessageNoRegKey(RegkeyR4OptionApply);
				//flag read fail -> create null value
				rKey = Registry.CurrentUser.OpenSubKey(RegkeyRegHome, true);

				// Creates the parent keys one level at a time. Each missing level is made with
				// CreateSubKey, and then its parent is closed and the new child is reopened
				// writable.
				if (rKey == null)
				{
					rKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Minoza", true);
					if (rKey == null)
					{
						rKey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
						rKey.CreateSubKey("Minoza").Close();
						rKey.Close();
						rKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Minoza", true);
					}
					rKey.CreateSubKey("ODMSR6").Close();
					rKey.Close();
					rKey = Registry.CurrentUser.OpenSubKey(RegkeyRegHome, true);
				}

				// The R4OptionApply key is created under the now-existing home key, then reopened
				// writable so the two values can be set.
				rKey.CreateSubKey("R4OptionApply").Close();
				rKey.Close();
				rKey = Registry.CurrentUser.OpenSubKey(RegkeyR4OptionApply, true);
				// Seeding both values with 0 means "not yet applied" for both modules, whichever
				// one is running now.
				rKey.SetValue("TranscriptionModule", 0);
				rKey.SetValue("DictationModule", 0);
				this.WriteLogMessage("DEBUG_INFO8");
			}
			else
			{
				// The key already exists. rKey stays open read-only for the flag read below.
				sMes = string.Format("取得失敗：{0}", RegkeyR4OptionApply);
				this.WriteLogMessage(sMes);
			}

			// get apply flag.
			int applyFlag = -1;
			this.WriteLogMessage("ApplyFlagを取得する");
			if (this.moduleType == ModuleType.typeTM)
			{
				// A missing value defaults to 0. TM reads TranscriptionModule and DM reads
				// DictationModule; any other module type leaves applyFlag at -1.
				Object ojt = rKey.GetValue("TranscriptionModule", 0);
				applyFlag = (int)ojt;
				this.WriteLogMessage("TranscriptionModule");
			}
			else if (this.moduleType == ModuleType.typeDM)
			{
				Object ojt = rKey.GetValue("DictationModule", 0);
				applyFlag = (int)ojt;
				this.WriteLogMessage("DictationModule");
			}
			// A single Close covers both the newly created key and the existing key.
			rKey.Close();

			// チェック
			if (applyFlag == 0)
			{
				// 0 means this user has not converted yet and 1 (written by SetApplyFlag) means
				// done. Any other value leaves isCurrentUserSettingApplied at its current value,
				// which is false on a new instance.
				this.isCurrentUserSettingApplied = false;
				this.WriteLogMessage("ユーザ情報を継承する");
			}
			else if (applyFlag == 1)
			{
				this.isCurrentUserSettingApplied = true;
				this.WriteLogMessage("ユーザー情報を継承しない");
			}

			this.WriteLogMessage("InstallModeの判定");

			if (this.installMode == InstallMode.StandaloneSystem)
			{
				#region スタンドアロンの場合
				// For standalone installs the R5 mode picks the deciding fact. Mode 0 uses the
				// per-user flag, mode 1 uses the machine marker, and any other value converts
				// nothing. For example, R5 mode 1 with no marker file sets both flags true even
				// when the user flag is 1.
				this.WriteLogMessage("InstallMode.StandaloneSystem");

				// R5 でConfigManagementModeから確認
				if (this.R5configManagMode == 0)
				{
					#region R5 Individual Settings
					// In individual mode the per-user apply flag alone decides, and it sets both
					// flags to the same value.
					this.WriteLogMessage("R5 Individual Settings");
					// アプリケーションデータ
					if (this.isCurrentUserSettingApplied)
					{
						this.isConvertAllUsers = false;
						this.isConvertCurrentUser = false;
						this.WriteLogMessage("個人＆共有情報を継承しない");
					}
					else
					{
						this.isConvertAllUsers = true;
						this.isConvertCurrentUser = true;
						this.WriteLogMessage("個人＆共有情報を継承する");
					}
					#endregion
				}
				else if (this.R5configManagMode == 1)
				{
					#region R5 All User Settings
					// In all-users mode only the machine marker matters, so a second user on the
					// same machine skips conversion once any user has created the marker.
					this.WriteLogMessage("R5 All User Settings");

					// マシン単位で適用済み=true ならアプリケーションデータを
					// データを利用しない
					if (this.isLocalMachineSettingApplied)
					{
						// R5の情報を使うのでOFF
						this.isConvertAllUsers = false;
						this.isConvertCurrentUser = false;
						this.WriteLogMessage("個人＆共有情報を継承しない");
					}
					else
					{
						this.isConvertAllUsers = true;
						this.isConvertCurrentUser = true;
						this.WriteLogMessage("個人＆共有情報を継承する");
					}
					#endregion
				}
				else
				{
					// 不正な値
					this.isConvertAllUsers = false;
					// Unknown R5 modes, including -1 from a missing value, turn conversion off for
					// both scopes.
					this.isConvertCurrentUser = false;
					this.WriteLogMessage("不正");
				}
				#endregion
			}
			else if (this.installMode == InstallMode.WorkgroupSystem)
			{
				#region ワークグループの場合
				// Workgroup installs treat modes 0, 10, 11 and 20 like individual mode, decided by
				// the per-user flag. Mode 1 is decided by the machine marker, and any other value
				// converts nothing.
				this.WriteLogMessage("InstallMode.WorkgroupSystem");

				// R5の判定
				if (this.R5configManagMode == 0 ||
					this.R5configManagMode == 10 ||
					this.R5configManagMode == 11 ||
					this.R5configManagMode == 20)
				{
					this.WriteLogMessage("DEBUG_INFO20");
					// R5インストール
					if (this.isCurrentUserSettingApplied)
					{
						// 設定済みなので、個人＆共有のデータを使わない
						this.isConvertAllUsers = false;
						this.isConvertCurrentUser = false;
						this.WriteLogMessage("個人＆共有情報を継承しない");
					}
					else
					{
						// 共有＆個人情報を継承する
						this.isConvertAllUsers = true;
						this.isConvertCurrentUser = true;
						this.WriteLogMessage("個人＆共有情報を継承する");
					}
				}
				else if (this.R5configManagMode == 1)
				{
					#region R5 All User Settings
					// Same machine-marker rule as the standalone all-users case.
					this.WriteLogMessage("R5 All User Settings");

					// マシン単位で適用済み=true ならアプリケーションデータを
					// データを利用しない
					if (this.isLocalMachineSettingApplied)
					{
						// R5の情報を使うのでOFF
						this.isConvertAllUsers = false;
						this.isConvertCurrentUser = false;
						this.WriteLogMessage("個人＆共有情報を継承しない");
					}
					else
					{
						this.isConvertAllUsers = true;
						this.isConvertCurrentUser = true;
						this.WriteLogMessage("個人＆共有情報を継承する");
					}

					#endregion
				}
				else
				{
					this.isConvertAllUsers = false;
					this.isConvertCurrentUser = false;
					this.WriteLogMessage("不正");
				}

				#endregion
			}
			else if (this.installMode == InstallMode.CentralSystem)
			{
				#region センタシステムの場合
				// Central installs ignore both management modes; only the per-user apply flag
				// decides. Every branch in this method sets the two conversion flags to equal
				// values.
				this.WriteLogMessage("InstallMode.CentralSystem");

				// R5インストール
				if (this.isCurrentUserSettingApplied)
				{
					this.isConvertAllUsers = false;
					this.isConvertCurrentUser = false;
					this.WriteLogMessage("個人＆共有情報を継承しない");
				}
				else
				{
					this.isConvertAllUsers = true;
					this.isConvertCurrentUser = true;
					this.WriteLogMessage("個人＆共有情報を継承する");
				}

				#endregion
			}

			this.WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// check convert exec or nor
		/// </summary>
		/// <returns>execute or not execute</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected bool IsExec()
		{
			// True when either conversion flag is set. Since GetConvertFlag sets both flags
			// together, this matches isConvertCurrentUser in practice.
			this.WriteLogMessageStart("R4OptionConvert", "IsExec");
			bool bRet = false;

			if (this.isConvertCurrentUser)
			{
				this.WriteLogMessage("個人情報を継承");
				bRet = true;
			}
			if (this.isConvertAllUsers)
			{
				this.WriteLogMessage("共有情報を継承");
				bRet = true;
			}

			this.WriteLogMessageEnd();
			return bRet;
		}

		/// <summary>
		/// set apply flag
		/// </summary>
		/// <param name="ApplyFlag">2nd apply -> 2 3rd apply -> 3</param>
		/// <returns>result</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int SetApplyFlag(int ApplyFlag)
		{
			// Marks the running module as converted for this user, so the next GetConvertFlag
			// reads 1 and sets isCurrentUserSettingApplied. The R4OptionApply key is created by
			// GetConvertFlag during construction.
			this.WriteLogMessageStart("R4OptionConvert", "SetApplyFlag");

			// Opened writable, because SetValue on a key opened read-only would fail.
			Microsoft.Win32.RegistryKey rKey = Registry.CurrentUser.OpenSubKey(RegkeyR4OptionApply, true);
			if (this.moduleType == ModuleType.typeTM)
			{
				rKey.SetValue("TranscriptionModule", 1);
				this.WriteLogMessage("TranscriptionModule = 1");
			}
			else if (this.moduleType == ModuleType.typeDM)
			{
				rKey.SetValue("DictationModule", 1);
				this.WriteLogMessage("DictationModule = 1");
			}
			rKey.Close();

			// In R5 all-users mode it also creates the machine marker that GetConvertFlag tests,
			// so conversion is skipped for every user afterward.
			if (this.R5configManagMode == 1)
			{
				this.WriteLogMessage("All User settingsの実行確認");

				// ファイルを作る
				string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				string fileName = null;
				if (ModuleType.typeDM == this.moduleType)
				{
					fileName = Path.Combine(appDataFolder, FilePathDMR4OptionApply);
				}
				else if (ModuleType.typeTM == this.moduleType)
				{
					fileName = Path.Combine(appDataFolder, FilePathTMR4OptionApply);
				}
				else
				{
					fileName = null;
				}
				// The file is created empty and closed at once, because only its existence is ever
				// checked.
				FileStream fs = File.Create(fileName);
				fs.Close();
			}

			this.WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// メール：ポップ SMTP アドレスの変換
		/// </summary>
		/// <returns>結果 0:SUCCESS</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetMailFtpPopSmtpAddress()
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetMailFtpPopSmtpAddress");

			// A per-user section. When per-user conversion is off, the method returns 0 and leaves
			// mailFtpPopSmtpAddress exactly as it was.
			if (this.isConvertCurrentUser == false)
			{
				this.WriteLogMessage("実行フラグがOFFです。");
				this.WriteLogMessage("データ無し終了");
				this.WriteLogMessageEnd();
				return 0;
			}

			RegistryKey rKey = null;
			// Replaced before the all-users check, so an all-users run hands the writer an empty
			// list rather than earlier data.
			this.mailFtpPopSmtpAddress = new MailFtpPopSmtpAddress();
			this.mailFtpPopSmtpAddress.mailAddressList = new ArrayList();

			if (this.R5configManagMode == 1)
			{
				this.WriteLogMessage("All Userのため継承しません。");
				this.WriteLogMessage("データ無し終了");
				this.WriteLogMessageEnd();
				return 0;
			}

			// 仕様メールの作成
			MailAddress wkAddressMail = new MailAddress();
			// Each subkey of the address-book key is one entry. The subkey name becomes the entry
			// name, and its Address value, when present, becomes the address. For example, a
			// subkey "Team1" with Address set produces one MailAddress with that name and address.
			rKey = this.CommonRegKey.OpenSubKey(this.RegkeyAddressEmail, false);

			// If the registry key has been opened
			if (rKey == null)
			{
				this.WriteLogMessageNoRegKey(this.RegkeyAddressEmail);
				this.WriteLogMessage("データ無し終了");
				this.WriteLogMessageEnd();
				return -1;
			}

			// レジストリキーを取得	
			string[] keyList = rKey.GetSubKeyNames();
			RegistryKey rKeyChild;
			// 個人アドレス帳の取得
			foreach (string keyString in keyList)
			{
				// If the registry key has been opened
				rKeyChild = null;
				// An entry that cannot be opened is logged and skipped; the remaining entries are
				// still read.
				rKeyChild = rKey.OpenSubKey(keyString);
				if (rKeyChild != null)
				{
					wkAddressMail = new MailAddress();
					wkAddressMail.name = keyString;
					// 個人アドレス
					// lint -e534 しかたない
					Object value = rKeyChild.GetValue(@"Address");
					if (value != null)
					{
						wkAddressMail.address = (string)value;
					}
					// lint +e534
					this.mailFtpPopSmtpAddress.mailAddressList.Add(wkAddressMail);
					this.WriteLogMessage("DEBUG_INFO30");
					rKeyChild.Close();
				}
				else
				{
					this.WriteLogMessageNoRegKey(keyString);
				}
			}
			rKey.Close();

			this.WriteLogMessageEnd();
			// Returns 0 after a successful read; -1 is returned only when the address-book key
			// itself is missing.
			return 0;
		}

		/// <summary>
		/// get Get Used Custom Folder List in R5
		/// </summary>
		/// <returns>result</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetUsedCustomFolderList()
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetUsedCustomFolderList");

			// Copies the custom folders already defined in the cache into tempCustomFolderList,
			// keeping each folder's type, name and path, so GetFolderType can match them. It
			// requires the cache that the constructor creates only when an OptionManager is given.
			int cfgFdCustumFolderCount = this.cacheOptionManagerData.GetCfgFdCustomFolderCount();
			if (cfgFdCustumFolderCount == 0)
			{
				this.WriteLogMessage("R5のカスタムフォルダの件数は0件です。");
				this.WriteLogMessage("データ無し終了");
				this.WriteLogMessageEnd();
				return 0;
			}

			ArrayList folderList = null;
			// lint -e534 しかたない
			this.cacheOptionManagerData.GetCfgFdCustomFolderList(out folderList);
			// lint +e534

			foreach (CfgFdFolder folder in folderList)
			{
				this.tempCustomFolderList.SetCustomFolder(folder.uiType, folder.strName, folder.strPath);
				this.WriteLogMessage("DEBUG_INFO31");
			}

			this.WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// get Get Custom Folder Info From R4Option
		/// </summary>
		/// <returns>result</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetCustomFolderInfo()
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetCustomFolderInfo");

			// tempCustomFolderListをクリア
			this.tempCustomFolderList.customFolderList.Clear();

			// The list is cleared just above so repeated calls do not pile up entries. Cache
			// folders are loaded first, then the R4 folders from the registry are added through
			// SetNewCustomFolder.
			this.GetUsedCustomFolderList();

			RegistryKey rKey = null;

			// Read through the shared hive and the "2" path chosen by R4configManagMode. Each
			// value name is a folder name and its data is the folder path, with an empty string as
			// the default.
			rKey = this.CommonRegKey2.OpenSubKey(this.RegkeyUserFolderSetting2, false);

			// If the registry key has been opened
			if (rKey == null)
			{
				this.WriteLogMessageNoRegKey(this.RegkeyUserFolderSetting);
				this.WriteLogMessage("データ無し終了");
				this.WriteLogMessageEnd();
				return -1;
			}

			//  フォルダタイプを取得
			string[] folders = null;
			folders = rKey.GetValueNames();


			// フォルダパスを取得、リストに格納
			foreach (string name in folders)
			{
				Object ojt = rKey.GetValue(name, string.Empty);
				// The stored data must be a string value. A value of another registry type makes
				// this cast throw.
				string folderPath = (string)ojt;
				// GetFolderType later matches "USER:<name>" against these entries, so this method
				// must run before any custom R4 folder name is converted.
				this.tempCustomFolderList.SetNewCustomFolder(name, folderPath);
				this.WriteLogMessage("DEBUG_INFO32");
			}

			this.WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// フォルダ属性変換用：R4フォルダ名称→R5フォルダタイプ変換
		/// </summary>
		/// <param name="FolderName">R4フォルダ名称</param>
		/// <returns>R5フォルダタイプ 0フォルダ名称Nullエラー</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected uint GetFolderType(string FolderName)
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetFolderType");

			// 0 is the "unknown" result. Callers such as GetWorkflowDownload keep a type only when
			// it is greater than 0.
			uint uiFolderType = 0;

			// フォルダ名称によってタイプを取得
			if (String.Compare(FolderName, "A") == 0)
			{
				// フォルダ名称Aの場合
				if (moduleType == ModuleType.typeTM)
				{
					// Fixed folders A to G map to 3–9 for DM and 103–109 for TM. For example, "D"
					// gives 106 in TM and 6 in DM. String.Compare here is case-sensitive, so "d"
					// does not match.
					uiFolderType = 103;
					this.WriteLogMessage("DEBUG_INFO33");
				}
				else
				{
					uiFolderType = 3;
					this.WriteLogMessage("DEBUG_INFO34");
				}
			}
			else if (String.Compare(FolderName, "B") == 0)
			{
				// フォルダ名称Bの場合
				if (moduleType == ModuleType.typeTM)
				{
					uiFolderType = 104;
					this.WriteLogMessage("DEBUG_INFO35");
				}
				else
				{
					uiFolderType = 4;
					this.WriteLogMessage("DEBUG_INFO36");
				}
			}
			else if (String.Compare(FolderName, "C") == 0)
			{
				// フォルダ名称Cの場合
				if (moduleType == ModuleType.typeTM)
				{
					uiFolderType = 105;
					this.WriteLogMessage("DEBUG_INFO37");
				}
				else
				{
					uiFolderType = 5;
					this.WriteLogMessage("DEBUG_INFO38");
				}
			}
			else if (String.Compare(FolderName, "D") == 0)
			{
				// フォルダ名称Dの場合
				if (moduleType == ModuleType.typeTM)
				{
					uiFolderType = 106;
					this.WriteLogMessage("DEBUG_INFO39");
				}
				else
				{
					uiFolderType = 6;
					this.WriteLogMessage("DEBUG_INFO40");

				}
			}
			else if (String.Compare(FolderName, "E") == 0)
			{
				// フォルダ名称Eの場合
				if (moduleType == ModuleType.typeTM)
				{
					uiFolderType = 107;
					this.WriteLogMessage("DEBUG_INFO41");
				}
				else
				{
					uiFolderType = 7;
					this.WriteLogMessage("DEBUG_INFO42");
				}
			}
			else if (String.Compare(FolderName, "F") == 0)
			{
				// フォルダ名称Fの場合
				if (moduleType == ModuleType.typeTM)
				{
					uiFolderType = 108;
					this.WriteLogMessage("DEBUG_INFO43");
				}
				else
				{
					uiFolderType = 8;
					this.WriteLogMessage("DEBUG_INFO44");
				}
			}
			else if (String.Compare(FolderName, "G") == 0)
			{
				// フォルダ名称Gの場合
				if (moduleType == ModuleType.typeTM)
				{
					uiFolderType = 109;
					this.WriteLogMessage("DEBUG_INFO45");
				}
				else
				{
					uiFolderType = 9;
					this.WriteLogMessage("DEBUG_INFO46");

				}
			}
			else if (String.Compare(FolderName, "INBOX") == 0)
			{
				// フォルダ名称INBOXの場合
				if (moduleType == ModuleType.typeTM)
				{
					// INBOX exists only as a TM type (110). In DM it maps to 0, which callers
					// cannot tell apart from an unmatched name.
					uiFolderType = 110;
					this.WriteLogMessage("DEBUG_INFO47");
				}
				else
				{
					uiFolderType = 0;
					this.WriteLogMessage("DEBUG_INFO48");
				}
			}
			else
			{
				// カスタムフォルダの照合
				string tempUI;
				// Any other name is compared with "USER:" plus each custom folder's name, and the
				// first match's id wins. For example, "USER:Urgent" matches a folder named
				// "Urgent". If nothing matches, the result stays 0.
				foreach (CustomFolder customFolderUnit in this.tempCustomFolderList.customFolderList)
				{
					this.WriteLogMessage("DEBUG_INFO49");
					tempUI = string.Format("USER:{0}", customFolderUnit.name);
					if (String.Compare(FolderName, tempUI) == 0)
					{
						// Type確定
						uiFolderType = customFolderUnit.id;
						this.WriteLogMessage("DEBUG_INFO50");
						break;
					}
				}
			}
			this.WriteLogMessageEnd();
			return uiFolderType;
		}

		/// <summary>
		/// フォルダ属性：取得
		/// </summary>
		/// <param name="folderList">フォルダリスト</param>
		/// <returns>結果 0:SUCCESS</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetFolderAttribute(ref FolderList folderList)
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetFolderAttribute");

			RegistryKey rKey = null;
			// The stored number is cast to FolderType, and three switches then fill
			// attributesEnabled, attributesName and attributesPath. Each switch uses the value
			// name held in folderList, so only the key chosen per folder type differs.
			FolderType folderType = (FolderType)folderList.folderType;
			switch (folderType)
			{
				// The enabled flag for these trays and lettered folders comes from the per-user
				// DictTreeViewSetting key, with 1 as the default. If the key is missing,
				// attributesEnabled keeps its incoming value.
				case FolderType.DM_DownloadTray:
				case FolderType.DM_FolderA:
				case FolderType.DM_FolderB:
				case FolderType.DM_FolderC:
				case FolderType.DM_FolderD:
				case FolderType.DM_FolderE:
				case FolderType.DM_FolderF:
				case FolderType.DM_FolderG:
				case FolderType.DM_SentItems:
				case FolderType.DM_Finished:
				case FolderType.DM_DocumentTray:
				case FolderType.TM_DownloadTray:
				case FolderType.TM_FolderA:
				case FolderType.TM_FolderB:
				case FolderType.TM_FolderC:
				case FolderType.TM_FolderD:
				case FolderType.TM_FolderE:
				case FolderType.TM_FolderF:
				case FolderType.TM_FolderG:
				case FolderType.TM_Inbox:
				case FolderType.TM_SentItems:
				case FolderType.TM_MyDocument:
					#region 表示属性・・・iniファイル限定
					this.WriteLogMessage("DEBUG_INFO51");

					rKey = this.CommonRegKey.OpenSubKey(this.RegkeyDictTreeViewSetting);
					if (rKey != null)
					{
						// 必ず取得できるはずだが、保険の為に処理しておく
						// lint -e534 しかたない
						Object ojt = rKey.GetValue(folderList.keyFolderEnable, 1);
						folderList.attributesEnabled = (int)ojt;
						this.WriteLogMessage("DEBUG_INFO52");
						//lint +e534
					}
					else
					{
						this.WriteLogMessageNoRegKey(this.RegkeyDictTreeViewSetting);
					}

					break;
				#endregion
				// The backup folder's enabled flag comes from the per-user BackupSetting key
				// instead, with the same default of 1.
				case FolderType.DM_Backup:
					rKey = this.CommonRegKey.OpenSubKey(this.RegKeyBackupSetting);
					if (rKey != null)
					{
						// 必ず取得できるはずだが、保険の為に処理しておく
						// lint -e534 しかたない
						Object ojt = rKey.GetValue(folderList.keyFolderEnable, 1);
						folderList.attributesEnabled = (int)ojt;
						this.WriteLogMessage("DEBUG_INFO53");
						//lint +e534
					}
					else
					{
						this.WriteLogMessageNoRegKey(this.RegKeyBackupSetting);
					}

					break;

				default:
					// 該当フォルダ以外→処理無
					break;
			}


			rKey = null;
			switch (folderType)
			{
				// Only lettered folders carry a display name. It is read from the shared
				// DictTreeViewSetting path on CommonRegKey2, with an empty default.
				case FolderType.DM_FolderA:
				case FolderType.DM_FolderB:
				case FolderType.DM_FolderC:
				case FolderType.DM_FolderD:
				case FolderType.DM_FolderE:
				case FolderType.DM_FolderF:
				case FolderType.DM_FolderG:
				case FolderType.TM_FolderA:
				case FolderType.TM_FolderB:
				case FolderType.TM_FolderC:
				case FolderType.TM_FolderD:
				case FolderType.TM_FolderE:
				case FolderType.TM_FolderF:
				case FolderType.TM_FolderG:
					rKey = this.CommonRegKey2.OpenSubKey(this.RegkeyDictTreeViewSetting2);
					if (rKey != null)
					{
						Object ojt = rKey.GetValue(folderList.keyFolderName, string.Empty);
						folderList.attributesName = (string)ojt;
						this.WriteLogMessage("DEBUG_INFO54");
					}
					else
					{
						this.WriteLogMessageNoRegKey(this.RegkeyDictTreeViewSetting);
					}
					break;

				default:
					// 該当フォルダ以外→処理無
					this.WriteLogMessage("DEBUG_INFO55");
					break;
			}
			//パスの処理.DM_RecordingTray, DM_DocumentTrayを追加
			rKey = null;
			// The source of the path depends on the folder. Lettered folders use shared
			// DictTreeViewSetting, recording, finished, document and my-document trays use shared
			// InstallSetting, outbox, inbox and sent items use per-user InstallSetting, and backup
			// uses shared BackupSetting. For example, TM_FolderC takes its enabled flag per user
			// but its name and path from the shared hive.
			switch (folderType)
			{
				case FolderType.DM_FolderA:
				case FolderType.DM_FolderB:
				case FolderType.DM_FolderC:
				case FolderType.DM_FolderD:
				case FolderType.DM_FolderE:
				case FolderType.DM_FolderF:
				case FolderType.DM_FolderG:
				case FolderType.TM_FolderA:
				case FolderType.TM_FolderB:
				case FolderType.TM_FolderC:
				case FolderType.TM_FolderD:
				case FolderType.TM_FolderE:
				case FolderType.TM_FolderF:
				case FolderType.TM_FolderG:
					rKey = this.CommonRegKey2.OpenSubKey(this.RegkeyDictTreeViewSetting2);
					if (rKey != null)
					{
						Object ojt = rKey.GetValue(folderList.keyFolderPath, string.Empty);
						folderList.attributesPath = (string)ojt;
						this.WriteLogMessage("DEBUG_INFO56");
					}
					else
					{
						this.WriteLogMessageNoRegKey(this.RegkeyDictTreeViewSetting);
					}
					break;

				case FolderType.DM_RecordingTray:
				case FolderType.DM_Finished:
				case FolderType.DM_DocumentTray:
				case FolderType.DM_MyDocument:
				case FolderType.TM_Finished:
				case FolderType.TM_MyDocument:
					// These trays read the "2" install path on CommonRegKey2, unlike outbox and
					// sent items below, which use the per-user key on CommonRegKey.
					rKey = this.CommonRegKey2.OpenSubKey(this.RegKeyInstallSetting2);
					if (rKey != null)
					{
						Object ojt = rKey.GetValue(folderList.keyFolderPath, string.Empty);
						folderList.attributesPath = (string)ojt;
						this.WriteLogMessage("DEBUG_INFO57");
					}
					else
					{
						this.WriteLogMessageNoRegKey(this.RegKeyInstallSetting);
					}
					break;
				case FolderType.DM_Outbox:
				case FolderType.DM_SentItems:
				case FolderType.TM_Inbox:
				case FolderType.TM_SentItems:
					rKey = this.CommonRegKey.OpenSubKey(this.RegKeyInstallSetting);
					if (rKey != null)
					{
						Object ojt = rKey.GetValue(folderList.keyFolderPath, string.Empty);
						folderList.attributesPath = (string)ojt;
						this.WriteLogMessage("DEBUG_INFO58");
					}
					else
					{
						this.WriteLogMessageNoRegKey(this.RegKeyInstallSetting);
					}
					break;
				case FolderType.DM_Backup:
					rKey = this.CommonRegKey2.OpenSubKey(this.RegKeyBackupSetting2);
					if (rKey != null)
					{
						Object ojt = rKey.GetValue(folderList.keyFolderPath, string.Empty);
						folderList.attributesPath = (string)ojt;
					}
					else
					{
						this.WriteLogMessageNoRegKey(this.RegKeyBackupSetting);
					}
					break;
				// Folder types not listed in a switch keep their incoming attribute values.
				default:
					// 該当フォルダ以外→処理無
					this.WriteLogMessage("DEBUG_INFO59");
					break;
			}

			this.WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// フォルダ属性：暗号化情報取得
		/// </summary>
		/// <param name="strFolderPath">フォルダ情報</param>
		/// <returns>結果 0:暗号化情報なし 1:暗号化情報有り -1:FolderAttr.xml読み込みエラー</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetFolderListEncriptyon(
			string strFolderPath)
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetFolderListEncriptyon");

			int iResult = 0;
			// The XML file sits directly in the given folder; for a folder C:\X the file read is
			// C:\X\FolderAttr.xml.
			string fileName = string.Format("{0}{1}", strFolderPath, "\\FolderAttr.xml");

			try
			{
				System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
				// With no resolver, loading the document fetches no external DTDs or entities.
				XmlDoc.XmlResolver = null;
				XmlDoc.Load(fileName);
				// lint -e534 しかたない
				System.Xml.XmlElement XmlRoot = XmlDoc.DocumentElement;
				// Only the presence of the cryptical node is tested. Its contents and attributes
				// are not read.
				System.Xml.XmlNode XmlPath = XmlRoot.SelectSingleNode("/root/attribute/cryptical");

				if (XmlPath != null)
				{
					iResult = 1;
					this.WriteLogMessage("DEBUG_INFO60");
				}
			}
			catch (System.Xml.XmlException)
			{
				// パスがありませんでした
				this.WriteLogMessage("DEBUG_INFO61");
				// Malformed XML gives -1, which is the only way to tell "file unreadable" from "no
				// flag".
				iResult = -1;
			}
			catch (System.IO.FileNotFoundException)
			{
				// ファイルがありませんでした
				this.WriteLogMessage("DEBUG_INFO62");
				// A missing file means no encryption flag, so it returns 0.
				iResult = 0;
			}
			catch (System.Exception)
			{
				// コケました・・・
				this.WriteLogMessage("DEBUG_INFO63");
				// Any other failure also returns 0. A missing directory, for instance, is reported
				// as not encrypted rather than as an error.
				iResult = 0;
			}
			//lint +e534

			this.WriteLogMessageEnd();
			return iResult;
		}

		/// <summary>
		/// フォルダ属性：所有情報取得
		/// </summary>
		/// <param name="strFolderPath">フォルダ情報</param>
		/// <returns>結果 0:所有情報なし 1:所有情報有り -1:FolderAttr.xml読み込みエラー</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetFolderListOwnership(
			string strFolderPath)
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetFolderListOwnership");

			int iResult = 0;
			string fileName = string.Format("{0}{1}", strFolderPath, "\\FolderAttr.xml");

			try
			{
				System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
				XmlDoc.XmlResolver = null;
				XmlDoc.Load(fileName);
				// lint -e534 しかたない
				System.Xml.XmlElement XmlRoot = XmlDoc.DocumentElement;
				// Same scheme as GetFolderListEncriptyon, except the node tested is confidential:
				// 1 when the node exists, -1 for malformed XML and 0 otherwise.
				System.Xml.XmlNode XmlPath = XmlRoot.SelectSingleNode("/root/attribute/confidential");

				if (XmlPath != null)
				{
					iResult = 1;
					this.WriteLogMessage("DEBUG_INFO64");
				}
			}
			catch (System.Xml.XmlException)
			{
				// パスがありませんでした
				this.WriteLogMessage("DEBUG_INFO65");
				iResult = -1;
			}
			catch (System.IO.FileNotFoundException)
			{
				// ファイルがありませんでした
				this.WriteLogMessage("DEBUG_INFO66");
				iResult = 0;
			}
			catch (System.Exception)
			{
				// コケました・・・
				this.WriteLogMessage("DEBUG_INFO67");
				iResult = 0;
			}
			//lint +e534

			this.WriteLogMessageEnd();
			return iResult;
		}

		/// <summary>
		/// メール変換処理
		/// </summary>
		/// <returns>結果 0:SUCCESS</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		///
		protected int GetMailFtpMail()
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetMailFtpMail");

			// A per-user section. When it is off the profile list is not replaced and the method
			// returns 0.
			if (this.isConvertCurrentUser == false)
			{
				this.WriteLogMessage("実行フラグがOFFです。");
				this.WriteLogMessageEnd();
				return 0;
			}

			// Reset before the all-users check, so an all-users run hands the writer an empty
			// profile list.
			this.mailFtpEmail = new MailFtpEmail();
			this.mailFtpEmail.profileList = new ArrayList();

			if (this.R5configManagMode == 1)
			{
				this.WriteLogMessage("All Userのため継承しません。");
				this.WriteLogMessage("データ無し終了");
				this.WriteLogMessageEnd();
				return 0;
			}

			RegistryKey rKey;
			Object ojt = null;

			// ode-r6 E-Mail\Profileキー
			rKey = this.CommonRegKey.OpenSubKey(this.RegkeyMailFtpMailProfile, false);
			// The profile key must exist or the method returns -1. A missing MailType value is not
			// an error: the method returns 0 with an empty list.
			if (rKey == null)
			{
				this.WriteLogMessageNoRegKey(this.RegkeyMailFtpMailProfile);
				this.WriteLogMessageEnd();
				return -1;
			}

			// If the registry key has been opened
			ojt = rKey.GetValue("MailType");
			if (ojt == null)
			{
				this.WriteLogMessage("デフォルトメールプロトコルが取得できませんでした。");
				this.WriteLogMessageEnd();
				return 0;
			}
			this.WriteLogMessage("DEBUG_INFO68");


			// デフォルトの送信先プロトタイプ.
			// SMTP or MAPI or NOTES
			string defaultMailType = (string)ojt;
			string defaultMailProfile = null;


			// デフォルトのアカウント名の取得
			RegistryKey rkDefault = null;
			// MailType, such as "SMTP", names the subkey whose Profile value is the default
			// profile. That name is used below to mark one SMTP profile as the default.
			rkDefault = rKey.OpenSubKey(defaultMailType);
			// if the registry key has been opened
			if (rkDefault != null)
			{
				this.WriteLogMessage("DEBUG_INFO69");
				// メールの送信先プロトタイプをセット
				ojt = rkDefault.GetValue("Profile");
				// lint -e534 しかたない
				if (ojt != null)
				{
					defaultMailProfile = (string)ojt;
					this.WriteLogMessage("DEBUG_INFO70");
				}
			}
			else
			{
				this.WriteLogMessageNoRegKey(defaultMailType);
			}
			//lint +e534

			// close
			if (rkDefault != null)
			{
				rkDefault.Close();
				this.WriteLogMessage("DEBUG_INFO71");
			}
			else
			{
				//lint -e527 即okでは？
				this.WriteLogMessage("DEBUG_INFO72");
				//lint +e527
			}

			// Profile ids are shared across all protocols and start at 1, in the order SMTP, MAPI,
			// NOTES. For example, two SMTP profiles and a MAPI default produce ids 1, 2 and 3.
			int profileInfoid = 1;

			RegistryKey rkProfile;
			RegistryKey rkMail = null;
			string[] profileNames = null;
			// Get E-Mail（SMTP）の情報
			rkProfile = rKey.OpenSubKey("SMTP");
			if (rkProfile != null)
			{
				this.WriteLogMessage("DEBUG_INFO73");
				// プロトコルの中に存在するプロファイル名リストを取得
				profileNames = rkProfile.GetSubKeyNames();
				// Each subkey under SMTP is one profile with protocol 1. It is marked default only
				// when MailType is "SMTP" and its name equals the default profile name exactly,
				// including case.
				foreach (string profileKeyName in profileNames)
				{
					this.WriteLogMessage("DEBUG_INFO74");
					// プロトコルからプロファイル名を取得
					rkMail = null;
					rkMail = rkProfile.OpenSubKey(profileKeyName);
					// A profile that cannot be opened ends the SMTP loop. Profiles already added
					// are kept and the remaining ones are not read.
					if (rkMail == null)
					{
						rkProfile.Close();
						this.WriteLogMessageNoRegKey(profileKeyName);
						break;
					}

					MailProfile wkMailProfile = new MailProfile();

					// lint -e534 しかたない
					object objectValue = null;
					wkMailProfile.id = profileInfoid++;
					wkMailProfile.protocol = 1;
					wkMailProfile.profileName = profileKeyName;

					if ((defaultMailType == "SMTP") && (defaultMailProfile == profileKeyName))
					{
						wkMailProfile.defaultMail = 1;
						this.WriteLogMessage("DEBUG_INFO");
					}
					else
					{
						wkMailProfile.defaultMail = 0;
						this.WriteLogMessage("DEBUG_INFO");
					}

					// String values fall back to empty strings, so these fields are never null.
					objectValue = rkMail.GetValue("User Name", string.Empty);
					wkMailProfile.userName = (string)objectValue;

					objectValue = rkMail.GetValue("E-Mail Address", string.Empty);
					wkMailProfile.address = (string)objectValue;

					objectValue = rkMail.GetValue("POP3", string.Empty);
					wkMailProfile.POP3 = (string)objectValue;

					objectValue = rkMail.GetValue("SMTP", string.Empty);
					wkMailProfile.SMTP = (string)objectValue;

					objectValue = rkMail.GetValue("Account Name", string.Empty);
					wkMailProfile.accountName = (string)objectValue;

					// The password is stored as binary data and decrypted through
					// GetDecryptPassword. A missing value gives an empty password.
					objectValue = rkMail.GetValue("Password");
					if (objectValue != null)
					{
						byte[] pass = (byte[])objectValue;
						string password = null;
						this.GetDecryptPassword(pass, out password);
						wkMailProfile.password = password;
						this.WriteLogMessage("DEBUG_INFO");
					}
					else
					{
						this.WriteLogMessage("DEBUG_INFO");
						wkMailProfile.password = string.Empty;
					}

					// Numeric fields are assigned only when the value exists; otherwise the
					// MailProfile keeps its own defaults.
					objectValue = rkMail.GetValue("Dialup Connection");
					if (objectValue != null)
					{
						wkMailProfile.dialupConnection = (int)objectValue;
						this.WriteLogMessage("DEBUG_INFO");
					}

					objectValue = rkMail.GetValue("Dialup Connection Name", string.Empty);
					wkMailProfile.dialupConnectionName = (string)objectValue;

					objectValue = rkMail.GetValue("SMTPAuth");
					if (objectValue != null)
					{
						wkMailProfile.SMTPAuth = (int)objectValue;
						this.WriteLogMessage("DEBUG_INFO");
					}

					// The default of 0 makes the value non-null. The stored code is shifted up by
					// one: 0→1, 1→2, 2→3, and anything else →1. For example, a stored 2 becomes
					// SMTPAuthType 3.
					objectValue = rkMail.GetValue("SMTPAuth Type", 0);
					if (objectValue != null)
					{
						this.WriteLogMessage("DEBUG_INFO");
						if ((int)objectValue == 0)
						{
							wkMailProfile.SMTPAuthType = 1;
							this.WriteLogMessage("DEBUG_INFO");
						}
						else if ((int)objectValue == 1)
						{
							wkMailProfile.SMTPAuthType = 2;
							this.WriteLogMessage("DEBUG_INFO");
						}
						else if ((int)objectValue == 2)
						{
							wkMailProfile.SMTPAuthType = 3;
							this.WriteLogMessage("DEBUG_INFO");
						}
						else
						{
							wkMailProfile.SMTPAuthType = 1;
							this.WriteLogMessage("DEBUG_INFO");
						}
					}

					// Read with an empty-string default, so the account name field is always
					// assigned.
					objectValue = rkMail.GetValue("SMTPAuth Account Name", string.Empty);
					if (objectValue != null)
					{
						wkMailProfile.SMTPAuthAccountName = (string)objectValue;
						this.WriteLogMessage("DEBUG_INFO");
					}

					objectValue = rkMail.GetValue("SMTPAuth Password");
					if (objectValue != null)
					{
						byte[] pass = (byte[])objectValue;
						string password = null;
						this.GetDecryptPassword(pass, out password);
						wkMailProfile.SMTPAuthPassword = password;
						this.WriteLogMessage("DEBUG_INFO");
					}
					else
					{
						wkMailProfile.SMTPAuthPassword = string.Empty;
						this.WriteLogMessage("DEBUG_INFO");
					}

					objectValue = rkMail.GetValue("Delivery");
					if (objectValue != null)
					{
						wkMailProfile.delivery = (int)objectValue;
						this.WriteLogMessage("DEBUG_INFO");
					}

					objectValue = rkMail.GetValue("SMTPPortNumber");
					if (objectValue != null)
					{
						wkMailProfile.SMTPPortNumber = (int)objectValue;
						this.WriteLogMessage("DEBUG_INFO");
					}

					objectValue = rkMail.GetValue("POPPortNumber");
					if (objectValue != null)
					{
						wkMailProfile.POPPortNumber = (int)objectValue;
						this.WriteLogMessage("DEBUG_INFO");
					}
					// lint +e534
					this.mailFtpEmail.profileList.Add(wkMailProfile);
					// Each profile key is closed after its profile is added to the list.
					rkMail.Close();
					this.WriteLogMessage("DEBUG_INFO");
				}
				//lint -e527 close...
				if (rkProfile != null)
				{
					rkProfile.Close();
					this.WriteLogMessage("DEBUG_INFO");
				}
				//lint +e527
			}

			// Get E-Mail（MAPI）の情報
			rkProfile = rKey.OpenSubKey("MAPI");
			// The MAPI subkey contributes a profile only when MAPI is the default type, and then
			// exactly one profile, marked as the default.
			if (rkProfile != null)
			{
				this.WriteLogMessage("DEBUG_INFO");
				if (defaultMailType == "MAPI")
				{
					MailProfile wkMailProfile = new MailProfile();

					wkMailProfile.id = profileInfoid++;
					wkMailProfile.defaultMail = 1;

					// プロファイル名を取得
					//lint -e534 しかたない
					ojt = null;
					// The MAPI profile name comes from this key's own Profile value. It is left
					// unset when the value is missing.
					ojt = rkProfile.GetValue("Profile");
					if (ojt != null)
					{
						wkMailProfile.profileName = (string)ojt;
						this.WriteLogMessage("DEBUG_INFO");
					}

					//プロファイル名から種類判別.
					MailProfileId retId;
					// The profile name is classified by MailFunc.DiscriminateMAPIProtocol and
					// combined with the detected installed client version to pick the protocol
					// code.
					MailFunc.DiscriminateMAPIProtocol(wkMailProfile.profileName, out retId);
					//Outlookバージョンの確認.
					OutlookVersion outlookversion = this.GetInstallOutlookVersion();

					bool flg = false;
					// InternetEmail → 6, only with Version2003_XP_2007. ExchangeServer → 3 with
					// Version2000 and 6 with the newer version. Notes → 5 and GroupWise → 4
					// whatever the version. For example, ExchangeServer with NoInstall is not
					// migrated.
					switch (retId)
					{
						case MailProfileId.InternetEmail:
							{
								//Outlook2003以降の場合のみ移行対象.
								if (outlookversion == OutlookVersion.Version2003_XP_2007)
								{
									wkMailProfile.protocol = 6;
									flg = true;
								}
								break;
							}
						case MailProfileId.ExchangeServer:
							{
								//Outlook2000はExchange、Outlook2003以降はその他に変更.
								if (outlookversion == OutlookVersion.Version2000)
								{
									wkMailProfile.protocol = 3;
									flg = true;
								}
								else if (outlookversion == OutlookVersion.Version2003_XP_2007)
								{
									wkMailProfile.protocol = 6;

									flg = true;
								}
								break;
							}
						case MailProfileId.Notes:
							{
								//NOTESに変更.
								wkMailProfile.protocol = 5;
								flg = true;

								break;
							}
						case MailProfileId.GroupWise:
							{
								//GroupWiseに変更.
								wkMailProfile.protocol = 4;

								flg = true;

								break;
							}
					}

					// flg is also stored in ActiveMailProfileInheritance, and when it is false
					// GetWorkflowRouting returns without reading any rules. It is assigned only
					// here, so GetMailFtpMail must run before GetWorkflowRouting for it to take
					// effect.
					if (flg)
					{
						this.mailFtpEmail.profileList.Add(wkMailProfile);
						this.WriteLogMessage("DEBUG_INFO");
					}

					//フラグ追加.
					this.ActiveMailProfileInheritance = flg;
					//lint +e534
				}
				rkProfile.Close();
				this.WriteLogMessage("DEBUG_INFO");
			}

			// get E-Mail（notes）の情報
			if (defaultMailType == "NOTES")
			{
				// NOTES reads no registry data and adds one profile with a fixed name, protocol 5,
				// marked as the default.
				this.WriteLogMessage("DEBUG_INFO");
				MailProfile wkMailProfile = new MailProfile();
				wkMailProfile.profileName = "Lotus Notes";
				wkMailProfile.id = profileInfoid++;
				wkMailProfile.protocol = 5;
				wkMailProfile.defaultMail = 1;
				this.WriteLogMessage("DEBUG_INFO");

				// lint -e534 しかたない
				this.mailFtpEmail.profileList.Add(wkMailProfile);
				//lint +e534
				this.WriteLogMessage("DEBUG_INFO");
			}
			if (rKey != null)
			{
				rKey.Close();
			}

			this.WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// ＦＴＰプロファイル変換処理
		/// </summary>
		/// <returns>結果 0:SUCCESS</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		///
		protected int GetMailFtpFTP()
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetMailFtpFTP");

			// A per-user section, same gating as the mail reader.
			if (this.isConvertCurrentUser == false)
			{
				this.WriteLogMessage("実行フラグがOFFです。");
				this.WriteLogMessage("データ無し終了");
				this.WriteLogMessageEnd();
				return 0;
			}

			// Reset before the all-users check, so skipped runs yield an empty FTP list.
			this.mailFtpFTP = new MailFtpFTP();
			this.mailFtpFTP.profileList = new ArrayList();

			if (this.R5configManagMode == 1)
			{
				this.WriteLogMessage("All Userのため継承しません。");
				this.WriteLogMessage("データ無し終了");
				this.WriteLogMessageEnd();
				return 0;
			}

			RegistryKey rKey;
			Object ojt = null;

			//E-Mail -> FTP -> DEFAULT のデフォルトのプロファイル名を取得
			rKey = this.CommonRegKey.OpenSubKey(this.RegkeyMailFtpFtpDefault, false);
			// The default FTP key must exist or the method returns -1 with an empty list.
			if (rKey == null)
			{
				this.WriteLogMessageNoRegKey(this.RegkeyMailFtpFtpDefault);
				this.WriteLogMessage("データ無し終了");
				this.WriteLogMessageEnd();
				return -1;
			}
			ojt = rKey.GetValue("Profile");
			if (ojt != null)
			{
				//lint -e527-e715
				string wkDefaultProfile = (string)ojt;
				this.WriteLogMessage("DEBUG_INFO");
				//lint +e527+e715
			}

			rKey.Close();
			// FTP profile ids start at 1 independently of the mail profile ids.
			int infoID = 1;

			//Address\FTP -> ProfileName までの情報を取得
			rKey = this.CommonRegKey.OpenSubKey(this.RegkeyMailFtpFtpProfile, false);
			if (rKey != null)
			{
				RegistryKey rkFtpProfile;

				// Each subkey of the FTP address key is one profile, and its name becomes
				// profileName. useReceive is always set to 1.
				string[] ftpProfileNames = rKey.GetSubKeyNames();
				foreach (string sftpProfileNames in ftpProfileNames)
				{
					this.WriteLogMessage("DEBUG_INFO");
					// プロトコルからプロファイル名を取得
					rkFtpProfile = null;
					rkFtpProfile = rKey.OpenSubKey(sftpProfileNames);

					// Unlike the SMTP loop, an FTP profile that cannot be opened is only logged
					// and skipped, and the loop continues.
					if (rkFtpProfile == null)
					{
						this.WriteLogMessageNoRegKey(sftpProfileNames);
					}
					else
					{
						FtpProfile wkFtpProfile = new FtpProfile();

						//lint -e534 しかたない
						object objectValue = null;
						wkFtpProfile.id = infoID++;
						wkFtpProfile.useReceive = 1;
						wkFtpProfile.profileName = sftpProfileNames;

						objectValue = rkFtpProfile.GetValue("UserID");
						if (objectValue != null)
						{
							wkFtpProfile.ftpUserID = (string)objectValue;
							this.WriteLogMessage("DEBUG_INFO");
						}

						// Value names differ by module. TM reads Password, AudioFolder and
						// DocumentFolder; DM reads FTPPassword, "Audio Folder" and "Document
						// Folder".
						if (this.moduleType == ModuleType.typeTM)
						{
							objectValue = rkFtpProfile.GetValue("Password");
							this.WriteLogMessage("DEBUG_INFO");
						}
						else
						{
							objectValue = rkFtpProfile.GetValue("FTPPassword");
							this.WriteLogMessage("DEBUG_INFO");
						}
						// The binary password is decrypted the same way as mail passwords. A
						// missing value gives an empty string.
						if (objectValue != null)
						{
							byte[] pass = (byte[])objectValue;
							string password = null;
							this.GetDecryptPassword(pass, out password);
							wkFtpProfile.ftpPassword = password;
							this.WriteLogMessage("DEBUG_INFO");
						}
						else
						{
							wkFtpProfile.ftpPassword = string.Empty;
							this.WriteLogMessage("DEBUG_INFO");
						}

						objectValue = rkFtpProfile.GetValue("FTPAddress");
						if (objectValue != null)
						{
							wkFtpProfile.ftpAddress = (string)objectValue;
							this.WriteLogMessage("DEBUG_INFO");
						}

						objectValue = rkFtpProfile.GetValue("FTPPortNumber");
						if (objectValue != null)
						{
							wkFtpProfile.ftpPortNumber = (int)objectValue;
							this.WriteLogMessage("DEBUG_INFO");
						}

						if (this.moduleType == ModuleType.typeTM)
						{
							objectValue = rkFtpProfile.GetValue("AudioFolder");
							this.WriteLogMessage("DEBUG_INFO");
						}
						else
						{
							objectValue = rkFtpProfile.GetValue("Audio Folder");
							this.WriteLogMessage("DEBUG_INFO");
						}
						if (objectValue != null)
						{
							wkFtpProfile.audioFolder = (string)objectValue;
							this.WriteLogMessage("DEBUG_INFO");
						}

						if (this.moduleType == ModuleType.typeTM)
						{
							objectValue = rkFtpProfile.GetValue("DocumentFolder");
							this.WriteLogMessage("DEBUG_INFO");
						}
						else
						{
							objectValue = rkFtpProfile.GetValue("Document Folder");
							this.WriteLogMessage("DEBUG_INFO");
						}
						if (objectValue != null)
						{
							wkFtpProfile.documentFolder = (string)objectValue;
							this.WriteLogMessage("DEBUG_INFO");
						}

						objectValue = rkFtpProfile.GetValue("Delete Audio File");
						if (objectValue != null)
						{
							wkFtpProfile.deleteAudioFile = (int)objectValue;
							this.WriteLogMessage("DEBUG_INFO");
						}

						// Each profile is added even when none of its optional values are present.
						this.mailFtpFTP.profileList.Add(wkFtpProfile);
						this.WriteLogMessage("DEBUG_INFO");
						//lint +e534
					}
				}
				this.WriteLogMessage("DEBUG_INFO");
			}
			//lint -e527 Close
			if (rKey != null)
			{
				rKey.Close();
				this.WriteLogMessage("DEBUG_INFO");
			}
			//lint +e527
			this.WriteLogMessageEnd();
			return 0;
		}
		/// <summary>
		/// 電子ワークフロー全般設定
		/// </summary>
		/// <returns>結果 0:SUCCESS</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetWorkflowGeneral()
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetWorkflowGeneral");
			// A per-user section. workflowGeneral is replaced only after this check, so a skipped
			// run keeps the earlier object.
			if (this.isConvertCurrentUser == false)
			{
				this.WriteLogMessage("実行フラグがOFFです。");
				this.WriteLogMessageEnd();
				return 0;
			}
			this.workflowGeneral = new WorkflowGeneralInfo();

			RegistryKey rKey;
			Object ojt = null;

			// A missing General key returns -1 after a fresh empty WorkflowGeneralInfo has already
			// been assigned.
			rKey = this.CommonRegKey.OpenSubKey(this.RegkeyGeneral, false);
			if (rKey == null)
			{
				this.WriteLogMessageNoRegKey(this.RegkeyGeneral);
				this.WriteLogMessageEnd();
				return -1;
			}

			// lint -e534 しかたない


			// ごみ箱オプション
			ojt = rKey.GetValue("WindowsTrash", 1);
			// WindowsTrash defaults to 1, and 1 maps to deleteOptionValue 1 while any other value
			// maps to 2. For example, a stored 0 gives 2.
			if ((int)ojt == 1)
			{
				this.workflowGeneral.deleteOptionValue = 1;
				this.WriteLogMessage("DEBUG_INFO");
			}
			else
			{
				this.workflowGeneral.deleteOptionValue = 2;
				this.WriteLogMessage("DEBUG_INFO");
			}

			// AutoDate exists only for DM. A missing value becomes -1, and TM leaves the field at
			// its default.
			if (this.moduleType == ModuleType.typeDM)
			{
				// 日時情報自動同期
				ojt = rKey.GetValue("AutoDate");
				if (ojt != null)
				{
					this.workflowGeneral.synchronizeTimeEnable = (int)ojt;
					this.WriteLogMessage("DEBUG_INFO");
				}
				else
				{
					this.workflowGeneral.synchronizeTimeEnable = -1;
					this.WriteLogMessage("DEBUG_INFO");
				}
			}

			// 受信画面 表示処理画面
			ojt = rKey.GetValue("Refresh", Define.DEF_INT_1);
			// Refresh has a default, so the field is always assigned. The interval is read under
			// the exact value name "Refersh Time", and -1 marks it as missing.
			if (ojt != null)
			{
				this.workflowGeneral.refreshIntervalEnable = (int)ojt;
				this.WriteLogMessage("DEBUG_INFO");
			}

			// 再表示間隔
			ojt = rKey.GetValue("Refersh Time");
			if (ojt != null)
			{
				this.workflowGeneral.refreshIntervalInterval = (int)ojt;
				this.WriteLogMessage("DEBUG_INFO");
			}
			else
			{
				this.workflowGeneral.refreshIntervalInterval = -1;
				this.WriteLogMessage("DEBUG_INFO");
			}
			//lint +e534
			this.WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// 電子ワークフロー受信設定
		/// </summary>
		/// <returns>結果 0:SUCCESS</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetWorkflowDownload()
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetWorkflowDownload");
			// The per-user and shared parts run separately, but GetConvertFlag always sets both
			// flags to the same value, so in practice both parts run or neither does.
			if (this.isConvertCurrentUser)
			{
				RegistryKey rKey;
				Object ojt = null;

				// The object is replaced only in the per-user part. The shared part below, and
				// GetWorkflowDownloadRename afterward, write into this same object.
				this.workflowDownload = new WorkflowDownloadInfo();

				rKey = this.CommonRegKey.OpenSubKey(this.RegkeyDownload, false);
				if (rKey != null)
				{
					// lint -e534 しかたない
					if (this.moduleType == ModuleType.typeDM)
					{
						// ダウンロード設定1
						ojt = rKey.GetValue("HideMainWindow");
						// HideMainWindow applies to DM only; a missing value is recorded as -1.
						if (ojt != null)
						{
							this.workflowDownload.autoDownloadOptionDoNotDisplayTheMainWindow = (int)ojt;
							this.WriteLogMessage("DEBUG_INFO");
						}
						else
						{
							this.workflowDownload.autoDownloadOptionDoNotDisplayTheMainWindow = -1;
							this.WriteLogMessage("DEBUG_INFO");
						}
					}

					// ダウンロード設定2
					ojt = rKey.GetValue("JobDataSet", Define.DEF_INT_1);
					// JobDataSet, Delete and DeleteConfirm are read with defaults (1, 1 and 0), so
					// those fields are always assigned. DeleteLockedFile has no default and
					// becomes -1 when missing.
					if (ojt != null)
					{
						this.workflowDownload.jobDataSettingPromptForDataEveryTimeAFileIsDownload = (int)ojt;
						this.WriteLogMessage("DEBUG_INFO");
					}

					// ダウンロード設定3
					ojt = rKey.GetValue("Delete", Define.DEF_INT_1);
					if (ojt != null)
					{
						this.workflowDownload.deleteOriginal = (int)ojt;
						this.WriteLogMessage("DEBUG_INFO");
					}

					// ダウンロード設定4
					ojt = rKey.GetValue("DeleteConfirm", Define.DEF_INT_0);
					if (ojt != null)
					{
						this.workflowDownload.displayConfirmationDialog = (int)ojt;
						this.WriteLogMessage("DEBUG_INFO");
					}

					// ダウンロード設定5
					ojt = rKey.GetValue("DeleteLockedFile");
					if (ojt != null)
					{
						this.workflowDownload.deleteLockedDSSFile = (int)ojt;
						this.WriteLogMessage("DEBUG_INFO");
					}
					else
					{
						this.workflowDownload.deleteLockedDSSFile = -1;
						this.WriteLogMessage("DEBUG_INFO");
					}

					//lint +e534

					//lint -e527 Close
					rKey.Close();
					//lint +e527
				}
			}

			if (this.isConvertAllUsers)
			{
				RegistryKey rKey;
				Object ojt = null;

				// Shared settings come from the "2" download path on CommonRegKey2, chosen by the
				// R4 management mode.
				rKey = this.CommonRegKey2.OpenSubKey(this.RegkeyDownload2, false);
				if (rKey != null)
				{
					this.WriteLogMessage("DEBUG_INFO");
					// ダウンロード高度1
					ojt = rKey.GetValue("DownloadFolderSpecify", Define.DEF_INT_0);
					// DownloadFolderSpecify defaults to 0. When it is 1, advancedDownloadValue is
					// also set to 1; otherwise that field is left as it was.
					if (ojt != null)
					{
						this.workflowDownload.advancedDownloadAllDictation = (int)ojt;
						this.WriteLogMessage("DEBUG_INFO");
					}

					if (this.workflowDownload.advancedDownloadAllDictation == 1)
					{
						this.workflowDownload.advancedDownloadValue = 1;
						this.WriteLogMessage("DEBUG_INFO");
					}

					// ダウンロード高度2
					ojt = rKey.GetValue("DownloadFolderName");
					if (ojt != null)
					{
						this.WriteLogMessage("DEBUG_INFO");
						string messageConv = (string)ojt;
						this.WriteLogMessage("DEBUG_INFO");
						// The R4 folder name is converted to a type number and kept as a decimal
						// string only when positive. For example, "B" in DM becomes "4", while
						// "INBOX" in DM gives 0 and is dropped. Custom "USER:" names need
						// GetCustomFolderInfo to have run first.
						uint iRet = this.GetFolderType(messageConv);
						this.WriteLogMessage("DEBUG_INFO");
						if (iRet > 0)
						{
							this.workflowDownload.advancedDownloadFolder = iRet.ToString();
						}
						this.WriteLogMessage("DEBUG_INFO");
					}
					//lint +e534

					//lint -e527 Close
					rKey.Close();
					this.WriteLogMessage("DEBUG_INFO");
					//lint +e527
				}
			}

			this.WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// 電子ワークフロー受信リネーム設定
		/// </summary>
		/// <returns>結果 0:SUCCESS</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		///
		protected int GetWorkflowDownloadRename()
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetWorkflowDownloadRename");
			// Writes into the existing workflowDownload without replacing it. Because
			// GetWorkflowDownload replaces that object, calling it after this method would discard
			// the rename settings.
			if (this.isConvertCurrentUser == false)
			{
				this.WriteLogMessage("実行フラグがOFFです。");
				this.WriteLogMessageEnd();
				return 0;
			}

			RegistryKey rKey;
			Object ojt = null;

			rKey = this.CommonRegKey.OpenSubKey(this.RegkeyDownloadRename, false);
			if (rKey == null)
			{
				this.WriteLogMessageNoRegKey(this.RegkeyDownloadRename);
				this.WriteLogMessageEnd();
				return -1;
			}

			//lint -e534 しかたない
			// ダウンロードファイルのリネーム
			ojt = rKey.GetValue("Rename", Define.DEF_INT_0);
			// Rename defaults to 0, so renameEnable is always assigned once the key opens.
			if (ojt != null)
			{
				this.workflowDownload.renameEnable = (int)ojt;
				this.WriteLogMessage("DEBUG_INFO");
			}

			// 区切りセパレータ設定
			ojt = rKey.GetValue("Separetor");
			// Separator codes are shifted up by one: 0–3 become 1–4, any other stored value
			// becomes 0, and a missing value becomes -1. For example, a stored 2 gives 3.
			if (ojt != null)
			{
				this.WriteLogMessage("DEBUG_INFO");
				int wkSeparetor = (int)ojt;
				if (wkSeparetor == 0)
				{
					this.workflowDownload.separator = 1;
					this.WriteLogMessage("DEBUG_INFO");
				}
				else if (wkSeparetor == 1)
				{
					this.workflowDownload.separator = 2;
					this.WriteLogMessage("DEBUG_INFO");
				}
				else if (wkSeparetor == 2)
				{
					this.workflowDownload.separator = 3;
					this.WriteLogMessage("DEBUG_INFO");
				}
				else if (wkSeparetor == 3)
				{
					this.workflowDownload.separator = 4;
					this.WriteLogMessage("DEBUG_INFO");
				}
				else
				{
					this.workflowDownload.separator = 0;
					this.WriteLogMessage("DEBUG_INFO");
				}

			}
			else
			{
				this.workflowDownload.separator = -1;
				this.WriteLogMessage("DEBUG_INFO");
			}
			// Each of the 19 entries pairs a value name for the enable flag with a value name for
			// the position. Entries whose position name is the literal 未使用 look up a value by that
			// very name.
			ArrayList wkRenameFormatList = new ArrayList();
			wkRenameFormatList.Add(new RenameFormatInfo(1, "FileName", "FileName Number"));
			wkRenameFormatList.Add(new RenameFormatInfo(2, "AuthorID", "AuthorID Number"));
			wkRenameFormatList.Add(new RenameFormatInfo(3, "WorkTypeID", "WorkTypeID Number"));
			wkRenameFormatList.Add(new RenameFormatInfo(4, "JobNumber", "JobNumber Number"));
			wkRenameFormatList.Add(new RenameFormatInfo(5, "Priority", "PriorityNumber"));
			wkRenameFormatList.Add(new RenameFormatInfo(6, "PriorityLevel", "未使用"));
			wkRenameFormatList.Add(new RenameFormatInfo(7, "Created", "CreatedNumber"));
			wkRenameFormatList.Add(new RenameFormatInfo(8, "Completed", "CompletedNumber"));
			wkRenameFormatList.Add(new RenameFormatInfo(9, "Optionitem1", "Optionitem1Number"));
			wkRenameFormatList.Add(new RenameFormatInfo(10, "Optionitem2", "Optionitem2Number"));
			wkRenameFormatList.Add(new RenameFormatInfo(11, "Optionitem3", "Optionitem3Number"));
			wkRenameFormatList.Add(new RenameFormatInfo(12, "Optionitem4", "未使用"));
			wkRenameFormatList.Add(new RenameFormatInfo(13, "Optionitem5", "未使用"));
			wkRenameFormatList.Add(new RenameFormatInfo(14, "Optionitem6", "未使用"));
			wkRenameFormatList.Add(new RenameFormatInfo(15, "Optionitem7", "未使用"));
			wkRenameFormatList.Add(new RenameFormatInfo(16, "Optionitem8", "未使用"));
			wkRenameFormatList.Add(new RenameFormatInfo(17, "Optionitem9", "未使用"));
			wkRenameFormatList.Add(new RenameFormatInfo(18, "Optionitem10", "未使用"));
			wkRenameFormatList.Add(new RenameFormatInfo(19, "Comment", "CommentNumber"));
			// Tracks the highest position found, so entries with no position can be appended after
			// it.
			int iMaxOrder = 0;

			foreach (RenameFormatInfo renameFormatInfo in wkRenameFormatList)
			{
				this.WriteLogMessage("DEBUG_INFO");
				// Enable flags and positions are assigned only when present; otherwise each entry
				// keeps the values its constructor gave it.
				ojt = rKey.GetValue(renameFormatInfo.keyEnable);
				if (ojt != null)
				{
					renameFormatInfo.formatEnable = (int)ojt;
					this.WriteLogMessage("DEBUG_INFO");
				}

				ojt = rKey.GetValue(renameFormatInfo.keyOrder);
				if (ojt != null)
				{
					this.WriteLogMessage("DEBUG_INFO");

					renameFormatInfo.order = (int)ojt;
					if (iMaxOrder < renameFormatInfo.order)
					{
						iMaxOrder = renameFormatInfo.order;
						this.WriteLogMessage("DEBUG_INFO");

					}

				}
			}

			// The list is rebuilt with capacity for all 19 entries and filled in the fixed order
			// above, not sorted by position.
			this.workflowDownload.renameFormatList = new ArrayList(19);
			foreach (RenameFormatInfo renameFormatInfo in wkRenameFormatList)
			{
				// An entry with position -1 is disabled and given the next position after the
				// current highest. For example, if stored positions reach 5 and entries 6 and 12
				// have none, they become 6 and 7.
				if (renameFormatInfo.order == -1)
				{
					iMaxOrder++;
					renameFormatInfo.formatEnable = 0;
					renameFormatInfo.order = iMaxOrder;
					this.WriteLogMessage("DEBUG_INFO");

				}
				this.workflowDownload.renameFormatList.Add(renameFormatInfo);
				this.WriteLogMessage("DEBUG_INFO");
			}
			//lint +e534

			this.WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// 電子ワークフローメール送信設定
		/// </summary>
		/// <returns>結果 0:SUCCESS</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetWorkflowRouting()
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetWorkflowRouting");
			// The rule list is replaced before any check, so every early return leaves an empty
			// list for the writer.
			this.workflowRouting.routingRuleList = new ArrayList();

			if (this.isConvertCurrentUser == false)
			{
				this.WriteLogMessage("実行フラグがOFFです。");
				this.WriteLogMessageEnd();
				return 0;
			}

			// In R5 all-users mode routing rules are not migrated, even for per-user conversion.
			if (this.R5configManagMode == 1)
			{
				this.WriteLogMessage("AllUserでインストールされました。");
				this.WriteLogMessageEnd();
				return 0;
			}

			// Set by GetMailFtpMail when the default MAPI profile could not be mapped to a
			// protocol; in that case no rules are read.
			if (!this.ActiveMailProfileInheritance)
			{
				this.WriteLogMessage("アクティブなプロファイルが継承されていません。");
				this.WriteLogMessageEnd();
				return 0;
			}

			RegistryKey rKey;

			rKey = this.CommonRegKey.OpenSubKey(this.RegkeyMailFtpMailProfile, false);
			if (rKey == null)
			{
				this.WriteLogMessageNoRegKey(this.RegkeyMailFtpMailProfile);
				this.WriteLogMessageEnd();
				return -1;
			}

			// クライアントとして使う送信プロトコルの種別を取得
			MailType mailType = MailType.UNKOWN;
			string mailTypeString = string.Empty;
			// Here MailType is matched case-insensitively, so "smtp" counts as SMTP. An unknown or
			// missing value gives UNKOWN, which adds no mail rules but still allows FTP rules.
			Object ojt = rKey.GetValue("MailType");
			if (ojt == null)
			{
				this.WriteLogMessage("デフォルトメールプロトコルが取得できませんでした。");
				mailType = MailType.UNKOWN;
			}
			else
			{
				mailTypeString = ojt.ToString();
				if (string.Compare(mailTypeString, "SMTP", true) == 0)
				{
					mailType = MailType.SMTP;
				}
				else if (string.Compare(mailTypeString, "MAPI", true) == 0)
				{
					mailType = MailType.MAPI;
				}
				else if (string.Compare(mailTypeString, "NOTES", true) == 0)
				{
					mailType = MailType.NOTES;
				}
				else
				{
					mailType = MailType.UNKOWN;
				}
			}
			// debug
			this.WriteLogMessage("DEBUG_INFO0100");
			rKey.Close();


			// The rule root is RegkeyReceiveRule, which the constructor sets only for TM.
			rKey = this.CommonRegKey.OpenSubKey(this.RegkeyReceiveRule, false);
			if (rKey == null)
			{
				this.WriteLogMessageNoRegKey(this.RegkeyReceiveRule);
				this.WriteLogMessageEnd();
				return -1;
			}
			this.WriteLogMessage("DEBUG_INFO0101");

			// Mail rules are added first, followed by FTP rules, all in one list. The FTP rules
			// get the same mail type so their mail sections are read with the matching protocol.
			this.GetRuleMailList(mailType, rKey, ref this.workflowRouting);
			this.GetRuleFtpList(mailType, rKey, ref this.workflowRouting);
			rKey.Close();

			this.WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// プロファイル情報：個人
		/// </summary>
		/// <param name="rkProfile">RegistryKey</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetProfileValue(
			RegistryKey rkProfile,
			ref WorkflowRoutingRule rule)
		{
			this.WriteLogMessage("GetProfileValue()開始");

			// Reads the settings every rule shares. A missing value leaves the matching rule field
			// untouched, because SetValue assigns only non-null data.
			Object ojt = rkProfile.GetValue("Enable Return Method");
			this.SetValue(ref rule.enableReturnMethod, ojt, "Enable Return Method");

			ojt = rkProfile.GetValue("FolderPath");
			this.SetValue(ref rule.folderPath, ojt, "FolderPath");

			ojt = rkProfile.GetValue("Return Document Sender");
			this.SetValue(ref rule.returnDocumentSender, ojt, "Return Document Sender");

			this.WriteLogMessage("GetProfileValue()終了");

			return 0;
		}

		/// <summary>
		/// Mail：ルール情報：メール
		/// </summary>
		/// <param name="mailType">MAIL TYPE</param>
		/// <param name="rkRuleList">RegistryKey</param>
		/// <param name="routingList">WorkflowRouting</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetRuleMailList(
			MailType mailType,
			RegistryKey rkRuleList,
			ref WorkflowRouting routingList)
		{
			// Dispatches on the protocol; UNKOWN reads nothing and returns -1.
			int retInt = -1;
            //lint -e534 しかたない

			switch (mailType)
			{
				case MailType.SMTP:
					retInt = this.GetRuleSmtpList(rkRuleList, ref routingList);
					break;
				case MailType.MAPI:
					retInt = this.GetRuleMapiList(rkRuleList, ref routingList);
					break;
				case MailType.NOTES:
					retInt = this.GetRuleNotesList(rkRuleList, ref routingList);
					break;
				default:
					break;
			}
            //lint +e534
			return retInt;
		}

		/// <summary>
		/// To CC BCC を取得
		/// </summary>
		/// <param name="mailType">mail type</param>
		/// <param name="rk">RegistryKey</param>
		/// <param name="key">key</param>
		/// <param name="receiverList">destination information list</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetToCcBcc(
			MailType mailType,
			RegistryKey rk,
			string key,
			out ArrayList receiverList)
		{
			// A new, possibly empty, list is assigned before any check, so the out parameter is
			// valid even when -1 is returned.
			receiverList = new ArrayList();

			// Returns -1 for UNKOWN, for a missing recipient subkey (TO, CC or BCC) and for a
			// missing EntryCount.
			if (mailType == MailType.UNKOWN)
			{
				return -1;
			}

			RegistryKey rkMAPI = rk.OpenSubKey(key, false);
			if (rkMAPI == null)
			{
				return -1;
			}

			Object ojt = rkMAPI.GetValue("EntryCount");
			int intEntryCount = 0;
			if (!this.SetValue(ref intEntryCount, ojt, "EntryCount"))
			{
				return -1;
			}

			//EntryCount分、相手先情報を取得していく
			string strDisplayName;
			string strEntryId;
			string strNoteId;
			string strType;
			string strAddrBookFilePath;
			
			object value;
			TargetInfo mailTargetInfo;

			int _index = 0;
			// Entries are numbered from 1 with three-digit suffixes. For example, an EntryCount of
			// 2 reads DisplayName001 and DisplayName002. An entry without a display name is
			// skipped.
			for (int i = 0; i < intEntryCount; i++)
			{
				_index = i + 1;

				mailTargetInfo = new TargetInfo();

				strDisplayName = string.Format("DisplayName{0:000}", _index);
				value = rkMAPI.GetValue(strDisplayName);
				if (this.SetValue(ref mailTargetInfo.displayName, value, strDisplayName))
				{
					// SMTPでアドレスが取れなかったらスキップ
					if (mailType == MailType.SMTP)
					{
						// SMTP entries carry only a display name. The address is looked up in the
						// address book by that name, and the entry is skipped when none is found.
						this.GetAddressMail(mailTargetInfo.displayName, out mailTargetInfo.address);
						if (string.IsNullOrEmpty(mailTargetInfo.address))
						{
							continue;
						}
					}

					// MAPI stores EntryIDnnn in entryID, while NOTES stores the same indexed value
					// in address. A missing value drops the entry.
					if (mailType == MailType.MAPI || mailType == MailType.NOTES)
					{
						strEntryId = string.Format("EntryID{0:000}", _index);
						value = rkMAPI.GetValue(strEntryId);
						if (mailType == MailType.MAPI)
						{
							if (!this.SetValue(ref mailTargetInfo.entryID, value, strEntryId))
							{
								continue;
							}
						}
						else
						{
							if (!this.SetValue(ref mailTargetInfo.address, value, strEntryId))
							{
								continue;
							}
						}
					}

					// NOTES entries also need NoteIDnnn, Typennn and AdrBookFilePathnnn; if any
					// one is missing, the whole entry is dropped.
					if (mailType == MailType.NOTES)
					{
						strNoteId = string.Format("NoteID{0:000}", _index);
						value = rkMAPI.GetValue(strNoteId);
						if (!this.SetValue(ref mailTargetInfo.notesID, value, strNoteId))
						{
							continue;
						}

						strType = string.Format("Type{0:000}", _index);
						value = rkMAPI.GetValue(strType);
						if (!this.SetValue(ref mailTargetInfo.type, value, strType))
						{
							continue;
						}

						strAddrBookFilePath = string.Format("AdrBookFilePath{0:000}", _index);
						value = rkMAPI.GetValue(strAddrBookFilePath);
						if (!this.SetValue(ref mailTargetInfo.adrBookFilePath, value, strAddrBookFilePath))
						{
							continue;
						}
					}
					receiverList.Add(mailTargetInfo);
				}
			}

			return 0;
		}

		/// <summary>
		/// プロファイル情報：To
		/// </summary>
		/// <param name="mailType">mail type</param>
		/// <param name="rkProfile">RegistryKey</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetProfileMailTo(
			MailType mailType,
			RegistryKey rkProfile,
			ref WorkflowRoutingRule rule)
		{
			this.WriteLogMessage("GetProfileMailTo()開始");

            //lint -e534 しかたない

			rule.sender = new TargetInfo();

			// E-Mail/FTPの場合は処理しない
			if (mailType == MailType.SMTP || mailType == MailType.UNKOWN)
			{
				// A fresh empty sender is set above before this early return, so SMTP and unknown
				// types leave the rule with no sender data.
				this.WriteLogMessage("GetProfileMailTo()終了");
				return -1;
			}

			// The sender comes from the profile's TO subkey. It is read with the same numbered
			// scheme as GetToCcBcc.
			RegistryKey rkMAPITo = rkProfile.OpenSubKey("TO", false);
			if (rkMAPITo == null)
			{
				this.WriteLogMessageNoRegKey("TO");
				this.WriteLogMessage("GetProfileMailTo()終了");
				return -1;
			}

			Object ojt = rkMAPITo.GetValue("EntryCount");
			int intEntryCount = 0;
			if (!this.SetValue(ref intEntryCount, ojt, "EntryCount"))
			{
				return -1;
			}

			//EntryCount分、相手先情報を取得していく
			string strDisplayName;
			string strEntryId;
			string strAddress;
			string strNoteId;
			string strType;
			string strAddrBookFilePath;
			
			object value;
			

			TargetInfo mailTargetInfo = new TargetInfo();

			int _index = 0;
			// Each accepted entry overwrites rule.sender, so the last valid one wins. For example,
			// with EntryCount 3 where entries 1 and 3 are valid, the sender is entry 3.
			for (int i = 0; i < intEntryCount; i++)
			{
				_index = i + 1;

				mailTargetInfo = new TargetInfo();
				strDisplayName = string.Format("DisplayName{0:000}", _index);
				value = rkMAPITo.GetValue(strDisplayName);
				if (this.SetValue(ref mailTargetInfo.displayName, value, strDisplayName))
				{
					if (mailType == MailType.MAPI || mailType == MailType.NOTES)
					{
						strEntryId = string.Format("EntryID{0:000}", _index);
						value = rkMAPITo.GetValue(strEntryId);
						if (mailType == MailType.MAPI)
						{
							if (!this.SetValue(ref mailTargetInfo.entryID, value, strEntryId))
							{
								continue;
							}
						}
						else
						{
							if (!this.SetValue(ref mailTargetInfo.address, value, strEntryId))
							{
								continue;
							}
						}

						// The non-indexed Address value is read for every entry and is required.
						// For NOTES it replaces the address taken from EntryIDnnn.
						strAddress = @"Address";
						value = rkMAPITo.GetValue(strAddress);
						if (!this.SetValue(ref mailTargetInfo.address, value, strAddress))
						{
							continue;
						}
					}

					if (mailType == MailType.NOTES)
					{
						strNoteId = string.Format("NoteID{0:000}", _index);
						value = rkMAPITo.GetValue(strNoteId);
						if (!this.SetValue(ref mailTargetInfo.notesID, value, strNoteId))
						{
							continue;
						}

						strType = string.Format("Type{0:000}", _index);
						value = rkMAPITo.GetValue(strType);
						if (!this.SetValue(ref mailTargetInfo.type, value, strType))
						{
							continue;
						}

						strAddrBookFilePath = string.Format("AdrBookFilePath{0:000}", _index);
						value = rkMAPITo.GetValue(strAddrBookFilePath);
						if (!this.SetValue(ref mailTargetInfo.adrBookFilePath, value, strAddrBookFilePath))
						{
							continue;
						}
					}
					rule.sender = mailTargetInfo;
				}
			}

			this.WriteLogMessage("GetProfileMailTo()終了");
			//lint +e534
			return 0;
		}

		/// <summary>
		/// ルール情報：メール SMTP
		/// </summary>
		/// <param name="rkRuleList">RegistryKey</param>
		/// <param name="routingList">WorkflowRouting</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetRuleSmtpList(
			RegistryKey rkRuleList,
			ref WorkflowRouting routingList)
		{
			this.WriteLogMessage("GetRuleSmtpList()開始");

			// Each subkey under E-Mail is one SMTP rule. Its name is also the display name used to
			// look up the sender address.
			RegistryKey rkEMail = rkRuleList.OpenSubKey("E-Mail", false);
			if (rkEMail == null)
			{
				this.WriteLogMessageNoRegKey("E-Mail");
				this.WriteLogMessage("GetRuleSmtpList()終了");
				return -1;
			}

			// No rule subkeys means -1, and the routing list is left unchanged.
			if (rkEMail.SubKeyCount <= 0)
			{
				this.WriteLogMessage("GetRuleSmtpList()終了");
				return -1;
			}

			WorkflowRoutingRule rule;
			string[] keyNameList = rkEMail.GetSubKeyNames();
			foreach (string keyName in keyNameList)
			{
                //lint -e534 しかたない
				this.GetRuleSmtp(rkEMail, keyName, out rule);
				
				// Only a rule key that could not be opened yields null. Rules whose parts failed
				// to read are still added.
				if (rule != null)
				{
					routingList.routingRuleList.Add(rule);
				}
                //lint +e534
			}
			this.WriteLogMessage("GetRuleSmtpList()終了");
			return 0;
		}
		
		/// <summary>
		/// ルール情報：メール SMTP：リスト
		/// </summary>
		/// <param name="rkEMailList">RegistryKey</param>
		/// <param name="key">key</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetRuleSmtp(
			RegistryKey rkEMailList,
			string key,
			out WorkflowRoutingRule rule)
		{
			this.WriteLogMessage("GetRuleSmtp()開始");

			rule = null;
			RegistryKey rkEMail = rkEMailList.OpenSubKey(key, false);

			if (rkEMail == null)
			{
				this.WriteLogMessageNoRegKey(key);
				this.WriteLogMessage("GetRuleSmtp()終了");
				return -1;
			}

			// The rule is filled in a fixed order: shared settings, E-Mail subject, message and
			// recipients, FTP recipients, then the sender from the address book.
			WorkflowRoutingRule wkRule = new WorkflowRoutingRule();
			//lint -e534 しかたない
			this.GetProfileValue(rkEMail, ref wkRule);
			this.GetProfileSmtp(rkEMail, ref wkRule);
			this.GetProfileFtp(rkEMail, ref wkRule);
			this.GetProfileSmtpTo(key, ref wkRule);
			
			rule = wkRule;
			//lint +e534
			this.WriteLogMessage("GetRuleSmtp()終了");
			return 0;
		}

		/// <summary>
		/// プロファイル情報：メール To SMTP
		/// </summary>
		/// <param name="displayName">charactor string</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetProfileSmtpTo(
			string displayName,
			ref WorkflowRoutingRule rule)
		{
			//lint -e534 しかたない
			rule.sender = new TargetInfo();

			// The sender is reset to an empty TargetInfo before the lookup, so a failed lookup
			// leaves it empty rather than holding older data.
			string address;
			this.GetAddressMail(displayName, out address);

			// A name missing from the address book gives an empty address. The method then returns
			// -1 without filling displayName.
			if (string.IsNullOrEmpty(address))
			{
				// アドレスが取れなかったら代入しない
				return -1;
			}

			rule.sender.displayName = displayName;
			rule.sender.address = address;
			//lint +e534
			return 0;
		}

		/// <summary>
		/// 設定情報から適した名前で保存されているアドレスを取得します
		/// </summary>
		/// <param name="keyDisplayName">Key Display Name</param>
		/// <param name="address">address</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetAddressMail(
			string keyDisplayName,
			out string address)
		{
			address = string.Empty;
			// The address book is reopened on every call. Both a missing book and a missing entry
			// return -1 with an empty address.
			RegistryKey rkAddresEmail = this.CommonRegKey.OpenSubKey(this.RegkeyAddressEmail, false);
			if (rkAddresEmail == null)
			{
				this.WriteLogMessageNoRegKey(this.RegkeyAddressEmail);
				this.WriteLogMessage("GetAddressMail()終了");
				return -1;
			}

			RegistryKey rkDisplayName = rkAddresEmail.OpenSubKey(keyDisplayName, false);
			// The parent key is closed right after the child is opened; the child handle stays
			// usable on its own.
			rkAddresEmail.Close();
			if (rkDisplayName == null)
			{
				this.WriteLogMessageNoRegKey(keyDisplayName);
				this.WriteLogMessage("GetAddressMail()終了");
				return -1;
			}

			Object ojt = rkDisplayName.GetValue("Address");
			// A missing Address value leaves address as the empty string assigned at the top.
			this.SetValue(ref address, ojt, "Address");
			rkDisplayName.Close();

			return 0;
		}

		/// <summary>
		/// プロファイル情報：メール SMTP
		/// </summary>
		/// <param name="rkProfileEMail">RegistryKey</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetProfileSmtp(
			RegistryKey rkProfileEMail,
			ref WorkflowRoutingRule rule)
		{
			this.WriteLogMessage("GetProfileSmtp()開始");

			//lint -e534 しかたない
			RegistryKey rkEMail = rkProfileEMail.OpenSubKey("E-Mail", false);
			// SMTP rule content sits in an E-Mail subkey of the rule. Without it, subject, body
			// and recipient lists are left unset.
			if (rkEMail == null)
			{
				this.WriteLogMessageNoRegKey(@"E-Mail");
				this.WriteLogMessage("GetProfileSmtp()終了");
				return -1;
			}

			Object ojt = rkEMail.GetValue("Subject");
			this.SetValue(ref rule.subject, ojt, "Subject");

			ojt = rkEMail.GetValue("Message");
			this.SetValue(ref rule.body, ojt, "Message");

			// Get SMTP/BCC
			this.GetToCcBcc(MailType.SMTP, rkEMail, "BCC", out rule.mailBccReceiverList);
			// BCC, CC and TO are each read from their own subkey; a missing one simply gives an
			// empty list.
			this.GetToCcBcc(MailType.SMTP, rkEMail, "CC", out rule.mailCcReceiverList);
			this.GetToCcBcc(MailType.SMTP, rkEMail, "TO", out rule.mailToReceiverList);

			this.WriteLogMessage("GetProfileSmtp()終了");
			return 0;
		}

		/// <summary>
		/// ルール情報：メール MAPI
		/// </summary>
		/// <param name="rkRuleList">RegistryKey</param>
		/// <param name="routingList">WorkflowRouting</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetRuleMapiList(
			RegistryKey rkRuleList,
			ref WorkflowRouting routingList)
		{
			this.WriteLogMessage("GetRuleMapiList()開始");

            //lint -e534 しかたない
			RegistryKey rkMAPI = rkRuleList.OpenSubKey("MAPI", false);
			// Same structure as the SMTP rule list but under MAPI. Each rule's sender comes from
			// GetProfileMailTo rather than the address book.
			if (rkMAPI == null)
			{
				this.WriteLogMessageNoRegKey("MAPI");
				this.WriteLogMessage("GetRuleMapiList()終了");
				return -1;
			}

			if (rkMAPI.SubKeyCount <= 0)
			{
				this.WriteLogMessage("GetRuleMapiList()終了");
				return -1;
			}

			WorkflowRoutingRule rule;
			string[] keyNameList = rkMAPI.GetSubKeyNames();
			foreach (string keyName in keyNameList)
			{
				this.GetRuleMapi(rkMAPI, keyName, out rule);
				if (rule != null)
				{
					routingList.routingRuleList.Add(rule);
				}
			}
			this.WriteLogMessage("GetRuleMapiList()終了");
            //lint +e534
			return 0;
		}

		/// <summary>
		/// ルール情報：メール MAPI：リスト
		/// </summary>
		/// <param name="rkMAPIList">RegistryKey</param>
		/// <param name="key">key</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetRuleMapi(
			RegistryKey rkMAPIList,
			string key,
			out WorkflowRoutingRule rule)
		{
			this.WriteLogMessage("GetRuleMAPI()開始");

			rule = null;
			RegistryKey rkMAPI = rkMAPIList.OpenSubKey(key, false);

			if (rkMAPI == null)
			{
				this.WriteLogMessageNoRegKey(key);
				this.WriteLogMessage("GetRuleMAPI()終了");
				return -1;
			}

			WorkflowRoutingRule wkRule = new WorkflowRoutingRule();
			//lint -e534 しかたない
			this.GetProfileValue(rkMAPI, ref wkRule);
			// The mail part is read from the rule's MAPI subkey, the sender from its TO subkey.
			this.GetProfileMapi(rkMAPI, ref wkRule);
			this.GetProfileFtp(rkMAPI, ref wkRule);
			this.GetProfileMailTo(MailType.MAPI, rkMAPI, ref wkRule);
			
			rule = wkRule;
			//lint +e534
			this.WriteLogMessage("GetRuleMAPI()終了");
			return 0;
		}

		/// <summary>
		/// プロファイル情報：メール MAPI
		/// </summary>
		/// <param name="rkProfileMAPI">RegistryKey</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetProfileMapi(
			RegistryKey rkProfileMAPI,
			ref WorkflowRoutingRule rule)
		{
			this.WriteLogMessage("GetProfileMAPI()開始");

			//lint -e534 しかたない
			RegistryKey rkMAPI = rkProfileMAPI.OpenSubKey("MAPI", false);
			// MAPI rule content sits in a MAPI subkey; recipients are read with MAPI rules, which
			// need EntryIDnnn for each entry.
			if (rkMAPI == null)
			{
				this.WriteLogMessageNoRegKey("MAPI");
				this.WriteLogMessage("GetProfileMAPI()終了");
				return -1;
			}

			Object ojt = rkMAPI.GetValue("Subject");
			this.SetValue(ref rule.subject, ojt, "Subject");

			ojt = rkMAPI.GetValue("Message");
			this.SetValue(ref rule.body, ojt, "Message");

			// Get BCC/CC/TO
			this.GetToCcBcc(MailType.MAPI, rkMAPI, "BCC", out rule.mailBccReceiverList);
			this.GetToCcBcc(MailType.MAPI, rkMAPI, "CC", out rule.mailCcReceiverList);
			this.GetToCcBcc(MailType.MAPI, rkMAPI, "TO", out rule.mailToReceiverList);

			this.WriteLogMessage("GetProfileMAPI()終了");
			return 0;
		}

		/// <summary>
		/// ルール情報：メール NOTES
		/// </summary>
		/// <param name="rkRuleList">RegistryKey</param>
		/// <param name="routingList">WorkflowRouting</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetRuleNotesList(
			RegistryKey rkRuleList,
			ref WorkflowRouting routingList)
		{
			this.WriteLogMessage("GetRuleNotesList()開始");

            //lint -e534 しかたない
			RegistryKey rkNOTES = rkRuleList.OpenSubKey("NOTES", false);
			// Same structure again for NOTES rules, whose recipients need the full set of NOTES
			// values.
			if (rkNOTES == null)
			{
				this.WriteLogMessageNoRegKey(@"NOTES");
				this.WriteLogMessage("GetRuleNotesList()終了");
				return -1;
			}

			if (rkNOTES.SubKeyCount <= 0)
			{
				this.WriteLogMessage("GetRuleNotesList()終了");
				return -1;
			}

			WorkflowRoutingRule rule;
			string[] keyNameList = rkNOTES.GetSubKeyNames();
			foreach (string keyName in keyNameList)
			{
				this.GetRuleNotes(rkNOTES, keyName, out rule);
				if (rule != null)
				{
					routingList.routingRuleList.Add(rule);
				}
			}
			this.WriteLogMessage("GetRuleNotesList()終了");
            //lint +e534
			return 0;
		}

		/// <summary>
		/// ルール情報：メール NOTES：リスト
		/// </summary>
		/// <param name="rkNOTESList">RegistryKey</param>
		/// <param name="key">key</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetRuleNotes(
			RegistryKey rkNOTESList,
			string key,
			out WorkflowRoutingRule rule)
		{
			this.WriteLogMessage("GetRuleNotes()開始");

			rule = null;
			RegistryKey rkNOTES = rkNOTESList.OpenSubKey(key, false);

			if (rkNOTES == null)
			{
				this.WriteLogMessageNoRegKey(key);
				this.WriteLogMessage("GetRuleNotes()終了");
				return -1;
			}

			WorkflowRoutingRule wkRule = new WorkflowRoutingRule();
			//lint -e534 しかたない
			this.GetProfileValue(rkNOTES, ref wkRule);
			this.GetProfileNotes(rkNOTES, ref wkRule);
			this.GetProfileFtp(rkNOTES, ref wkRule);
			// The sender comes from the TO subkey with NOTES rules, so Address and NoteIDnnn,
			// Typennn and AdrBookFilePathnnn must all be present.
			this.GetProfileMailTo(MailType.NOTES, rkNOTES, ref wkRule);
			
			rule = wkRule;
			//lint +e534
			this.WriteLogMessage("GetRuleNotes()終了");
			return 0;
		}

		/// <summary>
		/// プロファイル情報：メール NOTES
		/// </summary>
		/// <param name="rkProfileNOTES">RegistryKey</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetProfileNotes(
			RegistryKey rkProfileNOTES,
			ref WorkflowRoutingRule rule)
		{
			this.WriteLogMessage("GetProfileNotes()開始");

            //lint -e534 しかたない
			RegistryKey rkNOTES = rkProfileNOTES.OpenSubKey("NOTES", false);
			// NOTES rule content sits in a NOTES subkey of the rule.
			if (rkNOTES == null)
			{
				this.WriteLogMessageNoRegKey(@"NOTES");
				this.WriteLogMessage("GetProfileNotes()終了");
				return -1;
			}

			Object ojt = rkNOTES.GetValue("Subject");
			this.SetValue(ref rule.subject, ojt, "Subject");

			ojt = rkNOTES.GetValue("Message");
			this.SetValue(ref rule.body, ojt, "Message");

			// Get BCC/CC/TO
			this.GetToCcBcc(MailType.NOTES, rkNOTES, "BCC", out rule.mailBccReceiverList);
			this.GetToCcBcc(MailType.NOTES, rkNOTES, "CC", out rule.mailCcReceiverList);
			this.GetToCcBcc(MailType.NOTES, rkNOTES, "TO", out rule.mailToReceiverList);

			this.WriteLogMessage("GetProfileNotes()終了");
			return 0;
		}

		/// <summary>
		/// ルール情報：FTP
		/// </summary>
		/// <param name="mailType">mail type</param>
		/// <param name="rkRuleList">RegistryKey</param>
		/// <param name="routingList">WorkflowRouting</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetRuleFtpList(
			MailType mailType,
			RegistryKey rkRuleList,
			ref WorkflowRouting routingList)
		{
			this.WriteLogMessage("GetRuleFtpList()開始");

            //lint -e534 しかたない
			RegistryKey rkFTP = rkRuleList.OpenSubKey("FTP", false);
			// FTP rules sit under the FTP subkey of the rule root. As with the mail lists, no
			// subkeys means -1.
			if (rkFTP == null)
			{
				this.WriteLogMessageNoRegKey(@"FTP");
				this.WriteLogMessage("GetRuleFtpList()終了");
				return -1;
			}

			if (rkFTP.SubKeyCount <= 0)
			{
				this.WriteLogMessage("GetRuleFtpList()終了");
				return -1;
			}

			WorkflowRoutingRule rule;
			string[] keyNameList = rkFTP.GetSubKeyNames();
			foreach (string keyName in keyNameList)
			{
				this.GetRuleFtp(mailType, rkFTP, keyName, out rule);
				if (rule != null)
				{
					routingList.routingRuleList.Add(rule);
				}
			}

			this.WriteLogMessage("GetRuleFtpList()終了");
            //lint +e534
			return 0;
		}

		/// <summary>
		/// ルール情報：FTP：リスト
		/// </summary>
		/// <param name="mailType">mail type</param>
		/// <param name="rkFtpList">RegistryKey</param>
		/// <param name="key">key</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetRuleFtp(
			MailType mailType,
			RegistryKey rkFtpList,
			string key,
			out WorkflowRoutingRule rule)
		{
			this.WriteLogMessage("GetRuleFtp()開始");

			rule = null;
			RegistryKey rkFTP = rkFtpList.OpenSubKey(key, false);

			if (rkFTP == null)
			{
				this.WriteLogMessageNoRegKey(key);
				this.WriteLogMessage("GetRuleFtp()終了");
				return -1;
			}

			WorkflowRoutingRule wkRule = new WorkflowRoutingRule();
			//lint -e534 しかたない
			this.GetProfileValue(rkFTP, ref wkRule);
			// The mail part of an FTP rule follows the client's protocol. UNKOWN skips it, leaving
			// the rule with FTP data only.
			switch (mailType)
			{
				case MailType.SMTP:
					this.GetProfileSmtp(rkFTP, ref wkRule);
					break;
				case MailType.MAPI:
					this.GetProfileMapi(rkFTP, ref wkRule);
					break;
				case MailType.NOTES:
					this.GetProfileNotes(rkFTP, ref wkRule);
					break;
				default:
					break;
			}
			this.GetProfileFtp(rkFTP, ref wkRule);
			// The sender is resolved by the rule's key name in the FTP profile list and marked as
			// an FTP target.
			this.GetProfileFtpTo(rkFTP, key, ref wkRule);

			rule = wkRule;
			//lint +e534
			this.WriteLogMessage("GetRuleFtp()終了");
			return 0;
		}

		/// <summary>
		/// プロファイル情報：FTP
		/// </summary>
		/// <param name="rkProfileFtp">RegistryKey</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetProfileFtp(
			RegistryKey rkProfileFtp,
			ref WorkflowRoutingRule rule)
		{
			this.WriteLogMessage("GetProfileFTP()開始");

            //lint -e534 しかたない
			RegistryKey rkFTP = rkProfileFtp.OpenSubKey("FTP", false);
			if (rkFTP == null)
			{
				this.WriteLogMessageNoRegKey(@"FTP");
				this.WriteLogMessage("GetProfileFTP()終了");
				return -1;
			}

			// FTP recipients are read from the rule's FTP subkey; a missing subkey returns -1 with
			// the list unset.
			this.GetFtp(rkFTP, out rule.ftpReceiverList);
            //lint +e534

			this.WriteLogMessage("GetProfileFTP()終了");
			return 0;
		}

		/// <summary>
		/// get FTP
		/// </summary>
		/// <param name="rk">RegistryKey</param>
		/// <param name="receiverList">receiverList</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetFtp(
			RegistryKey rk,
			out ArrayList receiverList)
		{
			receiverList = new ArrayList();

            //lint -e534 しかたない

			Object ojt = rk.GetValue("EntryCount");
			int intEntryCount = 0;
			// Same numbering as the mail lists. Each DisplayNamennn is resolved to an FTP address,
			// and names with no address are dropped.
			if (!this.SetValue(ref intEntryCount, ojt, "EntryCount"))
			{
				return -1;
			}

			string strDisplayName = string.Empty;
			object value;
			TargetInfo mailTargetInfo;

			int _index = 0;
			for (int i = 0; i < intEntryCount; i++)
			{
				_index = i + 1;

				mailTargetInfo = new TargetInfo();
				strDisplayName = string.Format("DisplayName{0:000}", _index);
				value = rk.GetValue(strDisplayName);
				if (this.SetValue(ref mailTargetInfo.displayName, value, strDisplayName))
				{
					this.GetAddressFTP(mailTargetInfo.displayName, out mailTargetInfo.address);
					if (!string.IsNullOrEmpty(mailTargetInfo.address))
					{
						receiverList.Add(mailTargetInfo);
					}
				}
			}
            //lint +e534
			return 0;
		}

		/// <summary>
		/// プロファイル情報：FTP
		/// </summary>
		/// <param name="rkProfile">RegistryKey</param>
		/// <param name="displayName">char string</param>
		/// <param name="rule">WorkflowRoutingRule</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetProfileFtpTo(
			RegistryKey rkProfile,
			string displayName,
			ref WorkflowRoutingRule rule)
		{
			this.WriteLogMessage("GetProfileFtpTo()開始");

			//lint -e534 しかたない
			rule.sender = new TargetInfo();

			// The sender is reset first, so a name with no FTP address leaves an empty sender and
			// returns -1.
			string address;
			this.GetAddressFTP(displayName, out address);

			if (string.IsNullOrEmpty(address))
			{
				// アドレスが取れなかったらここから先へ処理しない
				return -1;
			}
			// isFtpProtocol is set only after an address was found.
			rule.sender.isFtpProtocol = true;
			rule.sender.displayName = displayName;
			rule.sender.address = address;
			//lint +e534
			this.WriteLogMessage("GetProfileFtpTo()終了");
			return 0;
		}

		/// <summary>
		/// 設定情報から適した名前で保存されているアドレスを取得します
		/// </summary>
		/// <param name="keyDisplayName">Key Display Name</param>
		/// <param name="address">address</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetAddressFTP(
			string keyDisplayName,
			out string address)
		{
			address = string.Empty;
			// The lookup goes through the FTP profile key. A subkey named after the display name
			// supplies its FTPAddress value.
			RegistryKey rkAddresFTP = this.CommonRegKey.OpenSubKey(this.RegkeyMailFtpFtpProfile, false);
			if (rkAddresFTP == null)
			{
				this.WriteLogMessageNoRegKey(this.RegkeyAddressEmail);
				this.WriteLogMessage("GetAddressFTP()終了");
				return -1;
			}

			RegistryKey rkDisplayName = rkAddresFTP.OpenSubKey(keyDisplayName, false);
			rkAddresFTP.Close();
			if (rkDisplayName == null)
			{
				this.WriteLogMessageNoRegKey(keyDisplayName);
				this.WriteLogMessage("GetAddressFTP()終了");
				return -1;
			}

			Object ojt = rkDisplayName.GetValue("FTPAddress");
			this.SetValue(ref address, ojt, "FTPAddress");
			rkDisplayName.Close();
			return 0;
		}

		/// <summary>
		/// レジストリキーの値セット
		/// </summary>
		/// <param name="to">セット先変数</param>
		/// <param name="from">セット元変数</param>
		/// <param name="name">レジストリキー名</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected bool SetValue(
			ref string to,
			object from,
			string name)
		{
			// Returns true only when a value was present. Null leaves the target untouched and
			// writes a log line naming the value.
			if (from == null)
			{
				this.WriteLogMessage("SetValue : " + name + " is null");
				return false;
			}
			// Convert.ToString turns a DWORD into text as well; for example, a stored 5 becomes
			// "5".
			to = Convert.ToString(from);
			return true;
		}

		/// <summary>
		/// レジストリキーの値セット
		/// </summary>
		/// <param name="to">セット先変数</param>
		/// <param name="from">セット元変数</param>
		/// <param name="name">レジストリキー名</param>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected bool SetValue(
			ref int to,
			object from,
			string name)
		{
			if (from == null)
			{
				this.WriteLogMessage("SetValue : " + name + " is null");
				return false;
			}
			// Convert.ToInt32 also accepts numeric strings, so "12" becomes 12. A non-numeric
			// string throws FormatException.
			to = Convert.ToInt32(from);
			return true;
		}
		#region ユーザ設定
		/// <summary>
		/// ユーザ設定
		/// </summary>
		/// <returns>結果 0:SUCCESS</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetUserSetting()
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetUserSetting");
			// A per-user section. userSetting is replaced only after the key opens, so both a
			// skipped run and a missing key keep the earlier object.
			if (this.isConvertCurrentUser == false)
			{
				this.WriteLogMessage("実行フラグがOFFです。");
				this.WriteLogMessageEnd();
				return 0;
			}

			Object ojt = null;
			RegistryKey rKey = null;

			rKey = Registry.CurrentUser.OpenSubKey(this.RegkeyAnotherSetting, false);
			if (rKey == null)
			{
				this.WriteLogMessageNoRegKey(this.RegkeyAnotherSetting);
				this.WriteLogMessageEnd();
				return -1;
			}

			this.userSetting = new UserSetting();
			// ファンクションキー配置設定
			ojt = rKey.GetValue("ENABLE_FUNCTION_KEYS", 8);
			// ENABLE_FUNCTION_KEYS defaults to 8. Exactly 8 maps to 1, and anything else maps to
			// 0. For example, a stored 0 gives 0 and a missing value gives 1.
			int iENABLE_FUNCTION_KEYS = (int)ojt;
			if (iENABLE_FUNCTION_KEYS == 8)
			{
				this.userSetting.ENABLE_FUNCTION_KEYS = 1;
				this.WriteLogMessage("DEBUG_INFO");
			}
			else
			{
				this.userSetting.ENABLE_FUNCTION_KEYS = 0;
				this.WriteLogMessage("DEBUG_INFO");
			}

			// 巻き戻し割り当て
			ojt = rKey.GetValue("FUNCTION_KEY_REW");
			// Each key assignment is copied only when present; otherwise it keeps the UserSetting
			// default.
			if (ojt != null)
			{
				this.userSetting.FUNCTION_KEY_REW = (int)ojt;
				this.WriteLogMessage("DEBUG_INFO");
			}

			// 早送り割り当て
			ojt = rKey.GetValue("FUNCTION_KEY_FF");
			if (ojt != null)
			{
				this.userSetting.FUNCTION_KEY_FF = (int)ojt;
				this.WriteLogMessage("DEBUG_INFO");
			}

			// 停止再生割り当て
			ojt = rKey.GetValue("FUNCTION_KEY_PLAY_STOP");
			if (ojt != null)
			{
				this.userSetting.FUNCTION_KEY_PLAY_STOP = (int)ojt;
				this.WriteLogMessage("DEBUG_INFO");
			}

			// 音量割り当て
			ojt = rKey.GetValue("FUNCTION_KEY_VOLUME");
			if (ojt != null)
			{
				this.userSetting.FUNCTION_KEY_VOLUME = (int)ojt;
				this.WriteLogMessage("DEBUG_INFO");
			}

			// 速度割り当て
			ojt = rKey.GetValue("FUNCTION_KEY_SPEED");
			if (ojt != null)
			{
				this.userSetting.FUNCTION_KEY_SPEED = (int)ojt;
				this.WriteLogMessage("DEBUG_INFO");
			}

			// 割り当て無し
			ojt = rKey.GetValue("FUNCTION_KEY_DISABLE");
			if (ojt != null)
			{
				this.userSetting.FUNCTION_KEY_DISABLE = (int)ojt;
				this.WriteLogMessage("DEBUG_INFO");
			}

			this.WriteLogMessageEnd();
			return 0;
		}
		#endregion

		/// <summary>
		/// パスワード復号
		/// </summary>
		/// <param name="byEncryptPass">暗号化済みパスワード</param>
		/// <param name="DecryptPass">復号後のパスワード</param>
		/// <returns>結果 0:SUCCESS</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetDecryptPassword(byte[] byEncryptPass, out string DecryptPass)
		{
			this.WriteLogMessageStart("R4OptionConvert", "GetDecryptPassword");

			// An empty byte array yields an empty password without calling the decryptor.
			if (byEncryptPass.Length == 0)
			{
				DecryptPass = "";
				this.WriteLogMessage("パスワード未設定");
				this.WriteLogMessageEnd();
				return 0;
			}


			string sDecryptPassword = null;

			PasswordDecrypt passWordDecrypt = new PasswordDecrypt();
			// A nonzero result from Decrypt also yields an empty password. The method returns 0
			// either way, so callers see a failed decryption as a blank password.
			int iResult = passWordDecrypt.Decrypt(byEncryptPass, out sDecryptPassword);
			if (iResult == 0)
			{
				DecryptPass = sDecryptPassword;
				this.WriteLogMessage("DEBUG_INFO");
			}
			else
			{
				DecryptPass = "";
				this.WriteLogMessage("DEBUG_INFO");
			}

			passWordDecrypt = null;

			this.WriteLogMessageEnd();
			return 0;
		}
		#region 動作ログ取得
		/// <summary>
		/// get Log Setting From LocalMachine
		/// </summary>
		/// <param name="regKey">RegKey</param>
		/// <returns>result</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected int GetLogFileSetting(string regKey)
		{
			try
			{
				// Fills workflowLogging from an HKEY_LOCAL_MACHINE path given by the caller, with
				// defaults for every value. It must run before SetAllDataToXML for the values to
				// be written.
				RegistryKey rKey = Registry.LocalMachine.OpenSubKey(regKey);
				if (rKey != null)
				{
					//lint -e534 しかたない
					this.workflowLogging.functionEnable = (int)rKey.GetValue("LogFileEnable", Define.DEF_INT_0);
					// Each cast expects the registry type it names. A mismatch throws, which the
					// catch turns into -1, and fields assigned before the failure keep their new
					// values.
					this.workflowLogging.folderPath = (string)rKey.GetValue("LogFilePath", string.Empty);
					this.workflowLogging.filePrefix = (string)rKey.GetValue("LogFileName1", string.Empty);
					this.workflowLogging.fileSuffix = (string)rKey.GetValue("LogFileName2", string.Empty);
					//lint +e534

					//lint -e527 Close
					rKey.Close();
					//lint +e527試験用
				}
				else
				{
					return -1;
				}
			}
			catch (Exception)
			{
				return -1;
			}
			return 0;
		}
		#endregion

		/// <summary>
		/// 全情報をXMLに保存
		/// </summary>
		/// <returns>Success: 0 / Fail: 0 以外</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		protected bool SetAllDataToXML()
		{
			this.WriteLogMessageStart("R4OptionConvert", "SetAllDataToXML");

			// Each section is written in a fixed order. Success and NoWriteData both count as
			// fine; any other result sets the overall result to false, but the remaining writers
			// still run.
			bool bresult = true;

			//lint -e534 しかたない
			switch (R4OptionWriteXML.WriteMailFtpEmail(
				this.mailFtpEmail,
				this.cacheOptionManagerData,
				this.installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteMailFtpEmail");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteMailFtpEmail");
					break;
			}

			switch (R4OptionWriteXML.WriteMailFtpFTP(
				this.mailFtpFTP,
				this.cacheOptionManagerData,
				this.installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteMailFtpFTP");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteMailFtpFTP");
					break;
			}

			switch (R4OptionWriteXML.WriteMailFtpPopSmtpAddress(
				this.mailFtpPopSmtpAddress,
				this.cacheOptionManagerData))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteMailFtpPopSmtpAddress");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteMailFtpPopSmtpAddress");
					break;
			}

			switch (R4OptionWriteXML.WriteMailFtpSendReceive(
				this.mailFtpSendReceive,
				this.cacheOptionManagerData,
				this.installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteMailFtpSendReceive");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteMailFtpSendReceive");
					break;
			}

			switch (R4OptionWriteXML.WriteFolderDesignFolderList(
				this.folderDesignFolderList,
				this.cacheOptionManagerData,
				this.moduleType,
				this.installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteFolderDesignFolderList");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteFolderDesignFolderList");
					break;
			}

			switch (R4OptionWriteXML.WriteWorkflowGeneralInfo(
				this.workflowGeneral,
				this.cacheOptionManagerData,
				installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteWorkflowGeneralInfo");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteWorkflowGeneralInfo");
					break;
			}

			switch (R4OptionWriteXML.WriteWorkflowDownloadInfo(
				this.workflowDownload,
				this.cacheOptionManagerData,
				installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteWorkflowDownloadInfo");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteWorkflowDownloadInfo");
					break;
			}

			switch (R4OptionWriteXML.WriteWorkflowAuthorInfo(
				this.workflowAuthor,
				this.cacheOptionManagerData,
				installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteWorkflowAuthorInfo");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteWorkflowAuthorInfo");
					break;
			}

			switch (R4OptionWriteXML.WriteWorkflowWorkTypeInfo(
				this.workflowWorkType,
				this.cacheOptionManagerData,
				this.installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteWorkflowWorkTypeInfo");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteWorkflowWorkTypeInfo");
					break;
			}

			switch (R4OptionWriteXML.WriteWorkflowDirectRecordingInfo(
				this.workflowDirectRecording,
				this.cacheOptionManagerData,
				this.installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteWorkflowDirectRecordingInfo");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteWorkflowDirectRecordingInfo");
					break;
			}

			switch (R4OptionWriteXML.WriteWorkflowNotificationInfo(
				this.workflowNotification,
				this.cacheOptionManagerData,
				installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteWorkflowNotificationInfo");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteWorkflowNotificationInfo");
					break;
			}

			switch (R4OptionWriteXML.WriteWorkflowRoutingInfo(
				this.workflowRouting,
				this.cacheOptionManagerData,
				this.installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteWorkflowRoutingInfo");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteWorkflowRoutingInfo");
					break;
			}

			switch (R4OptionWriteXML.WriteWorkflowReceiveInfo(
				this.workflowReceive,
				this.cacheOptionManagerData,
				this.moduleType,
				this.installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteWorkflowReceiveInfo");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteWorkflowReceiveInfo");
					break;
			}

			switch (R4OptionWriteXML.WriteWorkflowTranscriptionInfo(
				this.workflowTranscription,
				this.cacheOptionManagerData,
				installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteWorkflowTranscriptionInfo");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteWorkflowTranscriptionInfo");
					break;
			}

			switch (R4OptionWriteXML.WriteWorkflowLoggingInfo(
				this.workflowLogging,
				this.cacheOptionManagerData,
				this.installMode))
			{
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteWorkflowLoggingInfo");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteWorkflowLoggingInfo");
					break;
			}

			switch (R4OptionWriteXML.WriteUserSetting(
				this.userSetting,
				this.cacheOptionManagerData,
				this.optionManagerData,
				this.installMode))
			{
				// The user-setting writer is the one that also receives the OptionManager itself,
				// besides the cache.
				case R4OptionWriteXML.ResultR4OptionWriteXML.Success:
				case R4OptionWriteXML.ResultR4OptionWriteXML.NoWriteData:
					// Success
					this.WriteLogMessage("書き込み完了：WriteUserSetting");
					break;
				default:
					bresult = false;
					this.WriteLogMessage("書き込みエラー：WriteUserSetting");
					break;
			}
			//lint +e534試験的

			if (this.optionManagerData != null)
			{
				// ApplyCache runs once, after all writers, and is attempted even when some writers
				// failed, so successful sections still reach the OptionManager.
				Return ret = this.optionManagerData.ApplyCache();
				// Return記事不明なのでlint抑止
				if (ret != Return.retSuccess)	//lint !e641
				{
					bresult = false;
					this.WriteLogMessage("書き込みエラー：this.optionManagerData.ApplyCache();");
				}
				else
				{
					this.WriteLogMessage("書き込み完了：this.optionManagerData.ApplyCache();");
				}
			}
			else
			{
				// Without an OptionManager there is nothing to apply, so the result is false.
				bresult = false;
				this.WriteLogMessage("this.optionManagerData == null");
			}
			this.WriteLogMessageEnd();
			return bresult;
		}

		/// <summary>
		/// インストールされているアウトルックのバージョンを取得.
		/// </summary>
		/// <returns>バージョン.アウトルックのInstallRootが取得出来なかった場合にInstallModeNoInstallを返却.</returns>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		private OutlookVersion GetInstallOutlookVersion()
		{
			// The keys are probed in this order, and data[i] holds the version reported for
			// keyname[i]. The first three map to Version2003_XP_2007 and the last to Version2000.
			ArrayList keyname = new ArrayList();
			keyname.Add(@"SOFTWARE\Microsoft\Office\12.0\Outlook\InstallRoot");
			keyname.Add(@"SOFTWARE\Microsoft\Office\11.0\Outlook\InstallRoot");
			keyname.Add(@"SOFTWARE\Microsoft\Office\10.0\Outlook\InstallRoot");
			keyname.Add(@"SOFTWARE\Microsoft\Office\9.0\Outlook\InstallRoot");

			ArrayList data = new ArrayList();
			data.Add(OutlookVersion.Version2003_XP_2007);
			data.Add(OutlookVersion.Version2003_XP_2007);
			data.Add(OutlookVersion.Version2003_XP_2007);
			data.Add(OutlookVersion.Version2000);

			OutlookVersion ret = OutlookVersion.NoInstall;

			for (int i = 0; i < keyname.Count; i++)
			{
				try
				{
					// The first key with a non-empty Path value decides. For example, a machine
					// where only the last key has Path returns Version2000.
					RegistryKey rk = Registry.LocalMachine.OpenSubKey((string)keyname[i]);
					string installRoot = string.Empty;
					if (rk != null)
					{
						installRoot = (string)rk.GetValue("Path");
					}
					// An exception, such as a non-string Path, is swallowed and the next key is
					// tried. If no key qualifies, the result is NoInstall.
					if (!string.IsNullOrEmpty(installRoot))
					{
						ret = (OutlookVersion)data[i];
						break;
					}
				}
				catch (Exception)
				{
				}
			}

			return ret;
		}
		#endregion
		#region Private メソッド
		#endregion

		#region IDisposable メンバ
		/// <summary>
		/// dispose object
		/// </summary>
		/// <requirement id="NFR3000" />
		/// <requirement id="NFR3001" />
		/// <requirement id="NFR3002" />
		/// <requirement id="NFR3003" />
		public void Dispose()
		{
			this.WriteLogMessageStart("R4OptionConvert", "Dispose");

			// Deletes the cache created in the constructor. SetAllDataToXML, which applies the
			// cache, must therefore run before Dispose.
			if (this.optionManagerData != null)
			{
				// lint -e534 しかたない
				this.optionManagerData.DeleteCache();
				// lint +e534
			}
			this.WriteLogMessageEnd();
		}

		#endregion
		#endregion
	}
}
