/*
 * Enums that pick a registry hive for RegistryAccessor and flag which modules DSSPlayerChecker
 * found installed.
 */
using System;

namespace SOLLATRA.DSSLogger.Diagnosis
{
	public enum RegType
	{
		None = 0,
		HKEY_CURRENT_USER = 2,
		HKEY_LOCAL_MACHINE = 3
	}

	[Flags]
	public enum R5Module
	{
		R5_NONE = 0x00,
		R5_DM = 0x01,
		R5_TM = 0x02,
		R5_DMTM = R5_DM | R5_TM
	}
}
