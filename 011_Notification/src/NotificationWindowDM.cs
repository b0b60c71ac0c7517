/*
 * Supplies the dictation (DM) variant of the notification window. It sets the DM icon and, through
 * the overrides the base class calls, provides the DM glossary, heading text, client application
 * path, exclusion name and option store.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Notification
{
	/// <summary>
	/// DM仕様の通知ウィンドウクラス
	/// </summary>
	internal class NotificationWindowDM : NotificationWindowBase
	{
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		internal NotificationWindowDM(OptionManagement.UsrWcNotificationWindow windowOption)
			: base(windowOption)
		{
			// The 32x32 size picks that image out of the resource icon, and the bitmap copy is
			// what the base window displays.
			Icon icon = new Icon(global::Notification.Properties.Resources.Icon_DM, 32, 32);
			this.PictureBoxIconImage = icon.ToBitmap();
			icon.Dispose();
		}

		/// <summary>
		/// 文字列を取得
		/// </summary>
		/// <param name="id">文字列ID</param>
		/// <returns>文字列</returns>
		protected override string GetStringDynamically(int id)
		{
			// Yields an empty string if GlossaryWrapperDM.Initialize has not run.
			string str = GlossaryWrapperDM.GetString(id);
			return str;
		}

		/// <summary>
		///	見出しメッセージを取得
		/// </summary>
		/// <returns>見出しメッセージ文字列</returns>
		protected override string GetLabelMessage()
		{
			// The ID is looked up in the DM glossary, so it only has meaning there; the TM window
			// passes its own ID.
			string message = GetStringDynamically(4227) ;
			return message;
		}

		/// <summary>
		/// クライアント側アプリケーションのパスを取得
		/// </summary>
		/// <returns>クライアント側アプリケーションのパス</returns>
		protected override string GetClientApplicationPath()
		{
			string	str = NotificationCommon.GetClientApplicationPath(Mode.DM);
			return str;
		}

		/// <summary>
		/// 排他処理用の認証情報を取得する
		/// </summary>
		/// <returns>認証情報</returns>
		protected override DSS.WorkflowLib.ExecuteAuthorize GetAuthorize()
		{
			// The DM and TM windows pass different names here, so each mode gets its own
			// authorization for exclusive processing.
			DSS.WorkflowLib.ExecuteAuthorize	authorize = DSS.WorkflowLib.ExecuteAuthorize.GetAuthorize("MINOZA-DICTATION");
			return authorize;
		}

		/// <summary>
		/// オプション情報をセーブする
		/// </summary>
		/// <param name="windowOption">メインウィンドウ情報</param>
		protected override void SaveWindowOption(OptionManagement.UsrWcNotificationWindow windowOption)
		{
			OptionManagement.OptionManager	option = OptionManagerWrapperDM.GetOptionManager();
			// Writes to the DM option manager, which keeps DM window settings apart from TM ones.
			option.SetUsrWcNotificationWindow(windowOption);
		}
	}
}
