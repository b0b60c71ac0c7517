/*
 * Does the Notes-side work behind the DSSMailNotes facade. The constructor takes a file logger and
 * the shared NotesAPIPointer, so the first body created triggers the Notes library load.
 * m_notesServer holds the connection state and is null until it is set. The combined Recvlist
 * reads the search-folder list, then reads ($Inbox), then reads each search folder into one list,
 * and it tolerates failures in single folders. The registry reader here wraps every failure in a
 * DSSMailNotesException carrying ENOTESOSGetEnvironmentRegistry.
 */
using System;
using static System.Reflection.MethodBase;
using System.Linq;
using System.Runtime.ExceptionServices;
using SOLLATRA.DSSLogger;
using Microsoft.Win32;

namespace SOLLATRA.Mail.Notes
{
	/// <summary>
	/// Lotusメール処理
	/// </summary>
	partial class DSSMailNotesBody : IDisposable
	{

		/// <summary>
		/// Lotusサーバ情報 初期化がされていない場合ポインタはNULLが入る
		/// </summary>
		private DssMailNotesServerStatus m_notesServer;

		/// <summary>   
		/// APIポインター   
		/// </summary>
		private NotesAPIPointer noteapi;

		/// <summary>
		/// LOG
		/// </summary>
		private IDssLog m_logger;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DSSMailNotesBody()
		{
			// Logs always go to the EmailFTP component file.
			m_logger = LogManager.GetFileLogger(ComponentType.EmailFTP);
			// APIポインター初期化
			noteapi = NotesAPIPointer.GetInstance();
		}

		private void OnDispose()
		{
		}

		private void OnFinalize()
		{
		}

		/// <summary>
		/// API終了ハンドル登録
		/// </summary>
		public void UninitNotes()
		{
			// Api Libをロードしたdllを解放する
			noteapi.UnloadDll();
		}

