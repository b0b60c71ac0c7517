// Stands in for the sound output (wave out to the PC speaker or the recorder's speaker); there is no sound card here.
// Nothing is heard: the output takes the samples at the pace of the clock, so the player learns how far playback got.
using System.Diagnostics;

namespace DSS.SoundDevice
{
	public class SoundOutput
	{
		private readonly Stopwatch clock = new Stopwatch();
		private double rate = 1.0;

		public SoundOutput(string deviceName)
		{
			DeviceName = deviceName;
		}

		/// <summary>
		/// Output device the sound goes to.
		/// </summary>
		public string DeviceName { get; set; }

		public bool IsRunning
		{
			get { return clock.IsRunning; }
		}

		/// <summary>
		/// Starts taking samples; rate is the seconds of audio taken per second (the playback speed).
		/// </summary>
		public void Start(double rate)
		{
			this.rate = rate;
			clock.Reset();
			clock.Start();
		}

		public void Stop()
		{
			clock.Stop();
		}

		/// <summary>
		/// Seconds of audio taken since Start.
		/// </summary>
		public double PlayedSeconds
		{
			get { return clock.Elapsed.TotalSeconds * rate; }
		}
	}
}
