using System;
using System.Windows.Forms;
using DSS.PlayerLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Playback buttons (player state, noise cancellation, index marks, speakers).
	/// Playback arrives with issue 13; until then the player stays stopped and each command throws.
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

		public event EventHandler InformationWindow_Closed;
		public event EventHandler UpdateInstructionCommentPlay;
		public event EventHandler UpdateStateWrapper;

		public PlayButtonEventOperation()
		{
			ButtonInterface = new PlayButtonInterface();
			State = PlayerState.PlayStop;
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

		public PlayerState State { get; private set; }

		public void GetSpeakerDevices(ref string[] devices, DeviceType type)
		{
			throw new NotImplementedException("speaker devices: issue 13");
		}

		public void HotkeyNoiseCancellation()
		{
			throw new NotImplementedException("noise cancellation: issue 13");
		}

		public bool IsExecuteAddIndexMark()
		{
			return false;
		}

		public bool IsExecuteRemoveIndexMark()
		{
			return false;
		}

		public void JumpToEnd()
		{
			throw new NotImplementedException("JumpToEnd: issue 13");
		}

		public void JumpToTop()
		{
			throw new NotImplementedException("JumpToTop: issue 13");
		}

		public void NoiseCancellation(NCParam level)
		{
			throw new NotImplementedException("noise cancellation: issue 13");
		}

		public void Stop()
		{
			throw new NotImplementedException("Stop: issue 13");
		}
	}
}
