namespace DSS.PlayerLib
{
	/// <summary>
	/// OLE setting of the module: dictations are linked into documents unless set to embedded.
	/// </summary>
	public static class OLESetting
	{
		public static OLELinkParam Value = OLELinkParam.Linked;
	}
}
