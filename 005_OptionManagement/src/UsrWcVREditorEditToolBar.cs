/*
 * Exposes twenty-five uint properties over attributes reached from the XML node given to the
 * constructor, using the same get and set pattern as the other toolbar class in this namespace.
 * Getters hand a relative XPath to the inherited getUintValue. Setters pass the value's decimal
 * string with the same path to setValue. The first thirteen paths match that class's, apart from
 * its find entry. Six extra item pairs follow, and their element names use underscores. Nothing is
 * cached here, so each property access goes through the base class again, and writes through one
 * object are visible to any other reading the same node.
 */
using System.Xml;

namespace OptionManagement
{
    public class UsrWcVREditorEditToolBar : XmlRefData
    {
        #region Private Constant

        /// <summary>
        /// Relative path to the enabled attribute on the constructor's node itself, separate from
        /// the per-item enabled attributes below.
        /// </summary>
        private const string strEnabledXPath = "@enabled";
        /// <summary>
        /// Position sits in a child element, so these two paths depend on a position element being
        /// present under the node.
        /// </summary>
        private const string strPositionXXPath = "position/@x";
        private const string strPositionYXPath = "position/@y";
        /// <summary>
        /// Element names must match the XML exactly, and XPath is case sensitive, so renaming an
        /// element in the data means changing both constants of its pair.
        /// </summary>
        private const string strUndoXPath = "items/undo/@enabled";
        private const string strUndoOrderXPath = "items/undo/@order";
        private const string strRedoXPath = "items/redo/@enabled";
        private const string strRedoOrderXPath = "items/redo/@order";
        private const string strCutXPath = "items/cut/@enabled";
        private const string strCutOrderXPath = "items/cut/@order";
        private const string strCopyXPath = "items/copy/@enabled";
        private const string strCopyOrderXPath = "items/copy/@order";
        private const string strPasteXPath = "items/paste/@enabled";
        private const string strPasteOrderXPath = "items/paste/@order";
        /// <summary>
        /// These element names are written with underscores, as in select_previous_word, while the
        /// property names drop them. The mapping lives only in these string constants.
        /// </summary>
        private const string strSelectPreviousWordXPath = "items/select_previous_word/@enabled";
        private const string strSelectPreviousWordOrderXPath = "items/select_previous_word/@order";
        private const string strSelectNextWordXPath = "items/select_next_word/@enabled";
        private const string strSelectNextWordOrderXPath = "items/select_next_word/@order";
        /// <summary>
        /// The backward and forward cursor entries are separate elements, each with its own enabled
        /// and order attributes.
        /// </summary>
        private const string strMoveCursorBackwardXPath = "items/move_cursor_backward/@enabled";
        private const string strMoveCursorBackwardOrderXPath = "items/move_cursor_backward/@order";
        private const string strMoveCursorForwardXPath = "items/move_cursor_forward/@enabled";
        private const string strMoveCursorForwardOrderXPath = "items/move_cursor_forward/@order";
        private const string strCapitalizeWordXPath = "items/capitalize_word/@enabled";
        private const string strCapitalizeWordOrderXPath = "items/capitalize_word/@order";
        /// <summary>
        /// Last pair of constants. A new entry follows this same two-constant, two-property
        /// pattern.
        /// </summary>
        private const string strCompoundWordXPath = "items/compound_word/@enabled";
        private const string strCompoundWordOrderXPath = "items/compound_word/@order";
        #endregion

