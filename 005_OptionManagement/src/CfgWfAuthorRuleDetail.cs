/*
 * Holds the sender and receivers of an author rule. The sender type chooses which of two stored
 * info objects, mail or FTP, is turned into the CfgWfAuthorRuleSender kept in sender. Setting the
 * type or either info object rebuilds sender through SetSender and ConvertInfoToSender. A sender
 * assigned directly through clsSender is kept until the next such rebuild, and the receivers live
 * in the inherited receiverList field.
 */
using System;
using System.Collections;

namespace OptionManagement
{
    /// <summary>
    /// ルール詳細情報設定を表すクラス
    /// </summary>
    public class CfgWfAuthorRuleDetail : CfgWfRuleDetail
    {
        /// <summary>
        /// 送信先の種類
        /// </summary>
        private AuthorRuleSendType senderType;
        /// <summary>
        /// 送信先プロパティ
        /// </summary>
        private CfgWfAuthorRuleSender sender = new CfgWfAuthorRuleSender();
        /// <summary>
        /// Email送信先プロパティ
        /// </summary>
        private CfgWfMailAddressInfo senderMailAddress = new CfgWfMailAddressInfo();
        /// <summary>
        /// FTP送信先プロパティ
        /// </summary>
        private CfgWfFTPInfo senderFtp = new CfgWfFTPInfo();
        /// <summary>
        /// 送信先テキストプロパティ
        /// </summary>
        private String senderText = String.Empty;
        /// <summary>
        /// 送信先の種類を取得・設定する
        /// </summary>
        public uint uiSenderType
        {
            get
            {
                // Returns the enum as uint; the setter accepts any uint, including ones no enum
                // member names.
                return (uint)senderType;
            }
            set
            {
                senderType = (AuthorRuleSendType)value;
                // Rebuilds sender from the info object that matches the new type, so a type set
                // after the info still ends in an up-to-date sender.
                SetSender();
            }
        }
        /// <summary>
        /// 送信先を取得・設定する
        /// </summary>
        public CfgWfAuthorRuleSender clsSender
        {
            get
            {
                return sender;
            }
            set
            {
                // No rebuild here; the assigned object stays only until the type or an info object
                // is set again, which replaces it.
                sender = value;
            }
        }
        /// <summary>
        /// Email送信先を取得・設定する
        /// </summary>
        public CfgWfMailAddressInfo clsMailSender
        {
            get
            {
                return senderMailAddress;
            }
            set
            {
                // A null is ignored, so the previous mail info and the current sender stay as they
                // were.
                if (value != null)
                {
                    senderMailAddress = value;
                    // Rebuilds using the current type: if the type is FTP, the rebuild uses the
                    // FTP info and the new mail info does not reach sender yet.
                    SetSender();
                }
            }
        }
        /// <summary>
        /// FTP送信先を取得・設定する
        /// </summary>
        public CfgWfFTPInfo clsFTPSender
        {
            get
            {
                return senderFtp;
            }
            set
            {
                if (value != null)
                {
                    senderFtp = value;
                    SetSender();
                }
            }
        }
        /// <summary>
        /// 送信先テキストを取得・設定する
        /// </summary>
        public string strSender
        {
            get
            {
                return senderText;
            }
            set
            {
                // Plain text kept apart from sender; SetSender neither reads nor changes it.
                senderText = value;
            }
        }
        /// <summary>
        /// 音声ソース受信先のリストプロパティを取得・設定する
        /// <remarks>音声ソース受信先にはCfgWfAuthorRuleSenderが格納されている。</remarks>
        /// </summary>
        public ArrayList arrReceiver
        {
            get
            {
                return this.receiverList;
            }
            set
            {
                this.receiverList = value;
            }
        }
        #region メソッド
        /// <summary>
        /// senderプロパティの値を最新化する
        /// </summary>
        private void SetSender()
        {
            // Starts from a fresh object so that any type other than Email or FTP leaves sender
            // blank rather than keeping an older value.
            sender = new CfgWfAuthorRuleSender();
            switch (senderType)
            {
                case AuthorRuleSendType.Email:
                    sender = ConvertInfoToSender(senderMailAddress);
                    break;
                case AuthorRuleSendType.FTP:
                    sender = ConvertInfoToSender(senderFtp);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 引き渡されたオブジェクトからsender用のオブジェクトを作成する
        /// </summary>
        /// <param name="objInfo">オブジェクト</param>
        /// <returns>変換後のオブジェクト</returns>
        private CfgWfAuthorRuleSender ConvertInfoToSender(object objInfo)
        {
            CfgWfAuthorRuleSender convertInfo = new CfgWfAuthorRuleSender();
            if (objInfo != null)
            {
                CfgWfMailAddressInfo mailAdd = objInfo as CfgWfMailAddressInfo;
                CfgWfFTPInfo ftp = objInfo as CfgWfFTPInfo;
                if (mailAdd != null)
                {
                    convertInfo.strEmailAddress = mailAdd.strEmailAddress;
                    convertInfo.strName = mailAdd.strName;
                    convertInfo.strNotseAddressBook = mailAdd.strNotesAddressBook;
                    uint uiNotesId = 0;
                    // TryParse sets the out value to 0 on failure, so a Notes id of "123" becomes
                    // 123, and "abc" or an empty string becomes 0.
                    uint.TryParse(mailAdd.strNotesId, out uiNotesId);
                    convertInfo.uiNotseID = uiNotesId;
                    convertInfo.uiProfile = mailAdd.uiProfile;
                    // Mail senders get profile type 1 and address type 1; FTP senders below get 2
                    // and 0, which separates the two kinds in the result.
                    convertInfo.uiProfileType = 1;
                    convertInfo.uiAddressType = 1;
                }
                if (ftp != null)
                {
                    // Mail-only fields are blanked so an FTP sender carries no e-mail address,
                    // address book or Notes id.
                    convertInfo.strEmailAddress = String.Empty;
                    convertInfo.strName = ftp.strName;
                    convertInfo.strNotseAddressBook = String.Empty;
                    convertInfo.uiNotseID = 0;
                    convertInfo.uiProfile = ftp.uiProfile;
                    convertInfo.uiProfileType = 2;
                    convertInfo.uiAddressType = 0;
                }
            }
            // A null, or any object that is neither info type, returns a sender with its default
            // field values.
            return convertInfo;
        } //private CfgWfAuthorRuleSender ConvertInfoToSender( object objInfo )
        #endregion
    }	//public class CfgWfAuthorRuleDetail : CfgWfRuleDetail
}
