using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DSS.GUIControlLib;
using SOLLATRA.Tests.DictationFiles;
using VRELib;
using Xunit;

namespace SOLLATRA.Tests.DictationPlayback
{
	// Voice recognition menu through FileEventOperation on the selected dictations; the engine stand-in recognises no text.
	[Collection("DictationOptions")]
	public class VoiceRecognitionTests : IClassFixture<DictationFilesFixture>, IDisposable
	{
		readonly DictationFilesFixture fx;
		readonly string work;

		public VoiceRecognitionTests(DictationFilesFixture fixture)
		{
			fx = fixture;
			work = Path.Combine(fx.Root, "Work");
			if (Directory.Exists(work)) Directory.Delete(work, true);
			Directory.CreateDirectory(work);
			VREditorManager.VRManager = null;
		}

		public void Dispose()
		{
			VREditorManager.VRManager = null;
		}

		Desk Open(params string[] select)
		{
			Desk d = new Desk();
			d.Select(fx.Folders[0]);
			d.SelectRows(select);
			return d;
		}

		// Queue add, move to top, remove, start (worked off to "no text"), requeue and clear.
		[Fact]
		public void QueueIsFilledOrderedWorkedOffAndCleared()
		{
			string a = DictationFilesFixture.MakeDictation(work, "a.dss", 1);
			string b = DictationFilesFixture.MakeDictation(work, "b.dss", 1);
			string c = DictationFilesFixture.MakeDictation(work, "c.dss", 1);
			using (Desk d = Open("a.dss", "b.dss", "c.dss"))
			{
				FileEventOperation file = d.Area.FileEvent;
				Assert.False(file.StartVoiceRecognitionQueueCheck());
				Assert.True(file.AddToRecognitionQueueCheck());
				file.AddToRecognitionQueue();
				Assert.False(file.AddToRecognitionQueueCheck());
				Assert.Equal(new List<string> { a, b, c }, VREditorManager.VRManager.Queue);
				d.SelectRows("c.dss");
				file.MoveToTheTopPosition();
				Assert.Equal(new List<string> { c, a, b }, VREditorManager.VRManager.Queue);
				d.SelectRows("a.dss");
				file.RemoveFromTheQueue();
				Assert.False(file.RemoveFromQueueCheck());
				Assert.Equal(new List<string> { c, b }, VREditorManager.VRManager.Queue);
				Assert.False(file.RequeueCheck());
				Assert.True(file.StartVoiceRecognitionQueueCheck());
				file.StartBackgroundVoiceRecognition();
				Stopwatch w = Stopwatch.StartNew();
				while (file.StopVoiceRecognitionQueueCheck() && w.ElapsedMilliseconds < 5000) Thread.Sleep(20);
				Assert.Empty(VREditorManager.VRManager.Queue);
				Assert.Equal("", VREditorManager.VRManager.GetResult(c));
				Assert.Null(VREditorManager.VRManager.GetResult(a));
				d.SelectRows("b.dss");
				Assert.True(file.RequeueCheck());
				file.Requeue();
				Assert.True(file.CleartheQueueCheck());
				file.ClearQueue();
				Assert.False(file.CleartheQueueCheck());
			}
		}

		// Real-time recognition of the one selected dictation ends at once with no text.
		[Fact]
		public void RealTimeRecognitionNeedsOneDictationAndGivesNoText()
		{
			string a = DictationFilesFixture.MakeDictation(work, "r.dss", 1);
			DictationFilesFixture.MakeDictation(work, "s.dss", 1);
			using (Desk d = Open("r.dss", "s.dss"))
			{
				FileEventOperation file = d.Area.FileEvent;
				Assert.False(file.DoRealTimeVoiceRecognitionCheck());
				d.SelectRows("r.dss");
				Assert.True(file.DoRealTimeVoiceRecognitionCheck());
				Assert.False(file.DoRealTimeVoiceRecognition());
				Assert.Equal("", VREditorManager.VRManager.GetResult(a));
			}
		}
	}
}
