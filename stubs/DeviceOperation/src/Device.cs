// Stands in for the recorder device library (USB dictation recorders).
// No recorder can be attached here: a Device only carries the name the controller knows it by.
namespace DSS.DeviceOperation
{
	/// <summary>
	/// A connected recorder.
	/// </summary>
	public class Device
	{
		public Device(string name)
		{
			Name = name;
		}

		/// <summary>
		/// Model name of the recorder.
		/// </summary>
		public string Name { get; private set; }
	}
}
