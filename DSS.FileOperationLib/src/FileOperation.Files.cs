/*
 * File commands on dictation files. A dictation is its audio file (.dss or .ds2, read and written by
 * the codec, DSS.DssCodec) plus its draft file "<path>.xml" holding the job data (format: see FileOperation.cs);
 * each command keeps the two together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DSS.DictationLib;
using DSS.DssCodec;

namespace DSS.FileOperationLib
{
	public partial class FileOperation
	{
		public const string DssExtension = ".dss";
		public const string Ds2Extension = ".ds2";

		/// <summary>
		/// True for a dictation file name (.dss / .ds2).
		/// </summary>
		public static bool IsDictationFile(string path)
		{
			string extension = Path.GetExtension(path).ToLowerInvariant();
			return extension == DssExtension || extension == Ds2Extension;
		}

		/// <summary>
		/// The dictation files of a folder, by name.
		/// </summary>
		public static List<string> GetDictationFiles(string folder)
		{
			List<string> files = new List<string>();
			if (Directory.Exists(folder))
			{
				foreach (string file in Directory.GetFiles(folder))
				{
					if (IsDictationFile(file))
					{
						files.Add(file);
					}
				}
			}
			files.Sort(StringComparer.OrdinalIgnoreCase);
			return files;
		}

		/// <summary>
		/// The job data of a dictation; a dictation without a draft gets new job data (a new GUID).
		/// </summary>
		public static DictationReference GetJobData(string dictationPath)
		{
			DictationReference dictation = null;
			if (!GetDictationFromPath(dictationPath, ref dictation))
			{
				dictation = new DictationReference();
				dictation.GUID = Guid.NewGuid();
				dictation.FileName = Path.GetFileName(dictationPath);
			}
			return dictation;
		}

		/// <summary>
		/// Writes the job data into the dictation's draft file.
		/// </summary>
		public static void SetDictationToPath(string dictationPath, DictationReference dictation)
		{
			using (FileStream fs = new FileStream(dictationPath + ".xml", FileMode.Create, FileAccess.Write))
			{
				draftSerializer.Serialize(fs, dictation);
			}
		}

		/// <summary>
		/// True when the dictation's audio is encrypted.
		/// </summary>
		public static bool IsEncrypted(string dictationPath)
		{
			return DssAudio.IsEncrypted(dictationPath);
		}

		/// <summary>
		/// Length of the dictation in seconds (0 when encrypted or not readable).
		/// </summary>
		public static double GetLength(string dictationPath)
		{
			try
			{
				return DssAudio.Read(dictationPath).Seconds;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Copies or moves a dictation with its draft into a folder; a name taken there gets " (2)", " (3)"... added.
		/// </summary>
		/// <returns>the path of the dictation in the folder</returns>
		public static string CopyDictation(string dictationPath, string folder, bool move)
		{
			string target = GetFreeName(folder, Path.GetFileNameWithoutExtension(dictationPath), Path.GetExtension(dictationPath));
			if (move)
			{
				File.Move(dictationPath, target);
			}
			else
			{
				File.Copy(dictationPath, target);
			}
			string draft = dictationPath + ".xml";
			if (File.Exists(draft))
			{
				if (move)
				{
					File.Move(draft, target + ".xml");
				}
				else
				{
					File.Copy(draft, target + ".xml");
				}
			}
			return target;
		}

		/// <summary>
		/// Deletes a dictation and its draft.
		/// </summary>
		public static void DeleteDictation(string dictationPath)
		{
			File.Delete(dictationPath);
			File.Delete(dictationPath + ".xml");
		}

		/// <summary>
		/// Splits a dictation at the time: the dictation keeps the part before it, the part from it on becomes a new
		/// dictation beside it with a copy of the job data under a new GUID.
		/// </summary>
		/// <returns>the path of the new dictation</returns>
		public static string SplitDictation(string dictationPath, double seconds)
		{
			DssAudio audio = DssAudio.Read(dictationPath);
			if (seconds <= 0 || seconds >= audio.Seconds)
			{
				throw new ArgumentOutOfRangeException("seconds", "the split point lies outside the dictation");
			}
			DssAudio[] parts = audio.Split(seconds);
			DictationReference dictation = GetJobData(dictationPath);
			double[] indexMarks = dictation.IndexMarks, verbalComments = dictation.VerbalComments;
			string second = GetFreeName(Path.GetDirectoryName(dictationPath), Path.GetFileNameWithoutExtension(dictationPath), Path.GetExtension(dictationPath));
			parts[1].Write(second);
			parts[0].Write(dictationPath);
			dictation.IndexMarks = ShiftMarks(indexMarks, 0, seconds, 0, null);
			dictation.VerbalComments = ShiftMarks(verbalComments, 0, seconds, 0, null);
			SetDictationToPath(dictationPath, dictation);
			dictation.GUID = Guid.NewGuid();
			dictation.FileName = Path.GetFileName(second);
			dictation.IndexMarks = ShiftMarks(indexMarks, seconds, double.MaxValue, -seconds, null);
			dictation.VerbalComments = ShiftMarks(verbalComments, seconds, double.MaxValue, -seconds, null);
			SetDictationToPath(second, dictation);
			return second;
		}

		/// <summary>
		/// Joins dictations of one format: the first gets the audio of the others appended, the others are deleted.
		/// </summary>
		public static void JoinDictation(IList<string> dictationPaths)
		{
			DssAudio joined = DssAudio.Read(dictationPaths[0]);
			DictationReference dictation = GetJobData(dictationPaths[0]);
			for (int i = 1; i < dictationPaths.Count; i++)
			{
				DictationReference appended = GetJobData(dictationPaths[i]);
				dictation.IndexMarks = ShiftMarks(appended.IndexMarks, 0, double.MaxValue, joined.Seconds, dictation.IndexMarks);
				dictation.VerbalComments = ShiftMarks(appended.VerbalComments, 0, double.MaxValue, joined.Seconds, dictation.VerbalComments);
				joined.Append(DssAudio.Read(dictationPaths[i]));
			}
			joined.Write(dictationPaths[0]);
			SetDictationToPath(dictationPaths[0], dictation);
			for (int i = 1; i < dictationPaths.Count; i++)
			{
				DeleteDictation(dictationPaths[i]);
			}
		}

		/// <summary>
		/// Encrypts a DS2 dictation with the password.
		/// </summary>
		public static void EncryptDictation(string dictationPath, string password)
		{
			DssAudio.Encrypt(dictationPath, password);
		}

		/// <summary>
		/// Decrypts a dictation; false when the password is wrong.
		/// </summary>
		public static bool DecryptDictation(string dictationPath, string password)
		{
			return DssAudio.Decrypt(dictationPath, password);
		}

		/// <summary>
		/// Converts a dictation into the other format (DSS to DS2, DS2 to DSS); the converted dictation replaces it.
		/// </summary>
		/// <returns>the path of the converted dictation</returns>
		public static string ConvertDictation(string dictationPath)
		{
			DssAudio audio = DssAudio.Read(dictationPath);
			string extension = (Path.GetExtension(dictationPath).ToLowerInvariant() == DssExtension) ? Ds2Extension : DssExtension;
			string target = GetFreeName(Path.GetDirectoryName(dictationPath), Path.GetFileNameWithoutExtension(dictationPath), extension);
			audio.Write(target);
			DictationReference dictation = GetJobData(dictationPath);
			dictation.FileName = Path.GetFileName(target);
			SetDictationToPath(target, dictation);
			DeleteDictation(dictationPath);
			return target;
		}

		/// <summary>
		/// The marks (seconds) in [from, to), moved by the offset and put after the marks kept before.
		/// </summary>
		private static double[] ShiftMarks(double[] marks, double from, double to, double offset, double[] before)
		{
			List<double> result = new List<double>(before ?? new double[0]);
			foreach (double mark in marks ?? new double[0])
			{
				if (mark >= from && mark < to)
				{
					result.Add(mark + offset);
				}
			}
			return result.ToArray();
		}

		private static string GetFreeName(string folder, string name, string extension)
		{
			string path = Path.Combine(folder, name + extension);
			for (int n = 2; File.Exists(path); n++)
			{
				path = Path.Combine(folder, string.Format("{0} ({1}){2}", name, n, extension));
			}
			return path;
		}
	}
}
