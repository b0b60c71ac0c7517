/*
 * Maps the RS32 pedal customization settings onto typed properties. All of them are stored as
 * attributes under /Element/PedalCustomize in the XML document given to CfgDvElement. The group
 * and fixed attributes sit on PedalCustomize itself. The Left, Right and Center child elements
 * each carry a select attribute, read as uint, plus speedControl and noiseCancel attributes, kept
 * as raw strings. GetApplyItems gives the base class a table keyed by property names, and
 * ApplyMerge passes merging straight to the base implementation.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// 配下フォルダカスタマイズのデバイス別要素クラス(RS32向け)
    /// </summary>
    public class CfgDvElmtPedalCustomForRS32 : CfgDvElement
    {
        /// <summary>
        /// The @ step makes this path select an attribute of PedalCustomize, so the value is
        /// attribute text and not element content.
        /// </summary>
        private const string PedalCustomGroupXPath = @"/Element/PedalCustomize/@group";
        /// <summary>
        /// This attribute is exposed as PedalCustomizeUser and is handled as a plain string, like
        /// the group attribute.
        /// </summary>
        private const string PedalCustomUserXPath = @"/Element/PedalCustomize/@fixed";
        /// <summary>
        /// Left, Right and Center each repeat the same three attributes: select, speedControl and
        /// noiseCancel.
        /// </summary>
        private const string PedalCustomLeftXPath = @"/Element/PedalCustomize/Left/@select";
        private const string PedalCustomLeftSpeedControlXPath = @"/Element/PedalCustomize/Left/@speedControl";
        private const string PedalCustomLeftNoiseCancelXPath = @"/Element/PedalCustomize/Left/@noiseCancel";
        private const string PedalCustomRightXPath = @"/Element/PedalCustomize/Right/@select";
        private const string PedalCustomRightSpeedControlXPath = @"/Element/PedalCustomize/Right/@speedControl";
        private const string PedalCustomRightNoiseCancelXPath = @"/Element/PedalCustomize/Right/@noiseCancel";
        private const string PedalCustomCenterXPath = @"/Element/PedalCustomize/Center/@select";
        private const string PedalCustomCenterSpeedControlXPath = @"/Element/PedalCustomize/Center/@speedControl";
        private const string PedalCustomCenterNoiseCancelXPath = @"/Element/PedalCustomize/Center/@noiseCancel";

        //PedalCustomizeGroup
        public string PedalCustomizeGroup
        {
            get
            {
                // Returns the group attribute text unchanged, with no conversion.
                return getValue(PedalCustomGroupXPath);
            }
            set
            {
                setValue(PedalCustomGroupXPath, value);
            }
        }

        //PedalCustomizeUser
        public string PedalCustomizeUser
        {
            get
            {
                return getValue(PedalCustomUserXPath);
            }
            set
            {
                setValue(PedalCustomUserXPath, value);
            }
        }

        /// <summary>
        /// PedalCustomizeLeft
        /// </summary>
        public uint PedalCustomizeLeft
        {
            get
            {
                // Only the three select attributes are typed as uint. The speedControl and
                // noiseCancel attributes stay strings.
                return getUintValue(PedalCustomLeftXPath);
            }
            set
            {
                // Stored as decimal text, so 2 becomes "2".
                setValue(PedalCustomLeftXPath, value.ToString());
            }
        }
        /// <summary>
        /// PedalCustomLeftSpeedControl
        /// </summary>
        public string PedalCustomLeftSpeedControl
        {
            get
            {
                return getValue(PedalCustomLeftSpeedControlXPath);
            }
            set
            {
                // The string goes to setValue as it is, so its format is not checked here.
                setValue(PedalCustomLeftSpeedControlXPath, value);
            }
        }
        /// <summary>
        /// PedalCustomLeftNoiseCancel
        /// </summary>
        public string PedalCustomLeftNoiseCancel
        {
            get
            {
                return getValue(PedalCustomLeftNoiseCancelXPath);
            }
            set
            {
                setValue(PedalCustomLeftNoiseCancelXPath, value);
            }
        }

        /// <summary>
        /// PedalCustomizeRight
        /// </summary>
        public uint PedalCustomizeRight
        {
            get
            {
                return getUintValue(PedalCustomRightXPath);
            }
            set
            {
                setValue(PedalCustomRightXPath, value.ToString());
            }
        }
        /// <summary>
        /// PedalCustomRightSpeedControl
        /// </summary>
        public string PedalCustomRightSpeedControl
        {
            get
            {
                return getValue(PedalCustomRightSpeedControlXPath);
            }
            set
            {
                setValue(PedalCustomRightSpeedControlXPath, value);
            }
        }
        /// <summary>
        /// PedalCustomRightNoiseCancel
        /// </summary>
        public string PedalCustomRightNoiseCancel
        {
            get
            {
                return getValue(PedalCustomRightNoiseCancelXPath);
            }
            set
            {
                setValue(PedalCustomRightNoiseCancelXPath, value);
            }
        }

        /// <summary>
        /// PedalCustomizeCenter
        /// </summary>
        public uint PedalCustomizeCenter
        {
            get
            {
                return getUintValue(PedalCustomCenterXPath);
            }
            set
            {
                setValue(PedalCustomCenterXPath, value.ToString());
            }
        }
        /// <summary>
        /// PedalCustomCenterSpeedControl
        /// </summary>
        public string PedalCustomCenterSpeedControl
        {
            get
            {
                return getValue(PedalCustomCenterSpeedControlXPath);
            }
            set
            {
                setValue(PedalCustomCenterSpeedControlXPath, value);
            }
        }
        /// <summary>
        /// PedalCustomCenterNoiseCancel
        /// </summary>
        public string PedalCustomCenterNoiseCancel
        {
            get
            {
                return getValue(PedalCustomCenterNoiseCancelXPath);
            }
            set
            {
                setValue(PedalCustomCenterNoiseCancelXPath, value);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlDoc">オプション基本保守情報</param>
        public CfgDvElmtPedalCustomForRS32(XmlDocument xmlDoc) : base(xmlDoc)
        {
        }
        /// <summary>
        /// Builds a new table on every call. Each key is the name of one of this class's
        /// properties, and each value is another identifier string. The ten entries cover the nine
        /// Left, Right and Center properties plus PedalCustomizeGroup.
        /// </summary>
        protected override Hashtable GetApplyItems()
        {
            Hashtable hshTemp = new Hashtable();

            // Hashtable.Add throws ArgumentException on a duplicate key, so each property name may
            // appear only once in this table.
            hshTemp.Add("PedalCustomizeLeft", "cboPedalRew");
            hshTemp.Add("PedalCustomLeftSpeedControl", "cboRewSpeedControl");
            hshTemp.Add("PedalCustomLeftNoiseCancel", "cboRewNoiseCancel");

            hshTemp.Add("PedalCustomizeRight", "cboPedalFF");
            hshTemp.Add("PedalCustomRightSpeedControl", "cboFFSpeedControl");
            hshTemp.Add("PedalCustomRightNoiseCancel", "cboFFNoiseCancel");

            hshTemp.Add("PedalCustomizeCenter", "cboPedalListen");
            hshTemp.Add("PedalCustomCenterSpeedControl", "cboListenSpeedControl");
            hshTemp.Add("PedalCustomCenterNoiseCancel", "cboListenNoiseCancel");

            // Of the two lock attributes, only the group one is paired here; PedalCustomizeUser
            // has no entry.
            hshTemp.Add("PedalCustomizeGroup", "chkPedalCustomLock");

            return hshTemp;
        }

        /// <summary>
        /// 部門マージ
        /// </summary>
        /// <param name="oSrc">マージ対象</param>
        /// <returns></returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // Passes the merge source and masterKey to the base implementation unchanged and
            // returns its result, so the merge works exactly as the base class defines it.
            return base.ApplyMerge(oSrc, masterKey);            
        }
    }
}
