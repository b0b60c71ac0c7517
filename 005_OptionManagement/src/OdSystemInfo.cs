/*
 * Holds system settings. The install mode and debug log are fixed at construction, while the OLE,
 * language, repository and path values can be changed later.
 */
namespace OptionManagement
{
	#region ODクラス群 (OptionData辺りから流用)
	/// <summary>
	/// OdSystemInfoクラス
	/// システム設定情報を格納するクラス
	/// </summary>
	public class OdSystemInfo : OptionData
	{
		private uint uiInstallMode_;
		private uint uiOLE_;
		private uint uiDebugLog_;
		private string strLanguage_;
		private string strRepository_;
		private string strPath_;

		/// <summary>
		/// No setter: this property and uiDebugLog keep the values passed to the constructor.
		/// </summary>
		public uint uiInstallMode
		{
			get { return uiInstallMode_; }
		}

		public uint uiOLE
		{
			get { return uiOLE_; }
			set { uiOLE_ = value; }
		}

		public uint uiDebugLog
		{
			get { return uiDebugLog_; }
		}

		public string strLanguage
		{
			get { return strLanguage_; }
			set { strLanguage_ = value; }
		}

		public string strRepository
		{
			get { return strRepository_; }
			set { strRepository_ = value; }
		}

		public string strPath
		{
			get { return strPath_; }
			set { strPath_ = value; }
		}

		/// <summary>
		/// OdSystemInfoクラスのコンストラクタ
		/// </summary>
		public OdSystemInfo(uint uiMode, uint uiDbg)
		{
			uiInstallMode_ = uiMode;
			uiDebugLog_ = uiDbg;
		}
	}

	#endregion


}
