// Stands in for the sound input (the PC's microphone or the recorder's); there is no sound card here.
// It records silence for as long as it runs: the samples read are zeros, as many as the time gives.
using System.Diagnostics;

namespace DSS.SoundDevice
{
	public class SoundInput
	{
		private readonly Stopwatch clock = new Stopwatch();
		private long taken;

		public SoundInput(string deviceName, int sampleRate, short bitsPerSample, short channels)
		{
			DeviceName = deviceName;
			SampleRate = sampleRate;
			BitsPerSample = bitsPerSample;
			Channels = channels;
		}

		public string DeviceName { get; private set; }
		public int SampleRate { get; private set; }
		public short BitsPerSample { get; private set; }
		public short Channels { get; private set; }

		public bool IsRunning
		{
			get { return clock.IsRunning; }
		}

		public void Start()
		{
			clock.Start();
		}

		public void Stop()
		{
			clock.Stop();
		}

		/// <summary>
		/// The samples recorded since the last read.
		/// </summary>
		public byte[] Read()
		{
			int blockAlign = Channels * BitsPerSample / 8;
			long blocks = (long)(clock.Elapsed.TotalSeconds * SampleRate);
			byte[] samples = new byte[(blocks - taken) * blockAlign];
			taken = blocks;
			return samples;
		}
	}
}
