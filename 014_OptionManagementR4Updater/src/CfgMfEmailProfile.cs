/*
 * Maps one e-mail Profile document onto typed properties. Each property reads or writes the node
 * at a fixed XPath through the inherited getValue and setValue, so the object keeps no copy of the
 * settings apart from the last detail object it built. Most settings come in sets: a value element
 * with a group attribute and a fixed attribute on it. Unsigned numbers are parsed with
 * uint.TryParse and fall back to int.MaxValue. The clsDetail property gathers the Detail subtree
 * into a new CfgMfEmailProfileDetail on every read and writes it all back on assignment, so edits
 * to a returned detail reach the document only when it is assigned back.
 */
using System.Xml;
using OptionXMLR5;

namespace OptionManagementR4Updater
{
    /// <summary>
    /// A class that represents the setting for the Profile element of "CfgMfEmail.xml" 
    /// </summary>
    public class CfgMfEmailProfile : XmlData
    {
        // XPath for the element
        private const string strProfileDefaultXPath = "/Profile/@default";
        private const string strProfileIdXPath = "/Profile/@id";
        private const string strProtocolXPath = "/Profile/Protocol";
        private const string strProfileNameXPath = "/Profile/ProfileName";
        private const string strProfileNameGroupXPath = "/Profile/ProfileName/@group";
        private const string strProfileNameUserXPath = "/Profile/ProfileName/@fixed";
        private const string strUserNameXPath = "/Profile/UserName";
        private const string strUserNameGroupXPath = "/Profile/UserName/@group";
        private const string strUserNameUserXPath = "/Profile/UserName/@fixed";
        private const string strAddressXPath = "/Profile/Address";
        private const string strAddressGroupXPath = "/Profile/Address/@group";
        private const string strAddressUserXPath = "/Profile/Address/@fixed";
        private const string strServerInformationGroupXPath = "/Profile/ServerInformation/@group";
        private const string strServerInformationUserXPath = "/Profile/ServerInformation/@fixed";
        /// <summary>
        /// The element name is spelled Incomming in the XPath; XPath matching is exact, so the
        /// constant must match the spelling used in the document.
        /// </summary>
        private const string strServerInformationIncommingXPath = "/Profile/ServerInformation/Incomming";
        private const string strServerInformationOutgoingXPath = "/Profile/ServerInformation/Outgoing";
        private const string strAccountNameXPath = "/Profile/AccountName";
        private const string strAccountNameGroupXPath = "/Profile/AccountName/@group";
        private const string strAccountNameUserXPath = "/Profile/AccountName/@fixed";
        private const string strPasswordXPath = "/Profile/Password";
        private const string strPasswordGroupXPath = "/Profile/Password/@group";
        private const string strPasswordUserXPath = "/Profile/Password/@fixed";
        private const string strServiceProviderXPath = "/Profile/ServiceProvider";
        private const string strServiceProviderGroupXPath = "/Profile/ServiceProvider/@group";
        private const string strServiceProviderUserXPath = "/Profile/ServiceProvider/@fixed";
        private const string strDetailXPath = "/Profile/Detail";
        private const string strDetailConnectionUseDialupXPath = "/Profile/Detail/Connection/UseDialup";
        private const string strDetailConnectionGroupXPath = "/Profile/Detail/Connection/@group";
        private const string strDetailConnectionUserXPath = "/Profile/Detail/Connection/@fixed";
        private const string strDetailConnectionDialupXPath = "/Profile/Detail/Connection/Dialup";
        private const string strDetailOutgoingServerAuthenticationXPath = "/Profile/Detail/OutgoingServer/Authentication";
        private const string strDetailOutgoingServerGroupXPath = "/Profile/Detail/OutgoingServer/@group";
        private const string strDetailOutgoingServerUserXPath = "/Profile/Detail/OutgoingServer/@fixed";
        private const string strDetailOutgoingServerValueXPath = "/Profile/Detail/OutgoingServer/Value";
        private const string strDetailOutgoingServerNameXPath = "/Profile/Detail/OutgoingServer/Name";
        private const string strDetailOutgoingServerNameGroupXPath = "/Profile/Detail/OutgoingServer/Name/@group";
        private const string strDetailOutgoingServerNameUserXPath = "/Profile/Detail/OutgoingServer/Name/@fixed";
        private const string strDetailOutgoingServerPassXPath = "/Profile/Detail/OutgoingServer/Pass";
        private const string strDetailOutgoingServerPassGroupXPath = "/Profile/Detail/OutgoingServer/Pass/@group";
        private const string strDetailOutgoingServerPassUserXPath = "/Profile/Detail/OutgoingServer/Pass/@fixed";
        private const string strDetailDeliveryServerSaveXPath = "/Profile/Detail/Delivery/ServerSave";
        private const string strDetailDeliveryGroupXPath = "/Profile/Detail/Delivery/@group";
        private const string strDetailDeliveryUserXPath = "/Profile/Detail/Delivery/@fixed";
        private const string strDetailPortSettingGroupXPath = "/Profile/Detail/PortSetting/@group";
        private const string strDetailPortSettingUserXPath = "/Profile/Detail/PortSetting/@fixed";
        private const string strDetailPortSettingSMTPPortXPath = "/Profile/Detail/PortSetting/SMTPPort";
        private const string strDetailPortSettingSMTPSSLXPath = "/Profile/Detail/PortSetting/SMTPSSL";
        private const string strDetailPortSettingPOPPortXPath = "/Profile/Detail/PortSetting/POPPort";
        private const string strDetailPortSettingPOPSSLXPath = "/Profile/Detail/PortSetting/POPSSL";
        /// <summary>
        /// LastDateTime is passed through as raw text in both directions, with no date parsing or
        /// formatting.
        /// </summary>
        private const string strProfileLastDateTimeXPath = "/Profile/LastDateTime";
        
