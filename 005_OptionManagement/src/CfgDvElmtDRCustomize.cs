/*
 * Reads and writes the DR customization settings held in one Element XML document: a list of
 * buttons with id and function attributes, a user id, beep sound, click suppression, trackball
 * switches and a click lock group. Scalar properties go straight through the inherited getValue,
 * getUintValue, GetDecimalValue and setValue calls by absolute XPath. The button list is instead
 * rebuilt as CfgDvButton objects on every read, and written back by clearing and refilling the
 * children of ButtonList. The ClickLock setter first creates the ClickLock subtree with default
 * values when the document has none, so documents lacking it can still be written.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// DRカスタマイズの解析クラス
    /// </summary>
    public class CfgDvElmtDRCustomize : CfgDvElement
    {
        #region XMLタグ
        private const string strButtonListXPath	 = "/Element/ButtonList";
        private const string strUserIdXPath		 = "/Element/UserID";
        private const string strBeepSoundXPath	 = "/Element/BeepSound";
        private const string strButtonClickSuppressionXPath  = "/Element/ButtonClickSuppression";
        /// <summary>
        /// Selects every Button child of ButtonList; the getter makes one CfgDvButton per match, in
        /// document order.
        /// </summary>
        private const string strButtonXPath			 = "/Element/ButtonList/Button";

		// トラックボール感度XPath
        private const string strTrackBallXPath			= "/Element/TrackBall";
        /// <summary>
        /// TrackBall and TrackBallSensitivity are flat children of Element, each read and written
        /// as a single uint.
        /// </summary>
        private const string strTrackBallSensitivityXPath	= "/Element/TrackBallSensitivity";
        // ボタンタグ
        private const string strTagButton = "Button";
        // ボタンAttributeタグ
        private const string strxAttributeFunction = "function";
        private const string strxAttributeId = "id";

        // ボタンリスト タグ
        private const string strTagButtonList = "ButtonList";

        // UserId タグ
        private const string strTagUserId = "UserId";

        // BeepSound タグ
        private const string strTagBeepSound = "BeepSound";

        // ButtonClickSuppression タグ
        private const string strTagButtonClickSuppression = "ButtonClickSuppression";

        #endregion
        #region 変更可
        /// <summary>
        /// ボタンリスト
        /// </summary>
        public ArrayList arrButtonList
        {
            get
            {
                // The same ArrayList instance is cleared and refilled on each read, so a list
                // obtained earlier, or one handed to the setter, is emptied and rebuilt from the
                // XML when the getter runs again.
                _arrButtonList.Clear();
                XmlNodeList cntNode = getXmlNodes(strButtonXPath);

                foreach (XmlNode elmNode in cntNode)
                {
                    // elementノードの情報を追加する
                    CfgDvButton info = new CfgDvButton();

                    // Only the function and id attributes are read and any other attribute is
                    // ignored; an absent attribute leaves that field as CfgDvButton sets it.
                    XmlAttributeCollection attrColl = elmNode.Attributes;
                    foreach (XmlAttribute attr in attrColl)
                    {
                        if (string.Compare(attr.Name, strxAttributeFunction) == 0)
                        {
                            // attribute "function"
                            uint k;
                            // A value that does not parse as uint, such as "abc", "-1" or an empty
                            // string, is stored as int.MaxValue, 2147483647, so one bad attribute
                            // does not fail the whole read.
                            if (!uint.TryParse(attr.Value, out k))
                            {
                                k = int.MaxValue;
                            }
                            info.uiFunction = k;
                        }
                        else if (string.Compare(attr.Name, strxAttributeId) == 0)
                        {
                            // attribute "id"
                            uint j;
                            if (!uint.TryParse(attr.Value, out j))
                            {
                                j = int.MaxValue;
                            }
                            info.uiButton = j;
                        }
                    }
                    _arrButtonList.Add(info);
                }
                return _arrButtonList;
            }

            set
            {
                // Keeps the caller's list as the backing list, so later reads clear and refill
                // that same object.
                _arrButtonList = value;

                // nodeとAttributeを作成する
                XmlElement buttonElement;
                // The ButtonList node must exist, because its OwnerDocument is dereferenced before
                // anything is written and a null node would throw NullReferenceException;
                // removeChild then runs on it before the rebuild.
                XmlAttribute functionAttribute, idAttribute;

                // ボタンリストのXmlNodeのみを取得保存
                XmlNode node = getXmlNode(strButtonListXPath);
                // Documentを取得
                XmlDocument xmlDoc = node.OwnerDocument;
                // Buttonエレメント群を手動ですべて削除。
                removeChild(ref node);

                // Each entry is cast to CfgDvButton by the foreach, so any other type throws
                // InvalidCastException; one Button element is appended per entry, in list order,
                // and an empty list appends none.
                foreach (CfgDvButton info in _arrButtonList)
                {
                    // Button
                    //=========================================
                    // <Button/>
                    buttonElement = xmlDoc.CreateElement(strTagButton);
                    node.AppendChild(buttonElement);

                    // attribute id
                    //=========================================
                    // <Button id=’’/>
                    idAttribute = xmlDoc.CreateAttribute(strxAttributeId);
                    // Writes id before function, so the attributes appear in that order; a button
                    // whose value failed to parse on read is written back as 2147483647.
                    idAttribute.InnerText = info.uiButton.ToString();
                    buttonElement.SetAttributeNode(idAttribute);

                    // attribute function
                    //=========================================
                    // <Button function=’’/>
                    functionAttribute = xmlDoc.CreateAttribute(strxAttributeFunction);
                    functionAttribute.InnerText = info.uiFunction.ToString();
                    buttonElement.SetAttributeNode(functionAttribute);
                }

                // setXmlNodeに固有要素の保存
                setXmlNode(strButtonListXPath, node);
            }
        }

        /// <summary>
        /// ユーザーID
        /// </summary>
        public string strUserId
        {
            get { return getValue(strUserIdXPath); }
            set { setValue(strUserIdXPath, value); }
        }

		///<summary>
		///ビープ音
		///</summary>
        public uint uiBeepSound
        {
            get { return getUintValue(strBeepSoundXPath); }
            set { setValue(strBeepSoundXPath, value.ToString()); }
        }
		///<summary>
		///ボタンクリック抑止
		///</summary>
        public uint uiButtonClickSuppression
        {
            get { return getUintValue(strButtonClickSuppressionXPath); }
            set { setValue(strButtonClickSuppressionXPath, value.ToString()); }
        }

		///<summary>
		///トラックボールを有効にするかどうか
		///</summary>
        public uint uiTrackBall
        {
            get { return getUintValue(strTrackBallXPath); }
            set { setValue(strTrackBallXPath, value.ToString()); }
        }

		///<summary>
		///トラックボール感度
		///</summary>
        public uint uiTrackBallSensitivity
        {
            get { return getUintValue(strTrackBallSensitivityXPath); }
            set { setValue(strTrackBallSensitivityXPath, value.ToString()); }
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// Backing list shared by both accessors of arrButtonList; it starts empty and is replaced
        /// by whatever the setter receives.
        /// </summary>
        private ArrayList _arrButtonList = new ArrayList();

        /// <summary> コンストラクタ</summary>
        /// <param name="xmlDoc">element.xml XmlDocument１Element分のみ有効</param>
        public CfgDvElmtDRCustomize(XmlDocument xmlDoc) : base(xmlDoc) { }
        #endregion
		#region クリックロック対応 2009.02.14
		/// <summary>
		/// These paths nest Enabled and Sensitivity under one ClickLock element, unlike the flat
		/// paths above.
		/// </summary>
		private const string ClickLockEnabledXPath   = "/Element/ClickLock/Enabled";
		private const string ClickLockSensitivityXPath = "/Element/ClickLock/Sensitivity";

		public uint ClickLockEnabled
		{
			get { return getUintValue(ClickLockEnabledXPath); }
			set 
			{
				// The setter checks for the ClickLock element only when the Enabled node is
				// missing; if ClickLock exists but lacks Enabled, nothing is created here and
				// setValue gets the path as it is.
				XmlNode valnode = getXmlNode(ClickLockEnabledXPath);
				if (valnode == null)
				{//下位互換 値がないとき通過させる
					// Finds the root Element relative to the document node; the new ClickLock is
					// appended under it.
					XmlNode elemnode = XML.SelectSingleNode("Element");
					XmlNode node = XML.SelectSingleNode("/Element/ClickLock");
					if (node == null)
					{
						XmlElement mynode = XML.CreateElement("ClickLock");
						elemnode.AppendChild(mynode);

						// Re-selects ClickLock after appending; the first match is the element
						// just created, since the check above found none.
						node = XML.SelectSingleNode("/Element/ClickLock");
						XmlElement node1 = XML.CreateElement("Enabled");
						// Defaults written for a fresh subtree are Enabled "0" and Sensitivity
						// "0.5"; the Enabled default is replaced at once by the setValue call
						// below.
						node1.InnerText = "0";
						node.AppendChild(node1);
						XmlElement node2 = XML.CreateElement("Sensitivity");
						node2.InnerText = "0.5";
						node.AppendChild(node2);
					}
				}
				// Runs in every case, after any missing subtree has been made, so the given value
				// replaces the default 0.
				setValue(ClickLockEnabledXPath, value.ToString()); 
			}
		}
		public decimal ClickLockSensitivity
		{
			// Read through GetDecimalValue, so a Sensitivity of "0.5" comes back as 0.5m; the
			// setter hands the decimal itself to setValue rather than a string.
			get { return GetDecimalValue(ClickLockSensitivityXPath); }
			set { setValue(ClickLockSensitivityXPath, value); }
		}

		#endregion
    }
}
