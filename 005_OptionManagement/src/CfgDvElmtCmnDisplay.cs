using System.Xml;
using System.Collections;

namespace OptionManagement
{
    /// <summary>
    /// This class provides access methods on "Common" -> "Display"(on Device) in a configuration data.
    /// </summary>
    public class CfgDvElmtCmnDisplay : CfgDvElement
    {
        /// <summary>
        /// The XPath of the node of Backlight. (under /Element)
        /// </summary>
        private const string strBacklightXPath = "/Element/Backlight";
        /// <summary>
        /// The XPath of the node of the group of Backlight. (under /Element)
        /// </summary>
        private const string strBacklightGroupXPath = "/Element/Backlight/@group";
        /// <summary>
        /// The XPath of the node of the user of Backlight. (under /Element)
        /// </summary>
        private const string strBacklightUserXPath = "/Element/Backlight/@fixed";

        /// <summary>
        /// The XPath of the node of LED mode. (under /Element)
        /// </summary>
        private const string strLEDModeXPath = "/Element/LEDMode";
        /// <summary>
        /// The XPath of the node of the group of LED Mode. (under /Element)
        /// </summary>
        private const string strLEDModeGroupXPath = "/Element/LEDMode/@group";
        /// <summary>
        /// The XPath of the node of the user of LED Mode. (under /Element)
        /// </summary>
        private const string strLEDModeUserXPath = "/Element/LEDMode/@fixed";

        /// <summary>
        /// The XPath of the node of Contrast. (under /Element)
        /// </summary>
        private const string strContrastXPath = "/Element/Contrast";
        /// <summary>
        /// The XPath of the node of the group of Contrast. (under /Element)
        /// </summary>
        private const string strContrastGroupXPath = "/Element/Contrast/@group";
        /// <summary>
        /// The XPath of the node of the user of Contrast. (under /Element)
        /// </summary>
        private const string strContrastUserXPath = "/Element/Contrast/@fixed";

        /// <summary>
        /// The XPath of the node of Date Format. (under /Element)
        /// </summary>
        private const string strFormatXPath = "/Element/DateFormat/Format";
        /// <summary>
        /// The XPath of the node of the group of Date Format. (under /Element)
        /// </summary>
        private const string strDateFormatGroupXPath = "/Element/DateFormat/@group";
        /// <summary>
        /// The XPath of the node of the user of Date Format. (under /Element)
        /// </summary>
        private const string strDateFormatUserXPath = "/Element/DateFormat/@fixed";
        /// <summary>
        /// The XPath of the node of the usage of PC Settings
        /// </summary>
        private const string strUsePCSettingXPath = "/Element/DateFormat/UsePCSetting";
        /// <summary>
        /// The XPath of the node of Clock Format. (under /Element)
        /// </summary>
        private const string strClockFormatXPath = "/Element/ClockFormat";
        /// <summary>
        /// The XPath of the node of the group of Clock Format. (under /Element)
        /// </summary>
        private const string strClockFormatGroupXPath = "/Element/ClockFormat/@group";
        /// <summary>
        /// The XPath of the node of the user of Clock Format. (under /Element)
        /// </summary>
        private const string strClockFormatUserXPath = "/Element/ClockFormat/@fixed";

        /// <summary>
        /// The XPath of the node of Language. (under /Element)
        /// </summary>
        private const string strLanguageXPath = "/Element/Language";
        /// <summary>
        /// The XPath of the node of the group of Language. (under /Element)
        /// </summary>
        private const string strLanguageGroupXPath = "/Element/Language/@group";
        /// <summary>
        /// The XPath of the node of the user of Language. (under /Element)
        /// </summary>
        private const string strLanguageUserXPath = "/Element/Language/@fixed";

        // Constants for Transfer Setting //

        /// <summary>
        /// The XPath of the attribute of Transfer value of Backlight. (under /Element)
        /// </summary>
        private const string strBacklightTransferValueXPath = "/Element/Backlight/@transferValue";

        /// <summary>
        /// The XPath of the attribute of Transfer value of LED Mode. (under /Element)
        /// </summary>
        private const string strLEDModeTransferValueXPath = "/Element/LEDMode/@transferValue";

        /// <summary>
        /// The XPath of the attribute of Transfer value of Contrast. (under /Element)
        /// </summary>
        private const string strContrastTransferValueXPath = "/Element/Contrast/@transferValue";

