/*
 * Reads and writes a user's identity fields and group fields in an XML document, with every XPath
 * built at construction by prefixing a caller-given element path such as /Transcriptionist. It
 * also copies the ApplicationStatus section of a separate root document into a private XmlDocument
 * and serves the version and start-time values from that copy. Setting the group name also calls
 * OptionLock.ReplaceGourpLock on the root document, using the userType that a subclass assigns.
 * CfgIdTranscriptionistIdentifier fixes the prefix to /Transcriptionist, the section to
 * TranscriptionInformation and the user type to Transcriptionist.
 */
using System;
using System.Xml;

namespace OptionManagement
{
	public class CfgIdIdentifier : XmlData
	{
		private const string strFirstNameXPath_suffix = "/UserIdentifier/FirstName";
		private const string strLastNameXPath_suffix = "/UserIdentifier/LastName";
		private const string strFullNameXPath_suffix = "/UserIdentifier/FullName";
		private const string strNetworkEnvironmentXPath_suffix = "/UserIdentifier/NetworkEnvironment";
		private const string strLoginIDXPath_suffix = "/UserIdentifier/LoginID";
		private const string strEmailAddressXPath_suffix = "/UserIdentifier/EmailAddress";
		private const string strPhoneNumberXPath_suffix = "/UserIdentifier/PhoneNumber";
		private const string strDepartmentXPath_suffix = "/UserIdentifier/Department";
		private const string strUserNotesXPath_suffix = "/UserIdentifier/Notes";
		private const string strGroupXPath_suffix = "/UserIdentifier/Group";

		private const string strGroupNameXPath_suffix = "/GroupIdentifier/Name";
		private const string strGroupNotesXPath_suffix = "/GroupIdentifier/Notes";

		private const string uiTypeXPath_suffix = "/@type";
		private const string uiEnableXPath_suffix = "/@enable";
		/// <summary>
		/// These three paths are evaluated against the copied ApplicationStatus document, whose
		/// root element is ApplicationStatus, not against the document passed to the base class.
		/// </summary>
		private const string strModuleVersionXPath = "/ApplicationStatus/ModuleVersion";
		private const string strLastStartedDateTimeXPath = "/ApplicationStatus/LastStartedDateTime";
		private const string strPatchVersionXPath = "/ApplicationStatus/PatchVersion";

		private string strFirstNameXPath;
		private string strLastNameXPath;
		private string strFullNameXPath;
		private string strNetworkEnvironmentXPath;
		private string strLoginIDXPath;
		private string strEmailAddressXPath;
		private string strPhoneNumberXPath;
		private string strDepartmentXPath;
		private string strUserNotesXPath;
		private string strGroupXPath;

		private string strGroupNameXPath;
		private string strGroupNotesXPath;

		private string uiTypeXPath;
		private string uiEnableXPath;

		private XmlDocument xmlRoot;

		/// <summary>
		/// Left at its default in this class and set by a subclass in its constructor.
		/// strGroupName's setter passes it to OptionLock and uses its name when the group name is
		/// empty.
		/// </summary>
		protected UserType userType;

		private const string cstrApplicationStatusXPath = "/Profile/{0}/ApplicationStatus";
		/// <summary>
		/// Stays null when the root document has no matching ApplicationStatus node. The status
		/// getters then return an empty string and the status setters do nothing.
		/// </summary>
		private XmlDocument xmlApplicationStatus = null;

		public string strFirstName
		{
			get { return getValue(strFirstNameXPath); }
			set { setValue(strFirstNameXPath, value); }
		}
		public string strLastName
		{
			get { return getValue(strLastNameXPath); }
			set { setValue(strLastNameXPath, value); }
		}
		public string strFullName
		{
			get { return getValue(strFullNameXPath); }
			set { setValue(strFullNameXPath, value); }
		}
		public string strLoginID
		{
			get { return getValue(strLoginIDXPath); }
			set { setValue(strLoginIDXPath, value); }
		}
		public string strEmailAddress
		{
			get { return getValue(strEmailAddressXPath); }
			set { setValue(strEmailAddressXPath, value); }
		}
		public string strPhoneNumber
		{
			get { return getValue(strPhoneNumberXPath); }
			set { setValue(strPhoneNumberXPath, value); }
		}
		public string strDepartment
		{
			get { return getValue(strDepartmentXPath); }
			set { setValue(strDepartmentXPath, value); }
		}
		public string strNetworkEnvironment
		{
			get { return getValue(strNetworkEnvironmentXPath); }
			set { setValue(strNetworkEnvironmentXPath, value); }
		}
		public string strUserNotes
		{
			get { return getValue(strUserNotesXPath); }
			set { setValue(strUserNotesXPath, value); }
		}
		public string strGroup
		{
			get { return getValue(strGroupXPath); }
			set { setValue(strGroupXPath, value); }
		}
		public string strModuleVersion
		{
			get { return getApplicationStatusValue(strModuleVersionXPath); }
			set { setApplicationStatusValue(strModuleVersionXPath, value); }
		}
		public uint uiPatchVersion
		{
			get
			{
				// A missing node yields an empty string, which fails TryParse, so absent, empty or
				// non-numeric values all read as 0; for example "12" gives 12 and "v12" gives 0.
				uint uiRet = 0;
				if ( !uint.TryParse( getApplicationStatusValue(strPatchVersionXPath), out uiRet ) )
				{
					return 0;
				}
				return uiRet;
			}
			set { setApplicationStatusValue(strPatchVersionXPath, value.ToString()); }
		}
		public System.DateTime dtLastStartedDateTime
		{
			get
			{
				System.DateTime dtRet = new System.DateTime();
				// The string is empty when the status node or its copy is absent; converting it is
				// left to DateTimeString.GetValue.
				string strValue = getApplicationStatusValue(strLastStartedDateTimeXPath);
				dtRet = DateTimeString.GetValue(strValue);
				return dtRet;
			}
		}
		public string strGroupName
		{
			get { return getValue(strGroupNameXPath); }
			set
			{
				// The new name is written first, then the group lock is replaced in the root
				// document.
				setValue(strGroupNameXPath, value);

				string strRef = value;

				// A null or empty name falls back to the user type's name, e.g. Transcriptionist
				// for the transcriptionist subclass.
				if (string.IsNullOrEmpty(strRef))
				{
					strRef = userType.ToString();
				}

				OptionLock.ReplaceGourpLock(userType, xmlRoot, strRef);
			}

		}
		public string strGroupNotes
		{
			get { return getValue(strGroupNotesXPath); }
			set { setValue(strGroupNotesXPath, value); }
		}
		public uint uiType
		{
			get { return getUintValue(uiTypeXPath); }
			set { setValue(uiTypeXPath, value.ToString()); }
		}
		public uint uiEnable
		{
			get { return getUintValue(uiEnableXPath); }
			set { setValue(uiEnableXPath, value.ToString()); }
		}

