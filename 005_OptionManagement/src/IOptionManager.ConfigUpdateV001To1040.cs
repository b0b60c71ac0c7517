using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using OptionXML;           // Option XMLを使用する。
using System.Diagnostics;

namespace OptionManagement
{
	#region メインクラス
	/// <summary>
	/// オプション情報の設定や取得を行う。
	/// </summary>
	public partial class IOptionManager
	{
        /// <summary>
        /// sSender属性、uiSenderType属性の値をRoutingRuleノードの子のMailFTPInfoノード、Receiverノードの子のMailFTPInfoノードに設定する。
        /// </summary>
        /// <param name="xRuleNode">RoutingRuleノード</param>
        /// <param name="uiSenderType">sSender属性とuiSenderType属性の値</param>
        /// <returns>Return型列挙</returns>
        private Return SetSenderAttrToMailFtpInfo(XmlNode xRuleNode, uint uiSenderType)
        {
            // emRet gates every later step: once one read or write fails, all following reads and
            // writes are skipped and that failure is what the method returns.
            Return emRet = Return.retSuccess;
            string sName = string.Empty;
            string sAddrMail = string.Empty;
            string sNotesId = string.Empty;
            string sNotesAddr = string.Empty;
            string sAddrType = string.Empty;
            string sProfile = string.Empty;
            string sProfileType = string.Empty;
            // A null rule node yields retError without reading or writing anything.
            if (xRuleNode != null)
            {
                // All seven sender values are read before any write. A missing attribute leaves
                // the later locals empty and blocks every write below, but the switch still runs,
                // so an unknown type is still mapped to retError.
                if (emRet.Equals(Return.retSuccess))
                { emRet = GetAttribute(xRuleNode, XPATH_SENDER_ATTR_NAME, out sName); }
                if (emRet.Equals(Return.retSuccess))
                { emRet = GetAttribute(xRuleNode, XPATH_SENDER_ATTR_EMAIL_ADDR, out sAddrMail); }
                if (emRet.Equals(Return.retSuccess))
                { emRet = GetAttribute(xRuleNode, XPATH_SENDER_ATTR_NOTES_ID, out sNotesId); }
                if (emRet.Equals(Return.retSuccess))
                { emRet = GetAttribute(xRuleNode, XPATH_SENDER_ATTR_NOTES_ADDR_BOOK, out sNotesAddr); }
                if (emRet.Equals(Return.retSuccess))
                { emRet = GetAttribute(xRuleNode, XPATH_SENDER_ATTR_ADDR_TYPE, out sAddrType); }
                if (emRet.Equals(Return.retSuccess))
                { emRet = GetAttribute(xRuleNode, XPATH_SENDER_ATTR_PROFILE, out sProfile); }
                if (emRet.Equals(Return.retSuccess))
                { emRet = GetAttribute(xRuleNode, XPATH_SENDER_ATTR_PROFILE_TYPE, out sProfileType); }
                
                // The sender type picks the target: 1 fills the mail info attributes, 2 fills the
                // FTP info attributes, and any other value gives retError even when every read
                // succeeded.
                switch (uiSenderType)
                {
                    case 1:
                        if (emRet.Equals(Return.retSuccess))
                        { emRet = SetAttribute(xRuleNode, XPATH_MAIL_ATTR_NAME, sName); }
                        if (emRet.Equals(Return.retSuccess))
                        { emRet = SetAttribute(xRuleNode, XPATH_MAIL_ATTR_EMAIL_ADDR, sAddrMail); }
                        if (emRet.Equals(Return.retSuccess))
                        { emRet = SetAttribute(xRuleNode, XPATH_MAIL_ATTR_ENTRY_ID, string.Empty); }
                        if (emRet.Equals(Return.retSuccess))
                        { emRet = SetAttribute(xRuleNode, XPATH_MAIL_ATTR_NOTES_ID, sNotesId); }
                        if (emRet.Equals(Return.retSuccess))
                        { emRet = SetAttribute(xRuleNode, XPATH_MAIL_ATTR_NOTES_ADDR_BOOK, sNotesAddr); }
                        if (emRet.Equals(Return.retSuccess))
                        { emRet = SetAttribute(xRuleNode, XPATH_MAIL_ATTR_PROF, sProfile); }
                        break;
                    case 2:
                        if (emRet.Equals(Return.retSuccess))
                        { emRet = SetAttribute(xRuleNode, XPATH_FTP_ATTR_NAME, sName); }
                        // The sender attributes carry no FTP address, so the FTP address is
                        // written as empty and only name and profile are carried over.
                        if (emRet.Equals(Return.retSuccess))
                        { emRet = SetAttribute(xRuleNode, XPATH_FTP_ATTR_ADDR, string.Empty); }
                        if (emRet.Equals(Return.retSuccess))
                        { emRet = SetAttribute(xRuleNode, XPATH_FTP_ATTR_PROF, sProfile); }
                        break;
                    default:
                        emRet = Return.retError;
                        break;
                }
            }
            else
            { emRet = Return.retError; }
            return emRet;
        }

        /// <summary>
        /// 与えられたXMLノードから与えられた属性に対応する値を取得する。
        /// </summary>
        /// <param name="xRootNode">ルートノード</param>
        /// <param name="sAttrXPath">属性へのXPATH名</param>
        /// <param name="sAttribute">属性値</param>
        /// <returns>Return型列挙</returns>
        private Return GetAttribute(XmlNode xRootNode, string sAttrXPath, out string sAttribute)
        {
            // The out value is always assigned, as an empty string when no node matches, so
            // callers can use it unconditionally even after a failure.
            Return emRet = Return.retSuccess;
            string sTmp = string.Empty;

            // The XPath is evaluated relative to xRootNode. Only the first match is used and later
            // matches are ignored.
            if((xRootNode != null)
                && (0 < xRootNode.SelectNodes(sAttrXPath).Count))
            {
                // For an attribute node, Value is its text. If the XPath selected an element
                // instead, XmlElement.Value is null, and that null is returned together with
                // retSuccess.
                sTmp = xRootNode.SelectNodes(sAttrXPath).Item(0).Value;
                emRet = Return.retSuccess;
            }
            else
            { emRet = Return.retError; }
            
            sAttribute = sTmp;

            return emRet;
        }

        /// <summary>
        /// RootノードにSenderノードの属性と呼び出し元から与えられた属性値を設定する。
        /// </summary>
        /// <param name="xRootNode">ルートノード</param>
        /// <param name="sAttrXPath">属性へのXPATH名</param>
        /// <param name="sAttribute">属性値</param>
        /// <returns>Return型列挙</returns>
        private Return SetAttribute(XmlNode xRootNode, string sAttrXPath, string sAttribute)
        {
            Return emRet = Return.retSuccess;
            // Nothing is created here. When the XPath matches no node the call returns retError,
            // and when it matches several, only the first one is changed.
            if ((xRootNode != null)
                && (0 < xRootNode.SelectNodes(sAttrXPath).Count))
            {
                // Assigning Value works on attribute and text nodes. On an element,
                // XmlElement.Value throws InvalidOperationException.
                xRootNode.SelectNodes(sAttrXPath).Item(0).Value = sAttribute;
                emRet = Return.retSuccess;
            }
            else
            { emRet = Return.retError; }
            return emRet;
        }

