using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace fenvavik.utils.MultiLanguage
{
	/// <summary>
	/// A dictionary that is one section of the programs' Localization.xml, where every program
	/// has its own section by name:
	/// <code>
	/// &lt;Localization&gt;
	///   &lt;Section Name="ImageDesk" DefaultLangCode="en"&gt;
	///     &lt;AvailableLanguages&gt;...&lt;/AvailableLanguages&gt;
	///     &lt;Literals&gt;...&lt;/Literals&gt;
	///   &lt;/Section&gt;
	/// &lt;/Localization&gt;
	/// </code>
	/// (a section holds what a Diccionario file holds).
	/// </summary>
	[XmlRoot("Section")]
	public class DiccionarioPlus : Diccionario
	{
		[XmlAttribute]
		public string Name;

		public DiccionarioPlus()
		{
		}

		public DiccionarioPlus(string sectionName)
		{
			Name = sectionName;
		}

		/// <summary>
		/// Reads this dictionary's section from the localization file and gives it back as a new
		/// dictionary; throws when the file lacks the section.
		/// </summary>
		public DiccionarioPlus LoadSection(string filename)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(filename);
			XmlNode section = null;
			foreach (XmlNode node in doc.DocumentElement.SelectNodes("Section"))
				if (node.Attributes["Name"] != null && node.Attributes["Name"].Value == Name)
					section = node;
			if (section == null)
				throw new Exception(string.Format("Section {0} not found in {1}", Name, filename));

			DiccionarioPlus read = (DiccionarioPlus)new XmlSerializer(typeof(DiccionarioPlus)).Deserialize(new XmlNodeReader(section));
			read.Name = Name;
			return read;
		}
	}
}
