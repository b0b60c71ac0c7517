/*
 * Declares the two address dialog modes and an Outlook address dialog whose Recipients are filled
 * in and read around a Display call that takes a caption and mode.
 */
using System;

namespace SOLLATRA.Mail
{
    public enum AddressDialogMode
    {
        Mail            = 0,
        SingleName      = 1
    }

    public interface IOutlookAddressDialog
    {
        /// <summary>
        /// OutlookのRecipients
        /// </summary>
        IOutlookRecipients Recipients { get; }

        /// <summary>
        /// System.Windows.Forms.Dialogを取得する
        /// </summary>
        void Display(String caption, AddressDialogMode mode);
    }
}
