/*
 * Calls an unmanaged MAPI API object directly through a raw pointer, implementing part of the mail
 * and address dialog interfaces in-process. Failures are kept in m_error as SOLLATRAMailException
 * objects, which the error properties and error() read back, and they are also logged. Teardown
 * follows one of two paths. An explicit Dispose destroys the API object through DestroyMapi.
 * Finalization runs Disconnect instead, which logs the user off, releases and disposes the API
 * object, and then deletes it. Both paths clear the pointer, so a second teardown does nothing.
 * TorleVikExceptionA carries a result code together with a local error number.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SOLLATRA.DSSLogger;

namespace SOLLATRA.Mail.Mapi
{
    [Serializable]
    sealed class TorleVikExceptionA : SOLLATRAMailException
    {
        TorleVikExceptionA(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Stores the caller-supplied code as the local error number.
        /// </summary>
        public TorleVikExceptionA(EnumSOLLATRAMailResult eErr, int hRes) : base(eErr)
        {
            m_localerror = hRes;
        }

        /// <summary>
        /// GetLastError below returns 0, so exceptions built this way always carry a local error of
        /// 0.
        /// </summary>
        public TorleVikExceptionA(EnumSOLLATRAMailResult eErr) : base(eErr)
        {
            m_localerror = (int)GetLastError();
        }

        uint GetLastError()
        {
            return 0;
        }

    }
    public unsafe partial class TorleVikA : IDSSMail, IDSSMailShowAddressDlg, IDisposable
    {
        EnumMailType m_eType;
        /// <summary>
        /// Null means no API object is held; DestroyMapi and Disconnect each test for null and then
        /// clear the pointer, so the object is freed at most once.
        /// </summary>
        TorleVikApiUnmanageA* m_pMAPI;
        /// <summary>
        /// Starts out null; GetLatestLibErrorCode and GetLatestLibErrorText dereference it, so they
        /// need an error to have been recorded first.
        /// </summary>
        SOLLATRAMailException m_error;
        IDssLog m_logger;

        /// <summary>
        /// Calls DestroyMapiApi and then deletes the memory only when a pointer is held, and clears
        /// the field in every case.
        /// </summary>
        void DestroyMapi()
        {
            TorleVikApiUnmanageA* api = m_pMAPI;
            if (api != null)
            {
                global::Module1.DestroyMapiApi(api);
                global::Module1.delete((void*)api);
            }
            m_pMAPI = null;
        }

        /// <summary>
        /// Finalizer path; it takes the full Disconnect sequence rather than DestroyMapi.
        /// </summary>
        void FinalizeMapi()
        {
            Disconnect();
        }

        /// <summary>
        /// Disconnect  
        /// </summary>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult Disconnect()
        {
            // Stays EExceptionError only if the catch below sets nothing; a success overwrites it,
            // and exceptions of other types propagate to the caller.
            EnumSOLLATRAMailResult iRes = EnumSOLLATRAMailResult.EExceptionError;

            try
            {
                if (m_pMAPI != null)
                {
                    // The API object is logged off, released, disposed and then deleted with the
                    // flag 1u, in that order; clearing the pointer makes any further Disconnect
                    // return the normal result without native calls.
                    global::Module1.user_forced_off(m_pMAPI);
                    global::Module1.Release(m_pMAPI);
                    global::Module1.Dispose(m_pMAPI);
                    global::Module1.DeleteMapiApi(m_pMAPI, 1u);
                    m_pMAPI = null;
                }
                iRes = EnumSOLLATRAMailResult.EnumEMailNormal;
            }
            catch (SOLLATRAMailException oError)
            {
                m_error = oError;
                iRes = oError.ErrType;
                // Logs a message such as "MailFTP::<result>(<local error>)" with the exception
                // attached.
                m_logger.Error(ToString(), MethodBase.GetCurrentMethod().ToString(), string.Format("MailFTP::{0}({1})", oError.ErrType, oError.LocalError), oError);
            }
            return iRes;
        }

        /// <summary>
        /// Addrlist
        /// </summary>
        /// <param name="selectaddressbook"></param>
        /// <param name="addrlist"></param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult Addrlist(AddressBook selectaddressbook, ref MailAddresses addrlist)
        {
            System.Diagnostics.Trace.WriteLine(selectaddressbook);
            return Addrlist(ref addrlist);
        }
        /// <summary>
        /// AddrBookList
        /// </summary>
        /// <param name="addrList"></param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult AddrBookList(ref AddressBook[] addrList)
        {
            // Returns an empty array and, unlike the IPC client, stores the NotSupport error in
            // m_error so the error properties report it.
            addrList = new AddressBook[0];

            TorleVikExceptionA oError = new TorleVikExceptionA(EnumSOLLATRAMailResult.NotSupport);
            m_error = oError;
            return oError.ErrType;
        }

        /// <summary>
        /// ShowAddressBook
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="caption"></param>
        /// <param name="raddrlistTo"></param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult ShowAddressBook(uint hWnd, string caption, ref MailAddresses raddrlistTo)
        {
            // The single-list overload passes null Cc and Bcc lists and the value 1u, while the
            // three-list overload passes 3u.
            MailAddresses raddrlistCc = null, raddrlistBcc = null;
            return ShowAddressDialog(hWnd, caption, 1u, ref raddrlistTo, ref raddrlistCc, ref raddrlistBcc);
        }

        /// <summary>
        /// ShowAddressBook
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="caption"></param>
        /// <param name="raddrlistTo"></param>
        /// <param name="raddrlistCc"></param>
        /// <param name="raddrlistBcc"></param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult ShowAddressBook(uint hWnd, string caption, ref MailAddresses raddrlistTo, ref MailAddresses raddrlistCc, ref MailAddresses raddrlistBcc)
        {
            return ShowAddressDialog(hWnd, caption, 3u, ref raddrlistTo, ref raddrlistCc, ref raddrlistBcc);
        }

        #region 内部处理部
        public virtual int GetLatestLibErrorCode
        {
            get { return m_error.LocalError; }
        }

        public virtual string GetLatestLibErrorText
        {
            get { return m_error.GetLatestLibErrorText; }
        }

        public virtual SOLLATRAMailException error()
        {
            return m_error;
        }

        /// <summary>
        /// An explicit Dispose only destroys the API object, while finalization runs the logoff and
        /// release sequence of Disconnect.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestroyMapi();
            }
            else
            {
                FinalizeMapi();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~TorleVikA()
        {
            Dispose(false);
        }
        #endregion 内部処理部
    }
}
