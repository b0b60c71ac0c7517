/*
 * Wraps a loaded XmlDocument in the XmlData base and adds no behavior of its own.
 */
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// OdData の概要の説明です。
	/// </summary>
    public class OdDefaultData : XmlData
    {
        public OdDefaultData(XmlDocument xDoc) : base(xDoc)
        {
        }
    }
}
