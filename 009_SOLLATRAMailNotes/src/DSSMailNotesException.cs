/*
 * Mail exception that carries a result kind, held by the base, plus the Notes status code in
 * m_localerror and a message. The message is supplied by the caller or looked up from the Notes
 * code through DSSMailNotesBody.GetNotesErrorString. The two constructors that end with
 * GetLastErrorString get no new text, because that method just returns m_errMessage.
 */
using System;

namespace SOLLATRA.Mail.Notes
{
	/// <summary>
	/// Lotusメール処理の例外
	/// </summary>
	internal sealed class DSSMailNotesException : SOLLATRAMailException
	{
		/// <summary>
		/// エラー種別とメッセージを指定して生成する
		/// </summary>
		/// <param name="eErr">エラー種別</param>
		/// <param name="message">エラーメッセージ</param>
		public DSSMailNotesException(EnumSOLLATRAMailResult eErr, string message)
			: base(eErr)
		{
			m_errMessage = message;
		}

		/// <summary>
		/// エラー種別、Notesのエラーコードとメッセージを指定して生成する
		/// </summary>
		/// <param name="eErr">エラー種別</param>
		/// <param name="hRes">Notesのエラーコード</param>
		/// <param name="message">エラーメッセージ</param>
		public DSSMailNotesException(EnumSOLLATRAMailResult eErr, ushort hRes, string message)
			: base(eErr)
		{
			// The facade later reads this code through LocalError for GetLatestLibErrorCode.
			m_localerror = hRes;
			m_errMessage = message;
		}

		/// <summary>
		/// エラー種別とNotesのエラーコードを指定して生成する
		/// メッセージはNotesのエラーコードから取得する
		/// </summary>
		/// <param name="eErr">エラー種別</param>
		/// <param name="hRes">Notesのエラーコード</param>
		/// <param name="noteapi">エラー文字列の取得先</param>
		public DSSMailNotesException(EnumSOLLATRAMailResult eErr, ushort hRes, DSSMailNotesBody noteapi)
			: base(eErr)
		{
			m_localerror = hRes;
			// The text comes from the Notes error lookup, so noteapi must be a live body object.
			m_errMessage = noteapi.GetNotesErrorString(hRes);
		}

		/// <summary>
		/// エラー種別と原因の例外を指定して生成する
		/// </summary>
		/// <param name="eErr">エラー種別</param>
		/// <param name="ex">原因の例外</param>
		public DSSMailNotesException(EnumSOLLATRAMailResult eErr, Exception ex)
			: base(eErr, ex)
		{
			m_localerror = 0;
			// This assignment only reassigns m_errMessage to itself. The message is whatever the
			// field already holds once the base constructor has run.
			m_errMessage = GetLastErrorString();
		}

		/// <summary>
		/// エラー種別を指定して生成する
		/// </summary>
		/// <param name="eErr">エラー種別</param>
		public DSSMailNotesException(EnumSOLLATRAMailResult eErr)
			: base(eErr)
		{
			m_localerror = 0;
			m_errMessage = GetLastErrorString();
		}

		/// <summary>
		/// 保持しているエラーメッセージを返す
		/// </summary>
		/// <returns>エラーメッセージ</returns>
		private string GetLastErrorString()
		{
			return m_errMessage;
		}
	}
}
