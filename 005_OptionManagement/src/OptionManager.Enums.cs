/*
 * Defines the option enumerations, each with explicit numeric values, and STR, an internal holder
 * of XPath templates, attribute and tag names, and message strings for an XML profile document
 * rooted at Profile. Most XPath entries are composite format strings whose {0} takes a section
 * name such as cstrAuthorInfo or cstrTranscInfo, so one path serves both the author and the
 * transcriptionist sections. None of the types carries behavior.
 */
using System.Text.RegularExpressions;

namespace OptionManagement
{
    /// <summary>
    /// Numbering starts at 1, so a default-initialized field of this type holds 0, which matches no
    /// member. The same holds for every enum here whose first member is 1.
    /// </summary>
    public enum UserManagementCategory
    {
        User = 1,
        Group = 2
    }

    /// <summary>
    /// Value 4 has no member, so Enum.IsDefined returns false for it and ToString yields "4". None
    /// is 99 rather than 0, so the default value 0 is also unnamed.
    /// </summary>
    public enum SystemManagementType
    {
          WorkgroupSystem = 1
        , StandaloneSystemAllUser = 2
        , StandaloneSystemIndividual = 3
        
        , RepositoryService = 5
        , OATManagement = 6
        , None = 99
    }

    // enum for all mode of options
    public enum RegistryValue
    {
        // Use Mode
        InstallMode_Standalone     = 0
        , InstallMode_Workgroup     = 1

        // config management mode
        , ConfigManagementMode_Individual = 0
        , ConfigManagementMode_AllUser = 1
        , ConfigManagementMode_Repository = 10
        , ConfigManagementMode_RepositoryService = 11
        , ConfigManagementMode_OATManagement = 20

        // embdded mode
        , OLEType_Embedded = 1
        , OLEType_Linked = 2
    };

    public enum UserType
    {
          Author=1
        , Transcriptionist=2
    }

    public enum ResolveFilename
    {
          Automatic= 1
        , Prompt = 2
    }

    /// <summary>
    /// NotUse is 0, so it is the value a field of this type holds before anything is assigned.
    /// </summary>
    public enum WebScpResultCode
    {
          NotUse = 0
        , Success = 1
        , NotExistsUser = 2
        , CommunicationFail = 3
        , InvalidData = 4
        , Unknown = 5
    }

    public enum UpdateConfirmation
    {
          MinozaUpdateService = 1
        , ManagerTool = 2
        , NotConfirmation = 3
    }

    public enum SystemSound
    {
          Off = 0
        , On = 1
    }

    /// <summary>
    /// The 22 members are numbered 1 through 22 with no gaps, and OptionItemN equals N + 8, so
    /// OptionItem1 is 9 and OptionItem10 is 18.
    /// </summary>
    public enum RenameFormatType
    {
          FileName = 1
        , AuthorID= 2
        , WorkTypeID= 3
        , JobNo= 4
        , Priority= 5
        , PriorityLevel= 6
        , CreatedDate= 7
        , CompletedDate= 8
        , OptionItem1= 9
        , OptionItem2= 10
        , OptionItem3= 11
        , OptionItem4= 12
        , OptionItem5= 13
        , OptionItem6= 14
        , OptionItem7= 15
        , OptionItem8= 16
        , OptionItem9= 17
        , OptionItem10=18
        , Comment= 19
        , DownloadedDate=20
        , ImportedDate=21
        , ReceivedDate=22
    };

    /// <summary>
    /// None is 0 and is therefore the default value.
    /// </summary>
    public enum RenameFormatSeparator
    {
          None= 0
        , Space= 1
        , Hyphen= 2
        , Period= 3
        , Underscore= 4
    };

    /// <summary>
    /// Only retSuccess is 0, so a single comparison with zero separates success from every failure
    /// code.
    /// </summary>
    public enum Return
    {
          retSuccess= 0
        , retError = 1
        , retErrParam = 2
        , retErrAccess = 3
        , retNoFile = 4
    }

    public enum TransmissionFormat
    {
          /// <summary>
          /// dss and fpd file
          /// </summary>
          Contain = 1

          /// <summary>
          ///  not contain dss file(only fpd file)
          /// </summary>
        , NotContain = 2
    }

    public enum TranscribeBarDisplayMode
    {
        Standard = 1,
        TranscribeBar = 2
    }

    public enum TranscribeBarButtonCustomization
    {
        NonDisplayButton = 1,
        DisplayButton = 2
    };

    public enum TranscribeBarLength
    {
        LengthInstead = 1,
        RemainTime = 2
    }

    public enum VoiceRecognitionOutputFormat
    {
        Undefined = 0
        , MSWordDoc = 1
        , MSWordDocx = 2
        , WordPerfectWpd = 3
        , PlainText = 4
        , RichText = 5
    }

