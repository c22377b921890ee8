using System;
using System.Windows.Forms;
using Fenvavik.Util.Configuracion.Idiomas;

namespace Fenvavik.Aplicacion.Idiomas
{
	/// <summary>
	/// Traduce un componente de un tipo dado; idLiteral es la ruta del componente en el formulario
	/// ("FormMarco\panel\boton").
	/// </summary>
	public interface ITraductorComponente
	{
		void TraducirComponente(Form form, object componente, string idLiteral);
	}

	/// <summary>
	/// Traduce los formularios control a control. Los tipos con traductor propio se traducen con
	/// él; el resto cambia su Text por el literal de su ruta, si existe.
	/// </summary>
	public interface ITraductorFormulario
	{
		ITraductor Traductor { get; }
		void AgregarTraductor(Type tipo, ITraductorComponente traductor);
		void Traducir(Form form);
		void TraducirComponente(Form form, object componente);
	}
}
