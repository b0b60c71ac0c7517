using System.Collections;
using System.Xml;
using System;

namespace OptionManagement
{
	/// <summary>
	/// ワークグループオプションの設定値
	/// </summary>
	public class CfgMnWorkgroup:CfgElementBase
	{
		/// <summary>
		/// ユーザーリポジトリグループ
		/// </summary>
		private const string strRepositoryGroupXPath = "Workgroup/Repository/@group";
		/// <summary>
		/// ユーザーリポジトリユーザー
		/// </summary>
		private const string strRepositoryUserXPath = "Workgroup/Repository/@fixed";
		/// <summary>
		/// ライセンスサーバー グループ
		/// </summary>
		private const string strLicenseServerGroupXPath = "Workgroup/LicenseServer/@group";
		/// <summary>
		/// ライセンスサーバー ユーザー
		/// </summary>
		private const string strLicenseServerUserXPath = "Workgroup/LicenseServer/@fixed";
		/// <summary>
		/// ライセンスサーバー アドレス
		/// </summary>
		private const string strLicenseServerAddressXPath = "Workgroup/LicenseServer/Address";
		/// <summary>
		/// ライセンスサーバー ポート番号
		/// </summary>
		private const string strLicenseServerPortXPath = "Workgroup/LicenseServer/Port";
		/// <summary>
		/// ライセンスサーバー 情報取得時間
		/// </summary>
		private const string strLicenseServerTimeXPath = "Workgroup/LicenseServer/UpdateTime";

		/// <summary>
		/// ユーザーリポジトリグループ の設定値を取得・設定します。
		/// </summary>
		public string strRepositoryGroup {
			get { return this.getValue(strRepositoryGroupXPath); }
			set { this.setValue(strRepositoryGroupXPath, value); }
		}
		/// <summary>
		/// ユーザーリポジトリユーザー の設定値を取得・設定します。
		/// </summary>
		public string strRepositoryUser {
			get { return this.getValue(strRepositoryUserXPath); }
			set { this.setValue(strRepositoryUserXPath, value); }
		}
		/// <summary>
		/// ライセンスサーバー グループ の設定値を取得・設定します。
		/// </summary>
		public string strLicenseServerGroup {
			get { return this.getValue(strLicenseServerGroupXPath); }
			set { this.setValue(strLicenseServerGroupXPath, value); }
		}
		/// <summary>
		/// ライセンスサーバー ユーザー の設定値を取得・設定します。
		/// </summary>
		public string strLicenseServerUser {
			get { return this.getValue(strLicenseServerUserXPath); }
			set { this.setValue(strLicenseServerUserXPath, value); }
		}
		/// <summary>
		/// ライセンスサーバーアドレス　の設定値を取得・設定します。
		/// </summary>
		public string strLicenseServerAddress {
			get { return this.getValue(strLicenseServerAddressXPath); }
			set { this.setValue(strLicenseServerAddressXPath, value); }
		}
		/// <summary>
		/// ライセンスサーバーポート番号　の設定値を取得・設定します。
		/// </summary>
		public uint uiLicenseServerPort {
			get { return this.getUintValue(strLicenseServerPortXPath); }
			set { this.setValue(strLicenseServerPortXPath, value.ToString()); }
		}
		/// <summary>
		///  ライセンスサーバー取得時間　の設定値を取得・設定します。
		/// </summary>
		public DateTime dtLicenseServerTime {
			get {
				string value = this.getValue(strLicenseServerTimeXPath);
				return DateTimeString.GetValue(value);
			}
			set {
				string time = DateTimeString.GetString(value);
				this.setValue(strLicenseServerTimeXPath, time);
			}
		}
		/// <summary>
		/// ワークグループオプションのコンストラクタ
		/// </summary>
		/// <param name="xmlDoc"></param>
		public CfgMnWorkgroup(XmlDocument xmlDoc):base(xmlDoc)
		{
		}

		/// <summary>
		/// 適用候補項目の取得
		/// </summary>
		/// <returns>適用候補項目とデザイナのロック用チェックボックスのIDが設定されている</returns>
		protected override Hashtable GetApplyItems()
		{
			Hashtable htItems = new Hashtable();
			htItems.Add("strRepositoryGroup", "chkRepositoryLock");
			htItems.Add("strLicenseServerGroup", "chkLicenseServerLock");
			htItems.Add("strLicenseServerAddress", "txtAddress");
			htItems.Add("uiLicenseServerPort", "txtPort");
			return htItems;
		}

		/// <summary>
		/// 適用
		/// </summary>
		/// <param name="oSrc"></param>
		/// <param name="masterKey"></param>
		/// <returns></returns>
		public override bool ApplyMerge(CfgElementBase oSrc, System.Collections.Hashtable masterKey) 
		{
			//マージ可能かチェック
			return base.ApplyMerge(oSrc, masterKey);
		}
	}
}
