using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DSS.DeviceOperation;
using DSS.DictationLib;
using DSS.FileOperationLib;
using DSS.PlayerLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Playback buttons (player state, noise cancellation, index marks, speakers).
	/// </summary>
	public class PlayButtonEventOperation
	{
		/// <summary>
		/// Settings shown on the playback buttons.
		/// </summary>
		public class PlayButtonInterface
		{
			/// <summary>
			/// Noise cancellation level 0-3.
			/// </summary>
			public int NoiseValue { get; set; }
		}

		/// <summary>
		/// A dictation holds at most this many index marks.
		/// </summary>
		public const int MaxIndexMarks = 32;

		/// <summary>
		/// An index mark this near (seconds) to the position stands at the position.
		/// </summary>
		public const double IndexMarkRange = 0.5;

		public event EventHandler InformationWindow_Closed;
		public event EventHandler UpdateInstructionCommentPlay;
		public event EventHandler UpdateStateWrapper;

		private DeviceType speakerType = DeviceType.PC;

		public PlayButtonEventOperation()
		{
			ButtonInterface = new PlayButtonInterface();
			Player = new DictationPlayer();
			IndexMarks = new List<double>();
			VerbalComments = new List<double>();
		}

		public PlayButtonInterface ButtonInterface { get; private set; }

		/// <summary>
		/// Window message: run the shortcut key given in WParam.
		/// </summary>
		public int ExcuteShortCutMessage { get { return 0x8000 + 0x106; } }

		/// <summary>
		/// Control that owns the playback windows.
		/// </summary>
		public Control ParentControl { get; set; }

		/// <summary>
		/// The player of the open dictation.
		/// </summary>
		public DictationPlayer Player { get; private set; }

		/// <summary>
		/// Index marks of the open dictation (seconds, in order).
		/// </summary>
		public List<double> IndexMarks { get; private set; }

		/// <summary>
		/// Starts of the verbal comments of the open dictation (seconds, in order).
		/// </summary>
		public List<double> VerbalComments { get; private set; }

		/// <summary>
		/// Only the verbal (instruction) comments are played.
		/// </summary>
		public bool InstructionCommentMode { get; private set; }

		public PlayerState State
		{
			get { return Player.IsPlaying ? PlayerState.StreamPlaying : PlayerState.PlayStop; }
		}

		/// <summary>
		/// Speaker the sound goes to: the PC's or the recorder's (Minoza).
		/// </summary>
		public DeviceType SpeakerType
		{
			get { return speakerType; }
		}

		/// <summary>
		/// Opens a dictation with its index marks and verbal comments.
		/// </summary>
		public void OpenDictation(string path)
		{
			Player.Open(path);
			DictationReference dictation = FileOperation.GetJobData(path);
			IndexMarks.Clear();
			VerbalComments.Clear();
			if (dictation.IndexMarks != null)
			{
				IndexMarks.AddRange(dictation.IndexMarks);
			}
			if (dictation.VerbalComments != null)
			{
				VerbalComments.AddRange(dictation.VerbalComments);
			}
			InstructionCommentMode = false;
		}

		/// <summary>
		/// Keeps the index marks in the job data of the open dictation.
		/// </summary>
		private void SaveIndexMarks()
		{
			DictationReference dictation = FileOperation.GetJobData(Player.FilePath);
			IndexMarks.Sort();
			dictation.IndexMarks = IndexMarks.ToArray();
			FileOperation.SetDictationToPath(Player.FilePath, dictation);
		}

		private int FindIndexMark(double position)
		{
			return IndexMarks.FindIndex(delegate(double mark) { return Math.Abs(mark - position) < IndexMarkRange; });
		}

		public void GetSpeakerDevices(ref string[] devices, DeviceType type)
		{
			List<string> names = new List<string>();
			if (type != DeviceType.Minoza)
			{
				names.AddRange(AudioUtilities.GetSpeakerDevices());
			}
			if (type != DeviceType.PC)
			{
				foreach (Device device in DeviceController.GetInstance().Devices)
				{
					names.Add(device.Name);
				}
			}
			devices = names.ToArray();
		}

		/// <summary>
		/// Sends the sound to the PC's speaker or the recorder's; All switches to the other one.
		/// </summary>
		public void SelectSpeaker(DeviceType type)
		{
			if (type == DeviceType.All)
			{
				type = speakerType == DeviceType.PC ? DeviceType.Minoza : DeviceType.PC;
			}
			string[] devices = null;
			GetSpeakerDevices(ref devices, type);
			if (devices.Length == 0)
			{
				return;
			}
			speakerType = type;
			Player.SpeakerDevice = devices[0];
		}

		public void HotkeyNoiseCancellation()
		{
			NoiseCancellation((NCParam)((ButtonInterface.NoiseValue + 1) % (DictationPlayer.MaxNoiseLevel + 1)));
		}

		public bool IsExecuteAddIndexMark()
		{
			return Player.FilePath != null && IndexMarks.Count < MaxIndexMarks && FindIndexMark(Player.Position) < 0;
		}

		public bool IsExecuteRemoveIndexMark()
		{
			return Player.FilePath != null && FindIndexMark(Player.Position) >= 0;
		}

		/// <summary>
		/// Sets an index mark at the position; with no dictation open, or where a mark can't be set, nothing is done.
		/// </summary>
		public void AddIndexMark()
		{
			if (!IsExecuteAddIndexMark())
			{
				return;
			}
			IndexMarks.Add(Player.Position);
			SaveIndexMarks();
		}

		public void RemoveIndexMark()
		{
			if (!IsExecuteRemoveIndexMark())
			{
				return;
			}
			IndexMarks.RemoveAt(FindIndexMark(Player.Position));
			SaveIndexMarks();
		}

		/// <summary>
		/// Shows the index marks of the open dictation in a window; its closing is told by InformationWindow_Closed.
		/// </summary>
		public Form ShowIndexMarks()
		{
			Form window = new Form();
			window.Text = "Index marks - " + System.IO.Path.GetFileName(Player.FilePath);
			ListBox list = new ListBox();
			list.Dock = DockStyle.Fill;
			for (int i = 0; i < IndexMarks.Count; i++)
			{
				list.Items.Add(string.Format("{0}\t{1}", i + 1, TimeSpan.FromSeconds(Math.Round(IndexMarks[i]))));
			}
			window.Controls.Add(list);
			window.FormClosed += delegate
			{
				if (InformationWindow_Closed != null)
				{
					InformationWindow_Closed(this, EventArgs.Empty);
				}
			};
			if (ParentControl != null)
			{
				window.Owner = ParentControl.FindForm();
			}
			window.Show();
			return window;
		}

		/// <summary>
		/// Switches the instruction comment mode on or off; on, playback goes to the first verbal comment.
		/// </summary>
		public void SwitchInstructionCommentMode()
		{
			InstructionCommentMode = !InstructionCommentMode;
			if (InstructionCommentMode && VerbalComments.Count > 0)
			{
				Player.Position = VerbalComments[0];
			}
			if (UpdateInstructionCommentPlay != null)
			{
				UpdateInstructionCommentPlay(this, EventArgs.Empty);
			}
		}

		public void JumpToEnd()
		{
			Player.Position = Player.Length;
		}

		public void JumpToTop()
		{
			Player.Position = 0;
		}

		public void NoiseCancellation(NCParam level)
		{
			ButtonInterface.NoiseValue = (int)level;
			Player.NoiseLevel = (int)level;
		}

		/// <summary>
		/// Tells that the player started or stopped.
		/// </summary>
		public void UpdateState()
		{
			if (UpdateStateWrapper != null)
			{
				UpdateStateWrapper(this, EventArgs.Empty);
			}
		}

		public void Stop()
		{
			Player.Stop();
			UpdateState();
		}
	}
}
