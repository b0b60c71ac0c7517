/*
 * Reads this module's older registry settings for mail, FTP, folders, workflow, user and
 * send/receive options into the converter's shared option structures, then stores them as XML and
 * marks the import as done. R4OptionConveterTM drives the run: it checks the apply flag, calls the
 * Get steps in a fixed order, and each step replaces one structure held by the base class.
 * IntiFolderList builds the folder list that GetFolderDesignFolderList then fills, and it copies
 * tempCustomFolderList into that list. The registry keys are read through CommonRegKey and opened
 * read-only, so the conversion only reads the registry and writes its results through the base
 * class.
 */
using System;
using System.Collections;
using Microsoft.Win32;
using OptionManagement;

namespace OptionManagementR4Updater
{
    /// <summary>
    /// TM
    /// </summary>
    class R4OptionConvertTM : R4OptionConverter
    {
        /// <summary>
        /// Only passes both arguments to the base class and logs entry and exit. No registry work
        /// happens until R4OptionConveterTM is called.
        /// </summary>
        public R4OptionConvertTM(OptionManager optionManager, ModuleType mType)
            : base(optionManager, mType)
        {
            WriteLogMessageStart("R4OptionConvert", "R4OptionConvert");
            WriteLogMessageEnd();
        }

        /// <summary>
        /// [構造体：->優先度設定]
        /// </summary>
        /// <returns></returns>
        public int R4OptionConveterTM()
        {
            // Returns 0 both when the import is skipped and when it completes. The return codes of
            // the individual steps are not checked, so a step that returns -1 for a missing key
            // leaves its structure freshly allocated and the run goes on to the next step.
            WriteLogMessageStart("R4OptionConvert", "R4OptionConveterTM");
            // option apply フラグを読み込み
            bool bApply = IsExec();
            // IsExec returning false means the settings were already carried over, so the method
            // returns before any structure or XML is touched.
            if (bApply == false)
            {
                // 既に移行済みの場合
                // 移行せず終了
                WriteLogMessage("オプション継承済み（TM)");
                WriteLogMessageEnd();
                return 0;
            }

            try
            {
                GetMailFtpPopSmtpAddress();
                GetCustomFolderInfo();
                GetMailFtpMail();
                GetMailFtpFTP();
                // Through IntiFolderList, this step copies tempCustomFolderList into the folder
                // design list. Any step that fills that list must stay ahead of this call.
                GetFolderDesignFolderList();
                GetWorkflowGeneral();
                GetWorkflowDownload();
                GetWorkflowDownloadRename();
                GetWorkflowReceive();
                GetWorkflowNotification();
                GetWorkflowRouting();
                GetWorkflowTranscription();
                GetWorkflowLogging();
                GetUserSetting();
                GetSendReceive();
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its stack trace, so the caller
                // sees the original failure after this log entry.
                WriteLogMessage("DEBUG_INFO");
                // a failed step writes nothing and sets no apply flag, so the next start imports again
                throw;
            }

            // R5のXMLデータを格納
            SetAllDataToXML();

            // 転送処理をしないように設定
            SetApplyFlag(1);

            // This line is reached only after SetAllDataToXML and SetApplyFlag(1) have both
            // returned. The flag is set after the data is written, so a failure while writing
            // leaves the flag unset.
            WriteLogMessageEnd();
            return 0;
        }

