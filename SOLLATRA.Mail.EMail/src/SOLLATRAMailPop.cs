/*
 * Reads mail over POP3 on the shared connection of the base class. Recvlist stores each message's
 * server UID. Recvfile and Deletemail go through GetMessageId to turn that UID into the message's
 * current index before acting, because an index taken at listing time may no longer point to the
 * same message. Deletions are only marked here and take effect when Disconnect ends the session.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using MailKit.Net.Pop3;
using MimeKit;
using SOLLATRA.DSSLogger;

namespace SOLLATRA.Mail.EMail
{
    /// <summary>
    /// POP3受信
    /// </summary>
    public class SOLLATRAMailPop : SOLLATRAMailEMail
    {
        private Pop3Client m_client { get { return (Pop3Client)m_service; } }

        public SOLLATRAMailPop(IDssLog logger) : base(logger)
        {
        }

        /// <summary>POP3サーバに接続し、ログインする。</summary>
        public override EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam)
        {
            if (eType != EnumMailType.EPOP)
            {
                return EnumSOLLATRAMailResult.EParamError;
            }
            return Open(new Pop3Client(), true, connectparam, EnumSOLLATRAMailResult.EPopConnectError, EnumSOLLATRAMailResult.EPopLoginError);
        }

        /// <summary>lastDateより新しいメールの一覧（nMessageID=番号、UID）</summary>
        public override EnumSOLLATRAMailResult Recvlist(ref RecvMailParamses recvparam, DateTime lastDate)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            EnumSOLLATRAMailResult step = EnumSOLLATRAMailResult.EPopGetMessageCountError;
            try
            {
                // count and uids come from the same session, so index i names the same message in
                // both.
                int count = m_client.GetMessageCount();
                step = EnumSOLLATRAMailResult.EPopGetMessageUIDError;
                IList<string> uids = m_client.GetMessageUids();
                for (int i = 0; i < count; i++)
                {
                    step = EnumSOLLATRAMailResult.EPopGetMessageError;
                    // MailKit's POP3 indexes start at 0, so i runs from 0 to count−1 and is also
                    // stored as nMessageID by ToRecvMailParams.
                    MimeMessage message = m_client.GetMessage(i);
                    RecvMailParams recv = ToRecvMailParams(message, i);
                    // Strictly newer only: a message dated exactly lastDate is skipped.
                    if (recv.date <= lastDate)
                    {
                        continue;
                    }
                    recv.UID = uids[i];
                    // The size is the one the server reports for the message, in octets.
                    recv.MessageSize = m_client.GetMessageSize(i);
                    recvparam.Add(recv);
                }
            }
            catch (Exception ex)
            {
                return Fail(mb, step, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>添付ファイルを保存する。</summary>
        public override EnumSOLLATRAMailResult Recvfile(RecvMailParams message, RecvMailFile file)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            int messageId = message.nMessageID;
            // messageId starts as nMessageID and is replaced by the index found for the UID; a
            // lookup failure is already recorded by GetMessageId and is returned unchanged.
            EnumSOLLATRAMailResult ret = GetMessageId(message, ref messageId);
            if (ret != EnumSOLLATRAMailResult.EnumEMailNormal)
            {
                return ret;
            }
            EnumSOLLATRAMailResult step = EnumSOLLATRAMailResult.EPopGetMessageError;
            try
            {
                MimeMessage mime = m_client.GetMessage(messageId);
                step = EnumSOLLATRAMailResult.EMimeRecvAttachFileError;
                SaveAttachment(mime, file);
            }
            catch (Exception ex)
            {
                return Fail(mb, step, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>メールを削除する（切断時に確定）。</summary>
        public override EnumSOLLATRAMailResult Deletemail(RecvMailParams recvparam)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            int messageId = recvparam.nMessageID;
            EnumSOLLATRAMailResult ret = GetMessageId(recvparam, ref messageId);
            if (ret != EnumSOLLATRAMailResult.EnumEMailNormal)
            {
                return ret;
            }
            try
            {
                // DeleteMessage only marks the message; the server removes it when the session
                // ends with the QUIT that Disconnect(true) sends.
                m_client.DeleteMessage(messageId);
            }
            catch (Exception ex)
            {
                return Fail(mb, EnumSOLLATRAMailResult.EPopDeleteMessageError, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }

        /// <summary>UIDから現在のメッセージ番号を求める。</summary>
        public EnumSOLLATRAMailResult GetMessageId(RecvMailParams recvparam, ref Int32 messageId)
        {
            MethodBase mb = MethodBase.GetCurrentMethod();
            m_error = null;
            try
            {
                // Example: with UIDs ["a","b","c"] and recvparam.UID "b", index is 1; an unknown
                // UID gives −1 and is reported as EPopGetMessageUIDError through the
                // ArgumentException.
                int index = m_client.GetMessageUids().IndexOf(recvparam.UID);
                if (index < 0)
                {
                    throw new ArgumentException("Not found the message UID: " + recvparam.UID);
                }
                messageId = index;
            }
            catch (Exception ex)
            {
                return Fail(mb, EnumSOLLATRAMailResult.EPopGetMessageUIDError, ex);
            }
            return EnumSOLLATRAMailResult.EnumEMailNormal;
        }
    }
}
