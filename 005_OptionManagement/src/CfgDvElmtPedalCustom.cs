/*
 * Maps the pedal customization part of an Element XML document to properties, one per XML
 * attribute: group and fixed on PedalCustomize, and select, speedControl and noiseCancel on each
 * of the FF, Listen and Rew children. Each property reads and writes its attribute through the
 * inherited getValue, getUintValue and setValue calls, with the select values as uint and the
 * others as raw strings. GetApplyItems overrides the base table of property names against control
 * names, and ApplyMerge passes straight to the base implementation.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// ペダルカスタマイズの設定情報の解析クラス
    /// </summary>
    public class CfgDvElmtPedalCustom : CfgDvElement
    {
        #region XMLタグ

        #region Pedal Customize
        /// <summary>
        /// Both paths end in an attribute step, so the values live as attributes of PedalCustomize,
        /// not as child elements.
        /// </summary>
        private const string PedalCustomGroupXPath    = "/Element/PedalCustomize/@group";
        private const string PedalCustomUserXPath     = "/Element/PedalCustomize/@fixed";

        /// <summary>
        /// FF, Listen and Rew share one layout: a numeric select attribute plus speedControl and
        /// noiseCancel attributes kept as text.
        /// </summary>
        private const string PedalCustomFFXPath            = "/Element/PedalCustomize/FF/@select";
        private const string PedalCustomFFSpeedControlXPath = "/Element/PedalCustomize/FF/@speedControl";
        private const string PedalCustomFFNoiseCancelXPath = "/Element/PedalCustomize/FF/@noiseCancel";

        private const string PedalCustomListenXPath            = "/Element/PedalCustomize/Listen/@select";
        private const string PedalCustomListenSpeedControlXPath = "/Element/PedalCustomize/Listen/@speedControl";
        private const string PedalCustomListenNoiseCancelXPath = "/Element/PedalCustomize/Listen/@noiseCancel";

        private const string PedalCustomRewXPath            = "/Element/PedalCustomize/Rew/@select";
        private const string PedalCustomRewSpeedControlXPath = "/Element/PedalCustomize/Rew/@speedControl";
        private const string PedalCustomRewNoiseCancelXPath = "/Element/PedalCustomize/Rew/@noiseCancel";
        #endregion

        #endregion

        #region 変更不可
        public string PedalCustomizeGroup
        {
            get { return getValue(PedalCustomGroupXPath); }
            set { setValue(PedalCustomGroupXPath, value); }
        }

        public string PedalCustomizeUser
        {
            get { return getValue(PedalCustomUserXPath); }
            set { setValue(PedalCustomUserXPath, value); }
        }

        #endregion

        #region 変更可
		///<summary>
		///Pedal Customize
		///</summary>
        public uint PedalCustomizeFF
        {
            // select is read through getUintValue and written back with ToString, so 3 is stored
            // as "3".
            get { return getUintValue(PedalCustomFFXPath); }
            set { setValue(PedalCustomFFXPath, value.ToString()); }
        }

		///<summary>
		///FF スピードコントロール
		///</summary>
        public string PedalCustomFFSpeedControl
        {
            // Kept as the raw attribute text; no conversion happens on either side.
            get { return getValue(PedalCustomFFSpeedControlXPath); }
            set { setValue(PedalCustomFFSpeedControlXPath, value); }
        }

		///<summary>
		///FF ノイズキャンセル
		///</summary>
        public string PedalCustomFFNoiseCancel
        {
            get { return getValue(PedalCustomFFNoiseCancelXPath); }
            set { setValue(PedalCustomFFNoiseCancelXPath, value); }
        }

        ///<summary>
		///Pedal Customize
		///</summary>
        public uint PedalCustomizeListen
        {
            get { return getUintValue(PedalCustomListenXPath); }
            set { setValue(PedalCustomListenXPath, value.ToString()); }
        }

		///<summary>
		///Listen スピードコントロール
		///</summary>
        public string PedalCustomListenSpeedControl
        {
            get { return getValue(PedalCustomListenSpeedControlXPath); }
            set { setValue(PedalCustomListenSpeedControlXPath, value); }
        }

		///<summary>
		///Listen ノイズキャンセル
		///</summary>
        public string PedalCustomListenNoiseCancel
        {
            get { return getValue(PedalCustomListenNoiseCancelXPath); }
            set { setValue(PedalCustomListenNoiseCancelXPath, value); }
        }

        ///<summary>
		///Pedal Customize
		///</summary>
        public uint PedalCustomizeRew
        {
            get { return getUintValue(PedalCustomRewXPath); }
            set { setValue(PedalCustomRewXPath, value.ToString()); }
        }

		///<summary>
		///Rew スピードコントロール
		///</summary>
        public string PedalCustomRewSpeedControl
        {
            get { return getValue(PedalCustomRewSpeedControlXPath); }
            set { setValue(PedalCustomRewSpeedControlXPath, value); }
        }

		///<summary>
		///Rew ノイズキャンセル
		///</summary>
        public string PedalCustomRewNoiseCancel
        {
            get { return getValue(PedalCustomRewNoiseCancelXPath); }
            set { setValue(PedalCustomRewNoiseCancelXPath, value); }
        }
        #endregion

        #region コンストラクタ
        /// <summary> コンストラクタ</summary>
        /// <param name="xmlDoc">element.xml XmlDocument１Element分のみ有効</param>
        public CfgDvElmtPedalCustom(XmlDocument xmlDoc) : base(xmlDoc) { }
        #endregion

        #region 省令統合
        /// <summary>
        /// 省令統合設定情報を渡され、鍵．単一値XPathと設定コントロール名の対比を返す
        /// </summary>
        protected override Hashtable GetApplyItems()
        {
            // Keys are property names of this class, not XPaths, each paired with a control name;
            // Hashtable.Add throws ArgumentException on a repeated key, so every key here must
            // stay unique.
            Hashtable htTargets = new Hashtable();
            htTargets.Add("PedalCustomizeFF",                                   "cboPedalFF");
            htTargets.Add("PedalCustomFFSpeedControl",          "cboFFSpeedControl");
            htTargets.Add("PedalCustomFFNoiseCancel",           "cboFFNoiseCancel");

            htTargets.Add("PedalCustomizeListen",                            "cboPedalListen");
            htTargets.Add("PedalCustomListenSpeedControl",    "cboListenSpeedControl");
            htTargets.Add("PedalCustomListenNoiseCancel",     "cboListenNoiseCancel");

            htTargets.Add("PedalCustomizeRew",                                "cboPedalRew");
            htTargets.Add("PedalCustomRewSpeedControl",       "cboRewSpeedControl");
            htTargets.Add("PedalCustomRewNoiseCancel",        "cboRewNoiseCancel");

            // The group attribute is paired with the lock checkbox; PedalCustomizeUser has no
            // entry in this table.
            htTargets.Add("PedalCustomizeGroup",              "chkPedalCustomLock");

            return htTargets;
        }
        /// <summary>
        /// No extra merge step is taken here; the call goes straight to the base class with the
        /// same arguments.
        /// </summary>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            return base.ApplyMerge(oSrc, masterKey);
        }
        #endregion
    }
}
