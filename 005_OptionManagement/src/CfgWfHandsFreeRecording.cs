using System.Collections;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// ハンズフリー装置設定クラス
	/// </summary>
	public class CfgWfHandsFreeRecording : CfgElementBase
	{
		/// <summary>
		/// フットペダル設定関連
		/// </summary>
		private const string FootPedalSettingXPath = "/HandsFreeRecording/FootPedalSetting";

		/// <summary>
		/// フットペダル設定グループ用XPATH
		/// </summary>
		private const string FootPedalSettingGroupXPath = "/HandsFreeRecording/FootPedalSetting/@group";

		/// <summary>
		/// フットペダル使用者固定属性XPATH
		/// </summary>
		private const string FootPedalSettingUserXPath = "/HandsFreeRecording/FootPedalSetting/@fixed";

		/// <summary>
		/// 現在選択しているフットペダルのフットペダルIdを示すXPATH
		/// </summary>
		private const string SelectedFootPedalXPath = "/HandsFreeRecording/FootPedalSetting/SelectedFootPedal";

		/// <summary>
		/// Footpedal List.
		/// </summary>
		private const string FootPedalListXPath = "/HandsFreeRecording/FootPedalSetting/FootPedalList";


		/// <summary>
		/// フットペダル設定が管理者固定かどうかの属性値を取得/設定します.
		/// </summary>
		public string strFootPedalSettingGroup
		{
			get
			{
				return getValue(FootPedalSettingGroupXPath);
			}

			set
			{
				setValue(FootPedalSettingGroupXPath, value);
			}
		}

		/// <summary>
		/// フットペダル使用者固定属性を取得/設定します.
		/// </summary>
		public string strFootPedalSettingUser
		{
			get
			{
				return getValue(FootPedalSettingUserXPath);
			}

			set
			{
				setValue(FootPedalSettingUserXPath, value);
			}
		}

		/// <summary>
		/// Selected Footpedal Id.
		/// </summary>
		public uint SelectedFootPedal
		{
			get
			{
				return getUintValue(SelectedFootPedalXPath);
			}

			set
			{
				setValue(SelectedFootPedalXPath, value.ToString());
			}
		}

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="xmlDoc">XmlDocument クラスのオブジェクト</param>
		public CfgWfHandsFreeRecording(XmlDocument xmlDoc)
			: base(xmlDoc)
		{
		}

		/// <summary>
		/// 適用する対象となるパラメータとWidget Nameのテーブルを取得します.
		/// </summary>
		/// <returns>テーブル Hashtable</returns>
		/// <remarks>
		/// 適用対象となるパラメータのキーと、Widget名を対応づけたHashtableクラスを作成します。
		/// Hashtable(Key, Value) = {パラメータ名, Widget名}
		/// </remarks>
		protected override Hashtable GetApplyItems()
		{
			Hashtable table = new Hashtable();
			table.Add("strFootPedalSettingGroup", "chkFootPedalSettingLock");
			table.Add("SelectedFootPedal", "cboModel");
			return table;
		}

		/// <summary>
		/// マージ先インスタンスの各値を、自インスタンスの各値を元にマージします。
		/// </summary>
		/// <param name="oSrc">マージ元</param>
		/// <param name="masterKey">マスタ情報Keyテーブル</param>
		/// <returns>true:成功, false:失敗</returns>
		public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
		{
			return base.ApplyMerge(oSrc, masterKey);
		}
	}
}
