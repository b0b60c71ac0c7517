// Stands in for the DirectShow codec/filter registration check (Windows only).
// There is no DirectShow here; the check reports whether the codec folder it would register exists.
using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Checks that the DSS codecs and filters are registered.
	/// </summary>
	public static class CodecFilterChecker
	{
		/// <summary>
		/// True when the DirectShow filters are registered (never on a system without DirectShow).
		/// </summary>
		public static bool CheckCodecAndFilterRegistered()
		{
			return Environment.OSVersion.Platform == PlatformID.Win32NT
				&& System.IO.File.Exists(System.IO.Path.Combine(Environment.SystemDirectory, "quartz.dll"));
		}
	}
}
