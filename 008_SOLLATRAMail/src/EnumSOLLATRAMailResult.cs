/*
 * Lists the result codes returned by IDSSMail methods and carried by SOLLATRAMailException. Zero
 * means success. Every error code sets its top byte to name its source: 0xEF for library-wide
 * failures, 0xE6 for Outlook, 0xE3 for the SMTP, MIME, POP and IMAP group, 0xE7 for Notes and 0xE8
 * for GroupWise. The lower digits tell the failing operations apart. New codes should stay inside
 * their group's range and must not reuse an existing value.
 */
namespace SOLLATRA.Mail
{
    /// <summary>
    /// uint is needed because the error values are above int.MaxValue; 0xEF000001, for example, is
    /// 4009754625. They would not fit an int-based enum without unchecked casts.
    /// </summary>
    public enum EnumSOLLATRAMailResult : uint
    {
        /// <summary>
        /// This is the only zero member, so a default-initialized result field reads as success.
        /// </summary>
        EnumEMailNormal = 0,

        /// <summary>
        /// Library-wide codes count up by one from 0xEF000001 to 0xEF000007.
        /// </summary>
        EInitFailMemory = 0xEF000001,

        EParamError = 0xEF000002,

        EParamInstanceError = 0xEF000003,

        EInstanceError = 0xEF000004,

        EExceptionError = 0xEF000005,

        NotSupport = 0xEF000006,

        EMailUnkownError = 0xEF000007,

        /// <summary>
        /// Outlook codes lie between 0xE6000200 and 0xE6000210 and step by one, but not every value
        /// in that span is used, so pick a free value before adding one.
        /// </summary>
        EOutlookExceptionError = 0xE6000200,

        EOutlookInstanceError = 0xE6000202,

        EOutlookProcessError = 0xE6000203,

        EOutlookLogonError = 0xE6000204,

        EOutlookOtherProfileError = 0xE6000205,

        EOutlookOpenStoreInfoError = 0xE6000206,

        EOutlookReceiveError = 0xE6000208,

        EOutlookReceiveFileError = 0xE6000209,

        EOutlookUnexpectedTerminationError = 0xE600020A,

        EOutlookSendError = 0xE600020B,

        EOutlookCreateMessageError = 0xE600020C,

        EOutlookSetRecipientsError = 0xE600020D,

        EOutlookSubmitMessageError = 0xE600020E,

        EOutlookSendMailSetAttachFileError = 0xE600020F,

        EOutlookSendRecvError = 0xE6000210,

        /// <summary>
        /// The fourth hex digit from the right picks the protocol within the 0xE3 group: 1 for
        /// SMTP, 2 for MIME, 3 for POP and 4 for IMAP. Codes within each protocol step by 0x10, so
        /// SMTP runs from 0xE3001010 to 0xE3001040.
        /// </summary>
        ESMTPDLLInitError = 0xE3001010,

        ESMTPEuthLoginError = 0xE3001020,

        ESMTPConnectError = 0xE3001030,

        ESmtpSendMessageError = 0xE3001040,

        /// <summary>
        /// MIME codes run from 0xE3002010 to 0xE30020A0.
        /// </summary>
        EMimeComposeMessageError = 0xE3002010,

        EMimeSendAttachFileError = 0xE3002020,

        EMimeRecvAttachFileError = 0xE3002030,

        EMimeExportMessageExError = 0xE3002040,

        EMimeEnumMessageRecipientsError = 0xE3002050,

        EMimeSetMessageHeaderError = 0xE3002060,

        EMimeDLLInitError = 0xE3002070,

        EMimeCreateMessageError = 0xE3002080,

        EMimeGetMessageTextError = 0xE3002090,

        EMimeParseBufferError = 0xE30020A0,

        /// <summary>
        /// POP codes run from 0xE3003010 to 0xE3003080.
        /// </summary>
        EPopDLLInitError = 0xE3003010,

        EPopGetMessageUIDError = 0xE3003020,

        EPopConnectError = 0xE3003030,

        EPopLoginError = 0xE3003040,

        EPopGetMessageCountError = 0xE3003050,

        EPopDeleteMessageError = 0xE3003060,

        EPopGetMessageError = 0xE3003070,

        EPopGetMessagePartCountError = 0xE3003080,

        /// <summary>
        /// IMAP codes run from 0xE3004010 to 0xE3004080.
        /// </summary>
        EImapDLLInitError = 0xE3004010,

        EImapConnectError = 0xE3004020,

        EImapLoginError = 0xE3004030,

        EImapSelectMailboxError = 0xE3004040,

        EImapGetMessageError = 0xE3004050,

        EImapDeleteMessageError = 0xE3004060,

        EImapGetMessageUIDError = 0xE3004070,

        EImapGetMessageFlagsError = 0xE3004080,

        /// <summary>
        /// Notes codes step by 0x10 from 0xE7000010 to 0xE7000260. The exceptions are 0xE70000F5
        /// and 0xE70000F7, which sit between 0xE70000F0 and 0xE7000100.
        /// </summary>
        ENotesDLLInitError = 0xE7000010,

        ENotesDLLLoadFuncError = 0xE7000020,

        ENotesCanNotFindAttachFile = 0xE7000030,

        ENOTESReadAllTextError = 0xE7000040,

        ENOTENSFNoteDeleteError = 0xE7000050,

        ENOTESMailGetMessageBodyTextmError = 0xE7000060,

        ENOTESNAMEGetAddressBooksError = 0xE7000070,

        ENOTESNIFOpenCollectionError = 0xE7000080,

