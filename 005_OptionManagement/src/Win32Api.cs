/*
 * Declares the Unicode SHFileOperation call from Shell32, together with the operation code enum,
 * flag enum and parameter structure it takes. A caller fills an SHFILEOPSTRUCT, picks wFunc from
 * FO, combines FOF flags, and passes the structure by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace OptionManagement {
	/// <summary>
	/// 未対応のWin32や.NETのクラスを拡張するクラスです。
	/// </summary>
	internal class Win32Api
	{
		[DllImport( "Shell32.dll", CharSet = CharSet.Unicode )]
		internal static extern int SHFileOperation( ref SHFILEOPSTRUCT lpFileOp );
		
		/// <summary>
		/// wFuncのフラグ用の列挙型
		/// </summary>
		internal enum FO : uint
		{
			MOVE = 0x0001,
			COPY = 0x0002,
			DELETE = 0x0003,
			RENAME = 0x0004
		}
	
		/// <summary>
		/// fFlags用フラグの列挙型
		/// </summary>
		[Flags]
		internal enum FOF : ushort
		{
			MULTIDESTFILES = 0x0001,
			CONFIRMMOUSE = 0x0002,
			SILENT = 0x0004,
			RENAMEONCOLLISION = 0x0008,
			NOCONFIRMATION = 0x0010,
			WANTMAPPINGHANDLE = 0x0020,
			ALLOWUNDO = 0x0040,
			FILESONLY = 0x0080,
			SIMPLEPROGRESS = 0x0100,
			NOCONFIRMMKDIR = 0x0200,
			NOERRORUI = 0x0400,
			NOCOPYSECURITYATTRIBS = 0x0800,
			NORECURSION = 0x1000,
			NO_CONNECTED_ELEMENTS = 0x2000,
			WANTNUKEWARNING = 0x4000,
			NORECURSEREPARSE = 0x8000
		}

		/// <summary>
		/// SHFileOperation関数のパラメータ
		/// </summary>
		internal struct SHFILEOPSTRUCT
		{
			/// <summary>
			/// Field order must match the native structure, because structs are marshalled with
			/// sequential layout by default.
			/// </summary>
			public IntPtr hwnd;
			public FO wFunc;

			/// <summary>
			/// The native call expects pFrom and pTo as lists ending in two null characters, and
			/// marshalling adds only one, so callers append an extra '\0'.
			/// </summary>
			[MarshalAs(UnmanagedType.LPWStr)]
			public string pFrom;

			[MarshalAs(UnmanagedType.LPWStr)]
			public string pTo;

			/// <summary>
			/// This field is sixteen bits wide, matching the native flags field.
			/// </summary>
			public FOF fFlags;

			[MarshalAs(UnmanagedType.Bool)]
			public bool fAnyOperationsAborted;

			public IntPtr hNameMappings;

			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpszProgressTitle;

		}
	}
}
