namespace OptionManagement
{
	/// <summary>
	/// オプションチェック(WFデバイスID設定)：詳細情報格納クラス
	/// </summary>
	public class CfgDvId
	{
		private uint _uiIdEnable = 0;
		private string _strId;

		/// <summary>
		/// 使用フラグ
		/// </summary>
		public uint uiIdEnable
		{
			get { return ( _uiIdEnable ); }
			set { _uiIdEnable = value; }
		}

		/// <summary>
		/// 文字列
		/// </summary>
		public string strId
		{
			get { return ( _strId ); }
			set { _strId = value; }
		}
	}

}
