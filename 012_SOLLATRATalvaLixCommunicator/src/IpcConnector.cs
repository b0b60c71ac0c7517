/*
 * Sends profile requests to a server process over .NET Remoting IPC and waits a bounded time for
 * its result code. Construction fixes the timeout, from a registry value in seconds or from the
 * caller, then registers a client channel and builds a proxy whose URI carries the current session
 * id. SendRequest copies the request, makes the remote call on a worker task and turns a missing
 * proxy, an exception or an elapsed wait into error codes. Dispose unregisters the channel and
 * drops the proxy, so later requests return the IPC error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Diagnostics;
using System.Runtime.Remoting;

using TalvaLixComRo;

using SOLLATRA.DSSLogger;
using Microsoft.Win32;
using SOLLATRA.TalvaLixCommunicator.Interface;

namespace SOLLATRA.TalvaLixCommunicator
{
	public class IpcConnector : IDisposable, IConnector
	{
		#region "Variables"
		// Uriフォーマット
		private const string cstrUriFormat = "ipc://TalvaLixComIpcServer_{0}/TalvaLixComIpcMessage";
		/// <summary>
		/// Wait limit in milliseconds for Task.WaitAll, kept when the registry gives no usable
		/// value.
		/// </summary>
		private const int kDefaultTimeout = 20000;

		// レジストリパスと名称
		private const string kRegPathOfSCPClient = @"SOFTWARE\Minoza\ODMSR6";
		/// <summary>
		/// Value read under the path above; it holds whole seconds and must be stored as a DWORD,
		/// since the constructor unboxes it as int.
		/// </summary>
		private const string kRegNameOfTimeoutSec = "IpcTimeout";

		/// <summary>
		/// When the timeout equals this value, SendRequest reports an elapsed wait as success
		/// instead of a timeout.
		/// </summary>
		public static int NOWAIT = 100;

		// 通信用変数
		private IpcClientChannel clientChannel = null;
		private IpcServer ipcServer = null;

		private int timeout;

		//ログ情報
		private static IDssLog logger = LogManager.GetFileLogger(ComponentType.OACClient);
		#endregion

		#region "Constructor"
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public IpcConnector()
		{
			// 所定のタイムアウト時間が設定されていなければ、デフォルト値を用いる
			timeout = kDefaultTimeout;
			using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(kRegPathOfSCPClient, false))
			{
				// A missing key or value leaves the default in place.
				object val = (rk == null) ? null : rk.GetValue(kRegNameOfTimeoutSec);

				// サービス値のKeyが取得できた場合
				if (null != val)
				{
					// 所定値が取得できた場合
					timeout = (((int)val) * 1000);

					// 未設定値の場合（単位がsec)
					if (timeout < 1000)
					{
						// Example: 30 becomes 30000 ms and is kept, while 0 or a negative value
						// ends below 1000 and is replaced by 20000.
						timeout = kDefaultTimeout;
					}
				}
			}
			logger.Info("IpcConnector", ".ctor", "IpcTimeout={0}ms", timeout);

			// リモートオブジェクトを取得
			GetRemoteObject();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="millisecondsTimeout">ミリ秒タイムアウト</param>
		public IpcConnector(int millisecondsTimeout)
		{
			timeout = millisecondsTimeout;

			// リモートオブジェクトを取得
			GetRemoteObject();
		}


		#endregion

		#region "Methods"

		public ocResultCode SendRequest(IRequestArgs request)
		{
			ocResultCode result = ocResultCode.AS_O_OAT_RES_000000_SUCCESS;


			// The call runs on a worker task so the wait below can be bounded; the task writes
			// result, which is read after the wait.
			Task task = Task.Factory.StartNew(() =>
			{
				try
				{
					if (ipcServer == null)
					{
						logger.Error("IpcConnector", "SendRequest", "リモートオブジェクト未取得");
						result = ocResultCode.AS_O_OAT_RES_090000_IPC_ERROR;
						return;
					}

					// Only this copy is passed to the remote Call, not the caller's object.
					IpcRequestArgs requestArgs = new IpcRequestArgs();
					requestArgs.RequestType = request.RequestType;
					requestArgs.ApplicationType = request.ApplicationType;
					requestArgs.LoginID = request.LoginID;
					requestArgs.ProfileFilePath = request.ProfileFilePath;
					logger.Debug("IpcConnector", "SendRequest", string.Format("Send Request\tRequestType:[{0}]\tApplicationType:[{1}]\tLoginID:[{2}]\tProfileFilePath:[{3}]", requestArgs.RequestType, requestArgs.ApplicationType, requestArgs.LoginID, requestArgs.ProfileFilePath));

					// Ipc通信呼出
					IpcResponse ret = ipcServer.Call(requestArgs);
					logger.Debug("IpcConnector", "SendRequest", "Receive Responce\tResultCode:[{0}]", ret.ResultCode);


					result = ret.ResultCode;
				}
				catch (Exception ex)
				{
					logger.Error("IpcConnector", "SendRequest", "exception", ex);
					result = ocResultCode.AS_O_OAT_RES_090000_IPC_ERROR;
				}
			});

			// WaitAll returns false if the task is still running after timeout milliseconds; the
			// task is not cancelled and may finish after this method returns.
			if (!Task.WaitAll(new List<Task>(new Task[] { task }).ToArray(), timeout))
			{
				if (timeout == IpcConnector.NOWAIT)
				{
					result = ocResultCode.AS_O_OAT_RES_000000_SUCCESS;
				}
				else
				{
					logger.Error("IpcConnector", "SendRequest", "Request timeout.");
					result = ocResultCode.AS_O_OAT_RES_090001_IPC_TIMEOUT;
				}
			}

			return result;
		}

		public void Dispose()
		{
			if (clientChannel != null)
            {
                try
                {
                    // A failed unregister is only logged so Dispose does not throw; the fields are
                    // cleared either way.
                    ChannelServices.UnregisterChannel(clientChannel);
                }
                catch (Exception)
                {
                    //ここで例外をスローしても呼び出し元で捕まえる処置をしていない
                    logger.Warn("IpcConnector", "Dispose", "IPCチャネルの削除に失敗");
                }
            }

			clientChannel = null;
			ipcServer = null;
		}

		public void GetRemoteObject()
		{
			try
			{
				clientChannel = new IpcClientChannel();

				// A failed registration is only logged, and the proxy is still requested below.
				ChannelServices.RegisterChannel(clientChannel, Environment.OSVersion.Platform != PlatformID.Unix);
			}
			catch (Exception ex)
			{
				logger.Warn("IpcConnector", "GetRemoteObject", "IPCチャネルの登録に失敗");
				logger.Warn("IpcConnector", "GetRemoteObject", "Exception", ex);
			}

			// Activator.GetObject builds a proxy without contacting the server, so an unreachable
			// server shows up later as an exception inside SendRequest.
			try
			{
                // Sessionが異なる場合、接続できないので、セッション番号を特定する。
                ipcServer = (IpcServer)Activator.GetObject(typeof(IpcServer), string.Format(cstrUriFormat, Process.GetCurrentProcess().SessionId));
			}
			catch(Exception ex)
			{
				logger.Error("IpcConnector", "GetRemoteObject", "リモートオブジェクトの取得に失敗");
				logger.Error("IpcConnector", "GetRemoteObject", "Exception", ex);
				ipcServer = null;
			}
		}
		#endregion
	}
}
