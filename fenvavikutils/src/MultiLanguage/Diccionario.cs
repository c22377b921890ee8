using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;

namespace fenvavik.utils.MultiLanguage
{
	/// <summary>
	/// A language a dictionary holds: its code ("es") and the name shown for it ("Español").
	/// </summary>
	public class LanguageDescription
	{
		[XmlAttribute]
		public string langCode;
		[XmlAttribute]
		public string langDesc;

		public LanguageDescription()
		{
		}

		public LanguageDescription(string langCode, string langDesc)
		{
			this.langCode = langCode;
			this.langDesc = langDesc;
		}
	}

	/// <summary>
	/// The text of a literal in one language.
	/// </summary>
	public class Equivalencia
	{
		[XmlAttribute]
		public string LangCode;
		[XmlText]
		public string Valor;
	}

	/// <summary>
	/// A literal by its key, with its text in each language.
	/// </summary>
	public class Literal
	{
		[XmlAttribute]
		public string ID;
		[XmlElement("Equivalencia", typeof(Equivalencia))]
		public ArrayList Equivalencias = new ArrayList();
	}

	/// <summary>
	/// Literals by key in several languages, written and read with XmlSerializer:
	/// <code>
	/// &lt;Diccionario DefaultLangCode="en"&gt;
	///   &lt;AvailableLanguages&gt;&lt;LanguageDescription langCode="en" langDesc="English" /&gt;&lt;/AvailableLanguages&gt;
	///   &lt;Literals&gt;&lt;Literal ID="MSGNoExistNeedFile"&gt;&lt;Equivalencia LangCode="en"&gt;File {0} doesn't exist&lt;/Equivalencia&gt;&lt;/Literal&gt;&lt;/Literals&gt;
	/// &lt;/Diccionario&gt;
	/// </code>
	/// Literal(key) gives the text in the language chosen with SetLang; a text missing there (or
	/// left "undefined") comes from the default language, and a key missing in both comes back as
	/// the key itself.
	/// </summary>
	public class Diccionario
	{
		public const string UNDEFINED = "undefined";

		[XmlAttribute]
		public string DefaultLangCode = "en";
		[XmlArrayItem(typeof(LanguageDescription))]
		public LanguageDescription[] AvailableLanguages = new LanguageDescription[0];
		[XmlArrayItem(typeof(Literal))]
		public ArrayList Literals = new ArrayList();

		private string selectedLangCode;
		private Hashtable index;
		private ArrayList indexed;

		[XmlIgnore]
		public string SelectedLangCode
		{
			get { return selectedLangCode != null ? selectedLangCode : DefaultLangCode; }
		}

		public void SetLang(string langCode)
		{
			selectedLangCode = langCode;
		}

		public string Literal(string id)
		{
			string text = Text(id, SelectedLangCode);
			if (text == null)
				text = Text(id, DefaultLangCode);
			return text != null ? text : id;
		}

		public string Literal(string id, params object[] args)
		{
			string text = Literal(id);
			return args == null || args.Length == 0 ? text : string.Format(text, args);
		}

		public bool Save(string filename)
		{
			using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
				new XmlSerializer(GetType()).Serialize(fs, this);
			return true;
		}

		public bool Load(string filename)
		{
			Diccionario read;
			using (FileStream fs = File.OpenRead(filename))
				read = (Diccionario)new XmlSerializer(GetType()).Deserialize(fs);
			CopyFrom(read);
			return true;
		}

		protected void CopyFrom(Diccionario read)
		{
			DefaultLangCode = read.DefaultLangCode;
			AvailableLanguages = read.AvailableLanguages;
			Literals = read.Literals;
			index = null;
		}

		private string Text(string id, string langCode)
		{
			if (id == null || langCode == null)
				return null;
			Literal literal = (Literal)Index()[id];
			if (literal == null)
				return null;
			foreach (Equivalencia eq in literal.Equivalencias)
				if (string.Equals(eq.LangCode, langCode, StringComparison.OrdinalIgnoreCase))
					return eq.Valor == null || eq.Valor == UNDEFINED ? null : eq.Valor;
			return null;
		}

		private Hashtable Index()
		{
			if (index == null || indexed != Literals || index.Count != Literals.Count)
			{
				index = new Hashtable();
				foreach (Literal l in Literals)
					if (l.ID != null && !index.ContainsKey(l.ID))
						index.Add(l.ID, l);
				indexed = Literals;
			}
			return index;
		}
	}
}
