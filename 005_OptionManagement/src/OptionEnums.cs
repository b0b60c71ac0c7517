/*
 * Declares the numeric codes that the option layer stores in its XML settings or compares against
 * them, plus a few constant folder indices. Most enums pin explicit values so that casts to uint
 * or int match what is persisted, while the rest number from 0 in declaration order. The
 * OptionManager methods cast ModuleType to uint to test the model type, and to int to fill their
 * XPath templates.
 */
namespace OptionManagement
{
    /// <summary>
    /// モジュール種別 (uiModelType: 1=DM, 2=TM)
    /// </summary>
    public enum ModuleType
    {
          /// <summary>
          /// The window-settings setters put 2 into their XPath only for typeTM and put 1 for every
          /// other member, so types 3 to 6 read and write the DM section.
          /// </summary>
          typeDM = 1
        , typeTM = 2
        , typeMT = 3
        , typeNotificationDM = 4
        , typeNotificationTM = 5
        , typeNotification = 6
    }

    /// <summary>
    /// プロファイル/環境設定ファイル読込み結果 (重い順に大きい値)
    /// </summary>
    public enum OpenProfileStatusCode
    {
          /// <summary>
          /// These values are implicit, 0 to 4 in declaration order, so ranking results by size
          /// depends on this order; inserting a member shifts every later value.
          /// </summary>
          SUCCESS = 0
        , LASTTIME_SETTINGWASFAILED
        , LOAD_BACKUPFILE
        , LOAD_DEFAULTFILE
        , LOAD_FAIL
    }

    /// <summary>
    /// プロファイル種別 (Author / Transcriptionist)
    /// </summary>
    [System.Flags]
    public enum ProfileType
    {
          /// <summary>
          /// Because the enum is marked Flags, a profile of both kinds is Author |
          /// Transcriptionist, value 3, and None is the empty set.
          /// </summary>
          None = 0
        , Author = 1
        , Transcriptionist = 2
    }

    /// <summary>
    /// MT でのプロファイルの開き方
    /// </summary>
    public enum ProfileKind
    {
          New
        , Copy
        , Existing
    }

    /// <summary>
    /// 振り分けルールの送信元種別
    /// </summary>
    public enum AuthorRuleSendType
    {
          Email = 0
        , FTP = 1
    }

    /// <summary>
    /// LED 色
    /// </summary>
    public enum LedColor
    {
          /// <summary>
          /// Same names and values, 0 to 5, as FuncEvent.LedColorKind, so an int cast maps one onto
          /// the other only while both lists keep the same order.
          /// </summary>
          Off = 0
        , Red
        , Blue
        , Green
        , Orange
        , Yellow
    }

    /// <summary>
    /// フォルダ種別 (Folder/@type)
    /// </summary>
    public enum FolderType
    {
          /// <summary>
          /// DM_SetFileTray and DM_MyTray alias Level_1 (3) and Level_7 (9), and TM_SetFileTray and
          /// TM_TranscribingTrayB alias Level_11 (103) and Level_17 (109); because aliases share a
          /// value, ToString may return either name. TM entries sit 100 above their DM
          /// counterparts, for example DM_DownloadTray 2 and TM_DownloadTray 102.
          /// </summary>
          None = 0
        , DM_DictationTray = 1
        , DM_DownloadTray = 2
        , Level_1 = 3
        , Level_2 = 4
        , Level_3 = 5
        , Level_4 = 6
        , Level_5 = 7
        , Level_6 = 8
        , Level_7 = 9
        , DM_SetFileTray = Level_1
        , DM_MyTray = Level_7
        , TM_DownloadTray = 102
        , Level_11 = 103
        , Level_12 = 104
        , Level_13 = 105
        , Level_14 = 106
        , Level_15 = 107
        , Level_16 = 108
        , Level_17 = 109
        , TM_SetFileTray = Level_11
        , TM_TranscribingTrayB = Level_17
        , LICENSE_FREE = 200
        , LICENSE_SEND_TO_WORD_PRO = 201
        , LICENSE_SEND_TO_WORD_PRO_TEMPLACE = 202
        , LICENSE_SEND_TO_WORD_EXPERT = 203
        , LICENSE_SEND_TO_WORD_EXPERT_TEMPLACE = 204
        , LICENSE_SEND_TO_EXCEL_EXPERT = 205
        , LICENSE_SEND_TO_EXCEL_EXPERT_TEMPLACE = 206
        , LICENSE_SEND_TO_EXCEL_LITE = 207
        , LICENSE_AMLITETASK = 208
        , LICENSE_QUALITYMANAGER = 209
    }

