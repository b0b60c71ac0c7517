/*
 * Holds one mail destination setting: an enable flag, group and user values, a profile, To, Cc and
 * Bcc strings, subject, body and a prompt flag. The To, Cc and Bcc strings can be set directly or
 * derived from lists. Setting arrToList, arrCcList or arrBccList stores that list and rewrites the
 * matching string through CombineMailAddress. The link runs one way only: setting a string leaves
 * its list as it was, and adding to a list after assigning it leaves the string unchanged until
 * the list is assigned again.
 */
namespace OptionManagement
{
	using System;
	using System.Collections;
	using System.Text;

	/// <summary>
	/// CfgFdFolderMailクラス
	/// メール送信先を保持するクラス
	/// </summary>
	public class CfgFdFolderMail
	{
	    private uint _uiEnable = 0;
		private string _strGroup = null;
		private string _strUser = null;

	    /// <summary>
	    /// The profile is kept twice: as a number exposed publicly, and as a string reachable only
	    /// through the private strMailProfile property.
	    /// </summary>
	    private uint _uiMailProfile = 0;
		private String _strMailProfile = null;
		private string _strMailTo = null;
		private string _strMailCc = null;
		private string _strMailBcc = null;
		private string _strMailSubject = null;
		private string _strMailBody = null;
		private uint _uiMailPrompt = 0;
        /// <summary>
        /// The three lists start empty and the constructor does not touch them, so they stay empty
        /// until assigned.
        /// </summary>
        private ArrayList _arrToList = new  ArrayList();
        private ArrayList _arrCcList = new  ArrayList();
        private ArrayList _arrBccList = new  ArrayList();

		/// <summary>
		/// Resets only the scalar fields, to the same values the initializers gave.
		/// </summary>
		public CfgFdFolderMail()
		{
			_uiEnable = 0;
			_strGroup = null;
			_strUser = null;
			
			_uiMailProfile = 0;
			_strMailProfile = null;
			_strMailTo = null;
			_strMailCc = null;
			_strMailBcc = null;
			_strMailSubject = null;
			_strMailBody = null;
			_uiMailPrompt = 0;
		}

		/// <summary>
		/// <para>機能        : 有効無効フラグを取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_uiEnableの値が設定値が返ります。</para>
        ///     <para>有効(1) 無効(0) のどちらか</para>
        /// </returns>
        public uint uiEnable
		{
			get { return _uiEnable; }
			set { _uiEnable = value; }
		}

		/// <summary>
		/// <para>機能        : Group権限を取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_strGroupの値が設定値が返ります。</para>
        /// </returns>
        public string strGroup
		{
			get { return _strGroup; }
			set { _strGroup = value; }
		}

		/// <summary>
		/// <para>機能        : User権限を取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_strUserの値が設定値が返ります。</para>
        /// </returns>
        public string strUser
		{
			get { return _strUser; }
			set { _strUser = value; }
		}

		/// <summary>
		/// <para>機能        : メールプロファイルを取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_uiMailProfileの値が設定値が返ります。</para>
        /// </returns>
        public uint uiMailProfile
		{
			get { return _uiMailProfile; }
			set { _uiMailProfile = value; }
		}

		/// <summary>
		/// <para>機能        : メールプロファイルを取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_strMailProfileの値が設定値が返ります。</para>
        /// </returns>
        private string strMailProfile
		{
			get { return _strMailProfile; }
			set { _strMailProfile = value; }
		}

		/// <summary>
		/// <para>機能        : 宛先を取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_strMailToの値が設定値が返ります。</para>
        /// </returns>
        public string  strMailTo
		{
			get { return _strMailTo; }
			set { _strMailTo = value; }
		}

		/// <summary>
		/// <para>機能        : CCを取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_strMailCcの値が設定値が返ります。</para>
        /// </returns>
        public string strMailCc
		{
			get { return _strMailCc; }
			set { _strMailCc = value; }
		}

		/// <summary>
		/// <para>機能        : BCCを取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_strMailBccの値が設定値が返ります。</para>
        /// </returns>
        public string strMailBcc
		{
			get { return _strMailBcc; }
			set { _strMailBcc = value; }
		}

