/*
 * Wraps the main-window section of a user settings XmlDocument, rooted at /main_window, as typed
 * properties. Position, size, pane flags and pane dimensions are read and written as unsigned
 * numbers, the font size as a float, and the information pane kind as text. The toolbar,
 * playback-control, list-view and dictation-view accessors each find a child node and wrap it in a
 * new helper object, returning null when the node is absent. The list-view accessors are also
 * gated by the ModuleType given to the constructor, and each locates its node by filling a kind
 * name into the classification XPath.
 */
using System;
using System.Text;
using System.Xml;
using OptionManagement;

namespace OptionManagement
{
	/// <summary>
	/// ユーザ設定：ウインドウ設定：メインウインドウ
	/// </summary>
	public class UsrWcMainWindow : XmlData
	{
		#region メンバ変数
		#region XPath

		/// <summary>
		/// 位置X XPath
		/// </summary>
		const string strPositionXXPath = "/main_window/position/@x";

		/// <summary>
		/// 位置Y XPath
		/// </summary>
		const string strPositionYXPath = "/main_window/position/@y";

		/// <summary>
		/// サイズ幅 XPath
		/// </summary>
		const string strSizeWidthXPath = "/main_window/size/@width";

		/// <summary>
		/// サイズ高さ XPath
		/// </summary>
		const string strSizeHeightXPath = "/main_window/size/@height";

		/// <summary>
		/// フォントサイズ
		/// </summary>
		const string FontSizeXPath = "/main_window/font/@size";

		/// <summary>
		/// ステータスバー XPath
		/// </summary>
		const string strStatusBarXPath = "/main_window/status_bar/@enabled";

		/// <summary>
		/// 再生コントロールバー XPath
		/// </summary>
		const string strPlaybackControlBarXPath = "/main_window/playback_control_bar/@enabled";

		/// <summary>
		/// フォルダナビゲーションペイン XPath
		/// </summary>
		const string strFolderNavigationPaneXPath = "/main_window/panes/folder_navigation_pane/@enabled";

		/// <summary>
		/// フォルダナビゲーションペイン常時表示 XPath
		/// </summary>
		const string strFolderNavigationPaneKeepVisibleXPath = "/main_window/panes/folder_navigation_pane/keep_visible";

		/// <summary>
		/// フォルダナビゲーションペイン幅 XPath
		/// </summary>
		const string strFolderNavigationPaneWidthXPath = "/main_window/panes/folder_navigation_pane/keep_visible/@width";

		/// <summary>
		/// プロパティペイン XPath
		/// </summary>
		const string strPropertyPaneXPath = "/main_window/panes/property_pane/@enabled";

		/// <summary>
		/// プロパティペイン常時表示 XPath
		/// </summary>
		const string strPropertyPaneKeepVisibleXPath = "/main_window/panes/property_pane/keep_visible";

		/// <summary>
		/// プロパティペイン幅 XPath
		/// </summary>
		const string strPropertyPaneWidthXPath = "/main_window/panes/property_pane/keep_visible/@width";

		/// <summary>
		/// デバイスツリービュー XPath
		/// </summary>
		const string strDeviceTreeViewXPath = "/main_window/panes/device_tree_view/@enabled";

		/// <summary>
		/// デバイスツリービュー高さ XPath
		/// </summary>
		const string strDeviceTreeViewHeightXPath = "/main_window/panes/device_tree_view/@height";

		/// <summary>
		/// インフォメーションペイン XPath
		/// </summary>
		const string strInformationPaneXPath = "/main_window/panes/information_pane/@enabled";

		/// <summary>
		/// インフォメーションペイン常時表示 XPath
		/// </summary>
		const string strInformationPaneKeepVisibleXPath = "/main_window/panes/information_pane/keep_visible";

		/// <summary>
		/// インフォメーションペイン高さ XPath
		/// </summary>
		const string strInformationPaneHeightXPath = "/main_window/panes/information_pane/keep_visible/@height";

		/// <summary>
		/// インフォメーションペイン分類 XPath
		/// </summary>
		const string strInformationPaneKindXPath = "/main_window/panes/information_pane/kind";

