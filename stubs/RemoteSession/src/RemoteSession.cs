// Stands in for the remote-session detection (Citrix / Terminal Service).
// Reads the session from the environment: a Citrix or RDP session announces itself through SESSIONNAME.
using System;

namespace DSS.Common
{
	/// <summary>
	/// Session kinds.
	/// </summary>
	public enum RemoteMode
	{
		Local,
		Citrix,
		TerminalService
	}

	/// <summary>
	/// The session the program runs in.
	/// </summary>
	public static class RemoteSession
	{
		/// <summary>
		/// Current session.
		/// </summary>
		public static RemoteMode Session
		{
			get
			{
				string name = Environment.GetEnvironmentVariable("SESSIONNAME") ?? string.Empty;
				if (name.StartsWith("ICA", StringComparison.OrdinalIgnoreCase))
				{
					return RemoteMode.Citrix;
				}
				if (name.StartsWith("RDP", StringComparison.OrdinalIgnoreCase))
				{
					return RemoteMode.TerminalService;
				}
				return RemoteMode.Local;
			}
		}

		/// <summary>
		/// The client-side device driver is installed (never here).
		/// </summary>
		public static bool EnableClientDriver { get { return false; } }

		/// <summary>
		/// The server-side virtual driver is installed (never here).
		/// </summary>
		public static bool EnableServerVD { get { return false; } }
	}
}
