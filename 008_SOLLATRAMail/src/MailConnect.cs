/*
 * Carries the host, port, SSL mode, user name, password and SMTP-auth flag that Connect receives.
 * ToString prints only the host, port and SSL mode.
 */
namespace SOLLATRA.Mail
{
    [System.Serializable]
    public struct MailConnect
    {
        public string hostName;
        public uint port;
        public enumSSLType eSSL_Type;
        public string userName;
        public string password;
        public bool isSMTPAuth;
        public override string ToString()
        {
            string str = string.Format("{{MailConnect:\"{0}\",{1},{2}}}", hostName, port, eSSL_Type);
            return str;
        }
    }
}
