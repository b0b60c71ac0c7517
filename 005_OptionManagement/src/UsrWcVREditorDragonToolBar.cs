using System.Xml;
using OptionXML;

namespace OptionManagement
{
    /// <summary>
    /// This class provides the function to access individual settings of Dragon toolbar
    /// </summary>
    public class UsrWcVREditorDragonToolBar : XmlRefData
    {
        /// <summary>
        /// The XPath of the element about the enabled state in the user settings.
        /// </summary>
        private const string strEnabledXPath = "@enabled";

        /// <summary>
        /// The XPath of the attribute to specify the X position of this toolbar in the user settings.
        /// </summary>
        private const string strPositionXXPath = "position/@x";

        /// <summary>
        /// The XPath of the attribute to specify the Y position of this toolbar in the user settings.
        /// </summary>
        private const string strPositionYXPath = "position/@y";

        /// <summary>
        /// The XPath of the element about the correction dialog in the user settings.
        /// </summary>
        private const string strCorrectionDialogXPath = "items/correction_dialog/@enabled";

        /// <summary>
        /// The XPath of the element about the correction dialog order in the user settings.
        /// </summary>
        private const string strCorrectionDialogOrderXPath = "items/correction_dialog/@order";

        /// <summary>
        /// The XPath of the element about Spell Dialog in the user settings.
        /// </summary>
        private const string strSpellDialogXPath = "items/spell_dialog/@enabled";

        /// <summary>
        /// The XPath of the element about Spell Dialog order in the user settings.
        /// </summary>
        private const string strSpellDialogOrderXPath = "items/spell_dialog/@order";

        /// <summary>
        /// The XPath of the element about Train Word in the user settings.
        /// </summary>
        private const string strTrainWordXPath = "items/train_word/@enabled";

        /// <summary>
        /// The XPath of the element about Train Word order in the user settings.
        /// </summary>
        private const string strTrainWordXOrderPath = "items/train_word/@order";

        /// <summary>
        /// The XPath of the element about Add New Word in the user settings.
        /// </summary>
        private const string strAddNewWordXPath = "items/add_new_word/@enabled";

        /// <summary>
        /// The XPath of the element about Add New Word order in the user settings.
        /// </summary>
        private const string strAddNewWordOrderXPath = "items/add_new_word/@order";

        /// <summary>
        /// The XPath of the element about Audio Wizard in the user settings.
        /// </summary>
        private const string strAudioWizardXPath = "items/audio_wizard/@enabled";

        /// <summary>
        /// The XPath of the element about Audio Wizard order in the user settings.
        /// </summary>
        private const string strAudioWizardOrderXPath = "items/audio_wizard/@order";

        /// <summary>
        /// The XPath of the element about Create New Command in the user settings.
        /// </summary>
        private const string strCreateNewCommandXPath = "items/create_new_command/@enabled";

        /// <summary>
        /// The XPath of the element about Create New Command order in the user settings.
        /// </summary>
        private const string strCreateNewCommandOrderXPath = "items/create_new_command/@order";

        /// <summary>
        /// Control the enabled state of this toolbar.
        /// </summary>
        public uint uiEnabled
        {
            get { return getUintValue(strEnabledXPath); }
            set { setValue(strEnabledXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the X position of this toolbar.
        /// </summary>
        public uint uiPositionX
        {
            get { return getUintValue(strPositionXXPath); }
            set { setValue(strPositionXXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Y position of this toolbar.
        /// </summary>
        public uint uiPositionY
        {
            get { return getUintValue(strPositionYXPath); }
            set { setValue(strPositionYXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Correction Dialog button.
        /// </summary>
        public uint uiCorrectionDialog
        {
            get { return getUintValue(strCorrectionDialogXPath); }
            set { setValue(strCorrectionDialogXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Correction Dialog button order.
        /// </summary>
        public uint uiCorrectionDialogOrder
        {
            get { return getUintValue(strCorrectionDialogOrderXPath); }
            set { setValue(strCorrectionDialogOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Spell Dialog button.
        /// </summary>
        public uint uiSpellDialog
        {
            get { return getUintValue(strSpellDialogXPath); }
            set { setValue(strSpellDialogXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Spell Dialog button order.
        /// </summary>
        public uint uiSpellDialogOrder
        {
            get { return getUintValue(strSpellDialogOrderXPath); }
            set { setValue(strSpellDialogOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Train Word button.
        /// </summary>
        public uint uiTrainWord
        {
            get { return getUintValue(strTrainWordXPath); }
            set { setValue(strTrainWordXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Train Word button order.
        /// </summary>
        public uint uiTrainWordOrder
        {
            get { return getUintValue(strTrainWordXOrderPath); }
            set { setValue(strTrainWordXOrderPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Add New Word button.
        /// </summary>
        public uint uiAddNewWord
        {
            get { return getUintValue(strAddNewWordXPath); }
            set { setValue(strAddNewWordXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Add New Word button order.
        /// </summary>
        public uint uiAddNewWordOrder
        {
            get { return getUintValue(strAddNewWordOrderXPath); }
            set { setValue(strAddNewWordOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Audio Wizard button.
        /// </summary>
        public uint uiAudioWizard
        {
            get { return getUintValue(strAudioWizardXPath); }
            set { setValue(strAudioWizardXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Audio Wizard button order.
        /// </summary>
        public uint uiAudioWizardOrder
        {
            get { return getUintValue(strAudioWizardOrderXPath); }
            set { setValue(strAudioWizardOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Control the enabled state of Create New Command button.
        /// </summary>
        public uint uiCreateNewCommand
        {
            get { return getUintValue(strCreateNewCommandXPath); }
            set { setValue(strCreateNewCommandXPath, value.ToString()); }
        }

        /// <summary>
        /// Represent the Create New Command button order.
        /// </summary>
        public uint uiCreateNewCommandOrder {
            get { return getUintValue(strCreateNewCommandOrderXPath); }
            set { setValue(strCreateNewCommandOrderXPath, value.ToString()); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xmlNode">XmlNode</param>
        public UsrWcVREditorDragonToolBar(XmlNode xmlNode)
            : base(xmlNode)
        {
            return;
        }   // end of public UsrWcVREditorDragonToolBar(System.Xml.XmlNode xmlNode) : base(xmlNode)
    }
}
