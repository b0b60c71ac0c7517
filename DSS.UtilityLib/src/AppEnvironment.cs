/*
 * Facts about the environment the application runs in.
 */
using System;

namespace DSS.UtilityLib
{
	public static class AppEnvironment
	{
		/// <summary>
		/// The logon name of the OS user.
		/// </summary>
		public static string GetUserName()
		{
			return Environment.UserName;
		}
	}
}
