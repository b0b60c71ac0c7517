/*
 * Checks two lookups: Accessor, which finds built-in images, icons and strings by name, and
 * Glossary, which loads localized text for a location and a language and serves it by numeric id.
 * The Glossary tests cover the initialization result codes, the fall back to English, the language
 * list and names, and that every id the programs ask for has text. One test runs Glossary in a
 * second AppDomain over a copied folder with hand-written data, because the library reads its data
 * beside its own dll.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using SOLLATRA.GUIResourceLib;
using Xunit;

namespace SOLLATRA.Tests.GuiResources
{
	// Glossary keeps one static instance, so every test that initializes it sits in this collection.
	[Collection("Glossary")]
	public class GuiResourceTests
	{
		[Fact]
		public void Accessor_FindsImagesAndIconByName()
		{
			Image image = Accessor.GetImage("DM_TM_Icon_TB_Cut_22");
			Assert.IsType<Bitmap>(image);
			Assert.Equal(new Size(22, 22), image.Size);
			Assert.Equal(new Size(32, 32), Accessor.GetImage("DM_TM_Icon_TB_Refresh_32").Size);
			Assert.NotNull(Accessor.GetIcon("Icon_DM"));
		}

		[Fact]
		public void Accessor_ReturnsNullForUnknownNameOrOtherType()
		{
			Assert.Null(Accessor.GetImage("NoSuchImage"));
			Assert.Null(Accessor.GetIcon("NoSuchIcon"));
			Assert.Null(Accessor.GetString("NoSuchString"));
			Assert.Null(Accessor.GetStringReplace("NoSuchString"));
			// A name that exists under another resource type still gives null; nothing is
			// converted.
			Assert.Null(Accessor.GetImage("Icon_DM"));
			Assert.Null(Accessor.GetIcon("Contents"));
			Assert.Null(Accessor.GetString("Contents"));
		}

		[Fact]
		public void Glossary_InitializeLoadsEnglishText()
		{
			Assert.Equal(Glossary.GlossaryResult.Success, Glossary.Initialize("app", "ENU"));
			Assert.Equal("&File", Glossary.GetString(StringTable.ID.ID1610));
			Assert.Equal("File", Glossary.GetStringTrimAccesskey(StringTable.ID.ID1610));
			Assert.Equal("Send via E-mail", Glossary.GetStringTrimAccesskey((int)GLOSSARY_ID.GLOSSARY_ID_1102));
			Assert.Equal("Error code: 42", Glossary.GetFormatString(StringTable.ID.ID4562, 42));
			// "\n" in the data becomes a line break
			Assert.Equal("Uploading files." + Environment.NewLine + "Please wait.", Glossary.GetString((int)StringId.CST_MSG_UPLOADING));
			// An id with no text gives an empty string, not null.
			Assert.Equal("", Glossary.GetString(999999));
		}

		[Fact]
		public void Glossary_ResultCodes()
		{
			Assert.Equal(Glossary.GlossaryResult.LocNameEmpty, Glossary.Initialize("", "ENU"));
			Assert.Equal(Glossary.GlossaryResult.LocNameEmpty, Glossary.Initialize("app", ""));

			// a language without data: the English text is served instead
			Assert.Equal(Glossary.GlossaryResult.AddLangNotFound, Glossary.Initialize("app", "XXX"));
			// After the fall back, the reported language is English.
			Assert.Equal("ENU", Glossary.GetInitLanguage());
			Assert.Equal("&File", Glossary.GetString(StringTable.ID.ID1610));

			// a location without data: no text at all
			Assert.Equal(Glossary.GlossaryResult.EnuLocNotFound, Glossary.Initialize("nosuchlocation", "ENU"));
			Assert.Equal("", Glossary.GetString(StringTable.ID.ID1610));

			// English text is loaded again so that later tests in the collection start with it.
			Glossary.Initialize("app", "ENU");
		}

		[Fact]
		public void Glossary_LanguageListAndNames()
		{
			Glossary.Initialize("app", "ENU");
			LanguageXML english = Glossary.GetLanguageList().Single(l => l.ID == "ENU");
			Assert.Equal("English", english.Name);
			Assert.Equal(1, english.SortOder);
			Assert.Equal("ENU", Glossary.ChangeNametoID("English"));
			Assert.Equal("English", Glossary.ChangeIDtoName("ENU"));
			Assert.Equal("ENU", Glossary.GetInitLanguage());
			Assert.Equal("", Glossary.ChangeNametoID("Klingon"));
			Assert.Equal("", Glossary.ChangeIDtoName("XXX"));
		}

		[Fact]
		public void Glossary_HasTextForEveryIdTheProgramsAskFor()
		{
			Glossary.Initialize("app", "ENU");
			// Every public static field of StringTable.ID, every value of both enums and the
			// listed numbers are gathered; Range(5001, 10) adds 5001 to 5010.
			int[] ids = typeof(StringTable.ID).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (int)f.GetValue(null))
				.Concat(Enum.GetValues(typeof(GLOSSARY_ID)).Cast<int>())
				.Concat(Enum.GetValues(typeof(StringId)).Cast<int>())
				.Concat(new[] { 1038, 1144, 1692, 3874, 4227, 1962 })	// asked for by number (001 Program/MainWindow, 011 headings)
				.Concat(Enumerable.Range(5001, 10))						// DSS.GUIControlLib's list column titles
				.ToArray();
			// The failure message lists exactly the ids whose text is empty.
			Assert.Empty(ids.Where(id => Glossary.GetString(id) == ""));
		}

		[Fact]
		public void Glossary_AddedLanguageOverEnglish_AndUnreadableLanguageFile()
		{
			// The library reads the data beside its dll, so it runs from a copy in a folder of its own.
			string dir = Path.Combine(Path.GetTempPath(), "glossarytest-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "Glossary", "ENU"));
			Directory.CreateDirectory(Path.Combine(dir, "Glossary", "DEU"));
			foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
				File.Copy(dll, Path.Combine(dir, Path.GetFileName(dll)));
			File.WriteAllText(Path.Combine(dir, "Glossary", "Languages.xml"),
				"<Languages><Language ID=\"ENU\" Name=\"English\" SortOrder=\"1\" /><Language ID=\"DEU\" Name=\"Deutsch\" SortOrder=\"2\" /></Languages>");
			File.WriteAllText(Path.Combine(dir, "Glossary", "ENU", "app.xml"), "<Glossary><String ID=\"1\">One</String><String ID=\"2\">Two</String></Glossary>");
			File.WriteAllText(Path.Combine(dir, "Glossary", "DEU", "app.xml"), "<Glossary><String ID=\"1\">Eins</String></Glossary>");

			// ApplicationBase points the new domain at the copy, so the library loaded there reads
			// the test data, and its static Glossary is separate from this domain's.
			AppDomain domain = AppDomain.CreateDomain(dir, null, new AppDomainSetup { ApplicationBase = dir });
			try
			{
				domain.DoCallBack(InCopy);
				// Traced: DEU loads, id 1 comes from German, id 2 falls back to English, the
				// language stays DEU, Deutsch maps to DEU and two languages are listed; once
				// Languages.xml is deleted, a new Initialize reports DefaultLangNotFound.
				Assert.Equal("Success Eins Two DEU DEU 2 DefaultLangNotFound", domain.GetData("out"));
			}
			finally
			{
				// The domain is unloaded before its folder, which holds the dlls it loaded, is
				// deleted.
				AppDomain.Unload(domain);
				Directory.Delete(dir, true);
			}
		}

		/// <summary>
		/// Static, so DoCallBack needs no instance carried into the other domain.
		/// </summary>
		static void InCopy()
		{
			string result = Glossary.Initialize("app", "DEU") + " " + Glossary.GetString(1) + " " + Glossary.GetString(2) + " "
				+ Glossary.GetInitLanguage() + " " + Glossary.ChangeNametoID("Deutsch") + " " + Glossary.GetLanguageList().Count;
			File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Glossary", "Languages.xml"));
			// The result goes back as domain data, which the test reads with GetData.
			AppDomain.CurrentDomain.SetData("out", result + " " + Glossary.Initialize("app", "DEU"));
		}
	}
}
