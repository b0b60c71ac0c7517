/*
 * Maps an editor window's settings, stored in a document rooted at VREditor, to properties.
 * Position, size, status bar, icon size, volume, speed and tone are uint values that are written
 * as decimal text and read through getUintValue on absolute XPaths in the XmlDocument handed to
 * XmlData. The toolbar sections are handled differently: each clsTb property finds its child of
 * tool_bar and wraps that node in a dedicated toolbar class. Those accessors have no setter, so a
 * toolbar node cannot be replaced through this class.
 */
using System.Xml;

namespace OptionManagement
{

    /// <summary>
    /// Every XPath in this class starts at /VREditor, so the class expects the whole editor
    /// document rather than a sub-node.
    /// </summary>
    public class UsrWcVREditor : XmlData
    {

        /// <summary>
        ///  /VREditor/position/@xアクセス用 XPath
        /// </summary>

        // 位置X
        private const string strPositionXXPath =
                                    @"/VREditor/position/@x";

        /// <summary>
        ///  /VREditor/position/@yアクセス用 XPath
        /// </summary>

        // 位置Y
        private const string strPositionYXPath =
                                    @"/VREditor/position/@y";

        /// <summary>
        ///  /VREditor/size/@widthアクセス用 XPath
        /// </summary>

        // サイズ幅
        private const string strSizeWidthXPath =
                                    @"/VREditor/size/@width";

        /// <summary>
        ///  /VREditor/size/@heightアクセス用 XPath
        /// </summary>

        // サイズ高さ
        private const string strSizeHeightXPath =
                                    @"/VREditor/size/@height";

        /// <summary>
        ///  /VREditor/status_bar/@enabledアクセス用 XPath
        /// </summary>

        // ステータスバー
        private const string strStatusBarXPath =
                                    @"/VREditor/status_bar/@enabled";

        /// <summary>
        ///  /VREditor/tool_bar/fileアクセス用 XPath
        /// </summary>

        // ツールバー
        //   ファイル
        private const string strFileXPath =
                                    @"/VREditor/tool_bar/file";

        /// <summary>
        ///  /VREditor/tool_bar/edit アクセス用 XPath
        /// </summary>

        //   編集
        private const string strEditXPath =
                                    @"/VREditor/tool_bar/edit";

        /// <summary>
        ///  /VREditor/tool_bar/dictation アクセス用 XPath
        /// </summary>

        //   ディクテーション
        private const string strDictationXPath =
                                    @"/VREditor/tool_bar/dictation";

        /// <summary>
        ///  /VREditor/tool_bar/dragon_commands アクセス用 XPath
        /// </summary>

        //   ドラゴンコマンド
        private const string strDragonCommandsXPath =
                                    @"/VREditor/tool_bar/dragon_commands";

        /// <summary>
        ///  /VREditor/tool_bar/voice_information アクセス用 XPath
        /// </summary>

        //   音声情報
        private const string strVoiceInfoXPath =
                                    @"/VREditor/tool_bar/voice_information";

        /// <summary>
        ///  /VREditor/tool_bar/formatting アクセス用 XPath
        /// </summary>

        //   書式
        private const string strFormattingXPath =
                                    @"/VREditor/tool_bar/formatting";

        /// <summary>
        ///  /VREditor/tool_bar/icon_size/@valueアクセス用 XPath
        /// </summary>

        //   アイコンのサイズ指定
        private const string strIconSizeXPath =
                                    @"/VREditor/tool_bar/icon_size/@value";

        /// <summary>
        /// /VREditor/volume/@valueアクセス用 XPath
        /// </summary>

        // 音量設定
        private const string strVolumeXPath =
                                    @"/VREditor/volume/@value";

        /// <summary>
        ///  /VREditor/speed/@valueアクセス用 XPath
        /// </summary>

        // 再生速度設定
        private const string strSpeedXPath =
                                    @"/VREditor/speed/@value";

        /// <summary>
        ///  /VREditor/tone/@valueアクセス用 XPath
        /// </summary>

        // 音質調整設定
        private const string strToneXPath =
                                    @"/VREditor/tone/@value";

        /// <summary>
        ///  /VREditor/tool_bar/templateアクセス用 XPath
        /// </summary>

        // テンプレート
        private const string strTemplateXPath =
                                    @"/VREditor/tool_bar/template";

        /// <summary>
        /// /VREditor/tool_bar/device_buttonsアクセス用 XPath
        /// </summary>
        ///  デバイスボタン
        private const string strDeviceButtonsXPath =
                                    @"/VREditor/tool_bar/device_buttons";