        /// <summary>
        /// フォルダリスト初期化
        /// </summary>
        /// <returns></returns>
        protected int IntiFolderList()
        {
            // Replaces the folder list rather than clearing it, so calling this again does not
            // duplicate entries. The fixed entries come first in this order: download tray,
            // folders A to G, inbox, documents, sent items, finished and received, then my work,
            // followed by the custom folders. The key fields hold registry value names kept on
            // each entry for the later attribute lookup. A null key means the folder has no such
            // value.
            WriteLogMessageStart("R4OptionConvert", "R4OptionConveterTM");
            // リストを再確保する
            folderDesignFolderList.folderList = new ArrayList();

            //ダウンロードフォルダ
            FolderList folderListDT = new FolderList();
            // The download tray has only an enable key. Its path and name keys are null.
            folderListDT.folderType = (uint)FolderType.TM_DownloadTray;
            folderListDT.keyFolderEnable = "DownTrayEnable";
            folderListDT.keyFolderPath = null;
            folderListDT.keyFolderName = null;
            folderDesignFolderList.folderList.Add(folderListDT);

            //フォルダAフォルダ
            FolderList folderListFolderA = new FolderList();
            folderListFolderA.folderType = (uint)FolderType.TM_FolderA;
            folderListFolderA.keyFolderEnable = "FolderAEnable";
            folderListFolderA.keyFolderPath = "FolderAPath";
            folderListFolderA.keyFolderName = "FolderAName";
            folderDesignFolderList.folderList.Add(folderListFolderA);

            //フォルダBフォルダ
            FolderList folderListFolderB = new FolderList();
            folderListFolderB.folderType = (uint)FolderType.TM_FolderB;
            folderListFolderB.keyFolderEnable = "FolderBEnable";
            folderListFolderB.keyFolderPath = "FolderBPath";
            folderListFolderB.keyFolderName = "FolderBName";
            folderDesignFolderList.folderList.Add(folderListFolderB);

            //フォルダCフォルダ
            FolderList folderListFolderC = new FolderList();
            folderListFolderC.folderType = (uint)FolderType.TM_FolderC;
            folderListFolderC.keyFolderEnable = "FolderCEnable";
            folderListFolderC.keyFolderPath = "FolderCPath";
            folderListFolderC.keyFolderName = "FolderCName";
            folderDesignFolderList.folderList.Add(folderListFolderC);

            //フォルダDフォルダ
            FolderList folderListFolderD = new FolderList();
            folderListFolderD.folderType = (uint)FolderType.TM_FolderD;
            folderListFolderD.keyFolderEnable = "FolderDEnable";
            folderListFolderD.keyFolderPath = "FolderDPath";
            folderListFolderD.keyFolderName = "FolderDName";
            folderDesignFolderList.folderList.Add(folderListFolderD);

            //フォルダEフォルダ
            FolderList folderListFolderE = new FolderList();
            folderListFolderE.folderType = (uint)FolderType.TM_FolderE;
            folderListFolderE.keyFolderEnable = "FolderEEnable";
            folderListFolderE.keyFolderPath = "FolderEPath";
            folderListFolderE.keyFolderName = "FolderEName";
            folderDesignFolderList.folderList.Add(folderListFolderE);

            //フォルダFフォルダ
            FolderList folderListFolderF = new FolderList();
            folderListFolderF.folderType = (uint)FolderType.TM_FolderF;
            folderListFolderF.keyFolderEnable = "FolderFEnable";
            folderListFolderF.keyFolderPath = "FolderFPath";
            folderListFolderF.keyFolderName = "FolderFName";
            folderDesignFolderList.folderList.Add(folderListFolderF);

            //フォルダGフォルダ
            FolderList folderListFolderG = new FolderList();
            folderListFolderG.folderType = (uint)FolderType.TM_FolderG;
            folderListFolderG.keyFolderEnable = "FolderGEnable";
            folderListFolderG.keyFolderPath = "FolderGPath";
            folderListFolderG.keyFolderName = "FolderGName";
            folderDesignFolderList.folderList.Add(folderListFolderG);

            //受信フォルダ
            FolderList folderListInbox = new FolderList();
            // Inbox, documents, sent items and finished carry enable and path keys but no name
            // key.
            folderListInbox.folderType = (uint)FolderType.TM_Inbox;
            folderListInbox.keyFolderEnable = "InboxEnable";
            folderListInbox.keyFolderPath = "InboxPath";
            folderListInbox.keyFolderName = null;
            folderDesignFolderList.folderList.Add(folderListInbox);

            //書類フォルダ
            FolderList folderListDocument = new FolderList();
            folderListDocument.folderType = (uint)FolderType.TM_Document;
            folderListDocument.keyFolderEnable = "DocumentFolderEnable";
            folderListDocument.keyFolderPath = "DocumentsPath";
            folderListDocument.keyFolderName = null;
            folderDesignFolderList.folderList.Add(folderListDocument);

            //送信済みの書類フォルダ
            FolderList folderListSentItem = new FolderList();
            folderListSentItem.folderType = (uint)FolderType.TM_SentItem;
            folderListSentItem.keyFolderEnable = "SentItemEnable";
            folderListSentItem.keyFolderPath = "SentItemsPath";
            folderListSentItem.keyFolderName = null;
            folderDesignFolderList.folderList.Add(folderListSentItem);

            //音声フォルダ
            FolderList folderListFinished = new FolderList();
            folderListFinished.folderType = (uint)FolderType.TM_Finished;
            folderListFinished.keyFolderEnable = "FinishedEnable";
            folderListFinished.keyFolderPath = "TransEndPath";
            folderListFinished.keyFolderName = null;
            folderDesignFolderList.folderList.Add(folderListFinished);

            //他者作成書類フォルダ
            FolderList folderListReceived = new FolderList();
            folderListReceived.folderType = (uint)FolderType.TM_Received;
            // Received and my-work entries have all three keys null, so they carry only their
            // folder type into the later steps.
            folderListReceived.keyFolderEnable = null;
            folderListReceived.keyFolderPath = null;
            folderListReceived.keyFolderName = null;
            folderDesignFolderList.folderList.Add(folderListReceived);

            //自己作成書類フォルダ
            FolderList folderListMyWork = new FolderList();
            folderListMyWork.folderType = (uint)FolderType.TM_MyWork;
            folderListMyWork.keyFolderEnable = null;
            folderListMyWork.keyFolderPath = null;
            folderListMyWork.keyFolderName = null;
            folderDesignFolderList.folderList.Add(folderListMyWork);
            
            // カスタムフォルダリストを、フォルダデザインリストにそのままコピー
            foreach (OptionManagementR4Updater.CustomFolder cFolder in tempCustomFolderList.customFolderList)
            {
                // For custom folders, folderType takes the custom folder's id directly, and name
                // and path are set as values rather than as key names. The key fields keep their
                // defaults.
                FolderList custFolderList = new FolderList();
                custFolderList.folderType = cFolder.id;
                custFolderList.attributesName = cFolder.name;
                custFolderList.attributesPath = cFolder.fullPath;
                folderDesignFolderList.folderList.Add(custFolderList);

                WriteLogMessage("DEBUG_INFO");
            }

            WriteLogMessageEnd();
            return 0;
        }


