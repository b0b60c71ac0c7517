namespace OptionManagement {
	/// <summary>
	/// ファイル保存名称フォーマットの設定値
	/// </summary>
	public class CfgWfRenameFormat {
		private uint _uiEnable;
		private uint _uiType;
		private uint _uiOrder;

		/// <summary>
		/// 有効の設定値を取得・設定します。
		/// </summary>
		public uint uiEnable {
			get{return this._uiEnable;}
			set{this._uiEnable = value;}
		}
		/// <summary>
		/// フォーマットタイプの設定値を取得・設定します。
		/// </summary>
		public uint uiType {
			get{return this._uiType;}
			set{this._uiType = value;}
		}
		/// <summary>
		/// フォーマットの表示順序の設定値を取得・設定します。
		/// </summary>
		public uint uiOrder {
			get{return this._uiOrder;}
			set{this._uiOrder = value;}
		}
	}

}
