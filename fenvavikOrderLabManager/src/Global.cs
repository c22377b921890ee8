/*
 * Builds the application's file-system locations and holds shared format constants. Each property
 * joins Utils.GetAssemblyBasePath() with a fixed folder or file name, and recomputes the path on
 * every read rather than storing it. The data, log and plugins folder getters create their folder
 * if it is missing. Both database paths go through ApplicationDataFolder, so reading either one
 * also creates the Data folder.
 */
using System.Windows.Forms;
using System.IO;


namespace fenvavik.OrderLabManager
{
	public class Global
	{
		//PATHS

		public const string ZIP_EXT = ".ixz";
		public const string DATA_FOLDER = "Data";
		public const string TRACE_FOLDER = "Logs";
        public const string PLUGINS_FOLDER = "Plugins";
        public const string IMAGECODECS_FOLDER = "ImageCodecs";


        /// <summary>
        /// In .NET custom formats, "/" and ":" become the current culture's date and time
        /// separators, so the output can differ from these literal characters.
        /// </summary>
        public const string DateAndTimeFormat = "yyyy/MM/dd HH:mm:ss";
        public const string DateFormat = "yyyy/MM/dd";
        public const string TimeFormat = "HH:mm:ss";

		public static string OrdersDatabasePath
		{
			get
			{
				// Reading this property creates the Data folder through ApplicationDataFolder if
				// it does not exist yet.
				return Path.Combine(ApplicationDataFolder, "olm.mdb");
			}
		}
		public static string ProductsDatabasePath
		{
			get
			{
				return Path.Combine(ApplicationDataFolder, "productos.mdb");
			}
		}

		public static string LicenceFilePath
		{
			get
			{
				// License and config files sit directly beside the assembly rather than under
				// Data, and no folder is created for them.
				return Path.Combine(Utils.GetAssemblyBasePath(), "license.bin");
			}
		}

		public static string ConfigFilePath
		{
			get
			{
				return Path.Combine(Utils.GetAssemblyBasePath(), "config.cfg");
			}
		}

		public static string AppConfigFilePath
		{
			get
			{
				return Path.Combine(Utils.GetAssemblyBasePath(), "appconfig.cfg");
			}
		}

        public static string ProductConversionFilePath
        {
            get
            {
                return Path.Combine(Utils.GetAssemblyBasePath(), "productConversion.cfg");
            }
        }


		

		public static string ApplicationDataFolder
		{
			get
			{
                string path = Path.Combine(Utils.GetAssemblyBasePath(), DATA_FOLDER);
                // The folder is created on demand, so callers can write into the returned path
                // without checking it first.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
				return path;
			}
		}

		public static string ApplicationLogFolder
		{
			get
			{
                string path = Path.Combine(Utils.GetAssemblyBasePath(), TRACE_FOLDER);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
				return path;
			}
		}

        public static string ApplicationPluginsFolder
        {
            get
            {
                string path = Path.Combine(Utils.GetAssemblyBasePath(), PLUGINS_FOLDER);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string ApplicationImageCodecsFolder
        {
            get
            {
                // Unlike the other folder getters, this one creates nothing, so the returned path
                // may not exist.
                string path = Path.Combine(Utils.GetAssemblyBasePath(), IMAGECODECS_FOLDER);
                return path;
            }
        }
	}
}
