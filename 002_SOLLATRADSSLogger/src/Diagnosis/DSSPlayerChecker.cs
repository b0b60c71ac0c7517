/*
 * Reads the local machine registry to find which of two modules is installed, where, and at what
 * version, plus the install mode, the management mode and a repository path. The constructor
 * probes the modules once through InternalInit, so the path, module flags and version stay fixed
 * for the object's life. The mode and repository getters read the registry again on every call.
 * All reads go through RegistryAccessor, which turns failures into null or a default, so results
 * end as null, empty, R5_NONE or an invalid value rather than an exception.
 */
using System;

namespace SOLLATRA.DSSLogger.Diagnosis
{
	/// <summary>
	/// GetR5ManagementMode compares the stored integer against these values, and R5_INVALID also
	/// stands for a missing or unlisted value.
	/// </summary>
	public enum R5ManagementMode : int
	{
		R5_INDIVIDUAL = 0,
		R5_ALLUSERS = 1,
		R5_REPOSITORY = 10,
		R6_REPOSITORY_SERVICE = 11,
		R6_OAT_MANAGEMENT = 20,
		R5_INVALID = -1
	}

	public enum R5InstallMode : int
	{
		R5_STANDALONE = 0,
		R5_WORKGROUP = 1,
		R5_INVALID = -1
	}

	class DSSPlayerChecker
    {
		#region constructor
		public DSSPlayerChecker()
		{
			InternalInit();
		}
		#endregion

		#region main method
		/// <summary>
		/// Prefers the first module's path. InternalInit stores each path even when its version is
		/// missing, so this can return a path whose module flag was never set.
		/// </summary>
		public string GetR5InstalledPath()
		{
			if (!string.IsNullOrEmpty(this.appPathDM))
				return this.appPathDM;

			if (!string.IsNullOrEmpty(this.appPathTM))
				return this.appPathTM;

			return null;
		}

		private void InternalInit()
		{
			this.appPathDM = Diagnosis.RegistryAccessor.GetRegistryString(RegType.HKEY_LOCAL_MACHINE, REG_DM, APP_PATH);
			string version = Diagnosis.RegistryAccessor.GetRegistryString(RegType.HKEY_LOCAL_MACHINE, REG_DM, APP_VERSION);
			// A module flag is set only when both Path and Version are non-empty, so a key that
			// has only a path leaves module unchanged.
			if (!string.IsNullOrEmpty(this.appPathDM) && !string.IsNullOrEmpty(version))
				this.module |= R5Module.R5_DM;

			this.appPathTM = Diagnosis.RegistryAccessor.GetRegistryString(RegType.HKEY_LOCAL_MACHINE, REG_TM, APP_PATH);
			string version2 = Diagnosis.RegistryAccessor.GetRegistryString(RegType.HKEY_LOCAL_MACHINE, REG_TM, APP_VERSION);
			if (!string.IsNullOrEmpty(this.appPathTM) && !string.IsNullOrEmpty(version2))
				this.module |= R5Module.R5_TM;

			// The version comes from the first module when it has one, else from the second. For
			// example, first absent and second "x" gives "x" before the patch text is appended.
			if (!string.IsNullOrEmpty(version))
				this.version = version;
			else if (!string.IsNullOrEmpty(version2))
				this.version = version2;
			else
				this.version = "";

			// This must run after both flag checks, because the patch lookup is built from module.
			this.version += GetPatchInformationString();
		}

		public string GetPatchInformationString()
		{
			PatchInformation patchInfo = new PatchInformation(this.module);
			int patchAvailableCount = 0;
			return patchInfo.GetPatchInformationString(out patchAvailableCount);
		}

		public R5Module GetR5Status()
		{
			return this.module;
		}

		public string GetR5VersionString()
		{
			return this.version;
		}

		public R5InstallMode GetR5InstallMode()
		{
			// -1 comes back when the key or value is missing or is not an integer. That, and every
			// value other than 0 or 1, maps to R5_INVALID.
			int mode = Diagnosis.RegistryAccessor.GetRegistryInteger(RegType.HKEY_LOCAL_MACHINE, REG_R5, "InstallMode", -1);
			if (mode == (int)R5InstallMode.R5_STANDALONE) return R5InstallMode.R5_STANDALONE;
			else if (mode == (int)R5InstallMode.R5_WORKGROUP) return R5InstallMode.R5_WORKGROUP;
			else return R5InstallMode.R5_INVALID;
		}

		public R5ManagementMode GetR5ManagementMode()
		{
			// The same -1 default applies, and any number outside the five listed values becomes
			// R5_INVALID.
			int mode = Diagnosis.RegistryAccessor.GetRegistryInteger(RegType.HKEY_LOCAL_MACHINE, REG_R5, "ConfigManagementMode", -1);
			if (mode == (int)R5ManagementMode.R5_INDIVIDUAL)
				return R5ManagementMode.R5_INDIVIDUAL;
			else if (mode == (int)R5ManagementMode.R5_ALLUSERS)
				return R5ManagementMode.R5_ALLUSERS;
			else if (mode == (int)R5ManagementMode.R5_REPOSITORY)
				return R5ManagementMode.R5_REPOSITORY;
			else if (mode == (int)R5ManagementMode.R6_REPOSITORY_SERVICE)
				return R5ManagementMode.R6_REPOSITORY_SERVICE;
            else if (mode == (int)R5ManagementMode.R6_OAT_MANAGEMENT)
                return R5ManagementMode.R6_OAT_MANAGEMENT;
            else
				return R5ManagementMode.R5_INVALID;
		}

		public string GetR5RepositoryPath()
		{
			return Diagnosis.RegistryAccessor.GetRegistryString(RegType.HKEY_LOCAL_MACHINE, "Software\\Minoza\\ODMSR6\\Install\\Repository", APP_PATH);
		}
		#endregion

		#region member variable
		private const string REG_DM = @"Software\Minoza\ODMSR6\Dictation Module\Install";
		private const string REG_TM = @"Software\Minoza\ODMSR6\Transcription Module\Install";
		private const string APP_VERSION = "Version";
		private const string APP_PATH = "Path";
		private const string REG_R5 = "Software\\Minoza\\ODMSR6\\Install";

		private string appPathDM;
		private string appPathTM;
		private R5Module module;
		private string version = "";
		#endregion
    }
}
