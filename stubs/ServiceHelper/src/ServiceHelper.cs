// Stands in for the Windows service control (the licence "UA_Service").
// There is no Windows service manager here: starting finds no service to start.
using System;

namespace DSS.Service
{
	/// <summary>
	/// Starts a Windows service.
	/// </summary>
	public class ServiceHelper : IDisposable
	{
		private readonly string serviceName;

		public ServiceHelper(string name)
		{
			serviceName = name;
		}

		/// <summary>
		/// Starts the service; there is no service manager on this system, so there is none to start.
		/// </summary>
		public void StartService()
		{
			Console.Error.WriteLine("ServiceHelper: no service manager, {0} not started", serviceName);
		}

		public void Dispose()
		{
		}
	}
}
