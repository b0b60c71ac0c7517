/*
 * Holds one FTP connection entry, made up of its name, address and profile number, and compares
 * two entries field by field.
 */
namespace OptionManagement
{
    /// <summary>
    /// FTP情報構造体
    /// </summary>
    public class CfgWfFTPInfo
    {
        #region メンバ変数
        /// <summary>
        /// Fields start as empty strings and zero, so a fresh object holds no null unless a caller
        /// assigns one.
        /// </summary>
        private string _strName = string.Empty;                             //!< 連携名称
        private string _strAddress = string.Empty;                          //!< 宛先IP
        private uint _uiProfile = 0;                                        //!< 宛先プロファイル
        #endregion

        #region Gettter,Setter
        /// <summary>
        /// 連携名称プロパティ
        /// </summary>
        public string strName
        {
            get
            {
                return _strName;
            }
            set
            {
                _strName = value;
            }
        }

        /// <summary>
        /// 宛先IPプロパティ
        /// </summary>
        public string strAddress
        {
            get
            {
                return _strAddress;
            }
            set
            {
                _strAddress = value;
            }
        }

        /// <summary>
        /// 宛先プロファイルプロパティ
        /// </summary>
        public uint uiProfile
        {
            get
            {
                return _uiProfile;
            }
            set
            {
                _uiProfile = value;
            }
        }
        #endregion

        /// <summary>
        /// 同値比較
        /// </summary>
        /// <param name="cfgFTP">比較対象</param>
        /// <returns>同値の場合はTrue</returns>
        public bool IsSettingTheSame(CfgWfFTPInfo cfgFTP)
        {
            //  これはリストに設定可能な接続を識別する情報が改変されていないかを
            // 確認するものであり、連携可／不可に関するチェックではない
            if (_strName != cfgFTP.strName
                || _strAddress != cfgFTP.strAddress
                || _uiProfile != cfgFTP.uiProfile)
            {
                // Reached when any one of name, address or profile differs. Strings compare
                // ordinally and case-sensitively, so "Srv" and "srv" count as different, and a
                // null argument throws NullReferenceException in the check above.
                return false;
            }

            // Returned only when all three fields match.
            return true;
        }
    }
}
