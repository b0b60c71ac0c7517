/*
 * Merges list-valued settings from one configuration object into another of the same runtime type,
 * item by item, guided by a hashtable of item keys. ExecList pulls shallow copies of the relevant
 * list with GetList, combines them in MergeListItems, trims the result to the per-type maximum
 * from GetListMax, and stores it back with SetList. Items are matched by a string key from GetKey,
 * and FindObject and RemoveItem search lists linearly by that key. Folder lists are handled by
 * drive position instead, copying single properties whose keys are present. Job data ID lists use
 * a variant merge that can also clear an enable flag, and DocumentTypes applies the general merge
 * to semicolon-separated strings.
 */
using System;
using System.Collections;
using System.Text;

namespace OptionManagement
{
	/// <summary>
	/// リストのマージに関わるメソッド群提供クラス
	/// </summary>
	public static class OptionMergeList
	{
		/// <summary>
		/// リストの結合最大数を取得する
		/// </summary>
		/// <param name="o">対象となる設定オブジェクト</param>
		/// <returns>最大数</returns>
		public static int GetListMax( CfgElementBase o )
		{
			// The first branch whose type test matches decides. Callers trim only when the maximum
			// is positive and smaller than the count, so int.MinValue and int.MaxValue both mean
			// no trimming. Example: a CfgWfWorktype merge that produces 25 items keeps its first
			// 20.
			if( o is CfgWfAuthor ) {
				return 10;
			}
			else if( o is CfgDvElmtAdmFolder ) {
				return int.MinValue;
			}
			else if( o is CfgWfAdvancedDownload ) {
				return int.MaxValue;
			}
			else if( o is CfgWfRouting ) {
				return int.MaxValue;
			}
			else if( o is CfgWfWorktype ) {
				return 20;
			}
			else if( o is CfgWfReceive ) {
				return int.MaxValue;
			}
			else if( o is CfgWfAutoCollection ) {
				return int.MaxValue;
			}
			else if( o is CfgWfTransctiption ) {
				return int.MaxValue;
			}
			else if( o is CfgMnDeviceDetector ) {
				return int.MaxValue;
			}
			else if( o is CfgDvElmtBasic ) {
				return int.MinValue;
			}
			else if( o is CfgDvElmtTmpJobData ) {
				return 10;
			}
			else if( o is CfgWfVRTemplate ) {
				return int.MaxValue;
			}
			else if( o is CfgWfWorktypeLabelList ) {
				return 10;
			}
			else if( o is CfgWfVRGeneral ) {
				return 100;
			}
			// Types not listed get int.MinValue, so their merged lists are never trimmed.
			return int.MinValue;
		}

		/// <summary>
		/// 文書種別リストを取得する
		/// </summary>
		/// <param name="Items">マージ対象設定オブジェクト</param>
		/// <returns>文書種別リスト</returns>
		static private ArrayList GetDocumentTypeList( string Items )
		{
			// Empty pieces are dropped, so "a;;b;" yields the two items a and b, and an empty
			// string yields an empty list.
			string[] arr = Items.Split( new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries );
			return new ArrayList( arr );
		}

