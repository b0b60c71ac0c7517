using System;
using System.Collections.Generic;
using System.Xml;
using OptionXML;

namespace OptionManagement {
	/// <summary>
	/// Optionマネージャ
	/// </summary>
	public partial class IOptionManager {

		#region 6.0.0.1 -> 6.0.0.2対応

		//-------------------------------------------------------------
		// 6.0.0.1 -> 6.0.0.2 関連
		//-------------------------------------------------------------
		/// <summary>
		/// [機能]構成定義ファイル更新(ワークフロー通知Details情報追加)
		/// </summary>
		/// <param name="odProfile">[in/out]構成定義ファイル</param>
		/// <param name="odDefault">[in]構成定義初期化ファイル</param>
		/// <returns>正常終了（retSuccess）、エラー終了(retError)</returns>
		/// <remarks>構成定義ファイルをバージョンアップ(ワークフロー通知Details情報追加)</remarks>
		private Return UpdateConfigFile_6_0_0_2forWFNotificationDisplayItems(ref OdProfileData odProfile, OdDefaultData odDefault)
		{
			try {

				// --------------------------
				// ファイルから初期値ノードを取得
				// --------------------------
				const string strDfXPath = "/Profile/TranscriptionInformation/Workflow/Notification/Notification/DisplayItems";
				// The node to add is the AdditionalItems child, while DisplayItems is where it is
				// attached in the profile.
				const string strDfTargetXPath = strDfXPath + "/AdditionalItems";
				XmlNode xNode = odDefault.getXmlNode(strDfTargetXPath);
				// Without the template in the default document nothing can be copied, so the step
				// fails before touching odProfile.
				if (xNode == null) {
					string.Format("xNode[{0}] is null", strDfTargetXPath);
					return Return.retError;
				}
            
				// ------------------------------
				// 構成定義ファイルからノードを取得
				// ------------------------------
				XmlNode xParentNode = odProfile.getXmlNode(strDfXPath);
				// Only the leaf is added, so the DisplayItems parent must already exist in the
				// profile.
				if (xParentNode == null) {
					string.Format("odProfile xParentNode[{0}] is null", strDfXPath);
					return Return.retError;
				}
				// If AdditionalItems is already present, the step succeeds without change, so
				// running the upgrade twice adds no duplicate.
				if (odProfile.getXmlNode(strDfTargetXPath) != null) {
					return Return.retSuccess;
				}
						
				// ------------------------
				// 構成定義ファイルにノードを追加
				// ------------------------
				XmlElement xElem = odProfile.XML.CreateElement(xNode.Name);
				// The element is built through odProfile.XML rather than by importing xNode,
				// because XmlNode.AppendChild throws for a node owned by another document. Each
				// attribute of the template is copied by name and value.
				for (int i = 0; i < xNode.Attributes.Count; ++i) {
					xElem.SetAttribute(xNode.Attributes[i].Name, xNode.Attributes[i].Value);
				}
				// Assigning InnerXml reparses the template's child markup inside the profile
				// document, which copies the whole subtree.
				xElem.InnerXml = xNode.InnerXml;
				// AppendChild returns the appended node, so null is treated as failure.
				if (xParentNode.AppendChild(xElem) == null) {
					return Return.retError;
				}
			}
			catch (System.Exception) {
				return Return.retError;
			}
			return Return.retSuccess;
		}
		/// <summary>
		/// [機能]構成定義ファイル更新(ディクテーションのファンクションボタン対応)
		/// </summary>
		/// <param name="odProfile">[in/out]構成定義ファイル</param>
		/// <returns>正常終了（retSuccess）、エラー終了(retError)</returns>
		/// <remarks>構成定義ファイルをバージョンアップ(ディクテーションのファンクションボタン対応)</remarks>
		private Return UpdateConfigFile_6_0_0_2forDVFunctionButton(ref OdProfileData odProfile)
		{
			try {
				// ret keeps the last non-success result, but a failure does not stop the loop of
				// calls, so every button path is still processed.
				Return ret = Return.retSuccess;
				Return retVal;
				// Six paths are handled, a new-mode and a stop-mode path for each of the buttons
				// F1, F2 and F3.
				string strWifiXPath = string.Format(strDvNewModeFunctionButtonXPath, strFunctionButtonF1);
				retVal = UpdateDVFunctionButton(ref odProfile, strWifiXPath);
				if (retVal != Return.retSuccess) {
					ret = retVal;
				}
				strWifiXPath = string.Format(strDvStopModeFunctionButtonXPath, strFunctionButtonF1);
				retVal = UpdateDVFunctionButton(ref odProfile, strWifiXPath);
				if (retVal != Return.retSuccess) {
					ret = retVal;
				}
				strWifiXPath = string.Format(strDvNewModeFunctionButtonXPath, strFunctionButtonF2);
				retVal = UpdateDVFunctionButton(ref odProfile, strWifiXPath);
				if (retVal != Return.retSuccess) {
					ret = retVal;
				}
				strWifiXPath = string.Format(strDvStopModeFunctionButtonXPath, strFunctionButtonF2);
				retVal = UpdateDVFunctionButton(ref odProfile, strWifiXPath);
				if (retVal != Return.retSuccess) {
					ret = retVal;
				}
				strWifiXPath = string.Format(strDvNewModeFunctionButtonXPath, strFunctionButtonF3);
				retVal = UpdateDVFunctionButton(ref odProfile, strWifiXPath);
				if (retVal != Return.retSuccess) {
					ret = retVal;
				}
				strWifiXPath = string.Format(strDvStopModeFunctionButtonXPath, strFunctionButtonF3);
				retVal = UpdateDVFunctionButton(ref odProfile, strWifiXPath);
				if (retVal != Return.retSuccess) {
					ret = retVal;
				}
				return ret;
			}
			catch (System.Exception) {
				return Return.retError;
			}
		}
		/// <summary>
		/// [機能]構成定義ファイル更新(ディクテーションのファンクションボタン対応)
		/// </summary>
		/// <param name="odProfile">[in/out]構成定義ファイル</param>
		/// <param name="xPath">[in]XPATH</param>
		/// <returns>正常終了（retSuccess）、エラー終了(retError)</returns>
		/// <remarks>構成定義ファイルをバージョンアップ(ディクテーションのファンクションボタン対応)。</remarks>
		private Return UpdateDVFunctionButton(ref OdProfileData odProfile, string xPath) {
			try {
				// A path matching no nodes is an error. If getXmlNodes returned null, the Count
				// access would throw and the catch would return retError.
				XmlNodeList xList = odProfile.getXmlNodes(xPath);
				if (xList.Count == 0) {
					string.Format("odProfile nodeList[{0}] is empty", xPath);
					return Return.retError;
				}
				foreach (XmlNode node in xList) {
					// The comparison is exact and case-sensitive on InnerXml. Only nodes whose
					// value equals strFunctionButtonWifi are set to "0", and all other button
					// values stay as they are.
					if (node.InnerXml.Equals(strFunctionButtonWifi)) {
						node.InnerXml = "0";
					}
				}
				return Return.retSuccess;
			}
			catch (System.Exception) {
				return Return.retError;
			}
		}
		/// <summary>
		/// [機能]構成定義ファイル更新(音声認識エンジン(DNS)のモデルを選択する設定項目の情報追加)
		/// </summary>
		/// <param name="odProfile">[in/out]構成定義ファイル</param>
		/// <param name="odDefault">[in]構成定義初期化ファイル</param>
		/// <returns>正常終了（retSuccess）、エラー終了(retError)</returns>
		/// <remarks>構成定義ファイルをバージョンアップ(音声認識エンジン(DNS)のモデルを選択する設定項目の情報追加)</remarks>
		private Return UpdateConfigFile_6_0_0_2forWFDNSAuthor(ref OdProfileData odProfile, OdDefaultData odDefault)
		{
			bool appends;

			// The AuthorID is filled in only when this run appended the node, so an AuthorID
			// already in the profile is never overwritten.
			Return retVal = AppendDNSAuthorIDNode(ref odProfile, odDefault, out appends);
			if (retVal != Return.retSuccess) {
				return retVal;
			}
			if (appends) {
				SetDNSAuthorID(ref odProfile);
			}
			return Return.retSuccess;
		}

