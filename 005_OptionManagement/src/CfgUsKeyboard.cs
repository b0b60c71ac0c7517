/*
 * Converts the command-button layout stored under /Keyboard/ExtendedKeyboard2 between XML and a
 * Hashtable that maps each Category type to an ArrayList of CfgUsKeyboardCommand. Reading
 * collects, for each category, the Command nodes of CommandList, ExtraCommandList and
 * ExtraCommandList2 in that order, and flags the last two groups. Writing rebuilds the categories
 * from the table. The constructor first removes extra ExtendedKeyboard2 elements so that both
 * directions work on one node. The group and fixed attributes of that element are exposed as
 * strings.
 */
namespace OptionManagement {
	using System;
	using System.Xml;
	using System.Collections;
	using System.Text;

	/// <summary>
	/// 設定値：コマンドボタンの編集
	/// </summary>
	public class CfgUsKeyboard:XmlData {
		#region XMLパス
		private const string strKeyboardGroupXPath = "/Keyboard/ExtendedKeyboard2/@group";
		private const string strKeyboardUserXPath = "/Keyboard/ExtendedKeyboard2/@fixed";
		private const string strKeyboardXPath = "/Keyboard/ExtendedKeyboard2";
		private const string strCategoryXPath = "/Keyboard/ExtendedKeyboard2/Category";
		private const string strCategoryNameXPath = "/Keyboard/ExtendedKeyboard2/Category/@type";
		/// <summary>
		/// {0} is replaced with a category type and placed inside double quotes in the predicate,
		/// so one format string serves every category.
		/// </summary>
		private const string strCommandXPath = "/Keyboard/ExtendedKeyboard2/Category[@type=\"{0}\"]/CommandList/Command";
		private const string strExtraCommandXPath = "/Keyboard/ExtendedKeyboard2/Category[@type=\"{0}\"]/ExtraCommandList/Command";
		private const string strExtraCommand2XPath = "/Keyboard/ExtendedKeyboard2/Category[@type=\"{0}\"]/ExtraCommandList2/Command";
		//キーワード
		private const string strKeywordName = "id";
		private const string strKeywordtype = "type";
		private const string strKeywordStoroke = "storoke";
		private const string strTagCategory = "Category";
		private const string strTagCommandList = "CommandList";
		private const string strTagExtraCommandList = "ExtraCommandList";
		private const string strTagCommand = "Command";
		private const string strTagExtraCommandList2 = "ExtraCommandList2";
		#endregion

		/// <summary>
		/// キーボード情報グループロック時の設定をされているグループ名を取得・設定します。
		/// </summary>
		public  string strKeyboardGroup {
			get { return this.getValue(strKeyboardGroupXPath);}
			set {      this.setValue(strKeyboardGroupXPath,value);}
		}

		/// <summary>
		/// キーボード情報ユーザーロック時の設定をされているユーザー名を取得・設定します。
		/// </summary>
		public  string strKeyboardUser {
			get { return this.getValue(strKeyboardUserXPath);}
			set {      this.setValue(strKeyboardUserXPath, value);}
		}

