using System.Drawing;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;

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

		public bool EsMarcoApaisado
		{
			get { return Caja.Width > Caja.Height; }
		}

		/// <summary>Los marcos de foto son rectangulares.</summary>
		public bool EsFormaRectangular
		{
			get { return true; }
		}

		/// <summary>Número del marco en su hoja, desde 1; 0 fuera de una composición.</summary>
		public int NumeroMarco
		{
			get { return (Hoja == null) ? 0 : System.Array.IndexOf(Hoja.MarcosFoto, this) + 1; }
		}

		/// <summary>
		/// Pone la foto del catálogo con el encuadre dado: rellenando el marco o entera dentro de
		/// él, girada un cuarto de vuelta si el encuadre lo pide y la orientación no coincide.
		/// </summary>
		public void EstablecerImagen(ArchivoCatalogoImagenes archivo, float angulo, TipoEncuadreAlbum encuadre)
		{
			SizeF foto = new SizeF(archivo.TamañoPx.Width, archivo.TamañoPx.Height);
			bool rotar = (encuadre == TipoEncuadreAlbum.RotarYRellenar || encuadre == TipoEncuadreAlbum.RotarYEncajar)
				&& foto.Width != foto.Height && (foto.Width > foto.Height) != EsMarcoApaisado;
			if (rotar)
			{
				angulo += 90f;
				foto = new SizeF(foto.Height, foto.Width);
			}
			EstablecerImagen(archivo.Clave, angulo);
			if ((encuadre == TipoEncuadreAlbum.Encajar || encuadre == TipoEncuadreAlbum.RotarYEncajar) && foto.Width > 0 && foto.Height > 0)
			{
				// Escala en que la foto entera cabe, respecto de la que rellena el marco.
				float rellenar = Fenvavik.Util.Imagenes.Encajado.EscalarParaRellenar(Caja.Size, foto);
				float encajar = System.Math.Min(Caja.Width / foto.Width, Caja.Height / foto.Height);
				Ajuste.Escala = 100f * encajar / rellenar;
			}
		}

		/// <summary>1 apaisado, -1 vertical, 0 cuadrado.</summary>
		public int Orientacion
		{
			get { return Fenvavik.Util.Imagenes.Encajado.ObtenerOrientacion(Caja.Size); }
		}
	}
}