        /// <summary>
        /// The XPath of the attribute of Transfer value of Date Format. (under /Element)
        /// </summary>
        private const string strFormatTransferValueXPath = "/Element/DateFormat/Format/@transferValue";
        /// <summary>
        /// The XPath of the attribute of Transfer value of Date Format(Use PC Settings). (under /Element)
        /// </summary>
        private const string strUsePCSettingTransferValueXPath = "/Element/DateFormat/UsePCSetting/@transferValue";

        /// <summary>
        /// The XPath of the attribute of Transfer value of Clock Format. (under /Element)
        /// </summary>
        private const string strClockFormatTransferValueXPath = "/Element/ClockFormat/@transferValue";

        /// <summary>
        /// The XPath of the attribute of Transfer value of Language. (under /Element)
        /// </summary>
        private const string strLanguageTransferValueXPath = "/Element/Language/@transferValue";

        /// <summary>
        /// The XPath of the attribute of Transfer lock of Backlight. (under /Element)
        /// </summary>
        private const string strBacklightTransferLockXPath = "/Element/Backlight/@transferLock";

        /// <summary>
        /// The XPath of the attribute of Transfer lock of LED Mode. (under /Element)
        /// </summary>
        private const string strLEDModeTransferLockXPath = "/Element/LEDMode/@transferLock";

        /// <summary>
        /// The XPath of the attribute of Transfer lock of Contrast. (under /Element)
        /// </summary>
        private const string strContrastTransferLockXPath = "/Element/Contrast/@transferLock";

        /// <summary>
        /// The XPath of the attribute of Transfer lock of Date Format. (under /Element)
        /// </summary>
        private const string strDateFormatTransferLockXPath = "/Element/DateFormat/@transferLock";

        /// <summary>
        /// The XPath of the attribute of Transfer lock of Clock Format. (under /Element)
        /// </summary>
        private const string strClockFormatTransferLockXPath = "/Element/ClockFormat/@transferLock";

        /// <summary>
        /// The XPath of the attribute of Transfer lock of Language. (under /Element)
        /// </summary>
        private const string strLanguageTransferLockXPath = "/Element/Language/@transferLock";


        /// <summary>
        /// Backlight
        /// </summary>
        public uint uiBacklight
        {
            get { return getUintValue(strBacklightXPath); }
            set { setValue(strBacklightXPath, value.ToString()); }
        }

        /// <summary>
        /// Transfer value of Backlight
        /// </summary>
        public uint uiBacklightTransferValue
        {
            get { return getUintValue(strBacklightTransferValueXPath); }
            set { setValue(strBacklightTransferValueXPath, value.ToString()); }
        }

        /// <summary>
        /// Lock transfer value of Backlight
        /// </summary>
        public uint uiBacklightTransferLock
        {
            get { return getUintValue(strBacklightTransferLockXPath); }
            set { setValue(strBacklightTransferLockXPath, value.ToString()); }
        }

        /// <summary>
        /// LED Mode
        /// </summary>
        public uint uiLEDMode
        {
            get { return getUintValue(strLEDModeXPath); }
            set { setValue(strLEDModeXPath, value.ToString()); }
        }

        /// <summary>
        /// Transfer value of LED Mode
        /// </summary>
        public uint uiLEDModeTransferValue
        {
            get { return getUintValue(strLEDModeTransferValueXPath); }
            set { setValue(strLEDModeTransferValueXPath, value.ToString()); }
        }

        /// <summary>
        /// Lock transfer value of LED Mode
        /// </summary>
        public uint uiLEDModeTransferLock
        {
            get { return getUintValue(strLEDModeTransferLockXPath); }
            set { setValue(strLEDModeTransferLockXPath, value.ToString()); }
        }

        /// <summary>
        /// Contrast
        /// </summary>
        public uint uiContrast
        {
            get { return getUintValue(strContrastXPath); }
            set { setValue(strContrastXPath, value.ToString()); }
        }

        /// <summary>
        /// Transfer value of Contrast
        /// </summary>
        public uint uiContrastTransferValue
        {
            get { return getUintValue(strContrastTransferValueXPath); }
            set { setValue(strContrastTransferValueXPath, value.ToString()); }
        }

