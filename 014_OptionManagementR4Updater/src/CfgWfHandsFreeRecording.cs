/*
 * Binds the foot-pedal settings under /HandsFreeRecording/FootPedalSetting to properties and
 * supplies the table that CfgElementBase uses during merging. The group and fixed attributes are
 * plain strings, and the pedal values are unsigned numbers read through getUintValue.
 * GetApplyItems replaces the base table with a map from property names to string keys, and
 * ApplyMerge passes the work to the base class.
 */
using System.Collections;
using System.Xml;

namespace OptionManagementR4Updater
{
	/// <summary>
	/// A class that represents the setting for the "HandsFreeRecording" element of "CfgWidfus.xml" 
	/// </summary>
	public class CfgWfHandsFreeRecording : CfgElementBase
    {
        // XPath for the element
        private const string strFootPedalSettingXPath = "/HandsFreeRecording/FootPedalSetting";
        private const string strFootPedalSettingGroupXPath = "/HandsFreeRecording/FootPedalSetting/@group";
        /// <summary>
        /// The User property maps to the fixed attribute, not to a user attribute.
        /// </summary>
        private const string strFootPedalSettingUserXPath = "/HandsFreeRecording/FootPedalSetting/@fixed";
        private const string strPedalOperationXPath = "/HandsFreeRecording/FootPedalSetting/PedalOperation";
        private const string strREWPedalXPath = "/HandsFreeRecording/FootPedalSetting/REWPedal";
        private const string strLISTENPedalXPath = "/HandsFreeRecording/FootPedalSetting/LISTENPedal";
        private const string strFFPedalXPath = "/HandsFreeRecording/FootPedalSetting/FFPedal";
        private const string strModelXPath = "/HandsFreeRecording/FootPedalSetting/Model";

        // strFootPedalSettingGroupXPath
        public string strFootPedalSettingGroup
        {
            get { return getValue(strFootPedalSettingGroupXPath); }
            set { setValue(strFootPedalSettingGroupXPath, value); }
        }

        // strFootPedalSettingUserXPath
        public string strFootPedalSettingUser
        {
            get { return getValue(strFootPedalSettingUserXPath); }
            set { setValue(strFootPedalSettingUserXPath, value); }
        }

        // strPedalOperationXPath
        public uint uiPedalOperation
        {
            get { return getUintValue(strPedalOperationXPath); }
            set { setValue(strPedalOperationXPath, value.ToString()); }
        }

        // strREWPedalXPath
        public uint uiREWPedal
        {
            get { return getUintValue(strREWPedalXPath); }
            set { setValue(strREWPedalXPath, value.ToString()); }
        }

        // strLISTENPedalXPath
        public uint uiLISTENPedal
        {
            get { return getUintValue(strLISTENPedalXPath); }
            set { setValue(strLISTENPedalXPath, value.ToString()); }
        }

        // strFFPedalXPath
        public uint uiFFPedal
        {
            get { return getUintValue(strFFPedalXPath); }
            set { setValue(strFFPedalXPath, value.ToString()); }
        }

        // strModelXPath
        public uint uiModel
        {
            get { return getUintValue(strModelXPath); }
            set { setValue(strModelXPath, value.ToString()); }
        }
        
        /// <summary>コンストラクタ。親に対し、宣言したXMLのドキュメントを設定する。</summary>
        /// <param name="xmlDoc"></param>
        public CfgWfHandsFreeRecording(XmlDocument xmlDoc) : base(xmlDoc)
        {

        }

        /// <summary>
        /// 親クラスv6.0.0時点で定義している適用積み残し管理テーブルの作成処理を、
        /// この時点の積み残し管理テーブルに加えたいItemで上書きする。
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetApplyItems()
        {
            // A new table is built without consulting the base, so only these six property names
            // are listed and strFootPedalSettingUser is absent. Each key is the exact name of a
            // property declared here. Hashtable.Add throws ArgumentException on a duplicate key,
            // so each name can appear only once.
            Hashtable applyitems = new Hashtable();
            applyitems.Add("strFootPedalSettingGroup", "chkFootPedalSettingLock");
            applyitems.Add("uiPedalOperation", "grpFootPedalSetting");
            applyitems.Add("uiREWPedal", "cboREWPedal");
            applyitems.Add("uiLISTENPedal", "cboLISTENPedal");
            applyitems.Add("uiFFPedal", "cboFFPedal");
            applyitems.Add("uiModel", "panel1");
            return applyitems;
        }

        /// <summary>
        /// 親クラスのマージ処理を呼び出す。
        /// </summary>
        /// <param name="oSrc"></param>
        /// <param name="masterKey"></param>
        /// <returns></returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // The merge is delegated unchanged; the only difference from the base behaviour comes
            // from the table returned above.
            return base.ApplyMerge(oSrc, masterKey);
        }
        
    }
}
