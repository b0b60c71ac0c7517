/*
 * Exposes three recording settings of a device element, each stored in the wrapped XML document
 * under /Element: DSSRecordingMode, MicrophoneSensitivity and VCVAMode. Each setting has five
 * properties: the element text as a uint, its transferValue and transferLock attributes as uints,
 * and its group and fixed attributes as strings. Every property reads through the base getters and
 * writes through setValue with an XPath constant. The document, not this object, holds the state,
 * so a write is seen by the next read. GetApplyItems pairs these property names with shared names,
 * four per setting, and ApplyMerge goes straight to the base merge.
 */
using System;
using System.Xml;
using System.Collections;

namespace OptionManagement
{
    /// <summary>
    /// デバイス共通Recording設定画面のクラス
    /// </summary>
    public class CfgDvElmtCmnRecording : CfgDvElement
    {
        /// <summary>
        /// DSS
        /// </summary>
        private const String strRecordingFormatXPath = "/Element/DSSRecordingMode";
        /// <summary>
        /// DSS
        /// </summary>
        private const String strRecordingFormatGroupXPath = "/Element/DSSRecordingMode/@group";
        /// <summary>
        /// DSS
        /// </summary>
        private const String strRecordingFormatUserXPath = "/Element/DSSRecordingMode/@fixed";
        /// <summary>
        /// MicrophoneSensitivity
        /// </summary>
        private const String strMicrophoneSensitivityXPath = "/Element/MicrophoneSensitivity";
        /// <summary>
        /// MicrophoneSensitivity
        /// </summary>
        private const String strMicrophoneSensitivityGroupXPath = "/Element/MicrophoneSensitivity/@group";
        /// <summary>
        /// MicrophoneSensitivity
        /// </summary>
        private const String strMicrophoneSensitivityUserXPath = "/Element/MicrophoneSensitivity/@fixed";
        /// <summary>
        /// VCVAMode
        /// </summary>
        private const String strVCVAModeXPath = "/Element/VCVAMode";
        /// <summary>
        /// VCVAMode
        /// </summary>
        private const String strVCVAModeGroupXPath = "/Element/VCVAMode/@group";
        /// <summary>
        /// VCVAMode
        /// </summary>
        private const String strVCVAModeUserXPath = "/Element/VCVAMode/@fixed";
        /// <summary>
        /// DSSRecordingMode
        /// </summary>
        private const String strRecordingFormatTransferValueXPath = "/Element/DSSRecordingMode/@transferValue";
        /// <summary>
        /// MicrophoneSensitivity
        /// </summary>
        private const String strMicrophoneSensitivityTransferValueXPath = "/Element/MicrophoneSensitivity/@transferValue";
        /// <summary>
        /// VCVAMode
        /// </summary>
        private const String strVCVAModeTransferValueXPath = "/Element/VCVAMode/@transferValue";
        /// <summary>
        /// DSSRecordingMode
        /// </summary>
        private const String strRecordingFormatTransferLockXPath = "/Element/DSSRecordingMode/@transferLock";
        /// <summary>
        /// MicrophoneSensitivity
        /// </summary>
        private const String strMicrophoneSensitivityTransferLockXPath = "/Element/MicrophoneSensitivity/@transferLock";
        /// <summary>
        /// VCVAMode
        /// </summary>
        private const String strVCVAModeTransferLockXPath = "/Element/VCVAMode/@transferLock";

