using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DSS.DictationLib;
using DSS.DssCodec;
using DSS.FileOperationLib;
using DSS.GUIControlLib;
using DSS.PlayerLib;
using OptionManagement;
using SOLLATRA.Tests.DictationFiles;
using Xunit;

namespace SOLLATRA.Tests.DictationPlayback
{
	// The work area of the Dictation Module with its folders A-G in a unique temp folder (restored afterwards) and the
	// recorder folder pointed there too: Play, recording and Device commands go through WorkArea's event operations.
	[Collection("DictationOptions")]
	public class PlaybackTests : IClassFixture<DictationFilesFixture>, IDisposable
	{
		readonly DictationFilesFixture fx;
		readonly string work, recorders, root;
		readonly Dictionary<CfgFdFolder, string> oldPaths = new Dictionary<CfgFdFolder, string>();
		readonly string oldRecorders = Environment.GetEnvironmentVariable("SOLLATRA_RECORDERS");

		public PlaybackTests(DictationFilesFixture fixture)
		{
			fx = fixture;
			root = Path.Combine(fx.Root, "play-" + Guid.NewGuid().ToString("N"));
			work = fx.EmptyWork();
			recorders = Path.Combine(root, "recorders");
			Environment.SetEnvironmentVariable("SOLLATRA_RECORDERS", recorders);
			System.Collections.ArrayList all;
			DictationFilesFixture.Options.GetCfgFdFolderList(out all);
			foreach (CfgFdFolder f in all)
			{
				if (f.uiType >= (uint)FolderType.Level_1 && f.uiType <= (uint)FolderType.Level_7)
				{
					oldPaths[f] = f.strPath;
					f.strPath = Path.Combine(root, f.strName);
					DictationFilesFixture.Options.SetCfgFdFolder(f);
				}
			}
		}

		public void Dispose()
		{
			foreach (KeyValuePair<CfgFdFolder, string> p in oldPaths)
			{
				p.Key.strPath = p.Value;
				DictationFilesFixture.Options.SetCfgFdFolder(p.Key);
			}
			Environment.SetEnvironmentVariable("SOLLATRA_RECORDERS", oldRecorders);
		}

		string Tray(char letter) => Path.Combine(root, "Folder " + letter);

		static void Show(Desk d, FolderType type)
		{
			d.Area.DictationTreeObj.Tree.SelectedNode = null;
			d.Area.DictationTreeObj.Tree.SelectedNode = d.Find(d.Area.DictationTreeObj.Tree.Nodes, (uint)type);
		}

		Desk Open(params string[] select)
		{
			Desk d = new Desk();
			d.Select(fx.Folders[0]);
			d.SelectRows(select);
			return d;
		}

