namespace DSS.GUIControlLib
{
	/// <summary>
	/// Grid of the voice recognition queue.
	/// </summary>
	public class VRDataGridView : DSSDataGridView
	{
		/// <summary>
		/// Tells whether a queue command can run now.
		/// </summary>
		public delegate bool EnableCheck();
	}
}
