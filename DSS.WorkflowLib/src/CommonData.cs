namespace DSS.WorkflowLib
{
	/// <summary>
	/// Data shared by the parts of a module.
	/// </summary>
	public static class CommonData
	{
		/// <summary>
		/// Interface language used before the options are read, then the user's language.
		/// </summary>
		public static string DefaultLanguage = "ENU";
	}
}