		public CfgIdIdentifier(XmlDocument xmlDoc, string strType, string strInformationType, XmlDocument xmlRootDoc)
			: base(xmlDoc)
		{
			// Each path is the prefix plus a suffix, e.g. /Transcriptionist +
			// /UserIdentifier/FirstName gives /Transcriptionist/UserIdentifier/FirstName.
			strFirstNameXPath = strType + strFirstNameXPath_suffix;
			strLastNameXPath = strType + strLastNameXPath_suffix;
			strFullNameXPath = strType + strFullNameXPath_suffix;
			strLoginIDXPath = strType + strLoginIDXPath_suffix;
			strEmailAddressXPath = strType + strEmailAddressXPath_suffix;
			strPhoneNumberXPath = strType + strPhoneNumberXPath_suffix;
			strDepartmentXPath = strType + strDepartmentXPath_suffix;
			strNetworkEnvironmentXPath = strType + strNetworkEnvironmentXPath_suffix;
			strUserNotesXPath = strType + strUserNotesXPath_suffix;
			strGroupXPath = strType + strGroupXPath_suffix;

			strGroupNameXPath = strType + strGroupNameXPath_suffix;
			strGroupNotesXPath = strType + strGroupNotesXPath_suffix;

			uiTypeXPath = strType + uiTypeXPath_suffix;
			uiEnableXPath = strType + uiEnableXPath_suffix;

			xmlRoot = xmlRootDoc;

			// With TranscriptionInformation this selects
			// /Profile/TranscriptionInformation/ApplicationStatus. xmlRootDoc must not be null,
			// since SelectSingleNode is called on it.
			string strBase = string.Format(cstrApplicationStatusXPath, strInformationType);

			XmlNode xmlNodeApplicationStatus = xmlRootDoc.SelectSingleNode(strBase);
			if( null == xmlNodeApplicationStatus )
			{
				return;
			}

			// LoadXml parses the node's markup into a new document. Later writes through
			// setApplicationStatusValue therefore change only this copy, not xmlRootDoc.
			xmlApplicationStatus = new XmlDocument();
			xmlApplicationStatus.LoadXml(xmlNodeApplicationStatus.OuterXml);
		}

		private string getApplicationStatusValue(string strTarget)
		{
			if( null == xmlApplicationStatus )
			{
				return string.Empty;
			}

			XmlNode xmlNodeApplicationStatus =  xmlApplicationStatus.SelectSingleNode(strTarget);
			if( null == xmlNodeApplicationStatus )
			{
				return string.Empty;
			}

			return xmlNodeApplicationStatus.InnerText;
		}

		/// <summary>
		/// Returns false without writing when there is no copy or no node at strTarget. The
		/// property setters discard this result, so a failed write is silent.
		/// </summary>
		private bool setApplicationStatusValue(string strTarget, string strValue)
		{
			if (null == xmlApplicationStatus)
			{
				return false;
			}

			XmlNode xmlNodeApplicationStatus = xmlApplicationStatus.SelectSingleNode(strTarget);
			if (null == xmlNodeApplicationStatus)
			{
				return false;
			}

			xmlNodeApplicationStatus.InnerText = strValue;

			return true;
		}

	}

	public class CfgIdTranscriptionistIdentifier : CfgIdIdentifier
	{
		private const string strTranscInfo = "TranscriptionInformation";
        /// <summary>
        /// Passes the fixed prefix and section name to the base, then sets userType, which the
        /// group-name setter relies on.
        /// </summary>
        public CfgIdTranscriptionistIdentifier(XmlDocument xmlDoc, XmlDocument xmlRootDoc)
			: base(xmlDoc, "/Transcriptionist", strTranscInfo, xmlRootDoc)
		{
			userType = UserType.Transcriptionist;
		}

	}

}