        /// <summary>
        /// 与えられたノードから取得したノードを基に新しいMailFtpInfo Nodeを作成し、ファイルに保存する。
        /// </summary>
        /// <param name="xRuleNode">RoutingRuleノード</param>
        /// <param name="uiSendType">送信方式</param>
        /// <param name="odProfile">プロファイル情報</param>
        /// <returns>Return型列挙</returns>
        private Return FillMailFtpList(XmlNode xRuleNode, uint uiSendType, ref OdProfileData odProfile)
        {
            Return emRet = Return.retSuccess;
            // The receiver nodes are selected from the rule, and each receiver's values are copied
            // into every node of the destination list chosen for it below.
            XmlNodeList xRecievers = xRuleNode.SelectNodes(XPATH_RECEIVER_LIST_SENDER);
            string sTmp = string.Empty;
            uint uiTmp = 0;
            string sName = string.Empty;
            string sAddrMail = string.Empty;
            string sEntryId = string.Empty;
            string sNotesId = string.Empty;
            string sNotesAddr = string.Empty;
            string sAddrType = string.Empty;
            string sAddrNotes = string.Empty;
            string sProf = string.Empty;
            uint uiProf = 0;
            uint uiProfFtp = 0;

            XmlNodeList xSenderList = null;

            if (xRecievers != null)
            {
                // With no receivers the loop body never runs and retSuccess is returned.
                foreach (XmlNode xRecNodeIndex in xRecievers)
                {
                    // A failure on the previous receiver stops the walk, and that retError is
                    // returned unchanged.
                    if (emRet == Return.retError)
                        break;
                    // The caller passes the rule's sender-type value here: 1 handles mail
                    // receivers and 2 handles FTP receivers.
                    switch (uiSendType)
                    {
                        case 1:
                            emRet = GetAttribute(xRecNodeIndex, STR_ATTR_ADDR_TYPE, out sTmp);
                            if (emRet.Equals(Return.retSuccess))
                            {
                                // Text that is not a number parses to 0.
                                UInt32.TryParse(sTmp, out uiTmp);

                                // The receiver's address type selects the destination list. For
                                // example, a receiver whose type attribute is "2" is copied into
                                // every node selected by the CC list XPath.
                                switch (uiTmp)
                                {
                                    case 1:    //To
                                        xSenderList = xRuleNode.SelectNodes(XPATH_MAIL_RECEIVER_TOLIST);
                                        break;
                                    case 2:    //CC
                                        xSenderList = xRuleNode.SelectNodes(XPATH_MAIL_RECEIVER_CCLIST);
                                        break;
                                    case 3:    //BCC
                                        xSenderList = xRuleNode.SelectNodes(XPATH_MAIL_RECEIVER_BCCLIST);
                                        break;
                                    default:
                                        xSenderList = null;
                                        break;
                                }
                            
                                // Reads stop at the first missing attribute. Values read before it
                                // stay in the locals, and the failure ends the whole method at the
                                // next receiver.
                                if (emRet.Equals(Return.retSuccess))
                                { emRet = GetAttribute(xRecNodeIndex, STR_ATTR_NAME, out sName); }
                                if (emRet.Equals(Return.retSuccess))
                                { emRet = GetAttribute(xRecNodeIndex, STR_ATTR_EMAIL_ADDR, out sAddrMail); }
                                if (emRet.Equals(Return.retSuccess))
                                { emRet = GetAttribute(xRecNodeIndex, STR_ATTR_NOTESID, out sNotesId); }
                                if (emRet.Equals(Return.retSuccess))
                                { emRet = GetAttribute(xRecNodeIndex, STR_ATTR_NOTES_ADDR_BOOK, out sNotesAddr); }
                                if (emRet.Equals(Return.retSuccess)) 
                                { emRet = GetAttribute(xRecNodeIndex, STR_ATTR_PROF, out sProf); } 
                            }
                            break;
                        case 2:
                            // All FTP receivers go to the single FTP list, and only name and
                            // profile are read from them.
                            xSenderList = xRuleNode.SelectNodes(XPATH_FTP_RECEIVER_FTPLIST);
                            if (emRet.Equals(Return.retSuccess))
                            { emRet = GetAttribute(xRecNodeIndex, STR_ATTR_NAME, out sName); }
                            if (emRet.Equals(Return.retSuccess))
                            { emRet = GetAttribute(xRecNodeIndex, STR_ATTR_PROF, out sProf); }
                            break;
                    }

                    //RuleのそれぞれのSenderを基に、新規MailFtpNodeを生成する。
                    if (emRet.Equals(Return.retSuccess) && xSenderList != null)
                    foreach (XmlNode xSenderNode in xSenderList)
                    {
                        if (uiSendType == 1) //MailInfoにカットペーストする
                        {
                            CfgWfMailAddressInfo MailAddress = new CfgWfMailAddressInfo();
                            MailAddress.strName = sName;
                            MailAddress.strEmailAddress = sAddrMail;
                            MailAddress.strEntryId = sEntryId;
                            MailAddress.strNotesId = sNotesId;
                            MailAddress.strNotesAddressBook = sNotesAddr;
                            MailAddress.strType = sAddrType;
                            // The profile number is parsed from attribute text: "7" gives 7, while
                            // empty or non-numeric text gives 0.
                            UInt32.TryParse(sProf, out uiProf);
                            MailAddress.uiProfile = uiProf;
                            emRet = CreateMailFtpInfo(xSenderNode, MailAddress, true, ref odProfile);
                        }
                        else if (uiSendType == 2) //FTPInfoにカットペーストする
                        {
                            CfgWfFTPInfo FtpM = new CfgWfFTPInfo();
                            FtpM.strName = sName;
                            FtpM.strAddress = sAddrNotes;
                            UInt32.TryParse(sProf, out uiProfFtp);
                            FtpM.uiProfile = uiProfFtp;
                            emRet = CreateMailFtpInfo(xSenderNode, FtpM, true, ref odProfile);
                        }

                        // A failed creation stops this receiver's destination list, and the check
                        // at the top of the outer loop then stops the remaining receivers.
                        if (emRet == Return.retError)
                            break;
                    }
                }
            }
            else
            { emRet = Return.retError; }
            return emRet;
        }

        /// <summary>
        /// 与えられたルーティングルールノードからMail/FTP情報ノードを取得または作成する。
        /// </summary>
        /// <param name="xRuleNode">RoutingRuleノード</param>
        /// <param name="odProfile">プロファイル情報</param>
        /// <returns>Return型列挙</returns>
        private Return GetOrCreateUnderRoutingRuleNode(XmlNode xRuleNode, ref OdProfileData odProfile)
        {
            // A null rule node returns retSuccess without changing anything.
            Return emRet = Return.retSuccess;
            if (xRuleNode != null)
            {
                // All four lists are selected before anything is created, so each check below
                // reflects the rule as it was on entry.
                XmlNodeList xLtdMail = xRuleNode.SelectNodes(STR_LTD_NAME_EMAIL);
                XmlNodeList xLtdFtp = xRuleNode.SelectNodes(STR_LTD_NAME_FTP);
                XmlNodeList xLtdRecMail = xRuleNode.SelectNodes(STR_LTD_NAME_MAIL_RECV);
                XmlNodeList xLtdRecFtp = xRuleNode.SelectNodes(STR_LTD_NAME_FTP_RECV);

                // Each missing piece is created with empty strings and profile 0, passing false to
                // CreateMailFtpInfo. A piece that already exists is left as it is, so calling this
                // again on the same rule adds nothing.
                if (0 == xLtdMail.Count && emRet.Equals(Return.retSuccess))
                {
                    CfgWfMailAddressInfo clsMailAddress = new CfgWfMailAddressInfo();
                    clsMailAddress.strEmailAddress = string.Empty;
                    clsMailAddress.strEntryId = string.Empty;
                    clsMailAddress.strName = string.Empty;
                    clsMailAddress.strNotesAddressBook = string.Empty;
                    clsMailAddress.strNotesId = string.Empty;
                    clsMailAddress.strType = string.Empty;
                    clsMailAddress.uiProfile = 0;
                    emRet = CreateMailFtpInfo(xRuleNode, clsMailAddress, false, ref odProfile);
                }

                if (0 == xLtdFtp.Count && emRet.Equals(Return.retSuccess))
                {
                    CfgWfFTPInfo clsFtpInfo = new CfgWfFTPInfo();
                    clsFtpInfo.strAddress = string.Empty;
                    clsFtpInfo.strName = string.Empty;
                    clsFtpInfo.uiProfile = 0;
                    emRet = CreateMailFtpInfo(xRuleNode, clsFtpInfo, false, ref odProfile);
                }

                // The mail receiver and then the FTP receiver are created only while every earlier
                // step has succeeded. The first failure is returned as it stands.
                if (0 == xLtdRecMail.Count && emRet.Equals(Return.retSuccess))
                {
                    emRet = CreateReceiver(xRuleNode, XPATH_MAIL_RECEIVER, ref odProfile);
                }
                if (0 == xLtdRecFtp.Count && emRet.Equals(Return.retSuccess))
                {
                    emRet = CreateReceiver(xRuleNode, XPATH_FTP_RECEIVER, ref odProfile);
                }
            }
            return emRet;
        }

