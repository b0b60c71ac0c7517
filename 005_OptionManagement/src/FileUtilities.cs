/*
 * Moves a file to the Windows Recycle Bin through the shell's SHFileOperation, retrying on
 * failure. Delete drives the retries and logs success, while DeleteFileToRecycleBin makes a single
 * attempt and turns any failure into false.
 */
using System;
using System.IO;

using SOLLATRA.DSSLogger;

namespace OptionManagement
{
	internal class FileUtilities
	{
		// 指定されたファイルをごみ箱へ格納する。
		// 通常時は削除できないファイルがあるのでリトライを行う。
		internal static bool Delete(string targetFile)
		{
			// At most ten attempts: count starts at 10, drops by one after each failure, and the
			// loop ends when it reaches 0.
			int RetryCount = 10;
			IDssLog cfgLog=LogManager.GetFileLogger(ComponentType.OptionManager);

			int count = RetryCount;
			do
			{
				if (FileUtilities.DeleteFileToRecycleBin(targetFile))
				{
					cfgLog.Info("FileUtilities", "Delete", "delete:"+targetFile);
					return true;
				}
				count--;
			} while(0 < count);

			return false;
		}

		// 指定されたファイルをごみ箱へ格納する。
		private static bool DeleteFileToRecycleBin(string targetFile)
		{
			IDssLog cfgLog=LogManager.GetFileLogger(ComponentType.OptionManager);

			try
			{
				Win32Api.SHFILEOPSTRUCT fileOpStruct = new Win32Api.SHFILEOPSTRUCT();
				fileOpStruct.hwnd					= System.IntPtr.Zero;
				fileOpStruct.wFunc					= Win32Api.FO.DELETE;
				// SHFileOperation expects pFrom as a path list ended by two null characters, which
				// these appends supply.
				fileOpStruct.pFrom					= targetFile + '\0' + '\0';
				fileOpStruct.pTo					= null;
				// ALLOWUNDO sends the file to the Recycle Bin rather than removing it outright;
				// the other flags suppress dialogs.
				fileOpStruct.fFlags					= (Win32Api.FOF.SILENT | Win32Api.FOF.NOCONFIRMATION)|Win32Api.FOF.ALLOWUNDO|Win32Api.FOF.NOERRORUI;
				fileOpStruct.fAnyOperationsAborted	= false;
				fileOpStruct.hNameMappings			= System.IntPtr.Zero;
				fileOpStruct.lpszProgressTitle		= null;
				int nRet = Win32Api.SHFileOperation(ref fileOpStruct);
				if (0 != nRet)
				{
					//通常時は削除できないファイルがあるのでログは出力しない。
					return false;
				}
			}
			catch (DirectoryNotFoundException dx)
			{
				cfgLog.Error("Utilities", "DeleteFileToRecycleBin", dx.ToString());
				return false;
			}
			catch (IOException ex)
			{
				cfgLog.Error("Utilities", "DeleteFileToRecycleBin", ex.ToString());
				return false;
			}
			catch(Exception ex)
			{
				cfgLog.Error("Utilities", "DeleteFileToRecycleBin", ex.ToString());
				return false;
			}
			return true;
		}
	}
}
