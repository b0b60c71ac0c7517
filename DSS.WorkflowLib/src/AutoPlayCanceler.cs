namespace DSS.WorkflowLib
{
	/// <summary>
	/// Keeps the Windows shell's AutoPlay from rescanning a recorder that is connected while the module runs, by answering
	/// the shell's "QueryCancelAutoPlay" window message. Outside Windows there is no AutoPlay and the message never comes,
	/// so the object holds nothing.
	/// </summary>
	public class AutoPlayCanceler
	{
	}
}
