/*
 * Exposes the lock settings of the folder preset editor as six string properties. Each one reads
 * or writes the group or fixed attribute of the New, Add or Remove element under
 * /FolderDesign/FolderList via getValue and setValue. GetApplyItems pairs only the three group
 * properties with checkbox names, and ApplyMerge adds nothing beyond the base merge.
 */
using System.Xml;
using System.Collections;

namespace OptionManagement
{
    /// <summary>ファイラ(フォルダプリセット編集)クラス</summary>
    public class CfgFdFolderDesign : CfgDvElement
    {
        #region メンバ変数

        /// <summary>
        /// The group and fixed attributes live on the same New element; strNew, strAdd and
        /// strDelete address New, Add and Remove respectively.
        /// </summary>
        private const string strNewGroupXPath = "/FolderDesign/FolderList/New/@group"; //!< 追加ロックのXPath
        private const string strNewUserXPath = "/FolderDesign/FolderList/New/@fixed"; //!< 追加ロックのXPath

        private const string strAddGroupXPath = "/FolderDesign/FolderList/Add/@group";       //!< 移動ロックのXPath
        private const string strAddUserXPath = "/FolderDesign/FolderList/Add/@fixed";        //!< 移動ロックのXPath

        /// <summary>
        /// The Delete properties address the element named Remove, not one named Delete.
        /// </summary>
        private const string strDeleteGroupXPath = "/FolderDesign/FolderList/Remove/@group";    //!< 削除ロックのXPath
        private const string strDeleteUserXPath = "/FolderDesign/FolderList/Remove/@fixed";     //!< 削除ロックのXPath
        #endregion

        #region Gettter,Setter
        /// <summary>
        /// 追加ロックプロパティ
        /// </summary>
        public string strNewGroup
        {
            get
            {
                // Values pass through as raw strings, with no conversion or validation.
                return this.getValue(strNewGroupXPath);
            }
            set
            {
                this.setValue(strNewGroupXPath, value);
            }
        }

        /// <summary>
        /// 追加ロックプロパティ
        /// </summary>
        public string strNewUser
        {
            get
            {
                return this.getValue(strNewUserXPath);
            }
            set
            {
                this.setValue(strNewUserXPath, value);
            }
        }

        /// <summary>
        /// 移動ロックプロパティ
        /// </summary>
        public string strAddGroup
        {
            get
            {
                return this.getValue(strAddGroupXPath);
            }
            set
            {
                this.setValue(strAddGroupXPath, value);
            }
        }

        /// <summary>
        /// 移動ロックプロパティ
        /// </summary>
        public string strAddUser
        {
            get
            {
                return this.getValue(strAddUserXPath);
            }
            set
            {
                this.setValue(strAddUserXPath, value);
            }
        }

        /// <summary>
        /// 削除ロックプロパティ
        /// </summary>
        public string strDeleteGroup
        {
            get
            {
                return this.getValue(strDeleteGroupXPath);
            }
            set
            {
                this.setValue(strDeleteGroupXPath, value);
            }
        }

        /// <summary>
        /// 削除ロックプロパティ
        /// </summary>
        public string strDeleteUser
        {
            get
            {
                return this.getValue(strDeleteUserXPath);
            }
            set
            {
                this.setValue(strDeleteUserXPath, value);
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public CfgFdFolderDesign(XmlDocument xmlDoc) : base(xmlDoc) { }
        #endregion

        #region メソッド

        /// <summary>
        /// ロックのハッシュテーブル取得
        /// </summary>
        /// <returns>ロックのXpathとコントロール名のハッシュテーブル</returns>
        protected override Hashtable GetApplyItems()
        {
            // Only the group attributes get a control entry; strNewUser, strAddUser and
            // strDeleteUser have none here.
            Hashtable hashItem = new Hashtable();

            hashItem.Add("strNewGroup", "chkLockNew");
            hashItem.Add("strAddGroup", "chkLockAdd");
            hashItem.Add("strDeleteGroup", "chkLockRemove");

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
            // No folder-specific step is added; the result is whatever the base merge returns.
            return base.ApplyMerge(oSrc, masterKey);
        }
        #endregion
    }
}
