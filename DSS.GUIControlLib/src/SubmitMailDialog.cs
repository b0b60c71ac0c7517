/*
 * A modal dialog that edits the given SendMailParams in place. The constructor fills the To, Cc,
 * Subject and body boxes from the mail, and OK writes them back. Recipients are shown by ToText as
 * "name(address)" entries joined by semicolons, and ToolsEventOperation.AddAddresses parses them
 * back, so the two formats must stay matched.
 */
using System.Drawing;
using System.Windows.Forms;
using SOLLATRA.Mail;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Submit via e-mail: recipients, subject and text of the mail that carries the selected dictations.
	/// OK puts what was entered into the mail.
	/// </summary>
	public class SubmitMailDialog : Form
	{
		private readonly SendMailParams mail;
		private readonly TextBox toBox, ccBox, subjectBox, bodyBox;

		public SubmitMailDialog(SendMailParams mail)
		{
			this.mail = mail;
			Text = "Submit via E-mail";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 300);
			toBox = AddField("To:", 12, ToText(mail.to));
			ccBox = AddField("Cc:", 40, ToText(mail.cc));
			subjectBox = AddField("Subject:", 68, mail.subject);
			bodyBox = new TextBox();
			bodyBox.Multiline = true;
			bodyBox.ScrollBars = ScrollBars.Vertical;
			bodyBox.SetBounds(12, 98, 396, 150);
			bodyBox.Text = mail.text;
			Controls.Add(bodyBox);
			Button ok = new Button();
			ok.Text = "OK";
			ok.SetBounds(252, 262, 75, 25);
			ok.Click += delegate
			{
				// Clearing first makes the boxes replace the lists, so addresses deleted in a box
				// are dropped rather than kept.
				this.mail.to.Clear();
				this.mail.cc.Clear();
				ToolsEventOperation.AddAddresses(this.mail.to, toBox.Text);
				ToolsEventOperation.AddAddresses(this.mail.cc, ccBox.Text);
				this.mail.subject = subjectBox.Text;
				this.mail.text = bodyBox.Text;
				// With no To address, DialogResult stays None and the dialog stays open, but the
				// mail has already been rewritten.
				DialogResult = (this.mail.to.Count > 0) ? DialogResult.OK : DialogResult.None;
			};
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(333, 262, 75, 25);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private TextBox AddField(string label, int top, string text)
		{
			Label caption = new Label();
			caption.Text = label;
			// The caption sits 3 px lower than its box so the text lines up.
			caption.SetBounds(12, top + 3, 60, 20);
			TextBox box = new TextBox();
			box.SetBounds(76, top, 332, 20);
			box.Text = text;
			Controls.Add(caption);
			Controls.Add(box);
			return box;
		}

		private static string ToText(MailAddresses addresses)
		{
			string text = string.Empty;
			foreach (MailAddress address in addresses)
			{
				// An address with name "A" and address "a@x", followed by a bare "b@x", gives
				// "A(a@x);b@x".
				text += (text.Length > 0 ? ";" : string.Empty)
					+ (string.IsNullOrEmpty(address.Name) ? address.Address : address.Name + "(" + address.Address + ")");
			}
			return text;
		}
	}
}
