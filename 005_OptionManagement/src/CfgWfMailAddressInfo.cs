/*
 * Holds one mail address record as plain fields: name, address, entry id, the NotesId and
 * NotesAddressBook values, type, and a profile number. IsSettingTheSame compares two such records.
 * Strings start as string.Empty and the profile starts at 0.
 */
namespace OptionManagement
{
    /// <summary>
    /// メールアドレス基本情報
    /// </summary>
    public class CfgWfMailAddressInfo
    {
        /// <summary>認証プロファイル番号</summary>
        uint _uiProfile = 0;

        /// <summary>作成者名</summary>
        private string _strName = string.Empty;

        /// <summary>メールアドレス</summary>
        private string _strEmailAddress = string.Empty;

        /// <summary>EntryID</summary>
        private string _strEntryId = string.Empty;

        /// <summary>NotesID</summary>
        private string _strNotesId = string.Empty;

        /// <summary>NotesAddressBook</summary>
        private string _strNotesAddressBook = string.Empty;

        /// <summary>タイプ</summary>
        private string _strType = string.Empty;

        /// <summary>
        /// 作成者名
        /// </summary>
        public string strName 
        {
            get { return _strName; }
            set { _strName = value; }
        }

        /// <summary>
        /// メールアドレス
        /// </summary>
        public string strEmailAddress 
        {
            get { return _strEmailAddress; }
            set { _strEmailAddress = value; }
        }

        /// <summary>
        /// EntryID
        /// </summary>
        public string strEntryId 
        {
            get { return _strEntryId; }
            set { _strEntryId = value; }
        }

        /// <summary>
        /// NotesID
        /// </summary>
        public string strNotesId 
        {
            get { return _strNotesId; }
            set { _strNotesId = value; }
        }

        /// <summary>
        /// NotesAddressBook
        /// </summary>
        public string strNotesAddressBook
        {
            get { return _strNotesAddressBook; }
            set { _strNotesAddressBook = value; }
        }

        /// <summary>
        /// タイプ
        /// </summary>
        public string strType
        {
            get { return _strType; }
            set { _strType = value; }
        }

        /// <summary>
        /// 認証プロファイル番号
        /// </summary>
        public uint uiProfile
        {
            // The profile number takes part in the comparison in the same way as the strings.
            get { return _uiProfile; }
            set { _uiProfile = value; }
        }

        /// <summary>
        /// 比較メソッド
        /// </summary>
        /// <param name="cfgMail">比較項目</param>
        /// <returns></returns>
        public bool IsSettingTheSame(CfgWfMailAddressInfo cfgMail)
        {
            // Returns false as soon as any of the seven fields differs. Strings compare with ==,
            // which is ordinal and case-sensitive, so "A" and "a" differ. A field set to null also
            // differs from one holding string.Empty. A null cfgMail throws NullReferenceException
            // at the first member access.
            if ( _strName != cfgMail.strName
                || _strEmailAddress != cfgMail.strEmailAddress
                || _strEntryId != cfgMail.strEntryId
                || _strNotesId != cfgMail.strNotesId
                || _strNotesAddressBook != cfgMail.strNotesAddressBook
                || _strType != cfgMail.strType
                || _uiProfile != cfgMail.uiProfile )
            {
                return false;
            }

            // Reached only when all seven fields match.
            return true;
        }
    }
}
