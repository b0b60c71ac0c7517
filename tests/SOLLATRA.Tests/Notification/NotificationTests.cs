/*
 * Checks the notification program two ways. ProgramTests starts it as a separate process through
 * NotificationEnv and judges it by its log, its exit code and the GUIDs it records in
 * Notification.dat across runs. ScanTests instead creates NotificationMain in this process with
 * the reflection helpers New, Call and Get. It runs the scan and settings methods directly and
 * inspects the popup forms held in windowTM and windowDM. Every test builds its settings with
 * Enable, Set, Folder and Dictation, then calls SaveProfile before the program starts or
 * NotificationMain is created. Both classes share the "Notification" collection, so xUnit runs
 * them one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DSS.UtilityLib;
using Xunit;
using static SOLLATRA.Tests.Notification.NotificationEnv;

namespace SOLLATRA.Tests.Notification
{
	/// <summary>The program as started: Notification.exe in a process of its own.</summary>
	[Collection("Notification")]
	public class ProgramTests
	{
		/// <summary>
		/// Kills the process only while it is still running. The tests call it in finally blocks so
		/// a failed assertion does not leave a started program behind.
		/// </summary>
		private static void End(Process p)
		{
			if (!p.HasExited)
				p.Kill();
		}

		[Fact]
		public void SecondStartReturnsAtOnceAndExitEndsTheRunningProgram()
		{
			using (NotificationEnv env = new NotificationEnv())
			{
				env.SaveProfile();
				// an exit asked for while nothing runs does not end the next start
				using (Process early = env.Start("-exit"))
					Assert.True(early.WaitForExit(15000));
				// first is the instance that stays up; the later starts are judged by how they
				// affect it.
				using (Process first = env.Start())
				{
					try
					{
						// Waiting for this start-up log entry makes sure the first instance is
						// fully up before the second start.
						Assert.True(env.WaitForLog("DMがインストールされているか : True"));
						using (Process second = env.Start())
							Assert.True(second.WaitForExit(15000));
						Assert.False(first.HasExited);
						// With these arguments WaitForLog is expected to fail, the test's sign
						// that the second process returned without logging its own start of Main.
						Assert.False(env.WaitForLog("Program\tMain\tStart", 2, 1));

						// This exit request, given in upper case, must end the running first
						// instance within 15 seconds. The next asserts check that exit and an exit
						// code of 0.
						using (Process exit = env.Start("/EXIT"))
							Assert.True(exit.WaitForExit(15000));
						Assert.True(first.WaitForExit(15000));
						Assert.Equal(0, first.ExitCode);
						Assert.Contains("Program\tMain\tExit", env.Log());
					}
					finally
					{
						End(first);
					}
				}
			}
		}

		[Fact]
		public void TmScanNotifiesNewDictationsWithSoundOnceAcrossRuns()
		{
			using (NotificationEnv env = new NotificationEnv())
			{
				// TM notification is turned on with the priority and file name columns. 103 is the
				// folder type the dictations below are placed in.
				env.Enable(TM, "PriorityLevel", "FileName");
				string folder = env.Folder("TranscriptionInformation", 103);
				Guid normal = env.Dictation(folder, "memo1.dss", "Normal", "TapeRecorder", "None");
				Guid high = env.Dictation(folder, "memo2.dss", "High", "TapeRecorder", "None");
				// An XML file with no audio file beside it; the count of 2 below shows it is not
				// notified.
				File.WriteAllText(Path.Combine(folder, "gone.dss.xml"), "<Dictation><GUID>" + Guid.NewGuid() + "</GUID></Dictation>");
				File.WriteAllText(Path.Combine(folder, "broken.dss"), "audio");
				// Truncated XML beside an existing audio file makes reading that dictation fail,
				// as the "Get dictation failed" log entry in the first run shows.
				File.WriteAllText(Path.Combine(folder, "broken.dss.xml"), "<Dictation><GUID>");
				env.SaveProfile();

				// Two starts on the same folder. The first notifies both valid dictations and
				// records their GUIDs in Notification.dat; the second must not show them again.
				for (int run = 1; run <= 2; run++)
				{
					using (Process p = env.Start())
					{
						try
						{
							if (run == 1)
							{
								// Waits until the popup has been created before reading the log
								// and Notification.dat.
								Assert.True(env.WaitForLog("NotificationWindow Create"));
								Assert.Contains("音声通知", env.Log());
								Assert.Contains("Get dictation failed", env.Log());
								List<Guid> notified = env.Notified("Notification.dat");
								// Exactly 2: neither the XML without audio nor the broken XML is
								// recorded.
								Assert.Equal(2, notified.Count);
								Assert.Contains(normal, notified);
								Assert.Contains(high, notified);
							}
							else
							{
								// The second start is judged only by this log entry. The GUIDs
								// recorded in the first run are what keep memo1 and memo2 from
								// showing again.
								Assert.True(env.WaitForLog("通知対象は無い"));
							}
							// The exit process's own result is not checked; p ending within 15
							// seconds is the check.
							using (Process exit = env.Start("/exit"))
								exit.WaitForExit(15000);
							Assert.True(p.WaitForExit(15000));
						}
						finally
						{
							End(p);
						}
					}
				}
			}
		}
	}

	/// <summary>The scans, the settings reload and the popup, driven inside this process.</summary>
	[Collection("Notification")]
	public class ScanTests
	{
		/// <summary>
		/// Closes any popup still held in windowTM or windowDM, then disposes NotificationMain
		/// through reflection. A field is null when no popup was shown or it was already closed,
		/// and is then skipped.
		/// </summary>
		private static void Finish(object main)
		{
			foreach (string field in new[] { "windowTM", "windowDM" })
			{
				Form window = (Form)Get(main, field);
				if (window != null)
					window.Close();
			}
			Call(main, "Dispose");
		}

		[Fact]
		public void TmPopupListsHighPriorityFirstAndReNotifiesOnlyFinishedRecordings()
		{
			using (NotificationEnv env = new NotificationEnv())
			{
				env.Enable(TM, "PriorityLevel", "FileName", "Folder");
				// Turns on re-notification, which is what lets the second scan below list a
				// dictation again.
				env.Set(TM + "RemaindDictation", "1");
				string folder = env.Folder("TranscriptionInformation", 103);
				string sub = Path.Combine(folder, "sub");
				Directory.CreateDirectory(sub);
				// recorded.dss is a finished recording and urgent.dss is High priority. insub.dss
				// lies in a subfolder, so it is listed only if subfolders of the watched folder
				// are scanned.
				env.Dictation(folder, "recorded.dss", "Normal", "TapeRecorder", "Finish");
				env.Dictation(folder, "urgent.dss", "High", "TypeWrite", "None");
				env.Dictation(sub, "insub.dss", "Normal", "TypeWrite", "None");
				// an unwatched folder whose name begins that of "sub" leaves "sub" watched
				env.Set("/Profile/TranscriptionInformation/FolderDesign/FolderList/Folder[@type='104']/Attribultes/Path", sub.Remove(sub.Length - 1));
				// The path set above is sub without its last character, so ".../sub" becomes
				// ".../su". This line switches notification off for that folder.
				env.Set("/Profile/TranscriptionInformation/FolderDesign/FolderList/Folder[@type='104']/Actions/Notifiacation", "0");
				env.SaveProfile();

				// Created in this process, so the scan can be called directly and the popup
				// inspected without waiting for a timer.
				object main = New("NotificationMain");
				try
				{
					Call(main, "CheckNewlyArrivingDictation");
					Form window = (Form)Get(main, "windowTM");
					// High priority comes first; recorded.dss and insub.dss, both Normal, follow.
					Assert.Equal(new[] { "urgent.dss", "recorded.dss", "insub.dss" }, Listed(window));
					// as a new user sees it: texts, column titles, the High row highlighted
					Assert.Equal("New dictations have arrived.", ((Label)Get(window, "labelMessage")).Text);
					ListView list = (ListView)Get(window, "listViewDictation");
					Assert.Equal(new[] { "Priority", "File Name", "Folder" }, new[] { list.Columns[0].Text, list.Columns[1].Text, list.Columns[2].Text });
					// Colors are compared by ARGB because Color equality also compares how a color
					// was named. A known color and the same value built from ARGB would otherwise
					// differ.
					Assert.Equal(Color.LightSalmon.ToArgb(), list.Items[0].BackColor.ToArgb());
					Assert.NotEqual(Color.LightSalmon.ToArgb(), list.Items[1].BackColor.ToArgb());
					// the close box in the heading's top right corner
					Control heading = window.GetChildAtPoint(new Point(window.ClientSize.Width - 12, 12));
					Call(heading.GetChildAtPoint(new Point(heading.Width - 12, 12)), "OnClick", EventArgs.Empty);
					// Clicking the close box must also clear the reference held in windowTM.
					Assert.Null(Get(main, "windowTM"));

					// With re-notification on, a second scan lists only the finished recording
					// again; urgent.dss and insub.dss stay out.
					Call(main, "CheckNewlyArrivingDictation");
					Assert.Equal(new[] { "recorded.dss" }, Listed(Get(main, "windowTM")));
				}
				finally
				{
					Finish(main);
				}
			}
		}

		[Fact]
		public void TmHighPriorityFilterLeavesNormalDictationsForLater()
		{
			using (NotificationEnv env = new NotificationEnv())
			{
				env.Enable(TM, "FileName");
				// Only High priority dictations are to be notified.
				env.Set(TM + "HighPriorityDictation", "1");
				string folder = env.Folder("TranscriptionInformation", 103);
				env.Dictation(folder, "normal.dss", "Normal", "TapeRecorder", "None");
				Guid high = env.Dictation(folder, "high.dss", "High", "TapeRecorder", "None");
				env.SaveProfile();

				object main = New("NotificationMain");
				try
				{
					Call(main, "CheckNewlyArrivingDictation");
					Assert.Equal(new[] { "high.dss" }, Listed(Get(main, "windowTM")));
					// normal.dss is not recorded in Notification.dat, so it remains to be notified
					// by a later scan.
					Assert.Equal(new[] { high }, env.Notified("Notification.dat"));
				}
				finally
				{
					Finish(main);
				}
			}
		}

		[Fact]
		public void DmPopupListsTheUsersFinishedTranscriptionsAndLinkedSentItemsOnce()
		{
			using (NotificationEnv env = new NotificationEnv())
			{
				env.Enable(DM, "FileName");
				// Folder types 3 and 14 under AuthorInformation hold the downloaded and the sent
				// dictations the DM scan reads.
				string download = env.Folder("AuthorInformation", 3);
				string sent = env.Folder("AuthorInformation", 14);
				// no author is flagged for notification: the logon name stands for the user
				string me = StringCheck.CheckVer3AuthorIDString(Environment.UserName, 0).resultCheckStr;
				env.Dictation(download, "done.dss", "Normal", "TypeWrite", "Finish", me);
				// Each dictation below differs from done.dss in one thing: another author, a
				// status other than Finish, a TapeRecorder origin in the download folder, or a
				// sent item with no linked document. Only done.dss and sent.dss must be listed.
				env.Dictation(download, "others.dss", "Normal", "TypeWrite", "Finish", me + "X");
				env.Dictation(download, "typing.dss", "Normal", "TypeWrite", "None", me);
				env.Dictation(download, "recorded.dss", "Normal", "TapeRecorder", "Finish", me);
				env.Dictation(sent, "sent.dss", "High", "TapeRecorder", "Finish", me, "/docs/letter.doc");
				env.Dictation(sent, "unlinked.dss", "Normal", "TapeRecorder", "Finish", me);
				env.SaveProfile();

				object main = New("NotificationMain");
				try
				{
					Call(main, "CheckCompletedDictation");
					Form window = (Form)Get(main, "windowDM");
					Assert.Equal("The following dictations have been transcribed or sent.", ((Label)Get(window, "labelMessage")).Text);
					// sent.dss, High priority, is listed before done.dss.
					Assert.Equal(new[] { "sent.dss", "done.dss" }, Listed(window));
					window.Close();

					// A second scan finds only dictations already notified, so no popup is created
					// and windowDM stays null.
					Call(main, "CheckCompletedDictation");
					Assert.Null(Get(main, "windowDM"));
				}
				finally
				{
					Finish(main);
				}
			}
		}

		[Fact]
		public void DmScanWatchesASubfolderNamedLikeTheStartOfADisabledFolder()
		{
			using (NotificationEnv env = new NotificationEnv())
			{
				env.Enable(DM, "FileName");
				string sub = Path.Combine(env.Folder("AuthorInformation", 3), "sub");
				Directory.CreateDirectory(sub);
				env.Dictation(sub, "insub.dss", "Normal", "TypeWrite", "Finish", StringCheck.CheckVer3AuthorIDString(Environment.UserName, 0).resultCheckStr);
				// The disabled folder 4 gets sub's path without its last character, so ".../sub"
				// becomes ".../su", a prefix of the subfolder's path. The scan must still list
				// insub.dss.
				env.Set("/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@type='4']/Attribultes/Path", sub.Remove(sub.Length - 1));
				env.Set("/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@type='4']/Attribultes/Enabled", "0");
				env.SaveProfile();
				object main = New("NotificationMain");
				try
				{
					Call(main, "CheckCompletedDictation");
					Assert.Equal(new[] { "insub.dss" }, Listed(Get(main, "windowDM")));
				}
				finally
				{
					Finish(main);
				}
			}
		}

		[Fact]
		public void SettingsReloadSwitchesAndReTimesTheScans()
		{
			using (NotificationEnv env = new NotificationEnv())
			{
				env.Enable(TM);
				env.SaveProfile();
				object main = New("NotificationMain");
				try
				{
					// These are System.Windows.Forms timers held by NotificationMain, one per
					// scan.
					Timer tm = (Timer)Get(main, "timerNotifyTM");
					Timer dm = (Timer)Get(main, "timerNotifyDM");
					Assert.True(tm.Enabled);
					Assert.False(dm.Enabled);

					// TM's interval is set to 3, which the reload turns into 3 × 60 × 1000 =
					// 180000 milliseconds.
					env.Set(TM + "Interval", "3");
					env.Enable(DM);
					env.SaveProfile();
					// timerOption_Tick is the settings reload; calling it directly avoids waiting
					// for its timer.
					Call(main, "timerOption_Tick", main, EventArgs.Empty);
					Assert.Equal(3 * 60 * 1000, tm.Interval);
					Assert.True(dm.Enabled);
					// DM, enabled without an interval set, runs every 60000 milliseconds, one
					// minute.
					Assert.Equal(60 * 1000, dm.Interval);

					// a client program no longer installed turns its scan off whatever the settings
					File.Delete(Path.Combine(env.Root, "install", "DictationModule.exe"));
					// TM is also switched off in its settings, while DM stays enabled in the
					// profile. So the DM timer stopping rests on the deleted DictationModule.exe.
					env.Set(TM + "NotifyNewDictation", "0");
					env.SaveProfile();
					Call(main, "timerOption_Tick", main, EventArgs.Empty);
					Assert.False(tm.Enabled);
					Assert.False(dm.Enabled);
				}
				finally
				{
					Finish(main);
				}
			}
		}

		[Fact]
		public void PopupStartsTheClientProgramAndSavesItsLayout()
		{
			using (NotificationEnv env = new NotificationEnv())
			{
				env.Enable(TM, "FileName");
				env.Dictation(env.Folder("TranscriptionInformation", 103), "memo.dss", "Normal", "TapeRecorder", "None");
				env.SaveProfile();
				object main = New("NotificationMain");
				try
				{
					Call(main, "CheckNewlyArrivingDictation");
					Form window = (Form)Get(main, "windowTM");
					// 520 is the width the preference must hold afterwards.
					window.Size = new Size(520, 260);
					// Starting the client from the popup also closes the popup and clears
					// windowTM.
					Call(window, "OpenClientApplication");
					Assert.Null(Get(main, "windowTM"));
					// Polls up to 50 times 100 ms, five seconds in all, for the marker file to
					// appear.
					for (int i = 0; i < 50 && !File.Exists(env.ClientMarker); i++)
						System.Threading.Thread.Sleep(100);
					Assert.Contains("TranscriptionModule.exe", File.ReadAllText(env.ClientMarker));

					XmlDocument preference = new XmlDocument();
					preference.Load(Path.Combine(env.DataDir, "Preference.xml"));
					// The popup's width is now stored in Preference.xml under module type 2.
					Assert.Equal("520", preference.SelectSingleNode("/root/module[@type=2]/window_configuration/notification_window/size/detail/@width").Value);
				}
				finally
				{
					Finish(main);
				}
			}
		}

		[Fact]
		public void PopupClosesItselfAfterTheClosingTime()
		{
			using (NotificationEnv env = new NotificationEnv())
			{
				env.Enable(TM, "FileName");
				env.Set(TM + "DisplayItems/AutoClosing", "1");
				// Auto closing is on with a closing time of 1; the loop below allows up to 4
				// seconds.
				env.Set(TM + "DisplayItems/ClosingTime", "1");
				env.Dictation(env.Folder("TranscriptionInformation", 103), "memo.dss", "Normal", "TapeRecorder", "None");
				env.SaveProfile();
				object main = New("NotificationMain");
				try
				{
					Call(main, "CheckNewlyArrivingDictation");
					Assert.NotNull(Get(main, "windowTM"));
					// Application.DoEvents processes this thread's window messages, such as timer
					// ticks, while the test waits. The loop stops early once windowTM is cleared.
					for (DateTime end = DateTime.Now.AddSeconds(4); DateTime.Now < end && Get(main, "windowTM") != null; )
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(50);
					}
					Assert.Null(Get(main, "windowTM"));
				}
				finally
				{
					Finish(main);
				}
			}
		}
	}
}
