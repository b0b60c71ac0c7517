/*
 * Upgrades an XML user preference profile one version at a time, up to 6.3.0.0. It mostly copies
 * elements the profile lacks from a default settings document, and it also removes some toolbar
 * items and sets a few values. Each UpdatePreferenceFile_ method starts from the version in its
 * name and works on the shared odAppliData and odDefaultAppliData fields. It runs its steps and,
 * only on success, writes the next version into profileVersion and calls SetPreferenceVersion.
 * Most steps run for module type 1 and 2, skip nodes already present and append copies of default
 * nodes. Exceptions become retError, and edits made before a failure stay in the profile.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;


using OptionManagement;

namespace OptionManagement
{
	public partial class IOptionManager
	{
        //----------------------------------------------------------
        // バージョン6.0.0.1へのアップデート
        //----------------------------------------------------------
       
        #region ■バージョン6.0.0.1へのアップデート■
        /// <summary>
        /// 起動オプションの値をあわせる処理からコールされるサブ関数
        /// 音声認識ツールバーを編集ウィンドウに合わせて変更させる
        /// </summary>
        /// <param name="odProfile">ユーザープロファイルデータ</param>
        /// <param name="odDefault">デフォルト設定ファイルデータ</param>
        /// <returns></returns>
        private Return UpdateVoiceRecognintionToolbar(ref OdAppliData odProfile, OdDefaultAppliData odDefault)
        {
            // The whole loop sits in one try, so an exception during skin 2 returns retError while
            // the toolbar already appended for skin 1 stays in the profile.
            try
            {
                // The skin index is passed to string.Format on the window toolbar XPath, so both
                // passes use the same path shape with their own number, and the voice recognition
                // toolbar path is that window path plus a fixed suffix.
                for (int i=1; i <= 2; i++)//画面スキンごとに
                {
                    // windowToolbarXPath is kept separately because it is also the parent under
                    // which a new toolbar element must be appended.
                    string windowToolbarXPath = string.Format(strUsrWindowToolbarXPath, i); //起動元Window
                    string vrToolbarXPath = windowToolbarXPath + strUsrVoiceRecognitionToolbarXPath;

                    //デフォルトを取得
                    XmlNode defaultTool = odDefault.getXmlNode(vrToolbarXPath);
                    // The default lookup comes before the profile lookup, so a default file
                    // without this toolbar fails the step even for a profile that already has it.
                    if (defaultTool == null) return Return.retError;

                    //プロファイルを取得
                    if (odProfile.getXmlNode(vrToolbarXPath) != null) continue;  //入っていたらこのスキンは仕事終わり

                    //追加する音声認識ツールバーエレメントを作る
                    XmlNode parent = odProfile.getXmlNode(windowToolbarXPath);
                    // The toolbar is only added under an existing window toolbar element; when the
                    // profile lacks that parent the step fails instead of creating it.
                    if (parent == null) return Return.retError;
                    
                    // The default node is queried a second time here. If it has no "enabled"
                    // attribute, GetNamedItem yields null, reading Value throws, and the catch
                    // turns that into retError. Only this one attribute is carried over; any other
                    // attribute of the default toolbar element is not copied.
                    string toolEnabled = odDefault.getXmlNode(vrToolbarXPath).Attributes.GetNamedItem("enabled").Value;
                    // The element must be created by the profile document, because
                    // XmlNode.AppendChild rejects a node that belongs to another document such as
                    // the default one.
                    XmlElement eltVrToolbar = odProfile.XML.CreateElement(defaultTool.Name);
                    //属性のエレメント作成
                    XmlAttribute attEnabled = odProfile.XML.CreateAttribute("enabled");
                    attEnabled.Value = toolEnabled;
                    eltVrToolbar.Attributes.Append(attEnabled);
                    // Assigning InnerXml parses the default's child markup into the new element,
                    // which gives a deep copy of the toolbar contents owned by the profile
                    // document.
                    eltVrToolbar.InnerXml = defaultTool.InnerXml;

                    //追加
                    if (parent.AppendChild(eltVrToolbar) == null) return Return.retError;
                }
            }
            catch (Exception)
            {
                return Return.retError;
            }

            // Reached when each skin either already had the toolbar or had it appended; running
            // the method again changes nothing because of the skip above.
            return Return.retSuccess;
        }

        /// <summary>
        ///  起動オプションの値をあわせる処理からコールされるサブ関数
        ///  ユーザープロファイルの<StartVoiceRecognition>エレメントを削除する
        /// </summary>
        /// <param name="odProfile">ユーザープロファイルデータ</param>
        /// <param name="odDefault">デフォルト設定ファイルデータ</param>
        /// <returns></returns>
        private Return DeleteStartVoiceRecognition(ref OdAppliData odProfile, OdDefaultAppliData odDefault)
        {
            // Any exception during removal, for either skin, is reported as retError; a node
            // removed for skin 1 stays removed.
            try
            {
                // For skin index 1 and 2 the StartVoiceRecognition element is removed when
                // present; an absent element is not an error, so a second run is a no-op that
                // still returns retSuccess.
                for (int i = 1; i <= 2; i++)//画面スキンごとに
                {
                    string svrXPath = string.Format(strStartVoiceRecognitionXPath, i);
                    XmlNode svr = odProfile.getXmlNode(svrXPath);
                    if (svr != null)
                    {
                        //ドラゴン起動オプションを削除
                        XmlNode removed =  svr.ParentNode.RemoveChild(svr); 
                        // RemoveChild hands back the node it removed, so a null result is treated
                        // as a failed removal and stops the loop.
                        if (removed == null) return Return.retError;

                    }
                }
            }
            catch (Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// 環境設定ファイルが6.0.0.1になるように変更する。
        /// </summary>
        protected Return UpdatePreferenceFile_6_0_0_0(ref string profileVersion)
        {
            // Both shared documents must be loaded before any upgrade step; without them nothing
            // in the profile changes and the version is left as it was.
            if (odDefaultAppliData == null || odAppliData == null)
            {
                return Return.retError;
            }

            //<StartUpOptions>エレメントを作る
            Return ret = UpdateStartUpOptions(ref odAppliData, odDefaultAppliData);
            // On failure the version is not moved forward, so a later run repeats this step; that
            // is harmless because UpdateStartUpOptions skips elements the profile already has.
            if (ret != Return.retSuccess)
            {
                return ret;
            }

            //バージョン書き換え
            profileVersion = "6.0.0.1"; //バージョンを変える
            // The caller sees the new value through the ref parameter, and it is assigned only
            // after the StartUpOptions step reported success.
            SetPreferenceVersion(profileVersion);
            
            return Return.retSuccess;
        }

        /// <summary>
        /// オプション「起動オプション」を作成する。
        /// Profile/Common/UserSetting/StartUpOptions
        /// Profile/Wordfileiner/UserSetting/StartUpOptions
        /// </summary>
        /// <param name="odProfile">ユーザープロファイルデータ</param>
        /// <param name="odDefault">デフォルト設定ファイルデータ</param>
        /// <returns></returns>
        private Return UpdateStartUpOptions(ref OdAppliData odProfile, OdDefaultAppliData odDefault)
        {
             //コモン起動オプション
            Return ret = UpdateStartUpOptions(ref odProfile, odDefault,1);
            // Module type 1 runs first and a failure there returns at once, so module type 2 is
            // not attempted; the window configuration and VR toolbar wrappers below instead run
            // both module types.
            if (ret != Return.retSuccess)
            {
                return ret;
            }
            // The module type 2 result is passed back unchanged, so a non-success value from it
            // reaches the caller.
            ret = UpdateStartUpOptions(ref odProfile, odDefault,2);

            return ret;
        }

        /// <summary>
        /// オプション「起動オプション」を作成する。
        /// </summary>
        /// <param name="odProfile">ユーザープロファイルデータ</param>
        /// <param name="odDefault">デフォルト設定ファイルデータ</param>
        /// <param name="moduleType">モジュールタイプ TOOL_TYPE_OAT_CMN or TOOL_TYPE_OAT_ED</param>
        /// <returns></returns>
        private Return UpdateStartUpOptions(ref OdAppliData odProfile, OdDefaultAppliData odDefault,int moduleType)
        {
            // Any exception, including one from a default node without attributes or from
            // setValue, ends the step with retError; an element already appended stays in the
            // profile.
            try
            {
                // parentNodeXPath here is the class member, since this method declares no local of
                // that name; formatting it with moduleType 1 or 2 gives the UserSetting path of
                // that module, and the StartUpOptions path is that plus a fixed suffix.
                string userSettingXPath = string.Format(parentNodeXPath, moduleType);
                string startUpOptionsXPath = userSettingXPath + strStartUpOptionsXPath;
                //デフォルトを取得
                XmlNode defaultNode = odDefault.getXmlNode(startUpOptionsXPath);
                // The default StartUpOptions must exist for the given module, otherwise the step
                // fails before the profile is touched.
                if (defaultNode == null) return Return.retError;
                //プロファイルを取得
                if (odProfile.getXmlNode(startUpOptionsXPath) == null)//入ってなければ
                {
                    //親ノードを取得
                    XmlNode tempUsrsetting = odProfile.getXmlNode(userSettingXPath);
                    // The new element can only be attached to an existing UserSetting node of the
                    // profile; a missing parent is an error, not something this method creates.
                    if (tempUsrsetting == null) return Return.retError;
                    
                    //追加するエレメントを作る
                    XmlElement startOption = odProfile.XML.CreateElement(defaultNode.Name);
                    // Each attribute of the default element is copied by name and value, and then
                    // its inner XML, so the whole default StartUpOptions node is rebuilt inside
                    // the profile document.
                    for (int j = 0; j < defaultNode.Attributes.Count; j++)
                    {
                        startOption.SetAttribute(defaultNode.Attributes[j].Name, defaultNode.Attributes[j].Value);
                    }
                    startOption.InnerXml = defaultNode.InnerXml;

                    //追加する
                    if (tempUsrsetting.AppendChild(startOption) == null) return Return.retError;
                }

                //起動オプションの値を合わせる処理
                string alreadyStartedXPath = userSettingXPath + strStartUpOptionsAlreadyStartedXPath;
                // The two values are set whether the StartUpOptions element was just appended or
                // already existed, so every profile that passes this step ends with both set to
                // "1"; for example a profile holding "0" for the first one is rewritten to "1".
                string afterUpgradeXPath = userSettingXPath + strStartUpOptionsAfterUpgradXPath;
                odProfile.setValue(alreadyStartedXPath, "1");
                odProfile.setValue(afterUpgradeXPath, "1");
               }
            catch (Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }
        #endregion

        //----------------------------------------------------------
        // バージョン6.1.0.0へのアップデート
        //----------------------------------------------------------
        #region ■バージョン6.1.0.0へのアップデート■
        /// <summary>
        /// 環境設定ファイルが6.1.0.0になるように変更する。
        /// </summary>
        protected Return UpdatePreferenceFile_6_0_0_1(ref string profileVersion)
        {
            if (odDefaultAppliData == null || odAppliData == null)
            {
                return Return.retError;
            }

            //変更点を適応する
            Return ret = Return.retSuccess;
            // Each step below runs even if an earlier one failed; tempret holds the current step's
            // result and ret keeps the last non-success value seen.
            Return tempret;
            // For example, if the search dialog step fails and the other two succeed, ret ends as
            // that failure, so the version is not moved and the caller learns which step went
            // wrong last.
            tempret = UpdateSearchDialogOptions(ref odAppliData, odDefaultAppliData);
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            //ウィンドウ共通選択を変更する
            tempret = UpdatePreferenceFile_6_0_0_1forWindowConfiguration(ref odAppliData, odDefaultAppliData);
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            //音声認識エディタツールバー
            tempret = UpdatePreferenceFile_6_0_0_1forVRToolbar(ref odAppliData, odDefaultAppliData);
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            if (ret == Return.retSuccess)
            {
                //バージョン書き換え
                profileVersion = "6.1.0.0";
                SetPreferenceVersion(profileVersion);
            }

            return ret;
        }

        //----------------------------------
        //  ■音声フォルダ検索
        //----------------------------------
        /// <summary>
        /// オプション「音声フォルダ検索」を変更する。
        /// Profile/Common/UserSetting/DictationManager/ListView/SearDialogOption
        /// Profile/Wordfileiner/UserSetting/DictationManager/ListView/SearDialogOption
        /// </summary>
        /// <param name="odProfile">ユーザープロファイルデータ</param>
        /// <param name="odDefault">デフォルト設定ファイルデータ</param>
        /// <returns></returns>
        private Return UpdateSearchDialogOptions(
            ref OdAppliData odProfile,
            OdDefaultAppliData odDefault)
        {
            //音声フォルダ検索のコモン
            Return ret = UpdateSearchOptions(ref odProfile, odDefault, 1);
            // A failure for module type 1 returns at once, so module type 2 is not updated in that
            // case.
            if (ret != Return.retSuccess)
            {
                return ret;
            }

            //音声フォルダ検索の校了
            ret = UpdateSearchOptions(ref odProfile, odDefault, 2);

            return ret;
        }
         /// <summary>
        /// ユーザープロファイルに音声フォルダ検索を追加する
        /// </summary>
         /// <param name="odProfile">ユーザープロファイル</param>
         /// <param name="odDefault">デフォルトプロファイル</param>
         /// <param name="moduleType">TOOL_TYPE_OAT_CMN or TOOL_TYPE_OAT_ED</param>
        /// <returns></returns>
        private Return UpdateSearchOptions(ref OdAppliData odProfile, OdDefaultAppliData odDefault,int moduleType)
        {
            // Any exception is reported as retError; an element already appended for this module
            // stays in the profile.
            try
            { 
                //親ノードのXPath
                string parentNodeXPath = string.Format(strUsrDictationListViewXPath, moduleType);
                //対象ノードのXPath
                string nodeXPath = parentNodeXPath + strUsrSearDialogOptionXPath;
                //デフォルトのノード
                XmlNode defaultNode = odDefault.getXmlNode(nodeXPath);
                // The default node must exist for the module, even when the profile already holds
                // the option.
                if (defaultNode == null) return Return.retError;

                //ユーザープロファイルに指定ノードが無い場合
                if (odProfile.getXmlNode(nodeXPath) == null)
                {
                    //親ノードの取得
                    XmlNode xParentNode = odProfile.getXmlNode(parentNodeXPath);
                    // The list view node of the profile must already exist; the option is appended
                    // under it, never under a newly created parent.
                    if (xParentNode == null)
                    {
                        return Return.retError;
                    }

                    //Elementの作成
                    XmlElement eltSearDialogOption = odProfile.XML.CreateElement(defaultNode.Name);
                    // Only the inner XML is copied; attributes of the default SearDialogOption
                    // element are not carried over to the new profile element.
                    eltSearDialogOption.InnerXml = defaultNode.InnerXml;
                    //Profileに追加する
                    if (xParentNode.AppendChild(eltSearDialogOption) == null)
                    {
                        return Return.retError;
                    }
                }
            }
            catch (Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        //------------------------------
        //   ■ ウィンドウ共通選択
        //------------------------------
        /// <summary>
        /// オプション「ウィンドウ共通選択」を変更する
        /// Profile/Common/UserSetting/WindowConfiguration/NotificationWindow
        /// Profile/Wordfileiner/UserSetting/WindowConfiguration/NotificationWindow
        /// </summary>
        /// <param name="odProfile">ユーザープロファイルデータ</param>
        /// <param name="odDefault">デフォルト設定ファイルデータ</param>
        /// <returns></returns>
        private Return UpdatePreferenceFile_6_0_0_1forWindowConfiguration(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // Both module types always run, so module type 2 is updated even when module type 1
            // failed.
            Return ret1 = UpdatePreferenceFile_6_0_0_1forWindowConfiguration(ref odPreference, odDefault, 1);
            Return ret2 = UpdatePreferenceFile_6_0_0_1forWindowConfiguration(ref odPreference, odDefault, 2);

            // The module type 1 result is kept when it failed, otherwise the module type 2 result
            // is returned; for example error plus success gives error, and success plus error also
            // gives error.
            if (ret1 == Return.retSuccess)
            {
                ret1 = ret2;
            }

            return ret1;
        }
        /// <summary>
        /// ユーザープロファイルにウィンドウ共通選択を追加する
        /// </summary>
        /// <param name="odProfile">ユーザープロファイル</param>
        /// <param name="odDefault">デフォルトプロファイル</param>
        /// <param name="moduleType">TOOL_TYPE_OAT_CMN or TOOL_TYPE_OAT_ED</param>
        /// <returns></returns>
        private Return UpdatePreferenceFile_6_0_0_1forWindowConfiguration(ref OdAppliData odPreference, OdDefaultAppliData odDefault, int moduleType)
        {
            // An exception anywhere in this module's update is returned as retError; nothing is
            // rolled back.
            try
            {

                //Element Of ParentNode
                string xParentNodeXPath = string.Format(strUsrWindowConfigurationXPath, moduleType);
                //Element Of Node
                string xNodeXPath = xParentNodeXPath + strUsrNotificationWindowXPath;
                
                //Element Of default
                XmlNode xNode = odDefault.getXmlNode(xNodeXPath);
                // A default file without NotificationWindow for this module fails the step before
                // the profile is read.
                if (xNode == null)
                {
                    string.Format("xNode[{0}] is null", xNodeXPath);
                    return Return.retError;

                }
                //Element Of Profile
                if (odPreference.getXmlNode(xNodeXPath) != null)
                {
                    // An existing NotificationWindow is left exactly as it is, attributes and
                    // children included, so user choices stored there survive the upgrade.
                    return Return.retSuccess;
                }
                {
                    //Element Of ParentNode
                    XmlNode xParentNode = odPreference.getXmlNode(xParentNodeXPath);
                    // The node goes under the profile's WindowConfiguration element; when that
                    // parent is absent the step fails.
                    if (xParentNode == null)
                    {
                        string.Format("odProfile xParentNode[{0}] is null", xParentNodeXPath);
                        return Return.retError;
                    }

                    //Create Element
                    XmlElement eltNode = odPreference.XML.CreateElement(xNode.Name);
                    // All attributes of the default node are copied by name and value before the
                    // inner XML, so the appended element matches the default node.
                    for (int j = 0; j < xNode.Attributes.Count; j++)
                    {
                        eltNode.SetAttribute(xNode.Attributes[j].Name, xNode.Attributes[j].Value);
                    }

                    eltNode.InnerXml = xNode.InnerXml;

                    // AppendChild returns the appended node, so null is treated as failure.
                    if (xParentNode.AppendChild(eltNode) == null)
                    {
                        return Return.retError;
                    }
                }
            }
            catch (Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }


        //------------------------------
        //  ■VRツールバー
        //------------------------------
        /// <summary>
        /// オプション「VRツールバー」を変更する
        /// </summary>
        /// <param name="odProfile">ユーザープロファイルデータ</param>
        /// <param name="odDefault">デフォルト設定ファイルデータ</param>
        private Return UpdatePreferenceFile_6_0_0_1forVRToolbar(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // Both module types always run; the combined result follows the same rule as the
            // window configuration wrapper.
            Return ret1 = UpdatePreferenceFile_6_0_0_1forVRToolbar(ref odPreference, odDefault, 1);
            Return ret2 = UpdatePreferenceFile_6_0_0_1forVRToolbar(ref odPreference, odDefault, 2);

            // Example: module type 1 succeeds and module type 2 fails, so ret1 takes the module
            // type 2 error and that is returned.
            if (ret1 == Return.retSuccess)
            {
                ret1 = ret2;
            }
            return ret1;
        }

        /// <summary>
        /// ユーザープロファイルのVRツールバー項目を変更する
        /// </summary>
        /// <param name="odProfile">ユーザープロファイル</param>
        /// <param name="odDefault">デフォルトプロファイル</param>
        /// <param name="moduleType">TOOL_TYPE_OAT_CMN or TOOL_TYPE_OAT_ED</param>
        /// <returns></returns>
        private Return UpdatePreferenceFile_6_0_0_1forVRToolbar(ref OdAppliData odPreference, OdDefaultAppliData odDefault, int moduleType)
        {
            // Any exception returns retError, and items removed or added before it stay removed or
            // added.
            try
            {
                //ツールバー項目の親ノードのXPath
                string allNodeXPath = string.Format(strVRToolbarItemsXPath, moduleType);

                //ツールバー項目内の指定ノードXPath
                string itemMoveTopXPath = allNodeXPath + strVRToolbarMoveTopXPath;
                // Old items are removed first, so their order values do not count toward the
                // maximum computed below and new items are numbered after the remaining ones only.
                XmlNode xNode = odPreference.getXmlNode(itemMoveTopXPath);
                XmlNode xRemoved;
                //指定ノードがユーザープロファイルにあったら削除する
                if (xNode != null)
                {
                    // Each item is removed from its actual parent; a missing item is simply
                    // skipped, so a second run finds nothing to remove.
                    xRemoved = xNode.ParentNode.RemoveChild(xNode);
                    if (xRemoved == null) return Return.retError;

                }

                string itemDetailsXPath = allNodeXPath + strVRToolbarDetailsXPath;
                xNode = odPreference.getXmlNode(itemDetailsXPath);
                if (xNode != null)
                {
                    xRemoved = xNode.ParentNode.RemoveChild(xNode);
                    if (xRemoved == null) return Return.retError;
                }


                string itemSettingXPath = allNodeXPath + strVRToolbarSettingXPath;
                xNode = odPreference.getXmlNode(itemSettingXPath);
                if (xNode != null)
                {
                    xRemoved = xNode.ParentNode.RemoveChild(xNode);
                    if (xRemoved == null) return Return.retError;

                }
                // Module type 2 also drops its DoRealTime item; for module type 1 that path is not
                // touched.
                if (moduleType == 2)
                {

                    string itemDoRealTimeXPath = allNodeXPath + strVRToolbarDoRealTimeXPath;
                    xNode = odPreference.getXmlNode(itemDoRealTimeXPath);
                    if (xNode != null)
                    {
                        xRemoved = xNode.ParentNode.RemoveChild(xNode);
                        if (xRemoved == null) return Return.retError;

                    }
                }

                //一番大きいOrderの数字を取得する
                XmlNode xAllNode = odPreference.getXmlNode(allNodeXPath);
                // The item list itself must exist, since the three new items are appended to it
                // and its children supply the current maximum order.
                if (xAllNode == null) return Return.retError;
                // maxOrder starts at 0, so if the list has no children the first added item gets
                // order 1.
                int maxOrder = 0;
                int thisOrder = 0;
                foreach (XmlNode child in xAllNode.ChildNodes)
                {
                    // Every child must carry a numeric order attribute: a missing attribute, a
                    // child without attributes such as a comment, or non-numeric text throws, and
                    // the catch returns retError after the removals above but before any item is
                    // added.
                    thisOrder = int.Parse(child.Attributes[WfFormatAttributeOrder].Value);
                    if (thisOrder > maxOrder)
                    {
                        maxOrder = thisOrder;
                    }
                }

                //追加ノードの値指定
                XmlNode xDefaultNode;
                XmlElement eltNode;
                
                //追加ノード：登録（初期状態Disenable）
                string AddToReqXPath = allNodeXPath + strVRToolbarAddToReqXPath;
                // The default item must exist even when the profile already has it, because this
                // check comes before the profile lookup.
                xDefaultNode = odDefault.getXmlNode(AddToReqXPath);
                if (xDefaultNode == null) return Return.retError;
                
                //ユーザープロファイルに指定ノードが無い場合
                if (odPreference.getXmlNode(AddToReqXPath) == null)
                {

                    //Create Element
                    eltNode = odPreference.XML.CreateElement(xDefaultNode.Name);
                    eltNode.InnerXml = xDefaultNode.InnerXml;
                    // The enabled value comes from the default item; a default without it throws
                    // and ends the step with retError.
                    eltNode.SetAttribute("enabled", xDefaultNode.Attributes["enabled"].Value);
                    // ++maxOrder increments before use and only when an item is actually added.
                    // Example: remaining orders 1 to 8 and all three items missing gives 9, 10 and
                    // 11; if AddToReq already exists, CheckAll gets 9 and UnCheckAll 10.
                    eltNode.SetAttribute(WfFormatAttributeOrder, (++maxOrder).ToString());
                    if (xAllNode.AppendChild(eltNode) == null)
                    {
                        return Return.retError;
                    }
                }

                //追加ノード：原稿全選択（初期状態Disenable）
                string AddToCheckAllXPath = allNodeXPath + strVRToolbarCheckAllXPath;
                xDefaultNode = odDefault.getXmlNode(AddToCheckAllXPath);
                if (xDefaultNode == null) return Return.retError;

                //ユーザープロファイルに指定ノードが無い場合
                if (odPreference.getXmlNode(AddToCheckAllXPath) == null)
                {

                    //Create Element
                    eltNode = odPreference.XML.CreateElement(xDefaultNode.Name);
                    eltNode.InnerXml = xDefaultNode.InnerXml;
                    eltNode.SetAttribute("enabled", xDefaultNode.Attributes["enabled"].Value);
                    // Numbering continues from the value left by the previous item, so orders stay
                    // consecutive and unique among the added items.
                    eltNode.SetAttribute(WfFormatAttributeOrder, (++maxOrder).ToString());
                    if (xAllNode.AppendChild(eltNode) == null)
                    {
                        return Return.retError;
                    }
                }

                //追加ノード：原稿全解除（初期状態Disenable）
                string AddToUncheckAllXPath = allNodeXPath + strVRToolbarUnCheckAllXPath;
                xDefaultNode = odDefault.getXmlNode(AddToUncheckAllXPath);
                if (xDefaultNode == null) return Return.retError;

                //ユーザープロファイルに指定ノードが無い場合
                if (odPreference.getXmlNode(AddToUncheckAllXPath) == null)
                {

                    //Create Element
                    eltNode = odPreference.XML.CreateElement(xDefaultNode.Name);
                    eltNode.InnerXml = xDefaultNode.InnerXml;
                    eltNode.SetAttribute("enabled", xDefaultNode.Attributes["enabled"].Value);
                    // Last of the three additions; when all three items already existed nothing is
                    // appended and maxOrder is unused.
                    eltNode.SetAttribute(WfFormatAttributeOrder, (++maxOrder).ToString());
                    if (xAllNode.AppendChild(eltNode) == null)
                    {
                        return Return.retError;
                    }
                }

                // Reached when all removals and additions for this module completed without error.
                return Return.retSuccess;

            }
            catch (Exception)
            {
                return Return.retError;
            }
        }
         #endregion

        //----------------------------------------------------------
        // バージョン6.2.0.0へのアップデート
        //----------------------------------------------------------
        #region ■バージョン6.2.0.0へのアップデート■
        /// <summary>
        /// 環境設定ファイルが6.2.0.0になるように変更する。
        /// </summary>
        protected Return UpdatePreferenceFile_6_1_0_0(ref string profileVersion)
        {
            if (odDefaultAppliData == null || odAppliData == null)
            {
                return Return.retError;
            }

            //変更点を適応する
            Return ret = Return.retSuccess;
            Return tempret;

            //バグ対応 データフォルダ
            tempret = UpdatePreferenceFile_6_1_0_0forAdaptationDataFolder(ref odAppliData, odDefaultAppliData);
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            //バグ対応 転送済フォルダ
            tempret = UpdatePreferenceFile_6_1_0_0forForwardedFolder(ref odAppliData, odDefaultAppliData);
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            //バグ対応 音声認識ツールバーの原稿登録ボタン
            tempret = UpdatePreferenceFile_6_1_0_0forAddToAdaptationList(ref odAppliData, odDefaultAppliData);
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            //ファイル線内
            //コピーをコメントに貼り付けボタン
            tempret = UpdatePreferenceFile_6_1_0_0forVRE_FileToolbar(ref odAppliData, odDefaultAppliData);
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            //ファイル線内
            //コピーなしでコメントに貼り付けボタン
            tempret = UpdatePreferenceFile_6_1_0_0forTCW_FileToolbar(ref odAppliData, odDefaultAppliData, 1); //コモン
            // Module types 1 and 2 are called separately here rather than through a wrapper, and a
            // failure of module type 1 does not prevent module type 2 from running.
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            tempret = UpdatePreferenceFile_6_1_0_0forTCW_FileToolbar(ref odAppliData, odDefaultAppliData, 2); //校了
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            if (ret == Return.retSuccess)
            {
                //バージョン書き換え
                profileVersion = "6.2.0.0";
                SetPreferenceVersion(profileVersion);
            }

            return ret;
        }

        /// <summary>
        /// ユーザープロファイルに「コピーをコメントに貼り付け」を追加する
        /// </summary>
        /// <param name="odProfile">ユーザープロファイル</param>
        /// <param name="odDefault">デフォルトプロファイル</param>
        /// <returns></returns>
        private Return UpdatePreferenceFile_6_1_0_0forVRE_FileToolbar(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // Any exception, such as a child without a numeric order attribute, returns retError
            // and no item is added.
            try
            {
                //ツールバー項目の親ノードのXPath
                //Common
                string allNodeXPath = string.Format(strVREFileToolbarItemsXPath, 1); 


                //一番大きいOrderの数字を取得する
                XmlNode xAllNode = odPreference.getXmlNode(allNodeXPath);
                // The item list must exist in the profile, since it supplies both the current
                // orders and the parent for the new item.
                if (xAllNode == null) return Return.retError;
                int maxOrder = 0;
                int thisOrder = 0;
                // Finds the highest order among the list's children; with no children maxOrder
                // stays 0 and the new item gets 1.
                foreach (XmlNode child in xAllNode.ChildNodes)
                {
                    thisOrder = int.Parse(child.Attributes[WfFormatAttributeOrder].Value);
                    if (thisOrder > maxOrder)
                    {
                        maxOrder = thisOrder;
                    }
                }

                //追加ノードの値指定
                XmlNode xDefaultNode;
                XmlElement eltNode;


                //コピーをコメントに貼り付け（初期状態ON）
                string CopyToCommentXPath = allNodeXPath + "/copy_to_clipboard";
                // The item path is a fixed child name appended to the list path; the default must
                // contain it even if the profile already has the item.
                xDefaultNode = odDefault.getXmlNode(CopyToCommentXPath);
                if (xDefaultNode == null) return Return.retError;

                //ユーザープロファイルに指定ノードが無い場合
                if (odPreference.getXmlNode(CopyToCommentXPath) == null)
                {
                    //Create Element
                    eltNode = odPreference.XML.CreateElement(xDefaultNode.Name);
                    eltNode.InnerXml = xDefaultNode.InnerXml;
                    eltNode.SetAttribute("enabled", xDefaultNode.Attributes["enabled"].Value);
                    // The new item is numbered one past the current maximum; for example existing
                    // orders 2, 5 and 3 give the new item order 6.
                    eltNode.SetAttribute(WfFormatAttributeOrder, (++maxOrder).ToString());
                    if (xAllNode.AppendChild(eltNode) == null)
                    {
                        return Return.retError;
                    }
                }

                return Return.retSuccess;

            }
            catch (Exception)
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// ユーザープロファイルに「コピーなしでコメントに貼り付け」を追加する
        /// </summary>
        /// <param name="odProfile">ユーザープロファイル</param>
        /// <param name="odDefault">デフォルトプロファイル</param>
        /// <param name="moduleType">TOOL_TYPE_OAT_CMN or TOOL_TYPE_OAT_ED</param>
        /// <returns></returns>
        private Return UpdatePreferenceFile_6_1_0_0forTCW_FileToolbar(ref OdAppliData odPreference, OdDefaultAppliData odDefault, int moduleType)
        {
            // Same steps as the method above, but for the module type passed in and on a different
            // items path.
            try
            {
                //ツールバー項目の親ノードのXPath
                string allNodeXPath = string.Format(strTCWFileToolbarItemsXPath, moduleType); 


                //一番大きいOrderの数字を取得する
                XmlNode xAllNode = odPreference.getXmlNode(allNodeXPath);
                // The item list of the given module must exist; otherwise retError is returned and
                // nothing changes.
                if (xAllNode == null) return Return.retError;
                int maxOrder = 0;
                int thisOrder = 0;
                foreach (XmlNode child in xAllNode.ChildNodes)
                {
                    // A child without a numeric order attribute throws and the catch turns it into
                    // retError.
                    thisOrder = int.Parse(child.Attributes[WfFormatAttributeOrder].Value);
                    if (thisOrder > maxOrder)
                    {
                        maxOrder = thisOrder;
                    }
                }

                //追加ノードの値指定
                XmlNode xDefaultNode;
                XmlElement eltNode;


                //コピーをコメントに貼り付け（初期状態ON）
                string CopyToCommentXPath = allNodeXPath + "/copy_to_clipboard";
                xDefaultNode = odDefault.getXmlNode(CopyToCommentXPath);
                // A default file without the item for this module is an error, even when the
                // profile already has it.
                if (xDefaultNode == null) return Return.retError;

                //ユーザープロファイルに指定ノードが無い場合
                if (odPreference.getXmlNode(CopyToCommentXPath) == null)
                {
                    //Create Element
                    eltNode = odPreference.XML.CreateElement(xDefaultNode.Name);
                    eltNode.InnerXml = xDefaultNode.InnerXml;
                    eltNode.SetAttribute("enabled", xDefaultNode.Attributes["enabled"].Value);
                    // The enabled flag is copied from the default item, and the order is placed
                    // after the largest order in the list.
                    eltNode.SetAttribute(WfFormatAttributeOrder, (++maxOrder).ToString());
                    if (xAllNode.AppendChild(eltNode) == null)
                    {
                        return Return.retError;
                    }
                }

                return Return.retSuccess;

            }
            catch (Exception)
            {
                return Return.retError;
            }
        }

        /// <summary>
        /// ユーザープロファイルにオプション「データフォルダ」を追加する
        /// </summary>
        /// <param name="odProfile">ユーザープロファイルデータ</param>
        /// <param name="odDefault">デフォルト設定ファイルデータ</param>
        /// <returns></returns>
        private Return UpdatePreferenceFile_6_1_0_0forAdaptationDataFolder(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {

            // Both module types get the adaptation data classification node.
            for (int i = 1; i <= 2; i++) //コモン校了
            {
                //親ノードのXPath
                string xParentNodeXPath = string.Format(strUsrListViewInformationXPath, i);
                string vrToolbarXPath = xParentNodeXPath + ListViewClassificationXPath;
                // The combined path is formatted a second time with KindAdaptationData, after the
                // module number was put in on the line above, so any format item left in the
                // combined string receives the kind value.
                vrToolbarXPath = string.Format(vrToolbarXPath, KindAdaptationData);
                // AppendPreferenceNode gets the target path, the parent path and both documents.
                Return ret = AppendPreferenceNode(vrToolbarXPath, xParentNodeXPath, ref odPreference, odDefault);
                // Only retError stops the loop; any other non-success value from
                // AppendPreferenceNode is dropped and the method still ends with retSuccess.
                if (ret == Return.retError)
                {
                    return Return.retError;
                }
            }

            return Return.retSuccess;
        }

        /// <summary>
        ///  ユーザープロファイルにオプション「転送済フォルダ」を追加する
        /// </summary>
        /// <param name="odProfile">ユーザープロファイルデータ</param>
        /// <param name="odDefault">デフォルト設定ファイルデータ</param>
        /// <returns></returns>
        private Return UpdatePreferenceFile_6_1_0_0forForwardedFolder(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            //校了のみ対応
            string xParentNodeXPath = string.Format(strUsrListViewInformationXPath, 2);
            // Only module type 2 gets the forwarded folder node; the same two-stage formatting as
            // for the data folder is used with KindAdaptationForwarded.
            string vrToolbarXPath = xParentNodeXPath + ListViewClassificationXPath;
            vrToolbarXPath = string.Format(vrToolbarXPath, KindAdaptationForwarded);
            // The result is passed back unchanged, so unlike the data folder method any
            // non-success value reaches the caller.
            return AppendPreferenceNode(vrToolbarXPath, xParentNodeXPath, ref odPreference, odDefault);
        }

        /// <summary>
        ///  ユーザープロファイルにオプション「VRツールバー」を追加する
        /// </summary>
        /// <param name="odProfile">ユーザープロファイルデータ</param>
        /// <param name="odDefault">デフォルト設定ファイルデータ</param>
        /// <returns></returns>
        private Return UpdatePreferenceFile_6_1_0_0forAddToAdaptationList(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // Both module types get the item; as in the data folder method, only a retError result
            // stops the loop.
            for (int i = 1; i <= 2; i++) //コモン校了
            {
                //親ノードのXPath
                string allNodeXPath = string.Format(strVRToolbarItemsXPath, i);
                string xNodeXPath = allNodeXPath + VRToolbarAddToAdaptationXPath;
                // The module type is passed on because it picks the fixed order value given to the
                // new item.
                Return ret = AppendNodeForAddToAdaptationToolBar(xNodeXPath, allNodeXPath, ref odPreference, odDefault, i);
                if (ret == Return.retError)
                {
                    return Return.retError;
                }
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// Adds the node at targetNodePath under targetParentNodePath when the profile lacks it,
        /// copying name, inner XML and enabled from the default and giving it a fixed order that
        /// depends on moduleType. An existing node means success with no change, and any exception
        /// becomes retError.
        /// </summary>
        private Return AppendNodeForAddToAdaptationToolBar(string targetNodePath, string targetParentNodePath, ref OdAppliData odPreference, OdDefaultAppliData odDefault, int moduleType)
        {
            try
            {
                XmlNode xNode = odPreference.getXmlNode(targetNodePath);
                if (xNode != null)
                {
                    return Return.retSuccess;
                }
                //親ノードが取れるか調べる
                XmlNode parentNode = odPreference.getXmlNode(targetParentNodePath);
                // The new item is only appended under an existing parent list; a missing parent is
                // an error.
                if (parentNode == null)
                {
                    return Return.retError;
                }

                //デフォルトノードを取得
                XmlNode defaultNode = odPreference.XML.ImportNode(odDefault.getXmlNode(targetNodePath), true);
                if (defaultNode == null)
                {
                    return Return.retError;
                }

                // A fresh element is built instead of appending the imported copy, so only inner
                // XML, enabled and order reach the profile, and other attributes of the default
                // node do not.
                XmlElement elementNode = odPreference.XML.CreateElement(defaultNode.Name);
                //Create Element
                elementNode.InnerXml = defaultNode.InnerXml;

                //enabled属性を取得
                string enable;
                // The attribute is requested XPath style as "@enabled"; a retError from
                // GetAttribute aborts before anything is appended.
                Return ret = GetAttribute(defaultNode, "@enabled", out enable);
                if (ret == Return.retError)
                {
                    return Return.retError;
                }

                //Enable属性をセット
                elementNode.SetAttribute("enabled", enable);

                //指定位置にOrder属性をセット
                if (moduleType == 1)
                {
                    elementNode.SetAttribute(WfFormatAttributeOrder, "12");

                }
                else
                {
                    elementNode.SetAttribute(WfFormatAttributeOrder, "11");
                }

                parentNode.AppendChild(elementNode);
            }
            catch (Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;

        }
        #endregion

        //----------------------------------------------------------
        // バージョン6.3.0.0へのアップデート
        //----------------------------------------------------------
        #region ■バージョン6.3.0.0へのアップデート■
        /// <summary>
        /// 環境設定ファイルが6.3.0.0になるように変更する。
        /// </summary>
        protected Return UpdatePreferenceFile_6_2_0_0(ref string profileVersion)
        {
            if (odDefaultAppliData == null || odAppliData == null)
            {
                return Return.retError;
            }

            //変更点を適応する
            Return ret = Return.retSuccess;
            Return tempret;

            //オプション「音声認識ツールバー」　タグ／ボイス・フィールド入力
            tempret = UpdatePreferenceFile_6_2_0_0forAddFieldsToTemplate(ref odAppliData, odDefaultAppliData);
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            //オプション「音声認識編集ツールバー」　Dragonコマンド
            tempret = UpdatePreferenceFile_6_2_0_0forVREditorToolbarDragonCommand(ref odAppliData, odDefaultAppliData); 
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            //オプション「音声認識編集ツールバー」　ディクテーション
            tempret = UpdatePreferenceFile_6_2_0_0forVREditorToolbarDictation(ref odAppliData, odDefaultAppliData); 
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            //オプション「音声認識編集ツールバー」　修正
            tempret = UpdatePreferenceFile_6_2_0_0forVREditorToolbarEdit(ref odAppliData, odDefaultAppliData); 
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            //オプション「VR編集ツールバー」
            tempret = UpdatePreferenceFile_6_2_0_0forVREditorToolbar(ref odAppliData, odDefaultAppliData);
            if (tempret != Return.retSuccess)
            {
                ret = tempret;
            }

            if (ret == Return.retSuccess)
            {
                //バージョン書き換え
                profileVersion = "6.3.0.0";
                SetPreferenceVersion(profileVersion);
            }

            return ret;
        }

        /// <summary>
        /// オプション「音声認識ツールバー」　タグ／ボイス・フィールド入力
        /// </summary>
        /// <param name="odPreference"></param>
        /// <param name="odDefault"></param>
        /// <returns></returns>
        private Return UpdatePreferenceFile_6_2_0_0forAddFieldsToTemplate(ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            // Both module types get the fields-to-template item; only retError stops the loop.
            for (int i = 1; i <= 2; i++) //コモン 校了
            {
                //親ノードのXPath
                string allNodeXPath = string.Format(strVRToolbarItemsXPath, i); //ツールバーアイテム

                string xNodeXPath = allNodeXPath + VRToolbarAddFieldsToTemplateXPath;

                // enables is true, so the item is added switched on and numbered after the highest
                // enabled item of the list.
                Return ret = AppendNodeForToolbarItem(xNodeXPath, allNodeXPath, true, ref odPreference, odDefault);
                if (ret == Return.retError)
                {
                    return Return.retError;
                }
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// Adds the node at targetNodePath under targetParentNodePath when the profile lacks it;
        /// inner XML comes from the default, while enabled and order come from the enables flag and
        /// the current enabled siblings. An existing node means success with no change, and any
        /// exception becomes retError.
        /// </summary>
        private Return AppendNodeForToolbarItem(string targetNodePath, string targetParentNodePath, bool enables, ref OdAppliData odPreference, OdDefaultAppliData odDefault)
        {
            try
            {
                XmlNode xNode = odPreference.getXmlNode(targetNodePath);
                if (xNode != null)
                {
                    return Return.retSuccess;
                }

                //追加ノードの親ノードが取れるか調べる
                XmlNode parentNode = odPreference.getXmlNode(targetParentNodePath);
                // The parent list must exist, because the new item is appended to it and its
                // children supply the highest order.
                if (parentNode == null)
                {
                    return Return.retError;
                }

                //デフォルトノードを取得
                XmlNode defaultNode = odPreference.XML.ImportNode(odDefault.getXmlNode(targetNodePath), true);
                if (defaultNode == null)
                {
                    return Return.retError;
                }

                //追加するノードを作る
                XmlElement elementNode = odPreference.XML.CreateElement(defaultNode.Name);
                elementNode.InnerXml = defaultNode.InnerXml;

                //enabled属性を作る
                string enablesString = "0";
                if(enables){
                    enablesString = "1";
                }
                elementNode.SetAttribute("enabled", enablesString);

                //指定位置にOrder属性をセット
                string newOrder = "0";
                if (enables)
                {//有効にするボタンの場合 Order属性を一番大きな数＋1にする

                    XmlNodeList childNodes = parentNode.ChildNodes;
                    // Example: enabled siblings with orders 3 and 7 and a disabled one with 9 give
                    // GetMaxOrder 7, so the new order is 8. With no enabled sibling GetMaxOrder
                    // returns -1 and the order becomes 0.
                    int maxOrder = GetMaxOrder(childNodes);
                    int newOrder_Integer = maxOrder + 1;
                    newOrder = newOrder_Integer.ToString();

                }
                // A disabled item always gets order "0"; newOrder is already a string, so ToString
                // returns it unchanged.
                elementNode.SetAttribute(WfFormatAttributeOrder, newOrder.ToString());

                //追加する
                parentNode.AppendChild(elementNode);
            }
            catch (Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// ツールバー項目の親ノード内の子ノードを調べて、
        /// enabled = 1 の Order 属性の値のうち、最大のものを返す
        /// </summary>
        /// <param name="nodeList"></param>
        /// <returns>基準ノード群のうち、最大のOrder属性（見つからないときは-1）</returns>
        private int GetMaxOrder(XmlNodeList nodeList)
        {
            // -1 is returned when no node is enabled with a readable order, so a caller adding 1
            // gets 0.
            int maxOrder = -1;

            foreach (XmlNode node in nodeList)
            {
                // Each node has its own try, so one bad node, for example with a non-numeric
                // order, is skipped instead of ending the scan.
                try
                {
                    string enableString;
                    Return ret = GetAttribute(node, "@enabled", out enableString);
                    //enabled属性が取れなかったら次のノードの調査に残移
                    if (ret != Return.retSuccess)
                    {
                        continue;
                    }
                    //enabled属性が0だったら次のノードの調査に残移
                    if (!enableString.Equals("1"))
                    {
                        continue;
                    }

                    string orderString;
                    // The order is read through the literal "@order" path.
                    ret = GetAttribute(node, "@order", out orderString);
                    //order属性が取れなかったら次のノードの調査に残移
                    if (ret != Return.retSuccess)
                    {
                        continue;
                    }
                    // Int32.Parse throws on empty or non-numeric text; the empty catch below drops
                    // that node and the scan continues.
                    int order = Int32.Parse(orderString);
                    if (maxOrder < order)
                    {
                        maxOrder = order;
                    }
                }
                catch (Exception)
                {
                }

            }

            return maxOrder;
        }

        /// <summary>
        /// バージョン6.3.0.0へのアップデート
        /// 起動オプション「キーボード配列」のアップデート
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="odDefault"></param>
        /// <returns></returns>
        private Return UpdateConfigFile_6_2_0_0forKeyboardSettings(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            // Works on the profile and default data passed in rather than the shared fields. The
            // whole method is one try, so dereferencing an absent node, such as a user keyboard
            // without ExtendedKeyboard or defaults without the category 4 list, throws and yields
            // retError, with earlier additions kept.
            try
            {
                string methodName = MethodBase.GetCurrentMethod().Name;

                //二つのキーボード設定を検査
                for (int defNum = 0; defNum < 2; defNum++)
                {
                    //デフォルト
                    string defaultName = (defNum == 0 ? strDm : strTm);

                    //キーボード設定のXPathを作る
                    string userKeyboardXPath = string.Format(strUsKeyboardXPath, defaultName);

                    // defNum 0 uses strDm and 1 uses strTm; when the profile has no keyboard node
                    // for one of them it is skipped, not treated as an error.
                    XmlNode userKeyboard = odProfile.getXmlNode(userKeyboardXPath);
                    if (userKeyboard == null)
                    {
                        continue;
                    }

                    //2.0ノードがなかったら作る
                    string userKeyboard2PathX = userKeyboardXPath + "/ExtendedKeyboard2";
                    XmlNode userKeyboard2 = odProfile.getXmlNode(userKeyboard2PathX);
                    // An existing ExtendedKeyboard2 is left as it is, so repeated runs do not add
                    // a second copy or repeat the additions.
                    if (userKeyboard2 == null)
                    {
                        //ユーザー旧設定ファイルを取得
                        XmlNode userKeyboard1 = userKeyboard.SelectSingleNode("ExtendedKeyboard");

                        //ユーザー新設定ファイルを作りながらコピー
                        XmlElement eltKeyboard2 = odProfile.XML.CreateElement("ExtendedKeyboard2");
                        // Inner XML and every attribute of the old ExtendedKeyboard are copied, so
                        // the new element starts as a duplicate of the old layout, and the old
                        // element stays in the profile.
                        eltKeyboard2.InnerXml = userKeyboard1.InnerXml;
                        foreach (XmlAttribute attKeyboard1 in userKeyboard1.Attributes)
                        {
                            eltKeyboard2.SetAttribute(attKeyboard1.Name, attKeyboard1.Value);
                        }

                        // Only the strDm keyboard receives the extra default content; the strTm
                        // keyboard gets a plain copy.
                        if (defNum == 0)
                        {
                            //追加用デフォルト取得
                            string defaultXPath = string.Format(strUsKeyboardXPath, strDm) + "/ExtendedKeyboard2";
                            // Defaults are always read from the strDm keyboard path, whatever
                            // keyboard is being upgraded.
                            XmlNode defaultExtra = odDefault.getXmlNode(defaultXPath);

                            //2.0に4のカテゴリの追加コマンド作って入れる
                            XmlNode defaultExtracommandTypeFour = defaultExtra.SelectSingleNode("Category[@type='4']/ExtraCommandList2");
                            XmlElement eltExtraCommandTypeFour = odProfile.XML.CreateElement(defaultExtracommandTypeFour.Name);
                            eltExtraCommandTypeFour.InnerXml = defaultExtracommandTypeFour.InnerXml;
                            // It is appended into category 4 of the new copy; if the copy has no
                            // category 4, SelectSingleNode returns null and the call throws.
                            XmlNode tempKeyb4 = eltKeyboard2.SelectSingleNode("Category[@type='4']").AppendChild(eltExtraCommandTypeFour);
                            if (tempKeyb4 == null)
                            {
                                return Return.retError;
                            }

                            //2.0にタグディクテーションのカテゴリを追加
                            XmlNode defaultTagDict = defaultExtra.SelectSingleNode("Category[@type='6']");
                            XmlElement eltTagDict = odProfile.XML.CreateElement(defaultTagDict.Name);
                            eltTagDict.InnerXml = defaultTagDict.InnerXml;
                            foreach (XmlAttribute att in defaultTagDict.Attributes)
                            {
                                eltTagDict.SetAttribute(att.Name, att.Value);
                            }

                            XmlNode tempKeyb6 = eltKeyboard2.AppendChild(eltTagDict);
                            if (tempKeyb6 == null)
                            {
                                return Return.retError;
                            }
                        }

						//プロファイルに追加する
						userKeyboard.AppendChild(eltKeyboard2);
                    }
                }

                //STOROKEのUpdate
                //4のカテゴリをチェック
                string keyboard2Category4PathX = string.Format(strUsKeyboardXPath, strDm) + "/ExtendedKeyboard2/Category[@type='4']/ExtraCommandList2/Command";
                // The stroke check runs after the copies above, on the strDm ExtendedKeyboard2,
                // whether it was just built or already existed.
                XmlNodeList keyboard2Category4 = odProfile.getXmlNodes(keyboard2Category4PathX);
                foreach (XmlNode category4 in keyboard2Category4)
                {
                    //ストロークのチェック開始
                    string storokeChk;
                    // Each command of the category 4 ExtraCommandList2 has its stroke compared
                    // with the existing commands.
                    GetAttribute(category4, "@storoke", out storokeChk);

                    //既存コマンドと比較して同じなら空文字を代入その後次のチェックに移行
                    bool bit = false;
                    // The search covers CommandList and ExtraCommandList of categories 1 to 4
                    // through a fixed path; ExtraCommandList2 is not among them, so a command is
                    // never compared with itself.
                    for (int i = 1; i <= 4; i++)
                    {
                        //既存コマンドと同じか調べる(Commandなら移行 ComandExtraなら終了)
                        //●Command
                        string comToCategory4PathX = "/Profile/" + strDm + "/UserSetting/Keyboard/ExtendedKeyboard2/Category[@type='" + i.ToString() + "']"
                            + "/" + "CommandList" + "/" + "Command";
                        XmlNodeList comToCategory4Nodes = odProfile.getXmlNodes(comToCategory4PathX);
                        foreach (XmlNode comToCategory4Node in comToCategory4Nodes)
                        {
                            //ストロークのチェック開始
                            string storokeSrc;
                            GetAttribute(comToCategory4Node, "@storoke", out storokeSrc);

                            // String.Compare with ignoreCase true treats strokes differing only in
                            // letter case, such as "ABC" and "abc", as the same.
                            if (String.Compare(storokeChk, storokeSrc, true) == 0)
                            {
                                bit = true;
                                break;
                            }
                        }
                        // The match flag ends the category loop as soon as one equal stroke is
                        // found in CommandList.
                        if(bit){
                            break;
                        }

                        //●CommandExtra
                        string comextraToCategory4PathX = "/Profile/" + strDm + "/UserSetting/Keyboard/ExtendedKeyboard2/Category[@type='" + i.ToString() + "']"
                            + "/" + "ExtraCommandList" + "/" + "Command";
                        XmlNodeList comextraToCategory4Nodes = odProfile.getXmlNodes(comextraToCategory4PathX);
                        foreach (XmlNode comextraToCategory4Node in comextraToCategory4Nodes)
                        {
                            //ストロークのチェック開始
                            string storokeSrc;
                            GetAttribute(comextraToCategory4Node, "@storoke", out storokeSrc);

                            if (String.Compare(storokeChk, storokeSrc, true) == 0)
                            {
                                bit = true;
                                break;
                            }
                        }
                        if (bit)
                        {
                            break;
                        }
                    }

                    // On a clash the newly added command's stroke is blanked, so existing commands
                    // keep their bindings.
                    if (bit)
                    {
                        SetAttribute(category4, "@storoke", "");
                    }
                }

                //6のカテゴリをチェック
                string keyboard2Category6PathX = string.Format(strUsKeyboardXPath, strDm) + "/ExtendedKeyboard2/Category[@type='6']/CommandList/Command";
                // The same clash check is repeated for the category 6 CommandList, the category
                // copied from the defaults; category 6 is outside the searched categories 1 to 4,
                // so again no command matches itself.
                XmlNodeList keyboard2Category6 = odProfile.getXmlNodes(keyboard2Category6PathX);
                foreach (XmlNode category6 in keyboard2Category6)
                {
                    //ストロークのチェック開始
                    string storokeChk;
                    GetAttribute(category6, "@storoke", out storokeChk);

                    //既存コマンドと比較して同じなら空文字を代入その後次のチェックに移行
                    bool bit = false;
                    // Searches the same CommandList and ExtraCommandList paths of categories 1 to
                    // 4 as for category 4.
                    for (int i = 1; i <= 4; i++)
                    {
                        //既存コマンドと同じか調べる(Commandなら移行 ComandExtraなら終了)
                        //●Command
                        string comToCategory4PathX = "/Profile/" + strDm + "/UserSetting/Keyboard/ExtendedKeyboard2/Category[@type='" + i.ToString() + "']"
                            + "/" + "CommandList" + "/" + "Command";
                        XmlNodeList comToCategory4Nodes = odProfile.getXmlNodes(comToCategory4PathX);
                        foreach (XmlNode comToCategory4Node in comToCategory4Nodes)
                        {
                            //ストロークのチェック開始
                            string storokeSrc;
                            GetAttribute(comToCategory4Node, "@storoke", out storokeSrc);

                            if (String.Compare(storokeChk, storokeSrc, true) == 0)
                            {
                                bit = true;
                                break;
                            }
                        }
                        if (bit)
                        {
                            break;
                        }

                        //●CommandExtra
                        string comextraToCategory4PathX = "/Profile/" + strDm + "/UserSetting/Keyboard/ExtendedKeyboard2/Category[@type='" + i.ToString() + "']"
                            + "/" + "ExtraCommandList" + "/" + "Command";
                        XmlNodeList comextraToCategory4Nodes = odProfile.getXmlNodes(comextraToCategory4PathX);
                        foreach (XmlNode comextraToCategory4Node in comextraToCategory4Nodes)
                        {
                            //ストロークのチェック開始
                            string storokeSrc;
                            GetAttribute(comextraToCategory4Node, "@storoke", out storokeSrc);

                            if (String.Compare(storokeChk, storokeSrc, true) == 0)
                            {
                                bit = true;
                                break;
                            }
                        }
                        if (bit)
                        {
                            break;
                        }
                    }
                    // A matching stroke is blanked on the category 6 command, leaving the existing
                    // command unchanged.
                    if (bit)
                    {
                        //属性をブランクに与える
                        SetAttribute(category6, "@storoke", "");
                    }
                }
            }
            catch (Exception)
            {
                return Return.retError;
            }
            return Return.retSuccess;
        }

        /// <summary>
        /// バージョン6.3.0.0へのアップデート
        /// 「音声認識編集」スリープ時の枠色設定のアップデート
        /// </summary>
        /// <param name="odProfile"></param>
        /// <param name="odDefault"></param>
        /// <returns></returns>
        private Return UpdateConfigFile_6_2_0_0forVREditorSleepSetting(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                // The parent path is the strWfVRRealtimeXPath section formatted with strDm plus
                // the editor path, so only that section receives BorderColorSleep.
                string strParentNodeXPath = String.Format(strWfVRRealtimeXPath, strDm) + strUsrVREditorXPath;
                //プロファイルに存在しない子ノードを追加する
                string strNodeXPath = strParentNodeXPath + "/BorderColorSleep";
                // AppendNode adds the node only if the profile lacks it; any non-success result is
                // passed back unchanged.
                Return ret = AppendNode(strNodeXPath, strParentNodeXPath, ref odProfile, odDefault);
                if (ret != Return.retSuccess)
                {
                    return ret;
                }
            }
            catch (Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }

        /// <summary>
        /// Adds a UserCommands node under the strDm DNS settings path when the profile lacks it,
        /// through AppendNode, passing back any non-success result; an exception becomes retError.
        /// </summary>
        private Return UpdateConfigFile_6_2_0_0forDragonUserCommand(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            try
            {
                //プロファイルに存在しない子ノードを追加する
                string strParentNodeXPath = String.Format(strWfVRDNSXPath, strDm);
                string strNodeXPath = strParentNodeXPath + "/UserCommands";
                Return ret = AppendNode(strNodeXPath, strParentNodeXPath, ref odProfile, odDefault);
                if (ret != Return.retSuccess)
                {
                    return ret;
                }
            }
            catch (Exception)
            {
                return Return.retError;
            }

            return Return.retSuccess;
        }
        #endregion
    }
}