        /// <summary>
        /// 属性ファイルから指定したフォルダの属性を取得する。
        /// </summary>
        /// <param name="clsFolder">フォルダ情報</param>
        /// <returns>
        /// true:正常終了
        /// false:異常終了
        /// </returns>
        protected bool GetFolderAttribute(ref CfgFdFolder clsFolder)
        {
            // 属性ファイルからフォルダの属性を取得し、clsFolderに設定する。

            // 対象フォルダのパスが無ければ処理不要。
            if( string.IsNullOrEmpty(clsFolder.strPath) )
            {
                // With no stored path, the folder's encryption and ownership values are left as
                // they were.
                return( true );
            }

            // パスをフルパスに変換する。
            string  strDmFolderTmp;
            // When A2D fails, the stored path is used as it stands to locate the attribute file.
            if( !A2D( clsFolder.strPath, out strDmFolderTmp ) )
            {
                strDmFolderTmp = clsFolder.strPath;
            }

            // 属性ファイルのフルパスを作る。
            string  strFullPath = Path.Combine( strDmFolderTmp, cstrFolderAttriFile );  

            // 属性ファイルの存在チェック
            if( !File.Exists( strFullPath ) )
            {
                // 属性ファイルは必ず在るものではない。
                return( true );
            }

            // 属性ファイルの読込み
            XmlDocument doc;
            // A file that exists but cannot be loaded is the only case that returns false. The
            // folder's flags are then left unchanged.
            OptionXml ox = new OptionXml( strFullPath );
            if( !ox.FileLoad(out doc) )
            {
                return( false );
            }

            // 暗号化属性のチェック
            XmlNode node = doc.SelectSingleNode( cstrEncryptionXPath );
            // Only the presence of a matching node counts, not its content: any match gives 1 and
            // no match gives 0.
            if( node != null )
            {
                clsFolder.uiEncryption = 1;
            }
            else
            {
                clsFolder.uiEncryption = 0;
            }

            // 所有権属性のチェック
            node = doc.SelectSingleNode( cstrOwnershipXPath );
            // Ownership follows the same presence rule and is set independently of the encryption
            // result.
            if( node != null )
            {
                clsFolder.uiOwnership = 1;
            }
            else
            {
                clsFolder.uiOwnership= 0;
            }
            return( true );
        }

        /// <summary>
        /// Splits the semicolon-separated address text found at strSourceXPath into one
        /// mail-address element per entry. The elements are appended under strDestinationXPath, and
        /// each one takes its profile number from the text at strEMailProfileXPath. A missing path,
        /// a missing node or empty source text returns without any change, and no result is
        /// reported.
        /// </summary>
        internal void ConvertPreferenceMailAddressInfo(string strSourceXPath, string strDestinationXPath, string strEMailProfileXPath)
        {
            // 引数チェック
            if (null == strSourceXPath || string.Empty == strSourceXPath ||
                null == strDestinationXPath || string.Empty == strDestinationXPath)
                return;

            // プロファイル情報の有無チェック
            if (null == odAppliData)
                return;

            // 変換元データノードを取得
            XmlNode srcNode = odAppliData.getXmlNode(strSourceXPath);
            // Every node is checked before the loop, so either all entries are appended or none
            // are.
            if (null == srcNode)
                return;
            
            // 変換先データノードを取得
            XmlNode destNode = odAppliData.getXmlNode(strDestinationXPath);
            if (null == destNode)
                return;

            // EMailProfileノードを取得
            XmlNode emailProfileNode = odAppliData.getXmlNode(strEMailProfileXPath);
            if (null == emailProfileNode)
                return;

            // 変換元のソースチェック
            string srcText = srcNode.InnerText;
            if (null == srcText || string.Empty == srcText)
                return;

            // 宛先を1件ずつ取得
            string s = srcText;
            // Empty entries are kept. For example, "a(x);" splits into two entries, and the empty
            // second one still produces an element with empty name and address.
            string[] strAddressArray = s.Split(';');
            foreach (string strAddress in strAddressArray)
            {
                // strUsrMailAddressInfoXPath is used as an element name, so it must be a valid XML
                // name; a value containing "/" makes CreateElement throw.
                XmlElement elem = odAppliData.XML.CreateElement(strUsrMailAddressInfoXPath);

                // 名前とメールアドレスを分離して取得
                int iFirst = strAddress.LastIndexOf("(");
                // LastIndexOf is used for both brackets, so the last pair wins. For example,
                // "a(b)(c)" gives the address "c" and the name "a(b)".
                int iLast = strAddress.LastIndexOf(")");
                string strMailAddress = string.Empty;
                string strName = string.Empty;
                // Without both brackets, or with ")" before "(", the whole entry becomes the
                // address and the name stays empty.
                if (iFirst == -1 || iLast == -1 || iFirst > iLast)
                {
                    strMailAddress = strAddress;
                }
                else
                {
                    // The address is the text between the brackets and the name is everything
                    // before "(", with no trimming. For example, "Sales (x)" gives the address "x"
                    // and the name "Sales " with its trailing space.
                    strMailAddress = strAddress.Substring(iFirst + 1, iLast - iFirst - 1);
                    strName = strAddress.Substring(0, iFirst);
                }
                
                elem.SetAttribute("name", strName);
                elem.SetAttribute(strUsrEMailAddressXPath, strMailAddress);

                // Fields the old text format never held are still written, as empty attributes, so
                // every attribute exists on the new element.
                elem.SetAttribute(strUsrEntryIdXPath, string.Empty);
                elem.SetAttribute(strUsrNotesIdXPath, string.Empty);
                elem.SetAttribute(strUsrNotesAddressBookXPath, string.Empty);
                elem.SetAttribute("type", string.Empty);

                // eMail/Usrの設定値からプロファイル番号を取得
                elem.SetAttribute("profile", emailProfileNode.InnerText);
                
                // Elements are appended in source order after any children the destination already
                // has. Running the conversion twice therefore adds the entries twice.
                destNode.AppendChild(elem);
            }
        }

        /// <summary>
        /// Turns the FTP profile number stored at strSourceXPath into one FTP info element, with
        /// empty name and address, under strDestinationXPath.
        /// </summary>
        internal void ConvertPreferenceFTPProfileInfo(string strSourceXPath, string strDestinationXPath)
        {
            // 引数チェック
            if (null == strSourceXPath || string.Empty == strSourceXPath ||
                null == strDestinationXPath || string.Empty == strDestinationXPath)
                return;

            // プロファイル情報の有無チェック
            if (null == odAppliData)
                return;

            // 変換元データノードを取得
            XmlNode srcNode = odAppliData.getXmlNode(strSourceXPath);

            // 変換先データノードを取得
            XmlNode destNode = odAppliData.getXmlNode(strDestinationXPath);

            // ノードのチェック。どちらかのノードがなければ処理を行わない
            if (null == srcNode || null == destNode)
                return;

            // プロファイル番号が0なら設定しない
            uint number = 0;
            // Empty, negative or non-numeric text fails TryParse and leaves 0, which is treated
            // like an explicit 0: nothing is appended.
            UInt32.TryParse(srcNode.InnerText, out number);
            if (0 == number)
                return;
            XmlElement elem = odAppliData.XML.CreateElement(strUsrFTPInfoXPath);
            elem.SetAttribute("name", string.Empty);
            elem.SetAttribute("address", string.Empty);
            // The number is written back in canonical form, so source text "03" becomes "3".
            elem.SetAttribute("profile", number.ToString());
            destNode.AppendChild(elem);
        }