		static void Pump(Func<bool> until, int ms)
		{
			Stopwatch w = Stopwatch.StartNew();
			while (!until() && w.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
		}

		string Recorder(string name)
		{
			string path = Path.Combine(recorders, name);
			Directory.CreateDirectory(Path.Combine(path, "Internal"));
			return path;
		}

		// Play > Play/Stop, fast forward, rewind, jump to end and top on the selected dictation.
		[Fact]
		public void PlayMenuPlaysStopsAndMovesThroughTheDictation()
		{
			DictationFilesFixture.MakeDictation(work, "p.dss", 10);
			using (Desk d = Open("p.dss"))
			{
				PlayEventOperation play = d.Area.PlayEvent;
				DictationPlayer player = play.PlayButtonEventOperation.Player;
				Assert.True(play.PlayStopCheck());
				play.PlayStop();
				Assert.Equal(PlayerState.StreamPlaying, play.PlayButtonEventOperation.State);
				Thread.Sleep(300);
				play.PlayStop();
				Assert.Equal(PlayerState.PlayStop, play.PlayButtonEventOperation.State);
				double at = player.Position;
				Assert.InRange(at, 0.2, 1.5);
				play.FastForward();
				Assert.Equal(at + PlayEventOperation.SkipSeconds, player.Position, 3);
				play.Rewind(); play.Rewind();
				Assert.Equal(0, player.Position);
				Assert.False(play.RewindCheck());
				play.PlayButtonEventOperation.JumpToEnd();
				Assert.Equal(10, player.Position, 3);
				Assert.False(play.FastForwardCheck());
				play.PlayStop();
				Assert.Equal(PlayerState.StreamPlaying, play.PlayButtonEventOperation.State);
				Assert.InRange(player.Position, 0, 1);
				play.PlayButtonEventOperation.Stop();
				Assert.Equal(PlayerState.PlayStop, play.PlayButtonEventOperation.State);
			}
		}

		// Index marks: insert, next/previous, delete, kept in the job data, shown in the information window.
		[Fact]
		public void IndexMarksAreInsertedFollowedDeletedAndKept()
		{
			string path = DictationFilesFixture.MakeDictation(work, "i.dss", 10);
			using (Desk d = Open("i.dss"))
			{
				PlayEventOperation play = d.Area.PlayEvent;
				DictationPlayer player = play.PlayButtonEventOperation.Player;
				Assert.False(play.InsertIndexMarkCheck());
				play.PlayStop(); play.PlayStop();
				player.Position = 2;
				play.InsertIndexMark();
				player.Position = 6;
				play.InsertIndexMark();
				Assert.False(play.InsertIndexMarkCheck());
				Assert.True(play.DeleteIndexMarkCheck());
				play.PlayButtonEventOperation.JumpToTop();
				Assert.False(play.PreviousIndexMarkCheck());
				play.NextIndexMark();
				Assert.Equal(2, player.Position, 3);
				play.NextIndexMark();
				Assert.Equal(6, player.Position, 3);
				Assert.False(play.NextIndexMarkCheck());
				play.PreviousIndexMark();
				Assert.Equal(2, player.Position, 3);
				play.DeleteIndexMark();
				Assert.Equal(new[] { 6.0 }, FileOperation.GetJobData(path).IndexMarks);

				bool closed = false;
				play.PlayButtonEventOperation.InformationWindow_Closed += delegate { closed = true; };
				Form window = play.PlayButtonEventOperation.ShowIndexMarks();
				Assert.Equal(1, ((ListBox)window.Controls[0]).Items.Count);
				window.Close();
				Assert.True(closed);
			}
		}

		// Volume, speed and tone stop at their limits; playback ends by itself at the end, sooner at a higher speed;
		// the noise cancellation hotkey goes round the levels.
		[Fact]
		public void LevelsStopAtTheirLimitsAndPlaybackEndsAtTheEnd()
		{
			DictationFilesFixture.MakeDictation(work, "s.dss", 0.6);
			using (Desk d = Open("s.dss"))
			{
				PlayEventOperation play = d.Area.PlayEvent;
				DictationPlayer player = play.PlayButtonEventOperation.Player;
				for (int i = 0; i < 20 && play.VolumeUpCheck(); i++) play.VolumeUp();
				Assert.Equal(DictationPlayer.MaxVolume, player.Volume);
				for (int i = 0; i < 20 && play.ToneDownCheck(); i++) play.ToneDown();
				Assert.Equal(-DictationPlayer.MaxTone, player.Tone);
				for (int i = 0; i < 20 && play.SpeedUpCheck(); i++) play.SpeedUp();
				Assert.Equal(DictationPlayer.MaxSpeed, player.Speed);

				Stopwatch w = Stopwatch.StartNew();
				play.PlayStop();
				Thread.Sleep(150);
				double at = player.Position, seconds = w.Elapsed.TotalSeconds;
				Assert.InRange(at, 1.5 * (seconds - 0.05), 1.5 * seconds);
				Pump(() => play.PlayButtonEventOperation.State == PlayerState.PlayStop, 3000);
				Assert.Equal(PlayerState.PlayStop, play.PlayButtonEventOperation.State);
				Assert.Equal(0.6, player.Position, 3);
				for (int i = 0; i < 20 && play.SpeedDownCheck(); i++) play.SpeedDown();

				play.PlayButtonEventOperation.NoiseCancellation(NCParam.TwoLevel);
				Assert.True(play.NoiseUpCheck());
				play.PlayButtonEventOperation.HotkeyNoiseCancellation();
				Assert.False(play.NoiseUpCheck());
				play.PlayButtonEventOperation.HotkeyNoiseCancellation();
				Assert.Equal(0, play.PlayButtonEventOperation.ButtonInterface.NoiseValue);
				Assert.False(play.NoiseDownCheck());
			}
		}

		// Intro scan plays the start of each dictation of the list in turn, selecting it, and ends after the last.
		[Fact]
		public void IntroScanPlaysEachDictationInTurn()
		{
			foreach (string name in new[] { "1.dss", "2.dss", "3.dss" }) DictationFilesFixture.MakeDictation(work, name, 0.2);
			using (Desk d = Open("1.dss"))
			{
				PlayEventOperation play = d.Area.PlayEvent;
				List<string> seen = new List<string>();
				play.resetCheck += delegate
				{
					string name = Path.GetFileName(play.PlayButtonEventOperation.Player.FilePath ?? "");
					if (play.IntroScanFlag && !seen.Contains(name)) seen.Add(name);
				};
				play.IntroScan();
				Assert.True(play.IntroScanFlag);
				Pump(() => !play.IntroScanFlag, 5000);
				Assert.False(play.IntroScanFlag);
				Assert.Equal(new[] { "1.dss", "2.dss", "3.dss" }, seen);
			}
		}

		// File > New dictation opens the recording window; what is recorded, with an index mark and a verbal comment,
		// is left in Folder A with its job data; the Play menu then finds the verbal comment.
		[Fact]
		public void NewDictationRecordsIntoFolderAWithJobData()
		{
			using (Desk d = Open())
			{
				Assert.True(d.Area.FileEvent.NewDictationCheck());
				d.Area.FileEvent.NewDictation();
				RecordingWindow rec = d.Area.FileEvent.RecordingWindow;
				Assert.True(rec.Visible);
				Assert.False(d.Area.FileEvent.NewDictationCheck());
				rec.Record();
				Thread.Sleep(800);
				rec.InsertIndexMark();
				rec.RecordVerbalComment();
				Thread.Sleep(200);
				((Button)rec.Controls[0].Controls["Finished"]).PerformClick();
				Assert.Null(d.Area.FileEvent.RecordingWindow);

				string path = Path.Combine(Tray('A'), "DICT0001.dss");
				Assert.InRange(DssAudio.Read(path).Seconds, 0.9, 2);
				DictationReference job = FileOperation.GetJobData(path);
				Assert.Equal(DictationStatus.Finish, job.DictationStatus);
				Assert.Single(job.IndexMarks);
				Assert.Equal(job.IndexMarks, job.VerbalComments);

				Show(d, FolderType.Level_1);
				d.SelectRows("DICT0001.dss");
				d.Area.PlayEvent.PlayStop();
				d.Area.PlayEvent.PlayButtonEventOperation.Stop();
				d.Area.PlayEvent.PlayButtonEventOperation.JumpToTop();
				Assert.True(d.Area.PlayEvent.NextVerbalCommentCheck());
				d.Area.PlayEvent.NextVerbalComment();
				Assert.Equal(job.VerbalComments[0], d.Area.PlayEvent.PlayButtonEventOperation.Player.Position, 3);
			}
		}

		// File > Edit dictation records on at the end of the selected dictation and keeps its job data.
		[Fact]
		public void EditDictationAppendsToTheSelectedDictation()
		{
			string path = DictationFilesFixture.MakeDictation(work, "e.dss", 1);
			FileOperation.SetDictationToPath(path, new DictationReference { AuthorID = "SMITH" });
			using (Desk d = Open("e.dss"))
			{
				Assert.True(d.Area.FileEvent.EditDictationCheck());
				d.Area.FileEvent.EditDictation();
				RecordingWindow rec = d.Area.FileEvent.RecordingWindow;
				rec.Record();
				Thread.Sleep(300);
				rec.Save(DictationStatus.None);
				Assert.InRange(DssAudio.Read(path).Seconds, 1.2, 2.5);
				Assert.Equal("SMITH", FileOperation.GetJobData(path).AuthorID);
			}
		}

		// Tools > Select speaker: the recorder's speaker only while a recorder is connected; the button switches.
		[Fact]
		public void SelectSpeakerSwitchesBetweenPcAndRecorder()
		{
			using (Desk d = Open())
			{
				ToolsEventOperation tools = d.Area.ToolsEvent;
				tools.SelectSpeaker(DeviceType.Minoza);
				Assert.Equal(DeviceType.PC, tools.SelectSpearkerCheck());
				Recorder("DS-9500");
				tools.SelectSpeaker(DeviceType.Minoza);
				Assert.Equal(DeviceType.Minoza, tools.SelectSpearkerCheck());
				Assert.Equal("DS-9500", d.Area.PlayEvent.PlayButtonEventOperation.Player.SpeakerDevice);
				tools.SelectSpeaker(DeviceType.All);
				Assert.Equal(DeviceType.PC, tools.SelectSpearkerCheck());
			}
		}

		// A recorder connected is detected; Device > Download folder A, download all and upload selected between the
		// recorder and folders A-G.
		[Fact]
		public void RecorderIsDetectedAndDownloadsAndUploads()
		{
			using (Desk d = Open())
			{
				DeviceEventOperation dev = d.Area.DeviceEvent;
				Assert.False(dev.DownloadAllCheck());
				bool added = false;
				d.Area.AddDevice += delegate { added = true; };
				string rec = Recorder("DS-9500");
				Pump(() => added, 5000);
				Assert.True(added);
				Assert.Equal("DS-9500", d.Area.DeviceTreeObj.Tree.Nodes[0].Text);
				DictationFilesFixture.MakeDictation(Path.Combine(rec, "Internal", "A"), "x.dss", 1);
				DictationFilesFixture.MakeDictation(Path.Combine(rec, "Internal", "C"), "y.ds2", 1);
				Assert.True(dev.DownloadFolderCheck(FolderType.Level_1));
				dev.DownloadFolder(FolderType.Level_1);
				Assert.True(File.Exists(Path.Combine(Tray('A'), "x.dss")));
				Assert.False(File.Exists(Path.Combine(Tray('C'), "y.ds2")));
				dev.DownloadAll();
				Assert.True(File.Exists(Path.Combine(Tray('C'), "y.ds2")));

				DictationFilesFixture.MakeDictation(Tray('B'), "up.dss", 1);
				Show(d, FolderType.Level_2);
				d.SelectRows("up.dss");
				Assert.True(dev.UploadSelectedFilesCheck(null));
				dev.UploadFiles();
				Assert.True(File.Exists(Path.Combine(rec, "Internal", "B", "up.dss")));
			}
		}

		// Device > Change mode, change storage (only with a card in), sync date/time and device settings.
		[Fact]
		public void DeviceModeStorageClockAndSettings()
		{
			using (Desk d = Open())
			{
				DeviceEventOperation dev = d.Area.DeviceEvent;
				string rec = Recorder("DS-9500");
				DSS.DeviceOperation.Device device = DSS.DeviceOperation.DeviceController.GetInstance().Devices[0];
				Assert.False(dev.ChangeStorageMediaCheck());
				Directory.CreateDirectory(Path.Combine(rec, "SD"));
				dev.ChangeStorage();
				Assert.Equal("SD", device.Storage);
				DictationFilesFixture.MakeDictation(Path.Combine(rec, "SD", "D"), "card.dss", 1);
				dev.DownloadFolder(FolderType.Level_4);
				Assert.True(File.Exists(Path.Combine(Tray('D'), "card.dss")));

				dev.ChangeDevice();
				Assert.Equal(DSS.DeviceOperation.Device.StorageMode, device.Mode);

				device.DateTime = DateTime.Now.AddDays(-3);
				dev.Synchronize();
				Assert.InRange((device.DateTime - DateTime.Now).TotalSeconds, -2, 2);

				d.Answer(form =>
				{
					DataGridView grid = (DataGridView)form.Controls[0];
					foreach (DataGridViewRow row in grid.Rows)
					{
						if ((string)row.Cells[0].Value == "Storage") row.Cells[1].Value = "Internal";
					}
					form.DialogResult = DialogResult.OK;
				});
				dev.Deviceset();
				Assert.Equal("Internal", device.Storage);
			}
		}

		// Next/previous index mark and verbal comment with none ahead or behind, and delete index mark with none at the
		// position (a key pressed while the menu's state is stale) leave the position and the marks; an index mark is not
		// set while no dictation is open.
		[Fact]
		public void MarkCommandsWithNoMarkOrNoDictationDoNothing()
		{
			DictationFilesFixture.MakeDictation(work, "n.dss", 4);
			using (Desk d = Open())
			{
				PlayEventOperation play = d.Area.PlayEvent;
				play.InsertIndexMark();
				Assert.Empty(play.PlayButtonEventOperation.IndexMarks);
				d.SelectRows("n.dss");
				play.PlayStop(); play.PlayStop();
				play.PlayButtonEventOperation.Player.Position = 2;
				play.NextIndexMark(); play.PreviousIndexMark(); play.NextVerbalComment(); play.PreviousVerbalComment();
				Assert.Equal(2, play.PlayButtonEventOperation.Player.Position, 3);
				play.PlayButtonEventOperation.Player.Position = 1;
				play.InsertIndexMark();
				play.PlayButtonEventOperation.Player.Position = 3;
				play.DeleteIndexMark();
				Assert.Single(play.PlayButtonEventOperation.IndexMarks);
			}
		}

		// Instruction comment mode plays only the verbal comments, each up to the next mark, one after the other.
		[Fact]
		public void InstructionModePlaysOnlyTheVerbalComments()
		{
			string path = DictationFilesFixture.MakeDictation(work, "c.dss", 4);
			FileOperation.SetDictationToPath(path, new DictationReference { IndexMarks = new[] { 1.8, 3.6 }, VerbalComments = new[] { 1.0, 3.0 } });
			using (Desk d = Open("c.dss"))
			{
				PlayEventOperation play = d.Area.PlayEvent;
				DictationPlayer player = play.PlayButtonEventOperation.Player;
				play.PlayStop(); play.PlayStop();
				play.DictationInstructionCommentMode();
				Assert.Equal(1, player.Position, 3);
				play.PlayStop();
				List<double> heard = new List<double>();
				Pump(() => { heard.Add(player.Position); return player.Position >= 3.6; }, 5000);
				Pump(() => false, 400);
				Assert.Equal(PlayerState.PlayStop, play.PlayButtonEventOperation.State);
				Assert.Equal(3.6, player.Position, 3);
				Assert.Contains(heard, at => at > 3 && at < 3.6);
				Assert.DoesNotContain(heard, at => at < 1 || (at > 1.8 && at < 3));
			}
		}

		// The recording window counts the length while recording and shows all its buttons.
		[Fact]
		public void RecordingWindowCountsWhileRecordingAndShowsAllButtons()
		{
			using (Desk d = Open())
			{
				d.Area.FileEvent.NewDictation();
				RecordingWindow rec = d.Area.FileEvent.RecordingWindow;
				Control panel = rec.Controls[0];
				rec.Font = new System.Drawing.Font(rec.Font.FontFamily, 14);
				rec.Record();
				Pump(() => false, 1300);
				Assert.Equal("00:00:01", panel.Controls[0].Text);
				foreach (Control button in panel.Controls)
				{
					Assert.True(rec.ClientRectangle.Contains(rec.RectangleToClient(button.RectangleToScreen(button.ClientRectangle))), button.Text);
				}
				rec.Close();
			}
		}

		// Each recorder has its folders A-G (of the card while it is in use) in the device tree; choosing one lists its
		// dictations, and Device > Download selected files copies the chosen ones into the download tray folder of that letter.
		[Fact]
		public void RecorderFoldersListTheirDictationsForDownload()
		{
			string rec = Recorder("DS-9500");
			DictationFilesFixture.MakeDictation(Path.Combine(rec, "Internal", "B"), "x.dss", 1);
			DictationFilesFixture.MakeDictation(Path.Combine(rec, "Internal", "B"), "y.dss", 1);
			DictationFilesFixture.MakeDictation(Path.Combine(rec, "SD", "B"), "card.dss", 1);
			using (Desk d = Open())
			{
				DeviceEventOperation dev = d.Area.DeviceEvent;
				TreeNode device = d.Area.DeviceTreeObj.Tree.Nodes[0];
				Assert.Equal(7, device.Nodes.Count);
				d.Area.DeviceTreeObj.Tree.SelectedNode = device.Nodes[1];
				Assert.Equal(new[] { "x.dss", "y.dss" }, d.Names());
				Assert.False(dev.DownloadSelectedFilesCheck());
				d.SelectRows("y.dss");
				Assert.True(dev.DownloadSelectedFilesCheck());
				dev.DownloadSelectedFiles();
				Assert.True(File.Exists(Path.Combine(Tray('B'), "y.dss")));
				Assert.False(File.Exists(Path.Combine(Tray('B'), "x.dss")));
				dev.ChangeStorage();
				Assert.Equal(new[] { "card.dss" }, d.Names());
				d.Select(fx.Folders[0]);
				Assert.Equal("DS-9500", d.Area.DeviceTreeObj.Tree.SelectedNode.Text);
				Assert.Empty(d.Names());
			}
		}

		// A request made on a recorder (its buttons) raises the work area's event for it, once; editing is asked for only
		// while a dictation can be edited.
		[Fact]
		public void RecorderRequestsRaiseTheirEvents()
		{
			DSS.DeviceOperation.Device first = new DSS.DeviceOperation.Device("DS-9500", Recorder("DS-9500"));
			DSS.DeviceOperation.Device second = new DSS.DeviceOperation.Device("DS-9600", Recorder("DS-9600"));
			using (Desk d = Open())
			{
				List<string> raised = new List<string>();
				d.Area.DownloadAllEvent += delegate { raised.Add("DownloadAll"); };
				d.Area.EditDictationEvent += delegate { raised.Add("EditDictation"); };
				first.SetSetting("Request", "DownloadAll");
				second.SetSetting("Request", "EditDictation");
				Pump(() => second.GetSetting("Request") == "", 3000);
				Assert.Equal(new[] { "DownloadAll" }, raised);
				Assert.Equal("", first.GetSetting("Request"));
			}
		}
	}
}
