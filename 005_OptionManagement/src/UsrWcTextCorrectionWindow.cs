using System.Xml;
using OptionXML;

namespace OptionManagement
{
    /// <summary>
    /// This class provides the function of setting/getting value of Text Correction Window.
    /// </summary>
    public class UsrWcTextCorrectionWindow : XmlData
    {
        /// <summary>
        /// The XPath to set/get horizontal position of this window.
        /// </summary>
        private const string strPositionXXPath = "/TextCorrectionWindow/position/@x";

        /// <summary>
        /// The XPath to set/get vertical position of this window.
        /// </summary>
        private const string strPositionYXPath = "/TextCorrectionWindow/position/@y";

        /// <summary>
        /// The XPath to set/get width of this window.
        /// </summary>
        private const string strSizeWidthXPath = "/TextCorrectionWindow/size/@width";

        /// <summary>
        /// The XPath to set/get height of this window.
        /// </summary>
        private const string strSizeHeightXPath = "/TextCorrectionWindow/size/@height";

        /// <summary>
        /// The XPath to set/get the status bar of this window.
        /// </summary>
        private const string strStatusBarXPath = "/TextCorrectionWindow/status_bar/@enabled";

        /// <summary>
        /// The XPath of the element about file tool bar os Text Correction Window in its configuration file.
        /// </summary>
        private const string strFileXPath = "/TextCorrectionWindow/tool_bar/file";

        /// <summary>
        /// The XPath of the element about edit tool bar of Text Correction Window in its configuration file.
        /// </summary>
        private const string strEditXPath = "/TextCorrectionWindow/tool_bar/edit";

        /// <summary>
        /// The XPath of the element about dictation tool bar of Text Correction Window in its configuration file.
        /// </summary>
        private const string strDictationXPath = "/TextCorrectionWindow/tool_bar/dictation";

        /// <summary>
        /// The XPath of the element about voice info tool bar of Text Correction Window in its configuration file.
        /// </summary>
        private const string strVoiceInfoXPath = "/TextCorrectionWindow/tool_bar/voice_information";

        /// <summary>
        /// The XPath of the element about formatting of Text Correction Window in its configuration file.
        /// </summary>
        private const string strFormattingXPath = "/TextCorrectionWindow/tool_bar/formatting";

        /// <summary>
        /// The XPath of the attribute of icon size in this window.
        /// </summary>
        private const string strIconSizeXPath = "/TextCorrectionWindow/tool_bar/icon_size/@value";

        /// <summary>
        /// The XPath of the attribute of volume in this window.
        /// </summary>
        private const string strVolumeXPath = "/TextCorrectionWindow/volume/@value";

        /// <summary>
        /// The XPath of the attribute of speed in this window.
        /// </summary>
        private const string strSpeedXPath = "/TextCorrectionWindow/speed/@value";

        /// <summary>
        /// The XPath of the attribute of tone in this window.
        /// </summary>
        private const string strToneXPath = "/TextCorrectionWindow/tone/@value";

        /// <summary>
        /// Represent the X position of this window.
        /// </summary>
        public uint uiPositionX
        {
            get { return getUintValue(strPositionXXPath); }
            set { setValue(strPositionXXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Y position of this window.
        /// </summary>
        public uint uiPositionY
        {
            get { return getUintValue(strPositionYXPath); }
            set { setValue(strPositionYXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the width of this window.
        /// </summary>
        public uint uiSizeWidth
        {
            get { return getUintValue(strSizeWidthXPath); }
            set { setValue(strSizeWidthXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the height of this window.
        /// </summary>
        public uint uiSizeHeight
        {
            get { return getUintValue(strSizeHeightXPath); }
            set { setValue(strSizeHeightXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the status bar state of this window.
        /// </summary>
        public uint uiStatusBar
        {
            get { return getUintValue(strStatusBarXPath); }
            set { setValue(strStatusBarXPath, value.ToString()); }
        }

        /// <summary>
        /// Return UsrWcTCWFileToolBar
        /// </summary>
        public UsrWcTCWFileToolBar clsTbFile
        {
            get
            {
                XmlNode oSrc = getXmlNode(strFileXPath);
                if (oSrc == null)
                {
                    return (null);
                }

                UsrWcTCWFileToolBar oNewCard = new UsrWcTCWFileToolBar(oSrc);
                return (oNewCard);
            }
        }

        /// <summary>
        /// Return UsrWcTCWEditToolBar
        /// </summary>
        public UsrWcTCWEditToolBar clsTbEdit
        {
            get
            {
                XmlNode oSrc = getXmlNode(strEditXPath);
                if (oSrc == null)
                {
                    return (null);
                }

                UsrWcTCWEditToolBar oNewCard = new UsrWcTCWEditToolBar(oSrc);
                return (oNewCard);
            }
        }

        /// <summary>
        /// Return UsrWcTCWDictationToolBar
        /// </summary>
        public UsrWcTCWDictationToolBar clsTbDictation
        {
            get
            {
                XmlNode oSrc = getXmlNode(strDictationXPath);
                if (oSrc == null)
                {
                    return (null);
                }

                UsrWcTCWDictationToolBar oNewCard = new UsrWcTCWDictationToolBar(oSrc);
                return (oNewCard);
            }
        }

        /// <summary>
        /// Return UsrWcTCWVoiceInfoToolBar
        /// </summary>
        public UsrWcTCWVoiceInfoToolBar clsTbVoiceInfo
        {
            get
            {
                XmlNode oSrc = getXmlNode(strVoiceInfoXPath);
                if (oSrc == null)
                {
                    return (null);
                }

                UsrWcTCWVoiceInfoToolBar oNewCard = new UsrWcTCWVoiceInfoToolBar(oSrc);
                return (oNewCard);
            }
        }

        /// <summary>
        /// Return UsrWcVREditorFormattingToolBar
        /// </summary>
        public UsrWcVREditorFormattingToolBar clsTbFormatting
        {
            get
            {
                XmlNode oSrc = getXmlNode(strFormattingXPath);
                if (oSrc == null)
                {
                    return (null);
                }

                UsrWcVREditorFormattingToolBar oNewCard = new UsrWcVREditorFormattingToolBar(oSrc);
                return (oNewCard);
            }
        }

        /// <summary>
        /// Represent icon size of this window.
        /// </summary>
        public uint uiIconSize
        {
            get { return getUintValue(strIconSizeXPath); }
            set { setValue(strIconSizeXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent volume of this window.
        /// </summary>
        public uint uiVolume
        {
            get { return getUintValue(strVolumeXPath); }
            set { setValue(strVolumeXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent speed of this window.
        /// </summary>
        public uint uiSpeed
        {
            get { return getUintValue(strSpeedXPath); }
            set { setValue(strSpeedXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent tone of this window.
        /// </summary>
        public uint uiTone
        {
            get { return getUintValue(strToneXPath); }
            set { setValue(strToneXPath, value.ToString()); }
        }

        /// <summary>
        /// A constructor for UsrWcTextCorrectionWindow class.
        /// </summary>
        /// <param name="xmlDoc"> An XmlDocument that provides the design data.
        /// Note that it can't be NULL here. </param>
        public UsrWcTextCorrectionWindow(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
            return;
        }
    }
}
