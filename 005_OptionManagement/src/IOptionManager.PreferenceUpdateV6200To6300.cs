using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Xml;
using SOLLATRA.DSSLogger;

namespace OptionManagement
{
    //-------------------------------------------------------------------------
    //DSS全体環境設定定義(SZA01.07追加)
    //-------------------------------------------------------------------------
    public partial class IOptionManager
	{
        #region  Data Member

        #region Protected

        /// <summary>
        /// Numeric folder limits kept as unsigned instance fields, each set when the object is
        /// built.
        /// </summary>
        private uint uiCustomFolderMax = 9000;
	    private uint uiAppliCustomFolderMax = 3000;
	    private uint uiCustomFolderMinValue = 1000;

        #endregion

        #endregion

        #region  Method Member
        #region update value

        //<< 6.3.0 親ウィンドウへ転記処理追加対応 Start >>
        // 6.20.00対応 ↓
        /// <summary>
        /// 更新前プロファイルを更新後（6200）のスキーマへ更新
        /// </summary>
        /// <param name="odPreference">OdAppliData[in/out] 更新前のプロファイル　E:既存プロファイル</param>
        /// <param name="odDefault">OdDefaultAppliData[in] デフォルトデータ　OdAppliData：プラットフォームから作られる。</param>
        /// <returns>Return（処理結果）</returns>
        private Return UpdatePreferenceFile_6_2_0_0forVREditorToolbarDragonCommand(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // Adds the create_new_command entry under the dragon command toolbar item by passing
            // the item XPath plus the child suffix to AppendNodeForToolbarItem. Only retError
            // stops the method; any other result from the helper is treated as success.
            try
            {
                // ToolBar開始
                string strXPath = strVREToolbarDragonCommandItemXPath;
                string strTargetPath = "";

                // create_new_command
                strTargetPath = strXPath + strVREToolbarCreateNewCommandXPath;
                // The target is the parent XPath with the child suffix appended, and the parent
                // path itself is passed as the insertion point.
                Return ret = AppendNodeForToolbarItem(strTargetPath, strXPath, true, ref odPreference, odDefault);
                if (ret == Return.retError) { return ret; }
            }
            catch(System.Exception)
            {
                // Any exception, including one from building the XPath or from the helper, is
                // reported as retError.
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 更新前プロファイルを更新後（6200）のスキーマへ更新
        /// </summary>
        /// <param name="odPreference">OdAppliData[in/out] 更新前のプロファイル　E:既存プロファイル</param>
        /// <param name="odDefault">OdDefaultAppliData[in] デフォルトデータ　OdAppliData：プラットフォームから作られる。</param>
        /// <returns>Return（処理結果）</returns>
        private Return UpdatePreferenceFile_6_2_0_0forVREditorToolbarDictation(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // Same pattern as the dragon command step, here for the modes entry under the
            // dictation toolbar item. It makes one append call, and only a retError result is
            // passed back.
            try
            {
                // ToolBar開始
                string strXPath = strVREToolbarDictationItemXPath;
                string strTargetPath = "";

                // modes
                strTargetPath = strXPath + strVREToolbarDictationItemModesXPath;

                Return ret = AppendNodeForToolbarItem(strTargetPath, strXPath, true, ref odPreference, odDefault);
                if (ret == Return.retError) { return ret; }
            }
            catch(System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 更新前プロファイルを更新後（6200）のスキーマへ更新
        /// </summary>
        /// <param name="odPreference">OdAppliData[in/out] 更新前のプロファイル　E:既存プロファイル</param>
        /// <param name="odDefault">OdDefaultAppliData[in] デフォルトデータ　OdAppliData：プラットフォームから作られる。</param>
        /// <returns>Return（処理結果）</returns>
        private Return UpdatePreferenceFile_6_2_0_0forVREditorToolbarEdit(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // Appends six editing entries under the edit toolbar item, one AppendNode call each,
            // in this order: select previous word, select next word, move cursor backward, move
            // cursor forward, capitalize word, compound word. Unlike the two item steps above, any
            // result other than retSuccess ends the method at once. Entries appended before that
            // point stay in odPreference, and later entries are not attempted.
            try
            {
                // ToolBar開始
                string strXPath = strVREToolbarEditItemXPath;
                string strTargetPath = "";

                // select_previous_word
                strTargetPath = strXPath + strVREToolbarSelectPreviousWordXPath;
                // strTargetPath is rebuilt from strXPath for each entry, so every entry lands
                // directly under the same edit item rather than under the previous entry.
                Return ret = AppendNode(strTargetPath, strXPath, ref odPreference, odDefault);
                if (ret != Return.retSuccess) { return ret; }

                // select_next_word
                strTargetPath = strXPath + strVREToolbarSelectNextWordXPath;
                ret = AppendNode(strTargetPath, strXPath, ref odPreference, odDefault);
                if (ret != Return.retSuccess) { return ret; }

                // move_cursor_backward
                strTargetPath = strXPath + strVREToolbarMoveCursorBackwardXPath;
                ret = AppendNode(strTargetPath, strXPath, ref odPreference, odDefault);
                if (ret != Return.retSuccess) { return ret; }

                // move_cursor_forward
                strTargetPath = strXPath + strVREToolbarMoveCursorForwardXPath;
                ret = AppendNode(strTargetPath, strXPath, ref odPreference, odDefault);
                if (ret != Return.retSuccess) { return ret; }

                // capitalize_word
                strTargetPath = strXPath + strVREToolbarCapitalizeWordXPath;
                ret = AppendNode(strTargetPath, strXPath, ref odPreference, odDefault);
                if (ret != Return.retSuccess) { return ret; }

                // compound_word
                strTargetPath = strXPath + strVREToolbarCompoundWordXPath;
                ret = AppendNode(strTargetPath, strXPath, ref odPreference, odDefault);
                if (ret != Return.retSuccess) { return ret; }
            }
            catch(System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// 更新前プロファイルを更新後（6200）のスキーマへ更新
        /// </summary>
        /// <param name="odPreference">OdAppliData[in/out] 更新前のプロファイル　E:既存プロファイル</param>
        /// <param name="odDefault">OdDefaultAppliData[in] デフォルトデータ　OdAppliData：プラットフォームから作られる。</param>
        /// <returns>Return（処理結果）</returns>
        private Return UpdatePreferenceFile_6_2_0_0forVREditorToolbar(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // Appends the template and device_buttons entries directly under the toolbar node,
            // stopping at the first non-success result, so device_buttons is skipped when template
            // fails.
            try
            {
                // ToolBar開始
                string strXPath = strVREToolbarXPath;
                string strTargetPath = "";

                // template
                strTargetPath = strXPath + strVREToolbarTemplateXPath;
                Return ret = AppendNode(strTargetPath, strXPath, ref odPreference, odDefault);
                if (ret != Return.retSuccess) { return ret; }

                // device_buttons
                strTargetPath = strXPath + strVREToolbarDeviceButtonsXPath;
                ret = AppendNode(strTargetPath, strXPath, ref odPreference, odDefault);
                if (ret != Return.retSuccess) { return ret; }
            }
            catch(System.Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }
        // 6.20.00対応 ↑

        #region 6.3.0対応

        /// <summary>
        /// 更新前プロファイルを更新後（6300）のスキーマへ更新する。
        /// </summary>
        /// <param name="profileVersion">バージョン</param>
        /// <returns>Return プログラムID</returns>
        protected Return UpdatePreferenceFile_6_3_0_0(ref string profileVersion)
        {
            // Both the default data and the working preference must be loaded; if either is null,
            // the update fails before anything is changed.
            if (odDefaultAppliData == null || odAppliData == null)
            {
                return Return.retError;
            }

            // outRet starts as success and is overwritten by each failing step, so when both steps
            // fail the caller sees the second step's result.
            Return outRet = Return.retSuccess;

            // VREditorツールバー/書式を追加
            Return updateRet = UpdatePreferenceFile_6_3_0_0forVREditorToolbarFormatting(ref odAppliData, odDefaultAppliData);
            if (updateRet != Return.retSuccess)
            {
                outRet = updateRet;
            }

            // OW/Font(Default)を追加
            updateRet = UpdatePreferenceFile_6_3_0_0forMainWindowFont(ref odAppliData, odDefaultAppliData);
            if (updateRet != Return.retSuccess)
            {
                outRet = updateRet;
            }

            // 正常終了の場合
            if (outRet == Return.retSuccess)
            {
                // 6.4対応_G029 ADD Start
                profileVersion = "6.4.0.0";
                // The version is written both to the ref parameter and through
                // SetPreferenceVersion, and only when both steps returned retSuccess. On any
                // failure the caller's profileVersion keeps its incoming value.
                SetPreferenceVersion(profileVersion);
                // 6.4対応_G029 ADD End
            }

            return outRet;
        }

        /// <summary>
        /// 更新前プロファイルを更新後（6300）のスキーマへ更新 VREditorツールバー/書式
        /// </summary>
        /// <param name="odPreference">OdAppliData[in/out] 更新前のプロファイル　E:既存プロファイル</param>
        /// <param name="odDefault">OdDefaultAppliData[in] デフォルトデータ　OdAppliData：プラットフォームから作られる。</param>
        /// <returns>Return（処理結果）</returns>
        private Return UpdatePreferenceFile_6_3_0_0forVREditorToolbarFormatting(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // NOP - XML path to view VR editor tool bar formatting
            string nodeXPath = "/root/module[@type=1]/window_configuration/VREditor/tool_bar/formatting";

            // Looks up the VR editor formatting node in both documents, copies its enabled
            // attribute from the default, then copies x and y of the position child under that
            // node. A missing node in either document returns retError, and a failed attribute
            // copy falls back to enabled 1 or x and y 0. If the preference node itself lacks the
            // attribute, the fallback assignment throws as well and the outer catch returns
            // retError.
            try
            {
                XmlNode targetPrefNode = odPreference.getXmlNode(nodeXPath);
                if (targetPrefNode == null)
                {
                    return Return.retError;
                }

                XmlNode srcDefaultNode = odDefault.getXmlNode(nodeXPath);
                if (srcDefaultNode == null)
                {
                    return Return.retError;
                }

                // VREditorツールバー/書式/enabled
                try
                {
                    // Attributes[...] yields null for an absent attribute, so a missing attribute
                    // on the default node surfaces as a NullReferenceException and is handled by
                    // the inner catch.
                    targetPrefNode.Attributes["enabled"].Value = srcDefaultNode.Attributes["enabled"].Value;
                }
                catch (Exception)
                {
                    targetPrefNode.Attributes["enabled"].Value = "1";
                }

                // <<6.3.0 親ウィンドウへ転記処理追加対応 Start>>
                nodeXPath = nodeXPath + strVREToolbarPositionXPath;
                targetPrefNode = odPreference.getXmlNode(nodeXPath);
                if (targetPrefNode == null)
                {
                    return Return.retError;
                }

                srcDefaultNode = odDefault.getXmlNode(nodeXPath);
                if (srcDefaultNode == null)
                {
                    return Return.retError;
                }

                // VREditorツールバー/書式/position
                try
                {
                    // x and y are copied as a pair. If y fails after x succeeded, the catch resets
                    // both to 0, so the pair never mixes a default x with an old y.
                    targetPrefNode.Attributes["x"].Value = srcDefaultNode.Attributes["x"].Value;
                    targetPrefNode.Attributes["y"].Value = srcDefaultNode.Attributes["y"].Value;
                }
                catch (Exception)
                {
                    targetPrefNode.Attributes["x"].Value = "0";
                    targetPrefNode.Attributes["y"].Value = "0";
                }
                // <<6.3.0 親ウィンドウへ転記処理追加対応 End>>
            }
            catch(Exception)
            {
                // Any other exception also returns retError, and attribute values already set
                // before it stay changed in odPreference.
                return Return.retError;
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// 更新前プロファイルを更新後（6300）のスキーマへ更新 OW Font XPath
        /// </summary>
        /// <param name="odPreference">OdAppliData[in/out] 更新前のプロファイル　E:既存プロファイル</param>
        /// <param name="odDefault">OdDefaultAppliData[in] デフォルトデータ　OdAppliData：プラットフォームから作られる。</param>
        /// <returns>Return（処理結果）</returns>
        private Return UpdatePreferenceFile_6_3_0_0forMainWindowFont(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // 正常終了
            Return outRet = Return.retSuccess;

            try
            {
                // Runs for type 1 and then type 2. string.Format inserts the number wherever
                // UsrMainWindowXPath refers to argument 0, and the font suffix is appended to that
                // parent path. A retError for type 1 does not stop type 2, and outRet then stays
                // retError even if type 2 succeeds.
                for (int type = 1; type <= 2; type++)
                {
                    // XPath
                    string parentXPath = string.Format(UsrMainWindowXPath, type);
                    string targetXPath = parentXPath + UsrMainWindowFontXPath;

                    // 全親ウィンドウを対象に追加
                    Return updateRet = AppendPreferenceNode(targetXPath, parentXPath, ref odPreference, odDefault);
                    // Only retError is recorded; any other result from AppendPreferenceNode counts
                    // as success.
                    if (updateRet == Return.retError)
                    {
                        outRet = Return.retError;
                    }
                }
            }
            catch (Exception)
            {
                return Return.retError;
            }

            return outRet;
        }

        /// <summary>
        /// 更新前コンフィグファイルを更新後（6400）のスキーマへ更新
        /// "SMTP"ユーザ情報修正
        /// </summary>
        /// <param name="profileVersion">string[in/out] バージョン</param>
        /// <param name="odProfile">OdProfileData[in] 更新前のコンフィグデータ</param>
        /// <param name="odDefault">OdDefaultData[in] 更新後のデフォルトデータ</param>
        /// <returns>Return プログラムID</returns>
        protected Return UpdateConfigFile_6_4_0_1(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // Xpath for email profile
            StringBuilder strProfQry = new StringBuilder();
            // Finds the first email profile whose protocol is SMTP. Only if that profile is the
            // default does it check every Sender and email child of the routing rule nodes for an
            // address that fails a pattern check. Each such address is then replaced with one
            // looked up from the rule's name attribute. Every path except a null profile list
            // returns retSuccess, since exceptions are logged and swallowed; profileVersion is
            // left as passed in.
            strProfQry.AppendFormat(strMfEmailProfileListXPath, strTm);

            try
            {
                // プロファイルを取得
                XmlNodeList arrNodeList = odProfile.getXmlNodes(strProfQry.ToString());
                // A null list is the only case that returns retError. An empty list leaves
                // cfgEmailProfile null, and nothing further is done.
                if (arrNodeList == null)
                {
                    return Return.retError;
                }
                
                // ユーザー情報ではなくサーバー情報を取得しなければならない｡
                CfgMfEmailProfile cfgEmailProfile = null;
                foreach (XmlNode node in arrNodeList)
                {
                    // Each profile node is copied into its own XmlDocument, so CfgMfEmailProfile
                    // parses a standalone document rather than the whole config.
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.LoadXml(node.OuterXml);

                    CfgMfEmailProfile tempData = new CfgMfEmailProfile(xdoc);
                    // The loop stops at the first SMTP profile, so with several SMTP profiles only
                    // the earliest in document order is used.
                    if (tempData.uiProtocol == (uint)EnumMailProtocol.MAIL_PROTOCOL_SMTP)
                    {
                        cfgEmailProfile = tempData; // ユーザー情報
                        break;
                    }
                }
                // Both conditions must hold. With no SMTP profile, or an SMTP profile that is not
                // the default, the routing rules are left untouched.
                if (cfgEmailProfile != null  && 
                    cfgEmailProfile.uiProfileDefault == (uint)EnumProfileDefault.PROFILE_DEFAULT)
                {
                    // タスク内容設定/ワークタイプ情報/タスクルーティング設定()
                    XmlNodeList wfRulesNodeList = odProfile.getXmlNodes(XPATH_WF_ROUTING_RULE);
                    List<XmlNode> invalidMailAddrList = new List<XmlNode>();
                    // If the routing rule query returns null, this foreach throws and the outer
                    // catch logs it. Errors inside a single rule node are logged by the inner
                    // catch, and scanning continues with the next node.
                    foreach (XmlNode rulesNode in wfRulesNodeList)
                    {
                        try
                        {
                            XmlNodeList rulesChildNodeList = rulesNode.ChildNodes;

                            foreach (XmlNode ruleChildNode in rulesChildNodeList)
                            {
                                // Only direct children whose name equals Sender or
                                // STR_LTD_NAME_EMAIL, compared case-sensitively, are checked.
                                if (string.Compare(ruleChildNode.Name, "Sender") == 0
                                    || string.Compare(ruleChildNode.Name, STR_LTD_NAME_EMAIL) == 0)
                                {
                                    if (ruleChildNode.Attributes[STR_LTD_NAME_INFO_EMAIL_ADDR] != null)
                                    {
                                        string sMailAddrSMTP = ruleChildNode.Attributes[STR_LTD_NAME_INFO_EMAIL_ADDR].Value;
                                        // Empty addresses are skipped. A non-empty address is
                                        // queued when it fails the case-insensitive pattern, for
                                        // example a value with no @ at all. A value with an @, a
                                        // host part and a two-to-four-letter ending passes and is
                                        // kept.
                                        if (!string.IsNullOrEmpty(sMailAddrSMTP) // 空文字完全一致を指定しているのはNGEx)が入る可能性がある 
                                            && !Regex.IsMatch(sMailAddrSMTP, @"^[A-Z0-9._%+-]+@[A-Z0-9.-]+.[A-Z]{2,4}$", RegexOptions.IgnoreCase))
                                        {
                                            invalidMailAddrList.Add(ruleChildNode);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            iDssLog_.Error(
                                System.Reflection.MethodBase.GetCurrentMethod(),
                                ex.Message,
                                ex);
                        }
                    }
                    // The mail connection is opened only when at least one address needs
                    // replacing, and one connection serves all of them.
                    if (invalidMailAddrList.Count > 0)
                    {
                        // サーバー情報、ユーザー情報設定( CfgMailReceiveのカレントに反映する)
                        try
                        {
                            // cfg starts from its type's default value, and only hostName is set,
                            // taken from the SMTP profile's name.
                            SOLLATRA.Mail.MailConnect cfg = default(SOLLATRA.Mail.MailConnect);
                            cfg.hostName      = cfgEmailProfile.strProfileName;
                            SOLLATRA.Mail.IDSSMailShowAddressDlg idssMailShowAddressDlg = SOLLATRA.Mail.ShowAddressDlg.Create(SOLLATRA.Mail.EnumMailType.EOutlook);
                            idssMailShowAddressDlg.Connect(SOLLATRA.Mail.EnumMailType.EOutlook, cfg);

                            // Nodes without a name attribute keep their original address. Each
                            // replacement writes the looked-up address into the node taken from
                            // odProfile's query and logs the name with the new address.
                            foreach (XmlNode ruleChildNode in invalidMailAddrList)
                            {
                                if (ruleChildNode.Attributes["name"] != null)
                                {
                                    string displayName = ruleChildNode.Attributes["name"].Value;
                                    // 表示名からアドレスリストを取得してメールアドレスを取得する｡
                                    ruleChildNode.Attributes[STR_LTD_NAME_INFO_EMAIL_ADDR].Value = idssMailShowAddressDlg.GetSmtpAddress(displayName);
                                    
                                    iDssLog_.Info(System.Reflection.MethodBase.GetCurrentMethod(), 
                                        displayName + "->" + ruleChildNode.Attributes[STR_LTD_NAME_INFO_EMAIL_ADDR].Value);
                                }
                            }
                            // Disconnect runs only when every lookup finished without an
                            // exception; an exception skips it and goes to the catch, which logs
                            // it.
                            idssMailShowAddressDlg.Disconnect();
                        }
                        catch (Exception ex)
                        {
                            iDssLog_.Error(
                                System.Reflection.MethodBase.GetCurrentMethod(),
                                ex.Message,
                                ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                iDssLog_.Error(
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    ex.Message,
                    ex);
            }
            return Return.retSuccess;
        }
        

        /// <summary>
        /// 更新前プロファイルを更新後のスキーマへ更新
        /// </summary>
        /// <param name="targetNodePath">string[in] 追加するタグのXPATH</param>
        /// <param name="targetParentNodePath">string[in] 親ノードのXPATH</param>
        /// <param name="odPreference">OdAppliData[in/out] 更新前のプロファイル　E:既存プロファイル</param>
        /// <param name="odDefault">OdDefaultAppliData[in] デフォルトデータ　OdAppliData：プラットフォームから作られる。</param>
        /// <returns>Return（処理結果）</returns>
        private Return AppendPreferenceNode(string targetNodePath, string targetParentNodePath, ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // Makes the target node exist in the preference document by deep-copying it from the
            // default data. An existing target is left as it is and counts as success, so repeated
            // runs add nothing twice. A missing parent or missing default node gives retError, the
            // latter through either the null check or the catch around ImportNode.
            try
            {
                // 対象ノードの存在チェック
                XmlNode targetPrefNode = odPreference.getXmlNode(targetNodePath);
                if (targetPrefNode != null)
                {
                    // 既に対象ノードが存在する場合は何もしない
                    return Return.retSuccess;
                }

                // タグ追加（親タグが存在しない場合は追加できない）
                XmlNode parent = odPreference.getXmlNode(targetParentNodePath);
                if (parent == null)
                {
                    return Return.retError;
                }

                // デフォルト設定情報から、コピーしたノードを作成
                XmlNode newNode = odPreference.XML.ImportNode(odDefault.getXmlNode(targetNodePath), true);
                if (newNode == null)
                {
                    return Return.retError;
                }
                // The new node is added after the parent's existing children, so it ends up last
                // among its siblings.
                parent.AppendChild(newNode);
            }
            catch (Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// Ut用の関数
        /// </summary>
        /// <param name="method"></param>
        /// <param name="message"></param>
        private static void Assert(MethodBase method, string message)
        {
            // NOP - Does nothing, method is for UT
        }

        /// <summary>
        /// Ut用の関数
        /// </summary>
        /// <param name="method"></param>
        /// <param name="message"></param>
        private static void Assert(MethodBase method, string message, params object[] args)
        {
            // NOP - Does nothing, method is for UT
        }

        /// <summary>
        /// Joins the declaring type name and the method name with a dot; for a method Run on class
        /// Job it returns Job.Run.
        /// </summary>
        private static string GetMethodName(MethodBase method)
        {
            return method.DeclaringType.Name + "." + method.Name;
        }

        /// <summary>
        /// One static file logger for the OptionManager component, created when the class is first
        /// used and shared by every instance and by the nested helper classes.
        /// </summary>
        private static IDssLog iDssLog_ = LogManager.GetFileLogger( SOLLATRA.DSSLogger.ComponentType.OptionManager );
        #endregion

        /// <summary>
        /// Lets the static update helpers use OptionManager's instance getters against a given
        /// profile. The constructor stores the profile and sets the system mode to
        /// ModuleType.typeDM, with the model type set to that mode's numeric value.
        /// </summary>
        private class OptionManagerGetCfgDM : OptionManager
        {
            public OptionManagerGetCfgDM(OdProfileData pd)
            {
                odProfileData = pd;
                emSysMode_ = ModuleType.typeDM;
                uiModelType_ = (uint)emSysMode_;
            }
        }

        /// <summary>
        /// Static steps that fill an empty primary author or primary worktype for two devices from
        /// the first ID in the configured list. Missing or empty source data ends each step with
        /// retSuccess and no change; only an exception gives retError.
        /// </summary>
        private class OptionManagerUpdate109
        {
            /// <summary>
            /// 1枠目の設定がない場合　1枠目の作成者IDをattributeのデフォルトに設定する
            /// </summary>
            /// <param name="odProfile"></param>
            /// <param name="odDefault"></param>
            /// <returns></returns>
            public static Return UpdateConfigFile_1_0_8_0ForDefaultAuthor(ref OdProfileData odProfile, OdDefaultData odDefault)
            {
                // Reads the author list through a DM-mode wrapper on odProfile and takes the ID of
                // the first entry. It writes that ID into the PrimaryAuthor node of DS3400 and
                // DS5000 only where the node exists and is empty, so a primary author already set
                // is never overwritten.
                try
                {
                    //プロファイル情報取得クラス生成
                    OptionManagerGetCfgDM optionManagerGetCfg = new OptionManagerGetCfgDM(odProfile);

                    //デフォルトの作成者ID
                    string strAuthorIDDefault = string.Empty;

                    //作成者ID一覧取得
                    CfgWfAuthor cfgWfAuthor;
                    // If the getter leaves cfgWfAuthor null or without a list, success is returned
                    // with no change.
                    optionManagerGetCfg.GetCfgWfAuthor(out cfgWfAuthor);
                    if (cfgWfAuthor == null || cfgWfAuthor.arrAuthorIDList == null)
                    {
                        //設定ファイルかスキーマに問題がある場合は処理を終了する
                        return Return.retSuccess;
                    }

                    //作成者ID一覧の数
                    int iAuthorIDList = cfgWfAuthor.arrAuthorIDList.Count;

                    //作成者IDが存在しない場合は処理を終了する
                    if (iAuthorIDList == 0)
                    {
                        return Return.retSuccess;
                    }

                    //作成IDリストの先頭を取得
                    CfgWfAuthorID cfgWfAuthorID = cfgWfAuthor.arrAuthorIDList[0] as CfgWfAuthorID;

                    //取得していなければ処理を終了する
                    if (cfgWfAuthorID == null)
                    {
                        // The cast above yields null when the first list entry is not a
                        // CfgWfAuthorID, and that case also ends with success.
                        return Return.retSuccess;
                    }

                    //作成IDを取得
                    strAuthorIDDefault = cfgWfAuthorID.strId;

                    //作成者IDが取得できなければ処理を終了する
                    if (string.IsNullOrEmpty(strAuthorIDDefault))
                    {
                        return Return.retSuccess;
                    }

                    // iCnt 0 selects DS3400 and iCnt 1 selects DS5000. The format fills
                    // strDvDeviceRecXPath with strDm, the device name and 7, and the author suffix
                    // is appended to that path.
                    for (int iCnt = 0; iCnt < 2; iCnt++)
                    {
                        // デバイス名(3400 5000)
                        string strDeviceName = (iCnt == 0) ? DS3400 : DS5000;

                        //デバイスの録音情報
                        string strSensitivity = strDm;

                        //デバイス情報(DS3400/5000)
                        string strDeviceRecMaxXPath =
                            string.Format(
                            strDvDeviceRecXPath,
                            strSensitivity,
                            strDeviceName,
                            "7"); // No7：作成者 ID

                        //デフォルト作成者ID
                        string strAuthorPrimaryNodeXPath = strDeviceRecMaxXPath + "/AuthorList/PrimaryAuthor";

                        // A device with no such node is skipped without error, so a profile
                        // holding only one of the two devices still succeeds.
                        XmlNode primaryNode = odProfile.getXmlNode(strAuthorPrimaryNodeXPath);

                        //新規に作成されたスキーマの場合先頭IDを設定する
                        if (primaryNode != null && string.IsNullOrEmpty(primaryNode.InnerText))
                        {
                            primaryNode.InnerText = strAuthorIDDefault;
                        }

                    }
                }
                catch
                {
                    return Return.retError;
                }
                return Return.retSuccess;
            }

            /// <summary>
            /// 1枠目の設定がない場合　1枠目のワークタイプをattributeのデフォルトに設定する
            /// </summary>
            /// <param name="odProfile"></param>
            /// <param name="odDefault"></param>
            /// <returns></returns>
            public static Return UpdateConfigFile_1_0_8_0ForDefaultWorktype(ref OdProfileData odProfile, OdDefaultData odDefault)
            {
                // Same flow as the author step, but it reads the worktype list, uses 8 as the
                // third format argument, and writes the first worktype ID into the PrimaryWorktype
                // node of each device.
                try
                {
                    //プロファイル情報取得クラス生成
                    OptionManagerGetCfgDM optionManagerGetCfg = new OptionManagerGetCfgDM(odProfile);

                    //デフォルトのワークタイプ
                    string strWorktypeDefault = string.Empty;

                    //ワークタイプ一覧取得
                    CfgWfWorktype cwwtGet;
                    optionManagerGetCfg.GetCfgWfWorktype(out cwwtGet);
                    if (cwwtGet == null || cwwtGet.arrWorktypeIDList == null)
                    {
                        //設定ファイルかスキーマに問題がある場合は処理を終了する
                        return Return.retSuccess;
                    }

                    //ワークタイプ一覧の数
                    int iWorktypeIDList = cwwtGet.arrWorktypeIDList.Count;

                    //ワークタイプが存在しない場合は処理を終了する
                    if (iWorktypeIDList == 0)
                    {
                        return Return.retSuccess;
                    }

                    //先頭のIDを取得
                    CfgWfWorktypeID cwwtId = cwwtGet.arrWorktypeIDList[0] as CfgWfWorktypeID;

                    //取得していなければ処理を終了する
                    if (cwwtId == null)
                    {
                        return Return.retSuccess;
                    }

                    // デフォルトのワークタイプを取得
                    strWorktypeDefault = cwwtId.strId;

                    //取得していなければ処理を終了する
                    if (string.IsNullOrEmpty(strWorktypeDefault))
                    {
                        return Return.retSuccess;
                    }

                    // DS3400/DS5000のデフォルトワークタイプがなければ、先頭のワークタイプをセットする
                    for (int iCnt = 0; iCnt < 2; iCnt++)
                    {
                        // デバイス名(3400 5000)
                        string strDeviceName = (iCnt == 0) ? DS3400 : DS5000;

                        //デバイスの録音情報
                        string strSensitivity = strDm;

                        //デバイス情報(DS3400/5000)
                        string strDeviceRecMaxXPath =
                            string.Format(
                            strDvDeviceRecXPath,
                            strSensitivity,
                            strDeviceName,
                            "8"); // No8：ワークタイプ ID

                        //デフォルトワークタイプ
                        string strWorktypePrimaryNodeXPath = strDeviceRecMaxXPath + "/WorktypeList/PrimaryWorktype";

                        // Only an existing node with empty text is filled. Text made only of
                        // spaces is not empty to IsNullOrEmpty, so it is kept.
                        XmlNode primaryNode = odProfile.getXmlNode(strWorktypePrimaryNodeXPath);

                        //新規に作成されたスキーマの場合先頭IDを設定する
                        if (primaryNode != null && string.IsNullOrEmpty(primaryNode.InnerText))
                        {
                            primaryNode.InnerText = strWorktypeDefault;
                        }
                    }
                }
                catch
                {
                    return Return.retError;
                }
                return Return.retSuccess;
            }

        }

        /// <summary>
        /// Sequential layout keeps the fields in declared order for native calls, and CharSet.Auto
        /// marshals the four strings as Unicode on current Windows. Field order and types must
        /// therefore match the native record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct NETRESOURCE
        {
            public uint dwScope;
            public uint dwType;
            public uint dwDisplayType;
            public uint dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        /// <summary>
        /// Mirrors the level-2 network share record. Each string is marshalled as a pointer to a
        /// null-terminated UTF-16 string and each count as a 32-bit unsigned value, in declared
        /// order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct SHARE_INFO_2
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi2_netname;
            public uint shi2_type;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi2_remark;
            public uint shi2_permissions;
            public uint shi2_max_uses;
            public uint shi2_current_uses;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi2_path;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi2_passwd;
        }

        #endregion
        #endregion
    }
}
