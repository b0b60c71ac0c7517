/*
 * Loads the Notes library named by the registry into m_hNotesDll. The API functions themselves are
 * reached through the DllImport declarations of NotesCApi (nnotes.dll).
 */
using System;
using System.Runtime.InteropServices;

namespace SOLLATRA.Mail.Notes
{
	/// <summary>
	/// ネイティブのモジュールハンドル
	/// </summary>
	internal struct HINSTANCE__
	{
	}

	internal partial class NotesAPIPointer
	{
		[DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern IntPtr LoadLibrary(string lpFileName);

		[DllImport("libdl.so.2")]
		private static extern IntPtr dlopen(string fileName, int flags);

		/// <summary>
		/// Lotus C API Libraryをロードする
		/// </summary>
		/// <param name="strPath">nnotes.dllのパス</param>
		private unsafe void LoadDll(string strPath)
		{
			// Windows以外ではdlopen(RTLD_NOW)でロードする
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				m_hNotesDll = (HINSTANCE__*)dlopen(strPath.Replace('\\', '/'), 2);
			else
				m_hNotesDll = (HINSTANCE__*)LoadLibrary(strPath);

			if (m_hNotesDll == null)
				throw new DSSMailNotesException(EnumSOLLATRAMailResult.ENotesDLLInitError, strPath);
		}
	}
}
