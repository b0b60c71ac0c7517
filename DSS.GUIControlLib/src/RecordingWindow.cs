using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DSS.DictationLib;
using DSS.DssCodec;
using DSS.FileOperationLib;
using DSS.SoundDevice;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Recording window of a new or edited dictation: records from the microphone at the end of the dictation,
	/// marks index marks and verbal comments, and leaves the dictation file with its job data when finished or pending.
	/// </summary>
	public class RecordingWindow : Form
	{
		public const int SampleRate = 16000;
		public const short BitsPerSample = 16;
		public const short Channels = 1;

		private readonly string dictationPath;
		private readonly DictationReference dictation;
		private readonly DssAudio audio;
		private readonly List<double> indexMarks = new List<double>();
		private readonly List<double> verbalComments = new List<double>();
		private readonly Label lengthLabel = new Label();
		private readonly Timer lengthTimer = new Timer();
		private readonly Stopwatch recordingClock = new Stopwatch();
		private SoundInput input;

		public RecordingWindow(string path, string microphone)
		{
			dictationPath = path;
			Microphone = microphone;
			dictation = FileOperation.GetJobData(path);
			if (File.Exists(path))
			{
				audio = DssAudio.Read(path);
			}
			else
			{
				audio = new DssAudio();
				audio.SampleRate = SampleRate;
				audio.BitsPerSample = BitsPerSample;
				audio.Channels = Channels;
				audio.Data = new byte[0];
				dictation.DictationProcess = DictationProcess.TapeRecorder;
			}
			if (dictation.IndexMarks != null)
			{
				indexMarks.AddRange(dictation.IndexMarks);
			}
			if (dictation.VerbalComments != null)
			{
				verbalComments.AddRange(dictation.VerbalComments);
			}

			Text = Path.GetFileName(path);
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.AutoSize = true;
			panel.Controls.Add(lengthLabel);
			AddButton(panel, "Rec", delegate { Record(); });
			AddButton(panel, "Verbal", delegate { RecordVerbalComment(); });
			AddButton(panel, "Stop", delegate { StopRecording(); });
			AddButton(panel, "Index", delegate { InsertIndexMark(); });
			AddButton(panel, "Finished", delegate { Save(DictationStatus.Finish); });
			AddButton(panel, "Pending", delegate { Save(DictationStatus.None); });
			AddButton(panel, "Cancel", delegate { Close(); });
			Controls.Add(panel);
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ShowLength();
			lengthTimer.Interval = 200;
			lengthTimer.Tick += delegate { ShowLength(); };
			lengthTimer.Start();
		}

		internal static Button AddButton(Control panel, string text, EventHandler click)
		{
			Button button = new Button();
			button.Name = text;
			button.Text = text;
			button.AutoSize = true;
			button.Click += click;
			panel.Controls.Add(button);
			return button;
		}

		/// <summary>
		/// Input device recorded from.
		/// </summary>
		public string Microphone { get; private set; }

		public bool IsRecording
		{
			get { return input != null; }
		}

		/// <summary>
		/// Length recorded so far in seconds.
		/// </summary>
		public double Length
		{
			get { return audio.Seconds; }
		}

		/// <summary>
		/// Shows the length, while recording with what is being recorded.
		/// </summary>
		private void ShowLength()
		{
			lengthLabel.Text = TimeSpan.FromSeconds(Math.Round(Length + (input != null ? recordingClock.Elapsed.TotalSeconds : 0))).ToString();
		}

		public void Record()
		{
			if (input != null)
			{
				return;
			}
			input = new SoundInput(Microphone, audio.SampleRate, audio.BitsPerSample, audio.Channels);
			input.Start();
			recordingClock.Restart();
		}

		/// <summary>
		/// Records a verbal comment: it starts where the dictation ends now.
		/// </summary>
		public void RecordVerbalComment()
		{
			StopRecording();
			verbalComments.Add(Length);
			Record();
		}

		public void StopRecording()
		{
			if (input == null)
			{
				return;
			}
			input.Stop();
			DssAudio recorded = new DssAudio();
			recorded.SampleRate = input.SampleRate;
			recorded.BitsPerSample = input.BitsPerSample;
			recorded.Channels = input.Channels;
			recorded.Data = input.Read();
			audio.Append(recorded);
			input = null;
			ShowLength();
		}

		/// <summary>
		/// Sets an index mark where the dictation ends now.
		/// </summary>
		public void InsertIndexMark()
		{
			StopRecording();
			if (indexMarks.Count < PlayButtonEventOperation.MaxIndexMarks)
			{
				indexMarks.Add(Length);
			}
		}

		/// <summary>
		/// Writes the dictation and its job data, with the status given, and closes the window.
		/// </summary>
		public void Save(DictationStatus status)
		{
			StopRecording();
			audio.Write(dictationPath);
			dictation.DictationStatus = status;
			dictation.IndexMarks = indexMarks.ToArray();
			dictation.VerbalComments = verbalComments.ToArray();
			FileOperation.SetDictationToPath(dictationPath, dictation);
			DialogResult = DialogResult.OK;
			Close();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			lengthTimer.Dispose();
			if (input != null)
			{
				input.Stop();
				input = null;
			}
			base.OnFormClosed(e);
		}
	}
}
