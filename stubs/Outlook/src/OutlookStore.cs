// Stand-in for Outlook itself (the COM server behind Microsoft.Office.Interop.Outlook); Outlook cannot run here.
// The mail store is a plain folder (OUTLOOK_STANDIN_ROOT, else OutlookStore beside this assembly):
//   DefaultProfile                      name of the default profile
//   <profile>/Account                   "Name <address>" of the profile's own account (sender of sent mail)
//   <profile>/AddressLists/<list>.txt   one "Name <address>" a line
//   <profile>/Stores/<store>/<Inbox|Outbox|Sent Items|Drafts>/<EntryID>.eml
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using MimeKit;

    /// <summary>
    /// Maps Outlook's object model onto folders and .eml files. ApplicationClass hands out one
    /// shared NameSpaceImpl, and Logon fixes the profile folder that later calls read. Stores and
    /// mail folders are rebuilt from subdirectories on each access. MailItemImpl loads and writes
    /// messages through MimeKit, and an item's EntryID is its file name. Save, Send and
    /// SendAndReceive move mail between folders by writing, copying or moving files. Stores,
    /// GetSelectNamesDialog and SendAndReceive throw COMException before Logon.
    /// </summary>
    internal static class OutlookStoreFolder
    {
        public static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("OUTLOOK_STANDIN_ROOT");
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.Combine(Path.GetDirectoryName(typeof(OutlookStoreFolder).Assembly.Location), "OutlookStore");
                }
                return root;
            }
        }

        public static string ReadLine(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }

        public static string FolderName(OlDefaultFolders folder)
        {
            switch (folder)
            {
                case OlDefaultFolders.olFolderInbox: return "Inbox";
                case OlDefaultFolders.olFolderOutbox: return "Outbox";
                case OlDefaultFolders.olFolderSentMail: return "Sent Items";
                case OlDefaultFolders.olFolderDrafts: return "Drafts";
            }
            throw new ArgumentException("Unknown folder " + folder);
        }
    }

    public class ApplicationClass : Application
    {
        private readonly ExplorerImpl m_explorer = new ExplorerImpl();
        private NameSpaceImpl m_session;

        /// <summary>
        /// Never raised in this stub; Outlook raises Quit when it shuts down.
        /// </summary>
        public event ApplicationEvents_11_QuitEventHandler Quit;

        /// <summary>
        /// Fixed string in this stub; Outlook reports the version that is installed.
        /// </summary>
        public string Version { get { return "16.0.0.0"; } }

        public string DefaultProfileName
        {
            get { return OutlookStoreFolder.ReadLine(Path.Combine(OutlookStoreFolder.Root, "DefaultProfile")); }
        }

        public NameSpace GetNamespace(string Type)
        {
            if (Type != "MAPI")
            {
                throw new ArgumentException("Unknown namespace " + Type);
            }
            if (m_session == null)
            {
                m_session = new NameSpaceImpl(this);
            }
            return m_session;
        }

        /// <summary>
        /// Always gives the same explorer, never null, whereas Outlook returns null when no
        /// explorer window is open.
        /// </summary>
        public Explorer ActiveExplorer() { return m_explorer; }

        public object ActiveWindow() { return m_explorer; }

        /// <summary>
        /// ItemType is ignored and a mail item is always made, unlike Outlook, which creates an
        /// item of the requested type.
        /// </summary>
        public MailItem CreateItem(OlItemType ItemType)
        {
            return new MailItemImpl((NameSpaceImpl)GetNamespace("MAPI"), null);
        }
    }

    internal class ExplorerImpl : Explorer
    {
        public void Activate() { WindowState = OlWindowState.olNormalWindow; }
        public OlWindowState WindowState { get; set; }
    }

    internal class NameSpaceImpl : NameSpace
    {
        private readonly ApplicationClass m_app;
        private string m_profile;

        public NameSpaceImpl(ApplicationClass app) { m_app = app; }

        public ApplicationClass App { get { return m_app; } }

        public string ProfileFolder
        {
            get { return m_profile == null ? null : Path.Combine(OutlookStoreFolder.Root, m_profile); }
        }

        public string CurrentProfileName { get { return m_profile; } }

        /// <summary>
        /// Password, ShowDialog and NewSession are ignored here; Outlook can show its profile
        /// chooser when ShowDialog is true.
        /// </summary>
        public void Logon(object Profile, object Password, object ShowDialog, object NewSession)
        {
            string profile = Profile as string;
            if (string.IsNullOrEmpty(profile))
            {
                profile = m_app.DefaultProfileName;
            }
            if (string.IsNullOrEmpty(profile) || !Directory.Exists(Path.Combine(OutlookStoreFolder.Root, profile)))
            {
                throw new System.Runtime.InteropServices.COMException("The profile '" + profile + "' does not exist.");
            }
            m_profile = profile;
        }

        public void Logoff() { m_profile = null; }

        private void CheckLogon()
        {
            if (m_profile == null)
            {
                throw new System.Runtime.InteropServices.COMException("Not logged on.");
            }
        }

        public Stores Stores
        {
            get
            {
                CheckLogon();
                string dir = Path.Combine(ProfileFolder, "Stores");
                Directory.CreateDirectory(dir);
                return new StoresImpl(Directory.GetDirectories(dir).OrderBy(d => d, StringComparer.Ordinal).Select(d => new StoreImpl(this, d)).ToList());
            }
        }

        public Store DefaultStore
        {
            // The store whose folder name sorts first (ordinal) stands in for the default store,
            // rather than the default delivery store that Outlook uses.
            get
            {
                Stores stores = Stores;
                return stores.Count > 0 ? stores[1] : null;
            }
        }

        public Store GetStoreFromID(string ID)
        {
            return ((StoresImpl)Stores).List.FirstOrDefault(s => s.StoreID == ID);
        }

        /// <summary>
        /// EntryIDStore is ignored and every folder of every store is searched for the file.
        /// </summary>
        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            foreach (StoreImpl store in ((StoresImpl)Stores).List)
            {
                foreach (string folder in Directory.GetDirectories(store.Folder))
                {
                    string path = Path.Combine(folder, EntryIDItem + ".eml");
                    if (File.Exists(path))
                    {
                        return new MailItemImpl(this, path);
                    }
                }
            }
            throw new System.Runtime.InteropServices.COMException("The item " + EntryIDItem + " does not exist.");
        }

        public AddressLists AddressLists
        {
            get
            {
                List<AddressListImpl> lists = new List<AddressListImpl>();
                if (m_profile != null)
                {
                    string dir = Path.Combine(ProfileFolder, "AddressLists");
                    if (Directory.Exists(dir))
                    {
                        foreach (string file in Directory.GetFiles(dir, "*.txt").OrderBy(f => f, StringComparer.Ordinal))
                        {
                            lists.Add(new AddressListImpl(file));
                        }
                    }
                }
                return new AddressListsImpl(lists);
            }
        }

        public SelectNamesDialog GetSelectNamesDialog()
        {
            CheckLogon();
            return new SelectNamesDialogImpl(this);
        }

        /// <summary>Moves the Outbox to Sent Items and delivers each mail to the Inbox of every profile whose Account is a recipient.</summary>
        public void SendAndReceive(bool showProgressDialog)
        {
            CheckLogon();
            foreach (StoreImpl store in ((StoresImpl)Stores).List)
            {
                string outbox = store.FolderPath(OlDefaultFolders.olFolderOutbox);
                foreach (string file in Directory.GetFiles(outbox, "*.eml"))
                {
                    MimeMessage message = MimeMessage.Load(file);
                    foreach (MailboxAddress to in message.To.Mailboxes.Concat(message.Cc.Mailboxes).Concat(message.Bcc.Mailboxes))
                    {
                        foreach (string profile in Directory.GetDirectories(OutlookStoreFolder.Root))
                        {
                            MailboxAddress account;
                            string inbox = Path.Combine(profile, "Stores");
                            if (MailboxAddress.TryParse(OutlookStoreFolder.ReadLine(Path.Combine(profile, "Account")) ?? "", out account)
                                && string.Equals(account.Address, to.Address, StringComparison.OrdinalIgnoreCase)
                                && Directory.Exists(inbox) && Directory.GetDirectories(inbox).Length > 0)
                            {
                                inbox = Path.Combine(Directory.GetDirectories(inbox).OrderBy(d => d, StringComparer.Ordinal).First(), "Inbox");
                                Directory.CreateDirectory(inbox);
                                File.Copy(file, Path.Combine(inbox, Guid.NewGuid().ToString("N") + ".eml"));
                            }
                        }
                    }
                    string sent = store.FolderPath(OlDefaultFolders.olFolderSentMail);
                    File.Move(file, Path.Combine(sent, Path.GetFileName(file)));
                }
            }
        }

        /// <summary>Finds an address entry by display name or address; a plain SMTP address resolves to itself.</summary>
        public AddressEntry Resolve(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            foreach (AddressListImpl list in (AddressListsImpl)AddressLists)
            {
                foreach (AddressEntryImpl entry in list.AddressEntries)
                {
                    if (string.Equals(entry.Name, name, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(entry.Address, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return entry;
                    }
                }
            }
            MailboxAddress mailbox;
            if (MailboxAddress.TryParse(name, out mailbox) && mailbox.Address.Contains("@"))
            {
                return new AddressEntryImpl(string.IsNullOrEmpty(mailbox.Name) ? mailbox.Address : mailbox.Name, mailbox.Address);
            }
            return null;
        }
    }

    internal class StoresImpl : Stores
    {
        public readonly List<StoreImpl> List;
        public StoresImpl(List<StoreImpl> list) { List = list; }
        public int Count { get { return List.Count; } }
        public Store this[object Index] { get { return List[Convert.ToInt32(Index) - 1]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    internal class StoreImpl : Store
    {
        private readonly NameSpaceImpl m_ns;
        public readonly string Folder;

        public StoreImpl(NameSpaceImpl ns, string folder) { m_ns = ns; Folder = folder; }

        public string StoreID { get { return m_ns.CurrentProfileName + "/" + Path.GetFileName(Folder); } }
        public string DisplayName { get { return Path.GetFileName(Folder); } }

        public string FolderPath(OlDefaultFolders folder)
        {
            string path = Path.Combine(Folder, OutlookStoreFolder.FolderName(folder));
            Directory.CreateDirectory(path);
            return path;
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            return new FolderImpl(m_ns, FolderPath(FolderType));
        }
    }

    internal class FolderImpl : Folder, Items
    {
        private readonly NameSpaceImpl m_ns;
        private readonly string m_path;

        public FolderImpl(NameSpaceImpl ns, string path) { m_ns = ns; m_path = path; }

        public Items Items { get { return this; } }
        public int Count { get { return Directory.GetFiles(m_path, "*.eml").Length; } }

        public IEnumerator GetEnumerator()
        {
            return Directory.GetFiles(m_path, "*.eml").OrderBy(f => f, StringComparer.Ordinal).Select(f => new MailItemImpl(m_ns, f)).GetEnumerator();
        }
    }

    internal class MailItemImpl : MailItem
    {
        private readonly NameSpaceImpl m_ns;
        private string m_path;
        private readonly RecipientsImpl m_recipients;
        private readonly RecipientsImpl m_replyRecipients;
        private readonly AttachmentsImpl m_attachments = new AttachmentsImpl();
        private AddressEntry m_sender;

        public MailItemImpl(NameSpaceImpl ns, string path)
        {
            m_ns = ns;
            m_path = path;
            m_recipients = new RecipientsImpl(ns);
            m_replyRecipients = new RecipientsImpl(ns);
            ReceivedTime = DateTime.Now;
            if (path == null)
            {
                return;
            }
            MimeMessage message = MimeMessage.Load(path);
            Subject = message.Subject;
            Body = message.TextBody;
            ReceivedTime = message.Date.LocalDateTime;
            MailboxAddress from = message.From.Mailboxes.FirstOrDefault();
            if (from != null)
            {
                m_sender = new AddressEntryImpl(from.Name, from.Address);
            }
            AddRecipients(m_recipients, message.To, OlMailRecipientType.olTo);
            AddRecipients(m_recipients, message.Cc, OlMailRecipientType.olCC);
            AddRecipients(m_recipients, message.Bcc, OlMailRecipientType.olBCC);
            AddRecipients(m_replyRecipients, message.ReplyTo, OlMailRecipientType.olTo);
            foreach (MimePart part in message.Attachments.OfType<MimePart>())
            {
                MemoryStream content = new MemoryStream();
                part.Content.DecodeTo(content);
                m_attachments.List.Add(new AttachmentImpl(part.FileName, content.ToArray()));
            }
        }

        private static void AddRecipients(RecipientsImpl recipients, InternetAddressList list, OlMailRecipientType type)
        {
            foreach (MailboxAddress mailbox in list.Mailboxes)
            {
                recipients.List.Add(new RecipientImpl(recipients.Session, string.IsNullOrEmpty(mailbox.Name) ? mailbox.Address : mailbox.Name, mailbox.Address) { Type = (int)type });
            }
        }

        public Recipients Recipients { get { return m_recipients; } }
        public Recipients ReplyRecipients { get { return m_replyRecipients; } }
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime ReceivedTime { get; private set; }
        public Attachments Attachments { get { return m_attachments; } }
        public int Size { get { return m_path != null && File.Exists(m_path) ? (int)new FileInfo(m_path).Length : 0; } }
        public string EntryID { get { return m_path == null ? null : Path.GetFileNameWithoutExtension(m_path); } }
        public string SenderEmailType { get { return m_sender == null ? null : m_sender.Type; } }
        public string SenderEmailAddress { get { return m_sender == null ? null : m_sender.Address; } }
        public AddressEntry Sender { get { return m_sender; } }

        private MimeMessage ToMime()
        {
            MimeMessage message = new MimeMessage();
            if (m_sender != null)
            {
                message.From.Add(new MailboxAddress(m_sender.Name, m_sender.Address));
            }
            foreach (RecipientImpl r in m_recipients.List)
            {
                MailboxAddress mailbox = new MailboxAddress(r.Name, r.Address ?? r.Name);
                switch ((OlMailRecipientType)r.Type)
                {
                    case OlMailRecipientType.olCC: message.Cc.Add(mailbox); break;
                    case OlMailRecipientType.olBCC: message.Bcc.Add(mailbox); break;
                    default: message.To.Add(mailbox); break;
                }
            }
            foreach (RecipientImpl r in m_replyRecipients.List)
            {
                message.ReplyTo.Add(new MailboxAddress(r.Name, r.Address ?? r.Name));
            }
            message.Subject = Subject ?? "";
            message.Date = ReceivedTime;
            BodyBuilder builder = new BodyBuilder { TextBody = Body ?? "" };
            foreach (AttachmentImpl a in m_attachments.List)
            {
                builder.Attachments.Add(a.FileName, a.Content);
            }
            message.Body = builder.ToMessageBody();
            return message;
        }

        private void WriteTo(string folder)
        {
            string path = Path.Combine(folder, (EntryID ?? Guid.NewGuid().ToString("N")) + ".eml");
            ToMime().WriteTo(path);
            if (m_path != null && m_path != path && File.Exists(m_path))
            {
                File.Delete(m_path);
            }
            m_path = path;
        }

        private StoreImpl DefaultStore()
        {
            StoreImpl store = (StoreImpl)m_ns.DefaultStore;
            if (store == null)
            {
                throw new System.Runtime.InteropServices.COMException("The profile has no store.");
            }
            return store;
        }

        /// <summary>Saves a new mail into Drafts; a stored mail is written back where it is.</summary>
        public void Save()
        {
            WriteTo(m_path != null ? Path.GetDirectoryName(m_path) : DefaultStore().FolderPath(OlDefaultFolders.olFolderDrafts));
        }

        /// <summary>Puts the mail into the Outbox, sent from the profile's account.</summary>
        public void Send()
        {
            if (m_recipients.Count == 0 || !m_recipients.ResolveAll())
            {
                throw new System.Runtime.InteropServices.COMException("Outlook does not recognize one or more names.");
            }
            MailboxAddress account;
            if (MailboxAddress.TryParse(OutlookStoreFolder.ReadLine(Path.Combine(m_ns.ProfileFolder, "Account")) ?? "", out account))
            {
                m_sender = new AddressEntryImpl(account.Name, account.Address);
            }
            ReceivedTime = DateTime.Now;
            WriteTo(DefaultStore().FolderPath(OlDefaultFolders.olFolderOutbox));
        }

        /// <summary>Shows the mail to the user: here it is kept in Drafts, unsent, as the open form would keep it.</summary>
        public void Display(object Modal)
        {
            Save();
        }
    }

    internal class RecipientsImpl : Recipients
    {
        public readonly NameSpaceImpl Session;
        public readonly List<RecipientImpl> List = new List<RecipientImpl>();

        public RecipientsImpl(NameSpaceImpl ns) { Session = ns; }

        public int Count { get { return List.Count; } }

        public Recipient Add(string Name)
        {
            RecipientImpl recipient = new RecipientImpl(Session, Name, null) { Type = (int)OlMailRecipientType.olTo };
            List.Add(recipient);
            return recipient;
        }

        public void Remove(int Index) { List.RemoveAt(Index - 1); }

        public bool ResolveAll()
        {
            bool all = true;
            foreach (RecipientImpl r in List)
            {
                all &= r.Resolve();
            }
            return all;
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    internal class RecipientImpl : Recipient
    {
        private readonly NameSpaceImpl m_ns;
        private readonly string m_address;

        public RecipientImpl(NameSpaceImpl ns, string name, string address)
        {
            m_ns = ns;
            Name = name;
            m_address = address;
        }

        public string Name { get; private set; }
        public int Type { get; set; }
        public AddressEntry AddressEntry { get; private set; }
        public bool Resolved { get { return AddressEntry != null; } }
        public string Address { get { return AddressEntry != null ? AddressEntry.Address : m_address; } }

        public bool Resolve()
        {
            if (AddressEntry == null)
            {
                AddressEntry = m_ns.Resolve(m_address ?? Name);
            }
            return Resolved;
        }
    }

    internal class AttachmentsImpl : Attachments
    {
        public readonly List<AttachmentImpl> List = new List<AttachmentImpl>();

        public int Count { get { return List.Count; } }

        /// <summary>
        /// Type, Position and DisplayName are ignored and Source must be a file path; Outlook also
        /// accepts an Outlook item as Source and uses DisplayName as the shown name.
        /// </summary>
        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            string path = (string)Source;
            AttachmentImpl attachment = new AttachmentImpl(System.IO.Path.GetFileName(path), File.ReadAllBytes(path));
            List.Add(attachment);
            return attachment;
        }

        public void Remove(int Index) { List.RemoveAt(Index - 1); }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    internal class AttachmentImpl : Attachment
    {
        public readonly byte[] Content;

        public AttachmentImpl(string fileName, byte[] content) { FileName = fileName; Content = content; }

        public string FileName { get; private set; }

        public void SaveAsFile(string Path) { File.WriteAllBytes(Path, Content); }
    }

    internal class AddressListsImpl : AddressLists
    {
        private readonly List<AddressListImpl> m_lists;
        public AddressListsImpl(List<AddressListImpl> lists) { m_lists = lists; }
        public int Count { get { return m_lists.Count; } }
        public IEnumerator GetEnumerator() { return m_lists.GetEnumerator(); }
    }

    internal class AddressListImpl : AddressList, AddressEntries
    {
        private readonly List<AddressEntryImpl> m_entries = new List<AddressEntryImpl>();

        public AddressListImpl(string file)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                MailboxAddress mailbox;
                if (MailboxAddress.TryParse(line.Trim(), out mailbox))
                {
                    m_entries.Add(new AddressEntryImpl(string.IsNullOrEmpty(mailbox.Name) ? mailbox.Address : mailbox.Name, mailbox.Address));
                }
            }
        }

        public AddressEntries AddressEntries { get { return this; } }
        public int Count { get { return m_entries.Count; } }
        public IEnumerator GetEnumerator() { return m_entries.GetEnumerator(); }
    }

    internal class AddressEntryImpl : AddressEntry, PropertyAccessor
    {
        private const string PR_SMTP_ADDRESS = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";

        public AddressEntryImpl(string name, string address)
        {
            Name = name;
            Address = address;
            Type = "SMTP";
        }

        public string Address { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public OlAddressEntryUserType AddressEntryUserType { get { return OlAddressEntryUserType.olSmtpAddressEntry; } }
        public ExchangeUser GetExchangeUser() { return null; }
        public PropertyAccessor PropertyAccessor { get { return this; } }

        /// <summary>
        /// Only the SMTP address property is known here and any other schema name throws, whereas
        /// Outlook's PropertyAccessor reads many MAPI properties.
        /// </summary>
        public string GetProperty(string SchemaName)
        {
            if (SchemaName != PR_SMTP_ADDRESS)
            {
                throw new System.Runtime.InteropServices.COMException("Property " + SchemaName + " is unknown.");
            }
            return Address;
        }
    }
}