    public enum VoiceRecognitionUserMode
    {
        LocalProfile = 1
        , RoamingProfile = 2
    }

    public enum VoiceRecognitionRange
    {
        EntireFile = 1
        , BetweenIndexMarks = 2
    }

    public enum UseConfigFile
    {
        /// <summary>
        /// 指定無し
        /// </summary>
        None = 0,

        Default = 1,

        LoginUser = 2,

        ComputerName = 3,

        Repository = 4,
        
        Custom = 5
    }

    /// <summary>
    /// Holds only const members, which are implicitly static, so they are read as STR.Name without
    /// creating an instance.
    /// </summary>
    internal struct STR
    {
        /// <summary>
        /// With string.Format, cstrAuthorInfo gives "/Profile/AuthorInformation" and cstrTranscInfo
        /// gives "/Profile/TranscriptionInformation".
        /// </summary>
        public const string cstrUserTopXPath = "/Profile/{0}";
        public const string cstrAuthorInfo = "AuthorInformation";
        public const string cstrTranscInfo = "TranscriptionInformation";
        public const string cstrAuthor = "Author";
        public const string cstrTransc = "Transcriptionist";

        public const string cstrIdTopXPath = "/Profile/IdInformation/Property/{0}";
        /// <summary>
        /// The same path as cstrIdTopXPath with /UserIdentifier appended, so it selects the
        /// UserIdentifier child of the matched property.
        /// </summary>
        public const string cstrIdUserXPath = "/Profile/IdInformation/Property/{0}/UserIdentifier";

        public const string cstrSearchGroupAtrbXPath = @"//*[@group]";
        public const string cstrSearchFixedAtrbXPath = @"//*[@fixed]";

        // 共通
        public const string cstrAttributeGroup = "group";
        public const string cstrAttributeFixed = "fixed";
        public const string cstrAttributeType="type";
        public const string cstrAttributeParent = "parent";
        public const string cstrTagFolder = "Folder";
        public const string cstrTagProfileName = "ProfileName";
        public const string cstrTagProfile = "Profile";
        /// <summary>
        /// "#document" is the Name that .NET's XmlDocument reports for the document node, so a node
        /// with this name is the level above the Profile element.
        /// </summary>
        public const string cstrRootNodeName = "#document";
        public const string cstrAttributeXPathFormat = "[@{0}='{1}']";

        // XPath文字列
        public const string cstrSlash = @"/";
        public const string cstrAttributeStartChar = @"[";
        /// <summary>
        /// ユーザー設定フォルダー一覧
        /// 種別1000以上：ユーザー定義
        /// </summary>
        public const string cstrCustomFolderXPath =
            @"/Profile/{0}/FolderDesign/FolderList/Folder[@type>='1000']";

        /// <summary>
        /// メール配信プロファイル一覧
        /// </summary>
        public const string cstrEmailProfileXPath =
            @"/Profile/{0}/MailFtp/Email/Email/ProfileList/Profile";

        /// <summary>
        /// ＦＴＰ配信プロファイル一覧
        /// </summary>
        public const string cstrFTPProfileXPath =
            @"/Profile/{0}/MailFtp/FTP/FTP/ProfileList/Profile";

        /// <summary>
        /// These list paths are the parents of the item paths above. For example, cstrAuthorInfo
        /// gives /Profile/AuthorInformation/FolderDesign/FolderList, whose Folder children the
        /// custom-folder path filters. There, &gt;= makes XPath 1.0 compare as numbers, so type
        /// "1000" or "2000" matches and "999" does not.
        /// </summary>
        public const string cstrTagFolderListXPath =
            @"/Profile/{0}/FolderDesign/FolderList";
        public const string cstrTagEmailProfileListXPath = 
            @"/Profile/{0}/MailFtp/Email/Email/ProfileList";
        public const string cstrTagFtpProfileListXPath = 
            @"/Profile/{0}/MailFtp/FTP/FTP/ProfileList";
        public const string cstrIdInformationXPath = "/Profile/IdInformation";

        // エラーコード
        public const string cstrClassNameOptionMerge = "OptionMerge";
        public const string cstrMethodNameCopyOtherSuccession = "CopyOtherSuccession";
        public const string cstrErrorFailedSelectNodes = "SelectNodes is failed";
        public const string cstrMethodNameReplaceNode = "ReplaceNode";
        public const string cstrMethodNameReplaceAutoSend = "ReplaceAutoSend";
        public const string cstrInfoMethodEnd = "Method_End";

        /// <summary>
        /// A child of cstrIdInformationXPath. Unlike the section paths, it takes no format
        /// argument.
        /// </summary>
        public const string cstrIdInformationManagementXPath = "/Profile/IdInformation/Management";


    }

}