		/// <summary>
		/// カスタムフォルダの最上位親フォルダを探します。
		/// </summary>
		/// <param name="clsObj">対象フォルダ情報</param>
		/// <param name="emParentFolder">現在のフォルダの親フォルダ</param>
		/// <returns>
		/// true  : 正常終了
		/// false : 異常終了
		/// </returns>
		/// <remarks>
		/// 親フォルダを辿った結果、上位フォルダが見つからない場合でも正常終了とみなします。
		/// </remarks>
		protected bool GetParentOfCustomFolder(CfgFdFolder clsObj, out FolderType emParentFolder)
		{
			// 出力値の初期化
			emParentFolder = FolderType.None;

			// 上位フォルダがシステムフォルダか判定し、システムフォルダでなければカスタムフォルダ一覧情報取得
			if (clsObj.uiParent < uiCustomFolderMinValue)
			{
				// Parent values below uiCustomFolderMinValue are system folder types and are cast
				// straight to FolderType. A folder directly under a system folder needs no list
				// lookup.
				emParentFolder = (FolderType)clsObj.uiParent;
				return true;
			}

			// カスタムフォルダ一覧情報を取得
			ArrayList arrCustomFolderList;
			// Failing to read the custom folder list is the only case that returns false.
			if (GetCfgFdCustomFolderList(out arrCustomFolderList) != Return.retSuccess)
			{
				// カスタムフォルダ一覧情報が取得できない場合、異常終了とみなします。
				return false;
			}

			// 親フォルダ情報を設定
			uint uiParent = clsObj.uiParent;

			// 親フォルダがシステムフォルダかを調べ、
			// システムフォルダならば終了
			// システムフォルダでなければ、さらに親フォルダを調べる
			for (int i = 0; i < arrCustomFolderList.Count; i++)
			{
				// 一致したかどうか
				bool bEqual = false;

				// Entries are matched on uiType against the parent currently being looked for.
				CfgFdFolder clsObj2= (CfgFdFolder)arrCustomFolderList[i];
				// Worked example, taking uiCustomFolderMinValue as 100: a folder with parent 120,
				// and list entries 120→110 and 110→3. The search moves from 120 to 110, restarts
				// the scan, then finds entry 110, whose parent 3 is returned as the FolderType.
				if (uiParent == clsObj2.uiType)
				{
					// 一致した
					bEqual = true;
				}
				// On a match the search either ends or restarts from the first entry with the new
				// parent. Each level up can therefore cost a full rescan of the list.
				if (!bEqual)
				{
					// not 一致 ⇒ コレクション内の次の要素を調べる
					continue;
				}
				else
				{
					// カスタムフォルダであるかを調べ、
					// システムフォルダならば処理終了
					// そうでなければ2界層上のフォルダを試験
					if (clsObj2.uiParent < uiCustomFolderMinValue)
					{
						// 親フォルダはシステムフォルダ ⇒ 正常終了（フォルダ情報を返却）
						emParentFolder = (FolderType)clsObj2.uiParent;
						return true;
					}

					// 親フォルダ情報を一つ上の界層に変更
					uiParent = clsObj2.uiParent;

					// 親フォルダがシステムフォルダかを調べるため、コレクションの先頭から探しなおす
					// (ループ末尾の加算で先頭の要素から調べる)
					i = -1;
				}
			}
			// Running out of entries without reaching a system parent still returns true, with
			// emParentFolder left as FolderType.None.
			return true;
		}

		/// <summary>
		/// カスタムフォルダの最上位親フォルダを探します。
		/// </summary>
		/// <param name="clsObj">対象フォルダ情報</param>
		/// <param name="arrFolderList">フォルダ一覧</param>
		/// <param name="emParentFolder">現在のフォルダの親フォルダ</param>
		/// <returns>
		/// true  : 正常終了
		/// false : 異常終了
		/// </returns>
		/// <remarks>
		/// 親フォルダを辿った結果、上位フォルダが見つからない場合でも正常終了とみなします。
		/// 処理時間短縮のためフォルダ一覧を受け取るように改造。
		/// </remarks>
		protected bool GetParentOfCustomFolder(CfgFdFolder clsObj, ArrayList arrFolderList, out FolderType emParentFolder)
		{
			// 出力値の初期化
			emParentFolder = FolderType.None;

			// 上位フォルダがシステムフォルダか判定し、システムフォルダでなければカスタムフォルダ一覧を調べる
			if (clsObj.uiParent < uiCustomFolderMinValue)
			{
				// Same shortcut as the other overload: a system-folder parent is returned without
				// looking at the list.
				emParentFolder = (FolderType)clsObj.uiParent;
				return true;
			}

			// 親フォルダ情報を設定
			uint uiTargetFolderType = clsObj.uiParent;

			// create Folder Parent List
			List<uint> folderTypeList = new List<uint>(arrFolderList.Count);
			// The two lists hold each folder's type and parent at the same index, so the position
			// IndexOf finds in the type list also gives the parent.
			List<uint> folderParentList = new List<uint>(arrFolderList.Count);
			// Every item in arrFolderList must be a CfgFdFolder; the foreach cast throws on
			// anything else.
			foreach (CfgFdFolder folder in arrFolderList)
			{
				folderTypeList.Add(folder.uiType);
				folderParentList.Add(folder.uiParent);
			}

			// 親フォルダがシステムフォルダかを調べ、
			// システムフォルダならば終了
			// システムフォルダでなければ、さらに親フォルダを調べる
			bool continueFlg = true;
			uint searchCount = 0;
			uint parnetType = 0;
			int index;

			// Each pass climbs one level. It finds the entry for the current type, then either
			// returns that entry's system parent or continues with the parent as the new target.
			while (continueFlg)
			{
				searchCount++;
				// IndexOf returns the first entry with that type, so duplicate types resolve to
				// the earliest one in the list.
				index = folderTypeList.IndexOf(uiTargetFolderType);

				// In this overload a type missing from the list returns false, with emParentFolder
				// still None.
				if (index != -1)
				{
					parnetType = folderParentList[index];

					if (parnetType < uiCustomFolderMinValue)
					{
						// 親フォルダはシステムフォルダ ⇒ 正常終了（フォルダ情報を返却）
						emParentFolder = (FolderType)parnetType;
						continueFlg = false;
					}
					else
					{
						// 親フォルダ情報を一つ上の界層に変更
						uiTargetFolderType = parnetType;
					}
				}
				else
				{
					// not find index. break.
					return false;
				}
			}

			return true;
		}

		#region アップデートファイル用メソッド

