/*
 * Wraps parts of XML option documents in typed properties, adds a text encryption helper, and
 * defines two plain data holders. Each XmlData-derived class reads and writes through a fixed
 * XPath into the XmlDocument passed to its constructor, using the inherited getUintValue, getValue
 * and setValue helpers. That document is the shared state every property touches, and uint values
 * are written as decimal text. CfgElementBase and its subclasses add merging: ApplyMerge passes
 * this object, a source object, a key table and a property-to-control table to
 * PropertysAccess.Merge. Cryptogram encodes text as UTF-8 and calls the native Encrypt or Decrypt
 * twice, once to get the output size and once to fill a buffer of that size. It carries the
 * encrypted bytes as lowercase hex text.
 */
using System;
using System.Xml;
using System.Collections;

namespace OptionManagement
{
	/// <summary>
	/// Allows new notification window coordinate management
	/// </summary>
	public class UsrWcNotificationWindow : XmlData
	{
		//------------------------------------------------------------
		//Constants
		//------------------------------------------------------------
		#region private member data

		private const string WindowDetailWidthXPath			="/notification_window/size/detail/@width";
		/// <summary>
		/// The two size paths point to the width and height attributes of one detail element. Each
		/// column path below points to the width attribute of one column element under
		/// file_list_view/columns.
		/// </summary>
		private const string WindowDetailHeightXPath		="/notification_window/size/detail/@height";
		private	const	string	ColumnWidthPriorityLevelXPath	="/notification_window/file_list_view/columns/priority_level/@width";
		private	const	string	ColumnWidthFileNameXPath		="/notification_window/file_list_view/columns/file_name/@width";
		private	const	string	ColumnWidthFolderXPath			="/notification_window/file_list_view/columns/folder/@width";
		private	const	string	ColumnWidthAuthorIdXPath		="/notification_window/file_list_view/columns/author_id/@width";
		private	const	string	ColumnWidthWorktypeIdXPath		="/notification_window/file_list_view/columns/worktype_id/@width";
		private	const	string	ColumnWidthReceivedXPath		="/notification_window/file_list_view/columns/received/@width";
		private	const	string	ColumnWidthSenderXPath			="/notification_window/file_list_view/columns/sender/@width";
		private	const	string	ColumnWidthOptionItem1XPath		="/notification_window/file_list_view/columns/option_item_1/@width";
		private	const	string	ColumnWidthOptionItem2XPath		="/notification_window/file_list_view/columns/option_item_2/@width";
		private	const	string	ColumnWidthOptionItem3XPath		="/notification_window/file_list_view/columns/option_item_3/@width";
		private	const	string	ColumnWidthOptionItem4XPath		="/notification_window/file_list_view/columns/option_item_4/@width";
		private	const	string	ColumnWidthOptionItem5XPath		="/notification_window/file_list_view/columns/option_item_5/@width";
		private	const	string	ColumnWidthOptionItem6XPath		="/notification_window/file_list_view/columns/option_item_6/@width";
		private	const	string	ColumnWidthOptionItem7XPath		="/notification_window/file_list_view/columns/option_item_7/@width";
		private	const	string	ColumnWidthOptionItem8XPath		="/notification_window/file_list_view/columns/option_item_8/@width";
		private	const	string	ColumnWidthOptionItem9XPath		="/notification_window/file_list_view/columns/option_item_9/@width";
		private	const	string	ColumnWidthOptionItem10XPath	="/notification_window/file_list_view/columns/option_item_10/@width";
		private	const	string	ColumnWidthCommentXPath			="/notification_window/file_list_view/columns/comment/@width";
		private	const	string	ColumnWidthTranscriptionistXPath	="/notification_window/file_list_view/columns/transcriptionist/@width";
		private	const	string	ColumnWidthTranscriptionCompletedXPath	="/notification_window/file_list_view/columns/transcription_completed/@width";
		private	const	string	ColumnWidthDocumentXPath		="/notification_window/file_list_view/columns/document/@width";
		private	const	string	ColumnWidthSentDateXPath		="/notification_window/file_list_view/columns/sent_date/@width";
		#endregion

		//------------------------------------------------------------
		//Properties
		//------------------------------------------------------------
		#region public Properties

