/*
 * Converts the timer recording settings of a device element between XML and a list of
 * CfgDvTimerRecordingSetting objects through a single property. A read walks every
 * TimerRecordingSetting node and fills one object from the node's attributes and child tags. It
 * collects the non-empty nodes into the shared _arrTimerRecordingSettingList. A write stores the
 * given list in that same field, applies removeChild to the TimerRecordingSettingList node,
 * appends one entry per item and hands the node back with setXmlNode. Because the field is reused,
 * a list returned by an earlier read, or passed to a write, is cleared and refilled by the next
 * read.
 */
using SOLLATRA.DSSLogger;
using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// DS-2オプション(受信機登録：タイマー録音設定)クラス
	/// \version    3.0
	/// \date       2007.11.21
	/// \par        更新履歴:
	/// - 2007.11.21 新規作成
	/// </summary>
	public class CfgDvElmtTimerRecording : CfgDvElement
	{
        #region メンバ変数
        /// <summary>
        /// The container that the setter rebuilds; it must already exist, since the setter reads
        /// its OwnerDocument without a null check.
        /// </summary>
        private const string strTimerRecordingSettingListXPath = "/Element/TimerRecordingSettingList";                //!< TimerRecordingSettingListのXPath
        /// <summary>
        /// Selects every setting entry under the container; the getter processes them in document
        /// order.
        /// </summary>
        private const string strTimerRecordingSettingXPath = "/Element/TimerRecordingSettingList/TimerRecordingSetting";    //!< TimerRecordingSettingのXPath

        private const string strTagTimerRecordingSetting = "TimerRecordingSetting";             //!< 子要素
        private const string strxAttributeNo = "no";                                            //!< 属性名
        private const string strTagTimerRecordingOnOff = "TimerRecordingOnOff";                 //!< 子要素
        private const string strTagSchedule = "Schedule";                                       //!< 子要素
        private const string strTagDate = "Date";                                               //!< 子要素
        private const string strTagStartTime = "StartTime";                                     //!< 子要素
        private const string strTagStopTime = "StopTime";                                       //!< 子要素
        private const string strTagSaveFolder = "SaveFolder";                                   //!< 子要素
        private const string strTagDSSRecordingMode = "DSSRecordingMode";                       //!< 子要素
        private const string strTagWMARecordingMode = "WMARecordingMode";                       //!< 子要素
        private const string strTagMicrophoneSensitivity = "MicrophoneSensitivity";             //!< 子要素

        /// <summary>
        /// Holds CfgDvTimerRecordingSetting items; after a set it is the very list object the
        /// caller assigned.
        /// </summary>
        private ArrayList _arrTimerRecordingSettingList = new ArrayList();  //!< タイマー録音設定内容
        #endregion

        #region Gettter,Setter
        /// <summary>
        /// arrTimerRecordingSettingListプロパティ
        /// \date   2007/11/22
        /// </summary>
        public ArrayList arrTimerRecordingSettingList
        {
            get
            {
                // Clearing first stops a read from appending to the entries left by the previous
                // read, so the result reflects only the current XML.
                _arrTimerRecordingSettingList.Clear();
                XmlNodeList nodes = this.getXmlNodes(strTimerRecordingSettingXPath);
                foreach (XmlNode node in nodes)
                {
                    CfgDvTimerRecordingSetting cntTmpRecording = new CfgDvTimerRecordingSetting();
                    // A setting node whose combined text is empty, that is one with no text in any
                    // child, is skipped and does not appear in the list, even if it carries a no
                    // attribute.
                    if (node.InnerText != string.Empty)
                    {
                        //rxAttributeNo
                        XmlAttributeCollection xmlAttrColl = node.Attributes;
                        // Every attribute on the node is parsed into uiNo, not only the one named
                        // no, so when several are present the last one in attribute order wins.
                        foreach (XmlAttribute xmlAttr in xmlAttrColl)
                        {
                            uint uiTmp;
                            // A value that is not a plain unsigned integer, such as "abc", "-1" or
                            // an empty string, becomes Int32.MaxValue (2147483647) as a marker;
                            // every numeric field below follows the same rule.
                            if (!uint.TryParse(xmlAttr.Value, out uiTmp)) uiTmp = (uint)Int32.MaxValue;
                            cntTmpRecording.uiNo = uiTmp;
                        }

                        XmlNodeList xmlTagList = node.ChildNodes;
                        // Child tags are matched by name with a case-sensitive comparison. Unknown
                        // tags are ignored, and a missing tag leaves that field as the new object
                        // set it.
                        foreach (XmlNode xmlTag in xmlTagList)
                        {
                            //strTagTimerRecordingOnOff
                            if (string.Compare(xmlTag.Name, strTagTimerRecordingOnOff) == 0)
                            {
                                uint uiTmp;
                                if (!uint.TryParse(xmlTag.InnerText, out uiTmp)) uiTmp = (uint)Int32.MaxValue;
                                cntTmpRecording.uiTimerRecordingOnOff = uiTmp;
                            }
                            else if (string.Compare(xmlTag.Name, strTagSchedule) == 0)  //strTagSchedule
                            {
                                uint uiTmp;
                                if (!uint.TryParse(xmlTag.InnerText, out uiTmp)) uiTmp = (uint)Int32.MaxValue;
                                cntTmpRecording.uiSchedule = uiTmp;
                            }
                            else if (string.Compare(xmlTag.Name, strTagDate) == 0)  //strTagDate
                            {
                                // Date, start time and stop time are kept as raw text, with no
                                // parsing or format check.
                                cntTmpRecording.strDate = xmlTag.InnerText;
                            }
                            else if (string.Compare(xmlTag.Name, strTagStartTime) == 0)     //strTagStartTime
                            {
                                cntTmpRecording.strStartTime = xmlTag.InnerText;
                            }
                            else if (string.Compare(xmlTag.Name, strTagStopTime) == 0)      //strTagStopTime
                            {
                                cntTmpRecording.strStopTime = xmlTag.InnerText;
                            }
                            else if (string.Compare(xmlTag.Name, strTagSaveFolder) == 0)    //strTagSaveFolder
                            {
                                uint uiTmp;
                                if (!uint.TryParse(xmlTag.InnerText, out uiTmp)) uiTmp = (uint)Int32.MaxValue;
                                cntTmpRecording.uiSaveFolder = uiTmp;
                            }
                            else if (string.Compare(xmlTag.Name, strTagDSSRecordingMode) == 0)  //strTagDSSRecordingMode
                            {
                                uint uiTmp;
                                if (!uint.TryParse(xmlTag.InnerText, out uiTmp)) uiTmp = (uint)Int32.MaxValue;
                                cntTmpRecording.uiDSSRecordingMode = uiTmp;
                            }
                            else if (string.Compare(xmlTag.Name, strTagWMARecordingMode) == 0)  //strTagWMARecordingMode
                            {
                                uint uiTmp;
                                if (!uint.TryParse(xmlTag.InnerText, out uiTmp)) uiTmp = (uint)Int32.MaxValue;
                                cntTmpRecording.uiWMARecordingMode = uiTmp;
                            }
                            else if (string.Compare(xmlTag.Name, strTagMicrophoneSensitivity) == 0)      //strTagMicrophoneSensitivity
                            {
                                uint uiTmp;
                                if (!uint.TryParse(xmlTag.InnerText, out uiTmp)) uiTmp = (uint)Int32.MaxValue;
                                cntTmpRecording.uiMicrophoneSensitivity = uiTmp;
                            }
                        }
                        _arrTimerRecordingSettingList.Add(cntTmpRecording);
                    }
                }

                return _arrTimerRecordingSettingList;
            }
            // Every item in the assigned list must be a CfgDvTimerRecordingSetting, because the
            // foreach casts each one and any other type throws InvalidCastException.
            set
            {
                _arrTimerRecordingSettingList = value;

                XmlNode xmlSetting = this.getXmlNode(strTimerRecordingSettingListXPath);
                XmlDocument doc = xmlSetting.OwnerDocument;
                // removeChild is applied to the container before any new entry is appended; the
                // entries that follow come from the assigned list in its order, so an empty list
                // adds none.
                this.removeChild(ref xmlSetting);
                foreach (CfgDvTimerRecordingSetting setting in _arrTimerRecordingSettingList)
                {
                    XmlElement xmlRecordingSetting = doc.CreateElement(strTagTimerRecordingSetting);    //TimerRecordingSetting
                    xmlSetting.AppendChild(xmlRecordingSetting);
                    XmlAttribute xmlAttrNo =doc.CreateAttribute(strxAttributeNo);      //rxAttributeNo
                    xmlAttrNo.InnerText=setting.uiNo.ToString();
                    xmlRecordingSetting.SetAttributeNode(xmlAttrNo);
                    
                    // Child elements are written in a fixed order: OnOff, Schedule, Date,
                    // StartTime, StopTime, SaveFolder, DSSRecordingMode, WMARecordingMode,
                    // MicrophoneSensitivity. The getter matches by name, so it does not depend on
                    // this order.
                    XmlElement xmlTimerRecordingOnOff =doc.CreateElement(strTagTimerRecordingOnOff);    //TimerRecordingOnOff
                    xmlTimerRecordingOnOff.InnerText=setting.uiTimerRecordingOnOff.ToString();
                    xmlRecordingSetting.AppendChild(xmlTimerRecordingOnOff);

                    XmlElement xmlSechdule =doc.CreateElement(strTagSchedule);          //strTagSechdule
                    xmlSechdule.InnerText = setting.uiSchedule.ToString();
                    xmlRecordingSetting.AppendChild(xmlSechdule);

                    XmlElement xmlDate=doc.CreateElement(strTagDate);         //strTagDate
                    xmlDate.InnerText=setting.strDate;
                    xmlRecordingSetting.AppendChild(xmlDate);

                    XmlElement xmlStartTime=doc.CreateElement(strTagStartTime);     //strTagStartTime
                    // strStartTime and strStopTime are dereferenced through ToString, so each
                    // setting must carry non-null values for them or the write stops with
                    // NullReferenceException.
                    xmlStartTime.InnerText=setting.strStartTime.ToString();
                    xmlRecordingSetting.AppendChild(xmlStartTime);

                    XmlElement xmlStopTime=doc.CreateElement(strTagStopTime);       //strTagStopTime
                    xmlStopTime.InnerText=setting.strStopTime.ToString();
                    xmlRecordingSetting.AppendChild(xmlStopTime);

                    XmlElement xmlSaveFolder=doc.CreateElement(strTagSaveFolder);       //strTagSaveFolder
                    xmlSaveFolder.InnerText=setting.uiSaveFolder.ToString();
                    xmlRecordingSetting.AppendChild(xmlSaveFolder);

                    XmlElement xmlDSSRecordingMode=doc.CreateElement(strTagDSSRecordingMode);        //strTagDSSRecordingMode
                    xmlDSSRecordingMode.InnerText=setting.uiDSSRecordingMode.ToString();
                    xmlRecordingSetting.AppendChild(xmlDSSRecordingMode);

                    XmlElement xmlWMARecordingMode=doc.CreateElement(strTagWMARecordingMode);           //strTagWMARecordingMode
                    xmlWMARecordingMode.InnerText=setting.uiWMARecordingMode.ToString();
                    xmlRecordingSetting.AppendChild(xmlWMARecordingMode);

                    XmlElement xmlMicrophoneSensitivity=doc.CreateElement(strTagMicrophoneSensitivity);   //strTagMicrophoneSensitivity
                    xmlMicrophoneSensitivity.InnerText=setting.uiMicrophoneSensitivity.ToString();
                    xmlRecordingSetting.AppendChild(xmlMicrophoneSensitivity);
                }
                // The rebuilt container is passed back to setXmlNode under the same XPath it was
                // read from.
                this.setXmlNode(strTimerRecordingSettingListXPath, xmlSetting);

            }   // set
        }   // arrTimerRecordingSettingList
        #endregion

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public CfgDvElmtTimerRecording(XmlDocument xmlDoc) : base(xmlDoc) { }
        #endregion
	}
}
