namespace DSS.GUIControlLib
{
	/// <summary>
	/// Error kinds of the library.
	/// </summary>
	public enum ErrorKey
	{
		NONE,
		ERORR_NO_PROFILE_FILE
	}
}
