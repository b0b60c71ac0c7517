/*
 * Enums shared across the notification code: which folder to check, column positions and the DM/TM
 * mode.
 */
namespace Notification
{
	#region くくる対象
	/// <summary>
	/// くくる対象
	/// </summary>
	internal enum CheckMode
	{
		DownloadFolder = 0,				// ダウンロードフォルダモード
		SentItemsFolder = 0x1,			// 送信済みフォルダモード（リモートフォルダ）
	}
	#endregion

	#region カラム
	/// <summary>
	/// カラム
	/// </summary>
	internal enum ColumnItem : int
	{
		/// <summary>
		/// Members count up from 0 with no gaps, so Received is 5 and SentDate is 21.
		/// </summary>
		PriorityLevel = 0,
		FileName,
		AuthorID,
		WorkTypeID,
		Folder,
		Received,
		Sender,
		OptionItem01,
		OptionItem02,
		OptionItem03,
		OptionItem04,
		OptionItem05,
		OptionItem06,
		OptionItem07,
		OptionItem08,
		OptionItem09,
		OptionItem10,
		Transcriptionist,
		TranscriptionCompleted,
		Document,
		Comment,
		SentDate
	}
	#endregion

	#region
	/// <summary>
	/// TM/DM仕様判別用 フラグ
	/// </summary>
	internal enum Mode
	{
		/// <summary>
		/// None is 0, while TM and DM take separate bits.
		/// </summary>
		None = 0,
		TM = 0x1,
		DM = 0x2,
	}
	#endregion
}
