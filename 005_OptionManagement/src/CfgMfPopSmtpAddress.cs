/*
 * Maps name/address pairs under /PopSmtpAddress/MailAddressList to and from an ArrayList of
 * CfgMfMailAddress. The getter rebuilds the list from the document on each call. The setter calls
 * removeChild on the list node, appends one MailAddress element with Name and Address children per
 * item, then passes the node to setXmlNode.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	public class CfgMfPopSmtpAddress : XmlData
	{
		private ArrayList _arrMailAddress = new ArrayList();
		private const string strMailAddressXPath = "/PopSmtpAddress/MailAddressList/MailAddress";
		private const string strMailAddressListXPath = "/PopSmtpAddress/MailAddressList";
		private const string strTagMailAddPath = "MailAddress";
		private const string strTagNamePath = "Name";
		private const string strTagAddressPath = "Address";
		
		public ArrayList arrMailAddress
		{
			set
			{
				_arrMailAddress = value;

				XmlElement xeMailAddress;
				XmlElement xeName;
				XmlElement xeAddress;

				XmlNode xnMailAddressList = getXmlNode(strMailAddressListXPath);
				XmlDocument xdWork = xnMailAddressList.OwnerDocument;

				removeChild(ref xnMailAddressList);

				// Each item is cast to CfgMfMailAddress; any other type in the list throws
				// InvalidCastException.
				foreach(CfgMfMailAddress clsMailAddress in _arrMailAddress)
				{

					xeMailAddress = xdWork.CreateElement(strTagMailAddPath);
					xnMailAddressList.AppendChild(xeMailAddress);	

					xeName = xdWork.CreateElement(strTagNamePath);
					xeName.InnerText = clsMailAddress.strName;
					xeMailAddress.AppendChild(xeName);
			
					xeAddress = xdWork.CreateElement(strTagAddressPath);
					xeAddress.InnerText = clsMailAddress.strAddress;				
					xeMailAddress.AppendChild(xeAddress);					
				}

				setXmlNode(strMailAddressListXPath, xnMailAddressList);
			}
			get
			{
				// Clears and refills the same ArrayList instance, so a list returned earlier
				// changes on the next get.
				_arrMailAddress.Clear();		

				XmlNodeList xmlChildNodes;
				XmlNodeList xmlMailAddressList =  getXmlNodes(strMailAddressXPath);
								
				CfgMfMailAddress clsMailAddress;
				foreach(XmlNode xnMailAddress in xmlMailAddressList)
				{
					clsMailAddress = new CfgMfMailAddress();

					xmlChildNodes = xnMailAddress.ChildNodes;	
			
					foreach(XmlNode xn in xmlChildNodes)
					{
						// Any child not named Name is taken as the address; if there are several,
						// the last one wins.
						if(string.Compare(xn.Name, strTagNamePath) == 0)
						{
							clsMailAddress.strName = xn.InnerText;
						}
						else
						{
							clsMailAddress.strAddress = xn.InnerText;
						}
					}
	
					_arrMailAddress.Add(clsMailAddress);
				}
				
				return _arrMailAddress;
			}
		}
		
		public CfgMfPopSmtpAddress(XmlDocument xmlDoc) : base(xmlDoc)
		{

		}
	}
}
