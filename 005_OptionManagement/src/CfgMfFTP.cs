/*
 * Exposes the add and remove settings of an FTP option document as four string properties. Each
 * one reads or writes the group or fixed attribute of the Add or Remove element, through the
 * inherited XmlData helpers, on the document passed to the constructor. Values are stored as raw
 * strings with no conversion.
 */
using System.Xml;

namespace OptionManagement
{
	public class CfgMfFTP : XmlData
	{
		//------------------------------------------------------------
		//Constants
		//------------------------------------------------------------
		#region private member data
		private	const	string	strAddGroupXPath	= "/FTP/FTP/Add/@group";
		/// <summary>
		/// All four paths start with /FTP/FTP, an FTP element inside a root element of the same
		/// name. The fixed attribute backs the properties named User.
		/// </summary>
		private	const	string	strAddUserXPath		= "/FTP/FTP/Add/@fixed";
		private	const	string	strDeleteGroupXPath	= "/FTP/FTP/Remove/@group";
        private	const	string	strDeleteUserXPath	= "/FTP/FTP/Remove/@fixed";
		#endregion

		//------------------------------------------------------------
		//Properties
		//------------------------------------------------------------
		#region public Properties
		public string strAddGroup {
			get { return getValue(strAddGroupXPath); }
			set { setValue(strAddGroupXPath, value); }
		}
		public string strAddUser{
			get { return getValue( strAddUserXPath ); }
			set { setValue( strAddUserXPath, value ); }
		}

		public string strDeleteGroup{
			get { return getValue( strDeleteGroupXPath ); }
			set { setValue( strDeleteGroupXPath, value ); }
		}
		public string strDeleteUser{
			get { return getValue( strDeleteUserXPath ); }
			set { setValue( strDeleteUserXPath, value ); }
		}
		#endregion

		//------------------------------------------------------------
		//Constructor
		//------------------------------------------------------------
		#region

		public CfgMfFTP(XmlDocument xmlDoc)
			: base(xmlDoc)
		{
		}
		#endregion


	}
}
