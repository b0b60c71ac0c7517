/*
 * Exposes the playback settings of an Element document as typed properties, each bound to one
 * child of /Element. Unsigned settings go through the inherited getUintValue. The five equalizer
 * band levels are parsed here as signed integers, with int.MaxValue returned when parsing fails.
 * All setters write the value's decimal text through setValue.
 */
using System.Xml;

namespace OptionManagementR4Updater
{
    /// <summary>
    /// A class that represents the setting for the "MiscPlayback" element of "CfgDivicorder.xml" 
    /// </summary>
    public class CfgDvElmtMscPlayback : CfgDvElement
    {
        // XPath for the element
        private const string strPlayModeXPath = "/Element/PlayMode";

        // XPath for the element
        private const string strEUPHONYXPath = "/Element/EUPHONY";
        
        // XPath for the element
        private const string strEqualizerXPath = "/Element/Equalizer";

        // XPath for the element
        private const string strLevel60HzXPath = "/Element/Level60Hz";

        // XPath for the element
        private const string strLevel250HzXPath = "/Element/Level250Hz";

        // XPath for the element
        private const string strLevel1KHzXPath = "/Element/Level1kHz";

        // XPath for the element
        private const string strLevel4KHzXPath = "/Element/Level4kHz";

        // XPath for the element
        private const string strLevel12KHzXPath = "/Element/Level12kHz";
      
        // XPath for the element
        private const string strRandomModeXPath = "/Element/RandomMode";
      
        // XPath for the element
        private const string strWOWSRS3DXPath = "/Element/WOWSRS3D";
      
        // XPath for the element
        private const string strWOWTruBassXPath = "/Element/WOWTruBass";
      
        // XPath for the element
        private const string strWOWFOCUSXPath = "/Element/WOWFOCUS";

        /// <summary>PlayMode element</summary>
        public uint uiPlayMode
        {
            // Unlike the band levels, the unsigned settings rely on the base class's getUintValue
            // for parsing and for any fallback.
            get { return getUintValue(strPlayModeXPath); }
            set { setValue(strPlayModeXPath, value.ToString()); }
        }


        /// <summary>EUPHONY element</summary>
        public uint uiEUPHONY
        {
            get { return getUintValue(strEUPHONYXPath); }
            set { setValue(strEUPHONYXPath, value.ToString()); }
        }

        /// <summary>Equalizer element</summary>
        public uint uiEqualizer
        {
            get { return getUintValue(strEqualizerXPath); }
            set { setValue(strEqualizerXPath, value.ToString()); }
        }

        /// <summary>Level60Hz element</summary>
        public int iLevel60Hz
        {
            // The parse is signed, so "-6" gives -6, while "" or "abc" returns int.MaxValue early.
            get { int result = 0; if (!int.TryParse(getValue(strLevel60HzXPath), out result)) { return int.MaxValue; } return result; }
            // A fallback value read from the getter and assigned back is stored as "2147483647".
            set { setValue(strLevel60HzXPath, value.ToString()); }
        }

        /// <summary>Level250Hz element</summary>
        public int iLevel250Hz
        {
            get { int result = 0; if (!int.TryParse(getValue(strLevel250HzXPath), out result)) { return int.MaxValue; } return result; }
            set { setValue(strLevel250HzXPath, value.ToString()); }
        }

        /// <summary>Level1KHz element</summary>
        public int iLevel1KHz
        {
            // The XPath ends in lowercase "kHz" although the property says KHz; the XPath must
            // match the element name's case.
            get { int result = 0; if (!int.TryParse(getValue(strLevel1KHzXPath), out result)) { return int.MaxValue; } return result; }
            set { setValue(strLevel1KHzXPath, value.ToString()); }
        }

        /// <summary>Level4KHz element</summary>
        public int iLevel4KHz
        {
            get { int result = 0; if (!int.TryParse(getValue(strLevel4KHzXPath), out result)) { return int.MaxValue; } return result; }
            set { setValue(strLevel4KHzXPath, value.ToString()); }
        }

        /// <summary>Level12KHz element</summary>
        public int iLevel12KHz
        {
            get { int result = 0; if (!int.TryParse(getValue(strLevel12KHzXPath), out result)) { return int.MaxValue; } return result; }
            set { setValue(strLevel12KHzXPath, value.ToString()); }
        }

        /// <summary>RandomMode element</summary>
        public uint uiRandomMode
        {
            get { return getUintValue(strRandomModeXPath); }
            set { setValue(strRandomModeXPath, value.ToString()); }
        }
      
        /// <summary>WOWSRS3D element</summary>
        public uint uiWOWSRS3D
        {
            get { return getUintValue(strWOWSRS3DXPath); }
            set { setValue(strWOWSRS3DXPath, value.ToString()); }
        }
      
        /// <summary>WOWTruBass element</summary>
        public uint uiWOWTruBass
        {
            get { return getUintValue(strWOWTruBassXPath); }
            set { setValue(strWOWTruBassXPath, value.ToString()); }
        }
      
        /// <summary>WOWFOCUS element</summary>
        public uint uiWOWFOCUS
        {
            get { return getUintValue(strWOWFOCUSXPath); }
            set { setValue(strWOWFOCUSXPath, value.ToString()); }
        }
        
        /// <summary>コンストラクタ。親に対し、宣言したXMLのドキュメントを設定する。</summary>
        /// <param name="xmlDoc"></param>
        public CfgDvElmtMscPlayback(XmlDocument xmlDoc) : base(xmlDoc)
        {
        }
    }
}
