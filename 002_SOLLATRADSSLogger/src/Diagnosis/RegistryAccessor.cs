/*
 * Static helpers that read one string, integer or binary value from the current user or local
 * machine hive. Each opens the subkey read-only and closes it in finally. Every exception is
 * caught and replaced by null or the caller's default, so callers never see registry errors.
 */
using System.Text;
using Microsoft.Win32;

namespace SOLLATRA.DSSLogger.Diagnosis
{
	class RegistryAccessor
	{
		#region constructor
		private RegistryAccessor()
		{
		}
		#endregion

		#region main method
		public static string GetRegistryString(RegType hKey, string keyName, string valueName)
		{
			string ret = null;

			if (string.IsNullOrEmpty(keyName) || string.IsNullOrEmpty(valueName))
				return ret;

			RegistryKey key = null;

			try
			{
				if (hKey == RegType.HKEY_CURRENT_USER)
					key = Registry.CurrentUser.OpenSubKey(keyName);
				else if (hKey == RegType.HKEY_LOCAL_MACHINE)
					key = Registry.LocalMachine.OpenSubKey(keyName);
				else
					return ret;

				// A missing subkey leaves key null, and a value that is not a string fails the
				// cast. Both throw here and end as a null result.
				ret = (string)key.GetValue(valueName);
			}
			catch
			{
				ret = null;
			}
			finally
			{
				if (key != null) key.Close();
			}

			return ret;
		}

		public static int GetRegistryInteger(RegType hKey, string keyName, string valueName, int defaultValue)
		{
			int value = defaultValue;

			if (string.IsNullOrEmpty(keyName) || string.IsNullOrEmpty(valueName))
				return value;

			RegistryKey key = null;

			try
			{
				if (hKey == RegType.HKEY_CURRENT_USER)
					key = Registry.CurrentUser.OpenSubKey(keyName);
				else if (hKey == RegType.HKEY_LOCAL_MACHINE)
					key = Registry.LocalMachine.OpenSubKey(keyName);
				else
					return value;

				// GetValue returns defaultValue when the value is absent. A value that does not
				// unbox to int, such as a string, throws and also yields defaultValue.
				value = (int)key.GetValue(valueName, defaultValue);
			}
			catch
			{
				value = defaultValue;
			}
			finally
			{
				if (key != null) key.Close();
			}

			return value;
		}

		public static byte[] GetRegistryBinary(RegType hKey, string keyName, string valueName)
		{

			if (string.IsNullOrEmpty(keyName) || string.IsNullOrEmpty(valueName))
				return null;

			RegistryKey key = null;

			try
			{
				if (hKey == RegType.HKEY_CURRENT_USER)
					key = Registry.CurrentUser.OpenSubKey(keyName);
				else if (hKey == RegType.HKEY_LOCAL_MACHINE)
					key = Registry.LocalMachine.OpenSubKey(keyName);
				else
					return null;

				// As with strings, a missing subkey or a value that is not binary throws, and the
				// catch returns null.
				byte[] value = (byte[])key.GetValue(valueName);

				return value;
			}
			catch
			{
				return null;
			}
			finally
			{
				if (key != null) key.Close();
			}
		}

		public static string BinaryToString(byte[] bytes)
		{
			// Each byte becomes a space followed by two lower-case hex digits, so {0x0A, 0xFF}
			// gives " 0a ff". Null or empty input gives an empty string.
			if (bytes == null || bytes.Length == 0) return "";

			StringBuilder ret = new StringBuilder();
			for (int i = 0; i < bytes.Length; i++)
				ret.AppendFormat(" {0:x2}", bytes[i]);
			return ret.ToString();
		}

		#endregion
	}
}
