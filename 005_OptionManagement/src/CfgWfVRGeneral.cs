/*
 * Maps the voice-recognition option sections of an XML document onto typed properties:
 * CfgWfVRGeneral covers General, CfgWfVRDragon and its subclass CfgWfVRDragonTM cover DNS, and
 * CfgWfVoiceRecognition covers VoiceRecognition. Scalar properties read and write single nodes
 * through the CfgElementBase helpers at fixed XPaths, with numbers kept as decimal text. The two
 * list properties, adaptation rules and DNS user mapping, are parsed afresh from the XML on every
 * read and written back on assignment by regenerating the Rule elements under their list node.
 * Each class's GetApplyItems pairs property names with form control names, and ApplyMerge passes
 * merging to the base class, in the General case after a list merge.
 */
using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	//=======================================================================
	/// <summary>
	/// オプションチェック(WF音声認識設定)：詳細情報格納クラス
	/// </summary>
	//=======================================================================
	public class CfgWfVRGeneral : CfgElementBase
	{
		#region Member Constant

		private const string strEnableVRXPath = "/General/EnableVoiceRecognition/Enable";
		private const string strEnableVRGroupXPath = "/General/EnableVoiceRecognition/@group";
		private const string strEnableVRUserXPath = "/General/EnableVoiceRecognition/@fixed";
		private const string strDoAdaptationXPath = "/General/Adaptation/DoAdaptaion";
		private const string strAdaptationGroupXPath = "/General/Adaptation/@group";
		private const string strAdaptationUserXPath = "/General/Adaptation/@fixed";
		/// <summary>
		/// The four conflict-confirmation flags share one group/fixed attribute pair on the
		/// ConflictConfirmation element.
		/// </summary>
		private const string strConflictConfirmationTCW_XPath = "/General/ConflictConfirmation/TCW";
		private const string strConflictConfirmationVRE_XPath = "/General/ConflictConfirmation/VRE";
		private const string strConflictConfirmationBGVR_XPath = "/General/ConflictConfirmation/BackgroundVR";
		private const string strConflictConfirmationAdapt_XPath = "/General/ConflictConfirmation/Adaptation";
		private const string strConflictConfirmationGroupXPath = "/General/ConflictConfirmation/@group";
		private const string strConflictConfirmationUserXPath = "/General/ConflictConfirmation/@fixed";

		/// <summary>
		/// RuleList is the container that WriteAdaptationRuleList regenerates; the Rule path
		/// selects its children for LoadAdaptationRuleList.
		/// </summary>
		private const string strAdaptationRuleListXPath = "/General/Adaptation/RuleList";
		private const string strAdaptationRuleXPath = "/General/Adaptation/RuleList/Rule";

		/// <summary>
		/// Element and attribute names used when parsing and writing rules. The loaders compare
		/// them with String.Compare, which is case-sensitive, so an element named "authorid" would
		/// not match AuthorID and would be skipped.
		/// </summary>
		private const string strTagRule = "Rule";
		private const string strTagAuthorID = "AuthorID";
		private const string strTagRuleType = "RuleType";
		private const string strTagDestinationFolder = "DestinationFolder";
		private const string strTagAutomatic = "Automatic";
		private const string strTagTemplate = "Template";
		private const string strTagSendDestination = "SendDestination";
		private const string strTagSendType = "SendType";

		private const string strAtrName = "name";
		private const string strAtrEmailAddress = "emailAddress";
		private const string strAtrNotesID = "notesId";
		private const string strAtrNotesAddress = "notesAddressBook";
		private const string strAtrProfile = "profile";
		private const string strTagMailInfo = "MailAddressInfo";
		private const string strTagFtpInfo = "FTPInfo";
		private const string strTagMailReceiver = "MailReceiver";
		private const string strTagToList = "ToList";
		private const string strTagCCList = "CcList";
		private const string strTagBccList = "BccList";
		private const string strTagSubject = "Subject";
		private const string strTagBody = "Body";
		private const string strTagFtpReceiver = "FTPReceiver";
		private const string strTagFtpList = "FTPList";

		private const string strAtrEntryID = "entryId";
		private const string strAtrType = "type";
		private const string strAtrAddress = "address";

		#endregion Member Constant

		#region Member

		/// <summary>
		/// Stored as decimal text under Enable: assigning 1 writes "1", read back through
		/// getUintValue.
		/// </summary>
		public UInt32 uiEnableVR
		{
			get { return ( getUintValue( strEnableVRXPath ) ); }
			set { setValue( strEnableVRXPath, value.ToString() ); }
		}

		public string strEnableVRGroup
		{
			get { return ( getValue( strEnableVRGroupXPath ) ); }
			set { setValue( strEnableVRGroupXPath, value ); }
		}

		public string strEnableVRUser
		{
			get { return ( getValue( strEnableVRUserXPath ) ); }
			set { setValue( strEnableVRUserXPath, value ); }
		}

		public UInt32 uiDoAdaptation
		{
			get { return ( getUintValue( strDoAdaptationXPath ) ); }
			set { setValue( strDoAdaptationXPath, value.ToString() ); }
		}

		public string strAdaptationGroup
		{
			get { return ( getValue( strAdaptationGroupXPath ) ); }
			set { setValue( strAdaptationGroupXPath, value ); }
		}

		public string strAdaptationUser
		{
			get { return ( getValue( strAdaptationUserXPath ) ); }
			set { setValue( strAdaptationUserXPath, value ); }
		}

		public UInt32 uiConflictConfirmationTCW
		{
			get { return (getUintValue( strConflictConfirmationTCW_XPath ) ); }
			set { setValue( strConflictConfirmationTCW_XPath, value.ToString() ); }
		}

		public UInt32 uiConflictConfirmationVRE
		{
			get { return (getUintValue( strConflictConfirmationVRE_XPath ) ); }
			set { setValue( strConflictConfirmationVRE_XPath, value.ToString() ); }
		}

		public UInt32 uiConflictConfirmationBGVR
		{
			get { return (getUintValue( strConflictConfirmationBGVR_XPath ) ); }
			set { setValue( strConflictConfirmationBGVR_XPath, value.ToString() ); }
		}

		public UInt32 uiConflictConfirmationAdapt
		{
			get { return (getUintValue( strConflictConfirmationAdapt_XPath ) ); }
			set { setValue( strConflictConfirmationAdapt_XPath, value.ToString() ); }
		}

		public string strConflictConfirmationGroup
		{
			get { return ( getValue( strConflictConfirmationGroupXPath ) ); }
			set { setValue( strConflictConfirmationGroupXPath, value ); }
		}

		public string strConflictConfirmationUser
		{
			get { return ( getValue( strConflictConfirmationUserXPath ) ); }
			set { setValue( strConflictConfirmationUserXPath, value ); }
		}

		/// <summary>
		/// Backing list; replaced with a new ArrayList on every read of AdaptationRuleList, so it
		/// only reflects the XML as of the last get or set.
		/// </summary>
		private ArrayList  adaptationRuleList = new ArrayList();
		public ArrayList AdaptationRuleList
		{
			// Every get re-parses the Rule nodes into new CfgWfAdaptationRuleDetail objects, so
			// editing an entry of a returned list changes nothing in the XML; the list has to be
			// assigned back through the setter to be saved.
			get
			{
				LoadAdaptationRuleList();
				return adaptationRuleList;
			}
			set
			{
				// A null assignment is ignored, leaving the stored list and the XML as they were;
				// an empty list is accepted and written, so no Rule elements are appended.
				if ( value == null )return;
				adaptationRuleList = value;
				WriteAdaptationRuleList();
			}
		}

		#endregion  Member

		#region Constructor / Destructor

		/// <summary>
		/// Holds nothing but the rule list; every other value lives in xmlDoc through the base
		/// class.
		/// </summary>
		public CfgWfVRGeneral( XmlDocument xmlDoc ) : base( xmlDoc ){}

		#endregion Constructor / Destructor

		#region Method

		/// <summary>
		/// Builds one CfgWfAdaptationRuleDetail per Rule node, in document order. Children are
		/// matched by element name, so their order inside a Rule does not matter; children with
		/// other names are skipped, missing ones leave the detail's defaults, and if a name repeats
		/// the later child wins.
		/// </summary>
		private void LoadAdaptationRuleList()
		{
			adaptationRuleList = new ArrayList();

			XmlNodeList xNodeList = getXmlNodes( strAdaptationRuleXPath );
			foreach ( XmlNode xNode in xNodeList )
			{
				CfgWfAdaptationRuleDetail wfAdaptationRuleDetail = new CfgWfAdaptationRuleDetail();

				XmlNodeList nodes = xNode.ChildNodes;
				foreach ( XmlNode node in nodes )
				{
					if ( String.Compare( node.Name, strTagAuthorID ) == 0 )
					{
						wfAdaptationRuleDetail.AuthorID = node.InnerText;
						continue;
					}

					if ( String.Compare( node.Name, strTagRuleType ) == 0 )
					{
						// RuleType and SendType go through GetType: text "2" becomes 2, while
						// empty or non-numeric text becomes 2147483647 (Int32.MaxValue), which is
						// later written back as that number.
						UInt32 ruleType = GetType( node.InnerText );
						wfAdaptationRuleDetail.RuleType = ruleType;
						continue;
					}

					if ( String.Compare( node.Name, strTagDestinationFolder ) == 0 )
					{
						wfAdaptationRuleDetail.strDestinationFolder = node.InnerText;
						continue;
					}

					if ( String.Compare( node.Name, strTagSendType ) == 0 )
					{
						UInt32 sendType = GetType( node.InnerText );
						wfAdaptationRuleDetail.uiSendType = sendType;
						continue;
					}
					if ( String.Compare( node.Name, strTagMailReceiver ) == 0 )
					{
						SetMailReceiverInfo( ref wfAdaptationRuleDetail, node.ChildNodes );
						continue;
					}

					// FTPReceiver is the last name tested, so no continue follows; all of its
					// FTPList children are flattened into one list.
					if ( String.Compare( node.Name, strTagFtpReceiver ) == 0 )
					{
						ArrayList arrFtpReceiver = GetFTPInfoList( node.ChildNodes );
						wfAdaptationRuleDetail.arrFTPReceiver = arrFtpReceiver;
					}
				}

				adaptationRuleList.Add( wfAdaptationRuleDetail );

			}

		}

		/// <summary>
		/// Regenerates the XML from adaptationRuleList. If the RuleList node is absent it returns
		/// at once, so the assigned list is kept only in memory and the next read of
		/// AdaptationRuleList, which re-parses the XML, will not show it.
		/// </summary>
		private void WriteAdaptationRuleList()
		{
			XmlNode rootNode = getXmlNode( strAdaptationRuleListXPath );
			if ( rootNode == null )return;

			// New elements must come from the document that owns rootNode; AppendChild throws for
			// a node created by another document.
			XmlDocument xmldoc = rootNode.OwnerDocument;

			removeChild( ref rootNode );			

			// foreach casts each entry to CfgWfAdaptationRuleDetail, so the list must hold only
			// that type. Children are written in the fixed order AuthorID, RuleType,
			// DestinationFolder, SendType, MailReceiver, FTPReceiver; the loader does not rely on
			// this order.
			foreach ( CfgWfAdaptationRuleDetail wfAdaptationRuleDetail in adaptationRuleList )
			{
				XmlElement xElementRule = xmldoc.CreateElement( strTagRule );
				rootNode.AppendChild( xElementRule );
				
				XmlElement xElementAuthorID = xmldoc.CreateElement( strTagAuthorID );
				xElementAuthorID.InnerText = wfAdaptationRuleDetail.AuthorID;
				xElementRule.AppendChild( xElementAuthorID );

				XmlElement xElementRuleType = xmldoc.CreateElement( strTagRuleType );
				// Written with ToString, so a rule type that was loaded from unparseable text goes
				// back out as "2147483647".
				xElementRuleType.InnerText = wfAdaptationRuleDetail.RuleType.ToString();
				xElementRule.AppendChild( xElementRuleType );

				XmlElement xElementDesFolder = xmldoc.CreateElement( strTagDestinationFolder );
				{
					xElementDesFolder.InnerText = wfAdaptationRuleDetail.strDestinationFolder;
					xElementRule.AppendChild( xElementDesFolder );
				}

				XmlElement xElementSendType = xmldoc.CreateElement( strTagSendType );
				xElementSendType.InnerText = wfAdaptationRuleDetail.uiSendType.ToString();
				xElementRule.AppendChild( xElementSendType );

				XmlElement xElementMailReceiver = xmldoc.CreateElement( strTagMailReceiver );
				// AppendChild returns the node it appended, so mailReceiverNode is this same new
				// MailReceiver element; ToList, CcList and BccList are then filled from the three
				// receiver lists, followed by Subject and Body, the names SetMailReceiverInfo
				// reads back.
				XmlNode mailReceiverNode = xElementRule.AppendChild( xElementMailReceiver );
				removeChild( ref mailReceiverNode );

				{
					XmlElement xElementToList = xmldoc.CreateElement( strTagToList );
					xElementMailReceiver.AppendChild( xElementToList );

					CreateInfoListXmlElement( xmldoc, wfAdaptationRuleDetail.arrMailToReceiver, xElementToList );
				}

				{
					XmlElement xElementCCList = xmldoc.CreateElement( strTagCCList );
					xElementMailReceiver.AppendChild( xElementCCList );

					CreateInfoListXmlElement( xmldoc, wfAdaptationRuleDetail.arrMailCcReceiver, xElementCCList );
				}

				{
					XmlElement xElementBccList = xmldoc.CreateElement( strTagBccList );
					xElementMailReceiver.AppendChild( xElementBccList );

					CreateInfoListXmlElement( xmldoc, wfAdaptationRuleDetail.arrMailBccReceiver, xElementBccList );
				}

				XmlElement xElementSubject = xmldoc.CreateElement( strTagSubject );
				if ( xElementSubject != null )
				{
					xElementSubject.InnerText = wfAdaptationRuleDetail.strSubject;
					xElementMailReceiver.AppendChild( xElementSubject );
				}

				XmlElement xElementBody = xmldoc.CreateElement( strTagBody );
				if ( xElementBody != null )
				{
					xElementBody.InnerText = wfAdaptationRuleDetail.strBody;
					xElementMailReceiver.AppendChild( xElementBody );
				}

				// FTPReceiver gets a single FTPList child holding one FTPInfo per entry of
				// arrFTPReceiver, the shape GetFTPInfoList expects.
				XmlElement xElementFtpReceiver = xmldoc.CreateElement( strTagFtpReceiver );
				XmlNode ftpReceiverNode = xElementRule.AppendChild( xElementFtpReceiver );
				removeChild( ref ftpReceiverNode );
				{
					XmlElement xELementFtpList = xmldoc.CreateElement( strTagFtpList );
					ftpReceiverNode.AppendChild( xELementFtpList );
					CreateInfoListXmlElement( xmldoc, wfAdaptationRuleDetail.arrFTPReceiver, xELementFtpList );
				}
			}
			
			// The rebuilt node is handed to setXmlNode under the same XPath it was taken from.
			setXmlNode( strAdaptationRuleListXPath, rootNode );
		}


		/// <summary>
		/// Parses unsigned decimal text and falls back to Int32.MaxValue instead of 0 on failure:
		/// "7" gives 7, while "", "-1" or "4294967296" give 2147483647.
		/// </summary>
		private UInt32 GetType( string innerText )
		{
			UInt32 ruleType;
			bool ret = UInt32.TryParse( innerText, out ruleType );
			if ( !ret )
			{
				ruleType = Int32.MaxValue;
			}
			return ruleType;
		}

		/// <summary>
		/// Fills the mail fields of the given detail from MailReceiver's children, matched by name;
		/// a list element absent from the XML leaves the corresponding detail list as it was, and a
		/// repeated name lets the later child win.
		/// </summary>
		private void SetMailReceiverInfo( ref CfgWfAdaptationRuleDetail cfgWfAdaptationRuleDetail, XmlNodeList xNodeList )
		{
			foreach ( XmlNode xNode in xNodeList )
			{
				if ( String.Compare( xNode.Name, strTagToList ) == 0 )
				{
					cfgWfAdaptationRuleDetail.arrMailToReceiver = GetMailAddrInfoList( xNode.ChildNodes );
					continue;
				}

				if ( String.Compare( xNode.Name, strTagCCList ) == 0 )
				{
					cfgWfAdaptationRuleDetail.arrMailCcReceiver = GetMailAddrInfoList( xNode.ChildNodes );
					continue;
				}

				if ( String.Compare( xNode.Name, strTagBccList ) == 0 )
				{
					cfgWfAdaptationRuleDetail.arrMailBccReceiver = GetMailAddrInfoList( xNode.ChildNodes );
					continue;
				}

				if ( String.Compare( xNode.Name, strTagSubject ) == 0 )
				{
					cfgWfAdaptationRuleDetail.strSubject = xNode.InnerText;
					continue;
				}

				if ( String.Compare( xNode.Name, strTagBody ) == 0 )
				{
					cfgWfAdaptationRuleDetail.strBody = xNode.InnerText;
				}

			}
		}

		/// <summary>
		/// Each child node becomes one CfgWfMailAddressInfo whatever its element name, so every
		/// child of a ToList/CcList/BccList counts as an address. Attributes are matched by name,
		/// missing ones keep the object's defaults, and a null node list yields an empty list.
		/// </summary>
		private ArrayList GetMailAddrInfoList( XmlNodeList xMailAddrInfoNodes )
		{
			ArrayList mailAddrInfoList = new ArrayList();

			if ( xMailAddrInfoNodes != null )
			{
				foreach ( XmlNode mailAddrInfoNode in xMailAddrInfoNodes )
				{
					CfgWfMailAddressInfo mailAddressInfo = new CfgWfMailAddressInfo();

					foreach ( XmlAttribute attr in mailAddrInfoNode.Attributes )
					{
						if ( String.Compare( attr.Name, strAtrName ) == 0 )
						{
							mailAddressInfo.strName = attr.Value;
						}
						else if ( String.Compare( attr.Name, strAtrEmailAddress ) == 0 )
						{
							mailAddressInfo.strEmailAddress = attr.Value;
						}
						else if ( String.Compare( attr.Name, strAtrEntryID ) == 0 )
						{
							mailAddressInfo.strEntryId = attr.Value;
						}
						else if ( String.Compare( attr.Name, strAtrNotesID ) == 0 )
						{
							mailAddressInfo.strNotesId = attr.Value;
						}
						else if ( String.Compare( attr.Name, strAtrNotesAddress ) == 0 )
						{
							mailAddressInfo.strNotesAddressBook = attr.Value;
						}
						else if ( String.Compare( attr.Name, strAtrType ) == 0 )
						{
							mailAddressInfo.strType = attr.Value;
						}
						else if ( String.Compare( attr.Name, strAtrProfile ) == 0 )
						{
							// Unlike GetType, a bad profile falls back to 0, because TryParse sets
							// its out value to 0 on failure: "abc" gives 0.
							UInt32 profile = 0;
							UInt32.TryParse( attr.Value, out profile );
							mailAddressInfo.uiProfile = profile;
						}
					}
					mailAddrInfoList.Add( mailAddressInfo );
				}
			}
			return mailAddrInfoList;
		}

		/// <summary>
		/// Only FTPList children are read; if several exist their entries are appended in document
		/// order. Every child of an FTPList becomes one CfgWfFTPInfo regardless of its name, with
		/// name, address and profile taken from its attributes.
		/// </summary>
		private ArrayList GetFTPInfoList( XmlNodeList xNodeList )
		{
			ArrayList ftpInfoList = new ArrayList();
			foreach ( XmlNode xNode in xNodeList )
			{
				if ( String.Compare( xNode.Name, strTagFtpList ) == 0 && xNode.ChildNodes != null )
				{
					foreach ( XmlNode ftpListNode in xNode.ChildNodes )
					{
						CfgWfFTPInfo ftpInfo = new CfgWfFTPInfo();

						foreach ( XmlAttribute attr in ftpListNode.Attributes )
						{
							if ( String.Compare( attr.Name, strAtrName ) == 0 )
							{
								ftpInfo.strName = attr.Value;
							}
							else if ( String.Compare( attr.Name, strAtrAddress ) == 0 )
							{
								ftpInfo.strAddress = attr.Value;
							}
							else if ( String.Compare( attr.Name, strAtrProfile ) == 0 )
							{
								UInt32 profile = 0;
								UInt32.TryParse( attr.Value, out profile );
								ftpInfo.uiProfile = profile;
							}
						}
						ftpInfoList.Add( ftpInfo );
					}
				}
			}

			return ftpInfoList;
		}
		
		/// <summary>
		/// Converts each receiver through CreateInfoXmlElement and appends the result; entries of
		/// any other type yield null and are skipped, as is every entry when xelInfoList is null.
		/// </summary>
		private void CreateInfoListXmlElement( XmlDocument xmlDoc, ArrayList receiverList, XmlElement xelInfoList )
		{		
			XmlElement xelInfo = null;
			foreach ( object receiver in receiverList )
			{
				xelInfo = CreateInfoXmlElement( xmlDoc, receiver );
				if ( xelInfoList != null && xelInfo != null )
				{
					xelInfoList.AppendChild( xelInfo );
				}
			}
		}

		/// <summary>
		/// Dispatches on runtime type, trying mail info before FTP info; anything else, null
		/// included, returns null.
		/// </summary>
		private XmlElement CreateInfoXmlElement( XmlDocument xmlDoc, object info )
		{
			CfgWfMailAddressInfo mailInfo = info as CfgWfMailAddressInfo;
			if ( mailInfo != null )
			{
				XmlElement xelMailInfo = CreateMailAddressInfoXmlElement( xmlDoc, mailInfo );
				return xelMailInfo;
			}

			CfgWfFTPInfo ftpInfo = info as CfgWfFTPInfo;
			if ( ftpInfo != null )
			{
				XmlElement xelFtpInfo = CreateFTPInfoXmlElement( xmlDoc, ftpInfo );
				return xelFtpInfo;
			}

			return null;
		}

		/// <summary>
		/// All seven attributes are written every time, even when a value was absent in the source,
		/// so a load-then-save round trip can add attributes; profile is written as decimal text.
		/// </summary>
		private XmlElement CreateMailAddressInfoXmlElement( XmlDocument xmlDoc, CfgWfMailAddressInfo mailInfo )
		{
			if ( mailInfo == null )return null;

			XmlElement xelMailInfo = xmlDoc.CreateElement( strTagMailInfo );
			if ( xelMailInfo == null )return null;

			xelMailInfo.SetAttribute( strAtrName, mailInfo.strName );
			xelMailInfo.SetAttribute( strAtrEmailAddress, mailInfo.strEmailAddress );
			xelMailInfo.SetAttribute( strAtrEntryID, mailInfo.strEntryId );
			xelMailInfo.SetAttribute( strAtrNotesID, mailInfo.strNotesId );
			xelMailInfo.SetAttribute( strAtrNotesAddress, mailInfo.strNotesAddressBook );
			xelMailInfo.SetAttribute( strAtrType, mailInfo.strType );
			string strProfile = mailInfo.uiProfile.ToString();
			xelMailInfo.SetAttribute( strAtrProfile, strProfile );

			return xelMailInfo;
		}

		/// <summary>
		/// Writes exactly the name, address and profile attributes that GetFTPInfoList reads back.
		/// </summary>
		private XmlElement CreateFTPInfoXmlElement( XmlDocument xmlDoc, CfgWfFTPInfo ftpInfo )
		{
			if ( ftpInfo == null )return null;

			XmlElement xelFtpInfo = xmlDoc.CreateElement( strTagFtpInfo );
			if ( xelFtpInfo == null )return null;

			xelFtpInfo.SetAttribute( strAtrName, ftpInfo.strName );
			xelFtpInfo.SetAttribute( strAtrAddress, ftpInfo.strAddress );
			string strProfile = ftpInfo.uiProfile.ToString();
			xelFtpInfo.SetAttribute( strAtrProfile, strProfile );

			return xelFtpInfo;
		}

		/// <summary>
		/// 本クラスの内部データを、親フォームのオプションテーブルにセットする。
		/// </summary>
		protected override Hashtable GetApplyItems()
		{
			// Keys are property names, values control names. The rule list is paired with
			// "lvwAdaptationRule@Lock" here, while ApplyMerge passes "lvwAdaptationRule" to
			// OptionMergeList.ExecList.
			Hashtable apply = new Hashtable();

			apply.Add( "uiEnableVR", "chkEnableVRF" );
			apply.Add( "strEnableVRGroup", "chkLockEnable" );
			apply.Add( "uiDoAdaptation", "chkDoAdaptation" );
			apply.Add( "strAdaptationGroup", "chkLockAdaptation" );

			apply.Add( "AdaptationRuleList", "lvwAdaptationRule@Lock" );

			return apply;
		}

		/// <summary>
		/// 本クラスの内部データを、親クラスのオプションテーブルにセットする。
		/// </summary>
		/// <param name="oSrc">セット元のデータ</param>
		/// <param name="masterKey">処理対象のオブジェクトHashTable</param>
		/// <returns>True:処理完了</returns>
		public override bool ApplyMerge( CfgElementBase oSrc, Hashtable masterKey )
		{
			// The adaptation-rule list merge runs first, so the base merge runs after ExecList has
			// acted on this object and oSrc.
			OptionMergeList.ExecList( "lvwAdaptationRule", this, oSrc , masterKey );
			
			return ( base.ApplyMerge( oSrc, masterKey ) );
		}

		#endregion Method

	}

	//=======================================================================
	/// <summary>
	/// オプションチェック(WF音声認識設定)：詳細情報格納クラス
	/// </summary>
	//=======================================================================
	public abstract class CfgWfVRDragon : CfgElementBase
	{
		#region Member Constant

		/// <summary>
		/// DNS paths shared by every subclass; the class is abstract, so only a subclass such as
		/// CfgWfVRDragonTM can be created.
		/// </summary>
		private const string strUserModeGroupXPath = "/DNS/UserMode/@group";
		private const string strUserModeUserXPath = "/DNS/UserMode/@fixed";
		private const string strRoamingModeXPath = "/DNS/UserMode/Mode";
		private const string strRoamingPathXPath = "/DNS/UserMode/RoamingPath";
		private const string strDNSConfigGroupXPath = "/DNS/DNSConfig/@group";
		private const string strDNSConfigUserXPath = "/DNS/DNSConfig/@fixed";
		private const string strAlwaysRestartXPath = "/DNS/DNSConfig/AlwaysRestart";
		private const string strSameCPUCoreXPath = "/DNS/DNSConfig/SameCPUCore";

		#endregion Member Constant

		#region Member

		public string strUserModeGroup
		{
			get { return ( getValue( strUserModeGroupXPath ) ); }
			set { setValue( strUserModeGroupXPath, value ); }
		}

		public string strUserModeUser
		{
			get { return ( getValue( strUserModeUserXPath ) ); }
			set { setValue( strUserModeUserXPath, value ); }
		}

		public UInt32 uiRoamingMode
		{
			get { return ( getUintValue( strRoamingModeXPath ) ); }
			set { setValue( strRoamingModeXPath, value.ToString() ); }
		}

		public string strRoamingPath
		{
			get { return ( getValue( strRoamingPathXPath ) ); }
			set { setValue( strRoamingPathXPath, value ); }
		}

		public string strDNSConfigGroup
		{
			get { return ( getValue( strDNSConfigGroupXPath ) ); }
			set { setValue( strDNSConfigGroupXPath, value ); }
		}

		public string strDNSConfigUser
		{
			get { return ( getValue( strDNSConfigUserXPath ) ); }
			set { setValue( strDNSConfigUserXPath, value ); }
		}

		public UInt32 uiAlwaysRestart
		{
			get { return ( getUintValue( strAlwaysRestartXPath ) ) ; }
			set { setValue( strAlwaysRestartXPath, value.ToString() ); }
		}

		public UInt32 uiSameCPUCore
		{
			get { return ( getUintValue( strSameCPUCoreXPath ) ); }
			set { setValue( strSameCPUCoreXPath, value.ToString() ); }
		}

		#endregion  Member
		
		#region Constructor / Destructor

		public CfgWfVRDragon( XmlDocument xmlDoc ) : base( xmlDoc ) {  }

		#endregion
	}

	/// <summary>
	/// Adds the Map section, the author-to-profile mapping list, to the shared DNS settings.
	/// </summary>
	public class CfgWfVRDragonTM : CfgWfVRDragon
	{
		#region Member Constant

		private const string strMapGroupXPath = "/DNS/Map/@group";
		private const string strMapUserXPath = "/DNS/Map/@fixed";
		private const string strMappingListXPath = "/DNS/Map/MappingList";
		private const string strMappingRuleXPath = "/DNS/Map/MappingList/Rule";
		private const string strTagRule = "Rule";
		private const string strxAttributeAuthorID = "authorID";
		private const string strxAttributeDgnProfile = "dgnProfile";
		private const string strxAttributeDicSource = "dicSource";
		private const string strxAttributeDicSourceStr = "dicSourceStr";

		#endregion Member Constant

		#region Member

		/// <summary>
		/// Backing list; the getter clears and refills this same object rather than replacing it.
		/// </summary>
		private ArrayList _cntMappingList = new ArrayList();

		public string strMapGroup
		{
			get { return ( getValue( strMapGroupXPath ) ); }
			set { setValue( strMapGroupXPath, value ); }
		}

		public string strMapUser
		{
			get { return ( getValue( strMapUserXPath ) ); }
			set { setValue( strMapUserXPath, value ); }
		}

		public ArrayList cntMappingList
		{
			get
			{
				// Because Clear reuses the object, a list returned earlier by this getter, or one
				// assigned through the setter, is emptied and refilled with the XML's current
				// rules on each read.
				_cntMappingList.Clear();
				XmlNodeList xNodeList = getXmlNodes( strMappingRuleXPath );
				foreach ( XmlNode xNode in xNodeList )
				{
					CfgWfVRUserMapRule userMapRule = new CfgWfVRUserMapRule();

					// ノードを展開してハッシュに書き込み
					XmlAttributeCollection attributes = xNode.Attributes;
					foreach ( XmlAttribute attribute in attributes )
					{
						if ( String.Compare( attribute.Name, strxAttributeAuthorID ) == 0 )
						{
							userMapRule.strAuthorID = attribute.Value;
							continue;
						}

						if ( String.Compare( attribute.Name, strxAttributeDgnProfile ) == 0 )
						{
							userMapRule.strDnsProfile = attribute.Value;
							continue;
						}

						// authorID, dgnProfile and dicSourceStr are matched by name; every other
						// attribute, dicSource included, falls to the else branch and is parsed
						// into uiDicSource. So dicSource="4" gives 4 and dicSource="x" gives
						// 2147483647, and if several such attributes are present the last one
						// processed wins.
						if ( String.Compare( attribute.Name, strxAttributeDicSourceStr ) == 0 )
						{
							userMapRule.strDicSource = attribute.Value;
						}
						else
						{
							UInt32 dicSource = 0;
							bool ret;
							ret = UInt32.TryParse( attribute.Value, out dicSource );
							if ( !ret )
							{
								dicSource = Int32.MaxValue;
							}
							userMapRule.uiDicSource = dicSource;
						}
					}

					_cntMappingList.Add( userMapRule );
				}
				return _cntMappingList;
			}
			set
			{
				// The list is stored before the node check, so it is kept even when MappingList is
				// absent and no XML is written.
				_cntMappingList = value;

				XmlElement xmlElement;
				XmlAttribute xmlAttribute;
				XmlAttribute xmlAttributeDgnProfile;
				XmlAttribute xmlAttributeDicSource;
				XmlAttribute xmlAttributeDicSourceStr;

				XmlNode rootNode = getXmlNode( strMappingListXPath );
				if ( rootNode == null )return;

				XmlDocument xmldoc = rootNode.OwnerDocument;
				removeChild( ref rootNode );			

				// Each entry must be a CfgWfVRUserMapRule or the foreach cast throws. Every Rule
				// gets all four attributes, with dicSource as decimal text, so the getter parses
				// it back to the same number.
				foreach ( CfgWfVRUserMapRule userMapRule in _cntMappingList )
				{
					xmlElement = xmldoc.CreateElement( strTagRule );
					rootNode.AppendChild( xmlElement );

					// AuthorID属性作成
					xmlAttribute = xmldoc.CreateAttribute( strxAttributeAuthorID );
					xmlAttribute.InnerText = userMapRule.strAuthorID;
					xmlElement.SetAttributeNode( xmlAttribute );

					// DnsProfile属性作成
					xmlAttributeDgnProfile = xmldoc.CreateAttribute( strxAttributeDgnProfile );
					xmlAttributeDgnProfile.InnerText = userMapRule.strDnsProfile;
					xmlElement.SetAttributeNode( xmlAttributeDgnProfile );

					// 辞書属性作成
					xmlAttributeDicSource = xmldoc.CreateAttribute( strxAttributeDicSource );
					xmlAttributeDicSource.InnerText = userMapRule.uiDicSource.ToString();
					xmlElement.SetAttributeNode( xmlAttributeDicSource );

					// 辞書属性(Str)作成
					xmlAttributeDicSourceStr = xmldoc.CreateAttribute( strxAttributeDicSourceStr );
					xmlAttributeDicSourceStr.InnerText = userMapRule.strDicSource;
					xmlElement.SetAttributeNode( xmlAttributeDicSourceStr );
				}
			
				setXmlNode( strMappingListXPath, rootNode );
			}
		}

		#endregion  Member
		
		#region Constructor / Destructor

		public CfgWfVRDragonTM( XmlDocument xmlDoc ) : base( xmlDoc ) { }

		#endregion

		#region Method

		/// <summary>
		/// 本クラスの内部データを、親フォームのオプションテーブルにセットする。
		/// </summary>
		protected override Hashtable GetApplyItems()
		{
			// Only the DNSConfig settings are listed; the UserMode, roaming and Map properties
			// take no part in this table.
			Hashtable apply = new Hashtable();

			apply.Add( "strDNSConfigGroup", "chkLockConfig" );
			apply.Add( "uiAlwaysRestart", "chkAlwaysRestart" );
			apply.Add( "uiSameCPUCore", "chkSameCPU" );

			return apply;
		}

		/// <summary>
		/// 本クラスの内部データを、親クラスのオプションテーブルにセットする。
		/// </summary>
		/// <param name="oSrc">セット元のデータ</param>
		/// <param name="masterKey">処理対象のオブジェクトHashTable</param>
		/// <returns>True:処理完了</returns>
		public override bool ApplyMerge( CfgElementBase oSrc, Hashtable masterKey )
		{
			// No mapping-list merge happens here, unlike CfgWfVRGeneral; the outcome comes wholly
			// from the base ApplyMerge.
			return ( base.ApplyMerge( oSrc, masterKey ) );
		}

		#endregion Method
		
	}

	//=======================================================================
	/// <summary>
	/// オプションチェック(WF音声認識設定)：詳細情報格納クラス
	/// </summary>
	//=======================================================================
	public class CfgWfVoiceRecognition : CfgElementBase
	{
		#region Member Constant

		private const string strRangeXPath = "/VoiceRecognition/Range/Value";
		private const string strRangeGroupXPath = "/VoiceRecognition/Range/@group";
		private const string strRangeUserXPath = "/VoiceRecognition/Range/@fixed";
		private const string strOthersGroupXPath = "/VoiceRecognition/Others/@group";
		private const string strOthersUserXPath = "/VoiceRecognition/Others/@fixed";
		private const string strOthersUseNoiseCancellationXPath = "/VoiceRecognition/Others/UseNoiseCancellation";
		private const string strOthersAutomaticPlaybackXPath = "/VoiceRecognition/Others/AutomaticPlayback";

		#endregion Member Constant

		#region Member

		/// <summary>
		/// Range value stored as decimal text under Range/Value and read back through getUintValue.
		/// </summary>
		public UInt32 uiRange
		{
			get { return ( getUintValue( strRangeXPath ) ); }
			set { setValue( strRangeXPath, value.ToString() ); }
		}

		public string strRangeGroup
		{
			get { return ( getValue( strRangeGroupXPath ) ); }
			set { setValue( strRangeGroupXPath, value ); }
		}

		public string strRangeUser
		{
			get { return ( getValue( strRangeUserXPath ) ); }
			set { setValue( strRangeUserXPath, value ); }
		}

		public string strOthersGroup
		{
			get { return ( getValue( strOthersGroupXPath ) ); }
			set { setValue( strOthersGroupXPath, value ); }
		}

		public string strOthersUser
		{
			get { return ( getValue( strOthersUserXPath ) ); }
			set { setValue( strOthersUserXPath, value ); }
		}

		public UInt32 uiOthersUseNoiseCancellation
		{
			get { return ( getUintValue( strOthersUseNoiseCancellationXPath ) ); }
			set { setValue( strOthersUseNoiseCancellationXPath, value.ToString() ); }
		}

		public UInt32 uiOthersAutomaticPlayback
		{
			get { return ( getUintValue( strOthersAutomaticPlaybackXPath ) ); }
			set { setValue( strOthersAutomaticPlaybackXPath, value.ToString() ); }
		}

		#endregion  Member
		
		#region Constructor

		public CfgWfVoiceRecognition( XmlDocument xmlDoc ) : base( xmlDoc ) { }

		#endregion Constructor

		#region Method
		
		/// <summary>
		/// 本クラスの内部データを、親フォームのオプションテーブルにセットする。
		/// </summary>
		protected override Hashtable GetApplyItems()
		{
			// Five of the seven properties are listed; strRangeUser and strOthersUser are left
			// out.
			Hashtable apply = new Hashtable();

			apply.Add( "uiRange", "pnlRange" );
			apply.Add( "strRangeGroup" ,"chkLockRange" );
			apply.Add( "uiOthersUseNoiseCancellation", "chkUseNoise" );
			apply.Add( "uiOthersAutomaticPlayback", "chkPlay" );
			apply.Add( "strOthersGroup", "chkLockOthers" );

			return apply;
		}

		/// <summary>
		/// 本クラスの内部データを、親クラスのオプションテーブルにセットする。
		/// </summary>
		/// <param name="oSrc">セット元のデータ</param>
		/// <param name="masterKey">処理対象オブジェクトのHashTable</param>
		/// <returns>True:処理完了</returns>
		public override bool ApplyMerge( CfgElementBase oSrc, Hashtable masterKey )
		{
			// Merging comes wholly from CfgElementBase.ApplyMerge.
			return ( base.ApplyMerge( oSrc, masterKey ) );
		}

		#endregion Method

	}
}
