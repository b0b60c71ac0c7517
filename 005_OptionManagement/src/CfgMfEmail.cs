/*
 * Exposes the email options as properties, each reading or writing a single XPath through the base
 * getValue, getUintValue and setValue: the group and fixed attributes on Email/Add, Email/Remove
 * and Attachment, plus the attachment count limit and size. GetApplyItems pairs some of these
 * property names with control names for the base class's apply handling, and ApplyMerge only
 * forwards to the base class.
 */
using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	/**
	 * メールクラス
	 */
	public class CfgMfEmail : CfgElementBase
	{
		/* XPath */
		private const string strAddGroupXPath = "/Email/Email/Add/@group";
		/// <summary>
		/// Each *User property maps to the "fixed" attribute of its element.
		/// </summary>
		private const string strAddUserXPath = "/Email/Email/Add/@fixed";

		private const string strDeleteGroupXPath = "/Email/Email/Remove/@group";
		private const string strDeleteUserXPath = "/Email/Email/Remove/@fixed";

		private const string strAttachmentGroupXPath = "/Email/Attachment/@group";
		private const string strAttachmentUserXPath = "/Email/Attachment/@fixed";
		private const string strAttachmentLimitAttachmentsXPath = "/Email/Attachment/LimitAttachments";
		private const string strAttachmentSizeXPath = "/Email/Attachment/Size";


		/* Variable - Get, Set */
		public string strAddGroup
		{
			get { return getValue(strAddGroupXPath); }
			set { setValue(strAddGroupXPath, value); }
		}

		public string strAddUser
		{
			get { return getValue(strAddUserXPath); }
			set { setValue(strAddUserXPath, value); }
		}

		public string strDeleteGroup
		{
			get { return getValue(strDeleteGroupXPath); }
			set { setValue(strDeleteGroupXPath, value); }
		}

		public string strDeleteUser
		{
			get { return getValue(strDeleteUserXPath); }
			set { setValue(strDeleteUserXPath, value); }
		}

		public string strAttachmentGroup
		{
			get { return getValue(strAttachmentGroupXPath); }
			set { setValue(strAttachmentGroupXPath, value); }
		}

		public string strAttachmentUser
		{
			get { return getValue(strAttachmentUserXPath); }
			set { setValue(strAttachmentUserXPath, value); }
		}

		public UInt32 uiAttachmentLimitAttachments
		{
			get { return getUintValue(strAttachmentLimitAttachmentsXPath); }
			// The number is stored as decimal text and read back through getUintValue.
			set { setValue(strAttachmentLimitAttachmentsXPath, value.ToString()); }
		}

		public UInt32 uiAttachmentSize
		{
			get { return getUintValue(strAttachmentSizeXPath); }
			set { setValue(strAttachmentSizeXPath, value.ToString()); }
		}


		/* Constructor */
		public CfgMfEmail (System.Xml.XmlDocument xmlDoc)
			: base (xmlDoc)
		{
		}


		/* ApplyRadioButtonElement関連処理 */
		protected override System.Collections.Hashtable GetApplyItems()
		{
			// Keys are property names and values are control names; Hashtable.Add throws on a
			// duplicate key, so each property can appear only once.
			System.Collections.Hashtable hashRet = new System.Collections.Hashtable();


			// uiAttachmentLimitAttachments... True:制限する False:制限しない
			hashRet.Add("uiAttachmentLimitAttachments", "chkLimit");

			// Only the attachment settings are listed; the Add and Remove properties and every
			// *User attribute have no entry.
			hashRet.Add("uiAttachmentSize", "updwnLimitSize");

			hashRet.Add("strAttachmentGroup", "chkLockAttachment");

			return hashRet;
		}

		public override bool ApplyMerge(CfgElementBase oSrc, System.Collections.Hashtable masterKey)
		{
			// Forwards to the base merge with no extra handling.
			return base.ApplyMerge(oSrc, masterKey);
		}

	}

}
