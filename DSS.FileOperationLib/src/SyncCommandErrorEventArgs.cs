/*
 * Carries a failed synchronous file command and the exception it raised to handlers of
 * SyncCommandErrorEventHandler; both values are set once, in the constructor.
 */
using System;

namespace DSS.FileOperationLib
{
	/// <summary>
	/// A synchronous file command failed.
	/// </summary>
	public class SyncCommandErrorEventArgs : EventArgs
	{
		public SyncCommandErrorEventArgs(string command, Exception error)
		{
			Command = command;
			Error = error;
		}

		public string Command { get; private set; }
		public Exception Error { get; private set; }
	}

	public delegate void SyncCommandErrorEventHandler(object sender, SyncCommandErrorEventArgs e);
}
