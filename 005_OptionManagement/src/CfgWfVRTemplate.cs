/*
 * Maps the template settings: the group and fixed attributes, the Enabled flag and the
 * TemplateList of Rule entries, which are converted to and from CfgWfTemplate objects with
 * template, author and worktype child elements. Reading cntTemplateList rebuilds the list from the
 * Rule nodes. Assigning it clears the TemplateList node through removeChild, appends new Rule
 * elements and writes the node back through setXmlNode. GetApplyItems pairs the list, the flag and
 * the group attribute with controls.
 */
using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	public class CfgWfVRTemplate : CfgElementBase
	{
		/* XPath */
		private const string strTemplateGroupXPath = "/Template/Template/@group";
		private const string strTemplateUserXPath = "/Template/Template/@fixed";

		private const string strEnabledXPath = "/Template/Template/Enabled";

		private const string strTemplateListXPath = "/Template/Template/TemplateList";
		private const string strRuleXPath = "/Template/Template/TemplateList/Rule";

		private const string strTagRule ="Rule";

		/// <summary>
		/// Although named as attributes, these three names are used as child element names when
		/// reading and when writing.
		/// </summary>
		private const string strxAttributeTemplate ="template";
		private const string strxAttributeAuthor ="author";
		private const string strxAttributeWorktype ="worktype";

		/// <summary>
		/// The getter clears and refills this same instance. After an assignment it is the caller's
		/// list, so the caller's list is emptied and refilled on the next read, and a list returned
		/// earlier changes too.
		/// </summary>
		ArrayList _cntTemplateList = new ArrayList();

		/* Variable - Get, Set */
		public string strTemplateGroup
		{
			get { return getValue(strTemplateGroupXPath); }
			set { setValue(strTemplateGroupXPath, value); }
		}

		public string strTemplateUser
		{
			get { return getValue(strTemplateUserXPath); }
			set { setValue(strTemplateUserXPath, value); }
		}

		public UInt32 uiEnabled
		{
			get { return getUintValue(strEnabledXPath); }
			set { setValue(strEnabledXPath, value.ToString()); }
		}

		public ArrayList cntTemplateList
		{
			get
			{
				this._cntTemplateList.Clear();

				XmlNodeList xmlNodeList = getXmlNodes(strRuleXPath);

				foreach (XmlNode xmlNode in xmlNodeList)
				{
					CfgWfTemplate template = new CfgWfTemplate();

					XmlNodeList xmlNodes = xmlNode.ChildNodes;

					foreach (XmlNode eachXmlNode in xmlNodes)
					{
						// Any child not named template or author sets strWorkType, including a
						// text node, and the last such child wins.
						if (string.Compare(eachXmlNode.Name, strxAttributeTemplate) == 0)
							template.strName = eachXmlNode.InnerText;
						else if (string.Compare(eachXmlNode.Name, strxAttributeAuthor) == 0)
							template.strAuthor = eachXmlNode.InnerText;
						else
							template.strWorkType = eachXmlNode.InnerText;
					}
					this._cntTemplateList.Add(template);
				}
				return this._cntTemplateList;
			}
			set
			{
				this._cntTemplateList = value;

				XmlElement xmlTemplate, xmlName, xmlAuthor, xmlWorkType;

				// TemplateList must exist; its OwnerDocument creates the new elements.
				XmlNode xmlNode = this.getXmlNode(strTemplateListXPath);
				XmlDocument oSrcDoc = xmlNode.OwnerDocument;

				// xmlNode is passed by ref, so removeChild may replace the reference used by the
				// appends below.
				this.removeChild(ref xmlNode);

				// Every element must be a CfgWfTemplate, or the foreach cast throws.
				foreach (CfgWfTemplate cfgTemplate in this._cntTemplateList)
				{
					// Each Rule is written with children in the order template, author, worktype.
					xmlTemplate = oSrcDoc.CreateElement(strTagRule);
					xmlNode.AppendChild(xmlTemplate);

					xmlName = oSrcDoc.CreateElement(strxAttributeTemplate);
					xmlName.InnerText = cfgTemplate.strName;
					xmlTemplate.AppendChild(xmlName);
					xmlAuthor = oSrcDoc.CreateElement(strxAttributeAuthor);
					xmlAuthor.InnerText = cfgTemplate.strAuthor;
					xmlTemplate.AppendChild(xmlAuthor);
					xmlWorkType = oSrcDoc.CreateElement(strxAttributeWorktype);
					xmlWorkType.InnerText = cfgTemplate.strWorkType;
					xmlTemplate.AppendChild(xmlWorkType);
				}
				// Writes the rebuilt node back at the path it was read from.
				this.setXmlNode(strTemplateListXPath, xmlNode);
			}
		}

		/* Constructor */
		public CfgWfVRTemplate (System.Xml.XmlDocument xmlDoc)
			: base (xmlDoc)
		{
		}

		/* ApplyRadioButtonElement関連処理 */
		protected override System.Collections.Hashtable GetApplyItems()
		{
			System.Collections.Hashtable hashRet = new System.Collections.Hashtable();

			// cntTemplateList
			//   ("Lock"の部分はチェックボックス名から解決)
			hashRet.Add("cntTemplateList", "lvwTemplateList@Lock");
			// The Enabled flag pairs with a check box, and the group attribute with the lock check
			// box.
			hashRet.Add("uiEnabled", "chkUsedocTemplate");
			hashRet.Add("strTemplateGroup", "chkLockTemplate");

			return hashRet;
		}

		public override bool ApplyMerge(CfgElementBase oSrc, System.Collections.Hashtable masterKey)
		{
			// Adds nothing to the base merge.
			return base.ApplyMerge(oSrc, masterKey);
		}

	}

}
