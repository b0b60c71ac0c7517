/*
 * Wraps the General section of a user's XML settings in three groups: language selection,
 * dictation status colours and system sound. Each group has a group attribute and a fixed
 * attribute held as text, plus one or more values. The colour group holds a Value and a Custom
 * number for each of five statuses: HighPriority, NewDictation, Pending, InProgress and
 * TranscriptionFinished. Every property reads or writes the document at its XPath through the base
 * helpers, so nothing is cached. GetApplyItems lists only the language and its group, so the
 * colour and sound properties are not in that set.
 */
using System;
using System.Xml;
using System.Collections;

namespace OptionManagement
{
    /// <summary>
    /// User-Objectの一般画面を表すクラス
    /// </summary>
    public class CfgUsGeneral : CfgElementBase
    {
        /// <summary>
        /// LanguageSelectionグループのXPATH
        /// </summary>
        private const String strLanguageSelectionGroupXPath = "/General/LanguageSelection/@group";
        /// <summary>
        /// LanguageSelectionロックのXPATH
        /// </summary>
        private const String strLanguageSelectionUserXPath = "/General/LanguageSelection/@fixed";
        /// <summary>
        /// 言語のXPATH
        /// </summary>
        private const String strLanguageSelectionLanguageXPath = "/General/LanguageSelection/Language";
        /// <summary>
        /// DictationColorグループのXPATH
        /// </summary>
        private const String strDictationColorGroupXPath = "/General/DictationColor/@group";
        /// <summary>
        /// DictationColorロックのXPATH
        /// </summary>
        private const String strDictationColorUserXPath = "/General/DictationColor/@fixed";
        /// <summary>
        /// HightPriorityのValue属性のXPATH
        /// </summary>
        private const String strHighPriorityValueXPath = "/General/DictationColor/HighPriority/Value";
        /// <summary>
        /// HightPriorityのCustom属性のXPATH
        /// </summary>
        private const String strHighPriorityCustomXPath = "/General/DictationColor/HighPriority/Custom";
        /// <summary>
        /// NewDictationのValue属性のXPATH
        /// </summary>
        private const String strNewDictationValueXPath = "/General/DictationColor/NewDictation/Value";
        /// <summary>
        /// NewDictationのCustom属性のXPATH
        /// </summary>
        private const String strNewDictationCustomXPath = "/General/DictationColor/NewDictation/Custom";
        /// <summary>
        /// PendingのValue属性のXPATH
        /// </summary>
        private const String strPendingValueXPath = "/General/DictationColor/Pending/Value";
        /// <summary>
        /// PendingのCustom属性のXPATH
        /// </summary>
        private const String strPendingCustomXPath = "/General/DictationColor/Pending/Custom";
        /// <summary>
        /// InProgressのValue属性のXPATH
        /// </summary>
        private const String strInProgressValueXPath = "/General/DictationColor/InProgress/Value";
        /// <summary>
        /// InProgressのCustom属性のXPATH
        /// </summary>
        private const String strInProgressCustomXPath = "/General/DictationColor/InProgress/Custom";
        /// <summary>
        /// TranscriptionFinishedのValue属性のXPATH
        /// </summary>
        private const String strTranscriptionFinishedValueXPath = "/General/DictationColor/TranscriptionFinished/Value";
        /// <summary>
        /// TranscriptionFinishedのCustom属性のXPATH
        /// </summary>
        private const String strTranscriptionFinishedCustomXPath = "/General/DictationColor/TranscriptionFinished/Custom";
        /// <summary>
        /// SystemSoundSettingグループのXPATH
        /// </summary>
        private const String strSystemSoundSettingGroupXPath = "/General/SystemSoundSetting/@group";
        /// <summary>
        /// SystemSoundSettingロックのXPATH
        /// </summary>
        private const String strSystemSoundSettingUserXPath = "/General/SystemSoundSetting/@fixed";
        /// <summary>
        /// システムサウンドのXPATH
        /// </summary>
        private const String strSystemSoundSettingSystemSoundXPath = "/General/SystemSoundSetting/SystemSound";
        /// <summary>
        /// ColorノードのTAG
        /// </summary>
        private const String strTagColor = "Color";
        /// <summary>
        /// LanguageSelectionグループを取得・設定
        /// </summary>
        public String strLanguageSelectionGroup
        {
            get
            {
                // Returns the group attribute text as stored; no parsing is done.
                return this.getValue(strLanguageSelectionGroupXPath);
            }
            set
            {
                this.setValue(strLanguageSelectionGroupXPath, value);
            }
        }
        /// <summary>
        /// LanguageSelectionロックを取得・設定
        /// </summary>
        public String strLanguageSelectionUser
        {
            get
            {
                return this.getValue(strLanguageSelectionUserXPath);
            }
            set
            {
                // Writes the fixed attribute of LanguageSelection, which this class calls the
                // lock.
                this.setValue(strLanguageSelectionUserXPath, value);
            }
        }
        /// <summary>
        /// 言語を取得・設定
        /// </summary>
        public String strLanguageSelectionLanguage
        {
            get
            {
                // The language is a string child element, not a number, so it is read with
                // getValue instead of getUintValue.
                return this.getValue(strLanguageSelectionLanguageXPath);
            }
            set
            {
                this.setValue(strLanguageSelectionLanguageXPath, value);
            }
        }
        /// <summary>
        /// DictationColorグループを取得・設定
        /// </summary>
        public String strDictationColorGroup
        {
            get
            {
                // The DictationColor group and fixed attributes cover all five status colours at
                // once; there is no group per status.
                return this.getValue(strDictationColorGroupXPath);
            }
            set
            {
                this.setValue(strDictationColorGroupXPath, value);
            }
        }
        /// <summary>
        /// DictationColorロックを取得・設定
        /// </summary>
        public String strDictationColorUser
        {
            get
            {
                // fixed attribute of DictationColor, kept as text.
                return this.getValue(strDictationColorUserXPath);
            }
            set
            {
                this.setValue(strDictationColorUserXPath, value);
            }
        }
        /// <summary>
        /// 高優先の値を取得・設定
        /// </summary>
        public uint uiDictationColorHighPriorityValue
        {
            get
            {
                // Each status has two numbers: Value, read here, and Custom, a separate child
                // element beside it.
                return this.getUintValue(strHighPriorityValueXPath);
            }
            set
            {
                // Written as decimal text, so 255 is stored as "255", and the matching getter
                // turns it back into 255.
                this.setValue(strHighPriorityValueXPath, value.ToString());
            }
        }
        /// <summary>
        /// 高優先のカスタム値を取得・設定
        /// </summary>
        public uint uiDictationColorHighPriorityCustom
        {
            get
            {
                // Custom number for HighPriority, read from its own child element independently of
                // Value.
                return this.getUintValue(strHighPriorityCustomXPath);
            }
            set
            {
                this.setValue(strHighPriorityCustomXPath, value.ToString());
            }
        }
        /// <summary>
        /// 新規値を取得・設定
        /// </summary>
        public uint uiDictationColorNewDictationValue
        {
            get
            {
                // NewDictation follows the same Value and Custom pair as HighPriority.
                return this.getUintValue(strNewDictationValueXPath);
            }
            set
            {
                this.setValue(strNewDictationValueXPath, value.ToString());
            }
        }
        /// <summary>
        /// 新規のカスタム値を取得・設定
        /// </summary>
        public uint uiDictationColorNewDictationCustom
        {
            get
            {
                // Custom number for NewDictation.
                return this.getUintValue(strNewDictationCustomXPath);
            }
            set
            {
                this.setValue(strNewDictationCustomXPath, value.ToString());
            }
        }
        /// <summary>
        /// 未処理値を取得・設定
        /// </summary>
        public uint uiDictationColorPendingValue
        {
            get
            {
                // Pending Value, same layout as the other statuses.
                return this.getUintValue(strPendingValueXPath);
            }
            set
            {
                this.setValue(strPendingValueXPath, value.ToString());
            }
        }
        /// <summary>
        /// 未処理のカスタム値を取得・設定
        /// </summary>
        public uint uiDictationColorPendingCustom
        {
            get
            {
                // Pending Custom number.
                return this.getUintValue(strPendingCustomXPath);
            }
            set
            {
                this.setValue(strPendingCustomXPath, value.ToString());
            }
        }
        /// <summary>
        /// 処理中値を取得・設定
        /// </summary>
        public uint uiDictationInColorProgressValue
        {
            get
            {
                // Reads InProgress/Value; callers must use the property name exactly as spelled
                // here.
                return this.getUintValue(strInProgressValueXPath);
            }
            set
            {
                this.setValue(strInProgressValueXPath, value.ToString());
            }
        }
        /// <summary>
        /// 処理中のカスタム値を取得・設定
        /// </summary>
        public uint uiDictationColorInProgressCustom
        {
            get
            {
                // InProgress Custom number.
                return this.getUintValue(strInProgressCustomXPath);
            }
            set
            {
                this.setValue(strInProgressCustomXPath, value.ToString());
            }
        }
        /// <summary>
        /// 完了値を取得・設定
        /// </summary>
        public uint uiDictationColorInTranscriptionFinishedValue
        {
            get
            {
                // Reads TranscriptionFinished/Value under the property name as spelled.
                return this.getUintValue(strTranscriptionFinishedValueXPath);
            }
            set
            {
                this.setValue(strTranscriptionFinishedValueXPath, value.ToString());
            }
        }
        /// <summary>
        /// 完了のカスタム値を取得・設定
        /// </summary>
        public uint uiDictationColorInTranscriptionFinishedCustom
        {
            get
            {
                // TranscriptionFinished Custom number.
                return this.getUintValue(strTranscriptionFinishedCustomXPath);
            }
            set
            {
                this.setValue(strTranscriptionFinishedCustomXPath, value.ToString());
            }
        }
        /// <summary>
        /// SystemSoundSettingグループを取得・設定
        /// </summary>
        public String strSystemSoundSettingGroup
        {
            get
            {
                // Group text for the system sound setting, returned as stored.
                return this.getValue(strSystemSoundSettingGroupXPath);
            }
            set
            {
                this.setValue(strSystemSoundSettingGroupXPath, value);
            }
        }
        /// <summary>
        /// SystemSoundSettingロックを取得・設定
        /// </summary>
        public String strSystemSoundSettingUser
        {
            get
            {
                // fixed attribute of SystemSoundSetting.
                return this.getValue(strSystemSoundSettingUserXPath);
            }
            set
            {
                this.setValue(strSystemSoundSettingUserXPath, value);
            }
        }
        /// <summary>
        /// システムサウンドを取得・設定
        /// </summary>
        public uint uiSystemSound
        {
            get
            {
                // The system sound is a single number with no Custom partner, unlike the colour
                // entries.
                return this.getUintValue(strSystemSoundSettingSystemSoundXPath);
            }
            set
            {
                // Stored as decimal text and read back through getUintValue.
                this.setValue(strSystemSoundSettingSystemSoundXPath, value.ToString());
            }
        }
        /// <summary>
        /// CfgUsGeneralクラスのコンストラクタ
        /// </summary>
        /// <param name="xmlDoc">XMLドキュメント</param>
        public CfgUsGeneral(XmlDocument xmlDoc) : base(xmlDoc) { }
        /// <summary>
        /// 同期対象項目取得処理
        /// </summary>
        /// <returns>変更対象項目</returns>
        protected override Hashtable GetApplyItems()
        {
            Hashtable hashtable = new Hashtable();
            // Keys are property names of this class written as strings, so renaming either
            // property means updating its key here.
            hashtable.Add("strLanguageSelectionLanguage", "cboLanguage");
            hashtable.Add("strLanguageSelectionGroup", "chkLanguageSelectionLock");
            // Only two entries; adding a colour or sound property to the set means adding a new
            // key, and Hashtable.Add throws on a key already present.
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
            // Passes both arguments to the base merge with no extra step.
            return base.ApplyMerge(oSrc, masterKey);
        }
    }
}
