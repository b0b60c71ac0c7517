/*
 * Holds e-mail connection, outgoing server, delivery and port settings as plain in-memory values,
 * with no XML binding, validation or conversion.
 */
namespace OptionManagement
{
	/// <summary>
	/// A simple property bag in which each property reads and writes the underscore field of the
	/// same name, so unset numbers are 0 and unset strings are null.
	/// </summary>
	public class CfgMfEmailProfileDetail
	{
		/// <summary>
		/// Several settings have Group and User string companions next to the value itself, such as
		/// strOutgoingServerName, strOutgoingServerNameGroup and strOutgoingServerNameUser. The
		/// class stores all three independently and never relates them.
		/// </summary>
		private uint _uiConnectionUseDialup;
		private string _strConnectionGroup;
		private string _strConnectionUser;
		private string _strConnectionDialup;
		private uint _uiOutgoingServerAuthentication;
		private string _strOutgoingServerGroup;
		private string _strOutgoingServerUser;
		private uint _uiOutgoingServerValue;
		private string _strOutgoingServerName;
		private string _strOutgoingServerNameGroup;
		private string _strOutgoingServerNameUser;
		/// <summary>
		/// The server password fields are kept as the strings supplied; this class does not
		/// transform them.
		/// </summary>
		private string _strOutgoingServerPass;
		private string _strOutgoingServerPassGroup;
		private string _strOutgoingServerPassUser;
		/// <summary>
		/// uiDeliveryServerSave is a plain number stored beside the delivery Group and User
		/// strings, with no link between them here.
		/// </summary>
		private uint _uiDeliveryServerSave;
		private string _strDeliveryGroup;
		private string _strDeliveryUser;
		private string _strPortSettingGroup;
		private string _strPortSettingUser;
		/// <summary>
		/// Ports are uint and are not range-checked, so values above 65535 are stored as given.
		/// Each SSL field is a separate uint next to its port.
		/// </summary>
		private uint _uiPortSettingSMTPPort;
		private uint _uiPortSettingSMTPSSL;
		private uint _uiPortSettingPOPPort;
		private uint _uiPortSettingPOPSSL;

		/// <summary>
		/// The properties follow the field order above, and each is a direct get and set with no
		/// side effects.
		/// </summary>
		public uint uiConnectionUseDialup
		{
			get { return _uiConnectionUseDialup; }
			set { _uiConnectionUseDialup = value; }
		}
		public string strConnectionGroup
		{
			get { return _strConnectionGroup; }
			set { _strConnectionGroup = value; }
		}
		public string strConnectionUser
		{
			get { return _strConnectionUser; }
			set { _strConnectionUser = value; }
		}
		public string strConnectionDialup
		{
			get { return _strConnectionDialup; }
			set { _strConnectionDialup = value; }
		}
		public uint uiOutgoingServerAuthentication
		{
			get { return _uiOutgoingServerAuthentication; }
			set { _uiOutgoingServerAuthentication = value; }
		}
		public string strOutgoingServerGroup
		{
			get { return _strOutgoingServerGroup; }
			set { _strOutgoingServerGroup = value; }
		}
		public string strOutgoingServerUser
		{
			get { return _strOutgoingServerUser; }
			set { _strOutgoingServerUser = value; }
		}
		public uint uiOutgoingServerValue
		{
			get { return _uiOutgoingServerValue; }
			set { _uiOutgoingServerValue = value; }
		}
		public string strOutgoingServerName
		{
			get { return _strOutgoingServerName; }
			set { _strOutgoingServerName = value; }
		}
		public string strOutgoingServerNameGroup
		{
			get { return _strOutgoingServerNameGroup; }
			set { _strOutgoingServerNameGroup = value; }
		}
		public string strOutgoingServerNameUser
		{
			get { return _strOutgoingServerNameUser; }
			set { _strOutgoingServerNameUser = value; }
		}
		public string strOutgoingServerPass
		{
			get { return _strOutgoingServerPass; }
			set { _strOutgoingServerPass = value; }
		}
		public string strOutgoingServerPassGroup
		{
			get { return _strOutgoingServerPassGroup; }
			set { _strOutgoingServerPassGroup = value; }
		}
		public string strOutgoingServerPassUser
		{
			get { return _strOutgoingServerPassUser; }
			set { _strOutgoingServerPassUser = value; }
		}
		public uint uiDeliveryServerSave
		{
			get { return _uiDeliveryServerSave; }
			set { _uiDeliveryServerSave = value; }
		}
		public string strDeliveryGroup
		{
			get { return _strDeliveryGroup; }
			set { _strDeliveryGroup = value; }
		}
		public string strDeliveryUser
		{
			get { return _strDeliveryUser; }
			set { _strDeliveryUser = value; }
		}
		public string strPortSettingGroup
		{
			get { return _strPortSettingGroup; }
			set { _strPortSettingGroup = value; }
		}
		public string strPortSettingUser
		{
			get { return _strPortSettingUser; }
			set { _strPortSettingUser = value; }
		}
		public uint uiPortSettingSMTPPort
		{
			get { return _uiPortSettingSMTPPort; }
			set { _uiPortSettingSMTPPort = value; }
		}
		public uint uiPortSettingSMTPSSL
		{
			get { return _uiPortSettingSMTPSSL; }
			set { _uiPortSettingSMTPSSL = value; }
		}
		public uint uiPortSettingPOPPort
		{
			get { return _uiPortSettingPOPPort; }
			set { _uiPortSettingPOPPort = value; }
		}
		public uint uiPortSettingPOPSSL
		{
			get { return _uiPortSettingPOPSSL; }
			set { _uiPortSettingPOPSSL = value; }
		}

		/// <summary>
		/// Leaves every field at its default; callers fill in the values through the properties.
		/// </summary>
		public CfgMfEmailProfileDetail()
		{

		}
	}
}
