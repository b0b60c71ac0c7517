/*
 * Holds the state of one Notes connection: the server name (empty for a local connection), the
 * mail file and mail box paths, the user's own address, and unmanaged handles to the opened
 * databases. DSSMailNotesBody keeps one of these, and GetNotesServerName treats an empty name as a
 * local connection.
 */
namespace SOLLATRA.Mail.Notes
{
	/// <summary>
	/// Lotus接続状態情報
	/// </summary>
	class DssMailNotesServerStatus
	{
		/// <summary>
		/// サーバの名前を格納する
		/// 	ローカル接続の時は""が入っている
		/// </summary>
		public string csServerName;

		/// <summary>
		/// メールファイルのパス
		/// </summary>
		public string csMailFilePath;

		/// <summary>
		/// Mail.Boxのパス
		/// </summary>
		public string csMailBoxPath;

		/// <summary>
		/// 自身のE-Mailアドレス
		/// </summary>
		public string csFrom;

		public uint noteID;

		/// <summary>
		/// TemporaryAddressBook DBHandle
		/// </summary>
		unsafe public void* hTmpAdrBookDB;


		/// <summary>
		/// メールファイルDBのハンドルを格納する
		/// </summary>
		unsafe public void* hMailFileDB;

		/// <summary>
		/// メールボックスDBのハンドルを格納する
		/// </summary>
		unsafe public void* hMailBoxDB;
	}
}