		/// <summary>
		/// Adds an ActiveProfile AuthorID element to the profile by copying it from the default
		/// document, and reports through appends whether it did so.
		/// </summary>
		private Return AppendDNSAuthorIDNode(ref OdProfileData odProfile, OdDefaultData odDefault, out bool appends)
		{
			// The out parameter must be assigned before any return, so it starts false and turns
			// true only after a successful append.
			appends = false;
			try {

				// --------------------------
				// ファイルから初期値ノードを取得
				// --------------------------
				const string ActiveProfileAuthorIDXPath = "/Profile/AuthorInformation/Workflow/VoiceRecognition2/DNS/ActiveProfile/AuthorID";
				// The same absolute path is read from the default document and later checked in
				// the profile. The parent, however, is looked up through
				// strWfVRDNSActiveProfileXPath.
				XmlNode xNode = odDefault.getXmlNode(ActiveProfileAuthorIDXPath);
				if (xNode == null) {
					string.Format("xNode[{0}] is null", ActiveProfileAuthorIDXPath);
					return Return.retError;
				}
            
				// ------------------------------
				// 構成定義ファイルからノードを取得
				// ------------------------------
				XmlNode xParentNode = odProfile.getXmlNode(strWfVRDNSActiveProfileXPath);
				if (xParentNode == null) {
					string.Format("odProfile xParentNode[{0}] is null", strWfVRDNSActiveProfileXPath);
					return Return.retError;
				}
				// An existing AuthorID returns success with appends still false, which makes the
				// caller skip SetDNSAuthorID.
				if (odProfile.getXmlNode(ActiveProfileAuthorIDXPath) != null) {
					return Return.retSuccess;
				}
							
				// ------------------------
				// 構成定義ファイルにノードを追加
				// ------------------------
				XmlElement xElem = odProfile.XML.CreateElement(xNode.Name);
				// Unlike the DisplayItems step, this copies only the content and none of the
				// template's attributes.
				xElem.InnerXml = xNode.InnerXml;
				if (xParentNode.AppendChild(xElem) == null) {
					return Return.retError;
				}
				appends = true;
			}
			catch (System.Exception) {
				return Return.retError;
			}
			return Return.retSuccess;
		}

