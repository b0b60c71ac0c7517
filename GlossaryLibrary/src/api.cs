using System.Collections.Generic;

namespace GlossaryLibrary
{
	/// <summary>
	/// Glossary: the text of the user interface by numeric ID, loaded for one location and one language.
	/// </summary>
	public abstract class api
	{
		/// <summary>
		/// Load the glossary of a location in a language.
		/// </summary>
		/// <param name="loc">Location (e.g. "app")</param>
		/// <param name="lang">Language ID (e.g. "ENU")</param>
		/// <returns>Result of loading</returns>
		public abstract OlyDataKeep.GlossaryResult OlyCreateGlossInstance(string loc, string lang);

		/// <summary>
		/// Get the text of an ID; "" when the glossary has no text for it.
		/// </summary>
		public abstract string GetDataString(int id);

		/// <summary>
		/// Get the languages of the glossary data.
		/// </summary>
		public abstract List<LanguageXML> GetLanguageList();

		/// <summary>
		/// Get the language ID from the language name; "" when unknown.
		/// </summary>
		public abstract string ChangeNametoID(string name);

		/// <summary>
		/// Get the language name from the language ID; "" when unknown.
		/// </summary>
		public abstract string ChangeIDtoName(string id);

		/// <summary>
		/// Get the ID of the language whose text is loaded.
		/// </summary>
		public abstract string GetInitLanguage();
	}
}
