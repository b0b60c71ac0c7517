using TalvaLixComRo;

namespace SOLLATRA.TalvaLixCommunicator.Interface
{
	/// <summary>
	/// 依存関係の構造体
	/// </summary>
	public interface IRequestArgs
	{
		/// <summary>
		/// 通信種別
		/// </summary>
		ocRequestType RequestType
		{
			get;
			set;
		}

		/// <summary>
		/// アプリケーション種別
		/// </summary>
		ocApplicationType ApplicationType
		{
			get;
			set;
		}

		/// <summary>
		/// ログイン名
		/// </summary>
		string LoginID
		{
			get;
			set;
		}

		/// <summary>
		/// プロファイルのフルパス
		/// </summary>
		string ProfileFilePath
		{
			get;
			set;
		}

	}
}