    /// <summary>
    /// ウィンドウ番号 (環境設定の window{n} は番号+1)
    /// </summary>
    public enum WindowNo
    {
          /// <summary>
          /// WINDOW_01 has value 0, so it maps to the settings key window1.
          /// </summary>
          WINDOW_01 = 0
        , WINDOW_02 = 1
    }

    /// <summary>
    /// はい/いいえ
    /// </summary>
    public enum YesOrNo
    {
          No = 0
        , Yes = 1
    }

    /// <summary>
    /// 有効フラグ
    /// </summary>
    public enum OptionFlag
    {
          Enable = 1
    }

    /// <summary>
    /// メール/FTP プロファイル ID の範囲 (1～100)
    /// </summary>
    public enum MailProfileID
    {
          MIN_ID = 1
        , MAX_ID = 100
    }

    /// <summary>
    /// メールプロファイルのプロトコル (CfgMfEmailProfile.uiProtocol)
    /// </summary>
    public enum EnumMailProtocol
    {
          MAIL_PROTOCOL_SMTP = 2
    }

    /// <summary>
    /// 既定のメールプロファイル (CfgMfEmailProfile.uiProfileDefault)
    /// </summary>
    public enum EnumProfileDefault
    {
          PROFILE_DEFAULT = 1
    }

    /// <summary>
    /// 作成者 ID の種別 (IdInformation/Property/Author/@type)
    /// </summary>
    public enum AUTHOR_IDENTIFIER_UI_TYPE
    {
          DPO = 3
    }

    /// <summary>
    /// ファイル名書式リストのサブカテゴリ (FORMAT/@type)
    /// </summary>
    public enum FormatListSubCategory
    {
          DLM_WFD_CATEGORY = 1
        , DLM_WFD_IMPORT = 2
        , DLM_WFT_CATEGORY = 3
    }

    /// <summary>
    /// 標準ディクテーションフォルダの種別
    /// </summary>
    public enum FdFolderType_t
    {
          STANDARD_DICTATION = 16
        , STANDARD_DICTATION_2015 = 17
    }

    /// <summary>
    /// WNetUseConnection のリソース種別
    /// </summary>
    public enum RESOURCETYPE_PARAM
    {
          RESOURCETYPE_DISK = 1
    }

    /// <summary>
    /// デバイスのイベント定義
    /// </summary>
    public static class FuncEvent
    {
        /// <summary>
        /// LED 色
        /// </summary>
        public enum LedColorKind
        {
              Off = 0
            , Red
            , Blue
            , Green
            , Orange
            , Yellow
        }
    }

    /// <summary>
    /// 旧バージョンのフォルダ番号 (ユーザーフォルダと自動ダウンロードフォルダ 1～9)
    /// </summary>
    public static class Folder
    {
        /// <summary>
        /// Equal to FolderType.DM_DownloadTray, 2, just as TrUserFolder equals TM_DownloadTray,
        /// 102; these are also the IndexDMFd and IndexTMFd values of AutoDownloadInfo1.
        /// </summary>
        public const uint UserFolder = (uint)FolderType.DM_DownloadTray;
        public const uint TrUserFolder = (uint)FolderType.TM_DownloadTray;

        public static class AutoDownloadInfo1
        {
            public const int IndexDMFd = 2;
            public const int IndexTMFd = 102;
        }

        /// <summary>
        /// Eight above the AutoDownloadInfo1 values on both sides, 10 against 2 and 110 against
        /// 102, which keeps the offset of 100 between DM and TM.
        /// </summary>
        public static class AutoDownloadInfo9
        {
            public const int IndexDMFd = 10;
            public const int IndexTMFd = 110;
        }
    }
}
