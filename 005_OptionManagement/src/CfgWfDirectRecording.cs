/*
 * Maps the direct-recording options of an XML document to typed properties. Most properties make
 * one getUintValue, getValue or setValue call on a fixed XPath under /DirectRecording, and nearly
 * every option has group and fixed attribute strings on its parent element. The file-name format
 * list is the exception: it is rebuilt as CfgWfRenameFormat objects on each read and rewritten as
 * Format elements on each write. GetApplyItems lists which properties take part in the inherited
 * apply and merge logic, and ApplyMerge defers to the base class.
 */
using System.Xml;

namespace OptionManagement
{

	/// <summary>
	/// Class for CfgWfDirectRecording.
	/// </summary>
	public class CfgWfDirectRecording : CfgElementBase
	{
		//Path.
		private const string strAudioFormatXPath = "/DirectRecording/RecordingFormat/Format";
		/// <summary>
		/// Each Group property reads the group attribute and each User property reads the fixed
		/// attribute of the same element, both as raw strings.
		/// </summary>
		private const string strAudioFormatGroupXPath = "/DirectRecording/RecordingFormat/@group";
		private const string strAudioFormatUserXPath = "/DirectRecording/RecordingFormat/@fixed";
		private const string strFileNameGroupXPath = "/DirectRecording/FileName/@group";
		private const string strFileNameUserXPath = "/DirectRecording/FileName/@fixed";
		/// <summary>
		/// The Format path selects every Format child of FormatList for reading; FormatList itself
		/// is the node rebuilt on writing.
		/// </summary>
		private const string strFileNameFormatXPath = "/DirectRecording/FileName/FormatList/Format";
		private const string strFileNameXPath = "/DirectRecording/FileName/FormatList";
		private const string strFileNameFormatSeparatorXPath = "/DirectRecording/FileName/Separator";
		private const string strDestinationFolderGroupXPath = "/DirectRecording/DestinationFolder/@group";
		private const string strDestinationFolderUserXPath = "/DirectRecording/DestinationFolder/@fixed";
		private const string strDestinationFolderFolderXPath = "/DirectRecording/DestinationFolder/Folder";
		private const string strPromptOptionGroupXPath = "/DirectRecording/PromptOption/@group";
		private const string strPromptOptionUserXPath = "/DirectRecording/PromptOption/@fixed";
		private const string strPromptOptionStartedXPath = "/DirectRecording/PromptOption/PromptForJobDataWhenDirectRecordingIsStarted";
		private const string strPromptOptionFinishedXPath = "/DirectRecording/PromptOption/PromptForConfirmationWhenDirectRecordingIsFinished";
		private const string strVoiceCommentGroupXPath = "/DirectRecording/VoiceComment/@group";
		private const string strVoiceCommentUserXPath = "/DirectRecording/VoiceComment/@fixed";
		private const string strVoiceCommentVerbalCommentXPath = "/DirectRecording/VoiceComment/VerbalComment";
		private const string strVoiceCommentInstructionCommentXPath = "/DirectRecording/VoiceComment/InstructionComment";
		private const string strVCVAGroupXPath = "/DirectRecording/VCVA/@group";
		private const string strVCVAUserXPath = "/DirectRecording/VCVA/@fixed";
		private const string strVCVAActivateVCVAXPath = "/DirectRecording/VCVA/ActivateVCVA";
		private const string strVCVALevelXPath = "/DirectRecording/VCVA/Level";
		private const string strStartOptionXPath = "/DirectRecording/StartOption/WithoutMainWindow";
		private const string strStartOptionGroupXPath = "/DirectRecording/StartOption/@group";
		private const string strStartOptionUserXPath = "/DirectRecording/StartOption/@fixed";
		private const string strButtonFunctionXPath = "/DirectRecording/ButtonFunction/ChangeREVtoREW";
		private const string strButtonFunctionRecWhileButtonPressedXPath = "/DirectRecording/ButtonFunction/RecWhileButtonPressed";
		private const string strButtonFunctionGroupXPath = "/DirectRecording/ButtonFunction/@group";
		private const string strButtonFunctionUserXPath = "/DirectRecording/ButtonFunction/@fixed";
		private const string strNewButtonGroupXPath = "/DirectRecording/NewButton/@group";
		private const string strNewButtonUserXPath = "/DirectRecording/NewButton/@fixed";
		private const string strNewButtonValueXPath = "/DirectRecording/NewButton/Value";
		/// <summary>
		/// Element and attribute names used when rewriting the format list. The getter matches
		/// enable and type by name and treats any other attribute as the order.
		/// </summary>
		private const string strTagFileNameFormat = "Format";
		private const string strxAttributeEnable = "enable";
		private const string strxAttributeType = "type";
		private const string strxAttributeOrder = "order";

