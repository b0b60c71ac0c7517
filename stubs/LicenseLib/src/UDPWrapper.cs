// Stands in for the standalone licence library (Udp.dll) behind the Dictation Module's UDP licence wrapper.
// No licence store can be had here: the stand-in finds no licence, so the licence check stays in force and fails.
using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Standalone (UDP) licence wrapper.
	/// </summary>
	public class UDPWrapper
	{
		/// <summary>
		/// Licensed objects.
		/// </summary>
		public enum ModuleType
		{
			DictationObject
		}

		/// <summary>
		/// True once LicenseInit succeeded.
		/// </summary>
		public static bool InitCheck { get; private set; }

		/// <summary>
		/// Looks the licence of the object up; there is none here.
		/// </summary>
		public bool IsLicensed(ModuleType type)
		{
			return false;
		}

		/// <summary>
		/// Initializes the licence of the object; fails without a licence.
		/// </summary>
		public void LicenseInit(ModuleType type)
		{
			if (!IsLicensed(type))
			{
				throw new UnauthorizedAccessException("No licence for " + type);
			}
			InitCheck = true;
		}
	}
}
