using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// The user is not known to the Web SCP profile server.
	/// </summary>
	public class NotExistsUserOnWebSCPException : Exception
	{
		public NotExistsUserOnWebSCPException(int errorCode)
			: base("The user does not exist on the Web SCP server.")
		{
			ErrorCode = errorCode;
		}

		/// <summary>
		/// Result code of the profile server.
		/// </summary>
		public int ErrorCode { get; private set; }
	}
}
