namespace TransferOperationLib
{
	/// <summary>
	/// Kind of mail/FTP transfer.
	/// </summary>
	public enum TransferMode
	{
		SendAndReceive,
		Send,
		Receive
	}
}
