/*
 * Copies the appSettings once at construction and answers lookups from that copy. A missing key
 * returns an empty string, and a found value is trimmed.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
namespace AplicacionFenvavik.Configuracion{
	public sealed class ConfiguracionAplicacion
	{
		private NameValueCollection	parametros;
		public ConfiguracionAplicacion()
		{
			parametros	= new NameValueCollection(ConfigurationSettings.AppSettings);
		}
		public NameValueCollection Parametros
		{
			get{return parametros;}
		}
		public string ObtenerParametro(string clave)
		{
			if(clave == null) throw(new ArgumentNullException("clave"));
			string resultado	= parametros[clave];
			if(resultado == null)return string.Empty;
			return resultado.Trim();
		}
	}
}
