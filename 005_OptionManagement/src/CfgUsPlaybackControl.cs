/*
 * Wraps the playback control panel part of an XML document as typed properties, each bound to a
 * fixed XPath under /PlaybackControl. Four settings have a group attribute and a fixed attribute,
 * exposed as strings next to their values: control indication, auto backspace, always on top and
 * winding speed. The indication flags, always-on-top, CUEREVIEW and the per-level second values
 * are read as uint. The backspace second and the four level rates are doubles read through
 * getDoubleValue. The backspace second path and the four rate paths are public constants, so code
 * outside the class can address the same nodes. All storage lives in the document held by XmlData.
 */
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// 再生コントロールパネル情報
    /// </summary>
    public class CfgUsPlaybackControl : XmlData
    {
        #region XPath定数
        /// <summary>コントロール表示のグループXPath</summary>
        private const string strControlIndicationGroupXPath = @"/PlaybackControl/ControlIndication/@group";
        /// <summary>コントロール表示の使用者XPath</summary>
        private const string strControlIndicationUserXPath = @"/PlaybackControl/ControlIndication/@fixed";
        /// <summary>再生速度変更の表示のXPath</summary>
        private const string strSpeedControlXPath = @"/PlaybackControl/ControlIndication/SpeedControl";
        /// <summary>ノイズキャンセルの表示のXPath</summary>
        private const string strNoiseCancelControlXPath = @"/PlaybackControl/ControlIndication/NoiseCancelControl";
        /// <summary>音質調整の表示のXPath</summary>
        private const string strToneControlXPath = @"/PlaybackControl/ControlIndication/ToneControl";
        /// <summary>LevelMeterの表示のXPath</summary>
        private const string strLevelMeterControlXPath = @"/PlaybackControl/ControlIndication/LevelMeterControl";
        /// <summary>自動戻し時間グループのXPath</summary>
        private const string strAutoBackSpaceGroupXPath = @"/PlaybackControl/AutoBackspace/@group";
        /// <summary>自動戻し時間使用者のXPath</summary>
        private const string strAutoBackSpaceUserXPath = @"/PlaybackControl/AutoBackspace/@fixed";
        /// <summary>自動戻し時間のXPath</summary>
        public const string strAutoBackSpaceSecondXpath = @"/PlaybackControl/AutoBackspace/Second";
        /// <summary>常に最前面に表示グループのXPath</summary>
        private const string strAlwaysOnTopGroupXPath = @"/PlaybackControl/AlwaysOnTop/@group";
        /// <summary>常に最前面に表示の使用者Xのpath</summary>
        private const string strAlwaysOnTopUserXPath = @"/PlaybackControl/AlwaysOnTop/@fixed";
        /// <summary>常に最前面に表示のXPath</summary>
        private const string strAlwaysOnTopEnableXPath = @"/PlaybackControl/AlwaysOnTop/Enable";
        /// <summary>巻取り速度グループのXPath</summary>
        private const string strWindingSpeedGroupXPath = @"/PlaybackControl/WindingSpeed/@group";
        /// <summary>巻取り速度使用者のXPath</summary>
        private const string strWindingSpeedUserXPath = @"/PlaybackControl/WindingSpeed/@fixed";
        /// <summary>Lv1の継続するまでの時間のXPath</summary>
        private const string strWindingSpeedLv1secondXPath = @"/PlaybackControl/WindingSpeed/Level1/@second";
        /// <summary>Lv1の速度のXPath</summary>
        public const string strWindingSpeedLv1rateXPath = @"/PlaybackControl/WindingSpeed/Level1/@rate";
        /// <summary>Lv2の継続までの時間のXPath</summary>
        private const string strWindingSpeedLv2secondXPath = @"/PlaybackControl/WindingSpeed/Level2/@second";
        /// <summary>Lv2の速度のXPath</summary>
        public const string strWindingSpeedLv2rateXPath = @"/PlaybackControl/WindingSpeed/Level2/@rate";
        /// <summary>Lv3の継続までの時間のXPath</summary>
        private const string strWindingSpeedLv3secondXPath = @"/PlaybackControl/WindingSpeed/Level3/@second";
        /// <summary>Lv3の速度のXPath</summary>
        public const string strWindingSpeedLv3rateXPath = @"/PlaybackControl/WindingSpeed/Level3/@rate";
        /// <summary>Lv4の継続までの時間のXPath</summary>
        private const string strWindingSpeedLv4secondXPath = @"/PlaybackControl/WindingSpeed/Level4/@second";
        /// <summary>Lv4の速度のXPath</summary>
        public const string strWindingSpeedLv4rateXPath = @"/PlaybackControl/WindingSpeed/Level4/@rate";
        /// <summary>聴き直し時の速さのXPath</summary>
        private const string strWindingSpeedCUEREVIEWXPath = @"/PlaybackControl/WindingSpeed/CUEREVIEW";
        #endregion

        #region プロパティ
        /// <summary>
        /// コントロール表示のグループロック
        /// </summary>
        public string strControlIndicationGroup
        {
            get
            {
                // Reads the group attribute on ControlIndication as raw text. Any meaning of its
                // value is decided by the caller.
                return getValue(strControlIndicationGroupXPath);
            }
            set
            {
                // Writes the string unchanged into ControlIndication/@group.
                setValue(strControlIndicationGroupXPath, value);
            }
        }

        /// <summary>
        /// コントロール表示の使用者ロック
        /// </summary>
        public string strControlIndicationUser
        {
            get
            {
                // The fixed attribute sits on the same ControlIndication element as group, but the
                // two are stored at separate attribute paths.
                return getValue(strControlIndicationUserXPath);
            }
            set
            {
                setValue(strControlIndicationUserXPath, value);
            }
        }

        /// <summary>
        /// 再生速度変更の表示
        /// </summary>
        public uint uiControllndicationSpeedControl
        {
            get
            {
                // The four indication flags are child elements of ControlIndication and are read
                // as unsigned integers through the base getUintValue.
                return getUintValue(strSpeedControlXPath);
            }
            set
            {
                // Written back as decimal text, so a value of 1 becomes "1" in the SpeedControl
                // element.
                setValue(strSpeedControlXPath, value.ToString());
            }
        }

        /// <summary>
        /// ノイズキャンセルの表示
        /// </summary>
        public uint uiControllndicationNoiseCancelControl
        {
            get
            {
                // Uses the same uint pattern as SpeedControl, for the NoiseCancelControl element.
                return getUintValue(strNoiseCancelControlXPath);
            }
            set
            {
                setValue(strNoiseCancelControlXPath, value.ToString());
            }
        }

        /// <summary>
        /// 音質調整の表示
        /// </summary>
        public uint uiControllndicationToneControl
        {
            get
            {
                return getUintValue(strToneControlXPath);
            }
            set
            {
                setValue(strToneControlXPath, value.ToString());
            }
        }

        /// <summary>
        /// LevelMeterの表示
        /// </summary>
        public uint uiControllndicationLevelMeterControl
        {
            get
            {
                return getUintValue(strLevelMeterControlXPath);
            }
            set
            {
                // Writes the level meter flag as decimal text at LevelMeterControl.
                setValue(strLevelMeterControlXPath, value.ToString());
            }
        }

        /// <summary>
        /// 自動戻し時間
        /// </summary>
        public double dAutoBackSpace
        {
            get
            {
                // Unlike the uint settings, the auto backspace time is read as a double, so the
                // stored text may carry a fractional part.
                return getDoubleValue(strAutoBackSpaceSecondXpath);
            }
            set
            {
                // The double is passed without ToString, so a setValue overload in the base class
                // decides how it becomes text.
                setValue(strAutoBackSpaceSecondXpath, value);
            }
        }

        /// <summary>
        /// 自動戻し時間のグループロック
        /// </summary>
        public string strAutoBackSpaceGroup
        {
            get
            {
                // The lock attributes for auto backspace live on AutoBackspace, one level above
                // the Second element that holds the time.
                return getValue(strAutoBackSpaceGroupXPath);
            }
            set
            {
                // Writes the group lock string into AutoBackspace/@group unchanged.
                setValue(strAutoBackSpaceGroupXPath, value);
            }
        }

        /// <summary>
        /// 自動戻し時間の使用者ロック
        /// </summary>
        public string strAutoBackSpaceUser
        {
            get
            {
                // Reads the fixed attribute of AutoBackspace as raw text.
                return getValue(strAutoBackSpaceUserXPath);
            }
            set
            {
                setValue(strAutoBackSpaceUserXPath, value);
            }
        }

        /// <summary>
        /// 常に最前面に表示
        /// </summary>
        public uint uiAlwaysOnTop
        {
            get
            {
                // Reads the Enable child of AlwaysOnTop. Its group and fixed attributes are
                // handled by the two properties that follow.
                return getUintValue(strAlwaysOnTopEnableXPath);
            }
            set
            {
                // Stores the enable flag as decimal text. The type allows any uint, not only 0 or
                // 1.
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
                return getValue(strAlwaysOnTopGroupXPath);
            }
            set
            {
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
                setValue(strAlwaysOnTopUserXPath, value);
            }
        }

        /// <summary>
        /// 巻取り速度のグループロック
        /// </summary>
        public string strWindingSpeedGroup
        {
            get
            {
                // These lock attributes sit on the WindingSpeed element, which contains all four
                // levels and CUEREVIEW.
                return getValue(strWindingSpeedGroupXPath);
            }
            set
            {
                setValue(strWindingSpeedGroupXPath, value);
            }
        }

        /// <summary>
        /// 巻取り速度の使用者ロック
        /// </summary>
        public string strWindingSpeedUser
        {
            get
            {
                // The fixed attribute on WindingSpeed is read and written as raw text, like every
                // other lock attribute in this class.
                return getValue(strWindingSpeedUserXPath);
            }
            set
            {
                setValue(strWindingSpeedUserXPath, value);
            }
        }

        /// <summary>
        /// Lv1の継続するまでの時間
        /// </summary>
        public uint uiWindingSpeedLevel1second
        {
            get
            {
                // Each level is one element with two attributes: second, read as uint, and rate,
                // read as double. Here the value comes from the second attribute of
                // WindingSpeed/Level1.
                return getUintValue(strWindingSpeedLv1secondXPath);
            }
            set
            {
                setValue(strWindingSpeedLv1secondXPath, value.ToString());
            }
        }

        /// <summary>
        /// Lv1の速度
        /// </summary>
        public double dWindingSpeedLevel1Rate
        {
            get
            {
                // The rate attribute is read as a double through getDoubleValue. Its path constant
                // is public, so it can also be used outside this class.
                return getDoubleValue(strWindingSpeedLv1rateXPath);
            }
            set
            {
                // Like the backspace time, the rate is handed to setValue as a double, not as
                // text.
                setValue(strWindingSpeedLv1rateXPath, value);
            }
        }

        /// <summary>
        /// Lv2の継続までの時間
        /// </summary>
        public uint uiWindingSpeedLevel2second
        {
            get
            {
                // Level2 to Level4 repeat the Level1 layout under their own elements.
                return getUintValue(strWindingSpeedLv2secondXPath);
            }
            set
            {
                setValue(strWindingSpeedLv2secondXPath, value.ToString());
            }
        }

        /// <summary>
        /// Lv2の速度
        /// </summary>
        public double dWindingSpeedLevel2Rate
        {
            get
            {
                // Reads the Level2 rate as a double, in the same way as Level1, from Level2/@rate.
                return getDoubleValue(strWindingSpeedLv2rateXPath);
            }
            set
            {
                setValue(strWindingSpeedLv2rateXPath, value);
            }
        }

        /// <summary>
        /// Lv3の継続までの時間
        /// </summary>
        public uint uiWindingSpeedLevel3second
        {
            get
            {
                return getUintValue(strWindingSpeedLv3secondXPath);
            }
            set
            {
                // Writes the second attribute of WindingSpeed/Level3 as decimal text.
                setValue(strWindingSpeedLv3secondXPath, value.ToString());
            }
        }

        /// <summary>
        /// Lv3の速度
        /// </summary>
        public double dWindingSpeedLevel3Rate
        {
            get
            {
                return getDoubleValue(strWindingSpeedLv3rateXPath);
            }
            set
            {
                setValue(strWindingSpeedLv3rateXPath, value);
            }
        }

        /// <summary>
        /// Lv4の継続までの時間
        /// </summary>
        public uint uiWindingSpeedLevel4second
        {
            get
            {
                return getUintValue(strWindingSpeedLv4secondXPath);
            }
            set
            {
                setValue(strWindingSpeedLv4secondXPath, value.ToString());
            }
        }

        /// <summary>
        /// Lv4の速度
        /// </summary>
        public double dWindingSpeedLevel4Rate
        {
            get
            {
                // Reads the Level4 rate. All four rate paths are public constants, while the four
                // second paths are private.
                return getDoubleValue(strWindingSpeedLv4rateXPath);
            }
            set
            {
                setValue(strWindingSpeedLv4rateXPath, value);
            }
        }

        /// <summary>
        /// 聴き直しの速さ
        /// </summary>
        public uint uiWindingSpeedCUEREVIEW
        {
            get
            {
                // CUEREVIEW is a direct child element of WindingSpeed, not an attribute, and is
                // read as uint like the indication flags.
                return getUintValue(strWindingSpeedCUEREVIEWXPath);
            }
            set
            {
                // Written as decimal text through the same string overload used by the other uint
                // setters.
                setValue(strWindingSpeedCUEREVIEWXPath, value.ToString());
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlDoc">再生コントロールパネルのX-Doc</param>
        public CfgUsPlaybackControl(XmlDocument xmlDoc) : base(xmlDoc)
        { }
    }
}
