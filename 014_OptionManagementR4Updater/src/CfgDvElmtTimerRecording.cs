/*
 * Converts the TimerRecordingSettingList of a recorder Element document to and from an ArrayList
 * of CfgDvTimerRecordingSetting objects. Reading walks every TimerRecordingSetting node, parses
 * its attribute and the known child elements, and refills one list object kept in a field. Writing
 * takes the list node, runs removeChild on it, appends one rebuilt entry per object in a fixed
 * child order, and stores the node back with setXmlNode. Numbers that do not parse become
 * int.MaxValue, and a value read that way is written back as "2147483647".
 */
using System;
using System.Collections;
using System.Xml;

namespace OptionManagementR4Updater
{
    /// <summary>
    /// A class that represents the setting for the <TimerRecording> element of "CfgDivicorde.xml"
    /// </summary>
    public class CfgDvElmtTimerRecording : CfgDvElement
    {
        // Xpath
        private const string strTimerRecordingSettingListXPath  = ("/Element/TimerRecordingSettingList");
        private const string strTimerRecordingSettingXPath      = ("/Element/TimerRecordingSettingList/TimerRecordingSetting");
      
        // タグ名
        private const string strTagTimerRecordingSetting        = ("TimerRecordingSetting");
        /// <summary>
        /// This attribute name is used only when writing; the reader takes whatever attributes the
        /// node has.
        /// </summary>
        private const string strxAttributeNo                    = ("no");
        private const string strTagTimerRecordingOnOff          = ("TimerRecordingOnOff");
        private const string strTagSchedule                     = ("Schedule");
        private const string strTagDate                         = ("Date");
        private const string strTagStartTime                    = ("StartTime");
        private const string strTagStopTime                     = ("StopTime");
        private const string strTagSaveFolder                   = ("SaveFolder");
        private const string strTagDSSRecordingMode             = ("DSSRecordingMode");
        private const string strTagWMARecordingMode             = ("WMARecordingMode");
        private const string strTagMicrophoneSensitivity        = ("MicrophoneSensitivity");

        // 変更後の設定を保持するための変数
        private ArrayList _arrTimerRecordingSettingList = new ArrayList();