        /// <summary>
        /// DSS
        /// </summary>
        public uint uiRecordingFormat
        {
            get
            {
                // Reads the DSSRecordingMode element text as a uint through the base helper;
                // nothing is cached, so each get goes back to the document.
                return this.getUintValue(strRecordingFormatXPath);
            }
            set
            {
                // Writes the decimal text of the value, so 3 is stored as "3", and getUintValue on
                // the same XPath turns it back into 3.
                this.setValue(strRecordingFormatXPath, value.ToString());
            }
        }
        /// <summary>
        /// DSS
        /// </summary>
        public uint uiRecordingFormatTransferValue
        {
            get
            {
                // transferValue is an attribute on the same DSSRecordingMode element that holds
                // the main value, so the two live on one node.
                return this.getUintValue(strRecordingFormatTransferValueXPath);
            }
            set
            {
                this.setValue(strRecordingFormatTransferValueXPath, value.ToString());
            }
        }
        /// <summary>
        /// DSS
        /// </summary>
        public uint uiRecordingFormatTransferLock
        {
            get
            {
                // transferLock is kept as a number rather than a boolean, so any uint, not only 0
                // or 1, passes through this get and set pair.
                return this.getUintValue(strRecordingFormatTransferLockXPath);
            }
            set
            {
                // Stored as decimal text like the other uint properties; there is no range check
                // before writing.
                this.setValue(strRecordingFormatTransferLockXPath, value.ToString());
            }
        }
        /// <summary>
        /// MicrophoneSensitivity
        /// </summary>
        public uint uiMicrophoneSensitivity
        {
            get
            {
                // Same pattern as the DSS value, pointed at the MicrophoneSensitivity element
                // text.
                return this.getUintValue(strMicrophoneSensitivityXPath);
            }
            set
            {
                this.setValue(strMicrophoneSensitivityXPath, value.ToString());
            }
        }
        /// <summary>
        /// MicrophoneSensitivity
        /// </summary>
        public uint uiMicrophoneSensitivityTransferValue
        {
            get
            {
                // transferValue attribute of MicrophoneSensitivity, read on its own node
                // separately from the element text above.
                return this.getUintValue(strMicrophoneSensitivityTransferValueXPath);
            }
            set
            {
                this.setValue(strMicrophoneSensitivityTransferValueXPath, value.ToString());
            }
        }
        /// <summary>
        /// MicrophoneSensitivity
        /// </summary>
        public uint uiMicrophoneSensitivityTransferLock
        {
            get
            {
                // Lock number for MicrophoneSensitivity; like the DSS lock, it is a free uint, not
                // a flag.
                return this.getUintValue(strMicrophoneSensitivityTransferLockXPath);
            }
            set
            {
                this.setValue(strMicrophoneSensitivityTransferLockXPath, value.ToString());
            }
        }
        /// <summary>
        /// VCVAMode
        /// </summary>
        public uint uiVCVAMode
        {
            get
            {
                // VCVAMode follows the same element-text-as-uint pattern as the other two
                // settings.
                return this.getUintValue(strVCVAModeXPath);
            }
            set
            {
                this.setValue(strVCVAModeXPath, value.ToString());
            }
        }
        /// <summary>
        /// VCVAMode
        /// </summary>
        public uint uiVCVAModeTransferValue
        {
            get
            {
                // transferValue attribute on the VCVAMode element.
                return this.getUintValue(strVCVAModeTransferValueXPath);
            }
            set
            {
                this.setValue(strVCVAModeTransferValueXPath, value.ToString());
            }
        }
        /// <summary>
        /// VCVAMode
        /// </summary>
        public uint uiVCVAModeTransferLock
        {
            get
            {
                // transferLock attribute on the VCVAMode element, read as a uint.
                return this.getUintValue(strVCVAModeTransferLockXPath);
            }
            set
            {
                this.setValue(strVCVAModeTransferLockXPath, value.ToString());
            }
        }
        /// <summary>
        /// DSS
        /// </summary>
        public string strRecordingFormatGroup
        {
            get
            {
                // The group attribute is returned as raw text, with no number conversion.
                return this.getValue(strRecordingFormatGroupXPath);
            }
            set
            {
                // Passes the string through unchanged; unlike the uint properties there is no
                // ToString step.
                this.setValue(strRecordingFormatGroupXPath, value);
            }
        }

        /// <summary>
        /// DSS
        /// </summary>
        public string strRecordingFormatUser
        {
            get
            {
                // Reads the fixed attribute of DSSRecordingMode; the property is named User but
                // its XPath ends in @fixed.
                return this.getValue(strRecordingFormatUserXPath);
            }
            set
            {
                this.setValue(strRecordingFormatUserXPath, value);
            }
        }
        /// <summary>
        /// MicrophoneSensitivity
        /// </summary>
        public string strMicrophoneSensitivityGroup
        {
            get
            {
                // Group text for MicrophoneSensitivity, returned exactly as stored.
                return this.getValue(strMicrophoneSensitivityGroupXPath);
            }
            set
            {
                this.setValue(strMicrophoneSensitivityGroupXPath, value);
            }
        }

