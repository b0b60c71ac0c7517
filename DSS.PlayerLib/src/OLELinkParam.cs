namespace DSS.PlayerLib
{
	/// <summary>
	/// How a dictation is put into a document: linked or embedded (OLE).
	/// </summary>
	public enum OLELinkParam
	{
		Linked,
		Embedded
	}
}
