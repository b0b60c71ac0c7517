/*
 * Exposes the button settings of three screens in an XML options document as typed properties: the
 * main window, the direct recording window and the voice recognition window. Each screen's
 * ButtonList node carries a group attribute and a fixed attribute, which are read and written as
 * strings. Its F1, F2 and F3 child elements are read as unsigned integers and grouped into one
 * CfgDvBtnCommand. Every property passes an absolute XPath to the inherited getValue, getUintValue
 * or setValue, so nothing is cached in this class and each get reads the document again.
 */
using System.Xml;

namespace OptionManagement
{
    public class CfgDvElmtButtonFunction : CfgDvElement
    {

        #region MainWindow
        private const string strMainWindowGroupXPath = @"/Element/MainWindow/ButtonList/@group";
        private const string strMainWindowUserXPath = @"/Element/MainWindow/ButtonList/@fixed";
        private const string strMainWindowF1XPath = @"/Element/MainWindow/ButtonList/F1";
        private const string strMainWindowF2XPath = @"/Element/MainWindow/ButtonList/F2";
        private const string strMainWindowF3XPath = @"/Element/MainWindow/ButtonList/F3";
        private const string strMainWindowMenuXPath = @"/Element/MainWindow/ButtonList/MENU";
        private const string strDirectRecordingWindowGroupXPath = @"/Element/DirectRecordingWindow/ButtonList/@group";
        private const string strDirectRecordingWindowUserXPath = @"/Element/DirectRecordingWindow/ButtonList/@fixed";
        private const string strDirectRecordingWindowF1XPath = @"/Element/DirectRecordingWindow/ButtonList/F1";
        private const string strDirectRecordingWindowF2XPath = @"/Element/DirectRecordingWindow/ButtonList/F2";
        private const string strDirectRecordingWindowF3XPath = @"/Element/DirectRecordingWindow/ButtonList/F3";
        private const string strDirectRecordingWindowMenuXPath = @"/Element/DirectRecordingWindow/ButtonList/MENU";
        #endregion

        private const string strVoiceRecognitionGroupXPath = @"/Element/VoiceRecognitionWindow/ButtonList/@group";
        private const string strVoiceRecognitionUserXPath = @"/Element/VoiceRecognitionWindow/ButtonList/@fixed";
        private const string strVoiceRecognitionF1XPath = @"/Element/VoiceRecognitionWindow/ButtonList/F1";
        private const string strVoiceRecognitionF2XPath = @"/Element/VoiceRecognitionWindow/ButtonList/F2";
        private const string strVoiceRecognitionF3XPath = @"/Element/VoiceRecognitionWindow/ButtonList/F3";
        private const string strVoiceRecognitionMenuXPath = @"/Element/VoiceRecognitionWindow/ButtonList/MENU";

        #region MainWindow
        /// <summary>
        /// 標準時ボタン設定リストのセキュリティグループ指定を取得・設定します
        /// </summary>
        public string strMainWindowGroup
        {
            get { return base.getValue(strMainWindowGroupXPath); }
            set { base.setValue(strMainWindowGroupXPath, value); }
        }
        /// <summary>
        /// 標準時ボタン設定リストのセキュリティユーザ指定を取得・設定します
        /// </summary>
        public string strMainWindowUser
        {
            // Despite the User name, this reads and writes the fixed attribute of ButtonList, as
            // every User property in this class does for its own window.
            get { return base.getValue(strMainWindowUserXPath); }
            set { base.setValue(strMainWindowUserXPath, value); }
        }
        /// <summary>
        /// 標準時ボタンのコマンド値を取得・設定します
        /// </summary>
        public CfgDvBtnCommand clsMainWindow
        {
            // A new CfgDvBtnCommand is built from the three F-key elements on every get, so
            // changing a field of the returned object does not reach the XML. To store a change,
            // assign the whole object back through the setter.
            get
            {
                CfgDvBtnCommand ret = new CfgDvBtnCommand();
                ret.uiF1 = base.getUintValue(strMainWindowF1XPath);
                ret.uiF2 = base.getUintValue(strMainWindowF2XPath);
                ret.uiF3 = base.getUintValue(strMainWindowF3XPath);
                return ret;
            }
            set
            {
                // Each key is written as decimal text, so uiF2 = 12 is stored as "12". The three
                // writes are separate calls, so F1, F2 and F3 are updated one after another rather
                // than as one unit.
                CfgDvBtnCommand src = value;
                base.setValue(strMainWindowF1XPath, src.uiF1.ToString());
                base.setValue(strMainWindowF2XPath, src.uiF2.ToString());
                base.setValue(strMainWindowF3XPath, src.uiF3.ToString());
            }
        }
        #endregion

