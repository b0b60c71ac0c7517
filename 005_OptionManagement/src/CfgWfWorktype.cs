/*
 * Reads and writes work type options in an XML document under Worktype. These cover the group and
 * fixed attributes of the Add, Modify, Remove, Up and Down elements and of OptionItemLabelList,
 * the list of work types with their option items, and the list of option item labels. Attribute
 * properties pass straight through the inherited getValue and setValue. On every get,
 * arrWorktypeIDList and arrOptionItemLabelList turn XML elements into
 * CfgWfWorktypeID/CfgWfOptionItem and CfgWfWorktypeLabel objects. On set they rebuild the list
 * element's children from those objects, using the same element names the getters look for.
 * ApplyMerge merges the work type list through OptionMergeList before the base merge.
 */
namespace OptionManagement
{
	using System.Collections;
	using System.Xml;

	/// <summary>
	/// CfgWfWorktypeクラス
	/// ワークタイプの作成や変更に必要なオプション情報を管理するクラス
	/// </summary>
	public class CfgWfWorktype : CfgElementBase
	{
        #region Define Strings
		/// <summary>
		/// These paths have no leading slash and start at the Worktype element.
		/// </summary>
		private const string strAddGroupXPath = "Worktype/WorktypeList/Add/@group";
		private const string strAddUserXPath = "Worktype/WorktypeList/Add/@fixed";
		private const string strModifyGroupXPath = "Worktype/WorktypeList/Modify/@group";
		private const string strModifyUserXPath = "Worktype/WorktypeList/Modify/@fixed";
		private const string strRemoveGroupXPath = "Worktype/WorktypeList/Remove/@group";
		private const string strRemoveUserXPath = "Worktype/WorktypeList/Remove/@fixed";
		private const string strUpGroupXPath = "Worktype/WorktypeList/Up/@group";
		private const string strUpUserXPath = "Worktype/WorktypeList/Up/@fixed";
		private const string strDownGroupXPath = "Worktype/WorktypeList/Down/@group";
        private const string strDownUserXPath = "Worktype/WorktypeList/Down/@fixed";
        private const string strWorktypeIDListXPath = "Worktype/WorktypeList/WorktypeIDList";
        private const string strWorktypeIDXPath = "Worktype/WorktypeList/WorktypeIDList/WorktypeID";
        private const string strOptionItemListXPath = "Worktype/WorktypeList/WorktypeIDList/WorktypeID/OptionItemList/";
		private const string strOptionItemXPath = "Worktype/WorktypeList/WorktypeIDList/WorktypeID/OptionItemList/OptionItem";
        /// <summary>
        /// Used only against the copy of a single WorktypeID made in the getter, whose root element
        /// is that WorktypeID. From the copy's document node, this path reaches only that work
        /// type's OptionItem elements.
        /// </summary>
        private const string strOptionItemSelectXPath = "WorktypeID/OptionItemList/OptionItem";
		private const string strTagWorktypeID = "WorktypeID";
		private const string strTagId = "Id";
		private const string strTagBarcode = "Barcode";
		private const string strTagDescription = "Description";
		private const string strTagOptionItemList = "OptionItemList";
        private const string strTransferToDevice = "TransferToDevice";
        private const string strTagOptionItem = "OptionItem";
		private const string strTagEnable = "Enable";
		private const string strTagLabel = "Label";
		private const string strTagDefault = "Default";
		private const string strTagInitDisplay = "InitDisplay";
        private const string strTagScanStart = "ScanStart";
		private const string strTagScanEnd = "ScanEnd";
		private const string strValueInputLastTime = "ValueInputLastTime";
		// オプションアイテム表示名称リスト
		private const string strOptionItemLabelListGrXPath = "Worktype/OptionItemLabelList/@group";
		private const string strOptionItemLabelListUserXPath = "Worktype/OptionItemLabelList/@fixed";
		private const string strOptionItemLabelListXPath = "Worktype/OptionItemLabelList";
		private const string strOptionItemLabelXPath = "Worktype/OptionItemLabelList/OptionItemLabel";
		private const string strTagOptionItemLabel = "OptionItemLabel";
		private const string strTagLabelNumber = "Number";
		private const string strTagLabelName = "DisplayName";        
        #endregion

