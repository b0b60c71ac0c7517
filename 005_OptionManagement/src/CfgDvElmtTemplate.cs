/*
 * Presents the comment and folder-name templates of a device configuration element as ArrayLists
 * of strings. They are read from and written back to /Element/CommentList and
 * /Element/FolderNameList in the XmlDocument held by the base class. Each getter rebuilds a cached
 * list from the matching child elements. Each setter rebuilds the XML children from the list it is
 * given and writes the node back through setXmlNode.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// 機器構成 テンプレート
    /// </summary>
    public class CfgDvElmtTemplate : CfgDvElement
    {
        #region  メンバ変数

        /// <summary>
        /// パス コメント
        /// </summary>
        private const string strCommentListXPath = "/Element/CommentList";
        /// <summary>
        /// コメント テンプレート
        /// </summary>
        private ArrayList _arrCommentList = new ArrayList();
        /// <summary>
        /// パス コメント要素
        /// </summary>
        private const string strCommentXPath = "/Element/CommentList/Comment";

        /// <summary>
        /// フォルダ名 テンプレート
        /// </summary>
        private ArrayList _arrFolderNameList = new ArrayList();

        /// <summary>
        /// フォルダ名 ルート
        /// </summary>
        private const string
                strFolderNameListXPath = "/Element/FolderNameList";

        /// <summary>
        /// フォルダ名 要素
        /// </summary>
        private const string strFolderNameXPath =
                "/Element/FolderNameList/FolderName";

        /// <summary>
        /// コメント
        /// </summary>
        private const string strTagComment = "Comment";

        /// <summary>
        /// フォルダ名
        /// </summary>
        private const string strTagFolderName = "FolderName";

        #endregion  メンバ変数

        #region  プロパティー
        public ArrayList arrCommentList
        {
            get
            {
                // The same ArrayList instance is cleared and refilled on every read, so a list
                // obtained earlier changes when the property is read again.
                _arrCommentList.Clear();
                // Selects every Comment child under CommentList in document order, so the list
                // keeps the XML order.
                XmlNodeList xmlNodeList = getXmlNodes(strCommentXPath);
                string strTmpComment;
                foreach (XmlNode xmlComment in xmlNodeList)
                {
                    strTmpComment = string.Empty;
                    // Comments with empty text are skipped, so writing ["a", "", "b"] and reading
                    // it back yields ["a", "b"].
                    if (!string.IsNullOrEmpty((xmlComment.InnerText)))
                    {
                        strTmpComment = xmlComment.InnerText;
                        _arrCommentList.Add(strTmpComment);
                    }
                }
                return _arrCommentList;
            }
            set
            {
                // Keeps the caller's list itself rather than a copy, and the next read of the
                // getter clears it.
                _arrCommentList = value;
                XmlElement xmlElement;
                XmlNode xmlEle = getXmlNode(strCommentListXPath);
                // The CommentList element must exist, because its OwnerDocument creates the new
                // Comment elements.
                XmlDocument xmlDoc = xmlEle.OwnerDocument;
                // Runs before the append loop, so the new Comment elements are added after
                // removeChild has processed the node.
                removeChild(ref xmlEle);
                // The foreach casts each item to string, so a non-string entry throws
                // InvalidCastException partway through the loop.
                foreach (string strTmpComment in _arrCommentList)
                {
                    xmlElement = xmlDoc.CreateElement(strTagComment);
                    xmlElement.InnerText = strTmpComment;
                    xmlEle.AppendChild(xmlElement);
                }
                // Writes the modified node back at the list path once every child has been
                // appended.
                setXmlNode(strCommentListXPath, xmlEle);
            }
        }

        public ArrayList arrFolderNameList
        {
            get
            {
                // Folder names use the same rebuild-on-read approach as comments, over FolderName
                // children.
                _arrFolderNameList.Clear();
                XmlNodeList xmlNodeList = getXmlNodes(strFolderNameXPath);
                string strFolderName;
                foreach (XmlNode xmlFolderName in xmlNodeList)
                {
                    strFolderName = string.Empty;
                    if (!string.IsNullOrEmpty((xmlFolderName.InnerText)))
                    {
                        strFolderName = xmlFolderName.InnerText;

                        _arrFolderNameList.Add(strFolderName);
                    }
                }

                return _arrFolderNameList;
            }
            set
            {
                // The write follows the comment setter step for step: keep the list, pass the
                // FolderNameList node to removeChild, append one FolderName per string, then write
                // the node back.
                _arrFolderNameList = value;
                XmlElement xmlElement;
                XmlNode xmlEle = getXmlNode (strFolderNameListXPath);
                XmlDocument xmlDoc = xmlEle.OwnerDocument;
                removeChild (ref xmlEle);
                foreach (string strFolderName in _arrFolderNameList)
                {
                    xmlElement = xmlDoc.CreateElement(strTagFolderName);
                    xmlElement.InnerText = strFolderName;

                    xmlEle.AppendChild(xmlElement);
                }

                setXmlNode(strFolderNameListXPath, xmlEle);
            }
        }
        #endregion  プロパティー

        #region  メソッド
        /// <summary>
        /// All XML access goes through the document passed to the base constructor; this class adds
        /// only the two list views.
        /// </summary>
        public CfgDvElmtTemplate(XmlDocument xmlDoc)
            : base (xmlDoc)
        {
        }
        #endregion  メソッド
    }
}
