using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// Class for UserDefault.xml
    /// <para>Applicable Tag:/ProgramOptions/DirectRecording/Window1</para>
    /// </summary>
    public class UsrWcDirectrecordingWindow : XmlData
    {
        /// Path to UserDefault.xml
        #region XML file data

        /// x-coordinate of Direct recording window
        const string strPositionXXPath = "/directrecording_window/position/@x";
        /// Direct recording window y-coordinate
        const string strPositionYXPath = "/directrecording_window/position/@y";
        /// Direct recording window status bar presence flag
        const string strStatusBarXPath = "/directrecording_window/status_bar/@enabled";
        /// 直接録装画面のStandardツールバー表示フラグ
        const string strStandardToolBarXPath = "/directrecording_window/tool_bar/standard/@enabled";
        #endregion
        #region XML file data acquisition - I/F function
        /// x-coordinate acquisition method for Direct recording window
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
        /// Direct recording window y-coordinate acquisition method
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
        /// Direct recording window Status bar exists flag acquisition method
        public uint uiStatusBar
        {
            get
            {
                return this.getUintValue(strStatusBarXPath);
            }
            set
            {
                this.setValue(strStatusBarXPath, value.ToString());
            }
        }
        /// Direct recording window Standard toolbar presence flag acquisition method
        public uint uiStandardToolBar
        {
            get
            {
                return this.getUintValue(strStandardToolBarXPath);
            }
            set
            {
                this.setValue(strStandardToolBarXPath, value.ToString());
            }
        }
        #endregion

        #region Constructor / destructor
        //----------------------------------------
        //  Constructor / Destructor
        //----------------------------------------
        /// Constructor
        /// <param name="xmlDoc">Target XML Document</param>
        public UsrWcDirectrecordingWindow(System.Xml.XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }
        #endregion
    }
}
