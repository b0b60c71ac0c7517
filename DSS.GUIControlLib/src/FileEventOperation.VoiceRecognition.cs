using System.Collections.Generic;
using System.Windows.Forms;
using VRELib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Voice recognition commands on the selected dictations: real-time recognition and the recognition queue.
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

		public bool DoRealTimeVoiceRecognitionCheck()
		{
			return !IsRealTimeVRProcessing && WorkArea.GetSelectedDictations().Count == 1;
		}

		/// <summary>
		/// Recognises the selected dictation at once; answers whether it is still being recognised.
		/// </summary>
		public bool DoRealTimeVoiceRecognition()
		{
			Engine.Recognize(WorkArea.GetSelectedDictations()[0]);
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
		}

		public bool StartVoiceRecognitionQueueCheck()
		{
			return !Engine.IsRunning && Engine.Queue.Count > 0;
		}

		public void StartBackgroundVoiceRecognition()
		{
			Engine.Start();
		}

		public bool StopVoiceRecognitionQueueCheck()
		{
			return Engine.IsRunning;
		}

		public void StopBackgroundVoiceRecognition()
		{
			Engine.Stop();
		}

		public bool MoveToTopQueueCheck()
		{
			return SelectedInQueue().Count > 0;
		}

		public void MoveToTheTopPosition()
		{
			List<string> selected = SelectedInQueue();
			for (int i = selected.Count - 1; i >= 0; i--)
			{
				Engine.MoveToTop(selected[i]);
			}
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
		}

		public bool RemoveFromQueueCheck()
		{
			return SelectedInQueue().Count > 0;
		}

		public void RemoveFromTheQueue()
		{
			foreach (string path in SelectedInQueue())
			{
				Engine.RemoveFromQueue(path);
			}
		}

		public bool CleartheQueueCheck()
		{
			return Engine.Queue.Count > 0;
		}

		public void ClearQueue()
		{
			Engine.ClearQueue();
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
	}
}
