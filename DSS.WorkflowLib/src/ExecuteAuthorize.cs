/*
 * A named lock held across processes: GetAuthorize returns an object while this process holds the
 * lock of that name, and null when another holder has it. Disposing the object releases the lock.
 * The lock is a byte-range lock on the file <temp>/<name>.lock, since a named Mutex is local to
 * one process under Mono; holders inside this process are kept in a list, because such a lock does
 * not exclude a second handle of the same process.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DSS.WorkflowLib
{
	public class ExecuteAuthorize : IDisposable
	{
		private static readonly List<string> heldNames = new List<string>();

		private readonly string name;
		private FileStream lockFile;

		private ExecuteAuthorize(string name, FileStream lockFile)
		{
			this.name = name;
			this.lockFile = lockFile;
		}

		/// <summary>
		/// Takes the named lock.
		/// </summary>
		/// <param name="name">lock name</param>
		/// <returns>the holder, or null when the lock is held elsewhere</returns>
		public static ExecuteAuthorize GetAuthorize(string name)
		{
			lock (heldNames)
			{
				if (heldNames.Contains(name))
				{
					return null;
				}

				FileStream fs = null;
				try
				{
					fs = new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
					fs.Lock(0, 1);
				}
				catch (IOException)
				{
					if (fs != null)
					{
						fs.Dispose();
					}
					return null;
				}

				heldNames.Add(name);
				return new ExecuteAuthorize(name, fs);
			}
		}

		/// <summary>
		/// Releases the lock.
		/// </summary>
		public void Dispose()
		{
			lock (heldNames)
			{
				if (this.lockFile != null)
				{
					this.lockFile.Unlock(0, 1);
					this.lockFile.Dispose();
					this.lockFile = null;
					heldNames.Remove(this.name);
				}
			}
		}
	}
}
