using System.Xml;

namespace OptionManagement{
//	Configure XmlDocument Processing XPATH tags;
	public class CfgIdAuthorIdentifier : CfgIdIdentifier{
		// node name for author setting
		const string strAuthorInfo = "AuthorInformation";

		// constructor
		public CfgIdAuthorIdentifier( XmlDocument xmlDoc, XmlDocument xmlRootDoc)
			: base(xmlDoc
			, "/Author"
			, strAuthorInfo
			, xmlRootDoc){
			userType = UserType.Author;
		}
		
	}
}
