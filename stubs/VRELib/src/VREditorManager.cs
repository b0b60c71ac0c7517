// Stands in for the speech engine library VRELib: holds the engine manager, made by the first voice recognition command.
namespace VRELib
{
	/// <summary>
	/// Holds the engine manager of the VR editor.
	/// </summary>
	public static class VREditorManager
	{
		public static VRManager VRManager { get; set; }
	}
}
