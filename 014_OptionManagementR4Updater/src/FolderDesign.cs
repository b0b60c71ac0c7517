/*
 * Plain data holders used during a folder upgrade. FolderDesignFolderList wraps one ArrayList, and
 * FolderList carries one folder's settings as public fields that other code fills and reads. No
 * field is checked or converted here.
 */
namespace OptionManagementR4Updater
{
    /// <summary>
    /// アップデート用フォルダリング情報クラス
    /// </summary>
    class FolderDesignFolderList 
    {
        /// <summary>
        /// Stays null until assigned, because the constructor does not create it, and its element
        /// type is not enforced.
        /// </summary>
        public System.Collections.ArrayList folderList;                       // 移行用フォルダ初期化(FolderList)

        public FolderDesignFolderList()
        {
        }
    }

    /// <summary>
    /// FolderDesignユーザ設定情報クラス(R3.1用）
    /// </summary>
    class FolderList 
    {
        // EntryFile.xml
        public int autoDownload = -1;                   // オート受信機能を使用する／しない {0: しない, 1: する, -1:ファイルなし}
        public int formatConversionEnabled = -1;        // フォーマット変換設定を使用する／しない {0: しない, 1: する, -1:ファイルなし}
        public int autoSendViaEmailEnabled = -1;        // Emailでの自動送信を使用する／しない {0: しない, 1: する, -1:ファイルなし}
        public int autoSendViaEmailProfile = -1;        // Emailで使用するプロフィールの指示 {0: 指示を出す, 1: global profileを利用, -1:ファイルなし}
        public int autoSendViaEmailPrompt = -1;         // 自動送信機能でEmailを使用する場合、プロンプトを表示する／しない {0: しない, 1: する, -1:ファイルなし}
        public int autoSendViaFTPEnabled = -1;          // 指定フォルダー、デフォルトフォルダーに入力されたフォルダーからのファイルをFTP送信する {0: しない, 1: する, -1:ファイルなし}
        public int autoSendViaFTPProfile = -1;          /* 自動送信機能でFTP使用する時に、プロンプト画面に表示されるFTP情報/WEBDAV情報、プロンプト非表示
                                                        * にしたとき自動送信機能に登録するFTP情報を設定する。 To have preset id/profile of FTP FTP information
                                                        * when prompt message is setup */
        public string supportDocumentType;              // ファイルタイプを指定する {0: FO, 1: VBP,2:VBO, 3:DSS,4:Windows Media,5:WAV,6:対応する全ての形式, -1: ファイルが存在しない}
        public int autoSendViaFTPPrompt = -1;           // 自動送信機能でFTP WebDAVを使用する場合プロンプトを表示するか {0: しない, 1: する, -1:ファイルなし}
        /// <summary>
        /// Starts at -1 like the other int flags here.
        /// </summary>
        public int backup = -1;

        /*                                              
         * FolderList.xmlより                      
         */                                             
        public string keyFolderName;                    // フォルダ名称設定を行います。
        public string keyFolderPath;                    // フォルダパスを入力
        /// <summary>
        /// Held as a string, so callers compare text such as "1" rather than a number.
        /// </summary>
        public string keyFolderEnable;                  // フォルダを作成、名前を付け、再生するフォルダとして使用する {0: 使用しない ,0以外: 使用する} *定義書だと0以外:使用するとありますが、実際の値は1です。;
        public int attributesEnabled = -1;              /* 属性を変更するかどうか。0: 無効、1: 有効, -1: ファイルに項目無し) */
        public int attributesEncryption = -1;           // 属性タブの編集セキュリティ/暗号化区間の編集が可能かどうかを設定する。{0: 無効、1: 有効, -1: ファイルに項目無し}
        public int attributesOwnership = -1;            // 属性データ編集セキュリティ／所有権の編集が可能かどうかをsで入力。{0: 無効、1: 有効, -1: ファイルに項目無し}
        public string autoSendViaEmailTo;               // 自動送信機能の送信先メールアドレス
        public string autoSendViaEmailCc;               // 自動送信機能のCCに入力するメールアドレス
        public string autoSendViaEmailBcc;              // 自動送信機能のBccに入力するメールアドレス
        public string autoSendViaEmailSubject;          // 自動送信機能で使用する件名に入力する文字列
        public string autoSendViaEmailBody;             // 自動送信機能で使用するメッセージに入力するメッセージ

        public string attributesName;                   // プロフィールのタイトル
        public string attributesPath;                   // REMOTE機能用：転送先パス depricated
        public string attributesPassword;               // パスワード保護を使う場合に使用するパスワード

        /// <summary>
        /// These four lists are null until assigned, and their element types are not enforced.
        /// </summary>
        public System.Collections.ArrayList sendViaEmailTo;
        public System.Collections.ArrayList sendViaEmailCc;
        public System.Collections.ArrayList sendViaEmailBcc;
        public System.Collections.ArrayList sendViaFtp;

        /// <summary>
        /// Defaults to 0, unlike the int fields that start at -1, so an unset value reads the same
        /// as an explicit 0.
        /// </summary>
        public uint folderType;
    }

}