        /// <summary>
        /// [構造体：フォルダデザインフォルダ]
        /// </summary>
        /// <returns></returns>
        protected int GetFolderDesignFolderList()
        {
            // Works in two phases. It first reads the user-wide password and download flags, but
            // only for the current-user conversion. It then walks every entry built by
            // IntiFolderList, and each phase is guarded by its own flag.
            WriteLogMessageStart("R4OptionConvert", "GetFolderDesignFolderList");
            IntiFolderList();

            object obj = null;
            string strPass = null;
            int nPassEnable = 0;
            // -1 stays in these two values when the Download key or its values are missing, and is
            // then copied to the per-folder fields.
            int nAutoDLFolder = -1;
            int nAutoWavConvert = -1;

            // レジストリオープン
            // フォルダ設定情報を先に取得してセットしておく

            if (isConvertCurrentUser)
            {

                RegistryKey regkey = CommonRegKey.OpenSubKey(RegkeyGeneral, false);
                if (regkey != null)
                {
                    // 暗号化パスワード
                    obj = regkey.GetValue("Password");
                    if (obj != null)
                    {
                        //リバース暗号処理。
                        byte[] password = (byte[])obj;
                        string sPass = null;
                        GetDecryptPassword(password, out sPass);
                        strPass = sPass;
                        WriteLogMessage("DEBUG_INFO");
                    }
                    else
                    {
                        // An absent password becomes the empty string, so the length check and the
                        // IsNullOrEmpty check below both leave the folder password unset.
                        strPass = "";
                        WriteLogMessage("DEBUG_INFO");
                    }

                    // パスワード暗号化有効
                    obj = regkey.GetValue("Password Enable",0);
                    if (obj != null)
                    {
                        // The (int) cast expects a DWORD value. A value of another registry type
                        // throws InvalidCastException, which R4OptionConveterTM logs and rethrows.
                        nPassEnable = (int)obj;
                        WriteLogMessage("Password Enable :" + nPassEnable.ToString());
                    }
                    else
                    {
                        nPassEnable = 0;
                        WriteLogMessage("Password Enable NOTFOUND");
                    }
                    regkey.Close();
                }
                // Auto and Wav are read from the Download key as user-wide values. They are
                // applied to each tray and lettered folder in the switch below.
                regkey = CommonRegKey.OpenSubKey(RegkeyDownload, false);
                if (regkey != null)
                {
                    obj = regkey.GetValue("Auto");
                    if (obj != null)
                    {
                        nAutoDLFolder = (int)obj;
                        WriteLogMessage("DEBUG_INFO");
                    }

                    obj = regkey.GetValue("Wav");
                    if (obj != null)
                    {
                        nAutoWavConvert = (int)obj;
                        WriteLogMessage("DEBUG_INFO");
                    }
                    regkey.Close();
                }
            }
            else
            {
                WriteLogMessage("DEBUG_INFO");
            }

            // フォルダ一覧
            foreach (FolderList folderList in folderDesignFolderList.folderList)
            {
                WriteLogMessage("DEBUG_INFO");

                // フォルダ設定はユーザー単位に移動
                if (isConvertCurrentUser)
                {
                    FolderType fType = (FolderType)folderList.folderType;
                    // The download tray and folders A to G take the user-wide auto-download and
                    // WAV-conversion flags. The email and FTP document-tray types get -1 for both
                    // flags and may receive the password. Every other type gets -1 for both flags.
                    switch (fType)
                    {
                        // 自動ダウンロードと自動WAV変換は各フォルダに対して設定（※R4はダウントレイのみ）
                        case FolderType.TM_DownloadTray:
                        case FolderType.TM_FolderA:
                        case FolderType.TM_FolderB:
                        case FolderType.TM_FolderC:
                        case FolderType.TM_FolderD:
                        case FolderType.TM_FolderE:
                        case FolderType.TM_FolderF:
                        case FolderType.TM_FolderG:
                            folderList.autoDownload = nAutoDLFolder;
                            folderList.formatConversionEnabled = nAutoWavConvert;
                            WriteLogMessage("DEBUG_INFO");
                            break;
                        // パスワード暗号化設定はユーザー単位に変更
                        case FolderType.TM_EmailOfDocumentTray:
                        case FolderType.TM_FTPOfDocumentTray:
                            folderList.autoDownload=-1;
                            folderList.formatConversionEnabled=-1;
                            // The password is copied only when encryption is enabled and the text
                            // has at least 4 characters. For example, nPassEnable 1 with "abc"
                            // (length 3) gives attributesEncryption 0 and an empty password, while
                            // "abcd" keeps encryption 1 and the password "abcd".
                            if ((nPassEnable != 0)
                                && (strPass != null)
                                && (strPass.Length >= 4))
                            {
                                folderList.attributesEncryption = nPassEnable;
                                folderList.attributesPassword = strPass;
                            }
                            else
                            {
                                folderList.attributesEncryption = 0;
                                folderList.attributesPassword = "";
                            }
                            break;
                        default:
                            folderList.autoDownload = -1;
                            folderList.formatConversionEnabled = -1;
                            WriteLogMessage("DEBUG_INFO");
                            break;
                    }
                }


                // RegKeyが共通か個別のどちらからのみ情報を継承する
                if (isConvertAllUsers)
                {
                    // This phase does not depend on the current-user phase. When both flags are
                    // set, the encryption and password values written here replace those set in
                    // the switch for the same entry.
                    WriteLogMessage("DEBUG_INFO");
                    FolderList getFolders = null;
                    // getFolders refers to the same object as folderList. The three fields are
                    // copied back so that the values still land on the list entry if
                    // GetFolderAttribute replaces the reference through ref.
                    getFolders = folderList;

                    //有効フラグ、表示名、パスの取得。バーコードは対象外
                    GetFolderAttribute(ref getFolders); //有効フラグ
                    folderList.attributesEnabled = getFolders.attributesEnabled;
                    folderList.attributesName = getFolders.attributesName;
                    folderList.attributesPath = getFolders.attributesPath;

                    // A null path leaves encryption, password and ownership untouched, which is
                    // the case for entries whose path key is null and where GetFolderAttribute
                    // finds no path.
                    if (folderList.attributesPath != null)
                    {
                        folderList.attributesEncryption = GetFolderListEncriptyon(folderList.attributesPath);// 暗号化
                        // strPass is null when the current-user phase did not run or the General
                        // key was missing. In that case the folder keeps whatever password it
                        // already had.
                        if (!(String.IsNullOrEmpty(strPass)))
                        {
                            folderList.attributesPassword = strPass;// パスワード
                            WriteLogMessage("DEBUG_INFO");
                        }
                        else
                        {
                            WriteLogMessage("DEBUG_INFO");
                        }
                        folderList.attributesOwnership = GetFolderListOwnership(folderList.attributesPath);// 所有者
                    }
                }
            }
            WriteLogMessageEnd();
            return 0;
        }

