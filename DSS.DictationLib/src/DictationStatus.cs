/*
 * How far the current stage (DictationProcess) of a dictation has got.
 */
namespace DSS.DictationLib
{
	public enum DictationStatus
	{
		None,
		Finish
	}
}
