using TalvaLixComRo;


namespace SOLLATRA.TalvaLixCommunicator
{
	/// <summary>
	/// OAH連携機能インターフェイス通信モジュール
	/// </summary>
	public interface ICommunicator
	{
		/// <summary>
		/// 対象製品のプロファイルを取得要求
		/// </summary>
		/// <param name="request">IRequestArgs</param>
		/// <returns>ocResultCode</returns>
		ocResultCode FetchConfigFile(Interface.IRequestArgs request);

		/// <summary>
		/// 対象製品のプロファイルを登録要求
		/// </summary>
		/// <param name="request">IRequestArgs</param>
		/// <returns>ocResultCode</returns>
		ocResultCode PushConfigFile(Interface.IRequestArgs request);
	}
}
