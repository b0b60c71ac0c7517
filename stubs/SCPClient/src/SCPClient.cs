// Stand-in for SCPClient.exe, the per-session relay between the TalvaLix/OAT communicator (012) and the
// central profile management server. It serves the same IPC port and keeps the profiles in a local folder:
// PUSH stores the given file, FETCH writes the stored one back, an unknown user gets USER_NOT_FOUND.
// Usage: mono SCPClient.exe [store folder]   (default: <ApplicationData>/Minoza/SCPClient)
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using TalvaLixComRo;

namespace SCPClient
{
	public class ProfileStoreServer : IpcServer
	{
		internal static string StoreFolder;

		public override IpcResponse Call(IpcRequestArgs args)
		{
			string stored = Path.Combine(StoreFolder, args.ApplicationType + "_" + args.LoginID + ".xml");
			IpcResponse res = new IpcResponse();
			if (args.RequestType == ocRequestType.ODACB_REQUESTTYPE_PUSH)
			{
				if (!File.Exists(args.ProfileFilePath))
				{
					res.ResultCode = ocResultCode.AS_O_OAT_RES_000202_PROFILE_FILE_NOT_FOUND;
					return res;
				}
				File.Copy(args.ProfileFilePath, stored, true);
			}
			else if (!File.Exists(stored))
			{
				res.ResultCode = ocResultCode.AS_O_OAT_RES_000201_USER_NOT_FOUND;
				return res;
			}
			else
			{
				File.Copy(stored, args.ProfileFilePath, true);
			}
			Console.WriteLine("{0} {1} {2}: {3}", args.RequestType, args.ApplicationType, args.LoginID, stored);
			res.ResultCode = ocResultCode.AS_O_OAT_RES_000000_SUCCESS;
			return res;
		}
	}

	public static class Program
	{
		public static void Main(string[] args)
		{
			ProfileStoreServer.StoreFolder = args.Length > 0 ? args[0]
				: Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Minoza", "SCPClient");
			Directory.CreateDirectory(ProfileStoreServer.StoreFolder);

			// 012 connects to ipc://TalvaLixComIpcServer_<SessionId>/TalvaLixComIpcMessage
			ChannelServices.RegisterChannel(new IpcServerChannel("TalvaLixComIpcServer_" + Process.GetCurrentProcess().SessionId), false);
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(ProfileStoreServer), "TalvaLixComIpcMessage", WellKnownObjectMode.Singleton);
			Console.WriteLine("SCPClient stand-in serving, store " + ProfileStoreServer.StoreFolder);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
