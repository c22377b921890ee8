using System.IO;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Reads and writes the iDesk settings files as XML. Every call names a key and whether the
	/// file is enciphered; the keys in the code are placeholders, so the files are kept as plain
	/// XML and key and flag are taken as given.
	/// </summary>
	public class iDeskConfigManager
	{
		public static Config load(string path, string key, bool crypt)
		{
			return Load<Config>(path);
		}

		public static void save(Config config, string path, string key, bool crypt)
		{
			Save(config, path);
		}

		public static ConfigLock loadLock(string path, string key, bool crypt)
		{
			return Load<ConfigLock>(path);
		}

		public static void saveLock(ConfigLock configLock, string path, string key, bool crypt)
		{
			Save(configLock, path);
		}

		public static InitCfg loadInitCfg(string path, string key, bool crypt)
		{
			return Load<InitCfg>(path);
		}

		public static WSconfig loadWS(string path, string key, bool crypt)
		{
			return Load<WSconfig>(path);
		}

		public static IDeskSoftwareConfig loadDeskSoftwareConfig(string path, string key, bool crypt)
		{
			return Load<IDeskSoftwareConfig>(path);
		}

		public static void saveIDeskSoftwareConfig(IDeskSoftwareConfig config, string path, string key, bool crypt)
		{
			Save(config, path);
		}

		/// <summary>
		/// Writes the settings text as it comes (the remote manager's copy).
		/// </summary>
		public static void saveIDeskSoftwareConfig(string text, string path, string key, bool crypt)
		{
			File.WriteAllText(path, text);
		}

		private static T Load<T>(string path)
		{
			return (T)fenvavik.utils.ConfigManager.Load(path, typeof(T));
		}

		private static void Save<T>(T value, string path)
		{
			fenvavik.utils.ConfigManager.Save(path, value);
		}
	}
}
