using System;

namespace Fenvavik.Util.Configuracion.Idiomas
{
	/// <summary>
	/// Traduce literales por su identificador al idioma en uso.
	/// </summary>
	public interface ITraductor
	{
		/// <summary>Código del idioma en uso ("es", "en"...).</summary>
		string CodigoIdioma { get; }

		/// <summary>Devuelve el literal traducido, o el propio identificador si no hay traducción.</summary>
		string Traducir(string idLiteral);

		/// <summary>Devuelve el literal traducido, o el texto predeterminado si no hay traducción.</summary>
		string Traducir(string idLiteral, string predeterminado);

		/// <summary>
		/// Traduce los campos estáticos de texto de una clase de literales; el identificador de cada
		/// campo es "Clase\Campo" y un campo sin traducción conserva su valor.
		/// </summary>
		void TraducirClase(Type tipo);
	}

	/// <summary>
	/// Recibe el traductor cada vez que se configura o cambia el idioma (por ejemplo, para traducir
	/// los textos propios de una biblioteca de controles).
	/// </summary>
	public interface IConfiguradorIdioma
	{
		void ConfigurarIdioma(ITraductor traductor);
	}
}
