/*
 * Adapts Outlook, reached only through an IOutlookObjectWrapper, to the IDSSMail interface.
 * Connect gets the application instance, falls back to the default profile when no host name is
 * given, logs on, starts the Outlook process if needed and then loads the message stores, filtered
 * by the target inbox key list. Send builds a mail item and submits it before a send/receive;
 * Recvlist reads a folder's mails newer than a given time; Recvfile fetches a mail again by entry
 * id to save an attachment. The instance keeps shared state between calls: the logon flag, the
 * filtered store list, the last connect parameters (used again when the address book needs to
 * reconnect) and the last error, returned by error(). Failures become EnumSOLLATRAMailResult
 * codes: some are returned, and others are thrown as GalraZoException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

#region Export For C I/F

using SOLLATRA.DSSLogger;
using SOLLATRA.Mail;

using System.Reflection;
#endregion Export For C I/F

namespace SOLLATRA.Mail
{
    /// <summary>
    /// GalraZo Library
    /// </summary>
    public class GalraZo : IDSSMail, IDSSMailShowAddressDlg
    {
        #region SOLLATRAMail I/F

        /// <summary>
        /// Connect
        /// </summary>
        /// <param name="eType">eMeans Type</param>
        /// <param name="connectparam">Connect info</param>
        /// <returns>Result</returns>
        public EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam)
        {
            EnumSOLLATRAMailResult rtn = EnumSOLLATRAMailResult.EMailUnkownError;
            MethodBase mb = MethodBase.GetCurrentMethod();

            m_logger.Info(mb,"Connect start");
            // Only the Outlook type is accepted; any other type returns EParamError before any
            // Outlook call, so no connection state changes.
            if (eType != EnumMailType.EOutlook)
            {
                m_logger.Error(mb, string.Format("Parameter eType is invalid value. eType={0}", eType.ToString()));
                return EnumSOLLATRAMailResult.EParamError;
            }

            try
            {
                // Any failure here is wrapped as a GalraZoException with EOutlookInstanceError, so
                // the first catch below handles it and returns that code instead of rethrowing.
                InitAppInstance();

                // An empty host name is replaced with Outlook's default profile name before the
                // parameters are saved and passed to Logon. GetDefalutProfileName calls
                // InitAppInstance a second time.
                if (eType == EnumMailType.EOutlook && String.IsNullOrEmpty(connectparam.hostName))
                {
                    // Microsoft Outlookの初期値のプロファイル名を使用する。
                    connectparam.hostName = GetDefalutProfileName();
                }

                // A null key list means LoadStoreInfo keeps every store, so this debug line
                // records which case applies for this connection.
                string infoMsg = "GalraZo.Connect() m_targetInboxKeyList is null.";
                if(m_targetInboxKeyList != null)
                {   
                    infoMsg = string.Format("GalraZo.Connect() m_targetInboxKeyList.Length={0}",  m_targetInboxKeyList.Length);
                }
                m_logger.Debug(mb.DeclaringType.Name,mb.Name,infoMsg);
                // Save param
                m_connectParam = connectparam;

                // Logon to host
                Logon(connectparam.hostName, connectparam.password);
                // The order matters: Logon sets the logged-on flag that Disconnect relies on, and
                // LoadStoreInfo runs only after the session and process exist.
                StartProcess();

                // Load store info
                LoadStoreInfo();

                rtn = EnumSOLLATRAMailResult.EnumEMailNormal;
            }
            catch (SOLLATRAMailException dssmlex)
            {
                // Disconnect clears the store list and logs off if Logon had succeeded. If
                // Disconnect fails, it writes its own error to m_error, but the next line replaces
                // it, so the Connect error is the one kept.
                Disconnect();
                m_error = dssmlex;
                rtn = dssmlex.ErrType;
                m_logger.Error(mb, "Error occured in Connect().", dssmlex);
            }
            catch (Exception ex)
            {
                Disconnect();
                // Exceptions that are not library exceptions are recorded in m_error and then
                // rethrown unchanged, so the caller gets the original exception rather than a
                // result code.
                m_error = new GalraZoException(EnumSOLLATRAMailResult.EOutlookExceptionError, ex);
                throw; // Outlookオブジェクト取得例外は、上位にスロー
            }

            return rtn;
        }
        /// <summary>
        /// Disconnect
        /// </summary>
        /// <returns>Result</returns>
        public EnumSOLLATRAMailResult Disconnect()
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            try
            {
                // The store list is cleared first, so SearchList reports no stores afterwards even
                // if Logoff throws.
                m_mailStoreList.Clear();
                // Logoff runs only after a successful Logon. If Logoff throws, the flag below is
                // not reset, so a later Disconnect tries to log off again.
                if (m_isLoggedOn)
                {
                    m_outlookObj.Logoff();
                }
                m_isLoggedOn = false;
            }
            catch (Exception ex)
            {
                // The failure is logged at Debug level. The caller gets EMailUnkownError, while
                // m_error holds EOutlookExceptionError with the cause.
                m_logger.Debug(mb.DeclaringType.Name,mb.Name,"Error occured in Disconnect().", ex);
                m_error = new GalraZoException(EnumSOLLATRAMailResult.EOutlookExceptionError, ex);
                return EnumSOLLATRAMailResult.EMailUnkownError;
            }

            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }
        /// <summary>
        /// Send
        /// </summary>
        /// <param name="sendparam">Send info</param>
        /// <returns>Result</returns>
        public EnumSOLLATRAMailResult Send(SendMailParams sendparam)
        {
            EnumSOLLATRAMailResult rtn = EnumSOLLATRAMailResult.EMailUnkownError;
            MethodBase mb = MethodBase.GetCurrentMethod();

            m_logger.Info(mb,"Send start");

            IOutlookMail outLookMail = null;
            // CreateMailItem and SendAndReceive wrap each stage's failure in a GalraZoException
            // with a code for that stage; it is caught here and returned as the result. Send does
            // not check the session, so it depends on an earlier Connect.
            try
            {
                // Outlookの送信用のメールを作る。
                outLookMail = CreateMailItem(sendparam);
                
                // メールを送信し、送受信を実行する。
                SendAndReceive(outLookMail);

                rtn = EnumSOLLATRAMailResult.EnumEMailNormal;
            }
            catch (SOLLATRAMailException dssmlex)
            {
                m_error = dssmlex;
                rtn = dssmlex.ErrType;
                m_logger.Error(mb, "Error occured in Send().", dssmlex);
            }

            return rtn;
        }

        /// <summary>
        /// This overload has no folder argument. It returns NotSupport without logging and leaves
        /// recvparam untouched.
        /// </summary>
        public EnumSOLLATRAMailResult Recvlist(ref RecvMailParamses recvparam, DateTime lastDate)
        {
            return EnumSOLLATRAMailResult.NotSupport;
        }

        /// <summary>
        /// Recvlist
        /// </summary>
        /// <param name="recvparam">Receive info</param>
        /// <param name="lastDate">last receive</param>
        /// <returns>Result</returns>
        public EnumSOLLATRAMailResult Recvlist(string recvFolder, ref RecvMailParamses recvparam, DateTime lastDate)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_logger.Info(mb,"Recvlist start");

            // 受信したメールリストを取得する。
            List<IOutlookMail> outLookMailList;
            try
            {
                // A failure to read the folder is wrapped with EOutlookReceiveError, stored and
                // thrown, so this step reports failure by exception, not by return code.
                outLookMailList = m_outlookObj.GetReceivedMailList(recvFolder);
                m_logger.Info(mb, string.Format("Recv mail count: {0}", outLookMailList.Count));
            }
            catch (Exception ex)
            {
                m_logger.Error(mb, "Error occured in GetReceivedMailList().", ex);
                m_error = new GalraZoException(EnumSOLLATRAMailResult.EOutlookReceiveError, ex);
                throw m_error;
            }

            // フィルタ照合と返却用のリストの作成
            foreach (IOutlookMail outLookMail in outLookMailList)
            {
                // Each mail has its own try, so a mail whose properties cannot be read is logged
                // and skipped, and the rest of the list is still processed.
                try
                {
                    // フィルタ処理
                    DateTime recvTime = new DateTime(
                        outLookMail.ReceivedTime.Year, outLookMail.ReceivedTime.Month, outLookMail.ReceivedTime.Day,
                        outLookMail.ReceivedTime.Hour, outLookMail.ReceivedTime.Minute, outLookMail.ReceivedTime.Second);
                    // The rebuilt time drops fractions of a second. For example, a mail received
                    // at 10:00:00.700 with lastDate 10:00:00 compares as equal and is skipped.
                    // Only mails strictly newer than lastDate are added.
                    if (recvTime <= lastDate)
                    {
                        continue;
                    }

                    // メール情報にセットする
                    RecvMailParams recvParam = new RecvMailParams();
                    recvParam.eid       = outLookMail.EntryId;
                    recvParam.From      = outLookMail.Sender;
                    recvParam.to        = outLookMail.ToList;
                    recvParam.cc        = outLookMail.CcList;
                    recvParam.ReplyTo   = outLookMail.ReplyToList;
                    recvParam.subject   = outLookMail.Subject;
                    recvParam.text      = outLookMail.Body;
                    // The full ReceivedTime, fractions included, is returned here, unlike the
                    // truncated value used for the filter above.
                    recvParam.date      = outLookMail.ReceivedTime;    // 受け取り日時 
                    recvParam.Files     = outLookMail.AttachmentsNameList;
                    recvParam.MessageSize = outLookMail.Size;

                    // 戻り値に格納する。
                    recvparam.Add(recvParam);

                }
                catch (Exception ex)
                {
                    m_logger.Error(mb, "Error occured to get the mail info.", ex);
                    // The diagnostic reads can fail too (for example Sender.Name), so they are
                    // wrapped and any error is ignored to keep the loop going.
                    try
                    {
                        m_logger.Info(mb, string.Format("#### OutlookMail : {0} ####", outLookMail.EntryId));
                        DateTime dt = outLookMail.ReceivedTime;
                        m_logger.Info(mb, string.Format("DateTime {0}/{1}/{2} {3}:{4}:{5}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second));
                        m_logger.Info(mb, string.Format("Sender/Subject {0}/{1}", outLookMail.Sender.Name, outLookMail.Subject));
                    }
                    catch(Exception) { }
                }
            }

            m_logger.Info(mb, "Recvlist end");
            // The result is Normal even when some mails were skipped because of errors; those
            // appear only in the log.
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }
        /// <summary>
        /// Recvfile
        /// </summary>
        /// <param name="recvparam">Receive info</param>
        /// <param name="file">file info</param>
        /// <returns>Result</returns>
        public EnumSOLLATRAMailResult Recvfile(RecvMailParams message, RecvMailFile file)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_logger.Info(mb,"Recvfile start");

            try
            {
                // 添付ファイルを使うので、Sessionに依存するアカウント情報がロードされているインスタンスを取得する。
                IOutlookMail outlookMail = m_outlookObj.GetMailFromId(message.eid);
                // The mail is looked up again by entry id instead of using the data in message, so
                // this needs a live session in which the id resolves.
                if (outlookMail == null)
                {
                    throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookReceiveFileError, String.Format("Not found a mail object : {0}", message.eid));
                }
                // 添付ファイル保存
                outlookMail.SaveAttachFile(file.FileName, file.FilePath);
                m_logger.Info(mb, string.Format("Save {0}", file.FilePath));
            }
            catch (Exception ex)
            {
                m_logger.Error(mb, "Error occured to receive file.", ex);
                // Every failure, including the not-found exception thrown above, is wrapped again
                // with EOutlookReceiveFileError, so the caller always gets an exception and never
                // an error code from this method.
                m_error = new GalraZoException(EnumSOLLATRAMailResult.EOutlookReceiveFileError, ex);
                throw m_error;
            }
  
            m_logger.Info(mb,"Recvfile end");
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }
        /// <summary>
        /// Deletemail
        /// </summary>
        /// <param name="recvparam">Receive info</param>
        /// <returns>Result</returns>
        public EnumSOLLATRAMailResult Deletemail(RecvMailParams recvparam)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            // Deleting is not supported; the mail is left alone and the call returns NotSupport.
            m_logger.Error(mb, "Not Support to delete  mail.");
            return EnumSOLLATRAMailResult.NotSupport;
        }
        /// <summary>
        /// Addrlist
        /// </summary>
        /// <param name="addrlist">Address list</param>
        /// <returns>Result</returns>
        public EnumSOLLATRAMailResult Addrlist(ref MailAddresses addrlist)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_logger.Error(mb, "Not Support to get the Address list.");
            return EnumSOLLATRAMailResult.NotSupport;
        }
        /// <summary>
        /// Addrlist
        /// </summary>
        /// <param name="selectaddressbook">target store</param>
        /// <param name="addrlist">Address list</param>
        /// <returns>Result</returns>
        public EnumSOLLATRAMailResult Addrlist(AddressBook selectaddressbook, ref MailAddresses addrlist)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_logger.Error(mb, "Not Support to get the Address list.");
            return EnumSOLLATRAMailResult.NotSupport;
        }

        public EnumSOLLATRAMailResult AddrBookList(ref AddressBook[] addrList)
        {
            // Returns NotSupport without logging and leaves addrList as passed.
            return EnumSOLLATRAMailResult.NotSupport;
        }

        /// <summary>
        /// SearchList
        /// </summary>
        /// <param name="listProfile">Profile list</param>
        /// <returns>Result</returns>
        public EnumSOLLATRAMailResult SearchList(ref string[] listProfile)
        {
            // Copies the StoreIDs of the filtered store list in order; for example, two kept
            // stores give an array of length 2. With no stores, listProfile keeps whatever the
            // caller passed and the result is still Normal.
            int count = m_mailStoreList.Count;

            if (m_mailStoreList.Count > 0)
            {
                listProfile = new string[count];
                for (int i = 0; i < count; i++)
                {
                    listProfile[i] = m_mailStoreList[i].StoreID;
                }
            }

            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }
        /// <summary>
        /// error
        /// </summary>
        /// <returns>Error info</returns>
        public SOLLATRAMailException error()
        {
            // Returns the last recorded error. It starts as a default GalraZoException and is
            // never reset on success, so it can describe an earlier failure; it is never null.
            return m_error;
        }

        /// <summary>
        /// OutlookにおけるShowAddress(操作対象One mode).
        /// </summary>
        /// <param name="raddrlistTo">To名称リスト</param>
        /// <returns>リザルト</returns>
        public EnumSOLLATRAMailResult ShowAddressBook(String caption, ref MailAddresses raddrlistTo)
        {
            // In SingleName mode only To is returned. The Cc and Bcc lists are new, empty and
            // thrown away after the call.
            MethodBase mb = MethodBase.GetCurrentMethod();
            // CCとBccはダミーを渡す、Mode==SingleNameなので、to専用みたいなとこがある。
            MailAddresses raddrlistCc    = new MailAddresses();
            MailAddresses raddrlistBcc    = new MailAddresses();

            m_logger.Info(mb,"ShowAddressBook single name mode - Start");
            EnumSOLLATRAMailResult rtn = ShowAddressBook(caption, AddressDialogMode.SingleName, ref raddrlistTo, ref raddrlistCc, ref raddrlistBcc);
            m_logger.Info(mb,"ShowAddressBook single name mode - End");

            return rtn;
        }
        /// <summary>
        /// OutlookにおけるShowAddress(Mailアドレス操作 mode).
        /// </summary>
        /// <param name="raddrlistTo">To名称リスト</param>
        /// <param name="raddrlistCc">CC名称リスト</param>
        /// <param name="raddrlistBcc">BCC名称リスト</param>
        /// <returns>リザルト</returns>
        public EnumSOLLATRAMailResult ShowAddressBook(String caption, ref MailAddresses raddrlistTo, ref MailAddresses raddrlistCc, ref MailAddresses raddrlistBcc)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();

            m_logger.Info(mb,"ShowAddressBook mail mode - Start");
            EnumSOLLATRAMailResult rtn = ShowAddressBook(caption, AddressDialogMode.Mail, ref raddrlistTo, ref raddrlistCc, ref raddrlistBcc);
            m_logger.Info(mb,"ShowAddressBook mail mode - End");

            return rtn;
        }

        #endregion // SOLLATRAMail I/F

        #region IDSSMailShowAddressDlg I/F

        /// <summary>
        /// OutlookのShowAddressBook.
        /// </summary>
        /// <param name="raddrlistTo">To名称リスト</param>
        /// <param name="raddrlistCc">CC名称リスト</param>
        /// <param name="raddrlistBcc">BCC名称リスト</param>
        /// <returns>リザルト</returns>
        private EnumSOLLATRAMailResult ShowAddressBook(String caption, AddressDialogMode mode, ref MailAddresses raddrlistTo, ref MailAddresses raddrlistCc, ref MailAddresses raddrlistBcc)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();

            IOutlookAddressDialog outLookAddrDlg;
            try
            {
                // If the session is not connected, it reconnects with the parameters saved by the
                // last Connect, or the field's initial new MailConnect() if Connect was never
                // called. Any result other than Normal becomes EOutlookExceptionError, while
                // Connect has stored the specific code in m_error.
                if (!m_outlookObj.IsConnectedSession())
                {
                    // 起動時間短縮化の対応を実施しているので、アドレス帳要求が必要になった場合ログイン状態となる。
                    EnumSOLLATRAMailResult result = Connect(EnumMailType.EOutlook, m_connectParam);
                    if (result != EnumSOLLATRAMailResult.EnumEMailNormal)
                    {
                        return EnumSOLLATRAMailResult.EOutlookExceptionError;
                    }
                }

                // アドレス帳取得
                outLookAddrDlg = m_outlookObj.GetAddressDialog();

                // To,Cc,Bccを設定し表示
                outLookAddrDlg.Recipients.SetMailAddresses(raddrlistTo, raddrlistCc, raddrlistBcc);
                m_logger.Info(mb,"Open SelectNamesDialog.");
                outLookAddrDlg.Display(caption, mode);
                m_logger.Info(mb,"Close SelectNamesDialog.");
            }
            catch (Exception ex)
            {
                // This also catches exceptions that Connect rethrows above, so this method returns
                // a code for them instead of passing them on.
                m_logger.Error(mb,"Error occured in ShowAddressBook.", ex);
                m_error = new GalraZoException(EnumSOLLATRAMailResult.EOutlookExceptionError, ex);
                return m_error.ErrType;
            }

            // 表示で指定されたTo,Cc,Bccを取得
            try
            {
                // The lists are the caller's own instances and are cleared before reading back. If
                // the read fails after this, they stay empty or partly filled and
                // EOutlookSetRecipientsError is returned.
                raddrlistTo.Clear();
                raddrlistCc.Clear();
                raddrlistBcc.Clear();
                outLookAddrDlg.Recipients.GetMailAddresses(ref raddrlistTo, ref raddrlistCc, ref raddrlistBcc);
            }
            catch (Exception ex)
            {
                m_logger.Error(mb,"Error occured in ShowAddressBook.", ex);
                m_error = new GalraZoException(EnumSOLLATRAMailResult.EOutlookSetRecipientsError, ex);
                return m_error.ErrType;
            }

            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        #endregion // IDSSMailShowAddressDlg I/F

        #region Member Methods
        /// <summary>
        /// Keeps the caller's array reference, not a copy. The list is used only by LoadStoreInfo,
        /// so it applies from the next Connect.
        /// </summary>
        public void SetTargetInboxKeyList(ref string[] targetInboxKeyList)
        {
            m_targetInboxKeyList = targetInboxKeyList;
        }

        /// <summary>
        /// 既定プロファイル名取得処理
        /// </summary>
        public string GetDefalutProfileName()
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            try
            {
                m_logger.Info(mb.DeclaringType.Name, mb.Name, "Start");

                // A GalraZoException from InitAppInstance is caught below and wrapped again, so
                // the caller always sees EOutlookExceptionError with the cause inside.
                InitAppInstance();

                return m_outlookObj.DefaultProfileName;
            }
            catch (Exception ex)
            {
                m_logger.Error(mb.DeclaringType.Name,mb.Name,ex.Message);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookExceptionError, "GalraZo GetDefalutProfileName error", ex);
            }
        }

        /// <summary>
        /// 利用可能なOutlookのバージョンを取得
        /// </summary>
        public int GetVersion()
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            int retVersion = 0;
            try
            {
                m_logger.Info(mb.DeclaringType.Name, mb.Name, "GetVersion Start");
                InitAppInstance();

                string version = m_outlookObj.Version;
                // The major number is the text before the first '.'. For example, "16.0.0.4266"
                // gives "16", then 16, then 2016 from the table. A major number not in the table
                // gives 0.
                if (string.IsNullOrEmpty(version))
                {
                    return 0;
                }
                // With no '.', IndexOf returns -1 and Remove throws. That exception, or a
                // FormatException from int.Parse, reaches the general catch, which records m_error
                // and leaves the result at 0.
                version = version.Remove(version.IndexOf('.'));
                int val = int.Parse(version);
                if (covertVersionTable.Contains(val))
                {
                    retVersion = (int)covertVersionTable[val];
                }
            }
            catch (GalraZoException)
            {
                // 対応していないバージョンのとき
                return 0;
            }
            catch (Exception ex)
            {
                m_logger.Error(mb.DeclaringType.Name,mb.Name, ex.Message);
                m_error = new GalraZoException(EnumSOLLATRAMailResult.EOutlookExceptionError, "GalraZo GetVersion error", ex);
            }
            return retVersion;
        }

        /// <summary>
        /// ユーザの表示名からSMTPアドレスを取得する
        /// </summary>
        /// <param name="displayName">ユーザの表示名</param>
        public string GetSmtpAddress(string displayName)
        {
            // Outlook resolves the display name because it is the only To recipient of a new mail
            // item that is never sent; the first entry of ToList is read back. This code expects
            // ToList to have at least one entry and lets exceptions propagate.
            string smtpAddress = string.Empty;

            // 表示名を使用してメールアドレス情報を作成する
            MailAddresses addresses = new MailAddresses();
            addresses.Add(new MailAddress("",displayName));
 
            // メールを作成し、送信先にセットする。Outlookが名前解決を行いSMTPアドレスをセットする。
            IOutlookMail outLookMail = m_outlookObj.CreateMailItem();
            outLookMail.SetMailAddresses(addresses);
 
            // メールから送信先アドレスを取得しSTMPアドレスが使用可能かチェック
            MailAddresses maillist = outLookMail.ToList;
            m_logger.Info(MethodBase.GetCurrentMethod(), string.Concat("Address count =", maillist.Count, " :", maillist[0].Address));
 
            // "SMTP"の文字列チェックは不要とする。
            smtpAddress = maillist[0].Address;

            // 利用しているメール機能はPST公開されているため、フィールドを取得せず、AddressEntryを使用する。
            if (String.IsNullOrEmpty(smtpAddress))
            {
                // If Outlook's resolution gives no address, the wrapper's own lookup by display
                // name is used instead.
                smtpAddress = m_outlookObj.GetSmtpAddress(displayName);
            }
            return smtpAddress;
        }

        /// <summary>
        /// ウィンドウの機能から起動されることを判断する。
        /// </summary>
        private bool ExistsWindowsMailProfile()
        {
            // Returns true only when a non-empty default profile name is obtained. Any exception
            // counts as false and is recorded in m_error.
            string defaultProfileName = null;
            try
            {
                // 標準プロファイル名を取得できれば、Windowsのメールが指定されていると判断する。Nullであればそのほかのメールアプリケーションと判断する。
                defaultProfileName = GetDefalutProfileName();
            }
            catch (Exception ex)
            {
                MethodBase mb = MethodBase.GetCurrentMethod();
                m_logger.Error(mb.DeclaringType.Name,mb.Name,ex.Message);
                m_error = new GalraZoException(EnumSOLLATRAMailResult.EOutlookExceptionError, "ExistsWindowsMailProfile error", ex);
                defaultProfileName = null;
            }
            return (!string.IsNullOrEmpty(defaultProfileName));
        }

        /// <summary>
        /// Windowsのメールアドレスの機能が有効であるか
        /// </summary>
        private bool IsValidOutlookVersion()
        {
            int version = GetVersion();
            return (version != 0);
        }

        /// <summary>
        /// SOLLATRAMail（Outlook）有効性確認(外部公開向け)
        /// </summary>
        public bool IsEnableProtocol()
        {
            MethodBase mb = MethodBase.GetCurrentMethod();

            m_logger.Info(mb.DeclaringType.Name,mb.Name, "start");
            // メールクライアントがWindowsの標準メールアプリか -> 標準メールと判断できない場合は、ターゲットバージョンもみて判定する
            bool enable = IsValidOutlookVersion() && ExistsWindowsMailProfile();

            m_logger.Info(mb.DeclaringType.Name,mb.Name, "end : enable = " + enable.ToString());
            return enable;
        }

        /// <summary>
        /// 指定されたバージョンのApplicationインスタンスの取得.
        /// </summary>
        private void InitAppInstance()
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            try
            {
                // Outlookのオブジェクトへのインスタンスの取得。
                m_logger.Info(mb.DeclaringType.Name, mb.Name, "1. Get Outlook.Application instance.");
                // Runs at the start of Connect, GetDefalutProfileName and GetVersion, so one
                // Connect can call it more than once.
                m_outlookObj.InitApplication();
            }
            catch (Exception ex)
            {
                m_logger.Error(mb, "Error occured while getting outlook application instance.", ex);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookInstanceError, ex);
            }
        }

        /// <summary>
        /// Outlookのプロセス起動
        /// </summary>
        private void StartProcess()
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_logger.Info(mb.DeclaringType.Name, mb.Name, "2. Check existance of outlook process.");
            try
            {
                // IsOutlookProcessExisting swallows its own errors and returns false, so a failed
                // check leads to starting the process.
                bool isStarted = IsOutlookProcessExisting();

                if (!isStarted)
                {
                    m_logger.Info(mb.DeclaringType.Name, mb.Name, "3. Starting outlook process.");
                    m_outlookObj.StartOutlookProcess();

                    m_logger.Info(mb.DeclaringType.Name, mb.Name, "4. Starting outlook processis success.");
                }
                else
                {
                    m_logger.Info(mb.DeclaringType.Name, mb.Name, "5. Outlook processs is already started.");
                }
            }
            catch (Exception ex)
            {
                string errMsg = "Error occured while starting outlook process.";
                m_logger.Error(mb, errMsg, ex);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookProcessError, errMsg, ex);
            }

            m_logger.Info(mb, "7. Start process finished.");
        }

        /// <summary>
        /// Outlookプロセスの起動確認
        /// </summary>
        public bool IsOutlookProcessExisting()
        {
            MethodBase mb = MethodBase.GetCurrentMethod();

            bool isProcessStarted = false;
            try
            {
                m_logger.Info(mb.DeclaringType.Name, mb.Name, "1. Check existance of outlook process.");
                // If the check throws, the error is logged and false is returned; the exception is
                // not passed on.
                isProcessStarted = m_outlookObj.ExistsOutlookApplication();
           }
            catch (Exception ex)
            {
                string errMsg = "Error occured while checking existance of outlook process.";
                m_logger.Error(mb, errMsg, ex);
            }

            m_logger.Info(mb.DeclaringType.Name, mb.Name, "4. Finished.");
            return isProcessStarted;
        }
        /// <summary>
        /// Logon to host
        /// </summary>
        private void Logon(string hostName, string password)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            try
            {
                m_logger.Info(mb, string.Format("Start. hostName={0}", hostName));
                m_outlookObj.Logon(hostName, password);
            }
            catch (Exception ex)
            {
                string errMsg = "Exception error occured in outlook logon process.";
                m_logger.Error(mb, errMsg);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookLogonError, errMsg, ex);
            }
            // The flag is set before the profile check, so after a mismatch the Disconnect in
            // Connect's catch still logs off.
            m_isLoggedOn = true;

            // プロファイル名を取得してチェック
            string currentProfileName = m_outlookObj.CurrentProfileName;
            // The comparison is exact and case-sensitive. For example, requesting "Work" while
            // Outlook reports "Home" throws EOutlookOtherProfileError.
            if(currentProfileName != hostName)
            {
                string errMsg = "Current profile name is not same as logon profile name.";
                m_logger.Error(mb,errMsg);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookOtherProfileError, errMsg);
            }
        }
        /// <summary>
        /// メッセージストレージの情報を取得する.
        /// </summary>
        private void LoadStoreInfo()
        {
            MethodBase mb = MethodBase.GetCurrentMethod();

            m_logger.Info(mb.DeclaringType.Name,mb.Name,"Start to get message store informations.");

            // Cleared before loading, so a failure below leaves the list empty rather than stale.
            m_mailStoreList.Clear();

            List<MailStore> stores = new List<MailStore>();
            try
            {
                m_logger.Info(mb.DeclaringType.Name, mb.Name, "Get stores.");
                GetStores(stores);
            }
            catch (Exception ex)
            {
                string errMsg = "The error occured while gettin store informations.";
                m_logger.Error(mb.DeclaringType.Name,mb.Name,errMsg);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookOpenStoreInfoError, errMsg, ex);
            }

            try
            {
                m_logger.Info(mb.DeclaringType.Name,mb.Name,"Set to MailStoreList.");
                foreach (MailStore store in stores)
                {
                    bool isTarget = true;

                    // 設定ファイルを参照してTest対象のStoreであればMailStoreList.Addを実行する
                    if(m_targetInboxKeyList != null && m_targetInboxKeyList.Length > 0)
                    {
                        isTarget = false;
                        foreach(string key in m_targetInboxKeyList)
                        {
                            if(key == store.StoreID)
                            {
                                isTarget = true;
                                break;
                            }
                        }
                    }

                    if(isTarget)
                    {
                        m_mailStoreList.Add(store);
                    }
                }
            }
            catch (Exception ex)
            {
                string errMsg = "Error occured in OpenStoreInfo() process.";
                m_logger.Error(mb, errMsg, ex);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookOpenStoreInfoError, ex);
            }
        }
        /// <summary>
        /// ストレージの情報を取得する
        /// </summary>
        public void GetStores(List<MailStore> storeList)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();

            m_logger.Info(mb, "Start.");

            // The caller's list is cleared first. A store whose GetStoreInfo throws is logged and
            // skipped, so the list can be shorter than StoresCount.
            storeList.Clear();

            // The default store id is read once and passed to each GetStoreInfo call.
            string defaultStoreID = m_outlookObj.DefaultStoreID;
            System.Int32 storesCount = m_outlookObj.StoresCount;

            for (System.Int32 i = 0; i < storesCount; ++i)
            {
                try
                {
                    MailStore store = m_outlookObj.GetStoreInfo(i, defaultStoreID);
                    storeList.Add(store);
                }
                catch (Exception ex)
                {
                    string errMsg = "Error occured while getting store info";
                    m_logger.Error(mb, errMsg, ex);
                }
            }
        }
        /// <summary>
        /// 送信メールを作る
        /// </summary>
        /// <param name="sendparam">送信情報</param>
        /// <returns>作成したメールアイテム</returns>
        private IOutlookMail CreateMailItem(SendMailParams sendparam)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            IOutlookMail outLookMail = null;
            // Creation, recipients and attachments each have their own try and error code, so the
            // caller can tell which stage failed.
            try
            {
                outLookMail = m_outlookObj.CreateMailItem();
                
                // subject, content
                outLookMail.Subject = sendparam.subject;
                outLookMail.Body    = sendparam.text;
                m_logger.Info(mb, "Create mail item. subject:{0}", outLookMail.Subject);
            }
            catch (Exception ex)
            {
                m_logger.Error(mb, "Error occured while createing mail item.", ex);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookCreateMessageError, ex);
            }

            try
            {
                // Recipient
                outLookMail.SetMailAddresses(sendparam.to, sendparam.cc, sendparam.bcc);
                m_logger.Info(mb, "Set recipents addresses.");
            }
            catch (Exception ex)
            {
                m_logger.Error(mb, "Error occured while setting mail addresses.", ex);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookSetRecipientsError, ex);
            }

            try
            {
                // 添付ファイルの設定
                outLookMail.AttachmentsNameList = sendparam.Files;
                m_logger.Info(mb, string.Format("Send attachments count: {0}", outLookMail.AttachmentsNameList.Count));
            }
            catch (Exception ex)
            {
                // 添付ファイルが見つからない例外は別エラーとする
                m_logger.Error(mb, "Error occured while setting attachments.", ex);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookSendMailSetAttachFileError, ex);
            }

            return outLookMail;
        }
        /// <summary>
        /// Sendを行う。
        /// </summary>
        private void SendAndReceive(IOutlookMail outlookMail)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            try
            {
                // Submission comes first. If the send/receive below then fails, the result is
                // EOutlookSendRecvError even though the submit step had already succeeded.
                outlookMail.SubmitSendMail();
                m_logger.Info(mb, "Submit send message.");
            }
            catch (Exception ex)
            {
                m_logger.Error(mb, "Error occured while sending mail.", ex);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookSubmitMessageError, ex);
            }

            try
            {
                m_outlookObj.SendReceive();
                m_logger.Info(mb, "Execute Send and Receive.");
            }
            catch (Exception ex)
            {
                m_logger.Error(mb, "Error occured while executing send and receive.", ex);
                throw new GalraZoException(EnumSOLLATRAMailResult.EOutlookSendRecvError, ex);
            }
        }

        #endregion

        #region Member Field

        /// <summary>
        /// Starts non-null, and every later assignment is a new or caught exception, so error()
        /// never returns null.
        /// </summary>
        private SOLLATRAMailException m_error = new GalraZoException();
        private List<MailStore> m_mailStoreList = new List<MailStore>();
        /// <summary>
        /// Assigned only in the constructor; every Outlook call in this class goes through it.
        /// </summary>
        private IOutlookObjectWrapper m_outlookObj;

        private string[] m_targetInboxKeyList;    // Outlookから送受信をする時に使用する送受信メールストレージのリスト
        private SOLLATRA.DSSLogger.IDssLog m_logger;

        /// <summary>
        /// Saved by Connect so ShowAddressBook can reconnect with the same profile and password.
        /// </summary>
        private MailConnect m_connectParam = new MailConnect();    // Open時のメールログインチェックを行うために保持しておく。
        private bool m_isLoggedOn;  // Logon済みか

        /// <summary>
        /// Shared only by CreateInstance. The public constructor can still create separate
        /// instances, for example with another wrapper.
        /// </summary>
        private static GalraZo m_instance = null;
        #endregion // Member Field

        #region インスタンス生成

        /// <summary>
        /// Maps Outlook's major version number to its release year. 13 is absent, so a major
        /// version of 13 makes GetVersion return 0.
        /// </summary>
        private static readonly Hashtable covertVersionTable = new Hashtable{
            {10, 2002},
            {11, 2003},
            {12, 2007},
            {14, 2010},
            {15, 2013},
            {16, 2016},
        };
        /// <summary>
        /// インスタンス生成
        /// </summary>
        public static GalraZo CreateInstance()
        {
            // Created on the first call and then reused, always with a new OutlookObjectWrapper.
            if (m_instance == null)
            {
                // 単一インスタンスをロードする。
                m_instance = new GalraZo(new OutlookObjectWrapper());
            }
            return m_instance;
        }

        /// <summary>
        /// Contractor
        /// </summary>
        public GalraZo(IOutlookObjectWrapper outlookObj)
        {
            // The wrapper is assigned before the logger. If getting the logger throws, the error
            // is stored in m_error as EInitFailMemory instead of being thrown.
            MethodBase mb = MethodBase.GetCurrentMethod();
            try
            {
                m_outlookObj = outlookObj;
                m_logger = LogManager.GetFileLogger(ComponentType.EmailFTP);
                m_logger.Info(mb.DeclaringType.Name, MethodBase.GetCurrentMethod().ToString(), mb.DeclaringType.Name);
            }
            catch (Exception ex)
            {
                m_error = new GalraZoException(EnumSOLLATRAMailResult.EInitFailMemory, "GalraZo Constractor Error ", ex);
            }
        }
        #endregion  // インスタンス生成

        #region 接続状況取得

        /// <summary>
        /// 最終接続エラーコード LibOutlook 通知
        /// </summary>
        public int GetLatestLibErrorCode
        {
            // Always 0; nothing in this class records a library error code.
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 最終接続エラー名称 LibOutlook 通知
        /// </summary>
        public string GetLatestLibErrorText
        {
            // Always returns an empty string, whatever happened before.
            get
            {
                return "";
            }
        }
        #endregion
    }
}
