/*
 * Presents a list view's sort settings and its per-column entries, stored under a wrapped element,
 * as properties. The sort target is text and the sort order is a uint, both under sort_info.
 * cntItems turns each child of items into a UsrWcMainWindowListItem keyed by the child's element
 * name, and its setter rebuilds the items children from such a table.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    public class UsrWcMainWindowListView : XmlRefData
    {

        /// <summary>
        ///  sort_info/targetアクセス用 XPath
        /// </summary>
        private const string strTargetXPath =
                                    @"sort_info/target";

        /// <summary>
        ///  sort_info/orderアクセス用 XPath
        /// </summary>
        private const string strOrderXPath =
                                    @"sort_info/order";

        /// <summary>
        ///  itemsアクセス用 XPath
        /// </summary>
        private const string strItamXPath =
                                    @"items";

        /// <summary>
        /// These attribute and element names are shared by the getter and setter of cntItems, so
        /// both sides read and write the same layout.
        /// </summary>
        private const string strEnable = "enabled";
        private const string strOrder = "order";
        private const string strWidth = "width";
        private const string strFilter = "filter";
        private const string strKind = "kind";
        private const string strSpecify = "specify";

        /// <summary>
        /// 指定情報
        /// </summary>
        public string strSortInfoTarget
        {
            get { return getValue(strTargetXPath); }
            set { setValue(strTargetXPath, value.ToString()); }
        }

        /// <summary>
        /// 順序 
        /// </summary>
        public uint uiSortInfoOrder
        {
            get { return getUintValue(strOrderXPath); }
            set { setValue(strOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Each entry has the expected shape &lt;name enabled order width&gt;&lt;filter
        /// enabled&gt;&lt;kind&gt;…&lt;/kind&gt;&lt;specify&gt;…&lt;/specify&gt;&lt;/filter&gt;&lt;/name&gt;.
        /// </summary>
        public Hashtable cntItems
        {
            get
            {
                // A fresh table is built on every read, so edits to it reach the XML only when it
                // is assigned back; Hashtable.Add below throws ArgumentException if two children
                // of items share an element name.
                Hashtable items = new Hashtable();

                XmlNode xmlNodeTop;

                xmlNodeTop = getXmlNode(strItamXPath);

                string strVal;
                UsrWcMainWindowListItem item;


                // index
                foreach (XmlNode xmlNode in xmlNodeTop.ChildNodes)
                {
                    // Each child of items becomes one entry. A missing or empty attribute leaves
                    // that field at the UsrWcMainWindowListItem default, while non-numeric text
                    // makes uint.Parse throw FormatException.
                    item = new UsrWcMainWindowListItem();
                    // enabled
                    strVal = getAttValue(xmlNode, strEnable);
                    if (string.IsNullOrEmpty(strVal) != true)
                    {
                        item.uiEnabled = uint.Parse(strVal);
                    }
                    // order
                    strVal = getAttValue(xmlNode, strOrder);
                    if (string.IsNullOrEmpty(strVal) != true)
                    {
                        item.uiOrder = uint.Parse(strVal);
                    }
                    // width
                    strVal = getAttValue(xmlNode, strWidth);
                    if (string.IsNullOrEmpty(strVal) != true)
                    {
                        item.uiWidth = uint.Parse(strVal);
                    }

                    // sub
                    XmlNode xmlNodeSub;

                    // filter
                    xmlNodeSub = xmlNode.FirstChild;
                    // Sub-elements are picked by position, not by name: the first child of the
                    // entry is taken as the filter.
                    strVal = getAttValue(xmlNodeSub, strEnable);
                    if (string.IsNullOrEmpty(strVal) != true)
                    {
                        item.uiFilter = uint.Parse(strVal);
                    }

                    // kind
                    XmlNode xmlNodeKind;
                    // kind is the filter's first child and specify its last child, so a filter
                    // with a single child gives the same text for both.
                    xmlNodeKind = xmlNodeSub.FirstChild;
                    item.strKind = xmlNodeKind.InnerText;

                    // specify
                    XmlNode xmlNodeSpecify;
                    xmlNodeSpecify = xmlNodeSub.LastChild;
                    item.strSpecify = xmlNodeSpecify.InnerText;

                    // add
                    items.Add(xmlNode.Name, item);

                }

                return items;
            }
            set 
            {

                Hashtable items = new Hashtable();
                items = value;

                XmlNode xmlNodeTop;

                // All existing children of items are removed first, so entries missing from the
                // assigned table disappear from the XML; the rebuilt node is then stored back
                // through setXmlNode under the same path.
                xmlNodeTop = getXmlNode(strItamXPath);
                XmlDocument xmlDoc = xmlNodeTop.OwnerDocument;

                // items 子要素をクリーンアップ
                removeChild(ref xmlNodeTop);

                // index
                XmlElement xmlElmIndex, xmlElmFilter;
                XmlElement xmlElmKind, xmlElmSpecify;

                IDictionaryEnumerator it = items.GetEnumerator();
                // Entries are appended in Hashtable enumeration order, which follows neither key
                // nor insertion order, so element position carries no meaning and the order
                // attribute records the sequence.
                while (it.MoveNext())
                {
                    string strIndex = (string)it.Key;
                    // Keys must be strings because each key is cast and used as an element name.
                    // For example, key "col1" with enabled 1, order 2, width 100, filter 0, kind
                    // "k" and specify "s" produces <col1 enabled="1" order="2" width="100"><filter
                    // enabled="0"><kind>k</kind><specify>s</specify></filter></col1>.
                    UsrWcMainWindowListItem item = (UsrWcMainWindowListItem)it.Value;


                    // index
                    xmlElmIndex = xmlDoc.CreateElement(strIndex);
                    // enabled
                    xmlElmIndex.SetAttribute(strEnable, item.uiEnabled.ToString());
                    // order
                    xmlElmIndex.SetAttribute(strOrder, item.uiOrder.ToString());
                    // width
                    xmlElmIndex.SetAttribute(strWidth, item.uiWidth.ToString());
                    // add
                    xmlNodeTop.AppendChild(xmlElmIndex);

                    // sub

                    // filter
                    xmlElmFilter = xmlDoc.CreateElement(strFilter);
                    // enabled
                    xmlElmFilter.SetAttribute(strEnable, item.uiFilter.ToString());
                    // add
                    xmlElmIndex.AppendChild(xmlElmFilter);

                    // kind
                    xmlElmKind = xmlDoc.CreateElement(strKind);
                    xmlElmKind.InnerText = item.strKind;
                    xmlElmFilter.AppendChild(xmlElmKind);

                    // specify
                    xmlElmSpecify = xmlDoc.CreateElement(strSpecify);
                    xmlElmSpecify.InnerText = item.strSpecify;
                    xmlElmFilter.AppendChild(xmlElmSpecify);
                }

                // update
                setXmlNode(strItamXPath, xmlNodeTop);
            
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UsrWcMainWindowListView(XmlNode xmlNode)
            : base(xmlNode)
        {
        }

    }
}
