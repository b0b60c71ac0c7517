/*
 * Maps the notification section of a configuration XmlDocument to properties. Each getter and
 * setter reads or writes one fixed XPath through the base getValue, getUintValue and setValue
 * helpers, and numbers are stored as decimal text. Every display item has a pair of properties:
 * one for the item's element and one for its order attribute, which is reached by appending ORDER
 * to the element path. GetApplyItems pairs property names with other names, many of them shared,
 * and ApplyMerge returns the base merge result.
 */
using System.Xml;
using System.Collections;

namespace OptionManagement
{
	/// <summary>
	/// 	CfgWfNotificationAuthor.
	/// </summary>
	public class CfgWfNotificationAuthor : CfgElementBase
	{
		//-- xpath
		const string	 strNotificationGroupXPath = 
			"/Notification/Notification/@group";
		const string	 strNotificationUserXPath = 
			"/Notification/Notification/@fixed";
		const string	 strNotificationEnabledXPath = 
			"/Notification/Notification/Enabled";
		/// <summary>
		/// The interval is kept as an unsigned number, and nothing here checks its range, so any
		/// uint value is written as given.
		/// </summary>
		const string	 strNotificationIntervalXPath = 
			"/Notification/Notification/Interval";
		const string	 strNotificationHighPriorityOnlyXPath = 
			"/Notification/Notification/HighPriorityOnly";
		/// <summary>
		/// Pop-up contains a hyphen, which is legal in an XML element name, so the path works as
		/// written.
		/// </summary>
		const string	 strNotificationPopupXPath = 
			"/Notification/Notification/Pop-up";
		const string	 strNotificationSoundXPath = 
			"/Notification/Notification/Sound";
		const string	 strNotificationSoundFileXPath = 
			"/Notification/Notification/SoundFile";
		const string	 strNotificationBackgroundXPath = 
			"/Notification/Notification/BackgroundNotificaction";
		/// <summary>
		/// AutoClosing and ClosingTime sit beside the other flags directly under Notification, not
		/// under DisplayItems.
		/// </summary>
		const string strNotificationAutoClosingXPath =
			"/Notification/Notification/AutoClosing";
		const string strNotificationClosingTimeXPath =
			"/Notification/Notification/ClosingTime";
		/// <summary>
		/// These display item paths lie under DisplayItems; each is read both as element text and,
		/// with ORDER appended, as its order attribute.
		/// </summary>
		const string	 strDispPriorityLevelXPath = 
			"/Notification/Notification/DisplayItems/PriorityLevel";
		const string	 strDispFileNameXPath = 
			"/Notification/Notification/DisplayItems/FileName";
		const string	 strDispFolderXPath = 
			"/Notification/Notification/DisplayItems/Folder";
		const string	 strDispTranscriptionistXPath = 
			"/Notification/Notification/DisplayItems/Transcriptionist";
		const string	 strDispTranscriptionCompletedXPath = 
			"/Notification/Notification/DisplayItems/TranscriptionCompleted";
		const string	 strDispDocumentXPath = 
			"/Notification/Notification/DisplayItems/Document";
		const string	 strDispCommentXPath = 
			"/Notification/Notification/DisplayItems/Comment";
		const string	 strDispSentDateXPath = 
			"/Notification/Notification/DisplayItems/SentDate";
		const string	 strDispAuthorIDXPath = 
			"/Notification/Notification/DisplayItems/AuthorID";
		const string	 strDispWorkTypeIDXPath = 
			"/Notification/Notification/DisplayItems/WorkTypeID";
		/// <summary>
		/// The ten numbered option items follow the same flag and order pattern as the named
		/// display items.
		/// </summary>
		const string	 strDispOptionItem1XPath = 
			"/Notification/Notification/DisplayItems/OptionItem1";
		const string	 strDispOptionItem2XPath =
			"/Notification/Notification/DisplayItems/OptionItem2";
		const string	 strDispOptionItem3XPath =
			"/Notification/Notification/DisplayItems/OptionItem3";
		const string	 strDispOptionItem4XPath =
			"/Notification/Notification/DisplayItems/OptionItem4";
		const string	 strDispOptionItem5XPath =
			"/Notification/Notification/DisplayItems/OptionItem5";
		const string	 strDispOptionItem6XPath =
			"/Notification/Notification/DisplayItems/OptionItem6";
		const string	 strDispOptionItem7XPath =
			"/Notification/Notification/DisplayItems/OptionItem7";
		const string	 strDispOptionItem8XPath =
			"/Notification/Notification/DisplayItems/OptionItem8";
		const string	 strDispOptionItem9XPath =
			"/Notification/Notification/DisplayItems/OptionItem9";
		const string	 strDispOptionItem10XPath =
			"/Notification/Notification/DisplayItems/OptionItem10";
		const string	ORDER = "/@order";
		

