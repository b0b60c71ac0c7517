/*
 * Writes edited configuration objects back into the profile XML held in odProfileData. This covers
 * menu viewable options, folder design and folders, workflow, logging, author, utility and e-mail
 * settings. Nearly every setter follows one pattern: return an error if odProfileData is null,
 * build an XPath (often a template formatted with strDm or strTm depending on uiModelType), create
 * a new element from the profile document, copy the inner XML of the settings object's first child
 * into it, and pass it to replaceXmlNode. The folder setters also encrypt passwords, insert or
 * replace custom folders, and copy a folder's Name and Path into the matching folder of the other
 * module's section. A failure part-way through a multi-step setter leaves the earlier steps in
 * odProfileData.
 */
using System.Text;
using System.Collections;
using System.Xml;
using OptionXML;

namespace OptionManagement
{
    public partial class IOptionManager
    {
        /// <summary>
        /// Replaces the ViewableOptions node at the fixed strMnViewableOptionsXPath with the
        /// content of clsObj; no module-based formatting is applied.
        /// </summary>
        public Return SetCfgMnViewableOptions(CfgMnViewableOptions clsObj)
        {
            // Every setter in this class starts with this guard, because each one creates elements
            // from odProfileData.XML and writes through odProfileData.
            if (odProfileData == null)
                return Return.retError;
            /* MenuList: ViewableOptions */
            XmlElement optionListXmlElem = odProfileData.XML.CreateElement("ViewableOptions");
            // Only the children of clsObj's root element are copied; any attributes on that root
            // are not carried over into the new element.
            optionListXmlElem.InnerXml = clsObj.XML.FirstChild.InnerXml;
            // The element was created by odProfileData.XML, so it belongs to the same document as
            // the node it replaces; a false result from replaceXmlNode becomes retError.
            bool bRtn = odProfileData.replaceXmlNode(strMnViewableOptionsXPath, optionListXmlElem);
            if (!bRtn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Writes the New, Add and Remove permission nodes of the folder list, one replacement
        /// each, in that order. Each node receives a group attribute and a fixed attribute taken
        /// from the matching group and user fields of clsObj. If a later replacement fails, the
        /// earlier ones have already been written.
        /// </summary>
        public Return SetCfgFdFolderDesign(CfgFdFolderDesign clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* Folder List/New */
            StringBuilder strNewXPath = new StringBuilder();
            // The template receives a single argument, strDm when the module is typeDM and strTm
            // for any other uiModelType value, so one template serves both sections.
            strNewXPath.AppendFormat(strFdFolderListNewXPath, (uiModelType==(uint)ModuleType.typeDM)? strDm: strTm);
            XmlElement newXmlElem = odProfileData.XML.CreateElement("New");
            newXmlElem.SetAttribute("group", clsObj.strNewGroup);
            // The user value goes into the attribute named "fixed"; the same group/fixed pairing
            // is used for Add and Remove below.
            newXmlElem.SetAttribute("fixed", clsObj.strNewUser);
            // A failure here returns before Add and Remove are touched, so nothing in this call
            // has been changed yet.
            bool bRtn = odProfileData.replaceXmlNode(strNewXPath.ToString(), newXmlElem);
            if (!bRtn)
                return Return.retError;

            /* Folder List/Add */
            StringBuilder strAddXPath = new StringBuilder();
            strAddXPath.AppendFormat(strFdFolderListAddXPath, (uiModelType==(uint)ModuleType.typeDM)? strDm: strTm);
            XmlElement addXmlElem = odProfileData.XML.CreateElement("Add");
            addXmlElem.SetAttribute("group", clsObj.strAddGroup);
            addXmlElem.SetAttribute("fixed", clsObj.strAddUser);
            // If this step fails, the New node written above remains replaced.
            bRtn = odProfileData.replaceXmlNode(strAddXPath.ToString(), addXmlElem);
            if (!bRtn)
                return Return.retError;

            /* Folder List/Del */
            StringBuilder strDelXPath = new StringBuilder();
            strDelXPath.AppendFormat(strFdFolderListDelXPath, (uiModelType==(uint)ModuleType.typeDM)? strDm: strTm);
            // The element is named Remove, while its XPath template and fields are the Del/Delete
            // ones; the created element's name is what gets written.
            XmlElement delXmlElem = odProfileData.XML.CreateElement("Remove");
            delXmlElem.SetAttribute("group", clsObj.strDeleteGroup);
            delXmlElem.SetAttribute("fixed", clsObj.strDeleteUser);
            // If this step fails, both the New and Add replacements above remain in place.
            bRtn = odProfileData.replaceXmlNode(strDelXPath.ToString(), delXmlElem);
            if (!bRtn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Saves one folder. It first lets clsObj apply its mail and FTP settings. It then builds a
        /// Folder element with parent and type attributes and the object's inner XML, encrypts a
        /// non-empty password into that element, and replaces the folder node chosen by module and
        /// type. Afterwards it copies the folder's Name and Path into the corresponding folder of
        /// the other section (TranscriptionInformation when in DM mode, AuthorInformation when in
        /// TM mode). ApplyMail and ApplyFTP run before clsObj.XML is read, so any changes they make
        /// to that XML are included in the copy.
        /// </summary>
        public Return SetCfgFdFolder(CfgFdFolder clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            // パスワード暗号化の問題対応
            /* Apply mail */
            clsObj.ApplyMail();
            /* Apply FTP */
            clsObj.ApplyFTP();
            /* Folder/Author */
            StringBuilder strXPath = new StringBuilder();
            // The template takes two arguments, the module section and clsObj.uiType, so each type
            // number addresses its own folder node.
            strXPath.AppendFormat(strFdFolderXPath, (uiModelType==(uint)ModuleType.typeDM)? strDm: strTm, clsObj.uiType);
            XmlElement folderElement = odProfileData.XML.CreateElement("Folder");
            folderElement.SetAttribute("parent", clsObj.uiParent.ToString());
            folderElement.SetAttribute("type", clsObj.uiType.ToString());
            // parent and type are set as attributes explicitly, because copying InnerXml brings
            // over only the children of clsObj's root, not its attributes.
            folderElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            // 暗号化
            if (!string.IsNullOrEmpty(clsObj.strPassword))
            {
                Cryptogram objCrypt = new Cryptogram(); // for encrypt password
                string strCrypt = string.Empty;
                // The encryption happens before anything is written, so a failed encryption
                // returns an error with the profile unchanged by this call.
                if (!objCrypt.ExecEncrypt(clsObj.strPassword, out strCrypt))
                    return Return.retError;

                // The password node is looked up inside the new, not-yet-inserted element,
                // relative to it; if the copied XML has no such node, the call fails before any
                // write.
                XmlNode passwordNode = folderElement.SelectSingleNode(cstrFolderPasswordXPath);
                if (passwordNode == null)
                    return Return.retError;

                // The plain password from clsObj.strPassword is replaced by its encrypted form, so
                // only the encrypted text reaches the profile.
                passwordNode.InnerText = strCrypt;
            }
            // Only after the element is complete (attributes, content, encrypted password) does it
            // replace the stored folder.
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), folderElement);
            if (!bReturn)
                return Return.retError;

            FolderType folderParent = FolderType.None;
            // The parent lookup runs only for a custom folder (type at least
            // uiCustomFolderMinValue) whose own parent is a system folder (below that minimum). In
            // every other case folderParent stays FolderType.None, and the custom-parent branch of
            // the mirroring tests below cannot match, because None is compared as a number against
            // the 3–9 and 103–109 ranges. A failed lookup returns an error even though the folder
            // node has already been replaced.
            if ((clsObj.uiType >= uiCustomFolderMinValue)
                && (clsObj.uiParent < uiCustomFolderMinValue)
                && (!this.GetParentOfCustomFolder(clsObj, out folderParent)))
                return Return.retError;

            if (uiModelType == (uint)ModuleType.typeDM)
            {
                // DM mode mirrors types 2 to 9, and custom folders whose system parent is 3 to 9.
                // Example: uiType 5 passes the first test and is mapped to 105; a custom folder
                // 1005 under parent 4 passes the second test, keeps 1005 because the switch has no
                // case for it, and writes to Folder[@type='1005'].
                if (((clsObj.uiType >= 3) && (clsObj.uiType <= 9))
                    || ((clsObj.uiType >= uiCustomFolderMinValue) && ((uint)folderParent >= 3) && ((uint)folderParent <= 9))
                    || (clsObj.uiType == 2))
                {
                    uint workspaceType = clsObj.uiType;
                    // The DM-to-TM mapping adds 100 to types 2 to 9 (for example 7 becomes 107),
                    // and maps 19 to 120. Any other uiType that reaches this point is used
                    // unchanged.
                    switch (clsObj.uiType)
                    {
                        case 3:
                            workspaceType = 103;
                            break;
                        case 4:
                            workspaceType = 104;
                            break;
                        case 5:
                            workspaceType = 105;
                            break;
                        case 6:
                            workspaceType = 106;
                            break;
                        case 7:
                            workspaceType = 107;
                            break;
                        case 8:
                            workspaceType = 108;
                            break;
                        case 9:
                            workspaceType = 109;
                            break;
                        // This case only matters if the outer test lets 19 through, which needs 19
                        // to be at least uiCustomFolderMinValue together with a parent in 3–9;
                        // types 3 to 9 and 2 never arrive here as 19.
                        case 19:
                            workspaceType = 120;
                            break;
                        case 2:
                            workspaceType = 102;
                            break;
                    }
                    // The XPath is fixed and points into the TranscriptionInformation section, no
                    // matter what strDm and strTm contain; elements are addressed through
                    // Attribultes exactly as spelled.
                    StringBuilder nameXPath = new StringBuilder();
                    nameXPath.AppendFormat("/Profile/TranscriptionInformation/FolderDesign/FolderList/Folder[@type='{0}']/Attribultes/Name", workspaceType);
                    // The result of setValue is not checked, so this mirroring never changes the
                    // Return value of the method.
                    this.odProfileData.setValue(nameXPath.ToString(), clsObj.strName);
                    StringBuilder pathXPath = new StringBuilder();
                    pathXPath.AppendFormat("/Profile/TranscriptionInformation/FolderDesign/FolderList/Folder[@type='{0}']/Attribultes/Path", workspaceType);
                    this.odProfileData.setValue(pathXPath.ToString(), clsObj.strPath);
                }
            }
            if (uiModelType == (uint)ModuleType.typeTM)
            {
                // TM mode is the reverse: types 102 to 109, and custom folders whose system parent
                // is 103 to 109, are mirrored into the AuthorInformation section.
                if (((clsObj.uiType >= 103) && (clsObj.uiType <= 109))
                    || ((clsObj.uiType >= uiCustomFolderMinValue) && ((uint)folderParent >= 103) && ((uint)folderParent <= 109))
                    || (clsObj.uiType == 102))
                {
                    uint workspaceType = clsObj.uiType;
                    // Subtracts 100 from types 102 to 109 (for example 104 becomes 4) and maps 120
                    // to 19. This is the inverse of the DM-mode switch above, so one folder's name
                    // and path match on both sides.
                    switch (clsObj.uiType)
                    {
                        case 103:
                            workspaceType = 3;
                            break;
                        case 104:
                            workspaceType = 4;
                            break;
                        case 105:
                            workspaceType = 5;
                            break;
                        case 106:
                            workspaceType = 6;
                            break;
                        case 107:
                            workspaceType = 7;
                            break;
                        case 108:
                            workspaceType = 8;
                            break;
                        case 109:
                            workspaceType = 9;
                            break;
                        case 120:
                            workspaceType = 19;
                            break;
                        case 102:
                            workspaceType = 2;
                            break;
                    }
                    // Targets the AuthorInformation folder list with the same Attribultes/Name and
                    // Attribultes/Path layout that the DM branch uses.
                    StringBuilder nameXPath = new StringBuilder();
                    nameXPath.AppendFormat("/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@type='{0}']/Attribultes/Name", workspaceType);
                    this.odProfileData.setValue(nameXPath.ToString(), clsObj.strName);
                    StringBuilder pathXPath = new StringBuilder();
                    pathXPath.AppendFormat("/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@type='{0}']/Attribultes/Path", workspaceType);
                    this.odProfileData.setValue(pathXPath.ToString(), clsObj.strPath);
                }
            }

            // Success is returned once the folder replacement and any parent lookup have
            // succeeded; mirroring is best-effort. If uiModelType is neither typeDM nor typeTM, no
            // mirroring happens at all.
            return Return.retSuccess;
        }
        
        /// <summary>
        /// Saves a list of folders in one pass, using the same element building, encryption and
        /// mirroring as SetCfgFdFolder. It differs in how it places each folder. A type below 1000
        /// replaces the stored node for that type. Any other type is matched against the existing
        /// folders by Path: a match is replaced, and otherwise the folder is appended. An error on
        /// any item returns at once, and the folders handled before it stay written.
        /// </summary>
        public Return SetCfgFdFolders(ArrayList arrFolders)
        {
            if (odProfileData == null)
                return Return.retError;

            ArrayList arrCustomFolders = null;
            // The custom folder list is read once, before any folder in the batch is written, and
            // the same list is passed to every GetParentOfCustomFolder call below. The return
            // value of this call is ignored, so arrCustomFolders may remain null.
            this.GetCfgFdCustomFolderList(out arrCustomFolders);

            // Each item is cast to CfgFdFolder by foreach, so an element of any other type in
            // arrFolders raises an InvalidCastException at that point.
            foreach (CfgFdFolder folderData in arrFolders)
            {
                // パスワード暗号化の問題対応
                /* Apply mail */
                folderData.ApplyMail();
                /* Apply FTP */
                folderData.ApplyFTP();
                /* Folder/Author */
                XmlElement folderElement = odProfileData.XML.CreateElement("Folder");
                folderElement.SetAttribute("parent", folderData.uiParent.ToString());
                folderElement.SetAttribute("type", folderData.uiType.ToString());
                // As in the single-folder setter, the root's attributes are dropped and parent and
                // type are set explicitly above.
                folderElement.InnerXml = folderData.XML.FirstChild.InnerXml;
                // 暗号化
                if (!string.IsNullOrEmpty(folderData.strPassword))
                {
                    Cryptogram objCrypt = new Cryptogram(); // for encrypt password
                    string strCrypt = string.Empty;
                    // A failure here aborts the entire batch; folders earlier in arrFolders have
                    // already been written.
                    if (!objCrypt.ExecEncrypt(folderData.strPassword, out strCrypt))
                        return Return.retError;

                    XmlNode passwordNode = folderElement.SelectSingleNode(cstrFolderPasswordXPath);
                    if (passwordNode == null)
                        return Return.retError;

                    passwordNode.InnerText = strCrypt;
                }

                StringBuilder strXPath = new StringBuilder();
                /*
                // システムフォルダーは上書きする
                // カスタムフォルダーは追加する
                */
                if (folderData.uiType < 1000)
                {
                    // Types below 1000 use the per-type template, so the stored folder of that
                    // type is replaced outright. The cut-off is the literal 1000, not
                    // uiCustomFolderMinValue, which is used later for the parent lookup.
                    strXPath.AppendFormat(strFdFolderXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm, folderData.uiType);
                    bool bRtnSys = odProfileData.replaceXmlNode(strXPath.ToString(), folderElement);
                    if (!bRtnSys)
                        return Return.retError;
                }
                else
                {
                    // Types of 1000 or more are placed by Path instead of by type number. Every
                    // Folder node in this module's list is fetched and searched.
                    strXPath.AppendFormat(strFdFolderListXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
                    XmlNodeList nodeList = odProfileData.getXmlNodes(strXPath.ToString());
                    // A null node list skips the rest of this item, including the parent lookup
                    // and mirroring, and goes on to the next folder without reporting an error.
                    if (nodeList == null)
                        continue;

                    XmlNode dividefolder_node = null;
                    // The first folder whose Attribultes/Path text equals folderData.strPath wins.
                    // Nodes without Attribultes or Path are skipped.
                    foreach (XmlNode node in nodeList)
                    {
                        XmlNode Attr_Node = node.SelectSingleNode("Attribultes");
                        if (Attr_Node != null)
                        {
                            XmlNode pathNode = Attr_Node.SelectSingleNode("Path");
                            if (pathNode != null)
                            {
                                string strFolderPath = pathNode.InnerText;
                                // An empty path never matches, so a folder with an empty strPath
                                // is always appended rather than replacing an existing one.
                                if ((!string.IsNullOrEmpty(strFolderPath)) && (strFolderPath == folderData.strPath))
                                {
                                    dividefolder_node = node;
                                    break;
                                }
                            }
                        }
                    }
                    if (dividefolder_node != null)
                    {
                        // The matched node is swapped in its own parent. This works because
                        // folderElement was created by the same document.
                        dividefolder_node.ParentNode.ReplaceChild(folderElement, dividefolder_node);
                    }
                    else
                    {
                        // When nothing matches, the folder is appended under the node given by
                        // strFdFolderAppendXPath for this module. If that node is missing, the
                        // folder is silently not stored and processing continues.
                        StringBuilder folderXPath = new StringBuilder();
                        folderXPath.AppendFormat(strFdFolderAppendXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);

                        XmlNode nodeOff = odProfileData.getXmlSingleNode(folderXPath.ToString());
                        if (nodeOff != null)
                        {
                            // The new folder goes after all existing children of that node.
                            nodeOff.AppendChild(folderElement);
                        }
                    }
                }

                FolderType folderParent = FolderType.None;
                // This is the same parent lookup as in SetCfgFdFolder, but it uses the list
                // fetched before the loop, so it does not re-read custom folders for each item.
                // Failure returns an error after this item has already been written.
                if ((folderData.uiType >= uiCustomFolderMinValue)
                    && (folderData.uiParent < uiCustomFolderMinValue)
                    && (!this.GetParentOfCustomFolder(folderData, arrCustomFolders, out folderParent)))
                    return Return.retError;

                if (uiModelType == (uint)ModuleType.typeDM)
                {
                    // The range tests and the 3–9 to 103–109 mapping match SetCfgFdFolder; for
                    // example, folder type 9 has its name and path written to
                    // TranscriptionInformation Folder[@type='109'].
                    if (((folderData.uiType >= 3) && (folderData.uiType <= 9))
                        || ((folderData.uiType >= uiCustomFolderMinValue) && ((uint)folderParent >= 3) && ((uint)folderParent <= 9))
                        || (folderData.uiType == 2))
                    {
                        uint workspaceType = folderData.uiType;
                        // Types without a case here, such as custom folders admitted by the parent
                        // test, keep their own number as the target type.
                        switch (folderData.uiType)
                        {
                            case 3:
                                workspaceType = 103;
                                break;
                            case 4:
                                workspaceType = 104;
                                break;
                            case 5:
                                workspaceType = 105;
                                break;
                            case 6:
                                workspaceType = 106;
                                break;
                            case 7:
                                workspaceType = 107;
                                break;
                            case 8:
                                workspaceType = 108;
                                break;
                            case 9:
                                workspaceType = 109;
                                break;
                            case 19:
                                workspaceType = 120;
                                break;
                            case 2:
                                workspaceType = 102;
                                break;
                        }
                        StringBuilder nameXPath = new StringBuilder();
                        nameXPath.AppendFormat("/Profile/TranscriptionInformation/FolderDesign/FolderList/Folder[@type='{0}']/Attribultes/Name", workspaceType);
                        // setValue results are ignored here as well, so a missing target folder
                        // does not stop the batch.
                        this.odProfileData.setValue(nameXPath.ToString(), folderData.strName);
                        StringBuilder pathXPath = new StringBuilder();
                        pathXPath.AppendFormat("/Profile/TranscriptionInformation/FolderDesign/FolderList/Folder[@type='{0}']/Attribultes/Path", workspaceType);
                        this.odProfileData.setValue(pathXPath.ToString(), folderData.strPath);
                    }
                }
                /* uiModelType */
                if (uiModelType == (uint)ModuleType.typeTM)
                {
                    // The reverse TM-mode test: for example 106 is mapped to 6 and written into
                    // AuthorInformation, and 120 becomes 19.
                    if (((folderData.uiType >= 103) && (folderData.uiType <= 109))
                        || ((folderData.uiType >= uiCustomFolderMinValue) && ((uint)folderParent >= 103) && ((uint)folderParent <= 109))
                        || (folderData.uiType == 102))
                    {
                        uint workspaceType = folderData.uiType;
                        switch (folderData.uiType)
                        {
                            case 103:
                                workspaceType = 3;
                                break;
                            case 104:
                                workspaceType = 4;
                                break;
                            case 105:
                                workspaceType = 5;
                                break;
                            case 106:
                                workspaceType = 6;
                                break;
                            case 107:
                                workspaceType = 7;
                                break;
                            case 108:
                                workspaceType = 8;
                                break;
                            case 109:
                                workspaceType = 9;
                                break;
                            case 120:
                                workspaceType = 19;
                                break;
                            case 102:
                                workspaceType = 2;
                                break;
                        }
                        // These are the AuthorInformation targets, with the same Attribultes/Name
                        // and Attribultes/Path layout as the DM branch.
                        StringBuilder nameXPath = new StringBuilder();
                        nameXPath.AppendFormat("/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@type='{0}']/Attribultes/Name", workspaceType);
                        this.odProfileData.setValue(nameXPath.ToString(), folderData.strName);
                        StringBuilder pathXPath = new StringBuilder();
                        pathXPath.AppendFormat("/Profile/AuthorInformation/FolderDesign/FolderList/Folder[@type='{0}']/Attribultes/Path", workspaceType);
                        this.odProfileData.setValue(pathXPath.ToString(), folderData.strPath);
                    }
                }
            }
            // Reached only when every folder has been processed without an error return; an empty
            // arrFolders also returns success.
            return Return.retSuccess;
        }

        /*
        // Workflow Δ
        */
        public Return SetCfgWfGeneral(CfgWfGeneral clsObj)
        {
            // Replaces the workflow General node of the current module's section. The same General
            // element name is reused by SetCfgWfVRGeneral and SetCfgUsGeneral, each at a different
            // XPath.
            if (odProfileData == null)
                return Return.retError;

            /* WF/General */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfGeneralXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfGenElement = odProfileData.XML.CreateElement("General");
            wfGenElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfGenElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Same pattern as the other workflow setters. The element name comes from
        /// WfSubCategoryDownload instead of a literal, so the written node name follows that value.
        /// </summary>
        public Return SetCfgWfDownload(CfgWfDownload clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/Download */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfDownloadXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfDownElement = odProfileData.XML.CreateElement(WfSubCategoryDownload);
            wfDownElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfDownElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Replaces the AdvancedDownload node of the current module's section with clsObj's
        /// content.
        /// </summary>
        public Return SetCfgWfAdvancedDownload(CfgWfAdvancedDownload clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/AdvancedDownload */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfAdvancedDownloadXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfDownElement = odProfileData.XML.CreateElement("AdvancedDownload");
            wfDownElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfDownElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// The element name comes from WfSubCategoryImport; the XPath is formatted by module like
        /// the other workflow settings.
        /// </summary>
        public Return SetCfgWfImport(CfgWfImport clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/Import */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfImportXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfImportElement = odProfileData.XML.CreateElement(WfSubCategoryImport);
            wfImportElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfImportElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// The node written at strWfRoutingXPath is named AutoClassification; it is the created
        /// element's name, not the method name, that ends up in the profile.
        /// </summary>
        public Return SetCfgWfRouting(CfgWfRouting clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/Routing */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfRoutingXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfImportElement = odProfileData.XML.CreateElement("AutoClassification");
            wfImportElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfImportElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Uses a fixed XPath with no module formatting, so the same DirectRecording node is
        /// written whether uiModelType is DM or TM.
        /// </summary>
        public Return SetCfgWfDirectRecording(CfgWfDirectRecording clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            XmlElement wfDirectRecElement = odProfileData.XML.CreateElement("DirectRecording");
            wfDirectRecElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strWfDirectRecordingXPath, wfDirectRecElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Like SetCfgWfDirectRecording, this uses one fixed XPath for both modules and writes a
        /// HandsFreeRecording element.
        /// </summary>
        public Return SetCfgWfHandsFreeRecording(CfgWfHandsFreeRecording clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            XmlElement wfDirectRecElement = odProfileData.XML.CreateElement("HandsFreeRecording");
            wfDirectRecElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strWfHandsFreeRecordingXPath, wfDirectRecElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// The pedal's Model value is used both to pick the target node, through the formatted
        /// WfFootPedalXPath, and as the model attribute on the new element, so each pedal model
        /// keeps its own FootPedal node. The path is not formatted by module.
        /// </summary>
        public Return SetCfgWfFootPedal3Pedal(CfgWfFootPedal3Pedal clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/FootPedal - for each device */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(WfFootPedalXPath, clsObj.Model);
            XmlElement wfFPedalElement = odProfileData.XML.CreateElement("FootPedal");
            wfFPedalElement.SetAttribute("model", clsObj.Model);
            wfFPedalElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfFPedalElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// This follows the same per-model logic as SetCfgWfFootPedal3Pedal; only the type of the
        /// settings object differs.
        /// </summary>
        public Return SetCfgWfFootPedalRS31(CfgWfFootPedalRS31 clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/FootPedal - for each device */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(WfFootPedalXPath, clsObj.Model);
            XmlElement wfFPedalElement = odProfileData.XML.CreateElement("FootPedal");
            wfFPedalElement.SetAttribute("model", clsObj.Model);
            wfFPedalElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfFPedalElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Replaces the speech-recognition General node of the current module's section, using the
        /// strWfVRGeneralXPath template.
        /// </summary>
        public Return SetCfgWfVRGeneral(CfgWfVRGeneral clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/VR/General */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfVRGeneralXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfVRGenElement = odProfileData.XML.CreateElement("General");
            wfVRGenElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfVRGenElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// The element is named Real-time, with a hyphen, while the XPath field is spelled
        /// Realtime; the created element's name is what gets written.
        /// </summary>
        public Return SetCfgWfVRRealTime(CfgWfVRRealTime clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/VR/RealTime */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfVRRealtimeXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfVRRElement = odProfileData.XML.CreateElement("Real-time");
            wfVRRElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfVRRElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Replaces the speech-recognition Background node of the current module's section.
        /// </summary>
        public Return SetCfgWfVRBackground(CfgWfVRBackground clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/VR/Background */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfVRBackgroundXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfVRRElement = odProfileData.XML.CreateElement("Background");
            wfVRRElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfVRRElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Replaces the speech-recognition TextCorrection node of the current module's section.
        /// </summary>
        public Return SetCfgWfVRTextCorrection(CfgWfVRTextCorrection clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/VR/TextCorrection */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfVRTextCorrectionXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfVRRElement = odProfileData.XML.CreateElement("TextCorrection");
            wfVRRElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfVRRElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Replaces the speech-recognition Template node of the current module's section.
        /// </summary>
        public Return SetCfgWfVRTemplate(CfgWfVRTemplate clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/VR/Template */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfVRTemplateXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfVRRElement = odProfileData.XML.CreateElement("Template");
            wfVRRElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfVRRElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Accepted only in DM mode. The module check comes before the null check, so a wrong
        /// module returns retError even when odProfileData is also null.
        /// </summary>
        public Return SetCfgWfVRDragonDM(CfgWfVRDragonDM clsObj)
        {
            if (uiModelType != (uint)ModuleType.typeDM)
                return Return.retError;

            if (odProfileData == null)
                return Return.retError;

            /* WF/VR/Speech */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfVRDNSXPath, strDm);
            XmlElement wfVRSpeechElement = odProfileData.XML.CreateElement("DNS");
            wfVRSpeechElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfVRSpeechElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// The counterpart of SetCfgWfVRDragonDM. It rejects only typeDM, so any other uiModelType
        /// value is accepted and always writes to the strTm section.
        /// </summary>
        public Return SetCfgWfVRDragonTM(CfgWfVRDragonTM clsObj)
        {
            if (uiModelType == (uint)ModuleType.typeDM)
                return Return.retError;

            if (odProfileData == null)
                return Return.retError;

            /* WF/VR/Speech */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfVRDNSXPath, strTm);
            XmlElement wfVRSpeechElement = odProfileData.XML.CreateElement("DNS");
            wfVRSpeechElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfVRSpeechElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// The element name comes from WfSubCategoryReceive, and the XPath is formatted by module.
        /// </summary>
        public Return SetCfgWfReceive(CfgWfReceive clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/Receive */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfReceiveXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfReceiveElement = odProfileData.XML.CreateElement(WfSubCategoryReceive);
            wfReceiveElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfReceiveElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Uses a fixed XPath, strWfNotificationXPath, with no module formatting.
        /// </summary>
        public Return SetCfgWfNotification(CfgWfNotification clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/Notification */
            XmlElement wfNotificationElement = odProfileData.XML.CreateElement("Notification");
            wfNotificationElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strWfNotificationXPath, wfNotificationElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }
        /// <summary>
        /// Writes another Notification element, but to the separate fixed
        /// strWfNotificationAuthorXPath, so the two notification settings do not overwrite each
        /// other.
        /// </summary>
        public Return SetCfgWfNotificationAuthor(CfgWfNotificationAuthor clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/Notification */
            XmlElement wfNotificationAuthorElement = odProfileData.XML.CreateElement("Notification");
            wfNotificationAuthorElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strWfNotificationAuthorXPath, wfNotificationAuthorElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// The element is named Routing and is written to the fixed strWfAuthorRuleXPath; it is
        /// separate from the AutoClassification node written by SetCfgWfRouting.
        /// </summary>
        public Return SetCfgWfAuthorRule(CfgWfAuthorRule clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/Routing */
            XmlElement wfRoutingElement = odProfileData.XML.CreateElement("Routing");
            wfRoutingElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strWfAuthorRuleXPath, wfRoutingElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Writes a Transctiption element at the fixed strWfTransctiptionXPath, spelled as the rest
        /// of the code spells it.
        /// </summary>
        public Return SetCfgWfTransctiption(CfgWfTransctiption clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/Transctiption */
            XmlElement wfRoutingElement = odProfileData.XML.CreateElement("Transctiption");
            wfRoutingElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strWfTransctiptionXPath, wfRoutingElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Replaces the AutoCollection node of the current module's section.
        /// </summary>
        public Return SetCfgWfAutoCollection(CfgWfAutoCollection clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/AutoCollection */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfAutoCollectionXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfAutoCollectionElement = odProfileData.XML.CreateElement("AutoCollection");
            wfAutoCollectionElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfAutoCollectionElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Replaces the Worktype node of the current module's section.
        /// </summary>
        public Return SetCfgWfWorktype(CfgWfWorktype clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* WF/Worktype */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfWorktypeXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfWorktypeElement = odProfileData.XML.CreateElement("Worktype");
            wfWorktypeElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfWorktypeElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }
        /*
        // Logging Δ
        */
        /// <summary>
        /// Save Workflow -> Logging Data (Digital Server)
        /// </summary>
        /// <param name="clsObj">Logging Data (Digital Server)</param>
        /// <returns>Return value</returns>
        public Return SetCfgWfLogging(CfgWfLogging clsObj)
        {
            // Follows the same null check, module-formatted XPath and replacement as the other
            // workflow setters.
            if (odProfileData == null)
                return Return.retError;

            /* WF/Logging */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strWfLoggingXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement wfLoggingElement = odProfileData.XML.CreateElement("Logging");
            wfLoggingElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), wfLoggingElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }
        /*
        // Author Δ
        */
        public Return SetCfgWfAuthor(CfgWfAuthor clsObj)
        {
            // Uses the fixed strWfAuthorXPath, so the Author node is not chosen by module.
            if (odProfileData == null)
                return Return.retError;

            /* WF/Author */
            XmlElement wfAuthorElement = odProfileData.XML.CreateElement("Author");
            wfAuthorElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strWfAuthorXPath, wfAuthorElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /*
        // Utility Δ
        */
        public Return SetCfgUsGeneral(CfgUsGeneral clsObj)
        {
            // Replaces the utility General node of the current module's section, using the
            // strUsGeneralXPath template.
            if (odProfileData == null)
                return Return.retError;

            /* US/General */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strUsGeneralXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement usGenElement = odProfileData.XML.CreateElement("General");
            usGenElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), usGenElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Replaces the Keyboard node of the current module's section.
        /// </summary>
        public Return SetCfgUsKeyboard(CfgUsKeyboard clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* US/Keyboard */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strUsKeyboardXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement usKeyboardElement = odProfileData.XML.CreateElement("Keyboard");
            usKeyboardElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), usKeyboardElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Replaces the PlaybackControl node of the current module's section.
        /// </summary>
        public Return SetCfgUsPlaybackControl(CfgUsPlaybackControl clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* US/PlaybackControl */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strUsPlaybackControlXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement usPBCElement = odProfileData.XML.CreateElement("PlaybackControl");
            usPBCElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), usPBCElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /// <summary>
        /// Unlike the other utility setters, this uses a fixed XPath, so the TranscribeBar node is
        /// the same for both modules.
        /// </summary>
        public Return SetCfgUsTranscribeBar(CfgUsTranscribeBar clsObj)
        {
            if (odProfileData == null)
                return Return.retError;

            /* US/TranscribeBar */
            XmlElement usTransElement = odProfileData.XML.CreateElement("TranscribeBar");
            usTransElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            bool bReturn = odProfileData.replaceXmlNode(strUsTranscribeBarXPath, usTransElement);
            if (!bReturn)
                return Return.retError;

            return Return.retSuccess;
        }

        /*
        // Networkservice Δ
        */
        public Return SetCfgMfEmail(CfgMfEmail clsObj)
        {
            // Replaces the Email node while keeping the stored mail profile. The existing profile
            // node is located first, then attached inside the new Email content, and only after
            // that is the old Email node replaced.
            if (odProfileData == null)
                return Return.retError;

            /* MF/Email */
            StringBuilder strXPath = new StringBuilder();
            strXPath.AppendFormat(strMfEmailXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            StringBuilder strMailProfileXPath = new StringBuilder();
            // This is a separate template for the mail-profile node that already exists in the
            // profile; it is formatted with the same module section as the Email path.
            strMailProfileXPath.AppendFormat(strMfEmailProfileAppendXPath, (uiModelType == (uint)ModuleType.typeDM) ? strDm : strTm);
            XmlElement mfMailElement = odProfileData.XML.CreateElement("Email");
            mfMailElement.InnerXml = clsObj.XML.FirstChild.InnerXml;

            // MailProfileを以前の設定から引継ぐ
            XmlNode mailProfileNode = odProfileData.XML.SelectSingleNode(strMailProfileXPath.ToString());
            if (mailProfileNode != null)
            {
                // The existing profile node is already in the document, so AppendChild moves it,
                // not copies it, into the first child of the new element. This keeps it from being
                // lost when the old Email node is replaced. If no profile node exists, the new
                // Email content is written without one.
                XmlNode appendNode = mfMailElement.FirstChild.AppendChild(mailProfileNode);
                if (appendNode == null)
                    return Return.retError;
            }

            // If this replacement fails, the profile node has already been moved out of its old
            // place and into the unattached new element.
            bool bReturn = odProfileData.replaceXmlNode(strXPath.ToString(), mfMailElement);
            if (!bReturn)
                return Return.retError;
            return Return.retSuccess;
        }
    }
}
