/*
 * Builds and edits the XML option data of IOptionManager. New custom folders are clones of the
 * default folder template, each given the lowest free type number in the active mode's range. New
 * e-mail and FTP profiles come from fixed templates with the lowest free id from 1 to 100. Version
 * setters write the profile or preference version, first copying the default profile block into
 * preference data that has none. Folder paths pass through the alias table (A2D) into GetDriveType
 * to tell network folders apart. CreateDmAddressList drives a chain of helpers that turns flat
 * address and profile text into lists of e-mail and FTP entries.
 */
namespace OptionManagement
{
    using OptionXML;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;

    /// <summary>
    /// OptionManager
    /// </summary>
    public partial class IOptionManager
    {
        /// <summary>
        /// Create the folder element for folder operation function. [CR-00873-002]
        /// </summary>
        public Return CreateCfgFdFolder(out CfgFdFolder clsObj)
        {
            // Without the default document there is no folder template to clone, so the method
            // fails before it reads the custom folder list.
            if (this.odDefaultData == null)
            {
                clsObj = null;
                return Return.retError;
            }

            StringBuilder sbFolder = new StringBuilder();
            // The template is chosen by uiModelType: DM gets the DM template and every other model
            // type gets the TM one. The type number range further down is chosen by emSysMode_
            // instead.
            sbFolder.AppendFormat(IOptionManager.strFdFolderListXPath, uiModelType == (uint)ModuleType.typeDM ? IOptionManager.strDm : IOptionManager.strTm);
            XmlNode xFolderBase = this.odDefaultData.getXmlNode(sbFolder.ToString());
            if (xFolderBase == null)
            {
                clsObj = null;
                return Return.retError;
            }

            // Fallback type number. It is kept when the custom folder list comes back null, in
            // which case no limit or range check runs.
            uint uiType = 1000;
            ArrayList arrList = new ArrayList();
            this.GetCfgFdCustomFolderList(out arrList);

            if (arrList != null)
            {
                // This overall limit counts custom folders of every mode. The per-mode limit below
                // counts only those whose type lies in this mode's range.
                if (arrList.Count == (int)uiCustomFolderMax)
                {
                    clsObj = null;
                    return Return.retError;
                }

                uint uiTypeMin = 1000;
                uint uiTypeMax = 9999;
                uint uiAppliCustomFolder = 0;

                // Each mode owns its own block of type numbers: DM 1000–3999, TM 4000–6999 and MT
                // 7000–9999. Any other mode searches the whole 1000–9999 span.
                if (emSysMode_ == ModuleType.typeDM)
                {
                    uiTypeMin = 1000;
                    uiTypeMax = 3999;
                }
                else if (emSysMode_ == ModuleType.typeTM)
                {
                    uiTypeMin = 4000;
                    uiTypeMax = 6999;
                }
                else if (emSysMode_ == ModuleType.typeMT)
                {
                    uiTypeMin = 7000;
                    uiTypeMax = 9999;
                }

                Hashtable hashList = new Hashtable();
                foreach (CfgFdFolder items in arrList)
                {
                    if (items.uiType >= uiTypeMin && items.uiType <= uiTypeMax)
                    {
                        uiAppliCustomFolder++;
                    }

                    // The table is keyed by every existing type, not only this mode's.
                    // Hashtable.Add throws if two folders in the list share a type number.
                    hashList.Add(items.uiType, items);
                }

                // The request is refused when the number of folders in this mode's range has
                // reached uiAppliCustomFolderMax.
                if (uiAppliCustomFolder >= uiAppliCustomFolderMax)
                {
                    clsObj = null;
                    return Return.retError;
                }

                // Picks the lowest unused number in the range. For example, in TM mode with 4000,
                // 4001 and 4003 taken, the loop stops at 4002.
                for (uint i = uiTypeMin; i <= uiTypeMax; i++)
                {
                    if (!hashList.ContainsKey(i))
                    {
                        uiType = i;
                        break;
                    }
                }
            }

            // Reloading the template's OuterXml into a fresh XmlDocument gives the new folder its
            // own nodes, so later edits to it leave the default data unchanged.
            XmlDocument xdClone = new XmlDocument();
            xdClone.LoadXml(xFolderBase.OuterXml);
            clsObj = new CfgFdFolder(xdClone);
            clsObj.InitCustomData((ModuleType)this.uiModelType);

            // uiType is assigned after InitCustomData, so any value that call leaves in uiType is
            // replaced by the free number found above.
            clsObj.uiType = uiType;

            return Return.retSuccess;
        }

