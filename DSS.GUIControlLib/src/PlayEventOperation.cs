using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DSS.FileOperationLib;
using DSS.PlayerLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Play menu commands on the selected dictation.
	/// </summary>
	public class PlayEventOperation : EventOperation
	{
		/// <summary>
		/// Fast forward and rewind move the position by this many seconds.
		/// </summary>
		public const double SkipSeconds = 3;

		/// <summary>
		/// Intro scan plays this many seconds of each dictation.
		/// </summary>
		public const double IntroScanSeconds = 3;

		public delegate void resetCommandCheck();
		public event resetCommandCheck resetCheck;
		public ControlPanel ControlPanel { get; set; }
		public bool IntroScanFlag { get; set; }
		public PlayButtonEventOperation PlayButtonEventOperation { get; private set; }

		private readonly Timer introScanTimer = new Timer();
		private readonly Timer commentTimer = new Timer();
		private double commentEnd;

		public PlayEventOperation(WorkArea workArea)
			: base(workArea)
		{
			PlayButtonEventOperation = new PlayButtonEventOperation();
			introScanTimer.Interval = 200;
			introScanTimer.Tick += delegate { IntroScanNext(); };
			commentTimer.Interval = 200;
			commentTimer.Tick += delegate { CommentNext(); };
		}

		private DictationPlayer Player
		{
			get { return PlayButtonEventOperation.Player; }
		}

		/// <summary>
		/// The dictation the commands play: the one selected in the list, or else the open one.
		/// </summary>
		private string TargetDictation
		{
			get
			{
				List<string> selected = WorkArea.GetSelectedDictations();
				if (selected.Count == 1 && !FileOperation.IsEncrypted(selected[0]))
				{
					return selected[0];
				}
				return Player.FilePath;
			}
		}

		/// <summary>
		/// Opens the dictation to play when it is not the open one; false when there is none.
		/// </summary>
		private bool OpenTarget()
		{
			string path = TargetDictation;
			if (path == null)
			{
				return false;
			}
			if (path != Player.FilePath)
			{
				PlayButtonEventOperation.OpenDictation(path);
			}
			return true;
		}

		private void CommandDone()
		{
			PlayButtonEventOperation.UpdateState();
			if (resetCheck != null)
			{
				resetCheck();
			}
		}

		private bool IsOpen
		{
			get { return Player.FilePath != null; }
		}

		private static double? Next(List<double> marks, double position)
		{
			foreach (double mark in marks)
			{
				if (mark > position + PlayButtonEventOperation.IndexMarkRange)
				{
					return mark;
				}
			}
			return null;
		}

		private static double? Previous(List<double> marks, double position)
		{
			for (int i = marks.Count - 1; i >= 0; i--)
			{
				if (marks[i] < position - PlayButtonEventOperation.IndexMarkRange)
				{
					return marks[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Moves to the mark found; with none (none ahead or behind) the position stays.
		/// </summary>
		private void MoveTo(double? mark)
		{
			if (mark.HasValue)
			{
				Player.Position = mark.Value;
			}
			CommandDone();
		}

		public bool DeleteIndexMarkCheck()
		{
			return PlayButtonEventOperation.IsExecuteRemoveIndexMark();
		}

		public bool DictationInstructionCheck()
		{
			return IsOpen && PlayButtonEventOperation.VerbalComments.Count > 0;
		}

		public bool FastForwardCheck()
		{
			return IsOpen && Player.Position < Player.Length;
		}

		public bool InsertIndexMarkCheck()
		{
			return PlayButtonEventOperation.IsExecuteAddIndexMark();
		}

		public bool IntroScanCheck()
		{
			return IntroScanFlag || WorkArea.ContentsListsGridlines.Grid.Rows.Count > 0;
		}

		public bool NextIndexMarkCheck()
		{
			return IsOpen && Next(PlayButtonEventOperation.IndexMarks, Player.Position).HasValue;
		}

		public bool NextVerbalCommentCheck()
		{
			return IsOpen && Next(PlayButtonEventOperation.VerbalComments, Player.Position).HasValue;
		}

		public bool NoiseDownCheck()
		{
			return PlayButtonEventOperation.ButtonInterface.NoiseValue > 0;
		}

		public bool NoiseUpCheck()
		{
			return PlayButtonEventOperation.ButtonInterface.NoiseValue < DictationPlayer.MaxNoiseLevel;
		}

		public bool PlayStopCheck()
		{
			return TargetDictation != null;
		}

		public bool PreviousIndexMarkCheck()
		{
			return IsOpen && Previous(PlayButtonEventOperation.IndexMarks, Player.Position).HasValue;
		}

		public bool PreviousVerbalCommentCheck()
		{
			return IsOpen && Previous(PlayButtonEventOperation.VerbalComments, Player.Position).HasValue;
		}

		public bool RewindCheck()
		{
			return IsOpen && Player.Position > 0;
		}

		public bool SpeedDownCheck()
		{
			return Player.Speed > -DictationPlayer.MaxSpeed;
		}

		public bool SpeedUpCheck()
		{
			return Player.Speed < DictationPlayer.MaxSpeed;
		}

		public bool ToneDownCheck()
		{
			return Player.Tone > -DictationPlayer.MaxTone;
		}

		public bool ToneUpCheck()
		{
			return Player.Tone < DictationPlayer.MaxTone;
		}

		public bool ViewAllIndexMarkCheck()
		{
			return IsOpen && PlayButtonEventOperation.IndexMarks.Count > 0;
		}

		public bool VolumeDownCheck()
		{
			return Player.Volume > 0;
		}

		public bool VolumeUpCheck()
		{
			return Player.Volume < DictationPlayer.MaxVolume;
		}

		public void DeleteIndexMark()
		{
			PlayButtonEventOperation.RemoveIndexMark();
			CommandDone();
		}

		public void DictationInstructionCommentMode()
		{
			PlayButtonEventOperation.SwitchInstructionCommentMode();
			CommandDone();
		}

		public void FastForward()
		{
			Player.Position += SkipSeconds;
			CommandDone();
		}

		public void InsertIndexMark()
		{
			PlayButtonEventOperation.AddIndexMark();
			CommandDone();
		}

		/// <summary>
		/// Plays the first seconds of each dictation of the list, from the selected one on, selecting each in turn; a second call ends the scan.
		/// </summary>
		public void IntroScan()
		{
			if (IntroScanFlag)
			{
				EndIntroScan();
				return;
			}
			DataGridView grid = WorkArea.ContentsListsGridlines.Grid;
			int row = grid.CurrentRow == null ? 0 : grid.CurrentRow.Index;
			IntroScanFlag = true;
			PlayIntro(row);
		}

		private void PlayIntro(int row)
		{
			DataGridView grid = WorkArea.ContentsListsGridlines.Grid;
			for (; row < grid.Rows.Count; row++)
			{
				string path = grid.Rows[row].Tag as string;
				if (path == null || FileOperation.IsEncrypted(path))
				{
					continue;
				}
				grid.ClearSelection();
				grid.Rows[row].Selected = true;
				PlayButtonEventOperation.OpenDictation(path);
				Player.Play(IntroScanSeconds);
				introScanTimer.Start();
				CommandDone();
				return;
			}
			EndIntroScan();
		}

		/// <summary>
		/// When the intro of a dictation is played, goes on with the next one.
		/// </summary>
		public void IntroScanNext()
		{
			if (!IntroScanFlag || Player.IsPlaying)
			{
				return;
			}
			DataGridView grid = WorkArea.ContentsListsGridlines.Grid;
			int row = 0;
			for (int i = 0; i < grid.Rows.Count; i++)
			{
				if (string.Equals(grid.Rows[i].Tag as string, Player.FilePath))
				{
					row = i + 1;
				}
			}
			PlayIntro(row);
		}

		private void EndIntroScan()
		{
			introScanTimer.Stop();
			IntroScanFlag = false;
			Player.Stop();
			CommandDone();
		}

		public void NextIndexMark()
		{
			MoveTo(Next(PlayButtonEventOperation.IndexMarks, Player.Position));
		}

		public void NextVerbalComment()
		{
			MoveTo(Next(PlayButtonEventOperation.VerbalComments, Player.Position));
		}

		/// <summary>
		/// Plays the selected dictation from its position, or stops it when it plays; at the end it plays again from the top.
		/// In instruction comment mode only its verbal comments are played, one after the other.
		/// </summary>
		public void PlayStop()
		{
			if (Player.IsPlaying)
			{
				Player.Stop();
			}
			else if (OpenTarget())
			{
				if (Player.Position >= Player.Length)
				{
					Player.Position = 0;
				}
				if (!PlayButtonEventOperation.InstructionCommentMode)
				{
					Player.Play();
				}
				else
				{
					PlayComment();
				}
			}
			CommandDone();
		}

		/// <summary>
		/// Instruction comment mode: plays the verbal comment at or after the position up to its end (the next index mark or
		/// verbal comment, else the end of the dictation); false when none is left.
		/// </summary>
		private bool PlayComment()
		{
			List<double> marks = new List<double>(PlayButtonEventOperation.IndexMarks);
			marks.AddRange(PlayButtonEventOperation.VerbalComments);
			marks.Sort();
			foreach (double comment in PlayButtonEventOperation.VerbalComments)
			{
				commentEnd = Next(marks, comment) ?? Player.Length;
				if (Player.Position < commentEnd)
				{
					Player.Position = Math.Max(Player.Position, comment);
					Player.Play(commentEnd);
					commentTimer.Start();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A verbal comment played to its end: playback goes on with the next one (in instruction comment mode); stopped before its end, it stays stopped.
		/// </summary>
		private void CommentNext()
		{
			if (Player.IsPlaying)
			{
				return;
			}
			if (!PlayButtonEventOperation.InstructionCommentMode || Player.Position < commentEnd || !PlayComment())
			{
				commentTimer.Stop();
				CommandDone();
			}
		}

		public void PreviousIndexMark()
		{
			MoveTo(Previous(PlayButtonEventOperation.IndexMarks, Player.Position));
		}

		public void PreviousVerbalComment()
		{
			MoveTo(Previous(PlayButtonEventOperation.VerbalComments, Player.Position));
		}

		public void Rewind()
		{
			Player.Position -= SkipSeconds;
			CommandDone();
		}

		public void SpeedDown()
		{
			Player.Speed--;
			RestartAtSpeed();
		}

		public void SpeedUp()
		{
			Player.Speed++;
			RestartAtSpeed();
		}

		/// <summary>
		/// A playing dictation goes on at the new speed.
		/// </summary>
		private void RestartAtSpeed()
		{
			Player.Position = Player.Position;
			CommandDone();
		}

		public void ToneDown()
		{
			Player.Tone--;
			CommandDone();
		}

		public void ToneUp()
		{
			Player.Tone++;
			CommandDone();
		}

		public void ViewAllIndexMark()
		{
			PlayButtonEventOperation.ShowIndexMarks();
		}

		public void VolumeDown()
		{
			Player.Volume--;
			CommandDone();
		}

		public void VolumeUp()
		{
			Player.Volume++;
			CommandDone();
		}
	}
}
