using System;
using System.Collections.Generic;
using GlossaryLibrary;

namespace SOLLATRA.GUIResourceLib
{
	/// <summary>
	/// Entity of glossary
	/// </summary>
    public class Glossary 
    {
        /// <summary>
        /// Result of glossary initialize.
        /// </summary>
        public enum GlossaryResult
        {
            Success = 0,
            LocNameEmpty = 1,
            DefaultLangNotFound = 2,
            AddLangNotFound = 3,
            EnuLocNotFound = 4,
            DllReadError = 5
        }

        private static GlossaryLibrary.api glossary;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Glossary()
        {
        }

		/// <summary>
		/// Initialize glossary.
		/// </summary>
		/// <param name="loc">Location</param>
		/// <param name="lang">Language</param>
		/// <returns>Result of the glossary initialization.<br />
		/// 0: Normal end.<br />
		/// 1: An argument is blank.<br />
		/// 2: Failed in reading of information file.<br />
		/// 5: Failure of dll loading.</returns>
        public static GlossaryResult Initialize(string loc, string lang)
        {
			glossary = new OlyDataKeep();
            if (glossary == null)
                return GlossaryResult.DllReadError;

			return ((GlossaryResult)glossary.OlyCreateGlossInstance(loc, lang));
        }

		/// <summary>
		/// Get string from glossary.
		/// </summary>
		/// <param name="id">ID</param>
		/// <returns>String</returns>
        public static string GetString(int id)
        {
            if (glossary == null)
                return "";

            string str = glossary.GetDataString ( id );

			// Replace string '\r\n' and '\n' to Environment.Newline.
			str = str.Replace("\\r\\n", Environment.NewLine);
			str = str.Replace("\\n", Environment.NewLine);

			return str;
        }

		/// <summary>
		/// Get string from glossary.
		/// Remove access key '&' in text.
		/// </summary>
		/// <param name="id">ID</param>
		/// <returns>String</returns>
        public static string GetStringTrimAccesskey(int id)
        {
            return (GetString(id).Replace("&", ""));
        }

		/// <summary>
		/// Get string from glossary.
		/// This function apply String.Format.
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="args">Substitution string</param>
		/// <returns>String</returns>
        public static string GetFormatString(int id, params object[] args)
        {
            string strFormat;
            string strMes;
            
            strFormat = GetString(id);
            strMes = String.Format(strFormat, args);

            return (strMes);
        }

		/// <summary>
		/// Get language list from glossary data.
		/// </summary>
		/// <returns>Language list</returns>
        public static List<LanguageXML> GetLanguageList()
        {
            List<LanguageXML> languageList = new List<LanguageXML>();


            List<GlossaryLibrary.LanguageXML> lxml = glossary.GetLanguageList();

            LanguageXML xml;
            foreach (GlossaryLibrary.LanguageXML temp in lxml)
            {
                xml = new LanguageXML();

                xml.ID = temp.ID;
                xml.Name = temp.Name;
                xml.SortOder = temp.SortOrder;

                languageList.Add(xml);
            }

            return (languageList);
        }

		/// <summary>
		/// Get ID from language name.
		/// </summary>
		/// <param name="name">Langauge name</param>
		/// <returns>Language ID</returns>
        public static string ChangeNametoID(string name)
        {
            return ( glossary.ChangeNametoID(name));
        }

		/// <summary>
		/// Get language name from ID.
		/// </summary>
		/// <param name="id">Language ID</param>
		/// <returns>Language name</returns>
        public static string ChangeIDtoName(string id)
        {
            return (glossary.ChangeIDtoName(id));
        }

		/// <summary>
		/// Get current language ID.
		/// </summary>
		/// <returns>Language ID</returns>
        public static string GetInitLanguage()
        {
			return (glossary.GetInitLanguage());
        }
    }
}
