/*
 * Exposes the device detector's auto-start settings from an XML options document as typed
 * properties. Each property reads or writes one XPath through helpers inherited from
 * CfgElementBase. The application list is different: every read rebuilds it as CfgMnApplication
 * objects from the Application elements, and every set writes it back as newly created elements.
 * GetApplyItems and ApplyMerge connect the class to the base class's merge, and ApplyMerge runs
 * the application list through OptionMergeList before the base merge.
 */
using System;
using System.Collections;
using System.Xml;
using OptionManagement;

namespace OptionManagement
{
    /// <summary>
    /// デバイス検出自動起動
    /// </summary>
    public class CfgMnDeviceDetector : CfgElementBase
    {
        #region XMLのパス

        /// <summary>
        /// デバイス検出自動起動 // 自動起動
        /// </summary>
        private const string strAutoStartXPath =
            "/DeviceDetector/AutoStart/ApplicationAutoStart";

        /// <summary>
        /// デバイス検出自動起動 // 自動起動 // グループ
        /// </summary>
        private const string strAutoStartGroupXPath =
            "/DeviceDetector/AutoStart/@group";

        /// <summary>
        /// デバイス検出自動起動 // 自動起動 // ユーザ
        /// </summary>
        private const string strAutoStartUserXPath =
            "/DeviceDetector/AutoStart/@fixed";

        /// <summary>
        /// 起動アプリケーションリスト
        /// </summary>
        private const string strAppliXPath =
            "/DeviceDetector/AutoStart/ApplicationList/Application";

        /// <summary>
        /// 起動アプリケーションリスト
        /// </summary>
        private const string strAppliListXPath =
            "/DeviceDetector/AutoStart/ApplicationList";
        /// <summary>
        /// デバイス検出自動起動 // リスト タグ
        /// </summary>
        private const string strTagApplication =
             "Application";

        /// <summary>
        /// アプリケーションタグ
        /// </summary>
        private const string strTagName =
             "Name";

        /// <summary>
        ///  デバイス検出自動起動 // リスト オーダーのタグ
        /// </summary>
        private const string strTagOrder =
            "Order";

        #endregion

        /// <summary>
        /// デバイス検出自動起動 // 自動起動
        /// (0:使用しない,1:使用する)
        /// </summary>
        public UInt32 uiAutoStart
        {
            get { return getUintValue(strAutoStartXPath); }
            set { setValue(strAutoStartXPath, value.ToString()); }
        }

        /// <summary>
        /// デバイス検出自動起動 // 自動起動 // グループ
        /// (SJISでXMLテキスト) 
        /// </summary>
        public String strAutoStartGroup
        {
            // The XPath ends in @group, so this property reads and writes an attribute of the
            // AutoStart element, not a child element.
            get { return getValue(strAutoStartGroupXPath); }
            set { setValue(strAutoStartGroupXPath, value); }
        }

        /// <summary>
        /// デバイス検出自動起動 // 自動起動 // ユーザ
        /// (SJISでXMLテキスト)
        /// </summary>
        public String strAutoStartUser
        {
            // This is the @fixed attribute of the same AutoStart element that holds @group.
            get { return getValue(strAutoStartUserXPath); }
            set { setValue(strAutoStartUserXPath, value); }
        }

        /// <summary>
        ///  自動起動アプリリスト // 自動起動アプリケーションリスト
        /// </summary>
        public ArrayList cntAppilcation
        {
            get
            {
                // Each read empties and refills the same list object instead of allocating a new
                // one, so a list reference taken from an earlier read now holds this read's
                // contents.
                _cntAppilcation.Clear();

                // Each Application element under ApplicationList becomes one CfgMnApplication, in
                // document order; if there are no such elements, the result is an empty list.
                XmlNodeList cntAppli = getXmlNodes(strAppliXPath);

                foreach (XmlNode rad in cntAppli)
                {
                    CfgMnApplication App = new CfgMnApplication();
 
                    XmlNodeList AppProps = rad.ChildNodes;
                    // Only children named exactly Name or Order are read (ordinal, case-sensitive
                    // comparison) and other children are ignored; if a tag is missing, that field
                    // keeps whatever the new object holds.
                    foreach (XmlNode prop in AppProps)
                    {
                        if (string.Compare(prop.Name, strTagName) == 0)
                        {
                            UInt32 name;
                            // TryParse rejects empty text, signed text such as "-1", non-digits
                            // and values above 4294967295, and each of these stores 0x7FFFFFFF
                            // instead of throwing; for example, "abc" gives 0x7FFFFFFF and "3"
                            // gives 3.
                            if (!UInt32.TryParse(prop.InnerText, out name))
                            {
                                name = 0x7FFFFFFF;
                            }
                            
                            App.uiName = name;
                        }
                        else if (string.Compare(prop.Name, strTagOrder) == 0)
                        {
                            UInt32 order;
                            // Order text uses the same fallback: text that cannot be parsed
                            // becomes 0x7FFFFFFF.
                            if (!UInt32.TryParse(prop.InnerText, out order))
                            {
                                order = 0x7FFFFFFF;
                            }
                            
                            App.uiOrder = order;
                        }
                    }
                    
                    _cntAppilcation.Add(App);
                }

                return _cntAppilcation;
            }
            set
            {
                // The list passed in is kept as the backing field itself; no copy is made.
                _cntAppilcation = value;

                // The ApplicationList node must exist, because its OwnerDocument is used to create
                // the new elements so that they belong to that document.
                XmlNode appliNodeList = getXmlNode(strAppliListXPath);
                XmlDocument doc = appliNodeList.OwnerDocument;

                // removeChild processes the list node before the loop, so the Application elements
                // below are appended only after that call.
                removeChild(ref appliNodeList);

                // Elements are written in list order, each as Application with a Name child and
                // then an Order child holding decimal text, which is the shape the getter parses.
                foreach (CfgMnApplication App in _cntAppilcation)
                {
                    XmlElement rNode = doc.CreateElement(strTagApplication);
                    appliNodeList.AppendChild(rNode);

                    XmlElement radProperty = doc.CreateElement(strTagName);
                    radProperty.InnerText = App.uiName.ToString();
                    rNode.AppendChild(radProperty);

                    radProperty = doc.CreateElement(strTagOrder);
                    radProperty.InnerText = App.uiOrder.ToString();
                    rNode.AppendChild(radProperty);
                }

                // The rebuilt node is passed back at the same XPath it was read from.
                setXmlNode(strAppliListXPath, appliNodeList);
            }
        }

        /// <summary>
        /// リストアイテムを含むArrayList
        /// </summary>
        private ArrayList _cntAppilcation = new ArrayList();

        public CfgMnDeviceDetector(XmlDocument xmlDoc) :
            base(xmlDoc)
        {
        }
        /// <summary>
        /// applyに含まれるタグのリストを作成
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetApplyItems()
        {
            // Keys are property names of this class, and each is paired with a second key string.
            // Hashtable.Add throws on a duplicate key, so each property can be listed only once.
            Hashtable applyHashTable = new Hashtable();

            applyHashTable.Add("strAutoStartGroup", "chkAutomaticStartLock");
            applyHashTable.Add("uiAutoStart", "chkEnableAuto");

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
            // The list merge under lstApplication runs first, and the base merge's result is what
            // this method returns.
            OptionMergeList.ExecList("lstApplication", this, oSrc, masterKey);

            return base.ApplyMerge(oSrc, masterKey);
        }
    }
}
