/*
 * The sound output devices the players can use. They play through the system's default output,
 * so that is the one device there is.
 */
namespace DSS.PlayerLib
{
	public static class AudioUtilities
	{
		private const string DefaultSpeakerName = "default";

		/// <summary>
		/// Names of the output devices.
		/// </summary>
		public static string[] GetSpeakerDevices()
		{
			return new string[] { DefaultSpeakerName };
		}

		/// <summary>
		/// Name of the system's default output device.
		/// </summary>
		public static string GetDefaultSpeakerName()
		{
			return DefaultSpeakerName;
		}
	}
}
