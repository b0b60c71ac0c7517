/*
 * Exposes the AdvancedDownload option of an XML options document as typed properties, each reading
 * and writing a fixed absolute XPath through the base class helpers getValue, getUintValue and
 * setValue. The routing rules under RuleList are different: every read rebuilds them as CfgWfRule
 * objects, and every write deletes the existing Rule elements and appends fresh ones.
 * GetApplyItems pairs property names with name strings for the base class. ApplyMerge runs the
 * "lvwRouting" list merge before the base merge.
 */
using System;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// Summary description for WfAdvancedDownload.
	/// </summary>

	public class CfgWfAdvancedDownload : CfgElementBase
	{
		//
		// Constructor
		//
        public CfgWfAdvancedDownload(XmlDocument xmlDoc)
            : base(xmlDoc)
		{
		}

		//
		// Property
		//
		//XML Path
        private const string strAdvancedDownloadXPath = "/AdvancedDownload/AdvancedDownloadOption/AllDictation";
        /// <summary>
        /// Selects the group attribute on AdvancedDownloadOption rather than a child element, so
        /// getValue and setValue work on attribute text here.
        /// </summary>
        private const string strAdvancedDownloadGroupXPath = "/AdvancedDownload/AdvancedDownloadOption/@group";
        private const string strAdvancedDownloadUserXPath = "/AdvancedDownload/AdvancedDownloadOption/@fixed";
        /// <summary>
        /// Folder and Value are sibling elements of AllDictation inside the same
        /// AdvancedDownloadOption element.
        /// </summary>
        private const string strAdvancedDownloadFolderXPath = "/AdvancedDownload/AdvancedDownloadOption/Folder";
        private const string strAdvancedDownloadValueXPath = "/AdvancedDownload/AdvancedDownloadOption/Value";
        private const string strRuleListXPath = "/AdvancedDownload/AdvancedDownloadOption/RuleList";
        private const string strRuleXPath = "/AdvancedDownload/AdvancedDownloadOption/RuleList/Rule";
        /// <summary>
        /// Element and attribute names used when Rule children are read back in the getter and
        /// recreated in the setter of cntRule; both sides must use the same names.
        /// </summary>
        private const string strTagRule = "Rule";
        private const string strxAttributeAuthor = "author";
        private const string strxAttributeWorktype = "worktype";
        private const string strxAttributeDestination = "destination";

		//Property
        public uint uiAdvancedDownload
        {
            get
            {
                return getUintValue(strAdvancedDownloadXPath);
            }
            set
            {
                setValue(strAdvancedDownloadXPath, value.ToString());
            }
        }

		public string strAdvancedDownloadGroup
		{
			get
			{
				return getValue(strAdvancedDownloadGroupXPath);
			}
			set
			{
				setValue(strAdvancedDownloadGroupXPath, value);
			}
		}

		public string strAdvancedDownloadUser
		{
			get
			{
				return getValue(strAdvancedDownloadUserXPath);
			}
			set
			{
				setValue(strAdvancedDownloadUserXPath, value);
			}
		}

		public uint uiAdvancedDownloadValue
		{
			get
			{
				return getUintValue(strAdvancedDownloadValueXPath);
			}
			set
			{
				setValue(strAdvancedDownloadValueXPath, value.ToString());
			}
		}
		public string strAdvancedDownloadFolder
		{
			get
			{
				return getValue(strAdvancedDownloadFolderXPath);
			}
			set
			{
				setValue(strAdvancedDownloadFolderXPath, value);
			}
		}
		/// <summary>
		/// Shared backing list: the cntRule getter clears and refills this same instance, so a list
		/// obtained from an earlier get changes on the next get.
		/// </summary>
		private System.Collections.ArrayList _cntRule = new System.Collections.ArrayList();
		public System.Collections.ArrayList cntRule
		{
			get
			{
				// Clearing first keeps rules from a previous read from piling up, so the list
				// always mirrors the XML as it is now.
				_cntRule.Clear();
				XmlNodeList xmlNodes = getXmlNodes(strRuleXPath);
				foreach(XmlNode xmlNode in xmlNodes)
				{
					// An attribute missing from a Rule element leaves the matching property at its
					// default null.
					CfgWfRule rule = new CfgWfRule();
					//Attribute
					XmlAttributeCollection attributes = xmlNode.Attributes;
					// Names are compared case-sensitively; attributes other than author, worktype
					// and destination are ignored.
					foreach(XmlAttribute attr in attributes)
					{
						if(string.Compare(attr.Name, strxAttributeAuthor) == 0)
						{
							rule.strAuthor = attr.Value;
						}
						else if(string.Compare(attr.Name, strxAttributeWorktype) == 0)
						{
							rule.strWorktype = attr.Value;
						}
						else if(string.Compare(attr.Name, strxAttributeDestination) == 0)
						{
							rule.strFolder = attr.Value;
						}
					}
					_cntRule.Add(rule);
				}
				return _cntRule;
			}
			set
			{
				// After a set, the backing list is the caller's own ArrayList, so the next get
				// clears and refills that caller's list.
				_cntRule = value;
			
				//Create node list
				XmlElement	xmlRuleElem;
				// RuleList must already exist, because its OwnerDocument is read straight away;
				// the rules are rebuilt under it rather than under a new node.
				XmlNode xmlRuleList = getXmlNode(strRuleListXPath);
				XmlDocument xmlDoc  = xmlRuleList.OwnerDocument;

				//remove rule child node
				removeChild(ref xmlRuleList);
				
				// Every element of the assigned list is cast to CfgWfRule by the foreach, so an
				// element of any other type throws partway through the rebuild.
				XmlAttribute xmlAttrAuthor, xmlAttrWorktype, xmlAttrDestination;
				//Create and set Elements & Attributes
				foreach(CfgWfRule cntRule in _cntRule)
				{
					// Each rule becomes one new Rule element appended in list order, so the XML
					// order follows the list order; two equal rules give two identical elements.
					xmlRuleElem = xmlDoc.CreateElement(strTagRule);
					xmlRuleList.AppendChild(xmlRuleElem);

					//Attributes
					xmlAttrAuthor		= xmlDoc.CreateAttribute(strxAttributeAuthor);
					// All three attributes are written on every Rule, even when the property is
					// empty.
					xmlAttrAuthor.InnerText = cntRule.strAuthor;
					xmlRuleElem.SetAttributeNode(xmlAttrAuthor);

					xmlAttrWorktype	= xmlDoc.CreateAttribute(strxAttributeWorktype);
					xmlAttrWorktype.InnerText = cntRule.strWorktype;
					xmlRuleElem.SetAttributeNode(xmlAttrWorktype);


					xmlAttrDestination = xmlDoc.CreateAttribute(strxAttributeDestination);
					xmlAttrDestination.InnerText = cntRule.strFolder;
					xmlRuleElem.SetAttributeNode(xmlAttrDestination);
				}
			
				//Set to XmlDocument
				setXmlNode(strRuleListXPath, xmlRuleList);
			}
		}
		//
		//  Override function
		//
		protected override System.Collections.Hashtable GetApplyItems()
		{
			// Keys are the property names of this class; the values are name strings that the base
			// class reads. The "@Lock" suffix on the cntRule entry is part of that string.
			System.Collections.Hashtable hashApply = new System.Collections.Hashtable();
			hashApply.Add("uiAdvancedDownload", "chkDownLoadAll");
			hashApply.Add("uiAdvancedDownloadValue", "pnlAdvanced");
			hashApply.Add("strAdvancedDownloadFolder", "txtSpecificFolder");
			hashApply.Add("strAdvancedDownloadGroup", "chkLockAdvanced");
			hashApply.Add("cntRule", "lvwRouting@Lock");

			return hashApply;
		}
        public override bool ApplyMerge(CfgElementBase oSrc, System.Collections.Hashtable masterKey)
        {
            // The list merge for "lvwRouting" runs first and the base merge second; the base
            // result is the value returned.
            OptionManagement.OptionMergeList.ExecList("lvwRouting", this, oSrc, masterKey);
            return base.ApplyMerge(oSrc, masterKey);
        }
    }
}
