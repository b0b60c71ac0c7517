using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace GlossaryLibrary
{
	/// <summary>
	/// Keeps the glossary data of one location and language. The data sits in the folder "Glossary"
	/// beside this dll:
	///   Glossary/Languages.xml     the languages, &lt;Language ID="ENU" Name="English" SortOrder="1" /&gt;
	///   Glossary/{lang}/{loc}.xml  the text, &lt;String ID="1038"&gt;...&lt;/String&gt;
	/// The English (ENU) text is loaded first and the text of another language over it, so an ID
	/// that the language lacks reads in English.
	/// </summary>
	public class OlyDataKeep : api
	{
		/// <summary>
		/// Result of OlyCreateGlossInstance. The values are those of
		/// SOLLATRA.GUIResourceLib.Glossary.GlossaryResult.
		/// </summary>
		public enum GlossaryResult
		{
			/// <summary>The text of the language is loaded (Success).</summary>
			EntryFound = 0,
			/// <summary>The location or the language is blank.</summary>
			LocNameEmpty = 1,
			/// <summary>The language file can't be read.</summary>
			DefaultLangNotFound = 2,
			/// <summary>The language has no text of the location; the English text is loaded (AddLangNotFound).</summary>
			NoEntryFound = 3,
			/// <summary>There is no English text of the location (EnuLocNotFound).</summary>
			GlossNotFound = 4
		}

		private const string DefaultLanguage = "ENU";

		private Dictionary<int, string> strings = new Dictionary<int, string>();
		private List<LanguageXML> languages = new List<LanguageXML>();
		private string initLanguage = "";

		public override GlossaryResult OlyCreateGlossInstance(string loc, string lang)
		{
			if (string.IsNullOrEmpty(loc) || string.IsNullOrEmpty(lang))
				return GlossaryResult.LocNameEmpty;

			strings = new Dictionary<int, string>();
			languages = new List<LanguageXML>();
			initLanguage = "";

			string folder = Path.Combine(Path.GetDirectoryName(typeof(OlyDataKeep).Assembly.Location), "Glossary");
			try
			{
				foreach (XElement element in XDocument.Load(Path.Combine(folder, "Languages.xml")).Root.Elements("Language"))
				{
					LanguageXML language = new LanguageXML();
					language.ID = (string)element.Attribute("ID");
					language.Name = (string)element.Attribute("Name");
					language.SortOrder = (int)element.Attribute("SortOrder");
					languages.Add(language);
				}
			}
			catch (Exception)
			{
				return GlossaryResult.DefaultLangNotFound;
			}

			if (!Load(Path.Combine(folder, DefaultLanguage, loc + ".xml")))
				return GlossaryResult.GlossNotFound;
			initLanguage = DefaultLanguage;

			if (lang == DefaultLanguage)
				return GlossaryResult.EntryFound;

			if (ChangeIDtoName(lang) == "" || !Load(Path.Combine(folder, lang, loc + ".xml")))
				return GlossaryResult.NoEntryFound;
			initLanguage = lang;

			return GlossaryResult.EntryFound;
		}

		/// <summary>
		/// Read the text of one glossary file over the text loaded before.
		/// </summary>
		/// <returns>false when the file is missing or can't be read</returns>
		private bool Load(string path)
		{
			if (!File.Exists(path))
				return false;

			try
			{
				foreach (XElement element in XDocument.Load(path).Root.Elements("String"))
				{
					strings[(int)element.Attribute("ID")] = element.Value;
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public override string GetDataString(int id)
		{
			string text;
			return strings.TryGetValue(id, out text) ? text : "";
		}

		public override List<LanguageXML> GetLanguageList()
		{
			return languages;
		}

		public override string ChangeNametoID(string name)
		{
			LanguageXML language = languages.Find(l => l.Name == name);
			return language != null ? language.ID : "";
		}

		public override string ChangeIDtoName(string id)
		{
			LanguageXML language = languages.Find(l => l.ID == id);
			return language != null ? language.Name : "";
		}

		public override string GetInitLanguage()
		{
			return initLanguage;
		}
	}
}