        /// <summary>
        /// Position and size are separate elements, position with x and y and size with width and
        /// height attributes, and each property reads or writes exactly one attribute.
        /// </summary>
        public uint uiPositionX
        {
            get { return getUintValue(strPositionXXPath); }
            set { setValue(strPositionXXPath, value.ToString()); }
        }
        public uint uiPositionY
        {
            get { return getUintValue(strPositionYXPath); }
            set { setValue(strPositionYXPath, value.ToString()); }
        }
        public uint uiSizeWidth
        {
            // Width and height are uints, so a negative size cannot be assigned; setting 800
            // writes the text "800" to size/@width.
            get { return getUintValue(strSizeWidthXPath); }
            set { setValue(strSizeWidthXPath, value.ToString()); }
        }
        public uint uiSizeHeight
        {
            get { return getUintValue(strSizeHeightXPath); }
            set { setValue(strSizeHeightXPath, value.ToString()); }
        }
        /// <summary>
        /// status_bar keeps its flag in an enabled attribute, the same layout as in the playback
        /// control window.
        /// </summary>
        public uint uiStatusBar
        {
            get { return getUintValue(strStatusBarXPath); }
            set { setValue(strStatusBarXPath, value.ToString()); }
        }
        /// <summary>
        /// Every get calls getXmlNode and builds a new wrapper, and nothing is cached, so two reads
        /// give two distinct wrapper objects.
        /// </summary>
        public UsrWcVREditorFileToolBar clsTbFile
        {
            get
            {
                XmlNode xmlNode = getXmlNode(strFileXPath);
                // When the tool_bar child is missing, the property returns null instead of a
                // wrapper, so callers must check before use.
                if (xmlNode == null) return null;
                return new UsrWcVREditorFileToolBar(xmlNode);
            }
        }
        public UsrWcVREditorEditToolBar clsTbEdit
        {
            get
            {
                XmlNode xmlNode = getXmlNode(strEditXPath);
                if (xmlNode == null) return null;
                return new UsrWcVREditorEditToolBar(xmlNode);
            }
        }
        public UsrWcVREditorDictationToolBar clsTbDictation
        {
            get
            {
                XmlNode xmlNode = getXmlNode(strDictationXPath);
                if (xmlNode == null) return null;
                return new UsrWcVREditorDictationToolBar(xmlNode);
            }
        }
        /// <summary>
        /// Each toolbar accessor returns its own specific type, so callers get typed access to that
        /// section without casting.
        /// </summary>
        public UsrWcVREditorDragonToolBar clsTbDragonCommands
        {
            get
            {
                XmlNode xmlNode = getXmlNode(strDragonCommandsXPath);
                if (xmlNode == null) return null;
                return new UsrWcVREditorDragonToolBar(xmlNode);
            }
        }
        public UsrWcVREditorVoiceInfoToolBar clsTbVoiceInfo
        {
            get
            {
                XmlNode xmlNode = getXmlNode(strVoiceInfoXPath);
                if (xmlNode == null) return null;
                return new UsrWcVREditorVoiceInfoToolBar(xmlNode);
            }
        }
        public UsrWcVREditorFormattingToolBar clsTbFormatting
        {
            get
            {
                XmlNode xmlNode = getXmlNode(strFormattingXPath);
                if (xmlNode == null) return null;
                return new UsrWcVREditorFormattingToolBar(xmlNode);
            }
        }
        /// <summary>
        /// The template and device_buttons toolbars follow the same lookup-and-null rule; which
        /// toolbar children a document holds decides which accessors return an object.
        /// </summary>
        public UsrWcVREditorTemplateToolBar clsTbTemplate
        {
            get
            {
                XmlNode xmlNode = getXmlNode(strTemplateXPath);
                if (xmlNode == null) return null;
                return new UsrWcVREditorTemplateToolBar(xmlNode);
            }
        }
        public UsrWcVREditorDeviceButtonsToolBar clsTbDeviceButtons
        {
            get
            {
                XmlNode xmlNode = getXmlNode(strDeviceButtonsXPath);
                if (xmlNode == null) return null;
                return new UsrWcVREditorDeviceButtonsToolBar(xmlNode);
            }
        }
        /// <summary>
        /// icon_size sits under tool_bar but is a plain value attribute, so it has a uint property
        /// instead of a wrapper; setting 16 writes the text "16".
        /// </summary>
        public uint uiIconSize
        {
            get { return getUintValue(strIconSizeXPath); }
            set { setValue(strIconSizeXPath, value.ToString()); }
        }
        /// <summary>
        /// volume, speed and tone each keep their number in a value attribute of their own element
        /// directly under VREditor, and no range check is applied to what is set.
        /// </summary>
        public uint uiVolume
        {
            get { return getUintValue(strVolumeXPath); }
            set { setValue(strVolumeXPath, value.ToString()); }
        }
        public uint uiSpeed
        {
            get { return getUintValue(strSpeedXPath); }
            set { setValue(strSpeedXPath, value.ToString()); }
        }
        public uint uiTone
        {
            get { return getUintValue(strToneXPath); }
            set { setValue(strToneXPath, value.ToString()); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlDoc"></param>
        public UsrWcVREditor(XmlDocument xmlDoc) : base(xmlDoc) { }
    }
}
