/*
 * Writes each kind of setting into the shared profile document odProfileData, under the strDm or
 * strTm branch chosen by uiModelType. Each setter builds a fresh element in that document and
 * copies the inner XML of the caller's settings object into it. It encrypts any password text in
 * that copy and only then passes the element to replaceXmlNode, so a failed encryption leaves the
 * stored XML unchanged. The add methods append instead, after checking profile IDs for duplicates,
 * and folder adds also append a converted copy under the opposite branch. Folder removal deletes
 * both copies, and every method returns retError when odProfileData is null.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;

using OptionManagement;

namespace OptionManagement
{
    /// <summary>
    /// Option Manager Interface
    /// </summary>
    public partial class IOptionManager
    {
        /// <summary>
        /// Email詳細情報設定
        /// </summary>
        /// <param name="clsObj">Email詳細情報</param>
        /// <returns>ResultCode</returns>
        public Return SetCfgMfEmailProfile( CfgMfEmailProfile clsObj )
        {
            // Every method here needs odProfileData loaded first; without it nothing is read or
            // written and retError comes back.
            if( odProfileData == null ) { return Return.retError; }
            //Xpath指定
            StringBuilder clsXpath = new StringBuilder();
            // The ternary picks strDm when uiModelType is AM and strTm otherwise, so the same call
            // writes to a different branch per model; the profile ID fills the second placeholder
            // and addresses one existing profile element.
            clsXpath.AppendFormat( strMfEmailProfileXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm, clsObj.uiProfileId );
            //設定値作成
            XmlElement oElement  = odProfileData.XML.CreateElement( STR_LTD_NAME_PROF ); // ** V03.04 **
            // Attributes are set from the object's fields because only the inner XML of clsObj is
            // transferred below; values travel as decimal text, so an id of 3 is written as "3".
            oElement.SetAttribute( "default", clsObj.uiProfileDefault.ToString() );
            oElement.SetAttribute( "id",      clsObj.uiProfileId.ToString() );
            // FirstChild of the caller's document is taken as its root element, so clsObj.XML must
            // hold that root first; its children become the content of the new element.
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //Password暗号化
            if( clsObj.strPassword != null && clsObj.strPassword != string.Empty )
            {
                //Password暗号化
                Cryptogram cryptogram = new Cryptogram();
                string encryptResult;
                // Encryption works on the copied node before anything is stored, so if ExecEncrypt
                // fails the method returns with the profile untouched.
                if( !cryptogram.ExecEncrypt( clsObj.strPassword, out encryptResult ) ) { return Return.retError; }
                //設定
                XmlNode node = oElement.SelectSingleNode( "Password" );
                // A password given without a Password child in the copied XML is an error rather
                // than being added, so the object's XML layout must include that node.
                if( node == null ) { return Return.retError; }
                node.InnerText = encryptResult;
            }

            //Detail/Email/Passwordの暗号化
            if(clsObj.clsDetail.strOutgoingServerPass != null && clsObj.clsDetail.strOutgoingServerPass != string.Empty)
            {
                Cryptogram cryptogram = new Cryptogram();
                string encryptResult;
                // The outgoing server password in clsDetail is encrypted on its own; a null or
                // empty value leaves that node's text exactly as copied from clsObj.
                if (!cryptogram.ExecEncrypt(clsObj.clsDetail.strOutgoingServerPass, out encryptResult))
                {
                    return Return.retError;
                }
                // cstrEmailDetailPasswordXPath is evaluated relative to the new element, not the
                // document root.
                XmlNode node = oElement.SelectSingleNode(cstrEmailDetailPasswordXPath);
                if (node == null)
                {
                    return Return.retError;
                }

                node.InnerText = encryptResult;
            }
            //XMLへ設定
            bool bRet = odProfileData.replaceXmlNode( clsXpath.ToString(), oElement );
            // Only this last step touches the stored document, and its false result maps to
            // retError.
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// FTP基本情報設定
        /// </summary>
        /// <param name="clsObj">FTP基本情報</param>
        /// <returns>ResultCode</returns>
        public Return SetCfgMfFTP( CfgMfFTP clsObj )
        {
            if( odProfileData == null ) { return Return.retError; }
            //Xpath指定
            StringBuilder clsXpath = new StringBuilder();
            clsXpath.AppendFormat( strMfFTPXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm );
            //前回設定引継ぎ
            StringBuilder clsProfileXpath = new StringBuilder();
            // A second XPath locates the profile container already stored under the same branch,
            // which the new FTP element has to keep.
            clsProfileXpath.AppendFormat( strMfFTPProfileAppendXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm );
            //設定値作成
            XmlElement oElement = odProfileData.XML.CreateElement( "FTP" );
            // Only the caller's basic FTP settings are copied in here; the stored profile
            // container is grafted onto this content next, before the whole FTP node is replaced.
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //前回設定引継ぎ
            XmlNode    oProfileElement = odProfileData.XML.SelectSingleNode( clsProfileXpath.ToString() );
            // When no profile container exists yet, the FTP node is stored without one.
            if( oProfileElement != null )
            {
                // Because oProfileElement already belongs to the same document, AppendChild moves
                // it out of the old FTP node into the new element's first child, so profiles added
                // by AddCfgMfFTPProfile survive the replace; the copied content must therefore
                // have at least one child node.
                XmlNode res = oElement.FirstChild.AppendChild( oProfileElement );
                if (res == null)
                {
                    return Return.retError;
                }
            }
            //XMLへ設定
            bool bRet = odProfileData.replaceXmlNode( clsXpath.ToString(), oElement );
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// FTP詳細情報設定
        /// </summary>
        /// <param name="clsObj">FTP詳細情報</param>
        /// <returns>ResultCode</returns>
        public Return SetCfgMfFTPProfile( CfgMfFTPProfile clsObj )
        {
            if( odProfileData == null ) { return Return.retError; }
            //Xpath指定
            StringBuilder clsXpath = new StringBuilder();
            // Addresses one profile by its ID inside the FTP profile container of the current
            // branch.
            clsXpath.AppendFormat( strMfFTPProfileXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm, clsObj.uiProfileId );
            //設定値作成
            XmlElement oElement  = odProfileData.XML.CreateElement( STR_LTD_NAME_PROF ); // ** V03.04 **
            // useReceive takes the place of the default attribute that mail profiles carry; both
            // attributes are rebuilt from fields because only inner XML is copied.
            oElement.SetAttribute( "useReceive", clsObj.uiProfileUseReceive.ToString() );
            oElement.SetAttribute( "id",         clsObj.uiProfileId.ToString() );
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //Password暗号化
            if( clsObj.strPassword != null && clsObj.strPassword != string.Empty )
            {
                //Password暗号化
                Cryptogram cryptogram = new Cryptogram();
                string encryptResult;
                // Same encrypt-then-store order as the mail profile: a failed encryption returns
                // before replaceXmlNode runs.
                if( !cryptogram.ExecEncrypt( clsObj.strPassword, out encryptResult ) ) { return Return.retError; }
                //設定
                XmlNode node = oElement.SelectSingleNode( "Password" );
                if( node == null ) { return Return.retError; }
                node.InnerText = encryptResult;
            }
            //XMLへ設定
            bool bRet = odProfileData.replaceXmlNode( clsXpath.ToString(), oElement );
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// FTP自動転送(送受信)設定
        /// </summary>
        /// <param name="clsObj">FTP自動転送(送受信)</param>
        /// <returns>ResultCode</returns>
        public Return SetCfgMfSendReceive( CfgMfSendReceive clsObj )
        {
            if( odProfileData == null ) { return Return.retError; }
            //Xpath指定
            StringBuilder clsXpath = new StringBuilder();
            // SendReceive, Proxy and PopSmtpAddress follow one plain pattern: build the branch
            // XPath, wrap a copy of the caller's inner XML in an element of fixed name, and
            // replace the stored node.
            clsXpath.AppendFormat( strMfSendReceiveXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm );
            //設定値作成
            XmlElement oElement = odProfileData.XML.CreateElement( "SendReceive" );
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //XMLへ設定
            bool bRet = odProfileData.replaceXmlNode( clsXpath.ToString(), oElement );
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// プロクシ設定
        /// </summary>
        /// <param name="clsObj">プロクシ情報</param>
        /// <returns>ResultCode</returns>
        public Return SetCfgMfProxy( CfgMfProxy clsObj )
        {
            if( odProfileData == null ) { return Return.retError; }
            //Xpath指定
            StringBuilder clsXpath = new StringBuilder();
            clsXpath.AppendFormat( strMfProxyXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm );
            //設定値作成
            XmlElement oElement = odProfileData.XML.CreateElement( "Proxy" );
            // No encryption step runs here, so every value in clsObj is stored as it comes.
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //XMLへ設定
            bool bRet = odProfileData.replaceXmlNode( clsXpath.ToString(), oElement );
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// POP/SMPTアカウント情報設定
        /// </summary>
        /// <param name="clsObj">POP/SMTP情報</param>
        /// <returns>ResultCode</returns>
        public Return SetCfgMfPopSmtpAddress( CfgMfPopSmtpAddress clsObj )
        {
            if( odProfileData == null ) { return Return.retError; }
            //Xpath指定
            StringBuilder clsXpath = new StringBuilder();
            clsXpath.AppendFormat( strMfPopSmtpAddressXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm );
            //設定値作成
            XmlElement oElement = odProfileData.XML.CreateElement( "PopSmtpAddress" );
            // Values are stored unchanged; nothing in this element is encrypted.
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //XMLへ設定
            bool bRet = odProfileData.replaceXmlNode( clsXpath.ToString(), oElement );
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// 各デバイス定義情報設定
        /// </summary>
        /// <param name="clsObj">各デバイス定義情報</param>
        /// <returns>ResultCode</returns>
        public Return SetCfgDvDevice( CfgDvDevice clsObj )
        {
            if( odProfileData == null ) { return Return.retError; }
            //Xpath指定
            StringBuilder clsXpath = new StringBuilder();
            // Devices are addressed by strName rather than a numeric ID, and the same strName is
            // written as the name attribute below.
            clsXpath.AppendFormat( strDvDeviceXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm, clsObj.strName );
            //設定値作成
            XmlDocument oTempXmlDocument = new XmlDocument();
            // The caller's XML is deep-cloned and reloaded into a separate document so that
            // Encrypt works on a copy; clsObj itself keeps its unencrypted values after the call.
            XmlNode     oCloneNode       = clsObj.XML.Clone();
            oTempXmlDocument.LoadXml( oCloneNode.OuterXml );
            CfgDvDevice oTarget = new CfgDvDevice( oTempXmlDocument );
            //暗号化処理
            if (!oTarget.Encrypt())
            {
                // If encrypting the device values fails, nothing is stored.
                return Return.retError;
            }
            XmlElement oElement = odProfileData.XML.CreateElement( "Device" );
            oElement.SetAttribute( "name", clsObj.strName );
            // The encrypted copy, not clsObj, supplies the stored content.
            oElement.InnerXml = oTarget.XML.FirstChild.InnerXml;
            //XMLへ設定
            bool bRet = odProfileData.replaceXmlNode( clsXpath.ToString(), oElement );
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// アップデート情報（ディクテーション）設定
        /// </summary>
        /// <param name="clsObj">アップデート情報</param>
        /// <returns>ResultCode</returns>
        public Return SetCfgUdDictationModule( CfgUdDictationModule clsObj )
        {
            if( odProfileData  == null ) { return Return.retError; }
            //Xpath指定
            StringBuilder clsXpath = new StringBuilder();
            // The update XPath has no branch placeholder, so both model types share one update
            // node regardless of uiModelType.
            clsXpath.AppendFormat( strUdDictationModuleXPath );
            //設定値作成
            XmlElement oElement = odProfileData.XML.CreateElement( strMnDM );
            // strMnDM names the element here, as strMnTM does for the transcription module below.
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //XMLへ設定
            bool bRet = odProfileData.replaceXmlNode( clsXpath.ToString(), oElement );
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// アップデート情報（デバイスファームウェア）設定
        /// </summary>
        /// <param name="clsObj">アップデート情報</param>
        /// <returns>ResultCode</returns>
        public Return SetCfgUdDeviceFirmware( CfgUdDeviceFirmware clsObj )
        {
            if( odProfileData  == null ) { return Return.retError; }
            //Xpath指定
            StringBuilder clsXpath = new StringBuilder();
            // Firmware update settings are likewise shared by both branches.
            clsXpath.AppendFormat( strUdDeviceFirmwareXPath );
            //設定値作成
            XmlElement oElement = odProfileData.XML.CreateElement( "DeviceFirmware" );
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //XMLへ設定
            bool bRet = odProfileData.replaceXmlNode( clsXpath.ToString(), oElement );
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// アップデート情報（トランスクリプションモジュール）設定
        /// </summary>
        /// <param name="clsObj">アップデート情報</param>
        /// <returns>ResultCode</returns>
        public Return SetCfgUdTranscriptionModule( CfgUdTranscriptionModule clsObj )
        {
            if( odProfileData == null ) { return Return.retError; }
            //Xpath指定
            StringBuilder clsXpath = new StringBuilder();
            clsXpath.AppendFormat( strUdTranscriptionModuleXPath );
            //設定値作成
            XmlElement oElement = odProfileData.XML.CreateElement( strMnTM );
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //XMLへ設定
            bool bRet = odProfileData.replaceXmlNode( clsXpath.ToString(), oElement );
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }

        /// <summary>ジョーブStatus保存情報設定</summary>
        /// <param name="clsObj">ジョーブStatus保存情報</param>
        /// <returns>ResultCode</returns>
        public Return SetCfgApplicationStatus( CfgApplicationStatus clsObj )   // * ModuleInformation → ApplicationStatus ** R20.06 **
        {
            if( odProfileData == null ) { return Return.retError; }
            //Xpath指定
            var clsXpath = new StringBuilder();
            // Unlike the update settings, run status is kept per branch, so each side records its
            // own.
            clsXpath.AppendFormat( strApplicationStatusXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm );  // * ModuleInformation → ApplicationStatus ** R20.06 **
            //設定値作成
            XmlElement oElement = odProfileData.XML.CreateElement( "ApplicationStatus" ); // * ModuleInformation → ApplicationStatus ** R20.06 **
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //XMLへ設定
            bool res = odProfileData.replaceXmlNode( clsXpath.ToString(), oElement );
            if( !res ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }

        /// <summary>ジョーブStatus保存情報クリア</summary>
        /// <returns>ResultCode</returns>
        public Return ClearCfgApplicationStatus()   // * ModuleInformation → ApplicationStatus ** R20.06 **
        {
            // Resets the run-status fields of both branches while keeping the other values of
            // their ApplicationStatus nodes.
            if (odProfileData == null)
            {
                return Return.retError;
            }

            //既存データを取得し、内容を空にして再度格納する。

            //Xpath指定
            string[] target = { strDm, strTm };

            // Both strDm and strTm are visited regardless of uiModelType, so one call clears the
            // status of either side.
            foreach (var t in target)
            {
                string clsXpath = string.Format(strApplicationStatusXPath, t);

                //既存データ取得
                XmlNode existsNode = odProfileData.getXmlNode(clsXpath);

                // A branch with no ApplicationStatus node is skipped rather than created, and that
                // does not count as an error.
                if (existsNode != null)
                {
                    //既存データあり

                    XmlDocument doc = new XmlDocument();
                    // The stored node is loaded into its own document so CfgApplicationStatus can
                    // parse it; the edits below change only that copy until it is written back.
                    doc.LoadXml(existsNode.OuterXml);

                    CfgApplicationStatus instance = new CfgApplicationStatus(doc);

                    //ジョブ起動状態をクリアする
                    instance.strModuleVersion    = string.Empty;
                    // The start time becomes DateTime.MinValue, the version empty and the patch
                    // version 0; the other values return through instance.XML as parsed.
                    instance.dtLastStartedDateTime = DateTime.MinValue;
                    instance.uiPatchVersion      = 0;

                    XmlElement repLaceElement = odProfileData.XML.CreateElement("ApplicationStatus");
                    repLaceElement.InnerXml = instance.XML.FirstChild.InnerXml;

                    odProfileData.replaceXmlNode(clsXpath, repLaceElement);

                }

            }


            //End
            return Return.retSuccess;
        }

        /// <summary>
        /// フォルダリスト設定
        /// </summary>
        /// <param name="clsObj">フォルダ情報</param>
        /// <returns>ResultCode</returns>
        public Return AddCfgFdFolder( CfgFdFolder clsObj )
        {
            //設定済みチェック
            if( odProfileData == null ) { clsObj = null; return Return.retError; }

            //メール設定値整合
            clsObj.ApplyMail();

            //FTP設定値整合
            clsObj.ApplyFTP();

            //XPath設定
            StringBuilder clsXpath = new StringBuilder();
            // ApplyMail and ApplyFTP have to run before this point because the folder's inner XML
            // is copied from clsObj.XML below; the folder is first appended under the current
            // branch's folder container.
            clsXpath.AppendFormat( strFdFolderAppendXPath,  uiModelType == (int)ModuleType.typeDM ? strDm : strTm );
            //設定値
            XmlNode oNode = odProfileData.getXmlNode( clsXpath.ToString() );
            // Without a folder container on this side nothing is added.
            if( oNode == null ) { clsObj = null; return Return.retError; }

            //XML作成
            XmlElement oElement = odProfileData.XML.CreateElement( "Folder" );
            //属性値設定
            oElement.SetAttribute( "parent", clsObj.uiParent.ToString() );
            // type is the key that RemoveCfgFdFolder later uses to find the folder; both
            // attributes pass to the other branch's copy, where only parent is rewritten.
            oElement.SetAttribute( "type",   clsObj.uiType.ToString()   );
            //設定追加
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //Password暗号化
            if( clsObj.strPassword != null && clsObj.strPassword != string.Empty )
            {
                //パスワード暗号化
                Cryptogram cryptogram = new Cryptogram();
                string encryptResult;
                // Folder passwords are encrypted at cstrFolderPasswordXPath inside the new element
                // before it is appended, so a failed encryption returns with nothing added.
                if (cryptogram.ExecEncrypt(clsObj.strPassword, out encryptResult) != true)
                {
                    return Return.retError;
                }
                //設定
                XmlNode node = oElement.SelectSingleNode( cstrFolderPasswordXPath );
                if( node == null ) { return Return.retError; }
                node.InnerText = encryptResult;
            }


            //設定追加
            if (oNode.AppendChild(oElement) == null)
            {
                // From here on the folder is in this branch; the steps below only decide whether
                // and how a copy goes into the other branch.
                return Return.retError;
            }

            //WP独自の処理
            if (emSysMode_ == ModuleType.typeDM || emSysMode_ == ModuleType.typeTM || _blnMtCheck == true)
            {
                //600以上はレポートフォルダなのでここで処理を終える。
                if (clsObj.uiType >= uiCustomFolderMinValue)
                {
                    // In typeDM or typeTM system mode, or when _blnMtCheck is set, a folder whose
                    // type is at or above uiCustomFolderMinValue stays on this side only and no
                    // copy is made.
                    return Return.retSuccess;
                }
            }

            //有効レベルチェック
            uint uiSettingType = 999; //仮数値
            // 999 marks that no copy is made; it stays 999 whenever the parent matches none of the
            // cases below.
            FolderType emParent;

            //DM
            if (clsObj.uiParent == (uint)FolderType.Level_1
            || clsObj.uiParent == (uint)FolderType.Level_2
            || clsObj.uiParent == (uint)FolderType.Level_3
            || clsObj.uiParent == (uint)FolderType.Level_4
            || clsObj.uiParent == (uint)FolderType.Level_5
            || clsObj.uiParent == (uint)FolderType.Level_6
            || clsObj.uiParent == (uint)FolderType.Level_7)
            {
                // A parent among Level_1 to Level_7 maps to the value 100 higher in the other
                // branch, so a parent of N gives the copy N + 100.
                uiSettingType = clsObj.uiParent + 100;
            }
            //TM
            else if (clsObj.uiParent == (uint)FolderType.Level_11
            || clsObj.uiParent == (uint)FolderType.Level_12
            || clsObj.uiParent == (uint)FolderType.Level_13
            || clsObj.uiParent == (uint)FolderType.Level_14
            || clsObj.uiParent == (uint)FolderType.Level_15
            || clsObj.uiParent == (uint)FolderType.Level_16
            || clsObj.uiParent == (uint)FolderType.Level_17)
            {
                // A parent among Level_11 to Level_17 maps down by 100, the reverse of the case
                // above, so N becomes N - 100.
                uiSettingType = clsObj.uiParent - 100;
            }
            //Custom
            else if (clsObj.uiParent >= uiCustomFolderMinValue)
            {
                emParent = FolderType.None;
                // A parent at or above uiCustomFolderMinValue is itself a custom folder, so its
                // chain is followed to the level folder it hangs from; a failed lookup returns
                // retError with this side's folder already appended.
                if (!GetParentOfCustomFolder(clsObj, out emParent))
                {
                    return Return.retError;
                }

                //DM→TM
                if ((emParent >= FolderType.Level_1 && emParent <= FolderType.Level_7)
                || (emParent >= FolderType.Level_11 && emParent <= FolderType.Level_17))
                {
                    // When that root is a level folder of either branch the copy keeps the same
                    // parent number, since copied custom folders keep their type, as the clone
                    // below shows.
                    uiSettingType = clsObj.uiParent;
                }

            }

            // Only a resolved parent leads to a copy; any other parent leaves the folder on one
            // side.
            if (uiSettingType != 999)
            {
                StringBuilder pathT = new StringBuilder();

                // The ternary is reversed here and picks the branch opposite to the one written
                // above.
                pathT.AppendFormat(strFdFolderAppendXPath, uiModelType == (int)ModuleType.typeDM ? strTm : strDm);

                XmlNode idstTree = odProfileData.getXmlNode(pathT.ToString());

                if (idstTree == null)
                {
                    clsObj = null;
                    return Return.retError;
                }

                // Clone is deep, so the copy carries the encrypted password and all settings; only
                // its parent attribute and some action nodes are changed.
                XmlElement dupFolder = (XmlElement)oElement.Clone();

                dupFolder.SetAttribute("parent", uiSettingType.ToString());

                //DM-TM操作に伴うリモート設定内容変更(処理構造の違いを反映)
                if (uiModelType == (int)ModuleType.typeDM)
                {
                    //AM → TM
                    string xActionsPath = "Actions/AutoSendViaEmail";
                    string xAlActionsPath = "Actions/AlternativeAutoMail";
                    string xActionsFtpPath = "Actions/AutoSendViaFTP";
                    string xAlActionsFtpPath = "Actions/AlternativeAutoFTP";
                    string xLocalModePath = "Attribultes/LocalModePath";

                    //TMは AutoSendViaEmail nodeを持っていないので存在していれば削除
                    XmlNode activeNode = dupFolder.SelectSingleNode(xActionsPath);
                    if (activeNode != null)
                    {
                        activeNode.ParentNode.RemoveChild(activeNode);
                    }

                    // The same remove-if-present step covers the alternative mail action, both FTP
                    // actions and LocalModePath, so at most five nodes go.
                    activeNode = dupFolder.SelectSingleNode(xAlActionsPath);
                    if (activeNode != null)
                    {
                        activeNode.ParentNode.RemoveChild(activeNode);
                    }

                    activeNode = dupFolder.SelectSingleNode(xActionsFtpPath);
                    if (activeNode != null)
                    {
                        activeNode.ParentNode.RemoveChild(activeNode);
                    }

                    activeNode = dupFolder.SelectSingleNode(xAlActionsFtpPath);
                    if (activeNode != null)
                    {
                        activeNode.ParentNode.RemoveChild(activeNode);
                    }

                    activeNode = dupFolder.SelectSingleNode(xLocalModePath);
                    if (activeNode != null)
                    {
                        activeNode.ParentNode.RemoveChild(activeNode);
                    }

                    // In their place the copy gets a Notifiacation element with text 1 and empty
                    // group and fixed attributes; the copy must have an Actions child for the
                    // append below.
                    XmlElement notificationElement = odProfileData.XML.CreateElement("Notifiacation");
                    notificationElement.SetAttribute("group", string.Empty);
                    notificationElement.SetAttribute("fixed", string.Empty);
                    notificationElement.InnerText = "1";

                    activeNode = dupFolder.SelectSingleNode("Actions");

                    activeNode.AppendChild(notificationElement);

                }
                else
                {
                    //TM →　AM
                    string xNot = "Actions/Notifiacation";

                    // The reverse conversion first drops the Notifiacation element, the one the
                    // other direction adds.
                    XmlNode activeNode = dupFolder.SelectSingleNode(xNot);

                    if (activeNode != null)
                    {
                        activeNode.ParentNode.RemoveChild(activeNode);
                    }

                    //DMはここに上記４種のnodeを作って紐付けるが、中身は空でいい
                    string mailActive = "<Enabled>0</Enabled><Profile>0</Profile><To/><Cc/><Bcc/><Subject/><Body/><Prompt>0</Prompt>";

                    // mailActive and ftpActive hold disabled defaults, Enabled 0, Profile 0 and
                    // Prompt 0, and the mail form also has empty To, Cc, Bcc, Subject and Body.
                    string ftpActive = "<Enabled>0</Enabled><Profile>0</Profile><Prompt>0</Prompt>";

                    XmlElement autoSendMail = odProfileData.XML.CreateElement("AutoSendViaEmail");

                    autoSendMail.SetAttribute("group", string.Empty);
                    autoSendMail.SetAttribute("fixed", string.Empty);

                    autoSendMail.InnerXml = mailActive;

                    XmlElement alSendMail = odProfileData.XML.CreateElement("AlternativeAutoMail");

                    alSendMail.SetAttribute("group", string.Empty);
                    alSendMail.SetAttribute("fixed", string.Empty);

                    alSendMail.InnerXml = mailActive;

                    XmlElement autoSendFTp = odProfileData.XML.CreateElement("AutoSendViaFTP");

                    autoSendFTp.SetAttribute("group", string.Empty);
                    autoSendFTp.SetAttribute("fixed", string.Empty);

                    autoSendFTp.InnerXml = ftpActive;

                    XmlElement alSendFTP = odProfileData.XML.CreateElement("AlternativeAutoFTP");

                    alSendFTP.SetAttribute("group", string.Empty);
                    alSendFTP.SetAttribute("fixed", string.Empty);

                    alSendFTP.InnerXml = ftpActive;

                    //Actions node以下に保存
                    activeNode = dupFolder.SelectSingleNode("Actions");

                    // The four action elements go after any existing Actions children, in the
                    // order mail, alternative mail, FTP, alternative FTP.
                    activeNode.AppendChild(autoSendMail);

                    activeNode.AppendChild(alSendMail);

                    activeNode.AppendChild(autoSendFTp);

                    activeNode.AppendChild(alSendFTP);

                    //LocalModePath nodeはAttributesの下に紐付け
                    XmlElement lmpElement = odProfileData.XML.CreateElement("LocalModePath");

                    // An empty LocalModePath is added under Attribultes, matching the node the
                    // other direction removes; the copy must have that child.
                    activeNode = dupFolder.SelectSingleNode("Attribultes");

                    activeNode.AppendChild(lmpElement);

                }

                // If appending the copy fails, retError comes back while this side's folder stays
                // appended.
                if (idstTree.AppendChild(dupFolder) == null)
                {
                    return Return.retError;
                }

            }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// フォルダリスト設定(並べて追加UI向けの一括反映)
        /// </summary>
        /// <param name="arrFolderList">フォルダ情報配列リスト</param>
        /// <returns>ResultCode</returns>
        public Return AddCfgFdFolders(ArrayList arrFolderList)
        {
            //設定済みチェック
            if (odProfileData == null || arrFolderList == null)
            {
                // A null list is refused before anything is appended.
                return Return.retError;
            }

            //DMレポートフォルダがあれば保存(DB設定値だから違和感はない)
            ArrayList arrLeftReportFolder = null;

            // arrLeftReportFolder starts as the folders already stored and grows with each folder
            // handled below, so a custom-parent lookup in this batch sees stored folders and those
            // earlier in arrFolderList, never later ones.
            this.GetCfgFdFolderList(out arrLeftReportFolder);

            //注: ソート等されていない可能性があります。(PTUI側から渡される値)

            //引数渡しをループ
            foreach (CfgFdFolder clsObj in arrFolderList)
            {

                //メール設定値整合
                clsObj.ApplyMail();

                //FTP設定値整合
                clsObj.ApplyFTP();

                //XPath設定
                StringBuilder clsXpath = new StringBuilder();
                // Each folder goes through the same steps as AddCfgFdFolder, with the branch XPath
                // rebuilt per item.
                clsXpath.AppendFormat(strFdFolderAppendXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm);
                //設定値
                XmlNode oNode = odProfileData.getXmlNode(clsXpath.ToString());
                if (oNode == null)
                {
                    // A failure on any item returns at once, and folders handled earlier in the
                    // batch stay appended.
                    return Return.retError;
                }

                //XML作成
                XmlElement oElement = odProfileData.XML.CreateElement("Folder");
                //属性値設定
                oElement.SetAttribute("parent", clsObj.uiParent.ToString());
                oElement.SetAttribute("type", clsObj.uiType.ToString());
                //設定追加
                oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
                //Password暗号化
                if (clsObj.strPassword != null && clsObj.strPassword != string.Empty)
                {
                    //パスワード暗号化
                    Cryptogram cryptogram = new Cryptogram();
                    string encryptResult;
                    // Encryption follows the single-folder add: a failure stops the batch before
                    // this item is appended.
                    if (cryptogram.ExecEncrypt(clsObj.strPassword, out encryptResult) != true)
                    {
                        return Return.retError;
                    }
                    //設定
                    XmlNode node = oElement.SelectSingleNode(cstrFolderPasswordXPath);
                    if (node == null)
                    {
                        return Return.retError;
                    }
                    node.InnerText = encryptResult;
                }


                //設定追加
                if (oNode.AppendChild(oElement) == null)
                {
                    return Return.retError;
                }

                //WP独自の処理
                if (emSysMode_ == ModuleType.typeDM || emSysMode_ == ModuleType.typeTM || _blnMtCheck == true)
                {
                    //600以上はレポートフォルダなのでここで処理を終える。
                    if (clsObj.uiType >= uiCustomFolderMinValue)
                    {
                        // In typeDM or typeTM mode or with _blnMtCheck set, folders at or above
                        // uiCustomFolderMinValue are recorded for later parent lookups and skip
                        // the copy, and the loop moves on instead of the method ending.
                        arrLeftReportFolder.Add(clsObj);
                        continue;
                    }
                }

                //有効レベルチェック
                uint uiSettingType = 999; //仮数値
                FolderType emParent;

                //DM
                if (clsObj.uiParent == (uint)FolderType.Level_1
                || clsObj.uiParent == (uint)FolderType.Level_2
                || clsObj.uiParent == (uint)FolderType.Level_3
                || clsObj.uiParent == (uint)FolderType.Level_4
                || clsObj.uiParent == (uint)FolderType.Level_5
                || clsObj.uiParent == (uint)FolderType.Level_6
                || clsObj.uiParent == (uint)FolderType.Level_7)
                {
                    // Same +100 and -100 mapping between Level_1..Level_7 and Level_11..Level_17
                    // as in AddCfgFdFolder.
                    uiSettingType = clsObj.uiParent + 100;
                }
                //TM
                else if (clsObj.uiParent == (uint)FolderType.Level_11
                || clsObj.uiParent == (uint)FolderType.Level_12
                || clsObj.uiParent == (uint)FolderType.Level_13
                || clsObj.uiParent == (uint)FolderType.Level_14
                || clsObj.uiParent == (uint)FolderType.Level_15
                || clsObj.uiParent == (uint)FolderType.Level_16
                || clsObj.uiParent == (uint)FolderType.Level_17)
                {
                    uiSettingType = clsObj.uiParent - 100;
                }
                //Custom
                else if (clsObj.uiParent >= uiCustomFolderMinValue)
                {
                    emParent = FolderType.None;
                    // This overload resolves the parent against arrLeftReportFolder, so a custom
                    // parent added earlier in the same batch is found.
                    if (!GetParentOfCustomFolder(clsObj, arrLeftReportFolder, out emParent))
                    {
                        return Return.retError;
                    }

                    //DM→TM
                    if ((emParent >= FolderType.Level_1 && emParent <= FolderType.Level_7)
                    || (emParent >= FolderType.Level_11 && emParent <= FolderType.Level_17))
                    {
                        uiSettingType = clsObj.uiParent;
                    }

                }

                if (uiSettingType != 999)
                {
                    StringBuilder pathT = new StringBuilder();

                    pathT.AppendFormat(strFdFolderAppendXPath, uiModelType == (int)ModuleType.typeDM ? strTm : strDm);

                    XmlNode idstTree = odProfileData.getXmlNode(pathT.ToString());

                    if (idstTree == null)
                    {
                        return Return.retError;
                    }

                    // The copy is converted exactly as in AddCfgFdFolder, by node removal in one
                    // direction and default action nodes in the other.
                    XmlElement dupFolder = (XmlElement)oElement.Clone();

                    dupFolder.SetAttribute("parent", uiSettingType.ToString());

                    //DM-TM操作に伴うリモート設定内容変更(処理構造の違いを反映)
                    if (uiModelType == (int)ModuleType.typeDM)
                    {
                        //AM → TM
                        string xActionsPath = "Actions/AutoSendViaEmail";
                        string xAlActionsPath = "Actions/AlternativeAutoMail";
                        string xActionsFtpPath = "Actions/AutoSendViaFTP";
                        string xAlActionsFtpPath = "Actions/AlternativeAutoFTP";
                        string xLocalModePath = "Attribultes/LocalModePath";

                        //TMは AutoSendViaEmail nodeを持っていないので存在していれば削除
                        XmlNode activeNode = dupFolder.SelectSingleNode(xActionsPath);
                        if (activeNode != null)
                        {
                            activeNode.ParentNode.RemoveChild(activeNode);
                        }

                        activeNode = dupFolder.SelectSingleNode(xAlActionsPath);
                        if (activeNode != null)
                        {
                            activeNode.ParentNode.RemoveChild(activeNode);
                        }

                        activeNode = dupFolder.SelectSingleNode(xActionsFtpPath);
                        if (activeNode != null)
                        {
                            activeNode.ParentNode.RemoveChild(activeNode);
                        }

                        activeNode = dupFolder.SelectSingleNode(xAlActionsFtpPath);
                        if (activeNode != null)
                        {
                            activeNode.ParentNode.RemoveChild(activeNode);
                        }

                        activeNode = dupFolder.SelectSingleNode(xLocalModePath);
                        if (activeNode != null)
                        {
                            activeNode.ParentNode.RemoveChild(activeNode);
                        }

                        XmlElement notificationElement = odProfileData.XML.CreateElement("Notifiacation");
                        notificationElement.SetAttribute("group", string.Empty);
                        notificationElement.SetAttribute("fixed", string.Empty);
                        notificationElement.InnerText = "1";

                        activeNode = dupFolder.SelectSingleNode("Actions");

                        activeNode.AppendChild(notificationElement);

                    }
                    else
                    {
                        //TM →　AM
                        string xNot = "Actions/Notifiacation";

                        XmlNode activeNode = dupFolder.SelectSingleNode(xNot);

                        if (activeNode != null)
                        {
                            activeNode.ParentNode.RemoveChild(activeNode);
                        }

                        //DMはここに上記４種のnodeを作って紐付けるが、中身は空でいい
                        string mailActive = "<Enabled>0</Enabled><Profile>0</Profile><To/><Cc/><Bcc/><Subject/><Body/><Prompt>0</Prompt>";

                        string ftpActive = "<Enabled>0</Enabled><Profile>0</Profile><Prompt>0</Prompt>";

                        XmlElement autoSendMail = odProfileData.XML.CreateElement("AutoSendViaEmail");

                        autoSendMail.SetAttribute("group", string.Empty);
                        autoSendMail.SetAttribute("fixed", string.Empty);

                        autoSendMail.InnerXml = mailActive;

                        XmlElement alSendMail = odProfileData.XML.CreateElement("AlternativeAutoMail");

                        alSendMail.SetAttribute("group", string.Empty);
                        alSendMail.SetAttribute("fixed", string.Empty);

                        alSendMail.InnerXml = mailActive;

                        XmlElement autoSendFTp = odProfileData.XML.CreateElement("AutoSendViaFTP");

                        autoSendFTp.SetAttribute("group", string.Empty);
                        autoSendFTp.SetAttribute("fixed", string.Empty);

                        autoSendFTp.InnerXml = ftpActive;

                        XmlElement alSendFTP = odProfileData.XML.CreateElement("AlternativeAutoFTP");

                        alSendFTP.SetAttribute("group", string.Empty);
                        alSendFTP.SetAttribute("fixed", string.Empty);

                        alSendFTP.InnerXml = ftpActive;

                        //Actions node以下に保存
                        activeNode = dupFolder.SelectSingleNode("Actions");

                        activeNode.AppendChild(autoSendMail);

                        activeNode.AppendChild(alSendMail);

                        activeNode.AppendChild(autoSendFTp);

                        activeNode.AppendChild(alSendFTP);

                        //LocalModePath nodeはAttributesの下に紐付け
                        XmlElement lmpElement = odProfileData.XML.CreateElement("LocalModePath");

                        activeNode = dupFolder.SelectSingleNode("Attribultes");

                        activeNode.AppendChild(lmpElement);

                    }

                    // On success the item is added to arrLeftReportFolder after this block, so
                    // later items can resolve it as a parent.
                    if (idstTree.AppendChild(dupFolder) == null)
                    {
                        return Return.retError;
                    }


                }

                //DMレポート分のCfgFdFolderを配列に保存
                arrLeftReportFolder.Add(clsObj);
            }

            //End
            return Return.retSuccess;
        }

        /// <summary>
        /// Email設定(プロファイル)追加
        /// </summary>
        /// <param name="clsObj">Email詳細情報</param>
        /// <returns>ResultCode</returns>
        public Return AddCfgMfEmailProfile( CfgMfEmailProfile clsObj )
        {
            //設定済みチェック
            if( odProfileData == null ) { return Return.retError; }
            //ID被りチェック
            ArrayList arrList;
            // The current profile list is read first so that an ID in use is refused with
            // retErrParam before anything is built; a failed read returns retError.
            Return    retRet = GetCfgMfEmailProfileList( out arrList );
            if( retRet != Return.retSuccess ) { return Return.retError; }
            // Comparison is by uiProfileId only: adding ID 2 while a stored profile has ID 2 is
            // refused.
            foreach( CfgMfEmailProfile cfg in arrList )
            {
                if( cfg.uiProfileId == clsObj.uiProfileId )
                {
                    return Return.retErrParam;
                }
            }
            //XPath設定
            StringBuilder clsXpath = new StringBuilder();
            // The append XPath addresses the profile container, not a single profile, because the
            // new element becomes its last child.
            clsXpath.AppendFormat( strMfEmailProfileAppendXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm );
            //設定値
            XmlNode oNode = odProfileData.getXmlNode( clsXpath.ToString() );
            if( oNode == null ) { clsObj = null; return Return.retError; }
            //XML作成
            XmlElement oElement  = odProfileData.XML.CreateElement( STR_LTD_NAME_PROF ); // ** V03.04 **
            oElement.SetAttribute( "default", clsObj.uiProfileDefault.ToString() );
            oElement.SetAttribute( "id",      clsObj.uiProfileId.ToString() );
            // Element building and both password encryptions match SetCfgMfEmailProfile.
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //Password暗号化
            if( clsObj.strPassword != null && clsObj.strPassword != string.Empty )
            {
                //パスワード暗号化
                Cryptogram cryptogram = new Cryptogram();
                string encryptResult;
                if( cryptogram.ExecEncrypt( clsObj.strPassword, out encryptResult ) != true ) { return Return.retError; }
                //設定
                XmlNode node = oElement.SelectSingleNode( "Password" );
                if( node == null ) { return Return.retError; }
                node.InnerText = encryptResult;
            }
            //Detail/Email/Passwordの暗号化
            if(clsObj.clsDetail.strOutgoingServerPass != null && clsObj.clsDetail.strOutgoingServerPass != string.Empty)
            {
                Cryptogram cryptogram = new Cryptogram();
                string encryptResult;
                if (!cryptogram.ExecEncrypt(clsObj.clsDetail.strOutgoingServerPass, out encryptResult))
                {
                    return Return.retError;
                }
                XmlNode node = oElement.SelectSingleNode(cstrEmailDetailPasswordXPath);
                if (node == null)
                {
                    return Return.retError;
                }

                node.InnerText = encryptResult;
            }
            //設定追加
            if( oNode.AppendChild( oElement ) == null )
            {
                // A null result from AppendChild is treated as failure.
                return Return.retError;
            }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// FTP設定(プロファイル)追加
        /// </summary>
        /// <param name="clsObj">FTP詳細情報</param>
        /// <returns>ResultCode</returns>
        public Return AddCfgMfFTPProfile( CfgMfFTPProfile clsObj )
        {
            //設定済みチェック
            if( odProfileData == null ) { clsObj = null; return Return.retError; }
            //ID被りチェック
            ArrayList arrList;
            // Same duplicate-ID check as for mail profiles, run against the FTP profile list.
            Return    retRet = GetCfgMfFTPProfileList( out arrList );
            if( retRet != Return.retSuccess ) { return Return.retError; }
            foreach( CfgMfFTPProfile cfg in arrList )
            {
                if( cfg.uiProfileId == clsObj.uiProfileId )
                {
                    return Return.retErrParam;
                }
            }

            //XPath設定
            StringBuilder clsXpath = new StringBuilder();
            // This container is the one SetCfgMfFTP carries over when it replaces the FTP node.
            clsXpath.AppendFormat( strMfFTPProfileAppendXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm );
            //設定値
            XmlNode oNode = odProfileData.getXmlNode( clsXpath.ToString() );
            if( oNode == null ) { clsObj = null; return Return.retError; }
            //XML作成
            XmlElement oElement  = odProfileData.XML.CreateElement( STR_LTD_NAME_PROF ); // ** V03.04 **
            oElement.SetAttribute( "useReceive", clsObj.uiProfileUseReceive.ToString() );
            oElement.SetAttribute( "id",         clsObj.uiProfileId.ToString() );
            oElement.InnerXml = clsObj.XML.FirstChild.InnerXml;
            //Password暗号化
            if( clsObj.strPassword != null && clsObj.strPassword != string.Empty )
            {
                //パスワード暗号化
                Cryptogram cryptogram = new Cryptogram();
                string encryptResult;
                if( cryptogram.ExecEncrypt( clsObj.strPassword, out encryptResult ) != true ) { return Return.retError; }
                //設定
                XmlNode node = oElement.SelectSingleNode( "Password" );
                if( node == null ) { return Return.retError; }
                node.InnerText = encryptResult;
            }
            //設定追加
            if( oNode.AppendChild( oElement ) == null ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// フォルダリスト削除
        /// </summary>
        /// <param name="clsObj">フォルダ情報</param>
        /// <returns>ResultCode</returns>
        public Return RemoveCfgFdFolder( CfgFdFolder clsObj )
        {
            // Folders of a type below uiCustomFolderMinValue are refused with retErrParam, and
            // this check comes even before the odProfileData check.
            if (clsObj.uiType < uiCustomFolderMinValue) //id less than 600　are default control objects
            {
                return Return.retErrParam;
            }
            //設定済みチェック
            if( odProfileData == null ) { return Return.retError; }
            //XPath設定
            StringBuilder clsXpath = new StringBuilder();
            // The folder is found by its type under the current branch.
            clsXpath.AppendFormat( strFdFolderXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm, clsObj.uiType );
            //Xml削除
            bool bRet = odProfileData.removeXmlNode( clsXpath.ToString() );
            // If removal fails, retError comes back and the other branch is not touched.
            if( !bRet ) { return Return.retError; }

            //WP独自の処理
            if (emSysMode_ == ModuleType.typeDM || emSysMode_ == ModuleType.typeTM || _blnMtCheck == true)
            {
                //600以上はレポートフォルダなのでここで処理を終える。
                if (clsObj.uiType >= uiCustomFolderMinValue)
                {
                    // In typeDM or typeTM mode or with _blnMtCheck set, every folder that passed
                    // the first check returns here, so only other modes go on to remove the copy.
                    return Return.retSuccess;
                }
            }

            //有効レベルチェック
            FolderType emParent = FolderType.None;

            // emParent starts as None, and only a level folder found as root leads to removing the
            // copy.
            this.GetParentOfCustomFolder(clsObj, out emParent);

            if
            (
               ((emParent >= FolderType.Level_1 && emParent <= FolderType.Level_7)
                || (emParent >= FolderType.Level_11 && emParent <= FolderType.Level_17))
            )
            {
                //まずは削除するidと同値を探す
                StringBuilder clsTargetPath = new StringBuilder();

                // The copy is looked for by the same type under the opposite branch.
                clsTargetPath.AppendFormat(strFdFolderXPath, uiModelType == (int)ModuleType.typeDM ? strTm : strDm, clsObj.uiType);

                XmlNode targetData = odProfileData.XML.SelectSingleNode(clsTargetPath.ToString());

                // A missing copy is not an error.
                if (targetData == null)
                {
                    //対象なし
                    return Return.retSuccess;
                }

                bRet = odProfileData.removeXmlNode(clsTargetPath.ToString());
                if (!bRet)
                {
                    return Return.retError;
                }
            }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// Email設定(プロファイル)削除
        /// </summary>
        /// <param name="uiId">プロファイルID</param>
        /// <returns>ResultCode</returns>
        public Return RemoveCfgMfEmailProfile( uint uiId )
        {
            //設定済みチェック
            if( odProfileData == null ) { return Return.retError; }
            //範囲外チェック
            if( uiId < (int)MailProfileID.MIN_ID || uiId > (int)MailProfileID.MAX_ID ) { return Return.retErrParam; }
            //XPath設定
            StringBuilder clsXpath = new StringBuilder();
            // IDs outside the MailProfileID bounds were refused above; an ID in range addresses
            // one profile under the current branch.
            clsXpath.AppendFormat( strMfEmailProfileXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm, uiId );
            //存在チェック
            XmlNode oTarget = odProfileData.getXmlNode( clsXpath.ToString() );
            // An absent profile is a parameter error, retErrParam, kept apart from the retError of
            // a failed removal.
            if( oTarget == null ) { return Return.retErrParam; }
            //Xml削除
            bool bRet = odProfileData.removeXmlNode( clsXpath.ToString() );
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }


        /// <summary>
        /// FTP設定(プロファイル)削除
        /// </summary>
        /// <param name="uiId">プロファイルID</param>
        /// <returns>ResultCode</returns>
        public Return RemoveCfgMfFTPProfile( uint uiId )
        {
            //設定済みチェック
            if( odProfileData == null ) { return Return.retError; }
            //範囲外チェック
            if( uiId < (int)MailProfileID.MIN_ID || uiId > (int)MailProfileID.MAX_ID ) { return Return.retErrParam; }
            //XPath設定
            StringBuilder clsXpath = new StringBuilder();
            // The FTP profile ID was checked against the same MailProfileID bounds as mail
            // profiles.
            clsXpath.AppendFormat( strMfFTPProfileXPath, uiModelType == (int)ModuleType.typeDM ? strDm : strTm, uiId  );
            //存在チェック
            XmlNode oTarget = odProfileData.getXmlNode( clsXpath.ToString() );
            // As for mail profiles, an unknown ID gives retErrParam and nothing is removed.
            if( oTarget == null ) { return Return.retErrParam; }
            //Xml削除
            bool bRet = odProfileData.removeXmlNode( clsXpath.ToString() );
            if( !bRet ) { return Return.retError; }

            //End
            return Return.retSuccess;
        }

    }
}
