/*
 * Window messages from other programs (close, auto-download, activate, submit via e-mail or FTP) to the running main window
 * where the Win32 ones (PostMessage to a window of another process) are not there. A message is a file in the receiver's
 * mailbox folder, <temp>/Minoza/WindowMessages/<receiver>/<ticks>_<id>.<message>_<wParam>. The listener looks into its folder
 * four times a second, deletes each message it finds and hands it to the window on the window's thread. Messages left from
 * before it started listening are dropped.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DSS.GUIControlLib
{
	public class WindowMessageRelay : IDisposable
	{
		/// <summary>
		/// Mailbox of the Dictation Module's main window.
		/// </summary>
		public const string DictationModule = "DictationModule";

		private const int PollingInterval = 250;

		private readonly Control window;
		private readonly Action<int, IntPtr> deliver;
		private readonly string mailbox;
		private System.Threading.Timer pollingTimer;

		/// <summary>
		/// Starts listening for the messages to the receiver.
		/// </summary>
		/// <param name="receiver">name of the receiving window</param>
		/// <param name="window">window whose thread gets the messages</param>
		/// <param name="deliver">handles a message (message, wParam)</param>
		public WindowMessageRelay(string receiver, Control window, Action<int, IntPtr> deliver)
		{
			this.window = window;
			this.deliver = deliver;
			mailbox = GetMailbox(receiver);
			Directory.CreateDirectory(mailbox);
			foreach (string stale in Directory.GetFiles(mailbox))
			{
				File.Delete(stale);
			}
			pollingTimer = new System.Threading.Timer(Poll, null, PollingInterval, PollingInterval);
		}

		private static string GetMailbox(string receiver)
		{
			return Path.Combine(Path.Combine(Path.Combine(Path.GetTempPath(), "Minoza"), "WindowMessages"), receiver);
		}

		/// <summary>
		/// Sends a message to the receiver's window (as PostMessage does: it returns at once).
		/// </summary>
		public static void Post(string receiver, int message, IntPtr wParam)
		{
			string box = GetMailbox(receiver);
			Directory.CreateDirectory(box);
			string temporary = Path.Combine(box, Guid.NewGuid().ToString("N") + ".tmp");
			File.WriteAllText(temporary, string.Empty);
			File.Move(temporary, Path.Combine(box, DateTime.UtcNow.Ticks.ToString("D20") + "_" + Guid.NewGuid().ToString("N") + "."
				+ message.ToString(CultureInfo.InvariantCulture) + "_" + wParam.ToInt64().ToString(CultureInfo.InvariantCulture)));
		}

		private void Poll(object state)
		{
			string[] messages;
			try
			{
				messages = Directory.GetFiles(mailbox);
			}
			catch (IOException)
			{
				return;
			}
			Array.Sort(messages, StringComparer.Ordinal);
			foreach (string file in messages)
			{
				string[] parts = Path.GetExtension(file).TrimStart('.').Split('_');
				int message;
				long wParam;
				if (parts.Length != 2 || !int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out message)
					|| !long.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out wParam))
				{
					continue;
				}
				try
				{
					File.Delete(file);
					if (window.IsHandleCreated)
					{
						window.BeginInvoke(deliver, message, new IntPtr(wParam));
					}
				}
				catch (Exception ex)
				{
					Log.Output(Log.LogType.ERROR, "WindowMessageRelay", "Poll", "message " + file, ex);
				}
			}
		}

		/// <summary>
		/// Stops listening.
		/// </summary>
		public void Dispose()
		{
			if (pollingTimer != null)
			{
				pollingTimer.Dispose();
				pollingTimer = null;
			}
		}
	}
}