        /// <summary>
        /// [構造体：ワークフローレシーブ：dictationExtList]
        /// </summary>
        /// <returns></returns>
        protected int GetWorkflowReceive()
        {
            // Starts from a new WorkflowReceiveInfo with an empty list. If the Receive key is
            // missing, that empty list is what remains and -1 is returned.
            WriteLogMessageStart("R4OptionConvert", "GetWorkflowReceive");
            workflowReceive = new WorkflowReceiveInfo();

            // リストを再確保する
            workflowReceive.dictationExtList = new ArrayList();

            // レジストリオープン
            RegistryKey regkey;
            object obj = null;
            regkey = CommonRegKey.OpenSubKey(RegkeyReceive, false);
            if (regkey == null)
            {
                WriteLogMessageNoRegKey(RegkeyReceive);
                WriteLogMessage("データ無し終了");
                WriteLogMessageEnd();
                return -1;
            }

            // Four entries are added in the order DSS, MP3, WMA, WAV. Each entry defaults to 1
            // (enabled) when its value is absent.
            obj = regkey.GetValue("DSS File Receive", 1);// DSS
            ExtentionList extList1 = new ExtentionList();
            extList1.extention = "DSS";
            extList1.enable = (int)obj;
            workflowReceive.dictationExtList.Add(extList1);

            obj = regkey.GetValue("MP3 File Receive", 1);// MP3
            ExtentionList extList2 = new ExtentionList();
            extList2.extention = "MP3";
            extList2.enable = (int)obj;
            workflowReceive.dictationExtList.Add(extList2);

            obj = regkey.GetValue("WMA File Receive", 1);// WMA
            ExtentionList extList3 = new ExtentionList();
            extList3.extention = "WMA";
            extList3.enable = (int)obj;
            workflowReceive.dictationExtList.Add(extList3);

            obj = regkey.GetValue("WAV File Receive", 1);// WAV
            ExtentionList extList4 = new ExtentionList();
            extList4.extention = "WAV";
            extList4.enable = (int)obj;
            workflowReceive.dictationExtList.Add(extList4);

            regkey.Close();
            WriteLogMessageEnd();
            return 0;
        }

