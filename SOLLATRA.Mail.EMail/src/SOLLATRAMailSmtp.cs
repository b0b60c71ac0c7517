/*
 * Sends mail over SMTP. Connect opens the shared connection, authenticating only when isSMTPAuth
 * is set, and keeps the connection parameters. Send then builds the MIME message, adds the body
 * and attachments and sends it, so Connect must succeed first, since Send reads m_connectParam and
 * the connected client.
 */
using System;
using System.Reflection;
using MailKit.Net.Smtp;
using MimeKit;
using SOLLATRA.DSSLogger;

namespace SOLLATRA.Mail.EMail
{
    /// <summary>
    /// SMTP送信
    /// </summary>
    public class SOLLATRAMailSmtp : SOLLATRAMailEMail
    {
        private SmtpClient m_client { get { return (SmtpClient)m_service; } }
        /// <summary>
        /// Kept from Connect so that Send can use the login user name as the From address when the
        /// message gives none.
        /// </summary>
        private MailConnect m_connectParam;

        public SOLLATRAMailSmtp(IDssLog logger) : base(logger)
        {
        }

        /// <summary>SMTPサーバに接続し、必要なら認証する。</summary>
        public override EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam)
        {
            if (eType != EnumMailType.ESMTP)
            {
                return EnumSOLLATRAMailResult.EParamError;
            }
            m_connectParam = connectparam;
            return Open(new SmtpClient(), connectparam.isSMTPAuth, connectparam, EnumSOLLATRAMailResult.ESMTPConnectError, EnumSOLLATRAMailResult.ESMTPEuthLoginError);
        }

        /// <summary>メールを作り、添付ファイルを付けて送信する。</summary>
        public override EnumSOLLATRAMailResult Send(SendMailParams sendparam)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            // step moves through compose, attachments and send, so a bad address, a missing file
            // and a rejected message each return their own code.
            EnumSOLLATRAMailResult step = EnumSOLLATRAMailResult.EMimeComposeMessageError;
            try
            {
                MimeMessage message = ToMimeMessage(sendparam, m_connectParam.userName);
                step = EnumSOLLATRAMailResult.EMimeSendAttachFileError;
                AddAttachments(message, sendparam);
                step = EnumSOLLATRAMailResult.ESmtpSendMessageError;
                m_client.Send(message);
                m_logger.Info(mb, "Sent to {0}", sendparam.to.AddrsCSV());
            }
            catch (Exception ex)
            {
                return Fail(mb, step, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }
    }
}
