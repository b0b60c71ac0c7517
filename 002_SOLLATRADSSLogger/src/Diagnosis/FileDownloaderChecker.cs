/*
 * Reads an installed application's path and version from two values under the HKEY_LOCAL_MACHINE
 * key REG_FD, once, at construction. Later queries are answered from those cached strings without
 * reading the registry again.
 */
using System;
using System.IO;

namespace SOLLATRA.DSSLogger.Diagnosis
{
	/// <summary>
	/// File Downloaderがインストール済みかどうかを判定するためのユーティリティクラス
	/// </summary>
    internal class FileDownloaderChecker
	{
		#region Constants/Readonly
		//EXEのVersionInfoを使用する方法もあるが・・・
		private const string REG_FD = "Software\\Minoza\\ODMSR6\\File Downloader\\Install";
		private const string APP_VERSION = "Version";
		private const string APP_PATH = "Path";
		#endregion

		#region Private objects
		/// <summary>
		/// Set to true only when both registry values came back non-empty. It stays false if either
		/// value is null or empty.
		/// </summary>
		private bool installed = false;
		private string appPathFD;
		private string versionFD;
		#endregion

		/// <summary>
		/// 初期化処理付きのコンストラクタ
		/// </summary>
        internal FileDownloaderChecker()
		{
			// All three fields are filled here, so none of the getters ever reads the registry.
			this.InternalInit();
		}

		/// <summary>
		/// 状態の初期化
		/// </summary>
		private void InternalInit()
		{
            appPathFD = RegistryAccessor.GetRegistryString(RegType.HKEY_LOCAL_MACHINE, REG_FD, APP_PATH);
            versionFD = RegistryAccessor.GetRegistryString(RegType.HKEY_LOCAL_MACHINE, REG_FD, APP_VERSION);

			// Both values are required: a key with a path but no version still counts as not
			// installed.
			if(!string.IsNullOrEmpty(this.appPathFD) && !string.IsNullOrEmpty(this.versionFD))
			{
				this.installed = true;
			}
		}

		#region Module publics

		/// <summary>
		/// インストール状態を取得する
		/// </summary>
        internal bool IsInstalled()
		{
			return this.installed;
		}

		/// <summary>
		/// File  Downloaderのバージョン文字列を取得する
		/// </summary>
        internal string GetFDVersionString()
		{
			return this.versionFD;
		}

		/// <summary>
		/// インストールパスを取得する
		/// </summary>
        internal string GetFDInstalledPath()
		{
			return this.appPathFD;
		}

		#endregion
	}
}
