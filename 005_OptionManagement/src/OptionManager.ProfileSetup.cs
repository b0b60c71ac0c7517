/*
 * Loads, merges, copies and saves the XML option profile that an OptionManager works on, along
 * with system information read from the registry. PrepareOdSystemInfo switches to typeMT mode and
 * fills _odSystemInfo from registry keys. Initialize then resolves the profile path, loads the
 * profile and the default option file into odProfileData and odDefaultData, and rebuilds the
 * folder list for new or copied profiles. Save, CreateProfile and MergeUserData write
 * odProfileData back to the path held in strProfileName_, and CreateProfile repoints that path to
 * its copy in the repository. MergeStartupProfile and MergeTerminateProfile bring a profile, a
 * host repository file and a local file up to date against the defaults, then copy differing nodes
 * in opposite directions, with IsExcuteReplace deciding which differing XPaths are copied.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text;
using System.Security.Principal;
using System.Xml;
using Microsoft.Win32;
using OptionXML;

namespace OptionManagement
{
    public partial class OptionManager : IOptionManager
    {
        /// <summary>
        /// Returns the viewable-options node for this manager's model type, or null when no profile
        /// is loaded. MergeUserData calls it on the other manager to fetch the node it copies into
        /// its own profile.
        /// </summary>
        private XmlNode GetUserViewableOptionsNode()
        {
            MethodBase clsMethod = MethodBase.GetCurrentMethod();
            iDssLog_.Debug(clsMethod.DeclaringType.Name, clsMethod.Name, cstrInfoMethodStart);

            if (odProfileData == null)
            {
                return null;
            }

            StringBuilder sbXPath = new StringBuilder();
            // Any model type other than typeDM selects cstrTM. The chosen text is substituted into
            // cstrViewableOptionsTopXPath to build the lookup path.
            string strAuthorTranscriptionistInfo = uiModelType_ == (int)ModuleType.typeDM ? cstrDM : cstrTM;
            sbXPath.AppendFormat(cstrViewableOptionsTopXPath, strAuthorTranscriptionistInfo);

            XmlNode xmlNode = odProfileData.getXmlNode(sbXPath.ToString());
            iDssLog_.Debug(clsMethod.DeclaringType.Name, clsMethod.Name, cstrInfoMethodEnd);
            return xmlNode;
        }


        /// <summary>
        /// Returns the user profile node for this manager's model type, or null when no profile is
        /// loaded. MergeUserData calls it on the other manager as the third of the nodes it copies.
        /// </summary>
        private XmlNode GetUserProfileNode()
        {
            MethodBase clsMethod = MethodBase.GetCurrentMethod();
            iDssLog_.Debug(clsMethod.DeclaringType.Name, clsMethod.Name, cstrInfoMethodStart);

            if (odProfileData == null)
            {
                return null;
            }

            StringBuilder sbXPath = new StringBuilder();
            // As in GetUserViewableOptionsNode, every type except typeDM is treated as the
            // transcriptionist side. Here the text is substituted into cstrProfileUserTopXPath
            // instead.
            string strAuthorTranscriptionistInfo = uiModelType_ == (int)ModuleType.typeDM ? cstrAuthorInfo : cstrTranscInfo;
            sbXPath.AppendFormat(cstrProfileUserTopXPath, strAuthorTranscriptionistInfo);

            XmlNode xmlNode = odProfileData.getXmlNode(sbXPath.ToString());
            iDssLog_.Debug(clsMethod.DeclaringType.Name, clsMethod.Name, cstrInfoMethodEnd);
            return xmlNode;
        }

        /// <summary>
        /// Copies the ID information, viewable options and user profile nodes from another manager
        /// into this profile, then saves the result to strProfileName_. It returns false without
        /// saving in several cases: the other manager is null, no profile is loaded here, both
        /// managers share a model type, or any source node is missing.
        /// </summary>
        public bool MergeUserData(OptionManager clsOptMgr)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUserData, cstrInfoMethodStart);

            if (clsOptMgr == null)
            {
                return false;
            }

            if (odProfileData == null)
            {
                return false;
            }

            // The merge only works across types, such as pulling the transcriptionist's sections
            // from a TM manager into a DM profile. With equal types, the XPaths built below would
            // name this manager's own sections.
            if (uiModelType == clsOptMgr.uiModelType)
            {
                return false;
            }

            // All three source nodes are fetched before any write, so a missing node leaves this
            // profile unchanged.
            XmlNode xmlNode_IdInfo = clsOptMgr.GetUserPropertyNode();
            if (xmlNode_IdInfo == null)
            {
                return false;
            }

            XmlNode xmlNode_UserVO = clsOptMgr.GetUserViewableOptionsNode();
            if (xmlNode_UserVO == null)
            {
                return false;
            }

            XmlNode xmlNode_UserProf = clsOptMgr.GetUserProfileNode();
            if (xmlNode_UserProf == null)
            {
                return false;
            }

            StringBuilder sbXPath_IdInfo = new StringBuilder();
            // Target XPaths are built from the other manager's type, not this one's, so each
            // copied node lands in the section that belongs to its own role.
            sbXPath_IdInfo.AppendFormat(cstrIdTopXPath, clsOptMgr.uiModelType == (int)ModuleType.typeDM ? cstrAuthor : cstrTransc);
            // If this set or a later one fails, the nodes already set remain in odProfileData in
            // memory, but nothing is written to the file.
            if (!odProfileData.setXmlNode(sbXPath_IdInfo.ToString(), xmlNode_IdInfo))
            {
                iDssLog_.Error(
                    cstrClassNameOptionManager,
                    cstrMethodNameGetUserData,
                    cstrErrorFailedsetXmlNode);
                return false;
            }

            StringBuilder sbXPath_UserVO = new StringBuilder();
            string strAuthorTranscriptionistInfo = clsOptMgr.uiModelType == (int)ModuleType.typeDM ? cstrDM : cstrTM;
            sbXPath_UserVO.AppendFormat(cstrViewableOptionsTopXPath, strAuthorTranscriptionistInfo);
            if (!odProfileData.setXmlNode(sbXPath_UserVO.ToString(), xmlNode_UserVO))
            {
                iDssLog_.Error(
                    cstrClassNameOptionManager,
                    cstrMethodNameGetUserData,
                    cstrErrorFailedsetXmlNode);

                return false;
            }

            StringBuilder sbXPath_UserProf = new StringBuilder();
            string strProfileUser = clsOptMgr.uiModelType == (int)ModuleType.typeDM ? cstrAuthorInfo : cstrTranscInfo;
            sbXPath_UserProf.AppendFormat(cstrProfileUserTopXPath, strProfileUser);
            if (!odProfileData.setXmlNode(sbXPath_UserProf.ToString(), xmlNode_UserProf))
            {
                iDssLog_.Error(
                    cstrClassNameOptionManager,
                    cstrMethodNameGetUserData,
                    cstrErrorFailedsetXmlNode);
                return false;
            }

            // The whole profile is written, including the three sections just replaced. A failed
            // write returns false, while the in-memory changes remain.
            OptionXml clsOptxml = new OptionXml(strProfileName_);
            if (!clsOptxml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(
                    cstrClassNameOptionManager,
                    cstrMethodNameGetUserData,
                    cstrErrorFailedFileSave);
                return false;
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetUserData, cstrInfoMethodEnd);

            return true;
        }

        /// <summary>
        /// Copies the current profile file into the repository, named after the user's login ID or
        /// the group's name, and makes that copy the file later saves write to. It needs
        /// odProfileData to be loaded and _odSystemInfo to be filled, because the repository path
        /// is read from _odSystemInfo.strRepository.
        /// </summary>
        public  bool CreateProfile()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameCreateProfile, cstrInfoMethodStart);

            if (odProfileData == null)
            {
                return false;
            }

            CfgIdIdentifier clsCfgIdIdentifier;
            // The identifier is read from the author or the transcriptionist section according to
            // the model type. Failing to read it stops the call before any file is touched.
            if (uiModelType_ == (int)ModuleType.typeDM)
            {
                CfgIdAuthorIdentifier clsCfgIdAuthorIdentifier;
                if (GetCfgIdAuthorIdentifier(out clsCfgIdAuthorIdentifier) != Return.retSuccess)
                {
                    iDssLog_.Error(
                        cstrClassNameOptionManager,
                        cstrMethodNameCreateProfile,
                        cstrErrorFailedGetCfgIdAuthorIdentifier);
                    return false;
                }
                // Both identifier kinds are handled through their common CfgIdIdentifier base, so
                // the path below needs only uiType, strLoginID and strGroupName.
                clsCfgIdIdentifier = clsCfgIdAuthorIdentifier;
            }
            else
            {
                CfgIdTranscriptionistIdentifier clsCfgIdTranscriptionistIdentifier;
                if (GetCfgIdTranscriptionistIdentifier(out clsCfgIdTranscriptionistIdentifier) != Return.retSuccess)
                {
                    iDssLog_.Error(
                        cstrClassNameOptionManager,
                        cstrMethodNameCreateProfile, 
                        cstrErrorFailedGetCfgIdTranscriptionistIdentifier);
                    return false;
                }
                clsCfgIdIdentifier = clsCfgIdTranscriptionistIdentifier;
            }

            // リポジトリ取得
            string strProfileFileName =  _odSystemInfo.strRepository;
            // For example, with repository R and a User-category identifier whose login ID is abc,
            // the target is R\R6\UserProfiles\User\abc followed by cstrExtension. Any other
            // category uses strGroupName under the Group folder instead.
            if (clsCfgIdIdentifier.uiType == (uint)UserManagementCategory.User)
            {
                strProfileFileName += @"\R6\UserProfiles\User\" + clsCfgIdIdentifier.strLoginID + cstrExtension;
            }
            else
            {
                strProfileFileName += @"\R6\UserProfiles\Group\" + clsCfgIdIdentifier.strGroupName + cstrExtension;
            }

            // コピー
            try
            {
                // Overwrite is true, so an existing profile of the same name is replaced. The
                // catch clauses go from specific to general: PathTooLongException,
                // DirectoryNotFoundException and FileNotFoundException derive from IOException,
                // and ArgumentNullException derives from ArgumentException. Each failure logs a
                // fatal entry and returns false, leaving strProfileName_ unchanged.
                File.Copy(this.strProfileName_, strProfileFileName, true);
            }
            catch (UnauthorizedAccessException)
            {
                iDssLog_.Fatal(
                    cstrClassNameOptionManager, 
                    cstrMethodNameCreateProfile, 
                    cstrFatalUnauthorizedAccess);
                return false;
            }
            catch (ArgumentNullException)
            {
                iDssLog_.Fatal(
                    cstrClassNameOptionManager,
                    cstrMethodNameCreateProfile,
                    cstrFatalArgumentNull);
                return false;
            }
            catch (System.ArgumentException)
            {
                iDssLog_.Fatal(
                    cstrClassNameOptionManager,
                    cstrMethodNameCreateProfile,
                    cstrFatalArgument);
                return false;
            }
            catch (PathTooLongException)
            {
                iDssLog_.Fatal(
                    cstrClassNameOptionManager,
                    cstrMethodNameCreateProfile,
                    cstrFatalPathTooLong);
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                iDssLog_.Fatal(
                    cstrClassNameOptionManager,
                    cstrMethodNameCreateProfile,
                    cstrFatalDirectoryNotFound);
                return false;
            }
            catch (FileNotFoundException)
            {
                iDssLog_.Fatal(
                    cstrClassNameOptionManager,
                    cstrMethodNameCreateProfile,
                    cstrFatalFileNotFound);
                return false;
            }
            catch (IOException)
            {
                iDssLog_.Fatal(
                    cstrClassNameOptionManager,
                    cstrMethodNameCreateProfile,
                    cstrFatalIO);
                return false;
            }
            catch (NotSupportedException)
            {
                iDssLog_.Fatal(
                    cstrClassNameOptionManager,
                    cstrMethodNameCreateProfile,
                    cstrFatalNotSupported);
                return false;
            }
            // The path is switched only after a successful copy. From here on, Save and
            // MergeUserData write to the repository copy rather than the file originally loaded.
            this.strProfileName_ = strProfileFileName;
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameCreateProfile, cstrInfoMethodEnd);

            // Lock情報として反映する
            OptionLock.CopyLockStatus(
                odProfileData.XML,
                odProfileData.XML,
                (UserType)uiModelType_,
                false
                );

            return true;
        }

        /// <summary>
        /// Sets the system mode to typeMT before reading system information. This makes
        /// CreateOdSystemInfo take the repository-key branch, and it keeps Initialize from
        /// rejecting the mode, because Initialize refuses typeDM and typeTM.
        /// </summary>
        public bool PrepareOdSystemInfo()
        {
            this.emSysMode_ = ModuleType.typeMT;
            return CreateOdSystemInfo();
        }

        /// <summary>
        /// Writes the whole of odProfileData to strProfileName_, which points at the loaded profile
        /// until CreateProfile redirects it. It returns false when no profile is loaded or the
        /// write fails.
        /// </summary>
        public bool Save()
        {
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameSave, cstrInfoMethodStart);
            if (odProfileData == null)
            {
                return false;
            } 
            OptionXml clsOptxml = new OptionXml(strProfileName_);
            if (!clsOptxml.FileSave(odProfileData.XML))
            {
                iDssLog_.Error(
                    cstrClassNameOptionManager,
                    cstrMethodNameSave,
                    cstrErrorFailedFileSave);
                return false;
            }
            
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameSave, cstrInfoMethodEnd);
            return true;
        }

        /// <summary>
        /// Reports which roles the profile enables as a combination of ProfileType flags. Both
        /// identifiers must be readable; if either read fails, the result is None even when the
        /// other role is enabled.
        /// </summary>
        public ProfileType GetProfileType()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetProfileType, cstrInfoMethodStart);

            if (odProfileData == null)
            {
                return ProfileType.None;
            }

            CfgIdAuthorIdentifier clsCfgIdAuthorIdentifier;
            if (GetCfgIdAuthorIdentifier(out clsCfgIdAuthorIdentifier) != Return.retSuccess)
            {
                iDssLog_.Error(
                    cstrClassNameOptionManager,
                    cstrMethodNameGetProfileType,
                    cstrErrorFailedGetCfgIdAuthorIdentifier);
                return ProfileType.None;
            }

            CfgIdTranscriptionistIdentifier clsCfgIdTranscriptionistIdentifier;
            if (GetCfgIdTranscriptionistIdentifier(out clsCfgIdTranscriptionistIdentifier) != Return.retSuccess)
            {
                iDssLog_.Error(
                    cstrClassNameOptionManager,
                    cstrMethodNameGetProfileType,
                    cstrErrorFailedGetCfgIdTranscriptionistIdentifier);
                return ProfileType.None;
            }
            // Starts from None and ORs in one flag per enabled role. For example, author enabled
            // and transcriptionist disabled gives Author, both enabled gives Author |
            // Transcriptionist, and neither enabled gives None.
            ProfileType emType = ProfileType.None;
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetProfileType, cstrInfoMethodEnd);
            if (clsCfgIdAuthorIdentifier.uiEnable == (uint)OptionFlag.Enable)
            {
                emType |= ProfileType.Author;
            }
            if (clsCfgIdTranscriptionistIdentifier.uiEnable == (uint)OptionFlag.Enable)
            {
                emType |= ProfileType.Transcriptionist;
            }
            return emType;
        }

        #region private method

        /// <summary>
        /// Resolves and loads the profile and the default option file, updates the configuration,
        /// rebuilds the folder list for new or copied profiles, and finally builds the folder alias
        /// table. It fails in typeDM or typeTM system mode, and when the default config file is
        /// absent.
        /// </summary>
        private Return Initialize(
            UserManagementCategory emUserCategory,
            uint uiModelType,
            string strProfileName)
        {
            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodStart);
            // The mode check runs first, so a rejected call changes no state at all, not even the
            // user category.
            if (emSysMode_ == ModuleType.typeDM || emSysMode_ == ModuleType.typeTM)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedInitialize);
                return Return.retError;
            }
            Return retCode = Return.retSuccess;
            // The category is stored before the default-file check, so it stays set even if that
            // check fails.
            _emUserManagementCategory = emUserCategory;
            if (!File.Exists(GetDefaultConfigFilePath()))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFileNotExists);
                return Return.retError;
            }

            // 履歴から
            if (_emProfileKind == ProfileKind.Existing)
            {
                // For existing profiles, the path is resolved from the repository in
                // _odSystemInfo, so CreateOdSystemInfo must have run first. Otherwise the name is
                // treated as a file in the SCP temp folder.
                retCode = GetProfilePath(_odSystemInfo.strRepository, emUserCategory, strProfileName, out strProfileName_);
                if (retCode != Return.retSuccess)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedGetProfilePath);
                    return retCode;
                }
            }
            else
            {
                strProfileName_ = strSCPProfileTempPath + "\\" + strProfileName;
            }

            // Stored only after the path has been resolved, so an earlier failure leaves the
            // previous model type in place.
            uiModelType_ = uiModelType;

            // 既存未開封ワークから取得する
            OptionXml clsOptxml = new OptionXml(strProfileName_);
            XmlDocument xmlDocData = new XmlDocument();
            if (!clsOptxml.FileLoad(out xmlDocData))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedFileLoad);
                return Return.retError;
            }
            // An already loaded profile is kept. A repeated Initialize still reads the file but
            // does not replace odProfileData, and odDefaultData below follows the same rule.
            if (this.odProfileData == null)
            {
                this.odProfileData = new OdProfileData(xmlDocData);
            }

            // ファイル読み込み
            OptionXml clsOptxmlDefault = new OptionXml(GetDefaultConfigFilePath());

            // 実行ファイル直下のoption.xmlから取得する
            XmlDocument xmlDocDefault = new XmlDocument();
            // The default option file sits next to the executable, as the comment above says.
            // Failing to read it returns an error after the profile has already been loaded.
            if (!clsOptxmlDefault.FileLoad(out xmlDocDefault))
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedFileLoad);
                return Return.retError;
            }
            if (this.odDefaultData == null)
            {
                this.odDefaultData = new OdDefaultData(xmlDocDefault);
            }

            // 更新
            UpdateConfigFile();

            // Folderのマージ
            // ユーザー切替と口述切替のときは、通常使用する値とアプリ起動時に確認する値とが別である場合があるので
            // マージは行わない
            if (this._emProfileKind == ProfileKind.New || this._emProfileKind == ProfileKind.Copy)
            {

                /* マージする場合 */
                string strFolderXPath =
                    string.Format("/Profile/{0}/FolderDesign/FolderList/Folder",
                                    uiModelType == (uint)ModuleType.typeDM ?
                                    cstrAuthorInfo :
                                    cstrTranscInfo);

                // The same XPath, chosen by the uiModelType argument, is read from both the
                // profile and the defaults, so the two lists describe the same section.
                ArrayList clsCfgFdFolderList;
                if (GetCfgFdFolderListXml(this.odProfileData, out clsCfgFdFolderList, strFolderXPath) != Return.retSuccess)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedInitialize);
                    return Return.retError;
                }

                ArrayList clsCfgFdFolderDefaultList;
                if (GetCfgFdFolderListXml(this.odDefaultData, out clsCfgFdFolderDefaultList, strFolderXPath) != Return.retSuccess)
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrErrorFailedInitialize);
                    return Return.retError;
                }

                // カスタムフォルダ削除
                foreach (CfgFdFolder clsFolder in clsCfgFdFolderList)
                {
                    // Each custom folder or subfolder in the profile's list is handed to
                    // RemoveCfgFdFolder before the merged list is applied.
                    if (clsFolder.IsCustomOrSubFolder()) 
                    {
                        RemoveCfgFdFolder(clsFolder);
                    }
                }

                ArrayList clsCfgFdfoldarList = null;
            
                // ユーザモードのプロファイルのコピーはローカルとマージするためパスを分岐
                if (emUserCategory == UserManagementCategory.User && this._emProfileKind == ProfileKind.Copy)
                {
                    // For a user-category copy, the profile's own list is passed as both
                    // arguments, so the default folder list is not given to the merge. New
                    // profiles and group copies are merged with the defaults.
                    clsCfgFdfoldarList = GroupApplyProfile.FolderGroupApplyMerge(        // マージ
                        clsCfgFdFolderList,
                        clsCfgFdFolderList);
                }
                else
                {
                    clsCfgFdfoldarList = GroupApplyProfile.FolderGroupApplyMerge(        // マージ
                        clsCfgFdFolderList,
                        clsCfgFdFolderDefaultList);
                }

                // The merged list is written back into the profile through SetCfgFdFolders.
                SetCfgFdFolders(clsCfgFdfoldarList);
                                        
                /* (end) マージする場合 */
            }


            // フォルダ別名テーブル生成
            CreateFolderAliasTable();


            iDssLog_.Info(cstrClassNameOptionManager, cstrMethodNameInitialize, cstrInfoMethodEnd);

            // At this point retCode is retSuccess, either from its initial value or from a
            // successful GetProfilePath.
            return retCode;
        }

        /// <summary>
        /// ファイルフォルダリストを取得する。
        /// </summary>
        /// <param name="clsArray">ファイルフォルダリスト</param>
        /// <returns>取得結果</returns>
        /// <remarks>引数に指定したxmlDocを参照する。</remarks>
        [SuppressMessage(
            "Microsoft.Reliability",
            "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "XmlDocumentを再利用するため。")]
        public Return GetCfgFdFolderListXml(XmlData odProfileData, out ArrayList clsArray, string strFdFolderListXPath)
        {
            // The odProfileData parameter hides the field of the same name, so this method reads
            // whichever XmlData is passed in. Initialize uses it for both the profile and the
            // defaults.
            if (odProfileData == null)
            {
                clsArray = null;
                return Return.retError;
            }
            XmlNodeList xmlNodeList = odProfileData.getXmlNodes(strFdFolderListXPath);

            if (xmlNodeList == null)
            {
                clsArray = null;
                return Return.retError;
            }

            // Each matched Folder node is copied into its own XmlDocument, so every CfgFdFolder is
            // built from that single element. An empty node list produces an empty ArrayList and
            // success.
            clsArray = new ArrayList();
            foreach (XmlNode xmlNode in xmlNodeList)
            {
                XmlDocument xmlDocLocal = new XmlDocument();
                xmlDocLocal.LoadXml(xmlNode.OuterXml);
                CfgFdFolder clsCfgFdFolder = new CfgFdFolder(xmlDocLocal);
                // Stored passwords are decrypted while loading, so callers receive the decrypted
                // text. If decryption fails, the method returns retError, and clsArray holds only
                // the folders added before the failure.
                if (!string.IsNullOrEmpty(clsCfgFdFolder.strPassword))
                {
                    Cryptogram clsCry = new Cryptogram();
                    string strDecrypt;
                    if (!clsCry.ExecDecrypt(clsCfgFdFolder.strPassword, out strDecrypt))
                    {
                        return Return.retError;
                    }
                    clsCfgFdFolder.strPassword = strDecrypt;
                }

                clsArray.Add(clsCfgFdFolder);
            }
            return Return.retSuccess;
        }
        
        /// <summary>
        /// Fills _odSystemInfo from the registry. In typeMT mode it reads the repository path and
        /// the SCP install path; otherwise it reads the install mode, an optional repository path
        /// and the OLE type. Language is fixed to ENU with uiLang 0, uiMode stays 0 in typeMT mode,
        /// and any exception is logged as fatal and returns false.
        /// </summary>
        private bool CreateOdSystemInfo()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameCreateOdSystemInfo, cstrInfoMethodStart);
            uint uiMode = 0;
            uint uiOLEValue = 0;
            uint uiLang = 0;
            string strLang = "ENU";
            string strRepo = string.Empty;
            string strProg = string.Empty;

            try
            {
                if (emSysMode_ == ModuleType.typeMT)
                {
                    // Without a repository key name, nothing can be read, so the call fails before
                    // touching the registry.
                    if (_strSCPRepositoryKey == null)
                    {
                        return false;
                    }

                    object objItem = null;
                    RegistryKey rsKey = null;
                    try
                    {
                        // Opening the HKLM key for writing is tried first. A failure, whether it
                        // throws or returns null, falls through to the HKCU key.
                        rsKey = Registry.LocalMachine.OpenSubKey(_strSCPRepositoryKey, true);
                    }
                    catch (Exception ex)
                    {
                        string strErrorMessage = "Method_StartRegistry.LocalMachine is not writable.";
                        iDssLog_.Warn(cstrClassNameOptionManager, cstrMethodNameCreateOdSystemInfo, strErrorMessage, ex);
                        rsKey = null;
                    }
                    if (rsKey == null)
                    {
                        // 2010.03.19 相対パスではなく絶対パスをセットすること
                        iDssLog_.Warn(cstrClassNameOptionManager, cstrMethodNameSetSystemInfo, "Can not write Registry.LocalMachine.");
                        // Repositoryの読み込みを実行する
                        rsKey = Registry.CurrentUser.CreateSubKey(_strSCPRepositoryKey);
                        // CreateSubKey opens or creates the HKCU key. If that key has no usable
                        // Path value, the HKLM key is reopened read-only and its value is used
                        // instead.
                        if (rsKey == null)
                        {
                            iDssLog_.Warn(cstrClassNameOptionManager, cstrMethodNameSetSystemInfo, "Can not write Registry.CurrentUser.");
                            return false;
                        }
                        objItem = rsKey.GetValue(cstrRegValPath);
                        // An empty string counts as missing here. On the writable HKLM branch
                        // below, only null fails, so an empty repository path is accepted there
                        // and only logged.
                        if (objItem == null || string.IsNullOrEmpty(objItem.ToString()))
                        {
                            rsKey = Registry.LocalMachine.OpenSubKey(_strSCPRepositoryKey);
                            if (rsKey == null)
                            {
                                return false;
                            }
                            objItem = rsKey.GetValue(cstrRegValPath);
                            if (objItem == null)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        objItem = rsKey.GetValue(cstrRegValPath);
                        if (objItem == null)
                        {
                            return false;
                        }
                    }
                    strRepo = objItem.ToString();
                    if (string.IsNullOrEmpty(strRepo))
                    {
                        // 2010.03.11 絶対パスが空の場合は疑わしいものとしてログを残す
                        iDssLog_.Warn(cstrClassNameOptionManager, cstrMethodNameSetSystemInfo, "strRepo is null or empty.");
                    }

                    // The program path comes from the SCP install key, and a missing key or value
                    // fails the whole call.
                    RegistryKey regKey_SCPInstall = Registry.LocalMachine.OpenSubKey(cstrRegKeySCPInstall);
                    if (regKey_SCPInstall == null)
                    {
                        return false;
                    }
                    object regObj_SCPInstall = regKey_SCPInstall.GetValue(cstrRegValPath);
                    if (regObj_SCPInstall == null)
                    {
                        return false;
                    }
                    strProg = regObj_SCPInstall.ToString();
                }
                else
                {
                    RegistryKey regKey_DSSInstall = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerProInstall);
                    if (regKey_DSSInstall == null)
                    {
                        return false;
                    }
                    object regObj_DSSInstall = regKey_DSSInstall.GetValue(cstrRegValInstallMode);
                    if (regObj_DSSInstall == null)
                    {
                        return false;
                    }
                    // The install mode must parse as an unsigned integer, and a non-numeric value
                    // fails the call.
                    if (!uint.TryParse(regObj_DSSInstall.ToString(), out uiMode))
                    {
                        return false;
                    }

                    // The repository key is optional in this mode; without it, strRepo stays
                    // empty.
                    RegistryKey regKey_RepoInstall = Registry.LocalMachine.OpenSubKey(cstrRegKeyDSSPlayerProInstallRepository);
                    if (regKey_RepoInstall != null)
                    {
                        object regObj_RepoInstall = regKey_RepoInstall.GetValue(cstrRegValPath);
                        if (regObj_RepoInstall != null)
                        {
                            strRepo = regObj_RepoInstall.ToString();
                        }
                    }

                    // A missing OLE key is created with OLEType_Linked stored as a DWORD, and that
                    // value is used, so only the first call writes it. An existing key without a
                    // numeric value fails the call.
                    RegistryKey regKey_DSSOLE = Registry.CurrentUser.OpenSubKey(cstrRegKeyDSSOLE);
                    if (regKey_DSSOLE == null)
                    {
                        regKey_DSSOLE = Registry.CurrentUser.CreateSubKey(cstrRegKeyDSSOLE, RegistryKeyPermissionCheck.ReadWriteSubTree);
                        if (regKey_DSSOLE == null)
                        {
                            return false;
                        }
                        regKey_DSSOLE.SetValue(cstrRegValOLEType, (int)RegistryValue.OLEType_Linked, RegistryValueKind.DWord);
                        regKey_DSSOLE.Close();
                        uiOLEValue = (uint)RegistryValue.OLEType_Linked;
                    }
                    else
                    {
                        object regObj_DSSOLE = regKey_DSSOLE.GetValue(cstrRegValOLEType);
                        if (regObj_DSSOLE == null)
                        {
                            return false;
                        }
                        if (!uint.TryParse(regObj_DSSOLE.ToString(), out uiOLEValue))
                        {
                            return false;
                        }
                    }
                }

                // 2009.11.24 ファイルが上書きされる可能性がある場合に本メソッドが重複して呼ばれるため
                // ファイルに依存する部分を一緒に書き換えること
                if (_odSystemInfo == null)
                {
                    // The object is created only once. Later calls keep it and overwrite its OLE,
                    // language, repository and path fields, while uiMode and uiLang keep the
                    // values from the first call.
                    _odSystemInfo = new OdSystemInfo(uiMode, uiLang);
                }

                iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameCreateOdSystemInfo, cstrInfoMethodEnd);

                _odSystemInfo.uiOLE = uiOLEValue;
                _odSystemInfo.strLanguage = strLang;
                _odSystemInfo.strRepository = strRepo;
                _odSystemInfo.strPath = strProg;
            }
            catch (Exception ex)
            {
                iDssLog_.Fatal(cstrClassNameOptionManager, cstrMethodNameCreateOdSystemInfo, cstrFatalCreateOdSystemInfo, ex);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 置換を実行するか判断する
        /// </summary>
        /// <param name="xmlDocRepo"></param>
        /// <param name="xmlDocRepoLocal"></param>
        /// <param name="strXPath"></param>
        /// <param name="isTerminate"></param>
        /// <returns></returns>
        bool IsExcuteReplace(
            ref XmlDocument xmlDocRepo, ref XmlDocument xmlDocRepoLocal, string strXPath, ref string strReplaceXPath, bool isTerminate)
        {
            // 置き換え terminateときはTrueを渡す
            // settingの時はFalseを渡すことでNotを考える
        
            bool boEquel = isTerminate ? true : false;

            // 共通XPathチェック
            if (isTerminate)
            {
                // 管理者権限なしCheck.for the Update
                if (!IsAnAdministrator()
                    && strXPath.Contains(cstrCheckForTheUpdate))
                {
                    // At terminate, the update-check setting is not copied when the current user
                    // is not an administrator.
                    return false;
                }

                // 音声認識
                if (IsEnableVRChanged &&
                   (strXPath.Contains(cstrEnableVoiceRecognition) ||
                    strXPath.Contains(cstrNewButton)))
                {
                    // After a voice-recognition change, the voice-recognition and new-button
                    // entries are not copied at terminate.
                    return false;
                }
            }
            else
            {
                // ユーザーモード
                if (strXPath.Contains(cstrUserMode) ||
                    strXPath.Contains(cstrDNSMap))
                {
                    // At startup, user-mode and DNS map entries are never copied.
                    return false;
                }

                // アクティブプロファイルのプロファイル情報クリア
                if (strXPath.Contains(cstrActiveProfile) && !strXPath.Contains(cstrActiveProfileAuthorID))
                {
                    // At startup, active-profile entries are skipped, except for the active
                    // profile's author ID.
                    return false;
                }
            }

            // Finds the latest occurrence of any of the four attribute markers; Math.Max returns
            // -1 only when none of them occurs. With a marker at index k, the XPath cut to its
            // first k characters is compared and replaced. boEquel reverses the test: at startup a
            // replace happens when the repository and local documents differ there, and at
            // terminate when they match.
            int iAF, iAF_G, iAF_F, iAF_TL, iAF_TV;
            iAF_G = strXPath.IndexOf(cstrAttribeFind_Group);
            iAF_F = strXPath.IndexOf(cstrAttribeFind_Fixed);
            iAF_TL = strXPath.IndexOf(cstrAttribeFind_TransferLock);
            iAF_TV = strXPath.IndexOf(cstrAttribeFind_TransferValue);
            iAF = Math.Max(iAF_G, iAF_F);
            iAF = Math.Max(iAF, iAF_TL);
            iAF = Math.Max(iAF, iAF_TV);
            if (iAF != -1)
            {
                if (IsSameNode(xmlDocRepo, xmlDocRepoLocal, strXPath.Substring(0, iAF)) == boEquel)
                {
                    strReplaceXPath = strXPath.Substring(0, iAF);
                    return true;
                }
            }
            else if (strXPath.Contains("[@group='") && strXPath.Contains("[@fixed='"))
            {
                // This branch is reached only when none of the four markers is present. The path
                // is cut at the first slash after the group attribute so that the whole grouped
                // node is compared and replaced; if no slash follows, the full path is used.
                string strGroupFixedXPath = strXPath;
                // グループ化ノードの範囲までを対象とする
                int iNext;
                iNext = strXPath.IndexOf("/", strXPath.IndexOf("[@group="));
                if (iNext != -1)
                {
                    strGroupFixedXPath = strXPath.Substring(0, iNext);
                }
                if (IsSameNode(xmlDocRepo, xmlDocRepoLocal, strGroupFixedXPath) == boEquel)
                {
                    strReplaceXPath = strGroupFixedXPath;
                    return true;
                }
            }
            else if (strXPath.Contains("Device[@name='"))
            {
                // Device[@name]を対象とする
                if (IsSameNode(xmlDocRepo, xmlDocRepoLocal, strXPath) == boEquel)
                {
                    // Device entries are compared and replaced at their full XPath.
                    strReplaceXPath = strXPath;
                    return true;
                }
            }
            else
            {
                // Application status and last date-time entries are copied at terminate without
                // any comparison. At startup they fall through and are not replaced.
                if (strXPath.Contains("ApplicationStatus"))
                {
                    if (isTerminate)
                    {
                        strReplaceXPath = strXPath;
                        return true;
                    }
                }

                if (strXPath.Contains("LastDateTime"))
                {
                    if (isTerminate)
                    {
                        strReplaceXPath = strXPath;
                        return true;
                    }
                }
                // Email profile protocol entries use the same boEquel comparison. Any exception
                // from the comparison is swallowed and treated as no replacement.
                if (strXPath.Contains("/MailFtp/Email/Email/ProfileList/Profile") && strXPath.Contains("Protocol"))
                {
                    try
                    {
                        if (IsSameNode(xmlDocRepo, xmlDocRepoLocal, strXPath) == boEquel)
                        {
                            strReplaceXPath = strXPath;
                            return true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

            }
            // Paths that match none of the branches, or that fail their comparison, are left
            // unchanged.
            return false;
        }

        #region Merge...

        /// <summary>
        /// スタートアップに上書きするプロファイルを用意する（プロファイル + リポジトリのマージ）
        /// </summary>
        /// <param name="xmlDocProf"></param>
        /// <param name="xmlDocRepo"></param>
        /// <param name="xmlDocRepoLocal"></param>
        /// <param name="bMerge"></param>
        /// <returns></returns>
        bool MergeStartupProfile(ref XmlDocument xmlDocProf, ref XmlDocument xmlDocRepo, ref XmlDocument xmlDocRepoLocal, out bool bMerge)
        {
            // Prepares the startup profile. It brings the profile, the host repository file and
            // the local file up to date against the defaults, then pulls differing repository
            // values into the profile. On true, xmlDocProf holds the merged profile, and bMerge
            // tells the caller whether a merge took place.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameMergeStartupProfile, cstrInfoMethodStart);
            bMerge = false;

            // プロファイル
            OdProfileData odProfileData = new OdProfileData(xmlDocProf);

            // ホスト保存ファイル
            OdProfileData odProfileData2 = new OdProfileData(xmlDocRepo);

            // ローカル保存ファイル
            OdProfileData odProfileDataLocal = new OdProfileData(xmlDocRepoLocal);

            // プロファイルのマージ
            UpdateProfile(ref odProfileData, odDefaultData);
            // Each document is wrapped, updated and repaired against odDefaultData, so Initialize
            // must already have loaded the defaults.
            RepairConfigFile(ref odProfileData, odDefaultData);

            // ホスト保存ファイルのマージ
            UpdateProfile(ref odProfileData2, odDefaultData);
            RepairConfigFile(ref odProfileData2, odDefaultData);

            // ローカル保存ファイル
            UpdateProfile(ref odProfileDataLocal, odDefaultData);
            RepairConfigFile(ref odProfileDataLocal, odDefaultData);

            // マージ実行後のデータをXmlDocumentにする
            xmlDocProf = odProfileData.XML;
            xmlDocRepo = odProfileData2.XML;
            xmlDocRepoLocal = odProfileDataLocal.XML;

            XmlNode OriginalNode = xmlDocProf.SelectSingleNode("/Profile/IdInformation");
            XmlNode NewNode = xmlDocRepo.SelectSingleNode("/Profile/IdInformation");
            // If either document lacks IdInformation, the method returns false and bMerge is still
            // false.
            if (OriginalNode == null || NewNode == null)
            {
                return false;
            }
            // プロファイルとホスト保存の差分ノードを初期化
            XmlNode docParent = OriginalNode.ParentNode;
            // ImportNode is needed because a node owned by another XmlDocument cannot be inserted
            // directly. The profile takes over the repository's ID information, and bMerge becomes
            // true here even if the comparison finds nothing else.
            docParent.ReplaceChild(xmlDocProf.ImportNode(NewNode, true), OriginalNode);
            bMerge = true;

            XmlComparer objXmlCmp = new XmlComparer();
            // Compare collects the differing paths in arrXPath. The specialised merges run first,
            // with the profile as the destination and isTerminate false, and they receive arrXPath
            // by ref before the generic loop uses it.
            int iResult = objXmlCmp.Compare(xmlDocRepo, xmlDocProf);
            if (iResult != 0)
            {
                bMerge = true;

                //"<Folder>"以下のマージ
                if (!MergeFolder(ref xmlDocProf, ref xmlDocRepo, ref xmlDocRepoLocal, false))
                {
                    return false;
                }

                //"<Email>"以下のマージ
                if (!MergeEmail(ref xmlDocProf, ref xmlDocRepo, ref xmlDocRepoLocal, false))
                {
                    return false;
                }

                //"<FTP>"以下のマージ
                if (!MergeFtp(ref xmlDocProf, ref xmlDocRepo, ref xmlDocRepoLocal, false))
                {
                    return false;
                }

                // Pro Deviceに関わる部分
                if (!MergeProDeviceInfo(ref xmlDocProf, ref xmlDocRepo, ref xmlDocRepoLocal, false, ref objXmlCmp.arrXPath))
                {
                    return false;
                }

                // SemiPro Deviceに関わる部分
                if (!MergeSemiproDeviceInfo(ref xmlDocProf, ref xmlDocRepo, ref xmlDocRepoLocal, false, ref objXmlCmp.arrXPath))
                {
                    return false;
                }

                // DR10Subに関わる部分
                if (!ReplaceDRDeviceInfo(ref xmlDocProf, ref xmlDocRepo, ref xmlDocRepoLocal, false, ref objXmlCmp.arrXPath))
                {
                    return false;
                }

                //↑処理以外のノードかつ違っているノードの
                // 整合性
                foreach (string strXPath in objXmlCmp.arrXPath)
                {
                    string sstrReplaceXPath = string.Empty;
                    // For each listed path, IsExcuteReplace may widen it to an enclosing node. The
                    // repository node is then imported into the profile in place of the profile's
                    // node, and paths missing from either document are skipped.
                    if (IsExcuteReplace(ref xmlDocRepo, ref xmlDocRepoLocal, strXPath, ref sstrReplaceXPath, false))
                    {
                        XmlNode nodeCfgDr;
                        XmlNode nodeCfgDrInProf;
                        nodeCfgDr = xmlDocRepo.SelectSingleNode(sstrReplaceXPath);
                        nodeCfgDrInProf = xmlDocProf.SelectSingleNode(sstrReplaceXPath);

                        if (nodeCfgDr != null && nodeCfgDrInProf != null)
                        {
                            XmlNode oldNode = nodeCfgDrInProf.ParentNode;

                            // 一部の条件だけ置きかえればOK
                            if (oldNode != null)
                            {
                                oldNode.ReplaceChild(xmlDocProf.ImportNode(nodeCfgDr, true), nodeCfgDrInProf);
                            }
                        }
                    }
                }

                // ２階層から先のフォルダー名とフォルダー構造のマージ
                if (!MergeListStructure(ref xmlDocProf, ref xmlDocRepo, ref xmlDocRepoLocal, false))
                {
                    return false;
                }
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameMergeStartupProfile, cstrInfoMethodEnd);
            return true;
        }

        /// <summary>
        /// 終了時に保存するプロファイルを用意する（プロファイル + リポジトリのマージ）
        /// </summary>
        /// <param name="xmlDocProf"></param>
        /// <param name="xmlDocRepo"></param>
        /// <param name="xmlDocRepoLocal"></param>
        /// <param name="bMerge"></param>
        /// <returns></returns>
        bool MergeTerminateProfile(ref XmlDocument xmlDocProf, ref XmlDocument xmlDocRepo, ref XmlDocument xmlDocRepoLocal, out bool bMerge)
        {
            // The shutdown counterpart of MergeStartupProfile. The same update and repair steps
            // run, but in the opposite direction: xmlDocRepo is the destination and receives the
            // profile's values. There is no IdInformation swap, and bMerge is true only when the
            // comparison finds differences.
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameMergeTerminateProfile, cstrInfoMethodStart);
            bMerge = false;

            // プロファイル
            OdProfileData odProfileData = new OdProfileData(xmlDocProf);

            // ホスト保存ファイル
            OdProfileData odProfileData2 = new OdProfileData(xmlDocRepo);

            // ローカル保存ファイル
            OdProfileData odProfileDataLocal = new OdProfileData(xmlDocRepoLocal);

            // プロファイルのマージ
            UpdateProfile(ref odProfileData, odDefaultData);
            RepairConfigFile(ref odProfileData, odDefaultData);

            // ホスト保存ファイルのマージ
            UpdateProfile(ref odProfileData2, odDefaultData);
            RepairConfigFile(ref odProfileData2, odDefaultData);

            // ローカル保存ファイルのマージ
            UpdateProfile(ref odProfileDataLocal, odDefaultData);
            RepairConfigFile(ref odProfileDataLocal, odDefaultData);

            // マージ実行後のデータをXmlDocumentにする
            xmlDocProf = odProfileData.XML;
            xmlDocRepo = odProfileData2.XML;
            xmlDocRepoLocal = odProfileDataLocal.XML;

            XmlComparer objXmlCmp = new XmlComparer();
            // The arguments are swapped compared with startup. Every merge call below passes the
            // repository first and sets isTerminate to true.
            int iResult = objXmlCmp.Compare(xmlDocProf, xmlDocRepo);
            if (iResult != 0)
            {
                bMerge = true;

                //"<Folder>"以下のマージ
                if (!MergeFolder(ref xmlDocRepo, ref xmlDocProf, ref xmlDocRepoLocal, true))
                {
                    return false;
                }

                //"<Email>"以下のマージ
                if (!MergeEmail(ref xmlDocRepo, ref xmlDocProf, ref xmlDocRepoLocal, true))
                {
                    return false;
                }

                //"<FTP>"以下のマージ
                if (!MergeFtp(ref xmlDocRepo, ref xmlDocProf, ref xmlDocRepoLocal, true))
                {
                    return false;
                }

                // Pro Deviceに関わる部分
                if (!MergeProDeviceInfo(ref xmlDocRepo, ref xmlDocProf, ref xmlDocRepoLocal, true, ref objXmlCmp.arrXPath))
                {
                    return false;
                }

                // SemiPro Deviceに関わる部分
                if (!MergeSemiproDeviceInfo(ref xmlDocRepo, ref xmlDocProf, ref xmlDocRepoLocal, true, ref objXmlCmp.arrXPath))
                {
                    return false;
                }

                // DR10Subに関わる部分
                if (!ReplaceDRDeviceInfo(ref xmlDocRepo, ref xmlDocProf, ref xmlDocRepoLocal, true, ref objXmlCmp.arrXPath))
                {
                    return false;
                }

                //↑処理以外のノードかつ違っているノードの
                // 整合性
                foreach (string strXPath in objXmlCmp.arrXPath)
                {
                    string strReplaceXPath = string.Empty;
                    // With isTerminate true, marker-based nodes are copied only where the
                    // repository still matches the local file. Nodes whose repository copy differs
                    // from the local file are left as they are.
                    if (IsExcuteReplace(ref xmlDocRepo, ref xmlDocRepoLocal, strXPath, ref strReplaceXPath, true))
                    {
                        XmlNode nodeCfgDr;
                        XmlNode nodeCfgDrInProf;
                        nodeCfgDrInProf = xmlDocProf.SelectSingleNode(strReplaceXPath);
                        nodeCfgDr = xmlDocRepo.SelectSingleNode(strReplaceXPath);

                        if (nodeCfgDrInProf != null && nodeCfgDr != null)
                        {
                            XmlNode oldNode = nodeCfgDr.ParentNode;

                            if (oldNode != null)
                            {
                                // The profile node is imported into the repository document and
                                // replaces the repository node under its parent.
                                oldNode.ReplaceChild(xmlDocRepo.ImportNode(nodeCfgDrInProf, true), nodeCfgDr);
                            }
                        }
                    }
                }

                // ２階層から先のフォルダー名とフォルダー構造のマージ
                if (!MergeListStructure(ref xmlDocRepo, ref xmlDocProf, ref xmlDocRepoLocal, true))
                {
                    return false;
                }
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameMergeTerminateProfile, cstrInfoMethodEnd);
            return true;
        }

        #endregion Merge...

        /// <summary>
        /// Checks whether the current Windows identity belongs to the built-in Administrators role.
        /// IsExcuteReplace uses this to keep the update-check setting from being written back at
        /// terminate by other users.
        /// </summary>
        public static bool IsAnAdministrator()
        {
            WindowsIdentity wi = WindowsIdentity.GetCurrent();
            WindowsPrincipal wp = new WindowsPrincipal(wi);

            return wp.IsInRole(WindowsBuiltInRole.Administrator);
        }

        // LSSPRO-164 マージ時にアイテムが削除された
        // 起動時は常にTRUEを返す
        // 終了時はローカルに存在しない場合にTRUEを返す
        bool IsExecuteAdd(ref XmlDocument xmlDocDst, ref XmlDocument xmlDocSrc, ref XmlDocument xmlDocRepoLocal, string strXPath, bool isTerminate)
        {
            // At startup this always returns true. At terminate it returns true only when strXPath
            // selects nothing in the local file, so a node that is present locally gives false.
            XmlNode nodeFromRepo = xmlDocRepoLocal.SelectSingleNode(strXPath);

            if (isTerminate)
            {
                // 終了
                if (nodeFromRepo == null)
                {
                    return true;
                }
            }
            else
            {
                // 起動
                return true;
            }

            return false;
        }

        // LSSPRO-164 マージ時にアイテムが削除された
        // 置き換え処理でない項目の場合はそのまま
        // 置き換え処理でかつローカルにも存在する場合は、終了時のみ置き換えをTRUEを返す
        bool IsExecuteErase(ref XmlDocument xmlDocDst, ref XmlDocument xmlDocSrc, ref XmlDocument xmlDocRepoLocal, string strXPath, bool isTerminate)
        {
            // At startup this returns true whenever the local file has a node at strXPath. At
            // terminate it also requires xmlDocDst to match the local file at that path, as judged
            // by IsSameNode.
            XmlNode nodeFromRepo = xmlDocRepoLocal.SelectSingleNode(strXPath);

            if (isTerminate)
            {
                // 終了
                if (nodeFromRepo != null)
                {
                    if (IsSameNode(xmlDocDst, xmlDocRepoLocal, strXPath))
                    {
                        return true;
                    }
                }
            }
            else
            {
                // 起動
                if (nodeFromRepo != null)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion private method
    }
}