		// ClassNotificationAuthor
		public string strNotificationGroup{
			// The group attribute is read and written as text, with no conversion to a number.
			get{ return getValue(strNotificationGroupXPath);}
			set{ setValue(strNotificationGroupXPath, (value));}
		}

		public string strNotificationUser{
			get{ return getValue(strNotificationUserXPath);}
			set{ setValue(strNotificationUserXPath, (value));}
		}

		public uint uiNotificationEnabled{
			// getUintValue reads the Enabled element as an unsigned number, and the setter writes
			// the decimal text back, so 1 is stored as "1".
			get{ return getUintValue(strNotificationEnabledXPath);}
			set{ setValue(strNotificationEnabledXPath, value.ToString());}
		}

		public uint uiNotificationInterval{
			get{ return getUintValue(strNotificationIntervalXPath);}
			set{ setValue(strNotificationIntervalXPath, value.ToString());}
		}

		public uint uiNotificationHighPriorityOnly{
			get{ return getUintValue(strNotificationHighPriorityOnlyXPath);}
			set{ setValue(strNotificationHighPriorityOnlyXPath, value.ToString());}
		}

		public uint uiNotificationPopup{
			get{ return getUintValue(strNotificationPopupXPath);}
			set{ setValue(strNotificationPopupXPath, value.ToString());}
		}

		public uint uiNotificationSound{
			get{ return getUintValue(strNotificationSoundXPath);}
			set{ setValue(strNotificationSoundXPath, value.ToString());}
		}

		/// <summary>
		/// The sound file is the only child element in this section kept as a string rather than a
		/// number.
		/// </summary>
		public string strNotificationSoundFile{
			get{ return getValue(strNotificationSoundFileXPath);}
			set{ setValue(strNotificationSoundFileXPath, (value));}
		}

		public uint uiNotificationBackground{
			get{ return getUintValue(strNotificationBackgroundXPath);}
			set{ setValue(strNotificationBackgroundXPath, value.ToString());}
		}

		/// <summary>
		/// The auto-closing flag and the closing time are separate values, and neither setter
		/// changes the other.
		/// </summary>
		public uint uiNotificationAutoClosing{
			get{return getUintValue(strNotificationAutoClosingXPath);}
			set{setValue(strNotificationAutoClosingXPath, value.ToString());}
		}

		public uint uiNotificationClosingTime{
			get{return getUintValue(strNotificationClosingTimeXPath);}
			set{setValue(strNotificationClosingTimeXPath, value.ToString());}
		}

		public uint uiDispPriorityLevel{
			get{ return getUintValue(strDispPriorityLevelXPath);}
			set{ setValue(strDispPriorityLevelXPath, value.ToString());}
		}
		/// <summary>
		/// The priority level's order is read from the order attribute of the PriorityLevel
		/// element, not from the element's text.
		/// </summary>
		public uint uiDispPriorityLevelOrder{
			get{ return getUintValue(strDispPriorityLevelXPath + ORDER);}
			set{ setValue(strDispPriorityLevelXPath + ORDER, value.ToString());}
		}

