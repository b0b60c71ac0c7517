/*
 * Exposes the settings of one dictation toolbar as unsigned properties bound to XPaths relative to
 * the XmlNode given to the constructor. The toolbar has an enabled flag and an x/y position. Each
 * toolbar item (record, play_stop, home, rewind, fastforward, end, volume, modes) has an enabled
 * flag and an order value. Every getter parses attribute text with getUintValue, and every setter
 * writes the decimal text of the value with setValue; the class holds no other state.
 */
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// Summary description for UsrWcVREditorDictationToolBar.
	/// </summary>
    public class UsrWcVREditorDictationToolBar : XmlRefData
    {
        public uint uiEnabled
        {
            get
            {
                return getUintValue(strEnabledXPath);
            }
            set
            {
                setValue(strEnabledXPath, value.ToString());
            }
        }
        /// <summary>
        /// The position is stored as attributes of a position child element; x and y are separate
        /// attributes that are read and written independently.
        /// </summary>
        public uint uiPositionX
        {
            get
            {
                return getUintValue(strPositionXXPath);
            }
            set
            {
                setValue(strPositionXXPath, value.ToString());
            }
        }
        /// <summary>
        /// Being a uint, a negative screen coordinate cannot be stored through this property.
        /// </summary>
        public uint uiPositionY
        {
            get
            {
                return getUintValue(strPositionYXPath);
            }
            set
            {
                setValue(strPositionYXPath, value.ToString());
            }
        }
        /// <summary>
        /// Enabled flag of the record item, stored in its own element under items.
        /// </summary>
        public uint uiRecord
        {
            get
            {
                return getUintValue(strRecordXPath);
            }
            set
            {
                setValue(strRecordXPath, value.ToString());
            }
        }
        /// <summary>
        /// Order attribute on the same record element; no check is made here that order values
        /// across items are unique.
        /// </summary>
        public uint uiRecordOrder
        {
            get
            {
                return getUintValue(strRecordOrderXPath);
            }
            set
            {
                setValue(strRecordOrderXPath, value.ToString());
            }
        }
        /// <summary>
        /// The element is named play_stop, with an underscore, unlike the other items.
        /// </summary>
        public uint uiPlayStop
        {
            get
            {
                return getUintValue(strPlayStopXPath);
            }
            set
            {
                setValue(strPlayStopXPath, value.ToString());
            }
        }
        public uint uiPlayStopOrder
        {
            get
            {
                return getUintValue(strPlayStopOrderXPath);
            }
            set
            {
                setValue(strPlayStopOrderXPath, value.ToString());
            }
        }
        public uint uiHome
        {
            get
            {
                return getUintValue(strHomeXPath);
            }
            set
            {
                setValue(strHomeXPath, value.ToString());
            }
        }
        public uint uiHomeOrder
        {
            get
            {
                return getUintValue(strHomeOrderXPath);
            }
            set
            {
                setValue(strHomeOrderXPath, value.ToString());
            }
        }
        public uint uiRewind
        {
            get
            {
                return getUintValue(strRewindXPath);
            }
            set
            {
                setValue(strRewindXPath, value.ToString());
            }
        }
        public uint uiRewindOrder
        {
            get
            {
                return getUintValue(strRewindOrderXPath);
            }
            set
            {
                setValue(strRewindOrderXPath, value.ToString());
            }
        }
        /// <summary>
        /// The element name is fastforward, written as one lowercase word.
        /// </summary>
        public uint uiFastForward
        {
            get
            {
                return getUintValue(strFastForwardXPath);
            }
            set
            {
                setValue(strFastForwardXPath, value.ToString());
            }
        }
        public uint uiFastForwardOrder
        {
            get
            {
                return getUintValue(strFastForwardOrderXPath);
            }
            set
            {
                setValue(strFastForwardOrderXPath, value.ToString());
            }
        }
        public uint uiEnd
        {
            get
            {
                return getUintValue(strEndXPath);
            }
            set
            {
                setValue(strEndXPath, value.ToString());
            }
        }
        public uint uiEndOrder
        {
            get
            {
                return getUintValue(strEndOrderXPath);
            }
            set
            {
                setValue(strEndOrderXPath, value.ToString());
            }
        }
        /// <summary>
        /// Enabled and order attributes of the volume item.
        /// </summary>
        public uint uiVolume
        {
            get
            {
                return getUintValue(strVolumeXPath);
            }
            set
            {
                setValue(strVolumeXPath, value.ToString());
            }
        }
        public uint uiVolumeOrder
        {
            get
            {
                return getUintValue(strVolumeOrderXPath);
            }
            set
            {
                setValue(strVolumeOrderXPath, value.ToString());
            }
        }
        /// <summary>
        /// Enabled and order attributes of the modes item, the last entry of the items list.
        /// </summary>
        public uint uiModes
        {
            get
            {
                return getUintValue(strModesXPath);
            }
            set
            {
                setValue(strModesXPath, value.ToString());
            }
        }
        public uint uiModesOrder
        {
            get
            {
                return getUintValue(strModesOrderXPath);
            }
            set
            {
                setValue(strModesOrderXPath, value.ToString());
            }
        }
        /// <summary>
        /// The node becomes the context for every relative path below, so it must be the toolbar
        /// element itself.
        /// </summary>
        public UsrWcVREditorDictationToolBar(XmlNode xmlNode) : base(xmlNode)
        {
        }

        //XML path
        private const string strEnabledXPath = @"@enabled";
        /// <summary>
        /// No leading slash: the path is resolved relative to the toolbar node rather than to the
        /// document root.
        /// </summary>
        private const string strPositionXXPath = @"position/@x";
        private const string strPositionYXPath = @"position/@y";

        private const string strRecordXPath = @"items/record/@enabled";
        private const string strRecordOrderXPath = @"items/record/@order";
        private const string strPlayStopXPath = @"items/play_stop/@enabled";
        private const string strPlayStopOrderXPath = @"items/play_stop/@order";
        private const string strHomeXPath = @"items/home/@enabled";
        private const string strHomeOrderXPath = @"items/home/@order";
        private const string strRewindXPath = @"items/rewind/@enabled";
        private const string strRewindOrderXPath = @"items/rewind/@order";
        private const string strFastForwardXPath = @"items/fastforward/@enabled";
        private const string strFastForwardOrderXPath = @"items/fastforward/@order";
        private const string strEndXPath = @"items/end/@enabled";
        private const string strEndOrderXPath = @"items/end/@order";
        private const string strVolumeXPath = @"items/volume/@enabled";
        private const string strVolumeOrderXPath = @"items/volume/@order";
        private const string strModesXPath = @"items/modes/@enabled";
        private const string strModesOrderXPath = @"items/modes/@order";
   }
}
