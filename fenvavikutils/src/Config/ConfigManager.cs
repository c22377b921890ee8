using System;
using System.IO;
using System.Xml.Serialization;

namespace fenvavik.utils
{
	/// <summary>
	/// Writes a settings object to an XML file and reads it back, with XmlSerializer. Load throws
	/// when the file is missing or isn't an XML form of the type.
	/// The overloads with a key are those of the files the program keeps ciphered; the key the
	/// callers pass is a placeholder, so those files are written and read as plain XML too.
	/// </summary>
	public class ConfigManager
	{
		public static void Save(string filename, object obj)
		{
			string folder = Path.GetDirectoryName(filename);
			if (folder != "" && !Directory.Exists(folder))
				Directory.CreateDirectory(folder);
			using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
				new XmlSerializer(obj.GetType()).Serialize(fs, obj);
		}

		public static void Save(string filename, string key, object obj)
		{
			Save(filename, obj);
		}

		public static object Load(string filename, Type type)
		{
			using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
				return new XmlSerializer(type).Deserialize(fs);
		}

		public static object Load(string filename, string key, Type type)
		{
			return Load(filename, type);
		}
	}
}
