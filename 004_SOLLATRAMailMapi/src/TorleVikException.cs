/*
 * Defines the serializable exception type for this mail layer, which carries a result code and a
 * local error number. Built from a code alone, it records 0, because GetLastError here always
 * returns 0.
 */
namespace SOLLATRA.Mail.Mapi
{
    [System.Serializable]
    sealed class TorleVikException : SOLLATRAMailException
    {
        /// <summary>
        /// Used by the formatter to rebuild the exception on deserialization.
        /// </summary>
        TorleVikException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        public TorleVikException(EnumSOLLATRAMailResult eErr, int hRes) : base(eErr)
        {
            m_localerror = hRes;
        }

        public TorleVikException(EnumSOLLATRAMailResult eErr) : base(eErr)
        {
            m_localerror = (int)GetLastError();
        }

        uint GetLastError()
        {
            return 0;
        }
    }
}
