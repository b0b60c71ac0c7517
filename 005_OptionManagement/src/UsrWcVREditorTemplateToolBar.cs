/*
 * Wraps one toolbar element of a settings XML tree as uint properties: an enabled flag, an x and y
 * position, and an enabled flag plus a display order for four buttons. Each property resolves a
 * relative XPath against the node given to the constructor and goes through XmlRefData. Reads of
 * missing or non-numeric attributes therefore give 2147483647, and writes to missing attributes
 * are only logged. Edits apply directly to the shared node and so to its owning document.
 */
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// Like UsrWcTCWFileToolBar, it expects the toolbar element itself, with enabled as its own
    /// attribute and position and items as direct children.
    /// </summary>
    public class UsrWcVREditorTemplateToolBar : XmlRefData
    {
        // 原紙編集ウィンドウツール
        #region Private Member Variable
        private const string strEnabledXPath = "@enabled";                                                                          	// 表示設定
        /// <summary>
        /// Position is read from a position child element; without that child both coordinates read
        /// 2147483647 and cannot be set, since setValue never creates it.
        /// </summary>
        private const string strPositionXXPath = "position/@x";                                                                         // ツールバー表示位置（X座標）
        private const string strPositionYXPath = "position/@y";                                                                         // ツールバー表示位置（Y）
        /// <summary>
        /// Every button sits at items/&lt;name&gt; with an enabled and an order attribute, which
        /// gives four constant pairs.
        /// </summary>
        private const string strTemplateDocumentXPath = "items/template_document/@enabled";                                            // 原紙入力
        private const string strTemplateDocumentOrderXPath = "items/template_document/@order";                                          // 原紙入力の表示順
        private const string strPreviousFieldXPath = "items/previous_field/@enabled";                                                   // 前フィールドボタン
        private const string strPreviousFieldOrderXPath = "items/previous_field/@order";                                                // 前フィールドボタンの表示順
        private const string strNextFieldXPath = "items/next_field/@enabled";                                                           // 次フィールドボタン 
        private const string strNextFieldOrderXPath = "items/next_field/@order";                                                        // 次フィールドボタンの表示順
        /// <summary>
        /// A button missing from the XML reads 2147483647 for both its flag and its order.
        /// </summary>
        private const string strClearFieldDelimitersXPath = "items/clear_field_delimiters/@enabled";                                    // フィールドをクリアボタン 
        private const string strClearFieldDelimitersOrderXPath = "items/clear_field_delimiters/@order";                                 // フィールドをクリアボタンの表示順

        #endregion

        #region Public Variables

        // 原紙編集ウィンドウツール
        /// <summary>
        ///  ツールバー表示の有無の設定
        /// </summary>
        public uint uiEnabled
        {
            get
            {
                // Reads the toolbar element's own enabled attribute: "1" gives 1, while an empty
                // or missing attribute gives 2147483647, not 0.
                return this.getUintValue(strEnabledXPath);
            }
            set
            {
                // The result of setValue is ignored, so a failed write shows up only in the log.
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
                return this.getUintValue(strPositionXXPath);
            }
            set
            {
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
        ///  原紙入力ボタンの有無
        /// </summary>
        public uint uiTemplateDocument
        {
            get
            {
                // Values come back as stored; nothing here restricts an enabled flag to 0 or 1.
                return this.getUintValue(strTemplateDocumentXPath);
            }
            set
            {
                this.setValue(strTemplateDocumentXPath, value.ToString());
            }
        }
        /// <summary>
        ///  原紙入力ボタン　表示順番
        /// </summary>
        public uint uiTemplateDocumentOrder
        {
            get
            {
                return this.getUintValue(strTemplateDocumentOrderXPath);
            }
            set
            {
                // Orders are written independently per button, and nothing here keeps them
                // distinct from one another.
                this.setValue(strTemplateDocumentOrderXPath, value.ToString());
            }
        }
        /// <summary>
        ///  前フィールドボタンの有無
        /// </summary>
        public uint uiPreviousField
        {
            get
            {
                return this.getUintValue(strPreviousFieldXPath);
            }
            set
            {
                this.setValue(strPreviousFieldXPath, value.ToString());
            }
        }
        /// <summary>
        ///  前フィールドボタン　表示順番
        /// </summary>
        public uint uiPreviousFieldOrder
        {
            get
            {
                return this.getUintValue(strPreviousFieldOrderXPath);
            }
            set
            {
                this.setValue(strPreviousFieldOrderXPath, value.ToString());
            }
        }
        /// <summary>
        ///  次フィールドボタンの有無
        /// </summary>
        public uint uiNextField
        {
            get
            {
                return this.getUintValue(strNextFieldXPath);
            }
            set
            {
                this.setValue(strNextFieldXPath, value.ToString());
            }
        }
        /// <summary>
        ///  次フィールドボタン　表示順番
        /// </summary>
        public uint uiNextFieldOrder
        {
            get
            {
                return this.getUintValue(strNextFieldOrderXPath);
            }
            set
            {
                this.setValue(strNextFieldOrderXPath, value.ToString());
            }
        }
        /// <summary>
        ///  入力欄クリアボタンの有無
        /// </summary>
        public uint uiClearFieldDelimiters
        {
            get
            {
                // Leading or trailing spaces in the attribute still parse, so " 2 " reads as 2.
                return this.getUintValue(strClearFieldDelimitersXPath);
            }
            set
            {
                this.setValue(strClearFieldDelimitersXPath, value.ToString());
            }
        }
        /// <summary>
        ///  入力欄クリアボタン　表示順番
        /// </summary>
        public uint uiClearFieldDelimitersOrder
        {
            get
            {
                return this.getUintValue(strClearFieldDelimitersOrderXPath);
            }
            set
            {
                // Writing 3 stores the text "3" on the shared node, so the change is visible at
                // once to any other reader of the owning document.
                this.setValue(strClearFieldDelimitersOrderXPath, value.ToString());
            }
        }

        #endregion
        /// <summary>
        /// Stores the node reference in XmlRefData; a null node is accepted, but every property
        /// then throws on first access.
        /// </summary>
        public UsrWcVREditorTemplateToolBar(XmlNode xmlNode)
            : base(xmlNode)
        {
        }
    }
}
