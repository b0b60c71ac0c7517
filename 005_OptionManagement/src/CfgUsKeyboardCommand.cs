namespace OptionManagement
{
	/// <summary>
	/// キーボードコマンド要素クラス
	/// </summary>
	public class CfgUsKeyboardCommand
	{
		#region プロパティ
		/// <summary>
		/// 名称XMLツリーが参照するリソースID
		/// </summary>
		private uint _uiName	= 0;
		/// <summary>
		/// 名称XMLツリーが参照するリソースID
		/// </summary>
		public  uint uiName
		{
			get{ return _uiName; }
			set{ _uiName = value; }
		}
		/// <summary>
		/// 単打XMLツリーが参照するリソースID
		/// </summary>
		private uint _uiStorake	= 0;
		/// <summary>
		/// 単打XMLツリーが参照するリソースID
		/// </summary>
		public  uint uiStorake
		{
			get{ return _uiStorake; }
			set{ _uiStorake = value; }
		}
		/// <summary>
		/// キーコマンドが拡張インタフェースかどうか
		/// </summary>
		private bool _isExtra	= false;
		/// <summary>
		/// キーコマンドが拡張インタフェースかどうか
		/// </summary>
		public  bool  isExtra
		{
			get{ return _isExtra; }
			set{ _isExtra = value; }
		}
		/// <summary>
		/// キーコマンドが拡張インタフェースかどうか
		/// </summary>
		private bool _isExtra2	= false;
		/// <summary>
		/// キーコマンドが拡張インタフェースかどうか
		/// </summary>
		public  bool  isExtra2
		{
			get{ return _isExtra2; }
			set{ _isExtra2 = value; }
		}
		#endregion
		#region コンストラクタ
		public CfgUsKeyboardCommand()
		{
		}
		#endregion
	}
}
