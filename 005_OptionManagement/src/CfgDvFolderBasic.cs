/*
 * Holds one folder entry as a plain pair: a name string, null until set, and an unsigned value for
 * the same entry, 0 until set. Nothing links the two values.
 */
namespace OptionManagement
{
    /// <summary>
    /// 配下フォルダカスタマイズ情報クラス 配列要素
    /// </summary>
    public class CfgDvFolderBasic
    {
        /// <summary>文字列</summary>
        private string _strFolderName = null;
        /// <summary>転送用文字列</summary>
        private uint _uiFolderNameTransferValue = 0;

        /// <summary>
        /// 文字列
        /// </summary>
        public string strFolderName
        {
            get { return _strFolderName; }
            set { _strFolderName = value; }
        }

        /// <summary>
        /// 転送用文字列
        /// </summary>
        public uint uiFolderNameTransferValue
        {
            get { return _uiFolderNameTransferValue; }
            set { _uiFolderNameTransferValue = value; }
        }
    }
}
