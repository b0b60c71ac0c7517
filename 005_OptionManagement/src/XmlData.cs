/*
 * Wraps a whole XmlDocument and offers XPath-based reads, writes, subtree replacement, removal and
 * address-entry creation on it. The constructor stores the document and reads registry values once
 * to set a mode flag. That flag then picks invariant or current culture for every decimal and
 * double parse and format, so a number written by one setValue overload reads back under the same
 * culture. String reads return an empty string for a missing node, and typed reads map failures to
 * fixed fallback values. setValue returns false and logs rather than creating nodes, and clearing
 * a group or fixed lock attribute also clears its partner on the same element.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Microsoft.Win32;

using SOLLATRA.DSSLogger;

namespace OptionManagement
{
    // 画面の操作に係るxmlデータ
    public class XmlData : OptionData
    {
        #region Private Member Variable
        /// <summary>
        /// Class and method names passed to the logger, so each error or info entry records where
        /// it came from.
        /// </summary>
        private const string cstrClassNameXmlData = "XmlData";
        private const string cstrMethodNamesetValue = "setValue";
        private const string cstrMethodNamesetXmlNode = "setXmlNode";
        private const string cstrMethodNamereplaceXmlNode = "replaceXmlNode";
        private const string cstrMethodNameremoveChild = "removeChild";
        private const string cstrMethodNameremoveXmlNode = "removeXmlNode";
        private const string cstrInfoMethodStart = "Method_Start";
        private const string cstrInfoMethodEnd = "Method_End";

        /// <summary>
        /// Element and attribute names that CreateAddressInfoNode writes when it builds mail or FTP
        /// address entries.
        /// </summary>
        const string STR_LIMITED_MAILADDRINFO = "MailAddressInfo";
        const string STR_LIMITED_FTPINFO = "FTPInfo";
        const string STR_LIMITED_ATTR_NAME = "name";
        const string STR_LIMITED_ATTR_EMAILADDRESS = "emailAddress";
        const string STR_LIMITED_ATTR_ENTRYID = "entryId";
        const string STR_LIMITED_ATTR_NOTESID = "notesId";
        const string STR_LIMITED_ATTR_NOTESADDRESSBOOK = "notesAddressBook";
        const string STR_LIMITED_ATTR_TYPE = "type";
        const string STR_LIMITED_ATTR_ADDRESS = "address";
        const string STR_LIMITED_ATTR_PROFILE = "profile";
        /// <summary>
        /// Attribute step suffixes matched by setValue; when either one is cleared, the other on
        /// the same element is cleared too.
        /// </summary>
        const string STR_GROUPLOCK_ATTR_NAME = "@group";
        const string STR_USERLOCK_ATTR_NAME = "@fixed";
 
        #endregion

        #region Public Variables
        /// <summary>
        /// Swapping the document here changes what every lookup targets, but the mode flag computed
        /// in the constructor is not recomputed.
        /// </summary>
        public XmlDocument XML
        {
            get
            {
                return this._xml;
            }
            set
            {
                this._xml = value;
            }
        }

        /// <summary>
        /// Internal logging
        /// </summary>
        private IDssLog logging = LogManager.GetFileLogger(ComponentType.OptionManager);

        #endregion
        public const string ModelNameDS5000 = "DS-5000/5000iD";
        public const string ModelNameDS3400 = "DS-3400";
        public const string ModelNameDS7000 = "DS-7000";
        public const string ModelNameDS3500 = "DS-3500";
        public const string ModelNameDS5500 = "DS-5500";

        #region Private Member Variable
        /// <summary>
        /// The constructor overwrites this initial empty document with the one passed in. A null
        /// argument therefore leaves _xml null, which the null checks in setXmlNode, replaceXmlNode
        /// and removeXmlNode guard against.
        /// </summary>
        private XmlDocument _xml = new XmlDocument();

        /// <summary>
        /// Set once in the constructor; true selects invariant culture for numeric text and false
        /// selects the current culture.
        /// </summary>
        private bool isWebSCPManagement_;
        #endregion
        #region Initialize
        public XmlData(XmlDocument xmlDoc)
        {
            _xml = xmlDoc;

            // Computed once here, so a registry change after construction has no effect on this
            // instance.
            this.isWebSCPManagement_ = this.IsWebScpManagement();
        }
        private bool IsWebScpManagement()
        {

            // Declared outside the try so the finally block can close it on every return path.
            RegistryKey keySoftware = null;
            try
            {
                //レジストリアクセス権があるかを判定する
                keySoftware = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Minoza\ODMSR6\Install");
                // A missing key means the mode is off.
                if (null == keySoftware)
                {
                    return false;
                }

                uint iInstallMode;
                // GetValue returns null when the value name is absent; calling ToString on that
                // throws, and the catch below turns it into a false result.
                if (!uint.TryParse(keySoftware.GetValue("InstallMode").ToString(), out iInstallMode))
                {
                    return false;
                }

                uint iConfigManagementMode;
                if (!uint.TryParse(keySoftware.GetValue("ConfigManagementMode").ToString(), out iConfigManagementMode))
                {
                    return false;

                }
                // Only the exact pair 1 and 20 turns the mode on; for example 1 and 10 returns
                // false.
                return ((iInstallMode == 1u)   //デプロイモードだが
                    && (iConfigManagementMode == 20u)); //WebSCP管理
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Runs after every return inside the try, including the early false ones, so the
                // key handle is released each time.
                if (keySoftware != null)
                {
                    keySoftware.Close();
                }
            }
            //どんなエラーが出ても何もしないのと一緒。
            //保険で高速化モード切る方向にしておく。
            return false;
        }
        #endregion

        #region Public Method
        /** <summary>
        * 文字列値の取得.
        * </summary>
        *
        * <params>
        * <param name="strTarget"> 検索するノード </param>
        * </params>
        *
        * <returns> 文字列値 </returns>
        */
        public string getValue(string strTarget)
        {
            XmlNode node;      // 検索するノード
            string strRet;      // 返す値

            // ノードを取得
            //
            node = this._xml.SelectSingleNode(strTarget);

            // ノードがなければ返す値は ""
            //
            if (node == null)
            {
                // A missing node and an empty node both yield an empty string, so callers cannot
                // tell them apart from this result alone.
                return string.Empty;
            }

            // ノードの文字列値を取得
            //
            strRet = node.InnerText;


            // For an attribute this is its value. For an element it is the concatenated text of
            // all descendants, and SelectSingleNode takes only the first match in document order.
            return strRet;
        }
        /** <summary>
        * 文字列値の取得 uint 変換.
        * </summary>
        *
        * <params>
        *  <param name="strTarget"> 検索するノード </param>
        * </params>
        *
        * <returns> 文字列値 uint </returns>
        */
        public uint getUintValue(string strTarget)
        {
            uint intRet;    // 返す値

            // 文字列値を取得
            //
            if (false == uint.TryParse(this.getValue(strTarget), out intRet))
            {
                // An absent node, an empty value, a negative number or one above 4294967295 all
                // land here. The fallback 2147483647 is indistinguishable from a stored
                // 2147483647.
                return (uint)int.MaxValue;
            }

            return intRet;
        }


        /// <summary>
        /// 文字列値の取得 decimal 変換.
        /// </summary>
        /// <param name="target">検索するノード</param>
        /// <returns>文字列値 decimal</returns>
        public decimal GetDecimalValue(string target)
        {
            // With the mode on, "1.5" parses the same on every machine; with it off, the decimal
            // separator is the one of the current culture.
            decimal value = 0;
            //WSCPマネージメントの場合は、InvariantCulture
            System.Globalization.CultureInfo culture = this.isWebSCPManagement_ ? System.Globalization.CultureInfo.InvariantCulture : System.Globalization.CultureInfo.CurrentCulture;

            if (decimal.TryParse(this.getValue(target), System.Globalization.NumberStyles.Number, culture, out value) == false)
            {
                // The fallback is the most negative decimal, -79228162514264337593543950335, so a
                // failed read compares below any real value.
                return (decimal.MaxValue * -1);
            }

            return value;
        }
        /** <summary>
        * 文字列値の取得 double 変換.
        * </summary>
        *
        * <params>
        *  <param name="target"> 検索するノード </param>
        * </params>
        *
        * <returns> 文字列値 double </returns>
        */
        public double getDoubleValue(string target)
        {
            double value = 0;
            //WSCPマネージメントの場合は、InvariantCulture
            System.Globalization.CultureInfo culture = this.isWebSCPManagement_ ? System.Globalization.CultureInfo.InvariantCulture : System.Globalization.CultureInfo.CurrentCulture;
            // AllowExponent is added on top of Number, so text such as "1.5E3" parses here as
            // 1500.
            if (false == double.TryParse(this.getValue(target), System.Globalization.NumberStyles.Number | System.Globalization.NumberStyles.AllowExponent, culture, out value))
            {
                // Failure returns 0, so a missing node and a stored 0 give the same result.
                return 0;
            }
            return value;
        }

        /** <summary>
        * 文字列値のセット.
        * </summary>
        *
        * <params>
        *  <param name="strTarget"> 検索するノード </param>
        *  <param name="strValue"> セットする値 </param>
        * </params>
        *
        * <returns> 成功 true,エラー false </returns>
        */
        public bool setValue(string strTarget, string strValue)
        {
            // Only existing nodes are updated; a path to an absent element or attribute is logged
            // together with the intended value and returns false.
            XmlNode node;      // 検索するノード

            // ノードを取得
            //
            node = this._xml.SelectSingleNode(strTarget);

            // ノードがなければエラー
            //
            if (node == null)
            {
                this.logging.Error(cstrClassNameXmlData, cstrMethodNamesetValue, "{0}:{1}", strTarget, strValue);
                return false;
            }

            // ノードの文字列値を取得
            //
            node.InnerText = strValue;

            // The first node has already been written before this check, so a later false return
            // for a missing partner does not undo that write.
            if ((strTarget.EndsWith(STR_GROUPLOCK_ATTR_NAME))
                && (String.IsNullOrEmpty(strValue)))
            {

                // For "toolbar/@group" the partner path is "toolbar/@fixed": the suffix is cut off
                // by its length and the other suffix is appended.
                string strUserTaget = strTarget.Substring(0, strTarget.Length - STR_GROUPLOCK_ATTR_NAME.Length) + STR_USERLOCK_ATTR_NAME;
                XmlNode userNode;      // 検索するノード

                userNode = this._xml.SelectSingleNode(strUserTaget);

                // ノードがなければエラー
                //
                if (userNode == null)
                {
                    this.logging.Error(cstrClassNameXmlData, cstrMethodNamesetValue, strUserTaget);
                    return false;
                }

                userNode.InnerText = strValue;

            }


            // This check runs on the original target, so a call ending in @group never reaches it
            // and each call clears at most one partner.
            if ((strTarget.EndsWith(STR_USERLOCK_ATTR_NAME))
                && (String.IsNullOrEmpty(strValue)))
            {

                string strGroupTaget = strTarget.Substring(0, strTarget.Length - STR_USERLOCK_ATTR_NAME.Length) + STR_GROUPLOCK_ATTR_NAME;
                XmlNode groupNode;      // 検索するノード

                groupNode = this._xml.SelectSingleNode(strGroupTaget);

                // ノードがなければエラー
                //
                if (groupNode == null)
                {
                    this.logging.Error(cstrClassNameXmlData, cstrMethodNamesetValue, strGroupTaget);
                    return false;
                }

                groupNode.InnerText = strValue;

            }

            return true;
        }

        /** <summary>
         * 文字列値のセット.
         * </summary>
         *
         * <params>
         *  <param name="target"> 検索するノード </param>
         *  <param name="value"> セットする値 </param>
         * </params>
         *
         * <returns> 成功 true,エラー false </returns>
         */
        public bool setValue(string target, double value)
        {
            //WSCPマネージメントの場合は、InvariantCulture
            System.Globalization.CultureInfo culture = this.isWebSCPManagement_ ? System.Globalization.CultureInfo.InvariantCulture : System.Globalization.CultureInfo.CurrentCulture;
            // Formats with the same culture that getDoubleValue parses with, so 2.5 written here
            // reads back as 2.5.
            return this.setValue(target, value.ToString(culture));
        }

        /** <summary>
         * 文字列値のセット.
         * </summary>
         *
         * <params>
         *  <param name="target"> 検索するノード </param>
         *  <param name="value"> セットする値 </param>
         * </params>
         *
         * <returns> 成功 true,エラー false </returns>
         */

        public bool setValue(string target, decimal value)
        {
            //WSCPマネージメントの場合は、InvariantCulture
            System.Globalization.CultureInfo culture = this.isWebSCPManagement_ ? System.Globalization.CultureInfo.InvariantCulture : System.Globalization.CultureInfo.CurrentCulture;
            return this.setValue(target, value.ToString(culture));
        }

        /// <summary>
        ///宛先情報ノード作成
        /// </summary>
        internal bool CreateAddressInfoNode(string strParent, bool isMailAddressInfo, object objAddrInfo)
        {
            // 検索するノードを取得
            XmlNode node = this._xml.SelectSingleNode(strParent);
            // A missing parent is logged under the setValue method name and returns false without
            // creating anything.
            if (node == null)
            {
                this.logging.Error(cstrClassNameXmlData, cstrMethodNamesetValue, "{0}:{1}", strParent, "");
                return false;
            }

            XmlElement xEle;
            XmlNode nodeRes;


            // The as casts yield null for a wrong type, so an object of the other kind than
            // isMailAddressInfo asks for is skipped with a true result rather than an error.
            CfgWfMailAddressInfo objMailAddr = (objAddrInfo as CfgWfMailAddressInfo);
            CfgWfFTPInfo objFTPAddr = (objAddrInfo as CfgWfFTPInfo);



            if (isMailAddressInfo)
            {
                if (objMailAddr == null)
                {
                    return true;
                }
                if (String.IsNullOrEmpty(objMailAddr.strName))
                {
                    // An entry without a name counts as nothing to store and reports success
                    // without touching the document.
                    return true;
                }

                xEle = _xml.CreateElement(STR_LIMITED_MAILADDRINFO);
                if (xEle == null)
                {
                    this.logging.Error(cstrClassNameXmlData, cstrMethodNamesetValue, "{0}:{1}", strParent, "");
                    return false;
                }

                // Each attribute is set from the matching field of the object; the profile number
                // is written as decimal text through ToString.
                xEle.SetAttribute(STR_LIMITED_ATTR_NAME, objMailAddr.strName);
                xEle.SetAttribute(STR_LIMITED_ATTR_EMAILADDRESS, objMailAddr.strEmailAddress);
                xEle.SetAttribute(STR_LIMITED_ATTR_ENTRYID, objMailAddr.strEntryId);
                xEle.SetAttribute(STR_LIMITED_ATTR_NOTESID, objMailAddr.strNotesId);
                xEle.SetAttribute(STR_LIMITED_ATTR_NOTESADDRESSBOOK, objMailAddr.strNotesAddressBook);
                xEle.SetAttribute(STR_LIMITED_ATTR_TYPE, objMailAddr.strType);
                xEle.SetAttribute(STR_LIMITED_ATTR_PROFILE, objMailAddr.uiProfile.ToString());
                // The new element goes after the parent's existing children, so calling this twice
                // with the same data adds two entries.
                nodeRes = node.AppendChild(xEle);

            }
            else
            {
                if (objFTPAddr == null)
                {
                    return true;
                }
                // An FTP entry with profile 0 is skipped with success; any other profile value is
                // written.
                if (objFTPAddr.uiProfile == 0)
                {
                    return true;
                }

                xEle = _xml.CreateElement(STR_LIMITED_FTPINFO);
                if (xEle == null)
                {
                    this.logging.Error(cstrClassNameXmlData, cstrMethodNamesetValue, "{0}:{1}", strParent, "");
                    return false;
                }

                xEle.SetAttribute(STR_LIMITED_ATTR_NAME, objFTPAddr.strName);
                xEle.SetAttribute(STR_LIMITED_ATTR_ADDRESS, objFTPAddr.strAddress);
                xEle.SetAttribute(STR_LIMITED_ATTR_PROFILE, objFTPAddr.uiProfile.ToString());
                nodeRes = node.AppendChild(xEle);

            }

            // nodeRes is assigned in both branches before this point, since every other path has
            // already returned.
            if (nodeRes == null)
            {
                this.logging.Error(cstrClassNameXmlData, cstrMethodNamesetValue, "{0}:{1}", strParent, "");
                return false;
            }

            return true;

        }
        #endregion

        #region Delegate Method

        /** <summary>
         * ノード内のXMLの取得.
         * </summary>
         *
         * <params>
         * <param name="strTarget"> 検索するノード </param>
         * </params>
         *
         * <returns> ノード  </returns>
         */
        public XmlNode getXmlNode(string strTarget)
        {
            try
            {
                // Only this lookup turns an XPathException from a malformed path into null;
                // getXmlSingleNode and the other methods let it propagate.
                return _xml.SelectSingleNode(strTarget);
            }
            catch (XPathException)
            {
                return null;
            }
        }


        /** <summary>
        * ノード内のXMLの更新.
        * </summary>
        *
        * <params>
        * <param name="strTarget"> 検索するノード </param>
        * <param name="xmlDocNode">   XmlDocument XMLオブジェクト </param>
        * </params>
        *
        * <returns> 更新結果  </returns>
        */
        public bool setXmlNode(string strTarget, XmlNode xmlDocNode)
        {
            // Guards against a null document passed to the constructor or set through XML.
            if (this._xml == null)
            {
                return false;
            }

            // 検索するノードを取得
            //
            XmlNode node = this._xml.SelectSingleNode(strTarget);
            if (node == null)
            {
                this.logging.Error(cstrClassNameXmlData, cstrMethodNamesetXmlNode, "{0}:{1}", strTarget, xmlDocNode.Name);
                return false;
            }

            // ImportNode makes a deep copy owned by this document, so the replacement may come
            // from any document and the passed node stays unchanged. The target must have a
            // ParentNode, such as an element; an attribute's ParentNode is null.
            node.ParentNode.ReplaceChild(this._xml.ImportNode(xmlDocNode, true), node);

            return true;
        }
        #endregion

        #region OSS Spec Delegate Method

        public bool replaceXmlNode(string strTarget, XmlElement xElement)
        {
            if (this._xml == null)
            {
                return false;
            }

            // 検索するノードを取得
            //
            XmlNode node = this._xml.SelectSingleNode(strTarget);
            if (node == null)
            {
                this.logging.Error(cstrClassNameXmlData, cstrMethodNamereplaceXmlNode, "{0}:{1}", strTarget, xElement.Name);
                return false;
            }

            // No import happens here, so xElement must already belong to this document, because
            // ReplaceChild throws for a node created by another document; the element is moved
            // into place, not copied.
            node.ParentNode.ReplaceChild(xElement, node);

            return true;
        }


        /** <summary>
         * ノード内のXMLResidsListを直接取得.
         * </summary>
         *
         * <params>
         * <param name="strTarget"> 検索するノード </param>
         * </params>
         *
         * <returns> 検索結果XmlNodeList  </returns>
         */
        public XmlNodeList getXmlNodes(string strTarget)
        {
            // Returns every match in document order, and an empty list rather than null when
            // nothing matches.
            return this._xml.SelectNodes(strTarget);
        }

        /** <summary>
         * ノード内のXMLResidsを直接取得.
         * </summary>
         *
         * <params>
         * <param name="strTarget"> 検索するノード </param>
         * </params>
         *
         * <returns> 検索結果XmlNode  </returns>
         */
        public XmlNode getXmlSingleNode(string strTarget)
        {
            // Same lookup as getXmlNode, but a malformed path throws instead of returning null.
            return this._xml.SelectSingleNode(strTarget);
        }
        #endregion

        #region Protected Method
        /** <summary>
        * タグ内容取得.
        * </summary>
        *
        * <params>
        * <param name="xNode">   対象となるタグ</param>
        * <param name="strKey">    属性キー </param>
        * </params>
        *
        * <returns> 属性値 </returns>
        */
        protected string getAttValue(XmlNode xNode, string strKey)
        {
            // 属性の一覧を取得する
            //
            XmlNamedNodeMap attributes = xNode.Attributes;

            // 一覧の件数分
            //
            foreach (XmlNode att in attributes)
            {
                // 指定されたattributeのの場合
                //
                if (string.Compare(att.Name, strKey) == 0)
                {
                    // The first attribute whose name matches under string.Compare, which is
                    // case-sensitive, is returned; an absent attribute and an empty value both
                    // give an empty string.
                    return att.Value;
                }
            }

            return string.Empty;
        }

        /** <summary>
        * ノード以下の要素を削除.
        * </summary>
        *
        * <params>
        * <param name="xNode"> ノード </param>
        * </params>
        *
        * <returns> なし </returns>
        */
        protected void removeChild(ref XmlNode xNode)
        {
            // ChildNodes is a live list, so its Count drops with each removal of the first child
            // and the loop ends once the node is empty; attributes are not child nodes and stay in
            // place.
            this.logging.Info(cstrClassNameXmlData, cstrMethodNameremoveChild, cstrInfoMethodStart);

            // 配下の件数を取得
            //
            XmlNodeList nodes = xNode.ChildNodes;

            // 0件になるまでノード削除
            //
            while(nodes.Count != 0)
            {
                // 先頭のノードを削除
                //
                xNode.RemoveChild(xNode.FirstChild);
            }

            this.logging.Info(cstrClassNameXmlData, cstrMethodNameremoveChild, "{0}:xNode:{1}", cstrInfoMethodEnd, xNode.Name);
        }
        #endregion

        /** <summary>
        * ノード内のXMLを削除.
        * </summary>
        *
        * <params>
        * <param name="strTarget"> 検索するノード </param>
        * </params>
        *
        * <returns> 削除結果  </returns>
        */
        public bool removeXmlNode(string strTarget)
        {
            this.logging.Info(cstrClassNameXmlData, cstrMethodNameremoveXmlNode, cstrInfoMethodStart);
            this.logging.Info(cstrClassNameXmlData, cstrMethodNameremoveXmlNode, "{0}", strTarget);

            if (this._xml == null)
            {
                return false;
            }

            // 検索するノードを取得
            //
            XmlNode node = this._xml.SelectSingleNode(strTarget);

            // ノードがなければ失敗
            //
            if (node == null)
            {
                // A missing target returns false before the end entry is logged, so the log then
                // shows a start with no matching end.
                return false;
            }

            // Removes the node together with its whole subtree; a target that selects the document
            // element leaves the document without a root.
            node.ParentNode.RemoveChild(node);

            this.logging.Info(cstrClassNameXmlData, cstrMethodNameremoveXmlNode, cstrInfoMethodEnd);

            return true;
        }
    }
}