		/// <summary>
		/// ツールバー標準 XPath
		/// </summary>
		const string strStandardXPath = "/main_window/tool_bar/standard";

		/// <summary>
		/// ツールバー編集 XPath
		/// </summary>
		const string strEditXPath = "/main_window/tool_bar/edit";

		/// <summary>
		/// ツールバーemail/ftp XPath
		/// </summary>
		const string strEmailFtpXPath = "/main_window/tool_bar/email_ftp";

		/// <summary>
		/// ツールバー音声／録音 XPath
		/// </summary>
		const string strVoiceRecXPath = "/main_window/tool_bar/voice_rec";

		/// <summary>
		/// 再生コントロール XPath
		/// </summary>
		const string strPlaybackControlXPath = "/main_window/playback_control_bar";

		/// <summary>
		/// リストビュー情報設定 XPath
		/// </summary>
		const string strClassificationXPath = "/main_window/list_view_information/classification[@kind='{0}']";

		/// <summary>
		/// ディクテーションリストビュープロパティ XPath
		/// </summary>
		const string strDictationListViewPropertyXPath = "/main_window/dictation_list_view_property";
		#endregion XPath

		#region "種別"

		/// <summary>
		/// ダウンロードトレイ
		/// </summary>
		const string strKindDownloadTray		= "DownloadTray";

		/// <summary>
		/// 録音フォルダ
		/// </summary>
		const string strKindRecordingFolder		= "RecordingFolder";

		/// <summary>
		/// 送信トレイ
		/// </summary>
		const string strKindOutbox				= "Outbox";

		/// <summary>
		/// 送信済み
		/// </summary>
		const string strKindSentItems			= "SentItems";

		/// <summary>
		/// 処理済み
		/// </summary>
		const string strKindFinished			= "Finished";

		/// <summary>
		/// バックアップ
		/// </summary>
		const string strKindBackup				= "Backup";

		/// <summary>
		/// 破棄済み
		/// </summary>
		const string strKindRecycleBox			= "RecycleBox";

		/// <summary>
		/// タイプ原稿トレイ
		/// </summary>
		const string strKindDocumentTray		= "DocumentTray";

		/// <summary>
		/// 受信トレイ
		/// </summary>
		const string strKindInbox				= "Inbox";

		/// <summary>
		/// 転送済みリスト
		/// </summary>
		const string strKindOutboxForwarded		= "OutboxForwarded";

		/// <summary>
		/// 内容確認トレイ
		/// </summary>
		const string strKindOutboxSentItems		= "OutboxSentItems";

		/// <summary>
		/// 適応データ
		/// </summary>
		const string strKindAdaptation			= "AdaptationData";

		/// <summary>
		/// 適応処理結果リスト
		/// </summary>
		const string strKindAdaptationFwd			= "AdaptForwarded";

 
		#endregion "種別"


		/// <summary>
		/// モジュールタイプ
		/// </summary>
		private ModuleType _emType;
		#endregion メンバ変数

		#region アクセッサ

