/*
 * Carries one user's R4 dictation-module settings over to the R5 option format by reading registry
 * values into fields shared with the base converter, then writing them all out as XML.
 * R4OptionConveterDM is the only entry point shown here. When IsExec allows it, it calls a fixed
 * sequence of readers for the mail/FTP, folder, workflow, send-receive and user sections. After
 * that it calls SetAllDataToXML and sets the apply flag. Each reader rebuilds its own shared
 * field, and later steps depend on earlier ones. For example, the folder-list step appends entries
 * from tempCustomFolderList after the custom-folder step has run. Current-user and all-users data
 * come from CommonRegKey and CommonRegKey2, gated by isConvertCurrentUser and isConvertAllUsers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using System.Reflection;
using Microsoft.Win32;
using OptionManagement;


namespace OptionManagementR4Updater
{
	/// <summary>
	/// R4からR5への引き継ぎ(DM専用)
	/// </summary>
	class R4OptionConvertDM : R4OptionConverter
	{
	
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="optionManager">OptionManagerのインスタンス</param>
		/// <param name="mType">動作モード</param>
		public R4OptionConvertDM( OptionManager optionManager, ModuleType mType )
			: base( optionManager, mType )
		{
			// Beyond the base constructor, the only extra work is a debug log entry.
			WriteLogMessage( "DEBUG_INFO" );
		}

		/// <summary>
		/// R4からR5への引き継ぎコンバート処理(DM専用)
		/// </summary>
		/// <returns>正常に終了したか異常終了したか</returns>
		public int R4OptionConveterDM()
		{
			WriteLogMessageStart( "R4OptionConvert", "R4OptionConveterDM" );
			// When IsExec returns false, the method logs that the options are already inherited
			// and returns 0 without reading the registry, writing XML or touching the apply flag.
			bool isApplyed = IsExec();
			if ( !isApplyed )
			{
				WriteLogMessage( "オプション継承済み（DM)" );
				WriteLogMessageEnd();
				return 0;
			}

			//MAILFTPセクション取得
			GetMailFtpPopSmtpAddress();
			GetCustomFolderInfo();
			GetMailFtpMail();
			GetMailFtpFTP();
			// This runs after GetCustomFolderInfo because IntiFolderList, called inside it,
			// appends the entries held in tempCustomFolderList.
			GetFolderDesignFolderList();

			//Workflowセクション取得
			GetWorkflowGeneral();
			GetWorkflowDownload();
			GetWorkflowDownloadRename();
			GetWorkflowAuthor();
			GetWorkflowWroktype();
			GetWorkflowReceive();
			GetWorkflowDirectRecording();
			GetWorkflowLogging();

			//送受信設定取得
			GetSendReceive();

			//ユーザ設定取得
			GetUserSetting();

			//xmlに出力
			SetAllDataToXML();
			// The apply flag is set only after SetAllDataToXML returns, so a run that stops before
			// the XML step leaves the flag unchanged.
			SetApplyFlag(1);

			WriteLogMessageEnd();
			// The return value is 0 on both paths; the -1 results some readers return when a key
			// is missing are not checked here.
			return 0;
		}

		/// <summary>
		/// フォルダリスト初期化
		/// </summary>
		/// <returns></returns>
		protected int IntiFolderList()
		{
			// Builds 14 fixed entries in this order: the download tray, folders A to G, the
			// document tray, the documents folder, sent items, backup, the message tray and the
			// finished folder. Custom folders follow them. Each fixed entry stores registry value
			// names, not values, and null marks a setting the folder does not have.
			WriteLogMessageStart("R4OptionConvert", "IntiFolderList");

			// A new ArrayList replaces any earlier list, so calling this again does not duplicate
			// entries.
			folderDesignFolderList.folderList = new ArrayList();
			FolderList elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_DownloadTray;		//	ダウンロードトレイ
			elemFolderList.keyFolderEnable = "DownTrayEnable";
			// The download tray has only an enable value name, with no path or display name to
			// read.
			elemFolderList.keyFolderPath = null;
			elemFolderList.keyFolderName = null;
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_FolderA;		//	フォルダA情報
			elemFolderList.keyFolderEnable = "FolderAEnable";
			elemFolderList.keyFolderPath = "FolderAPath";
			elemFolderList.keyFolderName = "FolderAName";
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_FolderB;		//	フォルダB情報
			elemFolderList.keyFolderEnable = "FolderBEnable";
			elemFolderList.keyFolderPath = "FolderBPath";
			elemFolderList.keyFolderName = "FolderBName";
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_FolderC;		//	フォルダC情報
			elemFolderList.keyFolderEnable = "FolderCEnable";
			elemFolderList.keyFolderPath = "FolderCPath";
			elemFolderList.keyFolderName = "FolderCName";
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_FolderD;		//	フォルダD情報
			elemFolderList.keyFolderEnable = "FolderDEnable";
			elemFolderList.keyFolderPath = "FolderDPath";
			elemFolderList.keyFolderName = "FolderDName";
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_FolderE;		//	フォルダE情報
			elemFolderList.keyFolderEnable = "FolderEEnable";
			elemFolderList.keyFolderPath = "FolderEPath";
			elemFolderList.keyFolderName = "FolderEName";
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_FolderF;		//	フォルダF情報
			elemFolderList.keyFolderEnable = "FolderFEnable";
			elemFolderList.keyFolderPath = "FolderFPath";
			elemFolderList.keyFolderName = "FolderFName";
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_FolderG;		//	フォルダG情報
			elemFolderList.keyFolderEnable = "FolderGEnable";
			elemFolderList.keyFolderPath = "FolderGPath";
			elemFolderList.keyFolderName = "FolderGName";
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_DocumentTray;	//	ドキュメントトレイ
			elemFolderList.keyFolderEnable = "DocumentFolderEnable";
			elemFolderList.keyFolderPath = null;
			elemFolderList.keyFolderName = null;
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_DocumentsFolder;	//	ドキュメント情報
			// The documents folder shares its enable value name with the document tray, so both
			// follow the same R4 switch.
			elemFolderList.keyFolderEnable = "DocumentFolderEnable";
			elemFolderList.keyFolderPath = "DocumentsPath";
			elemFolderList.keyFolderName = null;
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_SentItemsFolder;	//	送信済み情報
			elemFolderList.keyFolderEnable = "SentItemEnable";
			elemFolderList.keyFolderPath = "SentItemsPath";
			elemFolderList.keyFolderName = null;
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_BackupFolder;	//	バックアップ情報
			elemFolderList.keyFolderEnable = "BackupEnable";
			elemFolderList.keyFolderPath = "BackupPath";
			elemFolderList.keyFolderName = null;
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_MessageTray;	//	メッセージトレイ情報
			elemFolderList.keyFolderEnable = "MessageTrayEnable";
			elemFolderList.keyFolderPath = "MessageTrayPath";
			elemFolderList.keyFolderName = null;
			folderDesignFolderList.folderList.Add(elemFolderList);

			elemFolderList = new FolderList();
			elemFolderList.folderType = (uint)FolderType.DM_FinishedFolder;	//	奉仕終了情報
			elemFolderList.keyFolderEnable = "FinishedEnable";
			elemFolderList.keyFolderPath = "TransEndPath";
			elemFolderList.keyFolderName = null;
			folderDesignFolderList.folderList.Add(elemFolderList);

			// Custom folders use their own id as folderType and copy name and path straight into
			// the attribute fields rather than naming registry values.
			foreach (CustomFolder cst in tempCustomFolderList.customFolderList)
			{
				WriteLogMessage( "DEBUG_INFO" );
				FolderList custom = new FolderList();
				custom.folderType = cst.id;
				custom.attributesName = cst.name;
				custom.attributesPath = cst.fullPath;
				folderDesignFolderList.folderList.Add(custom);
				WriteLogMessage( "DEBUG_INFO" );
			}
			WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// Both outputs start at their "not specified" defaults. They change only when all-users
		/// conversion is on, the download key exists, DownloadFolderSpecify is 1 and
		/// DownloadFolderName is present.
		/// </summary>
		protected void GetAdvancedDownload(out bool isAdvancedDownload, out uint folderType)
		{
			isAdvancedDownload = false;
			folderType = (uint)FolderType.Unknown;

			if ( isConvertAllUsers == false )
			{
				return;
			}
			RegistryKey rk = CommonRegKey2.OpenSubKey(RegkeyDownload2, false);
			if (rk == null)
			{
				return;
			}
			object val = rk.GetValue("DownloadFolderSpecify");
			if (val == null)
			{
				rk.Close();
				return;
			}
			// Any value other than 1 means no destination folder was chosen, so the defaults stay
			// in place.
			if ((int)val != 1)
			{
				rk.Close();
				return;
			}
			val = rk.GetValue("DownloadFolderName");
			// The key is closed before the name is checked because only the folder name is needed
			// from here on.
			rk.Close();
			if (val == null)
			{
				return;
			}

			string folderName = (string)val;
			// GetFolderType turns the stored R4 folder name into the folder type that is later
			// matched against each folderDesign entry.
			uint type = GetFolderType(folderName);
			if (type < 0)
			{
				return;
			}

			folderType = type; 

			isAdvancedDownload = true;
		}

		/// <summary>
		/// フォルダリスト取得
		/// </summary>
		/// <returns></returns>
		protected int GetFolderDesignFolderList()
		{
			WriteLogMessageStart("R4OptionConvert", "GetFolderDesignFolderList");

			// The value -1 means "not read from the registry", and a null password means the
			// general key was missing.
			string folderPassword = null;
			int formatConversionEnabled = -1;
			int autoDownload = -1;
			int backup = -1;

			// The list is rebuilt first, so every later step works on a fresh set of entries.
			IntiFolderList();

			object val = null;
			// Current-user values are read once here and then copied onto each matching folder in
			// the loop below.
			if (isConvertCurrentUser)
			{
				RegistryKey rk = CommonRegKey.OpenSubKey(RegkeyGeneral, false);
				if (rk != null)
				{
					val = rk.GetValue("Password");
					if (val != null)
					{
						byte[] bs = (byte[])val;
						string passworkDec = null;
						// The password is stored as a byte array and decrypted by
						// GetDecryptPassword.
						GetDecryptPassword(bs, out passworkDec);
						folderPassword = passworkDec;
						WriteLogMessage( "DEBUG_INFO" );
					}
					else
					{
						// A missing password becomes an empty string. Later, only a non-empty
						// password is copied to folders.
						folderPassword = "";
						WriteLogMessage( "DEBUG_INFO" );
					}
					rk.Close();
				}
				else
				{
					WriteLogMessageNoRegKey(RegkeyGeneral);
				}

				//自動ファイルダウンロード
				rk = CommonRegKey.OpenSubKey(RegkeyDownload, false);
				if (rk != null)
				{
					val = rk.GetValue("Auto");
					if (val != null)
					{
						autoDownload = (int)val;
						WriteLogMessage( "DEBUG_INFO" );
					}
					val = rk.GetValue("Wav");
					if (val != null)
					{
						// The value named Wav becomes the folder's formatConversionEnabled
						// setting.
						formatConversionEnabled = (int)val;
						WriteLogMessage( "DEBUG_INFO" );
					}
					rk.Close();
				}
				else
				{
					WriteLogMessageNoRegKey(RegkeyDownload);
				}

				//バックアップしない
				rk = CommonRegKey2.OpenSubKey(RegKeyBackupSetting2, false);
				if (rk != null)
				{
					val = rk.GetValue("BackupEnable");
					if (val != null)
					{
						backup = (int)val;
						WriteLogMessage( "DEBUG_INFO" );
					}
					rk.Close();
				}
				else
				{
					WriteLogMessageNoRegKey(RegKeyBackupSetting);
				}
			}
			foreach (FolderList folderDesign in folderDesignFolderList.folderList)
			{
				if (isConvertCurrentUser)
				{
					// The type is cast through int to FolderType. A custom folder id that matches
					// no case falls through to default.
					FolderType eFType = (FolderType)(int)folderDesign.folderType;
					switch (eFType)
					{
					// フォルダ情報
					case FolderType.DM_DownloadTray:
					case FolderType.DM_FolderA:
					case FolderType.DM_FolderB:
					case FolderType.DM_FolderC:
					case FolderType.DM_FolderD:
					case FolderType.DM_FolderE:
					case FolderType.DM_FolderF:
					case FolderType.DM_FolderG:
						// The download tray and folders A to G all receive the same three
						// user-wide values.
						folderDesign.autoDownload = autoDownload;
						folderDesign.formatConversionEnabled = formatConversionEnabled;
						folderDesign.backup = backup;
						WriteLogMessage( "DEBUG_INFO" );
						break;
					// ドキュメントトレーの情報
					case FolderType.DM_DocumentTray:
						ArrayList arrExtList = null;
						// The R4 extension list is merged into the R5 document-tray string by
						// SetSupportDocument. If GetR4SupportDocumentType could not read the list,
						// it passes null and the R5 string is kept unchanged.
						int ret = GetR4SupportDocumentType( out arrExtList );
						string strCfgDm = GetSupportDocument();
						folderDesign.supportDocumentType = SetSupportDocument(strCfgDm, arrExtList);
						WriteLogMessage( "DEBUG_INFO" );
						break;
					default:
						// Other folders are marked -1 for auto-download and format conversion;
						// their backup field is not assigned here.
						folderDesign.autoDownload = -1;
						folderDesign.formatConversionEnabled = -1;
						WriteLogMessage( "DEBUG_INFO" );
						break;
					}
				}

				if (isConvertAllUsers)
				{
					FolderList elemFolderList = null;
					elemFolderList = folderDesign;
					// GetFolderAttribute takes the entry by ref. The copies below write its
					// results back into folderDesign even if it replaces the reference with
					// another object.
					GetFolderAttribute(ref elemFolderList);
					folderDesign.attributesEnabled = elemFolderList.attributesEnabled;
					folderDesign.attributesName = elemFolderList.attributesName;
					folderDesign.attributesPath = elemFolderList.attributesPath;
					// Encryption, password and ownership are read only for folders that have a
					// path, because the two lookups below take that path.
					if (string.IsNullOrEmpty(folderDesign.attributesPath) == false)
					{
						//パスが存在する場所のみ暗号化等の設定を取得
						folderDesign.attributesEncryption = GetFolderListEncriptyon(folderDesign.attributesPath);
						if (!string.IsNullOrEmpty(folderPassword))
						{
							folderDesign.attributesPassword = folderPassword;
							WriteLogMessage( "DEBUG_INFO" );
						}
						folderDesign.attributesOwnership = GetFolderListOwnership(folderDesign.attributesPath);
						WriteLogMessage( "DEBUG_INFO" );
					}
				}
			}
			
			//送信設定を取得
			if ( R5configManagMode == 1 )
			{// AllUserでインストール
				WriteLogMessage( "AllUserでインストールされました。" );
			}
			else if (isConvertCurrentUser)
			{// CurrentUserでインストール
				// These stay "UNKOWN" when profile inheritance is off, MailType is missing or the
				// type is not recognised, and the subkey paths built below then use that text.
				string mailProtocol = "UNKOWN";
				MailType mType = MailType.UNKOWN;

				if (ActiveMailProfileInheritance )
				{
					RegistryKey rk = CommonRegKey.OpenSubKey(RegkeyMailFtpMailProfile, false);
					if (rk != null)
					{
						val = rk.GetValue("MailType");
						if (val != null)
						{
							string mailType = null;
							SetValue(ref mailType, val, "MailType");
							// The comparisons ignore case. For example, "smtp" gives MailType.SMTP
							// and the subkey prefix "E-Mail", so the advanced path becomes
							// E-Mail\Priset\Advanced.
							if ( string.Compare(mailType, "SMTP", true) == 0 )
							{
								mType = MailType.SMTP;
								mailProtocol = "E-Mail";
							}
							else if ( string.Compare(mailType, "MAPI", true) == 0 )
							{
								mType = MailType.MAPI;
								mailProtocol = "MAPI";
							}
							else if ( string.Compare(mailType, "NOTES", true) == 0 )
							{
								mType = MailType.NOTES;
								mailProtocol = "NOTES";
							}
						}
						else
						{
						    WriteLogMessage( "デフォルトメールプロトコルが取得できませんでした。" );
                        }
						rk.Close();
					}
					else
					{
						WriteLogMessageNoRegKey(RegkeyMailFtpMailProfile);
					}
				}

				bool advancedDownload = false;
				uint specifyFolderType = (uint)FolderType.DM_DownloadTray;
				// Because the parameter is out, GetAdvancedDownload overwrites the initial
				// download-tray value, so the folder compared against is the one it found, or
				// Unknown.
				GetAdvancedDownload( out advancedDownload, out specifyFolderType );
				// With a destination folder set, a single Advanced send rule goes to that one
				// folder. Otherwise each of folders A to G gets its own rule in the else branch.
				if ( advancedDownload )
				{
					int bAutoDownloadSend = 0;
					//作成先フォルダが設定されていた場合
					RegistryKey rk = CommonRegKey.OpenSubKey(RegkeyMailFtpMailProfile, false);
					if (rk != null)
					{
						RegistryKey rkPriset = rk.OpenSubKey("Priset");
						if (rkPriset != null)
						{
							val = rkPriset.GetValue("AutoSend");
							// If AutoSend cannot be read, bAutoDownloadSend stays 0 and auto-send
							// is written as off.
							SetValue(ref bAutoDownloadSend, val, "AutoSend");
							rkPriset.Close();
						}
						rk.Close();
					}
					
					rk = CommonRegKey.OpenSubKey(RegkeyMailFtpMailProfile, false);
					if (rk != null)
					{
						// For example, with MAPI these paths are MAPI\Priset\Advanced and
						// FTP\Priset\Advanced, both relative to the mail profile key.
						string SendProtocol = string.Format(@"{0}\Priset\Advanced", mailProtocol);
						string FtpProtocol = string.Format(@"{0}\Priset\Advanced", "FTP");
						WorkflowRoutingRule sendInfoAdvanced = new WorkflowRoutingRule();
						GetSendInfo(rk, mType, SendProtocol, FtpProtocol, ref sendInfoAdvanced );
						for (int iLoop = 0 ; iLoop < folderDesignFolderList.folderList.Count; iLoop++)
						{
							FolderList folderDesign = folderDesignFolderList.folderList[iLoop] as FolderList;
							if (folderDesign != null)
							{
								// Only the entry whose type equals the specified folder type
								// receives the advanced rule. The auto-send flags for mail and FTP
								// both follow AutoSend alone.
								if ( folderDesign.folderType == specifyFolderType )
								{
									//自動送信がONはそのまま代入
									if ( bAutoDownloadSend == 1 )
									{
										folderDesign.autoSendViaEmailEnabled = 1;
										folderDesign.autoSendViaFTPEnabled = 1;
									}
									else
									{
										folderDesign.autoSendViaEmailEnabled = 0;
										folderDesign.autoSendViaFTPEnabled = 0;
									}
									SetSendInfoToFolder( ref folderDesign, sendInfoAdvanced );
								}
							}
						}
						rk.Close();
					}
				}
				else
				{
					RegistryKey rkMail = CommonRegKey.OpenSubKey(RegkeyMailFtpMailProfile, false);
					if (rkMail != null)
					{
						string SendProtocol = string.Empty;
						string FtpProtocol = string.Empty;
						string folderName = string.Empty;
						for (int iLoop = 0; iLoop < folderDesignFolderList.folderList.Count; iLoop++)
						{
							FolderList folderDesign = folderDesignFolderList.folderList[iLoop] as FolderList;
							if (folderDesign != null)
							{
								FolderType paramFolderType = (FolderType)(int)folderDesign.folderType;

								switch (paramFolderType)
								{
								// フォルダカスタムフォルダ
								case FolderType.DM_FolderA:
									folderName = "FolderA";
									break;
								case FolderType.DM_FolderB:
									folderName = "FolderB";
									break;
								case FolderType.DM_FolderC:
									folderName = "FolderC";
									break;
								case FolderType.DM_FolderD:
									folderName = "FolderD";
									break;
								case FolderType.DM_FolderE:
									folderName = "FolderE";
									break;
								case FolderType.DM_FolderF:
									folderName = "FolderF";
									break;
								case FolderType.DM_FolderG:
									folderName = "FolderG";
									break;
								default:
									folderName = string.Empty;
									break;
								}

								// Trays and custom folders get an empty name and are skipped, so
								// only folders A to G get per-folder send settings.
								if ( string.IsNullOrEmpty( folderName ) == false )
								{
									int bAutoDownloadSend = 0;
									int bAutoDownloadCat = 0;
									//作成先フォルダが設定されていた場合
									RegistryKey rk = CommonRegKey.OpenSubKey( RegkeyMailFtpMailProfile, false );
									if ( rk != null )
									{
										RegistryKey rkPriset = rk.OpenSubKey("Priset");
										if ( rkPriset != null )
										{
											val = rkPriset.GetValue("AutoSend");
											// Both AutoSend and the folder's own value must be
											// read successfully. If either read fails, the
											// folder's send fields are left unset.
											if ( SetValue(ref bAutoDownloadSend, val, "AutoSend") == true )
											{
												val = rkPriset.GetValue(folderName);
												if ( SetValue(ref bAutoDownloadCat, val, folderName) == true )
												{
													// Both switches must be 1 to enable auto-send. For
													// example, AutoSend=1 with FolderB=0 turns auto-send
													// off, but FolderB's recipients are still copied
													// below.
													if ( bAutoDownloadSend == 1 && bAutoDownloadCat == 1 )
													{
														folderDesign.autoSendViaEmailEnabled = 1;
														folderDesign.autoSendViaFTPEnabled = 1;
													}
													else
													{
														folderDesign.autoSendViaEmailEnabled = 0;
														folderDesign.autoSendViaFTPEnabled = 0;
													}
													// For example, with MAPI and FolderC these become
													// MAPI\Priset\FolderC and FTP\Priset\FolderC.
													SendProtocol = string.Format(@"{0}\Priset\{1}", mailProtocol, folderName);
													FtpProtocol = string.Format(@"{0}\Priset\{1}", "FTP", folderName);

													WorkflowRoutingRule sendInfo = new WorkflowRoutingRule();
													// Send details are read under rkMail, which stays
													// open for the whole loop, while rk is reopened for
													// each folder only to read the Priset switches.
													GetSendInfo(rkMail, mType, SendProtocol, FtpProtocol, ref sendInfo );
													SetSendInfoToFolder( ref folderDesign, sendInfo);
												}
											}
											rkPriset.Close();
										}
										rk.Close();
									}
								}
							}
						}
						rkMail.Close();
					}
				}
			}
			WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// 宛先抽出
		/// </summary>
		/// <param name="rk"></param>
		/// <param name="mailType"></param>
		/// <param name="keyMail"></param>
		/// <param name="keyFtp"></param>
		/// <param name="sendInfo"></param>
		protected void GetSendInfo(RegistryKey rk, MailType mailType, string keyMail, string keyFtp, ref WorkflowRoutingRule sendInfo )
		{
			// The mail and FTP subkeys are opened separately under rk. If either one is missing,
			// that part of sendInfo keeps whatever the caller's new WorkflowRoutingRule held.
			RegistryKey rkMail = null;

			rkMail = rk.OpenSubKey( keyMail );
			if( rkMail != null )
			{
				GetSendInfoMail( rkMail, mailType, ref sendInfo );
				rkMail.Close();
			}

			rkMail = rk.OpenSubKey( keyFtp );
			if( rkMail != null )
			{
				// GetFtp fills the FTP receiver list in place of whatever list sendInfo held
				// before.
				GetFtp( rkMail, out sendInfo.ftpReceiverList );
				rkMail.Close();
			}
		}

		/// <summary>
		/// Reads subject and body through SetValue, then fills the BCC, CC and TO lists with
		/// GetToCcBcc using the mail type chosen by the caller.
		/// </summary>
		protected void GetSendInfoMail(RegistryKey rk, MailType mailType, ref WorkflowRoutingRule sendInfo )
		{
			object val = null;

			//件名
			val = rk.GetValue("Subject");
			SetValue(ref sendInfo.subject, val, "Subject" );
			//本文
			val = rk.GetValue("Message");
			SetValue(ref sendInfo.body, val, "Message" );
			//BCC
			GetToCcBcc( mailType, rk, "BCC", out sendInfo.mailBccReceiverList );
			//CC
			GetToCcBcc( mailType, rk, "CC", out sendInfo.mailCcReceiverList );
			//TO
			GetToCcBcc( mailType, rk, "TO", out sendInfo.mailToReceiverList );
		}

		/// <summary>
		/// フォルダに送信情報をセットする
		/// </summary>
		/// <param name="folder">送信情報を書き込むフォルダ情報</param>
		/// <param name="sendInfo">送信情報</param>
		protected void SetSendInfoToFolder( ref FolderList folder, WorkflowRoutingRule sendInfo )
		{
			// chk1 records whether any mail recipients exist and chk2 whether any FTP destinations
			// exist. All four lists in sendInfo must be non-null, because their Count is read.
			bool chk1 = false;
			bool chk2 = false;
			//送信設定が空欄の場合タグを作成しない
			//メールの送信設定があるかどうか
			folder.sendViaEmailTo = null;
			folder.sendViaEmailCc = null;
			folder.sendViaEmailBcc = null;
			folder.sendViaFtp = null;	

			if (sendInfo.mailBccReceiverList.Count > 0 || sendInfo.mailCcReceiverList.Count > 0 || sendInfo.mailToReceiverList.Count > 0)
			{
				chk1 = true;
			}
			//FTPの送信設定があるかどうか
			if (sendInfo.ftpReceiverList.Count > 0)
			{
				chk2 = true;
			}

			//メール送信、FTP送信共に設定なし
			if (chk1 == false && chk2 == false)
			{
				return;
			}

			//メール送信設定のみあり
			if ( chk1 == true && chk2 == false )
			{
				folder.sendViaEmailTo = sendInfo.mailToReceiverList;
				folder.sendViaEmailCc = sendInfo.mailCcReceiverList;
				folder.sendViaEmailBcc = sendInfo.mailBccReceiverList;

				// The body and subject are copied only when there is at least one mail recipient;
				// an FTP-only rule leaves them as they were.
				folder.autoSendViaEmailBody = sendInfo.body;
				folder.autoSendViaEmailSubject = sendInfo.subject;
				return;
			}
			//メール送信なしFTP送信あり
			if ( chk1 == false )
			{
				if ( chk2 == true )
				{
					folder.sendViaFtp = sendInfo.ftpReceiverList;
					return;
				}
			}
			//メール送信、FTP送信共にあり
			if ( chk1 == true )
			{
				if ( chk2 == true )
				{
					folder.sendViaEmailTo = sendInfo.mailToReceiverList;
					folder.sendViaEmailCc = sendInfo.mailCcReceiverList;
					folder.sendViaEmailBcc = sendInfo.mailBccReceiverList;

					folder.autoSendViaEmailBody = sendInfo.body;
					folder.autoSendViaEmailSubject = sendInfo.subject;
					folder.sendViaFtp = sendInfo.ftpReceiverList;
				}
			}
		}

		/// <summary>
		/// 作成者ID取得
		/// </summary>
		/// <returns></returns>
		protected int GetWorkflowAuthor()
		{
			WriteLogMessageStart("R4OptionConvert", "GetWorkflowAuthor");
			// A new object replaces any earlier author list, even when the method then returns -1
			// because the key is missing.
			workflowAuthor = new WorkflowAuthorInfo();

			RegistryKey rk = null;
			object val = null;

			rk = CommonRegKey.OpenSubKey(RegkeyJobDataSetting, false);
			if ( rk == null )
			{
				WriteLogMessageNoRegKey( RegkeyJobDataSetting );
				WriteLogMessageEnd();
				return -1;
			}
			// Values JobDataAuthor1 to JobDataAuthor10 are read in order, and missing ones are
			// skipped. For example, if only 1 and 3 exist, the list has two entries at indexes 0
			// and 1.
			for ( int i = 1; i <= 10 ; i++ )
			{
				WriteLogMessage( "DEBUG_INFO" );
				string keyName = string.Format("JobDataAuthor{0}",i);
				val = rk.GetValue( keyName );
				if ( val != null )
				{
					workflowAuthor.authorID.Add((string)val);
					WriteLogMessage( "DEBUG_INFO" );
				}
				else
				{
					WriteLogMessage( "DEBUG_INFO" );
				}
			}
			rk.Close();
			WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// 業務内容取得
		/// </summary>
		/// <returns></returns>
		protected int GetWorkflowWroktype()
		{
			WriteLogMessageStart("R4OptionConvert", "GetWorkflowWroktype");

			workflowWorkType = new WorkflowWorkTypeInfo();
			RegistryKey rk = null;
			object val = null;

			rk = CommonRegKey.OpenSubKey(RegkeyJobDataSetting, false);
			if ( rk == null )
			{
				WriteLogMessageNoRegKey( RegkeyJobDataSetting );
				WriteLogMessageEnd();
				return -1;
			}
			// The same ten-slot scan as for authors, using JobDataWork1 to JobDataWork10, with
			// missing slots skipped.
			for ( int i = 1; i <= 10 ; i++ )
			{
				string keyName = string.Format("JobDataWork{0}",i);
				val = rk.GetValue( keyName );
				if ( val != null )
				{
					workflowWorkType.workTypeID.Add((string)val);
					WriteLogMessage( "DEBUG_INFO" );
				}
				else
				{
					WriteLogMessage( "DEBUG_INFO" );
				}
			}
			rk.Close();
			WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// 直接入稿取得
		/// </summary>
		/// <returns></returns>
		protected int GetWorkflowDirectRecording()
		{
			WriteLogMessageStart("R4OptionConvert", "GetWorkflowDirectRecording");
			workflowDirectRecording = new WorkflowDirectRecordingInfo();

			RegistryKey rk = null;
			object val = null;

			rk = CommonRegKey.OpenSubKey(RegkeyRemoteDirectrec, false);
			if ( rk == null )
			{
				WriteLogMessageNoRegKey(RegkeyRemoteDirectrec);
				WriteLogMessageEnd();
				return -1;
			}

			// A missing value defaults to 0, so both direct-recording options come out off when R4
			// never stored them.
			val = rk.GetValue("AutoStartRemoteWindow", 0);
			workflowDirectRecording.startOptionWithoutMainWindow = (int)val;

			val = rk.GetValue("RemoteDirectrecReview", 0);
			workflowDirectRecording.buttonFunctionChangeREVtoREW = (int)val;

			WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// ドキュメント受信取得
		/// </summary>
		/// <returns></returns>
		protected int GetWorkflowReceive()
		{
			WriteLogMessageStart("R4OptionConvert", "GetWorkflowReceive");

			workflowReceive = new WorkflowReceiveInfo();
			RegistryKey rk = null;
			object val = null;

			rk = CommonRegKey.OpenSubKey(RegkeyDocuments, false);
			if ( rk == null )
			{
				WriteLogMessageNoRegKey(RegkeyDocuments);
				WriteLogMessageEnd();
				return -1;
			}

			// The master switch FunctionEnable gates the e-mail, FTP and extension settings below;
			// each stays off unless it is 1.
			val = rk.GetValue("FunctionEnable", 0);
			int FunctionEnable = (int)val;		// 非対応文書自動受信

			val = rk.GetValue("E-mailEnable", 0);
			int EmailEnable = (int)val;			// E-MAIL経由で受信

			val = rk.GetValue("FTPEnable", 0);
			int FTPEnable = (int)val;			// FTP経由で受信

			val = rk.GetValue("NotDSSEnable", 0);
			int NotDSSEnable = (int)val;		// DSS以外の文書を除く

			// When ChangeEnable is absent, it defaults to 1, so colour marking comes out enabled.
			val = rk.GetValue("ChangeEnable", 1);
			workflowReceive.changeColor = (int)val;	// 受信してから　n　日以上できていない文書を赤色で表示するを暗黙チェックにしなくてはいけない

			val = rk.GetValue("Change Color Day", "72");
			int colorHours = -1;
			// The hours are stored as text. For example, "48" gives 48, while a missing value
			// gives "72" and so 72. Text that does not parse, such as "abc", also falls back to
			// 72.
			bool ret = Int32.TryParse((string)val, out colorHours );

			// 数字文字列への変換に失敗したら72をセット
			if ( ret == true )
			{
				workflowReceive.changeColorHours = colorHours;	// 受信してから　何日以上できていない文書を赤色で表示する
				WriteLogMessage( "DEBUG_INFO" );
			}
			else
			{
				workflowReceive.changeColorHours = 72;	// 受信してから　何日以上できていない文書を赤色で表示する
				WriteLogMessage( "DEBUG_INFO" );
			}

			if (FunctionEnable == 1 && EmailEnable == 1)
			{
				workflowReceive.documentEmail = 1;		 //	E-MAIL経由で受信する
				WriteLogMessage( "DEBUG_INFO" );
			}
			else
			{
				workflowReceive.documentEmail = 0;
				WriteLogMessage( "DEBUG_INFO" );
			}

			if (FunctionEnable == 1 && FTPEnable == 1)
			{
				workflowReceive.documentFTP = 1;			 //	FTP経由で受信する
				WriteLogMessage( "DEBUG_INFO" );
			}
			else
			{
				workflowReceive.documentFTP = 0;
				WriteLogMessage( "DEBUG_INFO" );
			}

			//拡張子情報（valueは全て暗黙的にEnable)
			RegistryKey subRk = null;
			subRk = rk.OpenSubKey( "Type" );
			if ( subRk != null )
			{
				WriteLogMessage( "DEBUG_INFO" );
				// EntryCount sets how many ExtNNN values are read; a missing count means 0 and
				// leaves an empty list.
				val = subRk.GetValue( "EntryCount", 0 );
				int count = (int) val;

				WriteLogMessage( "DEBUG_INFO" );
				workflowReceive.documentExtList = new ArrayList();

				for ( int i = 1; i <= count ; i++ )
				{
					// ＥＸＴ全種類ループ
					string keyName = string.Format("Ext{0:000}",i);
					val = subRk.GetValue(keyName);
					WriteLogMessage( "DEBUG_INFO" );
					string regEXT = null;
					string strEXT = (string)val;
					int dotpos = strEXT.LastIndexOf(".");
					// Only text after the last dot is kept when the dot is not the first
					// character. For example, "sample.doc" gives "doc", but ".doc" has its dot at
					// 0 and stays ".doc".
					if (dotpos > 0)
					{
						regEXT = strEXT.Remove(0, dotpos + 1);
						WriteLogMessage( "DEBUG_INFO" );
					}
					else
					{
						regEXT = strEXT;
						WriteLogMessage( "DEBUG_INFO" );
					}

					ExtentionList elemExtsion = new ExtentionList();
					elemExtsion.extention = regEXT;
					// All extensions share one enable value, taken from FunctionEnable and
					// NotDSSEnable together.
					if (FunctionEnable == 1 && NotDSSEnable == 1)
					{
						elemExtsion.enable = 1;
						WriteLogMessage( "DEBUG_INFO" );
					}
					else
					{
						elemExtsion.enable = 0;
						WriteLogMessage( "DEBUG_INFO" );
					}

					workflowReceive.documentExtList.Add(elemExtsion);
					WriteLogMessage( "DEBUG_INFO" );
				}
				subRk.Close();
			}
			else
			{
				WriteLogMessageNoRegKey("Type");
			}
			rk.Close();
			WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// R4から拡張子情報リストを取得する
		/// </summary>
		/// <param name="arrExtList">拡張子情報リストを返却するための引数</param>
		/// <returns></returns>
		private int GetR4SupportDocumentType( out System.Collections.ArrayList arrExtList )
		{
			WriteLogMessageStart("R4OptionConvert", "GetR4SupportDocumentType");

			// arrExtList stays null when the Documents key or its Type subkey is missing.
			// SetSupportDocument treats null as "nothing to add".
			arrExtList = null;

			RegistryKey rk = null;
			object val = null;

			rk = CommonRegKey.OpenSubKey(RegkeyDocuments, false);
			if ( rk == null )
			{
				WriteLogMessageNoRegKey(RegkeyDocuments);
				WriteLogMessageEnd();
				return -1;
			}

			//拡張子情報
			RegistryKey subRk = null;
			subRk = rk.OpenSubKey( "Type" );
			if ( subRk != null )
			{
				val = subRk.GetValue( "EntryCount", 0 );
				int count = (int) val;

				arrExtList = new ArrayList();

				for ( int i = 1; i <= count ; i++ )
				{ // ＥＸＴ全種類ループ
					string keyName = string.Format("Ext{0:000}",i);
					WriteLogMessage( "拡張子情報を取得" );
					// The empty-string default makes a missing ExtNNN value add an empty extension
					// instead of a null.
					val = subRk.GetValue( keyName, "" );
					string regEXT = null;
					string strEXT = (string)val;
					int dotpos = strEXT.LastIndexOf(".");
					if (dotpos > 0)
					{
						regEXT = strEXT.Remove(0, dotpos + 1);
						WriteLogMessage( "拡張子を編集して使用する" );
					}
					else
					{
						regEXT = strEXT;
						WriteLogMessage( "取得した値を拡張子として使用する" );
					}

					arrExtList.Add( regEXT );

					WriteLogMessage( "拡張子を登録" );
				}
				subRk.Close();
			}
			else
			{
				WriteLogMessageNoRegKey( "Type" );
			}
			rk.Close();
			WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// 送受信設定を取得
		/// </summary>
		/// <returns></returns>
		protected int GetSendReceive()
		{
			WriteLogMessageStart("R4OptionConvert", "GetSendReceive");

			mailFtpSendReceive = new MailFtpSendReceive();
			RegistryKey rk = null;
			object val = null;

			rk = CommonRegKey.OpenSubKey(RegkeyGeneral, false);
			if (rk == null)
			{
				WriteLogMessageNoRegKey(RegkeyGeneral);
				WriteLogMessageEnd();
				return -1;
			}
			val = rk.GetValue("AutoSendReceive", 0);
			mailFtpSendReceive.automaticallySend = (int)val;

			if ( mailFtpSendReceive.automaticallySend == 1 )
			{
				// sendFunction is 2 when automatic send/receive is on and 1 otherwise.
				mailFtpSendReceive.sendFunction = 2;
				WriteLogMessage( "sendFunction = 2" );
			}
			else
			{
				mailFtpSendReceive.sendFunction = 1;
				WriteLogMessage( "sendFunction = 1" );
			}
			
			// Send and receive read the same value names and differ only in their defaults when a
			// value is absent: 0 for the send interval and 1 for the receive interval.
			val = rk.GetValue("SendReceiveTime", 0);
			mailFtpSendReceive.sendInterval = (int)val;

			val = rk.GetValue("AutoSendReceive", 0);
			mailFtpSendReceive.automaticallyReceive = (int)val;

			val = rk.GetValue("SendReceiveTime", 1);
			mailFtpSendReceive.receiveInterval = (int)val;
			rk.Close();
			WriteLogMessageEnd();
			return 0;
		}

		/// <summary>
		/// ユーザ設定(cfgDM.xml)から対応文書拡張子を取得する
		/// </summary>
		/// <returns>対応文書拡張子文字列</returns>
		protected string GetSupportDocument()
		{
			WriteLogMessageStart("R4OptionConvert", "GetSupportDocument");

			string strSupportDocument = null;

			System.Collections.ArrayList al = null;
			// Every folder in the cached R5 configuration is scanned. If more than one is a
			// document tray, the last one wins, and the result is null if none matches.
			cacheOptionManagerData.GetCfgFdFolderList( out al );
			foreach ( CfgFdFolder cfgFdFolder in al )
			{
				WriteLogMessage( "フォルダ検索" );
				if ( cfgFdFolder.uiType == (uint)DssFolder.DocumentTray )
				{
					strSupportDocument = cfgFdFolder.strSupprotDocumentType;
					WriteLogMessage( "DocumentTypeを発見" );
					WriteLogMessage( "DocumentTypeの拡張子情報を取得" );
				}
			}
			WriteLogMessageEnd();
			return strSupportDocument;
		}

		/// <summary>
		/// R4から取得した対応文書の拡張子リストをR5形式に変換する
		/// </summary>
		/// <param name="value">R5から取得した特定の文字列</param>
		/// <param name="arrExtList">R4から取得した拡張子情報リスト</param>
		/// <returns>変換後の対応文書拡張子文字列</returns>
		protected string SetSupportDocument( string value, ArrayList arrExtList )
		{
			WriteLogMessageStart("R4OptionConvert", "SetSupportDocument");

			// The result starts as the R5 string, and R4 extensions are appended after it,
			// separated by semicolons.
			string retStr = value;
			string str = value;
			string[] strSupportDocumentType = str.Split(new Char[] { ';' });
			int suppotdocNum = strSupportDocumentType.Length;

			if ( arrExtList == null )
			{
				WriteLogMessage( "登録するものが一件も存在しない。" );
				WriteLogMessageEnd();
				return retStr;
			}

			foreach ( string strEXT in arrExtList )
			{
				bool exists = false;
				WriteLogMessage( "DEBUG_INFO" );
				for ( int i = 0; suppotdocNum > i ; i++ )
				{
					// Matching ignores case. For example, value "doc;txt" with R4 list
					// ["DOC","wav"] returns "doc;txt;wav".
					if ( string.Compare(strSupportDocumentType[i], strEXT, true) == 0 )
					{
						exists = true;
						WriteLogMessage( "拡張子が一致" );
						break;
					}
				}
				// Only the original split parts are checked, not extensions appended earlier in
				// this loop, so ["wav","WAV"] would append both.
				if ( exists == false )
				{
					retStr = string.Format("{0};{1}", retStr, strEXT);
					WriteLogMessage( "拡張子を追加" );
				}
			}
			
			WriteLogMessageEnd();
			return retStr;
		}

		
		protected int GetWorkflowLogging()
		{
			// The R4-option log settings key is tried first. Only when that call returns nonzero
			// is the plain module key tried, and the result of the last call made is returned.
			int result = GetLogFileSetting( @"SOFTWARE\Minoza\DSSPlayerPro\Dictation ModuleR4Option\LogFileSetting" );
			if ( result != 0 )
			{
				result = GetLogFileSetting( @"SOFTWARE\Minoza\DSSPlayerPro\Dictation Module\LogFileSetting" );
			}
			return result;
		}
	}
}
