/*
 * Maps an author ID, its transfer value and a list of folder names between typed properties and an
 * XML option element rooted at /Element. The two scalar properties go straight through the
 * inherited getValue, getUintValue and setValue with fixed XPaths. arrFolderList turns each
 * FolderName element into a CfgDvFolderBasic on read, and on write rebuilds the FolderNameList
 * children from such objects. GetApplyItems and ApplyMerge hook the class into the base merge,
 * with the folder list merged by OptionMergeList before the base merge runs.
 */
namespace OptionManagement
{
	using System.Collections;
	using System.Xml;

	/// <summary>
	/// CfgDvElmtBasicクラス
	/// 「表題」情報画面の表示を行うためクラスです。
	/// </summary>     
	public class CfgDvElmtBasic : CfgDvElement
	{

        #region Define Strings
		private const string strAuthorIDXPath = "/Element/AuthorID";
		private const string strFolderNameListXPath = "/Element/FolderNameList";
		private const string strFolderNameXPath= "/Element/FolderNameList/FolderName";
		/// <summary>
		/// The transfer value is an attribute on the AuthorID element, so both AuthorID properties
		/// address the same element.
		/// </summary>
		private const string strAuthorIDTransferValueXPath = "/Element/AuthorID/@transferValue";
		private const string strFolderNameTransferValueXPath = "/Element/FolderNameList/FolderName/@transferValue";
        /// <summary>
        /// Backing list reused by every read of arrFolderList; after a set it is the caller's own
        /// ArrayList.
        /// </summary>
        private ArrayList _arrFolderList = new ArrayList();
		private const string strTagFolderName = "FolderName";
		private const string strxAttributeTransferValue = "transferValue";
		#endregion

		public string strAuthorID
		{
			get { return getValue(strAuthorIDXPath); }
			set { setValue(strAuthorIDXPath, value); }
		}

		public uint uiAuthorIDTransferValue
		{
			get { return getUintValue(strAuthorIDTransferValueXPath); }
			set { setValue(strAuthorIDTransferValueXPath, value.ToString()); }
		}
        /// <summary>
        /// <para>機能        : ArrFolderListを取得・設定します。</para>
        /// </summary>
        /// <returns>
        ///     <para>_arrFolderListの値が設定値が返ります。</para>
        /// </returns>
        public ArrayList arrFolderList
        {
            get
            {
                // Clears and refills the same instance, so a list returned by an earlier get, or
                // one handed to the setter, is overwritten by this read.
                _arrFolderList.Clear();
                XmlNodeList nodeList = this.getXmlNodes(strFolderNameXPath);
                uint value;
                foreach( XmlNode itemnode in nodeList)
                {
                    // FolderName elements with empty text are skipped, so they are not in the list
                    // and are not written back on the next set.
                    if(!string.IsNullOrEmpty(itemnode.InnerText))
                    {
                        CfgDvFolderBasic basic = new CfgDvFolderBasic();
                        basic.strFolderName = itemnode.InnerText;
                        foreach( XmlAttribute atr in itemnode.Attributes)
                        {
                            if (string.Compare(atr.Name, strxAttributeTransferValue) == 0 )
                            {
                                // Text that is not a uint, such as "abc" or "-1", becomes
                                // int.MaxValue, 2147483647. Without the attribute, the field keeps
                                // whatever the new CfgDvFolderBasic holds.
                                if (!uint.TryParse(atr.Value,out value))
                                {
                                    value = int.MaxValue;
                                }
                                basic.uiFolderNameTransferValue = value;
                            }
                        }
                        this._arrFolderList.Add(basic);
                    }
                }
                return this._arrFolderList; 
            }
            set 
            {
                this._arrFolderList = value;
                XmlElement element;
                XmlNode folderNameListNode = this.getXmlNode(strFolderNameListXPath);
                // The owner document is taken before removeChild is called, because it is needed
                // to create the new FolderName elements.
                XmlDocument doc = folderNameListNode.OwnerDocument;
                this.removeChild(ref folderNameListNode);
                foreach( CfgDvFolderBasic basic in this._arrFolderList)
                {
                    element = doc.CreateElement(strTagFolderName);
                    element.InnerText = basic.strFolderName;
                    // Each folder becomes <FolderName transferValue="n">name</FolderName>, the
                    // shape the getter reads back.
                    element.SetAttribute(strxAttributeTransferValue,basic.uiFolderNameTransferValue.ToString());
                    folderNameListNode.AppendChild(element);
                }
                this.setXmlNode(strFolderNameListXPath,folderNameListNode);
            }
        }
        #region Method
        /// <summary>
		/// <para>機能		 : コンストラクタ</para>
		/// </summary>
		/// <param name="xmlDoc">このオプションデータを扱うXmlDocument.</param>
		public CfgDvElmtBasic(XmlDocument xmlDoc) : base(xmlDoc)
		{
        }

        /// <summary>
        /// ApplyItem List 表示プロパティを制御の為に、
        /// default = true;
        /// </summary>
        protected override Hashtable GetApplyItems()
        {
            Hashtable htApplyItems = new Hashtable();
            // Both AuthorID properties share one value, "txtAuthorID".
            htApplyItems.Add("strAuthorID", "txtAuthorID");
            htApplyItems.Add("uiAuthorIDTransferValue", "txtAuthorID");
            return htApplyItems;
        }

        /// <summary>
        /// Folder 
        /// </summary>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // The folder list is merged first; the value returned is the base merge's result.
            OptionMergeList.ExecBasicFolder("lvwFolderName", this, oSrc, masterKey);
            return base.ApplyMerge(oSrc, masterKey);
        }
        #endregion
    }
}
