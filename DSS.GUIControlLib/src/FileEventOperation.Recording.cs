using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DSS.DeviceOperation;
using DSS.FileOperationLib;
using OptionManagement;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// File menu commands that record: new dictation and edit dictation, in the recording window.
	/// </summary>
	public partial class FileEventOperation
	{
		/// <summary>
		/// New dictations are named by this prefix and a number.
		/// </summary>
		private const string NewDictationPrefix = "DICT";

		private RecordingWindow recordingWindow;

		/// <summary>
		/// The open recording window, or null.
		/// </summary>
		public RecordingWindow RecordingWindow
		{
			get { return (recordingWindow != null && !recordingWindow.IsDisposed) ? recordingWindow : null; }
		}

		/// <summary>
		/// Folder new dictations are recorded into: the dictation folder the direct recording option names (by its folder type), else Folder A.
		/// </summary>
		private string GetRecordingFolder()
		{
			UtilDataManager manager = UtilDataManager.GetInstance();
			uint type;
			if (manager == null || manager.CfgDirectRecording == null || !uint.TryParse(manager.CfgDirectRecording.strDestinationFolder, out type))
			{
				type = (uint)FolderType.DM_SetFileTray;
			}
			return DeviceEventOperation.FindFolderDirectory(WorkArea, (FolderType)type);
		}

		/// <summary>
		/// File extension of new dictations: the direct recording option's format (0 DSS, else DS2).
		/// </summary>
		private static string GetRecordingExtension()
		{
			UtilDataManager manager = UtilDataManager.GetInstance();
			return (manager == null || manager.CfgDirectRecording == null || manager.CfgDirectRecording.uiAudioFormat == 0)
				? FileOperation.DssExtension : FileOperation.Ds2Extension;
		}

		/// <summary>
		/// Microphone recorded from: the recorder's when one is connected in dictation mode, else the PC's.
		/// </summary>
		private static Device GetRecordingDevice()
		{
			foreach (Device device in DeviceController.GetInstance().Devices)
			{
				if (device.Mode == Device.DictationMode)
				{
					return device;
				}
			}
			return null;
		}

		private void OpenRecordingWindow(string path)
		{
			Device device = GetRecordingDevice();
			recordingWindow = new RecordingWindow(path, device != null ? device.Name : DSS.PlayerLib.AudioUtilities.GetDefaultSpeakerName());
			recordingWindow.FormClosed += delegate { WorkArea.RefreshList(); };
			recordingWindow.Show();
		}

		public bool NewDictationCheck()
		{
			return RecordingWindow == null && GetRecordingFolder() != null;
		}

		public bool NewDictationCheck(bool startup, out DSS.DeviceOperation.Device device)
		{
			device = GetRecordingDevice();
			return NewDictationCheck();
		}

		public bool EditDictationCheck()
		{
			List<string> selected = WorkArea.GetSelectedDictations();
			return RecordingWindow == null && selected.Count == 1 && !FileOperation.IsEncrypted(selected[0]);
		}

		/// <summary>
		/// Opens the recording window on a new dictation in the recording folder.
		/// </summary>
		public void NewDictation()
		{
			NewDictation(false);
		}

		/// <summary>
		/// Opens the recording window on a new dictation; false when it can't be opened.
		/// </summary>
		public bool NewDictation(bool startup)
		{
			if (!NewDictationCheck())
			{
				return false;
			}
			string folder = GetRecordingFolder();
			Directory.CreateDirectory(folder);
			string extension = GetRecordingExtension();
			string path;
			int number = 1;
			do
			{
				path = Path.Combine(folder, string.Format("{0}{1:0000}{2}", NewDictationPrefix, number++, extension));
			}
			while (File.Exists(path));
			OpenRecordingWindow(path);
			return true;
		}

		/// <summary>
		/// Opens the recording window on the selected dictation; recording goes on at its end.
		/// </summary>
		public void EditDictation()
		{
			WorkArea.PlayEvent.PlayButtonEventOperation.Player.Close();
			OpenRecordingWindow(WorkArea.GetSelectedDictations()[0]);
		}
	}
}
