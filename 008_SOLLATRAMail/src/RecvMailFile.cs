/*
 * Pairs a file name with a file path for Recvfile; ToString prints both quoted inside braces.
 */
namespace SOLLATRA.Mail
{
    [System.Serializable]
    public class RecvMailFile
    {
        public string FileName;
        public string FilePath;
        public override string ToString()
        {
            string str = string.Format("{{\"{0}\",\"{1}\"}}", FileName, FilePath);
            return str;
        }
    }
}
