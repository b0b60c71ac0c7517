using System.Xml;
using OptionXML;

namespace OptionManagement
{
    /// <summary>
    /// This class provides the function to access individual settings of Transcribe bar
    /// </summary>
    public class UsrWcTranscribeBar : XmlData
    {
        /// <summary>
        /// The XPath of the attribute to specify the X position of this toolbar in the user settings.
        /// </summary>
        private const string strPositionXXPath = "/transcribe_bar/position/@x";

        /// <summary>
        /// The XPath of the attribute to specify the Y position of this toolbar in the user settings.
        /// </summary>
        private const string strPositionYXPath = "/transcribe_bar/position/@y";

        /// <summary>
        /// The XPath of the attribute of the number of right button in the user settings.
        /// </summary>
        private const string strNumberOfRightButtonXPath = "/transcribe_bar/number_of_right_button/@value";

        /// <summary>
        /// The XPath of the element about Volume in the user settings.
        /// </summary>
        private const string strVolumeXPath = "/transcribe_bar/volume/@enabled";

        /// <summary>
        /// The XPath of the element about Volume order in the user settings.
        /// </summary>
        private const string strVolumeOrderXPath = "/transcribe_bar/volume/@order";

        /// <summary>
        /// The XPath of the element about Speed in the user settings.
        /// </summary>
        private const string strSpeedXPath = "/transcribe_bar/speed/@enabled";

        /// <summary>
        /// The XPath of the element about Speed order in the user settings.
        /// </summary>
        private const string strSpeedOrderXPath = "/transcribe_bar/speed/@order";

        /// <summary>
        /// The XPath of the element about Noise Cancel in the user settings.
        /// </summary>
        private const string strNoiseCancelXPath = "/transcribe_bar/noise_cancel/@enabled";

        /// <summary>
        /// The XPath of the element about Noise Cancel order in the user settings.
        /// </summary>
        private const string strNoiseCancelOrderXPath = "/transcribe_bar/noise_cancel/@order";

        /// <summary>
        /// The XPath of the element about Tone in the user settings.
        /// </summary>
        private const string strToneXPath = "/transcribe_bar/tone/@enabled";

        /// <summary>
        /// The XPath of the element about Tone order in the user settings.
        /// </summary>
        private const string strToneOrderXPath = "/transcribe_bar/tone/@order";

        /// <summary>
        /// The XPath of the element about Properties in the user settings.
        /// </summary>
        private const string strPropertiesXPath = "/transcribe_bar/properties/@enabled";

        /// <summary>
        /// The XPath of the element about Properties order in the user settings.
        /// </summary>
        private const string strPropertiesOrderXPath = "/transcribe_bar/properties/@order";

        /// <summary>
        /// The XPath of the element about Select Channel in the user settings.
        /// </summary>
        private const string strSelectChannelXPath = "/transcribe_bar/select_channel/@enabled";

        /// <summary>
        /// The XPath of the element about Select Channel order in the user settings.
        /// </summary>
        private const string strSelectChannelOrderXPath = "/transcribe_bar/select_channel/@order";

        /// <summary>
        /// The XPath of the element about Add Delete Index Mark in the user settings.
        /// </summary>
        private const string strAddDeleteIndexMarkXPath = "/transcribe_bar/add_delete_index_mark/@enabled";

        /// <summary>
        /// The XPath of the element about Add Delete Index Mark order in the user settings.
        /// </summary>
        private const string strAddDeleteIndexMarkOrderXPath = "/transcribe_bar/add_delete_index_mark/@order";

        /// <summary>
        /// The XPath of the element about Switch between transcribe and playback in the user settings.
        /// </summary>
        private const string strSwitchBetweenTrancribeAndPlaybackXPath = "/transcribe_bar/switch_between_trancribe_and_playback/@enabled";

        /// <summary>
        /// The XPath of the element about Switch between transcribe and playback order in the user settings.
        /// </summary>
        private const string strSwitchBetweenTrancribeAndPlaybackOrderXPath = "/transcribe_bar/switch_between_trancribe_and_playback/@order";

        /// <summary>
        /// The XPath of the element about Change Microphone Device in the user settings.
        /// </summary>
        private const string strChangeMicrophoneDeviceXPath = "/transcribe_bar/change_microphone_device/@enabled";

        /// <summary>
        /// The XPath of the element about Change Microphone Device order in the user settings.
        /// </summary>
        private const string strChangeMicrophoneDeviceOrderXPath = "/transcribe_bar/change_microphone_device/@order";

        /// <summary>
        /// The XPath of the element value of Transcribe next file in the user settings.
        /// </summary>
        private const string strChangeStatusDialogTranscribeNextFileXPath = "/transcribe_bar/change_status_dialog/transcribe_next_file/@value";

