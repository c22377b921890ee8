namespace Fenvavik.StationManager.ProductsConfig
{
	///<summary>
	///Configuracion para la parte de Sonidos
	///</summary>
	public class SoundConfig
	{
		#region variables
		private string strFolderBaseSound = string.Empty;
		private bool bMute = false;
		private bool bReproduceLanguageDefault = true;
		private string strDefaultLanguage = "en";
		/// <summary>
		/// Starts at 100; the setter does not check the range, so any short value is accepted.
		/// </summary>
		private short sVolumen = 100;
		/// <summary>
		/// Null until assigned, so readers of FileSounds must handle a missing array as well as an
		/// empty one.
		/// </summary>
		private FileSound[] mFileSounds = null;
		#endregion

		#region metodos
		///<summary>
		///Carpeta base para sonidos
		///</summary>
		public string FolderBaseSound
		{
			get { return strFolderBaseSound;}
			set { strFolderBaseSound = value; }
		}
		

		///<summary>
		///Silenciar la reproduccion de sonidos
		///</summary>
		public bool Mute
		{
			get { return bMute;}
			set { bMute = value; }
		}

		///<summary>
		///Idioma por defecto, cuando no se encuentra sonido del idioma actual
		///</summary>
		public string DefaultLanguage
		{
			get { return strDefaultLanguage;}
			set { strDefaultLanguage = value; }
		}

		///<summary>
		///Habilitar la reproduccion del idioma por defecto (que esta en DefaultLanguage)
		///</summary>
		public bool ReproduceLanguageDefault
		{
			get { return bReproduceLanguageDefault;}
			set { bReproduceLanguageDefault = value; }
		}

		///<summary>
		///Valor para configurar en volumen de windows
		///</summary>
		public short Volumen
		{
			get { return sVolumen;}
			set { sVolumen = value; }
		}

		///<summary>
		///Sonidos para los estados del sistema
		///</summary>
		public FileSound[] FileSounds
		{
			get { return mFileSounds;}
			set { mFileSounds = value; }
		}
		#endregion
	}


	///<summary>
	///Sonido asociado a un estado del sistema
	///</summary>
	public class FileSound
	{
		#region Variables
		private string strAplication = string.Empty;
		private string strStatus = string.Empty;
		private string strFile = string.Empty;
		/// <summary>
		/// Sounds start inactive, so a loaded entry plays only if Active is set explicitly.
		/// </summary>
		private bool bActive = false;
		private int iWait = 0;
		private int iRepeatPause = 0;
		/// <summary>
		/// When Repeat is true, RepeatPause is the gap between plays; Wait applies only before the
		/// first play.
		/// </summary>
		private bool bRepeat = false;
		#endregion

		#region Propiedades
		///<summary>
		///Aplicacion del sistema
		///</summary>
		public string Aplication
		{
			get { return strAplication;}
			set { strAplication = value; }
		}

		///<summary>
		///Estado del sistema (producto)
		///</summary>
		public string Status
		{
			get { return strStatus;}
			set { strStatus = value; }
		}
		
		///<summary>
		///Archivo que sera reproducido por el Manager
		///</summary>
		public string File
		{
			get { return strFile;}
			set { strFile = value; }
		}

		///<summary>
		///Determina si el sonido sera reproducido o no.
		///</summary>
		public bool Active
		{
			get { return bActive;}
			set { bActive = value; }
		}

		///<summary>
		///Tiempo de espera para que inicie la reproduccion del sonido. En millisegundos
		///</summary>
		public int Wait
		{
			get { return iWait;}
			set { iWait = value; }
		}

		///<summary>
		///Tiempo de espera para reproducir sonido. En millisegundos
		///</summary>
		public int RepeatPause
		{
			get { return iRepeatPause;}
			set { iRepeatPause = value; }
		}

		///<summary>
		///Se repetira el archivo mientras se encuentre el estatus.
		///</summary>
		public bool Repeat
		{
			get { return bRepeat;}
			set { bRepeat = value; }
		}
		#endregion
	}


	///<summary>
	///Configuracion básica de LectorPedidos.
	///</summary>
	public class LectorPedidosConfig
	{
		private bool m_active = false;
		private string m_path = "";
		/// <summary>
		/// Polling interval in milliseconds as used by the order reader; the default 600000 is ten
		/// minutes.
		/// </summary>
		private int m_tiempo = 600000;
		
        /// <summary>
        /// A public parameterless constructor is kept so the loader can create the object; values
        /// not in the file keep the field defaults.
        /// </summary>
        public LectorPedidosConfig() { }

		/// <summary>
        /// Guarda la configuración del lector de Pedidos en un archivo XML.
        /// </summary>
        /// <param name="pathFile">Path del archivo</param>
        /// <param name="lpCfg">objeto para guardar</param>
        /// <returns>Si ha podido guardar o no</returns>
		public static bool Save(string pathFile, LectorPedidosConfig lpCfg)
		{
			// Any exception from the save is swallowed and reported only as false, so the cause of
			// a failure is not kept.
			try {
                // The section name "LECTORPEDIDOS" must match the one passed to Load, or saved
                // values will not be read back.
                fenvavik.utils.ConfigManager.Save(pathFile,"LECTORPEDIDOS", lpCfg);
                return true;
			}
			catch { return false; }
		}
        /// <summary>
        /// Deveulve la configuración del lector de pedidos cargado desde un archivo XML
        /// </summary>
        /// <param name="pathfile">path del archivo</param>
        /// <returns>objeto</returns>
		public static LectorPedidosConfig Load(string pathfile)
		{        

			try {
                // A missing file, a missing section or a failed cast all end as null rather than
                // an exception; callers must check for null before use.
                LectorPedidosConfig lpc = (LectorPedidosConfig)fenvavik.utils.ConfigManager.Load(pathfile,"LECTORPEDIDOS", typeof(LectorPedidosConfig));
                return lpc;    
			}
			catch { }
            return null;
		}

		public bool Active
		{
			get { return m_active; }
			set { m_active = value; }
		}

		public string Path
		{
			get { return m_path; }
			set { m_path = value; }
		}

		public int Time
		{
			get { return m_tiempo; }
			set { m_tiempo = value; }
		}
	}
}
