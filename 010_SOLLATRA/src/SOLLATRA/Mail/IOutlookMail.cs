using System;

namespace SOLLATRA.Mail
{
    /// <summary>
    /// OutlookのMailItem組み込み
    /// </summary>
    public interface IOutlookMail
    {
        /// <summary>
        /// 送信元メールアドレス情報(受信分)
        /// </summary>
        MailAddress Sender { get; }

        /// <summary>
        /// 宛先
        /// </summary>
        MailAddresses ToList { get; }

        /// <summary>
        /// CCの一覧を取得する
        /// </summary>
        MailAddresses CcList { get; }

        /// <summary>
        /// Bccの一覧を取得する
        /// </summary>
        MailAddresses BccList { get; }

        /// <summary>
        /// 返信先
        /// </summary>
        MailAddresses ReplyToList { get; }

        /// <summary>
        /// 件名
        /// </summary>
        string Subject { get; set; }

        /// <summary>
        /// 本文
        /// </summary>
        string Body { get; set; }

        /// <summary>
        /// 受信日時
        /// </summary>
        DateTime ReceivedTime { get; }

        /// <summary>
        /// 添付ファイルの名前一覧
        /// </summary>
        AttachFileNames AttachmentsNameList { get; set; }

        /// <summary>
        /// このアイテムのバイト数
        /// </summary>
        int Size { get; }

        /// <summary>
        /// EntryId
        /// </summary>
        string EntryId { get; }

        /// <summary>
        /// 添付ファイルを保存する
        /// </summary>
        /// <param name="attachedFileName">添付ファイル名</param>
        /// <param name="path">保存ファイルパス</param>
        void SaveAttachFile(string attachedFileName, string path);

        /// <summary>
        /// 宛先情報をセットする
        /// </summary>
        void SetMailAddresses(MailAddresses to, MailAddresses cc = null, MailAddresses bcc = null);

        /// <summary>
        /// メールを送信する
        /// </summary>
        void SubmitSendMail();
    }
}
