using System.Xml;
using System.Xml.XPath;

using SOLLATRA.DSSLogger;

namespace OptionManagement
{
    public class XmlRefData : OptionData
    {
        #region Private Member Variable
        private const string cstrClassNameXmlData = "XmlData";
        private const string cstrMethodNamesetValue = "setValue";
        private const string cstrMethodNamesetXmlNode = "setXmlNode";
        private const string cstrMethodNamereplaceXmlNode = "replaceXmlNode";
        private const string cstrMethodNameremoveChild = "removeChild";
        private const string cstrMethodNameremoveXmlNode = "removeXmlNode";
        private const string cstrInfoMethodStart = "Method_Start";
        private const string cstrInfoMethodEnd = "Method_End";

        #endregion

        #region Private Member Variable
        private XmlNode _xml;
        /// <summary>
        /// Internal logging
        /// </summary>
        private IDssLog logging = LogManager.GetFileLogger(ComponentType.OptionManager);
        #endregion
        #region Initialize
        public XmlRefData(XmlNode xmlNode)
        {
            this._xml = xmlNode;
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
                return string.Empty;
            }

            // ノードの文字列値を取得
            //
            strRet = node.InnerText;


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
                return (uint)int.MaxValue;
            }

            return intRet;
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

            return true;
        }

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
                return this._xml.SelectSingleNode(strTarget);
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
        * <param name="xmlNode">   XmlDocument XMLオブジェクト </param>
        * </params>
        *
        * <returns> 更新結果  </returns>
        */
        public bool setXmlNode(string strTarget, XmlNode xmlNode) 
        {
            if (this._xml == null)
            {
                return false;
            }

            // 検索するノードを取得
            XmlNode node = this._xml.SelectSingleNode(strTarget);
            if (node == null)
            {
                this.logging.Error(cstrClassNameXmlData, cstrMethodNamesetXmlNode, "{0}:{1}", strTarget, xmlNode.Name);
                return false;
            }

            node.ParentNode.ReplaceChild(xmlNode, node);

            return true;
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
    }
}
