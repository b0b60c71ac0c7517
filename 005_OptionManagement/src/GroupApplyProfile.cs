/*
 * Copies selected option settings from a source OptionManager into a destination OptionManager.
 * The selection is a Hashtable whose dotted string keys, such as WORKFLOW.General.X or
 * Folder.3.Name.Name, name the settings to carry over. Exec runs seven sections in a fixed order:
 * folder view, workflow, user settings, EMail/FTP, device, update and management. Most sections
 * group keys by their first two segments with ExtractionKey, strip that prefix with
 * ExtractionTable and pass the rest, with values, to the section object's ApplyMerge before
 * writing it back. Folder and device sections add their own rules for adding or removing folders,
 * copying folder properties, restoring primary author and worktype IDs and clearing stale device
 * settings. Every write goes straight into the destination manager as each step runs.
 */
using SOLLATRA.DSSLogger;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace OptionManagement
{
	/// <summary>
	/// Every member is static and holds no state apart from the logger. Each call works only
	/// through the two managers and the selection table passed in.
	/// </summary>
	public static class GroupApplyProfile
	{
		/// <summary>
		/// Keys into CfgDvDevice.hstElementList, which stores each device element under its
		/// element-type number as a string. The author list, worktype list, recording, function
		/// button and folder elements are read through these constants.
		/// </summary>
		private const string cstrAuthorElementType = "7";
		private const string cstrWorktypeElementType = "8";
		private const string cstRecordingID = "10";
		private const string cstFuncButtonElementTypeID = "11";
		private const string cstDeviceFolderElementType = "9";
		/// <summary>
		/// Class name passed to the logger, so the UserSettings error entries can be traced back to
		/// this class.
		/// </summary>
		private const string cstrClassNameGroupApplyProfile = "GroupApplyProfile";
		/// <summary>
		/// One file logger shared by all calls. Only UserSettings writes to it.
		/// </summary>
		private static IDssLog iDssLog_ = LogManager.GetFileLogger(ComponentType.OptionManager);


		/// <summary>
		/// Returns false when either manager is null or a section reports failure. Among the shown
		/// sections only the folder steps can report failure; all the others always return true.
		/// Device runs after Workflow because it reads the workflow author and worktype lists that
		/// Workflow has just merged. There is no rollback, so sections finished before a failure
		/// stay written into clsDstOptMgr.
		/// </summary>
		public static bool Exec(OptionManager clsDstOptMgr, OptionManager clsSrcOptMgr, Hashtable tblGroupApply)
		{
			// Both managers are checked before any section runs, so nothing is written when one of
			// them is missing.
			if (clsDstOptMgr == null)
			{
				return false;
			}

			if (clsSrcOptMgr == null)
			{
				return false;
			}

			//フォルダビュー
			if (!Folder(clsDstOptMgr, clsSrcOptMgr, tblGroupApply))
			{
				// A folder failure stops the run before any workflow, user, device, update or
				// management setting is touched.
				return false;
			}

			//ワークフロー
			if (!Workflow(clsDstOptMgr, clsSrcOptMgr, tblGroupApply))
			{
				return false;
			}

			//ユーザー設定
			if (!UserSettings(clsDstOptMgr, clsSrcOptMgr, tblGroupApply))
			{
				return false;
			}

			//EMail・FTP
			if (!EmailFTP(clsDstOptMgr, clsSrcOptMgr, tblGroupApply))
			{
				return false;
			}

			//デバイス設定
			if (!Device(clsDstOptMgr, clsSrcOptMgr, tblGroupApply))
			{
				return false;
			}

			//更新
			if (!Update(clsDstOptMgr, clsSrcOptMgr, tblGroupApply))
			{
				return false;
			}

			//管理設定
			if (!Management(clsDstOptMgr, clsSrcOptMgr, tblGroupApply))
			{
				return false;
			}

			return true;
		}

		//フォルダビュー
		private static bool Folder(OptionManager xnDst, OptionManager xnSrc, Hashtable tblGroupApply)
		{
			// キーの取得
			ICollection key_collection = tblGroupApply.Keys;
			foreach(string el in key_collection)
			{
				var tmpel = el;
			}

			// Runs on the destination before any folder list is read, so every folder step below
			// works on the list this call leaves behind.
			xnDst.RemoveDuplicateTypeSubFolder();

			//フォルダのプロパティを取得し、反映する
			if (!FolderPropaty(xnDst, xnSrc, tblGroupApply))
			{
				return false;
			}

			//フォルダ構成を取得し、反映する
			if (!FolderStructure(xnDst, xnSrc))
			{
				// FolderPropaty has already stored its changes with SetCfgFdFolders, so the
				// structure step reads the destination list as updated by that step.
				return false;
			}

			//フォルダボタンを取得し、反映する
			if (!FolderButton(xnDst, xnSrc, tblGroupApply))
			{
				return false;
			}

			return true;

		}

		//フォルダ構成を取得し、反映する
		internal static bool FolderStructure(OptionManager xnDst, OptionManager xnSrc)
		{
			// Works in two passes. The first deletes destination custom folders whose path is not
			// found, ignoring case, among source folders with uiApplytothemembers above zero. The
			// second adds each source folder of type 1000 or more that has no counterpart in the
			// destination and is marked to apply. For a sub-folder, the flag tested is that of its
			// nearest non-sub ancestor. Returns false only when a folder list cannot be read.
			ArrayList arySrc = null;
			ArrayList aryDst = null;

			// 反映元のオプション情報を取得
			xnSrc.GetCfgFdFolderList(out arySrc);
			if (arySrc == null)
			{
				return false;
			}

			// 反映先のオプション情報を取得
			xnDst.GetCfgFdFolderList(out aryDst);
			if (aryDst == null)
			{
				return false;
			}

			//Dstのフォルダー情報をSrcのフォルダー一覧から探し、存在しなければ削除する。
			foreach(CfgFdFolder fd in aryDst)
			{
				// Only custom folders can be removed here; built-in folders stay whatever the
				// source holds.
				if(fd.IsCustomFolder())
				{
					//自由作成のフォルダの場合

					string strDstPath = fd.strPath;
					bool blDeleteDst = true;

					foreach(CfgFdFolder fs in arySrc)
					{
						// To keep a destination folder, the source must have a folder at the same
						// path that is still marked to apply. A source folder at that path with
						// flag 0 does not keep it.
						if(string.Compare(strDstPath, fs.strPath, true) == 0 && 0 < fs.uiApplytothemembers)
						{
							//削除対象外
							blDeleteDst = false;
							break;
						}
					}
					if (blDeleteDst)
					{
						// The folder is removed from the destination manager, not from the local
						// aryDst being enumerated.
						xnDst.RemoveCfgFdFolder(fd);
					}
				}
			}

			// 反映元のオプション情報を取得
			xnSrc.GetCfgFdFolderList(out arySrc);
			// Both lists are read again after the removals, so the existence checks below do not
			// see the folders just deleted.
			if (arySrc == null)
			{
				return false;
			}

			// 反映先のオプション情報を取得
			xnDst.GetCfgFdFolderList(out aryDst);
			if (aryDst == null)
			{
				return false;
			}


			foreach (CfgFdFolder fs in arySrc)
			{
				bool blIsSubFolder = false;

				//反映したフォルダが子フォルダーで有る場合の判定。
				if (fs.IsSubFolder())
				{
					blIsSubFolder = true;
				}

				uint uiType = fs.uiType;
				string strSrcPath = fs.strPath;
				// blExists starts true and means that no counterpart was found and the folder must
				// be added. Any match below clears it.
				bool blExists = true;

				foreach (CfgFdFolder fd in aryDst)
				{

					//指定パスのフォルダがあったら音声ファイル入力先のフォルダの建無しのﾌﾗｸﾞを立てる
					if (String.Compare(strSrcPath, fd.strPath, true) == 0)
					{
						// Same path, compared ignoring case, always counts as a counterpart, for
						// sub-folders too.
						blExists = false;
						break;
					}

					//フォルダの判定
					if (!blIsSubFolder)
					{
						// For a top-level source folder, a destination folder above or below its
						// path also counts as a counterpart. For example, source C:\Dict\A is not
						// added when the destination has C:\Dict or C:\Dict\A\B.
						if (IsExistsParentFolder(fd.strPath, strSrcPath))
						{
							blExists = false;
							break;
						}
						if (IsExistsParentFolder(strSrcPath, fd.strPath))
						{
							blExists = false;
							break;
						}
						// A destination folder of type 1000 or more with exactly the same name,
						// compared with case, also blocks the add.
						if (fs.strName == fd.strName && fd.uiType >= 1000)
						{
							blExists = false;
							break;
						}
					}
				}
				if (blExists)
				{
					//一致するフォルダが無いので追加する
					uint applyToMambers = fs.uiApplytothemembers;

					if (blIsSubFolder)
					{
						//子フォルダの場合は全子フォルダをチェックして、
						//非子フォルダ（メインフォルダ）の反映対象有りの場合で解釈する。
						CfgFdFolder parentFolder = GetNotSubParentFolder(arySrc, fs);
						// When no non-sub ancestor exists, the sub-folder keeps its own
						// uiApplytothemembers value.
						if(parentFolder != null)
						{
							applyToMambers = parentFolder.uiApplytothemembers;
						}
					}

					// Folders below type 1000 are never added here; FolderPropaty matches those by
					// type number instead.
					if (applyToMambers > 0 && fs.uiType >= 1000)
					{
						//転送対象オンのメインフォルダか子フォルダの場合のみ処理する。

						for (int n = 0; n < 2; n++)
						{
							bool blSuccess = false;
							// Finds a type number unused in the destination, starting at the
							// source folder's own number and counting up to 9999; if that range is
							// full, a second scan starts at 7000. Example: source type 1005, with
							// 1005 and 1006 taken in the destination, gives 1007. If both scans
							// fail, uiType is left at 7000.
							for (; uiType < 10000; uiType++)
							{
								CfgFdFolder workFd = null;
								xnDst.GetCfgFdFolder(uiType, out workFd);
								if (workFd == null)
								{
									blSuccess = true;
									break;
								}

							}
							if (blSuccess)
							{
								break;
							}
							else
							{
								uiType = 7000;
							}
						}

						CfgFdFolder fdNew = null;
						xnDst.CreateCfgFdFolder(out fdNew);

						// コピーデータに置き換える
						fdNew = fs;

						// The added folder takes the free number, so its type cannot clash with an
						// existing destination type.
						fdNew.uiType = uiType;

						xnDst.AddCfgFdFolder(fdNew);
					}
				}
			}
			return true;
		}


		//パス1がパス2の親フォルダを含んでるか判定
		private static bool IsExistsParentFolder(string path1, string path2)
		{

			// True when path1 equals path2 or is one of its ancestors. Both are upper-cased, and
			// path2 is trimmed one backslash segment at a time. Example: path1 C:\A, path2
			// c:\a\b\c gives C:\A\B\C, then C:\A\B, then C:\A, which equals path1, so the result
			// is true. Null, empty or whitespace inputs give false.
			if (string.IsNullOrWhiteSpace(path1))
			{
				return false;
			}

			if (string.IsNullOrWhiteSpace(path2))
			{
				return false;
			}

			string top = path1.ToUpper();
			string path = path2.ToUpper();

			while (true)
			{
				// Once the trimmed path is shorter than path1 it can never equal it, so the walk
				// stops with false.
				if (top.Length > path.Length)
				{
					return false;
				}
				if (top.Equals(path))
				{
					return true;
				}

				int index = path.LastIndexOf('\\');
				// No backslash, or one only at position 0, means the top has been reached without
				// a match.
				if (index < 1)
				{
					return false;
				}
				path = path.Substring(0, index);
			}
		}
		
		//適用非対象フォルダの場合、親フォルダを見て、
		//適用対象フォルダの時、その反映値を返す。
		private static CfgFdFolder GetNotSubParentFolder(ArrayList folderList, CfgFdFolder folder)
		{
			// Follows uiParent links through folderList, matching each link against uiType, and
			// returns the first ancestor that is not a sub-folder. Returns null when a link points
			// to a type that is not in the list. The starting folder itself is never returned,
			// even when it is not a sub-folder.
			CfgFdFolder folderCheck = folder;

			while (true)
			{
				CfgFdFolder subFolder = null;
				foreach (CfgFdFolder fd in folderList)
				{
					
					if(fd.uiType == folderCheck.uiParent)
					{
						subFolder = fd;
						break;
					}
				}

				if(subFolder == null)
				{//親フォルダが無いので見つからず

					return null;
				}
				
				// A sub-folder parent is not an answer, so the walk moves one level up and
				// searches the list again.
				if(subFolder.IsSubFolder())
				{//子フォルダなので、さらに上位フォルダを再再帰

                    folderCheck = subFolder;
					continue;
				}
				else
				{
					//親フォルダの反映値を取得
					return subFolder;
				}

			}

		}

		//フォルダボタンを取得し、反映する
		private static bool FolderButton(OptionManager xnDst, OptionManager xnSrc, Hashtable tblGroupApply)
		{
			// 配布先フォルダビュー情報
			Hashtable tblCfgFdFolderDesign = ExtractionTable("Folder.Base", tblGroupApply);

			// Selected keys under Folder.Base. pick folder-view design fields; for example,
			// Folder.Base.X reaches ApplyMerge as X. With no such key the design is left untouched
			// and the step still succeeds.
			if (0 < tblCfgFdFolderDesign.Count)
			{
				// 反映元のオプション情報を取得
				CfgFdFolderDesign fdSrc;
				xnSrc.GetCfgFdFolderDesign(out fdSrc);
				if (fdSrc == null)
				{
					return false;
				}

				// 反映先のオプション情報を取得
				CfgFdFolderDesign fdDst;
				xnDst.GetCfgFdFolderDesign(out fdDst);
				if (fdDst == null)
				{
					return false;
				}

				// 反映元をﾏｰｼﾞする。
				fdDst.ApplyMerge(fdSrc, tblCfgFdFolderDesign);

				// ﾏｰｼﾞしたオプション情報を反映先に保存する
				xnDst.SetCfgFdFolderDesign(fdDst);
			}
			return true;
		}

		//フォルダのプロパティを取得し、反映する
		private static bool FolderPropaty(OptionManager xnDst, OptionManager xnSrc, Hashtable tblGroupApply)
		{
			// Copies folder properties in two passes, using the full selection table, so keys look
			// like Folder.<type>.<Property>.<Part>. Built-in folders (type below 1000) are matched
			// by type number and created in the destination if missing. Sub-folders are matched by
			// path, and only under an accessible folder present in both lists. All changes go to
			// aryDst, which is saved at the end with SetCfgFdFolders.
			ArrayList arySrc = null;
			ArrayList aryDst = null;

			// 反映元のオプション情報を取得
			xnSrc.GetCfgFdFolderList(out arySrc);
			if (arySrc == null)
			{
				return false;
			}

			// 反映先のオプション情報を取得
			xnDst.GetCfgFdFolderList(out aryDst);
			if (aryDst == null)
			{
				return false;
			}

			// Set by ApplyGroupDataToUser to the destination folder of a standard dictation type
			// that this merge disabled. It is checked only after both passes.
			CfgFdFolder folderDstBackup = null;
			string strDvPath = string.Empty;

			foreach (CfgFdFolder fs in arySrc)
			{
				// フォルダタイプ
				uint uiType = fs.uiType;
				if (uiType < 1000)
				{
					// The decimal type number becomes the second key segment; for example, type 3
					// is checked under Folder.3.Name.Name.
					string strT = uiType.ToString();
					CfgFdFolder fd = GetCfgFdFolder(uiType, aryDst);

					// A built-in folder missing from the destination is created with the source
					// path and added to aryDst, so it is saved with the others.
					if (fd == null)
					{
						xnDst.CreateCfgFdFolder(out fd);
						fd.strPath = fs.strPath;
						aryDst.Add(fd);
					}

					// Properties go to destination entries below type 1000, and to entries of
					// higher type only when IsAccessableFolder allows it.
					if ((fd.uiType < 1000) || (fd.IsAccessableFolder()))
					{
						ApplyGroupDataToUser(tblGroupApply, fs, fd, strT, ref folderDstBackup);
					}
				}
			}

			foreach (CfgFdFolder fs in arySrc)
			{
				// フォルダタイプ
				uint uiType = fs.uiType;
				// 子フォルダの場合処理
				if(uiType >= 1000)
				{
					string strID = uiType.ToString();

					// Type of the nearest accessible folder at or above this sub-folder in the
					// source list; 0 means none, and the sub-folder is skipped.
					uint uiTargetFdType = GetParentAccessableFolderType(fs, arySrc);
					if (uiTargetFdType != 0)
					{
						CfgFdFolder  fdSrc = GetCfgFdFolder(uiTargetFdType, arySrc);
						// The destination counterpart of that accessible folder is found by exact
						// path. A path copied in the first pass is already in place here.
						CfgFdFolder fdTarget = GetCfgFdFolder(fdSrc.strPath, aryDst);

						if (fdTarget != null)
						{
							if (fdSrc.strPath == fdTarget.strPath)
							{
								string strSubPath = fs.strPath;
								// The sub-folder itself is found in the destination by exact path
								// and updated only when present; this pass never creates
								// sub-folders.
								CfgFdFolder fd = GetCfgFdFolder(strSubPath, aryDst);
								if (fd != null)
								{
									//サブフォルダは添付対象なのでnullを渡す
									CfgFdFolder tmpFolderDstBackup = null;
									// A separate local reference is passed, so sub-folders never
									// set folderDstBackup.
									ApplyGroupDataToUser(tblGroupApply, fs, fd, strID, ref tmpFolderDstBackup);
								}
							}
						}
					}
				}
			}

			//ミュートしたはずのフォルダが有る場合のようにミュートの場合は
			//再生を有効にする(このままだとミュートしたフォルダが解除できない)
			if (folderDstBackup != null)
			{
				// If a standard dictation folder was disabled by this merge while any destination
				// folder has uiBuckup 1, that dictation folder's uiEnabled is set back to 1. One
				// such folder is enough.
				foreach (CfgFdFolder fd in aryDst)
				{
					if(fd.uiBuckup == 1)
					{//自動的に作られる対象フォルダにミュートフォルダが有る場合の措置
						folderDstBackup.uiEnabled = 1;
						break;
					}
				}

			}
			//フォルダのプロパティを反映する
			xnDst.SetCfgFdFolders(aryDst);
			return true;
		}

		//フォルダタイプ番号でフォルダを取得
		private static CfgFdFolder GetCfgFdFolder(uint uiType, ArrayList folderList)
		{
			// Returns the first folder with this type number, or null, by a linear search.
			CfgFdFolder workFd = null;
			foreach (CfgFdFolder fd in folderList)
			{
				if (fd.uiType == uiType)
				{
					workFd = fd;
					break;
				}
			}
			return workFd;
		}

		//パスでフォルダを取得
		private static CfgFdFolder GetCfgFdFolder(string path, ArrayList folderList)
		{
			// Path match is exact and case-sensitive, unlike the case-insensitive path checks in
			// FolderStructure.
			CfgFdFolder workFd = null;
			foreach (CfgFdFolder fd in folderList)
			{
				if (fd.strPath == path)
				{
					workFd = fd;
					break;
				}
			}
			return workFd;
		}

		/// <summary>
		/// Returns the folder's own uiType when it is accessible. Otherwise it returns the type of
		/// the nearest ancestor path in folderList that is accessible. Returns 0 when the path is
		/// empty or no such ancestor exists. Ancestors come from DirectoryInfo.Parent.FullName, so
		/// they are full normalised paths that must equal a stored strPath exactly. Example:
		/// C:\D\A\B tries C:\D\A, C:\D and C:\, then stops because C:\ has no parent.
		/// </summary>
		private static uint GetParentAccessableFolderType(CfgFdFolder targetFolder, ArrayList folderList)
		{
			uint assessableType = 0;

			string path = targetFolder.strPath;

			if (string.IsNullOrEmpty(path))
			{
				return assessableType;
			}
			if (targetFolder.IsAccessableFolder())
			{
				assessableType = targetFolder.uiType;
				return assessableType;
			}

			while (true)
			{
				DirectoryInfo parentInfo = new DirectoryInfo(path);

				// The top of the path was reached without finding an accessible folder, so 0 is
				// returned.
				if (parentInfo.Parent == null)
				{//規定のフォルダがなかった。
					break;
				}

				string parentPath = parentInfo.Parent.FullName;

				if (string.IsNullOrEmpty(path))
				{
					return assessableType;
				}

				CfgFdFolder parentFolder = GetCfgFdFolder(parentPath, folderList);
				// A parent that is in the list but not accessible does not end the walk; the
				// search goes on further up.
				if (parentFolder != null)
				{
					if (parentFolder.IsAccessableFolder())
					{
						//STD2017, WKSも含める
						assessableType = parentFolder.uiType;
						break;
					}
				}
				path = parentPath;
			}

			return assessableType;

		}

		/// <summary>
		/// 変換後のフォルダ情報をユーザーの設定に反映
		/// </summary>
		private static void ApplyGroupDataToUser(Hashtable t, CfgFdFolder fs, CfgFdFolder fd, string strT,
			ref CfgFdFolder folderDstBackup)
		{
			//有効化操作の有無
			bool blEnabled = false;

			// プロパティ　有効化
			if (ApplyCheck(t, string.Format("Folder.{0}.Enabled.Enabled", strT) ) )
			{
				// Every property follows one rule: when Folder.<strT>.<Property>.<Part> is
				// present, the value is copied from fs to fd. A .Locked key copies the lock group
				// string and, if that group is non-empty, also copies the value. So a locked
				// setting arrives with the source value even when its value key was not selected.
				fd.uiEnabled = fs.uiEnabled;
				// Records that the enabled state was copied, by either the value key or the lock
				// key, for the dictation-folder check below.
				blEnabled = true;	//有効化操作の有無
			}

			// プロパティ　有効化ロック
			if (ApplyCheck(t, string.Format("Folder.{0}.Enabled.Locked", strT) ) )
			{
				fd.strEnabledGroup = fs.strEnabledGroup;
				if (!string.IsNullOrEmpty(fd.strEnabledGroup))
				{
					fd.uiEnabled = fs.uiEnabled;
					blEnabled = true;	//有効化操作の有無
				}
			}

			// フォルダボタンのミュートが解除されない対策。
			// 16スタートはすべてミュート対象のため、個別に処理が必要。
			if(fs.uiType == (uint)FdFolderType_t.STANDARD_DICTATION 
				|| fs.uiType == (uint)FdFolderType_t.STANDARD_DICTATION_2015)
			{
				// Only the two standard dictation types are tracked. When this merge copied
				// uiEnabled 0, the destination folder is handed back through folderDstBackup for
				// FolderPropaty's follow-up. A later matching folder replaces an earlier one.
				if (blEnabled && (fs.uiEnabled == 0))
				{
					folderDstBackup = fd;
				}
			}

			// プロパティ　名前
			if (ApplyCheck(t, string.Format("Folder.{0}.Name.Name", strT) ) )
			{
				fd.strName = fs.strName;
			}

			// プロパティ　名前のロック
			if (ApplyCheck(t, string.Format("Folder.{0}.Name.Locked", strT) ) )
			{
				fd.strNameGroup = fs.strNameGroup;
				if (!string.IsNullOrEmpty(fd.strNameGroup))
				{
					fd.strName = fs.strName;
				}
			}

			// プロパティ　デバイスのフォルダ名に同期
			if (ApplyCheck(t, string.Format("Folder.{0}.SyncFolderName.Enabled", strT) ) )
			{
				fd.uiSyncFolderName = fs.uiSyncFolderName;
			}

			// プロパティ　デバイスのフォルダ名に同期のロック
			if (ApplyCheck(t, string.Format("Folder.{0}.SyncFolderName.Locked", strT) ) )
			{
				fd.strSyncFolderNameGroup = fs.strSyncFolderNameGroup;
				if (!string.IsNullOrEmpty(fd.strSyncFolderNameGroup))
				{
					fd.uiSyncFolderName = fs.uiSyncFolderName;
				}
			}


			// プロパティ　パス
			if (ApplyCheck(t, string.Format("Folder.{0}.Path.Path", strT) ) )
			{
				// Changing strPath here also changes how the second pass of FolderPropaty finds
				// this folder, since that pass looks destination folders up by path.
				fd.strPath = fs.strPath;

			}

			// プロパティ　パスのロック
			if (ApplyCheck(t, string.Format("Folder.{0}.Path.Locked", strT) ) )
			{
				fd.strPathGroup = fs.strPathGroup;
				if (!string.IsNullOrEmpty(fd.strPathGroup))
				{
					fd.strPath = fs.strPath;
				}
			}

			// プロパティ　暗号
			if (ApplyCheck(t, string.Format("Folder.{0}.Encryption.Enabled", strT) ) )
			{
				fd.uiEncryption = fs.uiEncryption;
			}

			// プロパティ　暗号のロック
			if (ApplyCheck(t, string.Format("Folder.{0}.Encryption.Locked", strT) ) )
			{
				fd.strEncryptionGroup = fs.strEncryptionGroup;
				if (!string.IsNullOrEmpty(fd.strEncryptionGroup))
				{
					fd.uiEncryption = fs.uiEncryption;
				}
			}

			// プロパティ　パスワード
			if (ApplyCheck(t, string.Format("Folder.{0}.Password.Password", strT) ) )
			{
				fd.strPassword = fs.strPassword;
			}

			// プロパティ　パスワードのロック
			if (ApplyCheck(t, string.Format("Folder.{0}.Password.Locked", strT) ) )
			{
				fd.strPasswordGroup = fs.strPasswordGroup;
				if (!string.IsNullOrEmpty(fd.strPasswordGroup))
				{
					fd.strPassword = fs.strPassword;
				}
			}

			// プロパティ　暗号方式
			if (ApplyCheck(t, string.Format("Folder.{0}.EncryptionFormat.EncryptionFormat", strT) ) )
			{
				fd.uiEncryptionFormat = fs.uiEncryptionFormat;
			}

			// プロパティ　暗号方式のロック
			if (ApplyCheck(t, string.Format("Folder.{0}.EncryptionFormat.Locked", strT) ) )
			{
				fd.strEncryptionFormatGroup = fs.strEncryptionFormatGroup;
				if (!string.IsNullOrEmpty(fd.strEncryptionFormatGroup))
				{
					fd.uiEncryptionFormat = fs.uiEncryptionFormat;
				}
			}

			// プロパティ　所有権
			if (ApplyCheck(t, string.Format("Folder.{0}.Ownership.Enabled", strT) ) )
			{
				fd.uiOwnership = fs.uiOwnership;
			}

			// プロパティ　所有権のロック
			if (ApplyCheck(t, string.Format("Folder.{0}.Ownership.Locked", strT) ) )
			{
				fd.strOwnershipGroup = fs.strOwnershipGroup;
				if (!string.IsNullOrEmpty(fd.strOwnershipGroup))
				{
					fd.uiOwnership = fs.uiOwnership;
				}
			}

			// プロパティ　自動転送
			if (ApplyCheck(t, string.Format("Folder.{0}.AutoDownload.Enabled", strT) ) )
			{
				fd.uiAutoDownload = fs.uiAutoDownload;
			}

			// プロパティ　自動転送のロック
			if (ApplyCheck(t, string.Format("Folder.{0}.AutoDownload.Locked", strT) ) )
			{
				fd.strAutoDownloadGroup = fs.strAutoDownloadGroup;
				if (!string.IsNullOrEmpty(fd.strAutoDownloadGroup))
				{
					fd.uiAutoDownload = fs.uiAutoDownload;
				}
			}

			// プロパティ　フォーマット変換
			if (ApplyCheck(t, string.Format("Folder.{0}.FormatConversion.Enabled", strT) ) )
			{
				fd.uiFormatConversion = fs.uiFormatConversion;
			}

			// プロパティ　有効化　フォーマット
			if (ApplyCheck(t, string.Format("Folder.{0}.FormatConversion.Format", strT) ) )
			{
				fd.uiFormatConversionAudioFormat = fs.uiFormatConversionAudioFormat;
			}

			// プロパティ　有効化　元ファイル削除
			if (ApplyCheck(t, string.Format("Folder.{0}.FormatConversion.OriginalDeletion", strT) ) )
			{
				fd.uiFormatConversionOriginalDeletion = fs.uiFormatConversionOriginalDeletion;
			}

			// プロパティ　フォーマット変換のロック
			if (ApplyCheck(t, string.Format("Folder.{0}.FormatConversion.Locked", strT) ) )
			{
				fd.strFormatConversionGroup = fs.strFormatConversionGroup;
				if (!string.IsNullOrEmpty(fd.strFormatConversionGroup))
				{
					// The lock carries all three conversion fields together: on or off, audio
					// format and original deletion.
					fd.uiFormatConversion = fs.uiFormatConversion;
					fd.uiFormatConversionAudioFormat = fs.uiFormatConversionAudioFormat;
					fd.uiFormatConversionOriginalDeletion = fs.uiFormatConversionOriginalDeletion;
				}
			}

			// プロパティ　バックアップ
			if (ApplyCheck(t, string.Format("Folder.{0}.Backup.Enabled", strT) ) )
			{
				fd.uiBuckup = fs.uiBuckup;
			}

			// プロパティ　バックアップのロック
			if (ApplyCheck(t, string.Format("Folder.{0}.Backup.Locked", strT) ) )
			{
				fd.strBuckupGroup = fs.strBuckupGroup;
				if (!string.IsNullOrEmpty(fd.strBuckupGroup))
				{
					fd.uiBuckup = fs.uiBuckup;
				}
			}

			// プロパティ　クリーニング
			if (ApplyCheck(t, string.Format("Folder.{0}.Cleaning.Enabled", strT) ) )
			{
				fd.uiCleaning = fs.uiCleaning;
			}

			// プロパティ　クリーニング　日数
			if (ApplyCheck(t, string.Format("Folder.{0}.Cleaning.Period", strT) ) )
			{
				// Period and unit are always copied as a pair, whichever of the two keys is
				// selected, so a source period is never combined with the destination unit.
				fd.uiCleaningPeriod = fs.uiCleaningPeriod;
				fd.uiCleaningUnit = fs.uiCleaningUnit;
			}

			// プロパティ　クリーニング　単位
			if (ApplyCheck(t, string.Format("Folder.{0}.Cleaning.Unit", strT) ) )
			{
				fd.uiCleaningUnit = fs.uiCleaningUnit;
				fd.uiCleaningPeriod = fs.uiCleaningPeriod;
			}

			// プロパティ　クリーニング　オプション
			if (ApplyCheck(t, string.Format("Folder.{0}.Cleaning.Option", strT) ) )
			{
				fd.uiCleaningOption = fs.uiCleaningOption;
			}

			// プロパティ　クリーニングのロック
			if (ApplyCheck(t, string.Format("Folder.{0}.Cleaning.Locked", strT) ) )
			{
				fd.strCleaningGroup = fs.strCleaningGroup;
				if (!string.IsNullOrEmpty(fd.strCleaningGroup))
				{
					// The cleaning lock carries on or off, period, unit and option together.
					fd.uiCleaning = fs.uiCleaning;
					fd.uiCleaningPeriod = fs.uiCleaningPeriod;
					fd.uiCleaningUnit = fs.uiCleaningUnit;
					fd.uiCleaningOption = fs.uiCleaningOption;
				}
			}

			// プロパティ　パージ
			if (ApplyCheck(t, string.Format("Folder.{0}.Purge.Enabled", strT) ) )
			{
				fd.uiPurge = fs.uiPurge;
			}

			// プロパティ　パージ　日数
			if (ApplyCheck(t, string.Format("Folder.{0}.Purge.Period", strT) ) )
			{
				// Same pairing as cleaning: purge period and unit always travel together.
				fd.uiPurgePeriod = fs.uiPurgePeriod;
				fd.uiPurgeUnit = fs.uiPurgeUnit;
			}

			// プロパティ　パージ　単位
			if (ApplyCheck(t, string.Format("Folder.{0}.Purge.Unit", strT) ) )
			{
				fd.uiPurgeUnit = fs.uiPurgeUnit;
				fd.uiPurgePeriod = fs.uiPurgePeriod;
			}

			// プロパティ　パージのロック
			if (ApplyCheck(t, string.Format("Folder.{0}.Purge.Locked", strT) ) )
			{
				fd.strPurgeGroup = fs.strPurgeGroup;
				if (!string.IsNullOrEmpty(fd.strPurgeGroup))
				{
					fd.uiPurge = fs.uiPurge;
					fd.uiPurgePeriod = fs.uiPurgePeriod;
					fd.uiPurgeUnit = fs.uiPurgeUnit;
				}
			}

			// プロパティ　DO サポート対象
			string strKey = string.Format("Folder.{0}.DocumentType.DocumentType", strT);
			// Runs on every call, whether or not the document type key is present. The value
			// returned by OptionMergeList.DocumentTypes replaces fd's list.
			fd.strSupprotDocumentType = OptionMergeList.DocumentTypes(strKey, fd.strSupprotDocumentType, fs.strSupprotDocumentType, t);

			// プロパティ　DO サポート対象のロック
			if (ApplyCheck(t, string.Format("Folder.{0}.DocumentType.Locked", strT) ) )
			{
				fd.strSupprotDocumentTypeGroup = fs.strSupprotDocumentTypeGroup;
				if (!string.IsNullOrEmpty(fd.strSupprotDocumentTypeGroup))
				{
					// A non-empty lock group overrides the merged result above with the plain
					// source list.
					fd.strSupprotDocumentType = fs.strSupprotDocumentType;
				}
			}

			// プロパティ　通知
			if (ApplyCheck(t, string.Format("Folder.{0}.Notification.Enabled", strT) ) )
			{
				fd.uiNotifiacation = fs.uiNotifiacation;
			}

			// プロパティ　通知のロック
			if (ApplyCheck(t, string.Format("Folder.{0}.Notification.Locked", strT) ) )
			{
				fd.strNotifiacationGroup = fs.strNotifiacationGroup;
				if (!string.IsNullOrEmpty(fd.strNotifiacationGroup))
				{
					fd.uiNotifiacation = fs.uiNotifiacation;
				}
			}
		}

		// マージ可否
		public static ArrayList FolderGroupApplyMerge(ArrayList userFolderList, ArrayList defaultFolderList)
		{
			// Builds a new list in the order of userFolderList. A folder whose type also exists in
			// defaultFolderList yields the user entry when uiApplytothemembers is 1, and the
			// default entry otherwise. A folder with no default counterpart is kept only if it is
			// a custom folder with flag 1, or a sub-folder whose nearest non-sub ancestor has flag
			// 1. Default folders whose type is absent from userFolderList are not added.
			ArrayList ary = new ArrayList();

			string strDvPath = string.Empty;
			foreach (CfgFdFolder fdUser in userFolderList)
			{
				// フォルダタイプ
				uint uiType = fdUser.uiType;

				CfgFdFolder fdDefault = null;

				foreach (CfgFdFolder fs in defaultFolderList)
				{
					if (fs.uiType == uiType)
					{
						fdDefault = fs;
						break;
					}
				}

				if (fdDefault == null)
				{
					if (fdUser.IsCustomFolder())
					{
						if (fdUser.uiApplytothemembers == 1)
						{
							ary.Add(fdUser);
						}
					}
					else if (fdUser.IsSubFolder())
					{
						//子フォルダの場合のチェック。
						CfgFdFolder fdParent = GetNotSubParentFolder(userFolderList, fdUser);
						{
							//親フォルダの反映値を取得し、反映する場合は子フォルダも復活。
							if (fdParent != null)
							{
								if (fdParent.uiApplytothemembers == 1)
								{
									ary.Add(fdUser);
								}
							}
						}
					}

				}
				else
				{
					if (fdUser.uiApplytothemembers == 1)
					{
						ary.Add(fdUser);
					}
					else
					{
						// Without the flag set to 1, the default entry replaces the user entry in
						// the result.
						ary.Add(fdDefault);
					}
				}
			}

			return ary;
		}

		/// <summary>
		/// Only the presence of the key is tested; the value stored under it is ignored. String
		/// keys in a Hashtable match exactly, with case.
		/// </summary>
		public static bool ApplyCheck( Hashtable tbl, string strKey)
		{
			bool b = tbl.ContainsKey(strKey);

			return b;
		}

		// 設定の抽出
		private static string[] ExtractionKey(string key, int countTab, Hashtable tblOriginal)
		{
			// Collects the distinct prefixes made of the first countTab dot segments (1 to 3) of
			// every key that starts with key. Example: key WORKFLOW with countTab 2 turns
			// WORKFLOW.General.A and WORKFLOW.General.B.C into one entry, WORKFLOW.General. A
			// matching key must have at least countTab segments, or the indexing into arrKeys
			// throws. Order follows Hashtable enumeration, not insertion.
			List<string> ary = new List<string>();

			foreach (DictionaryEntry entry in tblOriginal)
			{
				string target = (string)entry.Key;

				if (target.IndexOf(key) == 0)
				{
					string[] arrKeys = target.Split('.');

					string strKey = string.Empty;

					if (countTab >= 1)
					{
						strKey = arrKeys[0];
					}

					if (countTab >= 2)
					{
						strKey += '.' + arrKeys[1];
					}

					if (countTab >= 3)
					{
						strKey += '.' + arrKeys[2];
					}

					// A section is returned once even when many of its keys are selected, so each
					// section is merged once.
					if (!ary.Contains(strKey))
					{
						ary.Add(strKey);
					}
				}
			}

			return ary.ToArray();
		}

		// 設定の抽出
		public static Hashtable ExtractionTable(string key, Hashtable tblOriginal)
		{
			// Returns a new table holding each entry whose key starts with key plus a dot, with
			// that prefix removed and the value kept. Example: key WORKFLOW.General and entry
			// WORKFLOW.General.Color.Value give Color.Value. The added dot keeps WORKFLOW.Gen from
			// matching WORKFLOW.General keys. Every match loses the same prefix, so the stripped
			// keys stay distinct and Add never meets a duplicate.
			Hashtable tbl = new Hashtable();

			foreach (DictionaryEntry entry in tblOriginal)
			{
				string keyTransham = key + ".";
				string target = (string)entry.Key;

				if (target.IndexOf(keyTransham) == 0)
				{
					string value = target.Substring(keyTransham.Length);

					tbl.Add(value, entry.Value);
				}
			}

			return tbl;
		}

		/// <summary>
		/// Second dot segment, the device name in a DEVICE.&lt;name&gt;.&lt;type&gt; key. A key
		/// with fewer segments makes the index throw.
		/// </summary>
		private static string GetDeviceName(string strKey)
		{
			string target = strKey;

			string[] array = target.Split('.');

			return array[1];
		}

		/// <summary>
		/// Third dot segment, used as the element-type key into hstElementList.
		/// </summary>
		private static string GetElementType(string strKey)
		{
			string target = strKey;

			string[] array = target.Split('.');

			return array[2];
		}

		/// <summary>
		/// Looks the device up in the given manager under the name taken from the key's second
		/// segment.
		/// </summary>
		private static CfgDvDevice GetCfgDvDevice(OptionManager manager, string strKey)
		{
			string strDvName = GetDeviceName(strKey);

			CfgDvDevice domain;
			manager.GetCfgDvDevice(strDvName, out domain);

			return domain;
		}

		//ワークフロー
		private static bool Workflow(OptionManager xnDst, OptionManager xnSrc, Hashtable tblGroupApply)
		{
			// For each selected WORKFLOW.<Section>, reads the destination and source objects,
			// merges the section's stripped keys with ApplyMerge and writes the destination back.
			// Section names not listed below are passed over without a message. Always returns
			// true.
			string[] arrWf = ExtractionKey("WORKFLOW", 2, tblGroupApply);

			foreach (string key in arrWf)
			{
				// 一般
				if (key == "WORKFLOW.General")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfGeneral general_Dst;
					xnDst.GetCfgWfGeneral(out general_Dst);

					CfgWfGeneral general_Src;
					xnSrc.GetCfgWfGeneral(out general_Src);

					general_Dst.ApplyMerge(general_Src, t);

					xnDst.SetCfgWfGeneral(general_Dst);
				}
				// ダウンロード
				else if (key == "WORKFLOW.Download")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfDownload download_Dst;
					xnDst.GetCfgWfDownload(out download_Dst);

					CfgWfDownload download_Src;
					xnSrc.GetCfgWfDownload(out download_Src);

					download_Dst.ApplyMerge(download_Src, t);

					xnDst.SetCfgWfDownload(download_Dst);
				}
					// インポート
				else if (key == "WORKFLOW.Import")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfImport import_Dst;
					xnDst.GetCfgWfImport(out import_Dst);

					CfgWfImport import_Src;
					xnSrc.GetCfgWfImport(out import_Src);

					import_Dst.ApplyMerge(import_Src, t);

					xnDst.SetCfgWfImport(import_Dst);
				}
					// アドバンスドダウンロード
				else if (key == "WORKFLOW.AdvancedDownload")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfAdvancedDownload advancedDownload_Dst;
					xnDst.GetCfgWfAdvancedDownload(out advancedDownload_Dst);

					CfgWfAdvancedDownload advancedDownload_Src;
					xnSrc.GetCfgWfAdvancedDownload(out advancedDownload_Src);

					advancedDownload_Dst.ApplyMerge(advancedDownload_Src, t);

					xnDst.SetCfgWfAdvancedDownload(advancedDownload_Dst);
				}
					// ユーザー
				else if (key == "WORKFLOW.Author")
				{
					// Merge
					Hashtable tmpTbl = ExtractionTable(key, tblGroupApply);

					CfgWfAuthor author_Dst;
					xnDst.GetCfgWfAuthor(out author_Dst);

					CfgWfAuthor author_Src;
					xnSrc.GetCfgWfAuthor(out author_Src);

					author_Dst.ApplyMerge(author_Src, tmpTbl);
					xnDst.SetCfgWfAuthor(author_Dst);

					// Keys under lvwAuthor. mean the author ID list itself was merged. The voice
					// recognition DM author ID must then still name an ID in the destination list,
					// and is cleared when it does not.
					Hashtable t = ExtractionTable("lvwAuthor", tmpTbl);
					if (t.Count > 0)
					{
						//オートオーサーIDの不整合処理
						CfgWfVRDragonDM wfVrDragonDM;
						xnDst.GetCfgWfVRDragonDM(out wfVrDragonDM);
						// Read again after SetCfgWfAuthor, so the check sees the merged list.
						xnDst.GetCfgWfAuthor(out author_Dst);

						bool isCorrect = false;
						if (author_Dst != null && author_Dst.arrAuthorIDList != null)
						{
							foreach (CfgWfAuthorID item in author_Dst.arrAuthorIDList)
							{
								if (String.Compare(item.strId, wfVrDragonDM.strAuthorID) == 0)
								{
									isCorrect = true;
									break;
								}
							}
						}
						// A missing or empty author list also leaves isCorrect false, so the ID is
						// cleared then too.
						if (!isCorrect)
						{
							wfVrDragonDM.strAuthorID = String.Empty;
							xnDst.SetCfgWfVRDragonDM(wfVrDragonDM);
						}
					}
				}
					// ワークタイプ
				else if (key == "WORKFLOW.Worktype")
				{
					Hashtable tmpTbl = ExtractionTable(key, tblGroupApply);

					CfgWfWorktype worktype_Dst;
					xnDst.GetCfgWfWorktype(out worktype_Dst);

					CfgWfWorktype worktype_Src;
					xnSrc.GetCfgWfWorktype(out worktype_Src);

					// Item labels are merged only when keys under lvwItemLabel. are selected. The
					// worktype's label array is placed into label-list objects from both managers
					// and merged there with the same table. The result is put back on the
					// destination worktype.
					Hashtable tbl1 = ExtractionTable("lvwItemLabel", tmpTbl);

					if (tbl1.Count > 0)
					{
						CfgWfWorktypeLabelList worktypeLabelList_Dst;
						xnDst.CfgWfWorktypeLabelList(out worktypeLabelList_Dst);
						worktypeLabelList_Dst.arrOptionItemLabelList = worktype_Dst.arrOptionItemLabelList;

						CfgWfWorktypeLabelList worktypeLabelList_Src;
						xnSrc.CfgWfWorktypeLabelList(out worktypeLabelList_Src);
						worktypeLabelList_Src.arrOptionItemLabelList = worktype_Src.arrOptionItemLabelList;

						worktypeLabelList_Dst.ApplyMerge(worktypeLabelList_Src, tmpTbl);

						worktype_Dst.arrOptionItemLabelList = worktypeLabelList_Dst.arrOptionItemLabelList;
					}

					// The worktype merge runs after the label merge, on the object that already
					// carries the merged labels.
					worktype_Dst.ApplyMerge(worktype_Src, tmpTbl);

					xnDst.SetCfgWfWorktype(worktype_Dst);
				}
					// 録音
				else if (key == "WORKFLOW.DirectRecording")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfDirectRecording directRecording_Dst;
					xnDst.GetCfgWfDirectRecording(out directRecording_Dst);

					CfgWfDirectRecording directRecording_Src;
					xnSrc.GetCfgWfDirectRecording(out directRecording_Src);

					directRecording_Dst.ApplyMerge(directRecording_Src, t);

					xnDst.SetCfgWfDirectRecording(directRecording_Dst);
				}
					// フットペダル
				else if (key == "WORKFLOW.HandsFreeRecording")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfHandsFreeRecording footPedal_Dst;
					xnDst.GetCfgWfHandsFreeRecording(out footPedal_Dst);

					CfgWfHandsFreeRecording footPedal_Src;
					xnSrc.GetCfgWfHandsFreeRecording(out footPedal_Src);

					footPedal_Dst.ApplyMerge(footPedal_Src, t);

					xnDst.SetCfgWfHandsFreeRecording(footPedal_Dst);

					// Pedal sub-tables are cut from the already stripped table t, so their keys
					// sit one level below WORKFLOW.HandsFreeRecording.
					Hashtable tRS31 = ExtractionTable("RS-31", t);
					if (tRS31.Count > 0)
					{
						CfgWfFootPedalRS31 footPedalRS31_Dst = xnDst.GetCfgWfFootPedalRS31();
						CfgWfFootPedalRS31 footPedalRS31_Src = xnSrc.GetCfgWfFootPedalRS31();

						footPedalRS31_Dst.ApplyMerge(footPedalRS31_Src, tRS31);

						xnDst.SetCfgWfFootPedalRS31(footPedalRS31_Dst);
					}

					Hashtable tRS28 = ExtractionTable("RS-28", t);
					Hashtable tRS27 = ExtractionTable("RS-27", t);
					// Both three-pedal key groups merge into the same destination object, one
					// after the other, and are saved once.
					if (tRS28.Count > 0 || tRS27.Count > 0)
					{
						CfgWfFootPedal3Pedal footPedal3_Dst = xnDst.GetCfgWfFootPedal3Pedal();
						CfgWfFootPedal3Pedal footPedal3_Src = xnSrc.GetCfgWfFootPedal3Pedal();

						footPedal3_Dst.ApplyMerge(footPedal3_Src, tRS27);
						footPedal3_Dst.ApplyMerge(footPedal3_Src, tRS28);

						xnDst.SetCfgWfFootPedal3Pedal(footPedal3_Dst);
					}
				}
					// 音声認識
				else if (key == "WORKFLOW.VoiceRecognition")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfVRGeneral voiceRecognition_Dst;
					xnDst.GetCfgWfVRGeneral(out voiceRecognition_Dst);

					CfgWfVRGeneral voiceRecognition_Src;
					xnSrc.GetCfgWfVRGeneral(out voiceRecognition_Src);

					voiceRecognition_Dst.ApplyMerge(voiceRecognition_Src, t);

					xnDst.SetCfgWfVRGeneral(voiceRecognition_Dst);
				}
					// 受信
				else if (key == "WORKFLOW.Receive")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfReceive receive_Dst;
					xnDst.GetCfgWfReceive(out receive_Dst);

					CfgWfReceive receive_Src;
					xnSrc.GetCfgWfReceive(out receive_Src);

					receive_Dst.ApplyMerge(receive_Src, t);

					xnDst.SetCfgWfReceive(receive_Dst);
				}
					// オートコレクション
				else if (key == "WORKFLOW.AutoCollection")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfAutoCollection autoCollection_Dst;
					xnDst.GetCfgWfAutoCollection(out autoCollection_Dst);

					CfgWfAutoCollection autoCollection_Src;
					xnSrc.GetCfgWfAutoCollection(out autoCollection_Src);

					autoCollection_Dst.ApplyMerge(autoCollection_Src, t);

					xnDst.SetCfgWfAutoCollection(autoCollection_Dst);
				}
					// ログ
				else if (key == "WORKFLOW.Logging")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfLogging logging_Dst;
					xnDst.GetCfgWfLogging(out logging_Dst);

					CfgWfLogging logging_Src;
					xnSrc.GetCfgWfLogging(out logging_Src);

					logging_Dst.ApplyMerge(logging_Src, t);

					xnDst.SetCfgWfLogging(logging_Dst);
				}
					// 通知TM
				else if (key == "WORKFLOW.NotificationTM")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfNotification notification_Dst;
					xnDst.GetCfgWfNotification(out notification_Dst);

					CfgWfNotification notification_Src;
					xnSrc.GetCfgWfNotification(out notification_Src);

					notification_Dst.ApplyMerge(notification_Src, t);

					xnDst.SetCfgWfNotification(notification_Dst);
				}
					// 通知DM
				else if (key == "WORKFLOW.NotificationDM")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfNotificationAuthor notificationAuthor_Dst;
					xnDst.GetCfgWfNotificationAuthor(out notificationAuthor_Dst);

					CfgWfNotificationAuthor notificationAuthor_Src;
					xnSrc.GetCfgWfNotificationAuthor(out notificationAuthor_Src);

					notificationAuthor_Dst.ApplyMerge(notificationAuthor_Src, t);

					xnDst.SetCfgWfNotificationAuthor(notificationAuthor_Dst);
				}
					// 文書作成
				else if (key == "WORKFLOW.Transcription")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfTransctiption documentation_Dst;
					xnDst.GetCfgWfTransctiption(out documentation_Dst);

					CfgWfTransctiption documentation_Src;
					xnSrc.GetCfgWfTransctiption(out documentation_Src);

					documentation_Dst.ApplyMerge(documentation_Src, t);

					xnDst.SetCfgWfTransctiption(documentation_Dst);
				}
					// 音声認識バックグラウンド
				else if (key == "WORKFLOW.VRBackground")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfVRBackground vrBackground_Dst;
					xnDst.GetCfgWfVRBackground(out vrBackground_Dst);

					CfgWfVRBackground vrBackground_Src;
					xnSrc.GetCfgWfVRBackground(out vrBackground_Src);

					vrBackground_Dst.ApplyMerge(vrBackground_Src, t);

					xnDst.SetCfgWfVRBackground(vrBackground_Dst);
				}
					// 音声認識テキスト補正
				else if (key == "WORKFLOW.VRTextCorrection")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfVRTextCorrection vrTextCorrection_Dst;
					xnDst.GetCfgWfVRTextCorrection(out vrTextCorrection_Dst);

					CfgWfVRTextCorrection vrTextCorrection_Src;
					xnSrc.GetCfgWfVRTextCorrection(out vrTextCorrection_Src);

					vrTextCorrection_Dst.ApplyMerge(vrTextCorrection_Src, t);

					xnDst.SetCfgWfVRTextCorrection(vrTextCorrection_Dst);
				}
					// 音声認識リアルタイム
				else if (key == "WORKFLOW.VRRealTime")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfVRRealTime vrRealTime_Dst;
					xnDst.GetCfgWfVRRealTime(out vrRealTime_Dst);

					CfgWfVRRealTime vrRealTime_Src;
					xnSrc.GetCfgWfVRRealTime(out vrRealTime_Src);

					vrRealTime_Dst.ApplyMerge(vrRealTime_Src, t);

					xnDst.SetCfgWfVRRealTime(vrRealTime_Dst);
				}
					// 音声認識テンプレート
				else if (key == "WORKFLOW.VRTemplate")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfVRTemplate vrTemplate_Dst;
					xnDst.GetCfgWfVRTemplate(out vrTemplate_Dst);

					CfgWfVRTemplate vrTemplate_Src;
					xnSrc.GetCfgWfVRTemplate(out vrTemplate_Src);

					vrTemplate_Dst.ApplyMerge(vrTemplate_Src, t);

					Hashtable tbl_TemplateList = ExtractionTable("lvwTemplateList", t);

					if (tbl_TemplateList.Count > 0)
					{
						// When template list keys are selected, the template count is also taken
						// from the source, after ApplyMerge has run.
						vrTemplate_Dst.cntTemplateList = vrTemplate_Src.cntTemplateList;
					}

					xnDst.SetCfgWfVRTemplate(vrTemplate_Dst);
				}
					// 音声認識 Dragon DM
				else if (key == "WORKFLOW.VRDragonDM")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfVRDragonDM vrDragonDM_Dst;
					xnDst.GetCfgWfVRDragonDM(out vrDragonDM_Dst);

					CfgWfVRDragonDM vrDragonDM_Src;
					xnSrc.GetCfgWfVRDragonDM(out vrDragonDM_Src);

					vrDragonDM_Dst.ApplyMerge(vrDragonDM_Src, t);

					xnDst.SetCfgWfVRDragonDM(vrDragonDM_Dst);
				}
					// 音声認識 Dragon TM
				else if (key == "WORKFLOW.VRDragonTM")
				{
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgWfVRDragonTM vrDragonTM_TM;
					xnDst.GetCfgWfVRDragonTM(out vrDragonTM_TM);

					CfgWfVRDragonTM vrDragonTM_TM_Src;
					xnSrc.GetCfgWfVRDragonTM(out vrDragonTM_TM_Src);

					vrDragonTM_TM.ApplyMerge(vrDragonTM_TM_Src, t);

					xnDst.SetCfgWfVRDragonTM(vrDragonTM_TM);
				}
			}

			return true;
		}

		//ユーザー設定
		private static bool UserSettings(OptionManager xnDst, OptionManager xnSrc, Hashtable tblGroupApply)
		{
			// Only USERSETTINGS.General is handled; any other section is logged as an error and
			// skipped, and the method still returns true.
			string[] arrUS = ExtractionKey("USERSETTINGS", 2, tblGroupApply);

			foreach (string key in arrUS)
			{
				if (key == "USERSETTINGS.General")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgUsGeneral general_Dst;
					xnDst.GetCfgUsGeneral(out general_Dst);

					CfgUsGeneral general_Src;
					xnSrc.GetCfgUsGeneral(out general_Src);

					//言語設定は他のﾕｰｻﾞｰに配布しないようにする。
					string dbgstr = general_Dst.strLanguageSelectionLanguage;
					// The destination language was saved before the merge. When the source
					// language equals IOptionManager.strUsGeneralLanguageSelectionWLD, the saved
					// value is put back, so that source setting is never pushed to the
					// destination.
					general_Dst.ApplyMerge(general_Src, t);
					if (IOptionManager.strUsGeneralLanguageSelectionWLD.Equals(general_Src.strLanguageSelectionLanguage))
					{
						general_Dst.strLanguageSelectionLanguage = dbgstr;
					}
					xnDst.SetCfgUsGeneral(general_Dst);
				}
				else
				{
					iDssLog_.Error(cstrClassNameGroupApplyProfile, "UserSettings",
					"未作成か整合のとれていない構造:{0}", key);
				}
			}
			return true;
		}


		//EMail・FTP
		private static bool EmailFTP(OptionManager xnDst, OptionManager xnSrc, Hashtable tblGroupApply)
		{
			// Handles the EMail, SendReceive and Proxy sections with the read, ApplyMerge and
			// write sequence. Other names are ignored, and the result is always true.
			string[] arrEmailFTP = ExtractionKey("EmailFTP", 2, tblGroupApply);

			foreach (string key in arrEmailFTP)
			{
				if (key == "EmailFTP.EMail")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgMfEmail email_Dst;
					xnDst.GetCfgMfEmail(out email_Dst);

					CfgMfEmail email_Src;
					xnSrc.GetCfgMfEmail(out email_Src);

					email_Dst.ApplyMerge(email_Src, t);

					xnDst.SetCfgMfEmail(email_Dst);
				}
				else if (key == "EmailFTP.SendReceive")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgMfSendReceive sendReceive_Dst;
					xnDst.GetCfgMfSendReceive(out sendReceive_Dst);

					CfgMfSendReceive sendReceive_Src;
					xnSrc.GetCfgMfSendReceive(out sendReceive_Src);

					sendReceive_Dst.ApplyMerge(sendReceive_Src, t);

					xnDst.SetCfgMfSendReceive(sendReceive_Dst);
				}
				else if (key == "EmailFTP.Proxy")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgMfProxy proxy_Dst;
					xnDst.GetCfgMfProxy(out proxy_Dst);

					CfgMfProxy proxy_Src;
					xnSrc.GetCfgMfProxy(out proxy_Src);

					proxy_Dst.ApplyMerge(proxy_Src, t);

					xnDst.SetCfgMfProxy(proxy_Dst);
				}
			}

			return true;
		}

		//デバイス設定
		private static bool Device(OptionManager xnDst, OptionManager xnSrc, Hashtable tblGroupApply)
		{

			// Each selected DEVICE.<name> is merged element by element: its DEVICE.<name>.<type>
			// keys choose which entries of hstElementList are merged from the source element of
			// the same type. This relies on the device and each selected element existing in both
			// managers.
			string[] arrDevice = ExtractionKey("DEVICE", 2, tblGroupApply);

			foreach (string key in arrDevice)
			{
				// 反映元のオプション情報を取得
				CfgDvDevice domain_Src = GetCfgDvDevice(xnSrc, key);

				// 反映先のオプション情報を取得
				CfgDvDevice domain_Dst = GetCfgDvDevice(xnDst, key);

				// 反映元の要素リスト
				Hashtable tbl_ElmentList_Src = domain_Src.hstElementList;

				// 反映先の要素リスト
				Hashtable tbl_ElmentList_Dst = domain_Dst.hstElementList;

				// リストを取得
				string[] arrDvDevice = ExtractionKey(key, 3, tblGroupApply);

				foreach (string keyDv in arrDvDevice)
				{
					string strElmentType = GetElementType(keyDv);

					CfgElementBase elment_Src = (CfgElementBase)tbl_ElmentList_Src[strElmentType];
					CfgElementBase elment_Dst = (CfgElementBase)tbl_ElmentList_Dst[strElmentType];

					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(keyDv, tblGroupApply);

					elment_Dst.ApplyMerge(elment_Src, t);

					// The merged element is written back under its type key before the whole table
					// is stored on the device.
					tbl_ElmentList_Dst[strElmentType] = elment_Dst;
				}

				domain_Dst.hstElementList = tbl_ElmentList_Dst;

				xnDst.SetCfgDvDevice(domain_Dst);
			}

			//PrimaryIDの復活処理
			MergePrimaryID(xnDst, xnSrc, tblGroupApply);

			// フォルダタブの削除されたワークタイプ設定のクリア
			RemoveExtraDeviceFolderWorktype(xnDst);

			//録音のFT復活の特殊処理
			foreach (string key in arrDevice)
			{
				// These follow-ups run after MergePrimaryID and RemoveExtraDeviceFolderWorktype
				// have saved their changes, so each device is read again from the destination.
				// Only devices named in the selection are visited.
				var domain_Dst = GetCfgDvDevice(xnDst, key);
				var tbl_ElmentList_Dst = domain_Dst.hstElementList;

				//録音の固有列指定のチェックをしてしまう処理　が有るかどうか、を見て
				//その最終決定でFTを付けてしまう処理
				if (tbl_ElmentList_Dst.ContainsKey(cstRecordingID) && tbl_ElmentList_Dst.ContainsKey(cstFuncButtonElementTypeID))
				{
					var recording = (CfgDvElmtAdmDictation)tbl_ElmentList_Dst[cstRecordingID];

					// Recording mode 0 becomes 1 when any of buttons F1 to F3 has uiNew 5 or uiRec
					// 11. Both the recording element and the button element must be on the device.
					if (recording.uiDSSMode == 0)
					{
						var btns = (CfgDvElmtAdmButton)tbl_ElmentList_Dst[cstFuncButtonElementTypeID];

						if (btns.clsFncBtnF1.uiNew == 5 || btns.clsFncBtnF2.uiNew == 5 || btns.clsFncBtnF3.uiNew == 5
						|| btns.clsFncBtnF1.uiRec == 11 || btns.clsFncBtnF2.uiRec == 11 || btns.clsFncBtnF3.uiRec == 11)
						{
							recording.uiDSSMode = 1;

							domain_Dst.hstElementList = tbl_ElmentList_Dst;

							xnDst.SetCfgDvDevice(domain_Dst);

						}
					}
				}

				//フォルダーUIの反映先をMerge
				if (tbl_ElmentList_Dst.ContainsKey((cstDeviceFolderElementType)))
				{
					// Runs for each visited device that has a folder element, whether or not the
					// recording rule above fired.
					domain_Dst.hstElementList = MergeDeviceFolderData(tbl_ElmentList_Dst);
					xnDst.SetCfgDvDevice(domain_Dst);
				}
			}

			return true;
		}

		private static Hashtable MergeDeviceFolderData(Hashtable devTable)
		{
			// Turns uiEncryption off on each device folder that has it on but has no password.
			// Folder objects are changed in place, and the same table is returned.
			var target = (CfgDvElmtAdmFolder)devTable[cstDeviceFolderElementType];
			ArrayList folderList = target.arrFolderList;

			foreach (CfgDvFolder item in folderList)
			{//暗号化有効化は、残しておくが
			 //パスワードが入っていない場合で暗号化を有効にしていたら無効にする
				if (item.uiEncryption != 0 && string.IsNullOrEmpty(item.strPassword))
				{
					item.uiEncryption = 0;
				}
			}
			target.arrFolderList = folderList;
			return devTable;
		}
		//反映元から反映先へ引き継ぐ対象IDを取得し、そのリストを元に更新を行う。
		private static void MergePrimaryID(OptionManager xnDst, OptionManager xnSrc, Hashtable tblGroupApply)
		{
			// For each destination device with an author or worktype list element, checks whether
			// its primary ID is still sent to the device. When the matching workflow entry has
			// uiTransferToDevice 0, the primary ID is taken from the source device and the
			// workflow list is repaired. Stops quietly when the device list cannot be read.
			List<string> deviceNameList;

			if (!GetAuthorWorktypeDeviceNameList(xnDst, out deviceNameList))
			{
				return;
			}

			foreach (string dvName in deviceNameList)
			{
				if (!IsDefautAuthorIDTransfer(xnDst, dvName))
				{
					ReflectDefautGroupAuthorID(xnDst, xnSrc, dvName);
				}
				if (!IsDefaultWorktypeIDTransfer(xnDst, dvName))
				{
					ReflectDefautGroupWorktypeID(xnDst, xnSrc, dvName);
				}
			}
		}

		//オーサー・ワークタイプの定義を含んだデバイスを取得
		private static bool GetAuthorWorktypeDeviceNameList(OptionManager xnDst, out List<string> deviceNameList)
		{
			// Names of destination devices with at least one element that is an author list or a
			// worktype list, found by a type test on every element value. Returns false only when
			// the device list cannot be read.
			deviceNameList = new List<string>();

			ArrayList wfDvList;

			if (xnDst.GetCfgDvDeviceList(out wfDvList) != Return.retSuccess)
			{
				return false;
			}

			foreach (CfgDvDevice dv in wfDvList)
			{
				Hashtable elementHash = dv.hstElementList;
				var el = elementHash.Values;

				bool isAdd = false;
				foreach (object item in el)
				{
					var type = item as CfgDvElmtAdmAuthorList;
					if (type != null)
					{
						isAdd = true;
						break;
					}
					var type2 = item as CfgDvElmtAdmWorktypeList;
					if (type2 != null)
					{
						isAdd = true;
						break;
					}
				}
				if (isAdd)
				{
					deviceNameList.Add(dv.strName);
				}
			}
			return true;
		}

		#region デフォルト転送チェック
		//デフォルト転送IDの整合チェック
		// true = 整合正常　false = 整合異常
		private static bool IsDefautAuthorIDTransfer(OptionManager xnDst, string deviceName)
		{
			// Returns false only when the device's primary author ID matches a workflow author
			// entry whose uiTransferToDevice is 0. Read failures, a missing author list element
			// and no matching entry all count as consistent and return true.
			CfgDvDevice cfgDevice;

			Return ret = xnDst.GetCfgDvDevice(deviceName, out cfgDevice);
			if ((ret) != Return.retSuccess)
			{
				//整合とられてても後に励ましが無いので、正常扱いにする。
				return true;
			}

			Hashtable hashTable = cfgDevice.hstElementList;

			//デフォルトの転送値を持つワークフロー選択肢
			var ador = (CfgDvElmtAdmAuthorList)hashTable[cstrAuthorElementType];
			if (ador == null)
			{
				return true;
			}

			CfgWfAuthor wfAuthor;
			ret = xnDst.GetCfgWfAuthor(out wfAuthor);
			if ((ret) != Return.retSuccess)
			{
				//整合とられてても後に励ましが無いので、正常扱いにする。
				return true;
			}


			// Every entry is checked, so any duplicate ID with transfer off is enough to return
			// false.
			foreach (CfgWfAuthorID wfa in wfAuthor.arrAuthorIDList)
			{
				if (wfa.strId == ador.strAuthorListPrimaryAuthor)
				{//デフォルト転送値が一致しているので
					if (wfa.uiTransferToDevice == 0)
					{//単項目が転送オフになっていたら、整合が取れていないので、強制的に転送する。
						return false;
					}
				}
			}
			return true;//整合は取れているので。そのままにする。

		}

		//デフォルト転送IDの整合チェック
		// true = 整合正常　false = 整合異常
		private static bool IsDefaultWorktypeIDTransfer(OptionManager xnDst, string deviceName)
		{
			// Same rule as IsDefautAuthorIDTransfer, using the worktype list element and the
			// workflow worktype IDs.
			CfgDvDevice cfgDevice;

			Return ret = xnDst.GetCfgDvDevice(deviceName, out cfgDevice);
			if ((ret) != Return.retSuccess)
			{
				//整合とられてても後に励ましが無いので、正常扱いにする。
				return true;
			}

			Hashtable hashTable = cfgDevice.hstElementList;

			//デフォルトの転送値を持つワークフロー選択肢
			var wor = (CfgDvElmtAdmWorktypeList)hashTable[cstrWorktypeElementType];

			CfgWfWorktype wfWorktype;
			ret = xnDst.GetCfgWfWorktype(out wfWorktype);
			if ((ret) != Return.retSuccess)
			{
				//整合とられてても後に励ましが無いので、正常扱いにする。
				return true;
			}


			foreach (CfgWfWorktypeID wft in wfWorktype.arrWorktypeIDList)
			{
				if (wft.strId == wor.strWorktypeListPrimaryWorktype)
				{//デフォルト転送値が一致しているので
					if (wft.uiTransferToDevice == 0)
					{//単項目が転送オフになっていたら、整合が取れていないので、強制的に転送する。
						return false;
					}
				}
			}
			return true;//整合は取れているので。そのままにする。
		}

		#endregion



		//デフォルト転送IDの復活
		private static void ReflectDefautGroupAuthorID(OptionManager xnDst, OptionManager xnSrc, string deviceName)
		{
			// Copies the primary author ID from the source device's author list element to the
			// destination's, saves the device, then makes sure the workflow author list has that
			// ID marked for transfer. A failed device read ends the method before anything is
			// written. Both devices must carry the author list element.
			CfgDvDevice cfgDeviceDst;
			Return ret = xnDst.GetCfgDvDevice(deviceName, out cfgDeviceDst);
			if ((ret) != Return.retSuccess)
			{
				return;
			}

			CfgDvDevice cfgDeviceSrc;
			ret = xnSrc.GetCfgDvDevice(deviceName, out cfgDeviceSrc);
			if ((ret) != Return.retSuccess)
			{
				return;
			}


			Hashtable hashTableDst = cfgDeviceDst.hstElementList;
			//デフォルトの転送値を持つワークフロー選択肢
			var adorDst = (CfgDvElmtAdmAuthorList)hashTableDst[cstrAuthorElementType];

			Hashtable hashTableSrc = cfgDeviceSrc.hstElementList;
			//デフォルトの転送値を持つワークフロー選択肢
			var adorSrc = (CfgDvElmtAdmAuthorList)hashTableSrc[cstrAuthorElementType];

			adorDst.strAuthorListPrimaryAuthor = adorSrc.strAuthorListPrimaryAuthor;

			cfgDeviceDst.hstElementList = hashTableDst;
			xnDst.SetCfgDvDevice(cfgDeviceDst);

			UpdateWorkflowAuthorInfo(xnDst, xnSrc, adorDst.strAuthorListPrimaryAuthor);
		}

		//ワークフロー選択肢の更新
		private static void UpdateWorkflowAuthorInfo(OptionManager xnDst, OptionManager xnSrc, string transferId)
		{
			// If the destination list has an entry with transferId, its uiTransferToDevice is set
			// to 1. Otherwise idxCount ends equal to the list size (for example, 3 for a
			// three-entry list without a match). The entry is then looked up in the source and
			// merged in with MergeAuthorListItems. The list is saved in either case.
			CfgWfAuthor wfDst;
			Return ret = xnDst.GetCfgWfAuthor(out wfDst);
			if ((ret) != Return.retSuccess)
			{
				return;
			}
			ArrayList authorList = wfDst.arrAuthorIDList;

			//DeviceSettings_Authorと、
			//WorkFlow_AuthorIDとで
			//DefaultAuthorが一致している単項目を探す。
			int idxCount = 0;
			foreach (CfgWfAuthorID item in authorList)
			{
				if (item.strId == transferId)
				{
					item.uiTransferToDevice = 1;

					wfDst.arrAuthorIDList = authorList;

					break;
				}
				idxCount++;
			}
			//wfSrcに一致した視、wfDstのリストと比較する。
			if (idxCount >= authorList.Count)
			{
				//存在しないので単項目を追加する。
				//wfDstがマージ元。
				//一致したオーサーIDを探す。
				CfgWfAuthor wfSrc;
				ret = xnSrc.GetCfgWfAuthor(out wfSrc);
				if ((ret) != Return.retSuccess)
				{
					return;
				}
				var authIdsSrc = wfSrc.arrAuthorIDList;


				CfgWfAuthorID foundAuthorId = null;
				foreach (CfgWfAuthorID item in authIdsSrc)
				{
					if (item.strId == transferId)
					{
						foundAuthorId = item;
						break;
					}
				}
				// When the source has no entry with transferId either, the destination list is
				// saved unchanged.
				if (foundAuthorId != null)
				{
					authorList = MergeAuthorListItems(foundAuthorId, wfSrc, wfDst);
				}
			}
			//リストを設定する。
			wfDst.arrAuthorIDList = authorList;
			xnDst.SetCfgWfAuthor(wfDst);
		}

		//Author IDリストの更新（反映先、転送IDと一致する単項目削除、不一致で反映ID存在する項目もダブリ削除）
		private static ArrayList MergeAuthorListItems(CfgWfAuthorID targetItem, CfgWfAuthor wfSrc, CfgWfAuthor wfDst)
		{
			// Rebuilds the destination author list in source order. The source entry with the
			// target ID is taken as is, and every other source ID also found in the destination
			// contributes the destination entry with its settings. Unmatched destination entries
			// are appended until the count reaches OptionMergeList.GetListMax(wfDst); the first
			// loop is not capped. Example: source D, A, X; destination A, B; target D gives D, A,
			// B.
			ArrayList ret = new ArrayList();

			//ArrayのタイプはCfgWfAuthor内で使用しているArrayListと同じオブジェクト型
			ArrayList authIdsSrc = wfSrc.arrAuthorIDList;
			// authIdsDst is the destination's own list object, so the removals below change
			// wfDst.arrAuthorIDList in place.
			ArrayList authIdsDst = wfDst.arrAuthorIDList;

			int max = OptionMergeList.GetListMax(wfDst);

			//反映IDに転送IDと反映IDの内容が同じなら優先して使用する。
			foreach (CfgWfAuthorID w in authIdsSrc)
			{

				if (w != null)
				{
					// ArrayList.Remove matches by Equals, so a destination entry is removed only
					// if one equals this source object.
					if (w.strId == targetItem.strId)
					{
						//転送IDと反映IDが同じ
						ret.Add(w);
						//wfDstのAuthorIDListから重複対象を削除
						authIdsDst.Remove(w);
					}
					else
					{
						//反映IDにwfDstのIDと同じ項目が存在するかチェック
						CfgWfAuthorID resultItem = FindAuthorItem(authIdsDst, w);
						if (resultItem != null)
						{
							ret.Add(resultItem);
							//DstのIDListから削除
							authIdsDst.Remove(resultItem);
						}
					}
				}
				else
				{
					continue;
				}
			}

			//反映したけど余っているIDの項目を入れる
			foreach (CfgWfAuthorID w in authIdsDst)
			{
				if (ret.Count >= max)
				{
					break;
				}
				if (w != null)
				{
					ret.Add((w));
				}
			}

			//リストを設定する。
			return ret;
		}

		//Author IDリストから反映IDと同じIDがあるか探す
		private static CfgWfAuthorID FindAuthorItem(IList idList, CfgWfAuthorID idItem)
		{
			// Returns the first entry with the same strId, or null.
			foreach (CfgWfAuthorID wfa in idList)
			{
				if (wfa.strId == idItem.strId)

				{

					return wfa;
				}
			}
			return null;
		}

		//デフォルト転送IDの復活
		private static void ReflectDefautGroupWorktypeID(OptionManager xnDst, OptionManager xnSrc, string deviceName)
		{
			// Worktype counterpart of ReflectDefautGroupAuthorID: copies the primary worktype ID
			// between the devices' worktype list elements, saves the destination device, then
			// repairs the workflow worktype list.
			CfgDvDevice cfgDeviceDst;
			Return ret = xnDst.GetCfgDvDevice(deviceName, out cfgDeviceDst);
			if ((ret) != Return.retSuccess)
			{
				return;
			}

			CfgDvDevice cfgDeviceSrc;
			ret = xnSrc.GetCfgDvDevice(deviceName, out cfgDeviceSrc);
			if ((ret) != Return.retSuccess)
			{
				return;
			}


			Hashtable hashTableDst = cfgDeviceDst.hstElementList;
			//デフォルトの転送値を持つワークフロー選択肢
			var worDst = (CfgDvElmtAdmWorktypeList)hashTableDst[cstrWorktypeElementType];

			Hashtable hashTableSrc = cfgDeviceSrc.hstElementList;
			//デフォルトの転送値を持つワークフロー選択肢
			var worSrc = (CfgDvElmtAdmWorktypeList)hashTableSrc[cstrWorktypeElementType];

			//worDstに反映先の転送IDをいれる
			worDst.strWorktypeListPrimaryWorktype = worSrc.strWorktypeListPrimaryWorktype;

			cfgDeviceDst.hstElementList = hashTableDst;
			//反映先属性に反映先の転送IDをセットする
			xnDst.SetCfgDvDevice(cfgDeviceDst);

			//worDstに新しい転送IDがあるか確認して、
			//ワークタイプIDの転送フラグを転送オフしている場合は、転送を有効化する
			//転送IDリストもマージする
			UpdateWorkflowWorktypeInfo(xnDst, xnSrc, worDst.strWorktypeListPrimaryWorktype);
		}


		//ワークフロー選択肢の更新
		private static void UpdateWorkflowWorktypeInfo(OptionManager xnDst, OptionManager xnSrc, string transferId)
		{
			// Same steps as UpdateWorkflowAuthorInfo, applied to the workflow worktype ID list.
			CfgWfWorktype wfDst;
			Return ret = xnDst.GetCfgWfWorktype(out wfDst);
			if ((ret) != Return.retSuccess)
			{
				return;
			}
			ArrayList authorList = wfDst.arrWorktypeIDList;

			//WorkType_DeviceSettingsと、
			//WorkFlow_WorkTypeIDとで
			//DefaultWorkTypeが一致している単項目を探す。
			int idxCount = 0;
			foreach (CfgWfWorktypeID item in authorList)
			{
				if (item.strId == transferId)
				{
					item.uiTransferToDevice = 1;

					wfDst.arrWorktypeIDList = authorList;

					break;
				}
				idxCount++;
			}
			//wfSrcに一致した視、wfDstのリストと比較する。
			if (idxCount >= authorList.Count)
			{
				//存在しないので単項目を追加する。
				//wfDstがマージ元。
				//一致したワークタイプIDを探す。
				CfgWfWorktype wfSrc;
				ret = xnSrc.GetCfgWfWorktype(out wfSrc);
				if ((ret) != Return.retSuccess)
				{
					return;
				}
				var authIdsSrc = wfSrc.arrWorktypeIDList;


				// Starts as a new CfgWfWorktypeID rather than null, so MergeWorktypeListItems runs
				// even when the source has no entry with transferId.
				CfgWfWorktypeID foundAuthorId = new CfgWfWorktypeID();
				foreach (CfgWfWorktypeID item in authIdsSrc)
				{
					if (item.strId == transferId)
					{
						foundAuthorId = item;
						break;
					}
				}
				if (foundAuthorId != null)
				{
					authorList = MergeWorktypeListItems(foundAuthorId, wfSrc, wfDst);
				}
			}
			//リストを設定する。
			wfDst.arrWorktypeIDList = authorList;
			xnDst.SetCfgWfWorktype(wfDst);
		}

		//Worktype IDリストの更新（反映先、転送IDと一致する単項目削除、不一致で反映ID存在する項目もダブリ削除）
		private static ArrayList MergeWorktypeListItems(CfgWfWorktypeID targetItem, CfgWfWorktype wfSrc, CfgWfWorktype wfDst)
		{
			// Same ordering rules as MergeAuthorListItems, applied to worktype IDs. The removals
			// change wfDst.arrWorktypeIDList in place.
			ArrayList ret = new ArrayList();

			//ArrayのタイプはCfgWfWorktype内で使用しているArrayListと同じオブジェクト型
			ArrayList authIdsSrc = wfSrc.arrWorktypeIDList;
			ArrayList authIdsDst = wfDst.arrWorktypeIDList;

			int max = OptionMergeList.GetListMax(wfDst);

			//反映IDに転送IDと反映IDが同じなら優先して使用する。
			foreach (CfgWfWorktypeID w in authIdsSrc)
			{
				if (w != null)
				{
					if (w.strId == targetItem.strId)
					{
						//転送IDと反映IDが同じ
						ret.Add(w);
						//wfDstのWorktypeIDListから重複対象を削除
						authIdsDst.Remove(w);
					}
					else
					{
						//反映IDにwfDstのIDと同じ項目が存在するかチェック
						CfgWfWorktypeID resultItem = FindWorktypeItem(authIdsDst, w);
						if (resultItem != null)
						{
							ret.Add(resultItem);
							//DstのIDListから削除
							authIdsDst.Remove(resultItem);
						}
					}
				}
				else
				{
					continue;
				}
			}

			//反映したけど余っているIDの項目を入れる
			foreach (CfgWfWorktypeID w in authIdsDst)
			{
				if (ret.Count >= max)
				{
					break;
				}
				if (w != null)
				{
					ret.Add((w));
				}
			}

			//リストを設定する。
			return ret;
		}

		//Worktype IDリストから反映IDと同じIDがあるか探す
		private static CfgWfWorktypeID FindWorktypeItem(IList idList, CfgWfWorktypeID idItem)
		{
			// Returns the first entry with the same strId, or null.
			foreach (CfgWfWorktypeID wfa in idList)
			{
				if (wfa.strId == idItem.strId)

				{

					return wfa;
				}
			}
			return null;
		}


		/// <summary>
		/// フォルダタブの削除されたワークタイプ設定をクリアする
		/// </summary>
		private static void RemoveExtraDeviceFolderWorktype(OptionManager xnDst)
		{
			// Clears strWorkTypeName on each device folder whose name is not among the destination
			// worktype IDs marked for transfer; empty names are left alone. A failed device read
			// returns at once and skips the remaining devices.
			List<string> worktypeIdList;

			if (!CreateWorktypeNameList(xnDst, out worktypeIdList))
			{
				return;
			}

			List<string> deviceNameList;

			if (!GetFolderDeviceNameList(xnDst, out deviceNameList))
			{
				return;
			}

			
			// 削除された属性設定のクリア
			foreach (string dvName in deviceNameList)
			{
				CfgDvDevice cfgDevice;
				Return ret = xnDst.GetCfgDvDevice(dvName, out cfgDevice);
				if ((ret) != Return.retSuccess)
				{
					return;
				}



				Hashtable hashTable = cfgDevice.hstElementList;
				var folderList = (CfgDvElmtAdmFolder)hashTable[cstDeviceFolderElementType];

				ArrayList wls = folderList.arrFolderList;
				foreach (CfgDvFolder item in wls)
				{
					if (item.strWorkTypeName == string.Empty)
					{
						continue;
					}
					if (!worktypeIdList.Contains(item.strWorkTypeName))
					{
						item.strWorkTypeName = "";
					}
				}
				folderList.arrFolderList = wls;

				cfgDevice.hstElementList = hashTable;
				xnDst.SetCfgDvDevice(cfgDevice);
			}

		}

		private static bool CreateWorktypeNameList(OptionManager xnDst, out List<string> worktypeIdList)
		{
			// Collects the strId of each worktype entry with uiTransferToDevice 1, skipping null
			// entries. Returns false only when the worktype settings cannot be read.
			worktypeIdList = new List<string>();

			CfgWfWorktype wfWorktype;
			Return ret = xnDst.GetCfgWfWorktype(out wfWorktype);
			if ((ret) != Return.retSuccess)
			{
				return false;
			}

			foreach (CfgWfWorktypeID wwt in wfWorktype.arrWorktypeIDList)
			{
				if (wwt == null)
				{
					continue;
				}
				//デバイスに転送するIDのみを記録
				if (wwt.uiTransferToDevice == 1)
				{
					worktypeIdList.Add(wwt.strId);
				}
			}

			return true;
		}


		
		//フォルダ定義の存在する属性を取得(TypeCode=9)
		private static bool GetFolderDeviceNameList(OptionManager xnDst, out List<string> deviceNameList)
		{
			// Names of destination devices holding at least one CfgDvElmtAdmFolder element.
			// Returns false only when the device list cannot be read.
			deviceNameList = new List<string>();

			ArrayList wfDvList;

			if (xnDst.GetCfgDvDeviceList(out wfDvList) != Return.retSuccess)
			{
				return false;
			}

			foreach (CfgDvDevice dv in wfDvList)
			{
				Hashtable elementHash = dv.hstElementList;
				var el = elementHash.Values;

				bool isAdd = false;
				foreach (object item in el)
				{
					var type = item as CfgDvElmtAdmFolder;
					if (type != null)
					{
						isAdd = true;
						break;
					}
				}
				if (isAdd)
				{
					deviceNameList.Add(dv.strName);
				}
			}
			return true;
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="xnDst"></param>
		/// <param name="xnSrc"></param>
		/// <param name="tblGroupApply"></param>
		/// <returns></returns>
		private static bool Update(OptionManager xnDst, OptionManager xnSrc, Hashtable tblGroupApply)
		{
			// Handles the DictationModule, TranscriptionModule and DeviceFirmware sections with
			// the read, ApplyMerge and write sequence. Other names are ignored, and the result is
			// always true.
			string[] arrU = ExtractionKey("UPDATE", 2, tblGroupApply);

			foreach (string key in arrU)
			{
				if (key == "UPDATE.DictationModule")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgUdDictationModule dictationModule_Dst;
					xnDst.GetCfgUdDictationModule(out dictationModule_Dst);

					CfgUdDictationModule dictationModule_Src;
					xnSrc.GetCfgUdDictationModule(out dictationModule_Src);

					dictationModule_Dst.ApplyMerge(dictationModule_Src, t);

					xnDst.SetCfgUdDictationModule(dictationModule_Dst);
				}
				else if (key == "UPDATE.TranscriptionModule")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgUdTranscriptionModule transcriptionModule_Dst;
					xnDst.GetCfgUdTranscriptionModule(out transcriptionModule_Dst);

					CfgUdTranscriptionModule transcriptionModule_Src;
					xnSrc.GetCfgUdTranscriptionModule(out transcriptionModule_Src);

					transcriptionModule_Dst.ApplyMerge(transcriptionModule_Src, t);

					xnDst.SetCfgUdTranscriptionModule(transcriptionModule_Dst);
				}
				else if (key == "UPDATE.DeviceFirmware")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgUdDeviceFirmware deviceFirmware_Dst;
					xnDst.GetCfgUdDeviceFirmware(out deviceFirmware_Dst);

					CfgUdDeviceFirmware deviceFirmware_Src;
					xnSrc.GetCfgUdDeviceFirmware(out deviceFirmware_Src);

					deviceFirmware_Dst.ApplyMerge(deviceFirmware_Src, t);

					xnDst.SetCfgUdDeviceFirmware(deviceFirmware_Dst);
				}
			}

			return true;
		}

		/// <summary>
		/// 管理設定
		/// </summary>
		/// <param name="xnDst"></param>
		/// <param name="xnSrc"></param>
		/// <param name="tblGroupApply"></param>
		/// <returns></returns>
		private static bool Management(OptionManager xnDst, OptionManager xnSrc, Hashtable tblGroupApply)
		{
			// Handles seven MANAGEMENT sections the same way. The DeviceSettings section is merged
			// into the CfgMnPermission object.
			string[] arrM = ExtractionKey("MANAGEMENT", 2, tblGroupApply);

			foreach (string key in arrM)
			{
				if (key == "MANAGEMENT.DeviceSettings")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgMnPermission permission_Dst;
					xnDst.GetCfgMnPermission(out permission_Dst);

					CfgMnPermission permission_Src;
					xnSrc.GetCfgMnPermission(out permission_Src);

					permission_Dst.ApplyMerge(permission_Src, t);

					xnDst.SetCfgMnPermission(permission_Dst);
				}
				else if (key == "MANAGEMENT.Logging")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgMnLogging logging_Dst;
					xnDst.GetCfgMnLogging(out logging_Dst);

					CfgMnLogging logging_Src;
					xnSrc.GetCfgMnLogging(out logging_Src);

					logging_Dst.ApplyMerge(logging_Src, t);

					xnDst.SetCfgMnLogging(logging_Dst);
				}
				else if (key == "MANAGEMENT.SoftwareUpdate")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgMnSoftwareUpdate softwareUpdate_Dst;
					xnDst.GetCfgMnSoftwareUpdate(out softwareUpdate_Dst);

					CfgMnSoftwareUpdate softwareUpdate_Src;
					xnSrc.GetCfgMnSoftwareUpdate(out softwareUpdate_Src);

					softwareUpdate_Dst.ApplyMerge(softwareUpdate_Src, t);

					xnDst.SetCfgMnSoftwareUpdate(softwareUpdate_Dst);
				}
				else if (key == "MANAGEMENT.FirmwareUpdate")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgMnFirmwareUpdate firmwareUpdate_Dst;
					xnDst.GetCfgMnFirmwareUpdate(out firmwareUpdate_Dst);

					CfgMnFirmwareUpdate firmwareUpdate_Src;
					xnSrc.GetCfgMnFirmwareUpdate(out firmwareUpdate_Src);

					firmwareUpdate_Dst.ApplyMerge(firmwareUpdate_Src, t);

					xnDst.SetCfgMnFirmwareUpdate(firmwareUpdate_Dst);
				}
				else if (key == "MANAGEMENT.DeviceDetector")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgMnDeviceDetector deviceDetector_Dst;
					xnDst.GetCfgMnDeviceDetector(out deviceDetector_Dst);

					CfgMnDeviceDetector deviceDetector_Src;
					xnSrc.GetCfgMnDeviceDetector(out deviceDetector_Src);

					deviceDetector_Dst.ApplyMerge(deviceDetector_Src, t);

					xnDst.SetCfgMnDeviceDetector(deviceDetector_Dst);
				}
				else if (key == "MANAGEMENT.Workgroup")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgMnWorkgroup workgroup_Dst;
					xnDst.GetCfgMnWorkgroup(out workgroup_Dst);

					CfgMnWorkgroup workgroup_Src;
					xnSrc.GetCfgMnWorkgroup(out workgroup_Src);

					workgroup_Dst.ApplyMerge(workgroup_Src, t);

					xnDst.SetCfgMnWorkgroup(workgroup_Dst);
				}
				else if (key == "MANAGEMENT.ViewableOptions")
				{
					// ﾏｰｼﾞするｵﾌﾟｼｮﾝ情報をHashtableから取得.
					Hashtable t = ExtractionTable(key, tblGroupApply);

					CfgMnViewableOptions viewableOptions_Dst;
					xnDst.GetCfgMnViewableOptions(out viewableOptions_Dst);

					CfgMnViewableOptions viewableOptions_Src;
					xnSrc.GetCfgMnViewableOptions(out viewableOptions_Src);

					viewableOptions_Dst.ApplyMerge(viewableOptions_Src, t);

					xnDst.SetCfgMnViewableOptions(viewableOptions_Dst);
				}
			}

			return true;
		}

		/// <summary>
		/// ユーザグループ行のチェック
		/// </summary>
		/// <param name="str"></param>
		/// <returns>true:グループ行／false:グループ行以外</returns>
		private static bool IsGroup(string str)
		{
			bool flg;
			// True for any non-null, non-empty string, including one made only of spaces.
			flg = !string.IsNullOrEmpty(str);
			return flg;
		}
	}
}