        /// <summary>
        /// [構造体：ワークフローノーティフィケーション]
        /// </summary>
        /// <returns></returns>
        protected int GetWorkflowNotification()
        {
            // If the General key is missing, a freshly created WorkflowNotificationInfo with no
            // values read from the registry is left in place and -1 is returned.
            WriteLogMessageStart("R4OptionConvert", "GetWorkflowNotification");
            workflowNotification = new WorkflowNotificationInfo();

            // レジストリオープン
            RegistryKey regkey;
            object obj = null;
            regkey = CommonRegKey.OpenSubKey(RegkeyGeneral, false);
            if (regkey == null)
            {
                WriteLogMessageNoRegKey(RegkeyGeneral);
                WriteLogMessageEnd();
                return -1;
            }

            // The notice, pop-up and sound flags each default to 1 when absent, and the sound file
            // defaults to "Notify.wav".
            obj = regkey.GetValue("Notice", 1);// Notice
            workflowNotification.notifyNewDictation = (int)obj;

            obj = regkey.GetValue("Pop-up", 1);// Pop-up
            workflowNotification.notifyDialogNotification = (int)obj;

            obj = regkey.GetValue("Sound", 1);// Sound
            workflowNotification.soundNotification = (int)obj;

            obj = regkey.GetValue("SoundFilePath", "Notify.wav");// SoundFilePath
            workflowNotification.soundFile = (string)obj;
            regkey.Close();
            WriteLogMessageEnd();
            return 0;
        }

