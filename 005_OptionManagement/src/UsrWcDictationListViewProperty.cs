/*
 * Exposes one uint setting per named field of a dictation list view, reading and writing it
 * through getUintValue and setValue from the base XmlRefData, which is built on a given XmlNode.
 * The paths have no leading slash, so they are relative XPath expressions. They are grouped into
 * general, job_data, process_information, transcription and email_ftp sections, plus a
 * display_of_explanation_domain element and a search pair. Every property holds a number, even
 * those named after text fields such as file name, author or comment, and each is written back as
 * decimal text.
 */
using System.Xml;


namespace OptionManagement
{
    public class UsrWcDictationListViewProperty : XmlRefData
    {
        /// <summary>
        /// Without a leading slash these are relative location paths, evaluated from a context node
        /// rather than the document root. A slash added in front would tie a path to the root
        /// instead.
        /// </summary>
        private const string strGeneralFileNameXPath = @"general/file_name";
        private const string strGeneralFileSizeXPath = @"general/file_size";
        private const string strGeneralLengthXPath = @"general/length";
        private const string strGeneralCreatedXPath = @"general/created";
        private const string strGeneralCompletedXPath = @"general/completed";
        private const string strGeneralFileFormatXPath = @"general/file_format";
        private const string strGeneralAudioFormatXPath = @"general/audio_format";
        private const string strGeneralDssLicenseXPath = @"general/dss_license";
        private const string strGeneralInstructionCommentXPath = @"general/instruction_comment";
        private const string strGeneralEncryptedXPath = @"general/encrypted";
        private const string strGeneralLockedXPath = @"general/locked";
        private const string strGeneralLocationXPath = @"general/location";
        /// <summary>
        /// job_data covers five fixed job fields, ten numbered option items and a comment, each
        /// tied one to one to a property below.
        /// </summary>
        private const string strJobDataJobNumberXPath = @"job_data/job_number";
        private const string strJobDataPriorityLevelXPath = @"job_data/priority_level";
        private const string strJobDataPriorityXPath = @"job_data/priority";
        private const string strJobDataAuthorXPath = @"job_data/author";
        private const string strJobDataWorkTypeXPath = @"job_data/work_type";
        private const string strJobDataOptionItem1XPath = @"job_data/option_item1";
        private const string strJobDataOptionItem2XPath = @"job_data/option_item2";
        private const string strJobDataOptionItem3XPath = @"job_data/option_item3";
        private const string strJobDataOptionItem4XPath = @"job_data/option_item4";
        private const string strJobDataOptionItem5XPath = @"job_data/option_item5";
        private const string strJobDataOptionItem6XPath = @"job_data/option_item6";
        private const string strJobDataOptionItem7XPath = @"job_data/option_item7";
        private const string strJobDataOptionItem8XPath = @"job_data/option_item8";
        private const string strJobDataOptionItem9XPath = @"job_data/option_item9";
        private const string strJobDataOptionItem10XPath = @"job_data/option_item10";
        private const string strJobDataCommentXPath = @"job_data/comment";
        /// <summary>
        /// These paths cover processing state and dates. As everywhere in this class, the stored
        /// value is a number, so a date-named element such as backuped_date holds a uint, not a
        /// date.
        /// </summary>
        private const string strProcessInformationProcessStatusXPath = @"process_information/process_status";
        private const string strProcessInformationDownloadedXPath = @"process_information/downloaded";
        private const string strProcessInformationBackupedDateXPath = @"process_information/backuped_date";
        private const string strProcessInformationDeletedDateXPath = @"process_information/deleted_date";
        private const string strProcessInformationVoiceRecognitionXPath = @"process_information/voice_recognition";
        private const string strProcessInformationOriginalLocationXPath = @"process_information/original_location";
        private const string strTranscriptionTranscriptionistXPath = @"transcription/transcriptionist";
        private const string strTranscriptionTranscriptionStartedXPath = @"transcription/transcription_started";
        private const string strTranscriptionTranscriptionCompletedXPath = @"transcription/transcription_completed";
        private const string strTranscriptionDocumentXPath = @"transcription/document";
        /// <summary>
        /// The email_ftp section has five entries. The sender path is used by uiEmailFtpSenderDate.
        /// </summary>
        private const string strEmailFtpReceiverXPath = @"email_ftp/receiver";
        private const string strEmailFtpSentDateXPath = @"email_ftp/sent_date";
        private const string strEmailFtpReceivedDateXPath = @"email_ftp/received_date";
        private const string strEmailFtpForwardedDateXPath = @"email_ftp/forwarded_date";
        private const string strEmailFtpSenderXPath = @"email_ftp/sender";
        /// <summary>
        /// Unlike the other paths, this element sits directly under the context node with no
        /// section element around it.
        /// </summary>
        private const string strDisplayOfExplanationDomainXPath = @"display_of_explanation_domain";
        /// <summary>
        /// The search column and option are also stored as uint values. For example, setting
        /// uiSearchColumn to 2 writes "2" to search/column.
        /// </summary>
        private const string strSearchColumnXPath = @"search/column";
        private const string strSearchOptionXPath = @"search/option";

