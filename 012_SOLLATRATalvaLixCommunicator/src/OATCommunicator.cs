/*
 * Validates a profile request and hands it to an IConnector with the request type set for a fetch
 * or a push. Both public methods run ValidateRequest first and, when it does not return success,
 * log that code and return it without sending anything. Otherwise they cast the request to
 * OatRequestArgs, overwrite RequestType and return whatever code the connector gives.
 */
using System;
using System.IO;

using SOLLATRA.DSSLogger;
using TalvaLixComRo;
using SOLLATRA.TalvaLixCommunicator.Interface;
namespace SOLLATRA.TalvaLixCommunicator
{
	/// <summary>
	/// MINOZA アドイン通信モジュールの クラスライブラリです。
	/// </summary>
	public class OATCommunicator : ICommunicator
	{
		#region "Variables"
		//ログ情報
		private static IDssLog logger = LogManager.GetFileLogger(ComponentType.OACClient);
		#endregion

		#region "Property"
		/// <summary>
		/// <para>IConnector IConnector</para>
		/// <para>ICommunicatorで定義された通信データをIPC通信するメソッド群</para>
		/// </summary>
		public IConnector connector { get; private set; }
		#endregion

		#region "Constructor"
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OATCommunicator(IConnector connector)
		{
			this.connector = connector;
		}


		#endregion

		#region "Methods"
		/// <summary>
		/// 対象製品のプロファイルを取得要求
		/// </summary>
		/// <param name="request">IRequestArgs</param>
		/// <returns>ocResultCode</returns>
		public ocResultCode FetchConfigFile(IRequestArgs request)
		{
			// 事前検証
			ocResultCode ret = ValidateRequest(request);
			if (ocResultCode.AS_O_OAT_RES_000000_SUCCESS != ret)
			{
				logger.Error("OATCommunicator", "FetchConfigFile", ret.ToString());
				return ret;
			}

			// 通信条件作成
			var data = request as OatRequestArgs;
			// Any RequestType the caller set is replaced, so the method called decides the
			// operation.
			data.RequestType = ocRequestType.ODACB_REQUESTTYPE_FETCH;

			// 通信実行
			ocResultCode resultCode = this.connector.SendRequest(data);

			return resultCode;
		}

		/// <summary>
		/// 対象製品のプロファイルを登録要求
		/// </summary>
		/// <param name="request">IRequestArgs</param>
		/// <returns>ocResultCode</returns>
		public ocResultCode PushConfigFile(IRequestArgs request)
		{
			// 事前検証
			ocResultCode ret = ValidateRequest(request);
			if (ocResultCode.AS_O_OAT_RES_000000_SUCCESS != ret)
			{
				logger.Error("OATCommunicator", "PushConfigFile", ret.ToString());
				return ret;
			}

			// 通信条件作成
			var data = request as OatRequestArgs;
			data.RequestType = ocRequestType.ODACB_REQUESTTYPE_PUSH;

			// 通信実行
			ocResultCode resultCode = this.connector.SendRequest(data);

			return resultCode;
		}
		#endregion

		#region "Private Methods"


		/// <summary>
		/// 通信条件の事前検証
		/// </summary>
		/// <param name="request">IRequestArgs</param>
		/// <returns>ocResultCode</returns>
		private ocResultCode ValidateRequest(IRequestArgs request)
		{
			// ログインIDチェック
			if (String.IsNullOrEmpty(request.LoginID))
			{
				// Checks run in order and the first failure wins: a null or empty LoginID, then a
				// missing profile file, then a read-only one.
				return ocResultCode.AS_O_OAT_RES_000101_NO_PARAMETER;
			}


			//プロファイルフルパスチェック
			if (File.Exists(request.ProfileFilePath) == false)
			{
				// File.Exists also returns false for a null or empty path or one the process
				// cannot access, so those give this code too.
				return ocResultCode.AS_O_OAT_RES_000202_PROFILE_FILE_NOT_FOUND;
			}


			// プロファイルのアクセス権チェック（読み取り専用には書き込みできない）
			if (FileAttributes.ReadOnly == (File.GetAttributes(request.ProfileFilePath) & FileAttributes.ReadOnly))
			{
				// The read-only test applies to fetch and push alike.
				return ocResultCode.AS_O_OAT_RES_000204_PROFILE_FILE_EXIST_ERROR;
			}

			return ocResultCode.AS_O_OAT_RES_000000_SUCCESS;
		}

		#endregion
	}
}
