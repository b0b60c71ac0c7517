// Stand-in for the repository-service (RS) client library (DSS.RepositoryServiceCommunicator), which talks to the
// repository-service server. Here the "server" at <address>:<port> is a local folder,
// %APPDATA%/Minoza/RepositoryServiceStub/<address>_<port>/: the service counts as running while that folder exists;
// user profiles are kept in it as <user>.xml and the updater location in Updater/.
using System;
using System.IO;

namespace DSS.RepositoryServiceCommunicator
{
	/// <summary>
	/// Result of a repository-service request
	/// </summary>
	public enum RSResult
	{
		Success,
		InvalidState,
		NotExistsFile
	}

	/// <summary>
	/// Client of the repository service
	/// </summary>
	public class RSCommunicator
	{
		private readonly string storeFolder_;

		public RSCommunicator(string address, int port)
		{
			storeFolder_ = Path.Combine(Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Minoza", "RepositoryServiceStub"),
				address + "_" + port);
		}

		/// <summary>Is the service running</summary>
		public RSResult CheckServiceState()
		{
			return Directory.Exists(storeFolder_) ? RSResult.Success : RSResult.InvalidState;
		}

		/// <summary>Fetches the user's profile into the given file</summary>
		public RSResult ReadUserProfile(string userName, string filePath)
		{
			if (!Directory.Exists(storeFolder_))
				return RSResult.InvalidState;
			string stored = Path.Combine(storeFolder_, userName + ".xml");
			if (!File.Exists(stored))
				return RSResult.NotExistsFile;
			File.Copy(stored, filePath, true);
			return RSResult.Success;
		}

		/// <summary>Stores the given file as the user's profile</summary>
		public RSResult WriteUserProfile(string userName, string filePath, object data)
		{
			if (!Directory.Exists(storeFolder_))
				return RSResult.InvalidState;
			if (!File.Exists(filePath))
				return RSResult.NotExistsFile;
			File.Copy(filePath, Path.Combine(storeFolder_, userName + ".xml"), true);
			return RSResult.Success;
		}

		/// <summary>Location of the newest updater</summary>
		public RSResult GetUpdaterFullPath(out string updaterPath)
		{
			updaterPath = string.Empty;
			if (!Directory.Exists(storeFolder_))
				return RSResult.InvalidState;
			string updater = Path.Combine(storeFolder_, "Updater");
			if (!Directory.Exists(updater))
				return RSResult.NotExistsFile;
			updaterPath = updater;
			return RSResult.Success;
		}
	}
}
