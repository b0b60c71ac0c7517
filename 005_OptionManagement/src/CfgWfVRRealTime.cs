/*
 * Exposes the Real-time section of a configuration XmlDocument as typed properties. Each property
 * is bound to a fixed XPath and read or written through the base helpers getValue, getUintValue
 * and setValue. Numeric settings are written to the XML as decimal text and parsed back as uint.
 * The file-name format list is the one structured setting: its getter builds CfgWfRenameFormat
 * objects from the Format elements under FormatList, and its setter replaces those elements from a
 * list. GetApplyItems pairs property names with string keys for the base class, and ApplyMerge
 * defers entirely to the base implementation.
 */
using System.Linq;
using System.Xml;
using System.Collections;
namespace OptionManagement
{
	public class CfgWfVRRealTime : CfgElementBase
	{
        /// Path to ProgramOptions.xml
		#region ProgramOptions.Define the xml xpath from xml
		const string strFileNameGroupXPath				= "/Real-time/FileName/@group";
		const string strFileNameUserXPath				= "/Real-time/FileName/@fixed";
        /// <summary>
        /// The Format path selects every Format element and is used only for reading. The
        /// FormatList path below selects their common parent, which is the node the setter
        /// rebuilds.
        /// </summary>
        const string strFileNameFormatXPath             = "/Real-time/FileName/FormatList/Format";
        const string strFileNameXPath                   = "/Real-time/FileName/FormatList";
        const string strFileNameFormatSeparatorXPath    = "/Real-time/FileName/Separator";

        const string strDestinationFolderGroupXPath		= "/Real-time/DestinationFolder/@group";
		const string strDestinationFolderUserXPath		= "/Real-time/DestinationFolder/@fixed";
		const string strDestinationFolderFolderXPath	= "/Real-time/DestinationFolder/Folder";
		const string strPromptOptionGroupXPath			= "/Real-time/PromptOption/@group";
		const string strPromptOptionUserXPath			= "/Real-time/PromptOption/@fixed";
		const string strPromptJobDataXPath				= "/Real-time/PromptOption/JobData";
		const string strVREditorGroupXPath				= "/Real-time/VREditor/@group";
		const string strVREditorUserXPath				= "/Real-time/VREditor/@fixed";
		const string strEnableBorderXPath				= "/Real-time/VREditor/EnableBorder";
        const string strBorderBasicXPath                = "/Real-time/VREditor/BorderColor/Basic";
        const string strBorderCustomXPath               = "/Real-time/VREditor/BorderColor/Custom";
        const string strBorderColorSleepBasicXPath      = "/Real-time/VREditor/BorderColorSleep/Basic";
        const string strBorderColorSleepCustomXPath     = "/Real-time/VREditor/BorderColorSleep/Custom";

		#endregion

		#region Data acquisition method
		//File name lock flag
		public string strFileNameGroup
		{
			get
			{
				return this.getValue(strFileNameGroupXPath);
			}
			set
			{
				setValue(strFileNameGroupXPath, value);
			}
		}
		//File name user lock flag
		public string strFileNameUser
		{
			get
			{
				return this.getValue(strFileNameUserXPath);
			}
			set
			{
				setValue(strFileNameUserXPath, value);
			}
		}
        //File name setting structure

        // tag name
        private const string strTagFileNameFormat                            = "Format";

        // attribute name
        private const string strxAttributeEnable                             = "enable";
        /// <summary>
        /// These three attribute names are matched when Format elements are read and used again
        /// when they are written, so renaming one changes both the XML that is written and what is
        /// recognised on read.
        /// </summary>
        private const string strxAttributeType                               = "type";
        private const string strxAttributeOrder                              = "order";