		public string strWorktypeListAddGroup
		{
			get { return getValue(strAddGroupXPath); }
			set { setValue(strAddGroupXPath, value); }
		}

		public string strWorktypeListAddUser
		{
			get { return getValue(strAddUserXPath); }
			set { setValue(strAddUserXPath, value); }
		}

		public string strWorktypeListModifyGroup
		{
			get { return getValue(strModifyGroupXPath); }
			set { setValue(strModifyGroupXPath, value); }
		}

		public string strWorktypeListModifyUser
		{
			get { return getValue(strModifyUserXPath); }
			set { setValue(strModifyUserXPath, value); }
		}

		public string strWorktypeListRemoveGroup
		{
			get { return getValue(strRemoveGroupXPath); }
			set { setValue(strRemoveGroupXPath, value); }
		}

		public string strWorktypeListRemoveUser
		{
			get { return getValue(strRemoveUserXPath); }
			set { setValue(strRemoveUserXPath, value); }
		}

		public string strWorktypeListUpGroup
		{
			get { return getValue(strUpGroupXPath); }
			set { setValue(strUpGroupXPath, value); }
		}

		public string strWorktypeListUpUser
		{
			get { return getValue(strUpUserXPath); }
			set { setValue(strUpUserXPath, value); }
		}

		public string strWorktypeListDownGroup
		{
			get { return getValue(strDownGroupXPath); }
			set { setValue(strDownGroupXPath, value); }
		}

		public string strWorktypeListDownUser
		{
			get { return getValue(strDownUserXPath); }
			set { setValue(strDownUserXPath, value); }
		}


        public string strOptionItemListGroup
        {
            get { return getValue(strOptionItemLabelListGrXPath); }
            set { setValue(strOptionItemLabelListGrXPath, value); }
        }

        public string strOptionItemListUser
        {
            get { return getValue(strOptionItemLabelListUserXPath); }
            set { setValue(strOptionItemLabelListUserXPath, value); }
        }

        /// <summary>
        /// Backing list shared by every get of arrWorktypeIDList; after a set it is the caller's
        /// own ArrayList.
        /// </summary>
        private ArrayList _arrWorktypeIDList = new ArrayList();

