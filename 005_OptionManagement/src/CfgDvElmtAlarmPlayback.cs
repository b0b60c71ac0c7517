/*
 * Maps the alarm playback settings under /Element/AlarmSettingList to and from a list of
 * CfgDvAlarmSetting objects. Reading the property walks every AlarmSetting node and builds one
 * object per node, parsing the numeric child elements and keeping Date, Time and File as raw text.
 * Assigning the property clears the list node through removeChild, appends one freshly built
 * AlarmSetting element per object and hands the node back through setXmlNode. Any numeric text
 * that does not parse as an unsigned integer is read as 0x7fffffff.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	/**
	 * アラーム再生クラス
	 */
	public class CfgDvElmtAlarmPlayback: CfgDvElement
	{
		/* XPath */
		private const string strAlarmSettingListXPath = "/Element/AlarmSettingList";
		/// <summary>
		/// Selects each AlarmSetting entry below the list node; the setter works on the list node
		/// itself.
		/// </summary>
		private const string strAlarmSettingXPath = strAlarmSettingListXPath + "/AlarmSetting";

		/// <summary>
		/// These tag and attribute names are used both when reading and when writing, so a change
		/// here affects both directions.
		/// </summary>
		private const string strTagAlarmSetting ="AlarmSetting";
		private const string strxAttributeNo ="no";

		private const string strTagAlarmOnOff ="AlarmOnOff";
		private const string strTagSchedule ="Schedule";
		private const string strTagDate ="Date";
		private const string strTagTime ="Time";
		private const string strTagVolume ="Volume";
		private const string strTagPattern ="Pattern";
		private const string strTagSound ="Sound";
		private const string strTagFile ="File";
		private const string strTagFolderNo ="FolderNo";

		/// <summary>
		/// Replaced on every read and every assignment, so it holds whichever list was built or
		/// assigned last.
		/// </summary>
		ArrayList _arrAlarmSettingList = new ArrayList();

		/* Variable - Get, Set */
		public ArrayList arrAlarmSettingList
		{
			get
			{
				// A new ArrayList is built on each read, so a list returned by an earlier read is
				// not changed by later reads.
				this._arrAlarmSettingList = new ArrayList();

				XmlNodeList xmlNodeList = getXmlNodes(strAlarmSettingXPath);

				foreach (XmlNode xmlNode in xmlNodeList)
				{
					CfgDvAlarmSetting alarmSetting = new CfgDvAlarmSetting();

					// InnerText joins the text of all descendants, so an AlarmSetting with no text
					// anywhere inside it is skipped and does not appear in the list.
					if(string.IsNullOrEmpty(xmlNode.InnerText))
						continue;
					XmlAttributeCollection attributesRoot = xmlNode.Attributes;
					// Every attribute's value goes into uiNo, not just "no", so when there are
					// several attributes the last one processed decides the value.
					foreach (XmlAttribute xmlAttr in attributesRoot)
					{
						uint uiVal;
						// Text such as "abc", "-1" or an empty string fails the parse and becomes
						// 0x7fffffff.
						if(!uint.TryParse(xmlAttr.Value,out uiVal))
							uiVal = 0x7fffffff;

						alarmSetting.uiNo = uiVal;
					}

					XmlNodeList xmlNodes = xmlNode.ChildNodes;
					foreach (XmlNode eachXmlNode in xmlNodes)
					{
						// Names are compared case-sensitively; children with any other name are
						// ignored, and a repeated tag overwrites the value from the earlier one.
						if (string.Compare(eachXmlNode.Name, strTagAlarmOnOff) == 0)
						{
							uint uiVal;
							if(!uint.TryParse(eachXmlNode.InnerText,out uiVal))
								uiVal = 0x7fffffff;

							alarmSetting.uiAlarmOnOff = uiVal;
						}

						if (string.Compare(eachXmlNode.Name, strTagSchedule) == 0)
						{
							uint uiVal;
							if(!uint.TryParse(eachXmlNode.InnerText,out uiVal))
								uiVal = 0x7fffffff;

							alarmSetting.uiSchedule = uiVal;
						}

						// Date and Time are copied as text, with no format check.
						if (string.Compare(eachXmlNode.Name, strTagDate) == 0)
							alarmSetting.strDate = eachXmlNode.InnerText;

						if (string.Compare(eachXmlNode.Name, strTagTime) == 0)
							alarmSetting.strTime = eachXmlNode.InnerText;

						if (string.Compare(eachXmlNode.Name, strTagVolume) == 0)
						{
							uint uiVal;
							if(!uint.TryParse(eachXmlNode.InnerText,out uiVal))
								uiVal = 0x7fffffff;

							alarmSetting.uiVolume = uiVal;
						}

						if (string.Compare(eachXmlNode.Name, strTagPattern) == 0)
						{
							uint uiVal;
							if(!uint.TryParse(eachXmlNode.InnerText,out uiVal))
								uiVal = 0x7fffffff;

							alarmSetting.uiPattern = uiVal;
						}

						if (string.Compare(eachXmlNode.Name, strTagSound) == 0)
						{
							uint uiVal;
							if(!uint.TryParse(eachXmlNode.InnerText,out uiVal))
								uiVal = 0x7fffffff;
							alarmSetting.uiSound = uiVal;
						}

						if (string.Compare(eachXmlNode.Name, strTagFolderNo) == 0)
						{
							uint uiVal;
							if(!uint.TryParse(eachXmlNode.InnerText,out uiVal))
								uiVal = 0x7fffffff;

							 alarmSetting.uiFolderNo = uiVal;
						}

						if (string.Compare(eachXmlNode.Name, strTagFile) == 0)
							alarmSetting.strFile = eachXmlNode.InnerText;

					}
					// The object is added even if some tags were absent; those fields keep the
					// values the new object started with.
					this._arrAlarmSettingList.Add(alarmSetting);
				}
				return this._arrAlarmSettingList;
			}
			set
			{
				// The list is stored first, then the XML is rebuilt from it.
				this._arrAlarmSettingList = value;

				XmlElement xmlElement;
				XmlAttribute xmlAttr;
				// The list node must already exist; its OwnerDocument creates the new elements so
				// they belong to the same document.
				XmlNode xmlNode = this.getXmlNode(strAlarmSettingListXPath);
				XmlDocument oSrcDoc = xmlNode.OwnerDocument;

				// xmlNode is passed by ref, so removeChild may replace the reference used by the
				// appends below.
				this.removeChild(ref xmlNode);

				// Every element must be a CfgDvAlarmSetting; any other type makes the foreach cast
				// throw InvalidCastException.
				foreach (CfgDvAlarmSetting oAlarmSetting in this._arrAlarmSettingList)
				{
					// Each entry is written as the attribute "no" followed by children in a fixed
					// order: AlarmOnOff, Schedule, Date, Time, Volume, Pattern, Sound, FolderNo,
					// File. The reader does not depend on this order.
					xmlElement = oSrcDoc.CreateElement(strTagAlarmSetting);
					xmlNode.AppendChild(xmlElement);
					xmlAttr = oSrcDoc.CreateAttribute(strxAttributeNo);
					xmlAttr.InnerText = oAlarmSetting.uiNo.ToString();
					xmlElement.SetAttributeNode(xmlAttr);
					XmlElement elmtAlarmOnOff = oSrcDoc.CreateElement(strTagAlarmOnOff);
					elmtAlarmOnOff.InnerText = oAlarmSetting.uiAlarmOnOff.ToString();
					xmlElement.AppendChild(elmtAlarmOnOff);
					XmlElement elmtSchedule = oSrcDoc.CreateElement(strTagSchedule);
					elmtSchedule.InnerText = oAlarmSetting.uiSchedule.ToString();
					xmlElement.AppendChild(elmtSchedule);
					XmlElement elmtDate = oSrcDoc.CreateElement(strTagDate);
					elmtDate.InnerText = oAlarmSetting.strDate;
					xmlElement.AppendChild(elmtDate);
					XmlElement elmtTime = oSrcDoc.CreateElement(strTagTime);
					// ToString() is called on strTime and strFile, so both must be non-null.
					elmtTime.InnerText = oAlarmSetting.strTime.ToString();
					xmlElement.AppendChild(elmtTime);
					XmlElement elmtVolume = oSrcDoc.CreateElement(strTagVolume);
					elmtVolume.InnerText = oAlarmSetting.uiVolume.ToString();
					xmlElement.AppendChild(elmtVolume);
					XmlElement elmtPattern = oSrcDoc.CreateElement(strTagPattern);
					elmtPattern.InnerText = oAlarmSetting.uiPattern.ToString();
					xmlElement.AppendChild(elmtPattern);
					XmlElement elmtSound = oSrcDoc.CreateElement(strTagSound);
					elmtSound.InnerText = oAlarmSetting.uiSound.ToString();
					xmlElement.AppendChild(elmtSound);
					XmlElement elmtFoloderNo = oSrcDoc.CreateElement(strTagFolderNo);
					elmtFoloderNo.InnerText = oAlarmSetting.uiFolderNo.ToString();
					xmlElement.AppendChild(elmtFoloderNo);
					XmlElement elmtName = oSrcDoc.CreateElement(strTagFile);
					elmtName.InnerText = oAlarmSetting.strFile.ToString();
					xmlElement.AppendChild(elmtName);
				}
				// The rebuilt node is written back at the same XPath it was read from.
				this.setXmlNode(strAlarmSettingListXPath, xmlNode);
			}
		}

		/* Constructor */
		public CfgDvElmtAlarmPlayback (System.Xml.XmlDocument xmlDoc)
			: base (xmlDoc)
		{
		}
	}
}
