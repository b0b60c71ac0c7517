/*
 * Holds the receiver settings of a rule and keeps receiverList, a flat list of
 * CfgWfAuthorRuleSender, in step with the send type and the To, Cc, Bcc and FTP lists. Each setter
 * for the send type or any receiver list calls SetReceiver, which clears receiverList and rebuilds
 * it for the current send type. Changing an assigned ArrayList in place does not rebuild
 * receiverList until one of those setters runs again.
 */
using System;

namespace OptionManagement
{
	/**
	 * 組織ルール 受け先
	 */
	public abstract class CfgWfRuleDetail
	{
		/// <summary>
		/// These values are written into each sender's uiAddressType.
		/// </summary>
		protected enum AddressType : int
		{
			None	= 0,
			To		= 1,
			Cc		= 2,
			Bcc		= 3,
		}

		/// <summary>
		/// These values are written into each sender's uiProfileType.
		/// </summary>
		protected enum ProfileType : int
		{
			EMail	= 1,
			Ftp		= 2,
		}

		public string strDestinationFolder { get; set; }

		public uint uiAutomatic { get; set; }

		public string strTemplate { get; set; }

		public uint uiSendDestination { get; set; }

		public uint uiSendType
		{
			get
			{
				return (uint)sendType;
			}

			set
			{
				// The number is cast to the enum with no range check, then receiverList is rebuilt
				// for the new type.
				sendType = (AuthorRuleSendType)value;
				SetReceiver();
			}
		}

		public string strReceiver { get; set; }

		public string strSubject { get; set; }

		public string strBody { get; set; }

		private System.Collections.ArrayList receiverMailTo = new System.Collections.ArrayList();
		private System.Collections.ArrayList receiverMailCc = new System.Collections.ArrayList();
		private System.Collections.ArrayList receiverMailBcc = new System.Collections.ArrayList();
		private System.Collections.ArrayList receiverFtp = new System.Collections.ArrayList();
		/// <summary>
		/// Visible to derived classes; it is cleared and refilled by every receiver or send-type
		/// setter.
		/// </summary>
		protected System.Collections.ArrayList receiverList = new System.Collections.ArrayList();

		/// <summary>
		/// Starts at the enum's zero value until uiSendType is assigned.
		/// </summary>
		private AuthorRuleSendType sendType;

		public System.Collections.ArrayList arrMailToReceiver
		{
			set
			{
				receiverMailTo = value;
				SetReceiver();
			}

			get
			{
				return receiverMailTo;
			}
		}

		public System.Collections.ArrayList arrMailCcReceiver
		{
			set
			{
				receiverMailCc = value;
				SetReceiver();
			}

			get
			{
				return receiverMailCc;
			}
		}

		public System.Collections.ArrayList arrMailBccReceiver
		{
			set
			{
				receiverMailBcc = value;
				SetReceiver();
			}

			get
			{
				return receiverMailBcc;
			}
		}


		public System.Collections.ArrayList arrFTPReceiver
		{
			set
			{
				receiverFtp = value;
				SetReceiver();
			}

			get
			{
				return receiverFtp;
			}
		}

		private void SetReceiver()
		{
			receiverList.Clear();
			// For any send type other than Email or FTP, receiverList stays empty after the Clear.
			switch (sendType)
			{
				case AuthorRuleSendType.Email :
					// Entries are appended in the order To, Cc, Bcc, each tagged with its address
					// type. The list for the active type must be non-null, because the foreach
					// over it would throw.
					System.Collections.ArrayList arrReceiverMailTo  = ConvertReceiverListToSenderList(receiverMailTo, (uint)AddressType.To);
					System.Collections.ArrayList arrReceiverMailCc  = ConvertReceiverListToSenderList(receiverMailCc, (uint)AddressType.Cc);
					System.Collections.ArrayList arrReceiverMailBcc = ConvertReceiverListToSenderList(receiverMailBcc, (uint)AddressType.Bcc);
					receiverList.AddRange(arrReceiverMailTo);
					receiverList.AddRange(arrReceiverMailCc);
					receiverList.AddRange(arrReceiverMailBcc);
					break;

				case AuthorRuleSendType.FTP :
					// FTP receivers are tagged None.
					System.Collections.ArrayList arrReceiverFTP = ConvertReceiverListToSenderList(receiverFtp, (uint)AddressType.None);
					receiverList.AddRange(arrReceiverFTP);
					break;

			}
		}

		private System.Collections.ArrayList ConvertReceiverListToSenderList(System.Collections.ArrayList receiverList, uint addressType)
		{
			System.Collections.ArrayList arrRet = new System.Collections.ArrayList();

			CfgWfMailAddressInfo recMailInfo;
			CfgWfFTPInfo         recFtpInfo;
			CfgWfAuthorRuleSender sender;
			uint uiNotesID = 0;
			// Objects that are neither CfgWfMailAddressInfo nor CfgWfFTPInfo produce no sender.
			foreach (Object obj in receiverList)
			{
				sender		= new CfgWfAuthorRuleSender();
				recMailInfo = obj as CfgWfMailAddressInfo;
				recFtpInfo  = obj as CfgWfFTPInfo;

				if (recMailInfo != null)
				{
					sender.strEmailAddress			= recMailInfo.strEmailAddress;
					sender.strName					= recMailInfo.strName;
					sender.strNotseAddressBook		= recMailInfo.strNotesAddressBook;
					// TryParse writes 0 on failure, so a Notes ID such as "abc" gives 0, and no
					// value carries over from an earlier entry.
					if (uint.TryParse(recMailInfo.strNotesId, out uiNotesID)) {}
					sender.uiNotseID				= uiNotesID;
					sender.uiProfile				= recMailInfo.uiProfile;

					sender.uiProfileType			= (uint)ProfileType.EMail;
					sender.uiAddressType			= addressType;
					arrRet.Add(sender);
				}

				if (recFtpInfo != null)
				{
					sender.strEmailAddress			= string.Empty;
					sender.strName					= recFtpInfo.strName;
					sender.strNotseAddressBook		= string.Empty;
					sender.uiNotseID				= 0;
					sender.uiProfile				= recFtpInfo.uiProfile;

					sender.uiProfileType			= (uint)ProfileType.Ftp;
					// FTP senders get address type 0, whatever addressType was passed in.
					sender.uiAddressType			= 0;
					arrRet.Add(sender);
				}
			}

			return arrRet;
		}

	}
}