		/// <summary>
		/// Sets ActiveProfile AuthorID to the Id of the author whose Id matches the ActiveProfile
		/// UseName.
		/// </summary>
		private Return SetDNSAuthorID(ref OdProfileData odProfile)
		{
			try {

				const string UseNameXPath = "/Profile/AuthorInformation/Workflow/VoiceRecognition2/DNS/ActiveProfile/UseName";
				XmlNode xNode = odProfile.getXmlNode(UseNameXPath);
				if (xNode == null) {
					string.Format("xNode[{0}] is null", UseNameXPath);
					return Return.retError;
				}

				// UseName holds the name to match, and an empty or whitespace value means none is
				// set, so nothing is changed.
				string useName = xNode.InnerXml;
				if (string.IsNullOrWhiteSpace(useName)) {
					// 未設定
					return Return.retSuccess;
				}

				const string authorListXPath = "/Profile/AuthorInformation/Workflow/Author/AuthorList/AuthorIDList";
				// A profile without an author list is not an error, and the AuthorID keeps the
				// value copied from the default.
				XmlNode xAuthorList = odProfile.getXmlNode(authorListXPath);
				if (xAuthorList == null) {
					return Return.retSuccess;
				}

                XmlNodeList authorNodes = xAuthorList.ChildNodes;
                if (authorNodes == null) {
					return Return.retSuccess;
                }

                // Only the first match is used because of the break. If no author matches, the
                // AuthorID keeps its default content.
                foreach (XmlNode authorNode in authorNodes) {
					// A child that has no Id element gives null here, and the InnerText access
					// then throws into the catch, which returns retError.
					XmlNode authorIdNode = authorNode.SelectSingleNode("Id");
					
					// string.Compare with ignoreCase true, so a UseName of "smith" matches an Id
					// of "SMITH".
					if (string.Compare(authorIdNode.InnerText, useName, true) == 0) {
						const string ActiveProfileAuthorIDXPath = "/Profile/AuthorInformation/Workflow/VoiceRecognition2/DNS/ActiveProfile/AuthorID";
						XmlNode xAuthorId = odProfile.getXmlNode(ActiveProfileAuthorIDXPath);
						if (xAuthorId == null) {
							string.Format("xNode[{0}] is null", ActiveProfileAuthorIDXPath);
							return Return.retError;
						}

						// The author list's own spelling is stored, so in the example above the
						// AuthorID becomes "SMITH".
						xAuthorId.InnerText = authorIdNode.InnerText;
						break;
					}
				}

			}
			catch (Exception) {
				return Return.retError;
			}

			return Return.retSuccess;
		}
		/// <summary>
		/// DS-2400兼容対応
		/// </summary>
		/// <param name="odProfile">[in/out]構成定義ファイル</param>
		/// <returns>正常終了（retSuccess）、エラー終了(retError)</returns>
		/// <remarks>構成定義ファイルをバージョンアップ(DS-2400固有部分ロック解除)</remarks>
		private Return UpdateConfigFile_6_0_0_2forUnlockDS2400(ref OdProfileData odProfile)
		{
			try {

				// The device node is found by formatting strDvDeviceXPath with strDm and the model
				// name.
				string nTargetXPath = string.Format(strDvDeviceXPath, strDm, "DS-2400");
				XmlNode xNode = odProfile.getXmlNode(nTargetXPath);
				if (xNode == null) {
					return Return.retError;
				}
				// A device node without children is left unchanged, even its own attributes.
				if (!xNode.HasChildNodes) {
					return Return.retSuccess;
				}
				// Unlock also clears the device node's own attributes before recursing.
				Unlock(xNode);
				

			}
			catch (Exception) {
				return Return.retError;
			}

			return Return.retSuccess;
		}


