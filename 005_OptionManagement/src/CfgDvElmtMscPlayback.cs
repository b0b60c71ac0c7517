/*
 * Exposes the music playback settings of one device element as typed properties over the XML
 * document passed to the constructor and handed to CfgDvElement. Each property maps to a fixed
 * child element of /Element. PlayMode, EUPHONY, Equalizer, RandomMode and the three WOW values are
 * read as unsigned integers through the inherited getUintValue. The five band levels, 60Hz to
 * 12kHz, are signed and are parsed in this class with int.TryParse. Every setter writes the
 * value's decimal text through setValue at the same path its getter reads. The class keeps no
 * state besides its path constants, so each access calls into the base class.
 */
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// 配下フォルダカスタマイズのデバイス別要素クラス
    /// </summary>
    public class CfgDvElmtMscPlayback : CfgDvElement
    {
        /// <summary>プレイモードのxpath</summary>
        private const string strPlayModeXPath = @"/Element/PlayMode";
        /// <summary>EUPHONYのxpath</summary>
        private const string strEUPHONYXPath = @"/Element/EUPHONY";
        /// <summary>設定対象のイコライザーのxpath</summary>
        private const string strEqualizerXPath = @"/Element/Equalizer";
        /// <summary>設定対象の60Hzx軸のxpath</summary>
        private const string strLevel60HzXPath = @"/Element/Level60Hz";
        /// <summary>設定対象の250Hzのxpath</summary>
        private const string strLevel250HzXPath = @"/Element/Level250Hz";
        /// <summary>設定対象の1kHzのxpath</summary>
        private const string strLevel1KHzXPath = @"/Element/Level1kHz";
        /// <summary>設定対象の4kHzのxpath</summary>
        private const string strLevel4KHzXPath = @"/Element/Level4kHz";
        /// <summary>設定対象の12kHzのxpath</summary>
        private const string strLevel12KHzXPath = @"/Element/Level12kHz";
        /// <summary>ランダムモードのxpath</summary>
        private const string strRandomModeXPath = @"/Element/RandomMode";
        /// <summary>WOW_SRS_3DのxPth</summary>
        private const string strWOWSRS3DXPath = @"/Element/WOWSRS3D";
        /// <summary>WOW_TruBassのxpath</summary>
        private const string strWOWTruBassXPath = @"/Element/WOWTruBass";
        /// <summary>WOW_FOCUSのxpath</summary>
        private const string strWOWFOCUSXPath = @"/Element/WOWFOCUS";

        /// <summary>
        /// プレイモード
        /// </summary>
        public uint uiPlayMode
        {
            get
            {
                // Reads the PlayMode element text as an unsigned integer through the inherited
                // getUintValue. What comes back for a missing or non-numeric node is decided
                // there, not in this class.
                return getUintValue(strPlayModeXPath);
            }
            set
            {
                // Stores the number as decimal text at the path the getter reads, so 3 is written
                // as "3".
                setValue(strPlayModeXPath, value.ToString());
            }
        }

        /// <summary>
        /// EUPHONY
        /// </summary>
        public uint uiEUPHONY
        {
            get
            {
                return getUintValue(strEUPHONYXPath);
            }
            set
            {
                setValue(strEUPHONYXPath, value.ToString());
            }
        }

        /// <summary>
        /// 設定対象のイコライザー
        /// </summary>
        public uint uiEqualizer
        {
            get
            {
                // Equalizer uses the same uint read and text write as PlayMode; only the XPath
                // differs.
                return getUintValue(strEqualizerXPath);
            }
            set
            {
                setValue(strEqualizerXPath, value.ToString());
            }
        }

        /// <summary>
        /// 設定対象の60Hzx軸
        /// </summary>
        public int iLevel60Hz
        {
            get
            {
                // The initial 0 is never returned as a level, because TryParse always assigns the
                // out value and a failed parse returns the sentinel instead.
                int iReturn = 0;

                // Band levels can be negative, so they are parsed here with int.TryParse instead
                // of going through getUintValue. For example, text "-6" gives -6, while null, an
                // empty string or a non-integer such as "2.5" makes TryParse fail.
                if (int.TryParse(getValue(strLevel60HzXPath), out iReturn) == false)
                {
                    // int.MaxValue marks a level that could not be read, and callers must test for
                    // it before using the result as a level. Passing it back through the setter
                    // stores "2147483647", which reads back as the same marker.
                    return int.MaxValue;
                }

                return iReturn;
            }
            set
            {
                // Any int is accepted, negatives included, and is written as decimal text with no
                // range check.
                setValue(strLevel60HzXPath, value.ToString());
            }
        }

        /// <summary>
        /// 設定対象の250Hz
        /// </summary>
        public int iLevel250Hz
        {
            get
            {
                int iReturn = 0;

                // Uses the same parse-or-int.MaxValue rule as the 60Hz level, applied to the
                // Level250Hz element.
                if (int.TryParse(getValue(strLevel250HzXPath), out iReturn) == false)
                {
                    return int.MaxValue;
                }

                return iReturn;
            }
            set
            {
                setValue(strLevel250HzXPath, value.ToString());
            }
        }

        /// <summary>
        /// 設定対象の1kHz
        /// </summary>
        public int iLevel1KHz
        {
            get
            {
                int iReturn = 0;

                // Uses the same parse-or-int.MaxValue rule, applied to the Level1kHz element.
                if (int.TryParse(getValue(strLevel1KHzXPath), out iReturn) == false)
                {
                    return int.MaxValue;
                }

                return iReturn;
            }
            set
            {
                setValue(strLevel1KHzXPath, value.ToString());
            }
        }

        /// <summary>
        /// 設定対象の4kHz
        /// </summary>
        public int iLevel4KHz
        {
            get
            {
                int iReturn = 0;

                // Uses the same parse-or-int.MaxValue rule, applied to the Level4kHz element.
                if (int.TryParse(getValue(strLevel4KHzXPath), out iReturn) == false)
                {
                    return int.MaxValue;
                }

                return iReturn;
            }
            set
            {
                setValue(strLevel4KHzXPath, value.ToString());
            }
        }

        /// <summary>
        /// 設定対象の12kHz
        /// </summary>
        public int iLevel12KHz
        {
            get
            {
                int iReturn = 0;

                // Uses the same parse-or-int.MaxValue rule, applied to the Level12kHz element.
                if (int.TryParse(getValue(strLevel12KHzXPath), out iReturn) == false)
                {
                    return int.MaxValue;
                }

                return iReturn;
            }
            set
            {
                setValue(strLevel12KHzXPath, value.ToString());
            }
        }

        /// <summary>
        /// ランダムモード
        /// </summary>
        public uint uiRandomMode
        {
            get
            {
                return getUintValue(strRandomModeXPath);
            }
            set
            {
                setValue(strRandomModeXPath, value.ToString());
            }
        }

        /// <summary>
        /// WOW_SRS_3D
        /// </summary>
        public uint uiWOWSRS3D
        {
            get
            {
                // The three WOW settings are separate elements under /Element, and each is read
                // and written on its own as an unsigned number.
                return getUintValue(strWOWSRS3DXPath);
            }
            set
            {
                setValue(strWOWSRS3DXPath, value.ToString());
            }
        }

        /// <summary>
        /// WOW_TruBass
        /// </summary>
        public uint uiWOWTruBass
        {
            get
            {
                return getUintValue(strWOWTruBassXPath);
            }
            set
            {
                setValue(strWOWTruBassXPath, value.ToString());
            }
        }

        /// <summary>
        /// WOW_FOCUS
        /// </summary>
        public uint uiWOWFOCUS
        {
            get
            {
                return getUintValue(strWOWFOCUSXPath);
            }
            set
            {
                setValue(strWOWFOCUSXPath, value.ToString());
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlDoc">オプション基本保守情報</param>
        public CfgDvElmtMscPlayback(XmlDocument xmlDoc) : base(xmlDoc)
        {
        }
    }
}
