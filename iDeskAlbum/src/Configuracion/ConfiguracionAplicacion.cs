#region Using directives

using System;
using System.Collections.Specialized;
using Fenvavik.Util.Validacion;

#endregion
namespace iDeskAlbum.Configuracion
{
	/// <summary>
	/// Contiene los datos de configuración de la aplicación
	/// </summary>
	public sealed class ConfiguracionAplicacion
	{
		/// <summary>
		/// Parámetros de configuración de la aplicación, leídos desde el
		/// fichero app.config.
		/// </summary>
		private NameValueCollection parametros;

		/// <summary>
		/// Nombre de la aplicación
		/// </summary>
		private string strNombreAplicacion;

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="appConfig">Colección de parámetros de la aplicación,
		/// leídos desde el fichero app.config.</param>
		public ConfiguracionAplicacion(NameValueCollection appConfig)
		{
			parametros = appConfig;
		}

		/// <summary>
		/// Colección de parámetros de la aplicación, leídos desde el fichero app.config.
		/// </summary>
		public NameValueCollection Parametros
		{
			get { return parametros; }
		}

		/// <summary>
		/// Obtiene un parámetro de la configuración
		/// </summary>
		/// <param name="clave">Nombre del parámetro, tal como aparece en el
		/// fichero de configuración.</param>
		/// <returns>Valor del parámetro.</returns>
		public string ObtenerParametro(string clave)
		{
			return ObtenerParametro(clave, false);
		}

		/// <summary>
		/// Obtiene un parámetro de la configuración.
		/// </summary>
		/// <param name="clave">Nombre del parámetro, tal como aparece en el
		/// fichero de configuración.</param>
		/// <param name="permitirNulo">Si se pasa <c>true</c> se devuelve <c>string.Empty</c>,
		/// en lugar de producirse una excepción cuando el parámetro no existe.</param>
		/// <returns>Valor del parámetro.</returns>
		public string ObtenerParametro(string clave, bool permitirNulo)
		{
			// Comprobar la clave
			if(clave == null)
			{
				throw new ArgumentNullException("clave");
			}

			// Obtener parámetro
			string strValor = parametros[clave];

			// Si el parámetro es nulo, ¿producir una excepción o dar un valor por defecto?
			if(strValor == null)
			{
				// Only a missing key counts as absent; a key present with an empty value returns
				// an empty string even when permitirNulo is false.
				if(permitirNulo)
				{
					return string.Empty;
				}
				// Callers that need the value treat a missing key as a configuration fault, so
				// this throws instead of returning a default.
				throw new Exception("Falta parámetro [" + clave + "] en archivo app.config");
			}

			// Eliminar espacios de valor leído
			return strValor.Trim();
		}

		/// <summary>
		/// Carpeta de archivos de traza del sistema
		/// </summary>
		public string CarpetaTraza
		{
			get { return ObtenerParametro("Traza.Carpeta"); }
		}

		/// <summary>
		/// Carpeta de archivos de idiomas
		/// </summary>
		public string CarpetaIdiomas
		{
			get { return ObtenerParametro("Idiomas.Carpeta"); }
		}

		/// <summary>
		/// Carpeta de archivos de flash
		/// </summary>
		public string CarpetaFlash
		{
			get { return ObtenerParametro("Flash.Carpeta"); }
		}

		/// <summary>
		/// Carpeta de archivos de materiales
		/// </summary>
		public string CarpetaMaterial
		{
			get { return ObtenerParametro("Material.Carpeta"); }
		}

		/// <summary>
		/// Carpeta de archivos de codecs
		/// </summary>
		public string CarpetaCodecs
		{
			get { return ObtenerParametro("Codecs.Carpeta"); }
		}

		/// <summary>
		/// Opacidad del fondo de la interfaz, en tanto por ciento
		/// </summary>
		public int OpacidadFondo
		{
			get 
			{
				// Missing or zero-or-negative values fall back to 70; values above 100 are capped
				// at 100, e.g. 150 gives 100 and -5 gives 70.
				const int porDefecto = 70;
				int opacidad = LectorValor.LeerI(
					ObtenerParametro("Fondo.Opacidad", true), porDefecto);
				if(opacidad <= 0)
				{
					return porDefecto;
				}
				if(opacidad > 100)
				{
					return 100;
				}
				return opacidad;
			}
		}

		/// <summary>
		/// Tamaño en número de imágenes del mosaico de 'Familias'
		/// </summary>
		public System.Drawing.Size TamañoFamilias
		{
			get
			{
				int wImg = LectorValor.LeerI(
					ObtenerParametro("Familias.Columnas", true), 2);
				// Rows, unlike columns, are read without permitirNulo, so a missing Familias.Filas
				// key throws instead of defaulting to 2.
				int hImg = LectorValor.LeerI(
					ObtenerParametro("Familias.Filas"), 2);
				// Each dimension is at least 2, e.g. 1 column and 3 rows give a 2 x 3 mosaic.
				return new System.Drawing.Size(
					Math.Max(wImg, 2), Math.Max(hImg, 2));
			}
		}

		/// <summary>
		/// Tamaño en número de imágenes del mosaico de 'Productos'
		/// </summary>
		public System.Drawing.Size TamañoProductos
		{
			get
			{
				int wImg = LectorValor.LeerI(
					ObtenerParametro("Productos.Columnas", true), 2);
				// A missing Productos.Filas key throws; only the column count may be absent.
				int hImg = LectorValor.LeerI(
					ObtenerParametro("Productos.Filas"), 2);
				return new System.Drawing.Size(
					Math.Max(wImg, 2), Math.Max(hImg, 2));
			}
		}

		/// <summary>
		/// Tamaño en número de imágenes del mosaico de 'Vista Previa'
		/// </summary>
		public System.Drawing.Size TamañoVistaPrevia
		{
			get
			{
				int wImg = LectorValor.LeerI(
					ObtenerParametro("VistaPrevia.Columnas", true), 2);
				// A missing VistaPrevia.Filas key throws; only the column count may be absent.
				int hImg = LectorValor.LeerI(
					ObtenerParametro("VistaPrevia.Filas"), 2);
				return new System.Drawing.Size(
					Math.Max(wImg, 2), Math.Max(hImg, 2));
			}
		}

		/// <summary>
		/// Nombre de la aplicación
		/// </summary>
		public string NombreAplicacion
		{
			get { return strNombreAplicacion; }
			set { strNombreAplicacion = value; }
		}
	}
}
