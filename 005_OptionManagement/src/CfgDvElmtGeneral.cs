using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// Device element of type General (values are kept in the element XML)
    /// </summary>
    public class CfgDvElmtGeneral : CfgDvElement
    {
        public CfgDvElmtGeneral(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }
    }
}
