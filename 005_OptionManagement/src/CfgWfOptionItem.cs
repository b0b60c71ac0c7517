/*
 * Plain data record for one option item: an enable flag, a label, a default value, the last
 * entered value, an initial display flag, and scan start and end positions, each with a get/set
 * property. Strings start as null and numbers start at 0.
 */
namespace OptionManagement
{
    /// <summary>
    /// 指定キー情報基本情報クラス 配列要素
    /// </summary>
    public class CfgWfOptionItem
    {
        //表示するかどうか
        uint _uiEnable = 0;
        //項目の名称
        string _strLabel = null;
        //デフォルト値
        string _strDefault = null;
        //入力値の保持
        string _strValueInputLastTime = null;
        //画面指定キー入力画面に初期表示させるフィールドの制御
        uint _uiInitDisplay = 0;
        //スキャン範囲開始位置
        uint _uiScanStart = 0;
        //スキャン範囲終了位置
        uint _uiScanEnd = 0;

        /// <summary>
        /// 表示するかどうか
        /// </summary>
        public uint uiEnable
        {
            get { return _uiEnable; }
            set { _uiEnable = value; }
        }

        /// <summary>
        /// 項目の名称
        /// </summary>
        public string strLabel
        {
            get { return _strLabel; }
            set { _strLabel = value; }
        }

        /// <summary>
        /// デフォルト値
        /// </summary>
        public string strDefault
        {
            get { return _strDefault; }
            set { _strDefault = value; }
        }

        /// <summary>
        /// 入力値の保持
        /// </summary>
        public string strValueInputLastTime
        {
            // Holds the last entered value separately from strDefault; setting one does not change
            // the other.
            get { return _strValueInputLastTime; }
            set { _strValueInputLastTime = value; }
        }

        /// <summary>
        /// 画面指定キー入力画面に初期表示させるフィールドの制御
        /// </summary>
        public uint uiInitDisplay
        {
            get { return _uiInitDisplay; }
            set { _uiInitDisplay = value; }
        }

        /// <summary>
        /// スキャン範囲開始位置
        /// </summary>
        public uint uiScanStart
        {
            // The two scan positions are set independently, and this class does not relate start
            // to end.
            get { return _uiScanStart; }
            set { _uiScanStart = value; }
        }

        /// <summary>
        /// スキャン範囲終了位置
        /// </summary>
        public uint uiScanEnd
        {
            get { return _uiScanEnd; }
            set { _uiScanEnd = value; }
        }
    }
}
