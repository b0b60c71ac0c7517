/*
 * Appends lines to one log file under one of two locking models. With minimal locking, each write
 * opens, appends to and closes the file. With always locking, one StreamWriter stays open from
 * construction until the setting changes or the writer is disposed. ChangeSetting switches the
 * file name or model at run time by closing and reopening that stream. Write errors are swallowed,
 * so WriteLine and WriteLines do not throw into the caller.
 */
using System;
using System.Collections;
using System.IO;		// DirectoryNotFoundException

namespace SOLLATRA.DSSLogger
{
	internal class FileWriter : ILogWriter, IDisposable
	{
		#region public method
		
		/// <summary>
		/// Under LockingAlways the file is opened here for append, so a bad path throws from the
		/// constructor rather than from a write.
		/// </summary>
		internal FileWriter(string outputFileName, LockingModelType lockingModel)
		{
			this.outputFileName = outputFileName;
			this.lockingModel = lockingModel;

			if(this.lockingModel == LockingModelType.LockingAlways)
			{
				alwaysLocking = true;
			}

			if(alwaysLocking)
			{
				stream = File.AppendText(this.outputFileName);
			}
		}

		/// <summary>
		/// Closes the held stream if the object is collected without being disposed. Its file
		/// stream may have been finalized first; the error is swallowed, since a finalizer must
		/// not throw.
		/// </summary>
		~FileWriter()
		{
			try
			{
				this.Dispose();
			}
			catch
			{
			}
		}

		internal void ChangeSetting(string newOutputFileName, LockingModelType newLockingModel)
		{
			// The same file and the same model change nothing. The same file with a new model
			// either closes the held stream or opens one.
			if(outputFileName.Equals(newOutputFileName))
			{
				// same filename;
				if(lockingModel == newLockingModel)
				{
					// same locking
					return;
				}

				// different locking
				if(lockingModel == LockingModelType.LockingAlways)
				{
					// new model must be LockingMinimal
					stream.Close();
					alwaysLocking = false;
				}
				else
				{
					// new model must be LockingAlways
					stream = File.AppendText(this.outputFileName);
					alwaysLocking = true;
				}

				lockingModel = newLockingModel;
			}
			else
			{
				// differenet filename
				outputFileName = newOutputFileName;

				// if orig locking always, close.
				if(lockingModel == LockingModelType.LockingAlways) stream.Close();
				
				// lockingModel
				lockingModel = newLockingModel;

				// open ?
				alwaysLocking = (lockingModel == LockingModelType.LockingAlways);

				if(alwaysLocking)
				{
					stream = File.AppendText(this.outputFileName);
				}
			}
		}


		public void WriteLine(string line)
		{
			if(!alwaysLocking)
			{
				// isSecondChance allows one directory creation. The first
				// DirectoryNotFoundException creates the folder and retries, and a second one
				// returns, so a folder that cannot be created drops the line.
				bool isSecondChance = false;

				while(true)
				{
					try
					{
						using(StreamWriter stream = File.AppendText(outputFileName))
						{
							stream.WriteLine(line);
						}
					}
					catch(DirectoryNotFoundException)
					{
						try
						{
							if(isSecondChance)
								return;
							else
								isSecondChance = true;

							string folderPath = Path.GetDirectoryName(outputFileName);
							if(!Directory.Exists(folderPath))
							{
								Directory.CreateDirectory(folderPath);
							}
							continue;
						}
						catch
						{
						}
						break;
					}	// DirectoryNotFoundException
					catch
					{
					}
					// A successful write or any other error ends the loop, so each call writes the
					// line at most once.
					break;

				}	// while
			}
			else
			{
				// Errors on the held stream are ignored, and the stream stays open for later
				// writes.
				try
				{
					stream.WriteLine(line);
				}
				catch
				{
				}
			}

		}
		
		public void WriteLines(ArrayList list)
		{
			// Uses the same open-per-call retry as WriteLine, but writes the whole list through
			// one open of the file.
			if(!alwaysLocking)
			{
				bool isSecondChance = false;

				while(true)
				{
					try
					{
						using(StreamWriter stream = File.AppendText(outputFileName))
						{
							foreach(string line in list)
							{
								stream.WriteLine(line);	
							}
						}
					}
					catch(DirectoryNotFoundException)
					{
						try
						{
							if(isSecondChance)
								return;
							else
								isSecondChance = true;

							string folderPath = Path.GetDirectoryName(outputFileName);
							if(!Directory.Exists(folderPath))
							{
								Directory.CreateDirectory(folderPath);
							}
							continue;
						}
						catch
						{
						}
						break;

					}	// DirectoryNotFoundException
					catch
					{
					}
					break;

				}	// while
			}
			else
			{
				try
				{
					foreach(string line in list)
					{
						stream.WriteLine(line);	
					}
				}
				catch
				{
				}
			}

		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Minimal locking opens no long-lived stream, so only a stream opened under always locking
		/// is closed here.
		/// </summary>
		public void Dispose()
		{
			if(stream != null)
			{
				stream.Close();
			}
		}

		#endregion
		#region member variable

		private string outputFileName;
		private LockingModelType lockingModel;

		// for LockingOn
		private bool alwaysLocking = false;
		/// <summary>
		/// Writes go through this stream instead of reopening the file while alwaysLocking is true.
		/// </summary>
		private StreamWriter stream = null;

		#endregion

	}
}
