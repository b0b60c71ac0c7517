/*
 * Maps a playback control window's position and status bar flag, held in a document rooted at
 * playback_control_window, to uint properties. The XPaths begin with a slash, so they are absolute
 * within the XmlDocument given to XmlData, unlike the relative paths of the XmlRefData wrappers.
 * Each setter stores the decimal text of its value.
 */
using System.Xml;

namespace OptionManagement
{

    /// <summary>
    /// プロファイル：ユーザウィンドウ：再生操作ウィンドウクラス
    /// </summary>
    public class UsrWcPlaybackControlWindow : XmlData
    {

        /// <summary>
        ///  /playback_control_window/position/@xアクセス用 XPath
        /// </summary>

        // 位置X
        private const string strPositionXXPath =
                                    @"/playback_control_window/position/@x";

        /// <summary>
        ///  /playback_control_window/position/@yアクセス用 XPath
        /// </summary>

        // 位置Y
        private const string strPositionYXPath =
                                    @"/playback_control_window/position/@y";

        /// <summary>
        ///  /playback_control_window/status_bar/@enabledアクセス用 XPath
        /// </summary>

        // ステータスバー
        private const string strStatusBarXPath =
                                    @"/playback_control_window/status_bar/@enabled";

        /// <summary>
        /// 位置X
        /// </summary>
        public uint uiPositionX
        {
            get { return getUintValue(strPositionXXPath); }
            // For example, setting 40 writes "40" to position/@x, and the getter parses it back
            // through getUintValue.
            set { setValue(strPositionXXPath, value.ToString()); }
        }

        /// <summary>
        /// 位置Y
        /// </summary>
        public uint uiPositionY
        {
            get { return getUintValue(strPositionYXPath); }
            set { setValue(strPositionYXPath, value.ToString()); }
        }

        /// <summary>
        /// ステータスバー
        /// </summary>
        public uint uiStatusBar
        {
            // The status bar flag is kept in the enabled attribute of status_bar.
            get { return getUintValue(strStatusBarXPath); }
            set { setValue(strStatusBarXPath, value.ToString()); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlDoc"></param>
        public UsrWcPlaybackControlWindow(XmlDocument xmlDoc) : base(xmlDoc) { }
    }
}
