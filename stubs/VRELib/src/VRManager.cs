// Stands in for the speech engine library VRELib (Dragon NaturallySpeaking voice recognition).
// No speech engine can be had here: this engine keeps the recognition queue and works it off in order,
// but recognises nothing, so each dictation comes out with no text. Adaptation takes the dictations of its waiting list
// and reports which it took; no speaker profile is changed.
using System;
using System.Collections.Generic;
using System.Threading;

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

		private readonly List<string> queue = new List<string>();
		private readonly Dictionary<string, string> results = new Dictionary<string, string>();
		private readonly List<string> adaptationWaitingList = new List<string>();
		private volatile bool running;

		/// <summary>
		/// Dictations waiting for recognition, the first is recognised next.
		/// </summary>
		public List<string> Queue
		{
			get { lock (queue) { return new List<string>(queue); } }
		}

		/// <summary>
		/// True while the queue is worked off.
		/// </summary>
		public bool IsRunning { get { return running; } }

		public void AddToQueue(string path)
		{
			lock (queue) { if (!queue.Contains(path)) queue.Add(path); }
		}

		public bool RemoveFromQueue(string path)
		{
			lock (queue) { return queue.Remove(path); }
		}

		public void MoveToTop(string path)
		{
			lock (queue) { if (queue.Remove(path)) queue.Insert(0, path); }
		}

		public void ClearQueue()
		{
			lock (queue) { queue.Clear(); }
		}

		/// <summary>
		/// Text recognised from the dictation, null while it was not recognised yet.
		/// </summary>
		public string GetResult(string path)
		{
			lock (queue) { string text; return results.TryGetValue(path, out text) ? text : null; }
		}

		/// <summary>
		/// Recognises one dictation: without an engine no text comes out.
		/// </summary>
		public string Recognize(string path)
		{
			lock (queue) { results[path] = string.Empty; }
			return string.Empty;
		}

		/// <summary>
		/// Dictations waiting for adaptation of the speaker profile.
		/// </summary>
		public List<string> AdaptationWaitingList
		{
			get { lock (queue) { return new List<string>(adaptationWaitingList); } }
		}

		public void AddToAdaptationWaitingList(string path)
		{
			lock (queue) { if (!adaptationWaitingList.Contains(path)) adaptationWaitingList.Add(path); }
		}

		/// <summary>
		/// Adapts the vocabulary and/or the acoustic model with the waiting dictations, which leave the list; answers the dictations taken.
		/// Without an engine no model changes.
		/// </summary>
		public List<string> Adapt(bool vocabulary, bool acoustic)
		{
			lock (queue)
			{
				List<string> taken = new List<string>(adaptationWaitingList);
				adaptationWaitingList.Clear();
				return taken;
			}
		}

		/// <summary>
		/// Works the queue off in the background until it is empty or Stop is called.
		/// </summary>
		public void Start()
		{
			if (running) return;
			running = true;
			ThreadPool.QueueUserWorkItem(delegate
			{
				while (running)
				{
					string path;
					lock (queue)
					{
						if (queue.Count == 0) break;
						path = queue[0];
						queue.RemoveAt(0);
					}
					Recognize(path);
				}
				running = false;
			});
		}

		public void Stop()
		{
			running = false;
		}

		/// <summary>
		/// Cleans the engine up and reports it.
		/// </summary>
		public void CleanUp()
		{
			Stop();
			EventHandler handler = DNSCleanUpFinishedEvent;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		public void Dispose()
		{
			Stop();
		}
	}
}