		public uint WindowDetailWidth
		{
			// Nothing is cached in this object, so every get and set goes straight to the XML
			// document. For example, setting 640 writes the text "640" into the width attribute.
			get { return getUintValue(WindowDetailWidthXPath); }
			set { setValue(WindowDetailWidthXPath, value.ToString()); }
		}

		public uint WindowDetailHeight
		{
			get { return getUintValue(WindowDetailHeightXPath); }
			set { setValue(WindowDetailHeightXPath, value.ToString()); }
		}

		/// <summary>
		/// All column width properties follow this pattern: the getter converts the attribute with
		/// getUintValue and the setter writes the decimal string. Adding a column therefore needs a
		/// new XPath constant and a matching property pair.
		/// </summary>
		public	uint	ColumnWidthPriorityLevel			{
			get	{	return getUintValue(ColumnWidthPriorityLevelXPath);		}
			set	{	setValue(ColumnWidthPriorityLevelXPath, value.ToString());	}
		}
		public	uint	ColumnWidthFileName					{
			get	{	return getUintValue(ColumnWidthFileNameXPath);		}
			set	{	setValue(ColumnWidthFileNameXPath, value.ToString());	}
		}
		public	uint	ColumnWidthFolder					{
			get	{	return getUintValue(ColumnWidthFolderXPath);		}
			set	{	setValue(ColumnWidthFolderXPath, value.ToString());	}
		}
		public	uint	ColumnWidthAuthorId					{
			get	{	return getUintValue(ColumnWidthAuthorIdXPath);		}
			set	{	setValue(ColumnWidthAuthorIdXPath, value.ToString());	}
		}
		public	uint	ColumnWidthWorktypeId					{
			get	{	return getUintValue(ColumnWidthWorktypeIdXPath);	}
			set	{	setValue(ColumnWidthWorktypeIdXPath, value.ToString());	}
		}
		public	uint	ColumnWidthReceived					{
			get	{	return getUintValue(ColumnWidthReceivedXPath);	}
			set	{	setValue(ColumnWidthReceivedXPath, value.ToString());	}
		}
		public	uint	ColumnWidthSender					{
			get	{	return getUintValue(ColumnWidthSenderXPath);	}
			set	{	setValue(ColumnWidthSenderXPath, value.ToString());	}
		}
		/// <summary>
		/// The option item columns run from 1 to 10 in both the property names and the element
		/// names, option_item_1 through option_item_10, with no leading zeros.
		/// </summary>
		public	uint	ColumnWidthOptionItem1				{
			get	{	return getUintValue(ColumnWidthOptionItem1XPath);	}
			set	{	setValue(ColumnWidthOptionItem1XPath, value.ToString());	}
		}
		public	uint	ColumnWidthOptionItem2				{
			get	{	return getUintValue(ColumnWidthOptionItem2XPath);	}
			set	{	setValue(ColumnWidthOptionItem2XPath, value.ToString());	}
		}
		public	uint	ColumnWidthOptionItem3				{
			get	{	return getUintValue(ColumnWidthOptionItem3XPath);	}
			set	{	setValue(ColumnWidthOptionItem3XPath, value.ToString());	}
		}
		public	uint	ColumnWidthOptionItem4				{
			get	{	return getUintValue(ColumnWidthOptionItem4XPath);	}
			set	{	setValue(ColumnWidthOptionItem4XPath, value.ToString());	}
		}
		public	uint	ColumnWidthOptionItem5				{
			get	{	return getUintValue(ColumnWidthOptionItem5XPath);	}
			set	{	setValue(ColumnWidthOptionItem5XPath, value.ToString());	}
		}
		public	uint	ColumnWidthOptionItem6				{
			get	{	return getUintValue(ColumnWidthOptionItem6XPath);	}
			set	{	setValue(ColumnWidthOptionItem6XPath, value.ToString());	}
		}
		public	uint	ColumnWidthOptionItem7				{
			get	{	return getUintValue(ColumnWidthOptionItem7XPath);	}
			set	{	setValue(ColumnWidthOptionItem7XPath, value.ToString());	}
		}
		public	uint	ColumnWidthOptionItem8				{
			get	{	return getUintValue(ColumnWidthOptionItem8XPath);	}
			set	{	setValue(ColumnWidthOptionItem8XPath, value.ToString());	}
		}
		public	uint	ColumnWidthOptionItem9				{
			get	{	return getUintValue(ColumnWidthOptionItem9XPath);	}
			set	{	setValue(ColumnWidthOptionItem9XPath, value.ToString());	}
		}
		public	uint	ColumnWidthOptionItem10				{
			get	{	return getUintValue(ColumnWidthOptionItem10XPath);	}
			set	{	setValue(ColumnWidthOptionItem10XPath, value.ToString());	}
		}
		public	uint	ColumnWidthComment					{
			get	{	return getUintValue(ColumnWidthCommentXPath);	}
			set	{	setValue(ColumnWidthCommentXPath, value.ToString());	}
		}
		public	uint	ColumnWidthTranscriptionist			{
			get	{	return getUintValue(ColumnWidthTranscriptionistXPath);	}
			set	{	setValue(ColumnWidthTranscriptionistXPath, value.ToString());	}
		}
		public	uint	ColumnWidthTranscriptionCompleted	{
			get	{	return getUintValue(ColumnWidthTranscriptionCompletedXPath);	}
			set	{	setValue(ColumnWidthTranscriptionCompletedXPath, value.ToString());	}
		}
		public	uint	ColumnWidthDocument					{
			get	{	return getUintValue(ColumnWidthDocumentXPath);	}
			set	{	setValue(ColumnWidthDocumentXPath, value.ToString());	}
		}
		public	uint	ColumnWidthSentDate					{
			get	{	return getUintValue(ColumnWidthSentDateXPath);	}
			set	{	setValue(ColumnWidthSentDateXPath, value.ToString());	}
		}
		#endregion

