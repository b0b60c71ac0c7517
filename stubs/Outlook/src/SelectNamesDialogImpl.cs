// Stand-in for Outlook's Select Names (address book) dialog: a small WinForms dialog over the store's address lists.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Gathers the entries of every address list and shows them in a WinForms form with one target
    /// box per recipient type. Names already in Recipients are placed in the boxes first. On OK,
    /// Recipients is replaced by the boxes' names, with Type taken from the box position.
    /// </summary>
    internal class SelectNamesDialogImpl : SelectNamesDialog
    {
        private readonly NameSpaceImpl m_ns;
        private readonly RecipientsImpl m_recipients;
        private OlDefaultSelectNamesDisplayMode m_mode = OlDefaultSelectNamesDisplayMode.olDefaultMail;

        public SelectNamesDialogImpl(NameSpaceImpl ns)
        {
            m_ns = ns;
            m_recipients = new RecipientsImpl(ns);
        }

        public Recipients Recipients { get { return m_recipients; } }
        public string Caption { get; set; }
        public bool ForceResolution { get; set; }
        public Application Application { get { return m_ns.App; } }

        public void SetDefaultDisplayMode(OlDefaultSelectNamesDisplayMode defaultMode) { m_mode = defaultMode; }

        /// <summary>Shows the dialog; on OK the chosen names become the Recipients.</summary>
        public bool Display()
        {
            List<AddressEntry> entries = new List<AddressEntry>();
            foreach (AddressList list in m_ns.AddressLists)
            {
                foreach (AddressEntry entry in list.AddressEntries)
                {
                    entries.Add(entry);
                }
            }
            using (SelectNamesForm form = new SelectNamesForm(Caption, entries, m_mode == OlDefaultSelectNamesDisplayMode.olDefaultMail))
            {
                foreach (RecipientImpl r in m_recipients.List)
                {
                    if (r.Type >= 1 && r.Type <= form.Fields.Length)
                    {
                        form.Fields[r.Type - 1].Items.Add(r.Name);
                    }
                }
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                m_recipients.List.Clear();
                for (int type = 0; type < form.Fields.Length; type++)
                {
                    foreach (string name in form.Fields[type].Items)
                    {
                        m_recipients.Add(name).Type = type + 1;
                    }
                }
                // With ForceResolution, an unresolved name makes Display return false after OK;
                // Outlook instead keeps the dialog open until every name resolves.
                return !ForceResolution || m_recipients.ResolveAll();
            }
        }
    }

    /// <summary>The address list on the left, To/Cc/Bcc boxes on the right, OK and Cancel.</summary>
    internal class SelectNamesForm : Form
    {
        public readonly ListBox Names = new ListBox { Name = "Names", Left = 8, Top = 8, Width = 220, Height = 200 };
        public readonly ListBox[] Fields;

        public SelectNamesForm(string caption, List<AddressEntry> entries, bool mailMode)
        {
            Text = caption ?? "";
            Width = 520;
            Height = 300;
            StartPosition = FormStartPosition.CenterScreen;
            foreach (AddressEntry entry in entries)
            {
                Names.Items.Add(entry.Name);
            }
            Controls.Add(Names);
            string[] labels = { "To", "Cc", "Bcc" };
            Fields = new ListBox[mailMode ? 3 : 1];
            for (int i = 0; i < Fields.Length; i++)
            {
                ListBox field = new ListBox { Name = labels[i] + "List", Left = 320, Top = 8 + i * 68, Width = 180, Height = 60 };
                Button add = new Button { Name = labels[i], Text = labels[i] + " ->", Left = 236, Top = 8 + i * 68, Width = 76 };
                add.Click += (s, e) => { if (Names.SelectedItem != null) field.Items.Add(Names.SelectedItem); };
                Fields[i] = field;
                Controls.Add(field);
                Controls.Add(add);
            }
            Button ok = new Button { Name = "OK", Text = "OK", Left = 320, Top = 224, DialogResult = DialogResult.OK };
            Button cancel = new Button { Name = "Cancel", Text = "Cancel", Left = 410, Top = 224, DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
