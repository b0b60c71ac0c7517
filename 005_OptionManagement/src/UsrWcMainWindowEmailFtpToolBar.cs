/*
 * Wraps one toolbar element of a window settings tree and exposes its enabled flag, its position,
 * and the enabled flag and order of three items as uint properties. No XPath here begins with a
 * slash, so each one is relative, and the node given to the constructor is passed to XmlRefData.
 * Setters write the decimal text of the value, and getters read it back through getUintValue.
 */
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// Every property is a paired getter and setter on one XPath, so reading after writing the same
    /// property goes through the same attribute.
    /// </summary>
    public class UsrWcMainWindowEmailFtpToolBar : XmlRefData
    {
        /// <summary>
        /// /@enabledアクセス用 XPath
        /// </summary>
        ///  使用するか
        private const string strEnableXPath =
                                    @"@enabled";
        /// <summary>
        /// position/@xアクセス用 XPath
        /// </summary>
        ///  位置X
        private const string strPositionXXPath =
                                    @"position/@x";
        /// <summary>
        /// position/@yアクセス用 XPath
        /// </summary>
        ///  位置Y
        private const string strPositionYXPath =
                                    @"position/@y";

        /// <summary>
        /// items/submit_for_email/@enabledアクセス用 XPath
        /// </summary>
        ///  電子メールで送信のを有効化するか
        private const string strSubmitForEmailXPath =
                                    @"items/submit_for_email/@enabled";
        /// <summary>
        /// items/submit_for_email/@orderアクセス用 XPath
        /// </summary>
        ///  電子メールで送信の順序
        private const string strSubmitForEmailOrderXPath =
                                    @"items/submit_for_email/@order";

        /// <summary>
        /// items/submit_ftp/@enabledアクセス用 XPath
        /// </summary>
        ///  FTPで送信のを有効化するか
        private const string strSubmitFtpXPath =
                                    @"items/submit_ftp/@enabled";
        /// <summary>
        /// items/submit_ftp/@orderアクセス用 XPath
        /// </summary>
        ///  FTPで送信の順序
        private const string strSubmitFtpOrderXPath =
                                    @"items/submit_ftp/@order";


        /// <summary>
        /// items/send_and_receive/@enabledアクセス用 XPath
        /// </summary>
        ///  送受信のを有効化するか
        private const string strSendAndReceiveXPath =
                                    @"items/send_and_receive/@enabled";
        /// <summary>
        /// items/send_and_receive/@orderアクセス用 XPath
        /// </summary>
        ///  送受信の順序
        private const string strSendAndReceiveOrderXPath =
                                    @"items/send_and_receive/@order";


        /// <summary>
        /// 使用するか
        /// </summary>
        public uint uiEnabled
        {
            // @enabled addresses the attribute of the wrapped element itself, not of a child.
            get { return getUintValue(strEnableXPath); }
            set { setValue(strEnableXPath, value.ToString()); }
        }
        /// <summary>
        /// 位置X
        /// </summary>
        public uint uiPositionX
        {
            // position is a child element with x and y attributes, read and written separately by
            // uiPositionX and uiPositionY.
            get { return getUintValue(strPositionXXPath); }
            // For example, setting 120 writes the text "120" into position/@x.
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
        /// 電子メールで送信のを有効化するか
        /// </summary>
        public uint uiSubmitForEmail
        {
            // Each toolbar item is a child of items with both an enabled and an order attribute,
            // for example items/submit_for_email with enabled="1" and order="0"; submit_ftp and
            // send_and_receive follow the same pattern.
            get { return getUintValue(strSubmitForEmailXPath); }
            set { setValue(strSubmitForEmailXPath, value.ToString()); }
        }
        /// <summary>
        /// 電子メールで送信の順序
        /// </summary>
        public uint uiSubmitForEmailOrder
        {
            // The order values are separate uints from the enabled flags, so reordering items
            // means setting each item's order; nothing here keeps two orders from being equal.
            get { return getUintValue(strSubmitForEmailOrderXPath); }
            set { setValue(strSubmitForEmailOrderXPath, value.ToString()); }
        }
        /// <summary>
        /// FTPで送信のを有効化するか
        /// </summary>
        public uint uiSubmitFtp
        {
            get { return getUintValue(strSubmitFtpXPath); }
            set { setValue(strSubmitFtpXPath, value.ToString()); }
        }
        /// <summary>
        /// FTPで送信の順序
        /// </summary>
        public uint uiSubmitFtpOrder
        {
            get { return getUintValue(strSubmitFtpOrderXPath); }
            set { setValue(strSubmitFtpOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// 送受信のを有効化するか
        /// </summary>
        public uint uiSendAndReceive
        {
            // send_and_receive is handled exactly like the other two items, with its own enabled
            // and order attributes.
            get { return getUintValue(strSendAndReceiveXPath); }
            set { setValue(strSendAndReceiveXPath, value.ToString()); }
        }
        /// <summary>
        /// 送受信の順序
        /// </summary>
        public uint uiSendAndReceiveOrder
        {
            get { return getUintValue(strSendAndReceiveOrderXPath); }
            set { setValue(strSendAndReceiveOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UsrWcMainWindowEmailFtpToolBar(XmlNode xmlNode)
            : base(xmlNode)
        {
        }
    }
}
