namespace SOLLATRA.Mail.Mapi
{
    sealed class TorleVikException : SOLLATRAMailException
    {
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
