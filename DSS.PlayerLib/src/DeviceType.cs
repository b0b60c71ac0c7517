namespace DSS.PlayerLib
{
	/// <summary>
	/// Speaker device: the recorder's (Minoza), the PC's, or all.
	/// </summary>
	public enum DeviceType
	{
		Minoza,
		PC,
		All
	}
}
