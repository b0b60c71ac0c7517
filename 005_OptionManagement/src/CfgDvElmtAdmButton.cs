/*
 * Reads the New, Stop, Rec and Play numbers for function buttons F1 to F3 from the element XML
 * into CfgDvFunctionButton objects. Each property call builds a new object from the current XML,
 * and this class has no path that writes those objects back.
 */
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// Device element of the function buttons F1-F3 (administrator settings)
    /// </summary>
    public class CfgDvElmtAdmButton : CfgDvElement
    {
        /// <summary>
        /// Filled with the button first and the field second. For example, F2 and "Rec" give
        /// "/Element/FunctionButton/F2/Rec", because string.Format writes an enum value as its
        /// member name.
        /// </summary>
        private const string strButtonXPath = "/Element/FunctionButton/{0}/{1}";

        public CfgDvFunctionButton clsFncBtnF1
        {
            get { return GetButton(CfgDvFunctionButton.FuncBtn.F1); }
        }
        public CfgDvFunctionButton clsFncBtnF2
        {
            get { return GetButton(CfgDvFunctionButton.FuncBtn.F2); }
        }
        public CfgDvFunctionButton clsFncBtnF3
        {
            get { return GetButton(CfgDvFunctionButton.FuncBtn.F3); }
        }

        public CfgDvElmtAdmButton(XmlDocument xmlDoc)
            : base(xmlDoc)
        {
        }

        private CfgDvFunctionButton GetButton(CfgDvFunctionButton.FuncBtn emButton)
        {
            CfgDvFunctionButton button = new CfgDvFunctionButton(emButton);
            button.uiNew = getUintValue(string.Format(strButtonXPath, emButton, "New"));
            button.uiStop = getUintValue(string.Format(strButtonXPath, emButton, "Stop"));
            button.uiRec = getUintValue(string.Format(strButtonXPath, emButton, "Rec"));
            button.uiPlay = getUintValue(string.Format(strButtonXPath, emButton, "Play"));
            return button;
        }
    }
}
