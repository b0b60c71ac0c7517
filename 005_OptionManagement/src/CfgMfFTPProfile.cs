/*
 * Gives typed access to an FTP delivery-destination profile under /Profile in an XmlDocument. Like
 * the other profile wrappers, each property maps to one XPath and goes through the inherited
 * getValue, getUintValue and setValue, storing uints as text. The Protocol setter is the only one
 * that adds a missing element: it writes once, and if the Protocol node is still absent it creates
 * one under ServerInformation and writes again. Every other setter relies on setValue alone.
 */
using System.IO;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	///	FTP配信先プロファイルCFGファイルの取得、設定
	/// </summary>
	public class CfgMfFTPProfile : XmlData
	{
		#region "定数定義"

		private const string strProfileIdXPath = @"/Profile/@id";
		/// <summary>
		/// useReceive is an attribute on the root element, handled as a uint like the id.
		/// </summary>
		private const string strProfileUseReceiveXPath = @"/Profile/@useReceive";

		private const string strProfileNameXPath = @"/Profile/ProfileName";
		private const string strProfileNameGroupXPath = @"/Profile/ProfileName/@group";
		private const string strProfileNameUserXPath = @"/Profile/ProfileName/@fixed";

		private const string strLoginIDXPath = @"/Profile/LoginID";
		private const string strLoginIDGroupXPath = @"/Profile/LoginID/@group";
		private const string strLoginIDUserXPath = @"/Profile/LoginID/@fixed";

		private const string strPasswordXPath = @"/Profile/Password";
		private const string strPasswordGroupXPath = @"/Profile/Password/@group";
		private const string strPasswordUserXPath = @"/Profile/Password/@fixed";

		private const string strServerInformationGroupXPath = @"/Profile/ServerInformation/@group";
		/// <summary>
		/// Used only by the Protocol setter, as the parent for a Protocol element it creates.
		/// </summary>
		private const string strServerInformationXPath = @"/Profile/ServerInformation";
		private const string strServerInformationUserXPath = @"/Profile/ServerInformation/@fixed";
		private const string strServerInformationProtocolXPath = @"/Profile/ServerInformation/Protocol";
		private const string strServerInformationAddressXPath = @"/Profile/ServerInformation/Address";
		private const string strServerInformationPortXPath = @"/Profile/ServerInformation/Port";
		/// <summary>
		/// SSL is stored as a number, like the port.
		/// </summary>
		private const string strServerInformationSSLXPath =@"/Profile/ServerInformation/SSL";

		/// <summary>
		/// The element is spelled Directry in these XPaths, so the XML must use that spelling for
		/// these properties to reach it.
		/// </summary>
		private const string strDirectryGroupXPath = @"/Profile/Directry/@group";
		private const string strDirectryUserXPath = @"/Profile/Directry/@fixed";
		/// <summary>
		/// Dictation and document paths are kept as separate child elements under the same Directry
		/// node.
		/// </summary>
		private const string strDirectryForDictationXPath = @"/Profile/Directry/ForDictation";
		private const string strDirectryForDocumentXPath = @"/Profile/Directry/ForDocument";

		private const string strDetailGroupXPath = @"/Profile/Detail/@group";
		private const string strDetailUserXPath = @"/Profile/Detail/@fixed";
		/// <summary>
		/// Passive mode and delete-file are both stored as uint values under Detail.
		/// </summary>
		private const string strDetailPassiveModeXPath = @"/Profile/Detail/PassiveMode";
		private const string strDetailDeleteFileXPath = @"/Profile/Detail/DeleteFile";

		/// <summary>
		/// LastDateTime is plain text; no date parsing happens here.
		/// </summary>
		private const string strProfileLastDateTimeXPath = @"/Profile/LastDateTime";

		#endregion

		#region  "プロパティ"

		/// <summary>
		/// Profile ID
		/// </summary>
		public uint uiProfileId
		{
			// Stored as text through ToString, e.g. 12 becomes "12", and read back through
			// getUintValue.
			get{return getUintValue(strProfileIdXPath);}
			set{setValue(strProfileIdXPath, value.ToString());}
		}

		/// <summary>
		/// Use Receive
		/// </summary>
		public uint uiProfileUseReceive
		{
			get{return getUintValue(strProfileUseReceiveXPath);}
			set{setValue(strProfileUseReceiveXPath, value.ToString());}
		}

		/// <summary>
		/// Profile Name
		/// </summary>
		public string strProfileName
		{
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
		/// Login ID
		/// </summary>
		public string strLoginID
		{
			get{return getValue(strLoginIDXPath);}
			set{setValue(strLoginIDXPath, value);}
		}

		/// <summary>
		/// Login ID privilege group
		/// </summary>
		public string strLoginIDGroup
		{
			get{return getValue(strLoginIDGroupXPath);}
			set{setValue(strLoginIDGroupXPath, value);}
		}

		/// <summary>
		/// Login ID privilege user
		/// </summary>
		public string strLoginIDUser
		{
			get{return getValue(strLoginIDUserXPath);}
			set{setValue(strLoginIDUserXPath, value);}
		}

		/// <summary>
		/// Password
		/// </summary>
		public string strPassword
		{
			get{return getValue(strPasswordXPath);}
			set{setValue(strPasswordXPath, value);}
		}

		/// <summary>
		/// Password privilege group
		/// </summary>
		public string strPasswordGroup
		{
			get{return getValue(strPasswordGroupXPath);}
			set{setValue(strPasswordGroupXPath,value);}
		}

		/// <summary>
		/// Password privilege user
		/// </summary>
		public string strPasswordUser
		{
			get {return getValue(strPasswordUserXPath);}
			set{setValue(strPasswordUserXPath, value);}
		}

		/// <summary>
		/// Server Imformation privilege group
		/// </summary>
		public string strServerInformationGroup
		{
			get{return getValue(strServerInformationGroupXPath);}
			set{setValue(strServerInformationGroupXPath, value);}
		}

		/// <summary>
		/// Server Imformation privilege user
		/// </summary>
		public string strServerInformationUser
		{
			get{return getValue(strServerInformationUserXPath);}
			set{setValue(strServerInformationUserXPath, value);}
		}

		/// <summary>
		/// Server Imformation protocol
		/// </summary>
		public string strServerInformationProtocol
		{
			get
			{
				return getValue(strServerInformationProtocolXPath);
			}
			set
			{
				// First attempt; if the Protocol element already exists, this write is enough and
				// the block below is skipped.
				setValue(strServerInformationProtocolXPath,value);

				// Checks the base class's XML after writing: if no Protocol node exists, the value
				// could not have been stored, so the element is created.
				if(this.XML.SelectSingleNode(strServerInformationProtocolXPath) == null)
				{
					// If ServerInformation is missing as well, xn is null and AppendChild throws
					// NullReferenceException.
					XmlNode xn = this.XML.SelectSingleNode(strServerInformationXPath);
					// The element is created without a namespace under the name Protocol, so the
					// XPath above finds it on the second write.
					XmlNode xnWork = this.XML.CreateElement(@"Protocol");
					xn.AppendChild(xnWork);

					// Writes again now that the target node exists.
					setValue(strServerInformationProtocolXPath,value);
				}
			}
		}

		/// <summary>
		/// Server Imformation addr
		/// </summary>
		public string strServerInformationAddress
		{
			get{return getValue(strServerInformationAddressXPath);}
			set{setValue(strServerInformationAddressXPath, value);}
		}

		/// <summary>
		/// Server Imformation port
		/// </summary>
		public uint uiServerInformationPort
		{
			// A port such as 21 is stored as "21".
			get{return getUintValue(strServerInformationPortXPath);}
			set{setValue(strServerInformationPortXPath, value.ToString());}
		}

		/// <summary>
		/// Server Imformation SSL
		/// </summary>
		public uint uiServerInformationSSL
		{
			get{return getUintValue(strServerInformationSSLXPath);}
			set{setValue(strServerInformationSSLXPath, value.ToString());}
		}


		/// <summary>
		/// Directory privilege group
		/// </summary>
		public string strDirectryGroup
		{
			get{return getValue(strDirectryGroupXPath);}
			set{setValue(strDirectryGroupXPath, value);}
		}

		/// <summary>
		/// Directory privilege user
		/// </summary>
		public string strDirectryUser
		{
			get{return getValue(strDirectryUserXPath);}
			set{setValue(strDirectryUserXPath, value);}
		}

		/// <summary>
		/// Directory for dictation
		/// </summary>
		public string strDirectryForDictation
		{
			get{return getValue(strDirectryForDictationXPath);}
			set{setValue(strDirectryForDictationXPath, value);}
		}

		/// <summary>
		/// Directory for document
		/// </summary>
		public string strDirectryForDocument
		{
			get{return getValue(strDirectryForDocumentXPath);}
			set{setValue(strDirectryForDocumentXPath, value);}
		}

		/// <summary>
		/// Profile Detail privilege group
		/// </summary>
		public string strDetailGroup
		{
			get{return getValue(strDetailGroupXPath);}
			set{setValue(strDetailGroupXPath, value);}
		}

		/// <summary>
		/// Profile Detail privilege user
		/// </summary>
		public string strDetailUser
		{
			get{return getValue(strDetailUserXPath);}
			set{setValue(strDetailUserXPath, value);}
		}

		/// <summary>
		/// Profile Detail passive mode
		/// </summary>
		public uint uiDetailPassiveMode
		{
			// A uint flag, written as text like the other numbers.
			get{return getUintValue(strDetailPassiveModeXPath);}
			set{setValue(strDetailPassiveModeXPath, value.ToString());}
		}

		/// <summary>
		/// Profile Detail delete file
		/// </summary>
		public uint uiDetailDeleteFile
		{
			get{return getUintValue(strDetailDeleteFileXPath);}
			set{setValue(strDetailDeleteFileXPath, value.ToString());}
		}

		/// <summary>
		/// Profile last date time
		/// </summary>
		public string strLastDateTime
		{
			get 
			{
				return getValue(strProfileLastDateTimeXPath);
			}
			set 
			{
				// Written as given, with no formatting.
				setValue(strProfileLastDateTimeXPath, value);
			}
		}
		#endregion

		/// <summary>
		/// 指定したXMLドキュメントで初期化します。
		/// </summary>
		/// <param name="xmlDoc">設定値を保持するXMLドキュメント</param>
		public CfgMfFTPProfile(XmlDocument xmlDoc) : base(xmlDoc)
		{

		}
	}
}