        /// <summary>
        /// [構造体：ワークフロートランスクリプション]
        /// </summary>
        /// <returns></returns>
        protected int GetWorkflowTranscription()
        {
            // Folds two values, Control and WordSoft Enable, into the start flag and the open
            // mode. Control 0 with WordSoft Enable 1 gives start 1 and value 1. Control 1 gives
            // start 1 and value 2 whatever WordSoft Enable holds. Both 0 gives start 0 and value
            // 1.
            WriteLogMessageStart("R4OptionConvert", "GetWorkflowTranscription");
            // open ワードは自動的に開く、手動、起動しない
            // Word自動起動  R4優先度：0が、無効
            // ワープロ自動起動 R4優先度：0が、無効 　1が、有効、 2が全ての書類を開く
            // ワープロ自動起動：1,自動　2手動 0:「開かない」は無い

            workflowTranscription = new WorkflowTranscriptionInfo();

            // レジストリオープン
            RegistryKey regkey;
            object obj = null;
            regkey = CommonRegKey.OpenSubKey(RegkeyDocuments, false);
            if (regkey == null)
            {
                WriteLogMessageNoRegKey(RegkeyDocuments);
                WriteLogMessageEnd();
                return -1;
            }

            obj = regkey.GetValue("Control", 0);// Control
            int nControl = (int)obj;
            

            // Word起動
            obj = regkey.GetValue("WordSoft Enable", 0);// WordSoft Enable
            int nWordSoftEnable = (int)obj;
            
            obj = regkey.GetValue("WordSoft", "");// WordSoft
            string strWordSoft = (string)obj;
            // Wordループパスへの参照
            RegistryKey regkeyWord = null;
            // The processor path is found in two levels: the Word subkey, then a subkey named by
            // the WordSoft string, then its FilePath value. Each intermediate key is closed as
            // soon as the next one has been opened.
            regkeyWord = regkey.OpenSubKey("Word", false);
            RegistryKey regkeyWordSoft = null;
            if (regkeyWord != null)
            {
                regkeyWordSoft = regkeyWord.OpenSubKey(strWordSoft);
                regkeyWord.Close();
            }
            // obj is reset here so that a missing Word or WordSoft key leaves
            // openWordProcessorWordProcessor unassigned, instead of receiving the WordSoft string
            // read above.
            obj = null;
            if (regkeyWordSoft != null)
            {
                obj = regkeyWordSoft.GetValue("FilePath");
                regkeyWordSoft.Close();
            }

            if ((nControl == 1) || (nWordSoftEnable ==  1))
            {
                workflowTranscription.openWordProcessorStart = 1;
                WriteLogMessage("DEBUG_INFO");
            }
            else
            {
                workflowTranscription.openWordProcessorStart = 0;
                WriteLogMessage("DEBUG_INFO");
            }

            // ワープロ起動
            if (nControl == 1)
            {
                workflowTranscription.openWordProcessorValue = 2;
                WriteLogMessage("DEBUG_INFO");
            }
            else
            {
                workflowTranscription.openWordProcessorValue = 1;
                WriteLogMessage("DEBUG_INFO");
            }

            if (obj != null)
            {
                workflowTranscription.openWordProcessorWordProcessor = (string)obj;
                WriteLogMessage("DEBUG_INFO");
            }

            // ワードテンプレート処理
            RegistryKey regkeyTemplate;
            object objTemplate = null;
            regkeyTemplate = regkey.OpenSubKey("Template");
            // A missing Template key counts as 0 entries. The loop then never runs, and it never
            // reads from the null regkeyTemplate.
            objTemplate = (regkeyTemplate != null) ? regkeyTemplate.GetValue("EntryCount", 0) : 0;
            int templateEntryCount = (int)objTemplate;
            WriteLogMessage("DEBUG_INFO");
            // With zero entries templateList is set to null, not to an empty list. Code that reads
            // it has to handle null.
            if (templateEntryCount > 0)
            {
                workflowTranscription.templateList = new ArrayList();
                WriteLogMessage("DEBUG_INFO");
            }
            else
            {
                workflowTranscription.templateList = null;
                WriteLogMessage("DEBUG_INFO");
            }
            for (int i = 1; i <= templateEntryCount; i++)
            {
                // Value names are numbered from 1 and padded to three digits. For example, i = 7
                // reads AuthorID007, WorkTypeID007 and FilePath007, and an absent value becomes
                // "".
                string strAuthorID = string.Format("AuthorID{0:000}", i);
                string strWorkTypeID = string.Format("WorkTypeID{0:000}", i);
                string strFilePath = string.Format("FilePath{0:000}", i);

                objTemplate = regkeyTemplate.GetValue(strAuthorID, "");
                string authorID = (string)objTemplate;
                objTemplate = regkeyTemplate.GetValue(strWorkTypeID, "");
                string workTypeID = (string)objTemplate;
                objTemplate = regkeyTemplate.GetValue(strFilePath, "");
                string filePath = (string)objTemplate;

                TemplateInfo temp = new TemplateInfo();
                temp.author = authorID;
                temp.workType = workTypeID;
                // The template's file path is stored in the name field.
                temp.name = filePath;
                workflowTranscription.templateList.Add(temp);
                WriteLogMessage("DEBUG_INFO");
            }

            if (regkeyTemplate != null)
            {
                regkeyTemplate.Close();
            }
            regkey.Close();
            WriteLogMessageEnd();
            return 0;
        }