        #region DirectRecording
        /// <summary>
        /// ダイレクト録音時ボタン設定リストのセキュリティグループ指定を取得・設定します
        /// </summary>
        public string strDirectRecodingWindowGroup
        {
            get { return base.getValue(strDirectRecordingWindowGroupXPath); }
            set { base.setValue(strDirectRecordingWindowGroupXPath, value); }
        }
        /// <summary>
        /// ダイレクト録音時ボタン設定リストのセキュリティユーザ指定を取得・設定します
        /// </summary>
        public string strDirectRecodingWindowUser
        {
            get { return base.getValue(strDirectRecordingWindowUserXPath); }
            set { base.setValue(strDirectRecordingWindowUserXPath, value); }
        }
        #endregion

        #region VoiceRecognition
        public string strVoiceRecognitionGroup
        {
            // The voice recognition properties call getValue and setValue without the base
            // qualifier. These calls reach the same inherited members, because this class declares
            // none of its own.
            get { return getValue(strVoiceRecognitionGroupXPath); }
            set { setValue(strVoiceRecognitionGroupXPath, value); }
        }

        public string strVoiceRecognitionUser
        {
            get { return getValue(strVoiceRecognitionUserXPath); }
            set { setValue(strVoiceRecognitionUserXPath, value); }
        }

        /// <summary>
        /// Uses the same build-on-get and write-three-keys pattern as clsMainWindow, but on the
        /// DirectRecordingWindow paths.
        /// </summary>
        public CfgDvBtnCommand clsDirectRecordingWindow
        {
            get
            {
                CfgDvBtnCommand ret = new CfgDvBtnCommand();
                ret.uiF1 = base.getUintValue(strDirectRecordingWindowF1XPath);
                ret.uiF2 = base.getUintValue(strDirectRecordingWindowF2XPath);
                ret.uiF3 = base.getUintValue(strDirectRecordingWindowF3XPath);
                return ret;
            }
            set
            {
                CfgDvBtnCommand src = value;
                base.setValue(strDirectRecordingWindowF1XPath, src.uiF1.ToString());
                base.setValue(strDirectRecordingWindowF2XPath, src.uiF2.ToString());
                base.setValue(strDirectRecordingWindowF3XPath, src.uiF3.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Voice recognition counterpart of clsMainWindow. It also returns a fresh object on each
        /// get, and the setter writes F1, F2 and F3 in that order.
        /// </summary>
        public CfgDvBtnCommand clsVoiceRecognition
        {
            get
            {
                CfgDvBtnCommand cfgBtnCmd = new CfgDvBtnCommand();
                cfgBtnCmd.uiF1 = getUintValue(strVoiceRecognitionF1XPath);
                cfgBtnCmd.uiF2 = getUintValue(strVoiceRecognitionF2XPath);
                cfgBtnCmd.uiF3 = getUintValue(strVoiceRecognitionF3XPath);
                return cfgBtnCmd;
            }

            set
            {
                CfgDvBtnCommand src = value;
                this.setValue(strVoiceRecognitionF1XPath, src.uiF1.ToString());
                this.setValue(strVoiceRecognitionF2XPath, src.uiF2.ToString());
                this.setValue(strVoiceRecognitionF3XPath, src.uiF3.ToString());
            }
        }

        /// <summary>
        /// Only hands the document to CfgDvElement, and every property above resolves its XPath
        /// against that document.
        /// </summary>
        public CfgDvElmtButtonFunction(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }
    }
}
