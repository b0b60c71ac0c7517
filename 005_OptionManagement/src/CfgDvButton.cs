/*
 * Holds a button setting and its function as two unsigned 32-bit fields in memory only. Unlike the
 * option classes beside it, no XML document or XPath backs them.
 */
using System;

namespace OptionManagement
{
    public class CfgDvButton
    {
        #region "メンバ変数"
        /// <summary>
        /// ボタン設定本体
        /// </summary>
        private UInt32 _uiButton;
        /// <summary>
        /// ボタン機能
        /// </summary>
        private uint _uiFunction;
        #endregion "メンバ変数"

        #region "アクセッサ"
        /// <summary>
        /// アクセサ:ボタン設定本体
        /// </summary>
        public UInt32 uiButton
        {
            // Both properties read and write their fields directly with no validation, so any
            // uint, including zero, is kept exactly as given.
            get
            {
                return _uiButton;
            }
            set
            {
                _uiButton = value;
            }
        }
        /// <summary>
        /// アクセサ:ボタン機能
        /// </summary>
        public uint uiFunction
        {
            get
            {
                return _uiFunction;
            }
            set
            {
                _uiFunction = value;
            }
        }        
        #endregion "アクセッサ"
    }
}