		/// <summary>
		/// アクセサ:位置X
		/// </summary>
		public UInt32 uiPositionX
		{
			get
			{
				// Position X is an attribute of the position element, which it shares with Y.
				return getUintValue( strPositionXXPath );
			}
			set
			{
				// Written back as decimal text, so 120 is stored as "120"; every UInt32 setter in
				// this class uses the same form.
				setValue( strPositionXXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:位置Y
		/// </summary>
		public UInt32 uiPositionY
		{
			get
			{
				return getUintValue( strPositionYXPath );
			}
			set
			{
				setValue( strPositionYXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:サイズ幅
		/// </summary>
		public UInt32 uiSizeWidth
		{
			get
			{
				// Width and height are attributes of the size element and are handled as unsigned
				// numbers, so a negative size cannot be expressed.
				return getUintValue( strSizeWidthXPath );
			}
			set
			{
				setValue( strSizeWidthXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:サイズ高さ
		/// </summary>
		public UInt32 uiSizeHeight
		{
			get
			{
				return getUintValue( strSizeHeightXPath );
			}
			set
			{
				setValue( strSizeHeightXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:フォントサイズ
		/// </summary>
		public float flFontSize
		{
			get
			{
				float outValue = 0;
				// float.TryParse uses the current culture, as does value.ToString() in the setter,
				// so the text round-trips within one culture; a null string from getValue simply
				// fails the parse.
				if (float.TryParse(getValue(FontSizeXPath), out outValue))
					return outValue;
				// Missing or unparsable text yields Int32.MaxValue, 2147483647, which converts to
				// the float 2.14748365E+09 rather than zero.
				return Int32.MaxValue;
			}
			set
			{
				// Stores the float's default string form, so 10.5 is written as "10.5" under a
				// culture whose decimal separator is a period.
				setValue(FontSizeXPath, value.ToString());
			}
		}

		/// <summary>
		/// アクセサ:ステータスバー
		/// </summary>
		public UInt32 uiStatusBar
		{
			get
			{
				// The status bar flag is the enabled attribute of status_bar, read as a number
				// rather than as a boolean.
				return getUintValue( strStatusBarXPath );
			}
			set
			{
				setValue( strStatusBarXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:再生コントロールバー
		/// </summary>
		public UInt32 uiPlaybackControlBar
		{
			get
			{
				// This enabled attribute lives on playback_control_bar, the same element that
				// clsPlaybackControl wraps.
				return getUintValue( strPlaybackControlBarXPath );
			}
			set
			{
				setValue( strPlaybackControlBarXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:フォルダナビゲーションペイン
		/// </summary>
		public UInt32 uiFolderNavigationPane
		{
			get
			{
				// The folder navigation pane's enabled flag is an attribute of the pane element
				// itself.
				return getUintValue( strFolderNavigationPaneXPath );
			}
			set
			{
				setValue( strFolderNavigationPaneXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:フォルダナビゲーションペイン常時表示
		/// </summary>
		public UInt32 uiFolderNavigationPaneKeepVisible
		{
			get
			{
				// The keep-visible flag is the text of the keep_visible element, while the pane
				// width is an attribute on that same element, so both properties address one node.
				return getUintValue( strFolderNavigationPaneKeepVisibleXPath );
			}
			set
			{
				setValue( strFolderNavigationPaneKeepVisibleXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:フォルダナビゲーションペイン幅
		/// </summary>
		public UInt32 uiFolderNavigationPaneWidth
		{
			get
			{
				// Width is read from keep_visible, not from the pane element, so it belongs with
				// the keep-visible setting.
				return getUintValue( strFolderNavigationPaneWidthXPath );
			}
			set
			{
				setValue( strFolderNavigationPaneWidthXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:プロパティペイン
		/// </summary>
		public UInt32 uiPropertyPane
		{
			get
			{
				return getUintValue( strPropertyPaneXPath );
			}
			set
			{
				setValue( strPropertyPaneXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:プロパティーペイン常時表示
		/// </summary>
		public UInt32 uiPropertyPaneKeepVisible
		{
			get
			{
				// The property pane repeats the folder navigation pane's layout: enabled on the
				// pane, with the keep-visible text and width attribute on its keep_visible child.
				return getUintValue( strPropertyPaneKeepVisibleXPath );
			}
			set
			{
				setValue( strPropertyPaneKeepVisibleXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:プロパティペイン幅
		/// </summary>
		public UInt32 uiPropertyPaneWidth
		{
			get
			{
				return getUintValue( strPropertyPaneWidthXPath );
			}
			set
			{
				setValue( strPropertyPaneWidthXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:デバイスツリービュー
		/// </summary>
		public UInt32 uiDeviceTreeView
		{
			get
			{
				return getUintValue( strDeviceTreeViewXPath );
			}
			set
			{
				setValue( strDeviceTreeViewXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:デバイスツリービュー高さ
		/// </summary>
		public UInt32 uiDeviceTreeViewHeight
		{
			get
			{
				// Unlike the other panes, the device tree view keeps its height directly on its
				// own element and has no keep_visible child.
				return getUintValue( strDeviceTreeViewHeightXPath );
			}
			set
			{
				setValue( strDeviceTreeViewHeightXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:インフォメーションペイン
		/// </summary>
		public UInt32 uiInformationPane
		{
			get
			{
				return getUintValue( strInformationPaneXPath );
			}
			set
			{
				setValue( strInformationPaneXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:インフォメーションペイン常時表示
		/// </summary>
		public UInt32 uiInformationPaneKeepVisible
		{
			get
			{
				// The information pane's keep-visible text and height attribute share its
				// keep_visible element, which mirrors the width kept by the side panes.
				return getUintValue( strInformationPaneKeepVisibleXPath );
			}
			set
			{
				setValue( strInformationPaneKeepVisibleXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:インフォメーションペイン高さ
		/// </summary>
		public UInt32 uiInformationPaneHeight
		{
			get
			{
				return getUintValue( strInformationPaneHeightXPath );
			}
			set
			{
				setValue( strInformationPaneHeightXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ:インフォメーションペイン種別
		/// </summary>
		public string strInformationPaneKind
		{
			get
			{
				// The pane kind is element text returned as a string, with no numeric conversion.
				return getValue( strInformationPaneKindXPath );
			}
			set
			{
				// ToString on a string returns the same string, so a null value throws
				// NullReferenceException here before setValue is reached.
				setValue( strInformationPaneKindXPath, value.ToString() );
			}
		}

		/// <summary>
		/// アクセサ：ツールバー標準
		/// </summary>
		public UsrWcMainWindowStandardToolBar clsTbStandard
		{
			get
			{
				// Each read looks the node up again and builds a new wrapper, so two reads return
				// distinct objects over the same XmlNode.
				XmlNode xmlNode = getXmlNode( strStandardXPath );
				// A missing standard toolbar element gives null instead of a wrapper, so callers
				// must check the result before use.
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowStandardToolBar wk = new UsrWcMainWindowStandardToolBar(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：ツールバー編集
		/// </summary>
		public UsrWcMainWindowEditToolBar clsTbEdit
		{
			get
			{
				// The edit toolbar uses the same lookup-then-wrap pattern under tool_bar/edit.
				XmlNode xmlNode = getXmlNode( strEditXPath );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowEditToolBar wk = new UsrWcMainWindowEditToolBar(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ イメール／FTP実行ボタン設定情報の取得
		/// </summary>
		public UsrWcMainWindowEmailFtpToolBar clsTbEmailFtp
		{
			get
			{
				// The email/FTP toolbar node is tool_bar/email_ftp, wrapped in its own helper
				// type.
				XmlNode xmlNode = getXmlNode( strEmailFtpXPath );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowEmailFtpToolBar wk = new UsrWcMainWindowEmailFtpToolBar(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ ｜ツールバー音声／録音
		/// </summary>
		public UsrWcMainWindowVoiceToolBar clsTbVoice
		{
			get
			{
				// The voice/recording toolbar node is tool_bar/voice_rec.
				XmlNode xmlNode = getXmlNode( strVoiceRecXPath );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowVoiceToolBar wk = new UsrWcMainWindowVoiceToolBar( xmlNode );

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：再生コントロール
		/// </summary>
		public UsrWcPlaybackControl clsPlaybackControl
		{
			get
			{
				// Wraps the playback_control_bar element, whose enabled attribute is also exposed
				// separately as uiPlaybackControlBar.
				XmlNode xmlNode = getXmlNode( strPlaybackControlXPath );
				if ( xmlNode == null )
					return null;

				UsrWcPlaybackControl wk = new UsrWcPlaybackControl(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：DM ダウンロードトレイ
		/// </summary>
		public UsrWcMainWindowListView clsLvDMDownloadTray
		{
			get
			{
				// DMでなければnullを返す
				if ( _emType !=  ModuleType.typeDM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// Fills the kind into the template, giving
				// /main_window/list_view_information/classification[@kind='DownloadTray'].
				sbValue.AppendFormat( strClassificationXPath, strKindDownloadTray );

				// The module check runs before this lookup; even for a DM instance, the result is
				// null when no classification element carries that kind.
				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				// The wrapper is built over the classification element itself, so later edits
				// through it reach this document.
				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：DM 録音フォルダ
		/// </summary>
		public UsrWcMainWindowListView clsLvDMRecordingFolder
		{
			get
			{
				// DMでなければnullを返す
				if ( _emType !=  ModuleType.typeDM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// Targets the RecordingFolder classification; no TM accessor uses this kind.
				sbValue.AppendFormat( strClassificationXPath, strKindRecordingFolder );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：DM 送信トレイ
		/// </summary>
		public UsrWcMainWindowListView clsLvDMOutbox
		{
			get
			{
				// DMでなければnullを返す
				if ( _emType !=  ModuleType.typeDM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// Targets the Outbox classification, which only the DM side reads.
				sbValue.AppendFormat( strClassificationXPath, strKindOutbox );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：DM 送信済み
		/// </summary>
		public UsrWcMainWindowListView clsLvDMSentItems
		{
			get
			{
				// DMでなければnullを返す
				if ( _emType !=  ModuleType.typeDM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// Uses the SentItems kind, which differs from the OutboxSentItems kind used by the
				// TM side.
				sbValue.AppendFormat( strClassificationXPath, strKindSentItems );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：DM 処理済み
		/// </summary>
		public UsrWcMainWindowListView clsLvDMFinished
		{
			get
			{
				// DMでなければnullを返す
				if ( _emType !=  ModuleType.typeDM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// The Finished kind is also used by clsLvTMFinished, so both resolve to the same
				// classification node.
				sbValue.AppendFormat( strClassificationXPath, strKindFinished );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：DM バックアップ
		/// </summary>
		public UsrWcMainWindowListView clsLvDMBackup
		{
			get
			{
				// DMでなければnullを返す
				if ( _emType !=  ModuleType.typeDM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// The Backup kind is shared with clsLvTMBackup and gives the same XPath.
				sbValue.AppendFormat( strClassificationXPath, strKindBackup );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：DM 破棄済み
		/// </summary>
		public UsrWcMainWindowListView clsLvDMRecycleBox
		{
			get
			{
				// DMでなければnullを返す
				if ( _emType !=  ModuleType.typeDM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// The RecycleBox kind is shared with the TM recycle box accessor.
				sbValue.AppendFormat( strClassificationXPath, strKindRecycleBox );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：DM タイプ原稿トレイ
		/// </summary>
		public UsrWcMainWindowListView clsLvDMDocumentTray
		{
			get
			{
				// DMでなければnullを返す
				if ( _emType !=  ModuleType.typeDM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// The DocumentTray kind is shared with clsLvTMDocumentTray.
				sbValue.AppendFormat( strClassificationXPath, strKindDocumentTray );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：DM 適応データ
		/// </summary>
		public UsrWcMainWindowListView clsLvDMAdaptation
		{
			get
			{
				// DMでなければnullを返す
				if ( _emType !=  ModuleType.typeDM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// The kind text used here is AdaptationData, which is longer than the constant's
				// name suggests.
				sbValue.AppendFormat( strClassificationXPath, strKindAdaptation );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：TM ダウンロードトレイ
		/// </summary>
		public UsrWcMainWindowListView clsLvTMDownloadTray
		{
			get
			{
				// TMでなければnullを返す
				if ( _emType !=  ModuleType.typeTM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// Formats the same DownloadTray kind as the DM accessor, so both point at one XML
				// node; only _emType decides which of them answers.
				sbValue.AppendFormat( strClassificationXPath, strKindDownloadTray );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：TM 受信トレイ
		/// </summary>
		public UsrWcMainWindowListView clsLvTMInbox
		{
			get
			{
				// TMでなければnullを返す
				if ( _emType !=  ModuleType.typeTM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// Inbox has no DM counterpart, so a DM instance can never reach this
				// classification.
				sbValue.AppendFormat( strClassificationXPath, strKindInbox );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：TM 転送済みリスト
		/// </summary>
		public UsrWcMainWindowListView clsLvTMOutboxForwarded
		{
			get
			{
				// TMでなければnullを返す
				if ( _emType !=  ModuleType.typeTM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// OutboxForwarded is read only on the TM side.
				sbValue.AppendFormat( strClassificationXPath, strKindOutboxForwarded );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：TM 処理済み
		/// </summary>
		public UsrWcMainWindowListView clsLvTMFinished
		{
			get
			{
				// TMでなければnullを返す
				if ( _emType !=  ModuleType.typeTM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// Same XPath as clsLvDMFinished; this instance's module type alone decides whether
				// it returns a wrapper.
				sbValue.AppendFormat( strClassificationXPath, strKindFinished );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：TM バックアップ
		/// </summary>
		public UsrWcMainWindowListView clsLvTMBackup
		{
			get
			{
				// TMでなければnullを返す
				if ( _emType !=  ModuleType.typeTM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// Shares the Backup classification with the DM accessor.
				sbValue.AppendFormat( strClassificationXPath, strKindBackup );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：TM 破棄済み
		/// </summary>
		public UsrWcMainWindowListView clsLvTMRecycleBox
		{
			get
			{
				// TMでなければnullを返す
				if ( _emType !=  ModuleType.typeTM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// Shares the RecycleBox classification with the DM accessor.
				sbValue.AppendFormat( strClassificationXPath, strKindRecycleBox );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：TM タイプ原稿トレイ
		/// </summary>
		public UsrWcMainWindowListView clsLvTMDocumentTray
		{
			get
			{
				// TMでなければnullを返す
				if ( _emType !=  ModuleType.typeTM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// Shares the DocumentTray classification with the DM accessor.
				sbValue.AppendFormat( strClassificationXPath, strKindDocumentTray );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：TM 内容確認トレイ
		/// </summary>
		public UsrWcMainWindowListView clsLvTMOutboxSentItems
		{
			get
			{
				// TMでなければnullを返す
				if ( _emType !=  ModuleType.typeTM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// OutboxSentItems is a TM-only kind and is separate from the DM SentItems
				// classification.
				sbValue.AppendFormat( strClassificationXPath, strKindOutboxSentItems );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

		/// <summary>
		/// アクセサ：TM 適応データ
		/// </summary>
		public UsrWcMainWindowListView clsLvTMAdaptation
		{
			get
			{
				// TMでなければnullを返す
				if ( _emType !=  ModuleType.typeTM )
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// Resolves the same AdaptationData classification as clsLvDMAdaptation.
				sbValue.AppendFormat( strClassificationXPath, strKindAdaptation );

				XmlNode xmlNode = getXmlNode( sbValue.ToString() );
				if ( xmlNode == null )
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}



		/// <summary>
		/// 適応処理結果
		/// </summary>
		public UsrWcMainWindowListView clsLvTMAdaptationFwd
		{
			get
			{
				// TMでなければnullを返す
				if (_emType != ModuleType.typeTM)
					return null;

				// 文字列の作成
				StringBuilder sbValue = new StringBuilder();
				// AdaptForwarded has no DM accessor, so only a TM instance can obtain it.
				sbValue.AppendFormat(strClassificationXPath, strKindAdaptationFwd);

				XmlNode xmlNode = getXmlNode(sbValue.ToString());
				if (xmlNode == null)
					return null;

				UsrWcMainWindowListView wk = new UsrWcMainWindowListView(xmlNode);

				return wk;
			}
		}

 

		/// <summary>
		/// アクセサ：ディクテーションリストビュープロパティ
		/// </summary>
		public UsrWcDictationListViewProperty clsDicListViewProperty
		{
			get
			{
				// Not gated by module type, so any instance whose document has this element gets a
				// wrapper.
				XmlNode xmlNode = getXmlNode( strDictationListViewPropertyXPath );
				if ( xmlNode == null )
					return null;

				UsrWcDictationListViewProperty wk = new UsrWcDictationListViewProperty(xmlNode);

				return wk;
			}
		}
		#endregion アクセッサ

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="xmlDoc"></param>
		/// <param name="emType"></param>
		public UsrWcMainWindow(XmlDocument xmlDoc, ModuleType emType)
			: base(xmlDoc)
		{
			// The module type is fixed at construction and has no setter; with a value other than
			// typeDM or typeTM, every list-view accessor returns null.
			_emType = emType;
		}

		#endregion メソッド
	}
}
