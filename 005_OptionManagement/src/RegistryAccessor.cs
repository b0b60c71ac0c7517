/*
 * Reads and writes single registry values as string or int, under HKEY_LOCAL_MACHINE or
 * HKEY_CURRENT_USER. A read falls back to the caller's default on any miss or error, and a write
 * reports failure as false instead of throwing.
 */
using System;
using Microsoft.Win32;
using SOLLATRA.DSSLogger.Diagnosis;

namespace OptionManagement
{
    /// <summary>
    /// レジストリ値の型付き読み書き
    /// </summary>
    /// <typeparam name="T">値の型 (string / int)</typeparam>
    public static class RegistryAccessor<T>
    {
        /// <summary>
        /// レジストリ値を取得する (キー・値がない、または型が合わない場合は既定値)
        /// </summary>
        public static T GetRegistryValue(RegType regType, string strKey, string strName, T defaultValue)
        {
            try
            {
                using (RegistryKey key = GetRoot(regType).OpenSubKey(strKey))
                {
                    if (key == null)
                    {
                        return defaultValue;
                    }
                    object value = key.GetValue(strName);
                    if (value == null)
                    {
                        return defaultValue;
                    }
                    // Converts the stored value to T. For example, a stored string "42" read as
                    // int gives 42; a value that cannot convert throws and ends in the default.
                    return (T)Convert.ChangeType(value, typeof(T));
                }
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// レジストリ値を設定する (キーがなければ作成する)
        /// </summary>
        public static bool SetRegistryValue(RegType regType, string strKey, string strName, T value)
        {
            try
            {
                using (RegistryKey key = GetRoot(regType).CreateSubKey(strKey))
                {
                    // SetValue picks the registry value kind from the runtime type of the value.
                    key.SetValue(strName, value);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static RegistryKey GetRoot(RegType regType)
        {
            // Any RegType other than HKEY_LOCAL_MACHINE selects the current user hive.
            return regType == RegType.HKEY_LOCAL_MACHINE ? Registry.LocalMachine : Registry.CurrentUser;
        }
    }
}
