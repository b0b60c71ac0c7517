// Stands in for the automatic software updater and its update server.
// No update server can be had here: the check finds no update, so nothing is downloaded or run.
using System;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Automatic software update.
	/// </summary>
	public static class AutoUpdater
	{
		/// <summary>
		/// Checks the update server for a newer patch; true when the application must close to install it.
		/// </summary>
		public static bool ExecuteAutoSoftwareUpdate(ModuleType type, ref UsrOtherSettings otherSettings, int patchVersion, out string updateFileFullPath, out string patchOption)
		{
			updateFileFullPath = null;
			patchOption = null;
			return false;
		}

		/// <summary>
		/// Runs a downloaded patch.
		/// </summary>
		public static void ExecutePatch(string updateFileFullPath, string patchOption)
		{
			System.Diagnostics.Process.Start(updateFileFullPath, patchOption);
		}
	}
}
