/*
 * Each public setter here applies one group of option settings to the open profile through the
 * base class and then saves that profile at once. Every setter follows the same path: log the
 * start, pass the object to the base implementation, and stop with retError if that fails. Next it
 * builds an OptionXml for the profile name in strProfileName_ and saves the profile's XML,
 * returning retError if FileSave reports false. The folder, workflow-general, e-mail profile and
 * FTP profile setters also read the current value before changing it. After a successful save they
 * raise dataChangeEvent_ with the old and new objects. Nothing is batched: every successful
 * base call is followed by its own save.
 */

namespace OptionManagement
{
	/// <summary>
	/// 内包するProfileごとにIF化したデータを保持し、開いているProfileの管理を行うクラスです。<br/>
	/// 呼び出し元のクラスが、特定のProfileのIF化データを管理しなくてもいいように、<br/>
	/// 呼び出し元クラスが保持したいProfile名を渡ししたら、その名前をもとに<br/>
	/// 一意に決まった内包するProfileの一つのIF化クラスに処理を渡します。<br/>
	/// さらに、要求によって、Profileごとに持つPlaybackControlerIFにも処理を渡します。
	/// </summary>
	public partial class OptionManager:IOptionManager
	{
		/// <summary>
		/// Folderタブ/May be absentのリージョン別に「ファイル作成日」を
		/// 今日をスタートにするか、参照日付からにするか保持します。
		/// </summary>
		/// <param name="clsObj">リージョン別の参照日付保持クラス</param>
		/// <remarks>
		/// ■作成条件<br/>
		/// ・Ver2.0.0.代工程<br/>
		/// ・リージョン数＝1<br/>
		/// </remarks>
		public Return SetCfgMnWorkgroup( CfgMnWorkgroup clsObj )
		{
			// Start and end are logged at debug level and failures at error level. A call that
			// logs a start but no end left through one of the early retError returns.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnWorkgroup, cstrInfoMethodStart );

			// The base class applies the object to the in-memory profile data. Only retError
			// counts as failure, so any other result from the base call goes on to the save.
			Return retTmp = base.SetCfgMnWorkgroup( clsObj );

			// Every setter in this file tests only for retError, so another Return value from a
			// base setter or getter never stops the sequence.
			if( retTmp == Return.retError )
			{
				// The log shows whether the base setter or the later save failed, because each
				// path logs its own message constant.
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnWorkgroup, cstrErrorFailedSetCfgMnWorkgroup );
				// Leaving here skips the save, so this call writes nothing to the profile file.
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( OdProfileData.XML ) )
			{
				// By this point the base setter has already changed the in-memory profile. When
				// the save fails, the caller still gets retError even though the new values remain
				// in memory.
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnWorkgroup, cstrErrorFailedFileSave );
				// The caller sees the same retError for a failed base setter and a failed save;
				// only the logged message tells them apart.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnWorkgroup, cstrInfoMethodEnd );
			// retSuccess means the base setter accepted the object and FileSave returned true.
			return Return.retSuccess;
		}

