using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// 音声エディタツールバー設定<br/>
	/// 
	/// VR-GeneralのwcVREditorVoiceInfoToolBar属性を参照するクラス。<br/>
	/// 
	/// 以下の属性を参照する。<br/>
	/// ---------------------------------------------------------------<br/>
	/// /Option/Kernel/VoiceRecognition/General/VREditorVoiceInfoToolBar@enabled	（表示有無）<br/>
	/// /Option/Kernel/VoiceRecognition/General/VREditorVoiceInfoToolBar/position@x（ツールバー表示位置 X座標）<br/>
	/// /Option/Kernel/VoiceRecognition/General/VREditorVoiceInfoToolBar/position@y（ツールバー表示位置 Y座標）<br/>
	/// /Option/Kernel/VoiceRecognition/General/VREditorVoiceInfoToolBar/items/priority@enabled				（優先度）<br/>
	/// /Option/Kernel/VoiceRecognition/General/VREditorVoiceInfoToolBar/items/priority@order					（優先度の表示順）<br/>
	/// /Option/Kernel/VoiceRecognition/General/VREditorVoiceInfoToolBar/items/information@enabled				（インフォメーション）<br/>
	/// /Option/Kernel/VoiceRecognition/General/VREditorVoiceInfoToolBar/items/information@order				（インフォメーションの表示順）<br/>
	/// /Option/Kernel/VoiceRecognition/General/VREditorVoiceInfoToolBar/items/edit_job_data@enabled			（アイテム設定値を更新ボタン）<br/>
	/// /Option/Kernel/VoiceRecognition/General/VREditorVoiceInfoToolBar/items/edit_job_data@order				（アイテム設定値を更新ボタンの表示順）<br/>
	/// </summary>
	public class UsrWcVREditorVoiceInfoToolBar : XmlRefData
	{
		/// <summary>
		/// 参照先xPath
		/// </summary>
		private const string strEnabledXPath = "@enabled";
		private const string strPositionXXPath = "position/@x";
		private const string strPositionYXPath = "position/@y";
		private const string strPriorityXPath = "items/priority/@enabled";
		private const string strPriorityOrderXPath = "items/priority/@order";
		private const string strInformationXPath = "items/information/@enabled";
		private const string strInformationOrderXPath = "items/information/@order";
		private const string strEditJobDataXPath = "items/edit_job_data/@enabled";
		private const string strEditJobDataOrderXPath = "items/edit_job_data/@order";

		/// <summary>
		/// 表示有無
		/// <para>コンポーネントを表示するか。</para> 
		/// <para>0＝ない　1＝ある</para>
		/// </summary>
		public uint uiEnabled {
			get { return getUintValue( strEnabledXPath ); }
			set { setValue( strEnabledXPath, value.ToString() ); }
		}

		/// <summary>
		/// ツールバー表示位置 X座標
		/// </summary>
		public uint uiPositionX {
			get { return getUintValue( strPositionXXPath ); }
			set { setValue( strPositionXXPath, value.ToString() ); }
		}

		/// <summary>
		/// ツールバー表示位置 Y座標
		/// </summary>
		public uint uiPositionY {
			get { return getUintValue( strPositionYXPath ); }
			set { setValue( strPositionYXPath, value.ToString() ); }
		}

		/// <summary>
		/// 優先度
		/// <para>優先度を表示するか。</para> 
		/// <para>0＝表示ない　1＝表示ある</para>
		/// </summary>
		public uint uiPriority {
			get { return getUintValue( strPriorityXPath ); }
			set { setValue( strPriorityXPath, value.ToString() ); }
		}

		/// <summary>
		/// 優先度表示順
		/// <para>優先度の表示順。</para> 
		/// <para>ボタン等の場所が異なる場合に左上から設定する。</para> 
		/// <para>1＝１番目　2＝２番目　3＝３番目</para>
		/// </summary>
		public uint uiPriorityOrder {
			get { return getUintValue( strPriorityOrderXPath ); }
			set { setValue( strPriorityOrderXPath, value.ToString() ); }
		}

		/// <summary>
		/// インフォメーション
		/// <para>インフォメーションを表示するか。</para> 
		/// <para>0＝表示ない　1＝表示ある</para>
		/// </summary>
		public uint uiInformation {
			get { return getUintValue( strInformationXPath ); }
			set { setValue( strInformationXPath, value.ToString() ); }
		}

		/// <summary>
		/// インフォメーションの表示順
		/// <para>インフォメーションの表示順。</para> 
		/// <para>ボタン等の場所が異なる場合に左上から設定する。</para> 
		/// <para>1＝１番目　2＝２番目　3＝３番目</para>
		/// </summary>
		public uint uiInformationOrder {
			get { return getUintValue( strInformationOrderXPath ); }
			set { setValue( strInformationOrderXPath, value.ToString() ); }
		}

		/// <summary>
		/// アイテム設定値を更新ボタン
		/// <para>アイテム設定値を更新ボタンを表示するか。</para> 
		/// <para>0＝表示ない　1＝表示ある</para>
		/// </summary>
		public uint uiEditJobData {
			get { return getUintValue( strEditJobDataXPath ); }
			set { setValue( strEditJobDataXPath, value.ToString() ); }
		}

		/// <summary>
		/// アイテム設定値を更新ボタンの表示順
		/// <para>アイテム設定値を更新ボタンの表示順。</para> 
		/// <para>ボタン等の場所が異なる場合に左上から設定する。</para> 
		/// <para>1＝１番目　2＝２番目　3＝３番目</para>
		/// </summary>
		public uint uiEditJobDataOrder {
			get { return getUintValue( strEditJobDataOrderXPath ); }
			set { setValue( strEditJobDataOrderXPath, value.ToString() ); }
		}

		#region 継承
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="xmlNode">xmlノード</param>
		public UsrWcVREditorVoiceInfoToolBar( XmlNode xmlNode )
			: base( xmlNode )
		{
		}
		#endregion
	}
}
