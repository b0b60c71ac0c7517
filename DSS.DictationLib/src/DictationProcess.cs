/*
 * The stage a dictation is in: being recorded by its author (TapeRecorder) or being typed by the
 * transcriptionist (TypeWrite).
 */
namespace DSS.DictationLib
{
	public enum DictationProcess
	{
		TapeRecorder,
		TypeWrite
	}
}