        /// <summary>
        /// Create some folder elements for folder operation function. [CR-00873-002]
        /// </summary>
        /// <param name="intCount">Number of folders to create</param>
        /// <param name="arrFolderList">Array of created folders</param>
        /// <returns>Processing result</returns>
        public Return CreateCfgFdFolders(int intCount, out ArrayList arrFolderList)
        {
            //Create BaseList
            if (this.odDefaultData == null)
            {
                arrFolderList = null;
                return Return.retError;
            }

            // The result list is allocated up front. When the custom folder list is null, the
            // block below is skipped and the caller gets this empty list with retSuccess.
            arrFolderList = new ArrayList(intCount);
            StringBuilder sbFolder = new StringBuilder();
            sbFolder.AppendFormat(IOptionManager.strFdFolderListXPath, uiModelType == (uint)ModuleType.typeDM ? IOptionManager.strDm : IOptionManager.strTm);
            XmlNode xFolderBase = this.odDefaultData.getXmlNode(sbFolder.ToString());
            if (xFolderBase == null)
            {
                arrFolderList = null;
                return Return.retError;
            }

            uint uiType = 1000;
            ArrayList arrList = new ArrayList();
            // The existing list is read once. Folders created in the loop below are tracked only
            // through hashList.
            this.GetCfgFdCustomFolderList(out arrList);

            if (arrList != null)
            {
                if (arrList.Count == (int)uiCustomFolderMax)
                {
                    arrFolderList = null;
                    return Return.retError;
                }

                uint uiTypeMin = 1000;
                uint uiTypeMax = 9999;
                uint uiAppliCustomFolder = 0;

                if (emSysMode_ == ModuleType.typeDM)
                {
                    uiTypeMin = 1000;
                    uiTypeMax = 3999;
                }
                else if (emSysMode_ == ModuleType.typeTM)
                {
                    uiTypeMin = 4000;
                    uiTypeMax = 6999;
                }
                else if (emSysMode_ == ModuleType.typeMT)
                {
                    uiTypeMin = 7000;
                    uiTypeMax = 9999;
                }

                Hashtable hashList = new Hashtable();
                foreach (CfgFdFolder items in arrList)
                {
                    if (items.uiType >= uiTypeMin && items.uiType <= uiTypeMax)
                    {
                        uiAppliCustomFolder++;
                    }

                    hashList.Add(items.uiType, items);
                }

                if (uiAppliCustomFolder > uiAppliCustomFolderMax)
                {
                    arrFolderList = null;
                    return Return.retError;
                }

                // Each requested folder takes the next free number, and adding it to hashList at
                // the end of the pass keeps the next search from reusing it. For example, DM mode
                // with 1000 and 1002 taken and intCount 3 yields 1001, 1003 and 1004.
                for (int i = 0; i < intCount; i++)
                {
                    bool isFind = false;
                    for (uint k = uiTypeMin; k <= uiTypeMax; k++)
                    {
                        if (!hashList.ContainsKey(k))
                        {
                            uiType = k;
                            isFind = true;
                            break;
                        }
                    }

                    // When the range has no free number the folder is skipped. The list can then
                    // hold fewer than intCount folders while the method still returns retSuccess.
                    if (isFind)
                    {
                        XmlDocument xdClone = new XmlDocument();
                        xdClone.LoadXml(xFolderBase.OuterXml);

                        CfgFdFolder clsFolder = new CfgFdFolder(xdClone);
                        clsFolder.InitCustomData((ModuleType)this.uiModelType);
                        clsFolder.uiType = uiType;

                        arrFolderList.Add(clsFolder);
                        hashList.Add(uiType, clsFolder);
                    }
                }
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// Create the email profile element for email and ftp function. [CR-00873-002]
        /// </summary>
        /// <param name="clsObj">Created email profile object</param> 
        /// <returns>Processing result</returns>
        public Return CreateCfgMfEmailProfile(out CfgMfEmailProfile clsObj)
        {
            // clsObj is cleared first, so every failure path leaves the out value null.
            clsObj = null;

            if (this.odDefaultData == null)
            {
                return Return.retError;
            }

            ArrayList arrOriProfiles;
            if (this.GetCfgMfEmailProfileList(out arrOriProfiles) != Return.retSuccess)
            {
                return Return.retError;
            }

            // Profile ids run from 1 to 100, so a hundred existing profiles leave no id to give
            // out.
            if (arrOriProfiles.Count >= 100)
            {
                return Return.retError;
            }

            bool[] bMark = new bool[100];
            bMark.Initialize();

            foreach (CfgMfEmailProfile clsItem in arrOriProfiles)
            {
                // Each existing id n marks slot n-1, so the array records which of the ids 1–100
                // are taken.
                bMark[clsItem.uiProfileId - 1] = true;
            }

            uint uiEmptyOrder;
            // Finds the lowest free slot. For example, with ids 1, 2 and 4 in use the loop stops
            // at slot 2, giving id 3. With distinct ids in range, the count check above guarantees
            // a free slot.
            for (uiEmptyOrder = 0; uiEmptyOrder < 100; uiEmptyOrder++)
            {
                if (!bMark[uiEmptyOrder])
                {
                    break;
                }
            }

            uint uiId = uiEmptyOrder + 1;
            // The new profile comes from a fixed template that carries the chosen id, not from a
            // copy of an existing profile.
            XmlDocument xdClone = this.CreateEmailProfileData(uiId);
            clsObj = new CfgMfEmailProfile(xdClone);

            return Return.retSuccess;
        }

        /// <summary>
        /// Create the ftp profile element for email and ftp function.
        /// </summary>
        /// <param name="clsObj">Created ftp profile object</param> 
        /// <returns>Processing result</returns> 
        public Return CreateCfgMfFTPProfile(out CfgMfFTPProfile clsObj)
        {
            clsObj = null;

            if (this.odDefaultData == null)
            {
                return Return.retError;
            }

            ArrayList arrOriProfiles;
            if (this.GetCfgMfFTPProfileList(out arrOriProfiles) != Return.retSuccess)
            {
                return Return.retError;
            }

            // Same id scheme as e-mail profiles: ids 1–100, with the lowest free one taken. Only
            // FTP profiles are counted, so the two id spaces are separate.
            if (arrOriProfiles.Count >= 100)
            {
                return Return.retError;
            }

            bool[] bMark = new bool[100];
            bMark.Initialize();

            foreach (CfgMfFTPProfile clsItem in arrOriProfiles)
            {
                bMark[clsItem.uiProfileId - 1] = true;
            }

            uint uiEmptyOrder;
            for (uiEmptyOrder = 0; uiEmptyOrder < 100; uiEmptyOrder++)
            {
                if (!bMark[uiEmptyOrder])
                {
                    break;
                }
            }

            // Slot n gives id n+1, so the first free slot 0 yields id 1.
            uint uiId = uiEmptyOrder + 1;
            XmlDocument xdClone = this.CreateFTPProfileData(uiId);
            clsObj = new CfgMfFTPProfile(xdClone);

            return Return.retSuccess;
        }

        /// <summary>
        /// Returns a standalone document whose root Profile element carries the given id and
        /// default="0". It has empty account settings, the standard SMTP port 25 and POP3 port 110,
        /// and SSL, dial-up, authentication and server-save flags set to 0.
        /// </summary>
        private XmlDocument CreateEmailProfileData(uint uiId)
        {
            XmlDocument xdClone = new XmlDocument();
            StringBuilder sbElements = new StringBuilder("");
            sbElements.AppendFormat("<Profile default=\"0\" id=\"{0}\">", uiId);
            sbElements.Append("<Protocol></Protocol><ProfileName group=\"\" fixed=\"\"></ProfileName><UserName group=\"\" fixed=\"\"/><Address group=\"\" fixed=\"\"/><ServerInformation group=\"\" fixed=\"\"><Incomming/><Outgoing/></ServerInformation><AccountName group=\"\" fixed=\"\"/><Password group=\"\" fixed=\"\"/><ServiceProvider group=\"\" fixed=\"\"/><Detail><Connection group=\"\" fixed=\"\"><UseDialup>0</UseDialup><Dialup></Dialup></Connection><OutgoingServer group=\"\" fixed=\"\"><Authentication>0</Authentication><Value>1</Value><Name group=\"\" fixed=\"\"/><Pass group=\"\" fixed=\"\"/></OutgoingServer><Delivery group=\"\" fixed=\"\"><ServerSave>0</ServerSave></Delivery><PortSetting group=\"\" fixed=\"\"><SMTPPort>25</SMTPPort><SMTPSSL>0</SMTPSSL><POPPort>110</POPPort><POPSSL>0</POPSSL></PortSetting></Detail><LastDateTime/></Profile>");
            xdClone.LoadXml(sbElements.ToString());

            return xdClone;
        }

        /// <summary>
        /// Returns a standalone FTP profile document with the given id and useReceive set to 1. It
        /// uses protocol FTP on the standard port 21, sets SSL, passive mode and file deletion to
        /// 0, and leaves the address and the dictation and document directories empty.
        /// </summary>
        private XmlDocument CreateFTPProfileData(uint uiId)
        {
            XmlDocument xdClone = new XmlDocument();
            StringBuilder sbElements = new StringBuilder("");
            sbElements.AppendFormat("<Profile useReceive=\"1\" id=\"{0}\">", uiId);
            sbElements.Append("<ProfileName group=\"\" fixed=\"\"/><LoginID group=\"\" fixed=\"\"/><Password group=\"\" fixed=\"\"/><ServerInformation group=\"\" fixed=\"\"><Protocol>FTP</Protocol><Address/><Port>21</Port><SSL>0</SSL></ServerInformation><Directry group=\"\" fixed=\"\"><ForDictation/><ForDocument/></Directry><Detail group=\"\" fixed=\"\"><PassiveMode>0</PassiveMode><DeleteFile>0</DeleteFile></Detail><LastDateTime/></Profile>");
            xdClone.LoadXml(sbElements.ToString());

            return xdClone;
        }

        /// <summary>
        /// Writes strVer into the version node of the given profile data. An empty version gives
        /// retErrParam; a missing document or a failed write gives retError. The object passed by
        /// reference is edited in place and never replaced.
        /// </summary>
        private Return SetProfileVersion(string strVer, ref OdProfileData odProfle)
        {
            if (string.IsNullOrEmpty(strVer))
            {
                return Return.retErrParam;
            }

            if (odProfle == null)
            {
                return Return.retError;
            }

            bool isOk = odProfle.setValue(IOptionManager.strProfileVersionXPath, strVer);
            if (isOk == false)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }
    
        /// <summary>
        /// Sets the preference version in the application data. When that data has no version yet,
        /// the profile element of the default application data is copied in first, so the version
        /// node exists for the final setValue.
        /// </summary>
        private Return SetPreferenceVersion(string strVer)
        {
            if (string.IsNullOrEmpty(strVer))
            {
                return Return.retErrParam;
            }

            if (this.odDefaultAppliData == null
             || this.odAppliData == null)
            {
                return Return.retError;
            }

            string strPreferenceVer = this.odAppliData.getValue(IOptionManager.strPreferenceVersionXPath);
            if (string.IsNullOrEmpty(strPreferenceVer))
            {
                // Preference version is null or empty.
                // Profile element(contains Preference version 6.4.0.0) is added at default file.
                // Therefore default file is copied to the end as for the root element of a private file.
                string strXPath = "/root/profile";
                XmlNode xDefaultProfileElem = null;

                xDefaultProfileElem = this.odDefaultAppliData.getXmlNode(strXPath);
                if (xDefaultProfileElem == null)
                {
                    return Return.retError;
                }

                XmlNode xRootElem = null;

                xRootElem = this.odAppliData.getXmlNode(IOptionManager.strPreferenceRootXPath);
                if (xRootElem == null)
                {
                    return Return.retError;
                }

                // The copy is created by odAppliData's own document because a node of the default
                // document cannot be inserted into another document. Attributes are copied one by
                // one, and the children through InnerXml, which parses them in the target
                // document.
                XmlElement xDefaultProfileElemCopy = this.odAppliData.XML.CreateElement(xDefaultProfileElem.Name);

                for (int i = 0; i < xDefaultProfileElem.Attributes.Count; i++)
                {
                    xDefaultProfileElemCopy.SetAttribute(xDefaultProfileElem.Attributes[i].Name, xDefaultProfileElem.Attributes[i].Value);
                }

                xDefaultProfileElemCopy.InnerXml = xDefaultProfileElem.InnerXml;

                // Mode DM and TM exist in the private file.
                // Therefore "Mode DM" is specified as the INSERT point.
                string strDMOrTMBeforeXPath = "/root/module[@type=1]";
                XmlNode xDMOrTMBeforeElem = null;

                // The copy must sit before the module element with type 1. If that element is
                // missing, the method fails before anything is inserted or written.
                xDMOrTMBeforeElem = this.odAppliData.getXmlNode(strDMOrTMBeforeXPath);
                if (xDMOrTMBeforeElem == null)
                {
                    return Return.retError;
                }

                if (xRootElem.InsertBefore(xDefaultProfileElemCopy, xDMOrTMBeforeElem) == null)
                {
                    return Return.retError;
                }
            }

            // Reached both when a version already existed and after the copy above. In the first
            // case only the value changes.
            bool bOk = this.odAppliData.setValue(IOptionManager.strPreferenceVersionXPath, strVer);
            if (bOk == false)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// Turns a path that contains a folder alias into a real directory path using
        /// _hstAliasToFolder, which is built on first use. The first key, in the table's
        /// enumeration order, that occurs anywhere in the path is taken. False means no key
        /// matched, and strDirPath is then empty.
        /// </summary>
        protected bool A2D(string strAliasPath, out string strDirPath)
        {
            strDirPath = string.Empty;

            if (this._hstAliasToFolder == null)
            {
                this.CreateFolderAliasTable();
            }

            string strAliasKey = string.Empty;
            foreach (DictionaryEntry kv in this._hstAliasToFolder)
            {
                if (strAliasPath.Contains(kv.Key.ToString()))
                {
                    strAliasKey = kv.Key.ToString();
                    // from alias to real data directory path.
                    strDirPath = kv.Value.ToString();
                    break;
                }
            }

            // A key whose mapped path is empty is treated the same as no match.
            if (strDirPath == string.Empty)
            {
                // strAliasPath doesn't contain alias key.
                return false;
            }

            // The text after the key is appended with exactly one separator, because leading
            // backslashes of the rest are stripped. For example, key K mapped to D:\Data and path
            // K\In give D:\Data\ plus In, that is D:\Data\In. A path equal to the key returns the
            // mapped path unchanged.
            if (strAliasPath.Length > strAliasKey.Length)
            {
                if (!strDirPath.EndsWith(@"\"))
                {
                    strDirPath = strDirPath + @"\";
                }

                strDirPath = strDirPath + Regex.Replace(strAliasPath.Substring(strAliasKey.Length), @"^\\+", string.Empty);
            }

            return true;
        }

        /// <summary>
        /// Classifies a folder path by drive type. Local drive letters go to DriveInfo, and a
        /// letter with no root directory is resolved through WNetGetConnection to its remote name.
        /// UNC paths naming another host count as network, while those naming this machine are
        /// traced through the share to its local drive. Any exception leaves the type found so far,
        /// which starts as Unknown.
        /// </summary>
        private DriveType GetDriveType(string folderPath)
        {
            if (string.IsNullOrEmpty(folderPath))
            {
                return DriveType.Unknown;
            }

            DriveType driveType = DriveType.Unknown;

            try
            {
                // Normalizes drive forms so Uri can parse them: C: becomes C:\ and C:dir becomes
                // C:\dir.
                if (folderPath.Length == 2 && folderPath[1] == Path.VolumeSeparatorChar)
                {
                    folderPath += Path.DirectorySeparatorChar;
                }
                else if (folderPath.Length >= 3 && folderPath[1] == Path.VolumeSeparatorChar &&
                    folderPath[2] != Path.DirectorySeparatorChar)
                {
                    folderPath = folderPath.Insert(2, Path.DirectorySeparatorChar.ToString());
                }

                // Trailing separators are trimmed only past the root, so C:\ keeps its separator
                // while C:\dir\ becomes C:\dir.
                if (folderPath.Length > 3)
                {
                    folderPath = folderPath.TrimEnd(Path.DirectorySeparatorChar);
                }

                Uri uri = new Uri(folderPath);

                if (uri.IsFile)
                {
                    // An empty host means a drive-letter path. UNC paths carry the server name as
                    // host and skip this block.
                    if (string.IsNullOrEmpty(uri.Host))
                    {
                        DriveInfo driInfo = new DriveInfo(uri.LocalPath.Substring(0, 1));

                        if (driInfo.DriveType == DriveType.NoRootDirectory)
                        {
                            // WNetGetConnection writes the remote name of the two-character drive,
                            // such as X:, into this 1024-character buffer. The reparsed Uri then
                            // has the server as its host and is handled by the host checks below.
                            // If the buffer stays empty, the Uri constructor throws and the method
                            // returns Unknown.
                            StringBuilder sbPath = new StringBuilder(1024);
                            uint uiSize = (uint)sbPath.Capacity;

                            WNetGetConnection(uri.LocalPath.Substring(0, 2), sbPath, ref uiSize);
                            uri = new Uri(sbPath.ToString());
                        }
                        else
                        {
                            // A drive with a root directory keeps DriveInfo's type. Its empty host
                            // then matches neither host check below, so this type is the result.
                            driveType = driInfo.DriveType;
                        }
                    }

                    // Host names are compared case-insensitively. A share on this machine may sit
                    // on a local disk, so it is looked up rather than counted as network.
                    if (uri.Host.ToUpper() == Environment.MachineName.ToUpper())
                    {
                        // Strips the leading backslashes and the host to reach the share name. For
                        // example, \\HOST\common\DM gives HOST\common\DM and then common\DM, and
                        // the share name is the part before the first backslash, common.
                        string strTmp = uri.LocalPath;
                        strTmp = strTmp.TrimStart(new char[] { '\\' });
                        if (uri.Host != string.Empty)
                        {
                            strTmp = strTmp.Remove(0, uri.Host.Length);
                            strTmp = strTmp.TrimStart(new char[] { '\\' });
                        }
                        string strShareName = strTmp.TrimEnd(new char[] { '\\' });
                        // e.g. strShareName = "common\\DM\\" => "common";
                        if (strTmp.IndexOf('\\') >= 0)
                        {
                            strShareName = strTmp.Substring(0, strTmp.IndexOf('\\'));
                        }

                        IntPtr pBufPtr = IntPtr.Zero;
                        // NetShare API
                        if (NetShareGetInfo(null, strShareName, 2, ref pBufPtr) == 0x0000)
                        {
                            SHARE_INFO_2 shinfo2 = (SHARE_INFO_2)Marshal.PtrToStructure(pBufPtr, typeof(SHARE_INFO_2));
                            strTmp = shinfo2.shi2_path;
                            NetApiBufferFree(pBufPtr);

                            DriveInfo driverInfo = new DriveInfo(strTmp.Substring(0, 1));
                            driveType = driverInfo.DriveType;
                        }
                        else
                        {
                            driveType = DriveType.Network;
                        }
                    }
                    else if (!string.IsNullOrEmpty(uri.Host))
                    {
                        // A UNC path naming any other host is network without further lookup.
                        driveType = DriveType.Network;
                    }
                }
            }
            catch (Exception)
            {
            }

            return driveType;
        }

        /// <summary>
        /// True only when GetDriveType reports Network. Unknown, which includes any failure there,
        /// counts as not network.
        /// </summary>
        public bool IsNetwork(string path)
        {
            return (this.GetDriveType(path) == DriveType.Network);
        }

        /// <summary>
        /// Applies only in MT mode; other modes and folders without a path always return true.
        /// Otherwise the folder path is resolved through the alias table, or used as it is when no
        /// alias matches. The result is true only for a network location.
        /// </summary>
        protected bool CheckAccessFolderAttribute(CfgFdFolder clsFolder)
        {
            if (emSysMode_ != ModuleType.typeMT)
            {
                return true;
            }

            if (string.IsNullOrEmpty(clsFolder.strPath))
            {
                return true;
            }

            if (this._hstAliasToFolder == null)
            {
                this.CreateFolderAliasTable();
            }

            string rDestinationDir;
            bool flag = this.A2D(clsFolder.strPath, out rDestinationDir);
            if (!flag)
            {
                rDestinationDir = clsFolder.strPath;
            }

            if (this.IsNetwork(rDestinationDir))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds one e-mail or FTP entry element from a CfgWfMailAddressInfo or a CfgWfFTPInfo and
        /// places it under xParentNode. With bRepetition the entry goes to the end. Otherwise it
        /// goes before the first destination-folder child, or to the end when there is none,
        /// because InsertBefore with a null reference appends. An object of any other type adds
        /// nothing and still returns retSuccess.
        /// </summary>
        private Return CreateMailFtpInfo(XmlNode xParentNode, object objMailFtpInfo, bool bRepetition, ref OdProfileData odProfile)
        {
            //////////////////////////////////////////////
            // x returning values and arguments
            //////////////////////////////////////////////

            Return retVal = Return.retSuccess;

            // Parameter Defention
            XmlElement xElem = null;
            XmlNode xTargeteNode = null;

            if (xParentNode == null
             || objMailFtpInfo == null)
            {
                retVal = Return.retError;
                return retVal;
            }

            string strName = string.Empty;
            string strEmailAddress = string.Empty;
            string strEntryId = string.Empty;
            string strNotesId = string.Empty;
            string strNotesAddressBook = string.Empty;
            string strType = string.Empty;
            string strAddress = string.Empty;
            // Default profile text, replaced by the object's own profile number in either branch.
            string strProfile = "0";

            // Chage Object
            CfgWfMailAddressInfo objMailInfo = objMailFtpInfo as CfgWfMailAddressInfo;
            CfgWfFTPInfo objFtpInfo = objMailFtpInfo as CfgWfFTPInfo;

            if (objMailInfo != null)
            {
                // object eMail
                strName = objMailInfo.strName;
                strEmailAddress = objMailInfo.strEmailAddress;
                strEntryId = objMailInfo.strEntryId;
                strNotesId = objMailInfo.strNotesId;
                strNotesAddressBook = objMailInfo.strNotesAddressBook;
                strType = objMailInfo.strType;
                uint uiProfile = objMailInfo.uiProfile;
                strProfile = uiProfile.ToString();

                // create Mail Formal
                xElem = odProfile.XML.CreateElement(IOptionManager.STR_LTD_NAME_EMAIL);
                if (xElem == null)
                {
                    retVal = Return.retError;
                    return retVal;
                }

                xElem.SetAttribute("name", strName);
                xElem.SetAttribute(IOptionManager.STR_LTD_NAME_INFO_EMAIL_ADDR, strEmailAddress);
                xElem.SetAttribute(IOptionManager.STR_LTD_NAME_INFO_ENTRY_ID, strEntryId);
                xElem.SetAttribute(IOptionManager.STR_LTD_NAME_INFO_NOTES_ID, strNotesId);
                xElem.SetAttribute(IOptionManager.STR_LTD_NAME_INFO_NOTES_ADDR_BOOK, strNotesAddressBook);
                xElem.SetAttribute("type", strType);
                xElem.SetAttribute("profile", strProfile);

                // Duplication or update
                if (bRepetition)
                {
                    xParentNode.AppendChild(xElem);
                }
                else
                {
                    xTargeteNode = xParentNode.SelectNodes(IOptionManager.STR_LTD_NAME_DEST_FOLDER).Item(0);
                    xParentNode.InsertBefore(xElem, xTargeteNode);
                }

            }

            if (objFtpInfo != null)
            {
                // object FTP
                strName = objFtpInfo.strName;
                strAddress = objFtpInfo.strAddress;
                strProfile = objFtpInfo.uiProfile.ToString();

                // create FTP Formal
                xElem = odProfile.XML.CreateElement(IOptionManager.STR_LTD_NAME_FTP);
                if (xElem == null)
                {
                    retVal = Return.retError;
                    return retVal;
                }

                xElem.SetAttribute("name", strName);
                xElem.SetAttribute("address", strAddress);
                xElem.SetAttribute("profile", strProfile);

                // Duplication or update

                if (bRepetition)
                {
                    xParentNode.AppendChild(xElem);
                }
                else
                {
                    xTargeteNode = xParentNode.SelectNodes(IOptionManager.STR_LTD_NAME_DEST_FOLDER).Item(0);
                    xParentNode.InsertBefore(xElem, xTargeteNode);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Adds an empty receiver block after an existing sibling. The mail receiver is anchored on
        /// the first receive-list child and gets empty to, cc, bcc, subject and body children. The
        /// FTP receiver is anchored on the mail receiver, so that one must exist first, and gets
        /// one empty FTP list child. A missing anchor, an unknown target name or a null parent
        /// gives retError.
        /// </summary>
        private Return CreateReceiver(XmlNode xParentNode, string sTargetNodeName, ref OdProfileData odProfile)
        {
            //////////////////////////////////////////////
            // x returning values and arguments
            //////////////////////////////////////////////

            Return retVal = Return.retSuccess;

            // Parameter Defention
            XmlElement xElemMail = null;
            XmlElement xElemTo = null;
            XmlElement xElemCC = null;
            XmlElement xElemBCC = null;
            XmlElement xElemSubject = null;
            XmlElement xElemBody = null;

            XmlElement xElemFtp = null;
            XmlElement xElemFtpList = null;

            XmlNode xTargeteNode = null;
            XmlNode xChiledNode = null;

            XmlNode xInsertNode = null;

            if (xParentNode != null)
            {
                switch (sTargetNodeName)
                {
                    case XPATH_MAIL_RECEIVER:

                        if (xParentNode.SelectNodes(IOptionManager.STR_LTD_NAME_RECV_LIST).Count == 0)
                        {
                            retVal = Return.retError;
                            return retVal;
                        }

                        xElemMail = odProfile.XML.CreateElement(IOptionManager.STR_LTD_NAME_MAIL_RECV);
                        if (xElemMail == null)
                        {
                            break;
                        }

                        xInsertNode = xParentNode.SelectNodes(IOptionManager.STR_LTD_NAME_RECV_LIST).Item(0);
                        // InsertAfter returns the inserted node, which then becomes the parent of
                        // the child elements below.
                        xTargeteNode = xParentNode.InsertAfter(xElemMail, xInsertNode);
                        if (xTargeteNode == null)
                        {
                            break;
                        }

                        xElemTo = odProfile.XML.CreateElement(IOptionManager.STR_LTD_NAME_TOLIST);
                        xElemTo.InnerText = string.Empty;
                        xChiledNode = xTargeteNode.AppendChild(xElemTo);

                        xElemCC = odProfile.XML.CreateElement(IOptionManager.STR_LTD_NAME_CCLIST);
                        xElemCC.InnerText = string.Empty;
                        xChiledNode = xTargeteNode.AppendChild(xElemCC);

                        xElemBCC = odProfile.XML.CreateElement(IOptionManager.STR_LTD_NAME_BCCLIST);
                        xElemBCC.InnerText = string.Empty;
                        xChiledNode = xTargeteNode.AppendChild(xElemBCC);

                        xElemSubject = odProfile.XML.CreateElement(IOptionManager.STR_LTD_NAME_SUBJECT);
                        xElemSubject.InnerText = string.Empty;
                        xChiledNode = xTargeteNode.AppendChild(xElemSubject);

                        xElemBody = odProfile.XML.CreateElement(IOptionManager.STR_LTD_NAME_BODY);
                        xElemBody.InnerText = string.Empty;
                        xChiledNode = xTargeteNode.AppendChild(xElemBody);

                        break;

                    case XPATH_FTP_RECEIVER:

                        if (xParentNode.SelectNodes(IOptionManager.STR_LTD_NAME_MAIL_RECV).Count == 0)
                        {
                            retVal = Return.retError;
                            return retVal;
                        }

                        xElemFtp = odProfile.XML.CreateElement(IOptionManager.STR_LTD_NAME_FTP_RECV);
                        if (xElemFtp == null)
                        {
                            break;
                        }

                        xInsertNode = xParentNode.SelectNodes(IOptionManager.STR_LTD_NAME_MAIL_RECV).Item(0);
                        xTargeteNode = xParentNode.InsertAfter(xElemFtp, xInsertNode);
                        if (xTargeteNode == null)
                        {
                            break;
                        }

                        xElemFtpList = odProfile.XML.CreateElement(IOptionManager.STR_LTD_NAME_FTPLIST);
                        xElemFtpList.InnerText = string.Empty;
                        xChiledNode = xTargeteNode.AppendChild(xElemFtpList);

                        break;

                    default:
                        break;
                } // end switch
                // An unmatched target name leaves every node null and fails here. xChiledNode
                // holds the result of the last AppendChild, so a block whose last child was not
                // attached also fails.
                if (xTargeteNode == null || (xElemMail == null && xElemFtp == null) || xChiledNode == null)
                {
                    retVal = Return.retError;
                }
            }
            else
            {
                retVal = Return.retError;
            }

            return retVal;
        }

        /// <summary>
        /// For each of the four DM action paths (automatic and alternative, mail and FTP), selects
        /// every matching node under the folder. Each node goes to CreateMailFtpList together with
        /// its base path, which decides between address lists and a profile list. Only retError
        /// stops the walk: the inner break leaves the node loop, and the check after it leaves the
        /// path loop.
        /// </summary>
        private Return CreateDmAddressList(XmlNode xFolderNode, ref OdProfileData odProfile)
        {
            //////////////////////////////////////////////
            // x returning values and arguments
            //////////////////////////////////////////////
            Return retVal = Return.retSuccess;

            // Chiled Node BaseXPath List
            string[] strBaseXPathArray =
            { 
                IOptionManager.XPATH_FD_FOLDER_ACTIONS_AUTO_MAIL,
                IOptionManager.XPATH_FD_FOLDER_ACTIONS_AUTO_FTP,
                IOptionManager.XPATH_FD_FOLDER_ACTIONS_ALT_MAIL,
                IOptionManager.XPATH_FD_FOLDER_ACTIONS_ALT_FTP
            };

            List<string> strBaseXPathList = new List<string>(strBaseXPathArray);

            // Creat XPath
            StringBuilder sbFolderActions = new StringBuilder();
            // The prefix is always formatted with the DM name, whatever the current mode.
            sbFolderActions.AppendFormat(IOptionManager.strFdFolderAppendXPath, strDm);

            StringBuilder sbXPath = new StringBuilder();

            foreach (string strBaseXPath in strBaseXPathList)
            {
                sbXPath.Append(sbFolderActions.ToString());
                sbXPath.Append(strBaseXPath);

                foreach (XmlNode xBaseNode in xFolderNode.SelectNodes(sbXPath.ToString()))
                {
                    if (xBaseNode != null)
                    {
                        retVal = CreateMailFtpList(xBaseNode, strBaseXPath, ref odProfile);
                        if (retVal.Equals(Return.retError))
                        {
                            break;
                        }
                    }
                    else
                    {
                        retVal = Return.retError;
                        break;
                    }
                }
                if (retVal.Equals(Return.retError))
                {
                    retVal = Return.retError;
                    break;
                }

                // Replacing the builder's whole content with nothing empties it. The next path is
                // then built from the prefix again instead of being appended to this one.
                sbXPath.Replace(sbXPath.ToString(), string.Empty);
            }

            return retVal;
        }

        /// <summary>
        /// Mail action nodes get to, cc and bcc lists, built in that order, stopping at the first
        /// retError. FTP action nodes get one profile list. Any base path outside the four known
        /// ones is an error.
        /// </summary>
        private Return CreateMailFtpList(XmlNode xBaseNode, string strBaseXPath, ref OdProfileData odProfile)
        {
            //////////////////////////////////////////////
            // x returning values and arguments
            //////////////////////////////////////////////
            Return retVal = Return.retSuccess;

            // TagName List (strMailFtpLimitedName)
            string[] strListNameArray = {
                                                    STR_LTD_NAME_TOLIST,
                                                    STR_LTD_NAME_CCLIST,
                                                    STR_LTD_NAME_BCCLIST
                                                };

            List<string> strListNameList = new List<string>(strListNameArray);

            if (xBaseNode != null)
            {
                switch (strBaseXPath)
                {
                    // mail
                    case IOptionManager.XPATH_FD_FOLDER_ACTIONS_AUTO_MAIL:
                    case IOptionManager.XPATH_FD_FOLDER_ACTIONS_ALT_MAIL:
                        foreach (string strListName in strListNameList)
                        {
                            retVal = CreateToListProfileList(xBaseNode, strListName, ref odProfile);
                            if (retVal.Equals(Return.retError))
                            {
                                break;
                            }
                        }
                        break;

                    // ftp
                    case IOptionManager.XPATH_FD_FOLDER_ACTIONS_AUTO_FTP:
                    case IOptionManager.XPATH_FD_FOLDER_ACTIONS_ALT_FTP:
                        retVal = CreateToListProfileList(xBaseNode, IOptionManager.STR_LTD_NAME_PROF_LIST, ref odProfile);
                        break;

                    default:
                        retVal = Return.retError;
                        break;
                }
            }
            else
            {
                retVal = Return.retError;
            }

            return retVal;
        }

        /// <summary>
        /// Converts one flat text child into a list element. It reads the matching flat address
        /// node (to, cc or bcc) and the shared profile node. Only when the list element does not
        /// exist yet does it insert one right after the flat node and fill it through CreateDmInfo.
        /// An existing list element is left as it is and counts as success, so running the
        /// conversion again changes nothing.
        /// </summary>
        private Return CreateToListProfileList(XmlNode xBaseNode, string strMailFtpLimitedName, ref OdProfileData odProfile)
        {
            //////////////////////////////////////////////
            // x returning values and arguments
            //////////////////////////////////////////////
            Return retVal = Return.retSuccess;

            // Parameter Defention
            XmlElement xElem = null;

            XmlNode xTargeteNode = null;
            XmlNode xToListNode = null;
            XmlNode xProfileListNode = null;

            if (xBaseNode == null)
            {
                retVal = Return.retError;
                return retVal;
            }

            switch (strMailFtpLimitedName)
            {
                case STR_LTD_NAME_TOLIST:
                    xToListNode = xBaseNode.SelectSingleNode(IOptionManager.STR_LTD_NAME_TO);
                    xProfileListNode = xBaseNode.SelectSingleNode(STR_LTD_NAME_PROF);
                    break;
                case STR_LTD_NAME_CCLIST:
                    xToListNode = xBaseNode.SelectSingleNode(IOptionManager.STR_LTD_NAME_CC);
                    xProfileListNode = xBaseNode.SelectSingleNode(STR_LTD_NAME_PROF);
                    break;
                case STR_LTD_NAME_BCCLIST:
                    xToListNode = xBaseNode.SelectSingleNode(IOptionManager.STR_LTD_NAME_BCC);
                    xProfileListNode = xBaseNode.SelectSingleNode(STR_LTD_NAME_PROF);
                    break;
                // For the profile list only the profile text is read. The address text stays
                // empty, so CreateDmInfo builds the entry from the profile id alone.
                case STR_LTD_NAME_PROF_LIST:
                    // FTP Receiver
                    // Transfer "prof" TagName to Another Method. (for veracity)
                    xProfileListNode = xBaseNode.SelectSingleNode(STR_LTD_NAME_PROF);
                    break;
                default:
                    break;
            }

            string strToList = string.Empty;
            string strProfileList = string.Empty;

            if (xToListNode != null)
            {
                strToList = xToListNode.InnerText;
            }
            if (xProfileListNode != null)
            {
                strProfileList = xProfileListNode.InnerText;
            }

            // e.g toList
            if (xBaseNode.SelectSingleNode(strMailFtpLimitedName) == null)
            {
                xElem = odProfile.XML.CreateElement(strMailFtpLimitedName);
                if (xElem != null)
                {
                    xElem.InnerText = string.Empty;

                    // eg. Insert toList Node
                    switch (strMailFtpLimitedName)
                    {
                        case IOptionManager.STR_LTD_NAME_TOLIST:
                        case IOptionManager.STR_LTD_NAME_CCLIST:
                        case IOptionManager.STR_LTD_NAME_BCCLIST:
                            // InsertAfter with a null reference puts the element first among the
                            // children, so a missing flat node still yields a list element, placed
                            // at the start.
                            xTargeteNode = xBaseNode.InsertAfter(xElem, xToListNode);
                            break;
                        case STR_LTD_NAME_PROF_LIST:
                            xTargeteNode = xBaseNode.InsertAfter(xElem, xProfileListNode);
                            break;
                        default:
                            break;
                    }
                    if (xTargeteNode != null)
                    {
                        // eg. Setting Address and profile List
                        retVal = CreateDmInfo(xTargeteNode, strToList, strProfileList, ref odProfile);
                    }
                    else
                    {
                        retVal = Return.retError;
                    }
                }
                else
                {
                    retVal = Return.retError;
                }
            }
            else
            {
                // Original XML Data
                retVal = Return.retSuccess;
            }

            return retVal;
        }

        /// <summary>
        /// Fills a new list element with entries. Address lists split the address text on
        /// semicolons, skip empty pieces, and add one e-mail entry per piece, each with the profile
        /// number parsed from strProfile; empty address text adds nothing. The profile list adds a
        /// single FTP entry when the profile text parses to a non-zero number. Only the result of
        /// the last entry added is returned.
        /// </summary>
        private Return CreateDmInfo(XmlNode xListNode, string strMailAddr, string strProfile, ref OdProfileData odProfile)
        {
            //////////////////////////////////////////////
            // x returning values and arguments
            //////////////////////////////////////////////
            Return retVal = Return.retSuccess;

            // Format Check.
            if (xListNode == null)
            {
                retVal = Return.retError;
                return retVal;
            }

            // Get Type 
            // ProfileId must be a numeric value.

            switch (xListNode.Name)
            {
                case IOptionManager.STR_LTD_NAME_TOLIST:
                case IOptionManager.STR_LTD_NAME_CCLIST:
                case IOptionManager.STR_LTD_NAME_BCCLIST:

                    if (string.IsNullOrEmpty(strMailAddr))
                    {
                        retVal = Return.retSuccess;
                        return retVal;
                    }
                    break;
                case STR_LTD_NAME_PROF_LIST:
                    // FTP profile id.

                    uint uiResult = 0;
                    // "uiResult" is the number to which string is converted.
                    uint.TryParse(strProfile, out uiResult);
                    // Zero covers both a profile text of 0 and text that is not an unsigned
                    // number, since TryParse leaves 0 on failure. In both cases no FTP entry is
                    // made.
                    if (uiResult == 0)
                    {
                        retVal = Return.retSuccess;
                        return retVal;
                    }
                    //Create FTP INFO
                    CfgWfFTPInfo objdInfo = new CfgWfFTPInfo();
                    uint uiProfileId = 0;
                    uint.TryParse(strProfile, out uiProfileId);
                    objdInfo.uiProfile = uiProfileId;
                    // After this branch the address split below runs on the address text, which is
                    // empty for profile lists, so no e-mail entries follow.
                    retVal = CreateMailFtpInfo(xListNode, objdInfo, true, ref odProfile);
                    break;
                default:
                    retVal = Return.retSuccess;
                    break;
            }

            // Default Setting
            string[] strAddressArray = strMailAddr.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

            // For example, N1(a1);;N2(a2) yields the pieces N1(a1) and N2(a2); the empty piece
            // between the two semicolons is dropped.
            List<string> strAddressList = new List<string>(strAddressArray);

            if (strAddressList != null
             && strAddressList.Count > 0)
            {
                string strName = string.Empty;
                string strEmailAddress = string.Empty;
                uint uiProfile = 0;

                foreach (string strItem in strAddressList)
                {
                    switch (xListNode.Name)
                    {
                        case IOptionManager.STR_LTD_NAME_TOLIST:
                        case IOptionManager.STR_LTD_NAME_CCLIST:
                        case IOptionManager.STR_LTD_NAME_BCCLIST:
                            GetNameAndEmailAddress(strItem, out strName, out strEmailAddress);
                            CfgWfMailAddressInfo objMInfo = new CfgWfMailAddressInfo();
                            objMInfo.strName = strName;
                            objMInfo.strEmailAddress = strEmailAddress;
                            // Every entry of one list gets the same profile number. A profile text
                            // that does not parse gives profile 0.
                            uint.TryParse(strProfile, out uiProfile);
                            objMInfo.uiProfile = uiProfile;
                            retVal = CreateMailFtpInfo(xListNode, objMInfo, true, ref odProfile);
                            break;
                        default:
                            break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Splits an entry of the form name(address) at its last opening parenthesis. For N1(a1)
        /// the parenthesis is at index 2, so the address starts at 3 and runs 6 - 1 - 3 = 2
        /// characters, giving a1, and the name is N1. An entry that does not end in a closing
        /// parenthesis becomes the whole name with an empty address.
        /// </summary>
        private void GetNameAndEmailAddress(string strIn, out string strName, out string strEmailAddress)
        {
            string strNameTemp = string.Empty;
            string strEmailAddressTemp = string.Empty;

            if (strIn.EndsWith(")") && strIn.Contains("("))
            {
                int iAt = strIn.LastIndexOf("(") + 1;
                int iLength = strIn.Length - 1 - iAt;
                if (iLength >= 0)
                {
                    strEmailAddressTemp = strIn.Substring(iAt, iLength);
                }
                else
                {
                    strNameTemp = strIn;
                }
                strNameTemp = strIn.Substring(0, strIn.LastIndexOf("("));
            }
            else
            {
                strNameTemp = strIn;
            }

            strName = strNameTemp;
            strEmailAddress = strEmailAddressTemp;
        }
    }
}