        /// <summary>Getter/Setter for "TimerRecording" element.</summary>
        public ArrayList arrTimerRecordingSettingList
        {
            get
            {
                #region Get Setting Information - track ID

                // Each read clears and refills the same list object. A list returned earlier, or
                // one handed to the setter, is emptied and rebuilt here.
                _arrTimerRecordingSettingList.Clear();
                XmlNodeList    nlTimerRecordingSettingList    = getXmlNodes(strTimerRecordingSettingXPath);   // <TimerlRecordingSetting>
                foreach( XmlNode nqTimerRecordingSetting in nlTimerRecordingSettingList )
                {
	                CfgDvTimerRecordingSetting clsTimerRecordingSetting = new CfgDvTimerRecordingSetting();			
                    // InnerText joins the text of all descendants, so an entry whose children are
                    // all empty is skipped, and the list can have fewer items than there are
                    // nodes.
                    if(nqTimerRecordingSetting.InnerText != "")
                    {
                        XmlAttributeCollection attrs = nqTimerRecordingSetting.Attributes;

		                // Every attribute, not only no, is parsed into uiNo, so the last attribute
		                // in document order decides. For example, no="3" gives 3 and no="x" gives
		                // 2147483647.
		                foreach( XmlAttribute attr in attrs )
		                {
                            UInt32 uiTemp;
			                if(!UInt32.TryParse( attr.Value, out uiTemp) )
			                { uiTemp = Int32.MaxValue; }
			                clsTimerRecordingSetting.uiNo		= uiTemp;
		                }
                        XmlNodeList nl = nqTimerRecordingSetting.ChildNodes;
                        foreach ( XmlNode nq in nl )
                        {
                            // string.Compare without options is case-sensitive. Children with
                            // other names are ignored, and a field whose child is absent keeps the
                            // value a new CfgDvTimerRecordingSetting starts with.
                            if (string.Compare(nq.Name, strTagTimerRecordingOnOff) == 0)
                            {
                                UInt32 uiTemp;
                                if (!UInt32.TryParse(nq.InnerText, out uiTemp)) { uiTemp = Int32.MaxValue; }
                                clsTimerRecordingSetting.uiTimerRecordingOnOff = uiTemp;
                            }
                            else if (string.Compare(nq.Name, strTagSchedule) == 0)
                            {
                                UInt32 uiTemp;
                                if (!UInt32.TryParse(nq.InnerText, out uiTemp)) { uiTemp = Int32.MaxValue; }
                                clsTimerRecordingSetting.uiSchedule = uiTemp;
                            }
                            else if (string.Compare(nq.Name, strTagDate) == 0)
                            {
                                // Date, StartTime and StopTime are copied as raw text without
                                // parsing.
                                clsTimerRecordingSetting.strDate = nq.InnerText;
                            }
                            else if (string.Compare(nq.Name, strTagStartTime) == 0)
                            {
                                clsTimerRecordingSetting.strStartTime = nq.InnerText;
                            }
                            else if (string.Compare(nq.Name, strTagStopTime) == 0)
                            {
                                clsTimerRecordingSetting.strStopTime = nq.InnerText;
                            }
                            else if (string.Compare(nq.Name, strTagSaveFolder) == 0)
                            {
                                UInt32 uiTemp;
                                if (!UInt32.TryParse(nq.InnerText, out uiTemp)) { uiTemp = Int32.MaxValue; }
                                clsTimerRecordingSetting.uiSaveFolder = uiTemp;
                            }
                            else if (string.Compare(nq.Name, strTagDSSRecordingMode) == 0)
                            {
	                                UInt32 uiTemp;
                                if (!UInt32.TryParse(nq.InnerText, out uiTemp)) { uiTemp = Int32.MaxValue; }
                                clsTimerRecordingSetting.uiDSSRecordingMode = uiTemp;                  
                            }
                            else if (string.Compare(nq.Name, strTagWMARecordingMode) == 0)
                            {
                                UInt32 uiTemp;
                                if (!UInt32.TryParse(nq.InnerText, out uiTemp)) { uiTemp = Int32.MaxValue; }
                                clsTimerRecordingSetting.uiWMARecordingMode = uiTemp;
                            }
                            else if (string.Compare(nq.Name, strTagMicrophoneSensitivity) == 0)
                            {
                                UInt32 uiTemp;
                                if (!UInt32.TryParse(nq.InnerText, out uiTemp)) { uiTemp = Int32.MaxValue; }
                                clsTimerRecordingSetting.uiMicrophoneSensitivity = uiTemp;
                            }
                        }
                       _arrTimerRecordingSettingList.Add(clsTimerRecordingSetting);
                    }
                }
                #endregion
                return _arrTimerRecordingSettingList;
            }
            set
            {
                // Keeps the caller's list object itself, not a copy, so later changes to that list
                // show up in what this object writes next time.
                _arrTimerRecordingSettingList = value;

                XmlElement eTimerRecordingSetting;
                XmlElement eTimerRecordingOnOff;
                XmlElement eSchedule;
                XmlElement eDate;
                XmlElement eStartTime;
                XmlElement eStopTime;
                XmlElement eSaveFolder;
                XmlElement eDSSRecordingMode;
                XmlElement eWMARecordingMode;
                XmlElement eMicrophoneSensitivity;
                XmlAttribute xAttribute;

                XmlNode nqTimerRecordingSettingList     = getXmlNode(strTimerRecordingSettingListXPath);    //<TimerRecordingSettingList>
                // The new elements are created from the list node's own document, because
                // XmlNode.AppendChild throws ArgumentException for a node that belongs to another
                // document. The node must be found at the path, or OwnerDocument throws here.
                XmlDocument xmlDocTimerRecordingSetting = nqTimerRecordingSettingList.OwnerDocument;  
                // Runs on the list node before any entry is appended to it.
                removeChild(ref nqTimerRecordingSettingList);

                // The foreach casts each item, so an item of any other type throws
                // InvalidCastException partway through the rebuild.
                foreach (CfgDvTimerRecordingSetting clsTimerRecordingSetting in _arrTimerRecordingSettingList)
                {
                    //<TimerRecording>
                    eTimerRecordingSetting = xmlDocTimerRecordingSetting.CreateElement(strTagTimerRecordingSetting);
                    // Each entry always gets all eight children in this order, even when the
                    // reader found fewer.
                    nqTimerRecordingSettingList.AppendChild(eTimerRecordingSetting);
                    xAttribute = xmlDocTimerRecordingSetting.CreateAttribute(strxAttributeNo);
                    xAttribute.InnerText = clsTimerRecordingSetting.uiNo.ToString();
                    eTimerRecordingSetting.SetAttributeNode(xAttribute);
                    
                    //<TimerRecordingOnOff>
                    eTimerRecordingOnOff = xmlDocTimerRecordingSetting.CreateElement(strTagTimerRecordingOnOff);
                    eTimerRecordingOnOff.InnerText = clsTimerRecordingSetting.uiTimerRecordingOnOff.ToString();
                    eTimerRecordingSetting.AppendChild(eTimerRecordingOnOff);

                    //<Schedule>
                    eSchedule = xmlDocTimerRecordingSetting.CreateElement(strTagSchedule);
                    eSchedule.InnerText = clsTimerRecordingSetting.uiSchedule.ToString();
                    eTimerRecordingSetting.AppendChild(eSchedule);

                    //<Date>
                    eDate = xmlDocTimerRecordingSetting.CreateElement(strTagDate);
                    eDate.InnerText = clsTimerRecordingSetting.strDate;
                    eTimerRecordingSetting.AppendChild(eDate);

                    //<StartTime>
                    eStartTime = xmlDocTimerRecordingSetting.CreateElement(strTagStartTime);
                    // ToString is called on strStartTime and strStopTime, so both must be
                    // non-null; strDate is assigned directly and may be null.
                    eStartTime.InnerText = clsTimerRecordingSetting.strStartTime.ToString();
                    eTimerRecordingSetting.AppendChild(eStartTime);

                    //<StopTime>
                    eStopTime = xmlDocTimerRecordingSetting.CreateElement(strTagStopTime);
                    eStopTime.InnerText = clsTimerRecordingSetting.strStopTime.ToString();
                    eTimerRecordingSetting.AppendChild(eStopTime);

                    //<SaveFolder>
                    eSaveFolder = xmlDocTimerRecordingSetting.CreateElement(strTagSaveFolder);
                    eSaveFolder.InnerText = clsTimerRecordingSetting.uiSaveFolder.ToString();
                    eTimerRecordingSetting.AppendChild(eSaveFolder);

                    //<DSSRecordingMode>
                    eDSSRecordingMode = xmlDocTimerRecordingSetting.CreateElement(strTagDSSRecordingMode);
                    eDSSRecordingMode.InnerText = clsTimerRecordingSetting.uiDSSRecordingMode.ToString();
                    eTimerRecordingSetting.AppendChild(eDSSRecordingMode);

                    //<WMARecordingMode>
                    eWMARecordingMode = xmlDocTimerRecordingSetting.CreateElement(strTagWMARecordingMode);
                    eWMARecordingMode.InnerText = clsTimerRecordingSetting.uiWMARecordingMode.ToString();
                    eTimerRecordingSetting.AppendChild(eWMARecordingMode);
                    
                    //<MicrophoneSensitivity>
                    eMicrophoneSensitivity = xmlDocTimerRecordingSetting.CreateElement(strTagMicrophoneSensitivity);
                    eMicrophoneSensitivity.InnerText = clsTimerRecordingSetting.uiMicrophoneSensitivity.ToString();
                    eTimerRecordingSetting.AppendChild(eMicrophoneSensitivity);
                }
                // Only after all entries are built is the node handed back to the base class for
                // the same path.
                setXmlNode(strTimerRecordingSettingListXPath, nqTimerRecordingSettingList);
            }
        }

        /// <summary>コンストラクタ。親に対し、宣言したXMLのドキュメントを設定する。</summary>
        /// <param name="xmlDoc"></param>
        public CfgDvElmtTimerRecording(XmlDocument xmlDoc) : base(xmlDoc)
        {
        }
    }
}
