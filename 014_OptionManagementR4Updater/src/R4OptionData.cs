/*
 * Plain data holders the R4 converter fills from the R4 registry and R4OptionWriteXML writes into the
 * profile. Int fields start at -1 ("not read"), which the writer skips (it only writes values >= 0).
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace OptionManagementR4Updater
{
	/// <summary>既定値</summary>
	static class Define
	{
		public const int DEF_INT_0 = 0;
		public const int DEF_INT_1 = 1;
	}

	/// <summary>フォルダ種別(R4変換で使用するもの)</summary>
	enum DssFolder : uint
	{
		/// <summary>
		/// FolderType.DM_DocumentTray takes this value, so changing 18 here changes that folder
		/// type as well.
		/// </summary>
		DocumentTray = 18,
	}

	/// <summary>フォルダ種別(R4変換で使用するもの)。A～G・トレイはR6のFolder/@type、R4にしか無いフォルダはR6に無い番号(変換時に見つからず飛ばされる)</summary>
	enum FolderType : uint
	{
		Unknown = 0,
		DM_DownloadTray = OptionManagement.FolderType.DM_DownloadTray,
		/// <summary>
		/// FolderB to FolderG count on from Level_1: if Level_1 were n, DM_FolderB is n+1 and
		/// DM_FolderG is n+6.
		/// </summary>
		DM_FolderA = OptionManagement.FolderType.Level_1, DM_FolderB, DM_FolderC, DM_FolderD, DM_FolderE, DM_FolderF, DM_FolderG,
		DM_DocumentTray = DssFolder.DocumentTray,
		TM_DownloadTray = OptionManagement.FolderType.TM_DownloadTray,
		/// <summary>
		/// As for the DM folders, TM_FolderB to TM_FolderG are Level_11 plus 1 to 6.
		/// </summary>
		TM_FolderA = OptionManagement.FolderType.Level_11, TM_FolderB, TM_FolderC, TM_FolderD, TM_FolderE, TM_FolderF, TM_FolderG,
		TM_Inbox = 110,
		TM_MyDocument = 119,
		/// <summary>
		/// Numbers count up from 50: DM_Outbox is 51, DM_SentItems 52, DM_Finished 53, DM_Backup
		/// 54, DM_MyDocument 55, DM_DocumentsFolder 56 and DM_MessageTray 57.
		/// </summary>
		DM_RecordingTray = 50, DM_Outbox, DM_SentItems, DM_Finished, DM_Backup, DM_MyDocument, DM_DocumentsFolder, DM_MessageTray,
		/// <summary>
		/// These aliases share the number of the member they name (52, 53, 54), so either name
		/// stands for the same folder type.
		/// </summary>
		DM_SentItemsFolder = DM_SentItems, DM_FinishedFolder = DM_Finished, DM_BackupFolder = DM_Backup,
		/// <summary>
		/// Counts up from 150: TM_Finished is 151 and so on to TM_FTPOfDocumentTray at 156;
		/// TM_SentItem below is another name for 150.
		/// </summary>
		TM_SentItems = 150, TM_Finished, TM_Document, TM_Received, TM_MyWork, TM_EmailOfDocumentTray, TM_FTPOfDocumentTray,
		TM_SentItem = TM_SentItems,
	}

	/// <summary>キーボードコマンド(CfgUsKeyboardCommand.uiName): the Dictation Module's command numbers (CommonMethods.HotkeyCommandType); None is the hotkeys on/off key</summary>
	enum KeyboardCommand : uint
	{
		/// <summary>
		/// Every value is explicit and out of order; a member added without its own number would
		/// take the value after the one above it (20 after SpeedUp).
		/// </summary>
		None = 5,
		PlayStop = 13,
		FastForward = 4,
		Rewind = 17,
		VolumeUp = 24,
		SpeedUp = 19,
	}

	/// <summary>メールシステムの種類</summary>
	public enum MailProfileId
	{
		/// <summary>
		/// Counts up from 0, so ExchangeServer is 1 and ErrorValue 5; a member inserted in between
		/// shifts every later number.
		/// </summary>
		InitialValue = 0,
		ExchangeServer,
		InternetEmail,
		Notes,
		GroupWise,
		ErrorValue,
	}

	/// <summary>ログのコンポーネント</summary>
	static class TraceInfo
	{
		/// <summary>
		/// Both constants name the same ProfileConverter component, so DM and TM updater entries
		/// log under one component.
		/// </summary>
		public const SOLLATRA.DSSLogger.ComponentType DEF_DM_OPTION_MANAGER_UPDATER = SOLLATRA.DSSLogger.ComponentType.ProfileConverter;
		public const SOLLATRA.DSSLogger.ComponentType DEF_TM_OPTION_MANAGER_UPDATER = SOLLATRA.DSSLogger.ComponentType.ProfileConverter;
	}

	class WorkflowGeneralInfo
	{
		public int deleteOptionValue = -1;
		public int refreshIntervalEnable = -1;
		public int refreshIntervalInterval = -1;
		public int synchronizeTimeEnable = -1;
	}

	class WorkflowDownloadInfo
	{
		public int advancedDownloadAllDictation = -1;
		/// <summary>
		/// Strings have no initializer and stay null until the converter reads a value.
		/// </summary>
		public string advancedDownloadFolder;
		public int advancedDownloadValue = -1;
		public int autoDownloadOptionDoNotDisplayTheMainWindow = -1;
		public int deleteLockedDSSFile = -1;
		public int deleteOriginal = -1;
		public int displayConfirmationDialog = -1;
		public int jobDataSettingPromptForDataEveryTimeAFileIsDownload = -1;
		public int renameEnable = -1;
		/// <summary>
		/// Unlike CustomFolderList.customFolderList, this list is not created here and stays null
		/// until the converter assigns one.
		/// </summary>
		public ArrayList renameFormatList;		// RenameFormatInfo
		public int separator = -1;
	}

	/// <summary>リネーム書式1項目</summary>
	class RenameFormatInfo
	{
		/// <summary>
		/// Has no -1 start like the other ints; the constructor always sets it.
		/// </summary>
		public int formatType;
		public string keyEnable;				// R4レジストリ値名(有効)
		public string keyOrder;					// R4レジストリ値名(順番)
		public int formatEnable = -1;
		public int order = -1;

		/// <summary>
		/// Fixes which format item this is and which R4 registry value names hold it; formatEnable
		/// and order keep -1 until read.
		/// </summary>
		public RenameFormatInfo(int formatType, string keyEnable, string keyOrder)
		{
			this.formatType = formatType;
			this.keyEnable = keyEnable;
			this.keyOrder = keyOrder;
		}
	}

	class WorkflowRouting
	{
		/// <summary>
		/// Stays null until assigned; holds WorkflowRoutingRule items.
		/// </summary>
		public ArrayList routingRuleList;		// WorkflowRoutingRule
	}

	class WorkflowRoutingRule
	{
		/// <summary>
		/// Reference fields, lists included, start null; a rule may lack any of them.
		/// </summary>
		public TargetInfo sender;
		public string subject;
		public string body;
		public string folderPath;
		public ArrayList mailToReceiverList;	// TargetInfo
		public ArrayList mailCcReceiverList;
		public ArrayList mailBccReceiverList;
		public ArrayList ftpReceiverList;
		public int enableReturnMethod = -1;
		public int returnDocumentSender = -1;
	}

	/// <summary>送信先(メール/FTP)</summary>
	class TargetInfo
	{
		public string address;
		public string displayName;
		public string entryID;
		public string notesID;
		public string adrBookFilePath;
		public string type;
		/// <summary>
		/// A bool cannot carry the -1 marker; it starts false.
		/// </summary>
		public bool isFtpProtocol;
	}

	class WorkflowReceiveInfo
	{
		public int changeColor = -1;
		public int changeColorHours = -1;
		public int dictationEmail = -1;
		public int dictationFTP = -1;
		/// <summary>
		/// Null until assigned, like documentExtList.
		/// </summary>
		public ArrayList dictationExtList;		// ExtentionList
		public int documentEmail = -1;
		public int documentFTP = -1;
		public ArrayList documentExtList;
	}

	/// <summary>拡張子1件</summary>
	class ExtentionList
	{
		public string extention;
		public int enable = -1;
	}

	class WorkflowNotificationInfo
	{
		public int notifyNewDictation = -1;
		public int notifyDialogNotification = -1;
		public int soundNotification = -1;
		public string soundFile;
	}

	class WorkflowTranscriptionInfo
	{
		public int openWordProcessorStart = -1;
		public int openWordProcessorValue = -1;
		public string openWordProcessorWordProcessor;
		public ArrayList templateList;			// TemplateInfo
	}

	class TemplateInfo
	{
		public string author;
		public string workType;
		public string name;
	}

	class WorkflowAuthorInfo
	{
		/// <summary>
		/// Created empty so IDs can be added at once, unlike the ArrayList fields that start null.
		/// </summary>
		public List<string> authorID = new List<string>();
	}

	class WorkflowWorkTypeInfo
	{
		public List<string> workTypeID = new List<string>();
	}

	class WorkflowDirectRecordingInfo
	{
		public int startOptionWithoutMainWindow = -1;
		public int buttonFunctionChangeREVtoREW = -1;
	}

	class WorkflowLoggingInfo
	{
		public int functionEnable = -1;
		public string folderPath;
		public string filePrefix;
		public string fileSuffix;
	}

	/// <summary>ユーザ設定(ファンクションキー)</summary>
	class UserSetting
	{
		public int ENABLE_FUNCTION_KEYS = -1;
		public int FUNCTION_KEY_DISABLE = -1;
		public int FUNCTION_KEY_PLAY_STOP = -1;
		public int FUNCTION_KEY_FF = -1;
		public int FUNCTION_KEY_REW = -1;
		public int FUNCTION_KEY_VOLUME = -1;
		public int FUNCTION_KEY_SPEED = -1;
	}

	class MailFtpEmail
	{
		/// <summary>
		/// Null until assigned; holds MailProfile items.
		/// </summary>
		public ArrayList profileList;			// MailProfile
	}

	class MailFtpFTP
	{
		public ArrayList profileList;			// FtpProfile
	}

	class MailFtpSendReceive
	{
		public int automaticallySend = -1;
		public int sendFunction = -1;
		public int sendInterval = -1;
		public int automaticallyReceive = -1;
		public int receiveInterval = -1;
	}

	class MailFtpPopSmtpAddress
	{
		public ArrayList mailAddressList;		// MailAddress
	}

	class MailAddress
	{
		public string name;
		public string address;
	}

	class MailProfile
	{
		public int id = -1;
		public string profileName;
		public int protocol = -1;
		public int defaultMail = -1;
		public string userName;
		public string address;
		public string accountName;
		public string password;
		public string POP3;
		public int POPPortNumber = -1;
		public string SMTP;
		public int SMTPPortNumber = -1;
		public int SMTPAuth = -1;
		public int SMTPAuthType = -1;
		public string SMTPAuthAccountName;
		public string SMTPAuthPassword;
		public int delivery = -1;
		public int dialupConnection = -1;
		public string dialupConnectionName;
	}

	class FtpProfile
	{
		public int id = -1;
		public string profileName;
		public string ftpAddress;
		public int ftpPortNumber = -1;
		public string ftpUserID;
		public string ftpPassword;
		public string audioFolder;
		public string documentFolder;
		public int deleteAudioFile = -1;
		public int useReceive = -1;
	}

	/// <summary>カスタムフォルダ一覧</summary>
	class CustomFolderList
	{
		/// <summary>
		/// Created empty, so both registration methods can add at once.
		/// </summary>
		public ArrayList customFolderList = new ArrayList();	// CustomFolder

		/// <summary>既存(R6)のカスタムフォルダを登録する</summary>
		public void SetCustomFolder(uint id, string name, string fullPath)
		{
			CustomFolder folder = new CustomFolder();
			folder.id = id;
			folder.name = name;
			folder.fullPath = fullPath;
			customFolderList.Add(folder);
		}

		/// <summary>R4のカスタムフォルダを登録する。同名が既にあればそれを使い、無ければ空いている最小のフォルダ種別(1000～)を割り当てる</summary>
		public void SetNewCustomFolder(string name, string fullPath)
		{
			// New R4 folders get type numbers from 1000 up.
			uint id = 1000;
			// Name match is exact and case-sensitive; on a match nothing is added and the new
			// fullPath is dropped.
			foreach (CustomFolder folder in customFolderList)
			{
				if (folder.name == name)
				{
					return;
				}
			}
			// Takes the lowest number from 1000 not in use, filling gaps: with 1000, 1001 and 1005
			// taken, id ends at 1002.
			while (Array.Exists(customFolderList.ToArray(), f => ((CustomFolder)f).id == id))
			{
				id++;
			}
			SetCustomFolder(id, name, fullPath);
		}
	}
}
