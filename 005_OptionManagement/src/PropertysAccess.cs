using System.Collections;
using System.Reflection;

namespace OptionManagement
{
	/// <summary>
	/// Copies option properties between two configuration elements by name
	/// </summary>
	public static class PropertysAccess
	{
		/// <summary>
		/// Copies from src to dst every property of items (property name - control name)
		/// whose control name is in masterKey (the items chosen to apply).
		/// </summary>
		/// <returns>false if a property cannot be read or written</returns>
		public static bool Merge(object dst, object src, Hashtable masterKey, Hashtable items)
		{
			if (dst == null || src == null || masterKey == null || items == null)
			{
				return false;
			}

			foreach (DictionaryEntry item in items)
			{
				if (!masterKey.ContainsKey(item.Value))
				{
					continue;
				}
				PropertyInfo srcProperty = src.GetType().GetProperty((string)item.Key);
				PropertyInfo dstProperty = dst.GetType().GetProperty((string)item.Key);
				if (srcProperty == null || dstProperty == null || !srcProperty.CanRead || !dstProperty.CanWrite)
				{
					return false;
				}
				dstProperty.SetValue(dst, srcProperty.GetValue(src, null), null);
			}
			return true;
		}
	}
}
