/*
 * Reads and writes the author permission section of an XML options document. Ten string properties
 * expose the group and fixed attributes of the Add, Modify, Remove, Up and Down entries of
 * AuthorList. arrAuthorIDList turns the AuthorID elements into CfgWfAuthorID objects and writes a
 * list of them back. The XPaths here have no leading slash, so they are relative and depend on the
 * node the inherited lookups start from. GetApplyItems lists the five group properties, and
 * ApplyMerge runs the list merge for lvwAuthor before the base merge.
 */
using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// windows authorized setting of OptionXml
    /// </summary>
    public class CfgWfAuthor : CfgElementBase
    {
        #region member valiable of XPath
        private const string strModifyGroupXPath = @"Author/AuthorList/Modify/@group";
        private const string strModifyUserXPath = @"Author/AuthorList/Modify/@fixed";
        private const string strAddGroupXPath = @"Author/AuthorList/Add/@group";
        private const string strAddUserXPath = @"Author/AuthorList/Add/@fixed";
        private const string strRemoveGroupXPath = @"Author/AuthorList/Remove/@group";
        private const string strRemoveUserXPath = @"Author/AuthorList/Remove/@fixed";
        private const string strUpGroupXPath = @"Author/AuthorList/Up/@group";
        private const string strUpUserXPath = @"Author/AuthorList/Up/@fixed";
        private const string strDownGroupXPath = @"Author/AuthorList/Down/@group";
        private const string strDownUserXPath = @"Author/AuthorList/Down/@fixed";
        /// <summary>
        /// AuthorIDList is the container that the arrAuthorIDList setter rewrites. The AuthorID
        /// path selects every entry inside it for the getter.
        /// </summary>
        private const string strAuthorIDListXPath = @"Author/AuthorList/AuthorIDList";
        private const string strAuthorIDXPath = @"Author/AuthorList/AuthorIDList/AuthorID";
        #endregion

        #region member valiable of Tag
        /// <summary>
        /// These are the child element names of one AuthorID entry. The getter matches children
        /// against them, and the setter creates them in the order Id, Priority, TransferToDevice,
        /// Notification.
        /// </summary>
        private const string strTagId = "Id";
        private const string strTagPriority = "Priority";
        private const string strTagTransferToDevice = "TransferToDevice";
        private const string strTagAuthorID = "AuthorID";
        private const string strTagNotification = "Notification";
        #endregion


        public string strAuthorListAddGroup
        {
            get { return base.getValue(strAddGroupXPath); }
            set { base.setValue(strAddGroupXPath, value); }
        }
        public string strAuthorListAddUser
        {
            // Reads the fixed attribute of Add, as each User property here does for its own entry.
            get { return base.getValue(strAddUserXPath); }
            set { base.setValue(strAddUserXPath, value); }
        }
        public string strAuthorListModifyGroup
        {
            get { return base.getValue(strModifyGroupXPath); }
            set { base.setValue(strModifyGroupXPath, value); }
        }
        public string strAuthorListModifyUser
        {
            get { return base.getValue(strModifyUserXPath); }
            set { base.setValue(strModifyUserXPath, value); }
        }
        public string strAuthorListRemoveGroup
        {
            get { return base.getValue(strRemoveGroupXPath); }
            set { base.setValue(strRemoveGroupXPath, value); }
        }
        public string strAuthorListRemoveUser
        {
            get { return base.getValue(strRemoveUserXPath); }
            set { base.setValue(strRemoveUserXPath, value); }
        }
        public string strAuthorListUpGroup
        {
            get { return base.getValue(strUpGroupXPath); }
            set { base.setValue(strUpGroupXPath, value); }
        }
        public string strAuthorListUpUser
        {
            get { return base.getValue(strUpUserXPath); }
            set { base.setValue(strUpUserXPath, value); }
        }
        public string strAuthorListDownGroup
        {
            get { return base.getValue(strDownGroupXPath); }
            set { base.setValue(strDownGroupXPath, value); }
        }
        public string strAuthorListDownUser
        {
            get { return base.getValue(strDownUserXPath); }
            set { base.setValue(strDownUserXPath, value); }
        }
        /// <summary>
        /// author ID list
        /// </summary>
        public ArrayList arrAuthorIDList
        {
            get
            {
                // The list is cleared and rebuilt from the XML on every get, and the same
                // ArrayList instance is returned each time. A list obtained earlier is therefore
                // emptied and refilled by the next get.
                _arrAuthorIDList.Clear();

                XmlNodeList xNodeList = base.getXmlNodes(strAuthorIDXPath);
                foreach (XmlNode xNode in xNodeList)
                {
                    CfgWfAuthorID cfgAuthor = new CfgWfAuthorID();
                    XmlNodeList xList = xNode.ChildNodes;
                    foreach (XmlNode xItem in xList)
                    {
                        // Children are matched by name when String.Compare returns 0. Unknown
                        // children are skipped, a repeated tag overwrites the earlier value, and a
                        // field whose tag is absent keeps whatever CfgWfAuthorID gives it.
                        if (String.Compare(xItem.Name, strTagId) == 0)
                        {
                            cfgAuthor.strId = xItem.InnerText;
                        }
                        else if (String.Compare(xItem.Name, strTagPriority) == 0)
                        {
                            UInt32 uiValue;

                            // Text that is not a valid unsigned 32-bit number falls back to
                            // Int32.MaxValue, which is stored as 2147483647. Examples are "-1",
                            // "abc" or an empty element.
                            if (!UInt32.TryParse(xItem.InnerText, out uiValue))
                            {
                                uiValue = Int32.MaxValue;
                            }

                            cfgAuthor.uiPriority = uiValue;
                        }
                        else if (String.Compare(xItem.Name, strTagTransferToDevice) == 0)
                        {
                            UInt32 uiValue;

                            // Uses the same fallback as Priority, so an unparseable
                            // TransferToDevice becomes 2147483647.
                            if (!UInt32.TryParse(xItem.InnerText, out uiValue))
                            {
                                uiValue = Int32.MaxValue;
                            }

                            cfgAuthor.uiTransferToDevice = uiValue;
                        }
                        else if (String.Compare(xItem.Name, strTagNotification) == 0)
                        {
                            UInt32 uiValue;

                            // Uses the same fallback as Priority, so an unparseable Notification
                            // becomes 2147483647.
                            if (!UInt32.TryParse(xItem.InnerText, out uiValue))
                            {
                                uiValue = Int32.MaxValue;
                            }

                            cfgAuthor.uiNotification = uiValue;
                        }
                    }
                    // One object is added per AuthorID element, in document order, even when none
                    // of its children matched.
                    _arrAuthorIDList.Add(cfgAuthor);
                }
                return _arrAuthorIDList;
            }
            set
            {
                // The caller's list becomes the cache itself, so the next get clears and refills
                // that very list object.
                _arrAuthorIDList = value;

                // If getXmlNode returns null here, reading OwnerDocument throws
                // NullReferenceException, so the AuthorIDList node must exist before this setter
                // runs.
                XmlNode xNode = base.getXmlNode(strAuthorIDListXPath);
                // The document is taken before removeChild, which receives xNode by ref and so may
                // change which node the variable holds.
                XmlDocument xDoc = xNode.OwnerDocument;
                base.removeChild(ref xNode);
                // The foreach casts each item to CfgWfAuthorID, so an item of another type throws
                // InvalidCastException. Each entry is appended to xNode before its four children
                // are filled in.
                foreach (CfgWfAuthorID cfgAuthor in _arrAuthorIDList)
                {
                    XmlElement eleAuthor = xDoc.CreateElement(strTagAuthorID);
                    xNode.AppendChild(eleAuthor);
                    XmlElement elementId = xDoc.CreateElement(strTagId);
                    elementId.InnerText = cfgAuthor.strId;
                    eleAuthor.AppendChild(elementId);
                    XmlElement elementPriority = xDoc.CreateElement(strTagPriority);
                    // Numbers are written as decimal text, so a priority that fell back to
                    // 2147483647 on read is written back as "2147483647".
                    elementPriority.InnerText = cfgAuthor.uiPriority.ToString();
                    eleAuthor.AppendChild(elementPriority);
                    XmlElement elementTransferToDevice = xDoc.CreateElement(strTagTransferToDevice);
                    elementTransferToDevice.InnerText = cfgAuthor.uiTransferToDevice.ToString();
                    eleAuthor.AppendChild(elementTransferToDevice);
                    XmlElement elementNotification = xDoc.CreateElement(strTagNotification);
                    elementNotification.InnerText = cfgAuthor.uiNotification.ToString();
                    eleAuthor.AppendChild(elementNotification);
                }
                // Stores the rebuilt node back at the AuthorIDList path once every entry has been
                // appended.
                base.setXmlNode(strAuthorIDListXPath, xNode);
            }
        }

        /// <summary>
        /// This is the backing list for arrAuthorIDList, and every get of that property clears and
        /// refills it.
        /// </summary>
        private ArrayList _arrAuthorIDList = new ArrayList();

        /// <summary>
        /// Only passes the document to CfgElementBase, against which the relative XPaths above are
        /// resolved.
        /// </summary>
        public CfgWfAuthor(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }

        /// <summary>
        /// ValueTableを返します
        /// </summary>
        /// <returns>valuetable</returns>
        protected override System.Collections.Hashtable GetApplyItems()
        {
            // Only the five group properties are listed, each paired with a check-style name, and
            // the User properties are not in the table. Keys must match property names exactly and
            // be unique, because Hashtable.Add throws on a duplicate.
            Hashtable hash = new Hashtable();
            hash.Add("strAuthorListAddGroup", "chkAdd");
            hash.Add("strAuthorListModifyGroup", "chkModify");
            hash.Add("strAuthorListRemoveGroup", "chkRemove");
            hash.Add("strAuthorListUpGroup", "chkUp");
            hash.Add("strAuthorListDownGroup", "chkDown");
            return hash;
        }

        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // The lvwAuthor list merge runs before the base merge. The base result is discarded,
            // and true is returned whenever neither call throws.
            OptionMergeList.ExecList("lvwAuthor", this, oSrc, masterKey);
            base.ApplyMerge(oSrc, masterKey);
            return true;
        }
    }
}
