using System;

namespace OptionManagement
{
    /// <summary>
    /// DNS ユーザーに割り付けた音声コマンド (Command1～10)
    /// </summary>
    public class CfgWFVRDragonDnsUser
    {
        private String[] _arrCommand = new String[10];

        /// <summary>
        /// ユーザー名
        /// </summary>
        public String strName { get; set; }

        /// <summary>
        /// 音声コマンドを取得する
        /// </summary>
        public String GetCommand(uint uiIndex)
        {
            return _arrCommand[uiIndex] ?? String.Empty;
        }

        /// <summary>
        /// 音声コマンドを設定する
        /// </summary>
        public void SetCommand(uint uiIndex, String strCommand)
        {
            _arrCommand[uiIndex] = strCommand;
        }
    }
}
