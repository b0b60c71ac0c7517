/*
 * Maps the recorder button assignments stored under /Element/ButtonList to a list of
 * CfgDvButtonAssign objects and back. Reading walks each Button node, taking id, shift and ctrl
 * from attributes and FeatureName and Command from child elements. Writing clears the ButtonList
 * node through the base helper, builds one Button element per list entry and stores the node back
 * with setXmlNode. The _arrButtonList field holds the last list read or written, while the XML
 * document stays the record.
 */
using System;
using System.Xml;
using System.Collections;

namespace OptionManagement
{
    /// <summary>
    /// DR Global設定を表すクラス
    /// </summary>
    public class CfgDvElmtDRGlobal : CfgDvElement
    {
        /// <summary>
        /// ButtonListのパス
        /// </summary>
        private const String strButtonListXPath = "/Element/ButtonList";
        /// <summary>
        /// ButtonのXPATH
        /// </summary>
        private const String strButtonXPath = "/Element/ButtonList/Button";
        /// <summary>
        /// ButtonのXPATHのTag
        /// </summary>
        private const String strTagButton = "Button";
        /// <summary>
        /// ボタンのIDを表す属性
        /// </summary>
        private const String strxAttributeId = "id";
        /// <summary>
        /// ボタンのSHIFTを表す属性
        /// </summary>
        private const String strxAttributeShift = "shift";
        /// <summary>
        /// ボタンのCTRLを表す属性
        /// </summary>
        private const String strxAttributeCtrl = "ctrl";
        /// <summary>
        /// フィーチャー名を表すタグ
        /// </summary>
        private const String strTagFeatureName = "FeatureName";
        /// <summary>
        /// コマンドを表すタグ
        /// </summary>
        private const String strTagCommand = "Command";
        /// <summary>
        /// ボタンの種類を表す属性
        /// </summary>
        private const String strxAttributeType = "type";
        /// <summary>
        /// レコーダーのボタン割付情報
        /// </summary>
        private ArrayList _arrButtonList = new ArrayList();
        /// <summary>
        /// レコーダーのボタン割付情報を得る
        /// </summary>
        public ArrayList arrButtonList
        {
            get
            {
                // The same list object is cleared and refilled on every read, so a reference kept
                // from an earlier read shows the latest read's contents.
                this._arrButtonList.Clear();
                XmlNodeList xmlNodeList = getXmlNodes(strButtonXPath);

                foreach (XmlNode xmlButtonListNode in xmlNodeList)
                {
                    CfgDvButtonAssign oButton = new CfgDvButtonAssign();
                    uint uiValue;
                    XmlAttributeCollection attRows = xmlButtonListNode.Attributes;
                    // Attributes are matched by exact, case-sensitive name; any other attribute is
                    // ignored, and a missing one leaves that field at the value a new
                    // CfgDvButtonAssign starts with.
                    foreach (XmlAttribute itemRows in attRows)
                    {
                        if (String.Compare(itemRows.Name, strxAttributeShift) == 0)
                        {
                            if (!uint.TryParse(itemRows.Value, out uiValue))
                            {
                                // Fallback when the text is not a valid uint: "abc", "-1" or an
                                // empty value all fail TryParse and store 2147483647.
                                uiValue = 2147483647;
                            }
                            oButton.uiShift = uiValue;
                        }
                        else if (String.Compare(itemRows.Name, strxAttributeId) == 0)
                        {
                            if (!uint.TryParse(itemRows.Value, out uiValue))
                            {
                                uiValue = 2147483647;
                            }
                            oButton.uiId = uiValue;
                        }
                        else if (String.Compare(itemRows.Name, strxAttributeCtrl) == 0)
                        {
                            if (!uint.TryParse(itemRows.Value, out uiValue))
                            {
                                uiValue = 2147483647;
                            }
                            oButton.uiCtrl = uiValue;
                        }
                    }
                    // FeatureName is taken as raw inner text, while Command goes through the same
                    // uint parse and 2147483647 fallback as the attributes.
                    XmlNodeList childNodes = xmlButtonListNode.ChildNodes;
                    if (childNodes != null)
                    {
                        foreach (XmlNode xmlChildNode in childNodes)
                        {
                            if (String.Compare(xmlChildNode.Name, strTagFeatureName) == 0)
                            {
                                oButton.strFeatureName = xmlChildNode.InnerText;
                            }
                            else if (String.Compare(xmlChildNode.Name, strTagCommand) == 0)
                            {
                                if (!uint.TryParse(xmlChildNode.InnerText, out uiValue))
                                {
                                    uiValue = 2147483647;
                                }
                                oButton.uiCommand = uiValue;
                            }
                        } //フィーチャー情報検索ループ終わり。
                        // The entry is added inside the childNodes check, so Button nodes yield
                        // entries in document order.
                        this._arrButtonList.Add(oButton);
                    }
                }
                return this._arrButtonList;
            }
            set
            {
                // The caller's list object becomes the stored field, so later changes to that list
                // also change what this field holds.
                this._arrButtonList = value;

                XmlElement xmlButtonElement;
                XmlElement xmlFeatureNameElement;
                XmlElement xmlCommandElement;
                XmlAttribute xmlAttId;
                XmlAttribute xmlAttShift;
                XmlAttribute xmlAttCtrl;

                XmlNode xmlButtonParentNode = base.getXmlNode(strButtonListXPath);
                // The owner document is taken before removeChild, which gets the node by ref and
                // so may replace the variable.
                XmlDocument xmlDoc = xmlButtonParentNode.OwnerDocument;
                base.removeChild(ref xmlButtonParentNode);

                // The foreach casts each entry to CfgDvButtonAssign, so a list holding any other
                // type throws InvalidCastException partway through the rebuild.
                foreach (CfgDvButtonAssign oButton in this._arrButtonList)
                {
                    /* Buttonタグ属性情報の作成とボタン割付情報の作成 */
                    xmlButtonElement = xmlDoc.CreateElement(strTagButton);
                    // New elements come from the parent's own document because XmlNode.AppendChild
                    // throws when a node was created by a different document.
                    xmlButtonParentNode.AppendChild(xmlButtonElement);

                    xmlAttId = xmlDoc.CreateAttribute(strxAttributeId);
                    // Numbers are written with ToString, so a button read with the 2147483647
                    // fallback is written back as that number.
                    xmlAttId.InnerText = oButton.uiId.ToString();
                    xmlButtonElement.SetAttributeNode(xmlAttId);

                    xmlAttShift = xmlDoc.CreateAttribute(strxAttributeShift);
                    xmlAttShift.InnerText = oButton.uiShift.ToString();
                    xmlButtonElement.SetAttributeNode(xmlAttShift);

                    xmlAttCtrl = xmlDoc.CreateAttribute(strxAttributeCtrl);
                    xmlAttCtrl.InnerText = oButton.uiCtrl.ToString();
                    xmlButtonElement.SetAttributeNode(xmlAttCtrl);

                    /* ボタン名割付情報の作成 */
                    xmlFeatureNameElement = xmlDoc.CreateElement(strTagFeatureName);
                    xmlFeatureNameElement.InnerText = oButton.strFeatureName;
                    xmlButtonElement.AppendChild(xmlFeatureNameElement);

                    /* ボタンコマンド割付情報の作成 */
                    xmlCommandElement = xmlDoc.CreateElement(strTagCommand);
                    xmlCommandElement.InnerText = oButton.uiCommand.ToString();
                    xmlButtonElement.AppendChild(xmlCommandElement);
                }
                // Stores the rebuilt ButtonList node at its XPath; each Button carries id, shift
                // and ctrl attributes followed by FeatureName and Command children.
                base.setXmlNode(strButtonListXPath, xmlButtonParentNode);
            }
        }
        /// <summary>
        /// CfgDvElmtDRGlobalクラスのコンストラクタ
        /// </summary>
        /// <param name="xmlDoc">XMLドキュメント</param>
        public CfgDvElmtDRGlobal(XmlDocument xmlDoc) : base(xmlDoc) { }
    }
}
