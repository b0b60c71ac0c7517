/*
 * Keeps one shared object that, when first requested, reads the Notes install folder from the
 * local-machine registry and loads the library found there, holding its module pointer in
 * m_hNotesDll. GetInstance creates the object lazily, so the registry read and the library load
 * both happen during the first call. Any failure during that work escapes from GetInstance.
 */
using System;
using Microsoft.Win32;

namespace SOLLATRA.Mail.Notes
{
	/// <summary>
	///      LotusのメールAPIであるLotus C API Library for Notesへの
	///      Pointerを保有するclass Singleton
	/// </summary>
	internal partial class NotesAPIPointer : IDisposable
	{
		// このオブジェクトにするためのインスタンス変数
		private static NotesAPIPointer m_instance = null;
		// LotusのAPIを読み込んだDLLへのPointer
		unsafe protected HINSTANCE__* m_hNotesDll;

		// constructor
		unsafe private NotesAPIPointer()
		{
			// The pointer stays null until LoadDll runs in the next step.
			m_hNotesDll = null;
			// lotus Api Libraryへのロード
			LoadDll(RegReadDllPath());
		}

		private void OnDispose()
		{
		}

		public static NotesAPIPointer GetInstance()
		{
			// Only the first call constructs the object. Every later call returns that same
			// object.
			if (m_instance == null)
				m_instance = new NotesAPIPointer();

			return m_instance;
		}

		public unsafe void UnloadDll()
		{
		}

		/// <summary>
		/// Lotusの実行モジュールであるnotes.dllのパスをレジストリから取得
		/// </summary>
		/// <returns>notes.dllのパス</returns>
		/// <exception cref="System.Security.SecurityException">The user does not have the permissions required to read from the key.</exception>
		/// <exception cref="System.IO.IOException">A system error occurred; for example, the current key has been marked for deletion</exception>
		private string RegReadDllPath()
		{
			RegistryKey objReg = null;
			string strPath = null;

			// NotesDllファイルのパスを設定がされているレジストリからDLLファイルの存在するパスを取り出す
			string strKeyName = "SOFTWARE\\Lotus\\Notes";
			try
			{
				// The registry value is used as a folder prefix and the file name is appended with
				// no separator. It must therefore end in a backslash, so that "C:\Notes\" becomes
				// "C:\Notes\nnotes.dll".
				objReg = Registry.LocalMachine.OpenSubKey(strKeyName);
				strPath = (string)objReg.GetValue("Path");
				strPath += "nnotes.dll";
			}
			finally
			{
				// The key is closed whether or not the read succeeds. Any exception still passes
				// up through the constructor to GetInstance.
				if (objReg != null)
					objReg.Close();
			}

			return strPath;
		}

		/// <summary>
		/// NotesAPIPointerで使用したリソースを解放します
		/// </summary>
		protected virtual void Dispose(bool bDisposing)
		{
			if (bDisposing)
				OnDispose();
		}

		/// <summary>
		/// NotesAPIPointerで使用したリソースを明示的に解放
		/// </summary>
		public void Dispose()
		{
			// The Dispose(true) step then runs OnDispose, and finalization is suppressed for this
			// object.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
