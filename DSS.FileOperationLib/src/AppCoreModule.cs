namespace DSS.FileOperationLib
{
	/// <summary>
	/// Core of the Dictation Module: holds the one FileOperation of the process.
	/// </summary>
	public static class AppCoreModule
	{
		private static FileOperation fileOperation;

		public static FileOperation GetFileOperation()
		{
			if (fileOperation == null)
			{
				fileOperation = new FileOperation();
			}
			return fileOperation;
		}

		/// <summary>
		/// Ends the file operations.
		/// </summary>
		public static void Dispose()
		{
			if (fileOperation != null)
			{
				fileOperation.StopAutoRefresh();
				fileOperation = null;
			}
		}
	}
}
