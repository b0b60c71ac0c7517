/*
 * Wraps an XmlDocument as XmlData without adding any members.
 */
using System.Xml;

namespace OptionManagement
{
	public class OdFolderAtrData : XmlData		
	{
		public OdFolderAtrData(XmlDocument xDoc) : base(xDoc)
		{
		}
	}
}
