/*
 * Keeps process-wide state for the option manager and copies one settings file into a folder when
 * that folder does not have it yet. The load-status and error-path fields are static, so every
 * OptionManager instance reads and writes the same values, including subclasses such as
 * OptionManagerR6. Each status and path pair sits beside its own lock object. CopyFileIfNotExist
 * returns true only when it actually copied; every skip and every failure gives false, and only
 * failures are logged, with the exception.
 */
using System;
using System.IO;
using SOLLATRA.DSSLogger;

namespace OptionManagement
{
	/// <summary>
    /// オプション管理クラス
	/// \version   5.4
	/// \date       2012.04.26
	/// \par       更新履歴:
	/// - 2012.04.26 新規作成
	/// </summary>
	public partial class OptionManager : IOptionManager
    {
        #region メンバ変数

        /// <summary>
        /// Starts as SUCCESS with no error path, so a status read before any load reports success.
        /// </summary>
        private static OpenProfileStatusCode _openUserProfileStatus = OpenProfileStatusCode.SUCCESS;     //!< プロファイル再生時のエラーステータス保持用変数
        private static string _strProfileErrorPath = null;                                               //!< プロファイル再生時のエラーファイル保持用変数
        private static object ProfileStatusSync = new object();                                          //!< プロファイルステータス同期用オブジェクト

        private static OpenProfileStatusCode _openUserPreferenceStatus = OpenProfileStatusCode.SUCCESS;  //!< 環境設定再生時のエラーステータス保持用変数
        private static string _strPreferenceErrorPath = null;                                            //!< 環境設定再生時のエラーファイル保持用変数
        private static object PreferenceStatusSync = new object();                                       //!< 環境設定ステータス同期用オブジェクト

        public delegate void DataChangeEventHandler(object sender, OptionManagerEventArgs e);            //!< オプション変更通知用デリゲート

        /// <summary>
        /// ログ用インタフェース
        /// </summary>
        private static IDssLog iDssLog_ = LogManager.GetFileLogger(ComponentType.OptionManager);
        #endregion
        
        #region メソッド(private)

        /// <summary>
        /// ファイルコピー処理
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="dstPath"></param>
        /// <param name="targetFile"></param>
        private bool CopyFileIfNotExist(string srcPath, string dstPath, string targetFile)
        {
            const string cstrFuncName = "CopyFileIfNotExist";

            // 引数チェック
            if (string.IsNullOrEmpty(srcPath) || string.IsNullOrEmpty(dstPath) || string.IsNullOrEmpty(targetFile))
            {
                return false;
            }

            // ファイル存在チェック
            string strCopySrcPath = Path.Combine(srcPath, targetFile);
            string strCopyDstPath = Path.Combine(dstPath, targetFile);
            // An existing destination is never overwritten, and a missing source is skipped
            // without logging; both give false. For srcPath A, dstPath B and targetFile x.xml the
            // checks look at A\x.xml and B\x.xml.
            if (File.Exists(strCopyDstPath) == true || File.Exists(strCopySrcPath) == false)
            {
                return false;
            }

            // コピー
            try
            {
                // File.Copy does not create folders, so the destination folder is made first.
                if (Directory.Exists(dstPath) == false)
                {
                    Directory.CreateDirectory(dstPath);
                }

                File.Copy(strCopySrcPath, strCopyDstPath);

                iDssLog_.Info(cstrClassNameOptionManager, cstrFuncName, "R5設定の継承:{0}", strCopyDstPath);
            }
            catch (Exception ex)
            {
                string strDetail = string.Format("R5設定の継承用コピーに失敗 Src:{0} Dst:{1}", srcPath, dstPath);
                iDssLog_.Error(cstrClassNameOptionManager, cstrFuncName, strDetail, ex);
                return false;
            }

            return true;
        }
        #endregion
        
    }
}
