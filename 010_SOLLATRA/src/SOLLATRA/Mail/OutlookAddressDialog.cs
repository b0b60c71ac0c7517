/*
 * Wraps an Outlook SelectNamesDialog so callers can pick recipients. Display sets up and shows the
 * dialog, and Recipients then exposes what was picked.
 */
using Microsoft.Office.Interop.Outlook;

namespace SOLLATRA.Mail
{
    /// <summary>
    /// This classs implements Address dialog control via own defined interface "IOutlookAddressDialog"
    /// </summary>
    internal class OutlookAddressDialog : IOutlookAddressDialog
    {
        private SelectNamesDialog m_dialog;

        /// <summary>
        /// 宛先ダイアログを生成する
        /// </summary>
        /// <param name="dialog">宛先ダイアログ</param>
        public OutlookAddressDialog(SelectNamesDialog dialog)
        {
            m_dialog = dialog;
        }

        /// <summary>
        /// 宛先ダイアログからRecipientsを作って返す
        /// </summary>
        public IOutlookRecipients Recipients
        {
            get
            {
                // Each read creates a new wrapper around the dialog's Recipients collection, so it
                // reflects the most recent Display.
                return new OutlookRecipients(m_dialog.Recipients);
            }
        }

        /// <summary>
        /// 宛先ダイアログを表示する
        /// </summary>
        /// <param name="caption">キャプション</param>
        /// <param name="mode">ダイアログモード</param>
        public void Display(string caption, AddressDialogMode mode)
        {
            // Only AddressDialogMode.Mail gets the mail layout; any other mode value uses the
            // single-name layout.
            if (mode == AddressDialogMode.Mail)
            {
                m_dialog.SetDefaultDisplayMode(OlDefaultSelectNamesDisplayMode.olDefaultMail);
            }
            else
            {
                m_dialog.SetDefaultDisplayMode(OlDefaultSelectNamesDisplayMode.olDefaultSingleName);
            }
            m_dialog.Caption = caption;
            m_dialog.ForceResolution = true;

            // If the active window is an Explorer, it is restored to normal before the dialog
            // shows and minimized again once Display returns. Otherwise no window state is
            // changed.
            Explorer explorer = m_dialog.Application.ActiveWindow() as Explorer;
            if (explorer != null)
            {
                explorer.Activate();
                explorer.WindowState = OlWindowState.olNormalWindow;
            }

            m_dialog.Display();

            if (explorer != null)
            {
                explorer.WindowState = OlWindowState.olMinimized;
            }
        }
    }
}
