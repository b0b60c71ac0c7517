namespace OptionManagement
{
	/// <summary>
	/// UsrWcMainWindowListItemクラス
	/// ユーザ設定情報のうち、メインウィンドウ設定のリストを格納するクラス
	/// </summary>
	public class UsrWcMainWindowListItem
	{
	    private uint uiEnabled_ = 0;
		private uint uiOrder_ = 0;
		private uint uiWidth_ = 0;
		private uint uiFilter_ = 0;
		private string strKind_ = null;
        private string strSpecify_ = null;

		public UsrWcMainWindowListItem()
		{
			uiEnabled_ = 0;
			uiOrder_ = 0;
			uiWidth_ = 0;
			uiFilter_ = 0;
			strKind_ = null;
			strSpecify_ = null;
		}

		/// <summary>
		/// <para>機能        : 有効・無効を取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>uiEnabled_の値が設定値が返ります。</para>
        ///     <para>非表示/0 表示 		/ 1		のどちらか</para>
        /// </returns>
        public uint uiEnabled
		{
			get { return uiEnabled_; }
			set { uiEnabled_ = value; }
		}

		/// <summary>
		/// <para>機能        : 表示順序を取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>uiOrder_の値が設定値が返ります。</para>
        ///     <para>0	- 10	の値</para>
        /// </returns>
        public uint uiOrder
		{
			get { return uiOrder_; }
			set { uiOrder_ = value; }
		}

		/// <summary>
		/// <para>機能        : 表示幅を取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>uiWidth_の値が設定値が返ります。</para>
        ///     <para>0	- 0xFF	の値</para>
        /// </returns>
        public uint uiWidth
		{
			get { return uiWidth_; }
			set { uiWidth_ = value; }
		}

		/// <summary>
		/// <para>機能        : フィルタを取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>uiFilter_の値が設定値が返ります。</para>
        ///     <para>0	- xxx	の値</para>
        /// </returns>
        public uint uiFilter
		{
			get { return uiFilter_; }
			set { uiFilter_ = value; }
		}

		/// <summary>
		/// <para>機能        : 制限ワードの種別を取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>する/NoEmpty(default) しない/Unselect choice のどちらか</para>
        /// </returns>
        public string strKind
		{
			get { return strKind_; }
			set { strKind_ = value; }
		}
        /// <summary>
		/// <para>機能        : 制限ワードを取得・設定します</para>
		/// </summary>
        /// <returns>
        ///     <para>strSpecify_の値が設定値が返ります。</para>
        /// </returns>
        public string strSpecify
        {
            get { return strSpecify_; }
            set { strSpecify_ = value; }
        }
	}
}
