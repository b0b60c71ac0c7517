/*
 * Holds one folder's FTP transfer options in memory, with no XML behind them: an enable flag,
 * device group and user names, a prompt flag and the chosen profile. The only logic is in
 * arrFTPProfileList, whose setter also picks the profile number.
 */
namespace OptionManagement {
	using System.Collections;

	/// <summary>
	/// フォルダFTP転送オプション
	/// </summary>
	public class CfgFdFolderFtp {
		private uint _uiEnable;
		private string _strGroup;
		private string _strUser;
		private uint _uiFTPProfile;
		private string _strFTPProfile;
		private uint _uiFTPPrompt;
		private ArrayList _arrFTPProfileList = new ArrayList();
		
		/// <summary>
		/// 有効の設定値を取得・設定します。
		/// </summary>
		public uint uiEnable {
			get {return this._uiEnable;}
			set {this._uiEnable = value;}
		}

		/// <summary>
		/// デバイスグループ名の設定値を取得・設定します。
		/// </summary>
		public string strGroup {
			get {return this._strGroup;}
			set {this._strGroup = value;}
		}

		/// <summary>
		/// デバイスユーザ名の設定値を取得・設定します。
		/// </summary>
		public string strUser {
			get {return this._strUser;}
			set {this._strUser = value;}
		}

		/// <summary>
		/// FTP転送接続先の設定値を取得・設定します。
		/// </summary>
		public uint uiFTPProfile {
			get {return this._uiFTPProfile;}
			set {this._uiFTPProfile = value;}
		}

		/// <summary>
		/// FTP転送プロファイル名称の設定値を取得・設定します。
		/// </summary>
		private string strFTPProfile {
			// This property is private, so only code inside this class can read or set the profile
			// name.
			get {return this._strFTPProfile;}
			set {this._strFTPProfile = value;}
		}

		/// <summary>
		/// FTP転送前リモートファイルを確認するかしないかの設定値を取得・設定します。
		/// </summary>
		public uint uiFTPPrompt {
			get {return this._uiFTPPrompt;}
			set {this._uiFTPPrompt = value;}
		}

		public ArrayList arrFTPProfileList {
			get {
				return this._arrFTPProfileList;
			}
			set {
				this._arrFTPProfileList = value;
				// The first entry decides uiFTPProfile. A list whose first item is a CfgWfFTPInfo
				// with uiProfile 3 sets it to 3, while null, an empty list or another type in slot
				// 0 sets it to 0. Assigning the list after uiFTPProfile therefore overwrites that
				// earlier value.
				if (this._arrFTPProfileList != null && this._arrFTPProfileList.Count>0) {
					CfgWfFTPInfo oFtpInfo = this._arrFTPProfileList[0] as CfgWfFTPInfo;
					if (oFtpInfo != null) {
						this._uiFTPProfile = oFtpInfo.uiProfile;
					} else {
						this._uiFTPProfile = 0;
					}
				} else {
					this._uiFTPProfile = 0;
				}
			}
		}

	}
}
