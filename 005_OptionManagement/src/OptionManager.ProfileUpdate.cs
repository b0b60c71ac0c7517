/*
 * Carries profile and preference files forward from older versions, and merges device-specific
 * nodes between profile documents. UpdateProfile and UpdatePreferenceFile read the stored version
 * and call per-version update steps one after another, stopping when a step fails or the version
 * matches no case. UpdateConfigFile and UpdateRepoLocalFile run that chain on the user profile or
 * on the repository base profile, and save the XML only when the chain reports success. The merge
 * helpers take a destination, a source and the repository base document, and drop the affected
 * XPath from the mismatch list. When the terminate flag is set they copy nodes from source to
 * destination; ReplaceDRNode copies the other way when the flag is clear. GetProfilePath finds the
 * profile file and follows a redirect file to another repository, and WriteCheck retries opening a
 * file for writing.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Threading;
using OptionXML;

namespace OptionManagement
{
    /// <summary>
    /// RSClientオプション設定ファイル管理（設定ファイル更新等）サービスクラスです。
    /// </summary>
    public partial class OptionManager : IOptionManager
    {
        /// <summary>
        /// コンシューマ機器のアラーム設定リストノードをマージする
        /// 1.0.9.0
        /// </summary>
        /// <param name="xmlDocDst">マージ先のプロファイル[in/out]</param>
        /// <param name="xmlDocSrc">マージ元のプロファイル[in]</param>
        /// <param name="xmlDocRepoLocal">リポジトリ内基本プロファイルファイル[in]</param>
        /// <param name="isTerminate">テミネートフラグ</param>
        /// <param name="arrDiff">不一致情報リスト(リポジトリ内が格納される)</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool MergeConsumerDeviceAlarmSettingList(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // The device array holds one name, so the loop runs once. Adding names extends the
            // merge to those devices' AlarmSettingList under element type 4, id 3.
            string[] strArrDevice = { "DS-50/40/30" };
            foreach (string strDevice in strArrDevice)
            {
                string xpath = string.Format("/AuthorInformation/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='4'][@id='3']/AlarmSettingList", strDevice);
                // The mismatch list gets the path before /Profile is prepended, while the document
                // queries below need the full path from /Profile. The entry is removed even when
                // the nodes turn out to be missing.
                RemoveXPathFromDiffList(xpath, ref arrDiff);

                xpath = "/Profile" + xpath;
                XmlNode xNodeDst = xmlDocDst.SelectSingleNode(xpath);
                XmlNode xNodeSrc = xmlDocSrc.SelectSingleNode(xpath);
                XmlNode xNodeRepoLocal = xmlDocRepoLocal.SelectSingleNode(xpath);

                // A device whose list is absent from any of the three documents is skipped without
                // a report, and the method still returns true.
                if (xNodeDst == null || xNodeSrc == null || xNodeRepoLocal == null)
                {
                    continue;
                }

                XmlNodeList xnlDst = xNodeDst.SelectNodes("AlarmSetting");
                XmlNodeList xnlSrc = xNodeSrc.SelectNodes("AlarmSetting");
                XmlNodeList xnlRepoLocal = xNodeRepoLocal.SelectNodes("AlarmSetting");

                if (xnlDst == null || xnlSrc == null || xnlRepoLocal == null)
                {
                    continue;
                }

                // Only positions present in all three lists are considered. Example: 5 alarm
                // settings in the destination, 3 in the source and 4 in the base give nMinCount 3,
                // so numbers 1 to 3 are visited and the rest stay unchanged. The base document
                // adds only its count; its contents are never compared here.
                int nMinCount = xnlDst.Count;
                nMinCount = Math.Min(nMinCount, xnlSrc.Count);
                nMinCount = Math.Min(nMinCount, xnlRepoLocal.Count);

                // With isTerminate false nothing in the documents changes; the only effect of the
                // call is the diff-list removal above.
                if (isTerminate)
                {
                    for (int i = 0; i < nMinCount; i++)
                    {
                        // Entries are found by their 1-based no attribute, not by position, so
                        // index i maps to no='i+1'. A number missing from either document is
                        // skipped.
                        string strTargetXPathAlarmSetting = xpath + string.Format("/AlarmSetting[@no='{0}']", i + 1);
                        // Despite the variable names, this node comes from xmlDocSrc and the next
                        // one from xmlDocDst. The source node replaces the destination node below.
                        XmlNode xNodeDstAlarmSetting = xmlDocSrc.SelectSingleNode(strTargetXPathAlarmSetting);
                        XmlNode xNodeSrcAlarmSetting = xmlDocDst.SelectSingleNode(strTargetXPathAlarmSetting);

                        if (xNodeDstAlarmSetting == null || xNodeSrcAlarmSetting == null)
                        {
                            continue;
                        }

                        XmlNode xNodeDstAlarmSettingParent = xNodeSrcAlarmSetting.ParentNode;
                        if (xNodeDstAlarmSettingParent != null)
                        {
                            // ImportNode makes a deep copy owned by xmlDocDst. ReplaceChild throws
                            // if the new child belongs to another document, so the import is
                            // required. The source document is not modified.
                            xNodeDstAlarmSettingParent.ReplaceChild(xmlDocDst.ImportNode(xNodeDstAlarmSetting, true), xNodeSrcAlarmSetting);
                        }
                    }
                }
            }

            // Every path returns true, so a caller cannot tell that a device was skipped.
            return true;
        }

        /// <summary>
        /// コンシューマ機器のタイマ録音設定リストノードをマージする
        /// 1.0.9.0
        /// </summary>
        /// <param name="xmlDocDst">マージ先のプロファイル[in/out]</param>
        /// <param name="xmlDocSrc">マージ元のプロファイル[in]</param>
        /// <param name="xmlDocRepoLocal">リポジトリ内基本プロファイルファイル[in]</param>
        /// <param name="isTerminate">テミネートフラグ</param>
        /// <param name="arrDiff">不一致情報リスト(リポジトリ内が格納される)</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool MergeConsumerDeviceTimerRecordingSettingList(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // Same shape as the alarm-setting merge, applied to TimerRecordingSettingList under
            // element type 9, id 8 for the single listed device.
            string[] strArrDevice = { "DS-50/40/30" };
            foreach (string strDevice in strArrDevice)
            {
                string xpath = string.Format("/AuthorInformation/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='9'][@id='8']/TimerRecordingSettingList", strDevice);
                RemoveXPathFromDiffList(xpath, ref arrDiff);

                xpath = "/Profile" + xpath;
                XmlNode xNodeDst = xmlDocDst.SelectSingleNode(xpath);
                XmlNode xNodeSrc = xmlDocSrc.SelectSingleNode(xpath);
                XmlNode xNodeRepoLocal = xmlDocRepoLocal.SelectSingleNode(xpath);

                if (xNodeDst == null || xNodeSrc == null || xNodeRepoLocal == null)
                {
                    continue;
                }

                XmlNodeList xnlDst = xNodeDst.SelectNodes("TimerRecordingSetting");
                XmlNodeList xnlSrc = xNodeSrc.SelectNodes("TimerRecordingSetting");
                XmlNodeList xnlRepoLocal = xNodeRepoLocal.SelectNodes("TimerRecordingSetting");

                if (xnlDst == null || xnlSrc == null || xnlRepoLocal == null)
                {
                    continue;
                }

                int nMinCount = xnlDst.Count;
                nMinCount = Math.Min(nMinCount, xnlSrc.Count);
                nMinCount = Math.Min(nMinCount, xnlRepoLocal.Count);

                if (isTerminate)
                {
                    // Each number from 1 to nMinCount is found by its no attribute in both
                    // documents. The source entry is deep-imported into xmlDocDst and takes the
                    // destination entry's place, so sibling order is kept.
                    for (int i = 0; i < nMinCount; i++)
                    {
                        string strTargetXPathTimerRecordingSetting = xpath + string.Format("/TimerRecordingSetting[@no='{0}']", i + 1);
                        XmlNode xNodeSrcTimerRecordingSetting = xmlDocSrc.SelectSingleNode(strTargetXPathTimerRecordingSetting);
                        XmlNode xNodeDstTimerRecordingSetting = xmlDocDst.SelectSingleNode(strTargetXPathTimerRecordingSetting);

                        if (xNodeSrcTimerRecordingSetting == null || xNodeDstTimerRecordingSetting == null)
                        {
                            continue;
                        }

                        XmlNode xNodeDstTimerRecordingSettingParent = xNodeDstTimerRecordingSetting.ParentNode;
                        if (xNodeDstTimerRecordingSettingParent != null)
                        {
                            xNodeDstTimerRecordingSettingParent.ReplaceChild(xmlDocDst.ImportNode(xNodeSrcTimerRecordingSetting, true), xNodeDstTimerRecordingSetting);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// コンシューマ機器のフォルダリストノードをマージする
        /// 1.0.9.0
        /// </summary>
        /// <param name="xmlDocDst">マージ先のプロファイル[in/out]</param>
        /// <param name="xmlDocSrc">マージ元のプロファイル[in]</param>
        /// <param name="xmlDocRepoLocal">リポジトリ内基本プロファイルファイル[in]</param>
        /// <param name="isTerminate">テミネートフラグ</param>
        /// <param name="arrDiff">不一致情報リスト(リポジトリ内が格納される)</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool MergeConsumerDeviceFolderList(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // Seven device names, each checked for a FolderNameList under element type 1, id 1.
            string[] strArrDevice = { "DS-2300", "DS-50/40/30", "DS-20/2", "WS-320M/310M/300M", "WS-331M/321M/311M", "WS-210S/110", "WS-200S/100" };
            foreach (string strDevice in strArrDevice)
            {
                string xpath = string.Format("/AuthorInformation/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='1'][@id='1']/FolderNameList", strDevice);
                RemoveXPathFromDiffList(xpath, ref arrDiff);

                xpath = "/Profile" + xpath;

                // A false result for this device (missing node or list) does not stop the loop.
                // The remaining devices are still merged and the method returns true.
                if (!MergeConsumerDeviceFolderListByName(xpath, ref xmlDocDst, ref xmlDocSrc, ref xmlDocRepoLocal, isTerminate))
                {
                    continue;
                }
            }

            // True even when every device was skipped.
            return true;
        }

        /// <summary>
        /// コンシューマ機器のテンプレートリストノードをマージする
        /// 1.0.9.0
        /// </summary>
        /// <param name="xmlDocDst">マージ先のプロファイル[in/out]</param>
        /// <param name="xmlDocSrc">マージ元のプロファイル[in]</param>
        /// <param name="xmlDocRepoLocal">リポジトリ内基本プロファイルファイル[in]</param>
        /// <param name="isTerminate">テミネートフラグ</param>
        /// <param name="arrDiff">不一致情報リスト(リポジトリ内が格納される)</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool MergeConsumerDeviceTemplateList(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            string[] strArrDevice = { "DS-50/40/30" };
            foreach (string strDevice in strArrDevice)
            {
                // Template names sit under element type 2, id 11, but are stored in a
                // FolderNameList and merged with the same routine as folders.
                string xpath = string.Format("/AuthorInformation/Device/DeviceList/Device[@name='{0}']/ElementList/Element[@type='2'][@id='11']/FolderNameList", strDevice);
                RemoveXPathFromDiffList(xpath, ref arrDiff);

                xpath = "/Profile" + xpath;

                // Unlike the folder merge, a failure here makes the whole method return false.
                if (!MergeConsumerDeviceFolderListByName(xpath, ref xmlDocDst, ref xmlDocSrc, ref xmlDocRepoLocal, isTerminate))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// コンシューマ機器のフォルダリストノードをマージする(名前指定)
        /// 1.0.9.0
        /// </summary>
        /// <param name="strFolderListXPath">対象のXPath</param>
        /// <param name="xmlDocDst">マージ先のプロファイル[in/out]</param>
        /// <param name="xmlDocSrc">マージ元のプロファイル[in]</param>
        /// <param name="xmlDocRepoLocal">リポジトリ内基本プロファイルファイル[in]</param>
        /// <param name="isTerminate">テミネートフラグ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool MergeConsumerDeviceFolderListByName(string strFolderListXPath, ref XmlDocument xmlDocDst, ref XmlDocument xmlDocSrc, ref XmlDocument xmlDocRepoLocal, bool isTerminate)
        {
            // Returns false, changing nothing, when the path is empty, any document is null, or
            // the list or its FolderName children cannot be found in any of the three documents.
            if (string.IsNullOrEmpty(strFolderListXPath))
            {
                return false;
            }

            if (xmlDocDst == null || xmlDocSrc == null || xmlDocRepoLocal == null)
            {
                return false;
            }

            XmlNode xNodeDst = xmlDocDst.SelectSingleNode(strFolderListXPath);
            XmlNode xNodeSrc = xmlDocSrc.SelectSingleNode(strFolderListXPath);
            XmlNode xNodeRepoLocal = xmlDocRepoLocal.SelectSingleNode(strFolderListXPath);
            if (xNodeDst == null || xNodeSrc == null || xNodeRepoLocal == null)
            {
                return false;
            }

            XmlNodeList xnlDst = xNodeDst.SelectNodes("FolderName");
            XmlNodeList xnlSrc = xNodeSrc.SelectNodes("FolderName");
            XmlNodeList xnlRepoLocal = xNodeRepoLocal.SelectNodes("FolderName");
            if (xnlDst == null || xnlSrc == null || xnlRepoLocal == null)
            {
                return false;
            }

            // Entries are matched by position, not by name or attribute. Extra entries beyond the
            // shortest list are left alone.
            int nMinCount = xnlDst.Count;
            nMinCount = Math.Min(nMinCount, xnlSrc.Count);
            nMinCount = Math.Min(nMinCount, xnlRepoLocal.Count);

            for (int i = 0; i < nMinCount; i++)
            {
                XmlNode xNodeSrcFolderName = xnlSrc[i];
                XmlNode xNodeDstFolderName = xnlDst[i];
                XmlNode xNodeDstRepoLocalFolderName = xnlRepoLocal[i];

                // The flag is checked inside the loop, so with isTerminate false the loop runs but
                // changes nothing.
                if (isTerminate)
                {
                    // A destination entry takes the source value only when it still equals the
                    // base entry at the same index; one that differs from the base is kept.
                    // Example: base "Folder A", destination "Folder A", source "Folder X" gives
                    // "Folder X"; a destination of "My Folder" stays. The comparison is an exact
                    // string match on InnerXml, so differences in markup or whitespace count.
                    if (xNodeDstFolderName.InnerXml == xNodeDstRepoLocalFolderName.InnerXml)
                    {
                        // Setting InnerXml replaces the element's content with the source content
                        // and leaves the element and its attributes in place.
                        xNodeDstFolderName.InnerXml = xNodeSrcFolderName.InnerXml;
                    }
                }
            }

            return true;
        }
        
        /// <summary>
        /// DR機器切り替え
        /// 1.0.10.1
        /// </summary>
        /// <param name="xmlDocDst">マージ先のプロファイル[in/out]</param>
        /// <param name="xmlDocSrc">マージ元のプロファイル[in]</param>
        /// <param name="xmlDocRepoLocal">リポジトリ内基本プロファイルファイル[in]</param>
        /// <param name="isTerminate">テミネートフラグ</param>
        /// <param name="arrDiff">不一致情報リスト(リポジトリ内が格納される)</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool ReplaceDRDeviceInfo(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            bool isTerminate,
            ref ArrayList arrDiff)
        {
            // Six DR device names; for each one the whole Device node is swapped.
            string[] strArrDevice = { "DR-1000", "DR-2000", "DR-1200", "DR-2100", "DR-2200", "DR-2300" };
            foreach (string strDevice in strArrDevice)
            {
                string xpath = string.Format("/AuthorInformation/Device/DeviceList/Device[@name='{0}']", strDevice);
                // The device's diff entry is removed before the replace is tried, so it is gone
                // even for a device that then fails.
                RemoveXPathFromDiffList(xpath, ref arrDiff);

                string parent = "/Profile/AuthorInformation/Device/DeviceList";
                string child = string.Format("Device[@name='{0}']", strDevice);

                // The first device missing from any document ends the method with false. Devices
                // later in the array are then neither removed from the diff list nor replaced.
                if (!ReplaceDRNode(ref xmlDocDst, ref xmlDocSrc, ref xmlDocRepoLocal, parent, child, isTerminate))
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 指定したXMLノードを置き換える
        /// </summary>
        /// <param name="xmlDocDst">マージ先のプロファイル[in/out]</param>
        /// <param name="xmlDocSrc">マージ元のプロファイル[in]</param>
        /// <param name="xmlDocRepoLocal">リポジトリ内基本プロファイルファイル[in]</param>
        /// <param name="parentXPath">親ノードのXPath</param>
        /// <param name="childXPath">子ノードのXPath</param>
        /// <param name="isTerminate">テミネートフラグ</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool ReplaceDRNode(
            ref XmlDocument xmlDocDst,
            ref XmlDocument xmlDocSrc,
            ref XmlDocument xmlDocRepoLocal,
            string parentXPath,
            string childXPath,
            bool isTerminate)
        {
            if (string.IsNullOrEmpty(parentXPath) || string.IsNullOrEmpty(childXPath))
            {
                return false;
            }

            if (xmlDocDst == null || xmlDocSrc == null || xmlDocRepoLocal == null)
            {
                return false;
            }

            // The parent is found from the document root and the child relative to it, so
            // childXPath is a relative step such as Device[@name='DR-1000'].
            XmlNode xNodeParentDst = xmlDocDst.SelectSingleNode(parentXPath);
            XmlNode xNodeParentSrc = xmlDocSrc.SelectSingleNode(parentXPath);
            XmlNode xNodeParentRepoLocal = xmlDocRepoLocal.SelectSingleNode(parentXPath);
            if (xNodeParentDst == null || xNodeParentSrc == null || xNodeParentRepoLocal == null)
            {
                return false;
            }

            XmlNode xNodeChildDst = xNodeParentDst.SelectSingleNode(childXPath);
            XmlNode xNodeChildSrc = xNodeParentSrc.SelectSingleNode(childXPath);
            XmlNode xNodeChildRepoLocal = xNodeParentRepoLocal.SelectSingleNode(childXPath);
            // The base document must contain the child, but its content is never used.
            if (xNodeChildDst == null || xNodeChildSrc == null || xNodeChildRepoLocal == null)
            {
                return false;
            }

            // The terminate flag chooses the direction. True copies the source child into the
            // destination; false copies the destination child into the source. In both cases the
            // document being changed owns the imported deep copy, and the other document is left
            // untouched.
            if (isTerminate)
            {
                xNodeParentDst.ReplaceChild(xmlDocDst.ImportNode(xNodeChildSrc, true), xNodeChildDst);
            }
            else
            {
                xNodeParentSrc.ReplaceChild(xmlDocSrc.ImportNode(xNodeChildDst, true), xNodeChildSrc);
            }

            return true;
        }

        /// <summary>
        /// プロファイルを更新する
        /// </summary>
        /// <param name="odProfile">文書データ</param>
        /// <returns>処理結果</returns>
        private Return UpdateProfile(ref OdProfileData odProfile, OdDefaultData odDefault)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, System.Reflection.MethodBase.GetCurrentMethod().Name, cstrInfoMethodStart);

            // Both null checks log the same message constant, so the log does not show which
            // argument was null.
            if (odProfile == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, System.Reflection.MethodBase.GetCurrentMethod().Name, cstrErrorNullodProfileData);
                return Return.retError;
            }
            if (odDefault == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, System.Reflection.MethodBase.GetCurrentMethod().Name, cstrErrorNullodProfileData);
                return Return.retError;
            }

            //--------------------------
            // ファイル更新
            //--------------------------
            // 1.バージョンの取得
            string strVersion = string.Empty;
            // The version read here picks the first update step. Each step receives strVersion by
            // reference, and the loop then dispatches again on whatever value the step leaves
            // there.
            Return retGetVer = GetProfileVersion(odProfile, out strVersion);

            if (retGetVer != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, System.Reflection.MethodBase.GetCurrentMethod().Name, cstrErrorNullxNode);
                return Return.retError;
            }

            // 2.バージョンによる分岐
            Return retUpdate = Return.retError;
            bool isLoop = true;
            while (isLoop)
            {
                switch (strVersion)
                {
                    case "0.0.1":
                        retUpdate = UpdateConfigFile_0_0_1(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.1.0":
                        retUpdate = UpdateConfigFile_1_0_1_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.2.0":
                        retUpdate = UpdateConfigFile_1_0_2_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.3.0":
                        retUpdate = UpdateConfigFile_1_0_3_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.4.0":
                        retUpdate = UpdateConfigFile_1_0_4_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.5.0":
                        retUpdate = UpdateConfigFile_1_0_5_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.6.0":
                        retUpdate = UpdateConfigFile_1_0_6_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.8.0":
                        retUpdate = UpdateConfigFile_1_0_8_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.9.0":
                        retUpdate = UpdateConfigFile_1_0_9_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.10.0":
                        retUpdate = UpdateConfigFile_1_0_10_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.10.1":
                        retUpdate = UpdateConfigFile_1_0_10_1(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.11.0":
                        retUpdate = UpdateConfigFile_1_0_11_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.12.0":
                        retUpdate = UpdateConfigFile_1_0_12_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "1.0.13.0":
                        retUpdate = UpdateConfigFile_1_0_13_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "6.0.0.0":
                        retUpdate = UpdateConfigFile_6_0_0_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "6.0.0.1":
                        retUpdate = UpdateConfigFile_6_0_0_1(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "6.0.0.2":
                        retUpdate = UpdateConfigFile_6_0_0_2(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "6.1.0.0":
                        retUpdate = UpdateConfigFile_6_1_0_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "6.2.0.0":
                        retUpdate = UpdateConfigFile_6_2_0_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "6.2.2.0":
                        retUpdate = UpdateConfigFile_6_2_2_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "6.3.0.0":
                        retUpdate = UpdateConfigFile_6_3_0_0(ref strVersion, ref odProfile, odDefault);
                        break;
                    case "6.4.0.0":
                        if (_emSystemManagementType == SystemManagementType.OATManagement)
                        {
                            //OAT装置管理の場合、更新処理を実施
                            retUpdate = UpdateConfigFile_6_4_0_0(ref strVersion, ref odProfile, odDefault);
                        }
                        else
                        {
                            //OAT装置管理でない場合、RSのみの更新処理を実施し、OAT装置の削除を行う
                            UpdateConfigFile_6_4_0_1(ref strVersion, ref odProfile, odDefault);
                            retUpdate = Return.retSuccess;
                            isLoop = false;
                        }
                        break;
                    default:
                        UpdateConfigFile_6_4_0_1(ref strVersion, ref odProfile, odDefault);
                        isLoop = false;
                        break;
                }
                
                // This check runs after every case, so a failed step stops the chain and its error
                // becomes the return value.
                if (retUpdate != Return.retSuccess)
                {
                    isLoop = false;
                }
            }

            iDssLog_.Debug(cstrClassNameOptionManager, System.Reflection.MethodBase.GetCurrentMethod().Name, cstrInfoMethodEnd);
            return retUpdate;
        }

        /// <summary>
        /// リポジトリ内の基本プロファイルを更新する
        /// </summary>
        /// <returns>成功したら、true</returns>
        private bool UpdateRepoLocalFile()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, System.Reflection.MethodBase.GetCurrentMethod().Name, cstrInfoMethodStart);
            // When no base profile is loaded or there is no file name, there is nothing to do and
            // the method returns success.
            if (odRepoLocalData == null || string.IsNullOrEmpty(repoLocalFileName_))
            {
                return true;
            }

            // 更新
            Return retUpdate = UpdateProfile(ref odRepoLocalData, odDefaultData);
            // If the update does not report success, the file is not saved but the method still
            // returns true; only a failed save returns false.
            if (retUpdate == Return.retSuccess)
            {
                // Writes the in-memory odRepoLocalData XML to repoLocalFileName_ through the
                // OptionXml helper.
                OptionXml xmlControl = new OptionXml(repoLocalFileName_);
                if (!xmlControl.FileSave(odRepoLocalData.XML))
                {
                    iDssLog_.Error(cstrClassNameOptionManager, System.Reflection.MethodBase.GetCurrentMethod().Name, cstrErrorFailedFileSave);
                    return false;
                }
            }

            iDssLog_.Debug(cstrClassNameOptionManager, System.Reflection.MethodBase.GetCurrentMethod().Name, cstrInfoMethodEnd);
            return true;
        }

        /// <summary>
        /// プロファイルを更新する
        /// </summary>
        /// <returns>成功したら、true</returns>
        private bool UpdateConfigFile()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameUpdateConfigFile, cstrInfoMethodStart);
                        
            // 更新
            Return retUpdate = UpdateProfile(ref odProfileData, odDefaultData);

            // リポジトリが更新するXMLを起こさない場合もあるので必ず実行する
            RepairConfigFile(ref odProfileData, odDefaultData);

            // RepairConfigFile has already run regardless of the update result, but its changes
            // reach disk only when the update reported success. Otherwise they stay only in
            // odProfileData in memory.
            if (retUpdate == Return.retSuccess)
            {
                OptionXml xmlControl = new OptionXml(strProfileName_);
                // A failed save returns false; a failed update returns true with nothing saved.
                if (!xmlControl.FileSave(odProfileData.XML))
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameUpdateConfigFile, cstrErrorFailedFileSave);
                    return false;
                }
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameUpdateConfigFile, cstrInfoMethodEnd);
            return true;
        }

        /// <summary>
        /// 環境設定ファイルを更新する。
        /// </summary>
        /// <returns>処理結果</returns>
        private bool UpdatePreferenceFile()
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameUpdatePrefernceFile, cstrInfoMethodStart);

            // The current preference data and its defaults must both be loaded; either being null
            // stops the method before the version is read.
            if (odAppliData == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameUpdatePrefernceFile, cstrErrorNullodProfileData);
                return false;
            }
            if (odDefaultAppliData == null)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameUpdatePrefernceFile, cstrErrorNullodProfileData);
                return false;
            }

            //--------------------------
            // ファイル更新
            //--------------------------
            // 1.バージョンの取得
            string strVersion = string.Empty;
            // GetPreferenceVersion reads from preference data held by the class, not from a
            // parameter. An empty string is a valid result and selects the first step below.
            Return retGetVer = GetPreferenceVersion(out strVersion);
            if (retGetVer != Return.retSuccess)
            {
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameUpdatePrefernceFile, cstrErrorNullxNode);
                return false;
            }

            // 2.バージョンによる分岐
            Return retUpdate = Return.retError;
            bool isLoop = true;
            while (isLoop)
            {
                switch (strVersion)
                {
                    // An empty version is treated as the oldest preference format.
                    case "":
                        retUpdate = UpdatePreferenceFile_0(ref strVersion);
                        break;
                    case "1.0.3.0":
                        retUpdate = UpdatePreferenceFile_1_0_3_0(ref strVersion);
                        break;
                    case "1.0.5.0":
                        retUpdate = UpdatePreferenceFile_1_0_5_0(ref strVersion);
                        break;
                    case "6.0.0.0":
                        retUpdate = UpdatePreferenceFile_6_0_0_0(ref strVersion);
                        break;
                    case "6.0.0.1":
                        retUpdate = UpdatePreferenceFile_6_0_0_1(ref strVersion);
                        break;
                    case "6.1.0.0":
                        retUpdate = UpdatePreferenceFile_6_1_0_0(ref strVersion);
                        break;
                    case "6.2.0.0":
                        retUpdate = UpdatePreferenceFile_6_2_0_0(ref strVersion);
                        break;
                    case "6.3.0.0":
                        retUpdate = UpdatePreferenceFile_6_3_0_0(ref strVersion);
                        break;
                    // An unknown or current version stops the loop without touching retUpdate. If
                    // no step ran, it stays retError, the file is not saved, and the method still
                    // returns true.
                    default:
                        isLoop = false;
                        break;
                }

                if (retUpdate != Return.retSuccess)
                {
                    isLoop = false;
                }
            }

            // Returns false only for null data, a failed version read or a failed save. A failed
            // step returns true with nothing written.
            if (retUpdate == Return.retSuccess)
            {
                // Preference data is saved to _strUserFileName, a different file from the profile.
                OptionXml xmlControl = new OptionXml(_strUserFileName);
                if (!xmlControl.FileSave(odAppliData.XML))
                {
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameUpdatePrefernceFile, cstrErrorFailedFileSave);
                    return false;
                }
            }

            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameUpdatePrefernceFile, cstrInfoMethodEnd);
            return true;
        }

        /// <summary>
        /// プロファイルパスを取得する。
        /// </summary>
        /// <param name="strRepoPath">リポジトリパス</param>
        /// <param name="emUserCategory">ユーザ/グループ/共通</param>
        /// <param name="strFileTitle">ファイル名</param>
        /// <param name="strProfile">プロファイルファイルパス</param>
        /// <returns>処理結果</returns>
        private Return GetProfilePath(string strRepoPath, UserManagementCategory emUserCategory, string strFileTitle, out string strProfile)
        {
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetProfilePath, cstrInfoMethodStart);

            // ディレクトリの存在チェック
            if (!Directory.Exists(strRepoPath))
            {
                // A missing repository directory returns retErrAccess, kept separate from
                // retNoFile, which means the profile file itself is missing.
                strProfile = string.Empty;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetProfilePath, cstrErrorDirectoryNotExists);
                return Return.retErrAccess;
            }

            // 環境設定ファイル名作成
            string strUserProfilePath = string.Empty;
            // Only Group uses the group profile folder; every other category goes to the user
            // profile folder.
            if (emUserCategory == UserManagementCategory.Group)
            {
                // グループ情報
                strUserProfilePath = Path.Combine(strRepoPath, cstrGroupProfilePath);
            }
            else
            {
                // ユーザ情報
                strUserProfilePath = Path.Combine(strRepoPath, cstrUserProfilePath);
            }
            // ファイル名が一致してるかどうかの結果(ファイル存在チェックではない)
            string strUserFileResult = Path.Combine(strUserProfilePath, strFileTitle + cstrExtension);
            
            // リポジトリ変更時の標準ファイルチェック
            StringBuilder strbRepoPath = new StringBuilder(strRepoPath);
            // The redirect file is looked for directly in the repository root, joined with a
            // backslash.
            strbRepoPath.Append("\\");
            strbRepoPath.Append(cstrRedirectFile);
            // A redirect file takes precedence: when it exists, the profile file in this
            // repository is never checked.
            if (File.Exists(strbRepoPath.ToString()))
            {
                XmlDocument xDoc = new XmlDocument();
                // A null XmlResolver stops the load from fetching external DTDs or entities. Load
                // errors are not caught here and propagate to the caller.
                xDoc.XmlResolver = null;
                xDoc.Load(strbRepoPath.ToString());
                XmlNode xNodeNewRepo = xDoc.SelectSingleNode(cstrNewRepositoryXPath);
                string strNewRepo = xNodeNewRepo != null ? xNodeNewRepo.InnerText : string.Empty;
                // A missing or empty new-repository node is an error; there is no fall-back to the
                // current repository.
                if (strNewRepo.Length != 0)
                {
                    // スタートアップへ渡す情報を置き換える
                    _odSystemInfo.strRepository = strNewRepo;
                    // The system info is updated first, then the lookup restarts in the new
                    // repository. If that repository has its own redirect file, it is followed
                    // too, so the chain ends only at a repository without one.
                    if (SetSystemInfo(_odSystemInfo) == Return.retSuccess)
                    {
                        // The end-of-method debug line is logged before the recursive call, so a
                        // redirected lookup logs one start/end pair per repository.
                        iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetProfilePath, cstrInfoMethodEnd);
                        return GetProfilePath(strNewRepo, emUserCategory, strFileTitle, out strProfile);
                    }
                    else
                    {
                        strProfile = string.Empty;
                        iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetProfilePath, cstrErrorFailedSetSystemInfo);
                        return Return.retError;
                    }
                }
                else
                {
                    strProfile = string.Empty;
                    iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetProfilePath, cstrErrorFailedSelectSingleNode);
                    return Return.retError;
                }
            }
            // ファイルの存在チェック
            else if (!File.Exists(strUserFileResult))
            {
                strProfile = string.Empty;
                iDssLog_.Error(cstrClassNameOptionManager, cstrMethodNameGetProfilePath, cstrErrorFileNotExists);
                return Return.retNoFile;
            }

            // On success strProfile is the full path: repository, then user or group folder, then
            // strFileTitle plus the extension.
            strProfile = strUserFileResult;
            iDssLog_.Debug(cstrClassNameOptionManager, cstrMethodNameGetProfilePath, cstrInfoMethodEnd);
            return Return.retSuccess;
        }

        /// <summary>
        /// DM/TM以外はなにもしない。
        /// ファイルの書き込みを行えることを確認する。
        /// </summary>
        /// <param name="profileName">チェック対象のファイル名</param>
        /// <returns>異常を検出したら、false</returns>
        private bool WriteCheck(string profileName)
        {
            // Modes other than DM and TM skip the check and report success.
            if (emSysMode_ != ModuleType.typeDM && emSysMode_ != ModuleType.typeTM)
            {
                return true;
            }

            // Up to 20 attempts with a 200 ms pause after each failure, about 4 seconds of waiting
            // in the worst case before giving up.
            for (int i = 1; i <= 20; i++)
            {
                FileStream fs = null;

                try
                {
                    // File.OpenWrite opens or creates the file, so checking a path that does not
                    // exist creates an empty file there. The handle is closed at once because only
                    // the ability to open it matters.
                    fs = File.OpenWrite(profileName);
                    fs.Close();
                    return true;
                }
                catch (System.Exception error)
                {
                    string strError = string.Format("ファイルオープンに失敗 : {0}", profileName);
                    iDssLog_.Error(cstrClassNameOptionManager, System.Reflection.MethodBase.GetCurrentMethod().Name, strError, error);
                    // Logs the attempts left: 19 after the first failure, down to 0 after the
                    // last.
                    iDssLog_.Info(cstrClassNameOptionManager, System.Reflection.MethodBase.GetCurrentMethod().Name, "残りTry回数 : {0}", 20 - i);
                }

                // The pause also follows the twentieth failure, before the final error is logged.
                System.Threading.Thread.Sleep(200);
            }

            iDssLog_.Error(cstrClassNameOptionManager, System.Reflection.MethodBase.GetCurrentMethod().Name, "ファイルオープンに失敗しました: {0}", profileName);
            return false;
        }
    }
}