        /// <summary>
        /// Lock transfer value of Contrast
        /// </summary>
        public uint uiContrastTransferLock
        {
            get { return getUintValue(strContrastTransferLockXPath); }
            set { setValue(strContrastTransferLockXPath, value.ToString()); }
        }

        /// <summary>
        /// Date Format
        /// </summary>
        public uint uiFormat
        {
            get { return getUintValue(strFormatXPath); }
            set { setValue(strFormatXPath, value.ToString()); }
        }

        /// <summary>
        /// Transfer value of Date Format
        /// </summary>
        public uint uiFormatTransferValue
        {
            get { return getUintValue(strFormatTransferValueXPath); }
            set { setValue(strFormatTransferValueXPath, value.ToString()); }
        }

        /// <summary>
        /// Lock transfer value of Date Format
        /// </summary>
        public uint uiDateFormatTransferLock
        {
            get { return getUintValue(strDateFormatTransferLockXPath); }
            set { setValue(strDateFormatTransferLockXPath, value.ToString()); }
        }

        /// <summary>
        /// Use PC Settings
        /// </summary>
        public uint uiUsePCSetting
        {
            get { return getUintValue(strUsePCSettingXPath); }
            set { setValue(strUsePCSettingXPath, value.ToString()); }
        }

        /// <summary>
        /// Transfer value of "Use PC Settings"
        /// </summary>
        public uint uiUsePCSettingTransferValue
        {
            get { return getUintValue(strUsePCSettingTransferValueXPath); }
            set { setValue(strUsePCSettingTransferValueXPath, value.ToString()); }
        }

        /// <summary>
        /// Clock Format
        /// </summary>
        public uint uiClockFormat
        {
            get { return getUintValue(strClockFormatXPath); }
            set { setValue(strClockFormatXPath, value.ToString()); }
        }

        /// <summary>
        /// Transfer value of Clock Format
        /// </summary>
        public uint uiClockFormatTransferValue
        {
            get { return getUintValue(strClockFormatTransferValueXPath); }
            set { setValue(strClockFormatTransferValueXPath, value.ToString()); }
        }

        /// <summary>
        /// Lock transfer value of Clock Format
        /// </summary>
        public uint uiClockFormatTransferLock
        {
            get { return getUintValue(strClockFormatTransferLockXPath); }
            set { setValue(strClockFormatTransferLockXPath, value.ToString()); }
        }

        /// <summary>
        /// Language
        /// </summary>
        public uint uiLanguage
        {
            get { return getUintValue(strLanguageXPath); }
            set { setValue(strLanguageXPath, value.ToString()); }
        }

        /// <summary>
        /// Transfer value of Language
        /// </summary>
        public uint uiLanguageTransferValue
        {
            get { return getUintValue(strLanguageTransferValueXPath); }
            set { setValue(strLanguageTransferValueXPath, value.ToString()); }
        }

        /// <summary>
        /// Lock transfer value of Language
        /// </summary>
        public uint uiLanguageTransferLock
        {
            get { return getUintValue(strLanguageTransferLockXPath); }
            set { setValue(strLanguageTransferLockXPath, value.ToString()); }
        }

        /// <summary>
        /// Group name for Backlight
        /// </summary>
        public string strBacklightGroup
        {
            get { return getValue(strBacklightGroupXPath); }
            set { setValue(strBacklightGroupXPath, value); }
        }
        /// <summary>
        /// User name for Backlight
        /// </summary>
        public string strBacklightUser
        {
            get { return getValue(strBacklightUserXPath); }
            set { setValue(strBacklightUserXPath, value); }
        }

        /// <summary>
        /// Group name for LED Mode
        /// </summary>
        public string strLEDModeGroup
        {
            get { return getValue(strLEDModeGroupXPath); }
            set { setValue(strLEDModeGroupXPath, value); }
        }
        /// <summary>
        /// User name for LED Mode
        /// </summary>
        public string strLEDModeUser
        {
            get { return getValue(strLEDModeUserXPath); }
            set { setValue(strLEDModeUserXPath, value); }
        }

        /// <summary>
        /// Group name for Contrast
        /// </summary>
        public string strContrastGroup
        {
            get { return getValue(strContrastGroupXPath); }
            set { setValue(strContrastGroupXPath, value); }
        }
        /// <summary>
        /// User name for Contrast
        /// </summary>
        public string strContrastUser
        {
            get { return getValue(strContrastUserXPath); }
            set { setValue(strContrastUserXPath, value); }
        }

