namespace DSS.PlayerLib
{
	/// <summary>
	/// Noise cancellation level.
	/// </summary>
	public enum NCParam
	{
		OFF,
		OneLevel,
		TwoLevel,
		ThreeLevel
	}
}
