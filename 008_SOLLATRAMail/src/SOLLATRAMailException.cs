/*
 * Carries an EnumSOLLATRAMailResult code, an optional message and a local error number as an
 * exception. It survives serialization by writing all three into SerializationInfo and reading
 * them back in the protected constructor. Message combines the stored text and the code into one
 * string.
 */
namespace SOLLATRA.Mail
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.Text;

    [Serializable]
    public class SOLLATRAMailException : Exception, ISerializable
    {
        protected int m_localerror;

        private EnumSOLLATRAMailResult m_ErrType;
        protected string m_errMessage;

        public SOLLATRAMailException()
        {
        }

        public SOLLATRAMailException(string message)
            : base(message)
        {
            m_errMessage = message;
        }


        public SOLLATRAMailException(string message, Exception innerException)
            : base(message, innerException)
        {
            m_errMessage = message;
        }

        /// <param name="eErr">[in] Err code</param>
        public SOLLATRAMailException(EnumSOLLATRAMailResult eErr)
            : base()
        {
            m_localerror = 0;
            m_ErrType = eErr;
        }

        public SOLLATRAMailException(EnumSOLLATRAMailResult eErr, Exception innerException)
            : base(eErr.ToString(), innerException)
        {
            m_localerror = 0;
            m_ErrType = eErr;
        }

        public SOLLATRAMailException(EnumSOLLATRAMailResult eErr, string message, Exception innerException)
            : base(message, innerException)
        {
            // Only this constructor sets LocalError to -1; the code-only ones set 0. The
            // message-only ones leave ErrType at EnumEMailNormal and LocalError at 0.
            m_localerror =  -1;
            m_ErrType = eErr;
            m_errMessage = message;
        }

        protected SOLLATRAMailException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key names must match the ones written by GetObjectData. ErrorType is read as an
            // int and cast through uint to restore codes above int.MaxValue.
            m_localerror = info.GetInt32("localerror");
            m_ErrType = (EnumSOLLATRAMailResult)(uint)info.GetInt32("ErrorType");
            m_errMessage = info.GetString("errMessage");
        }


        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(
            SerializationInfo info, StreamingContext context)
        {
            // 必ず、基本クラスの同じ名前のメソッドを呼び出すこと！
            // Be sure to call the same method of base class!
            base.GetObjectData(info, context);

            info.AddValue("localerror", m_localerror);
            // The double cast keeps the bit pattern, so 0xEF000001 is stored as -285212671 and
            // read back as the same code.
            info.AddValue("ErrorType", (int)(uint)m_ErrType);
            info.AddValue("errMessage", m_errMessage);
        }

        public override string Message
        {
            get
            {
                StringBuilder errMessage = new StringBuilder();

                if(m_errMessage != null)
                {
                    errMessage.AppendFormat("\"{0}\"" + Environment.NewLine, m_errMessage);
                }

                // ErrType prints as its enum name. With message x and EParamError the text is "x",
                // a blank line, then error:EParamError(-1); with no message the text starts with a
                // line break.
                errMessage.AppendFormat(Environment.NewLine + "error:{0}({1})", ErrType, LocalError);

                return errMessage.ToString();
            }
        }

        public int LocalError
        {
            get { return m_localerror; }
        }

        public EnumSOLLATRAMailResult ErrType
        {
            get { return m_ErrType; }
        }

        public string GetLatestLibErrorText
        {
            get { return m_errMessage; }
        }
    }
}
