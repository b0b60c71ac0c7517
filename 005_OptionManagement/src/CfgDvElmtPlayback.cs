/*
 * Exposes eight playback settings as uint properties, each tied to one child element of /Element
 * by a constant XPath. Every getter goes through the inherited getUintValue and every setter
 * writes the value's decimal text with setValue. The class keeps no state of its own beyond the
 * XmlDocument passed to the base constructor.
 */
namespace OptionManagement
{
	using System.Xml;

	/// <summary>
	/// CfgDvElmtPlaybackクラス
	/// 「再生」情報画面の表示を行うためクラスです。
	/// </summary>     
	public class CfgDvElmtPlayback : CfgDvElement
	{
        #region Define Strings
		private const string strPlayModeXPath = "/Element/PlayMode";
		private const string strSpeedModeXPath = "/Element/SpeedMode";
		private const string strSlowSpeedXPath = "/Element/SlowSpeed";
		private const string strFastSpeedXPath = "/Element/FastSpeed";
		private const string strVoiceFilterXPath = "/Element/VoiceFilter";
		private const string strNoiseCancelModeXPath = "/Element/NoiseCancelMode";
		/// <summary>
		/// XPath is case-sensitive, so the element names stay "BackSkipInterval" and
		/// "ForwardSkipInterval" as written here, whatever the casing of the property names.
		/// </summary>
		private const string strBackSkipintervalXPath = "/Element/BackSkipInterval";
		private const string strForwardSkipintervalXPath = "/Element/ForwardSkipInterval";
        #endregion

		public uint uiPlayMode
		{
			get { return getUintValue(strPlayModeXPath); }
			// ToString gives decimal text, so 3 is stored as "3"; every setter in this class
			// follows the same pattern.
			set { setValue(strPlayModeXPath, value.ToString()); }
		}

		public uint uiSpeedMode
		{
			get { return getUintValue(strSpeedModeXPath); }
			set { setValue(strSpeedModeXPath, value.ToString()); }
		}

		public uint uiSlowSpeed
		{
			get { return getUintValue(strSlowSpeedXPath); }
			set { setValue(strSlowSpeedXPath, value.ToString()); }
		}

		public uint uiFastSpeed
		{
			get { return getUintValue(strFastSpeedXPath); }
			set { setValue(strFastSpeedXPath, value.ToString()); }
		}

		public uint uiVoiceFilter
		{
			get { return getUintValue(strVoiceFilterXPath); }
			set { setValue(strVoiceFilterXPath, value.ToString()); }
		}

		public uint uiNoiseCancelMode
		{
			get { return getUintValue(strNoiseCancelModeXPath); }
			set { setValue(strNoiseCancelModeXPath, value.ToString()); }
		}

		public uint uiBackSkipinterval
		{
			get { return getUintValue(strBackSkipintervalXPath); }
			set { setValue(strBackSkipintervalXPath, value.ToString()); }
		}

		public uint uiForwardSkipinterval
		{
			get { return getUintValue(strForwardSkipintervalXPath); }
			set { setValue(strForwardSkipintervalXPath, value.ToString()); }
		}
        #region Method

        /// <summary>
        /// <para>機能        : コンストラクタ</para>
        /// </summary>
        /// <param name="xmlDoc">このオプションデータを扱うXmlDocument.</param>
        public CfgDvElmtPlayback(XmlDocument xmlDoc) : base(xmlDoc)
		{
        }
        #endregion
    }
}
