/*
 * Writes a localization XML with two sections to a temp file and loads only the section named in
 * the DiccionarioPlus constructor, then checks language choice, argument formatting and fallbacks.
 * The OrderNotifier section also defines "Ok" (as "Notifier"), so a wrong section would show up in
 * the "Ok" lookup.
 */
using System;
using System.IO;
using fenvavik.utils.MultiLanguage;
using Xunit;

namespace Fenvavik.Tests.Util
{
	public class DiccionarioTests
	{
		/// <summary>
		/// The Spanish "Ok" is the text "undefined", which the fallback test expects to be replaced
		/// by the English "OK".
		/// </summary>
		const string Localization = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Localization>" +
			"<Section Name=\"OrderNotifier\" DefaultLangCode=\"en\"><Literals><Literal ID=\"Ok\"><Equivalencia LangCode=\"en\">Notifier</Equivalencia></Literal></Literals></Section>" +
			"<Section Name=\"ImageDesk\" DefaultLangCode=\"en\">" +
			"<AvailableLanguages><LanguageDescription langCode=\"en\" langDesc=\"English\" /><LanguageDescription langCode=\"es\" langDesc=\"Español\" /></AvailableLanguages>" +
			"<Literals>" +
			"<Literal ID=\"MSGNoExistNeedFile\"><Equivalencia LangCode=\"en\">File {0} doesn't exist</Equivalencia><Equivalencia LangCode=\"es\">No existe el fichero {0}</Equivalencia></Literal>" +
			"<Literal ID=\"Ok\"><Equivalencia LangCode=\"en\">OK</Equivalencia><Equivalencia LangCode=\"es\">undefined</Equivalencia></Literal>" +
			"</Literals></Section></Localization>";

		static DiccionarioPlus LoadImageDesk()
		{
			string file = Path.GetTempFileName();
			// The file is deleted before any lookup, so the tests rely on LoadSection having read
			// everything it needs.
			File.WriteAllText(file, Localization);
			try
			{
				DiccionarioPlus translator = new DiccionarioPlus("ImageDesk");
				return translator.LoadSection(file);
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void LiteralComesFromTheProgramsSectionInTheChosenLanguageWithArguments()
		{
			DiccionarioPlus translator = LoadImageDesk();
			translator.SetLang("es");
			Assert.Equal("es", translator.SelectedLangCode);
			Assert.Equal("No existe el fichero a.xml", translator.Literal("MSGNoExistNeedFile", "a.xml"));
			Assert.Equal(2, translator.AvailableLanguages.Length);
		}

		[Fact]
		public void UndefinedTextFallsBackToTheDefaultLanguageAndMissingKeyToTheKey()
		{
			DiccionarioPlus translator = LoadImageDesk();
			translator.SetLang("es");
			Assert.Equal("OK", translator.Literal("Ok"));
			// A missing key returns the key itself, with or without format arguments.
			Assert.Equal("MSGMissing", translator.Literal("MSGMissing"));
			Assert.Equal("MSGMissing", translator.Literal("MSGMissing", "x"));
		}

		[Fact]
		public void MissingSectionThrows()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, Localization);
			try
			{
				// The file has no "PreFlight" section, so loading must throw.
				Assert.ThrowsAny<Exception>(() => new DiccionarioPlus("PreFlight").LoadSection(file));
			}
			finally { File.Delete(file); }
		}
	}
}
