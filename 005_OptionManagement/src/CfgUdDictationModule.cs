/*
 * Exposes the dictation module update settings of a configuration XmlDocument as properties. Each
 * property reads and writes one fixed XPath through the base getValue, getUintValue and setValue
 * helpers. GetApplyItems pairs three of the property names with other names, and ApplyMerge passes
 * straight to the base merge.
 */
using System.Xml;
using System.Collections;

namespace OptionManagement {
	/// <summary>
	/// 	DictationModule.
	/// </summary>
	public class CfgUdDictationModule : CfgElementBase {
		//-- xpath
		const string	 strDictationModuleUpdateGroupXPath = 
			"/DictationModule/DictationModuleUpdate/@group";
		/// <summary>
		/// The group and fixed entries are attributes of the DictationModuleUpdate element, while
		/// the automatic check and interval paths are child elements.
		/// </summary>
		const string	 strDictationModuleUpdateUserXPath = 
			"/DictationModule/DictationModuleUpdate/@fixed";
		const string	 strDictationModuleUpdateAutoXPath = 
			"/DictationModule/DictationModuleUpdate/CheckForTheUpdateAutomatically";
		const string	 strDictationModuleUpdateIntervalXPath = 
			"/DictationModule/DictationModuleUpdate/CheckInterval";
		

		// DictationModuleUpdate
		public string strDictationModuleUpdateGroup{
			get{ return getValue(strDictationModuleUpdateGroupXPath);}
			set{ setValue(strDictationModuleUpdateGroupXPath, (value));}
		}

		public string strDictationModuleUpdateUser{
			get{ return getValue(strDictationModuleUpdateUserXPath);}
			set{ setValue(strDictationModuleUpdateUserXPath, (value));}
		}

		public uint  uiDictationModuleUpdateAuto{
			get{ return getUintValue(strDictationModuleUpdateAutoXPath);}
			// The number is stored as its decimal text, so 30 becomes "30".
			set{ setValue(strDictationModuleUpdateAutoXPath, value.ToString());}
		}

		public uint uiDictationModuleUpdateInterval{
			get{ return getUintValue(strDictationModuleUpdateIntervalXPath);}
			set{ setValue(strDictationModuleUpdateIntervalXPath, value.ToString());}
		}
		

		public CfgUdDictationModule( XmlDocument xmlDoc):
			base( xmlDoc){
		}

		//-- configure the Apply Items
		override protected Hashtable GetApplyItems(){
			// A new table is built on each call, keyed by property names of this class; adding the
			// same key twice would make Hashtable.Add throw.
			Hashtable Items = new Hashtable();
			Items.Add("uiDictationModuleUpdateAuto", "chkAutoUpdateSetting");
			Items.Add("uiDictationModuleUpdateInterval", "updwnInterval");
			Items.Add("strDictationModuleUpdateGroup", "chkUpdateGroupLock");
			return Items;
		}

		public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey) {
			return base.ApplyMerge (oSrc, masterKey);
		}

	}
}
