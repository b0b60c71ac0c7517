using System;

namespace DSS.FileOperationLib
{
	/// <summary>
	/// File commands of the Dictation Module (copy, move, upload, background VR) and their events.
	/// The commands on dictation files themselves are in FileOperation.Files.cs.
	/// </summary>
	public partial class FileOperation
	{
		/// <summary>
		/// An asynchronous command ended.
		/// </summary>
		public event AsyncCommandCompletedEventHandler AsyncCommandConmpleted;

		/// <summary>
		/// A synchronous command failed.
		/// </summary>
		public event SyncCommandErrorEventHandler SyncCommandError;

		private bool uploading;
		private bool backgroundVRRunning;
		private System.Threading.Timer autoRefreshTimer;

		/// <summary>
		/// Interval of the automatic refresh of server folders.
		/// </summary>
		private const int AutoRefreshInterval = 60000;

		/// <summary>
		/// Takes over changed option settings.
		/// </summary>
		public void ApplyOptionSetting()
		{
		}

		/// <summary>
		/// True while files are uploaded to a server.
		/// </summary>
		public bool IsUploadingToServer()
		{
			return uploading;
		}

		/// <summary>
		/// True while the background voice recognition runs.
		/// </summary>
		public bool IsBackgroundVRRunning()
		{
			return backgroundVRRunning;
		}

		/// <summary>
		/// Refreshes the lists of server folders regularly: each tick reports a finished "Refresh" command.
		/// </summary>
		public void StartAutoRefresh()
		{
			if (autoRefreshTimer == null)
			{
				autoRefreshTimer = new System.Threading.Timer(delegate { OnAsyncCommandCompleted("Refresh", null); }, null, AutoRefreshInterval, AutoRefreshInterval);
			}
		}

		private void OnAsyncCommandCompleted(string command, Exception error)
		{
			AsyncCommandCompletedEventHandler handler = AsyncCommandConmpleted;
			if (handler != null)
			{
				handler(this, new AsyncCommandCompletedEventArgs(command, error));
			}
		}

		/// <summary>
		/// Stops the automatic refresh.
		/// </summary>
		internal void StopAutoRefresh()
		{
			if (autoRefreshTimer != null)
			{
				autoRefreshTimer.Dispose();
				autoRefreshTimer = null;
			}
		}
	}
}