        //変更後の設定を保持するための変数
        private CfgMfEmailProfileDetail _clsDetail;

        public uint uiProfileDefault
        {
            // Text "12" gives 12, while empty, negative ("-1"), non-numeric or above uint.MaxValue
            // text gives int.MaxValue, which is 2147483647 after the implicit conversion to uint.
            get { uint result; if (!uint.TryParse(getValue(strProfileDefaultXPath), out result)) { result = int.MaxValue;} return result; }
            // Writes the decimal text, so a fallback value read from the getter and assigned back
            // is stored as "2147483647".
            set { setValue(strProfileDefaultXPath, value.ToString()); }
        }
        public uint uiProfileId
        {
            // Same parse and int.MaxValue fallback as uiProfileDefault, applied to the id
            // attribute.
            get { uint result; if (!uint.TryParse(getValue(strProfileIdXPath), out result)) { result = int.MaxValue; } return result; }
            set { setValue(strProfileIdXPath, value.ToString()); }
        }
        public uint uiProtocol
        {
            // Protocol is the text of an element rather than an attribute, but it is parsed with
            // the same rule.
            get { uint result; if (!uint.TryParse(getValue(strProtocolXPath), out result)) { result = int.MaxValue; } return result; }
            set { setValue(strProtocolXPath, value.ToString()); }
        }
        public string strProfileName
        {
            get { return getValue(strProfileNameXPath); }
            set { setValue(strProfileNameXPath, value); } 
        }
        public string strProfileNameGroup
        {
            get { return getValue(strProfileNameGroupXPath); }
            set { setValue(strProfileNameGroupXPath, value); }
        }
        public string strProfileNameUser
        {
            get { return getValue(strProfileNameUserXPath); }
            set { setValue(strProfileNameUserXPath, value); }
        } 
        public string strUserName
        {
            get { return getValue(strUserNameXPath); }
            set { setValue(strUserNameXPath, value); } 
        }
        public string strUserNameGroup
        {
            get { return getValue(strUserNameGroupXPath); }
            set { setValue(strUserNameGroupXPath, value); }
        }
        public string strUserNameUser
        {
            get { return getValue(strUserNameUserXPath); }
            set { setValue(strUserNameUserXPath, value); }
        }
        public string strAddress
        {
            get { return getValue(strAddressXPath); }
            set { setValue(strAddressXPath, value); } 
        }
        public string strAddressGroup
        {
            get { return getValue(strAddressGroupXPath); }
            set { setValue(strAddressGroupXPath, value); }
        } 
        public string strAddressUser
        {
            get { return getValue(strAddressUserXPath); }
            set { setValue(strAddressUserXPath, value); }
        }
        public string strServerInformationGroup
        {
            get { return getValue(strServerInformationGroupXPath); }
            set { setValue(strServerInformationGroupXPath, value); }
        }
        public string strServerInformationUser
        {
            get { return getValue(strServerInformationUserXPath); }
            set { setValue(strServerInformationUserXPath, value); }
        }
        public string strServerInformationIncomming
        {
            get { return getValue(strServerInformationIncommingXPath); }
            set { setValue(strServerInformationIncommingXPath, value); }
        }
        public string strServerInformationOutgoing
        {
            get { return getValue(strServerInformationOutgoingXPath); }
            set { setValue(strServerInformationOutgoingXPath, value); }
        }
        public string strAccountName
        {
            get { return getValue(strAccountNameXPath); }
            set { setValue(strAccountNameXPath, value); } 
        }
        public string strAccountNameGroup
        {
            get { return getValue(strAccountNameGroupXPath); }
            set { setValue(strAccountNameGroupXPath, value); }
        }
        public string strAccountNameUser
        {
            get { return getValue(strAccountNameUserXPath); }
            set { setValue(strAccountNameUserXPath, value); }
        }
        public string strPassword
        {
            get { return getValue(strPasswordXPath); }
            set { setValue(strPasswordXPath, value); } 
        }
        public string strPasswordGroup
        {
            get { return getValue(strPasswordGroupXPath); }
            set { setValue(strPasswordGroupXPath, value); }
        }
        public string strPasswordUser
        {
            get { return getValue(strPasswordUserXPath); }
            set { setValue(strPasswordUserXPath, value); }
        }
        public string strServiceProvider
        {
            get { return getValue(strServiceProviderXPath); }
            set { setValue(strServiceProviderXPath, value); } 
        }
        public string strServiceProviderGroup
        {
            get { return getValue(strServiceProviderGroupXPath); }
            set { setValue(strServiceProviderGroupXPath, value); }
        }
        public string strServiceProviderUser
        {
            get { return getValue(strServiceProviderUserXPath); }
            set { setValue(strServiceProviderUserXPath, value); }
        }
        
