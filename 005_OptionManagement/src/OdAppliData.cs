using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// 適用対象基本情報クラス
    /// </summary>
    public class OdAppliData : XmlData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xDoc">アプリX-Doc</param>
        public OdAppliData(XmlDocument xDoc) : base(xDoc)
        {
        }
    }
}