		/// <summary>
		/// Folderタブ/May be absentの表示要素を有効化するかどうか保持します。
		/// </summary>
		/// <param name="clsObj">Folderタブ/May be absent項目の保持クラス</param>
		/// <remarks>
		/// ■作成条件<br/>
		/// ・Ver2.0.0.代工程<br/>
		/// ・リージョン数＝1<br/>
		/// </remarks>
		public Return SetCfgMnViewableOptions( CfgMnViewableOptions clsObj )
		{
			// Follows the same sequence as the workgroup setter. No previous value is read and no
			// change event is raised for this group.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnViewableOptions, cstrInfoMethodStart );

			// The viewable-option flags reach the profile only through the base setter; this
			// override adds only the logging and the save.
			Return retTmp = base.SetCfgMnViewableOptions( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnViewableOptions, cstrErrorFailedSetCfgMnWorkgroup );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( OdProfileData.XML ) )
			{
				// A save failure returns retError while the flags already set in memory stay in
				// place.
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMnViewableOptions, cstrErrorFailedFileSave );
				return Return.retError;
			}

			// The end entry is logged only after both the base setter and the save have succeeded.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMnViewableOptions, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータに指定オプション設定項目「Folder Design」をセットするためのメソッドです。
		/// </summary>
		/// <param name="clsObj">Folder Design設定項目</param>
		/// <returns>メソッドの処理結果(Return)</returns>
		/// <remarks>
		/// ■作成条件<br/>
		/// ・Ver2.0.0.0対応<br/>
		/// </remarks>
		public Return SetCfgFdFolderDesign( CfgFdFolderDesign clsObj )
		{
			// This setter handles the Folder Design group with the same apply-then-save steps as
			// the Mn setters above.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolderDesign, cstrInfoMethodStart );

			// If the base setter rejects the design object, the method returns before any
			// OptionXml is created.
			Return retTmp = base.SetCfgFdFolderDesign( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolderDesign, cstrErrorFailedSetCfgFdFolderDesign );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( this.odProfileData.XML ) )
			{
				// The save here reads the XML through this.odProfileData, the same member the
				// workflow and mail setters reach without the qualifier.
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolderDesign, cstrErrorFailedFileSave );
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolderDesign, cstrInfoMethodEnd );
			// No change event is raised for Folder Design. Only SetCfgFdFolder notifies listeners
			// among the folder-tab setters.
			return Return.retSuccess;
		}

		/// <summary>
		/// Folderタブ/Library、Outsourcing、Reports、Dictationsの設定を保持 します。
		/// </summary>
		/// <param name="clsObj">Folderタブ/Library等の保持クラス</param>
		/// <returns>メソッドの処理結果(Return)</returns>
		public Return SetCfgFdFolder( CfgFdFolder clsObj )
		{
			// Passes blnSaveAttribute as true, so the one-argument form always writes the folder
			// attribute whenever CheckAccessFolderAttribute accepts the folder.
			return SetCfgFdFolder( clsObj, true );
		}

		/// <summary>
		/// Folderタブ/Library、Outsourcing、Reports、Dictationsの設定を保持 します。
		/// </summary>
		/// <param name="clsObj">Folderタブ/Library等の保持クラス</param>
		/// <param name="blnSaveAttribute">属性を保存するフラグ</param>
		/// <returns>メソッドの処理結果(Return)</returns>
		public Return SetCfgFdFolder( CfgFdFolder clsObj, bool blnSaveAttribute )
		{
			// This overload is the only folder setter that reads the previous value, handles
			// folder attributes and raises a change event.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrInfoMethodStart );

			CfgFdFolder clsPreFolder;
			// The current folder of the same uiType is read before the base setter overwrites it,
			// because it becomes clsPreObj in the change event. A null clsObj throws here when
			// uiType is read, before any state changes.
			Return retTmp = GetCfgFdFolder( clsObj.uiType, out clsPreFolder );

			// If the previous folder cannot be read, the method stops before changing anything, so
			// listeners never get an event without a previous value.
			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrErrorFailedGetCfgFdFolder );
				return Return.retError;
			}

			// Only now is the in-memory folder replaced. A failure here also leaves the file
			// untouched by this call.
			retTmp = base.SetCfgFdFolder( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrErrorFailedSetCfgFdFolder );
				return Return.retError;
			}

			// The attribute step runs only when CheckAccessFolderAttribute accepts the new folder.
			// Because && short-circuits, SetFolderAttribute is not called at all when
			// blnSaveAttribute is false.
			if( CheckAccessFolderAttribute( clsObj ) )
			{
				if( blnSaveAttribute && !SetFolderAttribute( clsObj ) )
				{
					// A failed attribute write is only logged. The method still saves the profile,
					// raises the event and can return retSuccess.
					iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrErrorFailedSetFolderAttribute );
				}
			}
			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				// When the save fails, no event is raised, even though the base setter and
				// possibly SetFolderAttribute have already taken effect.
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrErrorFailedFileSave );
				return Return.retError;
			}

			// Listeners are notified only after the save succeeds. The null check skips building
			// the arguments when nothing has subscribed.
			if( dataChangeEvent_ != null )
			{
				OptionManagerEventArgs eventArg = new OptionManagerEventArgs();
				// Every event in this file sets uiOperation to 1. A uiDataType of 1 marks the
				// folder group, and the objects it carries are CfgFdFolder instances.
				eventArg.uiOperation = 1u;
				eventArg.uiDataType = 1u;
				// clsPreFolder is the object the getter returned before the base setter ran, and
				// clsObj is the caller's object as passed in.
				eventArg.clsPreObj = clsPreFolder;
				eventArg.clsPostObj = clsObj;

				// The handlers run synchronously on the calling thread. An exception thrown by a
				// handler propagates out of this setter after the file has already been saved.
				dataChangeEvent_( this, eventArg );
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgFdFolder, cstrInfoMethodEnd );
			// retSuccess is returned even if the attribute write above failed, as long as the
			// profile save succeeded.
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/一般設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ 一般設定 オブジェクト</param>
		/// <returns>メソッドの処理結果(Return)</returns>
		public Return SetCfgWfGeneral( CfgWfGeneral clsObj )
		{
			// Among the workflow setters, only this one reads the previous value and raises a
			// change event.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfGeneral, cstrInfoMethodStart );

			// 変更前の設定を取得
			CfgWfGeneral clsPreWorkFlow;
			// The previous general settings must be read before base.SetCfgWfGeneral runs, or the
			// event's previous object would already show the new values.
			Return retTmp = GetCfgWfGeneral( out clsPreWorkFlow );
			// If the getter fails, the method returns at once without changing or saving anything.
			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfGeneral, cstrErrorFailedGetCfgWfGeneral );
				return Return.retError;
			}

			// This base call replaces the workflow general settings in memory. From here on, a
			// failure leaves the profile changed in memory but not saved by this call.
			retTmp = base.SetCfgWfGeneral( clsObj );
			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfGeneral, cstrErrorFailedSetCfgWfGeneral );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				// No event is raised on this path, so listeners do not see a change whose save
				// reported false.
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfGeneral, cstrErrorFailedFileSave );
				return Return.retError;
			}

			if( dataChangeEvent_ != null )
			{
				OptionManagerEventArgs eventArg = new OptionManagerEventArgs();
				eventArg.uiOperation = 1u;
				// A uiDataType of 5 marks the workflow general group. The folder, e-mail profile
				// and FTP profile setters use 1, 2 and 3.
				eventArg.uiDataType = 5u;
				eventArg.clsPreObj = clsPreWorkFlow;
				eventArg.clsPostObj = clsObj;

				// The sender is this manager, so a handler can read any other settings from it
				// while handling the change.
				dataChangeEvent_( this, eventArg );
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfGeneral, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/ダウンロード設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ ダウンロード オブジェクト</param>
		public Return SetCfgWfDownload( CfgWfDownload clsObj )
		{
			// From here through SetCfgWfLogging, each workflow setter runs only log, base set and
			// save, with no previous value and no event.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfDownload, cstrInfoMethodStart );

			// The download settings are passed to the base class unchanged, and any checks on them
			// happen there.
			Return retTmp = base.SetCfgWfDownload( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfDownload, cstrErrorFailedSetCfgWfDownload );
				// A rejected download object ends the call before any OptionXml is created.
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfDownload, cstrErrorFailedFileSave );
				// A failed save returns retError after the download settings were already applied
				// in memory.
				return Return.retError;
			}


			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfDownload, cstrInfoMethodEnd );
			return Return.retSuccess;
		}


		/// <summary>
		/// Profileデータ Workflowタブ/インポート設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ インポート オブジェクト</param>
		public Return SetCfgWfImport( CfgWfImport clsObj )
		{
			// The import setter matches the download setter step for step; only the base call and
			// its log constants differ.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfImport, cstrInfoMethodStart );

			// Only a retError from this base call stops the method before the save.
			Return retTmp = base.SetCfgWfImport( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfImport, cstrErrorFailedSetCfgWfImport );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfImport, cstrErrorFailedFileSave );
				// The failure message for the save is shared by all setters; the method-name
				// constant shows which one failed.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfImport, cstrInfoMethodEnd );
			return Return.retSuccess;
		}


		/// <summary>
		/// Profileデータ Workflowタブ/ルーティング設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ ルーティング オブジェクト</param>
		public Return SetCfgWfRouting( CfgWfRouting clsObj )
		{
			// The routing settings follow the same apply-then-save sequence, and no listener is
			// told when they change.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfRouting, cstrInfoMethodStart );

			// If the base setter rejects the routing object, nothing is saved and retError is
			// returned.
			Return retTmp = base.SetCfgWfRouting( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfRouting, cstrErrorFailedSetCfgWfRouting );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfRouting, cstrErrorFailedFileSave );
				// Returning here leaves the routing values applied in memory even though FileSave
				// reported false.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfRouting, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/ダイレクトレコーディング設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ ダイレクトレコーディング オブジェクト</param>
		public Return SetCfgWfDirectRecording( CfgWfDirectRecording clsObj )
		{
			// The direct recording setter uses the shared sequence: log, base set, create
			// OptionXml, save, log.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfDirectRecording, cstrInfoMethodStart );

			// A successful base call always leads to a new save of the open profile, even if the
			// values did not change.
			Return retTmp = base.SetCfgWfDirectRecording( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfDirectRecording, cstrErrorFailedSetCfgWfDirectRecording );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfDirectRecording, cstrErrorFailedFileSave );
				// A save failure is reported only as retError and an error log entry; no exception
				// reaches the caller from this check.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfDirectRecording, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/ハンズフリーレコーディング設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ ハンズフリーレコーディング オブジェクト</param>
		public Return SetCfgWfHandsFreeRecording( CfgWfHandsFreeRecording clsObj )
		{
			// The hands-free recording settings use the same apply-then-save steps as the other
			// recording groups.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfHandsFreeRecording, cstrInfoMethodStart );

			// This override adds nothing between the base call and the save, so all checks on the
			// object are in the base setter.
			Return retTmp = base.SetCfgWfHandsFreeRecording( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfHandsFreeRecording, cstrErrorFailedSetCfgWfHandsFreeRecording );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfHandsFreeRecording, cstrErrorFailedFileSave );
				// A failed save returns retError, leaving the in-memory hands-free values in
				// place.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfHandsFreeRecording, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/3PedalModeフットペダル設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ 3PedalModeフットペダル オブジェクト</param>
		public Return SetCfgWfFootPedal3Pedal( CfgWfFootPedal3Pedal clsObj )
		{
			// The 3-pedal foot pedal settings are applied through the base class and then saved,
			// with no change event.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfFootPedal3Pedal, cstrInfoMethodStart );

			// Any failure in the base setter stops the method before the profile file is touched.
			Return retTmp = base.SetCfgWfFootPedal3Pedal( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfFootPedal3Pedal, cstrErrorFailedSetCfgWfFootPedal3Pedal );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfFootPedal3Pedal, cstrErrorFailedFileSave );
				// retError here means the base setter succeeded but the save did not.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfFootPedal3Pedal, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/Esprit RS31 / Veuilette Scribeフットペダル設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ EspritRS31/VeuilletteScribeフットペダル オブジェクト</param>
		public Return SetCfgWfFootPedalRS31( CfgWfFootPedalRS31 clsObj )
		{
			// The RS31 foot pedal group has its own setter and log constants but follows the
			// 3-pedal sequence exactly.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfFootPedalRS31, cstrInfoMethodStart );

			// The base setter receives the RS31 object as given.
			Return retTmp = base.SetCfgWfFootPedalRS31( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfFootPedalRS31, cstrErrorFailedSetCfgWfFootPedalRS31 );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfFootPedalRS31, cstrErrorFailedFileSave );
				// As in every setter, a save failure does not undo the in-memory change made
				// above.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfFootPedalRS31, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/受取設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ 受取 オブジェクト</param>
		public Return SetCfgWfReceive( CfgWfReceive clsObj )
		{
			// The receive settings follow the shared sequence, and listeners are not notified.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfReceive, cstrInfoMethodStart );

			// The profile changes in memory here, before the save is attempted.
			Return retTmp = base.SetCfgWfReceive( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfReceive, cstrErrorFailedSetCfgWfReceive );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfReceive, cstrErrorFailedFileSave );
				// A failed save returns retError after the receive settings were applied.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfReceive, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/通知設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ 通知 オブジェクト</param>
		public Return SetCfgWfNotification( CfgWfNotification clsObj )
		{
			// The notification settings follow the same apply-then-save steps; the author-specific
			// notification group has its own setter below.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfNotification, cstrInfoMethodStart );

			// Only a retError from the base setter stops the save.
			Return retTmp = base.SetCfgWfNotification( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfNotification, cstrErrorFailedSetCfgWfNotification );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfNotification, cstrErrorFailedFileSave );
				// The caller cannot tell this save failure from a base setter failure except
				// through the error log.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfNotification, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/Author向け通知設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ Author向け通知 オブジェクト</param>
		public Return SetCfgWfNotificationAuthor( CfgWfNotificationAuthor clsObj )
		{
			// The author notification settings are stored separately from the general notification
			// group but saved the same way.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfNotificationAuthor, cstrInfoMethodStart );

			// The base setter applies the author notification object as passed.
			Return retTmp = base.SetCfgWfNotificationAuthor( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfNotificationAuthor, cstrErrorFailedSetCfgWfNotificationAuthor );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfNotificationAuthor, cstrErrorFailedFileSave );
				// A save failure leaves the author notification values in memory and returns
				// retError.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfNotificationAuthor, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/作業者配分ルール設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ 作業者配分ルール オブジェクト</param>
		public Return SetCfgWfAuthorRule( CfgWfAuthorRule clsObj )
		{
			// The author rule settings follow the shared apply-then-save sequence with no change
			// event.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfAuthorRule, cstrInfoMethodStart );

			// Any checks on the rule object happen in the base setter, and a retError from it ends
			// the call here.
			Return retTmp = base.SetCfgWfAuthorRule( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfAuthorRule, cstrErrorFailedSetCfgWfAuthorRule );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfAuthorRule, cstrErrorFailedFileSave );
				// retError here follows a successful base call, so the in-memory rules already
				// hold the new values.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfAuthorRule, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/文字起こし設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ 文字起こし オブジェクト</param>
		public Return SetCfgWfTransctiption( CfgWfTransctiption clsObj )
		{
			// The method and type names use the spelling Transctiption, and the log constants
			// follow the same spelling.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfTransctiption, cstrInfoMethodStart );

			// The transcription object goes to the base setter unchanged.
			Return retTmp = base.SetCfgWfTransctiption( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfTransctiption, cstrErrorFailedSetCfgWfTransctiption );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfTransctiption, cstrErrorFailedFileSave );
				// The save failure path matches the other setters: error log, then retError.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfTransctiption, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/自動収集設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ 自動収集 オブジェクト</param>
		public Return SetCfgWfAutoCollection( CfgWfAutoCollection clsObj )
		{
			// The auto-collection settings are applied and saved with no listener notification.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfAutoCollection, cstrInfoMethodStart );

			// A retError from the base setter stops the method before the save.
			Return retTmp = base.SetCfgWfAutoCollection( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfAutoCollection, cstrErrorFailedSetCfgWfAutoCollection );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfAutoCollection, cstrErrorFailedFileSave );
				// The auto-collection values set above stay in memory when this save fails.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfAutoCollection, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/Worktype設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ Worktype オブジェクト</param>
		public Return SetCfgWfWorktype( CfgWfWorktype clsObj )
		{
			// The worktype settings follow the shared sequence.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfWorktype, cstrInfoMethodStart );

			// This is the only place the worktype object reaches the profile; the override adds
			// only the logging and the save.
			Return retTmp = base.SetCfgWfWorktype( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfWorktype, cstrErrorFailedSetCfgWfWorktype );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfWorktype, cstrErrorFailedFileSave );
				// A failed save returns retError after the worktype values were applied in memory.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfWorktype, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Workflowタブ/ログ設定をセットする。
		/// </summary>
		/// <param name="clsObj">Workflowタブ ログ オブジェクト</param>
		public Return SetCfgWfLogging( CfgWfLogging clsObj )
		{
			// The logging settings are applied and saved like the other workflow groups.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfLogging, cstrInfoMethodStart );

			// The base setter applies the logging object, and only retError stops the save that
			// follows.
			Return retTmp = base.SetCfgWfLogging( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfLogging, cstrErrorFailedSetCfgWfLogging );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgWfLogging, cstrErrorFailedFileSave );
				// Because this group configures logging, a save failure here is still logged
				// through iDssLog_ before retError is returned.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgWfLogging, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ 運用設定/その他タブ/一般設定をセットする。
		/// </summary>
		/// <param name="clsObj">運用設定/一般設定 オブジェクト</param>
		public Return SetCfgUsGeneral( CfgUsGeneral clsObj )
		{
			// The general settings of the other/operation tab follow the shared apply-then-save
			// sequence.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgUsGeneral, cstrInfoMethodStart );

			// The base setter applies the general settings, and any checks on the object happen
			// there.
			Return retTmp = base.SetCfgUsGeneral( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgUsGeneral, cstrErrorFailedSetCfgUsGeneral );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgUsGeneral, cstrErrorFailedFileSave );
				// A failed save leaves the general settings applied in memory.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgUsGeneral, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ 運用設定/その他タブ/キーボード設定をセットする。
		/// </summary>
		/// <param name="clsObj">運用設定/キーボード設定 オブジェクト</param>
		public Return SetCfgUsKeyboard( CfgUsKeyboard clsObj )
		{
			// The keyboard settings are applied and saved without a change event.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgUsKeyboard, cstrInfoMethodStart );

			// Only a retError from the base setter stops the method before the save.
			Return retTmp = base.SetCfgUsKeyboard( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgUsKeyboard, cstrErrorFailedSetCfgUsKeyboard );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgUsKeyboard, cstrErrorFailedFileSave );
				// retError here means the keyboard settings changed in memory but the save did not
				// succeed.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgUsKeyboard, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ 運用設定/その他タブ/再生制御設定をセットする。
		/// </summary>
		/// <param name="clsObj">運用設定/再生制御設定 オブジェクト</param>
		public Return SetCfgUsPlaybackControl( CfgUsPlaybackControl clsObj )
		{
			// The playback control settings follow the shared sequence; this override passes
			// nothing to any other component.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgUsPlaybackControl, cstrInfoMethodStart );

			// The base setter applies the playback control object as given.
			Return retTmp = base.SetCfgUsPlaybackControl( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgUsPlaybackControl, cstrErrorFailedSetCfgUsPlaybackControl );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgUsPlaybackControl, cstrErrorFailedFileSave );
				// The playback settings stay applied in memory when this save fails.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgUsPlaybackControl, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ 運用設定/その他タブ/Transcribbe Barをセットする。
		/// </summary>
		/// <param name="clsObj">運用設定/TranscribbeBar オブジェクト</param>
		public Return SetCfgUsTranscribeBar( CfgUsTranscribeBar clsObj )
		{
			// The transcribe bar settings are applied and saved like the other operation-tab
			// groups.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgUsTranscribeBar, cstrInfoMethodStart );

			// The transcribe bar object reaches the profile only through this base call.
			Return retTmp = base.SetCfgUsTranscribeBar( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgUsTranscribeBar, cstrErrorFailedSetCfgUsTranscribeBar );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgUsTranscribeBar, cstrErrorFailedFileSave );
				// A save failure returns retError after the transcribe bar values were applied.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgUsTranscribeBar, cstrInfoMethodEnd );
			return Return.retSuccess;
		}
		/// <summary>
		/// Profileデータ Managers連携/E-mail連携をセットする。
		/// </summary>
		/// <param name="clsObj">Managers連携/E-mail連携 オブジェクト</param>
		public Return SetCfgMfEmail( CfgMfEmail clsObj )
		{
			// The general e-mail link settings are saved without an event. Only the per-profile
			// e-mail setter below notifies listeners.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMfEmail, cstrInfoMethodStart );

			// If the base setter rejects the e-mail object, nothing is saved.
			Return retTmp = base.SetCfgMfEmail( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMfEmail, cstrErrorFailedSetCfgMfEmail );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMfEmail, cstrErrorFailedFileSave );
				// A failed save leaves the e-mail link settings applied in memory.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMfEmail, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Managers連携/E-mail連携/プロファイル設定を
		/// uiProfileId番目のところに挿入する。
		/// </summary>
		/// <param name="clsObj">Managers連携/E-mail連携/プロファイル設定 オブジェクト</param>
		public Return SetCfgMfEmailProfile( CfgMfEmailProfile clsObj )
		{
			// This setter reads the existing entry with the same uiProfileId first, so the change
			// event can carry both versions.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMfEmailProfile, cstrInfoMethodStart );

			CfgMfEmailProfile clsPreEmailProfile;
			// A null clsObj throws here when uiProfileId is read, before any state changes. If the
			// getter returns retError for the id, the method stops without touching the profile.
			Return retTmp = GetCfgMfEmailProfile( clsObj.uiProfileId, out  clsPreEmailProfile );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMfEmailProfile, cstrErrorFailedGetCfgMfEmailProfile );
				return Return.retError;
			}

			// The base setter stores the object under its uiProfileId. From here on, the previous
			// entry exists only in clsPreEmailProfile.
			retTmp = base.SetCfgMfEmailProfile( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMfEmailProfile, cstrErrorFailedSetCfgMfEmailProfile );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMfEmailProfile, cstrErrorFailedFileSave );
				// No event is raised when the save fails, even though the e-mail profile entry
				// already changed in memory.
				return Return.retError;
			}

			// Listeners hear about the e-mail profile change only after the profile has been
			// saved.
			if( dataChangeEvent_ != null )
			{
				OptionManagerEventArgs eventArg = new OptionManagerEventArgs();
				eventArg.uiOperation = 1u;
				// A uiDataType of 2 marks an e-mail profile entry, and both objects carried are
				// CfgMfEmailProfile instances.
				eventArg.uiDataType = 2u;
				eventArg.clsPreObj = clsPreEmailProfile;
				eventArg.clsPostObj = clsObj;

				// A handler that throws propagates out of this setter after the save has already
				// succeeded.
				dataChangeEvent_( this, eventArg );
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMfEmailProfile, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Managers連携/FTP連携をセットする。
		/// </summary>
		/// <param name="clsObj">Managers連携/FTP連携 オブジェクト</param>
		public Return SetCfgMfFTP( CfgMfFTP clsObj )
		{
			// The general FTP link settings are saved without an event, unlike the per-profile FTP
			// setter below.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMfFTP, cstrInfoMethodStart );

			// Only a retError from the base setter stops the save.
			Return retTmp = base.SetCfgMfFTP( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMfFTP, cstrErrorFailedSetCfgMfFTP );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMfFTP, cstrErrorFailedFileSave );
				// A failed save leaves the FTP link settings applied in memory.
				return Return.retError;
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMfFTP, cstrInfoMethodEnd );
			return Return.retSuccess;
		}

		/// <summary>
		/// Profileデータ Managers連携/FTP連携/プロファイル設定をセットする
		/// uiProfileIdの番目にオブジェクトの情報を挿入します
		/// </summary>
		/// <param name="clsObj">Managers連携/FTP連携/プロファイル設定 オブジェクト</param>
		public Return SetCfgMfFTPProfile( CfgMfFTPProfile clsObj )
		{
			// This setter mirrors SetCfgMfEmailProfile for FTP profile entries: read the old
			// entry, set, save, then notify.
			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMfFTPProfile, cstrInfoMethodStart );

			CfgMfFTPProfile clsPreFTPProfile;
			// Reading uiProfileId throws for a null clsObj before anything changes. A retError for
			// the id ends the call with the profile unchanged.
			Return retTmp = GetCfgMfFTPProfile( clsObj.uiProfileId, out clsPreFTPProfile );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMfFTPProfile, cstrErrorFailedGetCfgMfFTPProfile );
				return Return.retError;
			}

			// The base setter stores the new entry. Its previous state now exists only in
			// clsPreFTPProfile.
			retTmp = base.SetCfgMfFTPProfile( clsObj );

			if( retTmp == Return.retError )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMfFTPProfile, cstrErrorFailedSetCfgMfFTPProfile );
				return Return.retError;
			}

			//ファイル保存から抜ける場合には、終了する前にprofileのオブジェクトにあるデータを更新しておく
			//一連の流れの中で、毎回全てOptionManagerのデータを見に来ていたらパフォーマンスが劣化するため。

			// OptionXmlを生成
			OptionXML.OptionXml optionXml = new OptionXML.OptionXml( strProfileName_ );

			// ファイルにセーブ
			if( !optionXml.FileSave( odProfileData.XML ) )
			{
				iDssLog_.Error( cstrClassNameOptionManager, cstrMethodNameSetCfgMfFTPProfile, cstrErrorFailedFileSave );
				// No event follows a failed save, although the FTP profile entry already changed
				// in memory.
				return Return.retError;
			}

			if( dataChangeEvent_ != null )
			{
				OptionManagerEventArgs eventArg = new OptionManagerEventArgs();
				eventArg.uiOperation = 1u;
				// A uiDataType of 3 marks an FTP profile entry, and both objects carried are
				// CfgMfFTPProfile instances.
				eventArg.uiDataType = 3u;
				eventArg.clsPreObj = clsPreFTPProfile;
				eventArg.clsPostObj = clsObj;

				// The handlers run before the end log entry, so a slow handler delays the return
				// of this setter.
				dataChangeEvent_( this, eventArg );
			}

			iDssLog_.Debug( cstrClassNameOptionManager, cstrMethodNameSetCfgMfFTPProfile, cstrInfoMethodEnd );
			// retSuccess is returned only after the base set, the save and the event dispatch have
			// all completed.
			return Return.retSuccess;
		}

	}
}
