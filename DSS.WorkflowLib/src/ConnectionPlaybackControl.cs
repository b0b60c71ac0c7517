/*
 * Connection between the Dictation Module and the Playback Control Window, also used by a second start of the
 * module to ask the running one to restore its window. A request is a file in the receiver's mailbox folder,
 * <temp>/Minoza/PlaybackControl/<receiver>/<ticks>.<request>. A receiver listens once a handler is attached to one
 * of its events: from then on it looks into its folder four times a second, deletes each request it finds and
 * raises the event of the request on the thread that attached the handler. Requests left from before it started
 * listening are dropped.
 */
using System;
using System.IO;
using System.Threading;

namespace DSS.WorkflowLib
{
	public class ConnectionPlaybackControl : IDisposable
	{
		private const string DictationModule = "DictationModule";
		private const string PlaybackControlWindow = "PlaybackControlWindow";
		private const string ShowWindowRequest = "ShowWindow";
		private const string HideWindowRequest = "HideWindow";
		private const string RestoreWindowRequest = "RestoreWindow";
		private const string CloseWindowRequest = "CloseWindow";
		private const int PollingInterval = 250;

		private EventHandler demandedShowWindow;
		private EventHandler demandedHideWindow;
		private EventHandler demandedRestoreWindow;
		private Timer pollingTimer;
		private SynchronizationContext listenerContext;

		/// <summary>
		/// Mailbox folder of a receiver.
		/// </summary>
		private static string GetMailbox(string receiver)
		{
			return Path.Combine(Path.Combine(Path.Combine(Path.GetTempPath(), "Minoza"), "PlaybackControl"), receiver);
		}

		/// <summary>
		/// The playback control window asks the main window to show its work area again.
		/// </summary>
		public event EventHandler DemandedShowWindow
		{
			add { StartListening(); demandedShowWindow += value; }
			remove { demandedShowWindow -= value; }
		}

		/// <summary>
		/// The playback control window asks the main window to hide its work area.
		/// </summary>
		public event EventHandler DemandedHideWindow
		{
			add { StartListening(); demandedHideWindow += value; }
			remove { demandedHideWindow -= value; }
		}

		/// <summary>
		/// The main window is asked to come back from minimized (a second start of the module).
		/// </summary>
		public event EventHandler DemandedRestoreWindow
		{
			add { StartListening(); demandedRestoreWindow += value; }
			remove { demandedRestoreWindow -= value; }
		}

		/// <summary>
		/// Asks the running Dictation Module to restore its window.
		/// </summary>
		public void RequestRestoreWindow()
		{
			Send(DictationModule, RestoreWindowRequest);
		}

		/// <summary>
		/// Asks the playback control window to close.
		/// </summary>
		public void RequestCloseWindow()
		{
			Send(PlaybackControlWindow, CloseWindowRequest);
		}

		private static void Send(string receiver, string request)
		{
			string mailbox = GetMailbox(receiver);
			Directory.CreateDirectory(mailbox);
			string temporary = Path.Combine(mailbox, Guid.NewGuid().ToString("N") + ".tmp");
			File.WriteAllText(temporary, string.Empty);
			File.Move(temporary, Path.Combine(mailbox, DateTime.UtcNow.Ticks.ToString("D20") + "_" + Guid.NewGuid().ToString("N") + "." + request));
		}

		private void StartListening()
		{
			if (pollingTimer != null)
			{
				return;
			}
			listenerContext = SynchronizationContext.Current;
			string mailbox = GetMailbox(DictationModule);
			Directory.CreateDirectory(mailbox);
			foreach (string stale in Directory.GetFiles(mailbox))
			{
				File.Delete(stale);
			}
			pollingTimer = new Timer(Poll, null, PollingInterval, PollingInterval);
		}

		private void Poll(object state)
		{
			string[] requests;
			try
			{
				requests = Directory.GetFiles(GetMailbox(DictationModule));
			}
			catch (IOException)
			{
				return;
			}
			Array.Sort(requests, StringComparer.Ordinal);
			foreach (string request in requests)
			{
				string kind = Path.GetExtension(request).TrimStart('.');
				try
				{
					File.Delete(request);
				}
				catch (IOException)
				{
					continue;
				}
				if (kind == ShowWindowRequest)
				{
					Raise(demandedShowWindow);
				}
				else if (kind == HideWindowRequest)
				{
					Raise(demandedHideWindow);
				}
				else if (kind == RestoreWindowRequest)
				{
					Raise(demandedRestoreWindow);
				}
			}
		}

		private void Raise(EventHandler handler)
		{
			if (handler == null)
			{
				return;
			}
			if (listenerContext != null)
			{
				listenerContext.Post(delegate { handler(this, EventArgs.Empty); }, null);
			}
			else
			{
				handler(this, EventArgs.Empty);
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
