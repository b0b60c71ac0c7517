/*
 * Puts several mail back ends behind one IDSSMail front and adds static helpers for the address
 * dialog, the protocol check, Notes address conversion and the default profile name.
 * SOLLATRAMail.Connect must run first: it calls Init, which builds the back end for the given
 * EnumMailType and stores it in m_mailLib, and each later operation forwards to that object. Most
 * forwarding methods clear m_myError, log the call, and turn any exception into EExceptionError,
 * keeping the exception in m_myError for error(). Disconnect drops the back end and resets the
 * type to ENoUse, so later calls need a new Connect to succeed.
 */
using System;
using System.Net.Mail;
using System.Reflection;

using SOLLATRA.DSSLogger;                        
using SOLLATRA.Mail.EMail;                       
using SOLLATRA.Mail.Notes;                       
using SOLLATRA.Mail.GroupWise;                   

namespace SOLLATRA.Mail
{
    /// <summary>
    /// ShowAddressDlg                              //アドレス帳ダイアログ作成用クラス。
    /// </summary>
    public class ShowAddressDlg
    {
        /// <summary>
        /// メールタイプに該当する、IDSSMailShowAddressDlgを返します。
        /// </summary>
        /// <param name="eType">メールタイプ</param>
        /// <returns>IDSSMailShowAddressDlg</returns>
        public static IDSSMailShowAddressDlg Create(EnumMailType eType)
        {
            // Only the Outlook type gets an address dialog; the object from GalraZo.CreateInstance
            // is returned as the dialog interface.
            if (EnumMailType.EOutlook == eType)
            {
                return GalraZo.CreateInstance();
            }
            // Every other mail type, ENoUse included, gives null, so callers must check the result
            // before using it.
            return null;
        }
    }

    /// <summary>
    /// EnableCheckMailProtocol                     //メールプロトコルが有効かどうかをチェックする。
    /// </summary>
    public class EnableCheckMailProtocol
    {
        /// <summary>
        /// プロトコルが有効であれば、真。それ以外は偽。
        /// </summary>
        /// <param name="eType">メールタイプ</param>
        /// <returns>真、偽</returns>
        public static bool IsEnableProtocol(EnumMailType eType)
        {
            // The logger is fetched outside the try, so a failure here reaches the caller instead
            // of turning into false.
            IDssLog logger = LogManager.GetFileLogger(ComponentType.EmailFTP);
            logger.Info("EnableCheckMailProtocol", "IsEnableProtocol", "start");
            try
            {
                if (EnumMailType.EOutlook == eType)
                {
                    // The Outlook answer comes from the GalraZo instance; an exception it throws
                    // is logged at error level and the method falls through to false.
                    return GalraZo.CreateInstance().IsEnableProtocol();
                }
            }
            catch (Exception e)
            {
                logger.Error("EnableCheckMailProtocol", "IsEnableProtocol", "fatal", e);
            }
            // Reached for every non-Outlook type and after any exception, so false can mean either
            // an unsupported type or a failed check.
            return false;
        }
    }

    /// <summary>
    /// Static pass-through, so callers can convert a Notes address without creating or connecting a
    /// SOLLATRAMail.
    /// </summary>
    public class NotesAddressConv
    {
        /// <summary>
        /// The name goes straight to DSSMailNotes.ConvAddress; nothing is checked or changed here.
        /// </summary>
        public static string ConvAddress(string addressName)
        {
            return DSSMailNotes.ConvAddress(addressName);
        }
    }
                                                    
    //----------------------------------------------------------------------------------------- //
    //  SOLLATRAMailメールインターフェースクラス                                                    //
    //----------------------------------------------------------------------------------------- //
    public class SOLLATRAMail : IDSSMail
    {
                                                    
