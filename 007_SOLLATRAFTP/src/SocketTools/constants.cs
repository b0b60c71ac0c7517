namespace SOLLATRA.FTP.SocketTools
{
    public class Constants
    {
        /// <summary>
        /// The invalidHanle constant is returned by some functions if a valid handle could 
        /// not be allocated for the current thread.                                     
        /// </summary>
        public const uint invalidHandle = 0xffffffff;

        /// <summary>
        /// The invalidClient constant is returned by some functions if a valid client handle 
        /// could not be allocated for the current thread.                                   
        /// </summary>
        public const uint invalidClient = 0xffffffff;

        /// <summary>
        /// The invalidSocket constant is returned by some functions if a valid socket handle   
        /// could not be allocated for the current thread.  This constant is only defined in   
        /// FTPv6.DLL, SMTPv6.DLL and NNTPv6.DLL.                                               
        /// </summary>
        public const uint invalidSocket = 0xffffffff;

        /// <summary>
        /// The protocol is not secure, all data is sent as plain text.
        /// </summary>
        public const uint securityProtocolNone = 0x00;

        /// <summary>
        /// Use Secure Sockets Layer (SSL) version 2.0.
        /// </summary>
        public const uint securityProtocolSSL2 = 0x01;
        
        /// <summary>
        /// Use Secure Sockets Layer (SSL) version 3.0.
        /// </summary>
        public const uint securityProtocolSSL3 = 0x02;

        /// <summary>
        /// Use Transport Layer Security (TLS) version 1.
        /// </summary>
        public const uint securityProtocolTLS1 = 0x08;
    }
}
