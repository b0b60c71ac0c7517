/*
 * Holds per-thread Outlook Application and MAPI NameSpace objects and offers profile, store, mail,
 * address and send/receive operations over them. A thread first calls InitApplication, then
 * optionally StartOutlookProcess to launch the Outlook window minimized, then Logon to get the
 * NameSpace. Members that need the NameSpace do nothing or return null, empty or zero until it
 * exists on the calling thread. All members except IsConnectedSession and GetAddressDialog take
 * syncObject, so calls from different threads run one at a time. When Outlook raises Quit,
 * OnQuitOutlook drops every thread's objects so the next InitApplication starts fresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Diagnostics;

using Microsoft.Office.Interop.Outlook;

using SOLLATRA.DSSLogger;

namespace SOLLATRA.Mail
{
    /// <summary>
    /// This classs implements Outlook control via own defined interface "IOutlookObjectWrapper"
    /// </summary>
    internal class OutlookObjectWrapper : IOutlookObjectWrapper, IDisposable
    {
        /// <summary>
        /// Because this is ThreadLocal, each thread sees only the Application it created in
        /// InitApplication. Another thread reads null here until it calls InitApplication itself.
        /// </summary>
        private ThreadLocal<Application> m_application = new ThreadLocal<Application>();

        private object syncObject = new Object();
        
        /// <summary>
        /// Set only by Logon and cleared by Logoff or a failed Logon. A non-null value on the
        /// current thread is what IsConnectedSession reports as logged on.
        /// </summary>
        private ThreadLocal<NameSpace> m_namespace = new ThreadLocal<NameSpace>();
        
        /// <summary>
        /// Outlookのバージョン
        /// </summary>
        public string Version
        {
            get
            {
                string version = null;
                lock (syncObject)
                {
                    // Requires InitApplication on this thread first, because there is no null
                    // check here, unlike the other getters.
                    version = m_application.Value.Version;
                }
                return version;
            }
        }
        
        /// <summary>
        /// 現在ログインしているプロファイル名
        /// </summary>
        public string CurrentProfileName 
        {
            get
            {
                string profileName = null;
                lock (syncObject)
                {
                    if (m_namespace.Value != null)
                    {
                        profileName = m_namespace.Value.CurrentProfileName;
                    }
                }
                return profileName;
            }
        }

        /// <summary>
        /// デフォルトのプロファイル名
        /// </summary>
        public string DefaultProfileName 
        {
            get
            {
                string profileName = null;
                lock (syncObject)
                {
                    if (m_application.Value != null)
                    {
                        profileName = m_application.Value.DefaultProfileName;
                    }
                }
                return profileName;
            }
        }

        /// <summary>
        /// デフォルトストアのID
        /// </summary>
        public string DefaultStoreID
        {
            get
            {
                // An empty string, not null, is returned when this thread has no NameSpace.
                string defaultStoreID = "";
                lock (syncObject)
                {
                    if (m_namespace.Value != null)
                    {
                        defaultStoreID = m_namespace.Value.DefaultStore.StoreID;
                    }
                }
                return defaultStoreID;
            }
        }

        /// <summary>
        /// 登録してあるストアの数
        /// </summary>
        public int StoresCount
        {
            get
            {
                int count = 0;
                lock (syncObject)
                {
                    if (m_namespace.Value != null)
                    {
                        count = m_namespace.Value.Stores.Count;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// StartOutlookProcess waits at most POLING_LIMIT × OUTLOOK_APP_POLING_INTERVAL for an
        /// Explorer window, that is 10 × 500 ms, about 5 seconds.
        /// </summary>
        private static readonly int OUTLOOK_APP_POLING_INTERVAL = 500;
        private static readonly int POLING_LIMIT = 10;

        /// <summary>
        /// Outlookアプリ終了後に呼び出されコンテキストを解放
        /// </summary>
        public void OnQuitOutlook()
        {
            lock (syncObject)
            {
                // Disposing the ThreadLocal containers drops the cached Application and NameSpace
                // of every thread at once, not just the calling one. New empty containers are then
                // installed so InitApplication and Logon work again afterwards.
                if (m_application != null)
                {
                    m_application.Dispose();
                }

                if (m_namespace != null)
                {
                    m_namespace.Dispose();
                }

                m_application = new ThreadLocal<Application>();
                m_namespace = new ThreadLocal<NameSpace>();
            }
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
            lock(syncObject)
            {
                if (m_application != null)
                {
                    m_application.Dispose();
                }
                // Unlike OnQuitOutlook, the fields are left null here, so the wrapper cannot be
                // used after Dispose.
                m_application = null;

                if(m_namespace != null)
                {
                    m_namespace.Dispose();
                }
                m_namespace = null;
            }
        }

        /// <summary>
        /// Outlookアプリケーションのインスタンスを取得する
        /// 終了時にはコンテキストを解放する
        /// </summary>
        public void InitApplication()
        {
            lock (syncObject)
            {
                // The Application is created once per thread, and repeated calls do nothing, so
                // the Quit handler is attached once per Application.
                if (m_application.Value == null)
                {
                    m_application.Value = new Application();
                    // When Outlook exits, OnQuitOutlook resets all per-thread state.
                    m_application.Value.Quit += new ApplicationEvents_11_QuitEventHandler(OnQuitOutlook);
                }
            }
        }

        /// <summary>
        /// Outlookアプリケーション開始
        /// メインウィンドウは最小化して開始する
        /// </summary>
        public void StartOutlookProcess()
        {
            lock(syncObject)
            {
                // Without an Application from InitApplication on this thread, nothing is launched.
                if (m_application.Value != null)
                {
                    IDssLog _logger = LogManager.GetFileLogger(ComponentType.EmailFTP);
                    MethodBase method = MethodBase.GetCurrentMethod();

                    // Starts a separate Outlook.exe process. The Application created earlier is
                    // then polled for an active Explorer to detect when the main window exists.
                    ProcessStartInfo processInfo = new ProcessStartInfo("Outlook.exe");
                    Process outlookProcess = new Process();
                    outlookProcess.StartInfo = processInfo;
                    
                    _logger.Info(method, "Kick the Outlook process");
                    outlookProcess.Start();

                    int pollingCount = 0;
                    do
                    {
                        // The loop sleeps before each check, so the first check comes after 500
                        // ms. It ends on the first Explorer found, on the first exception
                        // (logged), or after 10 checks, and in every case returns without
                        // throwing.
                        Thread.Sleep(OUTLOOK_APP_POLING_INTERVAL);
                        try
                        {
                            Explorer explorer = m_application.Value.ActiveExplorer();
                            if (explorer != null)
                            {
                                _logger.Info(method, "Minimize a window of Outlook");
                                explorer.WindowState = OlWindowState.olMinimized;
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.Error(method, "Failed in Polling Outlook application", ex);
                            break;
                        }
                        pollingCount++;
                    } while (pollingCount < POLING_LIMIT);   // アクティブウインドウを取得できるまで待つ
                }
            }
        }

        /// <summary>
        /// Outlookアプリケーションにログオンする
        /// </summary>
        /// <param name="hostname">ログインプロファイル</param>
        /// <param name="password">ログインパスワード</param>
        public void Logon( string hostname, string password )
        {
            lock(syncObject)
            {
                // Logon happens only when this thread has an Application and no NameSpace yet. A
                // second Logon while logged on is ignored, even with other credentials.
                if (m_application.Value != null && m_namespace.Value == null)
                {
                    try
                    {
                        m_namespace.Value = m_application.Value.GetNamespace("MAPI");
                        // The arguments are profile, password, show logon dialog and new session.
                        // The parameter named hostname is passed as the profile name.
                        m_namespace.Value.Logon(hostname, password, true, true);
                    }
                    catch(Exception ex)
                    {
                        // Clearing the NameSpace before rethrowing keeps IsConnectedSession false,
                        // so a later Logon can try again.
                        m_namespace.Value = null;
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Outlookアプリケーションをログオフする
        /// </summary>
        public void Logoff()
        {
            lock(syncObject)
            {
                if(m_namespace.Value != null)
                {
                    m_namespace.Value.Logoff();
                }
                // The NameSpace is cleared even when it was already null, so calling Logoff again
                // has no further effect.
                m_namespace.Value = null;
            }
        }

        /// <summary>
        /// Outlookアプリケーションにログオンしているかどうか
        /// </summary>
        /// <returns>true : ログオンしている false : ログオンしていない</returns>
        public bool IsConnectedSession()
        {
            // Reads only this thread's NameSpace without taking the lock. True means Logon
            // succeeded on this thread and neither Logoff nor Quit has run since.
            return (m_namespace.Value != null);
        }

        /// <summary>
        /// 情報ストアを取得する
        /// </summary>
        /// <param name="storeIndex">ストアのインデックス</param>
        /// <param name="defaultStoreID">デフォルトのストアID</param>
        /// <returns>情報ストア</returns>
        public MailStore GetStoreInfo(int storeIndex, string defaultStoreID)
        {
            MailStore store = null;
            lock(syncObject)
            {
                if (m_namespace.Value != null)
                {
                    store = new MailStore();
                    // Outlook's Stores collection is 1-based while storeIndex is 0-based, so
                    // storeIndex 0 reads Stores[1] and valid indexes run from 0 to StoresCount -
                    // 1.
                    Store outlookStore = m_namespace.Value.Stores[storeIndex + 1];
                    store.StoreID = outlookStore.StoreID;
                    store.IsDefault = false;
                    // IsDefault is true only on an exact, case-sensitive match with the
                    // defaultStoreID argument.
                    if (defaultStoreID == store.StoreID)
                    {
                        store.IsDefault = true;
                    }
                    store.DisplayName = outlookStore.DisplayName;
                }
            }
            return store;
        }

        /// <summary>
        /// Outlookアプリケーションが起動中かどうかを調べる
        /// </summary>
        /// <returns>true : 起動中 false : 起動中でない</returns>
        public bool ExistsOutlookApplication()
        {
            bool exists = false;
            lock (syncObject)
            {
                try
                {
                    // Any exception, including the one raised when this thread has no Application,
                    // is treated as Outlook not running.
                    object activeExplorer = m_application.Value.ActiveExplorer();  // 起動中かどうかを調べるために使用するだけ
                    exists = (activeExplorer != null);
                }
                catch (Exception)
                {
                    exists = false;
                }
            }
            return exists;
        }

        /// <summary>
        /// 受信メールリストを取得する
        /// </summary>
        /// <param name="storeID">対象ストアID</param>
        /// <returns>受信メールリスト</returns>
        public List<IOutlookMail> GetReceivedMailList(string storeID)
        {
            lock (syncObject)
            {
                List<IOutlookMail> list = new List<IOutlookMail>();

                if (m_namespace.Value != null)
                {
                    // The method returns an empty list, never null, when not logged on, when the
                    // store is not found, or when it has no inbox folder.
                    Store ostore = m_namespace.Value.GetStoreFromID(storeID);
                    if( ostore == null )
                    {
                        return list;
                    }

                    Folder inboxfolder = ostore.GetDefaultFolder(OlDefaultFolders.olFolderInbox) as Folder;
                    if( inboxfolder == null )
                    {
                        return list;
                    }
                    
                    // Any Inbox item that is not a MailItem is skipped, so only mail items are
                    // wrapped.
                    foreach (object item in inboxfolder.Items)
                    {
                        MailItem mailItem = item as MailItem;
                        if( mailItem != null )
                        {
                            list.Add(new OutlookMail(mailItem));
                        }                        
                    }
                }

                return list ;
            }
        }

        /// <summary>
        /// EntryIDを使用して電子メールを取得する
        /// </summary>
        /// <param name="entryID">EntryID</param>
        /// <returns>電子メールオブジェクト</returns>
        public IOutlookMail GetMailFromId(string entryID)
        {
            IOutlookMail item = null;
            lock (syncObject)
            {                
                if (m_namespace.Value != null)
                {
                    // Type.Missing leaves out the store ID argument, so Outlook looks the item up
                    // by entry ID alone. An item that is not a MailItem yields null.
                    object nsItem = m_namespace.Value.GetItemFromID(entryID, Type.Missing);
                    if (nsItem != null)
                    {
                        MailItem mailItem = nsItem as MailItem;
                        if (mailItem != null)
                        {
                            item = new OutlookMail(mailItem);
                        }
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// アドレスダイアログを取得する
        /// </summary>
        /// <returns>アドレスダイアログ</returns>
        public IOutlookAddressDialog GetAddressDialog()
        {
            // Unlike most members this does not take syncObject. It returns null when this thread
            // is not logged on.
            if (m_namespace.Value != null)
            {
                return new OutlookAddressDialog(m_namespace.Value.GetSelectNamesDialog());
            }
            return null;
        }

        /// <summary>
        /// 電子メールアイテムを生成する
        /// </summary>
        /// <returns>電子メールアイテム</returns>
        public IOutlookMail CreateMailItem()
        {
            IOutlookMail outlookMail = null;
            lock (syncObject)
            {
                if (m_application.Value != null)
                {
                    // Only the Application is needed here, not a logon. The result is null on a
                    // thread that has not called InitApplication.
                    MailItem item = m_application.Value.CreateItem(OlItemType.olMailItem);
                    outlookMail = new OutlookMail(item);
                }
            }
            return outlookMail;
        }

        /// <summary>
        /// Outlookメールの送受信を実施する
        /// </summary>
        public void SendReceive()
        {
            lock (syncObject)
            {
                if (m_namespace.Value != null)
                {
                    // The false argument runs send/receive without showing Outlook's progress
                    // dialog.
                    m_namespace.Value.SendAndReceive(false);
                }
            }
        }

        /// <summary>
        /// SMTPアドレスを取得する
        /// </summary>
        /// <param name="displayName">DisplayName</param>
        /// <returns>SMTPアドレス</returns>
        public string GetSmtpAddress(string displayName)
        {
            string address = String.Empty;
            IDssLog _logger = LogManager.GetFileLogger(ComponentType.EmailFTP);
            MethodBase method = MethodBase.GetCurrentMethod();

            // This property path is used to read the address of entries that are not Exchange
            // users.
            string PIDSMTP = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";

            lock (syncObject)
            {
                try
                {
                    if (m_namespace.Value != null)
                    {
                        AddressLists lists = m_namespace.Value.AddressLists;
                        // Every entry of every address list is scanned. Each entry whose Name
                        // exactly equals displayName overwrites address, so with several matches
                        // the last one wins and with none the result stays empty.
                        foreach (AddressList list in lists)
                        {
                            _logger.Info(method, "AddressList count = " + list.AddressEntries.Count);
                            foreach (AddressEntry entry in list.AddressEntries)
                            {
                                if (entry.Name.Equals(displayName))
                                {
                                    _logger.Info(method, "------------------------------------------------");

                                    _logger.Info(method, "User : " + entry.Name);
                                    // Exchange entries take the primary SMTP address from their
                                    // ExchangeUser. If GetExchangeUser returns null, address keeps
                                    // its previous value.
                                    if (entry.AddressEntryUserType == OlAddressEntryUserType.olExchangeUserAddressEntry ||
                                        entry.AddressEntryUserType == OlAddressEntryUserType.olExchangeRemoteUserAddressEntry)
                                    {
                                        // Exchangeユーザーのアドレス
                                        ExchangeUser user = entry.GetExchangeUser();
                                        if (user != null)
                                        {
                                            _logger.Info(method, "Exchange User : " + user.PrimarySmtpAddress);
                                            address = user.PrimarySmtpAddress;
                                        }
                                    }
                                    else
                                    {
                                        _logger.Info(MethodBase.GetCurrentMethod(), "Not Usertype:" + entry.PropertyAccessor.GetProperty(PIDSMTP));
                                        // Other entry types read the PIDSMTP property through
                                        // PropertyAccessor, and that value becomes the result.
                                        address = entry.PropertyAccessor.GetProperty(PIDSMTP);
                                    }
                                    _logger.Info(method, "------------------------------------------------");
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    // Exceptions are logged and swallowed. The method then returns whatever
                    // address held when the failure happened, which is empty if no match had been
                    // reached.
                    _logger.Error( method, ex.Message, ex);
                }
            }
            
            return address;
        }
    }
}
