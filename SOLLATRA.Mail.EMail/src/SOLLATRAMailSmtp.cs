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
        private SmtpClient m_client = null;
        private MailConnect m_connectParam;

        public SOLLATRAMailSmtp(IDssLog logger) : base(logger)
        {
        }

        /// <summary>SMTPサーバに接続し、必要なら認証する。</summary>
        public override EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            if (eType != EnumMailType.ESMTP)
            {
                return EnumSOLLATRAMailResult.EParamError;
            }
            m_connectParam = connectparam;
            EnumSOLLATRAMailResult step = EnumSOLLATRAMailResult.ESMTPConnectError;
            try
            {
                m_logger.Info(mb, "Connect {0}:{1}", connectparam.hostName, connectparam.port);
                m_client = new SmtpClient();
                m_client.Connect(connectparam.hostName, (int)connectparam.port, SocketOptions(connectparam));
                step = EnumSOLLATRAMailResult.ESMTPEuthLoginError;
                if (connectparam.isSMTPAuth)
                {
                    m_client.Authenticate(connectparam.userName, connectparam.password);
                }
            }
            catch (Exception ex)
            {
                m_client.Dispose();
                m_client = null;
                return Fail(mb, step, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        public override EnumSOLLATRAMailResult Disconnect()
        {
            if (m_client != null)
            {
                try
                {
                    m_client.Disconnect(true);
                }
                catch (Exception ex)
                {
                    m_logger.Error(MethodBase.GetCurrentMethod(), "Disconnect", ex);
                }
                m_client.Dispose();
                m_client = null;
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>メールを作り、添付ファイルを付けて送信する。</summary>
        public override EnumSOLLATRAMailResult Send(SendMailParams sendparam)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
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
