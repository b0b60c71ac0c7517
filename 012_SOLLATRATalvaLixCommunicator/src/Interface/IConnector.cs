using TalvaLixComRo;

namespace SOLLATRA.TalvaLixCommunicator.Interface
{
	/// <summary>
	/// インターフェイス
	/// </summary>
	/// <remarks>
	/// OAT実行にあたって必要なパラメータを受け取るインターフェイス
	/// </remarks>
	public interface IConnector
	{
		/// <summary>
		/// 通信メソッド
		/// </summary>
		ocResultCode SendRequest(IRequestArgs request);
	}
}