		/// <summary>
		/// Each display flag and its order are independent properties, so setting one leaves the
		/// other as it was in the document.
		/// </summary>
		public uint uiDispFileName{
			get{ return getUintValue(strDispFileNameXPath);}
			set{ setValue(strDispFileNameXPath, value.ToString());}
		}
		public uint uiDispFileNameOrder{
			get{ return getUintValue(strDispFileNameXPath + ORDER);}
			set{ setValue(strDispFileNameXPath + ORDER, value.ToString());}
		}

		public uint uiDispFolder{
			get{ return getUintValue(strDispFolderXPath);}
			set{ setValue(strDispFolderXPath, value.ToString());}
		}
		public uint uiDispFolderOrder{
			get{ return getUintValue(strDispFolderXPath + ORDER);}
			set{ setValue(strDispFolderXPath + ORDER, value.ToString());}
		}

		public uint uiDispTranscriptionist{
			get{ return getUintValue(strDispTranscriptionistXPath);}
			set{ setValue(strDispTranscriptionistXPath, value.ToString());}
		}
		public uint uiDispTranscriptionistOrder{
			get{ return getUintValue(strDispTranscriptionistXPath + ORDER);}
			set{ setValue(strDispTranscriptionistXPath + ORDER, value.ToString());}
		}
		
		public uint uiDispTranscriptionCompleted{
			get{ return getUintValue(strDispTranscriptionCompletedXPath);}
			set{ setValue(strDispTranscriptionCompletedXPath, value.ToString());}
		}
		public uint uiDispTranscriptionCompletedOrder{
			get{ return getUintValue(strDispTranscriptionCompletedXPath + ORDER);}
			set{ setValue(strDispTranscriptionCompletedXPath + ORDER, value.ToString());}
		}

		public uint uiDispDocument{
			get{ return getUintValue(strDispDocumentXPath);}
			set{ setValue(strDispDocumentXPath, value.ToString());}
		}
		public uint uiDispDocumentOrder{
			get{ return getUintValue(strDispDocumentXPath + ORDER);}
			set{ setValue(strDispDocumentXPath+ ORDER, value.ToString());}
		}

		public uint uiDispComment{
			get{ return getUintValue(strDispCommentXPath);}
			set{ setValue(strDispCommentXPath, value.ToString());}
		}
		public uint uiDispCommentOrder{
			get{ return getUintValue(strDispCommentXPath + ORDER);}
			set{ setValue(strDispCommentXPath + ORDER, value.ToString()); }
		}

		public uint uiDispSentDate{ 
			get{ return getUintValue(strDispSentDateXPath);}
			set{ setValue(strDispSentDateXPath, value.ToString()); }
		}
		public uint uiDispSentDateOrder{ 
			get{ return getUintValue(strDispSentDateXPath + ORDER);}
			set{ setValue(strDispSentDateXPath + ORDER, value.ToString()); }
		}

		public uint uiDispAuthorID{ 
			get{ return getUintValue(strDispAuthorIDXPath);}
			set{ setValue(strDispAuthorIDXPath, value.ToString());}
		}
		public uint uiDispAuthorIDOrder{ 
			get{ return getUintValue(strDispAuthorIDXPath + ORDER);}
			set{ setValue(strDispAuthorIDXPath + ORDER, value.ToString());}
		}