        #region Method
        public ArrayList arrWorktypeIDList
        {

            get
            {          
                // Clears and refills the same instance on every read, so lists obtained earlier,
                // or passed to the setter, are overwritten.
                _arrWorktypeIDList.Clear();
                XmlNodeList wtNodelist = this.getXmlNodes(strWorktypeIDXPath);
                // value is reused for every number parsed below; TryParse always assigns it, so
                // nothing carries over from an earlier child.
                uint value;

                foreach (XmlNode wtItem in wtNodelist)
                {
                    //  ワークタイプ
                    CfgWfWorktypeID worktype = new CfgWfWorktypeID();
                    // Children are matched by element name, so their order in the XML does not
                    // matter. Unknown names are ignored, and a missing child leaves that
                    // CfgWfWorktypeID field at its default: null for strings and 0 for numbers.
                    XmlNodeList wtSubNodeList = wtItem.ChildNodes;
                    foreach (XmlNode itemnode in wtSubNodeList)
                    {
                        // Id
                        if (string.Compare(itemnode.Name, strTagId) == 0)
                        {
                            worktype.strId = itemnode.InnerText;
                        }
                        // Barcode
                        else if (string.Compare(itemnode.Name, strTagBarcode) == 0)
                        {
                            // A Barcode such as "12a" or "-5" is not a uint and becomes
                            // int.MaxValue, 2147483647; the setter later writes that number back
                            // as text.
                            if (!uint.TryParse(itemnode.InnerText, out value))
                            {
                                value = int.MaxValue;
                            }
                            worktype.uiBarcode = value;
                        }
                        // Description
                        else if (string.Compare(itemnode.Name, strTagDescription) == 0)
                        {
                            worktype.strDescription = itemnode.InnerText;
                        }
                        // Transfer to Dictation Device
                        else if (string.Compare(itemnode.Name, strTransferToDevice) ==0) 
                        {
                            if (!uint.TryParse(itemnode.InnerText, out value))
                            {
                                value = int.MaxValue;
                            }
                            worktype.uiTransferToDevice = value;
                        }
                        // OptionItemList
                        else if (string.Compare(itemnode.Name, strTagOptionItemList) == 0)
                        {
                            //  オプションアイテム リスト
                            XmlDocument wkXmlDoc = new XmlDocument();
                            // The work type is copied into its own document so the selection below
                            // sees only this WorktypeID's option items, not those of every work
                            // type in the main document.
                            wkXmlDoc.LoadXml(wtItem.OuterXml);

                            XmlNodeList itemNodeList = wkXmlDoc.SelectNodes(strOptionItemXPath);
                            // Expects one OptionItemList per WorktypeID: each OptionItemList child
                            // reached triggers a selection of all OptionItem elements under this
                            // WorktypeID.
                            XmlNodeList oiNodelist = wkXmlDoc.SelectNodes(strOptionItemSelectXPath);

                            foreach (XmlNode oiItem in oiNodelist)
                            {
                                CfgWfOptionItem optionItem = new CfgWfOptionItem();
                                XmlNodeList oiSubNodeList = oiItem.ChildNodes;
                                // Option item children are matched by name like the work type
                                // children; fields with no matching element keep whatever the new
                                // CfgWfOptionItem holds.
                                foreach (XmlNode oiItemnode in oiSubNodeList)
                                {
                                    //  Enable
                                    if (string.Compare(oiItemnode.Name, strTagEnable) == 0)
                                    {
                                        // Enable, InitDisplay, ScanStart and ScanEnd share this
                                        // rule: unparseable text becomes 2147483647.
                                        if (!uint.TryParse(oiItemnode.InnerText, out value))
                                        {
                                            value = int.MaxValue;
                                        }
                                        optionItem.uiEnable = value;
                                    }
                                    //  Label
                                    else if (string.Compare(oiItemnode.Name, strTagLabel) == 0)
                                    {
                                        optionItem.strLabel = oiItemnode.InnerText;
                                    }
                                    //  DefaultValue
                                    else if (string.Compare(oiItemnode.Name, strTagDefault) == 0)
                                    {
                                        optionItem.strDefault = oiItemnode.InnerText;
                                    }
                                    //  ValueInputLastTime
                                    else if (string.Compare(oiItemnode.Name, strValueInputLastTime) == 0)
                                    {
                                        optionItem.strValueInputLastTime = oiItemnode.InnerText;
                                    }
                                    //  InitDisplay
                                    else if (string.Compare(oiItemnode.Name, strTagInitDisplay) == 0)
                                    {
                                        if (!uint.TryParse(oiItemnode.InnerText, out value))
                                        {
                                            value = int.MaxValue;
                                        }
                                        optionItem.uiInitDisplay = value;
                                    }
                                    //  ScanStart
                                    else if (string.Compare(oiItemnode.Name, strTagScanStart) == 0)
                                    {
                                        if (!uint.TryParse(oiItemnode.InnerText, out value))
                                        {
                                            value = int.MaxValue;
                                        }
                                        optionItem.uiScanStart = value;
                                    }
                                    //  ScanEnd
                                    else if (string.Compare(oiItemnode.Name, strTagScanEnd) == 0)
                                    {
                                        if (!uint.TryParse(oiItemnode.InnerText, out value))
                                        {
                                            value = int.MaxValue;
                                        }
                                        optionItem.uiScanEnd = value;
                                    }
                                }
                                // Items are appended to the list held by the new CfgWfWorktypeID,
                                // in document order.
                                worktype.arrOptionItemList.Add(optionItem);
                            }
                        }
                    }
                    // Each WorktypeID element yields exactly one entry, even one with no children.
                    _arrWorktypeIDList.Add(worktype);
                }

                return this._arrWorktypeIDList; 
            }
            set 
            {
                // The caller's list becomes the backing field, so the next get clears and refills
                // that same object.
                this._arrWorktypeIDList = value;
                XmlNode wtlistNode = this.getXmlNode(strWorktypeIDListXPath);
                // The owner document is captured before removeChild, since every new element is
                // created from it.
                XmlDocument doc = wtlistNode.OwnerDocument;
                XmlElement element1, element2, element3, element4, element5;
                XmlElement element6, element7, element8, element9,element10;
                this.removeChild(ref wtlistNode);
                // Each work type is written as a WorktypeID element with Id, Barcode, Description,
                // TransferToDevice and OptionItemList children, in that order. Numbers are written
                // as decimal text, so a Barcode of 42 becomes "42".
                foreach( CfgWfWorktypeID worktype in this._arrWorktypeIDList)
                {
                    //  ワークタイプ
                    element1 = doc.CreateElement(strTagWorktypeID);
                    // The WorktypeID element is attached before its children are created; children
                    // appended to it afterwards still end up inside it.
                    wtlistNode.AppendChild(element1);
                    element2 = doc.CreateElement(strTagId);
                    element2.InnerText = worktype.strId;
                    element1.AppendChild(element2);
                    element3 = doc.CreateElement(strTagBarcode);
                    element3.InnerText = worktype.uiBarcode.ToString();
                    element1.AppendChild(element3);
                    element4 = doc.CreateElement(strTagDescription);
                    element4.InnerText = worktype.strDescription;
                    element1.AppendChild(element4);
                    // element10 is reused below for ValueInputLastTime; each CreateElement makes a
                    // new element, so reusing the variable does not disturb one already appended.
                    element10 = doc.CreateElement(strTransferToDevice);
                    element10.InnerText = worktype.uiTransferToDevice.ToString();
                    element1.AppendChild(element10);
                    element5 = doc.CreateElement(strTagOptionItemList);
                    element1.AppendChild(element5);
                    foreach (CfgWfOptionItem optionItem in worktype.arrOptionItemList)
                    {
                        //  オプションアイテム リスト
                        element6 = doc.CreateElement(strTagOptionItem);
                        element5.AppendChild(element6);
                        element7 = doc.CreateElement(strTagEnable);
                        element7.InnerText = optionItem.uiEnable.ToString();
                        element6.AppendChild(element7);
                        element8 = doc.CreateElement(strTagLabel);
                        element8.InnerText = optionItem.strLabel;
                        element6.AppendChild(element8);
                        element9 = doc.CreateElement(strTagDefault);
                        element9.InnerText = optionItem.strDefault;
                        element6.AppendChild(element9);
                        element10 = doc.CreateElement(strValueInputLastTime);
                        element10.InnerText = optionItem.strValueInputLastTime;
                        element6.AppendChild(element10);
                        // element9 is reassigned several times; each time it holds a fresh element
                        // that was appended before the variable moves on.
                        element9 = doc.CreateElement(strTagInitDisplay);
                        element9.InnerText = optionItem.uiInitDisplay.ToString();
                        element6.AppendChild(element9);
                        element9 = doc.CreateElement(strTagScanStart);
                        element9.InnerText = optionItem.uiScanStart.ToString();
                        element6.AppendChild(element9);
                        element9 = doc.CreateElement(strTagScanEnd);
                        element9.InnerText = optionItem.uiScanEnd.ToString();
                        element6.AppendChild(element9);
                    }
                }
                // The rebuilt node is handed back through setXmlNode under the same path it was
                // read from.
                this.setXmlNode(strWorktypeIDListXPath,wtlistNode);
            }
        }