        public ArrayList arrFileNameFomrat
        {
            get
            {
                // The getter refills the same ArrayList instance on every call. After the setter
                // has stored a caller's list, this Clear empties that very list before refilling
                // it. The result therefore always mirrors the document, and edits made to a
                // returned list are lost unless they are passed back through the setter.
                this._arrFileName.Clear();

        		// Each matched Format element becomes one CfgWfRenameFormat, added in document
        		// order.
        		XmlNodeList xmlNodeList = this.getXmlNodes(strFileNameFormatXPath);
				foreach (XmlNode xmlNode in xmlNodeList)
				{
                    CfgWfRenameFormat oRenameFormat = new CfgWfRenameFormat();
					XmlAttributeCollection xmlAttributes = xmlNode.Attributes;
					foreach(XmlAttribute xmlAttribute in xmlAttributes)
					{
						// The comparison is case-sensitive, so an attribute spelled Enable does
						// not match here and falls through to the order branch.
						if(string.Compare(xmlAttribute.Name, CfgWfVRRealTime.strxAttributeEnable) == 0)
						{
							uint uiEnable;
                            // Text that does not parse as a uint, such as "abc" or "-1", falls
                            // back to 0x7FFFFFFF, while "3" gives 3.
                            if (!uint.TryParse(xmlAttribute.Value, out uiEnable))
							{
	                            uiEnable = 0x7FFFFFFF;
							}
                            oRenameFormat.uiEnable = uiEnable;
						}
                        else if(string.Compare(xmlAttribute.Name, CfgWfVRRealTime.strxAttributeType) == 0)
						{
							uint uiType;
                            if (!uint.TryParse(xmlAttribute.Value, out uiType))
							{
								uiType = 0x7FFFFFFF;
							}
                            oRenameFormat.uiType = uiType;
                            
						}
						else
						{
							// Every attribute other than enable and type is parsed here into
							// uiOrder. A field whose attribute is absent from the element keeps
							// whatever value it had when the object was constructed.
							uint uiOrder;
                            if (!uint.TryParse(xmlAttribute.Value, out uiOrder))
                            {
                                uiOrder = 0x7FFFFFFF;
                            }
                            oRenameFormat.uiOrder = uiOrder;
                           
						}
					}

					this._arrFileName.Add(oRenameFormat);
				}
				
				return this._arrFileName;
			}
			set
			{
				#region XML Data Conversion
                // Update internal data
				this._arrFileName = value;
                
                XmlElement xmlNewElement;
                XmlAttribute xmlNewAttribute;
                XmlAttribute xmlNewAttribute2;
                XmlAttribute xmlNewAttribute3;
                // The existing FormatList node is needed both as the parent for the new children
                // and to reach its OwnerDocument, because nodes must be created by the document
                // that will hold them. If the path matches nothing, OwnerDocument is read on null
                // and throws.
                XmlNode xmlNode = this.getXmlNode(strFileNameXPath);
                XmlDocument xml = xmlNode.OwnerDocument;                

                // Delete existing xml
                this.removeChild(ref xmlNode);
                
                // Create xml from array.
                foreach (CfgWfRenameFormat oRenameFormat in this._arrFileName)
                {
                    // The foreach casts each item to CfgWfRenameFormat, so an item of another type
                    // throws InvalidCastException after the earlier items have already been
                    // appended. For example, an item with uiEnable 1, uiType 2 and uiOrder 0 is
                    // written as a Format element with enable="1", type="2" and order="0". An
                    // empty list appends nothing.
                    xmlNewElement = xml.CreateElement(strTagFileNameFormat);
                    xmlNode.AppendChild(xmlNewElement);
                    xmlNewAttribute = xml.CreateAttribute(strxAttributeEnable);
                    xmlNewAttribute.InnerText = oRenameFormat.uiEnable.ToString();
                    xmlNewElement.SetAttributeNode(xmlNewAttribute);
                    xmlNewAttribute2 = xml.CreateAttribute(strxAttributeType);
                    xmlNewAttribute2.InnerText = oRenameFormat.uiType.ToString();
                    xmlNewElement.SetAttributeNode(xmlNewAttribute2);
                    xmlNewAttribute3 = xml.CreateAttribute(strxAttributeOrder);
                    xmlNewAttribute3.InnerText = oRenameFormat.uiOrder.ToString();
                    xmlNewElement.SetAttributeNode(xmlNewAttribute3);                    
                }
                // XML file update
                this.setXmlNode(strFileNameXPath, xmlNode);
				#endregion
			}
        }
        //File name setting type
        public uint uiFileNameFormatSeparator
        {
            get
            {
                // The separator is stored as the decimal text of the uint under the Separator
                // element, the same round trip that every uint property below uses.
                return this.getUintValue(strFileNameFormatSeparatorXPath);
            }
            set
            {
                this.setValue(strFileNameFormatSeparatorXPath, value.ToString());
            }
        }

