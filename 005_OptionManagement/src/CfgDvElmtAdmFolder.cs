/*
 * Maps a device's folder design between the FolderList in an XML document and a list of
 * CfgDvFolder objects. Reading walks every Folder element, copying its group, fixed and
 * transferLock attributes and its child values into a new CfgDvFolder. Writing runs removeChild on
 * the FolderList node, appends one Folder element per list item and hands the node back with
 * setXmlNode. Numeric text that does not parse as an unsigned integer, negatives included, becomes
 * Int32.MaxValue (2147483647). The optional VoiceRecognition child is handled only when the caller
 * passes true, and merging is delegated to OptionMergeList.ExecDeviceFolder.
 */
using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// CfgDvElmtAdmFolder
    /// @12SCH : Voice Recognition added.
	/// </summary>
	public class CfgDvElmtAdmFolder : CfgDvElement
	{
		#region Private constant XPath

        private const string strFolderListXPath = "/Element/FolderDesign/FolderList";
        /// <summary>
        /// Selects every Folder element under FolderList, in document order, for
        /// GetFolderPropertyTags.
        /// </summary>
        private const string strFolderXParh = "/Element/FolderDesign/FolderList/Folder";

        private const string strTagFolder = "Folder";
        private const string strTagEnabled = "Enabled";
        private const string strTagFolderName = "FolderName";
        private const string strTagWorkType = "WorkType";
        /// <summary>
        /// VoiceRecognition keeps its number in a nested Value element instead of in its own text,
        /// unlike the other folder tags.
        /// </summary>
        private const string TagVoiceRecognition = "VoiceRecognition";
        private const string strTagAutolook = "AutoLock";
        private const string strTagEncrypyion = "Encryption";
        private const string strTagPassword= "Password";
        private const string strAttributeGroup = "group";
        private const string strAttributeFixed = "fixed";
        private const string TagValue = "Value";
        //TransferLock
        private const string strAttributeTransferLock = "transferLock";
		private const string strAttributeTransferValue = "transferValue";
		#endregion
		#region Private class member
		/// <summary>
		/// Holds the list last read or assigned through arrFolderList; the getter replaces it on
		/// every call.
		/// </summary>
		private ArrayList folderList = new ArrayList();
        #endregion
		#region Public class property
        public virtual ArrayList arrFolderList
        {
            get
            {
                // Each get rebuilds a fresh list from the XML with VoiceRecognition skipped, so
                // edits to the returned list reach the document only when a list is assigned back.
                folderList = GetFolderPropertyTags(false);
                return folderList;
            }
            set
            {
                folderList = value;
                // Passes false, so no VoiceRecognition element is written for folders set through
                // this property.
                SetFolderPropertyTags(false, folderList);
            }
        }
		#endregion
		#region constructor
		/// <summary>
		/// CfgDvElmtAdmFolder initialize
		/// </summary>
		public CfgDvElmtAdmFolder(XmlDocument xmlDoc):base(xmlDoc)
		{

		}
		#endregion
        /// <summary>
        /// Protected and taking the flag as a parameter, so a derived type can call it with true to
        /// write VoiceRecognition; every item in folderList must be a CfgDvFolder or the foreach
        /// cast throws InvalidCastException.
        /// </summary>
        protected void SetFolderPropertyTags(bool isVoiceRecognitionTagRequired, ArrayList folderList)
        {
            // Get XmlElement
            XmlNode xmlNode = base.getXmlNode(CfgDvElmtAdmFolder.strFolderListXPath);
            // New elements are created from the FolderList node's own document, because
            // XmlDocument rejects appending nodes made by a different document; the FolderList
            // node must exist, since it is dereferenced here.
            XmlDocument xmlDocument = xmlNode.OwnerDocument;
            // Delete Start
            this.removeChild(ref xmlNode);
            // Delete End
            // Setting
            foreach (CfgDvFolder folder in folderList)
            {
                // Create XmlElement
                XmlElement xmlElement = xmlDocument.CreateElement(CfgDvElmtAdmFolder.strTagFolder);
                // The Folder element is attached before it is filled, so folders appear in the
                // order of folderList.
                xmlNode.AppendChild(xmlElement);
                // Group , User attributes Set
                XmlAttribute xmlAttribute = xmlDocument.CreateAttribute(CfgDvElmtAdmFolder.strAttributeGroup);
                // group and fixed take the strings as they are, while transferLock is written as
                // decimal text.
                xmlAttribute.InnerText = folder.strGroup;
                xmlElement.SetAttributeNode(xmlAttribute);

                xmlAttribute = xmlDocument.CreateAttribute(CfgDvElmtAdmFolder.strAttributeFixed);
                xmlAttribute.InnerText = folder.strUser;
                xmlElement.SetAttributeNode(xmlAttribute);

                xmlAttribute = xmlDocument.CreateAttribute(CfgDvElmtAdmFolder.strAttributeTransferLock);
                xmlAttribute.InnerText = folder.uiTransferLock.ToString();
                xmlElement.SetAttributeNode(xmlAttribute);

                // Create sub XmlElement
                XmlElement eleEnable = xmlDocument.CreateElement(CfgDvElmtAdmFolder.strTagEnabled);
                XmlElement eleName = xmlDocument.CreateElement(CfgDvElmtAdmFolder.strTagFolderName);
                XmlElement eleWorkType = xmlDocument.CreateElement(CfgDvElmtAdmFolder.strTagWorkType);
                XmlElement eleAutolock = xmlDocument.CreateElement(CfgDvElmtAdmFolder.strTagAutolook);
                XmlElement eleEncryption = xmlDocument.CreateElement(CfgDvElmtAdmFolder.strTagEncrypyion);
                XmlElement elePassword = xmlDocument.CreateElement(CfgDvElmtAdmFolder.strTagPassword);
                // Value Set
                eleEnable.InnerText = folder.uiEnable.ToString();
                // Each value child carries its own transferValue attribute as decimal text, which
                // GetAttributeTransferValue reads back.
                eleEnable.SetAttribute(CfgDvElmtAdmFolder.strAttributeTransferValue, folder.uiEnableTransferValue.ToString());
                eleName.InnerText = folder.strFolderName;
                eleName.SetAttribute(CfgDvElmtAdmFolder.strAttributeTransferValue, folder.uiFolderNameTransferValue.ToString());
                eleWorkType.InnerText = folder.strWorkTypeName;
                eleWorkType.SetAttribute(CfgDvElmtAdmFolder.strAttributeTransferValue, folder.uiWorkTypeNameTransferValue.ToString());

                // Add sub XmlElement
                xmlElement.AppendChild(eleEnable);
                xmlElement.AppendChild(eleName);
                xmlElement.AppendChild(eleWorkType);
                // CFG_VoiceRecognition
                if (isVoiceRecognitionTagRequired == true)
                {
                    // Appended after WorkType and before AutoLock, Encryption and Password, which
                    // were created earlier but are appended only below, so the child order is
                    // Enabled, FolderName, WorkType, VoiceRecognition, AutoLock, Encryption,
                    // Password.
                    XmlElement eleVoiceRecognition = xmlDocument.CreateElement(CfgDvElmtAdmFolder.TagVoiceRecognition);
                    eleVoiceRecognition.SetAttribute(CfgDvElmtAdmFolder.strAttributeTransferValue, folder.VoiceRecognitionTransferValue.ToString());
                    xmlElement.AppendChild(eleVoiceRecognition);

                    XmlElement eleValue = xmlDocument.CreateElement(CfgDvElmtAdmFolder.TagValue);
                    eleValue.InnerText = folder.VoiceRecognition.ToString();
                    eleVoiceRecognition.AppendChild(eleValue);
                }
                eleAutolock.InnerText = folder.uiAutoLock.ToString();
                eleAutolock.SetAttribute(CfgDvElmtAdmFolder.strAttributeTransferValue, folder.uiAutoLockTransferValue.ToString());
                eleEncryption.InnerText = folder.uiEncryption.ToString();
                eleEncryption.SetAttribute(CfgDvElmtAdmFolder.strAttributeTransferValue, folder.uiEncryptionTransferValue.ToString());
                elePassword.InnerText = folder.strPassword;
                elePassword.SetAttribute(CfgDvElmtAdmFolder.strAttributeTransferValue, folder.uiPasswordTransferValue.ToString());

                xmlElement.AppendChild(eleAutolock);
                xmlElement.AppendChild(eleEncryption);
                xmlElement.AppendChild(elePassword);
            }
            // Create XmlNode
            base.setXmlNode(CfgDvElmtAdmFolder.strFolderListXPath, xmlNode);
        }
        /// <summary>
        /// Returns a new ArrayList with one CfgDvFolder per Folder element in document order; an
        /// empty FolderList gives an empty list, and fields whose attribute or child is absent keep
        /// whatever a new CfgDvFolder starts with.
        /// </summary>
        protected ArrayList GetFolderPropertyTags(bool isVoiceRecognitionTagRequired)
        {
            ArrayList arrList = new ArrayList();
            arrList.Clear();
            XmlNodeList xmlNodeFolderList = base.getXmlNodes(CfgDvElmtAdmFolder.strFolderXParh);

            foreach (XmlNode xmlNodeFolder in xmlNodeFolderList)
            {
                CfgDvFolder folderData = new CfgDvFolder();
                XmlAttributeCollection xmlAttributes = xmlNodeFolder.Attributes;

                // Attribute names are compared case-sensitively, and attributes other than group,
                // fixed and transferLock are ignored.
                foreach (XmlAttribute xmlAttr in xmlAttributes)
                {
                    if (string.Compare(xmlAttr.Name, CfgDvElmtAdmFolder.strAttributeGroup) == 0)
                    {
                        folderData.strGroup = xmlAttr.Value;
                    }
                    else if (string.Compare(xmlAttr.Name, CfgDvElmtAdmFolder.strAttributeFixed) == 0)
                    {
                        folderData.strUser = xmlAttr.Value;
                    }
                    else if (string.Compare(xmlAttr.Name, CfgDvElmtAdmFolder.strAttributeTransferLock) == 0)
                    {
                        uint transferLock = 0;
                        // TryParse sets transferLock to 0 on failure, so the fallback is applied
                        // explicitly; for example "abc" or "-1" ends up as 2147483647.
                        if (!uint.TryParse(xmlAttr.Value, out transferLock)) transferLock = Int32.MaxValue;

                        folderData.uiTransferLock = transferLock;
                    }
                }

                // Children are matched by name, so their order does not matter; if a name repeats
                // the last one wins, and nodes matching no tag are skipped.
                XmlNodeList xmlNodeList =  xmlNodeFolder.ChildNodes;

                foreach (XmlNode xmlItem in xmlNodeList)
                {
                    if (string.Compare(xmlItem.Name, CfgDvElmtAdmFolder.strTagEnabled) == 0)
                    {
                        uint enable = 0;
                        if (!uint.TryParse(xmlItem.InnerText, out enable)) enable = Int32.MaxValue;

                        folderData.uiEnable = enable;
                        folderData.uiEnableTransferValue = this.GetAttributeTransferValue(xmlItem);
                    }
                    else if (string.Compare(xmlItem.Name, CfgDvElmtAdmFolder.strTagFolderName) == 0)
                    {
                        folderData.strFolderName = xmlItem.InnerText;
                        folderData.uiFolderNameTransferValue = this.GetAttributeTransferValue(xmlItem);
                    }
                    else if (string.Compare(xmlItem.Name, CfgDvElmtAdmFolder.strTagWorkType) == 0)
                    {
                        folderData.strWorkTypeName = xmlItem.InnerText;
                        folderData.uiWorkTypeNameTransferValue = this.GetAttributeTransferValue(xmlItem);
                    }
                    else if (isVoiceRecognitionTagRequired == true &&
                             string.Compare(xmlItem.Name, CfgDvElmtAdmFolder.TagVoiceRecognition) == 0)
                    {
                        // With the flag false this branch is never entered and VoiceRecognition
                        // matches nothing; with it true, only the first Value child is parsed.
                        foreach (XmlNode childNode in xmlItem.ChildNodes)
                        {
                            if (string.Compare(childNode.Name, CfgDvElmtAdmFolder.TagValue) == 0)
                            {
                                uint voiceRecognition = 0;
                                if (!uint.TryParse(childNode.InnerText, out voiceRecognition)) voiceRecognition = Int32.MaxValue;

                                folderData.VoiceRecognition = voiceRecognition;
                                break;
                            }
                        }
                        // The transferValue is read from the VoiceRecognition element itself, not
                        // from its Value child.
                        folderData.VoiceRecognitionTransferValue = this.GetAttributeTransferValue(xmlItem);
                    }
                    else if (string.Compare(xmlItem.Name, CfgDvElmtAdmFolder.strTagAutolook) == 0)
                    {
                        uint autolock = 0;
                        if (!uint.TryParse(xmlItem.InnerText, out autolock)) autolock = Int32.MaxValue;

                        folderData.uiAutoLock = autolock;
                        folderData.uiAutoLockTransferValue = this.GetAttributeTransferValue(xmlItem);
                    }
                    else if (string.Compare(xmlItem.Name, CfgDvElmtAdmFolder.strTagEncrypyion) == 0)
                    {
                        uint encryption = 0;
                        if (!uint.TryParse(xmlItem.InnerText, out encryption)) encryption = Int32.MaxValue;

                        folderData.uiEncryption = encryption;
                        folderData.uiEncryptionTransferValue = this.GetAttributeTransferValue(xmlItem);

                    }
                    else if (string.Compare(xmlItem.Name, CfgDvElmtAdmFolder.strTagPassword) == 0)
                    {
                        folderData.strPassword = xmlItem.InnerText;
                        folderData.uiPasswordTransferValue = this.GetAttributeTransferValue(xmlItem);
                    }
                }
                arrList.Add(folderData);
            }
            return arrList;
        }

        /// <summary>
        /// Returns the node's transferValue attribute as an unsigned integer, or Int32.MaxValue
        /// (2147483647) when the attribute is absent or does not parse.
        /// </summary>
        private uint GetAttributeTransferValue(XmlNode xmlNode)
        {
            uint transferValue = Int32.MaxValue;
            foreach (XmlAttribute attribute in xmlNode.Attributes)
            {
                if (string.Compare(attribute.Name, strAttributeTransferValue) == 0)
                {
                    if (UInt32.TryParse(attribute.Value, out transferValue))
                    {
                        break;
                    }

                    // A failed UInt32.TryParse leaves transferValue at 0, so without this reset a
                    // malformed value such as "x" would read as 0 instead of the fallback.
                    transferValue = Int32.MaxValue;
                    break;
                }
            }
            return transferValue;
        }

        #region Apply items
        protected override Hashtable GetApplyItems()
        {
            // An empty table, so no folder property is tied to a control here.
            return new Hashtable();
        }
        #endregion

        #region Merge
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // Merging replaces the base behaviour entirely, and the result of
            // OptionMergeList.ExecDeviceFolder is returned as is.
            return OptionMergeList.ExecDeviceFolder(this, oSrc, masterKey);
        }
        #endregion
    }
} // Namespace
