/*
 * Sends OATCommunicator push and fetch requests over an IpcConnector, with or without a relay
 * started by RelayProcess on a store folder below a per-instance temp directory. Args writes the
 * profile content to a new file there, or no file when content is null, and builds a TM request
 * for it. Dispose clears file attributes before the recursive delete, since one test leaves a file
 * read-only.
 */
using System;
using System.IO;
using SOLLATRA.TalvaLixCommunicator;
using TalvaLixComRo;
using Xunit;

namespace SOLLATRA.Tests.Oat
{
	[Collection("Oat relay")]
	public class CommunicatorTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "oattest-" + Guid.NewGuid().ToString("N"));

		public CommunicatorTests()
		{
			Directory.CreateDirectory(Path.Combine(dir, "store"));
		}

		public void Dispose()
		{
			foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
				File.SetAttributes(f, FileAttributes.Normal);
			Directory.Delete(dir, true);
		}

		private OatRequestArgs Args(string loginId, string content)
		{
			string path = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".xml");
			if (content != null)
				File.WriteAllText(path, content);
			return new OatRequestArgs { LoginID = loginId, ProfileFilePath = path, ApplicationType = ocApplicationType.ocApplicationTypeTM };
		}

		[Fact]
		public void PushStoresTheProfileAndFetchWritesItBack()
		{
			using (new RelayProcess(Path.Combine(dir, "store")))
			{
				// A fresh connector is used for each request.
				using (IpcConnector connector = new IpcConnector())
					Assert.Equal(ocResultCode.AS_O_OAT_RES_000000_SUCCESS, new OATCommunicator(connector).PushConfigFile(Args("alice", "<Profile>A</Profile>")));

				// An empty file is the target the fetch writes the stored profile into.
				OatRequestArgs fetch = Args("alice", "");
				using (IpcConnector connector = new IpcConnector())
					Assert.Equal(ocResultCode.AS_O_OAT_RES_000000_SUCCESS, new OATCommunicator(connector).FetchConfigFile(fetch));
				Assert.Equal("<Profile>A</Profile>", File.ReadAllText(fetch.ProfileFilePath));
				// FetchConfigFile also sets the request type on the arguments it was given.
				Assert.Equal(ocRequestType.ODACB_REQUESTTYPE_FETCH, fetch.RequestType);
			}
		}

		[Fact]
		public void RequestsFailingTheChecksAreNotSent()
		{
			// no relay runs: a request that passed the checks would get the IPC error
			using (IpcConnector connector = new IpcConnector())
			{
				OATCommunicator communicator = new OATCommunicator(connector);
				// An empty login ID, a missing profile file and a read-only fetch target each give
				// their own error code.
				Assert.Equal(ocResultCode.AS_O_OAT_RES_000101_NO_PARAMETER, communicator.FetchConfigFile(Args("", "")));
				Assert.Equal(ocResultCode.AS_O_OAT_RES_000202_PROFILE_FILE_NOT_FOUND, communicator.PushConfigFile(Args("bob", null)));
				OatRequestArgs readOnly = Args("bob", "");
				File.SetAttributes(readOnly.ProfileFilePath, FileAttributes.ReadOnly);
				Assert.Equal(ocResultCode.AS_O_OAT_RES_000204_PROFILE_FILE_EXIST_ERROR, communicator.FetchConfigFile(readOnly));
			}
		}

		[Fact]
		public void WithoutARelayTheRequestGetsTheIpcError()
		{
			using (IpcConnector connector = new IpcConnector())
				Assert.Equal(ocResultCode.AS_O_OAT_RES_090000_IPC_ERROR, new OATCommunicator(connector).FetchConfigFile(Args("bob", "")));
		}
	}
}
