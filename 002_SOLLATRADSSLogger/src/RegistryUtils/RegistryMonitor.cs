/*
 * Watches a registry key and its whole subtree and raises RegChanged when a value or a subkey
 * changes. The registry of Mono has no change notification, so a background thread reads the
 * subtree at an interval and compares it with what it read before.
 */
using System;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace RegistryUtils
{
	public class RegistryMonitor : IDisposable
	{
		public event EventHandler RegChanged;

		private readonly RegistryHive hive;
		private readonly string subKey;
		private Thread thread;
		private volatile bool stop;
		private string last;

		public RegistryMonitor(RegistryHive hive, string subKey)
		{
			this.hive = hive;
			this.subKey = subKey;
		}

		public RegChangeNotifyFilter RegChangeNotifyFilter { get; set; } = RegChangeNotifyFilter.Key | RegChangeNotifyFilter.Value;

		public int Interval { get; set; } = 500;

		public string GetRegistrySubName()
		{
			return subKey;
		}

		public void Start()
		{
			lock (this)
			{
				if (thread != null) return;
				stop = false;
				last = Snapshot();
				thread = new Thread(Watch) { IsBackground = true, Name = "RegistryMonitor" };
				thread.Start();
			}
		}

		public void Stop()
		{
			lock (this)
			{
				stop = true;
				thread = null;
			}
		}

		public void Dispose()
		{
			Stop();
		}

		private void Watch()
		{
			while (!stop)
			{
				Thread.Sleep(Interval);
				if (stop) break;
				string now = Snapshot();
				if (now != last)
				{
					last = now;
					try { RegChanged?.Invoke(this, EventArgs.Empty); }
					catch { }
				}
			}
		}

		private string Snapshot()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				using (RegistryKey root = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
				using (RegistryKey key = root.OpenSubKey(subKey))
				{
					Append(key, sb);
				}
			}
			catch { }
			return sb.ToString();
		}

		private void Append(RegistryKey key, StringBuilder sb)
		{
			if (key == null) return;
			if ((RegChangeNotifyFilter & RegChangeNotifyFilter.Value) != 0)
			{
				foreach (string name in key.GetValueNames())
				{
					object value = key.GetValue(name);
					sb.Append(name).Append('=').Append(value is byte[] b ? Convert.ToBase64String(b) : Convert.ToString(value)).Append('\n');
				}
			}
			foreach (string child in key.GetSubKeyNames())
			{
				sb.Append('[').Append(child).Append("]\n");
				using (RegistryKey c = key.OpenSubKey(child))
				{
					Append(c, sb);
				}
				sb.Append("[/]\n");
			}
		}
	}
}
