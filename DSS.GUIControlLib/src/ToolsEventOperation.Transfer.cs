using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using OptionManagement;
using SOLLATRA.FTP;
using SOLLATRA.Mail;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Tools > Submit via e-mail / FTP and Send and receive. The dictations go out through the profiles of the options:
	/// mail through SOLLATRAMail (003), FTP through DssFTP (007).
	/// Send: the dictations of the folders whose AutoSendViaEmail / AutoSendViaFTP action is on, to the folder's recipients;
	/// each sent one moves into the Sent Items folder. Receive: the dictations attached to new mail of each e-mail profile,
	/// and those in the dictation directory of each FTP profile that receives, are saved into the download folder.
	/// </summary>
	public partial class ToolsEventOperation
	{
		private const string ClassName = "ToolsEventOperation";

		/// <summary>
		/// Folder the sent dictations move into ("Sent Items" of the profile).
		/// </summary>
		private const uint SentItemsFolder = 14;

		/// <summary>
		/// Extensions of dictation files.
		/// </summary>
		private static readonly string[] DictationExtensions = { ".dss", ".ds2" };

		private volatile bool stopTransfer;

		private static IOptionManager OptionData
		{
			get
			{
				UtilDataManager manager = UtilDataManager.GetInstance();
				return (manager != null) ? manager.OptionManager : null;
			}
		}

		#region Checks

		public bool SubmitForEmailCheck()
		{
			return WorkArea.GetSelectedDictations().Count > 0 && GetEmailProfiles().Count > 0;
		}

		public bool SubmitForFTPCheck()
		{
			return WorkArea.GetSelectedDictations().Count > 0 && GetFTPProfiles().Count > 0;
		}

		public bool SendAndReceiveCheck()
		{
			return !IsProcessing && (GetEmailProfiles().Count > 0 || GetFTPProfiles().Count > 0);
		}

		#endregion

		#region Submit

		/// <summary>
		/// Submit via e-mail asked by another program: through the profile chosen last.
		/// </summary>
		public void SubmitForEmail()
		{
			CfgMfEmailProfile profile = null;
			UtilDataManager manager = UtilDataManager.GetInstance();
			if (manager != null && manager.UserOtherSettings != null)
			{
				OptionData.GetCfgMfEmailProfile(manager.UserOtherSettings.uiSendViaEmailProfile, out profile);
			}
			if (profile == null)
			{
				profile = GetDefaultEmailProfile();
			}
			if (profile != null)
			{
				SubmitForEmail(profile.strProfileName);
			}
		}

		/// <summary>
		/// Sends the selected dictations through the named e-mail profile to the recipients of the folder's mail settings;
		/// the send dialog asks for them when the folder has none or wants to be asked (Prompt).
		/// </summary>
		public void SubmitForEmail(string profileName)
		{
			CfgMfEmailProfile profile = null;
			OptionData.GetCfgMfEmailProfile(OptionData.GetCfgMfEmailProfileNameToId(profileName), out profile);
			List<string> files = WorkArea.GetSelectedDictations();
			if (profile == null || files.Count == 0)
			{
				Log.Output(Log.LogType.ERROR, ClassName, "SubmitForEmail", "no profile \"{0}\" or nothing selected", profileName);
				return;
			}
			UtilDataManager.GetInstance().UserOtherSettings.uiSendViaEmailProfile = profile.uiProfileId;
			if (SelectProfileChange != null)
			{
				SelectProfileChange();
			}

			CfgFdFolderMail folderMail = GetFolderMail(WorkArea.DictationTreeObj.Tree.SelectedFolder);
			SendMailParams param = CreateMail(profile, folderMail, files);
			if (folderMail == null || folderMail.uiMailPrompt != 0 || param.to.Count == 0)
			{
				using (SubmitMailDialog dialog = new SubmitMailDialog(param))
				{
					if (dialog.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK)
					{
						return;
					}
				}
			}
			string error = SendMail(profile, param);
			if (error != null)
			{
				ReportError("SubmitForEmail", error);
			}
		}

		/// <summary>
		/// Uploads the selected dictations into the dictation directory of the folder's FTP profile (the first profile when the folder names none).
		/// </summary>
		public void SubmitForFTP()
		{
			FolderReference folder = WorkArea.DictationTreeObj.Tree.SelectedFolder;
			CfgFdFolder cfgFolder = GetCfgFolder(folder);
			CfgMfFTPProfile profile = GetFTPProfile((cfgFolder != null) ? cfgFolder.clsAutoFTP.uiFTPProfile : 0);
			List<string> files = WorkArea.GetSelectedDictations();
			if (profile == null || files.Count == 0)
			{
				Log.Output(Log.LogType.ERROR, ClassName, "SubmitForFTP", "no FTP profile or nothing selected");
				return;
			}
			string error = Upload(profile, files);
			if (error != null)
			{
				ReportError("SubmitForFTP", error);
			}
		}

		#endregion

		#region Send and receive

		public void SendAndReceive()
		{
			StartTransfer(TransferOperationLib.TransferMode.SendAndReceive);
		}

		public void Send()
		{
			StartTransfer(TransferOperationLib.TransferMode.Send);
		}

		public void Receive()
		{
			StartTransfer(TransferOperationLib.TransferMode.Receive);
		}

		/// <summary>
		/// The split button runs what the options keep (UsrOtherSettings.uiSendReceive: 0 send and receive, 1 send, 2 receive).
		/// </summary>
		public void SetSendMode()
		{
			UtilDataManager manager = UtilDataManager.GetInstance();
			uint mode = (manager != null && manager.UserOtherSettings != null) ? manager.UserOtherSettings.uiSendReceive : 0;
			StartTransfer((TransferOperationLib.TransferMode)mode);
		}

		/// <summary>
		/// Asks a running send/receive to stop after the file it is on.
		/// </summary>
		public void StopTransferOperation(TransferOperationLib.TransferMode mode)
		{
			stopTransfer = true;
			Log.Output(Log.LogType.INFO, ClassName, "StopTransferOperation", "stop {0}", mode);
		}

		/// <summary>
		/// Keeps the mode as the split button's and runs it in the background.
		/// </summary>
		private void StartTransfer(TransferOperationLib.TransferMode mode)
		{
			if (IsProcessing)
			{
				return;
			}
			UtilDataManager manager = UtilDataManager.GetInstance();
			if (manager != null && manager.UserOtherSettings != null)
			{
				manager.UserOtherSettings.uiSendReceive = (uint)mode;
			}
			IsProcessing = true;
			stopTransfer = false;
			if (MailStart != null)
			{
				MailStart();
			}
			Thread transferThread = new Thread(delegate()
			{
				try
				{
					if (mode != TransferOperationLib.TransferMode.Receive)
					{
						SendFolders();
					}
					if (mode != TransferOperationLib.TransferMode.Send)
					{
						ReceiveDictations();
					}
				}
				catch (Exception ex)
				{
					Log.Output(Log.LogType.ERROR, ClassName, "StartTransfer", "send/receive failed", ex);
				}
				finally
				{
					IsProcessing = false;
					RunOnWorkArea(delegate
					{
						if (MailEnd != null)
						{
							MailEnd();
						}
						if (SendAndreceiveCompEvent != null)
						{
							SendAndreceiveCompEvent();
						}
						WorkArea.RefreshList();
					});
				}
			});
			transferThread.IsBackground = true;
			transferThread.Start();
		}

		/// <summary>
		/// Sends the dictations of each folder whose automatic send via e-mail or FTP is on and moves each sent one into Sent Items.
		/// </summary>
		private void SendFolders()
		{
			ArrayList folders;
			OptionData.GetCfgFdFolderList(out folders);
			CfgFdFolder sentItems = GetCfgFolder(SentItemsFolder);
			foreach (CfgFdFolder listed in (folders ?? new ArrayList()))
			{
				CfgFdFolder folder = GetCfgFolder(listed.uiType);
				if (folder == null || folder.uiType == SentItemsFolder || !Directory.Exists(GetFolderPath(folder.strPath)))
				{
					continue;
				}
				bool byMail = folder.clsAutoMail.uiEnable == 1;
				bool byFTP = folder.clsAutoFTP.uiEnable == 1;
				if (!byMail && !byFTP)
				{
					continue;
				}
				foreach (string file in GetDictations(GetFolderPath(folder.strPath)))
				{
					if (stopTransfer)
					{
						return;
					}
					string error = null;
					if (byMail)
					{
						CfgMfEmailProfile profile = null;
						if (folder.clsAutoMail.uiMailProfile != 0)
						{
							OptionData.GetCfgMfEmailProfile(folder.clsAutoMail.uiMailProfile, out profile);
						}
						profile = profile ?? GetDefaultEmailProfile();
						error = (profile == null) ? "no e-mail profile" : SendMail(profile, CreateMail(profile, folder.clsAutoMail, new List<string> { file }));
					}
					if (error == null && byFTP)
					{
						CfgMfFTPProfile profile = GetFTPProfile(folder.clsAutoFTP.uiFTPProfile);
						error = (profile == null) ? "no FTP profile" : Upload(profile, new List<string> { file });
					}
					if (error != null)
					{
						Log.Output(Log.LogType.ERROR, ClassName, "SendFolders", "{0}: {1}", file, error);
						continue;
					}
					if (sentItems != null && !string.IsNullOrEmpty(sentItems.strPath))
					{
						MoveDictation(file, GetFolderPath(sentItems.strPath));
					}
				}
			}
		}

		/// <summary>
		/// Saves the dictations attached to the mail that arrived since the last receive of each e-mail profile, and those in the
		/// dictation directory of each FTP profile that receives, into the download folder (DM_SetFileTray, the first folder of the Download Tray).
		/// </summary>
		private void ReceiveDictations()
		{
			CfgFdFolder download = GetCfgFolder((uint)FolderType.DM_SetFileTray);
			string downloadPath = (download != null) ? GetFolderPath(download.strPath) : null;
			if (string.IsNullOrEmpty(downloadPath))
			{
				Log.Output(Log.LogType.ERROR, ClassName, "ReceiveDictations", "the download folder has no path");
				return;
			}
			Directory.CreateDirectory(downloadPath);
			foreach (CfgMfEmailProfile profile in GetEmailProfiles())
			{
				if (stopTransfer)
				{
					return;
				}
				string error = ReceiveMail(profile, downloadPath);
				if (error != null)
				{
					Log.Output(Log.LogType.ERROR, ClassName, "ReceiveDictations", "{0}: {1}", profile.strProfileName, error);
				}
			}
			foreach (CfgMfFTPProfile profile in GetFTPProfiles())
			{
				if (stopTransfer)
				{
					return;
				}
				if (profile.uiProfileUseReceive != 1)
				{
					continue;
				}
				string error = Download(profile, downloadPath);
				if (error != null)
				{
					Log.Output(Log.LogType.ERROR, ClassName, "ReceiveDictations", "{0}: {1}", profile.strProfileName, error);
				}
			}
		}

		#endregion

		#region Mail

		/// <summary>
		/// The mail of the dictations: from the profile's address to the recipients of the folder's mail settings.
		/// </summary>
		private static SendMailParams CreateMail(CfgMfEmailProfile profile, CfgFdFolderMail folderMail, List<string> files)
		{
			SendMailParams param = new SendMailParams();
			param.From = profile.strAddress;
			if (folderMail != null)
			{
				AddAddresses(param.to, folderMail.strMailTo);
				AddAddresses(param.cc, folderMail.strMailCc);
				AddAddresses(param.bcc, folderMail.strMailBcc);
				param.subject = folderMail.strMailSubject;
				param.text = folderMail.strMailBody;
			}
			foreach (string file in files)
			{
				param.Files.Add(file);
			}
			return param;
		}

		/// <summary>
		/// Adds the addresses of a recipient setting, "name(address);address;..." as CfgFdFolderMail keeps them.
		/// </summary>
		internal static void AddAddresses(MailAddresses addresses, string recipients)
		{
			foreach (string entry in (recipients ?? string.Empty).Split(';'))
			{
				string text = entry.Trim();
				int open = text.LastIndexOf('(');
				if (open > 0 && text.EndsWith(")"))
				{
					addresses.Add(new MailAddress(text.Substring(open + 1, text.Length - open - 2).Trim(), text.Substring(0, open).Trim()));
				}
				else if (text.Length > 0)
				{
					addresses.Add(new MailAddress(text));
				}
			}
		}

		/// <summary>
		/// The mail system of the profile (CfgMfEmailProfile.uiProtocol; 3 to 6 as the R4 option import writes them).
		/// </summary>
		private static EnumMailType GetMailType(CfgMfEmailProfile profile)
		{
			switch (profile.uiProtocol)
			{
				case (uint)EnumMailProtocol.MAIL_PROTOCOL_SMTP:
					return EnumMailType.ESMTP;
				case 3:
					return EnumMailType.EMAPI;
				case 4:
					return EnumMailType.EGroupWise;
				case 5:
					return EnumMailType.ENotes;
				case 6:
					return EnumMailType.EOutlook;
			}
			return EnumMailType.ENoUse;
		}

		/// <summary>
		/// Outgoing server of the profile; with authentication it logs on with the incoming account (OutgoingServer/Value 0) or its own.
		/// </summary>
		private static MailConnect GetOutgoingConnect(CfgMfEmailProfile profile)
		{
			CfgMfEmailProfileDetail detail = profile.clsDetail;
			MailConnect connect = new MailConnect();
			connect.hostName = profile.strServerInformationOutgoing;
			connect.port = (detail.uiPortSettingSMTPPort != 0) ? detail.uiPortSettingSMTPPort : 25;
			connect.eSSL_Type = (detail.uiPortSettingSMTPSSL != 0) ? enumSSLType.ESSL_SECURE_SSL : enumSSLType.ESSL_NoUse;
			connect.isSMTPAuth = detail.uiOutgoingServerAuthentication != 0;
			connect.userName = (detail.uiOutgoingServerValue == 0) ? profile.strAccountName : detail.strOutgoingServerName;
			connect.password = (detail.uiOutgoingServerValue == 0) ? profile.strPassword : detail.strOutgoingServerPass;
			return connect;
		}

		/// <summary>
		/// Incoming (POP3) server of the profile.
		/// </summary>
		private static MailConnect GetIncomingConnect(CfgMfEmailProfile profile)
		{
			CfgMfEmailProfileDetail detail = profile.clsDetail;
			MailConnect connect = new MailConnect();
			connect.hostName = profile.strServerInformationIncomming;
			connect.port = (detail.uiPortSettingPOPPort != 0) ? detail.uiPortSettingPOPPort : 110;
			connect.eSSL_Type = (detail.uiPortSettingPOPSSL != 0) ? enumSSLType.ESSL_SECURE_SSL : enumSSLType.ESSL_NoUse;
			connect.userName = profile.strAccountName;
			connect.password = profile.strPassword;
			return connect;
		}

		/// <summary>
		/// Sends the mail; null when sent, else the mail library's error.
		/// </summary>
		private static string SendMail(CfgMfEmailProfile profile, SendMailParams param)
		{
			SOLLATRAMail mail = new SOLLATRAMail();
			EnumSOLLATRAMailResult ret = mail.Connect(GetMailType(profile), GetOutgoingConnect(profile));
			if (ret == EnumSOLLATRAMailResult.EnumEMailNormal)
			{
				ret = mail.Send(param);
			}
			string error = (ret == EnumSOLLATRAMailResult.EnumEMailNormal) ? null : ret + ": " + mail.GetLatestLibErrorText;
			mail.Disconnect();
			return error;
		}

		/// <summary>
		/// Saves the dictations attached to the mail newer than the profile's last receive; the mail is deleted from the server
		/// unless the profile keeps it there (Delivery/ServerSave) or it is Outlook's, which deletes none. Null when done, else
		/// the mail library's error.
		/// </summary>
		private string ReceiveMail(CfgMfEmailProfile profile, string folder)
		{
			EnumMailType type = GetMailType(profile);
			SOLLATRAMail mail = new SOLLATRAMail();
			EnumSOLLATRAMailResult ret = mail.Connect((type == EnumMailType.ESMTP) ? EnumMailType.EPOP : type, GetIncomingConnect(profile));
			DateTime lastTime;
			if (!DateTime.TryParse(profile.strLastDateTime, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out lastTime))
			{
				lastTime = DateTime.MinValue;
			}
			DateTime newest = lastTime;
			RecvMailParamses received = new RecvMailParamses();
			if (ret == EnumSOLLATRAMailResult.EnumEMailNormal && type == EnumMailType.EOutlook)
			{
				// Outlook lists the mail of one store at a time
				string[] stores = new string[0];
				ret = mail.SearchList(ref stores);
				foreach (string store in stores)
				{
					if (ret == EnumSOLLATRAMailResult.EnumEMailNormal)
					{
						ret = mail.Recvlist(store, ref received, lastTime);
					}
				}
			}
			else if (ret == EnumSOLLATRAMailResult.EnumEMailNormal)
			{
				ret = mail.Recvlist(ref received, lastTime);
			}
			foreach (RecvMailParams message in received)
			{
				if (ret != EnumSOLLATRAMailResult.EnumEMailNormal || stopTransfer)
				{
					break;
				}
				foreach (string name in message.Files)
				{
					if (ret == EnumSOLLATRAMailResult.EnumEMailNormal && IsDictation(name))
					{
						RecvMailFile file = new RecvMailFile();
						file.FileName = name;
						file.FilePath = GetFreePath(folder, name);
						ret = mail.Recvfile(message, file);
					}
				}
				if (ret == EnumSOLLATRAMailResult.EnumEMailNormal && profile.clsDetail.uiDeliveryServerSave == 0 && type != EnumMailType.EOutlook)
				{
					ret = mail.Deletemail(message);
				}
				if (ret == EnumSOLLATRAMailResult.EnumEMailNormal && message.date > newest)
				{
					newest = message.date;
				}
			}
			string error = (ret == EnumSOLLATRAMailResult.EnumEMailNormal) ? null : ret + ": " + mail.GetLatestLibErrorText;
			mail.Disconnect();
			if (newest > lastTime)
			{
				profile.strLastDateTime = newest.ToString("o", CultureInfo.InvariantCulture);
				OptionData.SetCfgMfEmailProfile(profile);
			}
			return error;
		}

		#endregion

		#region FTP

		private static FtpConnect GetFtpConnect(CfgMfFTPProfile profile)
		{
			FtpConnect connect = new FtpConnect();
			connect.hostName = profile.strServerInformationAddress;
			connect.port = (profile.uiServerInformationPort != 0) ? profile.uiServerInformationPort : 21;
			if (!string.IsNullOrEmpty(profile.strServerInformationProtocol))
			{
				connect.protocol = profile.strServerInformationProtocol;
			}
			connect.userName = profile.strLoginID;
			connect.password = profile.strPassword;
			connect.isPassive = profile.uiDetailPassiveMode != 0;
			return connect;
		}

		private static string RemotePath(string directory, string name)
		{
			return (directory ?? string.Empty).TrimEnd('/') + "/" + name;
		}

		/// <summary>
		/// Uploads the files into the profile's dictation directory; null when done, else the FTP library's error.
		/// </summary>
		private static string Upload(CfgMfFTPProfile profile, List<string> files)
		{
			DssFTP ftp = new DssFTP();
			EnumDSSFTPResult ret = ftp.Connect(GetFtpConnect(profile));
			foreach (string file in files)
			{
				if (ret == EnumDSSFTPResult.EnumFTPNormal)
				{
					ret = ftp.Upload(file, RemotePath(profile.strDirectryForDictation, Path.GetFileName(file)));
				}
			}
			string error = (ret == EnumDSSFTPResult.EnumFTPNormal) ? null : ret + ": " + ftp.GetLatestLibErrorText;
			ftp.Disconnect();
			return error;
		}

		/// <summary>
		/// Downloads the dictations of the profile's dictation directory into the folder and deletes them on the server
		/// when the profile says so (Detail/DeleteFile); null when done, else the FTP library's error.
		/// </summary>
		private string Download(CfgMfFTPProfile profile, string folder)
		{
			DssFTP ftp = new DssFTP();
			EnumDSSFTPResult ret = ftp.Connect(GetFtpConnect(profile));
			DirFileList list = null;
			if (ret == EnumDSSFTPResult.EnumFTPNormal)
			{
				ret = ftp.FileList(string.IsNullOrEmpty(profile.strDirectryForDictation) ? "/" : profile.strDirectryForDictation, ref list);
			}
			foreach (DirFile entry in (IEnumerable)list ?? new DirFile[0])
			{
				if (ret != EnumDSSFTPResult.EnumFTPNormal || stopTransfer)
				{
					break;
				}
				if (entry.isDirectory || !IsDictation(entry.szFileName))
				{
					continue;
				}
				string remote = RemotePath(profile.strDirectryForDictation, entry.szFileName);
				ret = ftp.Download(GetFreePath(folder, entry.szFileName), remote);
				if (ret == EnumDSSFTPResult.EnumFTPNormal && profile.uiDetailDeleteFile == 1)
				{
					ret = ftp.Delete(remote);
				}
			}
			string error = (ret == EnumDSSFTPResult.EnumFTPNormal) ? null : ret + ": " + ftp.GetLatestLibErrorText;
			ftp.Disconnect();
			return error;
		}

		#endregion

		#region Options and files

		private static ArrayList GetEmailProfiles()
		{
			ArrayList list = null;
			if (OptionData != null)
			{
				OptionData.GetCfgMfEmailProfileList(out list);
			}
			return list ?? new ArrayList();
		}

		private static ArrayList GetFTPProfiles()
		{
			ArrayList list = null;
			if (OptionData != null)
			{
				OptionData.GetCfgMfFTPProfileList(out list);
			}
			return list ?? new ArrayList();
		}

		private static CfgMfEmailProfile GetDefaultEmailProfile()
		{
			ArrayList list = GetEmailProfiles();
			foreach (CfgMfEmailProfile profile in list)
			{
				if (profile.uiProfileDefault == (uint)EnumProfileDefault.PROFILE_DEFAULT)
				{
					return profile;
				}
			}
			return (list.Count > 0) ? (CfgMfEmailProfile)list[0] : null;
		}

		/// <summary>
		/// The FTP profile of the id, the first one when the id names none.
		/// </summary>
		private static CfgMfFTPProfile GetFTPProfile(uint id)
		{
			CfgMfFTPProfile profile = null;
			if (id != 0)
			{
				OptionData.GetCfgMfFTPProfile(id, out profile);
			}
			ArrayList list = GetFTPProfiles();
			return profile ?? ((list.Count > 0) ? (CfgMfFTPProfile)list[0] : null);
		}

		private static CfgFdFolder GetCfgFolder(uint type)
		{
			CfgFdFolder folder = null;
			OptionData.GetCfgFdFolder(type, out folder);
			return folder;
		}

		private static CfgFdFolder GetCfgFolder(FolderReference folder)
		{
			return (folder != null) ? GetCfgFolder((uint)folder.FolderType) : null;
		}

		private static CfgFdFolderMail GetFolderMail(FolderReference folder)
		{
			CfgFdFolder cfgFolder = GetCfgFolder(folder);
			return (cfgFolder != null) ? cfgFolder.clsAutoMail : null;
		}

		/// <summary>
		/// The folder of a path kept in the options ("[PersonalFolder]Dictation\Folder A").
		/// </summary>
		private static string GetFolderPath(string aliasPath)
		{
			string path;
			return (!string.IsNullOrEmpty(aliasPath) && UtilDataManager.GetInstance().OptionManager.Alias2Dir(aliasPath, out path)) ? path : aliasPath;
		}

		private static bool IsDictation(string name)
		{
			return Array.IndexOf(DictationExtensions, Path.GetExtension(name ?? string.Empty).ToLowerInvariant()) >= 0;
		}

		private static List<string> GetDictations(string folder)
		{
			List<string> files = new List<string>();
			foreach (string file in Directory.GetFiles(folder))
			{
				if (IsDictation(file))
				{
					files.Add(file);
				}
			}
			files.Sort(StringComparer.OrdinalIgnoreCase);
			return files;
		}

		/// <summary>
		/// Path in the folder for the name, numbered "name(1).dss" when the name is taken.
		/// </summary>
		private static string GetFreePath(string folder, string name)
		{
			string path = Path.Combine(folder, Path.GetFileName(name));
			for (int i = 1; File.Exists(path); i++)
			{
				path = Path.Combine(folder, Path.GetFileNameWithoutExtension(name) + "(" + i + ")" + Path.GetExtension(name));
			}
			return path;
		}

		/// <summary>
		/// Moves the dictation with its draft file (".xml") into the folder.
		/// </summary>
		private static void MoveDictation(string file, string folder)
		{
			Directory.CreateDirectory(folder);
			string target = GetFreePath(folder, Path.GetFileName(file));
			File.Move(file, target);
			if (File.Exists(file + ".xml"))
			{
				File.Move(file + ".xml", target + ".xml");
			}
		}

		/// <summary>
		/// Runs the action on the window's thread (nothing to tell while the work area has no window).
		/// </summary>
		private void RunOnWorkArea(MethodInvoker action)
		{
			if (WorkArea.IsHandleCreated)
			{
				WorkArea.BeginInvoke(action);
			}
		}

		/// <summary>
		/// Logs the error and shows it over the main window.
		/// </summary>
		private void ReportError(string method, string error)
		{
			Log.Output(Log.LogType.ERROR, ClassName, method, error);
			if (WorkArea.ParentFormMain != null)
			{
				MessageBox.Show(WorkArea.ParentFormMain, error, WorkArea.ParentFormMain.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion
	}
}
