/*
 * Plays one sound file (PCM .wav) once, without waiting for the end, on the default output. The
 * file is read whole by OpenFile; Play starts the sound and returns. With PlayAfterClose the file
 * is closed once it is played, so a next Play needs a new OpenFile.
 */
using System;
using System.IO;
using System.Media;

namespace DSS.PlayerLib
{
	public class SimplePlayer : IDisposable
	{
		private SoundPlayer player;
		private string speakerDevice = AudioUtilities.GetDefaultSpeakerName();

		/// <summary>
		/// Close the file after it is played.
		/// </summary>
		public bool PlayAfterClose { get; set; }

		/// <summary>
		/// Chooses the output device by name. Only the devices of AudioUtilities.GetSpeakerDevices
		/// are known; sound goes to the default output.
		/// </summary>
		public void SetSpeakerDevice(string name)
		{
			this.speakerDevice = name;
		}

		/// <summary>
		/// Opens a sound file; an open file is closed first.
		/// </summary>
		public void OpenFile(string path)
		{
			this.Close();
			SoundPlayer sp = new SoundPlayer(new MemoryStream(File.ReadAllBytes(path)));
			sp.Load();
			this.player = sp;
		}

		/// <summary>
		/// Starts playing the open file.
		/// </summary>
		public void Play()
		{
			if (this.player == null)
			{
				throw new InvalidOperationException("No sound file is open.");
			}
			this.player.Play();
			if (this.PlayAfterClose)
			{
				this.player = null;
			}
		}

		/// <summary>
		/// Stops the sound started last.
		/// </summary>
		public void Stop()
		{
			if (this.player != null)
			{
				this.player.Stop();
			}
		}

		private void Close()
		{
			if (this.player != null)
			{
				this.player.Stop();
				this.player.Dispose();
				this.player = null;
			}
		}

		public void Dispose()
		{
			this.Close();
		}
	}
}
