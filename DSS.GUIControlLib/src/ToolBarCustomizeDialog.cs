using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// View > Toolbar customize: the buttons of the four toolbars (standard, edit, e-mail/FTP, voice recognition), each
	/// shown when checked. OK writes the checks into the ui* flags of the toolbar settings (their order stays).
	/// </summary>
	public class ToolBarCustomizeDialog : Form
	{
		/// <summary>
		/// Flags of a toolbar setting that are no button of the Dictation Module's toolbars.
		/// </summary>
		private static readonly string[] notButtons = { "uiEnabled", "uiPositionX", "uiPositionY", "uiStartTranscription", "uiStartAudioCapture", "uiFootSwitchSettings" };

		private readonly List<CheckedListBox> buttonLists = new List<CheckedListBox>();
		private readonly List<object> toolBars = new List<object>();

		public ToolBarCustomizeDialog(UsrWcMainWindow window)
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Toolbar customize";
			ClientSize = new Size(300, 360);
			TabControl tabs = new TabControl();
			tabs.SetBounds(10, 10, 280, 300);
			AddToolBar(tabs, "Standard", window.clsTbStandard);
			AddToolBar(tabs, "Edit", window.clsTbEdit);
			AddToolBar(tabs, "E-mail/FTP", window.clsTbEmailFtp);
			AddToolBar(tabs, "Voice recognition", window.clsTbVoice);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(134, 322, 75, 26);
			ok.Click += new EventHandler(ok_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(215, 322, 75, 26);
			Controls.Add(tabs);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>
		/// The button flags of a toolbar setting (uint ui* properties, the *Order ones aside).
		/// </summary>
		private static List<PropertyInfo> GetButtonFlags(object toolBar)
		{
			List<PropertyInfo> flags = new List<PropertyInfo>();
			foreach (PropertyInfo property in toolBar.GetType().GetProperties())
			{
				if (property.PropertyType == typeof(uint) && property.Name.StartsWith("ui") && !property.Name.EndsWith("Order")
					&& Array.IndexOf(notButtons, property.Name) < 0)
				{
					flags.Add(property);
				}
			}
			return flags;
		}

		private void AddToolBar(TabControl tabs, string title, object toolBar)
		{
			CheckedListBox list = new CheckedListBox();
			list.Dock = DockStyle.Fill;
			list.CheckOnClick = true;
			foreach (PropertyInfo flag in GetButtonFlags(toolBar))
			{
				list.Items.Add(flag.Name.Substring(2), (uint)flag.GetValue(toolBar, null) != 0);
			}
			TabPage page = new TabPage(title);
			page.Controls.Add(list);
			tabs.TabPages.Add(page);
			buttonLists.Add(list);
			toolBars.Add(toolBar);
		}

		private void ok_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < toolBars.Count; i++)
			{
				List<PropertyInfo> flags = GetButtonFlags(toolBars[i]);
				for (int j = 0; j < flags.Count; j++)
				{
					flags[j].SetValue(toolBars[i], buttonLists[i].GetItemChecked(j) ? 1u : 0u, null);
				}
			}
		}
	}
}
