/*
 * Exposes the per-download file handling options of an XML options document as typed properties,
 * each reading or writing one XPath through helpers inherited from CfgElementBase. The options sit
 * in four groups under Download: AutoDownloadOption, JobDataSetting, Rename and Delete, and each
 * group carries @group and @fixed attributes beside its numeric flag elements. The rename format
 * list is the one structured value. Every read builds new CfgWfRenameFormat objects from the
 * Format elements and their enable, type and order attributes, and every set rebuilds those
 * elements under FormatList2. GetApplyItems pairs properties with keys for the base class's apply
 * step, and ApplyMerge passes straight to the base merge.
 */
using System;
using System.Collections;
using System.Xml;
using OptionManagement;


namespace OptionManagement
{
    /// <summary>
    /// ダウンロードごとのファイルの処理op
    /// </summary>
    public class CfgWfDownload : CfgElementBase
    {
        #region XMLのパス

        /// <summary>
        /// ダウンロードごとのファイルの処理op // 自動ダウンロードオプション // グループ
        /// </summary>
        private const string strAutoDownloadOptionGroupXPath =
            "/Download/AutoDownloadOption/@group";

        /// <summary>
        /// ダウンロードごとのファイルの処理op // 自動ダウンロードオプション // ユーザ
        /// </summary>
        private const string strAutoDownloadOptionUserXPath =
            "/Download/AutoDownloadOption/@fixed";

        /// <summary>
        /// ダウンロードごとのファイルの処理op // 自動ダウンロードオプション // メインウィンドウを表示しない
        /// </summary>
        private const string strAutoDownloadOptionDoNotDisplayTheMainWindowXPath =
            "/Download/AutoDownloadOption/DoNotDisplayTheMainWindow";

        /// <summary>
        /// ダウンロードごとのファイルの処理op // 自動ダウンロードオプション // ダウンロード時に対象ファイルを選択する
        /// </summary>
        private const string strAutoDownloadOptionPromptForSelectingTheFileToDownloadXPath =
            "/Download/AutoDownloadOption/PromptForSelectingTheFileToDownload";

        /// <summary>
        /// ダウンロードごとのファイルの処理op //  ジョブデータ設定 // グループ
        /// </summary>
        private const string strDisplayJobDataGroupXPath =
            "/Download/JobDataSetting/@group";

        /// <summary>
        /// ダウンロードごとのファイルの処理op // ジョブデータ設定 //  ユーザ
        /// </summary>
        private const string strDisplayJobDataUserXPath =
            "/Download/JobDataSetting/@fixed";

        /// <summary>
        /// ダウンロードごとのファイルの処理op // ジョブデータ設定 //  ファイルがダウンロードされる度に確認する
        /// </summary>
        private const string strDisplayJobDataPromptForDataEveryTimeAFileIsDownloadedXPath =
            "/Download/JobDataSetting/PromptForDataEveryTimeAFileIsDownloaded";

        /// <summary>
        /// ダウンロードごとのファイルの処理 // ジョブデータ設定 // トランスポンダからジョブデータを入力する
        /// </summary>
        private const string strDisplayJobDataUseTransponderToInputJobDataXPath =
            "/Download/JobDataSetting/UseTransponderToInputJobData";

        /// <summary>
        /// ダウンロードごとのファイルの処理op // RINEXファイルの名称 // リネームする
        /// </summary>
        private const string strRenameXPath =
            "/Download/Rename/Enable";

        /// <summary>
        /// ダウンロードごとのファイルの処理op // RINEXファイルの名称 // グループ
        /// </summary>
        private const string strRenameGroupXPath =
            "/Download/Rename/@group";

        /// <summary>
        /// ダウンロードごとのファイルの処理op // RINEXファイルの名称 // ユーザ
        /// </summary>
        private const string strRenameUserXPath =
            "/Download/Rename/@fixed";