		/// <summary>
		/// WorkTypeID is the last named display item before the numbered option items.
		/// </summary>
		public uint uiDispWorkTypeID{ 
			get{ return getUintValue( strDispWorkTypeIDXPath);}
			set{ setValue( strDispWorkTypeIDXPath, value.ToString()); }
		}
		public uint uiDispWorkTypeIDOrder{ 
			get{ return getUintValue( strDispWorkTypeIDXPath + ORDER);}
			set{ setValue( strDispWorkTypeIDXPath + ORDER, value.ToString()); }
		}
		/// <summary>
		/// Option items 1 to 10 repeat the flag and order pair; adding another item needs a new
		/// XPath constant, two properties and two GetApplyItems entries.
		/// </summary>
		public uint uiDispOptionItem1{ 
			get{ return getUintValue(strDispOptionItem1XPath);}
			set{ setValue(strDispOptionItem1XPath, value.ToString()); }
		}
		public uint uiDispOptionItem1Order{ 
			get{ return getUintValue(strDispOptionItem1XPath + ORDER);}
			set{ setValue(strDispOptionItem1XPath + ORDER, value.ToString()); }
		}
		public uint uiDispOptionItem2{ 
			get{ return getUintValue(strDispOptionItem2XPath);}
			set{ setValue(strDispOptionItem2XPath, value.ToString()); }
		}
		public uint uiDispOptionItem2Order{ 
			get{ return getUintValue(strDispOptionItem2XPath + ORDER);}
			set{ setValue(strDispOptionItem2XPath + ORDER, value.ToString()); }
		}
		public uint uiDispOptionItem3{ 
			get{ return getUintValue(strDispOptionItem3XPath);}
			set{ setValue(strDispOptionItem3XPath, value.ToString()); }
		}
		public uint uiDispOptionItem3Order{ 
			get{ return getUintValue(strDispOptionItem3XPath + ORDER);}
			set{ setValue(strDispOptionItem3XPath + ORDER, value.ToString()); }
		}
		public uint uiDispOptionItem4{ 
			get{ return getUintValue(strDispOptionItem4XPath);}
			set{ setValue(strDispOptionItem4XPath, value.ToString()); }
		}
		public uint uiDispOptionItem4Order{ 
			get{ return getUintValue(strDispOptionItem4XPath + ORDER);}
			set{ setValue(strDispOptionItem4XPath + ORDER, value.ToString()); }
		}
		public uint uiDispOptionItem5{ 
			get{ return getUintValue(strDispOptionItem5XPath);}
			set{ setValue(strDispOptionItem5XPath, value.ToString()); }
		}
		public uint uiDispOptionItem5Order{ 
			get{ return getUintValue(strDispOptionItem5XPath + ORDER);}
			set{ setValue(strDispOptionItem5XPath + ORDER, value.ToString()); }
		}
		public uint uiDispOptionItem6{ 
			get{ return getUintValue(strDispOptionItem6XPath);}
			set{ setValue(strDispOptionItem6XPath, value.ToString()); }
		}
		public uint uiDispOptionItem6Order{ 
			get{ return getUintValue(strDispOptionItem6XPath + ORDER);}
			set{ setValue(strDispOptionItem6XPath + ORDER, value.ToString()); }
		}
		public uint uiDispOptionItem7{ 
			get{ return getUintValue(strDispOptionItem7XPath);}
			set{ setValue(strDispOptionItem7XPath, value.ToString()); }
		}
		public uint uiDispOptionItem7Order{ 
			get{ return getUintValue(strDispOptionItem7XPath + ORDER);}
			set{ setValue(strDispOptionItem7XPath + ORDER, value.ToString()); }
		}
		public uint uiDispOptionItem8{ 
			get{ return getUintValue(strDispOptionItem8XPath);}
			set{ setValue(strDispOptionItem8XPath, value.ToString()); }
		}
		public uint uiDispOptionItem8Order{ 
			get{ return getUintValue(strDispOptionItem8XPath + ORDER);}
			set{ setValue(strDispOptionItem8XPath + ORDER, value.ToString()); }
		}
		public uint uiDispOptionItem9{ 
			get{ return getUintValue(strDispOptionItem9XPath);}
			set{ setValue(strDispOptionItem9XPath, value.ToString()); }
		}
		public uint uiDispOptionItem9Order{ 
			get{ return getUintValue(strDispOptionItem9XPath + ORDER);}
			set{ setValue(strDispOptionItem9XPath + ORDER, value.ToString()); }
		}
		public uint uiDispOptionItem10{ 
			get{ return getUintValue(strDispOptionItem10XPath);}
			set{ setValue(strDispOptionItem10XPath, value.ToString()); }
		}
		public uint uiDispOptionItem10Order{ 
			get{ return getUintValue(strDispOptionItem10XPath + ORDER);}
			set{ setValue(strDispOptionItem10XPath + ORDER, value.ToString()); }
		}

