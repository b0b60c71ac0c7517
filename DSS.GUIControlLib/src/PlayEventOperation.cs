using System;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Play menu commands on the selected dictation.
	/// Its commands arrive with issue 13 (playback); until then each check answers that the command can't run and each command throws.
	/// </summary>
	public class PlayEventOperation : EventOperation
	{
		public delegate void resetCommandCheck();
		public event resetCommandCheck resetCheck;
		public ControlPanel ControlPanel { get; set; }
		public bool IntroScanFlag { get; set; }
		public PlayButtonEventOperation PlayButtonEventOperation { get; private set; }

		public PlayEventOperation(WorkArea workArea)
			: base(workArea)
		{
			PlayButtonEventOperation = new PlayButtonEventOperation();
		}

		public bool DeleteIndexMarkCheck()
		{
			return false;
		}

		public bool DictationInstructionCheck()
		{
			return false;
		}

		public bool FastForwardCheck()
		{
			return false;
		}

		public bool InsertIndexMarkCheck()
		{
			return false;
		}

		public bool IntroScanCheck()
		{
			return false;
		}

		public bool NextIndexMarkCheck()
		{
			return false;
		}

		public bool NextVerbalCommentCheck()
		{
			return false;
		}

		public bool NoiseDownCheck()
		{
			return false;
		}

		public bool NoiseUpCheck()
		{
			return false;
		}

		public bool PlayStopCheck()
		{
			return false;
		}

		public bool PreviousIndexMarkCheck()
		{
			return false;
		}

		public bool PreviousVerbalCommentCheck()
		{
			return false;
		}

		public bool RewindCheck()
		{
			return false;
		}

		public bool SpeedDownCheck()
		{
			return false;
		}

		public bool SpeedUpCheck()
		{
			return false;
		}

		public bool ToneDownCheck()
		{
			return false;
		}

		public bool ToneUpCheck()
		{
			return false;
		}

		public bool ViewAllIndexMarkCheck()
		{
			return false;
		}

		public bool VolumeDownCheck()
		{
			return false;
		}

		public bool VolumeUpCheck()
		{
			return false;
		}

		public void DeleteIndexMark()
		{
			throw new NotImplementedException("DeleteIndexMark: issue 13 (playback)");
		}

		public void DictationInstructionCommentMode()
		{
			throw new NotImplementedException("DictationInstructionCommentMode: issue 13 (playback)");
		}

		public void FastForward()
		{
			throw new NotImplementedException("FastForward: issue 13 (playback)");
		}

		public void InsertIndexMark()
		{
			throw new NotImplementedException("InsertIndexMark: issue 13 (playback)");
		}

		public void IntroScan()
		{
			throw new NotImplementedException("IntroScan: issue 13 (playback)");
		}

		public void NextIndexMark()
		{
			throw new NotImplementedException("NextIndexMark: issue 13 (playback)");
		}

		public void NextVerbalComment()
		{
			throw new NotImplementedException("NextVerbalComment: issue 13 (playback)");
		}

		public void PlayStop()
		{
			throw new NotImplementedException("PlayStop: issue 13 (playback)");
		}

		public void PreviousIndexMark()
		{
			throw new NotImplementedException("PreviousIndexMark: issue 13 (playback)");
		}

		public void PreviousVerbalComment()
		{
			throw new NotImplementedException("PreviousVerbalComment: issue 13 (playback)");
		}

		public void Rewind()
		{
			throw new NotImplementedException("Rewind: issue 13 (playback)");
		}

		public void SpeedDown()
		{
			throw new NotImplementedException("SpeedDown: issue 13 (playback)");
		}

		public void SpeedUp()
		{
			throw new NotImplementedException("SpeedUp: issue 13 (playback)");
		}

		public void ToneDown()
		{
			throw new NotImplementedException("ToneDown: issue 13 (playback)");
		}

		public void ToneUp()
		{
			throw new NotImplementedException("ToneUp: issue 13 (playback)");
		}

		public void ViewAllIndexMark()
		{
			throw new NotImplementedException("ViewAllIndexMark: issue 13 (playback)");
		}

		public void VolumeDown()
		{
			throw new NotImplementedException("VolumeDown: issue 13 (playback)");
		}

		public void VolumeUp()
		{
			throw new NotImplementedException("VolumeUp: issue 13 (playback)");
		}
	}
}
