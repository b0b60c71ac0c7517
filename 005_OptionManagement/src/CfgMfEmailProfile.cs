/*
 * Exposes an email profile, stored in an XmlDocument rooted at /Profile, as typed properties. Each
 * property reads or writes one XPath through the inherited getValue, getUintValue and setValue, so
 * the data lives in the document given to the constructor rather than in fields. Most settings
 * have a value plus a @group and a @fixed attribute beside it. Numbers are written as text with
 * ToString and read back through getUintValue. The Detail settings are bundled into a
 * CfgMfEmailProfileDetail: reading builds a fresh object from the document, and assigning copies
 * every field back into it.
 */
using System.Xml;

namespace OptionManagement
{
	public class CfgMfEmailProfile : XmlData
	{
		#region"変数定義"

		/// <summary>
		/// Replaced by a new object on every get of clsDetail, so a returned object is a snapshot.
		/// Edits to it reach the document only when it is assigned back through the setter.
		/// </summary>
		private CfgMfEmailProfileDetail _clsDetail;

		#endregion

		#region "定数定義"

		/// <summary>
		/// The default attribute on the root is handled as a uint, like the id attribute below.
		/// </summary>
		private const string strProfileDefaultXPath = @"/Profile/@default";
		private const string strProfileIdXPath = @"/Profile/@id";

		private const string strProtocolXPath = @"/Profile/Protocol";

		private const string strProfileNameXPath = @"/Profile/ProfileName";
		private const string strProfileNameGroupXPath = @"/Profile/ProfileName/@group";
		private const string strProfileNameUserXPath = @"/Profile/ProfileName/@fixed";

		private const string strUserNameXPath = @"/Profile/UserName";
		private const string strUserNameGroupXPath = @"/Profile/UserName/@group";
		private const string strUserNameUserXPath = @"/Profile/UserName/@fixed";

		private const string strAddressXPath = @"/Profile/Address";
		private const string strAddressGroupXPath = @"/Profile/Address/@group";
		private const string strAddressUserXPath = @"/Profile/Address/@fixed";

		/// <summary>
		/// ServerInformation has no XPath for its own text; only its group and fixed attributes and
		/// its Incomming and Outgoing children are reachable.
		/// </summary>
		private const string strServerInformationGroupXPath = @"/Profile/ServerInformation/@group";
		private const string strServerInformationUserXPath = @"/Profile/ServerInformation/@fixed";
		private const string strServerInformationIncommingXPath = @"/Profile/ServerInformation/Incomming";
		private const string strServerInformationOutgoingXPath = @"/Profile/ServerInformation/Outgoing";

		private const string strAccountNameXPath = @"/Profile/AccountName";
		private const string strAccountNameGroupXPath = @"/Profile/AccountName/@group";
		private const string strAccountNameUserXPath = @"/Profile/AccountName/@fixed";

		private const string strPasswordXPath = @"/Profile/Password";
		private const string strPasswordGroupXPath = @"/Profile/Password/@group";
		private const string strPasswordUserXPath = @"/Profile/Password/@fixed";

		private const string strServiceProviderXPath = @"/Profile/ServiceProvider";
		private const string strServiceProviderGroupXPath = @"/Profile/ServiceProvider/@group";
		private const string strServiceProviderUserXPath = @"/Profile/ServiceProvider/@fixed";


		private const string strDetailXPath = @"/Profile/Detail";

		//connection
		private const string strDetailConnectionUseDialupXPath = @"/Profile/Detail/Connection/UseDialup";
		private const string strDetailConnectionGroupXPath = @"/Profile/Detail/Connection/@group";
		private const string strDetailConnectionUserXPath = @"/Profile/Detail/Connection/@fixed";
		private const string strDetailConnectionDialupXPath = @"/Profile/Detail/Connection/Dialup";

		//Outgoing
		private const string strDetailOutgoingServerAuthenticationXPath = @"/Profile/Detail/OutgoingServer/Authentication";
		private const string strDetailOutgoingServerGroupXPath = @"/Profile/Detail/OutgoingServer/@group";
		private const string strDetailOutgoingServerUserXPath = @"/Profile/Detail/OutgoingServer/@fixed";
		private const string strDetailOutgoingServerValueXPath = @"/Profile/Detail/OutgoingServer/Value";
		private const string strDetailOutgoingServerNameXPath = @"/Profile/Detail/OutgoingServer/Name";
		private const string strDetailOutgoingServerNameGroupXPath = @"/Profile/Detail/OutgoingServer/Name/@group";
		private const string strDetailOutgoingServerNameUserXPath = @"/Profile/Detail/OutgoingServer/Name/@fixed";
		private const string strDetailOutgoingServerPassXPath = @"/Profile/Detail/OutgoingServer/Pass";
		private const string strDetailOutgoingServerPassGroupXPath = @"/Profile/Detail/OutgoingServer/Pass/@group";
		private const string strDetailOutgoingServerPassUserXPath = @"/Profile/Detail/OutgoingServer/Pass/@fixed";

