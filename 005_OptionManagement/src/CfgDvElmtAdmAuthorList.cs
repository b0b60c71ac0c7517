using System.Xml;
using System.Collections;
using OptionXML;

namespace OptionManagement
{
    /// <summary>
    /// This class provides the access to "Administration" -> "Author List"(on Device)
    /// in configuration data.
    /// </summary>
    public class CfgDvElmtAdmAuthorList : CfgDvElement
    {
        /// <summary>
        /// The XPath of the attribute "group" under AuthorList/AuthorSetup in the configuration data.
        /// </summary>
        private const string strAuthorListSetupGroupXPath = "/Element/AuthorList/AuthorSetup/@group";
        /// <summary>
        /// The XPath of the attribute "fixed" under AuthorList/AuthorSetup in the configuration data.
        /// </summary>
        private const string strAuthorListSetupUserXPath = "/Element/AuthorList/AuthorSetup/@fixed";
        /// <summary>
        /// The XPath of the element "PrimaryAuthor" under "AuthorList" in the configuration data.
        /// </summary>
        private const string strAuthorListPrimaryAuthorXPath = "/Element/AuthorList/PrimaryAuthor";
        /// <summary>
        /// The XPath of the element "DisplayAuthorList" in the configuration data.
        /// </summary>
        private const string strAuthorListDisplayXPath = "/Element/DisplayAuthorList";
        /// <summary>
        /// The XPath of "group" attribute to "DisplayAuthorList" in the configuration data.
        /// </summary>
        private const string strAuthorListDisplayGroupXPath = "/Element/DisplayAuthorList/@group";
        /// <summary>
        /// The XPath of "fixed" attribute to "DisplayAuthorList" in the configuration data.
        /// </summary>
        private const string strAuthorListDisplayUserXPath = "/Element/DisplayAuthorList/@fixed";
        /// <summary>
        /// The XPath of "Author" tag to "AuthorList/AuthorSetup/Author" in the configuration data.
        /// </summary>
        private const string strTagAuthor = "Author";
        /// <summary>
        /// The XPath of "id" attribute to "AuthorList/AuthorSetup/Author" in the configuration data.
        /// </summary>
        private const string strxAttributeId
            = "id";
        /// <summary>
        /// The XPath of "priority" attribute to "AuthorList/AuthorSetup/Author" in the configuration data.
        /// </summary>
        private const string strxAttributePriority = "priority";
        /// <summary>
        /// The XPath of "enable" attribute to "AuthorList/AuthorSetup/Author" in the configuration data.
        /// </summary>
        private const string strxAttributeEnable = "enable";

        /// <summary>
        /// The XPath of the attribute "transferLock" under AuthorList/AuthorSetup in the configuration data.
        /// </summary>
        private const string strAuthorListSetupTransferLockXPath = "/Element/AuthorList/AuthorSetup/@transferLock";
        /// <summary>
        /// The XPath of the attribute "transferLock" to "DisplayAuthorList" in the configuration data.
        /// </summary>
        private const string strAuthorListDisplayTransferLockXPath = "/Element/DisplayAuthorList/@transferLock";
        /// <summary>
        /// The XPath of the attribute "transferValue" (Primary Author) under AuthorList/AuthorSetup in the configuration data.
        /// </summary>
        private const string strAuthorListSetupAuthorTransferValueXPath = "/Element/AuthorList/AuthorSetup/@transferValue";
        /// <summary>
        /// The XPath of the attribute "transferValue" to "DisplayAuthorList" in the configuration data.
        /// </summary>
        private const string strAuthorListDisplayTransferValueXPath = "/Element/DisplayAuthorList/@transferValue";

        /// <summary>
        /// Group setting of "Author List Setup"
        /// </summary>
        public string strAuthorListSetupGroup
        {
            get { return getValue(strAuthorListSetupGroupXPath); }
            set { setValue(strAuthorListSetupGroupXPath, value); }
        }

        /// <summary>
        /// User setting of "Author List Setup"
        /// </summary>
        public string strAuthorListSetupUser
        {
            get { return getValue(strAuthorListSetupUserXPath); }
            set { setValue(strAuthorListSetupUserXPath, value); }
        }

