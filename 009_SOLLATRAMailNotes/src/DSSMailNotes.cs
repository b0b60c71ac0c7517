/*
 * Public facade that implements IDSSMail over DSSMailNotesBody. Each operation starts from
 * EMailUnkownError and calls the body, returning EnumEMailNormal on success. On a SOLLATRAMailException
 * it stores the exception in m_error, logs it and returns its ErrType; other exceptions reach the
 * caller. m_error is read back through error(), GetLatestLibErrorCode and GetLatestLibErrorText.
 * Connect must come first: it initializes Notes and opens the server, and on failure it
 * disconnects and unloads the library.
 */
using System;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using SOLLATRA.DSSLogger;

using static System.Reflection.MethodBase;
using static SOLLATRA.DSSLogger.LogManager;

namespace SOLLATRA.Mail.Notes
{
	/// <summary>
	/// Lotusメール処理
	/// </summary>
	public class DSSMailNotes : IDSSMail, IDisposable
	{
		#region 定義部

		#region プロパティ

		/// <summary>
		/// Field initializers run before either constructor body. The logger constructor replaces
		/// both objects, so creating a body here already obtains the shared NotesAPIPointer.
		/// </summary>
		private DSSMailNotesBody m_ntBody = new DSSMailNotesBody();

		/// <summary>
		/// Starts as an empty exception so error() and both error properties return non-null values
		/// before any failure.
		/// </summary>
		private SOLLATRAMailException m_error = new SOLLATRAMailException();

		private IDssLog m_logger;
		#endregion

		#endregion

		#region 	コンストラクタ 

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DSSMailNotes(IDssLog log)
		{
			// Replaces the body made by the field initializer with a fresh one.
			m_ntBody = new DSSMailNotesBody();
			m_error = new SOLLATRAMailException();
			m_logger = log;
		}

		/// <summary>
		/// コンストラクタ。無引数でコンストラクタ呼べるので、
		/// ログはここで定義されたロガー使っちゃう
		/// </summary>
		public DSSMailNotes()
		{
			// With no logger given, this uses the EmailFTP file logger and writes a warning
			// naming the type.
			m_logger = GetFileLogger(ComponentType.EmailFTP);
			m_logger.Warn(ToString(), GetCurrentMethod().ToString(), ToString());
		}
		#endregion

		#region IDSSMail

		#region プロパティ

		/// <summary>
		/// ライブラリエラーコードを取得する
		/// </summary>
		/// <returns>エラーコード</returns>
		public virtual int GetLatestLibErrorCode
		{
			get
			{
				// Shows only the last stored exception. Successful calls do not reset m_error, so
				// this can describe an earlier failure.
				return m_error.LocalError;
			}
		}

		/// <summary>
		/// ライブラリエラーコードに対応した文字列を取得する
		/// </summary>
		/// <returns>エラー文字列</returns>
		public virtual string GetLatestLibErrorText
		{
			get
			{
				return m_error.GetLatestLibErrorText;
			}
		}

		#endregion

		#region Facadeメソッド

		/// <summary>
		/// E-Mail 自アドレスを相手先のE-Mailアドレスに変換するstatic関数
		/// </summary>
		/// <param name="strR4Addr">自アドレス</param>
		/// <returns>相手先アドレス、引数にnullがはいっていたら、空文字を返却する</returns>
		public static string ConvAddress(string strR4Addr)
		{
			// The method is static, so it logs through its own file logger, not m_logger.
			var logger = GetFileLogger(ComponentType.EmailFTP);
			SOLLATRAMailException err = null;
			Exception ex = null;
			string strOutAddr = null;

			// Starting from empty means a failed conversion returns "" unless GetAddrName wrote a
			// value before it threw.
			strOutAddr = string.Empty;
			try
			{
				DSSMailNotesBody.GetAddrName(strR4Addr, ref strOutAddr);
			}
			catch (SOLLATRAMailException expMail)
			{
				err = expMail;
				// A SOLLATRAMailException is logged as Error and any other exception as Fatal; neither
				// is rethrown, so callers only ever get a string back.
				logger.Error("DSSMailNotes", GetCurrentMethod().ToString(), "SOLLATRAMailException", err);

			}
			catch (Exception expNotes)
			{
				ex = expNotes;
				logger.Fatal("DSSMailNotes", GetCurrentMethod().ToString(), "Exception", ex);
			}

			return strOutAddr;
		}

		/// <summary>
		/// メールエラー解析用DSSMailExceptionを返す
		/// </summary>
		/// <returns>エラー解析用データ</returns>
		public virtual SOLLATRAMailException error()
		{
			return m_error;
		}
		#endregion

		#region IDisposable メンバ 
		/// <summary>
		/// DSSMailNotesで使用したリソースを明示的に解放する場合に呼び出します
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool bDisposing)
		{
		}