		/// <summary>
		/// リストを取得する
		/// </summary>
		/// <param name="o">マージ対象設定オブジェクト</param>
		/// <returns>リスト</returns>
		static private ArrayList GetList( CfgElementBase o )
		{
			if( o is CfgWfAuthor ) {
				CfgWfAuthor wrk = (CfgWfAuthor)o;
				// Clone copies only the list, so the merge can add and remove entries freely. The
				// item objects are still shared with the list the property returned.
				return (ArrayList)wrk.arrAuthorIDList.Clone();
			}
			else if( o is CfgDvElmtAdmFolder ) {
				CfgDvElmtAdmFolder wrk = (CfgDvElmtAdmFolder)o;
				return (ArrayList)wrk.arrFolderList.Clone();
			}
			else if( o is CfgWfAdvancedDownload ) {
				CfgWfAdvancedDownload wrk = (CfgWfAdvancedDownload)o;
				return (ArrayList)wrk.cntRule.Clone();
			}
			else if( o is CfgWfRouting ) {
				CfgWfRouting wrk = (CfgWfRouting)o;
				return (ArrayList)wrk.cntRule.Clone();
			}
			else if( o is CfgWfWorktype ) {
				CfgWfWorktype wrk = (CfgWfWorktype)o;
				return (ArrayList)wrk.arrWorktypeIDList.Clone();
			}
			else if( o is CfgWfReceive ) {
				CfgWfReceive wrk = (CfgWfReceive)o;
				return (ArrayList)wrk.cntReceivedDocumentExtensionList.Clone();
			}
			else if( o is CfgWfAutoCollection ) {
				CfgWfAutoCollection wrk = (CfgWfAutoCollection)o;
				return (ArrayList)wrk.cntAutomaticCollectionRuleList.Clone();
			}
			else if( o is CfgWfTransctiption ) {
				CfgWfTransctiption wrk = (CfgWfTransctiption)o;
				return (ArrayList)wrk.cntOpenWordProcessorTemplateList.Clone();
			}
			else if( o is CfgMnDeviceDetector ) {
				CfgMnDeviceDetector wrk = (CfgMnDeviceDetector)o;
				return (ArrayList)wrk.cntAppilcation.Clone();
			}
			else if( o is CfgDvElmtBasic ) {
				CfgDvElmtBasic wrk = (CfgDvElmtBasic)o;
				return (ArrayList)wrk.arrFolderList.Clone();
			}
			else if( o is CfgWfVRTemplate ) {
				CfgWfVRTemplate vr = (CfgWfVRTemplate)o;
				return (ArrayList)vr.cntTemplateList.Clone();
			}
			else if( o is CfgWfWorktypeLabelList ) {
				CfgWfWorktypeLabelList vr = (CfgWfWorktypeLabelList)o;
				return (ArrayList)vr.arrOptionItemLabelList.Clone();
			}
			else if( o is CfgWfVRGeneral ) {
				CfgWfVRGeneral vr = (CfgWfVRGeneral)o;
				return (ArrayList)vr.AdaptationRuleList.Clone();
			}
			// An unrecognised type yields an empty list rather than null, so the merge still runs.
			return new ArrayList();
		}

		/// <summary>
		/// リストに設定する
		/// </summary>
		/// <param name="o">マージ対象設定オブジェクト</param>
		/// <param name="arr">リスト</param>
		static private void SetList( CfgElementBase o, ArrayList arr )
		{
			// Types not listed here ignore the call, so their merged list is not stored.
			if( o is CfgWfAuthor ) {
				CfgWfAuthor wrk = (CfgWfAuthor)o;
				wrk.arrAuthorIDList = arr;
			}
			else if( o is CfgDvElmtAdmFolder ) {
				CfgDvElmtAdmFolder wrk = (CfgDvElmtAdmFolder)o;
				wrk.arrFolderList = arr;
			}
			else if( o is CfgWfRouting ) {
				CfgWfRouting wrk = (CfgWfRouting)o;
				wrk.cntRule = arr;
			}
			else if( o is CfgWfAdvancedDownload ) {
				CfgWfAdvancedDownload wrk = (CfgWfAdvancedDownload)o;
				wrk.cntRule = arr;
			}
			else if( o is CfgWfWorktype ) {
				CfgWfWorktype wrk = (CfgWfWorktype)o;
				wrk.arrWorktypeIDList = arr;
			}
			else if( o is CfgWfReceive ) {
				CfgWfReceive wrk = (CfgWfReceive)o;
				wrk.cntReceivedDocumentExtensionList = arr;
			}
			else if( o is CfgWfAutoCollection ) {
				CfgWfAutoCollection wrk = (CfgWfAutoCollection)o;
				wrk.cntAutomaticCollectionRuleList = arr;
			}
			else if( o is CfgWfTransctiption ) {
				CfgWfTransctiption wrk = (CfgWfTransctiption)o;
				wrk.cntOpenWordProcessorTemplateList = arr;
			}
			else if( o is CfgMnDeviceDetector ) {
				CfgMnDeviceDetector wrk = (CfgMnDeviceDetector)o;
				wrk.cntAppilcation = arr;
			}
			else if( o is CfgDvElmtBasic ) {
				CfgDvElmtBasic wrk = (CfgDvElmtBasic)o;
				wrk.arrFolderList = arr;
			}
			else if( o is CfgWfVRTemplate ) {
				CfgWfVRTemplate wrk = (CfgWfVRTemplate)o;
				wrk.cntTemplateList = arr;
			}
			else if( o is CfgWfWorktypeLabelList ) {
				CfgWfWorktypeLabelList vr = (CfgWfWorktypeLabelList)o;
				vr.arrOptionItemLabelList = arr;
			}
			else if( o is CfgWfVRGeneral ) {
				CfgWfVRGeneral vr = (CfgWfVRGeneral)o;
				vr.AdaptationRuleList = arr;
			}
		}

