/*
 * Maps the automatic collection section of a configuration XmlDocument to properties. Scalar
 * settings go through the base XPath helpers, and the rule list is held as CfgWfRule objects built
 * from, and written back to, the Rule elements under RuleList. Reading the list parses each Rule's
 * author, worktype and destination attributes. Setting it clears RuleList, rebuilds one Rule
 * element per object and stores the node back. ApplyMerge runs the list merge for
 * lvwAutoCollection before the base merge.
 */
using System.Xml;
using System.Collections;

namespace OptionManagement {
	// ///////////////////////////////
	// CfgWfAutoCollection クラス
	// ///////////////////////////////
	/// <summary>
	/// 	AutoCollection.
	/// </summary>
	public class CfgWfAutoCollection : CfgElementBase {
		//-- xpath
		const string	 strAutomaticCollectionGroupXPath = 
			"/AutoCollection/AutomaticCollection/@group";
		/// <summary>
		/// The group and fixed entries are attributes of AutomaticCollection, while the rule XPath
		/// goes one step below RuleList so that getXmlNodes returns every Rule element.
		/// </summary>
		const string	 strAutomaticCollectionUserXPath = 
			"/AutoCollection/AutomaticCollection/@fixed";
		const string	 strAutomaticCollectionActivateAutomaticCollectionFunctionXPath = 
			"/AutoCollection/AutomaticCollection/ActivateAutomaticCollectionFunction";
		const string	 strAutomaticCollectionFunctionValueXPath = 
			"/AutoCollection/AutomaticCollection/FunctionValue";
		const string	 strAutomaticCollectionRuleListXPath =	
			"/AutoCollection/AutomaticCollection/RuleList";
		const string	 strAutomaticCollectionRuleXPath = 
			"/AutoCollection/AutomaticCollection/RuleList/Rule";
		

		// AutomaticCollection
		public string strAutomaticCollectionGroup{
			get{ return getValue(strAutomaticCollectionGroupXPath);}
			set{ setValue(strAutomaticCollectionGroupXPath, (value));}
		}

		public string strAutomaticCollectionUser{
			get{ return getValue(strAutomaticCollectionUserXPath);}
			set{ setValue(strAutomaticCollectionUserXPath, (value));}
		}

		public uint uiAutomaticCollectionActivateAutomaticCollectionFunction{
			get{ 
				return getUintValue(strAutomaticCollectionActivateAutomaticCollectionFunctionXPath);
			}
			set{ setValue(strAutomaticCollectionActivateAutomaticCollectionFunctionXPath, value.ToString());}
		}

		public uint uiAutomaticCollectionFunctionValue{
			get{ 
				return getUintValue(strAutomaticCollectionFunctionValueXPath);}
			set{ 
				setValue(strAutomaticCollectionFunctionValueXPath, value.ToString());}
		}
		/// <summary>
		/// These element and attribute names are shared by the rule list getter and setter, so a
		/// change to one side must be made on both or written rules will not read back.
		/// </summary>
		const string strTagRule = "Rule";
		const string strxAttributeAuthor = "author";
		const string strxAttributeWorktype = "worktype";
		const string strxAttributeDestination = "destination";

