/*
 * Writes a file's name, size, last write time and file version to a log writer, or a NOT FOUND
 * line when the file is absent. Any error stops the output silently, so only part of the details
 * may be written.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace SOLLATRA.DSSLogger.Diagnosis
{
	class FileInformation
	{
		private FileInformation()
		{
		}

		public static void PrintFileInfo(string fileName, ILogWriter writer)
		{
			try
			{
				if(!File.Exists(fileName))
				{
					writer.WriteLine("  -- " + fileName + " -- NOT FOUND");
					return;
				}

				FileInfo fileInfo = new FileInfo(fileName);

				writer.WriteLine("  -- " + fileInfo.Name + " --");
				writer.WriteLine("    File Size : " + fileInfo.Length);
				writer.WriteLine("    Last Modified : " + fileInfo.LastWriteTime);

				FileVersionInfo fvInfo = FileVersionInfo.GetVersionInfo(fileName);
				writer.WriteLine("    File Version : " + fvInfo.FileVersion);
			}
			catch
			{
			}
		}
	}
}
