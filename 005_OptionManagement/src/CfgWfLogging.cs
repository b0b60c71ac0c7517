/*
 * Binds the user operation logging settings under /Logging/UserOperation in an XML document to
 * typed properties. The enable value is read as uint, and the file location, name prefix and name
 * suffix are strings, alongside the group and fixed lock attributes. GetApplyItems pairs five of
 * these property names with other identifiers for the base class. ApplyMerge hands merging to
 * CfgElementBase unchanged.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// ログ記録基本情報クラス
    /// </summary>
    public class CfgWfLogging : CfgElementBase
    {
        #region XPath定数
        /// <summary>
        /// OperationLogging holds the enable value, read as uint. The other elements below are
        /// plain text children of the same UserOperation element.
        /// </summary>
        private const string strUserOperationXPath = @"/Logging/UserOperation/OperationLogging";
        /// <summary>
        /// The group and fixed attributes sit on UserOperation itself rather than on any of its
        /// children.
        /// </summary>
        private const string strUserOperationGroupXPath = @"/Logging/UserOperation/@group";
        private const string strUserOperationUserXPath = @"/Logging/UserOperation/@fixed";
        private const string strLocationXPath = @"/Logging/UserOperation/LogFileLocation";
        private const string strFileNamePrefixXPath = @"/Logging/UserOperation/LogFileNamePrefix";
        private const string strFileNameSuffixXPath = @"/Logging/UserOperation/LogFileNameSuffix";
        #endregion



        #region プロパティ
        /// <summary>
        /// ユーザ操作情報のグループロック
        /// </summary>
        public string strUserOperationGroup
        {
            get { return getValue(strUserOperationGroupXPath); }
            set { setValue(strUserOperationGroupXPath, value); }
        }

        /// <summary>
        /// ユーザ操作情報の使用者ロック
        /// </summary>
        public string strUserOperationUser
        {
            get { return getValue(strUserOperationUserXPath); }
            set { setValue(strUserOperationUserXPath, value); }
        }

        /// <summary>
        /// ユーザ操作情報
        /// </summary>
        public uint uiUserOperation
        {
            // Read through getUintValue and written back as decimal text.
            get { return getUintValue(strUserOperationXPath); }
            set { setValue(strUserOperationXPath, value.ToString()); }
        }

        /// <summary>
        /// ファイル保存場所
        /// </summary>
        public string strLocation
        {
            get { return getValue(strLocationXPath); }
            set { setValue(strLocationXPath, value); }
        }

        /// <summary>
        /// ファイル名接頭辞
        /// </summary>
        public string strFileNamePrefix
        {
            get { return getValue(strFileNamePrefixXPath); }
            set { setValue(strFileNamePrefixXPath, value); }
        }

        /// <summary>
        /// ファイル名接尾辞
        /// </summary>
        public string strFileNameSuffix
        {
            get { return getValue(strFileNameSuffixXPath); }
            set { setValue(strFileNameSuffixXPath, value); }
        }
        #endregion



        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlDoc">ログ記録X-Doc</param>
        public CfgWfLogging(XmlDocument xmlDoc) : base(xmlDoc) { }

        /// <summary>
        /// Builds a new table with five entries on each call. strUserOperationUser is the only
        /// property not listed. A duplicate key would make Hashtable.Add throw.
        /// </summary>
        protected override Hashtable GetApplyItems()
        {
            Hashtable hshTemp = new Hashtable();

            hshTemp.Add("uiUserOperation", "chkEnableOperation");
            hshTemp.Add("strLocation", "cboLocation");
            hshTemp.Add("strFileNamePrefix", "txtFileNamePrefix");
            hshTemp.Add("strFileNameSuffix", "txtFileNameSuffix");
            hshTemp.Add("strUserOperationGroup", "chkUserOperationLock");

            return hshTemp;
        }

        /// <summary>
        /// 部門マージ
        /// </summary>
        /// <param name="oSrc">マージ対象</param>
        /// <returns></returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // Forwards both arguments to the base merge unchanged and returns its result.
            return base.ApplyMerge(oSrc, masterKey);
        }
        #endregion
    }
}