        /// <summary>
        /// Backing list for arrOptionItemLabelList, handled like _arrWorktypeIDList: cleared on
        /// every get and replaced by the caller's list on set.
        /// </summary>
        private  ArrayList _arrOptionItemLabelList = new ArrayList();

        //<summary>
        //オプション表示名リスト作成
        //<para>【引数】なし</para>
        //<para>【帰値】ArrayList/para> 
        //</summary>
        public ArrayList arrOptionItemLabelList
        {
            get
            {
                _arrOptionItemLabelList.Clear();
                XmlNodeList itemNodeList = this.getXmlNodes(strOptionItemLabelXPath);

                // Each OptionItemLabel element becomes one CfgWfWorktypeLabel, read from its
                // Number and DisplayName children in any order.
                foreach (XmlNode itemNode in itemNodeList)
                {
                    CfgWfWorktypeLabel label = new CfgWfWorktypeLabel();
                    XmlNodeList wkItemNodeList = itemNode.ChildNodes;
                    foreach (XmlNode wkItemNode in wkItemNodeList)
                    {
                        if ( string.Compare(wkItemNode.Name, strTagLabelNumber) == 0 )
                        {
                            uint uiWkValue=0;

                            // A Number that is not a uint, such as "x1", becomes 2147483647; a
                            // missing Number leaves uiNumber at the new label's default.
                            if (!uint.TryParse(wkItemNode.InnerText,out uiWkValue))
                            {
                                uiWkValue = int.MaxValue;
                            }
                            label.uiNumber = uiWkValue;
                        }
                        else if ( string.Compare(wkItemNode.Name, strTagLabelName) == 0 )
                        {
                            label.strDisplayName = wkItemNode.InnerText;
                        }
                    }

                    this._arrOptionItemLabelList.Add(label);
                }

                return this._arrOptionItemLabelList; ;
            }
            set 
            {
                // Same rebuild as the work type setter: keep the caller's list, take the owner
                // document, call removeChild, then append one OptionItemLabel per entry.
                this._arrOptionItemLabelList = value;
                XmlNode itemLablelListNode = this.getXmlNode(strOptionItemLabelListXPath);
                XmlDocument doc = itemLablelListNode.OwnerDocument;
                XmlElement element1, element2, element3;

                this.removeChild(ref itemLablelListNode);

                foreach (CfgWfWorktypeLabel label in this._arrOptionItemLabelList)
                {
                    //  ワークタイプ
                    element1 = doc.CreateElement(strTagOptionItemLabel);
                    itemLablelListNode.AppendChild(element1);
                    // Number is written as decimal text, so a label numbered 5 reads back as 5.
                    element2 = doc.CreateElement(strTagLabelNumber);
                    element2.InnerText = label.uiNumber.ToString();
                    element1.AppendChild(element2);
                    element3 = doc.CreateElement(strTagLabelName);
                    element3.InnerText = label.strDisplayName;
                    element1.AppendChild(element3);
                }

                this.setXmlNode(strOptionItemLabelListXPath, itemLablelListNode);
            }
        }

