using System;

namespace DSS.FileOperationLib
{
	/// <summary>
	/// An asynchronous file command (copy, move, download...) ended.
	/// </summary>
	public class AsyncCommandCompletedEventArgs : EventArgs
	{
		public AsyncCommandCompletedEventArgs(string command, Exception error)
		{
			Command = command;
			Error = error;
		}

		/// <summary>
		/// Name of the command.
		/// </summary>
		public string Command { get; private set; }

		/// <summary>
		/// The error the command ended with (null when it succeeded).
		/// </summary>
		public Exception Error { get; private set; }
	}

	public delegate void AsyncCommandCompletedEventHandler(object sender, AsyncCommandCompletedEventArgs e);
}