        /// <summary>
        /// Last error raised inside this front; error() returns it only when the back end reports
        /// no nonzero error code of its own.
        /// </summary>
        private SOLLATRAMailException m_myError = null;  // SOLLATRAMail用エラー情報を有して居る
        /// <summary>
        /// Back end built by Init; null before Connect, after Disconnect and after a failed Init,
        /// and forwarding calls on null throw and end as EExceptionError.
        /// </summary>
        private IDSSMail m_mailLib = null;          // メール実装オブジェクト
        /// <summary>
        /// Set only after Init builds a back end; used in the error texts below and exposed through
        /// MailType.
        /// </summary>
        private EnumMailType m_eMailType = EnumMailType.ENoUse; // 今有って居るタイプ
        private String[] m_targetInboxKeyList = null;

        /// <summary>
        /// Passed into the constructors in CreateSMTP, CreatePOP, CreateIMAP, CreateNOTES and
        /// CreateGROUPWISE, so those back ends log to the same file logger.
        /// </summary>
        private IDssLog m_logger;

        public SOLLATRAMail()
        {
            // No back end is built here; Connect must be called before any other operation can
            // succeed.
            m_eMailType = EnumMailType.ENoUse;
            try
            {
                m_logger = LogManager.GetFileLogger(ComponentType.EmailFTP);
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), ToString());
            }
            catch (Exception e)
            {
                // If getting the logger fails, m_logger stays null and the error is kept for
                // error(); later methods call m_logger.Info inside their try, so they then end as
                // EExceptionError.
                m_myError = new SOLLATRAMailException(EnumSOLLATRAMailResult.EExceptionError, "SOLLATRAMail Constractor Error ", e);
            }
        }
        //---------------------------- //
        // 指定されたメールタイプにて、
        // 初期化し、IDSSMailサーバーに入って行く。                        
        //---------------------------- //
        public EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam)
        {
            // Starts as unknown error; unlike the other operations Connect does not clear
            // m_myError, so an earlier error stays visible when Init fails without an exception.
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EMailUnkownError;
            try
            {
                // connectparam.userName is read here, so a null connectparam throws and is
                // reported as EExceptionError before Init runs.
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "Connect:"+eType.ToString()+":"+connectparam.userName);
                // Init assigns a new back end to m_mailLib without calling Disconnect on any one
                // it already holds.
                ret = Init(eType);
                // The back end's Connect runs only when Init built one; EParamError or
                // EInstanceError from Init is returned as is.
                if (ret == EnumSOLLATRAMailResult.EnumEMailNormal) 
                {
                    ret = m_mailLib.Connect(eType, connectparam);

                }
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "Connect end");
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail Connect Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;                                 
        }
        //----------------------//
        // ディスコネクトの処理を行う。
        //----------------------//
        public EnumSOLLATRAMailResult Disconnect()
        {
            // Disconnect before any Connect counts as success rather than an error.
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
            m_myError = null;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "Disconnect");
                if (m_mailLib == null)
                {
                    ret = EnumSOLLATRAMailResult.EnumEMailNormal;    //Connecti前にDisconnecti踏んだ場合は成功にする
                }
                else
                {
                    // The back end's result is returned as is, and the fields below are reset even
                    // when that result is an error code.
                    ret = m_mailLib.Disconnect();
                }
                // Reset only on the non-exception path; if the back end's Disconnect throws,
                // m_mailLib and the mail type are kept.
                m_mailLib = null;
                m_eMailType = EnumMailType.ENoUse;
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail Disconnect Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;                                 
        }

        //----------------------//
        // 送信メール情報内容エラーチェック
        //----------------------//
        public EnumSOLLATRAMailResult Send(SendMailParams sendparam)
        {
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
            m_myError = null;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "Send");
                // checkOnly becomes true when the body is null, empty, or made up only of newline
                // characters.
                bool checkOnly = false;
                String newLine = Environment.NewLine;

                String noTrimed = sendparam.text;
                if (String.IsNullOrEmpty(noTrimed))
                {
                    checkOnly = true;
                }
                else if (String.IsNullOrEmpty(noTrimed.Trim(newLine.ToCharArray())))
                {
                    checkOnly = true;
                }

                if (checkOnly)
                {
                    // For such a body the attachment names from FileNamesString are appended; with
                    // a null text, null plus the string gives just the names, and a null Files
                    // throws into the catch below.
                    sendparam.text += sendparam.Files.FileNamesString();
                }

                // With no back end connected this throws and the method returns EExceptionError.
                ret = m_mailLib.Send(sendparam);
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail Send Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;                                 
        }
        //----------------------//
        // メールフォルダー取得
        //----------------------//
        public EnumSOLLATRAMailResult SearchList(ref String[] listProfile)
        {
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
            m_myError = null;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "SearchList");
                // The back end fills listProfile through ref; this wrapper only adds logging and
                // exception capture.
                ret = m_mailLib.SearchList(ref listProfile);
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail SearchList Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;                                 
        }

        //----------------------//
        // 受信
        //----------------------//
        public EnumSOLLATRAMailResult Recvlist(ref RecvMailParamses recvparam, DateTime lastTime)
        {
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
            m_myError = null;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "Recvlist");
                // Forwards without a folder; the overload below differs only in passing strFolder
                // on to the back end.
                ret = m_mailLib.Recvlist(ref recvparam, lastTime);
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail Recvlist Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;                                 
        }


        //----------------------//
        // 受信
        //----------------------//
        public EnumSOLLATRAMailResult Recvlist(string strFolder, ref RecvMailParamses recvparam, DateTime lastTime)
        {
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
            m_myError = null;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "Recvlist");
                // Same path as the overload above, with strFolder passed through unchanged.
                ret = m_mailLib.Recvlist(strFolder, ref recvparam, lastTime);
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail Recvlist Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;                                 
        }


        //----------------------//
        // 受信
        //----------------------//
        public EnumSOLLATRAMailResult Recvfile(RecvMailParams message, RecvMailFile fileItem)
        {
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
            m_myError = null;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "Recvfile");
                // The message and the file item are handed to the back end unchanged; this layer
                // does no checks on them.
                ret = m_mailLib.Recvfile(message, fileItem);
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail Recvfile Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;                                 
        }

        public EnumSOLLATRAMailResult GetMessageId(RecvMailParams recvparam, ref Int32 messageId)
        {
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
            m_myError = null;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "GetMessageId");
                // Only a SOLLATRAMailPop back end is accepted; for any other type the cast throws
                // InvalidCastException, which is caught and returned as EExceptionError.
                ret = ((SOLLATRAMailPop)m_mailLib).GetMessageId(recvparam, ref messageId);
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail Deletemail Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;
        }
        //----------------------//
        // 削除
        //----------------------//
        public EnumSOLLATRAMailResult Deletemail(RecvMailParams recvparam)
        {
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
            m_myError = null;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "Deletemail");
                // Passed straight to the back end; the result code is whatever the back end
                // returns.
                ret = m_mailLib.Deletemail(recvparam); 
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail Deletemail Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;
        }
        //----------------------//
        // アドレスリスト取得        
        //----------------------//
        public EnumSOLLATRAMailResult Addrlist(ref MailAddresses addrlist)
        {
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
            m_myError = null;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "Addrlist");
                // Forwards with no address book chosen; the overload below passes a selected
                // AddressBook to the back end.
                ret = m_mailLib.Addrlist(ref addrlist);
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail Addrlist Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;
        }

        public EnumSOLLATRAMailResult Addrlist(AddressBook selectaddressbook, ref MailAddresses addrlist)
        {
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
			m_myError = null;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "Addrlist");
                // selectaddressbook can be an entry from AddrBookList, so callers can list books
                // first and then read the addresses of one.
                ret = m_mailLib.Addrlist(selectaddressbook, ref addrlist);
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail Addrlist Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;
        }

        //----------------------//
        // アドレス帳リスト取得        
        //----------------------//
        public EnumSOLLATRAMailResult AddrBookList(ref AddressBook[] addrList)
        {
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
            m_myError = null;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), "AddrBookList");
                // The back end fills addrList through ref; its entries are what the AddressBook
                // overload of Addrlist takes.
                ret = m_mailLib.AddrBookList(ref addrList);
            }
            catch (Exception e)
            {
                ret = EnumSOLLATRAMailResult.EExceptionError;
                m_myError = new SOLLATRAMailException(ret, "SOLLATRAMail AddrBookList Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;
        }

        //---------------------------- //
        // 終了時エラーコード取得
        //---------------------------- //
        public int Lasterror()
        {
            // -1 is returned when no back end exists, because reading the property on a null
            // m_mailLib throws and is caught; m_myError is then replaced with that exception.
            int ret = -1;
            try
            {
                ret = m_mailLib.GetLatestLibErrorCode;
            }
            catch (Exception e)
            {
                m_myError = new SOLLATRAMailException(EnumSOLLATRAMailResult.EExceptionError, "SOLLATRAMail Lasterror Error " + m_eMailType, e);
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                }
            }
            return ret;
        }

        //---------------------------- //
        // 終了時エラーコード取得(プロパティ 
        //---------------------------- //
        public int GetLatestLibErrorCode
        {
            get
            {
                // Same path as Lasterror: -1 when there is no back end or it throws.
                int ret = -1;
                try
                {
                    ret = m_mailLib.GetLatestLibErrorCode;
                }
                catch (Exception e)
                {
                    m_myError = new SOLLATRAMailException(EnumSOLLATRAMailResult.EExceptionError, "SOLLATRAMail GetLatestLibErrorCode Error " + m_eMailType, e);
                    if (m_logger != null)
                    {
                        m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                    }
                }
                return ret;
            }
        }
        //---------------------------- //
        // 終了時エラーメッセージ取得 //
        //---------------------------- //
        public string GetLatestLibErrorText
        {
            get
            {
                // Empty string when no back end is connected or the back end throws.
                String ret = String.Empty;
                try
                {
                    ret = m_mailLib.GetLatestLibErrorText;
                }
                catch (Exception e)
                {
                    m_myError = new SOLLATRAMailException(EnumSOLLATRAMailResult.EExceptionError, "SOLLATRAMail GetLatestLibErrorText Error " + m_eMailType, e);
                    if (m_logger != null)
                    {
                        m_logger.Fatal(ToString(), MethodBase.GetCurrentMethod().ToString(), MethodBase.GetCurrentMethod().ToString(), e);
                    }
                }
                return ret;
            }
        }
        //---------------------------- //
        // 終了時エラーコード情報を取得する
        //---------------------------- //
        public SOLLATRAMailException error()
        {
            // Order of choice: a nonzero back end error code wins, then this front's own
            // m_myError, then a new EMailUnkownError, so the result is never null.
            SOLLATRAMailException ret = null;
            // This read of GetLatestLibErrorCode sits outside any try, so an exception from the
            // back end here reaches the caller.
            if(m_mailLib != null && m_mailLib.GetLatestLibErrorCode != 0)
            {
                ret = m_mailLib.error();          
            }else if (m_myError != null)
            {
                ret = m_myError;
            }
            else
            {
                // For example, after a successful call, with code 0 and m_myError cleared, callers
                // get this unknown-error object.
                ret = new SOLLATRAMailException(EnumSOLLATRAMailResult.EMailUnkownError, " ", new Exception());
            }
            return ret;
        }
                                                    
        //---------------------------- //
        // 指定されたメールタイプにて、
        // 初期化し、IDSSMailオブジェクト、メールタイプを設定する。                        
        //---------------------------- //
        private EnumSOLLATRAMailResult Init(EnumMailType eType)
        {
            EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;
            try
            {
                m_logger.Info(ToString(), MethodBase.GetCurrentMethod().ToString(), eType.ToString());
                // Each listed case builds a new back end; the default case leaves m_mailLib and
                // m_eMailType as they were and returns EParamError.
                switch (eType)                          
                {                                       
                case EnumMailType.ESMTP:                 //smtp用オブジェクト生成
                    m_mailLib = CreateSMTP();   
                    break;                              
                case EnumMailType.EPOP:                 //pop3用オブジェクト生成
                    m_mailLib = CreatePOP();    
                    break;                              
                case EnumMailType.EIMAP:                 //imap用オブジェクト生成
                    m_mailLib = CreateIMAP();   
                    break;                              
                case EnumMailType.EOutlook:              //outlook用オブジェクト生成
                    m_mailLib = CreateOutlook();
                    break;                              
                case EnumMailType.ENotes:           //lotusnotesオブジェクト生成
                    m_mailLib = CreateNOTES();  
                    break;
                case EnumMailType.EGroupWise:            //グループワイズオブジェクト生成
                    m_mailLib = CreateGROUPWISE();
                    break; 
                case EnumMailType.EMAPI:                //MAPIオブジェクト生成
                    // The MAPI back end comes from DSSMMapiIpcClient.GetInstance instead of a
                    // constructor, and it is not given the shared logger.
                    m_mailLib = SOLLATRA.Mail.Mapi.DSSMMapiIpcClient.GetInstance();
                    break;
                default:                                // メールタイプ指定なし
                    ret = EnumSOLLATRAMailResult.EParamError;
                    break;
                }
                if (ret == EnumSOLLATRAMailResult.EnumEMailNormal)
                {
                    // The type is stored only after a back end was built, so MailType never shows
                    // a type whose construction failed.
                    m_eMailType = eType;                //正常にインスタンスがとれたので、今メールタイプを保存。
                }
            }
            catch (Exception e)                         // DLLエラー
            {
                // Any exception while building a back end resets both fields, so later forwarding
                // calls fail as EExceptionError instead of using a half-made object.
                m_eMailType = EnumMailType.ENoUse;     //失敗した場合は不正値をいれる。
                m_mailLib = null;
                ret = EnumSOLLATRAMailResult.EInstanceError;
                if (m_logger != null)
                {
                    m_logger.Fatal(ToString(), System.Reflection.MethodInfo.GetCurrentMethod().ToString(),e.ToString(), e);
                }
            }
            return ret;
        }

        //--------------------------------------- //
        // デフォルトプロファイル名の取得
        //--------------------------------------- //
        public static string GetDefalutProfileName()
        {
            // Static, so it works without Connect; it always asks a GalraZo instance, whatever
            // type a SOLLATRAMail object holds.
            return GalraZo.CreateInstance().GetDefalutProfileName();
        }

        //----------- //
        // smtp実装クラスオブジェクト生成
        //------------//
        private IDSSMail CreateSMTP()
        {
            // New SMTP back end per Init call, sharing this object's logger.
            return new SOLLATRAMailSmtp(m_logger);
        }
                                                    
        //----------- //
        // pop3実装クラスオブジェクト生成
        //------------//
        private IDSSMail CreatePOP()
        {
            // New POP3 back end per Init call; only this type passes the cast in GetMessageId.
            return new SOLLATRAMailPop(m_logger);
        }
                                                    
        //----------- //
        // imap実装クラスオブジェクト生成
        //------------//
        private IDSSMail CreateIMAP()
        {
            // New IMAP back end per Init call, sharing this object's logger.
            return new SOLLATRAMailImap(m_logger);
        }
                                                    
        //----------- //
        // outlook実装クラスオブジェクト生成
        //------------//
        private IDSSMail CreateOutlook()
        {
            // The Outlook back end comes from GalraZo.CreateInstance, the same source the static
            // helpers use, and takes no logger.
            return GalraZo.CreateInstance();
        }

        private IDSSMail CreateNOTES()
        {
            // New Notes back end per Init call; DSSMailNotes also provides the static ConvAddress
            // used by NotesAddressConv.
            return new DSSMailNotes(m_logger);
        }
                                                    
        private IDSSMail CreateGROUPWISE()
        {
            // New GroupWise back end per Init call, sharing this object's logger.
            return new SOLLATRAMailGroupWise(m_logger);
        }

		// 制御クラスの現在のメールタイプの属性取得
        public EnumMailType MailType
        {
            get
            {
                // Reports ENoUse until Init succeeds, and again after Disconnect or a failed Init.
                return m_eMailType;
            }
        }
    }
}
