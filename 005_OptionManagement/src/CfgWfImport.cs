/*
 * Reads and writes import options in one XmlDocument through absolute XPaths under /Import, in
 * three sections: prompting for job data, renaming with a list of name formats and a separator,
 * and deleting the source file after download. Most properties go straight through the base
 * helpers getValue, getUintValue and setValue, and uint values are stored as decimal text. The
 * rename format list is the one structured value. Its getter parses every Format element into
 * CfgWfRenameFormat objects, and its setter rebuilds those elements under FormatList2 from a list.
 * GetApplyItems pairs property names with control names, and ApplyMerge hands merging to the base
 * class unchanged.
 */
using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    public class CfgWfImport : CfgElementBase
    {
        // 0 ダウンロードしたファイルについてジョブデータの入力を促す
        private const string strDisplayJobDataGroupXPath = "/Import/JobDataSetting/@group";
        private const string strDisplayJobDataUserXPath = "/Import/JobDataSetting/@fixed";
        private const string strDisplayJobDataPromptForDataEveryTimeAFileIsDownloadedXPath = "/Import/JobDataSetting/PromptForDataEveryTimeAFileIsDownloaded";

        // 1 ファイルをリネームして保存(old:ファイル名にジョブNo.を挿入する)
        private const string strRenameXPath = "/Import/Rename/Enable";
        private const string strRenameGroupXPath = "/Import/Rename/@group";
        private const string strRenameUserXPath = "/Import/Rename/@fixed";
        /// <summary>
        /// The setter rebuilds the container element FormatList2, and the getter uses the next path
        /// to select its Format children. Both must share the same parent, or a list that was
        /// written would not be read back.
        /// </summary>
        private const string strRenameFormatListXPath = "/Import/Rename/FormatList2";
        private const string strRenameFormatXPath = "/Import/Rename/FormatList2/Format";
        private const string strRenameFormatSeparatorXPath = "/Import/Rename/Separator";

        // 2 リモートフォルダからダウンロードしたら元ファイルを削除する
        // 3 ファイルを削除する旨の確認ダイアログを表示する
        // 4 DSS Playerで録音中のファイルも削除する
        private const string strDeleteGroupXPath = "/Import/Delete/@group";
        private const string strDeleteUserXPath = "/Import/Delete/@fixed";
        private const string strDeleteDeleteOriginalXPath = "/Import/Delete/DeleteOriginal";
        private const string strDeleteDisplayConfirmationDialogXPath = "/Import/Delete/DisplayConfirmationDialog";
        private const string strDeleteDeleteLockedDSSFileXPath = "/Import/Delete/DeleteLockedDSSFile";

        // 名称書式設定 タグと属性名
        private const string strTagRenameFormat = "Format";
        private const string strxAttributeEnable = "enable";
        private const string strxAttributeType = "type";
        private const string strxAttributeOrder = "order";

        // membar変数
        private ArrayList _arrRenameFormat = new ArrayList();

        //0
        public string strDisplayJobDataGroup
        {
            get { return getValue(strDisplayJobDataGroupXPath); }
            set { setValue(strDisplayJobDataGroupXPath, value); }
        }
        public string strDisplayJobDataUser
        {
            get { return getValue(strDisplayJobDataUserXPath); }
            set { setValue(strDisplayJobDataUserXPath, value); }
        }
        public uint uiDisplayJobDataPromptForDataEveryTimeAFileIsDownloaded
        {
            get { return getUintValue(strDisplayJobDataPromptForDataEveryTimeAFileIsDownloadedXPath); }
            set { setValue(strDisplayJobDataPromptForDataEveryTimeAFileIsDownloadedXPath, value.ToString()); }
        }

        //1
        public uint uiRename
        {
            get { return getUintValue(strRenameXPath); }
            set { setValue(strRenameXPath, value.ToString()); }
        }
        public string strRenameGroup
        {
            get { return getValue(strRenameGroupXPath); }
            set { setValue(strRenameGroupXPath, value); }
        }
        public string strRenameUser
        {
            get { return getValue(strRenameUserXPath); }
            set { setValue(strRenameUserXPath, value); }
        }

        /// <summary>
        /// 名称書式設定 リスト
        /// CfgWfInptConvData ファイルの形式に併せて
        /// list(enable:ON/OFF型,type:選択要素,order:順序位置)に変更
        /// </summary>
        /// <returns></returns>
        public ArrayList arrRenameFormat
        {
            get
            {
                // Clearing first stops a second read from appending to the entries left by the
                // first read.
                _arrRenameFormat.Clear();

                XmlNodeList xlNodes = getXmlNodes(strRenameFormatXPath);
                // Creates one CfgWfRenameFormat per Format element, in document order. List
                // positions therefore follow the XML order, not the order attribute.
                foreach (XmlNode xnNode in xlNodes)
                {
                    CfgWfRenameFormat oFormat = new CfgWfRenameFormat();
                    XmlAttributeCollection xaAttris = xnNode.Attributes;
                    // Attribute names are compared case-sensitively. Any attribute other than
                    // enable or type is parsed into uiOrder, and a later such attribute overwrites
                    // an earlier one.
                    foreach (XmlAttribute xaAttri in xaAttris)
                    {
                        if (string.Compare(xaAttri.Name, strxAttributeEnable) == 0)
                        {
                            uint uiEnable;
                            if (!UInt32.TryParse(xaAttri.Value, out uiEnable))
                            {
                                // A value that is not a non-negative integer fails TryParse and
                                // becomes int.MaxValue, held in the uint field. For example,
                                // enable="-1" gives uiEnable 2147483647, and the setter would
                                // write that number back as text.
                                uiEnable = int.MaxValue;
                            }
                            oFormat.uiEnable = uiEnable;
                        }
                        else if (string.Compare(xaAttri.Name, strxAttributeType) == 0)
                        {
                            uint uiType;
                            if (!UInt32.TryParse(xaAttri.Value, out uiType))
                            {
                                uiType = int.MaxValue;
                            }
                            oFormat.uiType = uiType;
                        }
                        else
                        {
                            uint uiOrder;
                            if (!UInt32.TryParse(xaAttri.Value, out uiOrder))
                            {
                                // Order uses the same fallback, so an entry whose order cannot be
                                // parsed carries 2147483647 as its position.
                                uiOrder = int.MaxValue;
                            }
                            oFormat.uiOrder = uiOrder;
                        }
                    }
                    _arrRenameFormat.Add(oFormat);
                }
                return _arrRenameFormat;
            }
            set
            {
                // The caller's list becomes the backing field by reference. Later reads of the
                // property therefore clear and refill the caller's own list object.
                _arrRenameFormat = value;

                XmlNode xnListnode = getXmlNode(strRenameFormatListXPath);
                // The owner document is taken before removeChild, which receives the node by
                // reference. New Format elements are then created by the document that owns the
                // list node.
                XmlDocument xdDoc = xnListnode.OwnerDocument;
                removeChild(ref xnListnode);

                // The foreach casts each item to CfgWfRenameFormat. An item of any other type
                // throws InvalidCastException, and a null list throws at the loop.
                foreach (CfgWfRenameFormat oFormat in _arrRenameFormat)
                {
                    // Each entry becomes a Format element with enable, type and order attributes
                    // in that order. An entry with uiEnable 1, uiType 3 and uiOrder 0 writes
                    // enable="1" type="3" order="0".
                    XmlElement xeFormat = xdDoc.CreateElement(strTagRenameFormat);
                    xnListnode.AppendChild(xeFormat);

                    XmlAttribute xaEnable = xdDoc.CreateAttribute(strxAttributeEnable);
                    xaEnable.InnerText = oFormat.uiEnable.ToString();
                    xeFormat.SetAttributeNode(xaEnable);

                    XmlAttribute xaType = xdDoc.CreateAttribute(strxAttributeType);
                    xaType.InnerText = oFormat.uiType.ToString();
                    xeFormat.SetAttributeNode(xaType);

                    XmlAttribute xaOrder = xdDoc.CreateAttribute(strxAttributeOrder);
                    xaOrder.InnerText = oFormat.uiOrder.ToString();
                    xeFormat.SetAttributeNode(xaOrder);
                }

                // Writes the rebuilt list node back at the FormatList2 path, so the new entries
                // replace the stored list as one node.
                setXmlNode(strRenameFormatListXPath, xnListnode);
            }
        }
        /// <summary>
        /// The separator is held as an unsigned number in the Separator element, not as the
        /// separator characters.
        /// </summary>
        public uint uiRenameFormatSeparator
        {
            get
            {
                return getUintValue(strRenameFormatSeparatorXPath);
            }
            set
            {
                setValue(strRenameFormatSeparatorXPath, value.ToString());
            }
        }

        //2
        public string strDeleteGroup
        {
            get { return getValue(strDeleteGroupXPath); }
            set { setValue(strDeleteGroupXPath, value); }
        }
        public string strDeleteUser
        {
            get { return getValue(strDeleteUserXPath); }
            set { setValue(strDeleteUserXPath, value); }
        }
        public uint uiDeleteDeleteOriginal
        {
            get { return getUintValue(strDeleteDeleteOriginalXPath); }
            set { setValue(strDeleteDeleteOriginalXPath, value.ToString()); }
        }

        //3
        public uint uiDeleteDisplayConfirmationDialog
        {
            get { return getUintValue(strDeleteDisplayConfirmationDialogXPath); }
            set { setValue(strDeleteDisplayConfirmationDialogXPath, value.ToString()); }
        }

        //4
        public uint uiDeleteDeleteLockedDSSFile
        {
            get { return getUintValue(strDeleteDeleteLockedDSSFileXPath); }
            set { setValue(strDeleteDeleteLockedDSSFileXPath, value.ToString()); }
        }

        #region "初途化"
        /// <summary>
        /// The document goes to the base constructor. The only state this class keeps itself is the
        /// rename format list.
        /// </summary>
        public CfgWfImport(XmlDocument xmlDoc) : base(xmlDoc) { }
        #endregion

        /// <summary>
        /// チェックボックスと元となるmemberを対応付け
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetApplyItems()
        {
            // Keys match this class's property names letter for letter, and values are control
            // names. arrRenameFormat and uiRenameFormatSeparator both map to btnFormat. In each
            // section only the group property is listed, so the fixed properties have no entry.
            Hashtable hashTable = new Hashtable();
            hashTable.Add("uiDisplayJobDataPromptForDataEveryTimeAFileIsDownloaded", "chkPrompt");
            hashTable.Add("strDisplayJobDataGroup", "chkLockJobDataSettings");
            hashTable.Add("uiRename", "chkRename");
            hashTable.Add("arrRenameFormat", "btnFormat");
            hashTable.Add("uiRenameFormatSeparator", "btnFormat");
            hashTable.Add("strRenameGroup", "chkLockRename");
            hashTable.Add("uiDeleteDeleteOriginal", "chkDelete");
            hashTable.Add("uiDeleteDisplayConfirmationDialog", "chkDisplay");
            hashTable.Add("uiDeleteDeleteLockedDSSFile", "chkDeleteLocked");
            hashTable.Add("strDeleteGroup", "chkLockDelete");
            return hashTable;
        }

        /// <summary>
        /// マージ
        /// </summary>
        /// <param name="oSrc"></param>
        /// <param name="masterKey"></param>
        /// <returns></returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // Adds nothing to the base merge and returns its result unchanged.
            return base.ApplyMerge(oSrc, masterKey);
        }
    }
}
