/*
 * Reads option settings from the bound profile XML (odProfileData) and the preference version from
 * the application XML (odAppliData). It also builds the folder alias table from shell special
 * folders and the registry. Almost every getter takes the same path: check that a profile is
 * bound, build an XPath, find the node, copy it into a standalone XmlDocument and wrap that copy
 * in a Cfg settings object. Many XPaths get strDm or strTm inserted, chosen from uiModelType. The
 * result comes back through an out parameter together with a Return code. Folder getters also
 * decrypt stored access passwords, and the full single-folder read can refresh folder attributes
 * and save them back through SetCfgFdFolder.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using Microsoft.Win32;
using System.Net.NetworkInformation;

#region using namespace

using OptionXML;

#endregion

namespace OptionManagement
{
    public partial class IOptionManager
    {
        /// <summary>
        /// ＵＳ用地区コード
        /// </summary>
        public static string strUsGeneralLanguageSelectionWLD
        {
            // Static, so callers can read it without an instance; it returns the same literal on
            // every call.
            get { return "WLD"; }
        }

        /// <summary>
        /// モデルタイプ
        /// </summary>
        public uint uiModelType
        {
            // Drives every DM/TM branch in this file: a value equal to ModuleType.typeDM selects
            // strDm when XPath templates are formatted, and any other value selects strTm.
            get { return (uiModelType_); }
        }

        /// <summary>
        /// Plain pass-through to _blnMtCheck, with no validation and no side effects on either
        /// access.
        /// </summary>
        public bool MtCheck
        {
            get { return _blnMtCheck; }
            set { _blnMtCheck = value; }
        }

        /// <summary>
        /// 選択デバイス
        /// </summary>
        public string strSelectedDevice
        {
            get
            {
                // The selected-device node sits under a model-specific branch, so the XPath
                // template is filled with strDm or strTm before the lookup.
                StringBuilder sbXml = new StringBuilder();
                sbXml.AppendFormat(cstrDeviceSelectedDevicePath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
                XmlNode xmlNode = odProfileData.getXmlNode(sbXml.ToString());
                // A missing node reads as an empty string rather than null, so callers cannot tell
                // an absent node from one with empty text.
                if (xmlNode == null)
                {
                    return (string.Empty);
                }

                return (xmlNode.InnerText);
            }
            set
            {
                StringBuilder sbXml = new StringBuilder();
                // The setter builds exactly the same path as the getter, so a value written here
                // is the one read back above.
                sbXml.AppendFormat(cstrDeviceSelectedDevicePath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
                XmlNode xmlNode = odProfileData.getXmlNode(sbXml.ToString());
                // The setter never creates the node. When the path is absent the assignment is
                // dropped without any error. When it is present, only the in-memory profile XML
                // changes.
                if (xmlNode == null)
                {
                    return;
                }
                xmlNode.InnerText = value;
                return;
            }
        }

        /// <summary>
        /// フォルダエイリアス搭載ハッシュ生成
        /// </summary>
        /// <returns></returns>
        protected unsafe bool CreateFolderAliasTable()
        {
            // Builds _hstAliasToFolder in three stages: shell special folders, then the media and
            // temp folders, then, for the all-user standalone system type, a rewrite of the paths
            // onto the shared profile. Any exception thrown along the way becomes a false result.
            try
            {
                if (_hstAliasToFolder == null)
                {
                    // Created on first use and cleared on every call, so each call rebuilds the
                    // table. A false return leaves behind whatever entries were added before the
                    // failing step.
                    _hstAliasToFolder = new Hashtable();
                }
                _hstAliasToFolder.Clear();

                // [特殊フォルダシンボリック名:フォルダ情報]に変換
                Hashtable hstSymbolicNameTofolder = new Hashtable();
                // Each symbolic name maps to the integer value of an Environment.SpecialFolder
                // member. Those values match the shell CSIDL codes, so the same number can feed
                // both SHGetSpecialFolderPath and Environment.GetFolderPath below.
                hstSymbolicNameTofolder[cstrFolderAppData] = (int)Environment.SpecialFolder.ApplicationData;
                hstSymbolicNameTofolder[cstrFolderCommonAppData] = (int)Environment.SpecialFolder.CommonApplicationData;
                hstSymbolicNameTofolder[cstrFolderDesktopFolder] = (int)Environment.SpecialFolder.Desktop;
                hstSymbolicNameTofolder[cstrFolderLocalAppData] = (int)Environment.SpecialFolder.LocalApplicationData;
                hstSymbolicNameTofolder[cstrFolderPersonalFolder] = (int)Environment.SpecialFolder.Personal;

                // The user-profile entry is also the search text for the all-user rewrite further
                // down, so that branch depends on this lookup succeeding.
                hstSymbolicNameTofolder[cstrEnvUSERPROFILE] = (int)Environment.SpecialFolder.UserProfile;
                hstSymbolicNameTofolder[cstrFolderTemplates] = (int)Environment.SpecialFolder.Templates;

                hstSymbolicNameTofolder[cstrFolderProgramFilesFolder] = (int)Environment.SpecialFolder.ProgramFiles;

                foreach (DictionaryEntry hde in hstSymbolicNameTofolder)
                {
                    // The buffer is presized with GetFolderMaxSize because on NT the native call
                    // writes the path into it.
                    StringBuilder sbFolderPath = new StringBuilder(GetFolderMaxSize);
                    // On NT-family platforms the shell call fills the buffer and reports success
                    // itself; the false argument asks it not to create a missing folder. On other
                    // platforms the managed path is appended, and success means the path is
                    // non-empty.
                    bool blnResult = Environment.OSVersion.Platform == PlatformID.Win32NT
                        ? SHGetSpecialFolderPath((IntPtr)0, sbFolderPath, (int)hde.Value, false)
                        : sbFolderPath.Append(Environment.GetFolderPath((Environment.SpecialFolder)hde.Value)).Length > 0;
                    // A folder whose lookup fails is left out of the table instead of failing the
                    // build, so a later lookup by that symbolic name finds no entry.
                    if (blnResult == true)
                    {
                        // The StringBuilder itself is stored, not a string, so readers of the
                        // table must call ToString to get the path.
                        _hstAliasToFolder[hde.Key] = sbFolderPath;
                    }
                }

                RegistryKey odKey;

                // [MediaFolder]登録
                odKey = Registry.LocalMachine.OpenSubKey(cstrRegKeyWindowsCurrentVersion);
                // Unlike the special folders, the media folder is required: a missing registry key
                // makes the whole build return false, with the special-folder entries already in
                // the table.
                if (odKey == null)
                {
                    return (false);
                }
                object objMediaFolderOrg = odKey.GetValue(cstrRegValMediaPathUnexpande);
                // The key is closed right after the read, before the value is checked, so the
                // early return below does not leave it open.
                odKey.Close();
                if (objMediaFolderOrg == null)
                {
                    return (false);
                }
                // Stored as a StringBuilder built from the registry value's ToString, matching the
                // value type of the special-folder entries.
                _hstAliasToFolder[cstrFolderMediaFolder] = new StringBuilder(objMediaFolderOrg.ToString());

                //[TempFolder]登録
                _hstAliasToFolder[cstrFolderTempFolder] = new StringBuilder(Path.GetTempPath());

                // In the all-user mode every stored path is moved onto the shared profile. A
                // separate table is filled first and copied in afterwards, because the Hashtable
                // cannot be modified while it is being enumerated.
                if (_emSystemManagementType == SystemManagementType.StandaloneSystemAllUser)
                {
                    // AllUserトーランザクションのレジストリより取得したパスのユーザ名をAllUserユーザに置換
                    string strCommonProfilePath = Environment.ExpandEnvironmentVariables(cstrEnvALLUSERSPROFILE);

                    // Read once before the loop. If the user-profile lookup failed earlier this is
                    // null, the ToString call in the loop throws, and the catch returns false.
                    StringBuilder sbUserprofile = _hstAliasToFolder[cstrEnvUSERPROFILE] as StringBuilder;
                    Hashtable hstRegFolder = new Hashtable();
                    foreach (DictionaryEntry hde in _hstAliasToFolder)
                    {
                        // The personal-documents entry is not rewritten by text replacement. It is
                        // taken from a registry value instead, and a missing key or value fails
                        // the build.
                        if (string.Compare(hde.Key.ToString(), cstrFolderPersonalFolder) == 0)
                        {
                            // 「My Documents」
                            odKey = Registry.LocalMachine.OpenSubKey(cstrRegKeyUserShellFolders);
                            if (odKey == null)
                            {
                                return (false);
                            }
                            object objPath = odKey.GetValue(cstrRegValCommonDocuments);
                            odKey.Close();
                            if (objPath == null)
                            {
                                return (false);
                            }
                            // The registry value replaces the shell path for this entry outright;
                            // the user-profile text plays no part here.
                            hstRegFolder[hde.Key] = objPath.ToString();
                        }
                        else
                        {
                            // 他のシンボリック名は%USERPROFILE%を置換
                            string strOrgPath = hde.Value.ToString();
                            string strReplacePath = strOrgPath.Replace(sbUserprofile.ToString(), strCommonProfilePath);
                            hstRegFolder[hde.Key] = strReplacePath;
                        }

                    }

                    // Cleared only after every new path has been computed, so an early return
                    // inside the loop above leaves the per-user table intact.
                    _hstAliasToFolder.Clear();
                    foreach (DictionaryEntry hde in hstRegFolder)
                    {
                        // Values are wrapped back into StringBuilder so the table holds the same
                        // value type in both modes.
                        StringBuilder sbFolder = new StringBuilder(hde.Value.ToString());
                        _hstAliasToFolder[hde.Key] = sbFolder;
                    }
                }

            }
            catch (Exception)
            {
                // Failures from the native call, the registry, environment expansion or string
                // replacement all end here as a plain false, with no detail kept.
                return (false);
            }

            return (true);
        }

        #region パブリックメソッド

        /// <summary>
        /// プロファイルバージョンを取得
        /// </summary>
        /// <param name="odProfile">プロファイル操作オブジェクト</param>
        /// <param name="strVer">プロファイルバージョン格納部</param>
        /// <returns>処理結果</returns>
        public Return GetProfileVersion(OdProfileData odProfile, out string strVer)
        {
            // Set first so the out parameter holds an empty string even on the error path. The
            // version is read from the profile passed in, not from the bound one.
            strVer = string.Empty;

            if (odProfile == null)
            {
                return (Return.retError);
            }

            // Success only means a profile object was supplied; whatever getValue yields for an
            // absent version node is passed through unchanged.
            strVer = odProfile.getValue(strProfileVersionXPath);

            return (Return.retSuccess);
        }

        /// <summary>
        /// プロファイルバージョンを取得
        /// </summary>
        /// <param name="strVer">プロファイルバージョン格納</param>
        /// <returns>処理結果</returns>
        public Return GetProfileVersion(out string strVer)
        {
            // Same read as the overload above, but against the profile bound to this manager; an
            // unbound manager gives retError and an empty version.
            strVer = string.Empty;

            // バインドされていない場合
            if (odProfileData == null)
            {
                return (Return.retError);
            }

            strVer = odProfileData.getValue(strProfileVersionXPath);

            return (Return.retSuccess);
        }

        /// <summary>
        /// 設定ファイルバージョンを取得
        /// </summary>
        /// <param name="strVer">設定ファイルバージョン格納</param>
        /// <returns>処理結果</returns>
        public Return GetPreferenceVersion(out string strVer)
        {
            // Reads from odAppliData, a different bound document, with its own version XPath, so a
            // bound profile alone does not make this call succeed.
            strVer = string.Empty;

            // バインドされていない場合
            if (odAppliData == null)
            {
                return (Return.retError);
            }

            strVer = odAppliData.getValue(strPreferenceVersionXPath);

            return (Return.retSuccess);
        }

        #region 基本設定
        /// <summary>
        /// Author IDの取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgIdAuthorIdentifier(out CfgIdAuthorIdentifier clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Every getter below starts with this check and follows one convention: retError
                // with a null out value when nothing is bound or the node is missing, and
                // retSuccess with a new settings object otherwise.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strIdAuthorIdentifierXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            // The node is reparsed from its OuterXml into a standalone XmlDocument, so the
            // settings object works on a detached copy. Changes made through that object do not
            // reach odProfileData until a setter writes them back.
            XmlDocument xmldoc = new XmlDocument();
            // Nothing here catches an exception from LoadXml, so one reaches the caller. Unlike
            // most getters, the identifier constructor also receives the full profile XML
            // alongside the copy.
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgIdAuthorIdentifier(xmldoc, odProfileData.XML);

            return (Return.retSuccess);
        }

        /// <summary>
        /// Transcriptionist IDの取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgIdTranscriptionistIdentifier(out CfgIdTranscriptionistIdentifier clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strIdTranscriptionistIdentifierXPath);
            // Built the same way as the author identifier: a fixed XPath with no DM/TM
            // substitution, and the full profile XML is also passed to the constructor.
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgIdTranscriptionistIdentifier(xmldoc, odProfileData.XML);

            return (Return.retSuccess);
        }
        #endregion

        #region 業務設定
        /// <summary>
        /// ログ機能の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgMnLogging(out CfgMnLogging clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // The management settings use fixed XPaths with no model substitution, so DM and
                // TM models read the same logging node.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strMnLoggingXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            // Only the detached copy goes to the constructor; the logging object gets no reference
            // to the full profile.
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgMnLogging(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// ソフトウェア更新設定の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgMnSoftwareUpdate(out CfgMnSoftwareUpdate clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Same bound-profile check, fixed-XPath lookup and detached copy, here for the
                // software-update node.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strMnSoftwareUpdateXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            // A missing software-update node gives retError and null, never a default object.
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgMnSoftwareUpdate(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// ファームウェア更新マネージャーの取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgMnFirmwareUpdate(out CfgMnFirmwareUpdate clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Firmware-update settings follow the same steps, with their own fixed XPath and
                // no dependence on the model type.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strMnFirmwareUpdateXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgMnFirmwareUpdate(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// デバイス検出設定の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgMnDeviceDetector(out CfgMnDeviceDetector clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // The device-detector node is read through a fixed path, shared by DM and TM
                // models.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strMnDeviceDetectorXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgMnDeviceDetector(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// パーミッション機能の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgMnPermission(out CfgMnPermission clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Permission settings use the same lookup; the out value is null on both failure
                // paths.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strMnPermissionXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgMnPermission(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// ワークグループ機能の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgMnWorkgroup(out CfgMnWorkgroup clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Workgroup settings use the same fixed-path lookup and detached copy.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strMnWorkgroupXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgMnWorkgroup(xmldoc);

            return (Return.retSuccess);
        }
        
        /// <summary>
        /// The only management getter whose constructor also receives the model type, alongside the
        /// detached copy of the viewable-options node.
        /// </summary>
        public Return GetCfgMnViewableOptions(out CfgMnViewableOptions clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                clsObj = null;
                return Return.retError;
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strMnViewableOptionsXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgMnViewableOptions(xmldoc, this.uiModelType);

            return Return.retSuccess;
        }
        #endregion

        #region フォルダ設定
        /// <summary>
        /// フォルダデザインの取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgFdFolderDesign(out CfgFdFolderDesign clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // The folder design node sits under the DM or TM branch, so the XPath template
                // receives strDm or strTm before the lookup.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strFdFolderDesignXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgFdFolderDesign(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// フォルダの取得
        /// </summary>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgFdFolder(uint uiFolderType, out CfgFdFolder clsObj)
        {
            // Shortcut that always requests attribute loading, so calling it may write refreshed
            // folder attributes back through SetCfgFdFolder.
            return (this.GetCfgFdFolder((uint)uiFolderType, true, out clsObj));
        }

        /// <summary>
        /// フォルダ設定の取得
        /// </summary>
        /// <param name="odProfile">プロファイル操作オブジェクト</param>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="clsObj">フォルダインスタンス格納部</param>
        /// <returns>処理結果</returns>
        protected Return GetCfgFdFolderSimple(OdProfileData odProfile, uint uiFolderType, out CfgFdFolder clsObj)
        {
            // バインドされていない場合
            if (odProfile == null)
            {
                // Reads one folder from any profile passed in, with no password decryption and no
                // attribute handling, so strPassword stays exactly as stored in that profile.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            // The template takes two arguments: strDm or strTm first, then the folder type number
            // as the second format value.
            sbXml.AppendFormat(strFdFolderXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm, uiFolderType);
            XmlNode xmlNodes = odProfile.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgFdFolder(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// フォルダの取得
        /// </summary>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="blnLoadAttribute">属性ロード時の有無</param>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgFdFolder(uint uiFolderType, bool blnLoadAttribute, out CfgFdFolder clsObj)
        {
            // Binds the overload below to odProfileData. The field is passed by ref, and that
            // overload only reads it.
            return (this.GetCfgFdFolder(ref odProfileData, uiFolderType, blnLoadAttribute, out clsObj));
        }

        /// <summary>
        /// フォルダの取得
        /// </summary>
        /// <param name="odProfile">プロファイル操作オブジェクト</param>
        /// <param name="uiFolderType">フォルダタイプ</param>
        /// <param name="blnLoadAttribute">属性ロード時の有無</param>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        protected Return GetCfgFdFolder(ref OdProfileData odProfile, uint uiFolderType, bool blnLoadAttribute, out CfgFdFolder clsObj)
        {
            // バインドされていない場合
            if (odProfile == null)
            {
                // Full single-folder read: find and copy the node, decrypt the access password,
                // then optionally refresh the folder attributes and save them.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            // Same two-argument path as the simple read: the model branch, then the folder type.
            sbXml.AppendFormat(strFdFolderXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm, uiFolderType);
            XmlNode xmlNodes = odProfile.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgFdFolder(xmldoc);

            //アクセスパスワードの復号
            if (string.IsNullOrEmpty(clsObj.strPassword) == false)
            {
                //復号
                Cryptogram clsEncrypt = new Cryptogram();
                string strDecryptpassword;
                // On a decryption failure retError is returned while clsObj is already assigned
                // and still holds the stored password text, so callers must check the return
                // value, not the out value.
                if (clsEncrypt.ExecDecrypt(clsObj.strPassword, out strDecryptpassword) == false)
                {
                    return (Return.retError);
                }
                // From here on the object carries the decrypted password; an empty or null stored
                // password skips decryption altogether.
                clsObj.strPassword = strDecryptpassword;
            }

            // [フォルダ属性を確認してフォルダ属性へ変換]処理
            if (blnLoadAttribute == true)
            {
                // Runs only when attribute loading was requested and CheckAccessFolderAttribute
                // accepts the folder; GetFolderAttribute then updates clsObj through its ref
                // parameter.
                if (CheckAccessFolderAttribute(clsObj) == true)
                {
                    if (GetFolderAttribute(ref clsObj) == false)
                    {
                        return (Return.retError);
                    }

                    // 変更フォルダ属性設定
                    Return param = SetCfgFdFolder(clsObj);
                    // The refreshed folder is saved through SetCfgFdFolder, so this getter can
                    // change profile data. A failed save fails the whole read even though clsObj
                    // already holds the refreshed values.
                    if (param == Return.retError)
                    {
                        return (Return.retError);
                    }
                }
            }

            return (Return.retSuccess);
        }

        /// <summary>
        /// フォルダリストの取得
        /// </summary>
        /// <param name="clsArray">フォルダ配列格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgFdFolderList(out ArrayList clsArray)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Returns every standard folder matched by the list XPath. Each entry is decrypted
                // like a single folder, but none has its attributes loaded or saved.
                clsArray = null;
                return (Return.retError);
            }

            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strFdFolderListXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);

            // xmlフォーマットの取得
            XmlNodeList xmlNodes = odProfileData.getXmlNodes(sbXml.ToString());
            // A null node list is an error. An empty list gives an empty ArrayList and retSuccess.
            if (xmlNodes == null)
            {
                clsArray = null;
                return (Return.retError);
            }

            clsArray = new ArrayList();
            foreach (XmlNode xmlNode in xmlNodes)
            {
                XmlDocument xmldoc = new XmlDocument();
                // Each entry gets its own detached document, so the folder objects in the list
                // share no XML with each other or with the profile.
                xmldoc.LoadXml(xmlNode.OuterXml);

                // インスタンス生成
                CfgFdFolder clsObj = new CfgFdFolder(xmldoc);

                //アクセスパスワードの復号
                if (string.IsNullOrEmpty(clsObj.strPassword) == false)
                {
                    //復号
                    Cryptogram clsEncrypt = new Cryptogram();
                    string strDecryptpassword;
                    // A decryption failure stops at that entry and returns retError, leaving
                    // clsArray holding the folders already added.
                    if (clsEncrypt.ExecDecrypt(clsObj.strPassword, out strDecryptpassword) == false)
                    {
                        return (Return.retError);
                    }
                    clsObj.strPassword = strDecryptpassword;
                }

                // The list holds CfgFdFolder instances as plain objects, so readers must cast each
                // element back.
                clsArray.Add(clsObj);
            }

            return (Return.retSuccess);
        }

        /// <summary>
        /// Custom folders go through the same steps as GetCfgFdFolderList with their own list
        /// XPath. The ArrayList is presized to the node count.
        /// </summary>
        public Return GetCfgFdCustomFolderList(out ArrayList clsArray)
        {
            if (this.odProfileData == null)
            {
                clsArray = null;
                return Return.retError;
            }

            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strFdCustomFolderListXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNodeList xmlNodes = odProfileData.getXmlNodes(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsArray = null;
                return Return.retError;
            }

            clsArray = new ArrayList(xmlNodes.Count);
            foreach (XmlNode xmlNode in xmlNodes)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(xmlNode.OuterXml);

                CfgFdFolder cfgFdFolder = new CfgFdFolder(xmldoc);

                if (string.IsNullOrEmpty(cfgFdFolder.strPassword) == false)
                {
                    Cryptogram cryptogram = new Cryptogram();
                    string strDecryptpassword;
                    // As with the standard list, a failed decryption returns retError and clsArray
                    // keeps the entries added so far.
                    if (cryptogram.ExecDecrypt(cfgFdFolder.strPassword, out strDecryptpassword) == false)
                    {
                        return Return.retError;
                    }
                    cfgFdFolder.strPassword = strDecryptpassword;
                }

                clsArray.Add(cfgFdFolder);
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// Counts the nodes GetCfgFdCustomFolderList would read, without parsing or decrypting
        /// them. Zero covers an unbound manager and a missing list as well as a truly empty one.
        /// </summary>
        public int GetCfgFdCustomFolderCount()
        {
            if (this.odProfileData == null)
            {
                return 0;
            }

            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strFdCustomFolderListXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNodeList xmlNodes = odProfileData.getXmlNodes(sbXml.ToString());
            if (xmlNodes == null)
            {
                return 0;
            }
            return xmlNodes.Count;
        }

        /// <summary>
        /// Counterpart for the standard folder list, with the same rule that zero also means
        /// unbound or not found.
        /// </summary>
        public int GetCfgFdFolderCount()
        {
            if (this.odProfileData == null)
            {
                return 0;
            }

            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strFdFolderListXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNodeList xmlNodes = odProfileData.getXmlNodes(sbXml.ToString());
            if (xmlNodes == null)
            {
                return 0;
            }
            return xmlNodes.Count;
        }
        #endregion

        #region ワークフロー設定
        /// <summary>
        /// 基本設定の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfGeneral(out CfgWfGeneral clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // The general workflow node sits under the model branch, so the XPath is formatted
                // with strDm or strTm before the lookup.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfGeneralXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfGeneral(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// ダウンロードの取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfDownload(out CfgWfDownload clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Download settings follow the model-branch pattern; a TM model reads the TM copy
                // of the node.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfDownloadXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfDownload(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// 一括ダウンロードの詳細設定の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfAdvancedDownload(out CfgWfAdvancedDownload clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Advanced download settings also depend on the model branch, and use the same
                // null-and-retError failure convention.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfAdvancedDownloadXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfAdvancedDownload(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// インポートの取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfImport(out CfgWfImport clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Import settings are read from the model-specific node and wrapped in a detached
                // copy.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfImportXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfImport(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// ルーティングの取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfRouting(out CfgWfRouting clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Routing settings come from the model-specific path; any model type other than
                // typeDM reads the strTm branch.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfRoutingXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfRouting(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// ダイレクト録音の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfDirectRecording(out CfgWfDirectRecording clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Direct-recording settings use a fixed XPath, so DM and TM models read the same
                // node.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strWfDirectRecordingXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfDirectRecording(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// ハンズフリー録音の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfHandsFreeRecording(out CfgWfHandsFreeRecording clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Hands-free recording also uses a fixed, model-independent path.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strWfHandsFreeRecordingXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfHandsFreeRecording(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// 3ペダルフットスイッチの取得
        /// </summary>
        /// <returns>処理結果</returns>
        public CfgWfFootPedal3Pedal GetCfgWfFootPedal3Pedal()
        {
            // Returns the object directly instead of a Return code; null stands for an unbound
            // manager or a missing pedal node. The fixed model name is inserted into the pedal
            // XPath by the helper below.
            XmlDocument xmlDoc = this.GetCfgWfFootPedalXmlDocument("RS-27/28");
            if (xmlDoc == null)
            {
                return null;
            }

            CfgWfFootPedal3Pedal cfgWfFootPedal3Pedal = new CfgWfFootPedal3Pedal(xmlDoc);
            return cfgWfFootPedal3Pedal;
        }

        /// <summary>
        /// RS-31用フットペダルの取得
        /// </summary>
        /// <returns>処理結果</returns>
        public CfgWfFootPedalRS31 GetCfgWfFootPedalRS31()
        {
            // Same as the three-pedal getter, but for a different fixed model name and settings
            // class.
            XmlDocument xmlDoc = this.GetCfgWfFootPedalXmlDocument("RS-31");
            if (xmlDoc == null)
            {
                return null;
            }

            CfgWfFootPedalRS31 cfgWfFootPedalRS31 = new CfgWfFootPedalRS31(xmlDoc);
            return cfgWfFootPedalRS31;
        }

        /// <summary>
        /// Shared lookup for the pedal getters: the model name fills the pedal XPath template, with
        /// no DM/TM substitution, and the node is copied into a detached document. It returns null
        /// on either failure.
        /// </summary>
        private XmlDocument GetCfgWfFootPedalXmlDocument(string modelName)
        {
            if (odProfileData == null)
            {
                return null;
            }

            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(WfFootPedalXPath, modelName);
            XmlNode xmlNode = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNode == null)
            {
                return null;
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlNode.OuterXml);

            return xmlDoc;
        }

        /// <summary>
        /// VR基本設定の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfVRGeneral(out CfgWfVRGeneral clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // The VR general node is under the model branch, so the path carries strDm or
                // strTm.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfVRGeneralXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfVRGeneral(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// VRリアルタイムの取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfVRRealTime(out CfgWfVRRealTime clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Real-time VR settings use the model-branch path and the usual detached copy.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfVRRealtimeXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfVRRealTime(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// VR背景Mic実処理の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfVRBackground(out CfgWfVRBackground clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Background VR settings follow the same model-branch lookup.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfVRBackgroundXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfVRBackground(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// VRテキスト補正の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfVRTextCorrection(out CfgWfVRTextCorrection clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Text-correction settings are read from the model-specific node.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfVRTextCorrectionXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfVRTextCorrection(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// VRテンプレートの取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfVRTemplate(out CfgWfVRTemplate clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Template settings use the model-branch path; a missing node gives retError and a
                // null out value.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfVRTemplateXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfVRTemplate(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// VR DNSの取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfVRDragonDM(out CfgWfVRDragonDM clsObj)
        {

            // 初期化
            clsObj = null;

            // モジュールタイプがDMではない場合
            if (this.uiModelType != (uint)ModuleType.typeDM)
            {
                // Only a DM model may read this node. This check comes before the binding check,
                // so a non-DM model gets retError even when a profile is bound.
                return (Return.retError);
            }

            // バインドされていない場合
             if (odProfileData == null)
             {
                return (Return.retError);
             }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            // strDm is used directly because the guard above has already required a DM model.
            sbXml.AppendFormat(strWfVRDNSXPath, strDm);

            // クラス作成
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfVRDragonDM(xmldoc);

            return (Return.retSuccess);

        }

        /// <summary>
        /// VR DNSの取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfVRDragonTM(out CfgWfVRDragonTM clsObj)
        {

            // 初期化
            clsObj = null;

            // モジュールタイプがDMの場合
            if (this.uiModelType == (uint)ModuleType.typeDM)
            {
                // Mirror of the DM getter: every model type other than typeDM passes, and the path
                // is formatted with strTm.
                return (Return.retError);
            }

            // バインドされていない場合
            if (odProfileData == null)
            {
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfVRDNSXPath, strTm);

            // クラス作成
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfVRDragonTM(xmldoc);

            return (Return.retSuccess);

        }

        /// <summary>
        /// 受信の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfReceive(out CfgWfReceive clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Reads the model-specific receive node. Besides the detached copy, the
                // constructor receives uiModelType cast to ModuleType.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            StringBuilder sbXml = new StringBuilder();
            sbXml.AppendFormat(strWfReceiveXPath, this.uiModelType == (uint)ModuleType.typeDM ? strDm : strTm);
            XmlNode xmlNodes = odProfileData.getXmlNode(sbXml.ToString());
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfReceive(xmldoc, (ModuleType)this.uiModelType);

            return (Return.retSuccess);
        }

        /// <summary>
        /// 通知の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfNotification(out CfgWfNotification clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Notification settings use a fixed XPath, shared by every model type.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strWfNotificationXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfNotification(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// Tr担当者への通知の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfNotificationAuthor(out CfgWfNotificationAuthor clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Author-notification settings are read through their own fixed path with the
                // usual copy.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strWfNotificationAuthorXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfNotificationAuthor(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// Author Rule の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfAuthorRule(out CfgWfAuthorRule clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // The author rule node uses a fixed path; the object gets only the detached copy.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strWfAuthorRuleXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfAuthorRule(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// タスク起動条件の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfTransctiption(out CfgWfTransctiption clsObj)
        {
            // バインドされていない場合
            if (odProfileData == null)
            {
                // Read through a fixed XPath with no model substitution, following the same
                // failure convention.
                clsObj = null;
                return (Return.retError);
            }

            // xmlフォーマットの取得
            XmlNode xmlNodes = odProfileData.getXmlNode(strWfTransctiptionXPath);
            if (xmlNodes == null)
            {
                clsObj = null;
                return (Return.retError);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlNodes.OuterXml);

            // インスタンス生成
            clsObj = new CfgWfTransctiption(xmldoc);

            return (Return.retSuccess);
        }

        /// <summary>
        /// 自動収集の取得
        /// </summary>
        /// <param name="clsObj">取得オブジェクト格納部</param>
        /// <returns>処理結果</returns>
        public Return GetCfgWfAutoCollection(out CfgWfAutoCollection clsObj)
        {
            // Delegates to the overload that takes an explicit model type, passing the current
            // uiModelType.
            return GetCfgWfAutoCollection(out clsObj, this.uiModelType);
        }
        #endregion
        #endregion
    }
}
