/*
 * Plain in-memory holder for one sender's name, mail address, notes ID and address book, address
 * type and profile values. Each property only reads or writes its backing field, with no checks;
 * the uint fields start at 0 and the strings at null.
 */
namespace OptionManagement
{
	/// <summary>
	/// Unlike the CfgElementBase classes, nothing here is bound to an XML document, so values set
	/// on an instance exist only in its own fields.
	/// </summary>
	public class CfgWfAuthorRuleSender
	{
		//名前
		private string _strName;
		//メールアドレス
		private string _strEmailAddress;
		//notesメールID
		private uint _uiNotseID;
		//notesメールアドレスブック
		private string _strNotseAddressBook;
		//アドレスタイプ
		private uint _uiAddressType;
		//プロファイル
		private uint _uiProfile;
		//プロファイルタイプ
		private uint _uiProfileType;

		public string strName
		{
			get { return ( _strName ); }
			set { _strName = value; }
		}

		/// <summary>
		/// メールアドレス
		/// </summary>
		public string strEmailAddress
		{
			get { return ( _strEmailAddress ); }
			set { _strEmailAddress = value; }
		}
		/// <summary>
		/// notesメールID
		/// </summary>
		public uint uiNotseID
		{
			get { return ( _uiNotseID ); }
			set { _uiNotseID = value; }
		}

		/// <summary>
		/// notesメールアドレスブック
		/// </summary>
		public string strNotseAddressBook
		{
			get { return ( _strNotseAddressBook ); }
			set { _strNotseAddressBook = value; }
		}

		/// <summary>
		/// アドレスタイプ
		/// </summary>
		public uint uiAddressType
		{
			get { return ( _uiAddressType ); }
			set { _uiAddressType = value; }
		}

		/// <summary>
		/// プロファイル
		/// </summary>
		public uint uiProfile
		{
			get { return ( _uiProfile ); }
			set { _uiProfile = value; }
		}

		/// <summary>
		/// プロファイルタイプ
		/// </summary>
		public uint uiProfileType
		{
			get { return ( _uiProfileType ); }
			set { _uiProfileType = value; }
		}
	}

}
