namespace OptionManagement
{
	/// <summary>
	/// ボタン設定オブジェクト
	/// </summary>
	public class CfgDvBtnCommand {
		uint _uiF1;			// 機能キー
		uint _uiF2;			// 機能ボタンリスト
		uint _uiF3;			// 特殊ボタンリスト

		// ----------------------------------
		// プロパティ
		// ----------------------------------
		/// <summary>
		/// 機能キー
		/// </summary>
		public uint uiF1 {
			get { return _uiF1; }
			set { _uiF1 = value; }
		}
		/// <summary>
		/// 機能ボタンリスト
		/// </summary>
		public uint uiF2 {
			get { return _uiF2; }
			set { _uiF2 = value; }
		}
		/// <summary>
		/// 特殊ボタンリスト
		/// </summary>
		public uint uiF3 {
			get { return _uiF3; }
			set { _uiF3 = value; }
		}
	}

}