		//DeliveryServer
		private const string strDetailDeliveryServerSaveXPath = @"/Profile/Detail/Delivery/ServerSave";
		private const string strDetailDeliveryGroupXPath = @"/Profile/Detail/Delivery/@group";
		private const string strDetailDeliveryUserXPath = @"/Profile/Detail/Delivery/@fixed";

		//PortSetting
		private const string strDetailPortSettingGroupXPath = @"/Profile/Detail/PortSetting/@group";
		private const string strDetailPortSettingUserXPath = @"/Profile/Detail/PortSetting/@fixed";
		private const string strDetailPortSettingSMTPPortXPath = @"/Profile/Detail/PortSetting/SMTPPort";
        /// <summary>
        /// The SSL entries are stored as numbers like the ports, not as true/false text.
        /// </summary>
        private const string strDetailPortSettingSMTPSSLXPath = @"/Profile/Detail/PortSetting/SMTPSSL";
		private const string strDetailPortSettingPOPPortXPath = @"/Profile/Detail/PortSetting/POPPort";
        private const string strDetailPortSettingPOPSSLXPath = @"/Profile/Detail/PortSetting/POPSSL";

		/// <summary>
		/// LastDateTime is kept as a raw string; nothing here parses or formats it as a date.
		/// </summary>
		private const string strProfileLastDateTimeXPath = @"/Profile/LastDateTime";

		#endregion

		#region "プロパティ"

		/// <summary>
		/// Default Id
		/// </summary>
		public uint uiProfileDefault
		{
			// The setter writes value.ToString(), so 1 is stored as "1"; the getter turns the
			// stored text back into a uint through getUintValue.
			get{return getUintValue(strProfileDefaultXPath);}
			set{setValue(strProfileDefaultXPath, value.ToString());}
		}

		/// <summary>
		/// Profile ID
		/// </summary>
		public uint uiProfileId
		{
			get{return getUintValue(strProfileIdXPath);}
			set{setValue(strProfileIdXPath, value.ToString());}
		}

		/// <summary>
		/// Protocol
		/// </summary>
		public uint uiProtocol
		{
			// Protocol is a uint in this profile, while the FTP profile keeps its protocol as a
			// string.
			get{return getUintValue(strProtocolXPath);}
			set{setValue(strProtocolXPath, value.ToString());}
		}

		/// <summary>
		/// Profile Name
		/// </summary>
		public string strProfileName
		{
			// String properties pass text through unchanged in both directions, with no trimming
			// or conversion.
			get{return getValue(strProfileNameXPath);}
			set{setValue(strProfileNameXPath, value);}
		}

		/// <summary>
		/// ProfileName privilege group
		/// </summary>
		public string strProfileNameGroup
		{
			get{return getValue(strProfileNameGroupXPath);}
			set{setValue(strProfileNameGroupXPath, value);}
		}

		/// <summary>
		/// ProfileName privilege user
		/// </summary>
		public string strProfileNameUser
		{
			get{return getValue(strProfileNameUserXPath);}
			set{setValue(strProfileNameUserXPath, value);}
		}

		/// <summary>
		/// UserName
		/// </summary>
		public string strUserName
		{
			get{return getValue(strUserNameXPath);}
			set{setValue(strUserNameXPath, value);}
		}

		/// <summary>
		/// UserName privilege group
		/// </summary>
		public string strUserNameGroup
		{
			get{return getValue(strUserNameGroupXPath);}
			set{setValue(strUserNameGroupXPath, value);}
		}

		/// <summary>
		/// UserName privilege user
		/// </summary>
		public string strUserNameUser
		{
			get{return getValue(strUserNameUserXPath);}
			set{setValue(strUserNameUserXPath, value);}
		}

		/// <summary>
		/// Address
		/// </summary>
		public string strAddress
		{
			get{return getValue(strAddressXPath);}
			set{setValue(strAddressXPath, value);}
		}

		/// <summary>
		/// Address privilege group
		/// </summary>
		public string strAddressGroup
		{
			get{return getValue(strAddressGroupXPath);}
			set{setValue(strAddressGroupXPath, value);}
		}

		/// <summary>
		/// Address privilege user
		/// </summary>
		public string strAddressUser
		{
			get{return getValue(strAddressUserXPath);}
			set{setValue(strAddressUserXPath, value);}
		}

		/// <summary>
		/// ServerInformation privilege group
		/// </summary>
		public string strServerInformationGroup
		{
			get{return getValue(strServerInformationGroupXPath);}
			set{setValue(strServerInformationGroupXPath, value);}
		}

