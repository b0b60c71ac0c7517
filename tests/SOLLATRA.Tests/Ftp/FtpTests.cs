/*
 * Starts a local pyftpdlib server once per test class and drives the DssFTP client against it:
 * connecting, logging in, listing, uploading, downloading, renaming and deleting, plus the error
 * kind and server reply a failed call leaves behind. FtpServerFixture writes a Python script into
 * a temp folder, launches it with python3 and reads the listening ports from the script's first
 * output line. FtpTests builds FtpConnect settings from those ports. The client reads its connect
 * retries from the current user's registry, which WithRetries sets for a single test and then puts
 * back. The FtpGuiSupport mapping between list indexes, protocol names and standard ports is
 * checked without a server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using SOLLATRA.FTP;
using Xunit;

namespace SOLLATRA.Tests.Ftp
{
	// pyftpdlib (Debian python3-pyftpdlib) on 127.0.0.1: plain FTP, FTPS explicit (AUTH TLS) and implicit
	public sealed class FtpServerFixture : IDisposable
	{
		const string Script = @"import sys
from OpenSSL import crypto
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler, TLS_FTPHandler
from pyftpdlib.servers import FTPServer
from pyftpdlib.ioloop import IOLoop
root, cert = sys.argv[1], sys.argv[2]
key = crypto.PKey(); key.generate_key(crypto.TYPE_RSA, 2048)
x = crypto.X509(); x.get_subject().CN = '127.0.0.1'; x.set_serial_number(1); x.gmtime_adj_notBefore(0); x.gmtime_adj_notAfter(86400)
x.set_issuer(x.get_subject()); x.set_pubkey(key); x.sign(key, 'sha256')
open(cert, 'wb').write(crypto.dump_certificate(crypto.FILETYPE_PEM, x) + crypto.dump_privatekey(crypto.FILETYPE_PEM, key))
auth = DummyAuthorizer(); auth.add_user('tester', 'secret', root, perm='elradfmwMT')
class Plain(FTPHandler): pass
class Explicit(TLS_FTPHandler): pass
class Implicit(TLS_FTPHandler):
    def handle(self): self.secure_connection(self.ssl_context)
    def handle_ssl_established(self): TLS_FTPHandler.handle(self)
ports = []
for h in (Plain, Explicit, Implicit):
    h.authorizer = auth; h.auth_failed_timeout = 0.1; h.certfile = cert
    ports.append(str(FTPServer(('127.0.0.1', 0), h).address[1]))
print(' '.join(ports), flush=True)
IOLoop.instance().loop()
";
		readonly Process server;
		/// <summary>
		/// A fresh folder per fixture holds the script, the certificate and the server root, so
		/// separate runs share no files.
		/// </summary>
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "ftptest-" + Guid.NewGuid().ToString("N"));
		public string Root => Path.Combine(Dir, "root");
		public readonly uint[] Ports;

		public FtpServerFixture()
		{
			Directory.CreateDirectory(Root);
			File.WriteAllText(Path.Combine(Dir, "server.py"), Script);
			server = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"\"{Dir}/server.py\" \"{Root}\" \"{Dir}/cert.pem\"")
			{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			// Standard error is redirected and drained by an empty handler so that a full pipe
			// can't stall the server.
			server.ErrorDataReceived += (s, e) => { };
			server.BeginErrorReadLine();
			var line = server.StandardOutput.ReadLineAsync();
			// A null line means the process closed its output without printing ports; in that
			// case, as on a timeout, the started process is killed before throwing.
			if (!line.Wait(30000) || line.Result == null) { Dispose(); throw new InvalidOperationException("FTP server did not start"); }
			Ports = line.Result.Split(' ').Select(uint.Parse).ToArray();
		}

		public void Dispose()
		{
			// Dispose also runs from the constructor's failure path; the process is killed only
			// while it is still running, and an InvalidOperationException from it is ignored.
			try { if (!server.HasExited) server.Kill(); server.WaitForExit(5000); } catch (InvalidOperationException) { }
			// A folder that can't be deleted is left behind instead of failing the run.
			try { Directory.Delete(Dir, true); } catch (IOException) { }
		}
	}

	public class FtpTests : IClassFixture<FtpServerFixture>
	{
		/// <summary>
		/// The client reads its connect retry count and interval from this current-user key.
		/// </summary>
		const string RetryKey = @"SOFTWARE\Minoza\ODMSR6\TransferSetting\FTPSetting";
		readonly FtpServerFixture srv;

		public FtpTests(FtpServerFixture srv) { this.srv = srv; }

		/// <summary>
		/// port is an index into the fixture's Ports, not a port number; when protocol is null it
		/// stays at FtpConnect's default.
		/// </summary>
		FtpConnect Login(string password = "secret", string protocol = null, int port = 0, string host = "127.0.0.1")
		{
			FtpConnect c = new FtpConnect { hostName = host, port = srv.Ports[port], userName = "tester", password = password, isPassive = true };
			if (protocol != null) c.protocol = protocol;
			return c;
		}

		/// <summary>
		/// Both values are written as DWORDs for the length of the test, then the earlier values
		/// are put back, or deleted if there were none; the finally block does this even when an
		/// assertion fails.
		/// </summary>
		static void WithRetries(int times, int interval, Action test)
		{
			object oldTimes, oldInterval;
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(RetryKey))
			{
				oldTimes = k.GetValue("RetryTimes"); oldInterval = k.GetValue("RetryInterval");
				k.SetValue("RetryTimes", times, RegistryValueKind.DWord);
				k.SetValue("RetryInterval", interval, RegistryValueKind.DWord);
			}
			try { test(); }
			finally
			{
				using (RegistryKey k = Registry.CurrentUser.CreateSubKey(RetryKey))
				{
					if (oldTimes == null) k.DeleteValue("RetryTimes", false); else k.SetValue("RetryTimes", oldTimes);
					if (oldInterval == null) k.DeleteValue("RetryInterval", false); else k.SetValue("RetryInterval", oldInterval);
				}
			}
		}

		[Fact]
		public void ConnectAndDisconnectEndTheSession()
		{
			DssFTP ftp = new DssFTP();
			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.Connect(Login()));
			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.Disconnect());
			DirFileList list = null;
			// After Disconnect there is no session, so a listing reports not-connected instead of
			// reaching the server.
			Assert.Equal(EnumDSSFTPResult.EFTPNotConnected, ftp.FileList("/", ref list));
		}

		[Fact]
		public void WrongPasswordIsALoginErrorWithTheServersReply()
		{
			DssFTP ftp = new DssFTP();
			Assert.Equal(EnumDSSFTPResult.EFTPLoginError, ftp.Connect(Login("wrong")));
			// 530 is the FTP reply for a failed login; the client keeps it as the latest library
			// code and in the text.
			Assert.Equal(530u, ftp.GetLatestLibErrorCode);
			Assert.Equal(EnumDSSFTPResult.EFTPLoginError, ftp.error().ErrType);
			Assert.Contains("530", ftp.GetLatestLibErrorText);
		}

		[Fact]
		public void UnknownHostIsAConnectError()
		{
			// With no retries, the failed name lookup returns its error at once.
			WithRetries(0, 10, () =>
			{
				DssFTP ftp = new DssFTP();
				Assert.Equal(EnumDSSFTPResult.EFTPConnectError, ftp.Connect(Login(host: "no-such-host.invalid")));
				Assert.NotEqual(0u, ftp.GetLatestLibErrorCode);
			});
		}

		[Fact]
		public void RefusedConnectIsRetriedAsTheRegistrySays()
		{
			int port;
			// Binding to port 0 and then stopping the listener yields a local port with nothing
			// listening on it, so each connect attempt is refused.
			var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			l.Start(); port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
			WithRetries(3, 400, () =>
			{
				FtpConnect c = Login();
				c.port = (uint)port;
				Stopwatch watch = Stopwatch.StartNew();
				Assert.Equal(EnumDSSFTPResult.EFTPConnectError, new DssFTP().Connect(c));
				// Three retries 400 ms apart give at least 1200 ms before the error returns; the
				// upper bound only guards against a hang.
				Assert.InRange(watch.ElapsedMilliseconds, 1200, 60000);
			});
		}

		[Fact]
		public void UploadIntoNewFoldersThenListRenameDownloadAndDelete()
		{
			string local = Path.Combine(srv.Dir, "up.dss");
			File.WriteAllText(local, "dictation");
			DssFTP ftp = new DssFTP();
			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.Connect(Login()));

			// The server has no in or box folder yet; Upload creates them.
			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.Upload(local, "in/box/up.dss"));
			Assert.Equal("dictation", File.ReadAllText(Path.Combine(srv.Root, "in", "box", "up.dss")));

			DirFileList list = null;
			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.FileList("in", ref list));
			Assert.True(list[0].isDirectory);
			// Listing in shows the new subfolder box as a directory entry.
			Assert.Equal("box", list[0].szFileName);
			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.FileList("in/box", ref list));
			Assert.Equal(1, list.Count);
			Assert.Equal("up.dss", list[0].szFileName);
			// 9 is the length of the text "dictation".
			Assert.Equal(9u, list[0].dwFileSize);
			Assert.False(list[0].isDirectory);
			// Only the owner-read bit is masked out and compared.
			Assert.Equal(FtpClient.fileOwnerRead, list[0].dwFilePerms & FtpClient.fileOwnerRead);

			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.Rename("in/box/up.dss", "in/done.dss"));
			Assert.True(File.Exists(Path.Combine(srv.Root, "in", "done.dss")));

			string down = Path.Combine(srv.Dir, "down.dss");
			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.Download(down, "in/done.dss"));
			Assert.Equal("dictation", File.ReadAllText(down));

			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.Delete("in/done.dss"));
			Assert.False(File.Exists(Path.Combine(srv.Root, "in", "done.dss")));
			ftp.Disconnect();
		}

		[Fact]
		public void FailedCallsKeepTheServersErrorForTheCaller()
		{
			DssFTP ftp = new DssFTP();
			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.Connect(Login()));
			// Each failing operation returns its own error kind; 550 is the server's reply for a
			// missing file, and error().Message names the kind.
			Assert.Equal(EnumDSSFTPResult.EFTPDeleteError, ftp.Delete("missing.dss"));
			Assert.Equal(550u, ftp.GetLatestLibErrorCode);
			Assert.Contains("EFTPDeleteError", ftp.error().Message);
			Assert.Equal(EnumDSSFTPResult.EFTPDownloadError, ftp.Download(Path.Combine(srv.Dir, "x"), "missing.dss"));
			Assert.Equal(EnumDSSFTPResult.EFTPRenameError, ftp.Rename("missing.dss", "other.dss"));
			// A local file that doesn't exist also yields an upload error.
			Assert.Equal(EnumDSSFTPResult.EFTPUploadError, ftp.Upload(Path.Combine(srv.Dir, "no-such-local-file"), "x.dss"));
			ftp.Disconnect();
		}

		/// <summary>
		/// The port index follows the script's order: 1 is the explicit TLS server, 2 the implicit
		/// one.
		/// </summary>
		[Theory]
		[InlineData(FtpConnect.FtpProtocolTypeFtpES, 1)]
		[InlineData(FtpConnect.FtpProtocolTypeFtpS, 2)]
		public void SecureProtocolsConnectAndUpload(string protocol, int port)
		{
			string local = Path.Combine(srv.Dir, protocol + ".dss");
			File.WriteAllText(local, protocol);
			DssFTP ftp = new DssFTP();
			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.Connect(Login(protocol: protocol, port: port)));
			Assert.Equal(EnumDSSFTPResult.EnumFTPNormal, ftp.Upload(local, protocol + ".dss"));
			Assert.Equal(protocol, File.ReadAllText(Path.Combine(srv.Root, protocol + ".dss")));
			ftp.Disconnect();
		}

		[Fact]
		public void GuiSupportMapsProtocolsPortsAndListIndexes()
		{
			Assert.Equal("21", FtpGuiSupport.GetStandardPort(0));
			Assert.Equal("990", FtpGuiSupport.GetStandardPort(1));
			Assert.Equal("22", FtpGuiSupport.GetStandardPort(3));
			Assert.Equal("", FtpGuiSupport.GetStandardPort(4));
			// Each protocol in the list maps to a name and back to the same index.
			for (int i = 0; i < (int)FtpGuiSupport.cmbValueProtocol.Count; i++)
				Assert.Equal(i, FtpGuiSupport.GetSelectedIndex(FtpGuiSupport.GetFtpProtocolType(i)));
			// An index out of range gives an empty name, and an unknown name falls back to index
			// 0.
			Assert.Equal("", FtpGuiSupport.GetFtpProtocolType(-1));
			Assert.Equal(0, FtpGuiSupport.GetSelectedIndex("gopher"));
		}

		[Theory]
		[InlineData("990", true, FtpConnect.FtpProtocolTypeFtpS)]
		[InlineData("21", true, FtpConnect.FtpProtocolTypeFtpES)]
		[InlineData("990", false, FtpConnect.FtpProtocolTypeFtp)]
		public void DefaultProtocolOfOldSettingsIsImplicitOnThePort990(string port, bool ssl, string protocol)
		{
			// Old settings hold a port and an SSL flag: SSL on 990 means implicit, SSL on another
			// port explicit, and no SSL plain FTP even on 990.
			Assert.Equal(protocol, FtpGuiSupport.GetDefaultFtpProtocol(port, ssl));
		}
	}
}