		/// <summary>
		/// The constructor only passes the document to the base, and this class keeps no fields of
		/// its own, so each property goes back to the document on every access.
		/// </summary>
		public CfgWfNotificationAuthor( XmlDocument xmlDoc):
			base( xmlDoc){
		}

		//-- configure the Apply Items
		override protected Hashtable GetApplyItems(){
			// A fresh table is built on each call, keyed by property names of this class; keys
			// must be unique because Hashtable.Add throws on a duplicate key.
			Hashtable Items = new Hashtable();
			// Of the two Notification attributes, only the group one is listed here.
			Items.Add("strNotificationGroup",
				"chkNotificationLock");
			Items.Add("uiNotificationEnabled",
				"chkEnabled");
			Items.Add("uiNotificationInterval",
				"updwnInterval");
			Items.Add("uiNotificationHighPriorityOnly",
				"chkNotifyHighPriority");
			Items.Add("uiNotificationPopup",
				"chkDialogNotification");
			Items.Add("uiNotificationSound",
				"chkSoundNotification");
			Items.Add("strNotificationSoundFile",
				"cmbSoundNotification");
			Items.Add("uiNotificationBackground",
				"chkBackground");
			// All 40 display flag and order properties, plus AutoClosing and ClosingTime, share
			// the value btnCustomizeDisplay; values may repeat even though keys may not.
			Items.Add("uiDispPriorityLevel",
				"btnCustomizeDisplay");
			Items.Add("uiDispPriorityLevelOrder",
				"btnCustomizeDisplay");
			Items.Add("uiDispFileName",
				"btnCustomizeDisplay");
			Items.Add("uiDispFileNameOrder",
				"btnCustomizeDisplay");
			Items.Add("uiDispFolder",
				"btnCustomizeDisplay");
			Items.Add("uiDispFolderOrder",
				"btnCustomizeDisplay");
			Items.Add("uiDispTranscriptionist",
				"btnCustomizeDisplay");
			Items.Add("uiDispTranscriptionistOrder",
				"btnCustomizeDisplay");
			Items.Add("uiDispTranscriptionCompleted",
				"btnCustomizeDisplay");
			Items.Add("uiDispTranscriptionCompletedOrder",
				"btnCustomizeDisplay");
			Items.Add("uiDispDocument",
				"btnCustomizeDisplay");
			Items.Add("uiDispDocumentOrder",
				"btnCustomizeDisplay");
			Items.Add("uiDispComment",
				"btnCustomizeDisplay");
			Items.Add("uiDispCommentOrder",
				"btnCustomizeDisplay");
			Items.Add("uiDispSentDate",
				"btnCustomizeDisplay");
			Items.Add("uiDispSentDateOrder",
				"btnCustomizeDisplay");
			Items.Add("uiDispAuthorID",
				"btnCustomizeDisplay");
			Items.Add("uiDispAuthorIDOrder",
				"btnCustomizeDisplay");
			Items.Add("uiDispWorkTypeID",
				"btnCustomizeDisplay");
			Items.Add("uiDispWorkTypeIDOrder",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem1",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem1Order",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem2",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem2Order",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem3",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem3Order",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem4",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem4Order",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem5",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem5Order",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem6",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem6Order",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem7",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem7Order",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem8",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem8Order",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem9",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem9Order",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem10",
				"btnCustomizeDisplay");
			Items.Add("uiDispOptionItem10Order",
				"btnCustomizeDisplay");
			// AutoClosing and ClosingTime are listed last and share btnCustomizeDisplay with the
			// display items, even though their paths lie outside DisplayItems.
			Items.Add("uiNotificationAutoClosing",
				"btnCustomizeDisplay");
			Items.Add("uiNotificationClosingTime",
				"btnCustomizeDisplay");
			// The table holds 50 entries: 8 general settings, 40 display flag and order
			// properties, and the 2 closing settings.
			return Items;
		}

		public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey) {
			// No extra merge step is added here; the override returns the base result unchanged.
			return base.ApplyMerge (oSrc, masterKey);
		}
	}
}
