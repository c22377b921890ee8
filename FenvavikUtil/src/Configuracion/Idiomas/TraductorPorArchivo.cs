/*
 * Translates literal identifiers by looking them up in an ArchivoIdiomasMultiple under the current
 * language code, and falls back to a default text when nothing is found. TraducirClase uses
 * reflection to overwrite a class's static string fields with their translations.
 */
using System;
using System.Reflection;
using Fenvavik.Util.Traza;

namespace Fenvavik.Util.Configuracion.Idiomas
{
	/// <summary>
	/// Traductor que toma los literales del idioma en uso de un archivo de idiomas.
	/// </summary>
	public sealed class TraductorPorArchivo : EmisorTraza, ITraductor
	{
		private readonly ArchivoIdiomasMultiple archivo;
		/// <summary>
		/// Stays empty until EstablecerIdioma is called.
		/// </summary>
		private string codigoIdioma = string.Empty;

		public TraductorPorArchivo(IContextoTraza traza, ArchivoIdiomasMultiple archivo) : base(traza)
		{
			if (archivo == null) throw new ArgumentNullException("archivo");
			this.archivo = archivo;
		}

		public ArchivoIdiomasMultiple Archivo
		{
			get { return archivo; }
		}

		public string CodigoIdioma
		{
			get { return codigoIdioma; }
		}

		public void EstablecerIdioma(string codigo)
		{
			if (codigo == null) throw new ArgumentNullException("codigo");
			codigoIdioma = codigo;
		}

		public string Traducir(string idLiteral)
		{
			// The identifier is also the fallback, so an untranslated "Form\boton" comes back
			// unchanged.
			return Traducir(idLiteral, idLiteral);
		}

		public string Traducir(string idLiteral, string predeterminado)
		{
			string texto = archivo.Buscar(codigoIdioma, idLiteral);
			return texto == null ? predeterminado : texto;
		}

		public void TraducirClase(Type tipo)
		{
			if (tipo == null) throw new ArgumentNullException("tipo");
			foreach (FieldInfo campo in tipo.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				// Only writable static string fields are translated, and const or readonly fields
				// are skipped.
				if (campo.FieldType != typeof(string) || campo.IsLiteral || campo.IsInitOnly) continue;
				// The key uses the class name without its namespace, so field Salir of Textos
				// looks up "Textos\Salir", and the field's current value is the fallback.
				campo.SetValue(null, Traducir(tipo.Name + "\\" + campo.Name, (string)campo.GetValue(null)));
			}
		}
	}
}
