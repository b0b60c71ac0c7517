using System.Collections.Generic;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// Class for UserDefault.xml
    /// /ProgramOptions/VREditor/Window1/default_window/formatting_tool_bar
    /// </summary>
    public class UsrWcVREditorFormattingToolBar : XmlRefData
    {
        /// Path to UserDefault.xml
        #region XML file data

        /// enable/disable bool
        const string strEnabledXPath = "@enabled";
        /// Formatting palette x coordinates
        const string strPositionXXPath = "position/@x";
        /// Formatting palette y coordinates
        const string strPositionYXPath = "position/@y";
        /// Font list display flag
        const string strFontXPath = "items/font/@enabled";
        /// Font list display order
        const string strFontOrderXPath = "items/font/@order";
        /// Font size list display flag
        const string strFontSizeXPath = "items/font_size/@enabled";
        /// Font size list display order
        const string strFontSizeOrderXPath = "items/font_size/@order";
        /// Bold presence flag
        const string strBoldXPath = "items/bold/@enabled";
        /// Bold presence order
        const string strBoldOrderXPath = "items/bold/@order";
        /// Italic face presence flag
        const string strItalicXPath = "items/italic/@enabled";
        /// Italic face presence order
        const string strItalicOrderXPath = "items/italic/@order";
        /// Underline presence flag
        const string strUnderlineXPath = "items/underline/@enabled";
        /// Underline order
        const string strUnderlineOrderXPath = "items/underline/@order";
        /// Left-justified icon presence flag
        const string strAlignLeftXPath = "items/align_left/@enabled";
        /// Left-justified icon presence order
        const string strAlignLeftOrderXPath = "items/align_left/@order";
        /// Center icon presence flag
        const string strCenterXPath = "items/center/@enabled";
        /// Center icon presence order
        const string strCenterOrderXPath = "items/center/@order";
        /// Right-justified icon presence flag
        const string strAlignRightXPath = "items/align_right/@enabled";
        /// Right-justified icon presence order
        const string strAlignRightOrderXPath = "items/align_right/@order";
        /// Bulleted-list icon presence flag
        const string strBulletsXPath = "items/bullets/@enabled";
        /// Bulleted-list icon presence order
        const string strBulletsOrderXPath = "items/bullets/@order";
        /// Font color icon presence flag
        const string strFontColorXPath = "items/font_color/@enabled";
        /// Font color icon presence order
        const string strFontColorOrderXPath = "items/font_color/@order";
        #endregion
        #region XML file data acquisition - I/F function

        /// enable/disable method
        public uint uiEnabled
        {
            get
            {
                return getUintValue(strEnabledXPath);
            }
            set
            {
                this.setValue(strEnabledXPath, value.ToString());
            }
        }
        /// x-coordinate acquisition method for Formatting palette
        public uint uiPositionX
        {
            get
            {
                return this.getUintValue(strPositionXXPath);
            }
            set
            {
                this.setValue(strPositionXXPath, value.ToString());
            }
        }
        /// Formatting palette y-coordinate acquisition method
        public uint uiPositionY
        {
            get
            {
                return this.getUintValue(strPositionYXPath);
            }
            set
            {
                this.setValue(strPositionYXPath, value.ToString());
            }
        }
        /// Font list display flag acquisition method
        public uint uiFont
        {
            get
            {
                return this.getUintValue(strFontXPath);
            }
            set
            {
                this.setValue(strFontXPath, value.ToString());
            }
        }
        /// Font list display order acquisition method
        public uint uiFontOrder
        {
            get
            {
                return this.getUintValue(strFontOrderXPath);
            }
            set
            {
                this.setValue(strFontOrderXPath, value.ToString());
            }
        }
        /// Font size List display flag acquisition method
        public uint uiFontSize
        {
            get
            {
                return this.getUintValue(strFontSizeXPath);
            }
            set
            {
                this.setValue(strFontSizeXPath, value.ToString());
            }
        }
        /// Font size list display order acquisition method
        public uint uiFontSizeOrder
        {
            get
            {
                return this.getUintValue(strFontSizeOrderXPath);
            }
            set
            {
                this.setValue(strFontSizeOrderXPath, value.ToString());
            }
        }
        /// bold icon presence acquisition method
        public uint uiBold
        {
            get
            {
                return this.getUintValue(strBoldXPath);
            }
            set
            {
                this.setValue(strBoldXPath, value.ToString());
            }
        }
        /// bold presence order acquisition method
        public uint uiBoldOrder
        {
            get
            {
                return this.getUintValue(strBoldOrderXPath);
            }
            set
            {
                this.setValue(strBoldOrderXPath, value.ToString());
            }
        }
        /// Italic presence icon acquisition method
        public uint uiItalic
        {
            get
            {
                return this.getUintValue(strItalicXPath);
            }
            set
            {
                this.setValue(strItalicXPath, value.ToString());
            }
        }
        /// italic presence order acquisition method
        public uint uiItalicOrder
        {
            get
            {
                return this.getUintValue(strItalicOrderXPath);
            }
            set
            {
                this.setValue(strItalicOrderXPath, value.ToString());
            }
        }
        /// Underline presence icon acquisition method
        public uint uiUnderline
        {
            get
            {
                return this.getUintValue(strUnderlineXPath);
            }
            set
            {
                this.setValue(strUnderlineXPath, value.ToString());
            }
        }
        /// underline presence order acquisition method
        public uint uiUnderlineOrder
        {
            get
            {
                return this.getUintValue(strUnderlineOrderXPath);
            }
            set
            {
                this.setValue(strUnderlineOrderXPath, value.ToString());
            }
        }
        /// Align left icon exists icon acquisition method
        public uint uiAlignLeft
        {
            get
            {
                return this.getUintValue(strAlignLeftXPath);
            }
            set
            {
                this.setValue(strAlignLeftXPath, value.ToString());
            }
        }
        /// Align left icon presence order acquisition method
        public uint uiAlignLeftOrder
        {
            get
            {
                return this.getUintValue(strAlignLeftOrderXPath);
            }
            set
            {
                this.setValue(strAlignLeftOrderXPath, value.ToString());
            }
        }
        /// Center icon presence icon acquisition method
        public uint uiCenter
        {
            get
            {
                return this.getUintValue(strCenterXPath);
            }
            set
            {
                this.setValue(strCenterXPath, value.ToString());
            }
        }
        /// Center icon presence order acquisition method
        public uint uiCenterOrder
        {
            get
            {
                return this.getUintValue(strCenterOrderXPath);
            }
            set
            {
                this.setValue(strCenterOrderXPath, value.ToString());
            }
        }
        /// Align right icon presence icon acquisition method
        public uint uiAlignRight
        {
            get
            {
                return this.getUintValue(strAlignRightXPath);
            }
            set
            {
                this.setValue(strAlignRightXPath, value.ToString());
            }
        }
        /// Align right icon exists order acquisition method
        public uint uiAlignRightOrder
        {
            get
            {
                return this.getUintValue(strAlignRightOrderXPath);
            }
            set
            {
                this.setValue(strAlignRightOrderXPath, value.ToString());
            }
        }
        /// icon acquisition method with bullet item column
        public uint uiBullets
        {
            get
            {
                return this.getUintValue(strBulletsXPath);
            }
            set
            {
                this.setValue(strBulletsXPath, value.ToString());
            }
        }
        /// Icon presence order acquisition method with bullet item sequence
        public uint uiBulletsOrder
        {
            get
            {
                return this.getUintValue(strBulletsOrderXPath);
            }
            set
            {
                this.setValue(strBulletsOrderXPath, value.ToString());
            }
        }
        /// Font color exists icon acquisition method
        public uint uiFontColor
        {
            get
            {
                return this.getUintValue(strFontColorXPath);
            }
            set
            {
                this.setValue(strFontColorXPath, value.ToString());
            }
        }
        /// Font color icon presence order acquisition method
        public uint uiFontColorOrder
        {
            get
            {
                return this.getUintValue(strFontColorOrderXPath);
            }
            set
            {
                this.setValue(strFontColorOrderXPath, value.ToString());
            }
        }
        #endregion

        #region Constructor / destructor
        //----------------------------------------
        //  Constructor / Destructor
        //----------------------------------------
        /// Constructor
        /// <param name="xmlNode">Target XML node</param>
        public UsrWcVREditorFormattingToolBar(XmlNode xmlNode)
            : base(xmlNode)
        {
        }
        #endregion
    }

}