		//property.
		public uint uiAudioFormat
		{
			// Reads the Format text under RecordingFormat as a uint through the base class; the
			// setter writes its decimal string.
			get { return getUintValue(strAudioFormatXPath); }
			set { setValue(strAudioFormatXPath, value.ToString()); }
		}
		public string strAudioFormatGroup
		{
			get { return getValue(strAudioFormatGroupXPath); }
			set { setValue(strAudioFormatGroupXPath, value); }
		}
		public string strAudioFormatUser
		{
			get { return getValue(strAudioFormatUserXPath); }
			set { setValue(strAudioFormatUserXPath, value); }
		}
		public string strFileNameGroup
		{
			get { return getValue(strFileNameGroupXPath); }
			set { setValue(strFileNameGroupXPath, value); }
		}
		public string strFileNameUser
		{
			get { return getValue(strFileNameUserXPath); }
			set { setValue(strFileNameUserXPath, value); }
		}
		/// <summary>
		/// The cached list returned by arrFileNameFomat's getter. The getter clears and refills
		/// this same instance, and the setter replaces it with the caller's list.
		/// </summary>
		private System.Collections.ArrayList _arrFileName = new System.Collections.ArrayList();
		public System.Collections.ArrayList arrFileNameFomat
		{
			get
			{
				// Clearing first stops entries from an earlier read from piling up. One
				// CfgWfRenameFormat is added per Format node, in document order.
				_arrFileName.Clear();
				XmlNodeList oNodeList = getXmlNodes(strFileNameFormatXPath);
				foreach( XmlNode oNode in oNodeList )
				{
					CfgWfRenameFormat cls = new CfgWfRenameFormat();
					XmlAttributeCollection atr = oNode.Attributes;
					foreach( XmlAttribute a in atr)
					{
						// Names are compared case-sensitively, so Enable or TYPE would fall
						// through to the order branch.
						if(string.Compare( a.Name, strxAttributeEnable ) == 0 )
						{
							uint uiVal = 0;
							if(!uint.TryParse( a.Value, out uiVal))
								uiVal = 0x7fffffff;
							cls.uiEnable = uiVal;
						}
						else if(string.Compare( a.Name, strxAttributeType ) == 0 )
						{
							uint uiVal = 0;
							if(!uint.TryParse( a.Value, out uiVal))
								uiVal = 0x7fffffff;
							cls.uiType = uiVal;
						}
						else
						{
							// Any attribute other than enable or type lands here, so an extra
							// attribute on a Format node overwrites uiOrder, and the last such
							// attribute wins.
							uint uiVal = 0;
							if(!uint.TryParse( a.Value, out uiVal))
								uiVal = 0x7fffffff;
							cls.uiOrder = uiVal;
						}

					}
					_arrFileName.Add(cls);
				}
				return _arrFileName;
			}
			set
			{
				_arrFileName = value;
				// The FormatList node must exist, because OwnerDocument is read from it without a
				// null check. The new elements are created in that document so they can be
				// appended to it.
				XmlNode xmlBaseNode = getXmlNode(strFileNameXPath);
				XmlDocument doc = xmlBaseNode.OwnerDocument;
				//Delete Foemat Node
				removeChild(ref xmlBaseNode);
				// Every item must be a CfgWfRenameFormat, since the foreach casts each element. An
				// empty list leaves FormatList with no Format children.
				foreach (CfgWfRenameFormat cls in _arrFileName)
				{
					//Add
					XmlElement eleFormatNode = doc.CreateElement(strTagFileNameFormat);
					xmlBaseNode.AppendChild( eleFormatNode );

					// Attributes are written as enable, type and order, the three names the getter
					// reads back, each as the decimal text of the uint.
					XmlAttribute xmlAttrEnable = doc.CreateAttribute( strxAttributeEnable );
					xmlAttrEnable.InnerText = cls.uiEnable.ToString();
					eleFormatNode.SetAttributeNode( xmlAttrEnable );

					XmlAttribute xmlAttrType = doc.CreateAttribute( strxAttributeType );
					xmlAttrType.InnerText = cls.uiType.ToString();
					eleFormatNode.SetAttributeNode( xmlAttrType );

					XmlAttribute xmlAttrOrder = doc.CreateAttribute( strxAttributeOrder );
					xmlAttrOrder.InnerText = cls.uiOrder.ToString();
					eleFormatNode.SetAttributeNode( xmlAttrOrder );
				}
				// The rebuilt node is handed back to the base class at the same path after all its
				// children are appended.
				setXmlNode( strFileNameXPath, xmlBaseNode);
			}
		}
		/// <summary>
		/// The separator is stored as a number under FileName/Separator, apart from the FormatList
		/// entries.
		/// </summary>
		public uint uiFileNameFormatSeparator
		{
			get { return getUintValue(strFileNameFormatSeparatorXPath); }
			set { setValue(strFileNameFormatSeparatorXPath, value.ToString()); }
		}
		public string strDestinationFolderGroup
		{
			get { return getValue(strDestinationFolderGroupXPath); }
			set { setValue(strDestinationFolderGroupXPath, value); }
		}
		public string strDestinationFolderUser
		{
			get { return getValue(strDestinationFolderUserXPath); }
			set { setValue(strDestinationFolderUserXPath, value); }
		}
		public string strDestinationFolder
		{
			get { return getValue(strDestinationFolderFolderXPath); }
			set { setValue(strDestinationFolderFolderXPath, value); }
		}
		public string strPromptOptionGroup
		{
			get { return getValue(strPromptOptionGroupXPath); }
			set { setValue(strPromptOptionGroupXPath, value); }
		}
		public string strPromptOptionUser
		{
			get { return getValue(strPromptOptionUserXPath); }
			set { setValue(strPromptOptionUserXPath, value); }
		}
		public uint uiPromptOptionStarted
		{
			get { return getUintValue(strPromptOptionStartedXPath); }
			set { setValue(strPromptOptionStartedXPath, value.ToString()); }
		}
		public uint uiPromptOptionFinished
		{
			get { return getUintValue(strPromptOptionFinishedXPath); }
			set { setValue(strPromptOptionFinishedXPath, value.ToString()); }
		}
		public string strVoiceCommentGroup
		{
			get { return getValue(strVoiceCommentGroupXPath); }
			set { setValue(strVoiceCommentGroupXPath, value); }
		}
		public string strVoiceCommentUser
		{
			get { return getValue(strVoiceCommentUserXPath); }
			set { setValue(strVoiceCommentUserXPath, value); }
		}
		public uint uiVoiceCommentVerbalComment
		{
			get { return getUintValue(strVoiceCommentVerbalCommentXPath); }
			set { setValue(strVoiceCommentVerbalCommentXPath, value.ToString()); }
		}
		public uint uiVoiceCommentInstructionComment
		{
			get { return getUintValue(strVoiceCommentInstructionCommentXPath); }
			set { setValue(strVoiceCommentInstructionCommentXPath, value.ToString()); }
		}
		public string strVCVAGroup
		{
			get { return getValue(strVCVAGroupXPath); }
			set { setValue(strVCVAGroupXPath, value); }
		}
		public string strVCVAUser
		{
			get { return getValue(strVCVAUserXPath); }
			set { setValue(strVCVAUserXPath, value); }
		}
		/// <summary>
		/// ActivateVCVA and Level are two independent uint values under VCVA; no range is enforced
		/// on the level here.
		/// </summary>
		public uint uiVCVAActivateVCVA
		{
			get { return getUintValue(strVCVAActivateVCVAXPath); }
			set { setValue(strVCVAActivateVCVAXPath, value.ToString()); }
		}
		public uint uiVCVALevel
		{
			get { return getUintValue(strVCVALevelXPath); }
			set { setValue(strVCVALevelXPath, value.ToString()); }
		}
		public uint uiStartOption
		{
			get { return getUintValue(strStartOptionXPath); }
			set { setValue(strStartOptionXPath, value.ToString()); }
		}
		public string strStartOptionGroup
		{
			get { return getValue(strStartOptionGroupXPath); }
			set { setValue(strStartOptionGroupXPath, value); }
		}
		public string strStartOptionUser
		{
			get { return getValue(strStartOptionUserXPath); }
			set { setValue(strStartOptionUserXPath, value); }
		}
		public uint uiButtonFunction
		{
			get { return getUintValue(strButtonFunctionXPath); }
			set { setValue(strButtonFunctionXPath, value.ToString()); }
		}
		public uint uiRecWhileButtonPressed
		{
			get { return getUintValue(strButtonFunctionRecWhileButtonPressedXPath); }
			set { setValue(strButtonFunctionRecWhileButtonPressedXPath, value.ToString()); }
		}
		public string strButtonFunctionGroup
		{
			get { return getValue(strButtonFunctionGroupXPath); }
			set { setValue(strButtonFunctionGroupXPath, value); }
		}
		public string strButtonFunctionUser
		{
			get { return getValue(strButtonFunctionUserXPath); }
			set { setValue(strButtonFunctionUserXPath, value); }
		}
		public string strNewButtonGroup
		{
			get { return getValue(strNewButtonGroupXPath); }
			set { setValue(strNewButtonGroupXPath, value); }
		}
		public string strNewButtonUser
		{
			get { return getValue(strNewButtonUserXPath); }
			set { setValue(strNewButtonUserXPath, value); }
		}
		public uint uiNewButtonValue
		{
			get { return getUintValue(strNewButtonValueXPath); }
			set { setValue(strNewButtonValueXPath, value.ToString()); }
		}