        public uint uiEnabled
        {
            // The getter does no checking of its own. How a missing or non-numeric attribute is
            // handled is left entirely to getUintValue.
            get { return getUintValue(strEnabledXPath); }
            // The value is converted before the call, so setValue always receives a string. For
            // example, 3 becomes "3".
            set { setValue(strEnabledXPath, value.ToString()); }
        }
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
        public uint uiUndo
        {
            get { return getUintValue(strUndoXPath); }
            set { setValue(strUndoXPath, value.ToString()); }
        }
        public uint uiUndoOrder
        {
            get { return getUintValue(strUndoOrderXPath); }
            set { setValue(strUndoOrderXPath, value.ToString()); }
        }
        public uint uiRedo
        {
            get { return getUintValue(strRedoXPath); }
            set { setValue(strRedoXPath, value.ToString()); }
        }
        public uint uiRedoOrder
        {
            get { return getUintValue(strRedoOrderXPath); }
            set { setValue(strRedoOrderXPath, value.ToString()); }
        }
        public uint uiCut
        {
            get { return getUintValue(strCutXPath); }
            set { setValue(strCutXPath, value.ToString()); }
        }
        public uint uiCutOrder
        {
            get { return getUintValue(strCutOrderXPath); }
            set { setValue(strCutOrderXPath, value.ToString()); }
        }
        public uint uiCopy
        {
            get { return getUintValue(strCopyXPath); }
            set { setValue(strCopyXPath, value.ToString()); }
        }
        public uint uiCopyOrder
        {
            get { return getUintValue(strCopyOrderXPath); }
            set { setValue(strCopyOrderXPath, value.ToString()); }
        }
        public uint uiPaste
        {
            get { return getUintValue(strPasteXPath); }
            set { setValue(strPasteXPath, value.ToString()); }
        }
        public uint uiPasteOrder
        {
            get { return getUintValue(strPasteOrderXPath); }
            set { setValue(strPasteOrderXPath, value.ToString()); }
        }
        public uint uiSelectPreviousWord
        {
            // Reading and writing go through the same constant, so a property's getter and setter
            // cannot drift to different attributes.
            get { return getUintValue(strSelectPreviousWordXPath); }
            set { setValue(strSelectPreviousWordXPath, value.ToString()); }
        }
        public uint uiSelectPreviousWordOrder
        {
            get { return getUintValue(strSelectPreviousWordOrderXPath); }
            set { setValue(strSelectPreviousWordOrderXPath, value.ToString()); }
        }
        public uint uiSelectNextWord
        {
            get { return getUintValue(strSelectNextWordXPath); }
            set { setValue(strSelectNextWordXPath, value.ToString()); }
        }
        public uint uiSelectNextWordOrder
        {
            get { return getUintValue(strSelectNextWordOrderXPath); }
            set { setValue(strSelectNextWordOrderXPath, value.ToString()); }
        }
        public uint uiMoveCursorBackward
        {
            get { return getUintValue(strMoveCursorBackwardXPath); }
            set { setValue(strMoveCursorBackwardXPath, value.ToString()); }
        }
        public uint uiMoveCursorBackwardOrder
        {
            get { return getUintValue(strMoveCursorBackwardOrderXPath); }
            set { setValue(strMoveCursorBackwardOrderXPath, value.ToString()); }
        }
        public uint uiMoveCursorForward
        {
            get { return getUintValue(strMoveCursorForwardXPath); }
            set { setValue(strMoveCursorForwardXPath, value.ToString()); }
        }
        public uint uiMoveCursorForwardOrder
        {
            get { return getUintValue(strMoveCursorForwardOrderXPath); }
            set { setValue(strMoveCursorForwardOrderXPath, value.ToString()); }
        }
        public uint uiCapitalizeWord
        {
            get { return getUintValue(strCapitalizeWordXPath); }
            set { setValue(strCapitalizeWordXPath, value.ToString()); }
        }
        public uint uiCapitalizeWordOrder
        {
            get { return getUintValue(strCapitalizeWordOrderXPath); }
            set { setValue(strCapitalizeWordOrderXPath, value.ToString()); }
        }
        public uint uiCompoundWord
        {
            get { return getUintValue(strCompoundWordXPath); }
            set { setValue(strCompoundWordXPath, value.ToString()); }
        }
        /// <summary>
        /// As with every order property here, the number is stored as digits in the order attribute
        /// of its item element.
        /// </summary>
        public uint uiCompoundWordOrder
        {
            get { return getUintValue(strCompoundWordOrderXPath); }
            set { setValue(strCompoundWordOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Only forwards the node to the base. Every relative path above is resolved from it, so
        /// the node passed in should be the element that holds the position and items children.
        /// </summary>
        public UsrWcVREditorEditToolBar( XmlNode xmlNode ) : base(xmlNode)
        {
        }
    }
}