		/// <summary>
		/// <para>機能        : 件名を取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_strMailSubjectの値が設定値が返ります。</para>
        /// </returns>
        public string strMailSubject
		{
			get { return _strMailSubject; }
			set { _strMailSubject = value; }
		}

		/// <summary>
		/// <para>機能        : 本文を取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_strMailBodyの値が設定値が返ります。</para>
        /// </returns>
        public string strMailBody
		{
			get { return _strMailBody; }
			set { _strMailBody = value; }
		}

		/// <summary>
		/// <para>機能        : メール送信時の確認を取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_uiMailPromptの値が設定値が返ります。</para>
        /// </returns>
        public uint uiMailPrompt
		{
			get { return _uiMailPrompt; }
			set { _uiMailPrompt = value; }
		}

        /// <summary>
        /// <para>機能        : To設定用ArrayListを取得・設定します。</para>
        /// </summary>
        /// <returns>
        ///     <para>_arrToListの値が設定値が返ります。</para>
        /// </returns>
        public ArrayList arrToList
        {
            get
            {
                return _arrToList;
            }
            set
            {
                _arrToList = value;
                // The list is stored first so CombineMailAddress works on the new value; assigning
                // null yields an empty To string.
                this.strMailTo = CombineMailAddress(_arrToList);
            }
        }

        /// <summary>
        /// <para>機能        : Cc設定用ArrayListを取得・設定します。</para>
        /// </summary>
        /// <returns>
        ///     <para>_arrCcListの値が設定値が返ります。</para>
        /// </returns>
        public ArrayList arrCcList
        {
            get
            {
                return _arrCcList;
            }
            set
            {
                _arrCcList = value;
                // Same pattern as arrToList, for the Cc string.
                this.strMailCc = CombineMailAddress(_arrCcList);
            }
        }
        /// <summary>
        /// <para>機能        : Bcc設定用ArrayListを取得・設定します。</para>
        /// </summary>
        /// <returns>
        ///     <para>_arrBccListの値が設定値が返ります。</para>
        /// </returns>
        public ArrayList arrBccList
        {
            get
            {
                return _arrBccList;
            }
            set
            {
                _arrBccList = value;
                this.strMailBcc = CombineMailAddress(_arrBccList);
            }
        }

        /// <summary>
        /// <para>機能        : メールアドレス用文字列を作ります。</para>
        /// <para>            :      引数より受け取った情報に従い、toやccやbcc</para> 
        /// <para>            :      に設定する文字列を作成します。</para>
        /// </summary>
        internal
        string CombineMailAddress(ArrayList arrMailInfoList)
        {
            // Builds "Name(address)" for each entry and joins the entries with ";" with no
            // trailing separator. With two entries A/a@x and B/b@y the result is "A(a@x);B(b@y)";
            // an empty or null list gives an empty string.
            string strReturn = string.Empty;
            StringBuilder sbwork = new StringBuilder();
            uint uiCount = 0;

            if (arrMailInfoList != null)
            {
                // Every element must be a CfgWfMailAddressInfo; any other type throws
                // InvalidCastException at the cast in the foreach.
                foreach ( CfgWfMailAddressInfo item in arrMailInfoList )
                {
                    sbwork = sbwork.Append(item.strName);
                    sbwork = sbwork.Append( "(" );
                    sbwork = sbwork.Append(item.strEmailAddress);
                    sbwork = sbwork.Append(")");

                    // uiCount tracks the position, and the separator is left off only at the last
                    // index, Count - 1. With one entry, Count - 1 is 0 on the first pass, so no
                    // ";" is added.
                    if (arrMailInfoList.Count - 1 != uiCount) 
                    {
                        sbwork = sbwork.Append(";");
                    }

                    uiCount ++;
                }
            }
            // ToString is taken once after the loop; the repeated sbwork assignments only keep the
            // same builder.
            strReturn = sbwork.ToString();
            return strReturn;
        }		
    }
}