		//Save destination folder lock flag
		public string strDestinationFolderGroup
		{
			get
			{
				return this.getValue(strDestinationFolderGroupXPath);
			}
			set
			{
				setValue(strDestinationFolderGroupXPath, value);
			}
		}
		//Save destination folder user lock flag
		public string strDestinationFolderUser
		{
			get
			{
				return this.getValue(strDestinationFolderUserXPath);
			}
			set
			{
				setValue(strDestinationFolderUserXPath, value);
			}
		}
		//Save destination folder
		public string strDestinationFolder
		{
			get
			{
				return this.getValue(strDestinationFolderFolderXPath);
			}
			set
			{
				setValue(strDestinationFolderFolderXPath, value);
			}
		}
		//Post-processing prompt lock flag
		public string strPromptOptionGroup
		{
			get
			{
				return this.getValue(strPromptOptionGroupXPath);
			}
			set
			{
				setValue(strPromptOptionGroupXPath, value);
			}
		}
		//Post-processing prompt user lock flag
		public string strPromptOptionUser
		{
			get
			{
				return this.getValue(strPromptOptionUserXPath);
			}
			set
			{
				setValue(strPromptOptionUserXPath, value);
			}
		}
		//Job data after real-time recording
		public uint uiPromptJobData
		{
			get
			{
				return this.getUintValue(strPromptJobDataXPath);
			}
			set
			{
				setValue(strPromptJobDataXPath, value.ToString());
			}
		}
		//Real-Time VR Editor lock flag
		public string strVREditorGroup
		{
			get
			{
				return this.getValue(strVREditorGroupXPath);
			}
			set
			{
				setValue(strVREditorGroupXPath, value);
			}
		}
		//Real-Time VR Editor lock user flag
		public string strVREditorUser
		{
			get
			{
				return this.getValue(strVREditorUserXPath);
			}
			set
			{
				setValue(strVREditorUserXPath, value);
			}
		}
		//VR editor window border color change enabled
		public uint uiEnableBorderColor
		{
			get
			{
				return this.getUintValue(strEnableBorderXPath);
			}
			set
			{
				setValue(strEnableBorderXPath, value.ToString());
			}
		}
		//VR editor window border color Standard, Set color
		public uint uiBasicBorderColor
		{
			get
			{
				return this.getUintValue(strBorderBasicXPath);
			}
			set
			{
				// The colour is kept as an unsigned number and written as decimal text, so 255 is
				// stored as "255".
				setValue(strBorderBasicXPath, value.ToString());
			}
		}
        //VR editor window border color Custom, Set color
        public uint uiBorderColorCustom
        {
            get
            {
                return this.getUintValue(strBorderCustomXPath);
            }
            set
            {
                setValue(strBorderCustomXPath, value.ToString());
            }
        }

        //VR editor window sleep border color Standard, Set color
        public uint uiBorderColorSleepBasic
        {
            get
            {
                return this.getUintValue(strBorderColorSleepBasicXPath);
            }
            set
            {
                setValue(strBorderColorSleepBasicXPath, value.ToString());
            }
        }
        //VR editor window sleep border color Custom, Set color
        public uint uiBorderSleepColorCustom
        {
            get
            {
                return this.getUintValue(strBorderColorSleepCustomXPath);
            }
            set
            {
                setValue(strBorderColorSleepCustomXPath, value.ToString());
            }
        }

		#endregion
	
		#region Constructor/Destructor
		//----------Constructor/Destructor-------------
		//Constructor
		public CfgWfVRRealTime(XmlDocument xmlDoc)
			:base(xmlDoc)
		{
			return;
		}
		#endregion

        /// <summary>
        /// This backing list is shared by the getter and setter of arrFileNameFomrat. It holds
        /// either the result of the last read or the list passed to the last write.
        /// </summary>
        private ArrayList _arrFileName = new ArrayList();

        protected override Hashtable GetApplyItems()
        {
            // A new table is built on each call, mapping 13 property names of this class to string
            // keys. Several properties share a key; for example, both normal border colour
            // properties map to cboColor. None of the four properties ending in User has an entry.
            // Adding a property name twice would make Hashtable.Add throw ArgumentException.
            Hashtable oApplyItemTable = new Hashtable();

            oApplyItemTable.Add("strFileNameGroup", "chkLockFileName");
            oApplyItemTable.Add("arrFileNameFomrat", "txtFileNameFormat");
            oApplyItemTable.Add("uiFileNameFormatSeparator", "txtFileNameFormat");
            oApplyItemTable.Add("strDestinationFolderGroup", "chkLockFolder");
            oApplyItemTable.Add("strDestinationFolder", "txtDestinationFolder");
            oApplyItemTable.Add("strPromptOptionGroup", "chkLockPromptOption");
            oApplyItemTable.Add("uiPromptJobData", "chkPromptOption");
            oApplyItemTable.Add("strVREditorGroup", "chkLockVREditor");
            oApplyItemTable.Add("uiEnableBorderColor", "chkChangeColor");
            oApplyItemTable.Add("uiBasicBorderColor", "cboColor");
            oApplyItemTable.Add("uiBorderColorCustom", "cboColor");
            oApplyItemTable.Add("uiBorderColorSleepBasic", "cboMicSleepColor");
            oApplyItemTable.Add("uiBorderSleepColorCustom", "cboMicSleepColor");

            return oApplyItemTable;
        }

        /// <summary>
        /// Delegates unchanged to the base merge.
        /// </summary>
        public override bool ApplyMerge( CfgElementBase oSrc, Hashtable masterKey )
        {
            return base.ApplyMerge(oSrc, masterKey);
        }
	}
}