		/// <summary>
		/// ノート・メールのメッセージを読む
		/// デフォルトの検索リストフォルダに対して 
		/// </summary>
		/// <param name="raryRet">ノート・メール取り出しDLG</param>
		public void Recvlist(ref RecvMailParamses raryRet, DateTime lastDate)
		{
			try
			{
				// 全検索リストを取得                
				string[] srchList = new string[0];
				// The list starts empty, so if SearchList adds nothing, only the inbox is read. A
				// failure here is not caught and leaves raryRet unchanged.
				SearchList(ref srchList);
				// sessionから取り出すメールメッセージとメールメッセージの添付ファイルのリスト                                
				RecvMailParamses messageList = new RecvMailParamses();
				// ($Inbox)検索フォルダのメール一覧を返す                
				Recvlist("($Inbox)", ref messageList, lastDate);        
                // Every folder appends to the same messageList that already holds the inbox
                // messages.
                foreach (string s in srchList)
				{
					try
					{
						// フォルダごとの、最総更新時刻のチェックは必要ない                        
						Recvlist(s, ref messageList, lastDate);
					}
					catch (DSSMailNotesException ex)
					{
						//Mail.Boxみたいなシステム上作られてるやつでエラーになるのが以降。                            
						//でも大した影響がないのでここでは処理を打ち切らずloggingで対応してみるテスト。                            
						var logBuff = string.Format("サブフォルダでのエラーはエラーと認識しない:{0}", s);
						// Only DSSMailNotesException is swallowed and logged with the folder name.
						// Any other exception type still ends the method.
						m_logger.Error(ToString(), GetCurrentMethod().ToString(), logBuff);
					}
                }
				// raryRet is replaced only after every folder has been processed, so on an
				// exception the caller keeps its old list.
				raryRet = messageList;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Notesサーバ名を返却します
		/// </summary>
		/// <returns>string NotesServer名</returns>
		public string GetNotesServerName()
		{
			string strNotesServerName = "";
			DssMailNotesServerStatus serverStatus = m_notesServer;
			// With no status yet, this returns "", which Connect logs as a local connection.
			if (null != serverStatus)
				strNotesServerName = serverStatus.csServerName;
			return strNotesServerName;
		}

		/// <summary>
		/// ますメッセージリスト引数のメッセージリストの中にメッセージIDを同じものがあるかを返す
		/// </summary>
		/// <param name="messageList">メールメッセージのリスト</param>
		/// <param name="message">調査するメッセージ</param>
		/// <returns>同じMessageIDのものが見つかったらtrueを返す</returns>
		private static bool IsHaveSameMessage(RecvMailParamses messageList, RecvMailParams message)
		{
			// Does a linear scan that matches on nMessageID alone and stops at the first hit.
			return (from RecvMailParams msg in messageList where msg.nMessageID == message.nMessageID select 1).Any();
		}

		/// <summary>
		/// ヘッダに記載されたTo：CC：を処理
		/// </summary>
		/// <param name="buffString"></param>
		/// <returns></returns>
		unsafe private string[] GetHeaderRecipients(sbyte* buffString)
		{
			// The buffer is converted from LMBCS and split on commas without trimming, so "a, b"
			// gives "a" and " b", and an empty buffer gives one empty element.
			string tmp = lmbcs2Native(buffString);
			return tmp.Split(',');
		}



		/// <summary>
		/// 追加：２０１５／在京メール追加対応  
		/// Lotusメーラーのサーバ名を返却
		/// </summary>
		/// <returns></returns>
		public string GetServerName()
		{
			// Unlike GetNotesServerName, there is no null check here, so m_notesServer must
			// already be set.
			return this.m_notesServer.csServerName;
		}

		/// <summary>
		/// Lotusの実行モジュールであるnotes.dllのパスをレジストリから取得
		/// </summary>
		/// <returns>notes.dllのパス</returns>
		/// <exception cref="System.Security.SecurityException">The user does not have the permissions required to read from the key.</exception>
		/// <exception cref="System.IO.IOException">A system error occurred; for example, the current key has been marked for deletion</exception>
		public string RegReadDllPath()
		{
			RegistryKey objReg = null;
			string strPath = null;
			Exception exp = null;

			// NotesDllファイルのパスを設定がされているレジストリからDLLファイルの存在するパスを取り出す
			String strKeyName = "SOFTWARE\\Lotus\\Notes";
			try
			{
				// A missing key or value makes this step throw, and the catch rethrows that as
				// ENOTESOSGetEnvironmentRegistry with the original as the cause.
				objReg = Registry.LocalMachine.OpenSubKey(strKeyName);
				strPath = (string)objReg.GetValue("Path");
				if (strPath == null)
					throw new InvalidOperationException("Path value not found under " + strKeyName);
				strPath += "nnotes.dll";
			}
			catch (Exception expTmp)
			{
				exp = expTmp;
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENOTESOSGetEnvironmentRegistry, exp);
			}
			finally
			{
				if (objReg != null)
					objReg.Close();
			}

			return strPath;
		}

		/// <summary>
		/// DSSMailNotesBodyで使用したリソースを明示的に解放する場合に呼び出すメソッドです
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool bDisposing)
		{
			// When called from Dispose(), OnDispose runs; any other call runs OnFinalize.
			if (bDisposing)
			{
				OnDispose();
			}
			else
			{
				OnFinalize();
			}
		}

		/// <summary>
		/// DSSMailNotesBodyで使用したリソースを明示的に開放
		/// </summary>
		/// <remarks>1度呼び出せばGCに管理が任せられているのでサプレスが可能になる</remarks>
		public void Dispose()
		{
			// Disposeメソッドを明示的に呼び出した場合は、unmanagedリソースもmanagedリソースも開放する<br/>
			// ため、すでにFinalizeを呼び出すように指定されているオブジェクトに対してGC.SuppressFinalizeメソッドを呼び出す。
			Dispose(true);
			// Dispose(true) runs first, then finalization is suppressed for this object.
			GC.SuppressFinalize(this);
		}
	}
}
