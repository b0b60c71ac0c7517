/*
 * Priority of a dictation as the DSS file keeps it.
 */
namespace DSS.DssFormat
{
	public enum DssPriorityStatus
	{
		Normal,
		High
	}
}
