/*
 * Supplies the transcription (TM) variant of the notification window. It sets the TM icon and,
 * through the overrides the base class calls, provides the TM glossary, heading text, client
 * application path, exclusion name and option store.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Notification
{
	/// <summary>
	/// TM仕様の通知ウィンドウクラス
	/// </summary>
	internal class NotificationWindowTM : NotificationWindowBase
	{
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		internal NotificationWindowTM(OptionManagement.UsrWcNotificationWindow windowOption)
			: base(windowOption)
		{
			// The 32x32 size picks that image out of the resource icon, and the bitmap copy is
			// what the base window displays.
			using (Icon icon = new Icon(global::Notification.Properties.Resources.Icon_TM, 32, 32))
			{
				this.PictureBoxIconImage = icon.ToBitmap();
			}
		}

		/// <summary>
		/// 文字列を取得
		/// </summary>
		/// <param name="id">文字列ID</param>
		/// <returns>文字列</returns>
		protected override string GetStringDynamically(int id)
		{
			// Yields an empty string if GlossaryWrapperTM.Initialize has not run.
			string str = GlossaryWrapperTM.GetString(id);
			return str;
		}

		/// <summary>
		///	見出しメッセージを取得
		/// </summary>
		/// <returns>見出しメッセージ文字列</returns>
		protected override string GetLabelMessage()
		{
			// The ID is looked up in the TM glossary, so it only has meaning there; the DM window
			// passes its own ID.
			string message = GetStringDynamically(1962) ;
			return message;
		}

		/// <summary>
		/// クライアント側アプリケーションのパスを取得
		/// </summary>
		/// <returns>クライアント側アプリケーションのパス</returns>
		protected override string GetClientApplicationPath()
		{
			string	str = NotificationCommon.GetClientApplicationPath(Mode.TM);
			return str;
		}

		/// <summary>
		/// 排他処理用の認証情報を取得する
		/// </summary>
		/// <returns>認証情報</returns>
		protected override DSS.WorkflowLib.ExecuteAuthorize GetAuthorize()
		{
			// The name differs from the DM one, so TM exclusion is kept separate from DM.
			DSS.WorkflowLib.ExecuteAuthorize	authorize = DSS.WorkflowLib.ExecuteAuthorize.GetAuthorize("TRANSCRIPTION_MUTEX");
			return authorize;
		}

		/// <summary>
		/// オプション情報をセーブする
		/// </summary>
		/// <param name="windowOption">メインウィンドウ情報</param>
		protected override void SaveWindowOption(OptionManagement.UsrWcNotificationWindow windowOption)
		{
			OptionManagement.OptionManager	option = OptionManagerWrapperTM.GetOptionManager();
			// Writes to the TM option manager, which keeps TM window settings apart from DM ones.
			option.SetUsrWcNotificationWindow(windowOption);
		}
	}
}
