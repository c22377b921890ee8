using System.Drawing;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Marco de la plantilla que recibe una foto del cliente.
	/// </summary>
	public sealed class MarcoFoto : MarcoConImagen
	{
		public MarcoFoto()
		{
		}

		public MarcoFoto(string clave, RectangleF caja)
		{
			Clave = clave;
			Caja = caja;
		}

		public override string TipoFigura
		{
			get { return "MarcoFoto"; }
		}

		/// <summary>1 apaisado, -1 vertical, 0 cuadrado.</summary>
		public int Orientacion
		{
			get { return Fenvavik.Util.Imagenes.Encajado.ObtenerOrientacion(Caja.Size); }
		}
	}
}
