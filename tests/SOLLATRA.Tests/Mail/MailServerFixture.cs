/*
 * Starts real POP3/IMAP and SMTP servers for the mail tests and stops them at the end. The
 * constructor creates Maildir folders for alice, bob and carol and writes a dovecot config and
 * password file into a temp folder. It then starts dovecot and a Python aiosmtpd script and waits
 * until all three ports accept connections. Deliver drops messages into a Maildir for the receive
 * tests, and Dispose terminates both processes and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace SOLLATRA.Tests.Mail
{
	// Debian's dovecot (POP3 + IMAP, users alice/bob, password "secret") and aiosmtpd (SMTP, every mail into carol's Maildir),
	// with SMTP AUTH for tom/secret, both on 127.0.0.1 high ports, started here in a temp folder and stopped again.
	public sealed class MailServerFixture : IDisposable
	{
		// aiosmtpd: AUTH PLAIN/LOGIN for tom/secret, also without TLS; sending needs no AUTH
		const string SmtpScript = @"import sys, threading
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult, LoginPassword
def auth(server, session, envelope, mechanism, data):
    return AuthResult(success=isinstance(data, LoginPassword) and data.login == b'tom' and data.password == b'secret', handled=False)
Controller(Mailbox(sys.argv[2]), hostname='127.0.0.1', port=int(sys.argv[1]), authenticator=auth, auth_require_tls=False).start()
threading.Event().wait()
";
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "mailtest-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Each port comes from binding port 0 on loopback and closing the listener; the numbers
		/// are then written into the server configs.
		/// </summary>
		public readonly uint SmtpPort = FreePort(), PopPort = FreePort(), ImapPort = FreePort();
		readonly Process dovecot, smtpd;

		public MailServerFixture()
		{
			foreach (string user in new[] { "alice", "bob", "carol" })
				foreach (string sub in new[] { "new", "cur", "tmp" })
					Directory.CreateDirectory(Path.Combine(Maildir(user), sub));
			Directory.CreateDirectory(Path.Combine(Dir, "run"));
			// id gives the numeric uid, the gid and the user name of the current account, used to
			// run dovecot's services and mail access as this user.
			string uid = Run("id", "-u"), gid = Run("id", "-g"), user_ = Run("id", "-un");
			bool root = uid == "0";
			// As root, mail access runs with fixed ids 65534, and the home tree is opened to all
			// users so that those ids can write it.
			if (root) { uid = gid = "65534"; Run("chmod", "-R 0777 \"" + Path.Combine(Dir, "home") + "\""); }
			// Passwords in passwd-file format, all secret, read by the passdb section below.
			File.WriteAllText(Path.Combine(Dir, "users"), "alice:{PLAIN}secret\nbob:{PLAIN}secret\ncarol:{PLAIN}secret\n");
			// Login services run as the current user unless the process is root. Port 0 turns off
			// the TLS listeners, and a zero auth failure delay makes the wrong-password tests
			// return at once.
			File.WriteAllText(Path.Combine(Dir, "dovecot.conf"), $@"protocols = pop3 imap
listen = 127.0.0.1
base_dir = {Dir}/run
state_dir = {Dir}/run
log_path = {Dir}/dovecot.log
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login
auth_failure_delay = 0
{(root ? "" : $"default_internal_user = {user_}\ndefault_login_user = {user_}\n")}passdb {{
  driver = passwd-file
  args = scheme=PLAIN username_format=%u {Dir}/users
}}
userdb {{
  driver = static
  args = uid={uid} gid={gid} home={Dir}/home/%u
}}
mail_location = maildir:~/Maildir
service imap-login {{
  inet_listener imap {{
    port = {ImapPort}
  }}
  inet_listener imaps {{
    port = 0
  }}
}}
service pop3-login {{
  inet_listener pop3 {{
    port = {PopPort}
  }}
  inet_listener pop3s {{
    port = 0
  }}
}}
service anvil {{
  chroot =
}}
pop3_uidl_format = %08Xu%08Xv
");
			// -F keeps dovecot in the foreground, so this Process stays its main process and Stop
			// can end it.
			dovecot = Start("/usr/sbin/dovecot", $"-F -c \"{Dir}/dovecot.conf\"");
			File.WriteAllText(Path.Combine(Dir, "smtpd.py"), SmtpScript);
			smtpd = Start("/usr/bin/python3", $"\"{Dir}/smtpd.py\" {SmtpPort} \"{Maildir("carol")}\"");
			foreach (uint port in new[] { SmtpPort, PopPort, ImapPort })
			{
				// If a port never accepts, both servers are stopped before throwing, since a
				// constructor that throws leaves no object for xUnit to dispose.
				if (!WaitFor(port)) { Dispose(); throw new InvalidOperationException("mail server did not start on " + port); }
			}
		}

		public string Maildir(string user) => Path.Combine(Dir, "home", user, "Maildir");

		/// <summary>Puts a mail into the user's Maildir as if it had arrived.</summary>
		public void Deliver(string user, MimeKit.MimeMessage message)
		{
			// The message is written into tmp and then moved into new, the Maildir way of making a
			// complete file appear at once.
			string name = Guid.NewGuid().ToString("N") + ".test";
			message.WriteTo(Path.Combine(Maildir(user), "tmp", name));
			File.Move(Path.Combine(Maildir(user), "tmp", name), Path.Combine(Maildir(user), "new", name));
		}

		static uint FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			uint port = (uint)((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		static bool WaitFor(uint port)
		{
			// Tries up to 100 connections, 200 ms apart, so about 20 seconds before giving up.
			for (int i = 0; i < 100; i++)
			{
				try { using (new TcpClient("127.0.0.1", (int)port)) return true; }
				catch (SocketException) { Thread.Sleep(200); }
			}
			return false;
		}

		static string Run(string file, string args)
		{
			using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true }))
			{
				// Output is read to the end before waiting, so the child cannot block on a full
				// pipe.
				string output = p.StandardOutput.ReadToEnd().Trim();
				p.WaitForExit(10000);
				return output;
			}
		}

		static Process Start(string file, string args)
		{
			// Both streams are redirected and drained in the background through empty handlers, so
			// the servers never block on a full pipe.
			Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			p.OutputDataReceived += (s, e) => { };
			p.ErrorDataReceived += (s, e) => { };
			p.BeginOutputReadLine();
			p.BeginErrorReadLine();
			return p;
		}

		static void Stop(Process p)
		{
			try
			{
				if (p == null || p.HasExited) return;
				// Sends SIGTERM through kill so the server can shut down; it is killed outright
				// only if it has not exited within five seconds.
				Run("kill", "-TERM " + p.Id);
				if (!p.WaitForExit(5000)) p.Kill();
			}
			catch (InvalidOperationException) { }
		}

		public void Dispose()
		{
			Stop(smtpd);
			Stop(dovecot);
			// Files left by the server processes may not be deletable; those errors are ignored.
			try { Directory.Delete(Dir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
		}
	}
}
