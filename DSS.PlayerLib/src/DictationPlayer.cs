/*
 * Plays one dictation on a sound output. The player keeps the playback position, the speed, the
 * volume, the tone and the noise cancellation level; the output takes the samples at the chosen
 * speed, and playback stops by itself at the end of the dictation (or at the end set for it).
 */
using System;
using DSS.DssCodec;
using DSS.SoundDevice;

namespace DSS.PlayerLib
{
	public class DictationPlayer
	{
		public const int MaxVolume = 10;
		public const int MaxSpeed = 5;
		public const int MaxTone = 5;
		public const int MaxNoiseLevel = 3;

		private readonly SoundOutput output = new SoundOutput(AudioUtilities.GetDefaultSpeakerName());
		private DssAudio audio;
		private double startPosition;
		private double endPosition;

		public DictationPlayer()
		{
			Volume = MaxVolume / 2;
		}

		/// <summary>
		/// The open dictation, or null.
		/// </summary>
		public string FilePath { get; private set; }

		/// <summary>
		/// Length of the open dictation in seconds.
		/// </summary>
		public double Length
		{
			get { return audio == null ? 0 : audio.Seconds; }
		}

		/// <summary>
		/// Volume 0 to MaxVolume.
		/// </summary>
		public int Volume { get; set; }

		/// <summary>
		/// Speed -MaxSpeed to MaxSpeed; each step is 10 % faster or slower.
		/// </summary>
		public int Speed { get; set; }

		/// <summary>
		/// Tone -MaxTone to MaxTone.
		/// </summary>
		public int Tone { get; set; }

		/// <summary>
		/// Noise cancellation level 0 to MaxNoiseLevel.
		/// </summary>
		public int NoiseLevel { get; set; }

		/// <summary>
		/// Output device the sound goes to.
		/// </summary>
		public string SpeakerDevice
		{
			get { return output.DeviceName; }
			set { output.DeviceName = value; }
		}

		public bool IsPlaying
		{
			get
			{
				if (output.IsRunning && startPosition + output.PlayedSeconds >= endPosition)
				{
					Stop();
				}
				return output.IsRunning;
			}
		}

		/// <summary>
		/// Playback position in seconds.
		/// </summary>
		public double Position
		{
			get
			{
				if (output.IsRunning)
				{
					return Math.Min(startPosition + output.PlayedSeconds, endPosition);
				}
				return startPosition;
			}
			set
			{
				bool playing = IsPlaying;
				Stop();
				startPosition = Math.Max(0, Math.Min(value, Length));
				if (playing)
				{
					Play();
				}
			}
		}

		/// <summary>
		/// Opens a dictation at its top; an open one is closed first.
		/// </summary>
		public void Open(string path)
		{
			Close();
			audio = DssAudio.Read(path);
			FilePath = path;
		}

		public void Close()
		{
			output.Stop();
			audio = null;
			FilePath = null;
			startPosition = 0;
		}

		/// <summary>
		/// Plays from the position to the end.
		/// </summary>
		public void Play()
		{
			Play(Length);
		}

		/// <summary>
		/// Plays from the position up to the given end.
		/// </summary>
		public void Play(double end)
		{
			if (audio == null)
			{
				throw new InvalidOperationException("No dictation is open.");
			}
			Stop();
			endPosition = Math.Min(end, Length);
			output.Start(1.0 + Speed * 0.1);
		}

		public void Stop()
		{
			if (output.IsRunning)
			{
				startPosition = Math.Min(startPosition + output.PlayedSeconds, endPosition);
				output.Stop();
			}
		}
	}
}
