using System;

namespace Fenvavik.Aplicacion
{
	/// <summary>
	/// Variables del entorno de la aplicación en las rutas de la configuración: {CARPETA_BIN} es la
	/// carpeta del programa y %VARIABLE% las del sistema.
	/// </summary>
	public sealed class EntornoAplicacion
	{
		public string ExpandirVariables(string texto)
		{
			if (texto == null) return null;
			string carpetaBin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
			return Environment.ExpandEnvironmentVariables(texto.Replace("{CARPETA_BIN}", carpetaBin));
		}
	}
}
