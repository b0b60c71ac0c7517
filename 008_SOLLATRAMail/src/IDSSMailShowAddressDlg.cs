namespace SOLLATRA.Mail
{
	public interface IDSSMailShowAddressDlg
	{
        /// <summary>
        /// アドレス帳を表示します
        /// 
        /// Notesの場合は、新しいアドレス帳を選択して下さい。
        /// 選択した項目はreadonlyです。
        /// </summary>
        /// <param name="caption">
        /// アドレス帳のタイトルを指定します。
        /// </param>
        /// <param name="raddrlistTo">
        /// "TO"引きで選択したアドレスを返します。
        /// </param>
        /// <returns>
        /// リターンコードを返します。
        /// </returns>
        EnumSOLLATRAMailResult ShowAddressBook(string caption, ref MailAddresses raddrlistTo);

        /// <summary>
        /// アドレス帳を表示します
        /// 
        /// </summary>
        /// <param name="caption">
        /// アドレス帳のタイトルを指定します。
        /// </param>
        /// <param name="raddrlistTo">
        /// "TO"引きで選択したアドレスを返します。
        /// </param>
        /// <param name="raddrlistCc">
        /// "CC"引きで選択したアドレスを返します。
        /// </param>
        /// <param name="raddrlistBcc">
        /// "BCC"引きで選択したアドレスを返します。
        /// </param>
        /// <returns>
        /// リターンコードを返します。
        /// </returns>
        EnumSOLLATRAMailResult ShowAddressBook(string caption, ref MailAddresses raddrlistTo, ref MailAddresses raddrlistCc, ref MailAddresses raddrlistBcc);
        /// <summary>
        /// サーバに接続します
        /// </summary>
        /// <param name="eType">
        /// サーバのタイプ。
        /// </param>
        /// <param name="connectparam">
        /// サーバへ接続する際の接続情報。
        /// </param>
        /// <returns>
        /// リターンコードを返します。
        /// </returns>
        EnumSOLLATRAMailResult Connect(EnumMailType eType, MailConnect connectparam);

        /// <summary>
        /// サーバとの接続を切断します
        /// </summary>
        /// <returns>
        /// リターンコードを返します。
        /// </returns>
        EnumSOLLATRAMailResult Disconnect();

        string GetSmtpAddress(string displayName);

    }

    public enum enumSSLType
    {
        ESSL_NoUse,
        ESSL_SECURE_SSL      // TLS or SSL が確立されていることが条件です。
    }
}