		/// <summary>
		/// コマンドボタン編集の設定値を取得・設定します。
		/// </summary>
		public Hashtable cntCategory {
			get {
				Hashtable oCategoryT = new Hashtable();

				XmlNodeList oNodeListCategory = this.getXmlNodes(strCategoryXPath);
				foreach(XmlNode oNodeCategory in oNodeListCategory) {

					ArrayList oCommandList = new ArrayList();
					// Categories are keyed by their type attribute, so two categories with the
					// same type make Hashtable.Add throw ArgumentException at the end of the loop.
					String oCategoryName = this.getAttValue(oNodeCategory, strKeywordtype); 
					
					//CommandList
					StringBuilder oCommandXPath = new StringBuilder();
					oCommandXPath.AppendFormat(strCommandXPath, oCategoryName);

					XmlNodeList oNodeListCommand = this.getXmlNodes(oCommandXPath.ToString());
					foreach( XmlNode oNodeCommand in oNodeListCommand ) {
						CfgUsKeyboardCommand oKeyboardCommand = new CfgUsKeyboardCommand();
						oKeyboardCommand.isExtra = false;
						String Value;
						
						Value = this.getAttValue(oNodeCommand, strKeywordName);
						// When the id text is null or empty, uiName is left as constructed.
						// Otherwise UInt32.Parse is used, which throws on text such as "abc" or
						// "-1"; the same holds for the storoke attribute and for both extra lists.
						if (!String.IsNullOrEmpty(Value)) {
							oKeyboardCommand.uiName = UInt32.Parse(Value);
						}

						Value = this.getAttValue(oNodeCommand, strKeywordStoroke);
						if (!String.IsNullOrEmpty(Value)) {
							oKeyboardCommand.uiStorake = UInt32.Parse(Value);
						}
						
						// CommandList entries come first in each category's list and keep document
						// order, with isExtra false.
						oCommandList.Add(oKeyboardCommand);
					}

					//ExtraCommandList
					StringBuilder oExtraCommandXPath = new StringBuilder();
					oExtraCommandXPath.AppendFormat(strExtraCommandXPath, oCategoryName);
					
					XmlNodeList oNodeListExtraCommand = this.getXmlNodes(oExtraCommandXPath.ToString());
					foreach( XmlNode oNodeExtraCommand in oNodeListExtraCommand ) {
						CfgUsKeyboardCommand oExtraKeyboardCommand = new CfgUsKeyboardCommand();
						// ExtraCommandList entries follow and are marked isExtra, so the setter
						// sends them back to the same list.
						oExtraKeyboardCommand.isExtra = true;
						String Value;

						Value = this.getAttValue(oNodeExtraCommand, strKeywordName);
						if (!String.IsNullOrEmpty(Value)) {
							oExtraKeyboardCommand.uiName = UInt32.Parse(Value);
						}

						Value = this.getAttValue(oNodeExtraCommand, strKeywordStoroke);
						if (!String.IsNullOrEmpty(Value)) {
							oExtraKeyboardCommand.uiStorake = UInt32.Parse(Value);
						}
						oCommandList.Add(oExtraKeyboardCommand);
					}

					//ExtraCommandList2
					StringBuilder oExtraCommand2XPath = new StringBuilder();
					oExtraCommand2XPath.AppendFormat(strExtraCommand2XPath, oCategoryName);
					
					XmlNodeList oNodeListExtraCommand2 = this.getXmlNodes(oExtraCommand2XPath.ToString());
					foreach( XmlNode oNodeExtraCommand in oNodeListExtraCommand2 ) {
						CfgUsKeyboardCommand oKeyboardCommand = new CfgUsKeyboardCommand();
						// ExtraCommandList2 entries come last and set only isExtra2.
						oKeyboardCommand.isExtra2 = true;
						String Value;
						
						Value = this.getAttValue(oNodeExtraCommand, strKeywordName);
						if (!String.IsNullOrEmpty(Value)) {
							oKeyboardCommand.uiName = UInt32.Parse(Value);
						}

						Value = this.getAttValue(oNodeExtraCommand, strKeywordStoroke);
						if (!String.IsNullOrEmpty(Value)) {
							oKeyboardCommand.uiStorake = UInt32.Parse(Value);
						}
						oCommandList.Add(oKeyboardCommand);
					}
	
					oCategoryT.Add(oCategoryName, oCommandList);
				}
				
				return oCategoryT;
			}
			set {
				Hashtable oArg = new Hashtable();
				oArg = value;

				XmlNode oNodeKeyboard = this.getXmlNode(strKeyboardXPath);
				// New elements are created from the node's own document, because
				// XmlNode.AppendChild requires nodes from the same document.
				XmlDocument oDoc = oNodeKeyboard.OwnerDocument;

				removeChild(ref oNodeKeyboard);

				// Categories are written in Hashtable enumeration order, which need not match the
				// order they were read in.
				IDictionaryEnumerator CategoryTEnum = oArg.GetEnumerator();
				while (CategoryTEnum.MoveNext()) {
					XmlElement oNodeCategory = oDoc.CreateElement(strTagCategory);
					oNodeCategory.SetAttribute(strKeywordtype, CategoryTEnum.Key.ToString());
					oNodeKeyboard.AppendChild(oNodeCategory);

					XmlElement oNodeCommandList = oDoc.CreateElement(strTagCommandList);
					oNodeCategory.AppendChild(oNodeCommandList);

					// Each value must be an ArrayList of CfgUsKeyboardCommand; any other type
					// makes the cast or the foreach throw.
					ArrayList CommandList = (ArrayList)CategoryTEnum.Value;

					XmlElement oNodeExtraCommandList = null;
					XmlElement oNodeCommand;
					XmlElement oNodeExtraCommandList2 = null;
		
					foreach (CfgUsKeyboardCommand oCommand in CommandList) {
						oNodeCommand = oDoc.CreateElement(strTagCommand);
						oNodeCommand.SetAttribute(strKeywordName, oCommand.uiName.ToString());
						// A stroke of 0 is written as an empty attribute, which the getter skips,
						// so on reading back uiStorake is left as the new object holds it.
						oNodeCommand.SetAttribute(strKeywordStoroke, (oCommand.uiStorake==0) ? string.Empty : oCommand.uiStorake.ToString());

						// isExtra is tested first, so a command with both flags set lands in
						// ExtraCommandList.
						if (oCommand.isExtra) {
							// The extra lists are created only when their first command arrives
							// and are appended after CommandList. CommandList itself is always
							// written, even when empty.
							if (oNodeExtraCommandList == null) {
								oNodeExtraCommandList = oDoc.CreateElement(strTagExtraCommandList);
								oNodeCategory.AppendChild(oNodeExtraCommandList);
							}
							oNodeExtraCommandList.AppendChild(oNodeCommand);
						} else if (oCommand.isExtra2) {
							if (oNodeExtraCommandList2 == null) {
								oNodeExtraCommandList2 = oDoc.CreateElement(strTagExtraCommandList2);
								oNodeCategory.AppendChild(oNodeExtraCommandList2);
							}
							oNodeExtraCommandList2.AppendChild(oNodeCommand);
						} else {
							oNodeCommandList.AppendChild(oNodeCommand);
						}
					}
				}
				this.setXmlNode(strKeyboardXPath, oNodeKeyboard);
			}
		}

		/// <summary>
		/// コマンドボタン編集のコンストラクタ
		/// </summary>
		/// <param name="xmlDoc"></param>
		public CfgUsKeyboard(XmlDocument xmlDoc):base(xmlDoc){
			// Runs before any property is used, so that the getter and the setter's rebuild see a
			// single ExtendedKeyboard2 element.
			RepairExtendedKeyboard2();
		}

		private bool RepairExtendedKeyboard2() {
			XmlNodeList oKeyboardList = this.getXmlNodes(strKeyboardXPath);
			// Every match has the /Keyboard root as its parent, so removing items 1 onward from
			// the first one's parent keeps only the first in document order. The return value
			// reports whether anything was removed.
			if (oKeyboardList.Count > 1) {
				for (int i=1;i<oKeyboardList.Count;i++) {
					oKeyboardList[0].ParentNode.RemoveChild(oKeyboardList[i]);
				}
				return true;
			}
			return false;
		}
	}

}