        /// <summary>
        /// ダウンロードごとのファイルの処理op // RINEXファイルの名称 //  //  リネームフォーマットリスト
        /// </summary>
        private const string strRenameFormatListXPath =
            "/Download/Rename/FormatList2";

        /// <summary>
        /// ダウンロードごとのファイルの処理op // RINEXファイルの名称 // リネームフォーマットリスト // リネームフォーマットのタグ
        /// </summary>
        private const string strRenameFormatXPath =
            "/Download/Rename/FormatList2/Format";
        
        /// <summary>
        /// ダウンロードごとのファイルの処理op // RINEXファイルの名称 // セパレータ
        /// </summary>
        private const string strRenameFormatSeparatorXPath =
            "/Download/Rename/Separator";
        
        /// <summary>
        /// ダウンロードごとのファイルの処理 // ダウンロード前15日（MILE以前）は削除する // グループ
        /// </summary>
        private const string strDeleteGroupXPath =
            "/Download/Delete/@group";

        /// <summary>
        /// ダウンロードごとのファイルの処理 // ダウンロード前15日（MILE以前）は削除する // ユーザ
        /// </summary>
        private const string strDeleteUserXPath =
            "/Download/Delete/@fixed";

        /// <summary>
        /// ダウンロードごとのファイルの処理 // ダウンロード前15日（MILE以前）は削除する // ダウンロード前15日（MILE以前）は削除する
        /// </summary>
        private const string strDeleteDeleteOriginalXPath =
            "/Download/Delete/DeleteOriginal";

        /// <summary>
        /// ダウンロードごとのファイルの処理op // ダウンロード前15日（MILE以前）は削除する // 確認ダイアログを表示
        /// </summary>
        private const string strDeleteDisplayConfirmationDialogXPath =
            "/Download/Delete/DisplayConfirmationDialog";

        /// <summary>
        /// ダウンロードごとのファイルの処理 // ダウンロード前15日（MILE以前）は削除する // パスワードファイルなどで保護されているファイルは削除処理を行わない
        /// </summary>
        private const string strDeleteDeleteLockedDSSFileXPath =
            "/Download/Delete/DeleteLockedDSSFile";

        /// <summary>
        /// リネームフォーマットのタグ
        /// </summary>
        private const string strTagRenameFormat = "Format";

        /// <summary>
        /// リネーム利用の属性
        /// </summary>
        private const string strxAttributeEnable = "enable";

        /// <summary>
        /// リネームフォーマットタイプの属性
        /// </summary>
        private const string strxAttributeType = "type";

        /// <summary>
        /// リネームフォーマットオーダーの属性
        /// </summary>
        private const string strxAttributeOrder = "order";

        #endregion
 