		//------------------------------------------------------------
		//Constructor
		//------------------------------------------------------------
		#region

		public UsrWcNotificationWindow(XmlDocument xmlDoc)
			: base(xmlDoc)
		{
		}
		#endregion


	}

    /// <summary>
    /// Class of default applicationo data
    /// </summary>
    public class OdDefaultAppliData : XmlData
    {
        /// <summary>
        /// Adds no members of its own, so callers use only what XmlData provides over the given
        /// document.
        /// </summary>
        public OdDefaultAppliData(XmlDocument xDoc) : base( xDoc ) { }
    }

	/// <summary>
	/// To encrypt or decrypt character string
	/// </summary>
	public class Cryptogram
	{
		/// <summary>
		/// First character string for the encryption/decode key character string
		/// </summary>
		const string	_cstrMINOZA_KEY	= "ENCRYPTION_KEY_PLACEHOLDER";
		/// <summary>
		/// Common key
		/// </summary>
		private	string	_strHashKey;
		#region DLL INTERFACE
		/// <summary>
		/// Both imports bind to CryptLib.dll by export ordinal, #1 for Encrypt and #2 for Decrypt,
		/// not by name. Unicode marshaling passes the password as UTF-16 text. The wrappers below
		/// first call each function with a null dest to learn the size of the output.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("CryptLib.dll", EntryPoint = "#1", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern bool Encrypt(byte[] dest, out uint destCount, 
			byte[] source, uint sourceCount, string password);
		[System.Runtime.InteropServices.DllImport("CryptLib.dll", EntryPoint = "#2", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern bool Decrypt(byte[] dest, out uint destCount, 
			byte[] source, uint sourceCount, string password);
		#endregion

		/// <summary>
		/// Initialization of the Cryptogram class
		/// </summary>
		/// 
		/// Non special processing
		public Cryptogram()
		{
			//Set the encryption/decode key character string
			_strHashKey = _cstrMINOZA_KEY;
		}
		/// <summary>
		/// Encrypt character string
		/// </summary>
		/// <param name="strOrg">Character string before encryption</param>
		/// <param name="strEncrypted">Character string after encryption</param>
		/// <returns>Return whether the encryption is completed normally or not</returns>
		public bool ExecEncrypt(string strOrg, out string strEncrypted)
		{
			// Assigned first so the out parameter has a value on every return path, including the
			// failure return below.
			strEncrypted = string.Empty;

			//Encryption
			byte[] byEncrypted;
			// The text is encoded as UTF-8 here, and ExecDecrypt decodes with UTF-8, so a round
			// trip restores the same string. A null strOrg makes GetBytes throw
			// ArgumentNullException instead of returning false.
			if( ! this.EncryptWrapper( System.Text.Encoding.UTF8.GetBytes(strOrg), 
				out byEncrypted ) )
			{
				return false;
			}

			//Convert the encrypted character row into character string
			System.Text.StringBuilder st = new System.Text.StringBuilder();
			foreach( byte item in byEncrypted )
			{
				// Each byte becomes exactly two lowercase hex digits, so the result is twice as
				// long as the encrypted data. For example, bytes 0x0A and 0xFF give "0aff", the
				// form ExecDecrypt parses back.
				st.Append( item.ToString("x2") );
			}
			strEncrypted = st.ToString();

			return true;
		}

		/// <summary>
		/// Decode character string
		/// </summary>
		/// <param name="strOrg">Character string after encryption</param>
		/// <param name="strDecrypt">Character string after decode</param>
		/// <returns>Is decode completed normally?</returns>
		public bool ExecDecrypt(string strOrg, out string strDecrypt)
		{
			strDecrypt = string.Empty;
			
			//Change character string into byte stream
			if( strOrg.Length % 2 != 0 )
			{
				// The two-digit encoding in ExecEncrypt never produces an odd length, so such
				// input is rejected before any native call. For example, "abc" returns false here,
				// while an empty string passes through as zero bytes.
				return false;
			}

			byte[] byDecryptIn;
			ArrayList alBytes = new ArrayList();
			for( int i=0; i<strOrg.Length; i += 2 )
			{
				// Each pair of characters is parsed as base 16, so "0aff" gives 10 and then 255.
				// Convert.ToByte accepts either letter case, but a non-hex pair such as "zz"
				// throws FormatException instead of making the method return false.
				string strWork = strOrg.Substring( i, 2 );
				alBytes.Add( Convert.ToByte(strWork,16) );
			}
			// The ArrayList holds boxed bytes, so ToArray with typeof(byte) is needed to get the
			// byte[] the native call takes.
			byDecryptIn = (byte[])( alBytes.ToArray( typeof(byte) ) );

			//Decode
			byte []byDecryptOut;
			// If the native decode fails, strDecrypt keeps the empty string assigned at the top.
			if( ! this.DecryptWrapper( byDecryptIn, out byDecryptOut ) )
			{
				return false;
			}
			//Convert a character string which is decoded
			strDecrypt = System.Text.Encoding.UTF8.GetString( byDecryptOut );
			return true;
		}

		#region private method

		/// <summary>
		/// Calls the native Encrypt twice: first with a null buffer to get the output size in
		/// encSize, then with a buffer of exactly that size. byEncrypted stays null unless both
		/// calls succeed. The returned array keeps the length reported by the first call.
		/// </summary>
		private bool EncryptWrapper(byte[]	byOrg, out byte[] byEncrypted)
		{
			bool boolRetVal = false;
			byEncrypted = null;

			uint orgSize = (uint)byOrg.Length;
			uint encSize = 0;

			string strHashKey = _strHashKey;

			//Acquisition of encryption character string length
			boolRetVal = Encrypt( null, out encSize, byOrg, orgSize, strHashKey );

			// If the first call fails or reports size zero, the second call is skipped. When the
			// first call succeeds with size zero, the method returns true while byEncrypted is
			// still null.
			if( boolRetVal && encSize > 0 )
			{
				byte[] byEncWork = new byte[encSize];
				
				//Encryption
				boolRetVal = Encrypt( byEncWork, out encSize, byOrg, orgSize, strHashKey );
				if( boolRetVal )
				{
					byEncrypted = byEncWork;
				}
			}

			return boolRetVal;
		}

		/// <summary>
		/// Same two-call pattern as EncryptWrapper, but using the native Decrypt. byDecrypted
		/// starts as an empty array instead of null, so a success with a reported size of zero
		/// gives back zero bytes, and ExecDecrypt then returns an empty string.
		/// </summary>
		private bool DecryptWrapper(byte[]	byOrg, out byte[] byDecrypted)
		{
			bool boolRetVal = false;
			byDecrypted = new byte[0];

			uint orgSize = (uint)byOrg.Length;
			uint decSize = 0;

			string strHashKey = _strHashKey;

			//Acquisition of decode character string length
			boolRetVal = Decrypt( null, out decSize, byOrg, orgSize, strHashKey );

			if( boolRetVal && decSize > 0 )
			{
				byte[] byDecWork = new byte[decSize];

				//Decode
				boolRetVal = Decrypt(byDecWork, out decSize, byOrg, orgSize, strHashKey );
				if( boolRetVal )
				{
					byDecrypted = byDecWork;
				}
			}

			return boolRetVal;
		}

		#endregion
	}

	/// <summary>
	/// Class of voice recognition user map rule
	/// </summary>
	public class CfgWfVRUserMapRule
	{
		/// <summary>
		/// A plain in-memory holder that is not tied to any XmlDocument. The string fields start as
		/// null and the uint starts as 0 until a setter runs.
		/// </summary>
		private string _strAuthorID;//Author ID
		private string _strDnsProfile;//Dragon Profile Name
		private string _strDicSource;//Dictation Source Path

		/// <summary>
		/// Stored separately from the path string _strDicSource. Nothing in this class keeps the
		/// two in step.
		/// </summary>
		private uint _uiDicSource;//Dictation source

		public string strAuthorID
		{
			set
			{
				_strAuthorID = value;
			}
			get
			{
				return _strAuthorID;
			}
		}
		public string strDnsProfile
		{
			set
			{
				_strDnsProfile = value;
			}
			get
			{
				return _strDnsProfile;
			}
		}
		public string strDicSource
		{
			set
			{
				_strDicSource = value;
			}
			get
			{
				return _strDicSource;
			}
		}

		public uint uiDicSource
		{
			set
			{
				_uiDicSource = value;
			}
			get
			{
				return _uiDicSource;
			}
		}
	}

	/// <summary>
	/// Class of user author ID
	/// </summary>
	public class CfgWfAuthorID
	{
		/// <summary>
		/// Like CfgWfVRUserMapRule, a plain field holder with no XML behind it. _strId starts as
		/// null and the three uint fields start as 0.
		/// </summary>
		private	string	_strId;
		private	uint	_uiPriority;
		private	uint	_uiTransferToDevice;
		private	uint	_uiNotification;
		//----------------------------------------------------------------
		//Property
		//----------------------------------------------------------------
		#region 

		public string strId
		{
			set{
				_strId = value;
			}
			get{
				return _strId;
			}
		}
		public uint uiPriority
		{
			set{
				_uiPriority = value;
			}
			get{
				return _uiPriority;
			}
		}
		public uint uiTransferToDevice
		{
			set{
				_uiTransferToDevice = value;
			}
			get{
				return _uiTransferToDevice;
			}
		}
		public uint uiNotification
		{
			set{
				_uiNotification = value;
			}
			get{
				return _uiNotification;
			}
		}
		#endregion
	}

	/// <summary>
	/// Base class of configuration elements which can be merged
	/// </summary>
	public abstract class CfgElementBase : XmlData
	{
		public CfgElementBase(XmlDocument xmlDoc)
			: base(xmlDoc)
		{
		}

		/// <summary>
		/// Items to apply on merge (property name - control name)
		/// </summary>
		protected virtual Hashtable GetApplyItems()
		{
			// The base returns an empty table, so a subclass that does not override this passes no
			// property-to-control pairs to the merge.
			return new Hashtable();
		}

		public virtual bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
		{
			// GetApplyItems is called virtually here, so a subclass override supplies its own
			// table even if ApplyMerge itself is not overridden. A fresh table is built on each
			// call, and the result is whatever PropertysAccess.Merge returns.
			return PropertysAccess.Merge(this, oSrc, masterKey, GetApplyItems());
		}
	}

	/// <summary>
	/// Base class of device elements
	/// </summary>
	public abstract class CfgDvElement : CfgElementBase
	{
		//------------------------------------------------------------
		//Constants
		//------------------------------------------------------------
		#region private member data
		private	const	string	cstrElementTypeXPath	= "/Element/@type";
		/// <summary>
		/// Type and id are attributes of the root Element node, so every device element subclass
		/// shares these two properties. They are not part of any apply table.
		/// </summary>
		private	const	string	cstrElementIdXPath		= "/Element/@id";
		#endregion

		//------------------------------------------------------------
		//Properties
		//------------------------------------------------------------
		#region public Properties
		public uint uiType {
			get { return getUintValue( cstrElementTypeXPath ); }
			set { setValue( cstrElementTypeXPath, value.ToString() ); }
		}
		public uint uiId {
			get { return getUintValue( cstrElementIdXPath ); }
			set { setValue( cstrElementIdXPath, value.ToString() ); }
		}
		#endregion

		/// <summary>
		/// The class is abstract, so a document reaches this constructor only through subclasses
		/// such as the voice guidance and worktype list elements.
		/// </summary>
		public CfgDvElement(XmlDocument xmlDoc)
			: base(xmlDoc)
		{
		}
	}

	/// <summary>
	/// Device element of voice guidance
	/// </summary>
	public class CfgDvElmtVoiceGuidance : CfgDvElement
	{
		//------------------------------------------------------------
		//Constants
		//------------------------------------------------------------
		#region private member data
		private	const	string	strGuidanceXPath	= "Element/Guidance";
		/// <summary>
		/// Unlike the base class's /Element paths, these paths have no leading slash. They start at
		/// an Element child of whatever node XmlData evaluates them against, and they select
		/// element text rather than attributes.
		/// </summary>
		private	const	string	strSpeedModeXPath	= "Element/SpeedMode";
		private	const	string	strSlowSpeedXPath	= "Element/SlowSpeed";
		private	const	string	strFastSpeedXPath	= "Element/FastSpeed";
		private	const	string	strVolumeLevelXPath	= "Element/VolumeLevel";
		#endregion

		//------------------------------------------------------------
		//Properties
		//------------------------------------------------------------
		#region public Properties
		public uint uiGuidance {
			// Each voice guidance value is the uint text of its own child element. For example,
			// setting a volume level of 5 writes "5".
			get { return getUintValue( strGuidanceXPath ); }
			set { setValue( strGuidanceXPath, value.ToString() ); }
		}
		public uint uiSpeedMode {
			get { return getUintValue( strSpeedModeXPath ); }
			set { setValue( strSpeedModeXPath, value.ToString() ); }
		}
		public uint uiSlowSpeed {
			get { return getUintValue( strSlowSpeedXPath ); }
			set { setValue( strSlowSpeedXPath, value.ToString() ); }
		}
		public uint uiFastSpeed {
			get { return getUintValue( strFastSpeedXPath ); }
			set { setValue( strFastSpeedXPath, value.ToString() ); }
		}
		public uint uiVolumeLevel {
			get { return getUintValue( strVolumeLevelXPath ); }
			set { setValue( strVolumeLevelXPath, value.ToString() ); }
		}
		#endregion

		public CfgDvElmtVoiceGuidance(XmlDocument xmlDoc)
			: base(xmlDoc)
		{
		}
	}

	/// <summary>
	/// Device element of the administrator worktype list
	/// </summary>
	public class CfgDvElmtAdmWorktypeList : CfgDvElement
	{
		//------------------------------------------------------------
		//Constants
		//------------------------------------------------------------
		#region private member data
		private	const	string	strWorktypeListSetupGroupXPath		= "/Element/WorktypeList/WorktypeSetup/@group";
		/// <summary>
		/// The properties named User read and write the fixed attribute, which sits next to the
		/// group attribute on the same element.
		/// </summary>
		private	const	string	strWorktypeListSetupUserXPath		= "/Element/WorktypeList/WorktypeSetup/@fixed";
		private	const	string	strWorktypeListPrimaryWorktypeXPath	= "/Element/WorktypeList/PrimaryWorktype";
		/// <summary>
		/// DisplayWorktypeList carries its own uint text, read by uiWorktypeListDisplay. Its group,
		/// fixed, transferLock and transferValue values are attributes of that same element.
		/// </summary>
		private	const	string	strWorktypeListDisplayXPath			= "/Element/DisplayWorktypeList";
		private	const	string	strWorktypeListDisplayGroupXPath	= "/Element/DisplayWorktypeList/@group";
		private	const	string	strWorktypeListDisplayUserXPath		= "/Element/DisplayWorktypeList/@fixed";
		private	const	string	strTagWorktype						= "Worktype";
		private	const	string	strWorktypeListSetupTransferLockXPath			= "/Element/WorktypeList/WorktypeSetup/@transferLock";
		private	const	string	strWorktypeListDisplayTransferLockXPath			= "/Element/DisplayWorktypeList/@transferLock";
		private	const	string	strWorktypeListSetupWorktypeTransferValueXPath	= "/Element/WorktypeList/WorktypeSetup/@transferValue";
		private	const	string	strWorktypeListDisplayTransferValueXPath		= "/Element/DisplayWorktypeList/@transferValue";
		#endregion

		//------------------------------------------------------------
		//Properties
		//------------------------------------------------------------
		#region public Properties
		public string strWorktypeListSetupGroup {
			// Group and user values stay raw strings with no uint conversion. The lock and
			// transfer values are read and written as uint.
			get { return getValue( strWorktypeListSetupGroupXPath ); }
			set { setValue( strWorktypeListSetupGroupXPath, value ); }
		}
		public string strWorktypeListSetupUser {
			get { return getValue( strWorktypeListSetupUserXPath ); }
			set { setValue( strWorktypeListSetupUserXPath, value ); }
		}
		public uint uiWorktypeListSetupTransferLock {
			get { return getUintValue( strWorktypeListSetupTransferLockXPath ); }
			set { setValue( strWorktypeListSetupTransferLockXPath, value.ToString() ); }
		}
		public uint uiWorktypeListSetupWorktypeTransferValue {
			get { return getUintValue( strWorktypeListSetupWorktypeTransferValueXPath ); }
			set { setValue( strWorktypeListSetupWorktypeTransferValueXPath, value.ToString() ); }
		}
		/// <summary>
		/// The primary worktype is the text of an element under WorktypeList, not an attribute of
		/// WorktypeSetup.
		/// </summary>
		public string strWorktypeListPrimaryWorktype {
			get { return getValue( strWorktypeListPrimaryWorktypeXPath ); }
			set { setValue( strWorktypeListPrimaryWorktypeXPath, value ); }
		}
		public uint uiWorktypeListDisplay {
			get { return getUintValue( strWorktypeListDisplayXPath ); }
			set { setValue( strWorktypeListDisplayXPath, value.ToString() ); }
		}
		public uint uiWorktypeListDisplayTransferLock {
			get { return getUintValue( strWorktypeListDisplayTransferLockXPath ); }
			set { setValue( strWorktypeListDisplayTransferLockXPath, value.ToString() ); }
		}
		public uint uiWorktypeListDisplayTransferValue {
			get { return getUintValue( strWorktypeListDisplayTransferValueXPath ); }
			set { setValue( strWorktypeListDisplayTransferValueXPath, value.ToString() ); }
		}
		public string strWorktypeListDisplayGroup {
			get { return getValue( strWorktypeListDisplayGroupXPath ); }
			set { setValue( strWorktypeListDisplayGroupXPath, value ); }
		}
		public string strWorktypeListDisplayUser {
			get { return getValue( strWorktypeListDisplayUserXPath ); }
			set { setValue( strWorktypeListDisplayUserXPath, value ); }
		}
		#endregion

		public CfgDvElmtAdmWorktypeList(XmlDocument xmlDoc)
			: base(xmlDoc)
		{
		}

		protected override Hashtable GetApplyItems()
		{
			Hashtable htItems = new Hashtable();
			// Keys are property names of this class and values are control names. Each control
			// name covers two properties; for example, btnSetAsDefault covers both the primary
			// worktype and its transfer value. Hashtable.Add throws ArgumentException on a
			// duplicate key, so each property can appear only once. strWorktypeListSetupUser and
			// strWorktypeListDisplayUser are not listed.
			htItems.Add( "strWorktypeListPrimaryWorktype", "btnSetAsDefault" );
			htItems.Add( "uiWorktypeListSetupWorktypeTransferValue", "btnSetAsDefault" );
			htItems.Add( "strWorktypeListSetupGroup", "chkAuthorListLock" );
			htItems.Add( "uiWorktypeListSetupTransferLock", "chkAuthorListLock" );
			htItems.Add( "uiWorktypeListDisplay", "chkShowAuthorList" );
			htItems.Add( "uiWorktypeListDisplayTransferValue", "chkShowAuthorList" );
			htItems.Add( "strWorktypeListDisplayGroup", "chkSelectAuthorLock" );
			htItems.Add( "uiWorktypeListDisplayTransferLock", "chkSelectAuthorLock" );
			return htItems;
		}

		public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
		{
			// Only defers to the base, which still picks up the table above through the virtual
			// GetApplyItems call.
			return base.ApplyMerge(oSrc, masterKey);
		}
	}
}
