/*
 * Reads and writes the viewable-option settings of one module in a ViewableOptions document: group
 * and fixed attributes plus four uint flags for folder design, workflow, email/FTP and workgroup.
 * The module is chosen once in the constructor. SetSelectedModuleXPath then builds every XPath for
 * either the DictationModule or the TranscriptionModule subtree. All properties use those stored
 * paths through the inherited getValue, getUintValue and setValue. Because selectedModule is
 * readonly, an instance stays bound to one subtree for its whole life.
 */
namespace OptionManagement
{
	using System;
	using System.Collections;
	using System.Xml;

	public class CfgMnViewableOptions : CfgElementBase
	{
        #region Define String
        private const string cstrDictationModuleXPath = "DictationModule";
        private const string cstrTranscriptionModuleXPath = "TranscriptionModule";
        #endregion

	    #region Filed
	    /// <summary>
	    /// Set only in the constructor and read back through uiSelectedModule.
	    /// </summary>
	    protected readonly uint selectedModule;

	    #region Grant
		/// <summary>
		/// Filled by SetSelectedModuleXPath; null until that runs.
		/// </summary>
		private string strViewableOptionsGroupXPath;
		private string strViewableOptionsUserXPath;

		private string strViewableOptionsFolderDesignXPath;
		private string strViewableOptionsWorkflowXPath;
		private string strViewableOptionsEmailFTPXPath;
		private string strViewableOptionsWorkgroupXPath;

        public uint uiSelectedModule
        {
            get { return selectedModule; }
        }

	    public string strViewableOptionsGroup
	    {
            get { return getValue(strViewableOptionsGroupXPath); }
            set { setValue(strViewableOptionsGroupXPath, value); }
        }

        public string strViewableOptionsUser
        {
            get { return getValue(strViewableOptionsUserXPath); }
            set { setValue(strViewableOptionsUserXPath, value); }
        }

	    public uint uiViewableOptionsFolderDesign
	    {
            get { return getUintValue(strViewableOptionsFolderDesignXPath); }
            set { setValue(strViewableOptionsFolderDesignXPath, value.ToString()); }
	    }

	    public uint uiViewableOptionsWorkflow
	    {
            get { return getUintValue(strViewableOptionsWorkflowXPath); }
            set { setValue(strViewableOptionsWorkflowXPath, value.ToString()); }
	    }

	    public uint uiViewableOptionsEmailFTP
	    {
            get { return getUintValue(strViewableOptionsEmailFTPXPath); }
            set { setValue(strViewableOptionsEmailFTPXPath, value.ToString()); }
	    }

	    public uint uiViewableOptionsWorkgroup
	    {
            get { return getUintValue(strViewableOptionsWorkgroupXPath); }
            set { setValue(strViewableOptionsWorkgroupXPath, value.ToString()); }
	    }
	    #endregion
	    #endregion


        /// <summary>
        ///     Set Moudule XPath by a selectedModule.
        /// </summary>
        private void SetSelectedModuleXPath()
        {
            // Any value other than ModuleType.typeDM picks TranscriptionModule. With typeDM this
            // path becomes "/ViewableOptions/DictationModule/@group"; with any other value it
            // becomes "/ViewableOptions/TranscriptionModule/@group".
            strViewableOptionsGroupXPath      = string.Format("/ViewableOptions/{0}/@group",    uiSelectedModule == (uint) ModuleType.typeDM ? cstrDictationModuleXPath : cstrTranscriptionModuleXPath);
            strViewableOptionsUserXPath       = string.Format("/ViewableOptions/{0}/@fixed",    uiSelectedModule == (uint) ModuleType.typeDM ? cstrDictationModuleXPath : cstrTranscriptionModuleXPath);
            strViewableOptionsFolderDesignXPath = string.Format("/ViewableOptions/{0}/FolderDesign", uiSelectedModule == (uint) ModuleType.typeDM ? cstrDictationModuleXPath : cstrTranscriptionModuleXPath);
            strViewableOptionsWorkflowXPath   = string.Format("/ViewableOptions/{0}/Workflow",       uiSelectedModule == (uint) ModuleType.typeDM ? cstrDictationModuleXPath : cstrTranscriptionModuleXPath);
            strViewableOptionsEmailFTPXPath   = string.Format("/ViewableOptions/{0}/EmailFTP",       uiSelectedModule == (uint) ModuleType.typeDM ? cstrDictationModuleXPath : cstrTranscriptionModuleXPath);
            strViewableOptionsWorkgroupXPath  = string.Format("/ViewableOptions/{0}/Workgroup",      uiSelectedModule == (uint) ModuleType.typeDM ? cstrDictationModuleXPath : cstrTranscriptionModuleXPath);
        }

        /// <summary>
        ///     Constructor of CfgMnViewableOptions
        /// <param name="xmlDoc">此オプションデータを扱う XmlDocument.</param>
        /// </summary>
        public CfgMnViewableOptions(XmlDocument xmlDoc, uint selectModule)
            : base(xmlDoc)
        {
            // selectedModule must be set before SetSelectedModuleXPath runs, because that method
            // reads uiSelectedModule. In the reverse order the paths would be built from the
            // field's default of 0.
            selectedModule = selectModule;
            SetSelectedModuleXPath();
        }

        #region Protected Method
        /// <summary>
        /// 適用アイテム一覧作成をオーバーライドをします。
        /// </summary>
        /// <returns>動作一覧</returns>
        protected override Hashtable GetApplyItems()
        {
            // Only the four uint flags are listed; the group and fixed attributes are not among
            // the returned items.
            Hashtable items = new Hashtable();
            items.Add("uiViewableOptionsFolderDesign", "chkFolderDesign");
            items.Add("uiViewableOptionsWorkflow", "chkWorkflow");
            items.Add("uiViewableOptionsEmailFTP", "chkEmailFTP");
            items.Add("uiViewableOptionsWorkgroup", "chkWorkgroup");
            return items;
        }
        #endregion

        #region Public Method
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {
            // Adds nothing to the base merge and only forwards both arguments.
            return base.ApplyMerge(oSrc, masterKey);
        }
        #endregion

    }
}
