using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// Device element of type CmnGeneral (values are kept in the element XML)
    /// </summary>
    public class CfgDvElmtCmnGeneral : CfgDvElement
    {
        public CfgDvElmtCmnGeneral(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }
    }
}
