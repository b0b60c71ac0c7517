using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DSS.DictationLib;
using DSS.DssFormat;
using DSS.FileOperationLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// File menu commands on dictation files: import, export, split, join, encrypt, decrypt, convert, job data, status
	/// and the associated document.
	/// </summary>
	public partial class FileEventOperation
	{
		#region Checks

		public bool ImportDictationCheck()
		{
			return WorkArea.SelectedFolderDirectory != null;
		}

		public bool ExportDictationCheck()
		{
			return WorkArea.GetSelectedDictations().Count > 0;
		}

		public bool SplitCheck()
		{
			List<string> selected = WorkArea.GetSelectedDictations();
			return selected.Count == 1 && !FileOperation.IsEncrypted(selected[0]);
		}

		/// <summary>
		/// Two or more dictations of one format, none encrypted.
		/// </summary>
		public bool joinCheck()
		{
			List<string> selected = WorkArea.GetSelectedDictations();
			if (selected.Count < 2)
			{
				return false;
			}
			foreach (string path in selected)
			{
				if (FileOperation.IsEncrypted(path) || string.Compare(Path.GetExtension(path), Path.GetExtension(selected[0]), StringComparison.OrdinalIgnoreCase) != 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Only DS2 dictations can be encrypted.
		/// </summary>
		public bool EncryptCheck()
		{
			List<string> selected = WorkArea.GetSelectedDictations();
			foreach (string path in selected)
			{
				if (Path.GetExtension(path).ToLowerInvariant() != FileOperation.Ds2Extension || FileOperation.IsEncrypted(path))
				{
					return false;
				}
			}
			return selected.Count > 0;
		}

		public bool DecryptCheck()
		{
			List<string> selected = WorkArea.GetSelectedDictations();
			foreach (string path in selected)
			{
				if (!FileOperation.IsEncrypted(path))
				{
					return false;
				}
			}
			return selected.Count > 0;
		}

		public bool ConvertDictationCheck()
		{
			List<string> selected = WorkArea.GetSelectedDictations();
			foreach (string path in selected)
			{
				if (FileOperation.IsEncrypted(path))
				{
					return false;
				}
			}
			return selected.Count > 0;
		}

		public bool EditJobDataCheck()
		{
			return WorkArea.GetSelectedDictations().Count == 1;
		}

		public bool ChangeStatusCheck()
		{
			return WorkArea.GetSelectedDictations().Count > 0;
		}

		public bool AssociateWithDocumentCheck(bool selected)
		{
			return WorkArea.GetSelectedDictations().Count == 1;
		}

		public bool RemoveAssociationWithDocumentCheck(bool selected)
		{
			List<string> dictations = WorkArea.GetSelectedDictations();
			return dictations.Count == 1 && !string.IsNullOrEmpty(FileOperation.GetJobData(dictations[0]).Document);
		}

		public bool OpenDocumentOrCorrectionCheck()
		{
			List<string> dictations = WorkArea.GetSelectedDictations();
			return dictations.Count == 1 && File.Exists(FileOperation.GetJobData(dictations[0]).Document ?? string.Empty);
		}

		#endregion

		#region Commands

		/// <summary>
		/// Copies the dictations chosen in a file dialog into the selected folder.
		/// </summary>
		public void ImportDictation(IntPtr owner)
		{
			string folder = WorkArea.SelectedFolderDirectory;
			if (folder == null)
			{
				return;
			}
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Multiselect = true;
				dialog.Filter = "Dictation files (*.dss;*.ds2)|*.dss;*.ds2";
				if (dialog.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK)
				{
					return;
				}
				Directory.CreateDirectory(folder);
				foreach (string path in dialog.FileNames)
				{
					FileOperation.CopyDictation(path, folder, false);
				}
			}
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Copies the selected dictations into the directory asked for (made when missing).
		/// </summary>
		public void ExportDictation()
		{
			List<string> selected = WorkArea.GetSelectedDictations();
			using (InputForm form = new InputForm("Export"))
			{
				TextBox folder = form.AddText("Export to folder", null, false);
				if (selected.Count == 0 || form.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK || folder.Text.Trim().Length == 0)
				{
					return;
				}
				Directory.CreateDirectory(folder.Text.Trim());
				foreach (string path in selected)
				{
					FileOperation.CopyDictation(path, folder.Text.Trim(), false);
				}
			}
		}

		/// <summary>
		/// Splits the selected dictation at the time (seconds) asked for.
		/// </summary>
		public void Split()
		{
			if (!SplitCheck())
			{
				return;
			}
			string path = WorkArea.GetSelectedDictations()[0];
			double length = FileOperation.GetLength(path);
			using (InputForm form = new InputForm("Split"))
			{
				TextBox at = form.AddText(string.Format("Split at (seconds, 0 - {0:0.0})", length), (length / 2).ToString("0.0"), false);
				if (form.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK)
				{
					return;
				}
				double seconds;
				if (!double.TryParse(at.Text, out seconds) || seconds <= 0 || seconds >= length)
				{
					MessageBox.Show(WorkArea.ParentFormMain, "The split point must lie inside the dictation.", "Split");
					return;
				}
				FileOperation.SplitDictation(path, seconds);
			}
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Joins the selected dictations into the first of them.
		/// </summary>
		public void Join()
		{
			if (!joinCheck())
			{
				return;
			}
			try
			{
				FileOperation.JoinDictation(WorkArea.GetSelectedDictations());
			}
			catch (InvalidDataException e)
			{
				MessageBox.Show(WorkArea.ParentFormMain, e.Message, "Join");
				return;
			}
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Encrypts the selected DS2 dictations with the password asked for.
		/// </summary>
		public void Encrypt()
		{
			if (!EncryptCheck())
			{
				return;
			}
			string password = AskPassword("Encrypt");
			if (string.IsNullOrEmpty(password))
			{
				return;
			}
			foreach (string path in WorkArea.GetSelectedDictations())
			{
				FileOperation.EncryptDictation(path, password);
			}
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Decrypts the selected dictations with the password asked for; a dictation the password doesn't open stays encrypted.
		/// </summary>
		public void Decrypt()
		{
			if (!DecryptCheck())
			{
				return;
			}
			string password = AskPassword("Decrypt");
			if (password == null)
			{
				return;
			}
			List<string> refused = new List<string>();
			foreach (string path in WorkArea.GetSelectedDictations())
			{
				if (!FileOperation.DecryptDictation(path, password))
				{
					refused.Add(Path.GetFileName(path));
				}
			}
			WorkArea.RefreshList();
			if (refused.Count > 0)
			{
				MessageBox.Show(WorkArea.ParentFormMain, "The password is wrong: " + string.Join(", ", refused.ToArray()), "Decrypt");
			}
		}

		private string AskPassword(string title)
		{
			using (InputForm form = new InputForm(title))
			{
				TextBox password = form.AddText("Password", null, true);
				return (form.ShowDialog(WorkArea.ParentFormMain) == DialogResult.OK) ? password.Text : null;
			}
		}

		/// <summary>
		/// Converts the selected dictations into the other format (DSS / DS2).
		/// </summary>
		public void ConvertDictation()
		{
			if (!ConvertDictationCheck())
			{
				return;
			}
			foreach (string path in WorkArea.GetSelectedDictations())
			{
				FileOperation.ConvertDictation(path);
			}
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Edits the job data (author, work type, priority, comment) of the selected dictation.
		/// </summary>
		public void EditJobData()
		{
			if (!EditJobDataCheck())
			{
				return;
			}
			string path = WorkArea.GetSelectedDictations()[0];
			DictationReference dictation = FileOperation.GetJobData(path);
			using (InputForm form = new InputForm("Edit job data"))
			{
				TextBox author = form.AddText("Author ID", dictation.AuthorID, false);
				TextBox workType = form.AddText("Work type", dictation.WorkTypeID, false);
				ComboBox priority = form.AddChoice("Priority", new object[] { DssPriorityStatus.Normal, DssPriorityStatus.High }, dictation.PriorityStatus);
				TextBox comment = form.AddText("Comment", dictation.Comment, false);
				if (form.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK)
				{
					return;
				}
				dictation.AuthorID = author.Text;
				dictation.WorkTypeID = workType.Text;
				dictation.PriorityStatus = (DssPriorityStatus)priority.SelectedItem;
				dictation.Comment = comment.Text;
			}
			FileOperation.SetDictationToPath(path, dictation);
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Changes the status of the selected dictations: a pending one becomes finished, a finished one pending again.
		/// </summary>
		public void ChangeStatus()
		{
			foreach (string path in WorkArea.GetSelectedDictations())
			{
				DictationReference dictation = FileOperation.GetJobData(path);
				dictation.DictationStatus = (dictation.DictationStatus == DictationStatus.Finish) ? DictationStatus.None : DictationStatus.Finish;
				FileOperation.SetDictationToPath(path, dictation);
			}
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Associates the document chosen in a file dialog with the selected dictation.
		/// </summary>
		public void AssociateWithDocument()
		{
			if (!AssociateWithDocumentCheck(true))
			{
				return;
			}
			string path = WorkArea.GetSelectedDictations()[0];
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				if (dialog.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK)
				{
					return;
				}
				DictationReference dictation = FileOperation.GetJobData(path);
				dictation.Document = dialog.FileName;
				FileOperation.SetDictationToPath(path, dictation);
			}
			WorkArea.RefreshList();
		}

		/// <summary>
		/// Opens the document associated with the selected dictation in its program.
		/// </summary>
		public void OpenDocumentOrCorrection()
		{
			if (!OpenDocumentOrCorrectionCheck())
			{
				return;
			}
			CommonMethods.OpenWithShell(WorkArea.ParentFormMain, FileOperation.GetJobData(WorkArea.GetSelectedDictations()[0]).Document);
		}

		/// <summary>
		/// Removes the association of the selected dictation with its document (the document itself stays).
		/// </summary>
		public void RemoveAssociationWithDocument()
		{
			if (!RemoveAssociationWithDocumentCheck(true))
			{
				return;
			}
			string path = WorkArea.GetSelectedDictations()[0];
			DictationReference dictation = FileOperation.GetJobData(path);
			dictation.Document = null;
			FileOperation.SetDictationToPath(path, dictation);
			WorkArea.RefreshList();
		}

		/// <summary>
		/// A file command failed: tells the user and shows the lists as they are now.
		/// </summary>
		public void SyncComandErrorEvent(object sender, SyncCommandErrorEventArgs e)
		{
			MessageBox.Show(WorkArea.ParentFormMain, (e.Error != null) ? e.Error.Message : e.Command, e.Command);
			WorkArea.RefreshList();
		}

		#endregion
	}
}
