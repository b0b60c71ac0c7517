using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Finds the list settings (UsrWcMainWindow.clsLvXxx) that belong to a folder.
	/// </summary>
	internal static class FolderListView
	{
		/// <summary>
		/// List settings of the folder: the download trays have their own; the dictation tray and the user folders
		/// (Level_1-7) share the recording folder's, the transcription folders (Level_11-17) the inbox's.
		/// </summary>
		public static UsrWcMainWindowListView Get(UsrWcMainWindow window, FolderType type)
		{
			if (type == FolderType.DM_DownloadTray)
			{
				return window.clsLvDMDownloadTray;
			}
			if (type == FolderType.TM_DownloadTray)
			{
				return window.clsLvTMDownloadTray;
			}
			if (type >= FolderType.Level_11 && type <= FolderType.Level_17)
			{
				return window.clsLvTMInbox;
			}
			return window.clsLvDMRecordingFolder;
		}
	}
}
