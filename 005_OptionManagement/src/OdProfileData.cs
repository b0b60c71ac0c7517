/*
 * Wraps an XmlDocument in the XmlData base type and adds no members of its own.
 */
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// OdData の概要の説明です。
	/// </summary>
    public class OdProfileData : XmlData
    {
        public OdProfileData(XmlDocument xDoc) : base(xDoc)
        {
        }
    }
}
