/*
 * Exposes the MAPI operations of one TorleVikA instance to other processes over .NET Remoting.
 * Most methods pass their arguments straight to m_mapi and return its result. The profile queries
 * instead call TorleVikOutlook or MapiProfiles directly and do not touch the session.
 * DSSMMapiPlatformOperator registers this type in Singleton mode, so every client shares this one
 * object, its m_mapi, its MAPI session and its last-error state.
 */
using System;

namespace SOLLATRA.Mail.Mapi
{
    /// <summary>
    /// DSSMMapiのIPCサーバ側  TorleVikA(MAPI)に処理を渡す
    /// </summary>
    public class DSSMMapiMarshalObject : MarshalByRefObject
    {
        /// <summary>
        /// Kept for the life of the remoted object, so a logon done by Connect stays available to
        /// later calls such as Send or Recvlist.
        /// </summary>
        TorleVikA m_mapi = new TorleVikA();

        /// <summary>
        /// 接続状態を保つためリースを無期限にする
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // With the default remoting lease, an idle singleton would expire and the next call
            // would get a new instance whose m_mapi has no logon.
            return null;
        }

        public EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam)
        {
            return m_mapi.Connect(eType, connectparam);
        }

        public EnumSOLLATRAMailResult Disconnect()
        {
            return m_mapi.Disconnect();
        }

        public EnumSOLLATRAMailResult Send(SendMailParams sendparam)
        {
            return m_mapi.Send(sendparam);
        }

        /// <summary>
        /// Remoting marshals ref arguments back to the caller, so the list built by m_mapi replaces
        /// the client's variable.
        /// </summary>
        public EnumSOLLATRAMailResult Recvlist(string strFolder, ref RecvMailParamses raryRet, DateTime lastDate)
        {
            return m_mapi.Recvlist(strFolder, ref raryRet, lastDate);
        }

        public EnumSOLLATRAMailResult Recvlist(ref RecvMailParamses recvparam, DateTime lastDate)
        {
            return m_mapi.Recvlist(ref recvparam, lastDate);
        }

        public EnumSOLLATRAMailResult Recvfile(RecvMailParams message, RecvMailFile fileItem)
        {
            return m_mapi.Recvfile(message, fileItem);
        }

        public EnumSOLLATRAMailResult Deletemail(RecvMailParams recvparam)
        {
            return m_mapi.Deletemail(recvparam);
        }

        public EnumSOLLATRAMailResult Addrlist(ref MailAddresses addrlist)
        {
            return m_mapi.Addrlist(ref addrlist);
        }

        public EnumSOLLATRAMailResult SearchList(ref string[] listProfile)
        {
            return m_mapi.SearchList(ref listProfile);
        }

        /// <summary>
        /// hWnd travels as a uint across the channel and is used as the parent window of the MAPI
        /// dialog.
        /// </summary>
        public EnumSOLLATRAMailResult ShowAddressBook(uint hWnd, string caption, ref MailAddresses raddrlistTo)
        {
            return m_mapi.ShowAddressBook(hWnd, caption, ref raddrlistTo);
        }

        public EnumSOLLATRAMailResult ShowAddressBook(uint hWnd, string caption, ref MailAddresses raddrlistTo, ref MailAddresses raddrlistCc, ref MailAddresses raddrlistBcc)
        {
            return m_mapi.ShowAddressBook(hWnd, caption, ref raddrlistTo, ref raddrlistCc, ref raddrlistBcc);
        }

        public string GetSmtpAddress(string displayName)
        {
            return m_mapi.GetSmtpAddress(displayName);
        }

        /// <summary>
        /// MAPIのプロファイルがあればtrue
        /// </summary>
        public bool IsEnableMapi()
        {
            // The profile list is only read when the default profile name is empty, because ||
            // short-circuits.
            return TorleVikOutlook.GetDefalutProfileName() != "" || GetProfileNameList().Length > 0;
        }

        public unsafe string[] GetProfileNameList()
        {
            // nr is only a slot that the callee fills through the pointer; the method returns just
            // the array.
            int nr;
            return TorleVikOutlook.GetProfileNameList(&nr);
        }

        public string GetDefalutProfileName()
        {
            return TorleVikOutlook.GetDefalutProfileName();
        }

        /// <summary>
        /// プロファイルのメッセージサービス名 ("MSEMS", "MSPST MS"…)
        /// </summary>
        public string GetServiceString(string profile)
        {
            // A missing "Service" value becomes an empty string, so callers never receive null.
            return MAPI32.MapiProfiles.GetValue(profile, "Service") ?? "";
        }

        public int GetLatestLibErrorCode()
        {
            return m_mapi.GetLatestLibErrorCode;
        }

        public string GetLatestLibErrorText()
        {
            return m_mapi.GetLatestLibErrorText;
        }

        public SOLLATRAMailException error()
        {
            return m_mapi.error();
        }
    }
}
