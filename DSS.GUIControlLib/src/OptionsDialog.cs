/*
 * Edits the e-mail and FTP profiles held by an IOptionManager on two tab pages, both built by one
 * generic CreatePage. Each page is driven by a list of Field entries, whose read and write
 * delegates tie one text box to one profile member. Delegates that read, create, remove and save
 * profiles through the option manager drive the rest of the page. New and Delete reach the option
 * manager at once and reload the list. Field edits reach a profile only when Apply writes every
 * box into it and saves it, and Close writes nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Tools > Options: the e-mail and FTP profiles that Submit via e-mail / FTP and Send and receive use.
	/// Each page lists the profiles; New adds one, Delete removes the selected one, Apply keeps the fields of the selected one.
	/// </summary>
	public class OptionsDialog : Form
	{
		/// <summary>
		/// One field of a profile: caption, read and write.
		/// </summary>
		private class Field
		{
			public string Caption;
			/// <summary>
			/// Read turns a profile member into box text, and Write parses box text back into it.
			/// Both cast the profile object to their page's profile type.
			/// </summary>
			public Func<object, string> Read;
			public Action<object, string> Write;
		}

		/// <summary>
		/// Every page delegate below reads or stores its profiles through this option manager.
		/// </summary>
		private readonly IOptionManager options;

		public OptionsDialog(IOptionManager options)
		{
			this.options = options;
			Text = "Options";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(560, 420);
			TabControl tabs = new TabControl();
			tabs.SetBounds(8, 8, 544, 370);
			// A page's field list, reader, creator, remover and saver must all use the same
			// profile type, because each one casts the object it is given.
			tabs.TabPages.Add(CreatePage("E-mail", EmailFields(), ReadEmailProfiles, CreateEmailProfile, RemoveEmailProfile, SaveEmailProfile));
			tabs.TabPages.Add(CreatePage("FTP", FtpFields(), ReadFtpProfiles, CreateFtpProfile, RemoveFtpProfile, SaveFtpProfile));
			Controls.Add(tabs);
			Button close = new Button();
			close.Text = "Close";
			// Close only ends the dialog. Because it is also the accept button, Enter does the
			// same.
			close.DialogResult = DialogResult.OK;
			close.SetBounds(477, 388, 75, 25);
			Controls.Add(close);
			AcceptButton = close;
		}

		private static Field NewField(string caption, Func<object, string> read, Action<object, string> write)
		{
			Field field = new Field();
			field.Caption = caption;
			field.Read = read;
			field.Write = write;
			return field;
		}

		/// <summary>
		/// Text that is not an unsigned whole number, such as "abc", "-1" or an empty box, becomes
		/// 0. "25" becomes 25.
		/// </summary>
		private static uint ToUint(string text)
		{
			uint value;
			return uint.TryParse(text, out value) ? value : 0;
		}

		private static List<Field> EmailFields()
		{
			List<Field> fields = new List<Field>();
			// The profile name must stay first, because CreatePage shows fields[0] as the list
			// text of each profile.
			fields.Add(NewField("Profile name", p => ((CfgMfEmailProfile)p).strProfileName, (p, v) => ((CfgMfEmailProfile)p).strProfileName = v));
			// The (1/0) members are shown as numbers and stored through ToUint, so typing "yes"
			// stores 0.
			fields.Add(NewField("Default (1/0)", p => ((CfgMfEmailProfile)p).uiProfileDefault.ToString(), (p, v) => ((CfgMfEmailProfile)p).uiProfileDefault = ToUint(v)));
			fields.Add(NewField("User name", p => ((CfgMfEmailProfile)p).strUserName, (p, v) => ((CfgMfEmailProfile)p).strUserName = v));
			fields.Add(NewField("E-mail address", p => ((CfgMfEmailProfile)p).strAddress, (p, v) => ((CfgMfEmailProfile)p).strAddress = v));
			fields.Add(NewField("Outgoing (SMTP)", p => ((CfgMfEmailProfile)p).strServerInformationOutgoing, (p, v) => ((CfgMfEmailProfile)p).strServerInformationOutgoing = v));
			// Members of the detail object are changed through ChangeDetail rather than assigned
			// in place.
			fields.Add(NewField("SMTP port", p => ((CfgMfEmailProfile)p).clsDetail.uiPortSettingSMTPPort.ToString(), (p, v) => ChangeDetail(p, d => d.uiPortSettingSMTPPort = ToUint(v))));
			fields.Add(NewField("SMTP log-on (1/0)", p => ((CfgMfEmailProfile)p).clsDetail.uiOutgoingServerAuthentication.ToString(), (p, v) => ChangeDetail(p, d => d.uiOutgoingServerAuthentication = ToUint(v))));
			fields.Add(NewField("Incoming (POP3)", p => ((CfgMfEmailProfile)p).strServerInformationIncomming, (p, v) => ((CfgMfEmailProfile)p).strServerInformationIncomming = v));
			fields.Add(NewField("POP3 port", p => ((CfgMfEmailProfile)p).clsDetail.uiPortSettingPOPPort.ToString(), (p, v) => ChangeDetail(p, d => d.uiPortSettingPOPPort = ToUint(v))));
			fields.Add(NewField("Account name", p => ((CfgMfEmailProfile)p).strAccountName, (p, v) => ((CfgMfEmailProfile)p).strAccountName = v));
			fields.Add(NewField("Password", p => ((CfgMfEmailProfile)p).strPassword, (p, v) => ((CfgMfEmailProfile)p).strPassword = v));
			fields.Add(NewField("Keep on server (1/0)", p => ((CfgMfEmailProfile)p).clsDetail.uiDeliveryServerSave.ToString(), (p, v) => ChangeDetail(p, d => d.uiDeliveryServerSave = ToUint(v))));
			return fields;
		}

		/// <summary>
		/// Reads clsDetail, applies the change and assigns the result back. This way the profile
		/// holds the changed detail whether clsDetail yields the stored object or a copy.
		/// </summary>
		private static void ChangeDetail(object profile, Action<CfgMfEmailProfileDetail> change)
		{
			CfgMfEmailProfileDetail detail = ((CfgMfEmailProfile)profile).clsDetail;
			change(detail);
			((CfgMfEmailProfile)profile).clsDetail = detail;
		}

		private static List<Field> FtpFields()
		{
			List<Field> fields = new List<Field>();
			// As on the e-mail page, the profile name comes first because it is the list text.
			fields.Add(NewField("Profile name", p => ((CfgMfFTPProfile)p).strProfileName, (p, v) => ((CfgMfFTPProfile)p).strProfileName = v));
			fields.Add(NewField("Server", p => ((CfgMfFTPProfile)p).strServerInformationAddress, (p, v) => ((CfgMfFTPProfile)p).strServerInformationAddress = v));
			fields.Add(NewField("Port", p => ((CfgMfFTPProfile)p).uiServerInformationPort.ToString(), (p, v) => ((CfgMfFTPProfile)p).uiServerInformationPort = ToUint(v)));
			fields.Add(NewField("Login ID", p => ((CfgMfFTPProfile)p).strLoginID, (p, v) => ((CfgMfFTPProfile)p).strLoginID = v));
			fields.Add(NewField("Password", p => ((CfgMfFTPProfile)p).strPassword, (p, v) => ((CfgMfFTPProfile)p).strPassword = v));
			fields.Add(NewField("Dictation directory", p => ((CfgMfFTPProfile)p).strDirectryForDictation, (p, v) => ((CfgMfFTPProfile)p).strDirectryForDictation = v));
			fields.Add(NewField("Passive (1/0)", p => ((CfgMfFTPProfile)p).uiDetailPassiveMode.ToString(), (p, v) => ((CfgMfFTPProfile)p).uiDetailPassiveMode = ToUint(v)));
			fields.Add(NewField("Receive (1/0)", p => ((CfgMfFTPProfile)p).uiProfileUseReceive.ToString(), (p, v) => ((CfgMfFTPProfile)p).uiProfileUseReceive = ToUint(v)));
			fields.Add(NewField("Delete received (1/0)", p => ((CfgMfFTPProfile)p).uiDetailDeleteFile.ToString(), (p, v) => ((CfgMfFTPProfile)p).uiDetailDeleteFile = ToUint(v)));
			return fields;
		}

		private ArrayList ReadEmailProfiles()
		{
			ArrayList list;
			options.GetCfgMfEmailProfileList(out list);
			// A null list from the option manager becomes an empty one, so fill can always iterate
			// it.
			return list ?? new ArrayList();
		}

		private ArrayList ReadFtpProfiles()
		{
			ArrayList list;
			options.GetCfgMfFTPProfileList(out list);
			return list ?? new ArrayList();
		}

		/// <summary>
		/// Gets a new profile from the option manager, names it after its id (id 3 gives "Profile
		/// 3"), sets SMTP as its protocol and adds it. If the add fails, it returns null and the
		/// page does not reload.
		/// </summary>
		private object CreateEmailProfile()
		{
			CfgMfEmailProfile profile;
			options.CreateCfgMfEmailProfile(out profile);
			profile.strProfileName = "Profile " + profile.uiProfileId;
			profile.uiProtocol = (uint)EnumMailProtocol.MAIL_PROTOCOL_SMTP;
			return (options.AddCfgMfEmailProfile(profile) == Return.retSuccess) ? profile : null;
		}

		private object CreateFtpProfile()
		{
			CfgMfFTPProfile profile;
			options.CreateCfgMfFTPProfile(out profile);
			profile.strProfileName = "FTP " + profile.uiProfileId;
			return (options.AddCfgMfFTPProfile(profile) == Return.retSuccess) ? profile : null;
		}

		private void RemoveEmailProfile(object profile)
		{
			options.RemoveCfgMfEmailProfile(((CfgMfEmailProfile)profile).uiProfileId);
		}

		private void RemoveFtpProfile(object profile)
		{
			options.RemoveCfgMfFTPProfile(((CfgMfFTPProfile)profile).uiProfileId);
		}

		/// <summary>
		/// Returns false when the option manager does not answer retSuccess; Apply then shows an
		/// error.
		/// </summary>
		private bool SaveEmailProfile(object profile)
		{
			return options.SetCfgMfEmailProfile((CfgMfEmailProfile)profile) == Return.retSuccess;
		}

		private bool SaveFtpProfile(object profile)
		{
			return options.SetCfgMfFTPProfile((CfgMfFTPProfile)profile) == Return.retSuccess;
		}

		/// <summary>
		/// A page: the profile list on the left, the selected profile's fields on the right.
		/// </summary>
		private static TabPage CreatePage(string title, List<Field> fields, Func<ArrayList> read, Func<object> create, Action<object> remove, Func<object, bool> save)
		{
			TabPage page = new TabPage(title);
			ListBox list = new ListBox();
			list.SetBounds(8, 8, 150, 290);
			page.Controls.Add(list);
			// boxes[i] belongs to fields[i], and every handler below relies on that index match.
			TextBox[] boxes = new TextBox[fields.Count];
			for (int i = 0; i < fields.Count; i++)
			{
				Label caption = new Label();
				caption.Text = fields[i].Caption;
				// Rows step down 25 pixels per field, and each caption sits 3 pixels lower than
				// its box. With 12 e-mail fields, the last box starts at 283.
				caption.SetBounds(168, 11 + i * 25, 130, 20);
				boxes[i] = new TextBox();
				boxes[i].SetBounds(300, 8 + i * 25, 226, 20);
				// Masking is chosen by the caption text, so only a field captioned exactly
				// "Password" is masked.
				boxes[i].UseSystemPasswordChar = fields[i].Caption == "Password";
				page.Controls.Add(caption);
				page.Controls.Add(boxes[i]);
			}
			// Reloads the list from the option manager, labels each item by its first field and
			// selects the first item. That selection refills the boxes through
			// SelectedIndexChanged; an empty list leaves no selection.
			Action fill = delegate
			{
				list.Items.Clear();
				foreach (object profile in read())
				{
					list.Items.Add(new ProfileItem(profile, fields[0].Read(profile)));
				}
				if (list.Items.Count > 0)
				{
					list.SelectedIndex = 0;
				}
			};
			list.SelectedIndexChanged += delegate
			{
				ProfileItem item = list.SelectedItem as ProfileItem;
				for (int i = 0; i < fields.Count; i++)
				{
					// With no selected item, every box is cleared.
					boxes[i].Text = (item != null) ? fields[i].Read(item.Profile) : string.Empty;
				}
			};
			Button add = new Button();
			add.Text = "New";
			add.SetBounds(8, 306, 70, 25);
			add.Click += delegate
			{
				// The list is reloaded only when a profile was created, and the last item is then
				// selected.
				if (create() != null)
				{
					fill();
					list.SelectedIndex = list.Items.Count - 1;
				}
			};
			Button delete = new Button();
			delete.Text = "Delete";
			delete.SetBounds(88, 306, 70, 25);
			// Removes the selected profile from the option manager and reloads the list, which
			// selects the first remaining profile.
			delete.Click += delegate
			{
				ProfileItem item = list.SelectedItem as ProfileItem;
				if (item != null)
				{
					remove(item.Profile);
					fill();
				}
			};
			Button apply = new Button();
			apply.Text = "Apply";
			apply.SetBounds(456, 306, 70, 25);
			apply.Click += delegate
			{
				ProfileItem item = list.SelectedItem as ProfileItem;
				if (item == null)
				{
					return;
				}
				// Every trimmed box is written into the profile object before saving, so a failed
				// save still leaves the edits in that object. The list is reloaded either way.
				for (int i = 0; i < fields.Count; i++)
				{
					fields[i].Write(item.Profile, boxes[i].Text.Trim());
				}
				if (!save(item.Profile))
				{
					MessageBox.Show(page.FindForm(), "The profile could not be kept.", title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// The reload selects the first item, so the earlier index is restored, capped at
				// the last item. For example, index 4 with 3 items gives 2, and an empty list
				// gives -1, meaning no selection.
				int index = list.SelectedIndex;
				fill();
				list.SelectedIndex = Math.Min(index, list.Items.Count - 1);
			};
			page.Controls.Add(add);
			page.Controls.Add(delete);
			page.Controls.Add(apply);
			// Filling once on creation also shows the first profile's fields.
			fill();
			return page;
		}

		/// <summary>
		/// Pairs a profile object with its list text. The ListBox shows ToString, which is the name
		/// read when the list was filled, so a renamed profile shows its new name only after a
		/// reload.
		/// </summary>
		private class ProfileItem
		{
			public readonly object Profile;
			private readonly string name;

			public ProfileItem(object profile, string name)
			{
				Profile = profile;
				this.name = name;
			}

			public override string ToString()
			{
				return name;
			}
		}
	}
}
