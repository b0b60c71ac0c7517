/*
 * Maps the device firmware update settings (two lock attributes, an automatic-check flag and a
 * check interval) to fixed XPaths through the CfgElementBase accessors. GetApplyItems tells the
 * base merge logic which of them take part.
 */
using System.Xml;
using System.Collections;

namespace OptionManagement {
	/// <summary>
	/// 	DeviceFirmware.
	/// </summary>
	public class CfgUdDeviceFirmware : CfgElementBase {
		//-- xpath
		const string	 strDeviceFirmwareUpdateGroupXPath = 
			"/DeviceFirmware/DeviceFirmwareUpdate/@group";
		const string	 strDeviceFirmwareUpdateUserXPath = 
			"/DeviceFirmware/DeviceFirmwareUpdate/@fixed";
		const string	 strDeviceFirmwareUpdateAutoXPath = 
			"/DeviceFirmware/DeviceFirmwareUpdate/CheckForTheUpdateAutomatically";
		const string	 strDeviceFirmwareUpdateIntervalXPath = 
			"/DeviceFirmware/DeviceFirmwareUpdate/CheckInterval";
		

		// DeviceFirmwareUpdate
		public string strDeviceFirmwareUpdateGroup{
			get{ return getValue(strDeviceFirmwareUpdateGroupXPath);}
			set{ setValue(strDeviceFirmwareUpdateGroupXPath, (value));}
		}

		public string strDeviceFirmwareUpdateUser{
			get{ return getValue(strDeviceFirmwareUpdateUserXPath);}
			set{ setValue(strDeviceFirmwareUpdateUserXPath, (value));}
		}

		public uint  uiDeviceFirmwareUpdateAuto{
			get{ return getUintValue(strDeviceFirmwareUpdateAutoXPath);}
			set{ setValue(strDeviceFirmwareUpdateAutoXPath, value.ToString());}
		}

		public uint uiDeviceFirmwareUpdateInterval{
			get{ return getUintValue(strDeviceFirmwareUpdateIntervalXPath);}
			set{ setValue(strDeviceFirmwareUpdateIntervalXPath, value.ToString());}
		}
		

		public CfgUdDeviceFirmware( XmlDocument xmlDoc):
			base( xmlDoc){
		}

		//-- configure the Apply Items
		override protected Hashtable GetApplyItems(){
			// Keys are this class's property names, and values are control-name strings.
			// strDeviceFirmwareUpdateUser has no entry, so it is not among the listed items.
			Hashtable Items = new Hashtable();
			Items.Add("uiDeviceFirmwareUpdateAuto", "chkAutoUpdateSetting");
			Items.Add("uiDeviceFirmwareUpdateInterval", "updwnInterval");
			Items.Add("strDeviceFirmwareUpdateGroup", "chkUpdateGroupLock");
			return Items;
		}

		public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey) {
			// Adds nothing to the base merge and only forwards both arguments.
			return base.ApplyMerge (oSrc, masterKey);
		}

	}
}