		/// <summary>
		/// オブジェクト内にある項目を特定するキー情報を得る
		/// </summary>
		/// <remarks>
		/// 重複かどうかのチェック
		/// </remarks>
		/// <param name="item">オブジェクト</param>
		/// <returns>キー情報</returns>
		static private string GetKey( object item )
		{
			// The key is the identity used for duplicate matching. CfgWfTemplate combines author
			// and work type, so author "A1" with work type "W2" gives "A1/W2". Plain strings, as
			// used by DocumentTypes, are their own key.
			if( item is CfgWfAuthorID ) {
				CfgWfAuthorID wrk = (CfgWfAuthorID)item;
				return wrk.strId;
			}
			else if( item is CfgWfRule ) {
				CfgWfRule wrk = (CfgWfRule)item;
				return wrk.strAuthor;
			}
			else if( item is CfgWfWorktypeID ) {
				CfgWfWorktypeID wrk = (CfgWfWorktypeID)item;
				return wrk.strId;
			}
			else if( item is CfgWfExtension ) {
				CfgWfExtension wrk = (CfgWfExtension)item;
				return wrk.strName;
			}
			else if( item is CfgWfTemplate ) {
				CfgWfTemplate wrk = (CfgWfTemplate)item;
				return wrk.strAuthor + "/" + wrk.strWorkType;
			}
			else if( item is CfgMnApplication ) {
				CfgMnApplication wrk = (CfgMnApplication)item;
				return wrk.uiName.ToString();
			}
			else if( item is CfgDvId ) {
				CfgDvId wrk = (CfgDvId)item;
				return wrk.strId;
			}
			else if( item is CfgWfWorktypeLabel ) {
				CfgWfWorktypeLabel wrk = (CfgWfWorktypeLabel)item;
				return wrk.uiNumber.ToString();
			}
			else if( item is string ) {
				return (string)item;
			}
			else if( item is CfgWfAdaptationRuleDetail ) {
				CfgWfAdaptationRuleDetail wrk = (CfgWfAdaptationRuleDetail)item;
				return wrk.AuthorID;
			}
			// Items of any other type all receive the same empty key.
			return String.Empty;
		}

		/// <summary>
		/// リスト内にある指定項目を検索し削除する
		/// </summary>
		/// <remarks>
		/// 重複チェックに使用する
		/// </remarks>
		/// <param name="Items">リスト</param>
		/// <param name="key">削除する項目</param>
		static private void RemoveItem( ArrayList Items, string key )
		{
			// Only the first item with the key is removed; later duplicates stay in the list.
			object obj = FindObject( Items, key );
			if( obj != null ) {
				Items.Remove( obj );
			}
		}

