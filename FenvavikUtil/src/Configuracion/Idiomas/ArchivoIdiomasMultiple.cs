using System;
using System.Collections;
using System.Xml;
using Fenvavik.Util.Traza;

namespace Fenvavik.Util.Configuracion.Idiomas
{
	/// <summary>
	/// Archivo de literales con varios idiomas:
	/// <code>
	/// &lt;Idiomas&gt;
	///   &lt;Idioma codigo="es"&gt;
	///     &lt;Literal id="FormMarco\botonSalir"&gt;Salir&lt;/Literal&gt;
	///   &lt;/Idioma&gt;
	/// &lt;/Idiomas&gt;
	/// </code>
	/// o el Localization.xml de los programas (&lt;Localization&gt;&lt;Section&gt;&lt;Literals&gt;&lt;Literal ID=".."&gt;
	/// &lt;Equivalencia LangCode="en"&gt;texto&lt;/Equivalencia&gt;).
	/// </summary>
	public sealed class ArchivoIdiomasMultiple : EmisorTraza
	{
		private readonly string nombre;
		// código de idioma -> (id literal -> texto)
		private readonly Hashtable idiomas = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public ArchivoIdiomasMultiple(IContextoTraza traza, string nombre) : base(traza)
		{
			this.nombre = nombre;
		}

		public string Nombre
		{
			get { return nombre; }
		}

		/// <summary>
		/// Carga el archivo. Un archivo que no existe o no se puede leer deja el archivo sin literales
		/// (todo se queda en su texto predeterminado) y devuelve false.
		/// </summary>
		public bool Cargar(string ubicacion)
		{
			idiomas.Clear();
			try
			{
				XmlDocument documento = new XmlDocument();
				documento.Load(ubicacion);
				foreach (XmlElement idioma in documento.SelectNodes("/Idiomas/Idioma"))
				{
					Hashtable literales = new Hashtable();
					foreach (XmlElement literal in idioma.SelectNodes("Literal"))
						literales[literal.GetAttribute("id")] = literal.InnerText;
					idiomas[idioma.GetAttribute("codigo")] = literales;
				}
				// el Localization.xml de los programas: los literales de sus secciones, en cada idioma
				foreach (XmlElement equivalencia in documento.SelectNodes("/Localization/Section/Literals/Literal/Equivalencia"))
				{
					Hashtable literales = (Hashtable)idiomas[equivalencia.GetAttribute("LangCode")] ?? new Hashtable();
					idiomas[equivalencia.GetAttribute("LangCode")] = literales;
					literales[((XmlElement)equivalencia.ParentNode).GetAttribute("ID")] = equivalencia.InnerText;
				}
				Traza.RegistrarSucesoF(AmbitoTraza.Configuracion, "Language file loaded [{0}] with [{1}] languages", ubicacion, idiomas.Count);
				return true;
			}
			catch (Exception ex)
			{
				Traza.RegistrarAdvertenciaF(AmbitoTraza.Configuracion, "Cannot load language file [{0}]. {1}", ubicacion, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Busca un literal en un idioma; null si no está.
		/// </summary>
		public string Buscar(string codigoIdioma, string idLiteral)
		{
			if (codigoIdioma == null || idLiteral == null) return null;
			Hashtable literales = (Hashtable)idiomas[codigoIdioma];
			if (literales == null) return null;
			return (string)literales[idLiteral];
		}
	}
}
