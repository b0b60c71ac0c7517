/*
 * Reads and writes application status values under the ApplicationStatus root of the XmlDocument
 * handed to the XmlData base in the constructor. Each property maps to one fixed XPath and goes
 * through the base helpers getValue, getUintValue and setValue. Nothing is cached here, so every
 * read reflects the document as it is now. The two uint setters first make sure their element
 * exists, appending it under ApplicationStatus with text 0 when getXmlNode finds nothing, and only
 * then write the real value.
 */
using System;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// アプリケーション状態設定クラス定義
    /// </summary>
    public class CfgApplicationStatus : XmlData
    {
        /// <summary>
        /// アプリケーションのバージョン用XPATH
        /// </summary>
        private const string strModuleVersionXPath = "/ApplicationStatus/ModuleVersion";

        /// <summary>
        /// アプリケーションの最終起動日時用XPATH
        /// </summary>
        private const string strLastStartedDateTimeXPath = "/ApplicationStatus/LastStartedDateTime";

        /// <summary>
        /// アプリケーションのパッチバージョン用XPATH
        /// </summary>
        private const string strPatchVersionXPath = "/ApplicationStatus/PatchVersion";

        /// <summary>
        /// Startup Wizard Key (OnceUpdated, ScopeSetting ...)
        /// </summary>
        private const string strStartupWizardXPath = "/ApplicationStatus/StartupWizard";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlDoc">XmlDocument の参照。</param>
        public CfgApplicationStatus(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }

        /// <summary>
        /// アプリケーションのバージョンを設定/取得します。
        /// </summary>
        public string strModuleVersion
        {
            get
            {
                return getValue(strModuleVersionXPath);
            }

            set
            {
                setValue(strModuleVersionXPath, value);
            }
        }

        /// <summary>
        /// アプリケーションの最終起動日時を設定します。
        /// </summary>
        public DateTime dtLastStartedDateTime  
        {
              // Write-only: there is no getter, so the stored start time can only be read back
              // from the XML document itself.
              set  
              {
                  // The DateTime is turned into text by DateTimeString.GetString before storing,
                  // so its format in the file is whatever that helper produces.
                  string strDateTime = DateTimeString.GetString(value);  
                  setValue(strLastStartedDateTimeXPath, strDateTime);
              }  
        }

        /// <summary>
        /// アプリケーションのパッチバージョンを設定/取得します。
        /// </summary>
        public uint uiPatchVersion
        {
            get
            {
                return getUintValue(strPatchVersionXPath);
            }

            set
            {
                XmlNode patchVersion = getXmlNode(strPatchVersionXPath);
                // When the document has no PatchVersion element, one with text 0 is appended under
                // ApplicationStatus so that setValue below has a node to write to.
                if(patchVersion == null)
                {
                    XmlNode appStatus = XML.SelectSingleNode("ApplicationStatus");
                    XmlElement ele = XML.CreateElement("PatchVersion") as XmlElement;
                    ele.InnerText = "0";
                    appStatus.AppendChild(ele);
                }

                // Written as decimal text, e.g. 3 becomes "3", replacing the placeholder 0.
                setValue(strPatchVersionXPath, value.ToString());
            }
        }

        /// <summary>
        /// Startup Wizard 用.
        /// </summary>
        public uint uiStartupWizard
        {
            get
            {
                return getUintValue(strStartupWizardXPath);
            }

            set
            {
                XmlNode suw = getXmlNode(strStartupWizardXPath);
                // Same create-then-write order as uiPatchVersion: a missing StartupWizard element
                // is added with text 0 before the value is stored.
                if(suw == null)
                {
                    XmlNode appStatus = XML.SelectSingleNode("ApplicationStatus");
                    XmlElement ele = XML.CreateElement("StartupWizard") as XmlElement;
                    ele.InnerText = "0";
                    appStatus.AppendChild(ele);
                }

                setValue(strStartupWizardXPath, value.ToString());
            }
        }
    }
}