        /// <summary>
        /// MicrophoneSensitivity
        /// </summary>
        public string strMicrophoneSensitivityUser
        {
            get
            {
                // fixed attribute of MicrophoneSensitivity, exposed under the User name.
                return this.getValue(strMicrophoneSensitivityUserXPath);
            }
            set
            {
                this.setValue(strMicrophoneSensitivityUserXPath, value);
            }
        }
        /// <summary>
        /// VCVAMode
        /// </summary>
        public string strVCVAModeGroup
        {
            get
            {
                // Group text for VCVAMode.
                return this.getValue(strVCVAModeGroupXPath);
            }
            set
            {
                this.setValue(strVCVAModeGroupXPath, value);
            }
        }

        /// <summary>
        /// VCVAMode
        /// </summary>
        public string strVCVAModeUser
        {
            get
            {
                // fixed attribute of VCVAMode, exposed under the User name.
                return this.getValue(strVCVAModeUserXPath);
            }
            set
            {
                this.setValue(strVCVAModeUserXPath, value);
            }
        }
        /// <summary>
        /// CfgDvElmtCmnRecordingクラスのコンストラクタ
        /// </summary>
        /// <param name="xmlDoc">XMLドキュメント</param>
        public CfgDvElmtCmnRecording(XmlDocument xmlDoc) : base(xmlDoc) { }
        /// <summary>
        /// 同期対象項目取得処理
        /// </summary>
        /// <returns>変更対象項目</returns>
        protected override Hashtable GetApplyItems()
        {
            // Each key is the name of a property declared above, written as a string, so renaming
            // a property means updating its key here by hand.
            Hashtable hashtable = new Hashtable();
            // The main value and its transferValue share one name, while the group text and
            // transferLock below share a second name, giving each setting two pairs.
            hashtable.Add("uiRecordingFormat", "grpRecordingFormat");
            hashtable.Add("uiRecordingFormatTransferValue", "grpRecordingFormat");
            hashtable.Add("strRecordingFormatGroup", "chkRecordingFormatLock");
            hashtable.Add("uiRecordingFormatTransferLock", "chkRecordingFormatLock");
            
            // Same four-key layout for MicrophoneSensitivity.
            hashtable.Add("uiMicrophoneSensitivity", "grpMicSensitivity");
            hashtable.Add("uiMicrophoneSensitivityTransferValue", "grpMicSensitivity");
            hashtable.Add("strMicrophoneSensitivityGroup", "chkMicSensitivityLock");
            hashtable.Add("uiMicrophoneSensitivityTransferLock", "chkMicSensitivityLock");

            // Same four-key layout for VCVAMode.
            hashtable.Add("uiVCVAMode", "grpVCVAMode");
            hashtable.Add("uiVCVAModeTransferValue", "grpVCVAMode");
            hashtable.Add("strVCVAModeGroup", "chkVCVAModeLock");
            hashtable.Add("uiVCVAModeTransferLock", "chkVCVAModeLock");
            // Twelve entries in all; the strXxxUser properties are not among them. Hashtable.Add
            // throws ArgumentException on a repeated key, so each property name may appear only
            // once.
            return hashtable;
        }
        /// <summary>
        /// 下位のマージ処理
        /// </summary>
        /// <param name="oSrc">マージに使用するオブジェクト</param>
        /// <param name="masterKey">マージ対象のグループ</param>
        /// <returns>true=マージが実施された/false=マージされていない</returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // Passes both arguments unchanged to the base merge; this override adds no step of its
            // own.
            return base.ApplyMerge(oSrc, masterKey);
        }	//public override bool ApplyMerge( CfgElementBase oSrc, Hashtable masterKey )
    }

}
