/*
 * Operations on dictation files.
 *
 * The draft file of a dictation "<path>" is "<path>.xml" (memo.dss -> memo.dss.xml), written by
 * the Dictation Module and read by GetDictationFromPath. It is the XML serialization of
 * DSS.DictationLib.DictationReference under the root element <Dictation>, one element per
 * property, every element optional (a missing one keeps its default):
 *
 *   <Dictation>
 *     <GUID>8d7c...</GUID>                        identity of the dictation (required, not empty)
 *     <PriorityStatus>High</PriorityStatus>       Normal | High
 *     <DictationProcess>TypeWrite</DictationProcess>   TapeRecorder | TypeWrite
 *     <DictationStatus>Finish</DictationStatus>   None | Finish
 *     <AuthorID>SMITH</AuthorID>  <WorkTypeID>LETTER</WorkTypeID>
 *     <Received>2026-12-18T10:00:00</Received>    dates in xs:dateTime form
 *     <Sender/>  <OptionItem><string>item 1</string>...</OptionItem>  (up to 10)
 *     <Transcriptionist/>  <TranscriptionCompleted/>  <Document/>  <Comment/>  <SentDate/>
 *     <LinkFilePath/>                             the linked document kept after sending
 *   </Dictation>
 *
 * FileName is not stored: it is the name of the dictation file itself.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using DSS.DictationLib;

namespace DSS.FileOperationLib
{
	public partial class FileOperation
	{
		private static readonly XmlSerializer draftSerializer = new XmlSerializer(typeof(DictationReference), new XmlRootAttribute("Dictation"));

		/// <summary>
		/// Reads the information of a dictation from its draft file.
		/// </summary>
		/// <param name="dictationPath">path of the dictation file</param>
		/// <param name="dictation">the information read, or null when the draft can't be read</param>
		/// <returns>true when read</returns>
		public static bool GetDictationFromPath(string dictationPath, ref DictationReference dictation)
		{
			dictation = null;
			try
			{
				using (FileStream fs = new FileStream(dictationPath + ".xml", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					dictation = (DictationReference)draftSerializer.Deserialize(fs);
				}
				dictation.FileName = Path.GetFileName(dictationPath);
				return true;
			}
			catch (Exception)
			{
				dictation = null;
				return false;
			}
		}
	}
}
