/*
 * Reads the four voice recognition option groups (general, real-time, text correction, templates)
 * from the option manager. It shows them in one input form as yes/no choices and folder text
 * boxes. On OK it writes all four groups back, saves them and reloads the shared option data. If
 * any group fails to load, or the dialog is cancelled, nothing is written.
 */
using System.Windows.Forms;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Voice recognition > Settings: the VR options of the profile (general, real-time, text correction, document templates).
	/// </summary>
	public partial class ToolsEventOperation
	{
		/// <summary>
		/// Shows the VR options; OK keeps them in the profile and the option data are read again.
		/// </summary>
		public void VROptions()
		{
			OptionManager manager = UtilDataManager.GetInstance().OptionManager;
			CfgWfVRGeneral general;
			CfgWfVRRealTime realTime;
			CfgWfVRTextCorrection textCorrection;
			CfgWfVRTemplate template;
			// The || chain stops at the first failed read, so later groups are not read and no
			// form is shown.
			if (manager.GetCfgWfVRGeneral(out general) != Return.retSuccess || manager.GetCfgWfVRRealTime(out realTime) != Return.retSuccess
				|| manager.GetCfgWfVRTextCorrection(out textCorrection) != Return.retSuccess || manager.GetCfgWfVRTemplate(out template) != Return.retSuccess)
			{
				return;
			}
			using (InputForm form = new InputForm("Voice recognition settings"))
			{
				ComboBox enable = AddYesNo(form, "Enable voice recognition", general.uiEnableVR);
				ComboBox adaptation = AddYesNo(form, "Do adaptation", general.uiDoAdaptation);
				TextBox folder = form.AddText("Real-time destination folder", realTime.strDestinationFolder, false);
				ComboBox jobData = AddYesNo(form, "Prompt for job data", realTime.uiPromptJobData);
				ComboBox highlight = AddYesNo(form, "Highlight words", textCorrection.uiEnableHightlight);
				ComboBox prompt = AddYesNo(form, "Prompt for correction", textCorrection.uiPromptDialog);
				ComboBox export = AddYesNo(form, "Export document", textCorrection.uiExport);
				TextBox exportFolder = form.AddText("Export folder", textCorrection.strExportFolder, false);
				ComboBox replace = AddYesNo(form, "Replace fields automatically", textCorrection.uiFieldAutoReplace);
				ComboBox useTemplate = AddYesNo(form, "Use document templates", template.uiEnabled);
				// Cancel leaves before any Set call, so the profile stays unchanged; the using
				// block still disposes the form.
				if (form.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK)
				{
					return;
				}
				// Each combo item is a boxed YesOrNo, so each flag is stored as the numeric value
				// of the chosen member.
				general.uiEnableVR = (uint)(YesOrNo)enable.SelectedItem;
				general.uiDoAdaptation = (uint)(YesOrNo)adaptation.SelectedItem;
				realTime.strDestinationFolder = folder.Text;
				realTime.uiPromptJobData = (uint)(YesOrNo)jobData.SelectedItem;
				textCorrection.uiEnableHightlight = (uint)(YesOrNo)highlight.SelectedItem;
				textCorrection.uiPromptDialog = (uint)(YesOrNo)prompt.SelectedItem;
				textCorrection.uiExport = (uint)(YesOrNo)export.SelectedItem;
				textCorrection.strExportFolder = exportFolder.Text;
				textCorrection.uiFieldAutoReplace = (uint)(YesOrNo)replace.SelectedItem;
				template.uiEnabled = (uint)(YesOrNo)useTemplate.SelectedItem;
			}
			// The four Set calls run after the form is disposed, Save follows them all, and
			// UpdateData comes last so the rest of the program reads the saved values.
			manager.SetCfgWfVRGeneral(general);
			manager.SetCfgWfVRRealTime(realTime);
			manager.SetCfgWfVRTextCorrection(textCorrection);
			manager.SetCfgWfVRTemplate(template);
			manager.Save();
			UtilDataManager.UpdateData();
		}

		/// <summary>
		/// Any nonzero stored value preselects Yes (for example 2 shows Yes); the list offers No
		/// first, then Yes.
		/// </summary>
		private static ComboBox AddYesNo(InputForm form, string label, uint value)
		{
			return form.AddChoice(label, new object[] { YesOrNo.No, YesOrNo.Yes }, (value != 0) ? YesOrNo.Yes : YesOrNo.No);
		}
	}
}
