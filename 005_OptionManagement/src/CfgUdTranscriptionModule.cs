/*
 * Exposes the TranscriptionModuleUpdate section as properties: its group and fixed attributes plus
 * the automatic update check flag and check interval, each read and written through the base
 * getValue, getUintValue and setValue. GetApplyItems links three of these properties to controls,
 * and ApplyMerge forwards to the base class.
 */
using System.Collections;

namespace OptionManagement
{
	/// <summary>
	/// Each property reads or writes exactly one XPath under
	/// /TranscriptionModule/TranscriptionModuleUpdate.
	/// </summary>
	public class CfgUdTranscriptionModule : CfgElementBase
	{
		/* XPath */
		private const string strTranscriptionModuleUpdateGroupXPath			= "/TranscriptionModule/TranscriptionModuleUpdate/@group";
		private const string strTranscriptionModuleUpdateUserXPath			= "/TranscriptionModule/TranscriptionModuleUpdate/@fixed";
		/// <summary>
		/// The flag and the interval are child elements, whereas group and fixed are attributes.
		/// </summary>
		private const string strTranscriptionModuleUpdateAutoXPath			= "/TranscriptionModule/TranscriptionModuleUpdate/CheckForTheUpdateAutomatically";
		private const string strTranscriptionModuleUpdateIntervalXPath		= "/TranscriptionModule/TranscriptionModuleUpdate/CheckInterval";

		/* Variable - Get, Set */
		public string strTranscriptionModuleUpdateGroup
		{
			get { return getValue(strTranscriptionModuleUpdateGroupXPath); }
			set { setValue(strTranscriptionModuleUpdateGroupXPath, value); }
		}

		public string strTranscriptionModuleUpdateUser
		{
			get { return getValue(strTranscriptionModuleUpdateUserXPath); }
			set { setValue(strTranscriptionModuleUpdateUserXPath, value); }
		}

		public uint uiTranscriptionModuleUpdateAuto
		{
			get { return getUintValue(strTranscriptionModuleUpdateAutoXPath); }
			// Written as decimal text; read back through getUintValue.
			set { setValue(strTranscriptionModuleUpdateAutoXPath, value.ToString()); }
		}

		public uint uiTranscriptionModuleUpdateInterval
		{
			get { return getUintValue(strTranscriptionModuleUpdateIntervalXPath); }
			set { setValue(strTranscriptionModuleUpdateIntervalXPath, value.ToString()); }
		}

		/* Constructor */
		public CfgUdTranscriptionModule (System.Xml.XmlDocument xmlDoc)
			: base (xmlDoc)
		{
		}

		/* ApplyRadioButtonElement関連処理 */
		protected override System.Collections.Hashtable GetApplyItems()
		{
			System.Collections.Hashtable hashRet = new System.Collections.Hashtable();

			// strTranscriptionModuleUpdateUser has no control entry; only the group attribute is
			// paired with a lock check box.
			hashRet.Add("uiTranscriptionModuleUpdateAuto", "chkAutoUpdateSetting");
			hashRet.Add("uiTranscriptionModuleUpdateInterval", "updwnInterval");
			hashRet.Add("strTranscriptionModuleUpdateGroup", "chkUpdateGroupLock");
			
			return hashRet;
		}

		public override bool ApplyMerge(CfgElementBase oSrc, System.Collections.Hashtable masterKey)
		{
			// Adds nothing to the base merge.
			return base.ApplyMerge(oSrc, masterKey);
		}
	}

}
