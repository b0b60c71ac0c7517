/*
 * Forwards mail and address book calls across a .NET Remoting IPC channel to a
 * DSSMMapiMarshalObject proxy served by a separate helper process. The single instance from
 * GetInstance starts that process in its constructor, registers a client channel and binds the
 * proxy. After that, almost every member passes its arguments straight to the proxy and returns
 * the proxy's answer. The address book dialogs run the remote call on a worker thread while the
 * calling thread pumps Windows messages until the worker reports completion. Helper process
 * shutdown is wired only to the finalizer path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SOLLATRA.Mail.Mapi
{
    public class DSSMMapiIpcClient : IDSSMail, IDSSMailShowAddressDlg, IDisposable
    {
        /// <summary>
        /// Lazily filled by GetInstance and then returned unchanged on every later call.
        /// </summary>
        static DSSMMapiIpcClient m_onlyDSSMMapiIpcClient = null;
        EnumMailType m_eType;
        /// <summary>
        /// Remoting proxy bound in InitializeIpc during construction; every forwarding member
        /// dereferences it, so it must not be used before construction finishes.
        /// </summary>
        DSSMMapiMarshalObject m_marshalObject;

        /// <summary>
        /// Reached only from Dispose(false), that is from the finalizer; it asks the platform
        /// operator to end the helper process.
        /// </summary>
        void dispose()
        {
            DSSMMapiPlatformOperator.ExitDSSMMapiProc();
        }

        /// <summary>
        /// IDSSMail  Interface
        /// </summary>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam)
        {
            // Arguments and results cross the process boundary through the binary formatter, so
            // the parameter types must be serializable or marshal-by-reference objects.
            return m_marshalObject.Connect(eType, connectparam);
        }

        /// <summary>
        /// Disconnect  
        /// </summary>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult Disconnect()
        {
            return m_marshalObject.Disconnect();
        }

        /// <summary>
        /// メール送信
        /// </summary>
        /// <param name="sendparam">送信パラメータ</param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult Send(SendMailParams sendparam)
        {
            return m_marshalObject.Send(sendparam);
        }

        /// <summary>
        /// Recvlist  
        /// </summary>
        /// <param name="strFolder"></param>
        /// <param name="raryRet"></param>
        /// <param name="lastDate"></param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult Recvlist(string strFolder, ref RecvMailParamses raryRet, DateTime lastDate)
        {
            // Remoting copies the ref value back from the server, so raryRet is replaced with what
            // the remote side produced.
            return m_marshalObject.Recvlist(strFolder, ref raryRet, lastDate);
        }

        /// <summary>
        /// Recvlist
        /// </summary>
        /// <param name="recvparam"></param>
        /// <param name="lastDate"></param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult Recvlist(ref RecvMailParamses recvparam, DateTime lastDate)
        {
            return m_marshalObject.Recvlist(ref recvparam, lastDate);
        }

        /// <summary>
        /// Recvfile メール受信
        /// </summary>
        /// <param name="message">受信メール情報</param>
        /// <param name="fileItem">添付ファイル情報</param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult Recvfile(RecvMailParams message, RecvMailFile fileItem)
        {
            return m_marshalObject.Recvfile(message, fileItem);
        }

        /// <summary>
        /// Deletemail メール削除
        /// </summary>
        /// <param name="recvparam"></param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult Deletemail(RecvMailParams recvparam)
        {
            return m_marshalObject.Deletemail(recvparam);
        }

        /// <summary>
        /// Addrlist
        /// </summary>
        /// <param name="selectaddressbook"></param>
        /// <param name="addrlist"></param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult Addrlist(AddressBook selectaddressbook, ref MailAddresses addrlist)
        {
            // The chosen address book is only written to the trace output; the call then falls
            // back to the overload that lists addresses without a book.
            System.Diagnostics.Trace.WriteLine(selectaddressbook);
            return Addrlist(ref addrlist);
        }

        /// <summary>
        /// Addrlist
        /// </summary>
        /// <param name="addrlist"></param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult Addrlist(ref MailAddresses addrlist)
        {
            return m_marshalObject.Addrlist(ref addrlist);
        }

        /// <summary>
        /// AddrBookList
        /// </summary>
        /// <param name="addrList"></param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult AddrBookList(ref AddressBook[] addrList)
        {
            // An empty array rather than null lets callers iterate safely; the NotSupport code is
            // read from a new exception object that is neither thrown nor stored, so error() does
            // not reflect this result.
            addrList = new AddressBook[0];
            return new TorleVikException(EnumSOLLATRAMailResult.NotSupport).ErrType;
        }

        /// <summary>
        /// ShowAddressBookSingle
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="caption"></param>
        /// <param name="raddrlistTo"></param>
        /// <returns></returns>
        public EnumSOLLATRAMailResult ShowAddressBookSingle(uint hWnd, string caption, ref MailAddresses raddrlistTo)
        {

            EnumSOLLATRAMailResult returnValue;
            // The helper object holds the proxy, window handle, caption and lists for the worker
            // thread; Cc and Bcc are passed as null in the single-list case.
            ThFncDSSMMapiIpcClShowAddressBook ThFncDSSMMapiIpcClShowAddressBook0 =
                new ThFncDSSMMapiIpcClShowAddressBook(m_marshalObject, hWnd, caption, raddrlistTo, null, null);

            // The remote dialog call runs on its own thread so that this thread can keep pumping
            // messages below.
            var trd = new Thread(new ThreadStart(ThFncDSSMMapiIpcClShowAddressBook0.ShowAddressBookPrm3));
            trd.Start();
            // Polls every 100 ms and calls DoEvents so the caller's message loop keeps running
            // while the dialog is open; there is no timeout, so the loop ends only when the helper
            // sets Completed.
            while (!(ThFncDSSMMapiIpcClShowAddressBook0.Completed))
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
            // Results are read only after Completed is true; the caller's ref argument is replaced
            // by whatever list the helper holds, even if that is the list it was given.
            raddrlistTo = ThFncDSSMMapiIpcClShowAddressBook0.RaddrlistTo;
            returnValue = ThFncDSSMMapiIpcClShowAddressBook0.Result;

            return returnValue;
        }

        /// <summary>
        /// ShowAddressBookMulti
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="caption"></param>
        /// <param name="raddrlistTo"></param>
        /// <param name="raddrlistCc"></param>
        /// <param name="raddrlistBcc"></param>
        /// <returns></returns>
        public EnumSOLLATRAMailResult ShowAddressBookMulti(uint hWnd, string caption, ref MailAddresses raddrlistTo, ref MailAddresses raddrlistCc, ref MailAddresses raddrlistBcc)
        {
            EnumSOLLATRAMailResult returnValue;
            ThFncDSSMMapiIpcClShowAddressBook ThFncDSSMMapiIpcClShowAddressBook0 =
                new ThFncDSSMMapiIpcClShowAddressBook(m_marshalObject, hWnd, caption, raddrlistTo, raddrlistCc, raddrlistBcc);

            // Same wait pattern as the single-list method, using the worker method that carries
            // all three lists.
            var trd = new Thread(new ThreadStart(ThFncDSSMMapiIpcClShowAddressBook0.ShowAddressBookPrm5));
            trd.Start();
            while (!(ThFncDSSMMapiIpcClShowAddressBook0.Completed))
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
            // All three ref arguments are overwritten from the helper, and the result code is read
            // after them.
            raddrlistTo = ThFncDSSMMapiIpcClShowAddressBook0.RaddrlistTo;
            raddrlistCc = ThFncDSSMMapiIpcClShowAddressBook0.RaddrlistCc;
            raddrlistBcc = ThFncDSSMMapiIpcClShowAddressBook0.RaddrlistBcc;
            returnValue = ThFncDSSMMapiIpcClShowAddressBook0.Result;
            return returnValue;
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
            return ShowAddressBookSingle(hWnd, caption, ref raddrlistTo);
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
            return ShowAddressBookMulti(hWnd, caption, ref raddrlistTo, ref raddrlistCc, ref raddrlistBcc);
        }

        public virtual EnumSOLLATRAMailResult ShowAddressBook(string caption, ref MailAddresses raddrlistTo)
        {
            // Passes 0u as the window handle and keeps the single-list path.
            return ShowAddressBook(0u, caption, ref raddrlistTo);
        }

        public virtual EnumSOLLATRAMailResult ShowAddressBook(string caption, ref MailAddresses raddrlistTo, ref MailAddresses raddrlistCc, ref MailAddresses raddrlistBcc)
        {
            return ShowAddressBook(0u, caption, ref raddrlistTo, ref raddrlistCc, ref raddrlistBcc);
        }

        public virtual string GetSmtpAddress(string displayName)
        {
            return m_marshalObject.GetSmtpAddress(displayName);
        }

        /// <summary>
        /// SearchList 
        /// </summary>
        /// <param name="listProfile"></param>
        /// <returns></returns>
        public virtual EnumSOLLATRAMailResult SearchList(ref string[] listProfile)
        {
            return m_marshalObject.SearchList(ref listProfile);
        }

        /// <summary>
        /// IsEnableMapi
        /// </summary>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEnableMapi()
        {
            return m_marshalObject.IsEnableMapi();
        }

        /// <summary>
        /// GetProfileNameList  
        /// </summary>
        /// <returns></returns>
        public string[] GetProfileNameList()
        {
            return m_marshalObject.GetProfileNameList();
        }

        /// <summary>
        /// GetDefalutProfileName
        /// </summary>
        /// <returns></returns>
        public string GetDefalutProfileName()
        {
            return m_marshalObject.GetDefalutProfileName();
        }

        /// <summary>
        /// GetServiceString
        /// </summary>
        /// <param name="profile"></param>
        /// <returns></returns>
        public string GetServiceString(string profile)
        {
            return m_marshalObject.GetServiceString(profile);
        }
        #region 内部処理部
        /// <summary>
        /// Each read makes a remote call, so the value reflects the server's latest error, not one
        /// cached here.
        /// </summary>
        public virtual int GetLatestLibErrorCode
        {
            get { return m_marshalObject.GetLatestLibErrorCode(); }
        }

        public virtual string GetLatestLibErrorText
        {
            get { return m_marshalObject.GetLatestLibErrorText(); }
        }

        public virtual SOLLATRAMailException error()
        {
            return m_marshalObject.error();
        }

        /// <summary>
        /// The first call constructs the instance, which starts the helper process and registers
        /// the IPC channel; later calls return that same instance.
        /// </summary>
        public static DSSMMapiIpcClient GetInstance()
        {
            if (m_onlyDSSMMapiIpcClient == null)
                m_onlyDSSMMapiIpcClient = new DSSMMapiIpcClient();

            return m_onlyDSSMMapiIpcClient;
        }
        /// <summary>
        /// Order matters: the helper process is started before the channel and proxy are set up.
        /// Activator.GetObject only builds a proxy and does not contact the server, so a missing
        /// server shows up on the first forwarded call. The method always returns the normal result
        /// code, and the constructor ignores it.
        /// </summary>
        EnumSOLLATRAMailResult InitializeIpc()
        {
            DSSMMapiPlatformOperator.StartDSSMMapiProc();
            // The channel name is fixed, and registering a channel name twice in one AppDomain
            // throws, so constructing a second instance in the same AppDomain fails here. The
            // second argument enables channel security everywhere except on Unix.
            ChannelServices.RegisterChannel(new IpcClientChannel("DSSMMapiIpcClient", new BinaryClientFormatterSinkProvider()), Environment.OSVersion.Platform != PlatformID.Unix);
            var path = string.Format("ipc://{0}/message", TorleVik.GetIpcPortId());
            m_marshalObject = (DSSMMapiMarshalObject)Activator.GetObject(typeof(DSSMMapiMarshalObject), path);
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>
        /// Acts only when disposing is false. Dispose() therefore ends no process, and because
        /// Dispose() also suppresses finalization, the helper exit runs only when an undisposed
        /// instance is finalized.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DSSMMapiIpcClient()
        {
            Dispose(false);
        }
        #endregion 内部処理部

        /// <summary>
        /// Protected, so outside code obtains the instance through GetInstance; construction
        /// connects to the helper immediately.
        /// </summary>
        protected DSSMMapiIpcClient()
        {
            InitializeIpc();
        }
    }
}
