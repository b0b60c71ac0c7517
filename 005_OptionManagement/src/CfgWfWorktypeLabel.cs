/*
 * Pairs a worktype display string, empty by default, with a uint selection number, 0 by default.
 */
namespace OptionManagement
{
    /// <summary>
    /// ワークタイプホットキー基本情報クラス
    /// </summary>
    public class CfgWfWorktypeLabel
    {
        /// <summary>
        /// Backs uiNumber. Nothing here checks the number against any range.
        /// </summary>
        uint _uiNumber = 0;

        /// <summary>ワークタイプとなる文字列</summary>
        private string _strDisplayName = string.Empty;

        /// <summary>
        /// ワークタイプ文字列
        /// </summary>
        public string strDisplayName
        {
            get { return _strDisplayName; }
            set { _strDisplayName = value; }
        }

        /// <summary>
        /// ワークタイプ項目選択番号
        /// </summary>
        public uint uiNumber
        {
            get { return _uiNumber; }
            set { _uiNumber = value; }
        }
    }
}