		/// <summary>
		/// Walks the subtree depth-first. On every node it empties the group and fixed attributes,
		/// keeping the attributes themselves, and sets the strTransferLock attribute to "0".
		/// </summary>
		private void Unlock(XmlNode node) {
			// Text and other non-element children have null Attributes, so they are only recursed
			// into.
			if (node.Attributes != null) {
				XmlAttribute groupAttribute = node.Attributes["group"];
				if (groupAttribute != null) {
					groupAttribute.InnerXml = string.Empty;
				}
				XmlAttribute fixedAttribute = node.Attributes["fixed"];
				if (fixedAttribute != null) {
					fixedAttribute.InnerXml = string.Empty;
				}
				XmlAttribute transferLockAttribute = node.Attributes[strTransferLock];
				if (transferLockAttribute != null) {
					transferLockAttribute.InnerXml = "0";
				}
			}
			if (node.HasChildNodes) {
				foreach (XmlNode childNode in node.ChildNodes) {
					Unlock(childNode);
				}
			}
		}


		/// <summary>
		/// [機能] フォルダ設計ファイル更新(ディクテーション、タイピストのルートフォルダ削除の対応)
		/// </summary>
		/// <param name="odProfile">[in/out]構成定義ファイル</param>
		/// <returns>正常：true、異常：false</returns>
		/// <remarks>
		/// タイピストの場合、暗号化データのバックアップ先が存在しないため、HSファイルをすべて次転先のローカル退避先に退避させてしまう不具合の対応です。
		/// ディクテーション、タイピスト作成時にタイピストのルートフォルダを削除せず今まで作成してきました。
		/// タイピストでフォルダウィザード、フォルダ管理ツールで、フォルダを設計した場合、ルートフォルダが（存在しない場所として）存在するフォルダ構成が作成されてしまいます。
		/// アプリケーション動作に影響がないため、タイピストでは存在しないルートフォルダを表示していましたが、音声認識サーバ１０と連携した場合に不具合が発生しています。
		/// 本修正にてルートフォルダの退避情報等を削除しています。
		/// </remarks>
		private Return UpdateConfigFile_6_0_0_2forRootFolderSettings(ref OdProfileData odProfile)
		{
			try {
				// Deleting RootFolder and cleaning LocalModePath are independent. Their results
				// are not checked, and each catches its own exceptions per type.
				UpdateConfigFile_6_0_0_2ForDeleteRootFolder(ref odProfile);
				UpdateConfigFile_6_0_0_2ForLocalModePath(ref odProfile);
			}
			catch (Exception) {
				return Return.retError;
			}
			return Return.retSuccess;
		}

