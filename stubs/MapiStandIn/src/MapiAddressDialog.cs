// Stand-in for MAPI's address book dialog (MAPIAddress): lists the profile's address book; the chosen
// entries are added to To (and Cc/Bcc when three edit fields are asked for).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MAPI32
{
	class MapiAddressDialog : Form
	{
		public readonly List<MapiRecipDesc> Chosen = new List<MapiRecipDesc>();

		public MapiAddressDialog(string caption, uint editFields, MapiRecipDesc[] entries)
		{
			Text = caption;
			Width = 420; Height = 320;
			var book = new ListBox { Left = 8, Top = 8, Width = 190, Height = 230, Name = "book" };
			var chosen = new ListBox { Left = 210, Top = 8, Width = 190, Height = 230, Name = "chosen" };
			book.Items.AddRange(entries.Select(e => (object)(e.lpszName + " <" + e.lpszAddress + ">")).ToArray());
			Controls.Add(book); Controls.Add(chosen);
			// Any editFields below 3, including 0, gives a To button here, while in Simple MAPI an
			// editFields of 0 opens the address book for browsing only.
			string[] labels = editFields >= 3 ? new[] { "To", "Cc", "Bcc" } : new[] { "To" };
			for (int i = 0; i < labels.Length; i++)
			{
				uint recipClass = (uint)(i + 1);
				var add = new Button { Text = labels[i], Left = 8 + i * 64, Top = 248, Width = 60, Name = labels[i] };
				add.Click += (s, e) =>
				{
					if (book.SelectedIndex < 0)
						return;
					MapiRecipDesc entry = entries[book.SelectedIndex];
					Chosen.Add(new MapiRecipDesc { ulRecipClass = recipClass, lpszName = entry.lpszName, lpszAddress = entry.lpszAddress });
					chosen.Items.Add(labels[recipClass - 1] + ": " + book.SelectedItem);
				};
				Controls.Add(add);
			}
			var ok = new Button { Text = "OK", Left = 250, Top = 248, Width = 70, DialogResult = DialogResult.OK, Name = "OK" };
			var cancel = new Button { Text = "Cancel", Left = 326, Top = 248, Width = 70, DialogResult = DialogResult.Cancel, Name = "Cancel" };
			Controls.Add(ok); Controls.Add(cancel);
			AcceptButton = ok; CancelButton = cancel;
		}
	}
}