		/// <summary>
		/// The same ArrayList instance is cleared and refilled on every get, so a list returned by
		/// an earlier read changes with the next one.
		/// </summary>
		private ArrayList _cntAutomaticCollectionRuleList = new ArrayList();
		public ArrayList cntAutomaticCollectionRuleList{
			get{ 
				//get databack from lowest xml
				//-- empty arraylist first
				_cntAutomaticCollectionRuleList.Clear();
				//-- get all nodes
				XmlNodeList xmlNodeList = getXmlNodes(strAutomaticCollectionRuleXPath);

				//-- get each node 
				foreach(XmlNode nodItem in xmlNodeList){
					//-- new a minimum unit class
					CfgWfRule oRule = new CfgWfRule();
					//-- get attribure
					XmlAttributeCollection xmlattrs = nodItem.Attributes;
					//-- retrieve the data back
					foreach( XmlAttribute xmlAttr in xmlattrs){
						// Names are matched exactly and case-sensitively, unknown attributes are
						// skipped, and a missing one leaves that CfgWfRule field as the
						// constructor set it; for example author="A" worktype="W" destination="F"
						// gives strAuthor A, strWorktype W and strFolder F.
						if( string.Compare( xmlAttr.Name, strxAttributeAuthor) == 0 ){
							oRule.strAuthor = xmlAttr.Value;
						}else if( string.Compare( xmlAttr.Name, strxAttributeWorktype) == 0 ){
							oRule.strWorktype = xmlAttr.Value;
						}else if( string.Compare( xmlAttr.Name, strxAttributeDestination) == 0 ){
							oRule.strFolder = xmlAttr.Value;
						}
					}
					//-- add onto the collection
					_cntAutomaticCollectionRuleList.Add( oRule);
				}
				return _cntAutomaticCollectionRuleList;
			}

			set{
				_cntAutomaticCollectionRuleList = value;
				//-- declare stuff
				XmlElement xmlelmtRule;
				XmlAttribute xmlattrAuthor, xmlattrWorktype, xmlattrDestination;

				//-- get the parent node
				XmlNode nodTop = getXmlNode(strAutomaticCollectionRuleListXPath);
				// nodTop is dereferenced without a null check, so the RuleList node must exist
				// before the setter runs; its owner document is needed to create the new elements
				// and attributes.
				XmlDocument xmlDoc = nodTop.OwnerDocument;
				
				//-- remove old data
				removeChild(ref nodTop);

				//-- create a searils of rules
				foreach(CfgWfRule oRule in _cntAutomaticCollectionRuleList){
					//-- create a rule field
					xmlelmtRule = xmlDoc.CreateElement( strTagRule);
					//-- add onto top level node first
					nodTop.AppendChild(xmlelmtRule);
					//-- create author attribute
					xmlattrAuthor = xmlDoc.CreateAttribute( strxAttributeAuthor);
					// Each attribute is filled from the matching CfgWfRule field, with strFolder
					// written as the destination attribute, mirroring the getter.
					xmlattrAuthor.InnerText = oRule.strAuthor;
					xmlelmtRule.SetAttributeNode( xmlattrAuthor);
					//-- create worktype attribute
					xmlattrWorktype = xmlDoc.CreateAttribute( strxAttributeWorktype);
					xmlattrWorktype.InnerText = oRule.strWorktype;
					xmlelmtRule.SetAttributeNode( xmlattrWorktype);
					//-- create destination attribute
					xmlattrDestination = xmlDoc.CreateAttribute( strxAttributeDestination);
					xmlattrDestination.InnerText = oRule.strFolder;
					xmlelmtRule.SetAttributeNode( xmlattrDestination);
				}
				//-- set the top node data back
				setXmlNode( strAutomaticCollectionRuleListXPath, 
					nodTop); 
			}
		}


		public CfgWfAutoCollection( XmlDocument xmlDoc):
			base( xmlDoc){
		}

		//-- configure the Apply Items
		override protected Hashtable GetApplyItems(){
			Hashtable Items = new Hashtable();
			//-- Automatic Collecton Function
			Items.Add("uiAutomaticCollectionActivateAutomaticCollectionFunction",
				"chkAutomaticCollection");
			//-- Function Value
			Items.Add("uiAutomaticCollectionFunctionValue",
				"pnlAutomaticCollection");
			// The rule list is keyed by its property name like the scalar settings and is paired
			// with a name that carries an @Lock suffix.
			Items.Add("cntAutomaticCollectionRuleList",
				"lvwAutoCollection@Lock");
			Items.Add("strAutomaticCollectionGroup",
				"chkAutomaticCollectionLock");
			
			return Items;
		}

		public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey) {
			// OptionMergeList merges the rule list first, then the base merge runs and its result
			// is returned.
			OptionMergeList.ExecList("lvwAutoCollection",this, oSrc, masterKey);
			//-- call base
			return base.ApplyMerge (oSrc, masterKey);
		}

	}

}
