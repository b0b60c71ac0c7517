/*
 * Maps one edit toolbar node to properties: whether it is shown, its x and y position, and for
 * each of six items (cut, copy, paste, delete, copy to folder, move to folder) an enabled flag and
 * an order value. The paths are relative, so every read and write through the inherited
 * getUintValue and setValue resolves against the node handed to the constructor. Each value is a
 * uint stored as its decimal text.
 */
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// 編集ツールバーの解析クラス
    /// </summary>
    public class UsrWcMainWindowEditToolBar : XmlRefData
    {
        #region XMLタグ
        private const string strEnabledXPath   = "@enabled";
        private const string strPositionXXPath = "position/@x";
        private const string strPositionYXPath = "position/@y";

        private const string strCutXPath   = "items/cut/@enabled";
        private const string strCutOrderXPath = "items/cut/@order";

        private const string strCopyXPath   = "items/copy/@enabled";
        private const string strCopyOrderXPath = "items/copy/@order";

        private const string strPasteXPath   = "items/paste/@enabled";
        private const string strPasteOrderXPath = "items/paste/@order";

        private const string strDeleteXPath   = "items/delete/@enabled";
        private const string strDeleteOrderXPath = "items/delete/@order";

        private const string strCopyToFolderXPath   = "items/copy_to_folder/@enabled";
        private const string strCopyToFolderOrderXPath = "items/copy_to_folder/@order";

        private const string strMoveToFolderXPath   = "items/move_to_folder/@enabled";
        private const string strMoveToFolderOrderXPath = "items/move_to_folder/@order";
        #endregion

        #region 変更可
        /// <summary>
        /// 「ツールバーの表示」
        /// </summary>
        public uint uiEnabled
        {
            get { return getUintValue(strEnabledXPath); }
            set { setValue(strEnabledXPath, value.ToString()); }
        }

        public uint uiPositionX
        {
            // Positions are held as uint, so no negative coordinate can be represented.
            get { return getUintValue(strPositionXXPath); }
            set { setValue(strPositionXXPath, value.ToString()); }
        }

        public uint uiPositionY
        {
            get { return getUintValue(strPositionYXPath); }
            set { setValue(strPositionYXPath, value.ToString()); }
        }

        public uint uiCut
        {
            get { return getUintValue(strCutXPath); }
            set { setValue(strCutXPath, value.ToString()); }
        }

        /// <summary>
        /// The setters write each order as given; nothing here keeps orders across the six items
        /// distinct or in range.
        /// </summary>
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

        public uint uiDelete
        {
            get { return getUintValue(strDeleteXPath); }
            set { setValue(strDeleteXPath, value.ToString()); }
        }

        public uint uiDeleteOrder
        {
            get { return getUintValue(strDeleteOrderXPath); }
            set { setValue(strDeleteOrderXPath, value.ToString()); }
        }

        public uint uiCopyToFolder
        {
            get { return getUintValue(strCopyToFolderXPath); }
            set { setValue(strCopyToFolderXPath, value.ToString()); }
        }

        public uint uiCopyToFolderOrder
        {
            get { return getUintValue(strCopyToFolderOrderXPath); }
            set { setValue(strCopyToFolderOrderXPath, value.ToString()); }
        }

        public uint uiMoveToFolder
        {
            get { return getUintValue(strMoveToFolderXPath); }
            set { setValue(strMoveToFolderXPath, value.ToString()); }
        }

        public uint uiMoveToFolderOrder
        {
            get { return getUintValue(strMoveToFolderOrderXPath); }
            set { setValue(strMoveToFolderOrderXPath, value.ToString()); }
        }
        #endregion

        #region コンストラクタ
        /// <summary> コンストラクタ</summary>
        /// <param name="xmlNode">編集ツールバーのXmlNode</param>
        public UsrWcMainWindowEditToolBar(XmlNode xmlNode)
            : base(xmlNode)
        {
        }
        #endregion
    }
}
