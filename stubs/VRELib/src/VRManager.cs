// Stands in for the speech engine library VRELib (Dragon NaturallySpeaking voice recognition).
// No speech engine can be had here: no VRManager is ever made, so voice recognition stays off.
using System;

namespace VRELib
{
	/// <summary>
	/// Voice recognition engine manager.
	/// </summary>
	public class VRManager : IDisposable
	{
		/// <summary>
		/// Raised when the engine finished cleaning up.
		/// </summary>
		public event EventHandler DNSCleanUpFinishedEvent;

		/// <summary>
		/// Cleans the engine up and reports it.
		/// </summary>
		public void CleanUp()
		{
			EventHandler handler = DNSCleanUpFinishedEvent;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		public void Dispose()
		{
		}
	}
}
