/*
 * Presents the transcription bar settings stored under /TranscribeBar in an XML document as typed
 * properties. Display mode, length, always on top and button customization each have group and
 * fixed attributes, exposed as strings next to their uint values. Button customization has eight
 * child elements: Volume, SpeedControl, NoiseCancel, ToneControl, SelectChannel,
 * InsertDeleteIndexMark, PropertyView and SwitchViewMode. For each of these, the element's text
 * and its order attribute are separate uint properties. Every getter goes through the base getters
 * of XmlData and every uint setter writes decimal text, so the document given to the constructor
 * is the only storage.
 */
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// 文字起こしモード画面設定情報
    /// </summary>
    public class CfgUsTranscribeBar : XmlData
    {
        /// <summary>表示モードグループのXPath</summary>
        private const string strDisplayModeGroupXPath = @"/TranscribeBar/DisplayMode/@group";
        /// <summary>表示モードユーザーのXPath</summary>
        private const string strDisplayModeUserXPath = @"/TranscribeBar/DisplayMode/@fixed";
        /// <summary>表示モードのXPath</summary>
        private const string strDisplayModeValueXPath = @"/TranscribeBar/DisplayMode/Value";
        /// <summary>濃淡の長さグループのXPath</summary>
        private const string strLengthGroupXPath = @"/TranscribeBar/Length/@group";
        /// <summary>濃淡の長さユーザーのXPath</summary>
        private const string strLengthUserXPath = @"/TranscribeBar/Length/@fixed";
        /// <summary>濃淡の長さのXPath</summary>
        private const string strLengthValue = @"/TranscribeBar/Length/Value";
        /// <summary>常に最前面に表示グループのXPath</summary>
        private const string strAlwaysOnTopGroupXPath = @"/TranscribeBar/AlwaysOnTop/@group";
        /// <summary>常に最前面に表示ユーザーのXPath</summary>
        private const string strAlwaysOnTopUserXPath = @"/TranscribeBar/AlwaysOnTop/@fixed";
        /// <summary>常に最前面に表示のXPath</summary>
        private const string strAlwaysOnTopEnableXPath = @"/TranscribeBar/AlwaysOnTop/Enable";
        /// <summary>ボタンのカスタマイズグループのXPath</summary>
        private const string strBtnCustomizationGroupXPath = @"/TranscribeBar/ButtonCustomization/@group";
        /// <summary>ボタンのカスタマイズユーザーのXPath</summary>
        private const string strBtnCustomizationUserXPath = @"/TranscribeBar/ButtonCustomization/@fixed";
        /// <summary>音量変更のXPath</summary>
        private const string strBtnCstmVolumeXPath = @"/TranscribeBar/ButtonCustomization/Volume";
        /// <summary>再生速度変更のXPath</summary>
        private const string strBtnCstmSpeedControlXPath = @"/TranscribeBar/ButtonCustomization/SpeedControl";
        /// <summary>ノイズキャンセルのXPath</summary>
        private const string strBtnCstmNoiseCancelXPath = @"/TranscribeBar/ButtonCustomization/NoiseCancel";
        /// <summary>音質調整のXPath</summary>
        private const string strBtnCstmToneControlXPath = @"/TranscribeBar/ButtonCustomization/ToneControl";
        /// <summary>チャンネル選択のXPath</summary>
        private const string strBtnCstmSelectChannelXPath = @"/TranscribeBar/ButtonCustomization/SelectChannel";
        /// <summary>指標付加/取消のXPath</summary>
        private const string strBtnCstmInsertDeleteIndexMarkXPath = @"/TranscribeBar/ButtonCustomization/InsertDeleteIndexMark";
        /// <summary>音量表示のXpath</summary>
        private const string strBtnCstmPropertyViewXPath = @"/TranscribeBar/ButtonCustomization/PropertyView";
        /// <summary>表示モード変更のXpath</summary>
        private const string strBtnCstmSwitchViewModeXPath = @"/TranscribeBar/ButtonCustomization/SwitchViewMode";
        /// <summary>音量変更順序のXpath</summary>
        private const string strBtnCstmVolumeOrderXPath = @"/TranscribeBar/ButtonCustomization/Volume/@order";
        /// <summary>再生速度変更順序のXpath</summary>
        private const string strBtnCstmSpeedControlOrderXPath = @"/TranscribeBar/ButtonCustomization/SpeedControl/@order";
        /// <summary>ノイズキャンセル順序のXpath</summary>
        private const string strBtnCstmNoiseCancelOrderXPath = @"/TranscribeBar/ButtonCustomization/NoiseCancel/@order";
        /// <summary>音質調整順序のXpath</summary>
        private const string strBtnCstmToneControlOrderXPath = @"/TranscribeBar/ButtonCustomization/ToneControl/@order";
        /// <summary>チャンネル選択順序のXpath</summary>
        private const string strBtnCstmSelectChannelOrderXPath = @"/TranscribeBar/ButtonCustomization/SelectChannel/@order";
        /// <summary>指標付加/削除順序のXpath</summary>
        private const string strBtnCstmInsertDeleteIndexMarkOrderXPath = @"/TranscribeBar/ButtonCustomization/InsertDeleteIndexMark/@order";
        /// <summary>音量表示順序のXpath</summary>
        private const string strBtnCstmPropertyViewOrderXPath = @"/TranscribeBar/ButtonCustomization/PropertyView/@order";
        /// <summary>表示モード変更順序のXpath</summary>
        private const string strBtnCstmSwitchViewModeOrderXPath = @"/TranscribeBar/ButtonCustomization/SwitchViewMode/@order";

        /// <summary>
        /// 表示モード
        /// </summary>
        public uint uiDisplayMode
        {
            get
            {
                // Reads the Value child of DisplayMode as uint. The group and fixed attributes on
                // DisplayMode itself are separate properties.
                return getUintValue(strDisplayModeValueXPath);
            }
            set
            {
                // Writes the mode number as decimal text, so 2 becomes "2".
                setValue(strDisplayModeValueXPath, value.ToString());
            }
        }

        /// <summary>
        /// 表示モードのグループロック
        /// </summary>
        public string strDisplayModeGroup
        {
            get
            {
                // Returns the group lock for display mode as raw attribute text, with no
                // conversion.
                return getValue(strDisplayModeGroupXPath);
            }
            set
            {
                // Writes the given string as it is into DisplayMode/@group.
                setValue(strDisplayModeGroupXPath, value);
            }
        }

        /// <summary>
        /// 表示モードの使用者ロック
        /// </summary>
        public string strDisplayModeUser
        {
            get
            {
                // Reads the fixed attribute of DisplayMode, which is stored at a path distinct
                // from the group attribute.
                return getValue(strDisplayModeUserXPath);
            }
            set
            {
                setValue(strDisplayModeUserXPath, value);
            }
        }

        /// <summary>
        /// 濃淡の長さ
        /// </summary>
        public uint uiLength
        {
            get
            {
                // Length uses the same Value-child layout as DisplayMode and is read through
                // getUintValue.
                return getUintValue(strLengthValue);
            }
            set
            {
                // Any uint is accepted and written as text; no range is checked here.
                setValue(strLengthValue, value.ToString());
            }
        }

        /// <summary>
        /// 濃淡の長さのグループロック
        /// </summary>
        public string strLengthGroup
        {
            get
            {
                // Reads the group attribute of the Length element.
                return getValue(strLengthGroupXPath);
            }
            set
            {
                // Writes the string unchanged into Length/@group.
                setValue(strLengthGroupXPath, value);
            }
        }

        /// <summary>
        /// 濃淡の長さの使用者ロック
        /// </summary>
        public string strLengthUser
        {
            get
            {
                // Reads the fixed attribute of the Length element as raw text.
                return getValue(strLengthUserXPath);
            }
            set
            {
                setValue(strLengthUserXPath, value);
            }
        }

        /// <summary>
        /// 常に最前面に表示
        /// </summary>
        public uint uiAlwaysOnTop
        {
            get
            {
                // Reads AlwaysOnTop/Enable as uint. This uses its own path under /TranscribeBar,
                // separate from the playback control panel's always-on-top setting.
                return getUintValue(strAlwaysOnTopEnableXPath);
            }
            set
            {
                // Any uint is written, not only 0 or 1.
                setValue(strAlwaysOnTopEnableXPath, value.ToString());
            }
        }

        /// <summary>
        /// 常に最前面に表示のグループロック
        /// </summary>
        public string strAlwaysOnTopGroup
        {
            get
            {
                // Reads the group lock for always on top as raw text.
                return getValue(strAlwaysOnTopGroupXPath);
            }
            set
            {
                // Writes the string unchanged into AlwaysOnTop/@group.
                setValue(strAlwaysOnTopGroupXPath, value);
            }
        }

        /// <summary>
        /// 常に最前面に表示の使用者ロック
        /// </summary>
        public string strAlwaysOnTopUser
        {
            get
            {
                // Reads the fixed attribute of AlwaysOnTop as raw text.
                return getValue(strAlwaysOnTopUserXPath);
            }
            set
            {
                // Writes the string unchanged into AlwaysOnTop/@fixed.
                setValue(strAlwaysOnTopUserXPath, value);
            }
        }

        /// <summary>
        /// ボタンのカスタマイズのグループロック
        /// </summary>
        public string strButtonCustomizationGroup
        {
            get
            {
                // Reads the group lock for the whole button customization block. It sits on
                // ButtonCustomization, above all eight button elements.
                return getValue(strBtnCustomizationGroupXPath);
            }
            set
            {
                // Writes the string unchanged into ButtonCustomization/@group.
                setValue(strBtnCustomizationGroupXPath, value);
            }
        }

        /// <summary>
        /// ボタンのカスタマイズの使用者ロック
        /// </summary>
        public string strButtonCustomizationUser
        {
            get
            {
                // Reads the fixed attribute of ButtonCustomization as raw text.
                return getValue(strBtnCustomizationUserXPath);
            }
            set
            {
                // Writes the string unchanged into ButtonCustomization/@fixed.
                setValue(strBtnCustomizationUserXPath, value);
            }
        }

        /// <summary>
        /// 音量変更
        /// </summary>
        public uint uiButtonCustomizationVolume
        {
            get
            {
                // Each button value is read from the text of its own element under
                // ButtonCustomization, as uint.
                return getUintValue(strBtnCstmVolumeXPath);
            }
            set
            {
                // Writes the Volume element's text. The order attribute on that element is a
                // separate property with its own path.
                setValue(strBtnCstmVolumeXPath, value.ToString());
            }
        }

        /// <summary>
        /// 再生速度変更
        /// </summary>
        public uint uiButtonCustomizationSpeedControl
        {
            get
            {
                // SpeedControl uses the same element-text pattern as Volume.
                return getUintValue(strBtnCstmSpeedControlXPath);
            }
            set
            {
                setValue(strBtnCstmSpeedControlXPath, value.ToString());
            }
        }

        /// <summary>
        /// ノイズキャンセル
        /// </summary>
        public uint uiButtonCustomizationNoiseCancel
        {
            get
            {
                return getUintValue(strBtnCstmNoiseCancelXPath);
            }
            set
            {
                // Writes the NoiseCancel element text as decimal.
                setValue(strBtnCstmNoiseCancelXPath, value.ToString());
            }
        }

        /// <summary>
        /// 音質調整
        /// </summary>
        public uint uiButtonCustomizationToneControl
        {
            get
            {
                // Reads the ToneControl element text as uint.
                return getUintValue(strBtnCstmToneControlXPath);
            }
            set
            {
                // Writes the ToneControl element text as decimal.
                setValue(strBtnCstmToneControlXPath, value.ToString());
            }
        }

        /// <summary>
        /// チャンネル選択
        /// </summary>
        public uint uiButtonCustomizationSelectChannel
        {
            get
            {
                // SelectChannel is read from its element text like the other buttons.
                return getUintValue(strBtnCstmSelectChannelXPath);
            }
            set
            {
                // Writes the SelectChannel element text as decimal.
                setValue(strBtnCstmSelectChannelXPath, value.ToString());
            }
        }

        /// <summary>
        /// 指標付加/削除
        /// </summary>
        public uint uiButtonCustomizationInsertDeleteIndexMark
        {
            get
            {
                // Reads the InsertDeleteIndexMark element text as uint.
                return getUintValue(strBtnCstmInsertDeleteIndexMarkXPath);
            }
            set
            {
                // Writes the InsertDeleteIndexMark element text as decimal.
                setValue(strBtnCstmInsertDeleteIndexMarkXPath, value.ToString());
            }
        }

        /// <summary>
        /// 音量表示
        /// </summary>
        public uint uiButtonCustomizationPropertyView
        {
            get
            {
                // Reads the PropertyView element text as uint.
                return getUintValue(strBtnCstmPropertyViewXPath);
            }
            set
            {
                // Writes the PropertyView element text as decimal.
                setValue(strBtnCstmPropertyViewXPath, value.ToString());
            }
        }

        /// <summary>
        /// 表示モード変更
        /// </summary>
        public uint uiButtonCustomizationSwitchViewMode
        {
            get
            {
                // SwitchViewMode is the last of the eight button elements.
                return getUintValue(strBtnCstmSwitchViewModeXPath);
            }
            set
            {
                // Writes the SwitchViewMode element text as decimal.
                setValue(strBtnCstmSwitchViewModeXPath, value.ToString());
            }
        }

        /// <summary>
        /// 音量変更順序
        /// </summary>
        public uint uiButtonCustomizationVolumeOrder
        {
            get
            {
                // The @order step selects the order attribute of the Volume element, so the same
                // element yields both this value and uiButtonCustomizationVolume.
                return getUintValue(strBtnCstmVolumeOrderXPath);
            }
            set
            {
                // Order values are written as decimal text. Nothing here stops two buttons from
                // getting the same order number, for example 3 for both Volume and SpeedControl.
                setValue(strBtnCstmVolumeOrderXPath, value.ToString());
            }
        }

        /// <summary>
        /// 再生速度変更順序
        /// </summary>
        public uint uiButtonCustomizationSpeedControlOrder
        {
            get
            {
                // Reads the order attribute of SpeedControl as uint.
                return getUintValue(strBtnCstmSpeedControlOrderXPath);
            }
            set
            {
                setValue(strBtnCstmSpeedControlOrderXPath, value.ToString());
            }
        }

        /// <summary>
        /// ノイズキャンセル順序
        /// </summary>
        public uint uiButtonCustomizationNoiseCancelOrder
        {
            get
            {
                // Reads the order attribute of NoiseCancel as uint.
                return getUintValue(strBtnCstmNoiseCancelOrderXPath);
            }
            set
            {
                // Writes the NoiseCancel order as decimal text.
                setValue(strBtnCstmNoiseCancelOrderXPath, value.ToString());
            }
        }

        /// <summary>
        /// 音質調整順序
        /// </summary>
        public uint uiButtonCustomizationToneControlOrder
        {
            get
            {
                // Reads the order attribute of ToneControl as uint.
                return getUintValue(strBtnCstmToneControlOrderXPath);
            }
            set
            {
                // Writes the ToneControl order as decimal text.
                setValue(strBtnCstmToneControlOrderXPath, value.ToString());
            }
        }

        /// <summary>
        /// チャンネル選択順序
        /// </summary>
        public uint uiButtonCustomizationSelectChannelOrder
        {
            get
            {
                // Reads the order attribute of SelectChannel as uint.
                return getUintValue(strBtnCstmSelectChannelOrderXPath);
            }
            set
            {
                // Writes the SelectChannel order as decimal text.
                setValue(strBtnCstmSelectChannelOrderXPath, value.ToString());
            }
        }

        /// <summary>
        /// 指標付加/削除順序
        /// </summary>
        public uint uiButtonCustomizationInsertDeleteIndexMarkOrder
        {
            get
            {
                // Reads the order attribute of InsertDeleteIndexMark as uint.
                return getUintValue(strBtnCstmInsertDeleteIndexMarkOrderXPath);
            }
            set
            {
                // Writes the InsertDeleteIndexMark order as decimal text.
                setValue(strBtnCstmInsertDeleteIndexMarkOrderXPath, value.ToString());
            }
        }

        /// <summary>
        /// 音量表示順序
        /// </summary>
        public uint uiButtonCustomizationPropertyViewOrder
        {
            get
            {
                // Reads the order attribute of PropertyView as uint.
                return getUintValue(strBtnCstmPropertyViewOrderXPath);
            }
            set
            {
                // Writes the PropertyView order as decimal text.
                setValue(strBtnCstmPropertyViewOrderXPath, value.ToString());
            }
        }

        /// <summary>
        /// 表示モード変更順序
        /// </summary>
        public uint uiButtonCustomizationSwitchViewModeOrder
        {
            get
            {
                // Reads the order attribute of SwitchViewMode, which completes the eight order
                // properties.
                return getUintValue(strBtnCstmSwitchViewModeOrderXPath);
            }
            set
            {
                // Writes the value as decimal text at SwitchViewMode/@order.
                setValue(strBtnCstmSwitchViewModeOrderXPath, value.ToString());
            }
        }

        /// <summary>
        /// 文字起こしモード画面設定情報
        /// </summary>
        /// <param name="xmlDoc">文字起こしモード画面X-Doc</param>
        public CfgUsTranscribeBar(XmlDocument xmlDoc) : base(xmlDoc){ }
    }
}
