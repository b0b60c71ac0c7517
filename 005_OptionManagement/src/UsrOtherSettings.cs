/*
 * Exposes eight start-up and display settings of the other_settings section as uint properties.
 * Each property pairs a getter and a setter with one XPath constant. All lookup, parsing and
 * writing go to the inherited getUintValue and setValue, so the XPath text alone decides which
 * node or attribute is used. Two paths end in attributes of start_up_options. The rest name
 * elements, and the mail profile sits one level deeper under send_via_email.
 */
using System.Xml;

namespace OptionManagement
{

    /// <summary>
    /// 環境設定：その他の設定クラス (/root/module[@type]/other_settings)
    /// </summary>
    public class UsrOtherSettings : XmlData
    {
        // 起動済み
        private const string strAlreadyStartedXPath =
                                    @"/other_settings/start_up_options/@already_started";

        // アップグレード後
        private const string strAfterUpdradXPath =
                                    @"/other_settings/start_up_options/@after_upgrad";

        // メール送信プロファイル
        private const string strSendViaEmailProfileXPath =
                                    @"/other_settings/send_via_email/profile";

        // フィルタ
        private const string strFilterXPath =
                                    @"/other_settings/filter";

        // アイコンサイズ
        private const string strIconSizeXPath =
                                    @"/other_settings/icon_size";

        // グリッド線
        private const string strGridlinesXPath =
                                    @"/other_settings/gridlines";

        // 送受信
        private const string strSendReceiveXPath =
                                    @"/other_settings/send_receive";

        // 機能キー
        private const string strHotKeyXPath =
                                    @"/other_settings/hot_key";

        /// <summary>
        /// 起動済み
        /// </summary>
        public uint uiAlreadyStarted
        {
            // Reads the already_started attribute through the base class; what a missing or
            // non-numeric node yields is decided there.
            get { return getUintValue(strAlreadyStartedXPath); }
            // The value is stored as its decimal text, so 1 becomes "1".
            set { setValue(strAlreadyStartedXPath, value.ToString()); }
        }

        /// <summary>
        /// アップグレード後
        /// </summary>
        public uint uiAfterUpdrad
        {
            // The path spells the attribute after_upgrad, so a document must use that exact name
            // for this property to find it.
            get { return getUintValue(strAfterUpdradXPath); }
            set { setValue(strAfterUpdradXPath, value.ToString()); }
        }

        /// <summary>
        /// メール送信プロファイル
        /// </summary>
        public uint uiSendViaEmailProfile
        {
            // The profile element sits under send_via_email, not directly under other_settings.
            get { return getUintValue(strSendViaEmailProfileXPath); }
            set { setValue(strSendViaEmailProfileXPath, value.ToString()); }
        }

        /// <summary>
        /// フィルタ
        /// </summary>
        public uint uiFilter
        {
            get { return getUintValue(strFilterXPath); }
            set { setValue(strFilterXPath, value.ToString()); }
        }

        /// <summary>
        /// アイコンサイズ
        /// </summary>
        public uint uiIconSize
        {
            // This class keeps no copy of any value; each get calls getUintValue again.
            get { return getUintValue(strIconSizeXPath); }
            set { setValue(strIconSizeXPath, value.ToString()); }
        }

        /// <summary>
        /// グリッド線
        /// </summary>
        public uint uiGridlines
        {
            get { return getUintValue(strGridlinesXPath); }
            set { setValue(strGridlinesXPath, value.ToString()); }
        }

        /// <summary>
        /// 送受信
        /// </summary>
        public uint uiSendReceive
        {
            get { return getUintValue(strSendReceiveXPath); }
            set { setValue(strSendReceiveXPath, value.ToString()); }
        }

        /// <summary>
        /// 機能キー
        /// </summary>
        public uint uiHotKey
        {
            get { return getUintValue(strHotKeyXPath); }
            set { setValue(strHotKeyXPath, value.ToString()); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlDoc">XML ドキュメント</param>
        public UsrOtherSettings(XmlDocument xmlDoc) : base(xmlDoc)
        {
        }
    }
}