		/// <summary>
		/// ServerInformation privilege user
		/// </summary>
		public string strServerInformationUser
		{
			get{return getValue(strServerInformationUserXPath);}
			set{setValue(strServerInformationUserXPath, value);}
		}

		/// <summary>
		/// Incomming 
		/// </summary>
		public string strServerInformationIncomming
		{
			get
			{
				// Read from the Incomming element, spelled that way in the XPath, so the XML must
				// use the same spelling.
				return getValue(strServerInformationIncommingXPath);
			}
			set
			{
				setValue(strServerInformationIncommingXPath, value);
			}
		}

		/// <summary>
		/// Outgoing
		/// </summary>
		public string strServerInformationOutgoing
		{
			get
			{
				// Read from the Outgoing child of ServerInformation.
				return getValue(strServerInformationOutgoingXPath);
			}
			set
			{
				setValue(strServerInformationOutgoingXPath, value);
			}
		}

		/// <summary>
		/// AccountName
		/// </summary>
		public string strAccountName
		{
			get{return getValue(strAccountNameXPath);}
			set{setValue(strAccountNameXPath, value);}
		}

		/// <summary>
		/// AccountName privilege group
		/// </summary>
		public string strAccountNameGroup
		{
			get{return getValue(strAccountNameGroupXPath);}
			set{setValue(strAccountNameGroupXPath, value);}
		}

		/// <summary>
		/// AccountName privilege user
		/// </summary>
		public string strAccountNameUser
		{
			get{return getValue(strAccountNameUserXPath);}
			set{setValue(strAccountNameUserXPath, value);}
		}


		/// <summary>
		/// Password
		/// </summary>
		public string strPassword
		{
			// The password is read and written as plain element text, with no transformation here.
			get{return getValue(strPasswordXPath);}
			set{setValue(strPasswordXPath, value);}
		}

		/// <summary>
		/// Password privilege group
		/// </summary>
		public string strPasswordGroup
		{
			get{return getValue(strPasswordGroupXPath);}
			set{setValue(strPasswordGroupXPath, value);}
		}

		/// <summary>
		/// Password privilege user
		/// </summary>
		public string strPasswordUser
		{
			get{return getValue(strPasswordUserXPath);}
			set{setValue(strPasswordUserXPath, value);}
		}

		/// <summary>
		/// ServiceProvider
		/// </summary>
		public string strServiceProvider
		{
			get{return getValue(strServiceProviderXPath);}
			set{setValue(strServiceProviderXPath, value);}
		}
		

		/// <summary>
		/// ServiceProvider privilege group
		/// </summary>
		public string strServiceProviderGroup
		{
			get{return getValue(strServiceProviderGroupXPath);}
			set{setValue(strServiceProviderGroupXPath, value);}
		}

		/// <summary>
		/// ServiceProvider privilege user
		/// </summary>
		public string strServiceProviderUser
		{
			get{return getValue(strServiceProviderUserXPath);}
			set{setValue(strServiceProviderUserXPath, value);}
		}

