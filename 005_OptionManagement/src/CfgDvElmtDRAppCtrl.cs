using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// Device element of type DRAppCtrl (values are kept in the element XML)
    /// </summary>
    public class CfgDvElmtDRAppCtrl : CfgDvElement
    {
        public CfgDvElmtDRAppCtrl(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }
    }
}