		/// <summary>
		/// DSSMailNotesで使用したリソースを明示的に解放
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion


		#endregion


		/// <summary>
		/// Lotusメールに接続する
		/// </summary>
		/// <param name="eType">IN 使用するメール、Lotusメールである。</param>
		/// <param name="connectparam">IN 接続パラメータ</param>
		/// <returns>IDSSMailResult</returns>
		public virtual EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam)
		{
			EnumSOLLATRAMailResult iRet = EnumSOLLATRAMailResult.EMailUnkownError;

			try
			{
				// The wrong mail type is handled by the same catch below, so it also runs
				// Disconnect and UninitNotes and returns EParamError.
				if (eType != EnumMailType.ENotes)
					throw new SOLLATRAMailException(EnumSOLLATRAMailResult.EParamError);

				Trace.WriteLine(connectparam);
				// The server name is read only after InitNotes. An empty name, including the case
				// with no status yet, is logged as "local", and any other name as "net".
				m_ntBody.InitNotes();
				var strTarget = "local";
				if ("" != m_ntBody.GetNotesServerName())
				{
					strTarget = "net";
				}
				m_logger.Info(ToString(), GetCurrentMethod().ToString(), strTarget);
				// The server is opened only after initialization and logging, and EnumEMailNormal is
				// returned only if this step succeeds.
				m_ntBody.OpenServer();

				iRet = EnumSOLLATRAMailResult.EnumEMailNormal;

			}
			catch (SOLLATRAMailException expMail)
			{
				// Cleanup closes the server and then unloads the library. Disconnect may store its
				// own error, but the next assignments overwrite m_error, so the caller sees the
				// error from Connect.
				Disconnect();
				m_ntBody.UninitNotes();
				m_error = expMail;
				iRet = expMail.ErrType;
				// LOGトレース
				m_logger.Error(ToString(), GetCurrentMethod().ToString(), string.Format("MailFTP::{0}({1})", expMail.ErrType, expMail.LocalError), expMail);
			}
			catch (Exception)
			{
				// Runs the same cleanup, then rethrows the original exception with its stack
				// intact.
				Disconnect();
				m_ntBody.UninitNotes();
				throw;
			}
			return iRet;

		}

		/// <summary>
		/// Lotusメールから切断する。<br/>
		/// Lotus使用時に必要な別の処理は一切せず、切断のみする。<br/>
		/// </summary>
		/// <returns>IDSSMailResult</returns>
		public virtual EnumSOLLATRAMailResult Disconnect()
		{
			EnumSOLLATRAMailResult iRet = EnumSOLLATRAMailResult.EMailUnkownError;

			try
			{
				// Only closes the server. The library stays loaded on success, and a failure also
				// unloads it through UninitNotes.
				m_ntBody.CloseServer();
				iRet = EnumSOLLATRAMailResult.EnumEMailNormal;
			}
			catch (SOLLATRAMailException expMail)
			{
				iRet = expMail.ErrType;
				m_error = expMail;
				m_ntBody.UninitNotes();

				// 2015.11.25 見える化対応 
				// LOGトレース
				m_logger.Error(ToString(), GetCurrentMethod().ToString(), string.Format("MailFTP::{0}({1})", expMail.ErrType, expMail.LocalError), expMail);

			}

			return iRet;
		}
		/// <summary>
		/// E-mailを送信する
		/// </summary>
		/// <param name="sendparam">IN 送信するメール情報</param>
		/// <returns>IDSSMailResult</returns>
		public virtual EnumSOLLATRAMailResult Send(SendMailParams sendparam)
		{
			EnumSOLLATRAMailResult iRet = EnumSOLLATRAMailResult.EMailUnkownError;

			try
			{
				// Only SOLLATRAMailException is caught, so other failures from sending reach the
				// caller.
				m_ntBody.Send(sendparam);

				iRet = EnumSOLLATRAMailResult.EnumEMailNormal;
			}
			catch (SOLLATRAMailException expMail)
			{
				iRet = expMail.ErrType;
				m_error = expMail;

				// 2015.11.25 見える化対応 
				// LOGトレース
				m_logger.Error(ToString(), GetCurrentMethod().ToString(), string.Format("MailFTP::{0}({1})", expMail.ErrType, expMail.LocalError), expMail);
			}
			return iRet;
		}

		/// <summary>
		/// E-mailの受信リスト取得
		/// </summary>
		/// <param name="strFolder">リストを作りたいフォルダ名</param>
		/// <param name="raryRet">OUT 受信メール一覧</param>
		/// <returns>IDSSMailResult</returns>
		public virtual EnumSOLLATRAMailResult Recvlist(string strFolder, ref RecvMailParamses raryRet, DateTime lastDate)
		{
			EnumSOLLATRAMailResult iRet = EnumSOLLATRAMailResult.EMailUnkownError;

			try
			{
				// Reads just the named folder into raryRet.
				m_ntBody.Recvlist( strFolder, ref raryRet, lastDate );
				
				iRet = EnumSOLLATRAMailResult.EnumEMailNormal;
			}
			catch (SOLLATRAMailException expMail)
			{
				iRet = expMail.ErrType;
				m_error = expMail;

				// 2015.11.25 見える化対応
				// LOGトレース
				m_logger.Error(ToString(), GetCurrentMethod().ToString(), string.Format("MailFTP::{0}({1})", expMail.ErrType, expMail.LocalError), expMail);
			}

			return iRet;
		}
        /// <summary>
        /// 受信フォルダと全検索リストフォルダのメールリスト取得
        /// </summary>
        /// <param name="recvparam">OUT 受信メール一覧</param>
        /// <returns>受信成否</returns>
		public virtual EnumSOLLATRAMailResult Recvlist(ref RecvMailParamses recvparam, DateTime lastDate)
		{
			EnumSOLLATRAMailResult iRet = EnumSOLLATRAMailResult.EMailUnkownError;

			try
			{
				// Failures in single search folders are logged inside the body and do not change
				// this result. Only a failure reading the search list or the inbox returns an
				// error.
				m_ntBody.Recvlist( ref recvparam, lastDate);

				iRet = EnumSOLLATRAMailResult.EnumEMailNormal;
			}
			catch (SOLLATRAMailException expMail)
			{
				iRet = expMail.ErrType;
				m_error = expMail;

				// 2015.11.25 見える化対応 
				// LOGトレース
				m_logger.Error(ToString(), GetCurrentMethod().ToString(), string.Format("MailFTP::{0}({1})", expMail.ErrType, expMail.LocalError), expMail);
			}

			return iRet;
		}

		/// <summary>
		/// メールに添付されているファイルを取得する。
		/// </summary>
		/// <param name="message">添付ファイル取得対象のメールメッセージ </param>
		/// <param name="fileItem">OUT 添付ファイル情報</param>
		/// <returns>IDSSMailResult</returns>
		public virtual EnumSOLLATRAMailResult Recvfile(RecvMailParams message, RecvMailFile fileItem)
		{
			EnumSOLLATRAMailResult iRet = EnumSOLLATRAMailResult.EMailUnkownError;

			try
			{
				// fileItem is a by-value parameter here, so the caller sees changes the body makes
				// to that object's members but not a new object assigned to the ref.
				m_ntBody.Recvfile(message, ref fileItem);

				iRet = EnumSOLLATRAMailResult.EnumEMailNormal;
			}
			catch (SOLLATRAMailException expMail)
			{
				iRet = expMail.ErrType;
				m_error = expMail;

				// 2015.11.25 見える化対応 
				m_logger.Error(ToString(), GetCurrentMethod().ToString(), string.Format("MailFTP::{0}({1})", expMail.ErrType, expMail.LocalError), expMail);
			}

			return iRet;
		}

		/// <summary>
		/// メールを削除する。
		/// </summary>
        /// <param name="recvparam">IN 受信メール</param>
		/// <returns></returns>
		public virtual EnumSOLLATRAMailResult Deletemail(RecvMailParams recvparam)
		{
			EnumSOLLATRAMailResult iRet = EnumSOLLATRAMailResult.EMailUnkownError;

			try
			{
				m_ntBody.Deletemail(recvparam);

                // メーラー結果返却
				iRet = EnumSOLLATRAMailResult.EnumEMailNormal;
			}
			catch (SOLLATRAMailException expMail)
			{
				iRet = expMail.ErrType;
				m_error = expMail;

				// 2015.11.25 見える化対応 
				// LOGトレース
				m_logger.Error(ToString(), GetCurrentMethod().ToString(), string.Format("MailFTP::{0}({1})", expMail.ErrType, expMail.LocalError), expMail);

			}

			return iRet;
		}

		/// <summary>
		/// アドレス帳から、アドレス一覧を取得する。
		/// 引数でMailAddressStructListを渡し上書きする。
		/// </summary>
		/// <param name="addrlist">アドレス一覧</param>
		/// <returns></returns>
		public virtual EnumSOLLATRAMailResult Addrlist(ref MailAddresses addrlist)
		{
			// Passing null makes the other overload choose the first local address book.
			Trace.WriteLine("古いインターフェース");
			// アドレス帳から、アドレス一覧を取得(暫定実装)
			return Addrlist(null, ref addrlist);
		}

		/// <summary>
		/// アドレス帳から、アドレス一覧を取得する。
		/// </summary>
		/// <param name="selectaddressbook">IN 選択された、対象アドレス帳</param>
		/// <param name="addrlist">OUT アドレス一覧</param>
		/// <returns></returns>
		public virtual EnumSOLLATRAMailResult Addrlist(AddressBook selectaddressbook, ref MailAddresses addrlist)
		{
			EnumSOLLATRAMailResult ret;
			string strPath;
			AddressBook[] addrbookLocal = null;

			ret = EnumSOLLATRAMailResult.EMailUnkownError;

			try
			{
				// パラメータがNULLの場合、デフォルトのアドレス帳を使用するように修正
				if (null == selectaddressbook)
				{
					//とりあえずローカルのアドレス帳つかおう                    
					addrbookLocal = new AddressBook[0];
					// An empty server name selects local address books. If none are found, reading
					// element 0 throws IndexOutOfRangeException, which this catch does not handle.
					m_ntBody.GetAddressBookList("", ref addrbookLocal);
					selectaddressbook = addrbookLocal[0];
				}
				// アドレス帳のパス取得
				strPath = null;
				// The chosen book's AddrBookPostion is the path passed on to GetAddressList.
				strPath = selectaddressbook.AddrBookPostion;
				// アドレス取得
				m_ntBody.GetAddressList(strPath, ref addrlist);

				ret = EnumSOLLATRAMailResult.EnumEMailNormal;
			}
			catch (SOLLATRAMailException expMail)
			{
				ret = expMail.ErrType;
				m_error = expMail;

				// 2015.11.25 見える化対応 
				// LOGトレース
				m_logger.Error(ToString(), GetCurrentMethod().ToString(), string.Format("MailFTP::{0}({1})", expMail.ErrType, expMail.LocalError), expMail);

			}

			return ret;
		}

		/// <summary>
		/// メールの検索リストを取得する
		/// </summary>
		/// <remarks>ret初期値はNotes(-285212665)。実際に検索できなかったらそのまま返却</remarks>
		/// <param name="folderList">検索リストフォルダ名検索リストを返却する</param>
		/// <returns>IDSSMailResult</returns>
		public virtual EnumSOLLATRAMailResult SearchList(ref string[] folderList)
		{
			EnumSOLLATRAMailResult ret;

			// 取得の準備
			ret = EnumSOLLATRAMailResult.EMailUnkownError;

			try
			{
				// The body fills folderList by ref, and on failure the caller's array is left as
				// the body left it.
				m_ntBody.SearchList(ref folderList);

				ret = EnumSOLLATRAMailResult.EnumEMailNormal;
			}
			catch (SOLLATRAMailException expMail)
			{
				ret = expMail.ErrType;
				m_error = expMail;

				// 2015.11.25 見える化対応 
				// LOGトレース
				m_logger.Error(ToString(), GetCurrentMethod().ToString(), string.Format("MailFTP::{0}({1})", expMail.ErrType, expMail.LocalError), expMail);

			}

			return ret;
		}

		/// <summary>
		/// アドレス帳一覧を作る
		/// </summary>
		/// <param name="addrList">アドレス帳情報OUT 
		/// アドレス一覧をDSS::Maiil::Struct::AddressBookの実体に返却する</param>
		/// <returns></returns>
		public virtual EnumSOLLATRAMailResult AddrBookList(ref AddressBook[] addrList)
		{
			string strNotesSever;
			// Both lists start empty, so the merge below works when no server is connected.
			var localAdrList = new AddressBook[0];
			var severAdrList = new AddressBook[0];
			EnumSOLLATRAMailResult ret = EnumSOLLATRAMailResult.EnumEMailNormal;

			try
			{
				// Localのアドレス帳を読み込む
				m_ntBody.GetAddressBookList("", ref localAdrList);

				// GetServerName has no null check, so Connect must have set the connection state
				// before this call.
				strNotesSever = m_ntBody.GetServerName();
				if (0 < strNotesSever.Length)
				{
					//リモート接続しているならリモートのアドレス帳を読み込む                
					m_ntBody.GetAddressBookList(strNotesSever, ref severAdrList);
				}

				// LocalのアドレスがあるならLocalのアドレスを挿入
				addrList = new AddressBook[severAdrList.Length + localAdrList.Length];
				// Local books come first and server books follow, so 2 local and 3 server books give
				// an array of 5 with local entries at 0–1 and server entries at 2–4.
				localAdrList.CopyTo(addrList, 0);
				// With no server name, severAdrList is still empty and the array holds only local
				// books.
				if (0 < strNotesSever.Length)
				{
					//リモートサーバを連結                
					severAdrList.CopyTo(addrList, localAdrList.Length);
				}
			}
			catch (SOLLATRAMailException expMail)
			{
				ret = expMail.ErrType;
				m_error = expMail;
				m_logger.Error(ToString(), GetCurrentMethod().ToString(), string.Format("MailFTP::{0}({1})", expMail.ErrType, expMail.LocalError), expMail);
			}

			return ret;
		}
	}
}