		/// <summary>
		/// Groups the Connection, OutgoingServer, Delivery and PortSetting elements under
		/// /Profile/Detail into one object, so callers read or write all of them in a single step.
		/// </summary>
		public CfgMfEmailProfileDetail clsDetail
		{
			get
			{
				// A new object is built on every call, so two reads return different instances
				// even when the document has not changed.
				_clsDetail = new CfgMfEmailProfileDetail();

				// Numeric fields are filled through getUintValue and text fields through getValue,
				// the same split the setter follows with ToString.
				_clsDetail.uiConnectionUseDialup = getUintValue(strDetailConnectionUseDialupXPath);
				_clsDetail.strConnectionGroup = getValue(strDetailConnectionGroupXPath);
				_clsDetail.strConnectionUser = getValue(strDetailConnectionUserXPath);
				_clsDetail.strConnectionDialup = getValue(strDetailConnectionDialupXPath);

				// OutgoingServer carries two numbers, Authentication and Value, and Name and Pass
				// children that each have their own group and fixed attributes.
				_clsDetail.uiOutgoingServerAuthentication = getUintValue(strDetailOutgoingServerAuthenticationXPath);
				_clsDetail.strOutgoingServerGroup = getValue(strDetailOutgoingServerGroupXPath);
				_clsDetail.strOutgoingServerUser = getValue(strDetailOutgoingServerUserXPath);
				_clsDetail.uiOutgoingServerValue = getUintValue(strDetailOutgoingServerValueXPath);
				_clsDetail.strOutgoingServerName = getValue(strDetailOutgoingServerNameXPath);
				_clsDetail.strOutgoingServerNameGroup = getValue(strDetailOutgoingServerNameGroupXPath);
				_clsDetail.strOutgoingServerNameUser = getValue(strDetailOutgoingServerNameUserXPath);
				_clsDetail.strOutgoingServerPass = getValue(strDetailOutgoingServerPassXPath);
				_clsDetail.strOutgoingServerPassGroup = getValue(strDetailOutgoingServerPassGroupXPath);
				_clsDetail.strOutgoingServerPassUser = getValue(strDetailOutgoingServerPassUserXPath);

				_clsDetail.uiDeliveryServerSave = getUintValue(strDetailDeliveryServerSaveXPath);
				_clsDetail.strDeliveryGroup = getValue(strDetailDeliveryGroupXPath);
				_clsDetail.strDeliveryUser = getValue(strDetailDeliveryUserXPath);


                // Port settings come last; the SMTP and POP ports and their SSL flags are all read
                // as uints.
                _clsDetail.strPortSettingGroup = getValue(strDetailPortSettingGroupXPath);
				_clsDetail.strPortSettingUser = getValue(strDetailPortSettingUserXPath);
				_clsDetail.uiPortSettingSMTPPort = getUintValue(strDetailPortSettingSMTPPortXPath);
                _clsDetail.uiPortSettingSMTPSSL = getUintValue(strDetailPortSettingSMTPSSLXPath);
				_clsDetail.uiPortSettingPOPPort = getUintValue(strDetailPortSettingPOPPortXPath);
                _clsDetail.uiPortSettingPOPSSL = getUintValue(strDetailPortSettingPOPSSLXPath);

				return _clsDetail;
			}
			// Every field is written on each assignment, so the whole Detail section is replaced
			// by the object's values. A null value throws NullReferenceException at the first
			// write.
			set
			{				
				// uint fields are turned into text before writing, e.g. a port of 587 becomes
				// "587".
				setValue(strDetailConnectionUseDialupXPath, value.uiConnectionUseDialup.ToString());
				setValue(strDetailConnectionGroupXPath, value.strConnectionGroup);
				setValue(strDetailConnectionUserXPath, value.strConnectionUser);
				setValue(strDetailConnectionDialupXPath, value.strConnectionDialup);

				setValue(strDetailOutgoingServerAuthenticationXPath, value.uiOutgoingServerAuthentication.ToString());
				setValue(strDetailOutgoingServerGroupXPath, value.strOutgoingServerGroup);
				setValue(strDetailOutgoingServerUserXPath, value.strOutgoingServerUser);
				setValue(strDetailOutgoingServerValueXPath, value.uiOutgoingServerValue.ToString());
				setValue(strDetailOutgoingServerNameXPath, value.strOutgoingServerName);
				setValue(strDetailOutgoingServerNameGroupXPath, value.strOutgoingServerNameGroup);
				setValue(strDetailOutgoingServerNameUserXPath, value.strOutgoingServerNameUser);
				setValue(strDetailOutgoingServerPassXPath, value.strOutgoingServerPass);
				setValue(strDetailOutgoingServerPassGroupXPath, value.strOutgoingServerPassGroup);
				setValue(strDetailOutgoingServerPassUserXPath, value.strOutgoingServerPassUser);

				// The Delivery section has a single numeric value, ServerSave, plus its group and
				// fixed attributes.
				setValue(strDetailDeliveryServerSaveXPath,value.uiDeliveryServerSave.ToString());
				setValue(strDetailDeliveryGroupXPath, value.strDeliveryGroup);
				setValue(strDetailDeliveryUserXPath, value.strDeliveryUser);

                // Port settings are written in the same order they are read in the getter.
                setValue(strDetailPortSettingGroupXPath, value.strPortSettingGroup);
				setValue(strDetailPortSettingUserXPath, value.strPortSettingUser);
				setValue(strDetailPortSettingSMTPPortXPath, value.uiPortSettingSMTPPort.ToString());
                setValue(strDetailPortSettingSMTPSSLXPath, value.uiPortSettingSMTPSSL.ToString());
				setValue(strDetailPortSettingPOPPortXPath, value.uiPortSettingPOPPort.ToString());
                setValue(strDetailPortSettingPOPSSLXPath, value.uiPortSettingPOPSSL.ToString());
			}
		}

		/// <summary>
		/// Profile last date time
		/// </summary>
		public string strLastDateTime
		{
			get 
			{
				// Returns the stored text as is.
				return getValue(strProfileLastDateTimeXPath);
			}
			set 
			{
				setValue(strProfileLastDateTimeXPath, value);
			}
		}
		#endregion

		/// <summary>
		/// All properties act on the document passed here, so several wrappers built on one
		/// XmlDocument see each other's changes.
		/// </summary>
		public CfgMfEmailProfile(XmlDocument xmlDoc) : base(xmlDoc)
		{

		}
	}
}