		/// <summary>
		/// [機能]構成定義ファイル更新(ディクテーション／タイピスト フォルダ設計ルートフォルダ削除)
		/// </summary>
		/// <param name="odProfile">[in/out]構成定義ファイル</param>
		/// <returns>正常終了（retSuccess）、エラー終了(retError)</returns>
		/// <remarks>構成定義ファイルをバージョンアップ(ディクテーション／タイピスト フォルダ設計ルートフォルダ削除)</remarks>
		private Return UpdateConfigFile_6_0_0_2ForDeleteRootFolder(ref OdProfileData odProfile) {

			// Both types, strDm and strTm, are processed. An exception for one type is swallowed
			// and the loop moves on to the next.
			string[] strDmArray = {strDm, strTm};

			foreach (string strType in strDmArray) {
				string strTargetXPath = string.Format(strFdFolderDesignXPath, strType);
				try {
					XmlNode nodeFolderDesign = odProfile.getXmlNode(strTargetXPath);
					if (nodeFolderDesign == null) {
						continue;
					}
					// Only the first RootFolder child is removed, and a missing design node or
					// RootFolder is skipped without error.
					XmlNode nodeRootFolder = nodeFolderDesign.SelectSingleNode("RootFolder");
					if (nodeRootFolder == null) {
						continue;
					}
					nodeFolderDesign.RemoveChild(nodeRootFolder);
				}
				catch (System.Exception ){
				}
			}
			return Return.retSuccess;
		}

		/// <summary>
		/// [機能]構成定義ファイル更新(ディクテーション／タイピスト フォルダ設計次テナ退避先削除対応)
		/// </summary>
		/// <param name="odProfile">[in/out]構成定義ファイル</param>
		/// <returns>正常終了（retSuccess）、エラー終了(retError)</returns>
		/// <remarks>構成定義ファイルをバージョンアップ(ディクテーション／タイピスト フォルダ設計次テナ退避先削除対応)</remarks>
		private Return UpdateConfigFile_6_0_0_2ForLocalModePath(ref OdProfileData odProfile) {

			string[] strDmArray = {strDm, strTm};

			foreach (string strType in strDmArray) {
				string strTargetXPath = string.Format(strFdFolderListXPath, strType);
				try {
					XmlNodeList ndsFolders = odProfile.getXmlNodes(strTargetXPath);
					// A null list skips the type, while an empty list simply loops zero times.
					if (ndsFolders == null) {
						continue;
					}
					foreach (XmlNode ndFolder in ndsFolders) {
						// The relative path spelling "Attribultes" is used as it stands, so it
						// must match the element name in the profile.
						XmlNode LocalModePathNode = ndFolder.SelectSingleNode("Attribultes/LocalModePath");
						if (LocalModePathNode != null) {
							XmlAttribute xAttributeGroup = LocalModePathNode.Attributes["group"];
							if (xAttributeGroup != null) {
								// Here group and fixed are removed from the node entirely, while
								// Unlock only empties them.
								LocalModePathNode.Attributes.Remove(xAttributeGroup);
							}
							XmlAttribute xAttributeFixed = LocalModePathNode.Attributes["fixed"];
							if (xAttributeFixed != null) {
								LocalModePathNode.Attributes.Remove(xAttributeFixed);
							}
						}
					}
				}
				catch (System.Exception ){
				}
			}
			return Return.retSuccess;
		}