        /// <summary>
        /// Fills the send fields from the Documents key and the receive fields from the Receive
        /// key. If the Receive key is missing, the send fields already set are kept and -1 is
        /// returned.
        /// </summary>
        protected int GetSendReceive()
        {
            WriteLogMessageStart("R4OptionConvert", "GetSendReceive");
            mailFtpSendReceive = new MailFtpSendReceive();
            RegistryKey regkey;
            object obj = null;
            regkey = CommonRegKey.OpenSubKey(RegkeyDocuments, false);
            if (regkey == null)
            {
                WriteLogMessageNoRegKey(RegkeyDocuments);
                WriteLogMessageEnd();
                return -1;
            }

            obj = regkey.GetValue("AutoSend", 0);
            mailFtpSendReceive.automaticallySend = (int)obj;
            // AutoSend 1 maps to sendFunction 2, and any other value, including the default 0,
            // maps to sendFunction 1.
            if (mailFtpSendReceive.automaticallySend == 1)
            {
                mailFtpSendReceive.sendFunction = 2;
                WriteLogMessage("DEBUG_INFO");
            }
            else
            {
                mailFtpSendReceive.sendFunction = 1;
                WriteLogMessage("DEBUG_INFO");
            }

            // When absent, SendTime defaults to 480, AutoReceive to 0 and ReceiveTime to 10. These
            // values are stored as read, with no conversion.
            obj = regkey.GetValue("SendTime", 480);
            mailFtpSendReceive.sendInterval = (int)obj;

            regkey.Close();
            regkey = CommonRegKey.OpenSubKey(RegkeyReceive, false);
            if (regkey == null)
            {
                WriteLogMessageNoRegKey(RegkeyReceive);
                WriteLogMessageEnd();
                return -1;
            }

            obj = regkey.GetValue("AutoReceive", 0);
            mailFtpSendReceive.automaticallyReceive = (int)obj;

            obj = regkey.GetValue("ReceiveTime", 10);
            mailFtpSendReceive.receiveInterval = (int)obj;
            regkey.Close();
            WriteLogMessageEnd();
            return 0;
        }

        /// <summary>
        /// ログの取得
        /// </summary>
        /// <returns></returns>
        protected int GetWorkflowLogging()
        {
            // Tries the option-specific LogFileSetting key first and falls back to the module's
            // own key only on a nonzero result. The result of the last attempt is returned.
            int ret = GetLogFileSetting(@"SOFTWARE\Minoza\DSSPlayerPro\Transcription ModuleR4Option\LogFileSetting");
            if (ret != 0)
            {
                ret = GetLogFileSetting(@"SOFTWARE\Minoza\DSSPlayerPro\Transcription Module\LogFileSetting");
            }
            return ret;
        }
    }
}
