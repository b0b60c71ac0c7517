/*
 * Parses the receive settings XML rooted at /Receive: notification, overdue transcription, file
 * rename with its format list and separator, and a per-module received-item section with email,
 * FTP and an extension list. The constructor picks that section's element name from the module
 * type and builds its XPaths once, so those properties depend on the type passed in. Scalar
 * properties go through the inherited getValue, getUintValue and setValue calls. The extension
 * list and the rename formats are rebuilt as object lists on every read and written by clearing
 * and refilling the children of their list node. ApplyMerge runs the list merge, copies this
 * object's extensions that oSrc lacks into oSrc when this list is longer, then hands off to the
 * base merge.
 */
using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// '—ÂMŽû“æÝ’è‚Ì‰ðÍƒNƒ‰ƒX
    /// </summary>
    public class CfgWfReceive : CfgElementBase
    {
        #region XMLƒ^ƒO(ŒÅ’è•
        // —ÂMHó•ñ”Ô’n
        private const string strTagReceive = "/Receive/";
        /// <summary>
        /// Fixed paths for the notification, overdue and rename sections; unlike the received-item
        /// paths they do not depend on the module type.
        /// </summary>
        private const string strNotificationXPath = "/Receive/Notification/Enable";
        private const string strNotificationGroupXPath = "/Receive/Notification/@group";
        private const string strNotificationUserXPath = "/Receive/Notification/@fixed";
        private const string strNotificationSoundXPath = "/Receive/Notification/Sound";
        private const string strNotificationSoundFileXPath = "/Receive/Notification/SoundFile";
        private const string strNotificationPopupXPath = "/Receive/Notification/Popup";
        // ”—ƒOƒŠ’Ê’m
        private const string strOverdueTranscriptionXPath = "/Receive/OverdueTranscription/ChangeColor";
        private const string strOverdueTranscriptionGroupXPath = "/Receive/OverdueTranscription/@group";
        private const string strOverdueTranscriptionUserXPath = "/Receive/OverdueTranscription/@fixed";
        private const string strOverdueTranscriptionHoursXPath = "/Receive/OverdueTranscription/Hours";
        // —ÂMƒtƒ@ƒCƒ‹–¼‚Ì•ÏX
        private const string strRenameXPath = "/Receive/Rename/Enable";
        private const string strRenameGroupXPath = "/Receive/Rename/@group";
        private const string strRenameUserXPath = "/Receive/Rename/@fixed";
        /// <summary>
        /// The rename formats live under FormatList2; the setter rebuilds that node and the getter
        /// reads its Format children.
        /// </summary>
        private const string strRenameFormatListXPath = "/Receive/Rename/FormatList2";
        private const string strRenameFormatXPath = "/Receive/Rename/FormatList2/Format";
        private const string strRenameFormatSeparatorXPath = "/Receive/Rename/Separator";

        private const string strTagRenameFormat = "Format";
        private const string strxAttributeEnable = "enable";
        private const string strxAttributeType  = "type";
        private const string strxAttributeOrder = "order";


        // Šg’£Žq—p
        private const string strTagExtensionListName = "Extension";
        private const string strxAttributeExtensionListEnable = "enable";
        #endregion

        #region XMLƒ^ƒO(—ÂM
        /// <summary>
        /// Set once in the constructor; only typeDM and typeTM choose an element name.
        /// </summary>
        private ModuleType _emType;				// ƒAƒvƒŠƒP[ƒVƒ‡ƒ“ŽííÊ

        /// <summary>
        /// Built once by the constructor from the module type and null before it runs.
        /// </summary>
        private string strReceivedDocumentGroupXPath;
        private string strReceivedDocumentUserXPath;
        private string strReceivedDocumentEmailXPath;
        private string strReceivedDocumentFTPXPath;
        private string strReceivedDocumentExtensionListXPath;
        private string strReceivedDocumentExtensionXPath;


        #endregion

        #region •ÏX•s‰Â
        public string strReceivedDocumentGroup
        {
            get { return getValue(strReceivedDocumentGroupXPath); }
            set { setValue(strReceivedDocumentGroupXPath,value); }
        }

        public string strReceivedDocumentUser
        {
            get { return getValue(strReceivedDocumentUserXPath); }
            set { setValue(strReceivedDocumentUserXPath, value); }
        }
        #endregion

        #region •ÏX‰Â--š‚Q‚T‚O•ª‰½‚©‚Å“Ç‚Ý‚ÍÄÀ°ÄÞÄÞ(—ÂM
        /// <summary>
        /// Backing list for cntReceivedDocumentExtensionList, cleared and refilled on each read and
        /// replaced by the setter.
        /// </summary>
        private ArrayList _cntReceivedDocumentExtensionList = new ArrayList();

        /// <summary>
        /// —ÂM”—Ê’Ê’m
        /// </summary>
        public uint uiReceivedDocumentEmail
        {
            // The path is the module-specific Email element, such as
            // /Receive/ReceivedDocument/Email for typeDM.
            get { return getUintValue(strReceivedDocumentEmailXPath); }
            set { setValue(strReceivedDocumentEmailXPath, value.ToString()); }
        }

        /// <summary>
        /// —ÂMFTPƒAƒbƒvƒ[ƒh
        /// </summary>
        public uint uiReceivedDocumentFTP
        {
            get { return getUintValue(strReceivedDocumentFTPXPath); }
            set { setValue(strReceivedDocumentFTPXPath, value.ToString()); }
        }

        /// <summary>
        /// Šg’£Žq—pDicƒŠƒXƒg
        /// </summary>
        public ArrayList cntReceivedDocumentExtensionList
        {
            get
            {
                // Clearing the same instance means a list returned earlier, or passed to the
                // setter, is emptied and rebuilt here.
                _cntReceivedDocumentExtensionList.Clear();

                XmlNodeList cntNode = getXmlNodes(strReceivedDocumentExtensionXPath);
                	
                foreach (XmlNode elmNode in cntNode)
                {
                    // elementƒm[ƒh‚Ìî•ñ‚ð’Ç‰Á‚·‚é
                    CfgWfExtension info = new CfgWfExtension();
                    // The name check guards only the field copy; an entry is added for every node
                    // either way, and since the XPath selects only Extension elements every node
                    // passes.
                    if (string.Compare(elmNode.Name, strTagExtensionListName) == 0)
                    {
                        // The extension text comes from the element content, so <Extension
                        // enable="1">wav</Extension> gives strName "wav" and uiEnable 1.
                        info.strName = elmNode.InnerText;
                        XmlAttributeCollection attrColl = elmNode.Attributes;
                        foreach (XmlAttribute attr in attrColl)
                        {
                            if (string.Compare(attr.Name, strxAttributeExtensionListEnable) == 0)
                            {
                                // attribute
                                uint k;
                                // An enable value that is not a uint becomes int.MaxValue,
                                // 2147483647.
                                if (!uint.TryParse(attr.Value, out k))
                                {
                                    k = int.MaxValue;
                                }
                                info.uiEnable = k;
                            }
                        }
                    }

                    _cntReceivedDocumentExtensionList.Add(info);
                }

                return _cntReceivedDocumentExtensionList;
            }

            set
            {
                // The caller's list becomes the backing list, so the next read clears and refills
                // that object.
                _cntReceivedDocumentExtensionList = value;

                // node‚ÆAttribute‚ðì¬‚·‚é
                XmlElement extListElement;
                // ExtensionList must exist, because its OwnerDocument is dereferenced next and a
                // null node would throw; removeChild is then applied to it before new children are
                // added.
                XmlAttribute extEnableAttribute;

                // Šg’£Žq‚Ì’s‚ÌXmlNode‚Ì‚Ý‚ðŽæ“¾•Û‘¶
                XmlNode node = getXmlNode(strReceivedDocumentExtensionListXPath);
                // Document‚ðŽæ“¾
                XmlDocument xmlDoc = node.OwnerDocument;
                // Šg’£ŽqExtensionƒGƒƒƒ“ƒgŒQ‚ðŽè“®‚Å‚·‚×‚ÄíœB
                removeChild(ref node);

                // Each entry is cast to CfgWfExtension and written as one Extension element, in
                // list order, whose text is the name and whose enable attribute is the number.
                foreach (CfgWfExtension info in _cntReceivedDocumentExtensionList)
                {
                    // Extension
                    //=========================================
                    // <Extension>elem</Extension>
                    extListElement = xmlDoc.CreateElement(strTagExtensionListName);
                    extListElement.InnerText = info.strName;
                    node.AppendChild(extListElement);

                    // attribute enable
                    //=========================================
                    // <Extension enable=’’>elem</Extension>
                    extEnableAttribute = xmlDoc.CreateAttribute(strxAttributeExtensionListEnable);
                    extEnableAttribute.InnerText = info.uiEnable.ToString();
                    extListElement.SetAttributeNode(extEnableAttribute);
                }

                // setXmlNode‚Ég’£ŽqExtension—v‘f‚ÌÛ‘¶B
                setXmlNode(strReceivedDocumentExtensionListXPath, node);

            }
        }
        #endregion

        #region ƒvƒƒpƒeƒB(—ÂMHó•ñ”Ô’n
        /// <summary>
        /// —ÂMHó•ñ”Ô’n’Ê’m
        /// </summary>
        private uint uiNotification
        {
            // The notification properties are private and read or write fixed paths under
            // /Receive/Notification.
            get { return getUintValue(strNotificationXPath); }
            set { setValue(strNotificationXPath, value.ToString()); }
        }

        /// <summary>
        /// –Ê
        /// </summary>
        private string strNotificationGroup
        {
            get { return getValue(strNotificationGroupXPath); }
            set { setValue(strNotificationGroupXPath, value); }
        }
        /// <summary>
        /// ƒ†[ƒU
        /// </summary>
        private string strNotificationUser
        {
            get { return getValue(strNotificationUserXPath); }
            set { setValue(strNotificationUserXPath, value); }
        }

        /// <summary>
        /// “ÇC‰¹‚ðì‚é
        /// </summary>
        private uint uiNotificationSound
        {
            get { return getUintValue(strNotificationSoundXPath); }
            set { setValue(strNotificationSoundXPath, value.ToString()); }
        }

        /// <summary>
        /// “ÇC‰¹‚ðì‚é
        /// </summary>
        private string strNotificationSoundFile
        {
            get { return getValue(strNotificationSoundFileXPath); }
            set { setValue(strNotificationSoundFileXPath, value); }
        }

        /// <summary>
        /// ŒðƒtƒB[ƒh”—Ê‚ÌŒ’”‚ªXXŒÂè“xˆÈã‚É‚È‚Á‚½‚Æ‚«‚Ì’Ê’mî•ñ‚ðƒ|ƒbƒvƒAƒbƒv‚Å’m‚ç‚¹‚é
        /// </summary>
        private uint uiNotificationPopup
        {
            get { return getUintValue(strNotificationPopupXPath); }
            set { setValue(strNotificationPopupXPath, value.ToString()); }
        }
        #endregion


        #region ƒvƒƒpƒeƒB(”—ƒOƒŠ’Ê’m
        /// <summary>
        /// ”—ƒOƒŠ’Ê’m
        /// </summary>
        public uint uiOverdueTranscription
        {
            get { return getUintValue(strOverdueTranscriptionXPath); }
            set { setValue(strOverdueTranscriptionXPath, value.ToString()); }
        }
        
        /// <summary>
        /// –Ê
        /// </summary>
        public string strOverdueTranscriptionGroup
        {
            get { return getValue(strOverdueTranscriptionGroupXPath); }
            set { setValue(strOverdueTranscriptionGroupXPath, value); }
        }

        /// <summary>
        /// ƒ†[ƒU
        /// </summary>
        public string strOverdueTranscriptionUser
        {
            get { return getValue(strOverdueTranscriptionUserXPath); }
            set { setValue(strOverdueTranscriptionUserXPath, value); }
        }

        /// <summary>
        /// ” —………
        /// </summary>
        public uint uiOverdueTranscriptionHours
        {
            // Hours is a uint stored as its decimal text, so 24 is written as "24".
            get { return getUintValue(strOverdueTranscriptionHoursXPath); }
            set { setValue(strOverdueTranscriptionHoursXPath, value.ToString()); }
        }
        #endregion

        #region ƒvƒƒpƒeƒB(—ÂMƒtƒ@ƒCƒ‹–¼‚Ì•ÏX

        /// <summary>
        /// —ÂMƒtƒ@ƒCƒ‹–¼ }ƒoƒbƒ`‚µ‚Ä‚¢‚é‚Æ‚«
        /// </summary>
        public uint uiRename
        {
            get { return getUintValue(strRenameXPath); }
            set { setValue(strRenameXPath, value.ToString()); }
        }

        /// <summary>
        /// –Ê
        /// </summary>
        public string strRenameGroup
        {
            get { return getValue(strRenameGroupXPath); }
            set { setValue(strRenameGroupXPath, value); }
        }

        /// <summary>
        /// ƒ†[ƒU
        /// </summary>
        public string strRenameUser
        {
            get { return getValue(strRenameUserXPath); }
            set { setValue(strRenameUserXPath, value); }
        }
        
        private ArrayList _arrRenameFormat = new ArrayList();

        /// <summary>
        /// —ÂMƒtƒ@ƒCƒ‹”——ñ
        /// </summary>
        public ArrayList arrRenameFormat
        {
            get
            {
                // The cached list is emptied and refilled from FormatList2/Format on every read,
                // one CfgWfRenameFormat per Format element.
                _arrRenameFormat.Clear();

                XmlNodeList cntNode = getXmlNodes(strRenameFormatXPath);

                foreach (XmlNode elmNode in cntNode)
                {
                    // elementƒm[ƒh‚Ìî•ñ‚ð’Ç‰Á‚·‚é
                    CfgWfRenameFormat info = new CfgWfRenameFormat();

                    XmlAttributeCollection attrColl = elmNode.Attributes;
                    // enable and type are matched by name and any other attribute falls to the
                    // last branch and is parsed into uiOrder, so an extra attribute would
                    // overwrite it; <Format enable="1" type="2" order="3"/> gives 1, 2 and 3.
                    foreach (XmlAttribute attr in attrColl)
                    {
                        if (string.Compare(attr.Name, strxAttributeEnable) == 0)
                        {
                            // attribute "enable"
                            uint k;
                            if (!uint.TryParse(attr.Value, out k))
                            {
                                k = int.MaxValue;
                            }
                            info.uiEnable = k;
                        }
                        else if (string.Compare(attr.Name, strxAttributeType) == 0)
                        {
                            // attribute "type"
                            uint j;
                            if (!uint.TryParse(attr.Value, out j))
                            {
                                j = int.MaxValue;
                            }
                            info.uiType = j;
	                    }
                        else
                        {
                            // attribute "order"
                            uint j;
                            // A value that fails to parse becomes int.MaxValue, as for the other
                            // two attributes.
                            if (!uint.TryParse(attr.Value, out j))
                            {
                                j = int.MaxValue;
                            }

                            info.uiOrder = j;
                        }
                    }
                    _arrRenameFormat.Add(info);
                }
                return _arrRenameFormat;
            }

            set
            {
                // Replaces the backing list with the caller's list, which later reads clear and
                // refill.
                _arrRenameFormat = value;

                // node‚ÆAttribute‚ðì¬‚·‚é
                XmlElement formatElement;
                // FormatList2 must already exist, because its OwnerDocument is used before any
                // write; removeChild runs on it before the loop.
                XmlAttribute enableAttribute, typeAttribute, orderAttribute;

                // FormattƒŠƒXƒg‚Ì’s‚ÌXmlNode‚Ì‚Ý‚ðŽæ“¾•Û‘¶
                XmlNode node = getXmlNode(strRenameFormatListXPath);
                // Document‚ðŽæ“¾
                XmlDocument xmlDoc = node.OwnerDocument;
                // FormatƒŠƒXƒg‚ÌXmlNode‚ðŽè“®‚Å‚·‚×‚ÄíœB
                removeChild(ref node);

                // Writes one Format element per entry with enable, type and order attributes in
                // that order; entries must be CfgWfRenameFormat or the foreach cast throws.
                foreach (CfgWfRenameFormat info in _arrRenameFormat)
                {
                    // Format
                    //=========================================
                    // <Format>elem</Format>
                    formatElement = xmlDoc.CreateElement(strTagRenameFormat);
                    node.AppendChild(formatElement);

                    // attribute enable
                    //=========================================
                    // <Format enable=’’/>
                    enableAttribute = xmlDoc.CreateAttribute(strxAttributeEnable);
                    enableAttribute.InnerText = info.uiEnable.ToString();
                    formatElement.SetAttributeNode(enableAttribute);

                    // attribute type
                    //=========================================
                    // <Format type=’’/>
                    typeAttribute = xmlDoc.CreateAttribute(strxAttributeType);
                    typeAttribute.InnerText = info.uiType.ToString();
                    formatElement.SetAttributeNode(typeAttribute);

                    // attribute order 
                    //=========================================
                    // <Format order=’’/>
                    orderAttribute = xmlDoc.CreateAttribute(strxAttributeOrder);
                    orderAttribute.InnerText = info.uiOrder.ToString();
                    formatElement.SetAttributeNode(orderAttribute);
                }

                // setXmlNode‚ÉŒÅ—L—v‘f‚ÌÛ‘¶
                setXmlNode(strRenameFormatListXPath, node);
            }
        }

        /// <summary>
        /// ”—Ší•Ê•¶Žš —ñ‹“
        /// </summary>
        public uint uiRenameFormatSeparator
        {
            // The separator is held as a number, not as a character string, and read with
            // getUintValue.
            get { return getUintValue(strRenameFormatSeparatorXPath); }
            set { setValue(strRenameFormatSeparatorXPath, value.ToString()); }
        }

        
        #endregion

        #region Constructor
        /// <summary>Constructor</summary>
        /// <param name="xmlDoc">settings XmlDocument</param>
        /// <param name="emType">module type that selects the received item node</param>
        public CfgWfReceive(XmlDocument xmlDoc, ModuleType emType) : base(xmlDoc)
        {
            // The module type decides which received-item element the instance-specific paths
            // point at.
            _emType = emType;

            string strItemName = "";
            // typeDM uses ReceivedDocument and typeTM uses ReceivedDictation; any other type
            // leaves the name empty, so the paths come out as /Receive//@group and the like.
            if (_emType == ModuleType.typeDM)
            {
                strItemName = "ReceivedDocument";
            }
            else if (_emType == ModuleType.typeTM)
            {
                strItemName = "ReceivedDictation";
            }

            // For typeTM this gives /Receive/ReceivedDictation/@group, and the extension path
            // below becomes /Receive/ReceivedDictation/ExtensionList/Extension.
            strReceivedDocumentGroupXPath = strTagReceive + strItemName + "/@group";
            strReceivedDocumentUserXPath = strTagReceive + strItemName + "/@fixed";
            strReceivedDocumentEmailXPath = strTagReceive + strItemName + "/Email";
            strReceivedDocumentFTPXPath = strTagReceive + strItemName + "/FTP";
            strReceivedDocumentExtensionListXPath = strTagReceive + strItemName + "/ExtensionList";
            strReceivedDocumentExtensionXPath = strTagReceive + strItemName + "/ExtensionList/Extension";
        }
        #endregion

        #region RŒ‹‡
        /// <summary>
        /// RŒ‹‡Ý’èÝ’è‚ð“n‚³‚êA«OD’Pˆê’lXPath‚ÆÝ’èƒRƒ“ƒgƒ[ƒ‹–¼‚Ì‘Î”ä‚ð•Ô‚·
        /// </summary>
        protected override Hashtable GetApplyItems()
        {
            // Keys are property names of this class paired with control names; two keys may share
            // a control, as arrRenameFormat and uiRenameFormatSeparator both map to btnFormat, but
            // a repeated key would throw in Hashtable.Add.
            Hashtable htTargets = new Hashtable();
            htTargets.Add("cntReceivedDocumentExtensionList", "clstReceive@Lock");
            htTargets.Add("strReceivedDocumentGroup", "chkReceiveDocumentLock");


            htTargets.Add("uiOverdueTranscription",    "chkDictationChangeColor");
            htTargets.Add("uiOverdueTranscriptionHours", "updwnHours");
            htTargets.Add("strOverdueTranscriptionGroup",    "chkOverdueTranscriptionLock");

            htTargets.Add("uiRename",    "chkRename");
            htTargets.Add("arrRenameFormat", "btnFormat");
            htTargets.Add("uiRenameFormatSeparator", "btnFormat");
            htTargets.Add("strRenameGroup",    "chkRenameLock");
            return htTargets;
        }

        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // The list merge for clstReceive runs first, before the extension copy below reads
            // both lists.
            OptionMergeList.ExecList("clstReceive", this, oSrc, (masterKey));

            // –{‘Ì‚ÌExtensionList‚Ì‹ó‚«ƒm[ƒh‚É$[Common]dic/wop/wba/file‚ÌŠg’£Žq‚ð’Ç‰Á‚·‚éB
            CfgWfReceive MasterReceivedObj = (oSrc as CfgWfReceive);

            // oSrc is cast with as, so a source that is not a CfgWfReceive gives null and the
            // property access below throws NullReferenceException; each getter returns that
            // object's own cached list, rebuilt from its XML.
            ArrayList MyRecived = cntReceivedDocumentExtensionList;
            ArrayList MasterRecived = MasterReceivedObj.cntReceivedDocumentExtensionList;

            // Extensions are copied only when this object has more than the source: with this list
            // wav, DSS, dic and the source WAV, dic, 3 > 2, wav matches WAV, dic matches, and DSS
            // is appended, giving WAV, dic, DSS.
            if (MyRecived.Count > MasterRecived.Count)
            {
                foreach (CfgWfExtension TMPRCV in MyRecived)
                {
                    bool bDouble = false;
                    foreach (CfgWfExtension MasRCV in MasterRecived)
                    {
                        // The third argument true makes the name match ignore case, so names
                        // differing only by case are not added twice.
                        if (string.Compare(TMPRCV.strName, MasRCV.strName, true) == 0)
                        {
                            bDouble = true;
                            break;
                        }
                    }
                    if (!bDouble)
                        MasterRecived.Add( TMPRCV );
                }
            }
            // Runs even when nothing was added, so the source's ExtensionList node is rebuilt from
            // its list before the base merge.
            MasterReceivedObj.cntReceivedDocumentExtensionList = MasterRecived;
            //==========================================================

            return base.ApplyMerge(oSrc, masterKey);
        }
        #endregion
    }
}
