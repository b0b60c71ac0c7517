namespace GlossaryLibrary
{
	/// <summary>
	/// A language of the glossary data.
	/// </summary>
	public class LanguageXML
	{
		/// <summary>
		/// Language ID (e.g. "ENU").
		/// </summary>
		public string ID { get; set; }

		/// <summary>
		/// Name of the language.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Sort order of the language.
		/// </summary>
		public int SortOrder { get; set; }
	}
}
