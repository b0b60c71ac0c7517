using System;
using System.Collections.Generic;

namespace SOLLATRA.Mail
{
    public interface IOutlookObjectWrapper
    {
        /// <summary>
        /// Outlookのバージョン
        /// </summary>
        string Version { get; }

        /// <summary>
        /// 現在使用しているプロファイル名
        /// </summary>
        string CurrentProfileName { get; }

        /// <summary>
        /// 既定プロファイル名
        /// </summary>
        string DefaultProfileName { get; }

        /// <summary>
        /// DefaultStoreID
        /// </summary>
        string DefaultStoreID { get; }

        /// <summary>
        /// 格納されているストレージのID
        /// </summary>
        int StoresCount { get; }

        /// <summary>
        /// Application起動
        /// </summary>
        void InitApplication();

        /// <summary>
        /// Outlookのプロセス起動
        /// </summary>
        void StartOutlookProcess();

        /// <summary>
        /// ログオン処理
        /// </summary>
        void Logon(String hostName, String password);

        /// <summary>
        /// ログオフ処理
        /// </summary>
        void Logoff();

        /// <summary>
        /// Sessionソケットが接続されているか
        /// </summary>
        bool IsConnectedSession();

        /// <summary>
        /// メールのプロファイル情報取得
        /// </summary>
        MailStore GetStoreInfo(int storeIndex, string defaultStoreID);

        /// <summary>
        /// Outlookアプリケーションの存在を確認
        /// </summary>
        bool ExistsOutlookApplication();

        /// <summary>
        /// 受信メール取得
        /// </summary>
        List<IOutlookMail> GetReceivedMailList(String storeID);

        /// <summary>
        /// メールアイテム取得
        /// </summary>
        IOutlookMail GetMailFromId(String entryID);

        /// <summary>
        /// Outlookのアドレス帳ダイアログを取得する
        /// </summary>
        IOutlookAddressDialog GetAddressDialog();

        /// <summary>
        /// CurrentFolderの送信用メールアイテム作成
        /// </summary>
        IOutlookMail CreateMailItem();


        /// <summary>
        /// Outlook 送受信
        /// </summary>
        void SendReceive();

        /// <summary>
        /// SMTPアドレスの取得
        /// </summary>
        string GetSmtpAddress(string displayName);
    }
}
