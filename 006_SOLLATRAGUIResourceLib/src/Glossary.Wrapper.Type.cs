namespace SOLLATRA.GUIResourceLib
{
	/// <summary>
	/// Entity of language.
	/// </summary>
    public class LanguageXML
    {
        private string id;
        private string name;
        private int sortOrder;

		/// <summary>
		/// Language ID.
		/// </summary>
        public string ID
        {
            get { return (id); }
            set { id = value; }
        }

		/// <summary>
		/// Name of Language.
		/// </summary>
        public string Name
        {
            get { return (name); }
            set { name = value; }
        }

		/// <summary>
		/// Sort order of language.
		/// </summary>
        public int SortOder
        {
            get { return (sortOrder); }
            set { sortOrder = value; }
        }
    }

}