        /// <summary>
        /// Represent the X position of this toolbar.
        /// </summary>
        public uint uiPositionX
        {
            get { return getUintValue(strPositionXXPath); }
            set { setValue(strPositionXXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Y position of this toolbar.
        /// </summary>
        public uint uiPositionY
        {
            get { return getUintValue(strPositionYXPath); }
            set { setValue(strPositionYXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the number of right button.
        /// </summary>
        public uint uiNumberOfRightButton
        {
            get { return getUintValue(strNumberOfRightButtonXPath); }
            set { setValue(strNumberOfRightButtonXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Volume button.
        /// </summary>
        public uint uiVolume
        {
            get { return getUintValue(strVolumeXPath); }
            set { setValue(strVolumeXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Volume button order.
        /// </summary>
        public uint uiVolumeOrder
        {
            get { return getUintValue(strVolumeOrderXPath); }
            set { setValue(strVolumeOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Speed button.
        /// </summary>
        public uint uiSpeed
        {
            get { return getUintValue(strSpeedXPath); }
            set { setValue(strSpeedXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Speed button order.
        /// </summary>
        public uint uiSpeedOrder
        {
            get { return getUintValue(strSpeedOrderXPath); }
            set { setValue(strSpeedOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Noise Cancel button.
        /// </summary>
        public uint uiNoiseCancel
        {
            get { return getUintValue(strNoiseCancelXPath); }
            set { setValue(strNoiseCancelXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Noise Cancel button order.
        /// </summary>
        public uint uiNoiseCancelOrder
        {
            get { return getUintValue(strNoiseCancelOrderXPath); }
            set { setValue(strNoiseCancelOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Tone button.
        /// </summary>
        public uint uiTone
        {
            get { return getUintValue(strToneXPath); }
            set { setValue(strToneXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Tone button order.
        /// </summary>
        public uint uiToneOrder
        {
            get { return getUintValue(strToneOrderXPath); }
            set { setValue(strToneOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Properties button.
        /// </summary>
        public uint uiProperties
        {
            get { return getUintValue(strPropertiesXPath); }
            set { setValue(strPropertiesXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Properties button order.
        /// </summary>
        public uint uiPropertiesOrder
        {
            get { return getUintValue(strPropertiesOrderXPath); }
            set { setValue(strPropertiesOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Select Channel button.
        /// </summary>
        public uint uiSelectChannel
        {
            get { return getUintValue(strSelectChannelXPath); }
            set { setValue(strSelectChannelXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Select Channel button order.
        /// </summary>
        public uint uiSelectChannelOrder
        {
            get { return getUintValue(strSelectChannelOrderXPath); }
            set { setValue(strSelectChannelOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Add Delete Index Mark button.
        /// </summary>
        public uint uiAddDeleteIndexMark
        {
            get { return getUintValue(strAddDeleteIndexMarkXPath); }
            set { setValue(strAddDeleteIndexMarkXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Add Delete Index Mark button order.
        /// </summary>
        public uint uiAddDeleteIndexMarkOrder
        {
            get { return getUintValue(strAddDeleteIndexMarkOrderXPath); }
            set { setValue(strAddDeleteIndexMarkOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Switch between transcribe and playback button.
        /// </summary>
        public uint uiSwitchBetweenTrancribeAndPlayback
        {
            get { return getUintValue(strSwitchBetweenTrancribeAndPlaybackXPath); }
            set { setValue(strSwitchBetweenTrancribeAndPlaybackXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Switch between transcribe and playback button order.
        /// </summary>
        public uint uiSwitchBetweenTrancribeAndPlaybackOrder
        {
            get { return getUintValue(strSwitchBetweenTrancribeAndPlaybackOrderXPath); }
            set { setValue(strSwitchBetweenTrancribeAndPlaybackOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Change Microphone Device button.
        /// </summary>
        public uint uiChangeMicrophoneDevice
        {
            get { return getUintValue(strChangeMicrophoneDeviceXPath); }
            set { setValue(strChangeMicrophoneDeviceXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Change Microphone Device button order.
        /// </summary>
        public uint uiChangeMicrophoneDeviceOrder
        {
            get { return getUintValue(strChangeMicrophoneDeviceOrderXPath); }
            set { setValue(strChangeMicrophoneDeviceOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent "Transcribe next file after finishing current file" setting.
        /// </summary>
        public uint uiChangeStatusDialogTranscribeNextFile
        {
            get { return getUintValue(strChangeStatusDialogTranscribeNextFileXPath); }
            set { setValue(strChangeStatusDialogTranscribeNextFileXPath, value.ToString()); }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xmlDoc">An XmlDocument that provides the design data. Note that it can't be NULL here.</param>
        public UsrWcTranscribeBar(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
            return;
        }   // end of public UsrWcTranscribeBar(XmlDocument xmlDoc) : base(xmlDoc)
    }
}
