/*
 * Maps a playback slider node to three uint properties, its enabled attribute and its x and y
 * position, all read and written by paths relative to the node passed to the constructor.
 */
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// TC Workの再生スライダの情報の解析クラス
    /// </summary>
    public class UsrWcPlaybackControl : XmlRefData
    {
        #region XMLタグ
        private const string strEnabledXPath = "@enabled";
        private const string strPositionXXPath = "position/@x";
        private const string strPositionYXPath = "position/@y";
        #endregion

        #region 変更可
        /// <summary>
        /// 「ツールバーの表示」
        /// </summary>
        public uint uiEnabled
        {
            get { return getUintValue(strEnabledXPath); }
            set { setValue(strEnabledXPath, value.ToString()); }
        }

        public uint uiPositionX
        {
            get { return getUintValue(strPositionXXPath); }
            set { setValue(strPositionXXPath, value.ToString()); }
        }

        public uint uiPositionY
        {
            get { return getUintValue(strPositionYXPath); }
            set { setValue(strPositionYXPath, value.ToString()); }
        }
        #endregion

        #region コンストラクタ
        /// <summary> コンストラクタ</summary>
        /// <param name="xmlNode">再生スライダのXmlNode</param>
        public UsrWcPlaybackControl(XmlNode xmlNode) : base(xmlNode) { }
        #endregion
    }
}
