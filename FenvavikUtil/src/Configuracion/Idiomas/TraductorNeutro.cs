using System;

namespace Fenvavik.Util.Configuracion.Idiomas
{
	/// <summary>
	/// Traductor que no traduce: deja cada literal con su texto predeterminado.
	/// </summary>
	public sealed class TraductorNeutro : ITraductor
	{
		public static readonly ITraductor Traductor = new TraductorNeutro();

		private TraductorNeutro() {}

		public string CodigoIdioma
		{
			get { return string.Empty; }
		}

		public string Traducir(string idLiteral)
		{
			return idLiteral;
		}

		public string Traducir(string idLiteral, string predeterminado)
		{
			return predeterminado;
		}

		public void TraducirClase(Type tipo)
		{
		}
	}
}
