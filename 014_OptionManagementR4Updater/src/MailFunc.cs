/*
 * Works out which mail system a MAPI profile uses. It maps the profile's message service name
 * (from the MAPI client of 004) to a MailProfileId and reports success as a bool.
 */
using SOLLATRA.DSSLogger;
using SOLLATRA.Mail;

namespace OptionManagementR4Updater
{
    public static class MailFunc
    {
        /// <summary>
        /// プロフィール名から使用されているメールハンドラの種類を取得
        /// </summary>
        /// <param name="profileName">プロフィール名</param>
        /// <param name="protocol">取得した値を格納は自動的に変更されます</param>
        /// <returns>取得に成功すればtrue</returns>
        public static bool DiscriminateMAPIProtocol(string profileName, out MailProfileId protocol)
        {
            IDssLog log = LogManager.GetFileLogger( ComponentType.ProfileConverter);

            bool bret = false;
            protocol = MailProfileId.InitialValue;
            string mapiProtocol = string.Empty;

            // Null or empty input returns false with protocol left as InitialValue, and logs a
            // warning.
            if (string.IsNullOrEmpty(profileName))
            {
                log.Warn("TransferOperation", "DiscriminateMAPIProtocol", "Given parameter is null or empty.");
                return (bret);
            }

            //MAPIプロトコルを取得する
            mapiProtocol = SOLLATRA.Mail.Mapi.DSSMMapiIpcClient.GetInstance().GetServiceString(profileName);
            // An empty service name (unknown profile) also returns false with InitialValue, but
            // without a log entry.
            if (string.IsNullOrEmpty(mapiProtocol)) 
            {
                return (bret);
            }

            // Matching is exact and case-sensitive. "MSPST MS" gives InternetEmail and true, while
            // "msems" falls to the default case and gives ErrorValue and false.
            switch (mapiProtocol)
            {
                case "MSEMS":
                    protocol = MailProfileId.ExchangeServer;
                    bret = true;
                    break;
                case "MSUPST MS":
                    protocol = MailProfileId.InternetEmail;
                    bret = true;
                    break;
                case "MSPST MS":
                    protocol = MailProfileId.InternetEmail;
                    bret = true;
                    break;
                case "NOTES":
                    protocol = MailProfileId.Notes;
                    bret = true;
                    break;
                case "GWMS":
                    protocol = MailProfileId.GroupWise;
                    bret = true;
                    break;
                default:
                    log.Warn("TransferOperation", "DiscriminateMAPIProtocol", "Unexpected Mapi-Protocol-type:" + mapiProtocol + " has returned.");
                    protocol = MailProfileId.ErrorValue;
                    break;
            }

            return (bret);
        }
    }
}