		/// <summary>
		/// リスト内にある指定項目を取得する
		/// </summary>
		/// <remarks>
		/// 重複チェックに使用する
		/// </remarks>
		/// <param name="Items">リスト</param>
		/// <param name="key">指定項目</param>
		/// <returns>指定項目情報</returns>
		static private object FindObject( ArrayList Items, string key )
		{
			// 各要素から指定キーを探し出す
			foreach( object item in Items ) {
				// Linear scan that returns the first item whose key is equal under ordinal string
				// comparison, or null if none matches.
				string wrkStr = GetKey( item );
				if( wrkStr == key ) {
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// 文書種別をString型にして取得する
		/// </summary>
		/// <param name="Items">リスト</param>
		/// <returns>文書種別</returns>
		static private string GetDocumentTypeString( ArrayList Items )
		{
			// Joins with ';' and adds no trailing separator, so ["a","b"] gives "a;b". Every
			// element must be a string, or the foreach cast throws.
			StringBuilder buff = new StringBuilder();
			foreach( string str in Items ) {
				if( 0 < buff.Length ) {
					buff.Append( ';' );
				}
				buff.Append( str );
			}
			return buff.ToString();
		}

		/// <summary>
		/// 文書種別文字列の結合
		/// </summary>
		/// <param name="BaseKey">継承階層</param>
		/// <param name="orgdstItems">原盤データ</param>
		/// <param name="orgsrcItems">結合データ</param>
		/// <param name="orgKey">使用適用ステータス</param>
		/// <returns>結果</returns>
		static public string DocumentTypes( string BaseKey, string orgdstItems, string orgsrcItems, Hashtable orgKey )
		{
			// Both strings are split into lists, merged like any other list, then joined back; no
			// maximum is applied here.
			ArrayList dstItems = GetDocumentTypeList( orgdstItems );
			ArrayList srcItems = GetDocumentTypeList( orgsrcItems );
			ArrayList lit = MergeListItems( BaseKey, dstItems, srcItems, orgKey );
			return GetDocumentTypeString( lit );
		}

		/// <summary>
		/// アイテムのリストを結合する
		/// </summary>
		/// <param name="BaseKey">継承階層</param>
		/// <param name="orgdstItems">原盤データ</param>
		/// <param name="orgsrcItems">結合データ</param>
		/// <param name="orgKey">使用適用ステータス</param>
		/// <returns>結果</returns>
		static private ArrayList MergeListItems( string BaseKey, ArrayList orgdstItems, ArrayList orgsrcItems, Hashtable orgKey )
		{
			// 指定された階層より下位をすくい上げる
			Hashtable key = GroupApplyProfile.ExtractionTable( BaseKey, orgKey );
			// key maps item names to a bool. True takes the source item, false drops it, and names
			// absent from key fall back to the destination's own item.
			ArrayList list = new ArrayList();
			// 使用不可の項目は削除する
			foreach( DictionaryEntry ent in key ) {
				// First pass: each key name that is not itself an element of the source list has
				// its destination item removed. Contains uses Equals on the elements, not GetKey.
				string itemName = (string)ent.Key;
				bool equalStatus = (bool)ent.Value;
				// 退避データにある原盤データの使用可否確認
				if( !orgsrcItems.Contains( itemName ) ) {
					// 元データにキーが無いため退避情報をリストから削除する
					RemoveItem( orgdstItems, itemName );
				}
			}
			// 結合情報
			foreach( object srcitem in orgsrcItems ) {
				// The second pass walks the source in order, so merged items follow source order.
				// Example: dst [A,B,C], src [B,D,A], key {B:false, D:true}. B is dropped from both
				// lists, D is taken from the source, A is kept from the destination, and leftover
				// C is appended, giving [D,A,C].
				string itemName = GetKey( srcitem );
				// 指定されたリストに指定文字列が含まれているかを確認
				if( key.ContainsKey( itemName ) ) {
					// ステータスの確認
					bool equalStatus = (bool)key[itemName];
					if( equalStatus ) {
						// リストに追加
						list.Add( srcitem );
					}
					// 退避情報をリストから削除する
					RemoveItem( orgdstItems, itemName );
				}
				else {
					// 退避情報との結合
					object obj = FindObject( orgdstItems, itemName );
					// A source item that is neither in key nor in the destination is left out of
					// the result.
					if( obj != null ) {
						// リストに追加
						list.Add( obj );
						// 退避情報をリストから削除する
						RemoveItem( orgdstItems, itemName );
					}
				}
			}
			// 残留項目のコピー
			foreach( object item in orgdstItems ) {
				// Destination items that the source never mentions are kept and placed after the
				// merged ones.
				list.Add( item );
			}
			// 結合された内容を返却する
			return list;
		}

		/// <summary>
		/// オブジェクト内にある内部リスト系項目を調査し、項目（アイテム）単位にマージを実行する
		/// </summary>
		/// <param name="BaseKey">継承階層</param>
		/// <param name="oDst">設定オブジェクト（原盤データ）</param>
		/// <param name="oSrc">設定オブジェクト（結合データ）</param>
		/// <param name="masterKey">マスタリングステータス</param>
		/// <returns>処理結果</returns>
		/// <remarks>
		/// 原盤データに存在している適用起点データの指定キーを、退避データの値に変更する<br/>
		/// </remarks>
		static public bool ExecList( string BaseKey, CfgElementBase oDst, CfgElementBase oSrc, Hashtable masterKey )
		{
			// Runtime types are compared exactly, so a subclass does not merge with its base;
			// false means nothing was changed.
			if( oDst.GetType() != oSrc.GetType() ) {
				return false;
			}
			ArrayList srcItems = GetList( oSrc );
			ArrayList orgdstItems = GetList( oDst );
			ArrayList lit = MergeListItems( BaseKey, orgdstItems, srcItems, masterKey );
			int ListMax = GetListMax( oDst );
			// Only a positive maximum smaller than the count cuts the list, and the first ListMax
			// items are kept.
			if( 0 < ListMax && ListMax < lit.Count ) {
				lit = lit.GetRange( 0, ListMax );
			}
			SetList( oDst, lit );
			return true;
		}

		/// <summary>
		/// オブジェクト内にあるBasicFolderリストを項目（アイテム）単位にマージを実行する
		/// </summary>
		/// <param name="baseKey">継承階層</param>
		/// <param name="oDst">設定オブジェクト（原盤データ）</param>
		/// <param name="oSrc">設定オブジェクト（結合データ）</param>
		/// <param name="originalKey">元キーセットテーブル</param>
		/// <returns>処理結果</returns>
		static public bool ExecBasicFolder( string baseKey, CfgElementBase oDst, CfgElementBase oSrc, Hashtable originalKey )
		{
			if( oDst.GetType() != oSrc.GetType() ) {
				return false;
			}
			// 指定された階層より下位をすくい上げる
			Hashtable key = GroupApplyProfile.ExtractionTable( baseKey, originalKey );
			ArrayList srcItems = GetList( oSrc );
			ArrayList orgdstItems = GetList( oDst );
			// Drives are walked by index from 0 to 6, and the loop stops early when the source
			// list is shorter. The destination list must have an entry at every index the source
			// has, or the indexing throws.
			for( EDvDrive eDrive = EDvDrive.FolderA; eDrive < EDvDrive.MaxCount; eDrive++ ) {
				if( srcItems.Count <= (int)eDrive ) {
					break;
				}
				CfgDvFolderBasic dstItem = (CfgDvFolderBasic)orgdstItems[(int)eDrive];
				CfgDvFolderBasic srcItem = (CfgDvFolderBasic)srcItems[(int)eDrive];
				string wrkStr = eDrive.ToString();
				// Only the folder name is copied, and only for drives whose enum name, such as
				// "FolderC", is a key of the extracted table. Convert.ToUInt32(true) is 1.
				if( key.ContainsKey( wrkStr ) ) {
					dstItem.strFolderName = srcItem.strFolderName;
					dstItem.uiFolderNameTransferValue = Convert.ToUInt32( true );
				}
			}
			// The drive items were changed in place, so the cloned list written back holds the
			// same objects in their original order.
			SetList( oDst, orgdstItems );
			return true;
		}

		/// <summary>
		/// オブジェクト内にあるDeviceFolderリストを項目（アイテム）単位にマージを実行する
		/// </summary>
		/// <param name="oDst">設定オブジェクト（原盤データ）</param>
		/// <param name="oSrc">設定オブジェクト（結合データ）</param>
		/// <param name="masterKey">マスタリングステータス</param>
		/// <returns>処理結果</returns>
		static public bool ExecDeviceFolder( CfgElementBase oDst, CfgElementBase oSrc, Hashtable masterKey )
		{
			if( oDst.GetType() != oSrc.GetType() ) {
				return false;
			}
			ArrayList srcItems = GetList( oSrc );
			ArrayList orgdstItems = GetList( oDst );
			// There is no length check here, so both lists need all seven drive entries. Keys are
			// the drive name followed by the property name, so FolderB and Password give
			// "FolderBPassword". Only the presence of a key matters, not its value.
			for( EDvDrive eDrive = EDvDrive.FolderA; eDrive < EDvDrive.MaxCount; eDrive++ ) {
				CfgDvFolder dstItem = (CfgDvFolder)orgdstItems[(int)eDrive];
				CfgDvFolder srcItem = (CfgDvFolder)srcItems[(int)eDrive];
				bool lockApply = false;
				string wrkStr = eDrive.ToString() + EDVFolderProperties.LockThePropties.ToString();
				// When the lock key is present and the source folder's group is non-empty,
				// lockApply copies every property below even without its own key. strGroup must
				// not be null.
				if( masterKey.ContainsKey( wrkStr ) ) {
					if( 0 < srcItem.strGroup.Length ) {
						lockApply = true;
					}
				}
				wrkStr = eDrive.ToString() + EDVFolderProperties.Enabled.ToString();
				if( masterKey.ContainsKey( wrkStr ) || lockApply ) {
					dstItem.uiEnable = srcItem.uiEnable;
					// Each copied property has its matching transfer value set to 1.
					dstItem.uiEnableTransferValue = Convert.ToUInt32( true );
				}
				wrkStr = eDrive.ToString() + EDVFolderProperties.FolderName.ToString();
				if( masterKey.ContainsKey( wrkStr ) || lockApply ) {
					dstItem.strFolderName = srcItem.strFolderName;
					dstItem.uiFolderNameTransferValue = Convert.ToUInt32( true );
				}
				wrkStr = eDrive.ToString() + EDVFolderProperties.WorkType.ToString();
				if( masterKey.ContainsKey( wrkStr ) || lockApply ) {
					dstItem.strWorkTypeName = srcItem.strWorkTypeName;
					dstItem.uiWorkTypeNameTransferValue = Convert.ToUInt32( true );
				}
				wrkStr = eDrive.ToString() + EDVFolderProperties.AutoLock.ToString();
				if( masterKey.ContainsKey( wrkStr ) || lockApply ) {
					dstItem.uiAutoLock = srcItem.uiAutoLock;
					dstItem.uiAutoLockTransferValue = Convert.ToUInt32( true );
				}
				wrkStr = eDrive.ToString() + EDVFolderProperties.Encryption.ToString();
				if( masterKey.ContainsKey( wrkStr ) || lockApply ) {
					dstItem.uiEncryption = srcItem.uiEncryption;
					dstItem.uiEncryptionTransferValue = Convert.ToUInt32( true );
				}
				wrkStr = eDrive.ToString() + EDVFolderProperties.EncryptionType.ToString();
				if( masterKey.ContainsKey( wrkStr ) || lockApply ) {
					dstItem.uiEncryption = srcItem.uiEncryption;
					dstItem.uiEncryptionTransferValue = Convert.ToUInt32( true );
				}
				wrkStr = eDrive.ToString() + EDVFolderProperties.Password.ToString();
				if( masterKey.ContainsKey( wrkStr ) || lockApply ) {
					dstItem.strPassword = srcItem.strPassword;
					dstItem.uiPasswordTransferValue = Convert.ToUInt32( true );
				}
				wrkStr = eDrive.ToString() + EDVFolderProperties.VoiceRecognition.ToString();
				if( masterKey.ContainsKey( wrkStr ) || lockApply ) {
					dstItem.VoiceRecognition = srcItem.VoiceRecognition;
					dstItem.VoiceRecognitionTransferValue = Convert.ToUInt32( true );
				}
				wrkStr = eDrive.ToString() + EDVFolderProperties.LockThePropties.ToString();
				// Group and user are copied, and the transfer lock set, only when the lock key
				// itself is present.
				if( masterKey.ContainsKey( wrkStr ) ) {
					dstItem.strGroup = srcItem.strGroup;
					dstItem.strUser = srcItem.strUser;
					dstItem.uiTransferLock = Convert.ToUInt32( true );
				}
			}
			SetList( oDst, orgdstItems );
			return true;
		}

		/// <summary>
		/// (デバイスフォルダ)内にあるフォルダリストを取得する
		/// </summary>
		/// <param name="ListMax">一覧に掲載する最大値</param>
		/// <param name="Items">リスト</param>
		/// <returns>リスト</returns>
		static private ArrayList GetRangeArrayList( int ListMax, ArrayList Items )
		{
			// Returns Items itself when no trimming applies. Otherwise ArrayList.GetRange returns
			// a view over the first ListMax items, not a copy.
			ArrayList narr;
			if( 0 < ListMax && ListMax < Items.Count ) {
				narr = Items.GetRange( 0, ListMax );
			}
			else {
				narr = Items;
			}
			return narr;
		}

		/// <summary>
		/// オブジェクト内にあるアイテムリスト系項目を調査し、項目（アイテム）単位にマージを実行する
		/// </summary>
		/// <param name="oDst">設定オブジェクト（原盤データ）</param>
		/// <param name="oSrc">設定オブジェクト（結合データ）</param>
		/// <param name="masterKey">マスタリングステータス</param>
		/// <returns>処理結果</returns>
		static public bool ExecDeviceJobData( CfgElementBase oDst, CfgElementBase oSrc, Hashtable masterKey )
		{
			if( oDst.GetType() != oSrc.GetType() ) {
				return false;
			}
			// Author and work type lists are merged separately, with prefixes "Author" and
			// "WorkType" from DeviceJobDataType, and each result is trimmed to GetListMax, which
			// is 10 for this type. The casts throw if both objects share some other type.
			ArrayList authorList = MergeListJobDataArray( DeviceJobDataType.Author.ToString(), (ArrayList)( (CfgDvElmtTmpJobData)oDst ).arrAuthorIdList.Clone(),
				(ArrayList)( (CfgDvElmtTmpJobData)oSrc ).arrAuthorIdList.Clone(), masterKey );
			( (CfgDvElmtTmpJobData)oDst ).arrAuthorIdList = GetRangeArrayList( GetListMax( oDst ), authorList );
			ArrayList worktypeList = MergeListJobDataArray( DeviceJobDataType.WorkType.ToString(), (ArrayList)( (CfgDvElmtTmpJobData)oDst ).arrWorkTypeIdList.Clone(),
				(ArrayList)( (CfgDvElmtTmpJobData)oSrc ).arrWorkTypeIdList.Clone(), masterKey );
			( (CfgDvElmtTmpJobData)oDst ).arrWorkTypeIdList = GetRangeArrayList( GetListMax( oDst ), worktypeList );
			return true;
		}

		/// <summary>
		/// アイテムのリストを結合する
		/// </summary>
		/// <param name="basekey">ベースとなるキー名</param>
		/// <param name="orgdstItems">原盤のアイテムリスト</param>
		/// <param name="orgsrcItems">適用先のアイテムリスト</param>
		/// <param name="masterKey">適用するアイテムを指定するHashTable</param>
		/// <returns>結合したアイテムリスト</returns>
		static private ArrayList MergeListJobDataArray( string basekey, ArrayList orgdstItems, ArrayList orgsrcItems, Hashtable masterKey )
		{
			ArrayList list = new ArrayList();
			string defidKindKey = string.Empty; // idKindにDefaultを使いたいときそのキーを覚えておく。

			// A selected source item is cast to CfgDvId. If several selected items have uiIdEnable
			// 1, the strId of the last one is kept.
			foreach( object item in orgsrcItems ) {
				// 結合ファイルから、IDキンドにdefaultを使うもののキーを取得しておく。
				string itemKey = GetKey( item );
				if( masterKey.ContainsKey( basekey + "/" + itemKey ) ) {
					CfgDvId id = (CfgDvId)item;
					if( 1 == id.uiIdEnable ) {
						defidKindKey = id.strId;
					}
				}
			}

			// 要素数があらかじめ分かっているので、処理しやすい古典ユーティリティを使用
			string[] strkeyList = new string[masterKey.Count];
			masterKey.Keys.CopyTo( strkeyList, 0 );

			// Each false entry whose key starts with the prefix and a slash removes the matching
			// destination item. For example, with basekey "WorkType", a false "WorkType/7" removes
			// the item keyed "7". Keys without the prefix are ignored.
			for( int i = strkeyList.Length - 1; 0 <= i; i-- ) {
				if( !(bool)masterKey[strkeyList[i]] ) {
					string idText = basekey + "/";
					if( strkeyList[i].IndexOf( idText ) == 0 ) {
						string itemKeystr = (string)strkeyList[i].Substring( idText.Length );
						RemoveItem( orgdstItems, itemKeystr );
					}
				}
			}

			// 結合情報
			foreach( object srcitem in orgsrcItems ) {
				string srcKey = GetKey( srcitem );
				// 指定されたリストに指定文字列が含まれているかを確認
				string mkey = basekey + "/" + srcKey;
				// The presence of the key alone selects the source item, whatever its bool value.
				// MergeListItems, by contrast, drops source items whose value is false.
				if( masterKey.ContainsKey( mkey ) ) {
					// リストに追加
					list.Add( srcitem );
					// 退避情報をリストから削除する
					RemoveItem( orgdstItems, srcKey );
				}
				else {
					// 退避情報との結合
					object obj = FindObject( orgdstItems, srcKey );
					if( obj != null ) {
						// Once a selected source item carries uiIdEnable 1, items taken from the
						// destination have the flag cleared. For example, if source "B" is
						// selected with 1, a kept destination item "A" with 1 ends with 0. These
						// are the destination's own item objects, because the list was only
						// shallow-cloned.
						if( !string.IsNullOrEmpty( defidKindKey ) ) {
							CfgDvId id = (CfgDvId)obj;
							id.uiIdEnable = 0;
						}

						// リストに追加
						list.Add( obj );
						// 退避情報をリストから削除する
						RemoveItem( orgdstItems, srcKey );
					}
				}
			}
			// 残留項目のコピー
			foreach( object item in orgdstItems ) {
				if( !string.IsNullOrEmpty( defidKindKey ) ) {
					CfgDvId id = (CfgDvId)item;
					id.uiIdEnable = 0;
				}
				list.Add( item );
			}

			// 結合された内容を返却する
			return list;
		}

		/// <summary>
		/// タイプ
		/// </summary>
		enum DeviceJobDataType
		{
			/// <summary>
			/// Member names serve as masterKey prefixes, so renaming one changes which entries
			/// match.
			/// </summary>
			Author,		// 作成者
			WorkType	// 文書種別
		}

		/// <summary>
		/// ドライブ属性
		/// </summary>
		enum EDVFolderProperties
		{
			/// <summary>
			/// Member names are appended to the drive name to build masterKey keys, so renaming one
			/// changes the keys looked up.
			/// </summary>
			Enabled = 0,		// フォルダ使用
			FolderName,			// フォルダ名称
			WorkType,			// 文書種別
			AutoLock,				// 自動ロック
			Encryption,			// 暗号化
			EncryptionType,		// 暗号と復号の種別
			Password,			// パスワードロック
			VoiceRecognition,	// 音声認識
			LockThePropties,	// プロパティロック

			MaxCount			// アイテム最大数
		}

		enum EDvDrive
		{
			/// <summary>
			/// Values index the folder lists, and the member names form key text; MaxCount, which
			/// is 7, bounds the drive loops.
			/// </summary>
			FolderA = 0,	// ドライブa
			FolderB,		// ドライブb
			FolderC,		// ドライブc
			FolderD,		// ドライブd
			FolderE,		// ドライブe
			FolderF,		// ドライブf
			FolderG,		// ドライブg
			MaxCount		// ドライブ数アイテム最大数
		}
	}
}
