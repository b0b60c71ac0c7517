using System;
using Microsoft.Win32;


namespace SOLLATRA.DSSLogger.Diagnosis
{
	/// <summary>
	/// Provide the patch information
	/// </summary>
	public class PatchInformation
	{
		private const String REG_DM = @"Software\Minoza\ODMSR6\Dictation Module\Install";
		private const String REG_TM = @"Software\Minoza\ODMSR6\Transcription Module\Install";
		private const String APP_VERSION = "Version";
		private const String FILENAME_PATCHINFO = "PatchInfo.xml";

		private R5Module		_module;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="module"></param>
		public PatchInformation(R5Module module)
		{
			_module = module;
		}

		/// <summary>
		/// Get the applied patch information
		/// </summary>
		/// <param name="versionNumber">It will return the version string</param>
		/// <returns>Applied patch information
		/// If patch file is not found, retrun value is empty string
		/// ex.) Patch Information is returned in the following order:
		/// (Patch4749, PatchETrans2303)</returns>
		public String GetPatchInformationString(out int versionNumber)
		{
			versionNumber = 0;
			
			// Get Application version
			String appVersion = GetModuleVersionInRegistry();
			if (string.IsNullOrEmpty(appVersion))
			{
				return "";
			}

			// Create Path of "ProgramData/Minoza/Patch/ODMS/<APP_VERSION>/Official"
			String path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData),
										@"Minoza\Patch\ODMS");
			path = System.IO.Path.Combine(path,appVersion);
			path = System.IO.Path.Combine(path,"Official");

			// Get all sub-folders
			String[] dirctories = null;
			try
			{
				dirctories = System.IO.Directory.GetDirectories(path);
			}
			catch(System.IO.DirectoryNotFoundException )
			{
				return "";
			}
			catch(System.Exception)
			{
				return "";
			}

			String patchString = "";
			bool needBracket = true;
			foreach (String dir in dirctories)
			{
				String displayVersion = "";
				// Verify PatchInfo file
				String infoFile = System.IO.Path.Combine(dir, FILENAME_PATCHINFO);
				if (System.IO.File.Exists(infoFile))
				{
					try
					{
						// Get the patch version
						System.Xml.XmlDocument patchInfoDocument = new System.Xml.XmlDocument();
						patchInfoDocument.XmlResolver = null;
						patchInfoDocument.Load(infoFile);

						System.Xml.XmlNode PatchInfoElement = patchInfoDocument.SelectSingleNode("DSSPatch/PatchInfo");
						System.Xml.XmlNode versionNode = PatchInfoElement.SelectSingleNode("DispInfo");
						if (versionNode != null)
						{
							// Get Disp Info
							displayVersion = versionNode.InnerText;
						}
						versionNode = PatchInfoElement.SelectSingleNode("Revision");
						if (versionNode != null)
						{
							// Get Revision
							String revision = versionNode.InnerText;

							// Convert revision to integer
							int rev;
							if (Int32.TryParse(revision, out rev))
							{
								// If DispInfo does not exist
								if (String.IsNullOrEmpty(displayVersion))
								{
									displayVersion = "Patch" + rev.ToString("D4");
								}

								versionNumber = (rev > versionNumber) ? rev : versionNumber;

							}
							else
							{
							// If DispInfo does not exist
								if (String.IsNullOrEmpty(displayVersion))
								{
									displayVersion = "Patch" + revision;
								}
							}
						}
						// Add the patch to "patchString" and version
						if (!String.IsNullOrEmpty(displayVersion))
						{
							// Set Brackets
							if (needBracket)
							{
								patchString = "(";
								needBracket = false;
							}
							else
							{
								patchString += ", ";
							}
							patchString += displayVersion;
						}

					}
					catch(System.Exception)
					{
						continue;
					}
				}
			}
			if (!needBracket && patchString.Length > 0)
			{
				patchString += ")";
			}

			// Return "(Patch1234, PatchETrans1234)"
			return patchString;
		}

		/// <summary>
		/// Get the module version in registry 
		/// </summary>
		/// <returns>"" If we cannot get the value</returns>
		private String GetModuleVersionInRegistry()
		{
			// Get the registry
			String regName;
			if (_module == R5Module.R5_DM || _module == R5Module.R5_DMTM)
			{
				regName = REG_DM;
			}
			else if (_module == R5Module.R5_TM)
			{
				regName = REG_TM;
			}
			else
			{
				return "";
			}

			String version = "";
			Microsoft.Win32.RegistryKey regKey = null;
			try
			{
				regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regName);
				version = (String)regKey.GetValue(APP_VERSION);
			}
			catch(System.Exception)
			{
			}
			finally
			{
				if(regKey != null)
				{
					regKey.Close();
				}
			}
			return version;
		}
	}
    public class PatchVersion
    {
        private PatchVersion() // Hide Constructor to Diable initialization
        {
        }

        public static uint GetPatchVersion(bool isDM)
        {
            PatchInformation pi = new PatchInformation(isDM ? R5Module.R5_DM : R5Module.R5_TM); 
            int pv = 0;
            pi.GetPatchInformationString(out pv);
            return (uint)pv;
        }
 
    }
}
