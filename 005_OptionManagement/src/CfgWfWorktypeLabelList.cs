/*
 * Configuration element that holds an ArrayList of labels and hands merging to
 * OptionMergeList.ExecList under the "lvwItemLabel" key.
 */
using System.Xml;
using System.Collections;

namespace OptionManagement
{
    public class CfgWfWorktypeLabelList : CfgElementBase
    {
        /// <summary>
        /// The setter stores the given reference itself, without copying the list.
        /// </summary>
        private ArrayList _arrOptionItemLabelList;

        public ArrayList arrOptionItemLabelList
        {
            get { return this._arrOptionItemLabelList; }
            set { this._arrOptionItemLabelList = value; }
        }

        public CfgWfWorktypeLabelList(XmlDocument xmlDoc) : base(xmlDoc)
        {
        }

        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            return OptionMergeList.ExecList("lvwItemLabel", this, oSrc, masterKey);
        }


    }

}