		#endregion 6.0.0.1 -> 6.0.0.2対応

		#region 6.2.0.0対応

		//-------------------------------------------------------------
		// 6.2.0.0 関連
		//-------------------------------------------------------------
		/// <summary>
		/// [機能]構成定義ファイル更新
		/// </summary>
		/// <param name="profileVersion">[in/out]profileのversion</param>
		/// <param name="odProfile">[in/out]構成定義ファイル</param>
		/// <param name="odDefault">[in]デフォルトファイル</param>
		/// <returns>正常終了（retSuccess）、エラー終了(retError)</returns>
		/// <remarks>構成定義ファイルをバージョンアップ</remarks>
		protected Return UpdateConfigFile_6_1_0_0(ref string profileVersion, ref OdProfileData odProfile, OdDefaultData odDefault) {
			// Both documents are required, since the steps read from the default and write into
			// the profile.
			if (odProfile == null || odDefault == null) {
				return Return.retError;
			}
			// DVのトランスファーロック
			UpdateConfigFile_6_1_0_0forDvTransferAttribute(ref odProfile);
			//DSペダル機能カスタマイズ
			UpdateConfigFile_6_1_0_0forDvPedalCustomize(ref odProfile, odDefault);
			//キーボード設定
			UpdateConfigFile_6_1_0_0forKeyboardSettings(ref odProfile, odDefault);
			//DVのF1,F2,F3ボタン機能を「0:なし」に変更
			Return ret = UpdateConfigFile_6_1_0_0forDVFunctionButton(ref odProfile);
			//適用データフォルダパスを構成定義ファイルに追加。
			if (UpdateConfigFile_6_1_0_0forAdaptationDataFolder(ref odProfile, odDefault) != Return.retSuccess) {
				// From this step on, the first failure ends the upgrade with retError. Edits
				// already made stay in odProfile, and profileVersion is not changed. The four
				// steps before it do not stop the sequence whatever they return.
				return Return.retError;
			}
			//フォワードフォルダ
			if (UpdateConfigFile_6_1_0_0forForwardedFolder(ref odProfile, odDefault) != Return.retSuccess) {
				return Return.retError;
			}
			//事前適用ルールリスト追加
			if (UpdateConfigFile_6_1_0_0forAdaptationRuleList(ref odProfile, odDefault) != Return.retSuccess) {
				return Return.retError;
			}
			//F1,F2,F3ボタン機能リストの追加
			Return retVal;
			retVal = this.UpdateConfigFile_6_1_0_0forDVFunctionButtonList(ref odProfile, odDefault);
			if (retVal != Return.retSuccess) {
				return Return.retError;
			}
			//「DVのフォルダを音声認識処理に...」設定項目追加
			retVal = this.UpdateConfigFile_6_1_0_0forDVFolderVoiceRecognition(ref odProfile, odDefault);
			if (retVal != Return.retSuccess) {
				return Return.retError;
			}
			//リネームフォーマットリストの更新
			retVal = UpdateConfigFile_6_1_0_0forWfRenameFormatList(ref odProfile);
			if (retVal != Return.retSuccess) {
				return Return.retError;
			}
			//profileのversion更新
			profileVersion = "6.2.0.0";
			SetProfileVersion(profileVersion, ref odProfile);
			return Return.retSuccess;
		}
		#endregion
	}
}
