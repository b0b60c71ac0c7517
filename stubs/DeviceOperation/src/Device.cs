// Stands in for the recorder device library (USB dictation recorders).
// A recorder is a folder standing for its storage: one folder per storage medium ("Internal", and "SD" when a card is
// in), each with the recorder's folders A to G; its mode, storage in use, clock and settings are kept in device.ini.
// A request made with the recorder's buttons is the line Request=<word> there (NewDictation, EditDictation, DirectRecording,
// DownloadAll, GetPCTime or HotkeysOnOff), taken once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace DSS.DeviceOperation
{
	/// <summary>
	/// A connected recorder.
	/// </summary>
	public class Device
	{
		public const string InternalStorage = "Internal";
		public const string CardStorage = "SD";
		public const string DictationMode = "Dictation";
		public const string StorageMode = "Storage";
		public static readonly char[] Folders = { 'A', 'B', 'C', 'D', 'E', 'F', 'G' };

		private const string SettingsFile = "device.ini";
		private const string ModeKey = "Mode";
		private const string StorageKey = "Storage";
		private const string ClockKey = "ClockOffsetSeconds";
		private const string RequestKey = "Request";

		public Device(string name)
		{
			Name = name;
		}

		public Device(string name, string path)
			: this(name)
		{
			Path = path;
		}

		/// <summary>
		/// Model name of the recorder.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Folder standing for the recorder.
		/// </summary>
		public string Path { get; private set; }

		/// <summary>
		/// The storage media the recorder has.
		/// </summary>
		public string[] Storages
		{
			get
			{
				return Directory.Exists(System.IO.Path.Combine(Path, CardStorage))
					? new string[] { InternalStorage, CardStorage } : new string[] { InternalStorage };
			}
		}

		/// <summary>
		/// Storage medium in use.
		/// </summary>
		public string Storage
		{
			get { return GetSetting(StorageKey) ?? InternalStorage; }
			set { SetSetting(StorageKey, value); }
		}

		/// <summary>
		/// Device mode: dictation (the recorder records) or storage (it is a plain USB storage).
		/// </summary>
		public string Mode
		{
			get { return GetSetting(ModeKey) ?? DictationMode; }
			set { SetSetting(ModeKey, value); }
		}

		/// <summary>
		/// Date and time of the recorder's clock.
		/// </summary>
		public DateTime DateTime
		{
			get { return DateTime.Now.AddSeconds(double.Parse(GetSetting(ClockKey) ?? "0", CultureInfo.InvariantCulture)); }
			set { SetSetting(ClockKey, Math.Round((value - DateTime.Now).TotalSeconds).ToString(CultureInfo.InvariantCulture)); }
		}

		/// <summary>
		/// Folder (A-G) of the storage in use.
		/// </summary>
		public string GetFolderPath(char folder)
		{
			string path = System.IO.Path.Combine(System.IO.Path.Combine(Path, Storage), folder.ToString());
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// Takes the request made on the recorder: null when there is none.
		/// </summary>
		public string TakeRequest()
		{
			string request = GetSetting(RequestKey);
			if (string.IsNullOrEmpty(request))
			{
				return null;
			}
			SetSetting(RequestKey, string.Empty);
			return request;
		}

		/// <summary>
		/// All settings of the recorder.
		/// </summary>
		public Dictionary<string, string> GetSettings()
		{
			Dictionary<string, string> settings = new Dictionary<string, string>();
			string file = System.IO.Path.Combine(Path, SettingsFile);
			if (File.Exists(file))
			{
				foreach (string line in File.ReadAllLines(file))
				{
					int equal = line.IndexOf('=');
					if (equal > 0)
					{
						settings[line.Substring(0, equal).Trim()] = line.Substring(equal + 1).Trim();
					}
				}
			}
			return settings;
		}

		public string GetSetting(string key)
		{
			string value;
			return GetSettings().TryGetValue(key, out value) ? value : null;
		}

		public void SetSetting(string key, string value)
		{
			Dictionary<string, string> settings = GetSettings();
			settings[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> setting in settings)
			{
				lines.Add(setting.Key + "=" + setting.Value);
			}
			File.WriteAllLines(System.IO.Path.Combine(Path, SettingsFile), lines.ToArray());
		}
	}
}
