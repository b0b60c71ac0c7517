/*
 * Builds one throwaway user of the Notification program under a temp Root and undoes its
 * machine-wide changes in Dispose. The constructor creates the home and data folders and writes
 * the client programs as shell scripts that append their path to a marker file. It also copies the
 * default XML files, records and sets the HKLM install values through SetMachine, loads the
 * default profile and redirects XDG_CONFIG_HOME for this process. Tests edit Profile with Set,
 * Enable, Folder and Dictation, and those edits reach the program only once SaveProfile writes
 * them to DataDir. Start then launches it under mono with Home as HOME, and tests read back its
 * log or notified-data files. New, Get and Call reach the program's internal types by reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using Microsoft.Win32;

namespace SOLLATRA.Tests.Notification
{
	/// <summary>
	/// A user of the Notification program in a temp folder: a home (profile, notified data, HKCU of a
	/// started program), the install values an installer writes (restored afterwards), client
	/// programs that leave a marker when started, the user's profile made from the shipped
	/// DefaultConfig.xml, and dictation folders.
	/// </summary>
	internal sealed class NotificationEnv : IDisposable
	{
		/// <summary>
		/// XPath prefix of the notification settings under TranscriptionInformation. Enable uses
		/// different element names when given this prefix.
		/// </summary>
		internal const string TM = "/Profile/TranscriptionInformation/Workflow/Notification/Notification/";
		/// <summary>
		/// The same prefix under AuthorInformation.
		/// </summary>
		internal const string DM = "/Profile/AuthorInformation/Workflow/Notification/Notification/";
		internal static readonly string BinDir = Path.GetDirectoryName(typeof(NotificationEnv).Assembly.Location);
		/// <summary>
		/// The Notification assembly is loaded by name so that New can look up its internal types.
		/// </summary>
		internal static readonly Assembly App = Assembly.Load("Notification");

		internal readonly string Root = Path.Combine(Path.GetTempPath(), "notiftest-" + Guid.NewGuid().ToString("N"));
		internal readonly XmlDocument Profile = new XmlDocument();
		/// <summary>
		/// Holds undo actions filled by SetMachine and the constructor. Dispose runs them.
		/// </summary>
		private readonly List<Action> restore = new List<Action>();

		internal string Home { get { return Path.Combine(Root, "home"); } }
		/// <summary>
		/// Sits under Home/.config, which XDG_CONFIG_HOME names in this process. For the started
		/// program, HOME leads to the same folder by the XDG default.
		/// </summary>
		internal string DataDir { get { return Path.Combine(Home, ".config", "Minoza", "ODMSR6", "DMTM"); } }
		internal string ClientMarker { get { return Path.Combine(Root, "client-started"); } }

		internal NotificationEnv()
		{
			Directory.CreateDirectory(DataDir);
			Directory.CreateDirectory(Path.Combine(Root, "tmp"));
			string install = Path.Combine(Root, "install");
			Directory.CreateDirectory(install);
			foreach (string client in new[] { "DictationModule.exe", "TranscriptionModule.exe" })
			{
				string path = Path.Combine(install, client);
				// Each script appends its own path ($0) to ClientMarker, so a test can see which
				// client started and how many times.
				File.WriteAllText(path, "#!/bin/sh\necho \"$0\" >> '" + ClientMarker + "'\n");
				// Waits for chmod to finish, so the script is executable before anything tries to
				// start it.
				Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
			}
			foreach (string defaults in new[] { "DefaultConfig.xml", "DefaultPreference.xml" })
				File.Copy(Path.Combine(BinDir, defaults), Path.Combine(install, defaults));
			SetMachine(@"SOFTWARE\Minoza\ODMSR6\Install", "InstallMode", 0);
			SetMachine(@"SOFTWARE\Minoza\ODMSR6\Install", "ConfigManagementMode", 0);
			SetMachine(@"SOFTWARE\Minoza\ODMSR6\Install", "Language", "ENU");
			SetMachine(@"SOFTWARE\Minoza\ODMSR6\Dictation Module\Install", "Path", install);
			SetMachine(@"SOFTWARE\Minoza\ODMSR6\Transcription Module\Install", "Path", install);
			SetMachine(@"SOFTWARE\Minoza\ODMSR6\System Configuration Program\Install", "Path", BinDir);
			SetMachine(@"SOFTWARE\Microsoft\Windows\CurrentVersion", "MediaPathUnexpanded", "/usr/share/sounds");

			// a user who has never started the Dictation/Transcription Module: the shipped defaults
			Profile.Load(Path.Combine(BinDir, "DefaultConfig.xml"));

			string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			// Only this test process is redirected. Start removes the variable for the child
			// process.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
			restore.Add(() => Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig));
		}

		private void SetMachine(string key, string name, object value)
		{
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
			{
				// old is null when the value did not exist. Its restore action then deletes the
				// value instead of writing null.
				object old = k.GetValue(name);
				k.SetValue(name, value);
				restore.Add(() =>
				{
					using (RegistryKey r = Registry.LocalMachine.CreateSubKey(key))
					{
						if (old == null) r.DeleteValue(name, false); else r.SetValue(name, old);
					}
				});
			}
		}

		internal void Set(string xpath, string value)
		{
			// SelectSingleNode returns null when nothing matches, so a wrong XPath throws
			// NullReferenceException here rather than being ignored.
			Profile.SelectSingleNode(xpath).InnerText = value;
		}

		/// <summary>Turns notification of one mode on (every 1 minute, popup, sound, also while the client is not running) and shows the given columns.</summary>
		internal void Enable(string mode, params string[] columns)
		{
			// TM and DM use different element names for the same settings. For example, Enable(TM,
			// "A", "B") sets NotifyNewDictation, DialogNotification, SoundNotification and
			// Closing, and gives A order 1 and B order 2. Enable(DM, …) sets Enabled, Pop-up,
			// Sound and BackgroundNotificaction and writes no order.
			bool tm = mode == TM;
			Set(mode + (tm ? "NotifyNewDictation" : "Enabled"), "1");
			Set(mode + "Interval", "1");
			Set(mode + (tm ? "DialogNotification" : "Pop-up"), "1");
			Set(mode + (tm ? "SoundNotification" : "Sound"), "1");
			// Every call writes notify.wav again and points SoundFile at it.
			Set(mode + "SoundFile", Wav());
			Set(mode + (tm ? "Closing" : "BackgroundNotificaction"), "1");
			for (int i = 0; i < columns.Length; i++)
			{
				Set(mode + "DisplayItems/" + columns[i], "1");
				// Only the TM display items get an @order attribute, numbered from 1 in argument
				// order.
				if (tm)
					Set(mode + "DisplayItems/" + columns[i] + "/@order", (i + 1).ToString());
			}
		}

		/// <summary>Makes a watched folder: the path of the profile's folder of that type in that section.</summary>
		internal string Folder(string section, int type)
		{
			string path = Path.Combine(Root, section + type);
			Directory.CreateDirectory(path);
			// Folder[@type='N'] selects the profile's folder entry of that type. Its
			// Attribultes/Path is set to Root/<section><type>.
			Set("/Profile/" + section + "/FolderDesign/FolderList/Folder[@type='" + type + "']/Attribultes/Path", path);
			return path;
		}

		internal void SaveProfile()
		{
			// Saved as <UserName>.xml in DataDir. The started program runs as the same user with
			// this Home, so that is where it finds the file.
			Profile.Save(Path.Combine(DataDir, Environment.UserName + ".xml"));
		}

		/// <summary>A dictation file with its draft.</summary>
		internal Guid Dictation(string folder, string name, string priority, string process, string status, string author = "", string link = "")
		{
			Guid guid = Guid.NewGuid();
			File.WriteAllText(Path.Combine(folder, name), "audio");
			// The draft sits next to the file as <name>.xml. Values are concatenated without XML
			// escaping, so they must not contain markup characters.
			File.WriteAllText(Path.Combine(folder, name + ".xml"),
				"<Dictation><GUID>" + guid + "</GUID><PriorityStatus>" + priority + "</PriorityStatus><DictationProcess>" + process +
				"</DictationProcess><DictationStatus>" + status + "</DictationStatus><AuthorID>" + author + "</AuthorID><LinkFilePath>" + link +
				"</LinkFilePath></Dictation>");
			// This GUID is the one written into the draft, so tests can compare it with what
			// Notified reads back.
			return guid;
		}

		private string Wav()
		{
			// A minimal RIFF/WAVE file: PCM, mono, 8000 Hz, 16-bit, byte rate 16000, block align
			// 2. The data is 800 zero bytes, which is 400 samples or 0.05 s of silence. 36 + 800
			// is the RIFF size, the file length of 844 minus 8.
			string path = Path.Combine(Root, "notify.wav");
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				// Char arrays go through the writer's default UTF-8 encoding, which writes one
				// byte per ASCII letter.
				w.Write(new[] { 'R', 'I', 'F', 'F' }); w.Write(36 + 800); w.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
				w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
				w.Write(new[] { 'd', 'a', 't', 'a' }); w.Write(800); w.Write(new byte[800]);
			}
			return path;
		}

		/// <summary>GUIDs kept in a notified-data file (count, then 16 bytes each).</summary>
		internal List<Guid> Notified(string file)
		{
			List<Guid> list = new List<Guid>();
			using (BinaryReader r = new BinaryReader(File.OpenRead(Path.Combine(DataDir, file))))
			{
				// The file holds an Int32 count followed by that many 16-byte GUIDs. A count of
				// zero or less gives an empty list.
				for (int n = r.ReadInt32(); n > 0; n--)
					list.Add(new Guid(r.ReadBytes(16)));
			}
			return list;
		}

		/// <summary>Starts the program as its own user (home, temp folder), logging to Root/log.</summary>
		internal Process Start(string args = "")
		{
			string logging = Path.Combine(Home, ".mono", "registry", "CurrentUser", "software", "minoza", "dssplayerpro", "logging");
			Directory.CreateDirectory(Path.Combine(logging, "notificationmanager"));
			File.WriteAllText(Path.Combine(logging, "values.xml"),
				"<values><value name=\"OutputPath\" type=\"string\">" + Path.Combine(Root, "log") + "</value></values>");
			File.WriteAllText(Path.Combine(logging, "notificationmanager", "values.xml"),
				"<values><value name=\"EnableLogging\" type=\"int\">1</value><value name=\"Level\" type=\"int\">4</value></values>");

			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, "Notification.exe") + "\" " + args)
			{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			psi.EnvironmentVariables["HOME"] = Home;
			psi.EnvironmentVariables["TMPDIR"] = Path.Combine(Root, "tmp");
			// MONO_IOMAP=all lets Mono resolve paths that differ in letter case or use
			// backslashes.
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			// Removed so the child derives its config folder from HOME, which gives the same
			// Home/.config.
			psi.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
			Process p = Process.Start(psi);
			// The empty handlers, together with the Begin…ReadLine calls, keep draining both
			// redirected streams, so the child cannot stall on a full pipe.
			p.OutputDataReceived += delegate { };
			p.ErrorDataReceived += delegate { };
			p.BeginOutputReadLine();
			p.BeginErrorReadLine();
			return p;
		}

		/// <summary>Waits until the started program's log holds the text the given number of times.</summary>
		internal bool WaitForLog(string text, int count = 1, int seconds = 30)
		{
			// Polls every 200 ms until the deadline. With the defaults this lasts up to 30 seconds
			// and rereads the whole log each time.
			for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
			{
				string log = Log();
				int found = 0;
				// Each search restarts one character past the previous hit, so overlapping matches
				// count. For example, "aa" in "aaa" counts 2.
				for (int i = log.IndexOf(text); i >= 0; i = log.IndexOf(text, i + 1))
					found++;
				if (found >= count)
					return true;
			}
			return false;
		}

		internal string Log()
		{
			string dir = Path.Combine(Root, "log");
			string text = "";
			if (Directory.Exists(dir))
			{
				foreach (string file in Directory.GetFiles(dir, "NotificationManager*.log", SearchOption.AllDirectories))
				{
					// Sharing ReadWrite and Delete lets the log be read while the program still
					// has it open.
					using (StreamReader r = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
						text += r.ReadToEnd();
				}
			}
			return text;
		}

		// reflection on the program's own (internal) classes
		internal static object New(string type)
		{
			// GetType with true throws if the type is missing. The second true allows a non-public
			// constructor.
			return Activator.CreateInstance(App.GetType("Notification." + type, true), true);
		}

		internal static object Get(object o, string name)
		{
			// Walks up the base types because private members of a base class are not returned
			// through the derived type. At each level a non-public field is tried before a
			// property.
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
				if (f != null)
					return f.GetValue(o);
				PropertyInfo p = t.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (p != null)
					return p.GetValue(o, null);
			}
			throw new MissingMemberException(o.GetType().Name, name);
		}

		internal static object Call(object o, string name, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				// DeclaredOnly together with the walk up finds the most derived declaration first.
				// Overloads are told apart only by parameter count, so the first method with a
				// matching count wins.
				foreach (MethodInfo m in t.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == args.Length)
						return m.Invoke(o, args);
				}
			}
			throw new MissingMethodException(o.GetType().Name, name);
		}

		/// <summary>File names listed by a notification window, in their order.</summary>
		internal static List<string> Listed(object window)
		{
			List<string> names = new List<string>();
			// DictationList must be enumerable. Each item's Dictation.FileName is read, so names
			// keep the window's list order.
			foreach (object item in (System.Collections.IEnumerable)Get(window, "DictationList"))
				names.Add((string)Get(Get(item, "Dictation"), "FileName"));
			return names;
		}

		public void Dispose()
		{
			// Undoes the latest change first, so a value set more than once ends at the value it
			// had before the test.
			for (int i = restore.Count - 1; i >= 0; i--)
				restore[i]();
			// An IOException from the delete is ignored, so a folder still in use does not fail
			// the test.
			try { Directory.Delete(Root, true); } catch (IOException) { }
		}
	}
}
