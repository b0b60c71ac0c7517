/*
 * Exposes the display settings of a user toolbar, laid out as in the tree comment below, as uint
 * properties. These cover whether the toolbar shows, its x and y position, and an enabled flag
 * plus an order value for each of eight buttons. Each getter reads through getUintValue and each
 * setter writes decimal text through setValue, both from XmlRefData, against the XmlNode given to
 * the constructor.
 */
namespace OptionManagement {
	using System.Xml;
	#region 木構造
	/*
	<Element usage="init" id="WcTCWUserToolbar">
		<toolbar
			enabled=""
		>
			<position 
				x=""
				y=""
			/>
			<items>
				<play_stop enabled="" order=""/>
				<home enabled="" order=""/>
				<rewind enabled="" order=""/>
				<fastforward enabled="" order=""/>
				<end enabled="" order=""/>
				<volume enabled="" order=""/>
				<speed enabled="" order=""/>
				<tone enabled="" order=""/>
			</items>
		</toolbar>
	</Element>
	*/
	#endregion

	/// <summary>
	/// ユーザーツールバー情報管理クラス
	/// </summary>
	public class UsrWcTCWDictationToolBar:XmlRefData {
		#region xml path
		private const string strEnabledXPath = "@enabled";
		private const string strPositionXXPath = "position/@x";
		private const string strPositionYXPath = "position/@y";
		/// <summary>
		/// Each button has two paths on the same element under items: an enabled attribute and an
		/// order attribute.
		/// </summary>
		private const string strPlayStopXPath = "items/play_stop/@enabled";
		private const string strPlayStopOrderXPath = "items/play_stop/@order";
		private const string strHomeXPath = "items/home/@enabled";
		private const string strHomeOrderXPath = "items/home/@order";
		private const string strRewindXPath = "items/rewind/@enabled";
		private const string strRewindOrderXPath = "items/rewind/@order";
		private const string strFastForwardXPath = "items/fastforward/@enabled";
		private const string strFastForwardOrderXPath = "items/fastforward/@order";
		private const string strEndXPath = "items/end/@enabled";
		private const string strEndOrderXPath = "items/end/@order";
		private const string strVolumeXPath = "items/volume/@enabled";
		private const string strVolumeOrderXPath = "items/volume/@order";
		private const string strSpeedXPath = "items/speed/@enabled";
		private const string strSpeedOrderXPath = "items/speed/@order";
		private const string strToneXPath = "items/tone/@enabled";
		private const string strToneOrderXPath = "items/tone/@order";
		#endregion

		/// <summary>
		/// ツールバーの表示有無の設定値を取得・設定します。
		/// </summary>
		public uint uiEnabled {
			get { return this.getUintValue(strEnabledXPath); }
			// Values are written as decimal text, so 1 becomes "1". The tree leaves the attributes
			// empty, and how an empty value reads back depends on getUintValue.
			set { this.setValue(strEnabledXPath,value.ToString()); }
		}

		/// <summary>
		/// ツールバーのX座標の設定値を取得・設定します。
		/// </summary>
		public uint uiPositionX {
			// Coordinates are uint, so these properties can hold only zero or positive positions.
			get { return this.getUintValue(strPositionXXPath); }
			set { this.setValue(strPositionXXPath,value.ToString()); }
		}

		/// <summary>
		/// ツールバーのY座標の設定値を取得・設定します。
		/// </summary>
		public uint uiPositionY {
			get { return this.getUintValue(strPositionYXPath); }
			set { this.setValue(strPositionYXPath,value.ToString()); }
		}

		/// <summary>
		/// 再生/停止ボタン
		/// </summary>
		public uint uiPlayStop {
			get { return this.getUintValue(strPlayStopXPath); }
			set { this.setValue(strPlayStopXPath, value.ToString()); }
		}

