/*
 * Exposes the display settings of an XML configuration element as typed properties: backlight
 * timing, brightness, LED mode, date format, clock format and language. Each property is tied to
 * one XPath constant under /Element. Numeric properties read through getUintValue and write
 * value.ToString() as text; the string properties, ending in Group and User, read the group and
 * fixed attributes through getValue and setValue. Each of the seven settings has its own value,
 * transferValue and transferLock, except DateFormat, whose two children share the attributes on
 * their parent. GetApplyItems pairs property names with string keys, and ApplyMerge defers wholly
 * to the base merge.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    public class CfgDvElmtCmnDisplayForDS7000 : CfgDvElement
    {
        /// <summary>
        /// LightingTime and DimLightTime are children of Backlight, and each carries its own group,
        /// fixed, transferValue and transferLock attributes; Backlight itself holds none of the
        /// attributes used here.
        /// </summary>
        private const string strLightingTimeXPath = "/Element/Backlight/LightingTime";
        private const string strLightingTimeGroupXPath = "/Element/Backlight/LightingTime/@group";
        /// <summary>
        /// The fixed attribute is exposed through the property ending in User, so the property name
        /// and the attribute name differ; trace it by this constant.
        /// </summary>
        private const string strLightingTimeUserXPath = "/Element/Backlight/LightingTime/@fixed";
        /// <summary>
        /// DimLightTime has the same shape as LightingTime: numeric element text plus four
        /// attributes on that same element, all independent of LightingTime's.
        /// </summary>
        private const string strDimLightTimeXPath = "/Element/Backlight/DimLightTime";
        private const string strDimLightTimeGroupXPath = "/Element/Backlight/DimLightTime/@group";
        private const string strDimLightTimeUserXPath = "/Element/Backlight/DimLightTime/@fixed";

        /// <summary>
        /// Brightness, LEDMode, ClockFormat and Language sit directly under Element, keep their
        /// number as the element's own text and carry all four attributes on that same element.
        /// </summary>
        private const string strBrightnessXPath = "/Element/Brightness";
        private const string strBrightnessGroupXPath = "/Element/Brightness/@group";
        private const string strBrightnessUserXPath = "/Element/Brightness/@fixed";
        /// <summary>
        /// The LED mode is stored as a uint in element text; the setter writes decimal text, so
        /// assigning 2 stores "2".
        /// </summary>
        private const string strLEDModeXPath = "/Element/LEDMode";
        private const string strLEDModeGroupXPath = "/Element/LEDMode/@group";
        private const string strLEDModeUserXPath = "/Element/LEDMode/@fixed";

        /// <summary>
        /// DateFormat is the one setting split across children: Format and UsePCSetting each hold a
        /// number, while group, fixed and transferLock sit on the DateFormat parent and cover both
        /// children together.
        /// </summary>
        private const string strFormatXPath = "/Element/DateFormat/Format";
        private const string strDateFormatGroupXPath = "/Element/DateFormat/@group";
        private const string strDateFormatUserXPath = "/Element/DateFormat/@fixed";
        /// <summary>
        /// UsePCSetting is read as a uint like every other value here, so any on or off state is
        /// kept as decimal text rather than as a boolean.
        /// </summary>
        private const string strUsePCSettingXPath = "/Element/DateFormat/UsePCSetting";
        /// <summary>
        /// ClockFormat keeps its value in its own text, like Brightness, with no child nodes.
        /// </summary>
        private const string strClockFormatXPath = "/Element/ClockFormat";
        private const string strClockFormatGroupXPath = "/Element/ClockFormat/@group";
        private const string strClockFormatUserXPath = "/Element/ClockFormat/@fixed";
        /// <summary>
        /// The language is stored as a uint in element text, read through getUintValue, not as a
        /// text name.
        /// </summary>
        private const string strLanguageXPath = "/Element/Language";
        private const string strLanguageGroupXPath = "/Element/Language/@group";
        private const string strLanguageUserXPath = "/Element/Language/@fixed";


        /// <summary>
        /// Each transferValue attribute sits on the same node as the value it goes with, so every
        /// numeric setting has a second number stored beside it.
        /// </summary>
        private const string strLightingTimeTransferValueXPath = "/Element/Backlight/LightingTime/@transferValue";
        private const string strDimLightTimeTransferValueXPath = "/Element/Backlight/DimLightTime/@transferValue";

        private const string strBrightnessTransferValueXPath = "/Element/Brightness/@transferValue";
        private const string strLEDModeTransferValueXPath = "/Element/LEDMode/@transferValue";
        /// <summary>
        /// Format and UsePCSetting each keep their own transferValue, even though they share one
        /// group, fixed and lock on the DateFormat parent.
        /// </summary>
        private const string strFormatTransferValueXPath = "/Element/DateFormat/Format/@transferValue";
        private const string strUsePCSettingTransferValueXPath = "/Element/DateFormat/UsePCSetting/@transferValue";
        private const string strClockFormatTransferValueXPath = "/Element/ClockFormat/@transferValue";
        private const string strLanguageTransferValueXPath = "/Element/Language/@transferValue";

        /// <summary>
        /// There is one transferLock per setting, seven in all, unlike CfgDvElmtAdmGeneral, where
        /// one lock on a parent node covers a whole group.
        /// </summary>
        private const string strLightingTimeTransferLockXPath = "/Element/Backlight/LightingTime/@transferLock";
        private const string strDimLightTimeTransferLockXPath = "/Element/Backlight/DimLightTime/@transferLock";
        private const string strBrightnessTransferLockXPath = "/Element/Brightness/@transferLock";
        private const string strLEDModeTransferLockXPath = "/Element/LEDMode/@transferLock";
        /// <summary>
        /// The DateFormat lock sits on the parent and its property is named
        /// uiDateFormatTransferLock, while the value property for the Format child is named
        /// uiFormat.
        /// </summary>
        private const string strDateFormatTransferLockXPath = "/Element/DateFormat/@transferLock";
        private const string strClockFormatTransferLockXPath = "/Element/ClockFormat/@transferLock";
        private const string strLanguageTransferLockXPath = "/Element/Language/@transferLock";

        /// <summary>
        /// 点灯時間
        /// </summary>
        public uint uiLightingTime { get { return this.getUintValue(strLightingTimeXPath); } set { this.setValue(strLightingTimeXPath, value.ToString()); } }
        /// <summary>
        /// 点灯時間、トランスファー項目値
        /// </summary>
        public uint uiLightingTimeTransferValue { get { return this.getUintValue(strLightingTimeTransferValueXPath); } set { this.setValue(strLightingTimeTransferValueXPath, value.ToString()); } }
        /// <summary>
        /// 点灯時間、トランスファーロック
        /// </summary>
        public uint uiLightingTimeTransferLock { get { return this.getUintValue(strLightingTimeTransferLockXPath); } set { this.setValue(strLightingTimeTransferLockXPath, value.ToString()); } }

        /// <summary>
        /// 減光時間
        /// </summary>
        public uint uiDimLightTime { get { return this.getUintValue(strDimLightTimeXPath); } set { this.setValue(strDimLightTimeXPath, value.ToString()); } }
        /// <summary>
        /// 減光時間、トランスファー項目値
        /// </summary>
        public uint uiDimLightTimeTransferValue { get { return this.getUintValue(strDimLightTimeTransferValueXPath); } set { this.setValue(strDimLightTimeTransferValueXPath, value.ToString()); } }
        /// <summary>
        /// 減光時間、トランスファーロック
        /// </summary>
        public uint uiDimLightTimeTransferLock { get { return this.getUintValue(strDimLightTimeTransferLockXPath); } set { this.setValue(strDimLightTimeTransferLockXPath, value.ToString()); } }

        /// <summary>
        /// バックライト輝度
        /// </summary>
        public uint uiBrightness { get { return this.getUintValue(strBrightnessXPath); } set { this.setValue(strBrightnessXPath, value.ToString()); } }
        /// <summary>
        /// バックライト輝度、トランスファー項目値
        /// </summary>
        public uint uiBrightnessTransferValue { get { return this.getUintValue(strBrightnessTransferValueXPath); } set { this.setValue(strBrightnessTransferValueXPath, value.ToString()); } }
        /// <summary>
        /// バックライト輝度、トランスファーロック
        /// </summary>
        public uint uiBrightnessTransferLock { get { return this.getUintValue(strBrightnessTransferLockXPath); } set { this.setValue(strBrightnessTransferLockXPath, value.ToString()); } }

        /// <summary>
        /// LED繰り返し
        /// </summary>
        public uint uiLEDMode { get { return this.getUintValue(strLEDModeXPath); } set { this.setValue(strLEDModeXPath, value.ToString()); } }
        /// <summary>
        /// LED繰り返し、トランスファー項目値
        /// </summary>
        public uint uiLEDModeTransferValue { get { return this.getUintValue(strLEDModeTransferValueXPath); } set { this.setValue(strLEDModeTransferValueXPath, value.ToString()); } }
        /// <summary>
        /// LED繰り返し、トランスファーロック
        /// </summary>
        public uint uiLEDModeTransferLock { get { return this.getUintValue(strLEDModeTransferLockXPath); } set { this.setValue(strLEDModeTransferLockXPath, value.ToString()); } }

        /// <summary>
        /// データ表示、年月日部分
        /// </summary>
        public uint uiFormat { get { return this.getUintValue(strFormatXPath); } set { this.setValue(strFormatXPath, value.ToString()); } }
        /// <summary>
        /// データ表示、年月日部分、トランスファー項目値
        /// </summary>
        public uint uiFormatTransferValue { get { return this.getUintValue(strFormatTransferValueXPath); } set { this.setValue(strFormatTransferValueXPath, value.ToString()); } }
        /// <summary>
        /// データ表示、年月日部分、トランスファーロック
        /// </summary>
        public uint uiDateFormatTransferLock { get { return this.getUintValue(strDateFormatTransferLockXPath); } set { this.setValue(strDateFormatTransferLockXPath, value.ToString()); } }
        /// <summary>
        /// データ表示、年のWindows設定部分
        /// </summary>
        public uint uiUsePCSetting { get { return this.getUintValue(strUsePCSettingXPath); } set { this.setValue(strUsePCSettingXPath, value.ToString()); } }
        /// <summary>
        /// データ表示、年のWindows設定部分、トランスファー項目値
        /// </summary>
        public uint uiUsePCSettingTransferValue { get { return this.getUintValue(strUsePCSettingTransferValueXPath); } set { this.setValue(strUsePCSettingTransferValueXPath, value.ToString()); } }

        /// <summary>
        /// 時刻表示
        /// </summary>
        public uint uiClockFormat { get { return this.getUintValue(strClockFormatXPath); } set { this.setValue(strClockFormatXPath, value.ToString()); } }
        /// <summary>
        /// 時刻表示、トランスファー項目値
        /// </summary>
        public uint uiClockFormatTransferValue { get { return this.getUintValue(strClockFormatTransferValueXPath); } set { this.setValue(strClockFormatTransferValueXPath, value.ToString()); } }
        /// <summary>
        /// 時刻表示、トランスファーロック
        /// </summary>
        public uint uiClockFormatTransferLock { get { return this.getUintValue(strClockFormatTransferLockXPath); } set { this.setValue(strClockFormatTransferLockXPath, value.ToString()); } }

        /// <summary>
        /// 言語
        /// </summary>
        public uint uiLanguage { get { return this.getUintValue(strLanguageXPath); } set { this.setValue(strLanguageXPath, value.ToString()); } }
        /// <summary>
        /// 言語、トランスファー項目値
        /// </summary>
        public uint uiLanguageTransferValue { get { return this.getUintValue(strLanguageTransferValueXPath); } set { this.setValue(strLanguageTransferValueXPath, value.ToString()); } }
        /// <summary>
        /// 言語、トランスファーロック
        /// </summary>
        public uint uiLanguageTransferLock { get { return this.getUintValue(strLanguageTransferLockXPath); } set { this.setValue(strLanguageTransferLockXPath, value.ToString()); } }

        /// <summary>
        /// 点灯時間
        /// </summary>
        public string strLightingTimeGroup { get { return this.getValue(strLightingTimeGroupXPath); } set { this.setValue(strLightingTimeGroupXPath, value); } }
        /// <summary>
        /// 点灯時間
        /// </summary>
        public string strLightingTimeUser { get { return this.getValue(strLightingTimeUserXPath); } set { this.setValue(strLightingTimeUserXPath, value); } }

        /// <summary>
        /// 減光時間
        /// </summary>
        public string strDimLightTimeGroup { get { return this.getValue(strDimLightTimeGroupXPath); } set { this.setValue(strDimLightTimeGroupXPath, value); } }
        /// <summary>
        /// 減光時間
        /// </summary>
        public string strDimLightTimeUser { get { return this.getValue(strDimLightTimeUserXPath); } set { this.setValue(strDimLightTimeUserXPath, value); } }

        /// <summary>
        /// バックライト輝度
        /// </summary>
        public string strBrightnessGroup { get { return this.getValue(strBrightnessGroupXPath); } set { this.setValue(strBrightnessGroupXPath, value); } }
        /// <summary>
        /// バックライト輝度
        /// </summary>
        public string strBrightnessUser { get { return this.getValue(strBrightnessUserXPath); } set { this.setValue(strBrightnessUserXPath, value); } }

        /// <summary>
        /// LED繰り返し
        /// </summary>
        public string strLEDModeGroup { get { return this.getValue(strLEDModeGroupXPath); } set { this.setValue(strLEDModeGroupXPath, value); } }
        /// <summary>
        /// LED繰り返し
        /// </summary>
        public string strLEDModeUser { get { return this.getValue(strLEDModeUserXPath); } set { this.setValue(strLEDModeUserXPath, value); } }

        /// <summary>
        /// データ表示
        /// </summary>
        public string strDateFormatGroup { get { return this.getValue(strDateFormatGroupXPath); } set { this.setValue(strDateFormatGroupXPath, value); } }
        /// <summary>
        /// データ表示
        /// </summary>
        public string strDateFormatUser { get { return this.getValue(strDateFormatUserXPath); } set { this.setValue(strDateFormatUserXPath, value); } }

        /// <summary>
        /// 時刻表示
        /// </summary>
        public string strClockFormatGroup { get { return this.getValue(strClockFormatGroupXPath); } set { this.setValue(strClockFormatGroupXPath, value); } }
        /// <summary>
        /// 時刻表示
        /// </summary>
        public string strClockFormatUser { get { return this.getValue(strClockFormatUserXPath); } set { this.setValue(strClockFormatUserXPath, value); } }

        /// <summary>
        /// 言語
        /// </summary>
        public string strLanguageGroup { get { return this.getValue(strLanguageGroupXPath); } set { this.setValue(strLanguageGroupXPath, value); } }
        /// <summary>
        /// 言語
        /// </summary>
        public string strLanguageUser { get { return this.getValue(strLanguageUserXPath); } set { this.setValue(strLanguageUserXPath, value); } }


        /// <summary>
        /// Passes the document straight to CfgDvElement; this class declares no fields of its own,
        /// so every property value is read from and written to that document through the base
        /// helpers.
        /// </summary>
        public CfgDvElmtCmnDisplayForDS7000(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }

        /// <summary>
        /// Builds the table of property names to string keys used by the base class; its 30 entries
        /// cover every public property except the seven ending in User, which read the fixed
        /// attributes.
        /// </summary>
        protected override Hashtable GetApplyItems()
        {
            // Hashtable.Add throws ArgumentException on a duplicate key, so each property name may
            // appear only once, while a value string may repeat.
            Hashtable htApplyItems = new Hashtable();
            // A value and its transferValue map to the same key, e.g. both LightingTime numbers
            // map to cboLightingTime, so the pair is grouped as one setting.
            htApplyItems.Add("uiLightingTime", "cboLightingTime");
            htApplyItems.Add("uiLightingTimeTransferValue", "cboLightingTime");
            // The group attribute and the transferLock of the same node share a lock key, tying
            // membership and lock state together for each setting.
            htApplyItems.Add("strLightingTimeGroup", "chkLightingTimeLock");
            htApplyItems.Add("uiLightingTimeTransferLock", "chkLightingTimeLock");
            htApplyItems.Add("uiDimLightTime", "cboDimLightTime");
            htApplyItems.Add("uiDimLightTimeTransferValue", "cboDimLightTime");
            htApplyItems.Add("strDimLightTimeGroup", "chkDimLightTimeLock");
            htApplyItems.Add("uiDimLightTimeTransferLock", "chkDimLightTimeLock");
            // Brightness follows the same four-entry pattern as the backlight times: value and
            // transferValue under one key, group and lock under another.
            htApplyItems.Add("uiBrightness", "nudBrightness");
            htApplyItems.Add("uiBrightnessTransferValue", "nudBrightness");
            htApplyItems.Add("strBrightnessGroup", "chkBrightnessLock");
            htApplyItems.Add("uiBrightnessTransferLock", "chkBrightnessLock");
            // LEDMode's value and transferValue share grpLEDMode, while its group and lock share
            // chkLEDModeLock.
            htApplyItems.Add("uiLEDMode", "grpLEDMode");
            htApplyItems.Add("uiLEDModeTransferValue", "grpLEDMode");
            htApplyItems.Add("strLEDModeGroup", "chkLEDModeLock");
            htApplyItems.Add("uiLEDModeTransferLock", "chkLEDModeLock");
            // uiFormat maps to grpDataFormat and uiUsePCSetting to chkUsePCSettings, yet both are
            // covered by the single chkDateFormatLock pair, matching their shared parent in the
            // XML.
            htApplyItems.Add("uiFormat", "grpDataFormat");
            htApplyItems.Add("uiFormatTransferValue", "grpDataFormat");
            htApplyItems.Add("uiUsePCSetting", "chkUsePCSettings");
            htApplyItems.Add("uiUsePCSettingTransferValue", "chkUsePCSettings");
            htApplyItems.Add("strDateFormatGroup", "chkDateFormatLock");
            htApplyItems.Add("uiDateFormatTransferLock", "chkDateFormatLock");
            // ClockFormat follows the standard four-entry pattern with its own lock key.
            htApplyItems.Add("uiClockFormat", "grpClockFormat");
            htApplyItems.Add("uiClockFormatTransferValue", "grpClockFormat");
            htApplyItems.Add("strClockFormatGroup", "chkClockFormatLock");
            htApplyItems.Add("uiClockFormatTransferLock", "chkClockFormatLock");
            // Language follows the standard four-entry pattern, and its entries close the table.
            htApplyItems.Add("uiLanguage", "cboLanguage");
            htApplyItems.Add("uiLanguageTransferValue", "cboLanguage");
            htApplyItems.Add("strLanguageGroup", "chkLanguageLock");
            htApplyItems.Add("uiLanguageTransferLock", "chkLanguageLock");
            // A new Hashtable is built on every call, so a caller may change the returned table
            // without affecting later calls.
            return htApplyItems;
        }

        /// <summary>
        /// Adds no behaviour of its own; the result is whatever CfgElementBase.ApplyMerge returns
        /// for the given source element and masterKey.
        /// </summary>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            //親クラスの実施。
            return base.ApplyMerge(oSrc, masterKey);
        }
    }
}
