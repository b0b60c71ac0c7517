/*
 * Exposes the OpenWordProcessor settings under the Transctiption root of an XML document as typed
 * properties built on the base element's getValue, getUintValue, setValue and node helpers. Scalar
 * settings map to single XPaths, while the template list is rebuilt from, and written back to, the
 * Template elements under TemplateList. GetApplyItems ties property names to control names, and
 * ApplyMerge runs a list merge for lvwOpenWordProcessor before the base merge.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// CfgWfTransctiption
	/// </summary>
	public class CfgWfTransctiption : CfgElementBase
	{
		#region Private constant XPath
		/// <summary>
		/// The Start element holds the value read by uiOpenWordProcessor, separate from the Value
		/// element read by uiOpenWordProcessorValue.
		/// </summary>
		private const string strOpenWordProcessorXPath = "/Transctiption/OpenWordProcessor/Start";
		private const string strOpenWordProcessorGroupXPath = "/Transctiption/OpenWordProcessor/@group";
		private const string strOpenWordProcessorUserXPath = "/Transctiption/OpenWordProcessor/@fixed";
		private const string strOpenWordProcessorValueXPath = "/Transctiption/OpenWordProcessor/Value";
		private const string strOpenWordProcessorWordProcessorXPath = "/Transctiption/OpenWordProcessor/WordProcessor";
		private const string strOpenWordProcessorTemplateListXPath = "/Transctiption/OpenWordProcessor/TemplateList";
		private const string strOpenWordProcessorTemplateXPath = "/Transctiption/OpenWordProcessor/TemplateList/Template";
		private const string strOpenWordProcessorDefaultTemplateXPath = "/Transctiption/OpenWordProcessor/DefaultTemplatePath";
		private const string strTagTemplate = "Template";
		private const string strTagName = "Name";
		private const string strTagAuthor = "Author";
		private const string strTagWorkType = "WorkType";
		#endregion
		#region Private class member
		/// <summary>
		/// Backing list for cntOpenWordProcessorTemplateList; it is the same object the getter
		/// clears, refills and returns.
		/// </summary>
		private ArrayList _cntOpenWordProcessorTemplateList = new ArrayList();
		#endregion
		#region Public class property

		public uint uiOpenWordProcessor
		{
			get { return base.getUintValue(CfgWfTransctiption.strOpenWordProcessorXPath); }
			set { base.setValue(CfgWfTransctiption.strOpenWordProcessorXPath , value.ToString()); }
		}
		public string strOpenWordProcessorGroup
		{
			get { return base.getValue(CfgWfTransctiption.strOpenWordProcessorGroupXPath); }
			set { base.setValue(CfgWfTransctiption.strOpenWordProcessorGroupXPath , value); }
		}
		public string strOpenWordProcessorUser
		{
			get { return base.getValue(CfgWfTransctiption.strOpenWordProcessorUserXPath); }
			set { base.setValue(CfgWfTransctiption.strOpenWordProcessorUserXPath , value); }
		}
		public uint uiOpenWordProcessorValue
		{
			get { return base.getUintValue(CfgWfTransctiption.strOpenWordProcessorValueXPath); }
			set { base.setValue(CfgWfTransctiption.strOpenWordProcessorValueXPath , value.ToString()); }
		}
		public string strOpenWordProcessorWordProcessor
		{
			get { return base.getValue(CfgWfTransctiption.strOpenWordProcessorWordProcessorXPath); }
			set { base.setValue(CfgWfTransctiption.strOpenWordProcessorWordProcessorXPath , value); }
		}
		public ArrayList cntOpenWordProcessorTemplateList
		{
			// Each get empties and refills the same list object, so a reference kept from an
			// earlier get changes too.
			get 
			{ 
				// Get XmlNodelist
				this._cntOpenWordProcessorTemplateList.Clear();
				XmlNodeList nodelist = base.getXmlNodes(CfgWfTransctiption.strOpenWordProcessorTemplateXPath);	
				foreach(XmlNode node in nodelist)
				{
					CfgWfTemplate cntList = new CfgWfTemplate();
					// Get XmlNode
					XmlNodeList itemNodes = node.ChildNodes;	
					// Name and Author are matched exactly; every other child, not only WorkType,
					// is stored as strWorkType, so the last such child wins.
					foreach(XmlNode itemNode in itemNodes)
					{
						if(string.Compare(itemNode.Name , CfgWfTransctiption.strTagName) == 0)
						{
							cntList.strName = itemNode.InnerText;	
						}
						else if(string.Compare(itemNode.Name , CfgWfTransctiption.strTagAuthor) == 0)
						{
							cntList.strAuthor = itemNode.InnerText;	
						}
						else
						{
							cntList.strWorkType = itemNode.InnerText;	
						}
					}
					this._cntOpenWordProcessorTemplateList.Add(cntList);
				}
				return this._cntOpenWordProcessorTemplateList;
			}
			// The field now refers to the caller's list, so a later get clears and refills that
			// list in place.
			set
			{
				// Property
				this._cntOpenWordProcessorTemplateList = value;
				// Get NodelList
				XmlNode parentNode = base.getXmlNode(CfgWfTransctiption.strOpenWordProcessorTemplateListXPath);
				// Elements are created from the TemplateList node's own document so they can be
				// appended to it; the node must exist, since it is dereferenced here.
				XmlDocument xmlDocument = parentNode.OwnerDocument;
				// Delete Child
				this.removeChild(ref parentNode);
				// Create Node
				foreach(CfgWfTemplate cnt in this._cntOpenWordProcessorTemplateList)
				{
					// Each Template gets Name, Author and WorkType children in that order; items
					// must be CfgWfTemplate or the foreach cast throws.
					XmlElement newChildNode = xmlDocument.CreateElement(CfgWfTransctiption.strTagTemplate);
					parentNode.AppendChild(newChildNode);
					XmlElement nodeName = xmlDocument.CreateElement(CfgWfTransctiption.strTagName);
					nodeName.InnerText = cnt.strName;
					newChildNode.AppendChild(nodeName);
					XmlElement nodeAuthor = xmlDocument.CreateElement(CfgWfTransctiption.strTagAuthor);
					nodeAuthor.InnerText = cnt.strAuthor;
					newChildNode.AppendChild(nodeAuthor);
					XmlElement nodeWorktype = xmlDocument.CreateElement(CfgWfTransctiption.strTagWorkType);
					nodeWorktype.InnerText = cnt.strWorkType;
					newChildNode.AppendChild(nodeWorktype);
				}
				// Set
				base.setXmlNode(CfgWfTransctiption.strOpenWordProcessorTemplateListXPath , parentNode);
			}
		}

		/// <summary>
		/// Stored as text at DefaultTemplatePath, separate from the TemplateList entries.
		/// </summary>
		public string strOpenWordProcessorDefaultTemplate
		{
			get { return base.getValue(CfgWfTransctiption.strOpenWordProcessorDefaultTemplateXPath); }
			set { base.setValue(CfgWfTransctiption.strOpenWordProcessorDefaultTemplateXPath , value); }
		}

		#endregion
		#region constructor
		/// <summary>
		/// CfgWfTransctiption initialize
		/// </summary>
		public CfgWfTransctiption(XmlDocument xmlDoc):base(xmlDoc)
		{

		}
		#endregion
		
		#region Apply items
		/// <summary>
		/// Lock･適用する項目名とコントロール名の紐付けを取得
		/// </summary>
		/// <returns>紐付けを保持するハッシュテーブル</returns>
		protected override Hashtable GetApplyItems()
		{
			// Keys are unique property names, since Hashtable.Add throws on repeats; the list view
			// appears twice, told apart by the @Lock and @DefaultTemplate suffixes.
			Hashtable itemList = new Hashtable();
			itemList.Add("cntOpenWordProcessorTemplateList",		"lvwOpenWordProcessor@Lock");
			itemList.Add("uiOpenWordProcessor" ,					"chkOpenWordprocessor");
			itemList.Add("uiOpenWordProcessorValue" ,				"pnlOpenWordProccessor");
			itemList.Add("strOpenWordProcessorWordProcessor" ,		"cmbFilename");
			itemList.Add("strOpenWordProcessorDefaultTemplate" ,	"lvwOpenWordProcessor@DefaultTemplate");
			// strOpenWordProcessorUser has no entry here.
			itemList.Add("strOpenWordProcessorGroup",				"chkOpenWordproccessorLock");

			return itemList;
		}
		#endregion
		#region Merge
		public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
		{
			// The list merge runs first and its return value is not used; the method's result
			// comes from base.ApplyMerge.
			OptionMergeList.ExecList("lvwOpenWordProcessor", this, oSrc, masterKey);

			return base.ApplyMerge(oSrc, masterKey);
		}
		#endregion
	}
} // Namespace
