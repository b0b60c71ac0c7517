/*
 * Plain holder for a name string and an address string, both null until assigned. The properties
 * store whatever they are given without checks.
 */
namespace OptionManagement
{
    /// <summary>
    /// 返信メールアドレスのマネージャ情報クラス
    /// </summary>
    public class CfgMfMailAddress
    {
        string _strName = null;
        string _strAddress = null;

        /// <summary>
        /// 名前
        /// </summary>
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        /// <summary>
        /// メールアドレス
        /// </summary>
        public string strAddress
        {
            get { return _strAddress; }
            set { _strAddress = value; }
        }
    }
}
