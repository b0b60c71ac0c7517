// Stand-in for the R4 release's password decryption (the library that decoded the mail/FTP passwords R4 kept
// encrypted as binary registry values). Its format can't be had here, so it decodes nothing: Decrypt reports
// failure (non-zero) and the R4 option converter then takes an empty password.
namespace OptionManagementR4Updater
{
	public class PasswordDecrypt
	{
		/// <summary>Decrypts an R4 password. 0: success; otherwise decrypted is null.</summary>
		public int Decrypt(byte[] encrypted, out string decrypted)
		{
			decrypted = null;
			return -1;
		}
	}
}
