/*
 * Makes arrFolderList re-read its list through GetFolderPropertyTags(true) on every get and write
 * it back through SetFolderPropertyTags(true, ...) on every set.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement{
	class CfgDvElmtAdmFolderForDS7000 : CfgDvElmtAdmFolder {
		ArrayList folderList = new ArrayList();
		public override ArrayList arrFolderList{
			get{
				folderList = GetFolderPropertyTags(true);
				return folderList;
			}
			set{
				folderList = value;
				SetFolderPropertyTags(true, folderList);
			}
		}
		public CfgDvElmtAdmFolderForDS7000(XmlDocument xmlDoc)
			: base(xmlDoc){}
	}
}
