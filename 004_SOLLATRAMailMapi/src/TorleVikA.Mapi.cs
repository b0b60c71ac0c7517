/*
 * Implements the mail operations of TorleVikA on top of Simple MAPI. Connect logs on with a
 * profile and a password and keeps the session handle in a natively allocated struct. The other
 * operations get that handle through Session(), which throws when there is no logon. Each
 * operation catches SOLLATRAMailException (which is how TorleVikExceptionA is caught), stores and
 * logs it through Fail, and returns its ErrType, so callers get result codes; other exception
 * types reach the caller unchanged. Received mail is identified by its MAPI message id in eid, and
 * Recvfile and Deletemail pass that id back to MAPI.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using MAPI32;
using SOLLATRA.DSSLogger;

namespace SOLLATRA.Mail.Mapi
{
    public unsafe partial class TorleVikA
    {
        /// <summary>
        /// m_pMAPI stays null until Connect, which makes Session() fail for any call made before a
        /// logon.
        /// </summary>
        public TorleVikA()
        {
            m_pMAPI = null;
            m_error = new SOLLATRAMailException();
            m_logger = LogManager.GetFileLogger(ComponentType.EmailFTP);
        }

        /// <summary>
        /// ログオン中のMAPIセッション
        /// </summary>
        IntPtr Session()
        {
            // Every operation called without a session therefore returns EOutlookLogonError, with
            // MAPI_E_INVALID_SESSION as the local code.
            if (m_pMAPI == null || m_pMAPI->m_hSession == IntPtr.Zero)
                throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EOutlookLogonError, (int)SimpleMapi.MAPI_E_INVALID_SESSION);
            return m_pMAPI->m_hSession;
        }

        EnumSOLLATRAMailResult Fail(SOLLATRAMailException oError, MethodBase method)
        {
            // The stored exception is the last error, which the error accessors report until the
            // next failure replaces it.
            m_error = oError;
            // For example, ErrType EOutlookSendError with LocalError 2 is logged as
            // "MailFTP::EOutlookSendError(2)".
            m_logger.Error(ToString(), method.ToString(), string.Format("MailFTP::{0}({1})", oError.ErrType, oError.LocalError), oError);
            return oError.ErrType;
        }

        /// <summary>
        /// Connect  プロファイル(hostName)とパスワードでMAPIにログオンする
        /// </summary>
        public virtual EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam)
        {
            try
            {
                // Only the MAPI mail type is accepted; any other type returns EParamError before
                // the existing session is touched.
                if (eType != EnumMailType.EMAPI)
                    throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EParamError, 0);
                m_eType = eType;
                // Disconnect runs before m_pMAPI is replaced, so it can still reach the previous
                // struct.
                Disconnect();
                m_pMAPI = Module1.NewMapiApi();
                // hostName is used as the MAPI profile name, and the session handle is written
                // directly into the native struct.
                uint hr = SimpleMapi.MAPILogon(IntPtr.Zero, connectparam.hostName, connectparam.password, 0, 0, out m_pMAPI->m_hSession);
                if (hr != SimpleMapi.SUCCESS_SUCCESS)
                    throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EOutlookLogonError, (int)hr);
                return EnumSOLLATRAMailResult.EnumEMailNormal;
            }
            catch (SOLLATRAMailException oError)
            {
                return Fail(oError, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Send  メール送信
        /// </summary>
        public virtual EnumSOLLATRAMailResult Send(SendMailParams sendparam)
        {
            try
            {
                var message = new MapiMessage { lpszSubject = sendparam.subject, lpszNoteText = sendparam.text };
                var recips = new List<MapiRecipDesc>();
                AddRecips(recips, sendparam.to, SimpleMapi.MAPI_TO);
                AddRecips(recips, sendparam.cc, SimpleMapi.MAPI_CC);
                AddRecips(recips, sendparam.bcc, SimpleMapi.MAPI_BCC);
                message.lpRecips = recips.ToArray();
                var files = new List<MapiFileDesc>();
                // MAPI gets the full path plus the bare name as the attachment name; for example,
                // "C:\tmp\a.txt" becomes "a.txt".
                foreach (string file in sendparam.Files)
                    files.Add(new MapiFileDesc { lpszPathName = file, lpszFileName = Path.GetFileName(file) });
                message.lpFiles = files.ToArray();

                // The two specific MAPI codes are checked before the generic test, so they map to
                // their own result values instead of EOutlookSendError.
                uint hr = SimpleMapi.MAPISendMail(Session(), IntPtr.Zero, message, 0, 0);
                if (hr == SimpleMapi.MAPI_E_ATTACHMENT_NOT_FOUND)
                    throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EOutlookSendMailSetAttachFileError, (int)hr);
                if (hr == SimpleMapi.MAPI_E_UNKNOWN_RECIPIENT)
                    throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EOutlookSetRecipientsError, (int)hr);
                if (hr != SimpleMapi.SUCCESS_SUCCESS)
                    throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EOutlookSendError, (int)hr);
                return EnumSOLLATRAMailResult.EnumEMailNormal;
            }
            catch (SOLLATRAMailException oError)
            {
                return Fail(oError, MethodBase.GetCurrentMethod());
            }
        }

        static void AddRecips(List<MapiRecipDesc> recips, MailAddresses addresses, uint recipClass)
        {
            foreach (MailAddress address in addresses)
                recips.Add(new MapiRecipDesc { ulRecipClass = recipClass, lpszName = address.Name ?? address.Address, lpszAddress = address.Address });
        }

        /// <summary>
        /// Recvlist  受信トレイのlastDateより新しいメール一覧
        /// </summary>
        public virtual EnumSOLLATRAMailResult Recvlist(ref RecvMailParamses recvparam, DateTime lastDate)
        {
            try
            {
                // A new list is built here, and recvparam is replaced only on success, so after a
                // failure the caller keeps its previous list.
                var list = new RecvMailParamses();
                string messageID = null;
                uint hr;
                // Each call is seeded with the previous message id (null for the first), and the
                // loop stops at the first return code that is not success.
                while ((hr = SimpleMapi.MAPIFindNext(Session(), IntPtr.Zero, null, messageID, 0, 0, out messageID)) == SimpleMapi.SUCCESS_SUCCESS)
                {
                    MapiMessage message = ReadMail(messageID, EnumSOLLATRAMailResult.EOutlookReceiveError);
                    var recv = new RecvMailParams();
                    // The received time has minute precision. If parsing fails, recv.date stays
                    // DateTime.MinValue, which is never later than lastDate, so the message is
                    // skipped.
                    DateTime.TryParseExact(message.lpszDateReceived, "yyyy/MM/dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out recv.date);
                    // The comparison is strict, so passing the newest date from an earlier list
                    // excludes those messages and also any other message from that same minute.
                    if (recv.date <= lastDate)
                        continue;
                    recv.eid = messageID;
                    recv.subject = message.lpszSubject;
                    recv.text = message.lpszNoteText;
                    recv.From = new MailAddress(message.lpOriginator.lpszAddress, message.lpOriginator.lpszName);
                    foreach (MapiRecipDesc recip in message.lpRecips)
                    {
                        // Only TO and CC recipients are copied; any other recipient class is
                        // dropped.
                        if (recip.ulRecipClass == SimpleMapi.MAPI_TO)
                            recv.to.Add(new MailAddress(recip.lpszAddress, recip.lpszName));
                        else if (recip.ulRecipClass == SimpleMapi.MAPI_CC)
                            recv.cc.Add(new MailAddress(recip.lpszAddress, recip.lpszName));
                    }
                    foreach (MapiFileDesc file in message.lpFiles)
                        recv.Files.Add(file.lpszFileName);
                    list.Add(recv);
                }
                // MAPI_E_NO_MESSAGES is the normal end of the enumeration; any other code discards
                // the whole list.
                if (hr != SimpleMapi.MAPI_E_NO_MESSAGES)
                    throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EOutlookReceiveError, (int)hr);
                recvparam = list;
                return EnumSOLLATRAMailResult.EnumEMailNormal;
            }
            catch (SOLLATRAMailException oError)
            {
                return Fail(oError, MethodBase.GetCurrentMethod());
            }
        }

        MapiMessage ReadMail(string messageID, EnumSOLLATRAMailResult eErr)
        {
            MapiMessage message;
            // The caller chooses the error code through eErr, so one read failure is reported as a
            // receive error or as a file error depending on the operation.
            uint hr = SimpleMapi.MAPIReadMail(Session(), IntPtr.Zero, messageID, 0, 0, out message);
            if (hr != SimpleMapi.SUCCESS_SUCCESS)
                throw new TorleVikExceptionA(eErr, (int)hr);
            return message;
        }

        /// <summary>
        /// Recvlist  MAPIは受信トレイのみ
        /// </summary>
        public virtual EnumSOLLATRAMailResult Recvlist(string strFolder, ref RecvMailParamses raryRet, DateTime lastDate)
        {
            // The folder name is only traced; the listing is always done by the folder-less
            // overload.
            System.Diagnostics.Trace.WriteLine(strFolder);
            return Recvlist(ref raryRet, lastDate);
        }

        /// <summary>
        /// Recvfile  添付ファイル(FileName)をFilePathに保存する
        /// </summary>
        public virtual EnumSOLLATRAMailResult Recvfile(RecvMailParams message, RecvMailFile fileItem)
        {
            try
            {
                MapiMessage mail = ReadMail(message.eid, EnumSOLLATRAMailResult.EOutlookReceiveFileError);
                foreach (MapiFileDesc file in mail.lpFiles)
                {
                    // Attachments are matched by exact file name, and only the first match is
                    // copied, overwriting any file at FilePath.
                    if (file.lpszFileName != fileItem.FileName)
                        continue;
                    File.Copy(file.lpszPathName, fileItem.FilePath, true);
                    return EnumSOLLATRAMailResult.EnumEMailNormal;
                }
                // This is reached only when no attachment name matched.
                throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EOutlookReceiveFileError, (int)SimpleMapi.MAPI_E_ATTACHMENT_NOT_FOUND);
            }
            catch (SOLLATRAMailException oError)
            {
                return Fail(oError, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Deletemail  メール削除
        /// </summary>
        public virtual EnumSOLLATRAMailResult Deletemail(RecvMailParams recvparam)
        {
            try
            {
                // eid is the MAPI message id that Recvlist stored for this mail.
                uint hr = SimpleMapi.MAPIDeleteMail(Session(), IntPtr.Zero, recvparam.eid, 0, 0);
                if (hr != SimpleMapi.SUCCESS_SUCCESS)
                    throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EOutlookReceiveError, (int)hr);
                return EnumSOLLATRAMailResult.EnumEMailNormal;
            }
            catch (SOLLATRAMailException oError)
            {
                return Fail(oError, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Addrlist  アドレス帳のアドレス一覧
        /// </summary>
        public virtual EnumSOLLATRAMailResult Addrlist(ref MailAddresses addrlist)
        {
            try
            {
                MapiRecipDesc[] entries;
                uint hr = SimpleMapi.MAPIGetAddressBook(Session(), out entries);
                if (hr != SimpleMapi.SUCCESS_SUCCESS)
                    throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EOutlookSetRecipientsError, (int)hr);
                var list = new MailAddresses();
                foreach (MapiRecipDesc entry in entries)
                    list.Add(new MailAddress(entry.lpszAddress, entry.lpszName));
                // The caller's list is replaced only after the whole address book has been copied.
                addrlist = list;
                return EnumSOLLATRAMailResult.EnumEMailNormal;
            }
            catch (SOLLATRAMailException oError)
            {
                return Fail(oError, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// SearchList  MAPIプロファイル名の一覧
        /// </summary>
        public virtual EnumSOLLATRAMailResult SearchList(ref string[] listProfile)
        {
            int nr;
            // The count written to nr is not used; the array alone is returned.
            listProfile = TorleVikOutlookLog.GetProfileNameList(m_logger, &nr);
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        public virtual EnumSOLLATRAMailResult ShowAddressBook(string caption, ref MailAddresses raddrlistTo)
        {
            // 0 is passed as the window handle, so the dialog has no parent window.
            return ShowAddressBook(0u, caption, ref raddrlistTo);
        }

        public virtual EnumSOLLATRAMailResult ShowAddressBook(string caption, ref MailAddresses raddrlistTo, ref MailAddresses raddrlistCc, ref MailAddresses raddrlistBcc)
        {
            return ShowAddressBook(0u, caption, ref raddrlistTo, ref raddrlistCc, ref raddrlistBcc);
        }

        /// <summary>
        /// MAPIのアドレス帳ダイアログ  editFields: 1=TOのみ, 3=TO/CC/BCC
        /// </summary>
        EnumSOLLATRAMailResult ShowAddressDialog(uint hWnd, string caption, uint editFields, ref MailAddresses raddrlistTo, ref MailAddresses raddrlistCc, ref MailAddresses raddrlistBcc)
        {
            try
            {
                MapiRecipDesc[] newRecips;
                // The dialog starts with an empty recipient array, so the lists passed in are not
                // shown as preselected; they are replaced afterwards.
                uint hr = SimpleMapi.MAPIAddress(Session(), new IntPtr(hWnd), caption, editFields, null, new MapiRecipDesc[0], 0, 0, out newRecips);
                if (hr != SimpleMapi.SUCCESS_SUCCESS)
                    throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EOutlookSetRecipientsError, (int)hr);
                raddrlistTo = new MailAddresses();
                // With editFields 1, only the To list is replaced, and raddrlistCc and
                // raddrlistBcc keep the caller's objects.
                if (editFields == 3u)
                {
                    raddrlistCc = new MailAddresses();
                    raddrlistBcc = new MailAddresses();
                }
                foreach (MapiRecipDesc recip in newRecips)
                {
                    // CC goes to Cc and BCC goes to Bcc; every other recipient class, TO included,
                    // goes to To.
                    MailAddresses list = recip.ulRecipClass == SimpleMapi.MAPI_CC ? raddrlistCc : recip.ulRecipClass == SimpleMapi.MAPI_BCC ? raddrlistBcc : raddrlistTo;
                    list.Add(new MailAddress(recip.lpszAddress, recip.lpszName));
                }
                return EnumSOLLATRAMailResult.EnumEMailNormal;
            }
            catch (SOLLATRAMailException oError)
            {
                return Fail(oError, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// GetSmtpAddress  表示名からSMTPアドレスを解決する。解決できなければ空文字
        /// </summary>
        public virtual string GetSmtpAddress(string displayName)
        {
            try
            {
                MapiRecipDesc recip;
                uint hr = SimpleMapi.MAPIResolveName(Session(), IntPtr.Zero, displayName, 0, 0, out recip);
                if (hr != SimpleMapi.SUCCESS_SUCCESS)
                    throw new TorleVikExceptionA(EnumSOLLATRAMailResult.EOutlookSetRecipientsError, (int)hr);
                return recip.lpszAddress;
            }
            catch (SOLLATRAMailException oError)
            {
                // A failure is logged and stored like the other operations, but the caller only
                // sees an empty string.
                Fail(oError, MethodBase.GetCurrentMethod());
                return "";
            }
        }
    }
}