        /// <summary>
		/// <para>機能        : 初期化を行います。</para>
		/// </summary>
		/// <param name="xmlDoc">このオプションデータを扱うXmlDocument.</param>
		public CfgWfWorktype(XmlDocument xmlDoc) : base(xmlDoc)
		{
        }

        protected override Hashtable GetApplyItems()
        {
            // Only the group attributes and the label list are listed; the fixed attributes and
            // the work type list are not. arrWorktypeIDList is merged separately in ApplyMerge.
            Hashtable htApplyItems = new Hashtable();
            htApplyItems.Add("strWorktypeListAddGroup", "chkLockAdd");
            htApplyItems.Add("strWorktypeListModifyGroup", "chkLockModify");
            htApplyItems.Add("strWorktypeListRemoveGroup", "chkLockRemove");
            htApplyItems.Add("strWorktypeListUpGroup", "chkLockUp");
            htApplyItems.Add("strWorktypeListDownGroup", "chkLockDown");
            htApplyItems.Add("strOptionItemListGroup", "chkLockItemLabel");
            // This value carries an "@Lock" suffix, unlike the other values in the table.
            htApplyItems.Add("arrOptionItemLabelList", "lvwItemLabel@Lock");
            return htApplyItems;
        }

        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // The work type list is merged by OptionMergeList first, then the base merge runs and
            // its result is returned.
            OptionMergeList.ExecList("lvwWorktypeID", this, oSrc, masterKey);
            return base.ApplyMerge(oSrc, masterKey);
        }
        #endregion

    }
}
