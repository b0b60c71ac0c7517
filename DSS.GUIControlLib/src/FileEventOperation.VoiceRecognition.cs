using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DSS.DictationLib;
using DSS.FileOperationLib;
using OptionManagement;
using VRELib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Voice recognition commands on the selected dictations: real-time recognition, the recognition queue (shown in the
	/// information pane while it holds dictations), adaptation and the document templates.
	/// </summary>
	public partial class FileEventOperation
	{
		/// <summary>
		/// The engine manager, made by the first voice recognition command.
		/// </summary>
		private static VRManager Engine
		{
			get
			{
				if (VREditorManager.VRManager == null)
				{
					VREditorManager.VRManager = new VRManager();
				}
				return VREditorManager.VRManager;
			}
		}

		private List<string> SelectedInQueue()
		{
			List<string> queue = Engine.Queue;
			return WorkArea.GetSelectedDictations().FindAll(delegate(string path) { return queue.Contains(path); });
		}

		/// <summary>
		/// The dictations the queue commands act on: those selected in the content list and those checked in the queue view, in queue order.
		/// </summary>
		private List<string> QueueTargets()
		{
			List<string> selected = WorkArea.GetSelectedDictations();
			List<string> checkedItems = WorkArea.InformationGridlines.QueueView.CheckedItems;
			return Engine.Queue.FindAll(delegate(string path) { return selected.Contains(path) || checkedItems.Contains(path); });
		}

		/// <summary>
		/// Shows the queue in the information pane while it holds dictations, else the header line.
		/// </summary>
		private void RefreshQueueView()
		{
			List<string> queue = Engine.Queue;
			WorkArea.InformationGridlines.QueueView.SetQueue(queue);
			WorkArea.InformationGridlines.CurrentVisibleInformationView = (queue.Count > 0)
				? InformationPane.InformaionViewType.RecognitionQueue : InformationPane.InformaionViewType.Headerline;
		}

		public bool DoRealTimeVoiceRecognitionCheck()
		{
			return !IsRealTimeVRProcessing && WorkArea.GetSelectedDictations().Count == 1;
		}

		/// <summary>
		/// Recognises the selected dictation at once into a document "<dictation name>.txt" in the real-time destination folder
		/// (VR options; the dictation's own folder when none is set), linked as the dictation's document; answers whether it is
		/// still being recognised.
		/// </summary>
		public bool DoRealTimeVoiceRecognition()
		{
			string path = WorkArea.GetSelectedDictations()[0];
			CfgWfVRRealTime realTime;
			UtilDataManager.GetInstance().OptionManager.GetCfgWfVRRealTime(out realTime);
			string folder = string.IsNullOrEmpty(realTime.strDestinationFolder) ? Path.GetDirectoryName(path) : realTime.strDestinationFolder;
			Directory.CreateDirectory(folder);
			DictationReference dictation = FileOperation.GetJobData(path);
			dictation.Document = Path.Combine(folder, Path.GetFileNameWithoutExtension(path) + ".txt");
			File.WriteAllText(dictation.Document, Engine.Recognize(path));
			FileOperation.SetDictationToPath(path, dictation);
			WorkArea.RefreshList();
			return false;
		}

		public bool AddToRecognitionQueueCheck()
		{
			return WorkArea.GetSelectedDictations().Count > SelectedInQueue().Count;
		}

		public void AddToRecognitionQueue()
		{
			foreach (string path in WorkArea.GetSelectedDictations())
			{
				Engine.AddToQueue(path);
			}
			RefreshQueueView();
		}

		public bool StartVoiceRecognitionQueueCheck()
		{
			return !Engine.IsRunning && Engine.Queue.Count > 0;
		}

		/// <summary>
		/// Works the queue off in the background; when the run ends, the queue view shows what is left.
		/// </summary>
		public void StartBackgroundVoiceRecognition()
		{
			Engine.Start();
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				if (!Engine.IsRunning)
				{
					timer.Dispose();
					RefreshQueueView();
				}
			};
			timer.Start();
		}

		public bool StopVoiceRecognitionQueueCheck()
		{
			return Engine.IsRunning;
		}

		public void StopBackgroundVoiceRecognition()
		{
			Engine.Stop();
			RefreshQueueView();
		}

		public bool MoveToTopQueueCheck()
		{
			return QueueTargets().Count > 0;
		}

		public void MoveToTheTopPosition()
		{
			List<string> selected = QueueTargets();
			for (int i = selected.Count - 1; i >= 0; i--)
			{
				Engine.MoveToTop(selected[i]);
			}
			RefreshQueueView();
		}

		public bool RequeueCheck()
		{
			return WorkArea.GetSelectedDictations().Exists(delegate(string path) { return Engine.GetResult(path) != null; });
		}

		/// <summary>
		/// Puts recognised dictations back into the queue.
		/// </summary>
		public void Requeue()
		{
			foreach (string path in WorkArea.GetSelectedDictations())
			{
				if (Engine.GetResult(path) != null)
				{
					Engine.AddToQueue(path);
				}
			}
			RefreshQueueView();
		}

		public bool RemoveFromQueueCheck()
		{
			return QueueTargets().Count > 0;
		}

		public void RemoveFromTheQueue()
		{
			foreach (string path in QueueTargets())
			{
				Engine.RemoveFromQueue(path);
			}
			RefreshQueueView();
		}

		public bool CleartheQueueCheck()
		{
			return Engine.Queue.Count > 0;
		}

		public void ClearQueue()
		{
			Engine.ClearQueue();
			RefreshQueueView();
		}

		public bool DetailCheck()
		{
			return WorkArea.GetSelectedDictations().Count == 1;
		}

		/// <summary>
		/// Shows the recognition state of the selected dictation.
		/// </summary>
		public void Details()
		{
			string path = WorkArea.GetSelectedDictations()[0];
			int position = Engine.Queue.IndexOf(path);
			string result = Engine.GetResult(path);
			string state = position >= 0 ? "Waiting in the queue, position " + (position + 1)
				: result == null ? "Not recognised"
				: result.Length == 0 ? "Recognised: no text" : "Recognised: " + result;
			MessageBox.Show(path + "\r\n" + state, "Details");
		}

		public bool CheckAllItemsCheck()
		{
			return WorkArea.InformationGridlines.QueueView.CheckedItems.Count < WorkArea.InformationGridlines.QueueView.Rows.Count;
		}

		public void CheckAllItemsInQueue()
		{
			WorkArea.InformationGridlines.QueueView.CheckAll(true);
		}

		public bool UncheckAllItemsCheck()
		{
			return WorkArea.InformationGridlines.QueueView.CheckedItems.Count > 0;
		}

		public void UncheckAllItemsInQueue()
		{
			WorkArea.InformationGridlines.QueueView.CheckAll(false);
		}

		/// <summary>
		/// Adaptation is switched on in the VR options (General, Adaptation).
		/// </summary>
		private static bool AdaptationEnabled()
		{
			CfgWfVRGeneral general;
			UtilDataManager manager = UtilDataManager.GetInstance();
			return manager != null && manager.OptionManager.GetCfgWfVRGeneral(out general) == Return.retSuccess && general.uiDoAdaptation != 0;
		}

		/// <summary>
		/// A selected dictation was recognised and doesn't wait for adaptation yet.
		/// </summary>
		public bool EnablesAddToAdaptationWaitingList()
		{
			List<string> waiting = Engine.AdaptationWaitingList;
			return AdaptationEnabled() && WorkArea.GetSelectedDictations().Exists(delegate(string path) { return Engine.GetResult(path) != null && !waiting.Contains(path); });
		}

		public void AddToAdaptationWaitingList()
		{
			foreach (string path in WorkArea.GetSelectedDictations())
			{
				if (Engine.GetResult(path) != null)
				{
					Engine.AddToAdaptationWaitingList(path);
				}
			}
		}

		public bool AdaptAllFilesCheck()
		{
			return AdaptationEnabled() && Engine.AdaptationWaitingList.Count > 0;
		}

		public bool DoVocAdaptCheck()
		{
			return AdaptAllFilesCheck();
		}

		public bool DoAcoAdaptCheck()
		{
			return AdaptAllFilesCheck();
		}

		/// <summary>
		/// Vocabulary and acoustic adaptation with the waiting dictations.
		/// </summary>
		public void AdaptAllFiles()
		{
			Adapt(true, true);
		}

		public void DoVocAdapt()
		{
			Adapt(true, false);
		}

		public void DoAcoAdapt()
		{
			Adapt(false, true);
		}

		private void Adapt(bool vocabulary, bool acoustic)
		{
			List<string> taken = Engine.Adapt(vocabulary, acoustic);
			Log.Output(Log.LogType.INFO, "FileEventOperation", "Adapt", "adaptation (vocabulary {0}, acoustic {1}): {2}", vocabulary, acoustic, string.Join(", ", taken));
		}

		/// <summary>
		/// Document templates are used (VR options, Template) and the options can be written.
		/// </summary>
		public bool AddFieldsToTemplateCheck()
		{
			CfgWfVRTemplate template;
			UtilDataManager manager = UtilDataManager.GetInstance();
			return manager != null && !CommonMethods.IsOptionDisable()
				&& manager.OptionManager.GetCfgWfVRTemplate(out template) == Return.retSuccess && template.uiEnabled != 0;
		}

		/// <summary>
		/// Adds a rule to the document template list of the profile: the template used for an author and work type,
		/// proposed from the selected dictation.
		/// </summary>
		public void ShowAddFieldsDialog(ProfileType type)
		{
			OptionManager manager = UtilDataManager.GetInstance().OptionManager;
			CfgWfVRTemplate template;
			if (manager.GetCfgWfVRTemplate(out template) != Return.retSuccess)
			{
				return;
			}
			List<string> selected = WorkArea.GetSelectedDictations();
			DictationReference dictation = (selected.Count == 1) ? FileOperation.GetJobData(selected[0]) : null;
			CfgWfTemplate rule = new CfgWfTemplate();
			using (InputForm form = new InputForm("Add fields to template"))
			{
				TextBox name = form.AddText("Template", string.Empty, false);
				TextBox author = form.AddText("Author ID", (dictation != null) ? dictation.AuthorID : string.Empty, false);
				TextBox workType = form.AddText("Work type", (dictation != null) ? dictation.WorkTypeID : string.Empty, false);
				if (form.ShowDialog(WorkArea.ParentFormMain) != DialogResult.OK || name.Text.Length == 0)
				{
					return;
				}
				rule.strName = name.Text;
				rule.strAuthor = author.Text;
				rule.strWorkType = workType.Text;
			}
			ArrayList list = template.cntTemplateList;
			list.Add(rule);
			template.cntTemplateList = list;
			manager.SetCfgWfVRTemplate(template);
			manager.Save();
		}
	}
}
