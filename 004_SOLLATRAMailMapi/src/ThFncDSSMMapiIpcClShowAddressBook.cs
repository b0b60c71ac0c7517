/*
 * Runs the remoted address book dialog on a worker thread. ShowAddressBookPrm3 calls the To-only
 * overload, and ShowAddressBookPrm5 calls the To/Cc/Bcc overload. Both store the result and the
 * updated address fields, then set the volatile Completed flag last, so another thread that sees
 * Completed as true can read Result and the Raddrlist fields.
 */
namespace SOLLATRA.Mail.Mapi
{
    /// <summary>
    /// アドレス帳表示をワーカースレッドで行う
    /// </summary>
    class ThFncDSSMMapiIpcClShowAddressBook
    {
        DSSMMapiMarshalObject m_marshalObject;
        uint m_hWnd;
        string m_caption;

        /// <summary>
        /// These are public fields because they are passed by ref; the remote call replaces them
        /// with the lists chosen in the dialog.
        /// </summary>
        public MailAddresses RaddrlistTo;
        public MailAddresses RaddrlistCc;
        public MailAddresses RaddrlistBcc;
        public EnumSOLLATRAMailResult Result;
        public volatile bool Completed;

        public ThFncDSSMMapiIpcClShowAddressBook(DSSMMapiMarshalObject marshalObject, uint hWnd, string caption, MailAddresses raddrlistTo, MailAddresses raddrlistCc, MailAddresses raddrlistBcc)
        {
            m_marshalObject = marshalObject;
            m_hWnd = hWnd;
            m_caption = caption;
            RaddrlistTo = raddrlistTo;
            RaddrlistCc = raddrlistCc;
            RaddrlistBcc = raddrlistBcc;
        }

        public void ShowAddressBookPrm3()
        {
            try
            {
                Result = m_marshalObject.ShowAddressBook(m_hWnd, m_caption, ref RaddrlistTo);
            }
            catch (System.Exception)
            {
                Result = EnumSOLLATRAMailResult.EExceptionError;
            }
            finally
            {
                // Set in finally so a waiting thread sees completion on both the success path and
                // the exception path.
                Completed = true;
            }
        }

        public void ShowAddressBookPrm5()
        {
            try
            {
                Result = m_marshalObject.ShowAddressBook(m_hWnd, m_caption, ref RaddrlistTo, ref RaddrlistCc, ref RaddrlistBcc);
            }
            catch (System.Exception)
            {
                Result = EnumSOLLATRAMailResult.EExceptionError;
            }
            finally
            {
                Completed = true;
            }
        }
    }
}