		/// <summary>
		/// 再生/停止ボタンの表示位置
		/// </summary>
		public uint uiPlayStopOrder {
			// Order values are stored separately for each button, and nothing here keeps them
			// distinct, so two buttons can be given the same order.
			get { return this.getUintValue(strPlayStopOrderXPath); }
			set { this.setValue(strPlayStopOrderXPath, value.ToString()); }
		}

		/// <summary>
		/// 先頭に戻る
		/// </summary>
		public uint uiHome {
			get { return this.getUintValue(strHomeXPath); }
			set { this.setValue(strHomeXPath, value.ToString()); }
		}

		/// <summary>
		/// 先頭に戻るの表示位置
		/// </summary>
		public uint uiHomeOrder {
			get { return this.getUintValue(strHomeOrderXPath); }
			set { this.setValue(strHomeOrderXPath, value.ToString()); }
		}

		/// <summary>
		/// 早送り
		/// </summary>
		public uint uiFastForward {
			// Fast-forward is declared before rewind, the reverse of the tree. The XML order is
			// decided by the document, not by this class.
			get { return this.getUintValue(strFastForwardXPath); }
			set { this.setValue(strFastForwardXPath, value.ToString()); }
		}

		/// <summary>
		/// 早送りの表示位置
		/// </summary>
		public uint uiFastForwardOrder {
			get { return this.getUintValue(strFastForwardOrderXPath); }
			set { this.setValue(strFastForwardOrderXPath, value.ToString()); }
		}

		/// <summary>
		/// 巻き戻し
		/// </summary>
		public uint uiRewind {
			get { return this.getUintValue(strRewindXPath); }
			set { this.setValue(strRewindXPath, value.ToString()); }
		}

		/// <summary>
		/// 巻き戻しの表示位置
		/// </summary>
		public uint uiRewindOrder {
			get { return this.getUintValue(strRewindOrderXPath); }
			set { this.setValue(strRewindOrderXPath, value.ToString()); }
		}

		/// <summary>
		/// 最後に戻る
		/// </summary>
		public uint uiEnd {
			get { return this.getUintValue(strEndXPath); }
			set { this.setValue(strEndXPath, value.ToString()); }
		}

		/// <summary>
		/// 最後に戻るの表示位置
		/// </summary>
		public uint uiEndOrder {
			get { return this.getUintValue(strEndOrderXPath); }
			set { this.setValue(strEndOrderXPath, value.ToString()); }
		}

		/// <summary>
		/// Volume
		/// </summary>
		public uint uiVolume {
			// Volume, speed and tone follow the same enabled-and-order pattern as the transport
			// buttons.
			get { return this.getUintValue(strVolumeXPath); }
			set { this.setValue(strVolumeXPath, value.ToString()); }
		}

		/// <summary>
		/// Volumeの表示位置
		/// </summary>
		public uint uiVolumeOrder {
			get { return this.getUintValue(strVolumeOrderXPath); }
			set { this.setValue(strVolumeOrderXPath, value.ToString()); }
		}

		/// <summary>
		/// Speed
		/// </summary>
		public uint uiSpeed {
			get { return this.getUintValue(strSpeedXPath); }
			set { this.setValue(strSpeedXPath, value.ToString()); }
		}

		/// <summary>
		/// Speedの表示位置
		/// </summary>
		public uint uiSpeedOrder {
			get { return this.getUintValue(strSpeedOrderXPath); }
			set { this.setValue(strSpeedOrderXPath, value.ToString()); }
		}

		/// <summary>
		/// Tone
		/// </summary>
		public uint uiTone {
			get { return this.getUintValue(strToneXPath); }
			set { this.setValue(strToneXPath, value.ToString()); }
		}

		/// <summary>
		/// Toneの表示位置
		/// </summary>
		public uint uiToneOrder {
			get { return this.getUintValue(strToneOrderXPath); }
			set { this.setValue(strToneOrderXPath, value.ToString()); }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UsrWcTCWDictationToolBar(XmlNode xmlNode):base(xmlNode) {
		}
	}

}
