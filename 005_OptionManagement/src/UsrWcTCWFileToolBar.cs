/*
 * Exposes one toolbar element of a settings XML tree as uint properties. These cover the toolbar's
 * enabled flag, its x and y position, and an enabled flag plus a display order for each of seven
 * buttons. Every property resolves a relative XPath against the node passed to the constructor,
 * reading through getUintValue and writing through setValue of XmlRefData. Reads and writes act
 * directly on that node, so changes land in whatever document owns it and are seen by any other
 * wrapper over the same node. Setters only overwrite attributes that already exist and never
 * create missing elements or attributes.
 */
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// All XPath constants are relative, so the node given to the constructor must be the toolbar
    /// element itself, with its enabled attribute on it and its position and items children
    /// directly under it.
    /// </summary>
    public class UsrWcTCWFileToolBar : XmlRefData
    {
        // TCWファイルウィンドウツール
        #region Private Member Variable
        private const string strEnabledXPath = "@enabled";                                                          // 表示設定
        private const string strPositionXXPath = "position/@x";                                                         // ツールバー表示位置（X座標）
        private const string strPositionYXPath = "position/@y";                                                         // ツールバー表示位置（Y）
        /// <summary>
        /// Each button has one child under items that carries two attributes, enabled and order, so
        /// every button maps to a pair of constants like this one and the next.
        /// </summary>
        private const string strCopyToClipboardXPath = "items/copy_to_clipboard/@enabled";                                 // クリップボードにコピー
        private const string strCopyToClipboardOrderXPath = "items/copy_to_clipboard/@order";                               // クリップボードにコピー表示順
        private const string strSaveXPath = "items/save/@enabled";                                                          // ファイルに保存
        private const string strSaveOrderXPath = "items/save/@order";                                                       // ファイルに保存表示順
        private const string strFinishedXPath = "items/finished/@enabled";                                                  // 完成する
        private const string strFinishedOrderXPath = "items/finished/@order";                                               // 完成する表示順
        private const string strPendingXPath = "items/pending/@enabled";                                                    // 一時保存
        private const string strPendingOrderXPath = "items/pending/@order";                                                 // 一時保存表示順
        private const string strPrintXPath = "items/print/@enabled";                                                        // 原稿出力ボタン
        private const string strPrintOrderXPath = "items/print/@order";                                                     // 原稿出力表示順
        private const string strPrintPreviewXPath = "items/print_preview/@enabled";                                         // 印刷プレビュー
        private const string strPrintPreviewOrderXPath = "items/print_preview/@order";                                      // 印刷プレビュー表示順
        private const string strCancelXPath = "items/cancel/@enabled";                                                      // キャンセル
        private const string strCancelOrderXPath = "items/cancel/@order";                                                   // キャンセル表示順

        #endregion

        #region Public Variables

        // TCWファイルウィンドウツール
        /// <summary>
        ///  ツールバー表示の有無の設定
        /// </summary>
        public uint uiEnabled
        {
            get
            {
                // An absent attribute gives an empty string, which fails uint.TryParse, so the
                // getter returns (uint)int.MaxValue, 2147483647, rather than 0; callers should
                // treat that value as not set.
                return this.getUintValue(strEnabledXPath);
            }
            set
            {
                // The bool result of setValue is dropped, so assigning to a property whose
                // attribute is missing changes nothing and only leaves an error entry in the log;
                // reading it back still gives 2147483647.
                this.setValue(strEnabledXPath, value.ToString());
            }
        }
        /// <summary>
        ///  ツールバー表示位置（X座標）
        /// </summary>
        public uint uiPositionX
        {
            get
            {
                // Text with a sign or a decimal point, such as "-5" or "12.0", also fails
                // uint.TryParse and reads as 2147483647, the same as a missing attribute.
                return this.getUintValue(strPositionXXPath);
            }
            set
            {
                // uint.ToString writes plain digits, so storing 640 sets the attribute text to
                // "640", which the getter parses straight back to 640.
                this.setValue(strPositionXXPath, value.ToString());
            }
        }
        /// <summary>
        ///  ツールバー表示位置（Y）
        /// </summary>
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
        /// <summary>
        ///  クリップボードにコピーボタンの有無
        /// </summary>
        public uint uiCopyToClipboard
        {
            get
            {
                // Enabled flags are stored and read as numbers like every other property; nothing
                // here limits them to 0 or 1, so any uint written is kept as it is.
                return this.getUintValue(strCopyToClipboardXPath);
            }
            set
            {
                this.setValue(strCopyToClipboardXPath, value.ToString());
            }
        }
        /// <summary>
        ///  クリップボードにコピーボタン　表示順番
        /// </summary>
        public uint uiCopyToClipboardOrder
        {
            get
            {
                // Each order value is read from its own attribute and never compared with the
                // others, so two buttons can hold the same order and nothing here rejects that.
                return this.getUintValue(strCopyToClipboardOrderXPath);
            }
            set
            {
                this.setValue(strCopyToClipboardOrderXPath, value.ToString());
            }
        }
        /// <summary>
        ///  ファイルに保存ボタンの有無
        /// </summary>
        public uint uiSave
        {
            get
            {
                return this.getUintValue(strSaveXPath);
            }
            set
            {
                this.setValue(strSaveXPath, value.ToString());
            }
        }
        /// <summary>
        ///  ファイルに保存ボタン　表示順番
        /// </summary>
        public uint uiSaveOrder
        {
            get
            {
                return this.getUintValue(strSaveOrderXPath);
            }
            set
            {
                this.setValue(strSaveOrderXPath, value.ToString());
            }
        }
        /// <summary>
        ///  完成するボタンの有無
        /// </summary>
        public uint uiFinished
        {
            get
            {
                // Whitespace around the digits, such as " 3 ", still parses as 3, because
                // uint.TryParse with its default styles allows leading and trailing white space.
                return this.getUintValue(strFinishedXPath);
            }
            set
            {
                this.setValue(strFinishedXPath, value.ToString());
            }
        }
        /// <summary>
        ///  完成するボタン　表示順番
        /// </summary>
        public uint uiFinishedOrder
        {
            get
            {
                return this.getUintValue(strFinishedOrderXPath);
            }
            set
            {
                this.setValue(strFinishedOrderXPath, value.ToString());
            }
        }
        /// <summary>
        ///  一時保存する
        /// </summary>
        public uint uiPending
        {
            get
            {
                return this.getUintValue(strPendingXPath);
            }
            set
            {
                this.setValue(strPendingXPath, value.ToString());
            }
        }
        /// <summary>
        ///  一時保存ボタン　表示順番
        /// </summary>
        public uint uiPendingOrder
        {
            get
            {
                return this.getUintValue(strPendingOrderXPath);
            }
            set
            {
                this.setValue(strPendingOrderXPath, value.ToString());
            }
        }
        /// <summary>
        ///  原稿を出力ボタンの有無
        /// </summary>
        public uint uiPrint
        {
            get
            {
                // A value beyond the uint range, such as "4294967296", overflows TryParse and also
                // reads as 2147483647, so it cannot be told apart from a missing attribute.
                return this.getUintValue(strPrintXPath);
            }
            set
            {
                this.setValue(strPrintXPath, value.ToString());
            }
        }
        /// <summary>
        ///  原稿を出力ボタン　表示順番
        /// </summary>
        public uint uiPrintOrder
        {
            get
            {
                return this.getUintValue(strPrintOrderXPath);
            }
            set
            {
                this.setValue(strPrintOrderXPath, value.ToString());
            }
        }
        /// <summary>
        ///  印刷プレビューボタンの有無
        /// </summary>
        public uint uiPrintPreview
        {
            get
            {
                return this.getUintValue(strPrintPreviewXPath);
            }
            set
            {
                this.setValue(strPrintPreviewXPath, value.ToString());
            }
        }
        /// <summary>
        ///  印刷プレビューボタン　表示順番
        /// </summary>
        public uint uiPrintPreviewOrder
        {
            get
            {
                return this.getUintValue(strPrintPreviewOrderXPath);
            }
            set
            {
                this.setValue(strPrintPreviewOrderXPath, value.ToString());
            }
        }
        /// <summary>
        ///  キャンセルボタンの有無
        /// </summary>
        public uint uiCancel
        {
            get
            {
                return this.getUintValue(strCancelXPath);
            }
            set
            {
                this.setValue(strCancelXPath, value.ToString());
            }
        }
        /// <summary>
        ///  キャンセルボタン　表示順番
        /// </summary>
        public uint uiCancelOrder
        {
            get
            {
                return this.getUintValue(strCancelOrderXPath);
            }
            set
            {
                this.setValue(strCancelOrderXPath, value.ToString());
            }
        }

        #endregion
        /// <summary>
        /// XmlRefData keeps the given node reference. A null node is accepted here, but every later
        /// property access then throws when SelectSingleNode is called on it.
        /// </summary>
        public UsrWcTCWFileToolBar(XmlNode xmlNode)
            : base(xmlNode)
        {
        }
    }
}
