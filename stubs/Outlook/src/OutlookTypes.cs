// Stand-in for the Outlook COM interop type library (Microsoft.Office.Interop.Outlook); Outlook cannot run here.
// Only the members that GalraZo (010) and LogTool (013) call; the classes behind them are in OutlookStore.cs.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declares the Outlook interfaces and enums that callers compile against, each with fewer
    /// members than the real interop library; ComImport with CoClass lets new Application()
    /// construct ApplicationClass.
    /// </summary>
    public enum OlAddressEntryUserType { olExchangeUserAddressEntry = 0, olExchangeRemoteUserAddressEntry = 5, olSmtpAddressEntry = 30 }
    public enum OlMailRecipientType { olOriginator = 0, olTo = 1, olCC = 2, olBCC = 3 }
    public enum OlWindowState { olMaximized = 0, olMinimized = 1, olNormalWindow = 2 }
    public enum OlDefaultFolders { olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6, olFolderDrafts = 16 }
    public enum OlItemType { olMailItem = 0 }
    public enum OlDefaultSelectNamesDisplayMode { olDefaultMail = 1, olDefaultSingleName = 4 }

    [ComImport, Guid("7d4b2c55-5a43-4c52-9d0e-3f1a6b2e9c01"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        string Version { get; }
        string DefaultProfileName { get; }
        NameSpace GetNamespace(string Type);
        Explorer ActiveExplorer();
        object ActiveWindow();
        /// <summary>
        /// Returns MailItem here, while the interop CreateItem returns object, which callers then
        /// cast.
        /// </summary>
        MailItem CreateItem(OlItemType ItemType);
        event ApplicationEvents_11_QuitEventHandler Quit;
    }

    public interface NameSpace
    {
        string CurrentProfileName { get; }
        Store DefaultStore { get; }
        Stores Stores { get; }
        AddressLists AddressLists { get; }
        void Logon(object Profile, object Password, object ShowDialog, object NewSession);
        void Logoff();
        Store GetStoreFromID(string ID);
        object GetItemFromID(string EntryIDItem, object EntryIDStore);
        SelectNamesDialog GetSelectNamesDialog();
        void SendAndReceive(bool showProgressDialog);
    }

    public interface Explorer
    {
        void Activate();
        OlWindowState WindowState { get; set; }
    }

    public interface Stores : IEnumerable
    {
        int Count { get; }
        Store this[object Index] { get; }
    }

    public interface Store
    {
        string StoreID { get; }
        string DisplayName { get; }
        MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);
    }

    public interface MAPIFolder
    {
        Items Items { get; }
    }

    public interface Folder : MAPIFolder
    {
    }

    public interface Items : IEnumerable
    {
        int Count { get; }
    }

    public interface MailItem
    {
        Recipients Recipients { get; }
        Recipients ReplyRecipients { get; }
        string Subject { get; set; }
        string Body { get; set; }
        DateTime ReceivedTime { get; }
        Attachments Attachments { get; }
        int Size { get; }
        string EntryID { get; }
        string SenderEmailType { get; }
        string SenderEmailAddress { get; }
        AddressEntry Sender { get; }
        void Save();
        void Send();
        void Display(object Modal);
    }

    public interface Recipients : IEnumerable
    {
        int Count { get; }
        Recipient Add(string Name);
        void Remove(int Index);
        bool ResolveAll();
    }

    public interface Recipient
    {
        string Name { get; }
        string Address { get; }
        int Type { get; set; }
        bool Resolved { get; }
        AddressEntry AddressEntry { get; }
        bool Resolve();
    }

    public interface Attachments : IEnumerable
    {
        int Count { get; }
        Attachment Add(object Source, object Type, object Position, object DisplayName);
        void Remove(int Index);
    }

    public interface AddressLists : IEnumerable
    {
        int Count { get; }
    }

    public interface ExchangeUser
    {
        string PrimarySmtpAddress { get; }
    }

    public interface PropertyAccessor
    {
        string GetProperty(string SchemaName);
    }

    public interface SelectNamesDialog
    {
        Recipients Recipients { get; }
        string Caption { get; set; }
        bool ForceResolution { get; set; }
        Application Application { get; }
        void SetDefaultDisplayMode(OlDefaultSelectNamesDisplayMode defaultMode);
        bool Display();
    }
}