        /// <summary>
        /// ダウンロードごとのファイルの処理op // 自動ダウンロードオプション // グループ
        /// (SJISでXMLテキスト)
        /// </summary>
        public String strAutoDownloadOptionGroup
        {
            // This targets the @group attribute of AutoDownloadOption, not a child element.
            get { return getValue(strAutoDownloadOptionGroupXPath); }
            set { setValue(strAutoDownloadOptionGroupXPath, value); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // 自動ダウンロードオプション // ユーザ
        /// (SJISでXMLテキスト)
        /// </summary>
        public String strAutoDownloadOptionUser
        {
            // This is the @fixed attribute of the same AutoDownloadOption element.
            get { return getValue(strAutoDownloadOptionUserXPath); }
            set { setValue(strAutoDownloadOptionUserXPath, value); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // 自動ダウンロードオプション // メインウィンドウを表示しない
        /// (0:使用しない,1:使用する)
        /// </summary>
        public UInt32 uiAutoDownloadOptionDoNotDisplayTheMainWindow
        {
            // Flag elements hold the decimal text from value.ToString(). The documented 0/1 range
            // is not enforced, so setting 5 writes "5" and reads back as 5.
            get { return getUintValue(strAutoDownloadOptionDoNotDisplayTheMainWindowXPath); }
            set { setValue(strAutoDownloadOptionDoNotDisplayTheMainWindowXPath, value.ToString()); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op  // 自動ダウンロード // ダウンロード時に対象ファイルを選択する
        /// (0:使用しない,1:使用する)
        /// </summary>
        public UInt32 uiAutoDownloadOptionPromptForSelectingTheFileToDownload
        {
            get { return getUintValue(strAutoDownloadOptionPromptForSelectingTheFileToDownloadXPath); }
            set { setValue(strAutoDownloadOptionPromptForSelectingTheFileToDownloadXPath, value.ToString()); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // ジョブデータ設定 // グループ
        /// (SJISでXMLテキスト)
        /// </summary>
        public String strDisplayJobDataGroup
        {
            // This is JobDataSetting's @group attribute; the next property covers its @fixed
            // counterpart.
            get { return getValue(strDisplayJobDataGroupXPath); }
            set { setValue(strDisplayJobDataGroupXPath, value); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // ジョブデータ設定 // ユーザ
        /// (SJISでXMLテキスト)
        /// </summary>
        public String strDisplayJobDataUser
        {
            get { return getValue(strDisplayJobDataUserXPath); }
            set { setValue(strDisplayJobDataUserXPath, value); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // ジョブデータ設定 // ファイルがダウンロードされる度に確認する
        /// (0:使用しない,1:使用する)
        /// </summary>
        public UInt32 uiDisplayJobDataPromptForDataEveryTimeAFileIsDownloaded
        {
            get { return getUintValue(strDisplayJobDataPromptForDataEveryTimeAFileIsDownloadedXPath); }
            set { setValue(strDisplayJobDataPromptForDataEveryTimeAFileIsDownloadedXPath, value.ToString()); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // リネームフォーマット // リネーム
        /// (0:使用しない,1:使用する)
        /// </summary>
        public UInt32 uiRename
        {
            // The rename switch is the Enable child of Rename, which is separate from the
            // per-format enable attributes handled by arrRenameFormat.
            get { return getUintValue(strRenameXPath); }
            set { setValue(strRenameXPath, value.ToString()); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // リネームフォーマット // グループ
        /// (SJISでXMLテキスト)
        /// </summary>
        public String strRenameGroup
        {
            // This is the @group attribute of the Rename element; that element also contains
            // FormatList2 and Separator.
            get { return getValue(strRenameGroupXPath); }
            set { setValue(strRenameGroupXPath, value); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // リネームフォーマット // ユーザ
        /// (SJISでXMLテキスト)
        /// </summary>
        public String strRenameUser
        {
            get { return getValue(strRenameUserXPath); }
            set { setValue(strRenameUserXPath, value); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // リネームフォーマット // リネームフォーマットリスト
        /// </summary>
        public ArrayList arrRenameFormat
        {
            get
            {
                // Each read allocates a new list, so a list returned by an earlier read is not
                // changed by this one.
                _arrRenameFormat = new ArrayList();

                // Each Format element under FormatList2 yields one CfgWfRenameFormat, in document
                // order; if there are none, the result is an empty list.
                XmlNodeList nodeList = getXmlNodes(strRenameFormatXPath);
                foreach (XmlNode node in nodeList)
                {
                    CfgWfRenameFormat oFormat = new CfgWfRenameFormat();

                    XmlAttributeCollection attributes = node.Attributes;
                    // Attributes are matched by exact, case-sensitive name. enable and type go to
                    // their own fields, and any other attribute name falls to the last branch and
                    // is parsed into uiOrder, so if there are several such attributes the last one
                    // wins.
                    foreach (XmlAttribute attribute in attributes)
                    {
                        if (string.Compare(attribute.Name, strxAttributeEnable) == 0) // リネーム利用
                        {
                            UInt32 enable;
                            // UInt32 TryParseが成功した時は、enableは値が代入される、
                            // 失敗した時は、enableは0が代入される
                            if (!UInt32.TryParse(attribute.Value, out enable))
                            {
                                // When parsing fails, for example on "", "-1" or "4294967296",
                                // 0x7FFFFFFF is stored instead of the zero that TryParse leaves in
                                // its out argument.
                                enable = 0x7FFFFFFF;
                            }
                            
                            oFormat.uiEnable = enable;
                        }
                        else if (string.Compare(attribute.Name, strxAttributeType) == 0) // リネームフォーマットタイプ
                        {
                            UInt32 format;
                            // The format type follows the same parse-or-0x7FFFFFFF rule; for
                            // example, "2" gives 2 and "x" gives 0x7FFFFFFF.
                            if (!UInt32.TryParse(attribute.Value, out format))
                            {
                                format = 0x7FFFFFFF;
                            }
                            
                            oFormat.uiType = format;
                        }
                        else // リネームフォーマットオーダー
                        {
                            UInt32 order;
                            // The order follows the same rule. If the order attribute is missing,
                            // uiOrder keeps whatever the new object holds.
                            if (!UInt32.TryParse(attribute.Value, out order))
                            {
                                order = 0x7FFFFFFF;
                            }
                            
                            oFormat.uiOrder = order;
                        }
                    }
                    
                    _arrRenameFormat.Add(oFormat);
                }

                return _arrRenameFormat;
            }
            set
            {
                // The caller's list object becomes the backing field; no copy is made.
                _arrRenameFormat = value;

                // FormatList2 must already exist, because its OwnerDocument creates the new
                // elements and attributes so that they belong to the same document.
                XmlNode node = getXmlNode(strRenameFormatListXPath);
                XmlDocument doc = node.OwnerDocument;

                // removeChild processes the list node before any Format element is appended to it.
                removeChild(ref node);

                // The foreach casts every item to CfgWfRenameFormat, so an item of any other type
                // throws InvalidCastException partway through the rebuild.
                foreach (CfgWfRenameFormat format in _arrRenameFormat)
                {
                    XmlElement element = doc.CreateElement(strTagRenameFormat);
                    node.AppendChild(element);

                    // Attributes are written as enable, type and order in decimal text. These are
                    // the names the getter matches, so a set followed by a get gives back the same
                    // numbers.
                    XmlAttribute attribute = doc.CreateAttribute(strxAttributeEnable);
                    attribute.InnerText = format.uiEnable.ToString();

                    element.SetAttributeNode(attribute);

                    attribute = doc.CreateAttribute(strxAttributeType);
                    attribute.InnerText = format.uiType.ToString();

                    element.SetAttributeNode(attribute);

                    attribute = doc.CreateAttribute(strxAttributeOrder);
                    attribute.InnerText = format.uiOrder.ToString();

                    element.SetAttributeNode(attribute);
                }

                // The rebuilt FormatList2 node is passed back at the path it came from.
                setXmlNode(strRenameFormatListXPath, node);
            }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // リネームフォーマット // セパレータ
        /// (0:ハイフン,1:アンダーバー)
        /// </summary>
        public UInt32 uiRenameFormatSeparator
        {
            // Separator is a sibling of FormatList2 under Rename. Its documented values are 0 and
            // 1, stored as decimal text and not checked here.
            get { return getUintValue(strRenameFormatSeparatorXPath); }
            set { setValue(strRenameFormatSeparatorXPath, value.ToString()); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op //  ダウンロード前15日（MILE以前）は削除する // グループ
        /// (SJISでXMLテキスト)
        /// </summary>
        public String strDeleteGroup
        {
            // This is the @group attribute of the Delete element; the next property covers its
            // @fixed counterpart.
            get { return getValue(strDeleteGroupXPath); }
            set { setValue(strDeleteGroupXPath, value); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // ダウンロード前15日（MILE以前）は削除する // ユーザ
        /// (SJISでXMLテキスト)
        /// </summary>
        public String strDeleteUser
        {
            get { return getValue(strDeleteUserXPath); }
            set { setValue(strDeleteUserXPath, value); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // ダウンロード前15日（MILE以前）は削除する // ダウンロード前15日（MILE以前）は削除する
        /// (0:使用しない,1:使用する)
        /// </summary>
        public UInt32 uiDeleteDeleteOriginal
        {
            // DeleteOriginal, DisplayConfirmationDialog and DeleteLockedDSSFile are child flag
            // elements of Delete, each stored as decimal text like the other flags.
            get { return getUintValue(strDeleteDeleteOriginalXPath); }
            set { setValue(strDeleteDeleteOriginalXPath, value.ToString()); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // ダウンロード前15日（MILE以前）は削除する // 確認ダイアログを表示
        /// (0:使用しない,1:使用する)
        /// </summary>
        public UInt32 uiDeleteDisplayConfirmationDialog
        {
            get { return getUintValue(strDeleteDisplayConfirmationDialogXPath); }
            set { setValue(strDeleteDisplayConfirmationDialogXPath, value.ToString()); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理 // ダウンロード前15日（MILE以前）は削除する // パスワードファイルなどで保護されているファイルは削除処理を行わない
        /// (0:使用しない,1:使用する)
        /// </summary>
        public UInt32 uiDeleteDeleteLockedDSSFile
        {
            get { return getUintValue(strDeleteDeleteLockedDSSFileXPath); }
            set { setValue(strDeleteDeleteLockedDSSFileXPath, value.ToString()); }
        }

        /// <summary>
        /// ダウンロードごとのファイルの処理op // リネームフォーマット
        /// </summary>
        private ArrayList _arrRenameFormat = new ArrayList();

        public CfgWfDownload(XmlDocument xmlDoc) :
            base(xmlDoc)
        {
        }

        /// <summary>
        /// applyに含まれるタグのリストを作成
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetApplyItems()
        {
            // Keys must be unique because Hashtable.Add throws ArgumentException on a repeated
            // key. Values may repeat: btnFormat is used for both arrRenameFormat and
            // uiRenameFormatSeparator.
            Hashtable applyHashTable = new Hashtable();

            applyHashTable.Add("uiAutoDownloadOptionDoNotDisplayTheMainWindow",
                               "chkDoNot");
            applyHashTable.Add("uiAutoDownloadOptionPromptForSelectingTheFileToDownload",
                               "chkPromptForSelect");
            // For each group/fixed pair only the group property is listed; no @fixed property is a
            // key in this table.
            applyHashTable.Add("strAutoDownloadOptionGroup",
                               "chkLockAutoDownload");

            applyHashTable.Add("uiDisplayJobDataPromptForDataEveryTimeAFileIsDownloaded",
                               "chkPromptForData");
            applyHashTable.Add("strDisplayJobDataGroup",
                               "chkLockJobDataSettings");

            // These four entries cover the rename block: the switch, the format list, the
            // separator and the group attribute.
            applyHashTable.Add("uiRename", "chkRename");
            applyHashTable.Add("arrRenameFormat", "btnFormat");
            applyHashTable.Add("uiRenameFormatSeparator", "btnFormat");
            applyHashTable.Add("strRenameGroup", "chkLockRename");


            // All three Delete flags and the Delete group attribute are listed.
            applyHashTable.Add("uiDeleteDeleteOriginal", "chkDelete");
            applyHashTable.Add("uiDeleteDisplayConfirmationDialog", "chkDisplay");
            applyHashTable.Add("uiDeleteDeleteLockedDSSFile", "chkDeleteLocked");
            applyHashTable.Add("strDeleteGroup", "chkLockDelete");

            return applyHashTable;
        }

        /// <summary>
        ///  ApplyをマージのXMLの内容で行う
        /// </summary>
        /// <param name="oSrc"></param>
        /// <param name="masterKey"></param>
        /// <returns></returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // This passes straight to the base merge; unlike CfgMnDeviceDetector, no
            // OptionMergeList call comes first.
            return base.ApplyMerge(oSrc, masterKey);
        }
    }
}
