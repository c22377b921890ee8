using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fenvavik.Util.Imagenes
{
	/// <summary>
	/// Una imagen puesta en un marco: el área del marco en píxeles del dispositivo del Graphics
	/// dado (el marco viene en sus unidades de página, milímetros por ejemplo) y las dos maneras
	/// de ponerla: entera dentro del marco (encajar) o cubriéndolo (rellenar).
	/// </summary>
	public sealed class MarcoImagen
	{
		private readonly RectangleF areaImagen;
		private readonly RectangleF areaMarco;

		public MarcoImagen(Image imagen, Graphics graphics, RectangleF areaMarco)
			: this(imagen.Size, graphics, areaMarco)
		{
		}

		public MarcoImagen(Size tamañoImagen, Graphics graphics, RectangleF areaMarco)
		{
			this.areaImagen = new RectangleF(PointF.Empty, tamañoImagen);
			PointF[] esquinas = { areaMarco.Location, new PointF(areaMarco.Right, areaMarco.Bottom) };
			graphics.TransformPoints(CoordinateSpace.Device, CoordinateSpace.Page, esquinas);
			this.areaMarco = RectangleF.FromLTRB(esquinas[0].X, esquinas[0].Y, esquinas[1].X, esquinas[1].Y);
		}

		/// <summary>
		/// La imagen entera, en sus píxeles.
		/// </summary>
		public RectangleF AreaImagenPixF { get { return areaImagen; } }

		/// <summary>
		/// El marco, en píxeles del dispositivo.
		/// </summary>
		public RectangleF AreaMarcoPixF { get { return areaMarco; } }

		/// <summary>
		/// Dónde dibujar la imagen entera dentro del marco, con sus proporciones y centrada: una
		/// imagen de 200x100 en un marco de 100x100 ocupa 100x50 en el centro.
		/// </summary>
		public RectangleF EncajarImagenPixF()
		{
			float escala = Math.Min(areaMarco.Width / areaImagen.Width, areaMarco.Height / areaImagen.Height);
			SizeF tamaño = new SizeF(areaImagen.Width * escala, areaImagen.Height * escala);
			return new RectangleF(areaMarco.X + (areaMarco.Width - tamaño.Width) / 2f, areaMarco.Y + (areaMarco.Height - tamaño.Height) / 2f,
				tamaño.Width, tamaño.Height);
		}

		/// <summary>
		/// La parte central de la imagen (en sus píxeles) que cubre el marco con las proporciones
		/// de este: de una imagen de 200x100 en un marco cuadrado, los 100x100 del centro.
		/// </summary>
		public RectangleF RellenarMarcoPixF()
		{
			float escala = Math.Max(areaMarco.Width / areaImagen.Width, areaMarco.Height / areaImagen.Height);
			SizeF tamaño = new SizeF(areaMarco.Width / escala, areaMarco.Height / escala);
			return new RectangleF((areaImagen.Width - tamaño.Width) / 2f, (areaImagen.Height - tamaño.Height) / 2f, tamaño.Width, tamaño.Height);
		}
	}
}
