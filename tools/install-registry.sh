#!/bin/sh
# Writes what the installer of the suite writes to the registry (Mono keeps it under /etc/mono/registry for
# HKLM and ~/.mono/registry for HKCU): install mode, configuration management mode and language, the repository
# key (Workgroup > Change repository writes its Path), the install folder of the Dictation/Transcription Module
# and of the System Configuration Program (where DefaultConfig.xml and DefaultPreference.xml lie), and Windows' MediaPathUnexpanded.
# Usage: tools/install-registry.sh <install folder> [media folder] [device manual site URL]
set -e
INSTALL_DIR=$(cd "${1:?usage: $0 <install folder> [media folder] [device manual site URL]}" && pwd)
MEDIA_DIR=${2:-/usr/share/sounds}
WORK=$(mktemp -d)
trap 'rm -rf "$WORK"' EXIT
cat > "$WORK/InstallRegistry.cs" <<'CS'
using Microsoft.Win32;
static class InstallRegistry
{
	static void Set(string key, string name, object value)
	{
		using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
		{
			k.SetValue(name, value);
		}
	}

	static void Main(string[] args)
	{
		Set(@"SOFTWARE\Minoza\ODMSR6\Install", "InstallMode", 0);
		Set(@"SOFTWARE\Minoza\ODMSR6\Install", "ConfigManagementMode", 0);
		Set(@"SOFTWARE\Minoza\ODMSR6\Install", "Language", "ENU");
		// the repository key, with no Path yet: Workgroup > Change repository writes it there (and a start keeps it)
		Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Minoza\ODMSR6\Install\Repository").Close();
		Set(@"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install", "Path", args[0]);
		Set(@"SOFTWARE\Minoza\ODMSR6\Transcription Module\Install", "Path", args[0]);
		Set(@"SOFTWARE\Minoza\ODMSR6\System Configuration Program\Install", "Path", args[0]);
		Set(@"SOFTWARE\Microsoft\Windows\CurrentVersion", "MediaPathUnexpanded", args[1]);
		if (args.Length > 2) Set(@"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install", "DeviceManualSite", args[2]);
	}
}
CS
mcs -nologo -out:"$WORK/InstallRegistry.exe" "$WORK/InstallRegistry.cs"
mono "$WORK/InstallRegistry.exe" "$INSTALL_DIR" "$MEDIA_DIR" ${3:+"$3"}
