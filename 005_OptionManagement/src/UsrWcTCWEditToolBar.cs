/*
 * Exposes fifteen uint properties, each bound to one attribute reached from the XML node given to
 * the constructor and handed on to the XmlRefData base. Every getter passes its relative XPath to
 * the inherited getUintValue. Every setter turns the value into its decimal string and passes it,
 * with the same path, to setValue, so a property's read and write always address the same
 * attribute. The class holds no fields beyond the path constants, so what it reads and changes
 * depends wholly on the node given to the base.
 */
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// Layout it expects: an enabled attribute on the node itself, a position child with x and y
    /// attributes, and an items child holding one element per entry. Each entry element carries its
    /// own enabled and order attributes.
    /// </summary>
    public class UsrWcTCWEditToolBar : XmlRefData
    {
        #region Private Constant

        /// <summary>
        /// No leading slash, so the path names the enabled attribute of the context node itself,
        /// not an attribute anywhere in the document.
        /// </summary>
        private const string strEnabledXPath = "@enabled";
        /// <summary>
        /// Both position paths go one child element down, to position, and read its x or y
        /// attribute.
        /// </summary>
        private const string strPositionXXPath = "position/@x";
        private const string strPositionYXPath = "position/@y";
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
        private const string strFindXPath = "items/find/@enabled";
        private const string strFindOrderXPath = "items/find/@order";
        #endregion

        public uint uiEnabled
        {
            // Every property is stored as text, so the value comes back through getUintValue
            // rather than as a typed XML value.
            get { return getUintValue(strEnabledXPath); }
            // uint.ToString gives plain digits with no sign, so 12 is written as "12", and 0 as
            // "0".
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
        public uint uiFind
        {
            get { return getUintValue(strFindXPath); }
            set { setValue(strFindXPath, value.ToString()); }
        }
        public uint uiFindOrder
        {
            get { return getUintValue(strFindOrderXPath); }
            set { setValue(strFindOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Does nothing beyond passing the node on, so every path above is relative to this node.
        /// </summary>
        public UsrWcTCWEditToolBar( XmlNode xmlNode ) : base(xmlNode)
        {
        }
    }
}
