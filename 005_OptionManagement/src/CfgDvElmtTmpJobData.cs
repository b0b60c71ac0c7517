/*
 * Reads and writes the temporary job data of a device element. This covers two ID lists, author
 * and work type, each stored as ID elements carrying an enable attribute, plus a priority level
 * and three transferValue attributes. The list properties rebuild a reused ArrayList from the XML
 * on every read. On write they apply removeChild to the IDList node, append one ID per entry and
 * return the node via setXmlNode. GetApplyItems pairs property names with control names, and
 * ApplyMerge runs OptionMergeList.ExecDeviceJobData on this object before the base merge.
 */
using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// DVオプション(受信機登録：テンポラリジョブ)クラス
    /// \version    3.0
	/// \date       2007.12.03
	/// \par        更新履歴:
	/// - 2007.12.03 新規作成
    /// - 2007.12.11 strAuthorIdと一緒に、
    ///              uiAuthorIdListTransferValue,uiWorkTypeIdListTransferValue属性も保存
	/// </summary>
	public class CfgDvElmtTmpJobData : CfgDvElement 
	{
        #region メンバ変数

        /// <summary>
        /// The IDList container must already exist; the author setter reads its OwnerDocument
        /// without a null check.
        /// </summary>
        private const string strAuthorIdListXPath = "/Element/AuthorIDList/IDList" ;                   //!< strAuthorIdのXPath
        private const string strAuthorIdXPath = "/Element/AuthorIDList/IDList/ID" ;                    //!< strAuthorIdのXPath
        private const string strWorkTypeIdListXPath = "/Element/WorkTypeIDList/IDList" ;               //!< strWorkTypeIdのXPath
        private const string strWorkTypeIdXPath = "/Element/WorkTypeIDList/IDList/ID" ;                //!< strWorkTypeIdのXPath
        private const string strPriorityLevelXPath = "/Element/PriorityLevel" ;                        //!< uiPriorityLevelのXPath


        /// <summary>
        /// Sits on AuthorIDList, one level above the IDList node that the author list setter
        /// rebuilds.
        /// </summary>
        private const string strAuthorIDListTransferValueXPath = "/Element/AuthorIDList/@transferValue" ;      //!<uiAuthorIdListTransferValueのXPath
        private const string strWorkTypeIDListValueXPath = "/Element/WorkTypeIDList/@transferValue" ;           //!< uiWorkTypeIdListTransferValue
        private const string strPriorityLevelTransferValueXPath = "/Element/PriorityLevel/@transferValue" ;     //!< uiPriorityLevelTransferValue

        private const string strTagID = "ID";               //!< 子要素
        /// <summary>
        /// Only an attribute with exactly this name is read back into uiIdEnable; other attributes
        /// on an ID element are ignored.
        /// </summary>
        private const string strxAttributeEnable = "enable";//!< 属性名

        /// <summary>
        /// Reused across reads: each get clears and refills this instance, and a set replaces it
        /// with the caller's own list.
        /// </summary>
        private ArrayList _arrAuthorIdList = new ArrayList();   //!< テンポラリジョブの著者情報リストデータ
        private ArrayList _arrWorkTypeIdList = new ArrayList();   //!< テンポラリジョブのワークタイプ情報リストデータ
        #endregion
        
        #region Gettter,Setter
        /// <summary>
        /// 著者情報リストプロパティ
        /// \date       2007.12.11
        /// </summary>
        public ArrayList arrAuthorIdList
        {
            get
            {
                // Clearing first keeps entries from the previous read out of the result.
                _arrAuthorIdList.Clear();
                XmlNodeList nodes = this.getXmlNodes( strAuthorIdXPath ) ;
                foreach( XmlNode node in nodes )
                {
                    CfgDvId cntTmpJob = new CfgDvId();
                    // ID elements with empty text are dropped, so an entry written with an empty
                    // strId does not come back on the next read.
                    if (node.InnerText != string.Empty)
                    {
                        cntTmpJob.strId = node.InnerText;
                        //rxAttributeEnable
                        XmlAttributeCollection xmlAttrColl = node.Attributes;
                        foreach (XmlAttribute xmlAttr in xmlAttrColl)
                        {
                            if (string.Compare(xmlAttr.Name,strxAttributeEnable) == 0)
                            {
                                uint uiTmp;
                                // An enable value that is not an unsigned integer, such as "yes"
                                // or "-1", becomes Int32.MaxValue (2147483647). If the attribute
                                // is absent, uiIdEnable keeps the value the new CfgDvId gave it.
                                if (!uint.TryParse(xmlAttr.Value, out uiTmp)) uiTmp = (uint)Int32.MaxValue;
                                    cntTmpJob.uiIdEnable = uiTmp;
                            }
                        }
                        _arrAuthorIdList.Add(cntTmpJob);
                    }
                }

                return _arrAuthorIdList;
            }
            set
            {
                // Each item must be a CfgDvId, because the foreach casts it; any other type throws
                // InvalidCastException.
                _arrAuthorIdList = value;

                XmlNode xmlIdListNode = this.getXmlNode(strAuthorIdListXPath);
                XmlDocument doc = xmlIdListNode.OwnerDocument;
                // removeChild is applied to the container before any ID is appended; the IDs that
                // follow come from the assigned list in its order.
                this.removeChild(ref xmlIdListNode);
                foreach (CfgDvId idlist in _arrAuthorIdList)
                {
                    XmlElement xmlTmpJob = doc.CreateElement(strTagID);
                    xmlTmpJob.InnerText = idlist.strId;
                    xmlIdListNode.AppendChild(xmlTmpJob);
                    XmlAttribute xmlAttrEnable = doc.CreateAttribute(strxAttributeEnable);
                    // The enable attribute is always written from uiIdEnable, so a value read back
                    // as 2147483647 is saved as that number.
                    xmlAttrEnable.InnerText = idlist.uiIdEnable.ToString();
                    xmlTmpJob.SetAttributeNode(xmlAttrEnable);
                }
                this.setXmlNode(strAuthorIdListXPath, xmlIdListNode);
            }
        }
        
        /// <summary>
        /// uiAuthorIdListTransferValueプロパティ
        /// \date       2007.12.11
        /// </summary>
        public uint uiAuthorIdListTransferValue
        {
            get
            {
                // Reads the transferValue attribute of AuthorIDList as an unsigned integer.
                return this.getUintValue(strAuthorIDListTransferValueXPath);
            }
            set
            {
                // Written as decimal text, e.g. 3 becomes "3".
                this.setValue(strAuthorIDListTransferValueXPath, value.ToString());
            }
        }

        /// <summary>
        /// ワークタイプ情報リストプロパティ
        /// \date       2007.12.11
        /// </summary>
        public ArrayList arrWorkTypeIdList
        {
            get
            {
                // Follows the same rules as the author list: cleared on each read, empty IDs
                // skipped, only the enable attribute parsed.
                _arrWorkTypeIdList.Clear();
                XmlNodeList nodes = this.getXmlNodes( strWorkTypeIdXPath ) ;
                foreach( XmlNode node in nodes )
                {
                    CfgDvId cntTmpJob = new CfgDvId();
                    if (node.InnerText != string.Empty)
                    {
                        cntTmpJob.strId = node.InnerText;
                        //rxAttributeEnable
                        XmlAttributeCollection xmlAttrColl = node.Attributes;
                        foreach (XmlAttribute xmlAttr in xmlAttrColl)
                        {
                            if (string.Compare(xmlAttr.Name, strxAttributeEnable) == 0)
                            {
                                uint uiTmp;
                                if (!uint.TryParse(xmlAttr.Value, out uiTmp)) uiTmp = (uint)Int32.MaxValue;
                                    cntTmpJob.uiIdEnable = uiTmp;
                            }
                        }
                        _arrWorkTypeIdList.Add(cntTmpJob);
                    }
                }

                return _arrWorkTypeIdList;
            }
            set
            {
                _arrWorkTypeIdList = value;

                // Like the author setter, this needs the WorkTypeIDList/IDList node to exist and
                // casts every item to CfgDvId.
                XmlNode xmlIdListNode = this.getXmlNode(strWorkTypeIdListXPath);
                XmlDocument doc = xmlIdListNode.OwnerDocument;
                this.removeChild( ref xmlIdListNode ) ;
                foreach (CfgDvId idlist in _arrWorkTypeIdList)
                {
                    XmlElement xmlTmpJob = doc.CreateElement(strTagID);
                    xmlTmpJob.InnerText = idlist.strId;
                    xmlIdListNode.AppendChild(xmlTmpJob);
                    XmlAttribute xmlAttrEnable = doc.CreateAttribute(strxAttributeEnable);
                    xmlAttrEnable.InnerText = idlist.uiIdEnable.ToString();
                    xmlTmpJob.SetAttributeNode(xmlAttrEnable);
                }
                this.setXmlNode(strWorkTypeIdListXPath, xmlIdListNode);
            }
        }
        
        /// <summary>
        /// uiWorkTypeIdListTransferValueプロパティ
        /// \date       2007.12.11
        /// </summary>
        public uint uiWorkTypeIdListTransferValue
        {
            get
            {
                return this.getUintValue(strWorkTypeIDListValueXPath);
            }
            set
            {
                this.setValue(strWorkTypeIDListValueXPath, value.ToString());
            }
        }
        
        /// <summary>
        /// uiPriorityLevelプロパティ
        /// \date       2007.12.11
        /// </summary>
        public uint uiPriorityLevel
        {
            get
            {
                // PriorityLevel is the element's text, while uiPriorityLevelTransferValue is an
                // attribute on that same element.
                return this.getUintValue(strPriorityLevelXPath) ;
            }
            set
            {
                this.setValue( strPriorityLevelXPath, value.ToString() ) ;
            }
        }

        /// <summary>
        /// uiPriorityLevelTransferValueプロパティ
        /// \date       2007.12.11
        /// </summary>
        public uint uiPriorityLevelTransferValue
        {
            get
            {
                return this.getUintValue(strPriorityLevelTransferValueXPath);
            }
            set
            {
                this.setValue(strPriorityLevelTransferValueXPath, value.ToString());
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public CfgDvElmtTmpJobData(XmlDocument xmlDoc) : base(xmlDoc) { }
        #endregion

        #region メソッド

        /// <summary>
        /// ロックのハッシュテーブル取得
        /// </summary>
        /// <returns>ロックのXpathとコントロール名のハッシュテーブル</returns>
        protected override Hashtable GetApplyItems()
        {
            // Keys are property names of this class and values are control names; Hashtable.Add
            // rejects duplicate keys but not duplicate values.
            Hashtable hashItem = new Hashtable();

            hashItem.Add("uiAuthorIdListTransferValue", "dgrdAuthorID");
            hashItem.Add("uiWorkTypeIdListTransferValue", "dgrdWorktype");
            // Both priority properties map to the single updwnPriorityLevel control, so that
            // control stands for the level and its transfer value together.
            hashItem.Add("uiPriorityLevel", "updwnPriorityLevel");
            hashItem.Add("uiPriorityLevelTransferValue", "updwnPriorityLevel");

            return hashItem;
        }

        /// <summary>
        /// マージ実行
        /// </summary>
        /// <param name="oSrc">マージするCfgElementBase</param>
        /// <param name="masterKey">該当項目名</param>
        /// <returns>正常に終了したかを判断する Trueの場合は正常</returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // マージ実行
            OptionMergeList.ExecDeviceJobData(this, oSrc, masterKey);

            // The job-data merge runs first, and the value returned comes only from the base
            // merge.
            return base.ApplyMerge(oSrc, masterKey);
        }
        #endregion        
    }
}
