namespace DSS.PlayerLib
{
	/// <summary>
	/// Player state.
	/// </summary>
	public enum PlayerState
	{
		PlayStop,
		StreamPlaying
	}
}