        /// <summary>
        /// Transfer Lock setting of "Author List Setup"
        /// </summary>
        public uint uiAuthorListSetupTransferLock
        {
            get { return getUintValue(strAuthorListSetupTransferLockXPath); }
            set { setValue(strAuthorListSetupTransferLockXPath, value.ToString()); }
        }

        /// <summary>
        /// Transfer Value setting of "Author List Setup"
        /// </summary>
        public uint uiAuthorListSetupAuthorTransferValue
        {
            get { return getUintValue(strAuthorListSetupAuthorTransferValueXPath); }
            set { setValue(strAuthorListSetupAuthorTransferValueXPath, value.ToString()); }
        }

        /// <summary>
        /// Primaly Author setting of "Author List Setup"
        /// </summary>
        public string strAuthorListPrimaryAuthor
        {
            get { return getValue(strAuthorListPrimaryAuthorXPath); }
            set { setValue(strAuthorListPrimaryAuthorXPath, value); }
        }

        /// <summary>
        /// Group setting of "Display Author List"
        /// </summary>
        public string strAuthorListDisplayGroup
        {
            get { return getValue(strAuthorListDisplayGroupXPath); }
            set { setValue(strAuthorListDisplayGroupXPath, value); }
        }

        /// <summary>
        /// User setting of "Display Author List"
        /// </summary>
        public string strAuthorListDisplayUser
        {
            get { return getValue(strAuthorListDisplayUserXPath); }
            set { setValue(strAuthorListDisplayUserXPath, value); }
        }

        /// <summary>
        /// Transfer Lock setting of "Display Author List"
        /// </summary>
        public uint uiAuthorListDisplayTransferLock
        {
            get { return getUintValue(strAuthorListDisplayTransferLockXPath); }
            set { setValue(strAuthorListDisplayTransferLockXPath, value.ToString()); }
        }

        /// <summary>
        /// "Display Author List" setting at Authorization List
        /// </summary>
        public uint uiAuthorListDisplay
        {
            get { return getUintValue(strAuthorListDisplayXPath); }
            set { setValue(strAuthorListDisplayXPath, value.ToString()); }
        }

        /// <summary>
        /// Transfer Value setting of "Display Author List"
        /// </summary>
        public uint uiAuthorListDisplayTransferValue
        {
            get { return getUintValue(strAuthorListDisplayTransferValueXPath); }
            set { setValue(strAuthorListDisplayTransferValueXPath, value.ToString()); }
        }

        /// <summary>
        /// It obtains the correspondence of the item name and the group name.
        /// </summary>
        /// <returns>A hash table which includes the correspondence of the item name and the description.</returns>
        protected override Hashtable GetApplyItems()
        {
            Hashtable oHash = new Hashtable();

            // Pirimaly Author
	        oHash.Add("strAuthorListPrimaryAuthor", "btnSetAsDefault");
            oHash.Add("uiAuthorListSetupAuthorTransferValue", "btnSetAsDefault");

            // Author List Setup
	        oHash.Add("strAuthorListSetupGroup", "chkAuthorListLock");
            oHash.Add("uiAuthorListSetupTransferLock", "chkAuthorListLock");

            // Display Author List and display order
	        oHash.Add("uiAuthorListDisplay", "chkShowAuthorList");
            oHash.Add("uiAuthorListDisplayTransferValue", "chkShowAuthorList");
	        oHash.Add("strAuthorListDisplayGroup", "chkSelectAuthorLock");
            oHash.Add("uiAuthorListDisplayTransferLock", "chkSelectAuthorLock");

            return (oHash);
        }

        /// <summary>
        /// Merge the setting value to a self-card (WCategoryOption object).
        /// 
        /// "Administration" -> "Author List"
        /// </summary>
        /// <param name="oSrc">Original (Card to be Merged).</param>
        /// <param name="masterKey">Master Key</param>
        /// <returns>True:Succeeded in Merging. False:Not Succeeded in Merging.</returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            return (base.ApplyMerge(oSrc, masterKey));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xmlDoc">XmlDocument</param>
        public CfgDvElmtAdmAuthorList(XmlDocument xmlDoc) : base(xmlDoc)
        {
        }

    }   // end of public class CfgDvElmtAdmAuthorList : CfgDvElement
}
