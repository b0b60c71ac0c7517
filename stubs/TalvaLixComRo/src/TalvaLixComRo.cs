// Stand-in for TalvaLixComRo.dll, the remote-object contract shared by the TalvaLix/OAT communicator (012)
// and the SCP client relay process; both sides load this one assembly, as .NET remoting matches types by assembly.
using System;

namespace TalvaLixComRo
{
	/// <summary>
	/// 通信結果コード
	/// </summary>
	public enum ocResultCode
	{
		AS_O_OAT_RES_000000_SUCCESS = 0,
		AS_O_OAT_RES_000101_NO_PARAMETER = 101,
		AS_O_OAT_RES_000201_USER_NOT_FOUND = 201,
		AS_O_OAT_RES_000202_PROFILE_FILE_NOT_FOUND = 202,
		AS_O_OAT_RES_000204_PROFILE_FILE_EXIST_ERROR = 204,
		AS_O_OAT_RES_090000_IPC_ERROR = 90000,
		AS_O_OAT_RES_090001_IPC_TIMEOUT = 90001
	}

	/// <summary>
	/// 通信種別
	/// </summary>
	public enum ocRequestType
	{
		ODACB_REQUESTTYPE_FETCH,
		ODACB_REQUESTTYPE_PUSH
	}

	/// <summary>
	/// アプリケーション種別
	/// </summary>
	public enum ocApplicationType
	{
		ocApplicationTypeDM,
		ocApplicationTypeTM
	}

	/// <summary>
	/// IPC要求
	/// </summary>
	[Serializable]
	public class IpcRequestArgs
	{
		public ocRequestType RequestType { get; set; }
		public ocApplicationType ApplicationType { get; set; }
		public string LoginID { get; set; }
		public string ProfileFilePath { get; set; }
	}

	/// <summary>
	/// IPC応答
	/// </summary>
	[Serializable]
	public class IpcResponse
	{
		public ocResultCode ResultCode { get; set; }
	}

	/// <summary>
	/// IPCリモートオブジェクト（中継プロセスが Call を実装して公開する）
	/// </summary>
	public class IpcServer : MarshalByRefObject
	{
		public virtual IpcResponse Call(IpcRequestArgs args)
		{
			throw new NotSupportedException();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
