/*
 * Holds one alarm entry as plain data: a number, on/off flag, schedule, date and time strings,
 * pattern, sound, folder number, file name and volume, each kept in a private field behind a
 * get/set property that does no checking.
 */
using System;

namespace OptionManagement
{
	public class CfgDvAlarmSetting
	{
		/// <summary>
		/// The numeric fields start at zero, while the three string fields have no initializer and
		/// so stay null until they are set.
		/// </summary>
		private UInt32  _uiNo				= 0x00000000;
		private UInt32  _uiAlarmOnOff		= 0x00000000;
		private UInt32  _uiSchedule			= 0x00000000;
		
		private string	_strDate;
		private string	_strTime;

		private UInt32  _uiPattern			= 0x00000000;
		private UInt32  _uiSound			= 0x00000000;
		private UInt32  _uiFolderNo			= 0x00000000;
		private string	_strFile;
		private UInt32  _uiVolume			= 0x00000000;
		
		public  UInt32 uiNo{
			get{ return _uiNo;}
			set{ _uiNo = value;}
		}
		public  UInt32 uiAlarmOnOff{
			get{ return _uiAlarmOnOff;}
			set{ _uiAlarmOnOff = value;}
		}
		public  UInt32 uiSchedule{
			get{ return _uiSchedule;}
			set{ _uiSchedule = value;}
		}
		public  string strDate{
			get{ return _strDate;}
			set{ _strDate = value;}
		}
		public  string strTime{
			get{ return _strTime;}
			set{ _strTime = value;}
		}
		public  UInt32 uiVolume{
			get{ return _uiVolume;}
			set{ _uiVolume = value;}
		}
		public  UInt32 uiPattern{
			get{ return _uiPattern;}
			set{ _uiPattern = value;}
		}
		public  UInt32 uiSound{
			get{ return _uiSound;}
			set{ _uiSound = value;}
		}
		public  UInt32 uiFolderNo{
			get{ return _uiFolderNo;}
			set{ _uiFolderNo = value;}
		}
		public  string strFile{
			get{ return _strFile;}
			set{ _strFile = value;}
		}
	}
}
