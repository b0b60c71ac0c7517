/*
 * Holds two plain data classes used in the workflow options. CfgWfTemplate carries a name, an
 * author and a worktype. CfgWfRule carries an author, a worktype and a destination folder, and can
 * test whether it matches a given author and worktype, where an empty field in the rule matches
 * any value.
 */
using System;

namespace OptionManagement
{
	/// <summary>
	/// Summary description for WfRule.
	/// </summary>
	public class CfgWfTemplate
	{
		/// <summary>
		/// Plain get/set storage with no validation; null is allowed.
		/// </summary>
		private string _strName;
		public string strName
		{
			get{return _strName;}
			set{_strName = value;}
		}
		private string _strAuthor;
		public string strAuthor
		{
			get{return _strAuthor;}
			set{_strAuthor = value;}
		}
        private string _strWorkType;
        public string strWorkType
        {
            get { return _strWorkType; }
            set { _strWorkType = value; }
        }
    }

	/// <summary>
	/// One routing rule, read from and written back to the XML by the cntRule property of
	/// CfgWfAdvancedDownload.
	/// </summary>
	public class CfgWfRule
	{
		private string _strAuthor;
		public string strAuthor
		{
			get{return _strAuthor;}
			set{_strAuthor = value;}
		}
		private string _strWorktype;
		public string strWorktype
		{
			get{return _strWorktype;}
			set{_strWorktype = value;}
		}
		/// <summary>
		/// Filled from the destination attribute of a Rule element.
		/// </summary>
		private string _strFolder;
		public string strFolder
		{
			get{return _strFolder;}
			set{_strFolder = value;}
		}
		//
		//	compare rule
		//	return true or false
		//
        public bool CompareTo(string authorID, string worktypeID)
        {
            // Null fields are treated as empty so that the empty checks and ToUpper below do not
            // need null checks.
            string strChkID = (this._strAuthor == null) ? string.Empty : this._strAuthor;
            string strChkWorkType = (this._strWorktype == null) ? string.Empty : this._strWorktype;
            // A rule with neither an author nor a worktype matches nothing, even though each empty
            // field alone acts as a wildcard.
            if (String.IsNullOrEmpty(strChkID) && String.IsNullOrEmpty(strChkWorkType))
            {
                return false;
            }

            // Null arguments are treated as empty, so a rule with a non-empty author never matches
            // a null author.
            authorID = (authorID == null) ? string.Empty : authorID;
            worktypeID = (worktypeID == null) ? string.Empty : worktypeID;
            // An empty rule author matches any author; otherwise the comparison ignores case after
            // ToUpper. Example: rule author "abc" with worktype empty matches ("ABC", "X") and
            // returns true, but rule ("abc", "LET") against ("ABC", "MEM") fails at the worktype
            // test.
            if (strChkID.Equals(string.Empty) || strChkID.ToUpper() == authorID.ToUpper())
            {
                if (strChkWorkType.Equals(string.Empty) || strChkWorkType.ToUpper() == worktypeID.ToUpper())
                {
                    return true;
                }
            }

            // Reached when the author or the worktype test fails.
            return false;
        }
    }
}