		/// <summary>
		/// All option values live in xmlDoc, held by the base class; this class keeps only the
		/// format-list cache.
		/// </summary>
		public CfgWfDirectRecording(XmlDocument xmlDoc)
			: base(xmlDoc)
		{
		}

		/// <summary>
		/// Builds a new table on each call, mapping each property name, spelled as declared
		/// (including arrFileNameFomat), to a second name string. Values may repeat:
		/// arrFileNameFomat and uiFileNameFormatSeparator share txtFileNameFormat. Keys must be
		/// unique, as Hashtable.Add throws on a duplicate. The User properties that read the fixed
		/// attributes, such as strAudioFormatUser, are not listed.
		/// </summary>
		protected override System.Collections.Hashtable GetApplyItems()
		{
			System.Collections.Hashtable ht = new System.Collections.Hashtable();
			ht.Add("uiAudioFormat", "txtRecordingFormat");
			ht.Add("strAudioFormatGroup", "chkLockRecordingFormat");
			ht.Add("arrFileNameFomat", "txtFileNameFormat");
			ht.Add("uiFileNameFormatSeparator", "txtFileNameFormat");
			ht.Add("strFileNameGroup", "chkLockFileName");
			ht.Add("strDestinationFolder", "txtDestinationFolder");
			ht.Add("strDestinationFolderGroup", "chkLockFolder");
			ht.Add("uiPromptOptionStarted", "chkJobData");
			ht.Add("uiPromptOptionFinished", "chkConfirmation");
			ht.Add("strPromptOptionGroup", "chkLockPrompt");
			ht.Add("uiVoiceCommentVerbalComment", "chkVerbal");
			ht.Add("uiVoiceCommentInstructionComment", "chkInstruction");
			ht.Add("strVoiceCommentGroup", "chkLockVoiceComment");
			ht.Add("uiStartOption", "chkStartOption");
			ht.Add("strStartOptionGroup", "chkLockStartOption");
			ht.Add("uiVCVAActivateVCVA", "chkActivateVCVA");
			ht.Add("uiVCVALevel", "trbVCVA");
			ht.Add("strVCVAGroup", "chkLockVCVA");
			ht.Add("uiButtonFunction", "chkButtonfunction");
			ht.Add("uiRecWhileButtonPressed", "chkRecWhileButtonPressed");
			ht.Add("strButtonFunctionGroup", "chkLockButtonfunc");
			ht.Add("uiNewButtonValue", "pnlNewBtnOpe");
			ht.Add("strNewButtonGroup", "chkLockNewBtnOpe");

			return ht;
		}

		/// <summary>
		/// Returns the base merge result unchanged; nothing specific to direct recording is merged
		/// here.
		/// </summary>
		public override bool ApplyMerge(CfgElementBase oSrc, System.Collections.Hashtable masterKey)
		{
			bool retValue = base.ApplyMerge(oSrc, masterKey);

			return retValue;
		}
	}
}