        /// <summary>
        /// Reads about two dozen nodes on each call, so callers that need several fields should
        /// read this property once and keep the result.
        /// </summary>
        public CfgMfEmailProfileDetail clsDetail
        {
            get
            {
                _clsDetail = new CfgMfEmailProfileDetail();

                // One variable is reused for every numeric field; each TryParse overwrites it, and
                // a failed parse is replaced with int.MaxValue before it is stored.
                uint value = 0;
                if (!uint.TryParse(getValue(strDetailConnectionUseDialupXPath), out value)) { value = int.MaxValue; }
                _clsDetail.uiConnectionUseDialup    = value;
                _clsDetail.strConnectionGroup       = getValue(strDetailConnectionGroupXPath);
                _clsDetail.strConnectionUser        = getValue(strDetailConnectionUserXPath);
                _clsDetail.strConnectionDialup      = getValue(strDetailConnectionDialupXPath);
            
                if (!uint.TryParse(getValue(strDetailOutgoingServerAuthenticationXPath), out value)) { value = int.MaxValue; }
                _clsDetail.uiOutgoingServerAuthentication   = value;
                _clsDetail.strOutgoingServerGroup           = getValue(strDetailOutgoingServerGroupXPath);
                _clsDetail.strOutgoingServerUser            = getValue(strDetailOutgoingServerUserXPath);
                
                if (!uint.TryParse(getValue(strDetailOutgoingServerValueXPath), out value)) { value = int.MaxValue; }
                _clsDetail.uiOutgoingServerValue            = value;
                _clsDetail.strOutgoingServerName            = getValue(strDetailOutgoingServerNameXPath);
                _clsDetail.strOutgoingServerNameGroup       = getValue(strDetailOutgoingServerNameGroupXPath);
                _clsDetail.strOutgoingServerNameUser        = getValue(strDetailOutgoingServerNameUserXPath);
                _clsDetail.strOutgoingServerPass            = getValue(strDetailOutgoingServerPassXPath);
                _clsDetail.strOutgoingServerPassGroup       = getValue(strDetailOutgoingServerPassGroupXPath);
                _clsDetail.strOutgoingServerPassUser        = getValue(strDetailOutgoingServerPassUserXPath);
                
                if (!uint.TryParse(getValue(strDetailDeliveryServerSaveXPath), out value)) { value = int.MaxValue; }
                _clsDetail.uiDeliveryServerSave             = value;
                _clsDetail.strDeliveryGroup                 = getValue(strDetailDeliveryGroupXPath);
                _clsDetail.strDeliveryUser                  = getValue(strDetailDeliveryUserXPath);
                _clsDetail.strPortSettingGroup              = getValue(strDetailPortSettingGroupXPath);
                _clsDetail.strPortSettingUser               = getValue(strDetailPortSettingUserXPath);
                
                // Port text "587" gives 587, while a missing value or "" gives 2147483647; the SSL
                // flags below follow the same rule.
                if (!uint.TryParse(getValue(strDetailPortSettingSMTPPortXPath), out value)) { value = int.MaxValue; }
                _clsDetail.uiPortSettingSMTPPort            = value;
                
                if (!uint.TryParse(getValue(strDetailPortSettingSMTPSSLXPath), out value)) { value = int.MaxValue; }
                _clsDetail.uiPortSettingSMTPSSL             = value;
                
                if (!uint.TryParse(getValue(strDetailPortSettingPOPPortXPath), out value)) { value = int.MaxValue; }
                _clsDetail.uiPortSettingPOPPort             = value;
                
                if (!uint.TryParse(getValue(strDetailPortSettingPOPSSLXPath), out value)) { value = int.MaxValue; }
                _clsDetail.uiPortSettingPOPSSL              = value;
                return _clsDetail;
            }
            set
            {
                // Writes every detail field in a fixed order, numbers through ToString and strings
                // as they are. A null argument throws NullReferenceException at this first access,
                // before anything is written.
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
                setValue(strDetailDeliveryServerSaveXPath, value.uiDeliveryServerSave.ToString());
                setValue(strDetailDeliveryGroupXPath, value.strDeliveryGroup);
                setValue(strDetailDeliveryUserXPath, value.strDeliveryUser);
                setValue(strDetailPortSettingGroupXPath, value.strPortSettingGroup);
                setValue(strDetailPortSettingUserXPath, value.strPortSettingUser);
                setValue(strDetailPortSettingSMTPPortXPath, value.uiPortSettingSMTPPort.ToString());
                setValue(strDetailPortSettingSMTPSSLXPath, value.uiPortSettingSMTPSSL.ToString());
                setValue(strDetailPortSettingPOPPortXPath, value.uiPortSettingPOPPort.ToString());
                setValue(strDetailPortSettingPOPSSLXPath, value.uiPortSettingPOPSSL.ToString());
            }
        }
        public string strLastDateTime
        {
            get { return getValue(strProfileLastDateTimeXPath); }
            set { setValue(strProfileLastDateTimeXPath, value); }
        }

        /// <summary>
        /// All XPaths are absolute and start at /Profile, so they match only when the document's
        /// root element is Profile.
        /// </summary>
        public CfgMfEmailProfile(XmlDocument xmlDoc) : base(xmlDoc)
        {
           
        }
    }
}