        /// <summary>
        /// Every property follows this pattern: the getter converts the element's text through
        /// getUintValue, and the setter writes value.ToString(). For example, setting
        /// uiGeneralFileName to 1 stores "1" in general/file_name. Changing a path constant changes
        /// both directions at once, because the getter and setter share it.
        /// </summary>
        public uint uiGeneralFileName
        {
            get { return getUintValue(strGeneralFileNameXPath); }
            set { setValue(strGeneralFileNameXPath, value.ToString()); }
        }
        public uint uiGeneralFileSize
        {
            get { return getUintValue(strGeneralFileSizeXPath); }
            set { setValue(strGeneralFileSizeXPath, value.ToString()); }
        }
        public uint uiGeneralLength
        {
            get { return getUintValue(strGeneralLengthXPath); }
            set { setValue(strGeneralLengthXPath, value.ToString()); }
        }
        public uint uiGeneralCreated
        {
            get { return getUintValue(strGeneralCreatedXPath); }
            set { setValue(strGeneralCreatedXPath, value.ToString()); }
        }
        public uint uiGeneralCompleted
        {
            get { return getUintValue(strGeneralCompletedXPath); }
            set { setValue(strGeneralCompletedXPath, value.ToString()); }
        }
        public uint uiGeneralFileFormat
        {
            get { return getUintValue(strGeneralFileFormatXPath); }
            set { setValue(strGeneralFileFormatXPath, value.ToString()); }
        }
        public uint uiGeneralAudioFormat
        {
            get { return getUintValue(strGeneralAudioFormatXPath); }
            set { setValue(strGeneralAudioFormatXPath, value.ToString()); }
        }
        /// <summary>
        /// The uint type is the only range check on the setter, so any value from 0 to 4294967295
        /// is written as its decimal digits, with no sign.
        /// </summary>
        public uint uiGeneralDssLicense
        {
            get { return getUintValue(strGeneralDssLicenseXPath); }
            set { setValue(strGeneralDssLicenseXPath, value.ToString()); }
        }
        public uint uiGeneralInstructionComment
        {
            get { return getUintValue(strGeneralInstructionCommentXPath); }
            set { setValue(strGeneralInstructionCommentXPath, value.ToString()); }
        }
        public uint uiGeneralEncrypted
        {
            get { return getUintValue(strGeneralEncryptedXPath); }
            set { setValue(strGeneralEncryptedXPath, value.ToString()); }
        }
        public uint uiGeneralLocked
        {
            get { return getUintValue(strGeneralLockedXPath); }
            set { setValue(strGeneralLockedXPath, value.ToString()); }
        }
        public uint uiGeneralLocation
        {
            get { return getUintValue(strGeneralLocationXPath); }
            set { setValue(strGeneralLocationXPath, value.ToString()); }
        }
        /// <summary>
        /// The job number is a display setting like the others here, not the job number itself;
        /// only a uint is ever read or written.
        /// </summary>
        public uint uiJobDataJobNumber
        {
            get { return getUintValue(strJobDataJobNumberXPath); }
            set { setValue(strJobDataJobNumberXPath, value.ToString()); }
        }
        public uint uiJobDataPriorityLevel
        {
            get { return getUintValue(strJobDataPriorityLevelXPath); }
            set { setValue(strJobDataPriorityLevelXPath, value.ToString()); }
        }
        public uint uiJobDataPriority
        {
            get { return getUintValue(strJobDataPriorityXPath); }
            set { setValue(strJobDataPriorityXPath, value.ToString()); }
        }
        public uint uiJobDataAuthor
        {
            get { return getUintValue(strJobDataAuthorXPath); }
            set { setValue(strJobDataAuthorXPath, value.ToString()); }
        }
        public uint uiJobDataWorkType
        {
            get { return getUintValue(strJobDataWorkTypeXPath); }
            set { setValue(strJobDataWorkTypeXPath, value.ToString()); }
        }
        /// <summary>
        /// Option items 1 to 10 each have their own constant and property, and nothing loops over
        /// them. An eleventh item would need both a new constant and a new property.
        /// </summary>
        public uint uiJobDataOptionItem1
        {
            get { return getUintValue(strJobDataOptionItem1XPath); }
            set { setValue(strJobDataOptionItem1XPath, value.ToString()); }
        }
        public uint uiJobDataOptionItem2
        {
            get { return getUintValue(strJobDataOptionItem2XPath); }
            set { setValue(strJobDataOptionItem2XPath, value.ToString()); }
        }
        public uint uiJobDataOptionItem3
        {
            get { return getUintValue(strJobDataOptionItem3XPath); }
            set { setValue(strJobDataOptionItem3XPath, value.ToString()); }
        }
        public uint uiJobDataOptionItem4
        {
            get { return getUintValue(strJobDataOptionItem4XPath); }
            set { setValue(strJobDataOptionItem4XPath, value.ToString()); }
        }
        public uint uiJobDataOptionItem5
        {
            get { return getUintValue(strJobDataOptionItem5XPath); }
            set { setValue(strJobDataOptionItem5XPath, value.ToString()); }
        }
        public uint uiJobDataOptionItem6
        {
            get { return getUintValue(strJobDataOptionItem6XPath); }
            set { setValue(strJobDataOptionItem6XPath, value.ToString()); }
        }
        public uint uiJobDataOptionItem7
        {
            get { return getUintValue(strJobDataOptionItem7XPath); }
            set { setValue(strJobDataOptionItem7XPath, value.ToString()); }
        }
        public uint uiJobDataOptionItem8
        {
            get { return getUintValue(strJobDataOptionItem8XPath); }
            set { setValue(strJobDataOptionItem8XPath, value.ToString()); }
        }
        public uint uiJobDataOptionItem9
        {
            get { return getUintValue(strJobDataOptionItem9XPath); }
            set { setValue(strJobDataOptionItem9XPath, value.ToString()); }
        }
        public uint uiJobDataOptionItem10
        {
            get { return getUintValue(strJobDataOptionItem10XPath); }
            set { setValue(strJobDataOptionItem10XPath, value.ToString()); }
        }
        /// <summary>
        /// The comment entry is numeric like every other entry, so setting it to 0 writes the text
        /// "0" into job_data/comment.
        /// </summary>
        public uint uiJobDataComment
        {
            get { return getUintValue(strJobDataCommentXPath); }
            set { setValue(strJobDataCommentXPath, value.ToString()); }
        }
        public uint uiProcessInformationProcessStatus
        {
            get { return getUintValue(strProcessInformationProcessStatusXPath); }
            set { setValue(strProcessInformationProcessStatusXPath, value.ToString()); }
        }
        public uint uiProcessInformationDownloaded
        {
            get { return getUintValue(strProcessInformationDownloadedXPath); }
            set { setValue(strProcessInformationDownloadedXPath, value.ToString()); }
        }
        /// <summary>
        /// The backup and deletion date entries read and write a plain uint under
        /// process_information; no date parsing or formatting happens here.
        /// </summary>
        public uint uiProcessInformationBackupedDate
        {
            get { return getUintValue(strProcessInformationBackupedDateXPath); }
            set { setValue(strProcessInformationBackupedDateXPath, value.ToString()); }
        }
        public uint uiProcessInformationDeletedDate
        {
            get { return getUintValue(strProcessInformationDeletedDateXPath); }
            set { setValue(strProcessInformationDeletedDateXPath, value.ToString()); }
        }
        public uint uiProcessInformationVoiceRecognition
        {
            get { return getUintValue(strProcessInformationVoiceRecognitionXPath); }
            set { setValue(strProcessInformationVoiceRecognitionXPath, value.ToString()); }
        }
        public uint uiProcessInformationOriginalLocation
        {
            get { return getUintValue(strProcessInformationOriginalLocationXPath); }
            set { setValue(strProcessInformationOriginalLocationXPath, value.ToString()); }
        }
        /// <summary>
        /// The four transcription entries follow the same read and write pattern under the
        /// transcription element.
        /// </summary>
        public uint uiTranscriptionTranscriptionist
        {
            get { return getUintValue(strTranscriptionTranscriptionistXPath); }
            set { setValue(strTranscriptionTranscriptionistXPath, value.ToString()); }
        }
        public uint uiTranscriptionTranscriptionStarted
        {
            get { return getUintValue(strTranscriptionTranscriptionStartedXPath); }
            set { setValue(strTranscriptionTranscriptionStartedXPath, value.ToString()); }
        }
        public uint uiTranscriptionTranscriptionCompleted
        {
            get { return getUintValue(strTranscriptionTranscriptionCompletedXPath); }
            set { setValue(strTranscriptionTranscriptionCompletedXPath, value.ToString()); }
        }
        public uint uiTranscriptionDocument
        {
            get { return getUintValue(strTranscriptionDocumentXPath); }
            set { setValue(strTranscriptionDocumentXPath, value.ToString()); }
        }
        public uint uiEmailFtpReceiver
        {
            get { return getUintValue(strEmailFtpReceiverXPath); }
            set { setValue(strEmailFtpReceiverXPath, value.ToString()); }
        }
        public uint uiEmailFtpSentDate
        {
            get { return getUintValue(strEmailFtpSentDateXPath); }
            set { setValue(strEmailFtpSentDateXPath, value.ToString()); }
        }
        public uint uiEmailFtpReceivedDate
        {
            get { return getUintValue(strEmailFtpReceivedDateXPath); }
            set { setValue(strEmailFtpReceivedDateXPath, value.ToString()); }
        }
        public uint uiEmailFtpForwardedDate
        {
            get { return getUintValue(strEmailFtpForwardedDateXPath); }
            set { setValue(strEmailFtpForwardedDateXPath, value.ToString()); }
        }
        /// <summary>
        /// Reads and writes email_ftp/sender through strEmailFtpSenderXPath; there is no separate
        /// sender date element among the paths.
        /// </summary>
        public uint uiEmailFtpSenderDate
        {
            get { return getUintValue(strEmailFtpSenderXPath); }
            set { setValue(strEmailFtpSenderXPath, value.ToString()); }
        }
        /// <summary>
        /// The path has no section prefix, so this value is read from a direct child of the node
        /// given to the constructor.
        /// </summary>
        public uint uiDisplayOfExplanationDomain
        {
            get { return getUintValue(strDisplayOfExplanationDomainXPath); }
            set { setValue(strDisplayOfExplanationDomainXPath, value.ToString()); }
        }
        public uint uiSearchColumn
        {
            get { return getUintValue(strSearchColumnXPath); }
            set { setValue(strSearchColumnXPath, value.ToString()); }
        }
        /// <summary>
        /// Like uiSearchColumn, this setting lives under the search element and is stored as
        /// decimal text.
        /// </summary>
        public uint uiSearchOption
        {
            get { return getUintValue(strSearchOptionXPath); }
            set { setValue(strSearchOptionXPath, value.ToString()); }
        }

        /// <summary>
        /// The node goes to XmlRefData. Because every path above is relative, this node is the one
        /// whose children include general, job_data and the other sections.
        /// </summary>
        public UsrWcDictationListViewProperty(XmlNode xmlNode)
            : base(xmlNode)
        {
        }
    }
}