        /// <summary>
        /// Group name for Date Format
        /// </summary>
        public string strDateFormatGroup
        {
            get { return getValue(strDateFormatGroupXPath); }
            set { setValue(strDateFormatGroupXPath, value); }
        }
        /// <summary>
        /// User name for Date Format
        /// </summary>
        public string strDateFormatUser
        {
            get { return getValue(strDateFormatUserXPath); }
            set { setValue(strDateFormatUserXPath, value); }
        }

        /// <summary>
        /// Group name for Clock Format
        /// </summary>
        public string strClockFormatGroup
        {
            get { return getValue(strClockFormatGroupXPath); }
            set { setValue(strClockFormatGroupXPath, value); }
        }
        /// <summary>
        /// User name for Clock Format
        /// </summary>
        public string strClockFormatUser
        {
            get { return getValue(strClockFormatUserXPath); }
            set { setValue(strClockFormatUserXPath, value); }
        }

        /// <summary>
        /// Group name for Language
        /// </summary>
        public string strLanguageGroup
        {
            get { return getValue(strLanguageGroupXPath); }
            set { setValue(strLanguageGroupXPath, value); }
        }
        /// <summary>
        /// User name for Language
        /// </summary>
        public string strLanguageUser
        {
            get { return getValue(strLanguageUserXPath); }
            set { setValue(strLanguageUserXPath, value); }
        }

        // Constructor //

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xmlDoc">XML document</param>
        public CfgDvElmtCmnDisplay(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
            return;
        }

        /// <summary>
        /// It obtains the correspondence of the item name and the group name.
        /// </summary>
        /// <returns>A hash table which includes the correspondence of the item name and the description</returns>
        protected override Hashtable GetApplyItems()
        {
            Hashtable oHash = new Hashtable();

            oHash.Add("uiBacklight", "grpBackLight");
	        oHash.Add("uiBacklightTransferValue", "grpBackLight");
	        oHash.Add("strBacklightGroup", "chkBackLightLock");
	        oHash.Add("uiBacklightTransferLock", "chkBackLightLock");

            oHash.Add("uiLEDMode", "grpLEDMode");
	        oHash.Add("uiLEDModeTransferValue", "grpLEDMode");
	        oHash.Add("strLEDModeGroup", "chkLEDModeLock");
	        oHash.Add("uiLEDModeTransferLock", "chkLEDModeLock");

            oHash.Add("uiContrast", "tkbContrast");
	        oHash.Add("uiContrastTransferValue", "tkbContrast");
	        oHash.Add("strContrastGroup", "chkContrastLock");
	        oHash.Add("uiContrastTransferLock", "chkContrastLock");

            // Date Format
            oHash.Add("uiFormat", "grpDataFormat");
            oHash.Add("uiFormatTransferValue", "grpDataFormat");
     	    oHash.Add("uiUsePCSetting", "chkUsePCSettings");
            oHash.Add("uiUsePCSettingTransferValue", "chkUsePCSettings");
            // The lock flag of transfering Use PC Setting is the same as one for Format.
	        oHash.Add("strDateFormatGroup", "chkDateFormatLock");
	        oHash.Add("uiDateFormatTransferLock", "chkDateFormatLock");

            oHash.Add("uiClockFormat", "grpClockFormat");
	        oHash.Add("uiClockFormatTransferValue", "grpClockFormat");
	        oHash.Add("strClockFormatGroup", "chkClockFormatLock");
	        oHash.Add("uiClockFormatTransferLock", "chkClockFormatLock");

            oHash.Add("uiLanguage", "cboLanguage");
	        oHash.Add("uiLanguageTransferValue", "cboLanguage");
	        oHash.Add("strLanguageGroup", "chkLanguageLock");
	        oHash.Add("uiLanguageTransferLock", "chkLanguageLock");

	        return oHash;
        }

        /// <summary>
        /// Merge the setting value to a self-card (WCategoryOption object).
        /// 
        /// "Common" -> "Dispaly"
        /// </summary>
        /// <param name="oSrc">Original (The card to be merged)</param>
        /// <param name="masterKey">Master key</param>
        /// <returns>True:Succeeded in merging. False:Not succeeded in merging.</returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            return (base.ApplyMerge(oSrc, masterKey));
        }
    }
}
