using System.Xml;
using Fenvavik.ImageAlbum.Atributos;

namespace Fenvavik.ImageAlbum.Figuras
{
	/// <summary>
	/// Estilo de una figura: relleno, borde y sombra.
	/// </summary>
	public sealed class EstiloFigura : Estilo
	{
		private bool sombreado;

		public bool Sombreado
		{
			get { return sombreado; }
			set { sombreado = value; }
		}

		public EstiloFigura Duplicar()
		{
			EstiloFigura copia = new EstiloFigura();
			copia.CopiarDe(this);
			copia.sombreado = sombreado;
			return copia;
		}

		public override void Escribir(XmlElement elemento)
		{
			base.Escribir(elemento);
			if (sombreado)
			{
				elemento.SetAttribute("Sombra", "1");
			}
		}

		public override void Leer(XmlElement elemento)
		{
			base.Leer(elemento);
			sombreado = elemento.GetAttribute("Sombra") == "1";
		}
	}
}
