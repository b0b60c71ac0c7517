/*
 * Maps the TemplateApplicationList section of a configuration XML document to and from a list of
 * template application objects. Each object holds an application path and a list of button
 * assignments. Reading rebuilds the list from the XML on every get. Each Button element's id,
 * shift and ctrl attributes and its FeatureName and Command children become one button assignment.
 * Writing keeps the given list, regenerates the TemplateApplication elements under the list node,
 * and passes that node back to the base class through setXmlNode.
 */
using System.Collections;
using System.Globalization;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// (ドキュメントリポジトリ)テンプレートアプリケーションを表わすクラス
	/// </summary>
	public class CfgDvElmtDRTemplateApp : CfgDvElement {

		/// <summary>
		/// TemplateApplicationXmlPath
		/// </summary>
		const string strTempAppListXPath = "/Element/TemplateApplicationList";

		/// <summary>
		/// Absolute path that selects each TemplateApplication element directly under the list
		/// node; the getter reads only this path.
		/// </summary>
		const string strTempAppXPath			= strTempAppListXPath + "/TemplateApplication";
		const string strTagTempApp				= "TemplateApplication";
		const string strTagApplicationPath		= "ApplicationPath";
		const string strTagButtonList			= "ButtonList";
		const string strTagButton				= "Button";
		const string strxAttributeId			= "id";
		const string strxAttributeShift			= "shift";
		const string strxAttributeCtrl			= "ctrl";
		const string strTagFeatureName			= "FeatureName";
		const string strTagCommand				= "Command";
		const string strxAttributeType			= "type";
		/// <summary>
		/// テンプレート設定アプリケーションリストを取得／設定する
		/// </summary>
		public ArrayList arrTemplateApplicationList {
			// Each read clears the cached list and refills it from the XML. The same ArrayList
			// instance is returned every time, so a list kept from an earlier read is emptied and
			// refilled by the next one.
			get {
				_arrTemplateApplicationList.Clear();
				XmlNodeList nodes = getXmlNodes( strTempAppXPath );
				foreach ( XmlNode node in nodes ) {
					CfgDvTemplateApplication twrk = new CfgDvTemplateApplication();
					XmlNodeList childNodes = node.ChildNodes;
					foreach ( XmlNode childNode in childNodes ) {
						if ( 0 == string.Compare( childNode.Name, strTagApplicationPath ) ) {
							twrk.strApplicationPath = childNode.InnerText;
						}
						else if ( 0 == string.Compare( childNode.Name, strTagButtonList ) ) {
							ArrayList arrbut = new ArrayList();
							XmlNodeList bnodebts = childNode.ChildNodes;
							foreach ( XmlNode bnodebt in bnodebts ) {
								CfgDvButtonAssign butWrk = new CfgDvButtonAssign();
								XmlAttributeCollection atts = bnodebt.Attributes;
								// Attributes other than shift, id and ctrl are ignored, and a
								// missing attribute leaves that field at the assignment's default.
								foreach ( XmlAttribute att in atts ) {
									if ( 0 == string.Compare( att.Name, strxAttributeShift ) ) {
										uint valShift;
										// Text that does not parse as a uint, such as "-1" or
										// "abc", is stored as 0x7FFFFFFF instead of failing the
										// read. The ctrl and id attributes and the Command text
										// follow the same rule.
										if ( !uint.TryParse( att.Value, out valShift ) ) {
											valShift = 0x7FFFFFFF;
										}
										butWrk.uiShift = valShift;
									}
									else if ( 0 == string.Compare( att.Name, strxAttributeId ) ) {
										uint valId;
										if ( !uint.TryParse( att.Value, out valId ) ) {
											valId = 0x7FFFFFFF;
										}
										butWrk.uiId = valId;
									}
									else if ( 0 == string.Compare( att.Name, strxAttributeCtrl ) ) {
										uint valCtrl;
										if ( !uint.TryParse( att.Value, out valCtrl ) ) {
											valCtrl = 0x7FFFFFFF;
										}
										butWrk.uiCtrl = valCtrl;
									}
								}

								XmlNodeList buttonChilds = bnodebt.ChildNodes;
								if ( buttonChilds != null ) {
									foreach ( XmlNode childChildNode in buttonChilds ) {
										if ( 0 == string.Compare( childChildNode.Name, strTagFeatureName ) ) {
											butWrk.strFeatureName = childChildNode.InnerText;
										}
										else if ( 0 == string.Compare( childChildNode.Name, strTagCommand ) ) {
											uint uiFeatureCommand;
											if ( !uint.TryParse( childChildNode.InnerText, out uiFeatureCommand ) ) {
												uiFeatureCommand = 0x7FFFFFFF;
											}
											butWrk.uiCommand = uiFeatureCommand;
										}
									}
									// One assignment is added for each child of ButtonList, in
									// document order, whatever that child's element name.
									arrbut.Add( butWrk );
								}
							}
							twrk.arrButtonList = arrbut;
						}
					}
					_arrTemplateApplicationList.Add( twrk );
				}
				return _arrTemplateApplicationList;
			}
			set {
				// The caller's list is kept by reference, so the next read clears it and refills
				// it with what is parsed from the XML.
				_arrTemplateApplicationList = value;

				// アプリケーションテンプレートリスト
				XmlNode node = getXmlNode( strTempAppListXPath );
				XmlDocument doc = node.OwnerDocument;
				// The list node is passed by reference to removeChild before the new
				// TemplateApplication elements are appended to it.
				removeChild( ref node );

				// Each entry is written as ApplicationPath, then ButtonList. Every button gets id,
				// shift and ctrl attributes plus FeatureName and Command children, with numbers
				// formatted using the current culture, in the layout the getter reads back.
				foreach ( CfgDvTemplateApplication twrk in _arrTemplateApplicationList ) {
					// (TemplateApplication)
					XmlElement element = doc.CreateElement( strTagTempApp );
					node.AppendChild( element );
					
					XmlElement eleAppPath = doc.CreateElement( strTagApplicationPath );
					eleAppPath.InnerText = twrk.strApplicationPath;
					element.AppendChild( eleAppPath );

					XmlElement eleList = doc.CreateElement( strTagButtonList );
					element.AppendChild( eleList );

					foreach ( CfgDvButtonAssign wrkbot in twrk.arrButtonList ) {
						XmlElement elemItem = doc.CreateElement( strTagButton );
						eleList.AppendChild( elemItem );

						XmlAttribute attId = doc.CreateAttribute( strxAttributeId );
						attId.InnerText = wrkbot.uiId.ToString(CultureInfo.CurrentCulture);
						elemItem.SetAttributeNode( attId );

						XmlAttribute attShift = doc.CreateAttribute( strxAttributeShift );
						attShift.InnerText = wrkbot.uiShift.ToString( CultureInfo.CurrentCulture );
						elemItem.SetAttributeNode( attShift );

						XmlAttribute attCtrl = doc.CreateAttribute( strxAttributeCtrl );
						attCtrl.InnerText = wrkbot.uiCtrl.ToString( CultureInfo.CurrentCulture );
						elemItem.SetAttributeNode( attCtrl );

						XmlElement eleName = doc.CreateElement( strTagFeatureName );
						eleName.InnerText = wrkbot.strFeatureName;
						elemItem.AppendChild( eleName );

						XmlElement eleCmd = doc.CreateElement( strTagCommand );
						eleCmd.InnerText = wrkbot.uiCommand.ToString( CultureInfo.CurrentCulture );
						elemItem.AppendChild( eleCmd );
					}
				}
				// The rebuilt node is handed back to the base class under the same list path.
				setXmlNode( strTempAppListXPath, node );
			}
		}
		// --------------------------------------
		// メンバ変数
		// --------------------------------------
		ArrayList _arrTemplateApplicationList = new ArrayList();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CfgDvElmtDRTemplateApp( XmlDocument xmlDoc )
			: base(xmlDoc)
		{
		}
	}
}