        ENOTESNIFReadEntriesError = 0xE7000090,

        ENOTESNotesInitExtendedError = 0xE70000A0,

        ENOTESOSGetEnvironmentError = 0xE70000B0,

        ENOTESOSGetEnvironmentStringError = 0xE70000C0,

        ENOTESOSGetEnvironmentRegistry = 0xE70000D0,

        ENOTESSECKFMGetUserNameError = 0xE70000E0,

        ENOTESMailOpenMessageFileError = 0xE70000F0,

        ENOTESGetAdrlistServerOpenError = 0xE70000F5,

        ENOTESEuthLoginError = 0xE70000F7,

        ENOTESNSFDbOpenError = 0xE7000100,

        ENOTESDNCanonicalizeError = 0xE7000110,

        ENOTESNSPingServerError = 0xE7000120,

        ENOTESMailCloseMessageFileError = 0xE7000130,

        ENOTESMailCreateBodyItemError = 0xE7000140,

        ENOTESMailAppendBodyItemLineError = 0xE7000150,

        ENOTESListAllocateError = 0xE7000160,

        ENOTESMailAddHeaderItemError = 0xE7000170,

        ENOTESListAddEntryError = 0xE7000180,

        ENOTESRecipientsCountZero = 0xE7000190,

        ENOTESMailCreateMessageError = 0xE70001A0,

        ENOTESMailAddRecipientsItemError = 0xE70001B0,

        ENOTESMailAddHeaderItemByHandleError = 0xE70001C0,

        ENOTESMailAddBodyItemExtError = 0xE70001D0,

        ENOTESNSFDbGenerateOIDError = 0xE70001E0,

        ENOTESNSFNoteUpdateError = 0xE70001F0,

        ENOTESMailAddMessageAttachmentError = 0xE7000200,

        ENOTESNSFDbCloseError = 0xE7000210,

        ENOTESNIFFindViewError = 0xE7000220,

        ENOTEMailNSFNoteOpenError = 0xE7000230,

        ENOTEMailNSFFolderGetIDError = 0xE7000240,

        ENOTEMailIDDestroyTableError = 0xE7000250,

        ENOTESMailGetMessageItemError = 0xE7000260,

        /// <summary>
        /// GroupWise codes step by 0x10 from 0xE8000010 to 0xE80002F0.
        /// </summary>
        EGWCoCreateInstanceError = 0xE8000010,

        EGWLoginError = 0xE8000020,

        EGWGetRootAccountsInterfaceError = 0xE8000030,

        EGWAddRecipients = 0xE8000040,

        EGWSendMailGetMsgIF = 0xE8000050,

        EGWFolderError = 0xE8000060,

        EGWMessageError = 0xE8000070,

        EGWPutMessageError = 0xE8000080,

        EGWAttachmentError = 0xE8000090,

        EGWDeleteError = 0xE80000A0,

        EGWSendMailFromTextError = 0xE80000B0,

        EGWSendMailSubjectError = 0xE80000C0,

        EGWSendMailBodyTextError = 0xE80000D0,

        EGWSendMailAttachmentsError = 0xE80000E0,

        EGWSendMailAttachmentAddError = 0xE80000F0,

        EGWSendMailAttachmentAddPathLengthError = 0xE8000100,

        EGWAddressBookEntriesItemError = 0xE8000110,

        EGWAddressBookEntryInterfaceError = 0xE8000120,

        EGWAddressBookEntrGetDisplayNameError = 0xE8000130,

        EGWAddressBookEntryGetEmailAddressError = 0xE8000140,

        EGWAccountGetAddressBooksError = 0xE8000150,

        EGWAccountGetAddressBooksInterfaceError = 0xE8000160,

        EGWAddressBooksItemError = 0xE8000170,

        EGWAddressBooksItemInterfaceError = 0xE8000180,

        EGWAddressBooksGetAddressBookEntriesError = 0xE8000190,

        EGWAddressBooksEntriesInterfaceError = 0xE80001A0,

        EGWRecvMessageGetSenderError = 0xE80001B0,

        EGWRecvMessageAddressInterfaceError = 0xE80001C0,

        EGWRecvAddressGetDisplayNameError = 0xE80001D0,

        EGWAddressGetEmailAddressError = 0xE80001E0,

        EGWRecvAccountGetMailBoxError = 0xE80001F0,

        EGWRecvGWFolderGetMessagesError = 0xE8000200,

        EGWRecvGWFolderGetMessagesInterfaceError = 0xE8000210,

        EGWRecvMessagesItemError = 0xE8000220,

        EGWRecvMessagesItemInterfaceError = 0xE8000230,

        EGWRecvMessageGetRecipientsError = 0xE8000240,

        EGWRecvMessageGetRecipientsInterfaceError = 0xE8000250,

        EGWRecvRecipientsItemError = 0xE8000260,

        EGWRecvRecipientsItemInterfaceError = 0xE8000270,

        EGWRecvAttachmentsItemError = 0xE8000280,

        EGWRecvAttachmentsItemInterfaceError = 0xE8000290,

        EGWRecvMessageGetAttachmentsError = 0xE80002A0,

        EGWRecvMessageGetAttachmentsInterfaceError = 0xE80002B0,

        EGWRecvAttachmentGetFileName = 0xE80002C0,

        EGWAttachmentSaveError = 0xE80002D0,

        EGWAttachmentGetMessageError = 0xE80002E0,

        EGWAttachmentGetMessageInterfaceError = 0xE80002F0,
    }
}
