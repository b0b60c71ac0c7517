using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// A folder of the folder tree.
	/// </summary>
	public class FolderReference
	{
		public FolderReference(FolderType type, string name, string path, bool isNetworkFolder)
		{
			FolderType = type;
			Name = name;
			Path = path;
			IsNetworkFolder = isNetworkFolder;
		}

		public FolderType FolderType { get; private set; }
		public string Name { get; private set; }
		public string Path { get; private set; }

		/// <summary>
		/// The folder lies on a network share (UNC path).
		/// </summary>
		public bool IsNetworkFolder { get; private set; }
	}
}
