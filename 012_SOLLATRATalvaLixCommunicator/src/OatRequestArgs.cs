/*
 * Holds the four request fields as plain settable properties that OATCommunicator validates and
 * the connector copies into its own remote argument object.
 */
using TalvaLixComRo;

namespace SOLLATRA.TalvaLixCommunicator
{
	/// <summary>
	/// 依存関係の構造体
	/// </summary>
	public class OatRequestArgs : Interface.IRequestArgs
	{
		#region"Variables"
		// 通信種別
		private ocRequestType requestType;

		// アプリケーション種別
		private ocApplicationType appType;
		// ログイン名
		private string loginID = string.Empty;

		// プロファイルファイルパス
		private string profileFilePath = string.Empty;
		#endregion

		#region"Property"
		/// <summary>
		/// 通信種別
		/// </summary>
		public ocRequestType RequestType
		{
			get { return requestType; }
			// OATCommunicator sets this just before sending, so a value given by the caller is not
			// kept.
			set { requestType = value; }
		}

		/// <summary>
		/// アプリケーション種別
		/// </summary>
		public ocApplicationType ApplicationType
		{
			get { return appType; }
			set { appType = value; }
		}

		/// <summary>
		/// ログイン名
		/// </summary>
		public string LoginID
		{
			// Starts as an empty string, so an unset login fails validation with the no-parameter
			// code.
			get { return loginID; }
			set { loginID = value; }
		}

		/// <summary>
		/// プロファイルのフルパス
		/// </summary>
		public string ProfileFilePath
		{
			get { return profileFilePath; }
			set { profileFilePath = value; }
		}


		#endregion
	}
}
