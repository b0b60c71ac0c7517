/*
 * Data holder for one work type: ID, barcode, description, a transfer-to-device value and a list
 * of option items. CfgWfWorktype fills it from XML and writes it back.
 */
namespace OptionManagement
{
	using System.Collections;

	/// <summary>
	/// CfgWfWorktypeIDクラス
	/// 「ワークタイプ選択リスト」画面の表示を行うクラスです。
	/// </summary>
	public class CfgWfWorktypeID
	{
	    /// <summary>
	    /// These fields have no initializers, so unset strings stay null and numbers stay 0.
	    /// CfgWfWorktype's getter leaves these defaults in place for missing child elements.
	    /// </summary>
	    private string _strId;
	    private uint _uiBarcode;
	    private string _strDescription;
	    private uint _uiTransferToDevice;
	    private ArrayList _arrOptionItemList = new ArrayList();

		public CfgWfWorktypeID()
		{
		}

		/// <summary>
		/// <para>機能        : ワークタイプIDを取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_strIdの値が設定値が返ります。</para>
        /// </returns>
        public string strId
		{
			get { return _strId; }
			set { _strId = value; }
		}

		/// <summary>
		/// <para>機能        : バーコードを取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_uiBarcodeの値が設定値が返ります。</para>
        /// </returns>
        public uint uiBarcode
		{
			get { return _uiBarcode; }
			set { _uiBarcode = value; }
		}

		/// <summary>
		/// <para>機能        : ワークタイプの説明を取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_strDescriptionの値が設定値が返ります。</para>
        /// </returns>
        public string strDescription
		{
			get { return _strDescription; }
			set { _strDescription = value; }
		}

		/// <summary>
		/// <para>機能        : オプション登録用ArrayListを取得・設定します。</para>
		/// </summary>
        /// <returns>
        ///     <para>_arrOptionItemListの値が設定値が返ります。</para>
        /// </returns>
        public ArrayList arrOptionItemList
		{
			// Hands out the stored list itself; CfgWfWorktype adds parsed option items to it
			// directly.
			get { return _arrOptionItemList; }
			set
            {
                // Accepts null; a null list would make CfgWfWorktype's setter throw when it
                // enumerates the items.
                _arrOptionItemList = value;
            }
		}

		public uint uiTransferToDevice
		{
			get { return _uiTransferToDevice; }
			set 
            { 
                _uiTransferToDevice = value; 
            }
		}
	}
}
