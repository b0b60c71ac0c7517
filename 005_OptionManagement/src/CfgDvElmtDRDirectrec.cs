/*
 * Maps the Button entries under /Element/ButtonList of a settings element to a list of
 * CfgDvButtonAssign objects and back. Reading walks every Button node and copies its id, shift and
 * ctrl attributes and its FeatureName and Command children into a new object. Writing rebuilds the
 * ButtonList node from the list and stores it again through setXmlNode from the CfgDvElement base.
 */
namespace OptionManagement {
	using System.Xml;
	using System.Collections;

	/// <summary>
	/// 設定値：ダイレクトレック
	/// </summary>
	public class CfgDvElmtDRDirectrec:CfgDvElement {
		#region xml path
		private const string strButtonListXPath = "/Element/ButtonList";
		private const string strButtonXPath = "/Element/ButtonList/Button";
		
		private const string strTagButton = "Button";
		private const string strxAttributeId = "id";
		private const string strxAttributeShift = "shift";
		private const string strxAttributeCtrl = "ctrl";
		private const string strTagFeatureName = "FeatureName";
		private const string strTagCommand = "Command";
		private const string strxAttributeType = "type";
		#endregion

		/// <summary>
		/// Holds the list last returned or assigned. The getter clears and refills this same
		/// instance, so a list passed to the setter is emptied and reloaded from XML on the next
		/// read.
		/// </summary>
		private ArrayList _arrButtonList = new ArrayList();

		public ArrayList arrButtonList {
			get {
				this._arrButtonList.Clear();
				XmlNodeList xmlNodeList = getXmlNodes(strButtonXPath); //ノードを取得
				foreach (XmlNode btnNode in xmlNodeList) {
					CfgDvButtonAssign obj = new CfgDvButtonAssign();
					XmlAttributeCollection xmlAttrCol = btnNode.Attributes;
					foreach (XmlAttribute xmlAttr in xmlAttrCol) {
						// Attribute names are compared exactly and case-sensitively. Any other
						// attribute is ignored, and a missing one leaves that member as the new
						// object holds it.
						if(string.Compare(xmlAttr.Name,strxAttributeShift)== 0){
							uint _ui;
							if(!uint.TryParse(xmlAttr.Value,out _ui)){
								// Text that is not a valid uint, such as "-1" or "abc", becomes
								// int.MaxValue (2147483647) instead of failing the read. The id
								// and ctrl attributes and the Command child use the same fallback,
								// while FeatureName is copied as raw text.
								_ui = int.MaxValue;
							}
							obj.uiShift = _ui;
						} else if(string.Compare(xmlAttr.Name,strxAttributeId)== 0){
							uint _ui;
							if(!uint.TryParse(xmlAttr.Value,out _ui)){
								_ui = int.MaxValue;
							}
							obj.uiId  = _ui;
						} else if(string.Compare(xmlAttr.Name,strxAttributeCtrl)== 0){
							uint _ui;
							if(!uint.TryParse(xmlAttr.Value,out _ui)){
								_ui = int.MaxValue;
							}
							obj.uiCtrl  = _ui;
						}
					}
					XmlNodeList xmlElementList = btnNode.ChildNodes;
					if(xmlElementList != null){
						foreach(XmlNode xmlElement in xmlElementList){
							if(string.Compare(xmlElement.Name,strTagFeatureName)==0) {
								obj.strFeatureName = xmlElement.InnerText;
							} else if(string.Compare(xmlElement.Name,strTagCommand)==0) {
								uint _ui;
								if(!uint.TryParse(xmlElement.InnerText,out _ui)){
									_ui = int.MaxValue;
								}
								obj.uiCommand  = _ui;
							}
						}
						this._arrButtonList.Add(obj);
					}
				}
				return this._arrButtonList;
			}
			set {
				this._arrButtonList = value;
				XmlNode xmlNode = getXmlNode(strButtonListXPath);
				XmlDocument doc = xmlNode.OwnerDocument;
				
				// xmlNode is passed by reference, so the new Button elements below are appended to
				// whatever node it refers to once removeChild returns.
				removeChild(ref xmlNode);
				foreach(CfgDvButtonAssign obj in this._arrButtonList){
					XmlElement xmlElement = doc.CreateElement(strTagButton);
					// Each Button is written with id, shift and ctrl attributes in that order,
					// then FeatureName and Command children; this is the layout the getter reads
					// back.
					xmlNode.AppendChild(xmlElement);
					
					XmlAttribute xmlAttributeId = doc.CreateAttribute(strxAttributeId);
					xmlAttributeId.InnerText = obj.uiId.ToString();
					xmlElement.SetAttributeNode(xmlAttributeId);
					
					XmlAttribute xmlAttributeShift = doc.CreateAttribute(strxAttributeShift);
					xmlAttributeShift.InnerText = obj.uiShift.ToString();
					xmlElement.SetAttributeNode(xmlAttributeShift);

					XmlAttribute xmlAttributeCtrl = doc.CreateAttribute(strxAttributeCtrl);
					xmlAttributeCtrl.InnerText = obj.uiCtrl.ToString();
					xmlElement.SetAttributeNode(xmlAttributeCtrl);
					
					XmlElement xmlFeature_name = doc.CreateElement(strTagFeatureName);
					xmlFeature_name.InnerText = obj.strFeatureName;
					xmlElement.AppendChild(xmlFeature_name);
					
					XmlElement xmlCommand = doc.CreateElement(strTagCommand);
					xmlCommand.InnerText = obj.uiCommand.ToString();
					xmlElement.AppendChild(xmlCommand);
				}
				setXmlNode(strButtonListXPath,xmlNode);
			}
		}

		/// <summary>
		/// ダイレクトレックのコンストラクタ
		/// </summary>
		/// <param name="xmlDoc"></param>
		public CfgDvElmtDRDirectrec(XmlDocument xmlDoc):base(xmlDoc){
		}
	}

}
