/*
 * Wraps one Folder element of a folder design and exposes its type, parent, attributes and actions
 * as properties that read and write XML values by absolute XPath through the XmlData accessors.
 * Plain properties go to the XML on every get and set. The four mail and FTP send settings are
 * instead read once into cached objects and are written back only when ApplyMail or ApplyFTP is
 * called. The predicate methods classify the folder by comparing its type and parent with the 1000
 * custom-folder threshold, and by looking at its enabled flag and path. InitCustomData resets the
 * folder's values for use as a new custom folder.
 */
using System;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// フォルダ設計：フォルダ情報クラス (/Profile/{0}/FolderDesign/FolderList/Folder)
    /// </summary>
    public class CfgFdFolder : XmlData
    {
        #region Private Member Variable
        /// <summary>
        /// Type and parent are attributes on the root Folder element, while the other values live
        /// in child elements.
        /// </summary>
        private const string strTypeXPath = "/Folder/@type";                                   // 種別
        private const string strParentXPath = "/Folder/@parent";                               // 親フォルダ種別
        /// <summary>
        /// Every attribute path in this class uses the element name Attribultes as spelled here, so
        /// the XML must carry that exact name for these paths to reach it.
        /// </summary>
        private const string strApplytothemembersXPath = "/Folder/Attribultes/Applytothemembers"; // メンバーへの反映
        private const string strAutoMailXPath = "/Folder/Actions/AutoSendViaEmail";            // 自動メール送信
        private const string strAlternativeAutoMailXPath = "/Folder/Actions/AlternativeAutoMail"; // 代替自動メール送信
        private const string strAutoFTPXPath = "/Folder/Actions/AutoSendViaFTP";               // 自動FTP送信
        private const string strAlternativeAutoFTPXPath = "/Folder/Actions/AlternativeAutoFTP"; // 代替自動FTP送信

        /// <summary>
        /// Threshold shared by IsCustomFolder and IsSubFolder: a type or parent value of 1000 or
        /// more counts as custom.
        /// </summary>
        private const uint uiCustomFolderMinValue = 1000;                                      // カスタムフォルダ種別の最小値

        /// <summary>
        /// Caches filled lazily by the matching properties. Null means not yet read or assigned,
        /// and ApplyMail or ApplyFTP skips a null cache, which leaves that XML section untouched.
        /// </summary>
        private CfgFdFolderMail _clsAutoMail = null;
        private CfgFdFolderMail _clsAlternativeAutoMail = null;
        private CfgFdFolderFtp _clsAutoFTP = null;
        private CfgFdFolderFtp _clsAlternativeAutoFTP = null;
        #endregion

        #region Public Variables
        /// <summary>
        /// 種別
        /// </summary>
        public uint uiType
        {
            // Read through getUintValue on every access, so it reflects the current XML rather
            // than a stored copy.
            get { return getUintValue(strTypeXPath); }
            // The number is written as its decimal text, so 1001 becomes "1001".
            set { setValue(strTypeXPath, value.ToString()); }
        }

        /// <summary>
        /// 親フォルダ種別
        /// </summary>
        public uint uiParent
        {
            // IsSubFolder compares this value with the custom threshold, independently of the
            // folder's own type.
            get { return getUintValue(strParentXPath); }
            set { setValue(strParentXPath, value.ToString()); }
        }

        /// <summary>
        /// メンバーへの反映
        /// </summary>
        public uint uiApplytothemembers
        {
            get { return getUintValue(strApplytothemembersXPath); }
            set { setValue(strApplytothemembersXPath, value.ToString()); }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string strName
        {
            // The name is element text, while its two lock flags sit in the @group and @fixed
            // attributes of the same element and are read by the next two properties.
            get { return getValue("/Folder/Attribultes/Name"); }
            set { setValue("/Folder/Attribultes/Name", value); }
        }
        /// <summary>
        /// Name Group lock
        /// </summary>
        public string strNameGroup
        {
            // InitCustomData empties this attribute together with every other @group attribute it
            // selects.
            get { return getValue("/Folder/Attribultes/Name/@group"); }
            set { setValue("/Folder/Attribultes/Name/@group", value); }
        }
        /// <summary>
        /// Name User lock
        /// </summary>
        public string strNameUser
        {
            get { return getValue("/Folder/Attribultes/Name/@fixed"); }
            set { setValue("/Folder/Attribultes/Name/@fixed", value); }
        }
        /// <summary>
        /// Path
        /// </summary>
        public string strPath
        {
            // This text is what IsNetworkFolder checks for a leading double slash.
            get { return getValue("/Folder/Attribultes/Path"); }
            set { setValue("/Folder/Attribultes/Path", value); }
        }
        /// <summary>
        /// Path Group lock
        /// </summary>
        public string strPathGroup
        {
            get { return getValue("/Folder/Attribultes/Path/@group"); }
            set { setValue("/Folder/Attribultes/Path/@group", value); }
        }
        /// <summary>
        /// Path User lock
        /// </summary>
        public string strPathUser
        {
            get { return getValue("/Folder/Attribultes/Path/@fixed"); }
            set { setValue("/Folder/Attribultes/Path/@fixed", value); }
        }
        /// <summary>
        /// Password
        /// </summary>
        public string strPassword
        {
            // Stored as element text exactly as passed in. InitCustomData sets it to an empty
            // string.
            get { return getValue("/Folder/Attribultes/Password"); }
            set { setValue("/Folder/Attribultes/Password", value); }
        }
        /// <summary>
        /// Password Group lock
        /// </summary>
        public string strPasswordGroup
        {
            get { return getValue("/Folder/Attribultes/Password/@group"); }
            set { setValue("/Folder/Attribultes/Password/@group", value); }
        }
        /// <summary>
        /// Password User lock
        /// </summary>
        public string strPasswordUser
        {
            get { return getValue("/Folder/Attribultes/Password/@fixed"); }
            set { setValue("/Folder/Attribultes/Password/@fixed", value); }
        }
        /// <summary>
        /// Enabled
        /// </summary>
        public uint uiEnabled
        {
            // IsAccessableFolder treats only 1 as enabled, so any other stored number, such as 2,
            // counts as disabled. InitCustomData sets it to 1.
            get { return getUintValue("/Folder/Attribultes/Enabled"); }
            set { setValue("/Folder/Attribultes/Enabled", value.ToString()); }
        }
        /// <summary>
        /// Enabled Group lock
        /// </summary>
        public string strEnabledGroup
        {
            get { return getValue("/Folder/Attribultes/Enabled/@group"); }
            set { setValue("/Folder/Attribultes/Enabled/@group", value); }
        }
        /// <summary>
        /// Enabled User lock
        /// </summary>
        public string strEnabledUser
        {
            get { return getValue("/Folder/Attribultes/Enabled/@fixed"); }
            set { setValue("/Folder/Attribultes/Enabled/@fixed", value); }
        }
        /// <summary>
        /// SupprotDocumentType
        /// </summary>
        public string strSupprotDocumentType
        {
            get { return getValue("/Folder/Attribultes/SupprotDocumentType"); }
            set { setValue("/Folder/Attribultes/SupprotDocumentType", value); }
        }
        /// <summary>
        /// SupprotDocumentType Group lock
        /// </summary>
        public string strSupprotDocumentTypeGroup
        {
            get { return getValue("/Folder/Attribultes/SupprotDocumentType/@group"); }
            set { setValue("/Folder/Attribultes/SupprotDocumentType/@group", value); }
        }
        /// <summary>
        /// SupprotDocumentType User lock
        /// </summary>
        public string strSupprotDocumentTypeUser
        {
            get { return getValue("/Folder/Attribultes/SupprotDocumentType/@fixed"); }
            set { setValue("/Folder/Attribultes/SupprotDocumentType/@fixed", value); }
        }
        /// <summary>
        /// SyncFolderName
        /// </summary>
        public uint uiSyncFolderName
        {
            // Numeric settings like this one go through getUintValue, which decides how missing or
            // non-numeric text is converted.
            get { return getUintValue("/Folder/Attribultes/SyncFolderName"); }
            set { setValue("/Folder/Attribultes/SyncFolderName", value.ToString()); }
        }
        /// <summary>
        /// SyncFolderName Group lock
        /// </summary>
        public string strSyncFolderNameGroup
        {
            get { return getValue("/Folder/Attribultes/SyncFolderName/@group"); }
            set { setValue("/Folder/Attribultes/SyncFolderName/@group", value); }
        }
        /// <summary>
        /// Encryption
        /// </summary>
        public uint uiEncryption
        {
            // Encryption and EncryptionFormat are separate numbers. EncryptionFormat has a @group
            // lock but no @fixed property in this class.
            get { return getUintValue("/Folder/Attribultes/Encryption"); }
            set { setValue("/Folder/Attribultes/Encryption", value.ToString()); }
        }
        /// <summary>
        /// Encryption Group lock
        /// </summary>
        public string strEncryptionGroup
        {
            get { return getValue("/Folder/Attribultes/Encryption/@group"); }
            set { setValue("/Folder/Attribultes/Encryption/@group", value); }
        }
        /// <summary>
        /// Encryption User lock
        /// </summary>
        public string strEncryptionUser
        {
            get { return getValue("/Folder/Attribultes/Encryption/@fixed"); }
            set { setValue("/Folder/Attribultes/Encryption/@fixed", value); }
        }
        /// <summary>
        /// EncryptionFormat
        /// </summary>
        public uint uiEncryptionFormat
        {
            get { return getUintValue("/Folder/Attribultes/EncryptionFormat"); }
            set { setValue("/Folder/Attribultes/EncryptionFormat", value.ToString()); }
        }
        /// <summary>
        /// EncryptionFormat Group lock
        /// </summary>
        public string strEncryptionFormatGroup
        {
            get { return getValue("/Folder/Attribultes/EncryptionFormat/@group"); }
            set { setValue("/Folder/Attribultes/EncryptionFormat/@group", value); }
        }
        /// <summary>
        /// Ownership
        /// </summary>
        public uint uiOwnership
        {
            get { return getUintValue("/Folder/Attribultes/Ownership"); }
            set { setValue("/Folder/Attribultes/Ownership", value.ToString()); }
        }
        /// <summary>
        /// Ownership Group lock
        /// </summary>
        public string strOwnershipGroup
        {
            get { return getValue("/Folder/Attribultes/Ownership/@group"); }
            set { setValue("/Folder/Attribultes/Ownership/@group", value); }
        }
        /// <summary>
        /// Ownership User lock
        /// </summary>
        public string strOwnershipUser
        {
            get { return getValue("/Folder/Attribultes/Ownership/@fixed"); }
            set { setValue("/Folder/Attribultes/Ownership/@fixed", value); }
        }
        /// <summary>
        /// AutoDownload
        /// </summary>
        public uint uiAutoDownload
        {
            // Action settings live under Folder/Actions rather than under Attribultes.
            get { return getUintValue("/Folder/Actions/AutoDownload"); }
            set { setValue("/Folder/Actions/AutoDownload", value.ToString()); }
        }
        /// <summary>
        /// AutoDownload Group lock
        /// </summary>
        public string strAutoDownloadGroup
        {
            get { return getValue("/Folder/Actions/AutoDownload/@group"); }
            set { setValue("/Folder/Actions/AutoDownload/@group", value); }
        }
        /// <summary>
        /// AutoDownload User lock
        /// </summary>
        public string strAutoDownloadUser
        {
            get { return getValue("/Folder/Actions/AutoDownload/@fixed"); }
            set { setValue("/Folder/Actions/AutoDownload/@fixed", value); }
        }
        /// <summary>
        /// Buckup
        /// </summary>
        public uint uiBuckup
        {
            // The element is named Buckup in these paths, so the XML must use that spelling.
            get { return getUintValue("/Folder/Actions/Buckup"); }
            set { setValue("/Folder/Actions/Buckup", value.ToString()); }
        }
        /// <summary>
        /// Buckup Group lock
        /// </summary>
        public string strBuckupGroup
        {
            get { return getValue("/Folder/Actions/Buckup/@group"); }
            set { setValue("/Folder/Actions/Buckup/@group", value); }
        }
        /// <summary>
        /// Cleaning
        /// </summary>
        public uint uiCleaning
        {
            // Cleaning, Purge and FormatConversion are compound elements. Their on/off flag is the
            // Enabled child, further settings are sibling children, and the lock attributes sit on
            // the parent element.
            get { return getUintValue("/Folder/Actions/Cleaning/Enabled"); }
            set { setValue("/Folder/Actions/Cleaning/Enabled", value.ToString()); }
        }
        /// <summary>
        /// Cleaning Option
        /// </summary>
        public uint uiCleaningOption
        {
            get { return getUintValue("/Folder/Actions/Cleaning/Option"); }
            set { setValue("/Folder/Actions/Cleaning/Option", value.ToString()); }
        }
        /// <summary>
        /// Cleaning Period
        /// </summary>
        public uint uiCleaningPeriod
        {
            // Period and Unit are stored as independent numbers, and this class neither combines
            // nor checks them against each other.
            get { return getUintValue("/Folder/Actions/Cleaning/Period"); }
            set { setValue("/Folder/Actions/Cleaning/Period", value.ToString()); }
        }
        /// <summary>
        /// Cleaning Unit
        /// </summary>
        public uint uiCleaningUnit
        {
            get { return getUintValue("/Folder/Actions/Cleaning/Unit"); }
            set { setValue("/Folder/Actions/Cleaning/Unit", value.ToString()); }
        }
        /// <summary>
        /// Cleaning Group lock
        /// </summary>
        public string strCleaningGroup
        {
            // The lock attribute is on the Cleaning element itself, one level above the Enabled
            // child that uiCleaning reads.
            get { return getValue("/Folder/Actions/Cleaning/@group"); }
            set { setValue("/Folder/Actions/Cleaning/@group", value); }
        }
        /// <summary>
        /// Purge
        /// </summary>
        public uint uiPurge
        {
            get { return getUintValue("/Folder/Actions/Purge/Enabled"); }
            set { setValue("/Folder/Actions/Purge/Enabled", value.ToString()); }
        }
        /// <summary>
        /// Purge Period
        /// </summary>
        public uint uiPurgePeriod
        {
            get { return getUintValue("/Folder/Actions/Purge/Period"); }
            set { setValue("/Folder/Actions/Purge/Period", value.ToString()); }
        }
        /// <summary>
        /// Purge Unit
        /// </summary>
        public uint uiPurgeUnit
        {
            get { return getUintValue("/Folder/Actions/Purge/Unit"); }
            set { setValue("/Folder/Actions/Purge/Unit", value.ToString()); }
        }
        /// <summary>
        /// Purge Group lock
        /// </summary>
        public string strPurgeGroup
        {
            // As with Cleaning, the @group lock belongs to the Purge element, not to its Enabled,
            // Period or Unit children.
            get { return getValue("/Folder/Actions/Purge/@group"); }
            set { setValue("/Folder/Actions/Purge/@group", value); }
        }
        /// <summary>
        /// FormatConversion
        /// </summary>
        public uint uiFormatConversion
        {
            get { return getUintValue("/Folder/Actions/FormatConversion/Enabled"); }
            set { setValue("/Folder/Actions/FormatConversion/Enabled", value.ToString()); }
        }
        /// <summary>
        /// FormatConversion AudioFormat
        /// </summary>
        public uint uiFormatConversionAudioFormat
        {
            get { return getUintValue("/Folder/Actions/FormatConversion/AudioFormat"); }
            set { setValue("/Folder/Actions/FormatConversion/AudioFormat", value.ToString()); }
        }
        /// <summary>
        /// FormatConversion OriginalDeletion
        /// </summary>
        public uint uiFormatConversionOriginalDeletion
        {
            get { return getUintValue("/Folder/Actions/FormatConversion/OriginalDeletion"); }
            set { setValue("/Folder/Actions/FormatConversion/OriginalDeletion", value.ToString()); }
        }
        /// <summary>
        /// FormatConversion Group lock
        /// </summary>
        public string strFormatConversionGroup
        {
            get { return getValue("/Folder/Actions/FormatConversion/@group"); }
            set { setValue("/Folder/Actions/FormatConversion/@group", value); }
        }
        /// <summary>
        /// FormatConversion User lock
        /// </summary>
        public string strFormatConversionUser
        {
            get { return getValue("/Folder/Actions/FormatConversion/@fixed"); }
            set { setValue("/Folder/Actions/FormatConversion/@fixed", value); }
        }
        /// <summary>
        /// Notifiacation
        /// </summary>
        public uint uiNotifiacation
        {
            // The element is named Notifiacation in these paths, so the XML must use that
            // spelling.
            get { return getUintValue("/Folder/Actions/Notifiacation"); }
            set { setValue("/Folder/Actions/Notifiacation", value.ToString()); }
        }
        /// <summary>
        /// Notifiacation Group lock
        /// </summary>
        public string strNotifiacationGroup
        {
            get { return getValue("/Folder/Actions/Notifiacation/@group"); }
            set { setValue("/Folder/Actions/Notifiacation/@group", value); }
        }

        /// <summary>
        /// 自動メール送信 (ApplyMail で XML に反映)
        /// </summary>
        public CfgFdFolderMail clsAutoMail
        {
            // The first access reads the whole AutoSendViaEmail section into a new object through
            // ReadMail. Later accesses return that same object, so edits to it stay in memory
            // until ApplyMail writes them.
            get { if (_clsAutoMail == null) _clsAutoMail = ReadMail(strAutoMailXPath); return _clsAutoMail; }
            // Assigning replaces the cached object without touching the XML. Assigning null makes
            // the next get re-read the XML and makes ApplyMail skip this section.
            set { _clsAutoMail = value; }
        }

        /// <summary>
        /// 代替自動メール送信 (ApplyMail で XML に反映)
        /// </summary>
        public CfgFdFolderMail clsAlternativeAutoMail
        {
            // Uses the same read-once caching as clsAutoMail, applied to the AlternativeAutoMail
            // section.
            get { if (_clsAlternativeAutoMail == null) _clsAlternativeAutoMail = ReadMail(strAlternativeAutoMailXPath); return _clsAlternativeAutoMail; }
            set { _clsAlternativeAutoMail = value; }
        }

        /// <summary>
        /// 自動FTP送信 (ApplyFTP で XML に反映)
        /// </summary>
        public CfgFdFolderFtp clsAutoFTP
        {
            // Reads the AutoSendViaFTP section through ReadFTP on first access and keeps it until
            // it is reassigned. ApplyFTP writes it back.
            get { if (_clsAutoFTP == null) _clsAutoFTP = ReadFTP(strAutoFTPXPath); return _clsAutoFTP; }
            set { _clsAutoFTP = value; }
        }

        /// <summary>
        /// 代替自動FTP送信 (ApplyFTP で XML に反映)
        /// </summary>
        public CfgFdFolderFtp clsAlternativeAutoFTP
        {
            get { if (_clsAlternativeAutoFTP == null) _clsAlternativeAutoFTP = ReadFTP(strAlternativeAutoFTPXPath); return _clsAlternativeAutoFTP; }
            set { _clsAlternativeAutoFTP = value; }
        }
        #endregion

        #region Initialize
        /// <summary>
        /// The document goes to XmlData. Every path in this class starts at /Folder, so it is
        /// expected to have Folder as its root element.
        /// </summary>
        public CfgFdFolder(XmlDocument xmlDoc) : base(xmlDoc)
        {
        }
        #endregion

        #region Public Method
        /// <summary>
        /// 自動メール送信設定を XML に反映する
        /// </summary>
        public void ApplyMail()
        {
            // The two sections are written independently. A section that was never read or
            // assigned is still null and is skipped, so calling ApplyMail right after construction
            // changes nothing.
            WriteMail(strAutoMailXPath, _clsAutoMail);
            WriteMail(strAlternativeAutoMailXPath, _clsAlternativeAutoMail);
        }

        /// <summary>
        /// 自動FTP送信設定を XML に反映する
        /// </summary>
        public void ApplyFTP()
        {
            // Follows the same rule as ApplyMail: only FTP caches that were read or assigned are
            // written.
            WriteFTP(strAutoFTPXPath, _clsAutoFTP);
            WriteFTP(strAlternativeAutoFTPXPath, _clsAlternativeAutoFTP);
        }

        /// <summary>
        /// 新規カスタムフォルダ用に初期化する (名称・パス・パスワード・ロックを空にし、有効にする)
        /// </summary>
        /// <param name="emModuleType">モジュール種別</param>
        public void InitCustomData(ModuleType emModuleType)
        {
            // Name, path and password are blanked, and Enabled is set to 1, so IsAccessableFolder
            // returns true afterwards.
            strName = string.Empty;
            strPath = string.Empty;
            strPassword = string.Empty;
            uiEnabled = 1;
            // The union XPath selects every @group and @fixed attribute in the document reached
            // through XML, including those under Actions and the send sections, and clears all of
            // these locks at once. Mail or FTP objects already cached keep their old lock strings,
            // and a later ApplyMail or ApplyFTP writes those strings back.
            foreach (XmlAttribute attr in XML.SelectNodes("//@group | //@fixed"))
            {
                // Each attribute is emptied rather than removed, so it stays present with an empty
                // value.
                attr.Value = string.Empty;
            }
        }

        /// <summary>
        /// カスタムフォルダ(種別1000以上)か
        /// </summary>
        public bool IsCustomFolder()
        {
            // A type of 1000 or 1205 gives true, and a type of 999 gives false.
            return uiType >= uiCustomFolderMinValue;
        }

        /// <summary>
        /// サブフォルダ(親がカスタムフォルダ)か
        /// </summary>
        public bool IsSubFolder()
        {
            // A parent of 1000 or more makes this a subfolder whatever the folder's own type is.
            return uiParent >= uiCustomFolderMinValue;
        }

        /// <summary>
        /// カスタムフォルダまたはサブフォルダか
        /// </summary>
        public bool IsCustomOrSubFolder()
        {
            // True if either test holds. For example, type 5 with parent 1001 returns true through
            // IsSubFolder.
            return IsCustomFolder() || IsSubFolder();
        }

        /// <summary>
        /// 利用可能(有効)なフォルダか
        /// </summary>
        public bool IsAccessableFolder()
        {
            return uiEnabled == 1;
        }

        /// <summary>
        /// ネットワーク(UNC)上のフォルダか
        /// </summary>
        public bool IsNetworkFolder()
        {
            // The path is read from the XML once into a local, so both checks test the same value.
            string path = strPath;
            // Either form of leading double slash counts: a path beginning with two backslashes,
            // or "//host/share", gives true, while "C:\data" gives false.
            return path.StartsWith(@"\\") || path.StartsWith("//");
        }
        #endregion

        #region Private Method
        private CfgFdFolderMail ReadMail(string strXPath)
        {
            // Builds a fresh object on each call. The caching properties call it only while their
            // field is null.
            CfgFdFolderMail mail = new CfgFdFolderMail();
            // Child paths are appended to the section path, for example
            // "/Folder/Actions/AutoSendViaEmail" plus "/Enabled".
            mail.uiEnable = getUintValue(strXPath + "/Enabled");
            mail.strGroup = getValue(strXPath + "/@group");
            mail.strUser = getValue(strXPath + "/@fixed");
            // Profile and Prompt are read as numbers, while To, Cc, Bcc, Subject and Body are read
            // as text.
            mail.uiMailProfile = getUintValue(strXPath + "/Profile");
            mail.strMailTo = getValue(strXPath + "/To");
            mail.strMailCc = getValue(strXPath + "/Cc");
            mail.strMailBcc = getValue(strXPath + "/Bcc");
            mail.strMailSubject = getValue(strXPath + "/Subject");
            mail.strMailBody = getValue(strXPath + "/Body");
            mail.uiMailPrompt = getUintValue(strXPath + "/Prompt");
            return mail;
        }

        private void WriteMail(string strXPath, CfgFdFolderMail mail)
        {
            // Nothing is written when no object is cached or when getXmlNode gives null for the
            // section, so this method never creates the section itself.
            if (mail == null || getXmlNode(strXPath) == null)
            {
                return;
            }
            setValue(strXPath + "/Enabled", mail.uiEnable.ToString());
            // Null strings are written as empty text, so setValue is not handed null for any text
            // field.
            setValue(strXPath + "/@group", mail.strGroup ?? string.Empty);
            setValue(strXPath + "/@fixed", mail.strUser ?? string.Empty);
            setValue(strXPath + "/Profile", mail.uiMailProfile.ToString());
            setValue(strXPath + "/To", mail.strMailTo ?? string.Empty);
            setValue(strXPath + "/Cc", mail.strMailCc ?? string.Empty);
            setValue(strXPath + "/Bcc", mail.strMailBcc ?? string.Empty);
            setValue(strXPath + "/Subject", mail.strMailSubject ?? string.Empty);
            setValue(strXPath + "/Body", mail.strMailBody ?? string.Empty);
            setValue(strXPath + "/Prompt", mail.uiMailPrompt.ToString());
        }

        /// <summary>
        /// An FTP section carries only Enabled, Profile, Prompt and the two lock attributes.
        /// </summary>
        private CfgFdFolderFtp ReadFTP(string strXPath)
        {
            CfgFdFolderFtp ftp = new CfgFdFolderFtp();
            ftp.uiEnable = getUintValue(strXPath + "/Enabled");
            ftp.strGroup = getValue(strXPath + "/@group");
            ftp.strUser = getValue(strXPath + "/@fixed");
            ftp.uiFTPProfile = getUintValue(strXPath + "/Profile");
            ftp.uiFTPPrompt = getUintValue(strXPath + "/Prompt");
            return ftp;
        }

        private void WriteFTP(string strXPath, CfgFdFolderFtp ftp)
        {
            // Uses the same guard as WriteMail: a null cache or a missing section leaves the XML
            // unchanged.
            if (ftp == null || getXmlNode(strXPath) == null)
            {
                return;
            }
            // Writes back exactly the five values that ReadFTP reads, with the numbers as decimal
            // text.
            setValue(strXPath + "/Enabled", ftp.uiEnable.ToString());
            setValue(strXPath + "/@group", ftp.strGroup ?? string.Empty);
            setValue(strXPath + "/@fixed", ftp.strUser ?? string.Empty);
            setValue(strXPath + "/Profile", ftp.uiFTPProfile.ToString());
            setValue(strXPath + "/Prompt", ftp.uiFTPPrompt.ToString());
        }
        #endregion
    }
}
