/*
 * The information of one dictation file: its identity, state and the items shown about it. It is
 * filled from the dictation's draft file (see FileOperation.GetDictationFromPath).
 */
using System;
using DSS.DssFormat;

namespace DSS.DictationLib
{
	public class DictationReference
	{
		public Guid GUID { get; set; }
		public string FileName { get; set; }
		public DssPriorityStatus PriorityStatus { get; set; }
		public DictationProcess DictationProcess { get; set; }
		public DictationStatus DictationStatus { get; set; }
		public string AuthorID { get; set; }
		public string WorkTypeID { get; set; }
		public DateTime Received { get; set; }
		public string Sender { get; set; }
		/// <summary>
		/// Option items 1 to 10, in that order.
		/// </summary>
		public string[] OptionItem { get; set; }
		public string Transcriptionist { get; set; }
		public DateTime TranscriptionCompleted { get; set; }
		public string Document { get; set; }
		public string Comment { get; set; }
		public DateTime SentDate { get; set; }
		public string LinkFilePath { get; set; }
		/// <summary>
		/// Positions (seconds) of the index marks, in order.
		/// </summary>
		public double[] IndexMarks { get; set; }
		/// <summary>
		/// Positions (seconds) where the verbal (instruction) comments start, in order.
		/// </summary>
		public double[] VerbalComments { get; set; }
	}
}
