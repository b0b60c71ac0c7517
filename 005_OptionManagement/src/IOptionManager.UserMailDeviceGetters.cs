/*
 * Reads option settings out of a loaded profile document and writes a few sections back into it.
 * Most getters build an XPath by filling the mode tag (strDm when uiModelType is 1, otherwise
 * strTm) into a path format. They fetch the node from odProfileData, or from odDefaultData for the
 * default variants, reload its outer XML into a new XmlDocument and wrap that in a settings
 * object, decrypting stored passwords on the way. The setters build a fresh element from a
 * settings object and replace the node at a fixed path. Clearing device transfer flags combines
 * GetCfgDvDevice, a recursive attribute reset and SetCfgDvDevice.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections;


namespace OptionManagement
{
	public partial class IOptionManager
	{
		/**
		 * 
		 * Work Flow Settings
		 */
		#region work flow settings / automatic collection setting
		public Return GetCfgWfAutoCollection(out CfgWfAutoCollection clsObj, UInt32 _uiModeType)
		{
			// Every method here depends on profile data already being loaded; without it the
			// getters return retError and set their out value to null.
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			// Unlike the other getters, this one takes the mode from the _uiModeType argument
			// rather than the uiModelType field; 1 gives strDm, and any other value, such as 0 or
			// 2, gives strTm.
			xpath.AppendFormat(strWfAutoCollectionXPath, (_uiModeType == 1)? strDm :strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			// Reloading OuterXml produces a detached copy, so edits to the returned object leave
			// odProfileData unchanged until a setter writes them back.
			clsXmlDoc.LoadXml(node.OuterXml);

			clsObj = new CfgWfAutoCollection(clsXmlDoc);
			return Return.retSuccess;
		}
		#endregion

		/**
		 * 
		 * Work Flow Settings
		 */
		#region work flow settings / worktype setting
		public Return GetCfgWfWorktype(out CfgWfWorktype clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			// The mode comes from the uiModelType field here and in every later mode-dependent
			// lookup.
			xpath.AppendFormat(strWfWorktypeXPath, (uiModelType == 1)? strDm:strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());
			
			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);


			clsObj = new CfgWfWorktype(clsXmlDoc);

			return Return.retSuccess;
		}
		public Return CfgWfWorktypeLabelList(out CfgWfWorktypeLabelList clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			// Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strWfWorktypeXPath, (uiModelType == 1) ? strDm : strTm);
			// The literal has no placeholders, so AppendFormat adds it unchanged and the path
			// points at the OptionItemLabelList child of the worktype node.
			xpath.AppendFormat("/OptionItemLabelList", new object[0]);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);


			clsObj = new CfgWfWorktypeLabelList(clsXmlDoc);

			return Return.retSuccess;
		}
		#endregion

		#region work flow settings / author setting
		/// <summary>
		/// The author path is fixed, with no mode tag, so dictation and transcription modes read
		/// the same node.
		/// </summary>
		public Return GetCfgWfAuthor(out CfgWfAuthor clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(strWfAuthorXPath);

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);


			clsObj = new CfgWfAuthor(clsXmlDoc);

			return Return.retSuccess;
		}
		#endregion

		#region work flow settings / logging setting
		public Return GetCfgWfLogging(out CfgWfLogging clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			// Logging settings are kept per mode, so the mode tag selects which copy is read.
			xpath.AppendFormat(strWfLoggingXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);


			clsObj = new CfgWfLogging(clsXmlDoc);

			return Return.retSuccess;
		}
		#endregion

		/**
		 * 
		 * User Settings
		 */
		#region user settings / general setting
		public Return GetCfgUsGeneral(out CfgUsGeneral clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strUsGeneralXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);


			clsObj = new CfgUsGeneral(clsXmlDoc);

			return Return.retSuccess;
		}

		/// <summary>
		/// Reads the same path from odDefaultData instead of odProfileData; it checks only that
		/// source, so it can fail even when profile data is loaded, and the reverse.
		/// </summary>
		public Return GetDefaultCfgUsGeneral(out CfgUsGeneral clsObj)
		{
			if (null == odDefaultData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strUsGeneralXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odDefaultData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			clsObj = new CfgUsGeneral(clsXmlDoc);

			return Return.retSuccess;
		}
		#endregion

		#region user settings / keyboard setting
		public Return GetCfgUsKeyboard(out CfgUsKeyboard clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strUsKeyboardXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());
			
			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);


			clsObj = new CfgUsKeyboard(clsXmlDoc);

			return Return.retSuccess;
		}

		/// <summary>
		/// Like the general default getter, this reads the keyboard node from odDefaultData with
		/// the same mode-dependent path as GetCfgUsKeyboard.
		/// </summary>
		public Return GetDefaultCfgUsKeyboard(out CfgUsKeyboard clsObj)
		{
			if (null == odDefaultData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strUsKeyboardXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odDefaultData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			clsObj = new CfgUsKeyboard(clsXmlDoc);

			return Return.retSuccess;
		}
		#endregion

		#region user settings / playback control setting
		public Return GetCfgUsPlaybackControl(out CfgUsPlaybackControl clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strUsPlaybackControlXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);


			clsObj = new CfgUsPlaybackControl(clsXmlDoc);

			return Return.retSuccess;
		}
		#endregion

		#region user settings / transcribe bar setting
		public Return GetCfgUsTranscribeBar(out CfgUsTranscribeBar clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(strUsTranscribeBarXPath);

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);


			clsObj = new CfgUsTranscribeBar(clsXmlDoc);

			return Return.retSuccess;
		}

		/// <summary>
		/// Default counterpart of GetCfgUsTranscribeBar, reading the fixed path from odDefaultData.
		/// </summary>
		public Return GetDefaultCfgUsTranscribeBar(out CfgUsTranscribeBar clsObj)
		{
			if (null == odDefaultData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Get the node.
			XmlNode node = odDefaultData.getXmlNode(strUsTranscribeBarXPath);

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			clsObj = new CfgUsTranscribeBar(clsXmlDoc);

			return Return.retSuccess;
		}
		#endregion

		/**
		 * 
		 * Communication Settings
		 */
		#region communication settings / email message setting
		//Get Email
		public Return GetCfgMfEmail(out CfgMfEmail clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strMfEmailXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			//Get the profile list node
			XmlNode node2 = clsXmlDoc.SelectSingleNode(strMfEmailProfileListTagXPath);

			// Remove the profile list node
			if (null != node2)
			{
				XmlNode clone = node2.ParentNode.RemoveChild(node2);

				// RemoveChild hands back the removed node, so null here means the removal did not
				// happen.
				if (null == clone)
				{
					clsObj = null;
					return Return.retError;
				}
			}

			clsObj = new CfgMfEmail(clsXmlDoc);

			return Return.retSuccess;

		}

		//Get Email about a specific profile from ID
		public Return GetCfgMfEmailProfile(UInt32 uiId, out CfgMfEmailProfile clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Check range for ID.
			if (1 > uiId || 100 < uiId)
			{
				// IDs outside 1 to 100 end here: 0 and 101 are rejected, while 1 and 100 pass.
				clsObj = null;
				return Return.retErrParam;
			}


			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			// The format takes two placeholders, the mode tag first and then the profile ID.
			xpath.AppendFormat(strMfEmailProfileXPath, (uiModelType == 1) ? strDm : strTm, uiId);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			clsObj = new CfgMfEmailProfile(clsXmlDoc);

			//				Cryptography
			if (!string.IsNullOrEmpty(clsObj.strPassword))
			{
				Cryptogram clsCrypt = new Cryptogram();

				string strPassword;
				if (!clsCrypt.ExecDecrypt(clsObj.strPassword, out strPassword))
				{
					// On decryption failure clsObj has already been assigned and still holds the
					// stored, undecrypted value while retError is returned.
					return Return.retError;
				}

				clsObj.strPassword = strPassword;
			}


			// The outgoing server password is stored and decrypted separately from the account
			// password, and a failure here also returns retError.
			if (!string.IsNullOrEmpty(clsObj.clsDetail.strOutgoingServerPass))
			{
				Cryptogram clsCrypt = new Cryptogram();

				string strPassword;
				if (!clsCrypt.ExecDecrypt(clsObj.clsDetail.strOutgoingServerPass, out strPassword))
				{
					return Return.retError;
				}

				// The detail is read into a local, changed, and assigned back so the decrypted
				// value ends up stored on clsObj.clsDetail.
				CfgMfEmailProfileDetail clsTemp;
				clsTemp = clsObj.clsDetail;
				clsTemp.strOutgoingServerPass = strPassword;
				clsObj.clsDetail = clsTemp;
			}

			return Return.retSuccess;
		}

		//Get Email list(DI651-F237/BT#0016147)
		public Return GetCfgMfEmailProfileList(out ArrayList clsArray)
		{
			// The out parameter is assigned up front, then set to null on failure or replaced by a
			// fresh list once the nodes are found.
			clsArray = new ArrayList();

			if (null == odProfileData)
			{
				clsArray = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strMfEmailProfileListXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNodeList nodelist = odProfileData.getXmlNodes(xpath.ToString());

			if (null == nodelist)
			{
				clsArray = null;
				return Return.retError;
			}

			clsArray = new ArrayList();

			foreach (XmlNode node in nodelist)
			{
				//Create XmlDocument and set the value.
				XmlDocument clsXmlDoc = new XmlDocument();
				clsXmlDoc.LoadXml(node.OuterXml);

				CfgMfEmailProfile clsObj = new CfgMfEmailProfile(clsXmlDoc);

				// Profiles whose uiProtocol is 3 are dropped from the result without being
				// decrypted.
				if (clsObj.uiProtocol != 3)
				{
					//Cryptography
					if (!string.IsNullOrEmpty(clsObj.strPassword))
					{
						Cryptogram clsCrypt = new Cryptogram();

						string strPassword;
						if (!clsCrypt.ExecDecrypt(clsObj.strPassword, out strPassword))
						{
							// A decryption failure ends the whole call with retError; clsArray
							// keeps the profiles added before the failing one.
							return Return.retError;
						}

						clsObj.strPassword = strPassword;
					}


					if (!string.IsNullOrEmpty(clsObj.clsDetail.strOutgoingServerPass))
					{
						Cryptogram clsCrypt = new Cryptogram();

						string strPassword;
						if (!clsCrypt.ExecDecrypt(clsObj.clsDetail.strOutgoingServerPass, out strPassword))
						{
							return Return.retError;
						}

						CfgMfEmailProfileDetail clsTemp;
						clsTemp = clsObj.clsDetail;
						clsTemp.strOutgoingServerPass = strPassword;
						clsObj.clsDetail = clsTemp;
					}
					clsArray.Add(clsObj);
				}
			}

			return Return.retSuccess;
		}

		//Get Email profile count. (DI651-F237/BT#0016147)
		public int GetCfgMfEmailProfileCount()
		{
			if (null == odProfileData)
			{
				return 0;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strMfEmailProfileListXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNodeList nodelist = odProfileData.getXmlNodes(xpath.ToString());

			if (null == nodelist)
			{
				return 0;
			}

			// This counts every profile node, including those with uiProtocol 3 that
			// GetCfgMfEmailProfileList leaves out, so the count can exceed that list's length.
			return nodelist.Count;
		}

		// Returns email profile ID from name.
		public UInt32 GetCfgMfEmailProfileNameToId(string strProfileName)
		{
			// 0 serves as the not-found result, for an empty name, missing data or no match; the
			// ID getters reject 0 as out of range.
			if (string.IsNullOrEmpty(strProfileName))
			{
				return 0;
			}

			if (null == odProfileData)
			{
				return 0;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strMfEmailProfileListXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNodeList nodelist = odProfileData.getXmlNodes(xpath.ToString());

			if (null == nodelist)
			{
				return 0;
			}

			foreach (XmlNode node in nodelist)
			{
				//Create XmlDocument and set the value.
				XmlDocument clsXmlDoc = new XmlDocument();
				clsXmlDoc.LoadXml(node.OuterXml);

				CfgMfEmailProfile clsObj = new CfgMfEmailProfile(clsXmlDoc);

				// CompareTo is a case-sensitive, culture-aware comparison, and the first matching
				// node in document order wins when names repeat.
				if (clsObj.strProfileName.CompareTo(strProfileName) == 0)
				{
					// The ID comes from the parsed profile object, not from the node's position in
					// the list.
					return clsObj.uiProfileId;
				}
			}
			return 0;

		}

		#endregion

		#region communication settings / file transfer message setting
		//Get FTP
		public Return GetCfgMfFTP(out CfgMfFTP clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strMfFTPXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			//Get the profile list node
			XmlNode node2 = clsXmlDoc.SelectSingleNode(strMfFTPProfileListTagXPath);

			// Remove the profile list node
			if (null != node2)
			{
				XmlNode clone = node2.ParentNode.RemoveChild(node2);

				if (null == clone)
				{
					clsObj = null;
					return Return.retError;
				}
			}

			clsObj = new CfgMfFTP(clsXmlDoc);

			return Return.retSuccess;

		}


		//Get FTP about a specific profile from ID
		public Return GetCfgMfFTPProfile(UInt32 uiId, out CfgMfFTPProfile clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Check range for ID.
			if (1 > uiId || 100 < uiId)
			{
				clsObj = null;
				return Return.retErrParam;
			}


			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			// As with e-mail profiles, the mode tag fills the first placeholder and the ID the
			// second.
			xpath.AppendFormat(strMfFTPProfileXPath, (uiModelType == 1) ? strDm : strTm, uiId);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			clsObj = new CfgMfFTPProfile(clsXmlDoc);

			//				Cryptography
			if (!string.IsNullOrEmpty(clsObj.strPassword))
			{
				Cryptogram clsCrypt = new Cryptogram();

				string strPassword;
				if (!clsCrypt.ExecDecrypt(clsObj.strPassword, out strPassword))
				{
					return Return.retError;
				}

				clsObj.strPassword = strPassword;
			}

			return Return.retSuccess;
		}

		public Return GetCfgMfFTPProfileList(out ArrayList clsArray)
		{
			if (null == odProfileData)
			{
				clsArray = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strMfFTPProfileListXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNodeList nodelist = odProfileData.getXmlNodes(xpath.ToString());

			if (null == nodelist)
			{
				clsArray = null;
				return Return.retError;
			}

			// Unlike the e-mail list, no protocol filter applies, so every FTP profile node
			// becomes an entry.
			clsArray = new ArrayList();

			foreach (XmlNode node in nodelist)
			{
				//Create XmlDocument and set the value.
				XmlDocument clsXmlDoc = new XmlDocument();
				clsXmlDoc.LoadXml(node.OuterXml);

				CfgMfFTPProfile clsObj = new CfgMfFTPProfile(clsXmlDoc);

				//Cryptography
				if (!string.IsNullOrEmpty(clsObj.strPassword))
				{
					Cryptogram clsCrypt = new Cryptogram();

					string strPassword;
					if (!clsCrypt.ExecDecrypt(clsObj.strPassword, out strPassword))
					{
						// One failed decryption returns retError, with the profiles already added
						// left in clsArray.
						return Return.retError;
					}

					clsObj.strPassword = strPassword;
				}

				clsArray.Add(clsObj);
			}

			return Return.retSuccess;
		}

		//Get FTP profile count.(DI651-F237/BT#0016147)
		public int GetCfgMfFTPProfileCount()
		{
			if (null == odProfileData)
			{
				return 0;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strMfFTPProfileListXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNodeList nodelist = odProfileData.getXmlNodes(xpath.ToString());

			if (null == nodelist)
			{
				return 0;
			}

			// Because nothing is filtered, this count matches the length of GetCfgMfFTPProfileList
			// on success.
			return nodelist.Count;
		}

		// Returns FTP profile ID from name.
		public UInt32 GetCfgMfFTPProfileNameToId(string strProfileName)
		{
			if (string.IsNullOrEmpty(strProfileName))
			{
				return 0;
			}

			if (null == odProfileData)
			{
				return 0;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strMfFTPProfileListXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNodeList nodelist = odProfileData.getXmlNodes(xpath.ToString());

			if (null == nodelist)
			{
				return 0;
			}

			foreach (XmlNode node in nodelist)
			{
				//Create XmlDocument and set the value.
				XmlDocument clsXmlDoc = new XmlDocument();
				clsXmlDoc.LoadXml(node.OuterXml);

				CfgMfFTPProfile clsObj = new CfgMfFTPProfile(clsXmlDoc);

				// Same case-sensitive, culture-aware match as the e-mail lookup; the first match
				// wins and 0 means not found.
				if (clsObj.strProfileName.CompareTo(strProfileName) == 0)
				{
					return clsObj.uiProfileId;
				}
			}
			return 0;
		}
		#endregion

		#region communication settings / main file message setting
		//Get send receive
		public Return GetCfgMfSendReceive(out CfgMfSendReceive clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strMfSendReceiveXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			// Plain getter for the send and receive section, with the same mode-dependent path and
			// copy as the others.
			clsObj = new CfgMfSendReceive(clsXmlDoc);

			return Return.retSuccess;

		}
		#endregion

		#region communication settings / proxy setting setting
		//Get proxy
		public Return GetCfgMfProxy(out CfgMfProxy clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strMfProxyXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			// Proxy settings are returned without any decryption step.
			clsObj = new CfgMfProxy(clsXmlDoc);

			return Return.retSuccess;

		}

		//Get POP/SMTP address
		public Return GetCfgMfPopSmtpAddress(out CfgMfPopSmtpAddress clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strMfPopSmtpAddressXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			// Reads the POP/SMTP address node for the current mode into its own object.
			clsObj = new CfgMfPopSmtpAddress(clsXmlDoc);

			return Return.retSuccess;

		}

		#endregion

		/**
		 * 
		 * Device Settings
		 */
		#region device settings / device settings

		//Clear All
		public Return ClearAllDeviceTransfer()
		{
			if (null == odProfileData)
			{
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			// The same device list path used by GetCfgDvDeviceList gives one node per device,
			// identified by its name attribute.
			xpath.AppendFormat(strDvDeviceListXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNodeList nodelist = odProfileData.getXmlNodes(xpath.ToString());

			Return retAll = Return.retSuccess;

			foreach (XmlNode node in nodelist)
			{
				String strName;

				try
				{
					// A device node without a name attribute throws here; the exception is caught
					// and that device is skipped while the loop continues.
					strName = node.Attributes.GetNamedItem("name").Value;

					if (Return.retSuccess != ClearSingleDeviceTransfer(strName))
					{
						retAll = Return.retError;
					}
				}
				catch (Exception)
				{
				}
			}


			// Once profile data is present this returns retSuccess only if every named device was
			// cleared; otherwise it returns retError after trying all of them.
			return retAll;
		}

		//Clear Single
		public Return ClearSingleDeviceTransfer(String strName)
		{
			try
			{

				CfgDvDevice clsObj = null;
				Return ret;
				// Reads a detached, decrypted copy of the named device, so the flags are cleared
				// on that copy and only reach the profile through SetCfgDvDevice.
				ret = GetCfgDvDevice(strName, out clsObj);
				if ((Return.retSuccess != ret) || (null == odProfileData) || (null == clsObj))
				{
					return Return.retError;
				}

				// The copy was loaded from OuterXml with no declaration, so FirstChild is the
				// device's root element.
				XmlNode node = clsObj.XML.FirstChild;

				if (null == node) return Return.retError;

				ClearTransferAttr(node);


				// A failed SetCfgDvDevice or any exception is reported as retError.
				ret = SetCfgDvDevice(clsObj);
				if (Return.retSuccess != ret)
				{
					return Return.retError;
				}
			}
			catch (Exception) { return Return.retError; }

			return Return.retSuccess;
		}
		//Clear transfer
		private void ClearTransferAttr(XmlNode node)
		{
			try
			{
				// Text, comment and other non-element nodes end the recursion at that branch.
				if (XmlNodeType.Element != node.NodeType)
				{
					return;
				}


				XmlNode node1 = node.SelectSingleNode("@transferLock");
				if (null != node1)
				{
					// Only attributes that already exist are set to "0"; none are added to
					// elements that lack them.
					node1.Value = "0";
				}

				XmlNode node2 = node.SelectSingleNode("@transferValue");
				if (null != node2)
				{
					node2.Value = "0";
				}

				//Child nodes
				foreach (XmlNode nod in node.ChildNodes)
				{
					// Depth-first recursion covers every descendant element of the node.
					ClearTransferAttr(nod);
				}

				//Nodes of the next sibling
				if (null != node.NextSibling)
				{
					// Enumerating an XmlNode yields its children, so this visits the children of
					// the next sibling rather than the sibling itself; nodes reached twice just
					// receive the same "0" again.
					foreach (XmlNode nod in node.NextSibling)
					{
						ClearTransferAttr(nod);
					}
				}
			}
			catch (Exception) { }

		}



		//Get Single
		public Return GetCfgDvDevice(String strName, out CfgDvDevice clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			// The device name fills the second placeholder of the path format, after the mode tag.
			xpath.AppendFormat(strDvDeviceXPath, (uiModelType == 1) ? strDm : strTm, strName);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			clsObj = new CfgDvDevice(clsXmlDoc);
			// Decrypt works on the object's own data; on failure retError is returned while clsObj
			// remains assigned.
			if (!clsObj.Decrypt()) return Return.retError;

			return Return.retSuccess;
		}


		//Get Single
		public Return GetDefaultCfgDvDevice(String strName, out CfgDvDevice clsObj)
		{
			// Default counterpart of GetCfgDvDevice: same path and decryption, but the node comes
			// from odDefaultData.
			if (null == odDefaultData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strDvDeviceXPath, (uiModelType == 1) ? strDm : strTm, strName);

			//Get the node.
			XmlNode node = odDefaultData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			clsObj = new CfgDvDevice(clsXmlDoc);
			if (!clsObj.Decrypt()) return Return.retError;

			return Return.retSuccess;
		}

		//Get All
		public Return GetCfgDvDeviceList(out ArrayList clsArray)
		{
			// Assigned up front so the out parameter is set on every path, then replaced or nulled
			// below.
			clsArray = new ArrayList();

			if (null == odProfileData)
			{
				clsArray = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			xpath.AppendFormat(strDvDeviceListXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNodeList nodelist = odProfileData.getXmlNodes(xpath.ToString());

			if (null == nodelist)
			{
				clsArray = null;
				return Return.retError;
			}

			clsArray = new ArrayList();

			foreach (XmlNode node in nodelist)
			{
				//Create XmlDocument and set the value.
				XmlDocument clsXmlDoc = new XmlDocument();
				clsXmlDoc.LoadXml(node.OuterXml);

				CfgDvDevice clsObj = new CfgDvDevice(clsXmlDoc);

				// Any device that fails to decrypt ends the call with retError, leaving the
				// devices gathered so far in clsArray.
				if (!clsObj.Decrypt()) return Return.retError;

				clsArray.Add(clsObj);
			}

			return Return.retSuccess;
		}

		#endregion

		#region device settings / dictation module setting
		//Get
		public Return GetCfgUdDictationModule(out CfgUdDictationModule clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(strUdDictationModuleXPath);

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			clsObj = new CfgUdDictationModule(clsXmlDoc);

			return Return.retSuccess;
		}

		#endregion

		#region device settings / device firmware setting
		//Get
		public Return GetCfgUdDeviceFirmware(out CfgUdDeviceFirmware clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(strUdDeviceFirmwareXPath);

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			clsObj = new CfgUdDeviceFirmware(clsXmlDoc);

			return Return.retSuccess;
		}
		#endregion

		#region device settings / transcription module setting
		//Get
		public Return GetCfgUdTranscriptionModule(out CfgUdTranscriptionModule clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(strUdTranscriptionModuleXPath);

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);

			clsObj = new CfgUdTranscriptionModule(clsXmlDoc);

			return Return.retSuccess;
		}
		#endregion

		/**
		 * 
		 * Maintenace Settings
		 */
		#region Maintenace settings / display application status setting
		public Return GetCfgApplicationStatus(out CfgApplicationStatus clsObj)
		{
			if (null == odProfileData)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XPath from mode type.
			StringBuilder xpath = new StringBuilder();
			// Application status is kept per mode, so the mode tag selects the node.
			xpath.AppendFormat(strApplicationStatusXPath, (uiModelType == 1) ? strDm : strTm);

			//Get the node.
			XmlNode node = odProfileData.getXmlNode(xpath.ToString());

			if (null == node)
			{
				clsObj = null;
				return Return.retError;
			}

			//Create XmlDocument and set the value.
			XmlDocument clsXmlDoc = new XmlDocument();
			clsXmlDoc.LoadXml(node.OuterXml);


			clsObj = new CfgApplicationStatus(clsXmlDoc);

			return Return.retSuccess;

		}
		#endregion


		/**
		 * 
		 * Identifier Settings
		 */
		#region identifier settings / Author settings
		public Return SetCfgIdAuthorIdentifier(CfgIdAuthorIdentifier clsObj)
		{
			if (null == odProfileData)
			{
				return Return.retError;
			}

			//先ず新ノードを生成
			XmlElement newElement = odProfileData.XML.CreateElement("Author");
			//属性設定
			newElement.SetAttribute("type", clsObj.uiType.ToString());
			// Only the type and enable attributes are rebuilt from the object's fields, with
			// WfFormatAttributeEnable supplying the enable attribute's name; other attributes on
			// the object's root element are not carried over.
			newElement.SetAttribute(WfFormatAttributeEnable, clsObj.uiEnable.ToString());
			//Author欄の設定
			newElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

			//置換を行う。
			bool bRet;
			// replaceXmlNode decides success; on false the profile is left as the helper leaves it
			// and retError is returned.
			bRet = odProfileData.replaceXmlNode(strIdAuthorIdentifierXPath, newElement);
			if (!bRet)
			{
				return Return.retError;
			}
			return Return.retSuccess;
		}
		#endregion
		#region identifier settings / Transcriptionist settings
		public Return SetCfgIdTranscriptionistIdentifier(CfgIdTranscriptionistIdentifier clsObj)
		{
			if (null == odProfileData)
			{
				return Return.retError;
			}

			//先ず新ノードを生成
			XmlElement newElement = odProfileData.XML.CreateElement("Transcriptionist");
			//属性設定
			newElement.SetAttribute("type", clsObj.uiType.ToString());
			// Same construction as the author identifier: a new element with type and enable taken
			// from the fields and children copied from the object.
			newElement.SetAttribute(WfFormatAttributeEnable, clsObj.uiEnable.ToString());
			//Transcriptionist欄の設定
			newElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

			//置換を行う。
			bool bRet;
			bRet = odProfileData.replaceXmlNode(strIdTranscriptionistIdentifierXPath, newElement);
			if (!bRet)
			{
				return Return.retError;
			}
			return Return.retSuccess;
		}
		#endregion

		/// <summary>
		/// Management mode of application logging。
		/// </summary>
		/// <param name="clsObj">CfgMnLogging</param>
		public Return SetCfgMnLogging(CfgMnLogging clsObj)
		{
			if (null == odProfileData)
			{
				return Return.retError;
			}

			//先ず新ノードを生成
			XmlElement newElement = odProfileData.XML.CreateElement("Logging");
			// Only the inner content of the object's root element is copied, so attributes on that
			// root are dropped, and a null clsObj throws instead of returning retError.
			newElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

			//置換を行う。
			bool bRet;
			// The whole node at the fixed logging path is swapped for the new element, so anything
			// not in clsObj's content is lost from that section.
			bRet = odProfileData.replaceXmlNode(strMnLoggingXPath, newElement);
			if (!bRet)
			{
				return Return.retError;
			}
			return Return.retSuccess;
		}

		/// <summary>
		/// Management mode of software update。
		/// </summary>
		/// <param name="clsObj">CfgMnSoftwareUpdate</param>
		public Return SetCfgMnSoftwareUpdate(CfgMnSoftwareUpdate clsObj)
		{
			if (null == odProfileData)
			{
				return Return.retError;
			}

			//先ず新ノードを生成
			XmlElement newElement = odProfileData.XML.CreateElement("SoftwareUpdate");
			// Same pattern as SetCfgMnLogging: an element named SoftwareUpdate built from the
			// object's inner XML replaces the node at the fixed path.
			newElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

			//置換を行う。
			bool bRet;
			bRet = odProfileData.replaceXmlNode(strMnSoftwareUpdateXPath, newElement);
			if (!bRet)
			{
				return Return.retError;
			}
			return Return.retSuccess;
		}

		/// <summary>
		/// Management mode of firmware update。
		/// </summary>
		/// <param name="clsObj">CfgMnFirmwareUpdate</param>
		public Return SetCfgMnFirmwareUpdate(CfgMnFirmwareUpdate clsObj)
		{
			if (null == odProfileData)
			{
				return Return.retError;
			}

			//先ず新ノードを生成
			XmlElement newElement = odProfileData.XML.CreateElement("FirmwareUpdate");
			// Firmware update settings are written the same way, as a fresh FirmwareUpdate element
			// holding only the object's inner content.
			newElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

			//置換を行う。
			bool bRet;
			bRet = odProfileData.replaceXmlNode(strMnFirmwareUpdateXPath, newElement);
			if (!bRet)
			{
				return Return.retError;
			}
			return Return.retSuccess;
		}

		/// <summary>
		/// Management mode of device detector。
		/// </summary>
		/// <param name="clsObj">CfgMnDeviceDetector</param>
		public Return SetCfgMnDeviceDetector(CfgMnDeviceDetector clsObj)
		{
			if (null == odProfileData)
			{
				return Return.retError;
			}

			//先ず新ノードを生成
			XmlElement newElement = odProfileData.XML.CreateElement("DeviceDetector");
			// The device detector section is replaced wholesale by a new DeviceDetector element
			// with no attributes.
			newElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

			//置換を行う。
			bool bRet;
			bRet = odProfileData.replaceXmlNode(strMnDeviceDetectorXPath, newElement);
			if (!bRet)
			{
				return Return.retError;
			}
			return Return.retSuccess;
		}

		/// <summary>
		/// Permission setting
		/// </summary>
		/// <param name="clsObj">Management mode of CfgMnPermission</param>
		public Return SetCfgMnPermission(CfgMnPermission clsObj)
		{
			if (null == odProfileData)
			{
				return Return.retError;
			}

			//先ず新ノードを生成
			XmlElement newElement = odProfileData.XML.CreateElement("Permission");
			// Permission settings are rebuilt from the object's inner XML and replace the node at
			// strMnPermissionXPath.
			newElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

			//置換を行う。
			bool bRet;
			bRet = odProfileData.replaceXmlNode(strMnPermissionXPath, newElement);
			if (!bRet)
			{
				return Return.retError;
			}
			return Return.retSuccess;
		}

		/// <summary>
		///Management mode of workgroup。
		/// </summary>
		/// <param name="clsObj">CfgMnWorkgroup</param>
		public Return SetCfgMnWorkgroup(CfgMnWorkgroup clsObj)
		{
			if (null == odProfileData)
			{
				return Return.retError;
			}

			//先ず新ノードを生成
			XmlElement newElement = odProfileData.XML.CreateElement("Workgroup");
			// The workgroup section follows the same replace pattern, with the result of
			// replaceXmlNode deciding the return value.
			newElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

			//置換を行う。
			bool bRet;
			bRet = odProfileData.replaceXmlNode(strMnWorkgroupXPath, newElement);
			if (!bRet)
			{
				return Return.retError;
			}
			return Return.retSuccess;
		}
	}
}