		/// <summary>
		/// 設定ファイルのアップデート(0.0.1)
		/// 対象ファイル：作業者別設定ファイル(ProfileFile)
		/// </summary>
		/// <param name="profileVersion">アップデートするプロファイルバージョン</param>
		/// <param name="odProfile">更新対象のプロファイルファイル情報</param>
		/// <param name="odDefault">アプリケーション既定値ファイル情報</param>
		/// <returns>Return型列挙</returns>
		protected Return UpdateConfigFile_0_0_1(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
		{
			// Only null documents are rejected up front. After this point, only a null from
			// AppendChild keeps the method from writing the new version.
			if (odDefault == null || odProfile == null)
			{
				return Return.retError;
			}

			// Exceptions inside this block are swallowed after a debug line, so a copy that throws
			// still lets the version be raised below.
			try
			{
				//--------------------------------------------------
				//WorkingDataView ログ

				// 検収、点検、再生側毎にアップデート処理
				for (int nMode = 0; nMode < 2; nMode++)
				{
					// 検針/点検ノードと再生ノードで処理を分割
					// 共通で低水準ノード名が存在するので、
					// 高水準に追加対象ノードがあるかどうかで判定する。
					string sMode = (nMode == 0) ? strDm : strTm;
					// strWfLoggingXPath takes the mode prefix. The loop runs once with strDm and
					// once with strTm.
					string targetProfileFileName = string.Format(strWfLoggingXPath, sMode);

					// 追加対象ノードがプロファイルファイルに存在するかどうか
					XmlNode node = odDefault.getXmlNode(targetProfileFileName);
					// A node is copied only when the defaults have it and the profile lacks it, so
					// running the step again adds nothing.
					if (node != null && odProfile.getXmlNode(targetProfileFileName) == null)
					{
						// 追加ノード対象ファイル(Defaultfile)で見つかったファイル名(targetProfileFileName)
						// をベースに追加先親ノード名(高水準ノード名)を抜き出す。
						string parentPath = string.Format("/Profile/{0}/Workflow", sMode);
						// When the profile has no Workflow node for that mode, the copy is skipped
						// without reporting an error.
						XmlNode parentNode = odProfile.getXmlNode(parentPath);
						if (parentNode != null)
						{
							// 追加ノードを生成
							XmlElement addNode = odProfile.XML.CreateElement(node.Name);

							// 属性情報を設定
							for (int i = 0; i < node.Attributes.Count; i++)
							{
								addNode.SetAttribute(node.Attributes[i].Name, node.Attributes[i].Value);
							}
							// 子要素情報を設定
							addNode.InnerXml = node.InnerXml;
								
							// ノードに追加
							if (parentNode.AppendChild(addNode) == null)
							{
								// A null from AppendChild returns retError before the version is
								// written, so the profile keeps its old version string.
								return Return.retError;
							}
						}
					}
				}

				//--------------------------------------------------
				//ReviewSoundFollowCue

				// 追加対象ノードのフルパス
				string targetProfileFileName2 = "/Profile/AuthorInformation/Device/DeviceList/Device[@name='DS-5000/5000iD']/ElementList/Element[@type='101'][@id='1']";
				// The node is looked up at this child path in both files, and the element path in
				// front of it is used as the parent in the profile.
				string targetNodePath = targetProfileFileName2 + "/CueReviewSound";
				
				// 追加対象ノードがプロファイルファイルに存在するかどうか
				XmlNode node2 = odDefault.getXmlNode(targetNodePath);
				if (node2 != null && odProfile.getXmlNode(targetNodePath) == null)
				{
					// 追加ノード対象ファイル(Defaultfile)で見つかったファイル名(targetProfileFileName)
					// をベースに追加先親ノード名(高水準ノード名)を抜き出す。
					XmlNode parentNode = odProfile.getXmlNode(targetProfileFileName2);
					if (parentNode != null)
					{
						// 追加ノードを生成
						XmlElement addNode = odProfile.XML.CreateElement(node2.Name);

						// 属性情報を設定
						for (int i = 0; i < node2.Attributes.Count; i++)
						{
							addNode.SetAttribute(node2.Attributes[i].Name, node2.Attributes[i].Value);
						}
						// 子要素情報を設定
						addNode.InnerXml = node2.InnerXml;
						
						// ノードに追加
						if (parentNode.AppendChild(addNode) == null)
						{
							return Return.retError;
						}
					}
				}
			}
			catch
			{
				// バージョンアップ処理失敗時はメッセージ表示しない
				System.Diagnostics.Debug.WriteLine("WN_FAILED_UPDATE_OPTION_FILE");
			}

			// 作業者別設定ファイルのバージョン更新
			profileVersion = "1.0.1.0";
			// The new version is written even when parts of the copy were skipped or threw.
			SetProfileVersion(profileVersion, ref odProfile);

			return  Return.retSuccess;
		}

		/// <summary>
		/// 設定ファイルのアップデート(1.0.1.0)
		/// 対象ファイル：作業者別設定ファイル(ProfileFile)
		/// </summary>
		/// <param name="profileVersion">アップデートするプロファイルバージョン</param>
		/// <param name="odProfile">更新対象のプロファイルファイル情報</param>
		/// <param name="odDefault">アプリケーション既定値ファイル情報</param>
		/// <returns>Return型列挙</returns>
		protected Return UpdateConfigFile_1_0_1_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
		{
			if (odDefault == null || odProfile == null)
			{
				return Return.retError;
			}

			try
			{
				//--------------------------------------------------
				// 検針/点検ブロックのアップデート

				// 追加対象ノードのフルパス
				string targetProfileFileName2 = "/Profile/AuthorInformation/Device/DeviceList/Device[@name='DS-5000/5000iD']/ElementList/Element[@type='112'][@id='12']/HandsFreeSetting[@group=''][@fixed='']";
				// Same add-if-missing copy as in the earlier step, here for the Model child of the
				// hands-free setting inside the device element path.
				string targetNodePath = targetProfileFileName2 + "/Model";

				// 追加対象ノードがプロファイルファイルに存在するかどうか
				XmlNode node2 = odDefault.getXmlNode(targetNodePath);
				// Both conditions must hold: the defaults provide the node and the profile does
				// not have it yet.
				if (node2 != null && odProfile.getXmlNode(targetNodePath) == null)
				{
					// 追加ノード対象ファイル(Defaultfile)で見つかったファイル名(targetProfileFileName)
					// をベースに追加先親ノード名(高水準ノード名)を抜き出す。
					XmlNode parentNode = odProfile.getXmlNode(targetProfileFileName2);
					if (parentNode != null)
					{
						// 追加ノードを生成
						XmlElement addNode = odProfile.XML.CreateElement(node2.Name);

						// 属性情報を設定
						for (int i = 0; i < node2.Attributes.Count; i++)
						{
							addNode.SetAttribute(node2.Attributes[i].Name, node2.Attributes[i].Value);
						}
						// 子要素情報を設定
						addNode.InnerXml = node2.InnerXml;
						
						// ノードに追加
						if (parentNode.AppendChild(addNode) == null)
						{
							return Return.retError;
						}
					}
				}
			}
			catch
			{
				// バージョンアップ処理失敗時はメッセージ表示しない
				System.Diagnostics.Debug.WriteLine("WN_FAILED_UPDATE_OPTION_FILE");
			}


			//--------------------------------------------------
			// 検針/点検 , 再生ブロックのアップデート
			for (int nMode = 0; nMode < 2; nMode++)
			{
				// プロファイルファイルの検針//点検、再生ノードの下位ノードとして追加しているため
				// モード毎のパス(接頭語)を作るために変数に代入
				string sMode = (nMode == 0) ? strDm : strTm;
				
				// 追加ノード:SelectedDevice
				string targetProfileFileName = string.Format(cstrDeviceSelectedDevicePath, sMode);

				// 追加対象ノードがプロファイルファイルに存在するかどうか
				XmlNode node = odDefault.getXmlNode(targetProfileFileName);
				// This loop sits outside the try, so an exception here reaches the caller and the
				// version is not raised.
				if (node != null && odProfile.getXmlNode(targetProfileFileName) == null)
				{
					// 追加ノード対象ファイル(Defaultfile)で見つかったファイル名(targetProfileFileName)
					// をベースに追加先親ノード名(高水準ノード名)を抜き出す。
					string parentPath = string.Format(cstrDvRootXPath, sMode);						
					XmlNode parentNode = odProfile.getXmlNode(parentPath);

					if (parentNode != null)
					{
						// 追加ノードを生成
						XmlElement addNode = odProfile.XML.CreateElement(node.Name);

						// 属性情報を設定
						for (int i = 0; i < node.Attributes.Count; i++)
						{
							addNode.SetAttribute(node.Attributes[i].Name, node.Attributes[i].Value);
						}
						// 子要素情報を設定
						addNode.InnerXml = node.InnerXml;

						// ノードに追加
						if (parentNode.AppendChild(addNode) == null)
						{
							return Return.retError;
						}
					}
				}
			}

			// 作業者別設定ファイルのバージョン更新
			profileVersion = "1.0.2.0";
			// This point is reached only when neither append returned null and the second loop did
			// not throw.
			SetProfileVersion(profileVersion, ref odProfile);

			return  Return.retSuccess;
		}

		/// <summary>
		/// 設定ファイルのアップデート(1.0.2.0)
		/// 対象ファイル：作業者別設定ファイル(ProfileFile)
		/// </summary>
		/// <param name="profileVersion">アップデートするプロファイルバージョン</param>
		/// <param name="odProfile">更新対象のプロファイルファイル情報</param>
		/// <param name="odDefault">アプリケーション既定値ファイル情報</param>
		/// <returns>Return型列挙</returns>
		protected Return UpdateConfigFile_1_0_2_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
		{
			if (odDefault == null || odProfile == null)
			{
				return Return.retError;
			}

			try
			{
				//--------------------------------------------------
				// 再生ブロックのアップデート

				// 追加対象ノードのフルパス
				string parentPath = string.Format(strUsGeneralXPath, strTm);
				// Only the strTm block gets SystemSoundSetting, and the general node the path is
				// built from is also its parent.
				string targetNodePath = parentPath + "/SystemSoundSetting";

				// 追加対象ノードがプロファイルファイルに存在するかどうか
				XmlNode node2 = odDefault.getXmlNode(targetNodePath);
				// As in the other steps, an existing SystemSoundSetting in the profile is left
				// untouched.
				if (node2 != null && odProfile.getXmlNode(targetNodePath) == null)
				{
					// 追加ノード対象ファイル(Defaultfile)で見つかったファイル名(targetProfileFileName)
					// をベースに追加先親ノード名(高水準ノード名)を抜き出す。
					XmlNode parentNode = odProfile.getXmlNode(parentPath);
					if (parentNode != null)
					{
						// 追加ノードを生成
						XmlElement addNode = odProfile.XML.CreateElement(node2.Name);

						// 属性情報を設定
						for (int i = 0; i < node2.Attributes.Count; i++)
						{
							addNode.SetAttribute(node2.Attributes[i].Name, node2.Attributes[i].Value);
						}
						// 子要素情報を設定
						addNode.InnerXml = node2.InnerXml;
						
						// ノードに追加
						if (parentNode.AppendChild(addNode) == null)
						{
							return Return.retError;
						}
					}
				}
			}
			catch
			{
				// バージョンアップ処理失敗時はメッセージ表示しない
				System.Diagnostics.Debug.WriteLine("WN_FAILED_UPDATE_OPTION_FILE");
			}

			// 作業者別設定ファイルのバージョン更新
			profileVersion = "1.0.3.0";
			// The version is raised even when the defaults have no SystemSoundSetting or the
			// profile has no parent node for it.
			SetProfileVersion(profileVersion, ref odProfile);

			return  Return.retSuccess;
		}

		/// <summary>
		/// 設定ファイルのアップデート(1.0.3.0)
		/// 対象ファイル：作業者別設定ファイル(ProfileFile)
		/// </summary>
		/// <param name="profileVersion">アップデートするプロファイルバージョン</param>
		/// <param name="odProfile">更新対象のプロファイルファイル情報</param>
		/// <param name="odDefault">アプリケーション既定値ファイル情報</param>
		/// <returns>Return型列挙</returns>
		/// <history>
		/// DssClassicのウィンドウ表示優先値を編集可能とするので、
		/// 保存場所を変更するのと同時に作業者別設定ファイルのバージョンを上げるように改造。
		/// 2012/11/02
		/// </history>
		protected Return UpdateConfigFile_1_0_3_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
		{
			//--------------------------------------------------
			// DssClassicのウィンドウ表示優先フラグのアップデート
			if (UpdateWorkflowGeneral("/DssClassic", ref odProfile, odDefault) != Return.retSuccess)
			{
				// UpdateWorkflowGeneral fails only on null documents or a null from AppendChild.
				// Any other problem still lets the version move on to 1.0.4.0.
				return Return.retError;
			}

			// 作業者別設定ファイルのバージョン更新
			profileVersion = "1.0.4.0";
			SetProfileVersion( profileVersion, ref odProfile );

			return  Return.retSuccess;
		}

		/// <summary>
		/// 共通的なワークフロー＿機種設定をアップデートする。
		/// </summary>
		/// <param name="targetNode">対象のノード</param>
		/// <param name="odProfile">プロファイルファイル</param>
		/// <param name="odDefault">初期値ファイル</param>
		/// <returns></returns>
		private Return UpdateWorkflowGeneral(string targetNode, ref OdProfileData odProfile, OdDefaultData odDefault)
		{
			// Either document being null is reported as retError before any change is made.
			if (odDefault == null || odProfile == null)
			{
				return Return.retError;
			}

			try
			{
				//--------------------------------------------------
				//指定のノードを検針、再生側の機種設定に追加する

				// 検針、再生側毎にアップデート処理
				for (int nMode = 0; nMode < 2; nMode++)
				{
					// 検針/点検ノードと再生ノードで処理を分割
					// 共通で低水準ノード名が存在するので、
					// 高水準に追加対象ノードがあるかどうかで判定する。
					string sMode = (nMode == 0) ? strDm : strTm;
					// The lookup path is the mode's general path plus targetNode, while the parent
					// is the general path alone. For "/DssClassic", the DssClassic node is copied
					// under each mode's general node.
					string targetProfileFileName = string.Format(strWfGeneralXPath, sMode);

					// 追加対象ノードがプロファイルファイルに存在するかどうか
					targetProfileFileName += targetNode;
					XmlNode node = odDefault.getXmlNode(targetProfileFileName);
					// The node is added per mode, only where the defaults have it and that mode's
					// profile block does not.
					if (node != null && odProfile.getXmlNode(targetProfileFileName) == null)
					{
						// 追加ノード対象ファイル(Defaultfile)で見つかったファイル名(targetProfileFileName)
						// をベースに追加先親ノード名(高水準ノード名)を抜き出す。
						string parentPath = string.Format(strWfGeneralXPath, sMode);
						XmlNode parentNode = odProfile.getXmlNode(parentPath);
						if (parentNode != null)
						{
							// 追加ノードを生成
							XmlElement addNode = odProfile.XML.CreateElement(node.Name);

							// 属性情報を設定
							for (int i = 0; i < node.Attributes.Count; i++)
							{
								addNode.SetAttribute(node.Attributes[i].Name, node.Attributes[i].Value);
							}
							// 子要素情報を設定
							addNode.InnerXml = node.InnerXml;
								
							// ノードに追加
							if (parentNode.AppendChild(addNode) == null)
							{
								return Return.retError;
							}
						}
					}
				}
			}
			catch
			{
				// バージョンアップ処理失敗時はメッセージ表示しない
				System.Diagnostics.Debug.WriteLine("WN_FAILED_UPDATE_OPTION_FILE");
			}

			// Exceptions are swallowed, so callers see retSuccess whenever no AppendChild returned
			// null.
			return  Return.retSuccess;
		}

		/// <summary>
		/// 設定ファイルのアップデート(1.0.4.0)
		/// 対象ファイル：作業者別設定ファイル(ProfileFile)
		/// </summary>
		/// <param name="profileVersion">アップデートするプロファイルバージョン</param>
		/// <param name="odProfile">更新対象のプロファイルファイル情報</param>
		/// <param name="odDefault">アプリケーション既定値ファイル情報</param>
		/// <returns>Return型列挙</returns>
		/// <history>
		/// ドッキング対応で整理されたオプションに追加対応。</br>
		/// Version 6.0.0</br>
		/// 2013/10/22
		/// </history>
		protected Return UpdateConfigFile_1_0_4_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
		{
            // Null documents return retError without touching the version.
            if (odDefault == null || odProfile == null)
            {
                return Return.retError;
            }

            // Unlike the earlier steps, the catch here writes nothing, and an exception still
            // falls through to the version stamp below.
            try
            {
                // 検針ブロックのAddressList更新
                // FTP、MAIL情報群を作成して検針側情報へコピーする追加する
                // 古いファイルはロジック変更時にカットして削除
                Return emRet = Return.retSuccess;
                StringBuilder sXPath = new StringBuilder();
                // The folder-list path is formatted with the strDm prefix only, so only those
                // folders get address lists.
                sXPath.AppendFormat(strFdFolderListXPath, strDm);
                String sXPathTarget = sXPath.ToString();
                // Every folder in the list gets its address list from CreateDmAddressList, and the
                // walk stops at the first failure.
                XmlNodeList xFolderList = odProfile.getXmlNodes(sXPath.ToString());

                if (xFolderList != null)
                {
                    if (emRet.Equals(Return.retSuccess))
                    {
                        foreach (XmlNode xFolderIndex in xFolderList)
                        {
                            if (!emRet.Equals(Return.retSuccess))
                                break;

                            emRet = CreateDmAddressList(xFolderIndex, ref odProfile);
                        }
                    }
                }

                // ルーティングルール側の旧データの回収
                string sTmp = string.Empty;
                uint uiTmp = 0;
                string sTmp2 = string.Empty;
                uint uiTmp2 = 0;

                int i = 0;

                // Each routing rule is migrated in three ordered steps: create missing mail/FTP
                // and receiver nodes, copy the sender attributes into them, then fill the receiver
                // lists.
                XmlNodeList xRoutingRuleList = odProfile.getXmlNodes(XPATH_WF_ROUTING_RULE);

                if (xRoutingRuleList != null)
                {
                    if (emRet.Equals(Return.retSuccess))
                    {
                        foreach (XmlNode xRuleIndex in xRoutingRuleList)
                        {
                            // A rule without a sender-type node makes Item(0) null and throws
                            // here. The catch then skips all remaining work for every rule, but
                            // the version is still raised.
                            sTmp = xRuleIndex.SelectNodes(STR_LTD_NAME_SENDERTYPE).Item(0).InnerText;
                            UInt32.TryParse(sTmp, out uiTmp);
                            sTmp2 = xRuleIndex.SelectNodes(STR_LTD_NAME_SENDTYPE).Item(0).InnerText;
                            UInt32.TryParse(sTmp2, out uiTmp2);

                            // UnderRoutingRuleNodeのチェック、作成処理
                            if (emRet.Equals(Return.retSuccess))
                            {
                                // i advances alongside the foreach, so Item(i) is the same rule as
                                // xRuleIndex.
                                emRet = GetOrCreateUnderRoutingRuleNode(xRoutingRuleList.Item(i), ref odProfile);
                            }

                            // Sender属性の情報を属性からMailFTPInfoタグへ設定する
                            if (emRet.Equals(Return.retSuccess))
                            {
                                // The sender type drives both this copy and the mail/FTP branch in
                                // FillMailFtpList. Only 1 and 2 get past this call, because any
                                // other value returns retError.
                                emRet = SetSenderAttrToMailFtpInfo(xRoutingRuleList.Item(i), uiTmp);
                            }

                            if (emRet.Equals(Return.retSuccess))
                            {
                                // The receiver copy runs only after the sender values have been
                                // moved, and a failure ends the loop over rules.
                                emRet = FillMailFtpList(xRoutingRuleList.Item(i), uiTmp, ref odProfile);
                            }

                            if (emRet == Return.retError)
                                break;

                            i++;
                        }
                    }
                }


                // Only a routing or address-list failure returns retError here, leaving the
                // version unchanged. The later updates ignore their own results.
                if (emRet == Return.retError)
                    return Return.retError;


                // 機種設定(Device)の変更
                UpdateDevice(ref odProfile, odDefault);

                // ローカルモード設定ペインのファイルバージョン変更
                UpdateWorkflowGeneral("/LocalMode", ref odProfile, odDefault);

                // テープレコーダ自動起動時のテンプレート上書きを行わない
                UpdateWorkflowTranscription(ref odProfile, odDefault);

                // 検針、点検ブロックの録音・再生機能のアップデート
                UpdateConfigFile_1_0_4_0ForRecMode(ref odProfile, odDefault);


                // 検針、再生ブロックの巻き戻しボタンのアップデート
                UpdateConfigFile_1_0_4_0ForRewButton(ref odProfile, odDefault);


                // アプリケーション状態の更新
                UpdateApplicationStatus(ref odProfile, odDefault);
            }
            catch
            {
                // バージョンアップ処理失敗時はメッセージ表示しない
            }

            // 作業者別設定ファイルのバージョン更新
            profileVersion = "1.0.5.0";
            // Reached after those later updates have run, or after an exception was swallowed.
            SetProfileVersion( profileVersion, ref odProfile );

            return  Return.retSuccess;
        }

		/// <summary>
		/// 機種設定(Device)のアップデート
		/// 対象ファイル：作業者別設定ファイル(ProfileFile)
		/// </summary>
		/// <param name="odProfile">プロファイルファイルのオブジェクト</param>
		/// <param name="odDefault">デフォルトファイルのオブジェクト</param>
		/// <returns>Return型列挙</returns>
		/// <history>
		/// ドッキング対応で整理されたオプションに追加対応。</br>
		/// Version 6.0.0</br>
		/// 2013/10/22
		/// </history>
		private Return UpdateDevice
			(
			ref OdProfileData odProfile, 
			OdDefaultData odDefault
			)
		{
			// DS-2400
			UpdateConfigFileForDevice("DS-2400", ref odProfile, odDefault);

			// DS-3400
			UpdateConfigFileForDevice(DS3400, ref odProfile, odDefault);

			// DS-5000 : 特に不要
			return Return.retSuccess;
		}

		/// <summary>
		/// 転記ファイルオープン以外のMS Word起動時のテンプレート選択ダイアログを表示を消すように背景処理を変更したので、
		/// 不要になったファイルＰATHを作成ファイルから削除する。
		/// 本改造で削除するパスは下記の通りである。
		///		<WordMemo>デフォルトまたはOpenWordProcessorが追加した範囲</WordMemo>
		/// 2012/08/10
		/// </summary>
		/// <param name="odProfile">プロファイルファイルのオブジェクト</param>
		/// <param name="odDefault">デフォルトファイルのオブジェクト</param>
		/// <returns>成功：Return.retSuccess　失敗：Return.retError</returns>
		private Return UpdateWorkflowTranscription(ref OdProfileData odProfile, OdDefaultData odDefault)
		{
			// Any exception is swallowed and reported as retSuccess.
			try
			{
				// デフォルト設定ファイルのMS Word起動時の不定テンプレート選択ダイアログ表示フラグの取得
				// DefaultTemplate要素ごと取得
				XmlNode nodeDefTempMemo = odDefault.getXmlNode(strWfTranscriptionDefaultTemplateXPath);
				if (nodeDefTempMemo == null)
				{
					// なければエラー
					return Return.retError;
				}

				// 転記作成ファイルのMS Word起動時の不定テンプレート選択ダイアログ表示フラグの取得
				// DefaultTemplate要素ごと取得
				XmlNode nodeWorkTempMemo = odProfile.getXmlNode(strWfTranscriptionDefaultTemplateXPath);
				// When the profile already holds the template element, nothing is appended again.
				// This retError is likewise ignored by the caller.
				if (nodeWorkTempMemo != null)
				{
					// あればエラー(Update後アプリ起動、オプション編集時に削除させるため仕様)
					return Return.retError;
				}

				// Parent : WordMemo 取得
				XmlNode nodeParentNode = odProfile.getXmlNode(strWfTranscriptionOpenWordProcessorXPath);
				// The WordMemo parent must already exist in the profile, because no parent is ever
				// created here.
				if (nodeParentNode == null)
				{
					// なければエラー
					return Return.retError;
				}

				// 削除対象の要素を生成
				XmlElement xeDelElement = odProfile.XML.CreateElement(nodeDefTempMemo.Name);
				// Only the default element's name and inner text are carried over. Its attributes
				// and child elements are not copied.
				if (xeDelElement == null)
				{
					// 生成失敗
					return Return.retError;
				}
				// 転記作成ファイルから削除の際に補助として値をセットする
				xeDelElement.InnerText = nodeDefTempMemo.InnerText;

				// 転記作成ファイルの親要素のパス(WordMemo)へ格納
				// 活性化ここから (Update後アプリ起動、オプション編集時に削除させたい)
				nodeParentNode.AppendChild(xeDelElement);
				// 活性化ここまで
			}
			catch
			{
			}

			// Reached both after a successful append and after a swallowed exception.
			return Return.retSuccess;
		}

		/// <summary>
		/// 設定ファイルのアップデート(1.0.3.0)
		/// 対象ファイル：作業者別設定ファイル(ProfileFile)
		/// </summary>
		/// <param name="deviceName">DS-2400/3400/5000</param>
		/// <param name="odProfile">プロファイルファイルのオブジェクト</param>
		/// <param name="odDefault">デフォルトファイルのオブジェクト</param>
		/// <returns>Return型列挙</returns>
		/// <history>
		/// ドッキング対応で整理されたオプションに追加対応。</br>
		/// Version 6.0.0</br>
		/// 2013/10/22
		/// </history>
		private Return UpdateConfigFileForDevice
			(
			string deviceName, 
			ref OdProfileData odProfile, 
			OdDefaultData odDefault
			)
		{
			// Only the strDm device list is updated; the strTm side is left as it is.
			try
			{
				// Devicename
				string tmp = strDm;

				// ルートパスと機種名で連結パスを取得
				string targetXPath = string.Format(strDvDeviceXPath, tmp, deviceName);

				// デフォルト設定ファイルから追加したいデバイスの情報が取得できるか
				XmlNode nodeDef = odDefault.getXmlNode(targetXPath);
				// A device that the defaults lack returns retError, which UpdateDevice ignores.
				if (nodeDef == null)
				{
					// 取得できなければアップデートの必要はない
					return Return.retError;
				}

				// 作業者Devices/Device[@name="DS-2400/3400/5000"]があるか
				if (odProfile.getXmlNode(targetXPath) != null)
				{
					// 今回の機能追加で追加されたDeviceタグが存在していれば
					// アップデート処理は必要ない
					return Return.retSuccess;
				}

				// 作業者Devicesノードがあるかどうか
				XmlNode nodeWork = odProfile
					.getXmlNode(string.Format(strDvDeviceListListXPath, tmp));
				// The copied device is appended under the profile's strDm device list, after any
				// devices already there.
				if (nodeWork == null)
				{
					// 適当な親要素が無い場合はアップデートできないので中断
					// 実際にはDefaultValueで取得してきた値を使い回すので
					// 作業者用の設定ファイルからDevicesタグは取得できる
					return Return.retError;
				}

				// 追加対象の要素を生成する
				XmlElement newDeviceElement = odProfile.XML.CreateElement(nodeDef.Name);

				// 取得した対象と比較し属性をコピーする
				for (int i = 0; i < nodeDef.Attributes.Count; i++)
				{
					// 属性情報を設定
					newDeviceElement.SetAttribute(nodeDef.Attributes[i].Name, nodeDef.Attributes[i].Value);
				}
				// 内部要素情報を設定
				newDeviceElement.InnerXml = nodeDef.InnerXml;

				// 作業者のDevicesノードにノードを追加する
				if (nodeWork.AppendChild(newDeviceElement) == null)
				{
					// Apart from this, every path ends in retSuccess, including a swallowed
					// exception.
					return Return.retError;
				}
			}
			catch
			{
			}

			return  Return.retSuccess;
		}

		/// <summary>
		/// 設定ファイルのアップデート(1.0.4.0 ver.8.8.0)
		/// 対象ファイル：作業者別設定ファイル(ProfileFile)
		/// 再生編集機能対応の為、追加を行う。
		/// </summary>
		/// <param name="odProfile">プロファイルファイルのオブジェクト</param>
		/// <param name="odDefault">デフォルトファイルのオブジェクト</param>
		/// <returns>Return型列挙</returns>
		/// <history>
		/// 再生編集機能に対応するためにバージョンアップファイルを追加。</br>
		/// Version 8.8.0</br>
		/// 2017/07/21
		/// 録音・再生機能として検針・点検ブロックの機種設定が変わったためアップデートの処理を追加
		/// Version 8.9.2</br>
		/// 2018/01/22
		/// </history>
		private Return UpdateConfigFile_1_0_4_0ForRecMode
			(
			ref OdProfileData odProfile,
			OdDefaultData odDefault
			)
		{
			try
			{
				// 検針
				String sTmp = strDm;

				// 検針側ルートパスと機種名(DS-3400)、機能番号(録音・再生機能)で連結パスを取得
				string sTargetXPath = string.Format(strDvDeviceRecXPath, sTmp, DS3400, "11");
				// The element path is kept as the parent, and the RecMode node under it is the
				// node to copy.
				string sTargetParentXPath = sTargetXPath;
				sTargetXPath = sTargetXPath + "/RecMode";

				// デフォルト設定ファイルから追加したいデバイスの情報が取得できるか
				XmlNode nodeDef = odDefault.getXmlNode(sTargetXPath);
				if (nodeDef == null)
				{
					// 取得できなければアップデートの必要はない
					return Return.retError;
				}

				// 作業者設定DeviceList/Device/ElementList/Element[@id="11"](録音・再生機能)があるか
				if (odProfile.getXmlNode(sTargetXPath) != null)
				{
					// 今回の機能追加で追加されたDeviceタグが存在していれば
					// アップデート処理は必要ない
					return Return.retSuccess;
				}

				// 同じプロファイルファイルの検針/点検ノードの下位ノードとして追加しているため
				// パスを取得して対象から情報を取得する
				XmlNode nodeWork = odProfile.getXmlNode(string.Format(sTargetParentXPath, sTmp));
				// The copied RecMode is appended directly under the element node found at the
				// parent path. A missing element stops the update with retError.
				if (nodeWork == null)
				{
					// 適当な親要素が無い場合はアップデートできないので中断
					// 実際にはDefaultValueで取得してきた値を使い回すので
					// 作業者用の設定ファイルからDevices/Deviceタグは取得できる
					return Return.retError;
				}

				// 追加対象の要素を生成する
				XmlElement newDeviceElement = odProfile.XML.CreateElement(nodeDef.Name);

				// 取得した対象と比較し属性をコピーする
				for (int i = 0; i < nodeDef.Attributes.Count; i++)
				{
					// 属性情報を設定
					newDeviceElement.SetAttribute(nodeDef.Attributes[i].Name, nodeDef.Attributes[i].Value);
				}
				// 内部要素情報を設定
				newDeviceElement.InnerXml = nodeDef.InnerXml;

				// 作業者のDeviceノードにノードを追加する
				if (nodeWork.AppendChild(newDeviceElement) == null)
				{
					// Only a null from AppendChild makes this step report failure after a copy was
					// built.
					return Return.retError;
				}
			}
			catch
			{
			}

			return Return.retSuccess;
		}
		

		/// <summary>
		/// 設定ファイルのアップデート(1.0.4.0 ver.8.8.0)
		/// 対象ファイル：作業者別設定ファイル(ProfileFile)
		/// 再生編集機能対応の為、追加を行う。
		/// </summary>
		/// <param name="odProfile">プロファイルファイルのオブジェクト</param>
		/// <param name="odDefault">デフォルトファイルのオブジェクト</param>
		/// <returns>Return型列挙</returns>
		/// <history>
		/// 再生編集機能に対応するためにバージョンアップファイルを追加。</br>
		/// Version 8.8.0</br>
		/// 2017/07/21
		/// </history>
		private Return UpdateConfigFile_1_0_4_0ForRewButton
			(
			ref OdProfileData odProfile,
			OdDefaultData odDefault
			)
		{
			// Only the two devices DS3400 and DS5000 are handled, both on the strDm side.
			try
			{
				// 機種に合わせて更新
				// 対象機種は再生編集できるDS3400と、DS5000だけ
				for (int no = 0; no < 2; no++ )
				{
					// 対象の機器名
					string sDeviceName = (no == 0) ? DS3400 : DS5000;

					// 検針
					String sTmp = strDm;

					// 検針側ルートパスと機種名、機能番号(巻き戻しボタン)で連結パスを取得
					string sElementXPath = string.Format(strDvDeviceRecXPath, sTmp, sDeviceName, "4");
					// RewPermission is added under the element's Permission child. A missing
					// Permission node skips that device without an error.
					string sPermissionXPath = sElementXPath + "/Permission";
					string targetXPath = sPermissionXPath + "/RewPermission";

					// デフォルト設定ファイルから追加したいデバイスの情報が取得でき、
					// 作業者設定に未だ存在しない場合のみ追加する
					XmlNode nodeDef = odDefault.getXmlNode(targetXPath);
					// The add-if-missing check is made per device, so one device failing it does
					// not stop the other.
					if (nodeDef != null && odProfile.getXmlNode(targetXPath) == null)
					{
						// 同じプロファイルファイルのPermission要素の下位ノードとして追加する
						XmlNode nodeWork = odProfile.getXmlNode(string.Format(sPermissionXPath, sTmp));
						if (nodeWork != null)
						{
							// 追加対象の要素を生成する
							XmlElement newDeviceElement = odProfile.XML.CreateElement(nodeDef.Name);

							// 取得した対象と比較し属性をコピーする
							for (int i = 0; i < nodeDef.Attributes.Count; i++)
							{
								// 属性情報を設定
								newDeviceElement.SetAttribute(nodeDef.Attributes[i].Name, nodeDef.Attributes[i].Value);
							}
							// 内部要素情報を設定
							newDeviceElement.InnerXml = nodeDef.InnerXml;

							// 作業者のPermissionノードにノードを追加する
							nodeWork.AppendChild(newDeviceElement);
						}
					}
				}
			}
			catch
			{
			}

			// Always returns retSuccess, even when AppendChild fails or an exception is swallowed.
			return  Return.retSuccess;
		}

		#endregion
	}
	#endregion
}
