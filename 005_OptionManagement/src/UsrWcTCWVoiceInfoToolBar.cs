/*
 * Maps a voice information toolbar node to uint properties: its enabled flag, its x and y
 * position, and the enabled flag and order of its single information item. Every path is relative,
 * so all reads and writes through getUintValue and setValue resolve against the node given to the
 * constructor.
 */
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// TC Workのツールバー音声情報の解析クラス
    /// </summary>
    public class UsrWcTCWVoiceInfoToolBar : XmlRefData
    {
        #region XMLタグ
        private const string strEnabledXPath   = "@enabled";
        private const string strPositionXXPath = "position/@x";
        private const string strPositionYXPath = "position/@y";

        /// <summary>
        /// The information item sits under items, like the edit toolbar's items, with enabled and
        /// order as separate attributes.
        /// </summary>
        private const string strInformationXPath  = "items/information/@enabled";
        private const string strInformationOrderXPath = "items/information/@order";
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

        /// <summary>
        /// ツールバーの座標X
        /// </summary>
        public uint uiPositionX
        {
            get { return getUintValue(strPositionXXPath); }
            set { setValue(strPositionXXPath, value.ToString()); }
        }

        /// <summary>
        /// ツールバーの座標Y
        /// </summary>
        public uint uiPositionY
        {
            get { return getUintValue(strPositionYXPath); }
            set { setValue(strPositionYXPath, value.ToString()); }
        }

        /// <summary>
        /// 情報表示 表示
        /// </summary>
        public uint uiInformation
        {
            get { return getUintValue(strInformationXPath); }
            set { setValue(strInformationXPath, value.ToString()); }
        }

        /// <summary>
        /// 情報表示の位置
        /// </summary>
        public uint uiInformationOrder
        {
            get { return getUintValue(strInformationOrderXPath); }
            set { setValue(strInformationOrderXPath, value.ToString()); }
        }
        #endregion

        #region コンストラクタ
        /// <summary> コンストラクタ</summary>
        /// <param name="xmlNode">ツールバーのXmlNode</param>
        public UsrWcTCWVoiceInfoToolBar(XmlNode xmlNode)
            : base(xmlNode)
        {
        }
        #endregion
    }
}
