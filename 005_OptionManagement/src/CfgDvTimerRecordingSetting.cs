/*
 * Holds one timer recording entry as plain in-memory values with no XML binding, validation or
 * conversion: the date and the start and stop times stay as the strings given, unset numbers are 0
 * and unset strings are null.
 */
namespace OptionManagement
{
	/// <summary>
	/// Class for CfgDvTimerRecordingSetting.
	/// </summary>
	public class CfgDvTimerRecordingSetting
	{
		/// <summary>
		/// Each field backs the property of the same name without the leading underscore. Setters
		/// store the value as given, so any range rules are left to callers.
		/// </summary>
		private uint _uiNo;
		private uint _uiTimerRecordingOnOff;
		private uint _uiSchedule;
		private string _strDate;
		private string _strStartTime;
		private string _strStopTime;
		private uint _uiSaveFolder;
		private uint _uiDSSRecordingMode;
		private uint _uiWMARecordingMode;
		private uint _uiMicrophoneSensitivity;

		public uint uiNo
		{
			get { return _uiNo; }
			set { _uiNo = value; }
		}
		public uint uiTimerRecordingOnOff
		{
			get { return _uiTimerRecordingOnOff; }
			set { _uiTimerRecordingOnOff = value; }
		}
		public uint uiSchedule
		{
			get { return _uiSchedule; }
			set { _uiSchedule = value; }
		}
		public string strDate
		{
			get { return _strDate; }
			set { _strDate = value; }
		}
		public string strStartTime
		{
			get { return _strStartTime; }
			set { _strStartTime = value; }
		}
		public string strStopTime
		{
			get { return _strStopTime; }
			set { _strStopTime = value; }
		}
		public uint uiSaveFolder
		{
			get { return _uiSaveFolder; }
			set { _uiSaveFolder = value; }
		}
		public uint uiDSSRecordingMode
		{
			get { return _uiDSSRecordingMode; }
			set { _uiDSSRecordingMode = value; }
		}
		public uint uiWMARecordingMode
		{
			get { return _uiWMARecordingMode; }
			set { _uiWMARecordingMode = value; }
		}

		public uint uiMicrophoneSensitivity
		{
			get { return _uiMicrophoneSensitivity; }
			set { _uiMicrophoneSensitivity = value; }
		}

		/// <summary>
		/// Leaves every field at its default.
		/// </summary>
		public CfgDvTimerRecordingSetting()
		{
		}
	}
}
