using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Fenvavik.Util.Imagenes
{
	/// <summary>
	/// Utilidades para trabajar con imágenes.
	/// </summary>
	public sealed class UtilesImagenes
	{
		private UtilesImagenes() { }

		/// <summary>
		/// Bitmap ARGB de 32 bits vacío del tamaño y la resolución (ppp) dados.
		/// </summary>
		public static Bitmap CrearBitmap(Size tamaño, float resolucion)
		{
			Bitmap bitmap = new Bitmap(tamaño.Width, tamaño.Height, PixelFormat.Format32bppArgb);
			bitmap.SetResolution(resolucion, resolucion);
			return bitmap;
		}

		public static void AlmacenarPng(Image imagen, string ubicacion)
		{
			imagen.Save(ubicacion, ImageFormat.Png);
		}

		/// <summary>
		/// Guarda en JPEG con la calidad dada (0 a 100).
		/// </summary>
		public static void AlmacenarJpeg(Image imagen, string ubicacion, long calidad)
		{
			AlmacenarImagen(imagen, ubicacion, ImageFormat.Jpeg, calidad);
		}

		/// <summary>
		/// Guarda en el formato dado; la calidad solo cuenta para JPEG.
		/// </summary>
		public static void AlmacenarImagen(Image imagen, string ubicacion, ImageFormat formato, long calidad)
		{
			if (!formato.Equals(ImageFormat.Jpeg))
			{
				imagen.Save(ubicacion, formato);
				return;
			}
			ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
			using (EncoderParameters parametros = new EncoderParameters(1))
			{
				parametros.Param[0] = new EncoderParameter(Encoder.Quality, Math.Max(0L, Math.Min(100L, calidad)));
				imagen.Save(ubicacion, codec, parametros);
			}
		}

		/// <summary>
		/// Copia reducida que cabe en el tamaño dado, con las proporciones de la imagen; una
		/// imagen que ya cabe se copia a su tamaño.
		/// </summary>
		public static Image CrearMiniatura(Image imagen, Size tamaño)
		{
			SizeF encajado = Encajado.EncajarMarco(tamaño, imagen.Size, OpcionesEncajado.NoAmpliar);
			Bitmap miniatura = new Bitmap(Math.Max(1, (int)Math.Round(encajado.Width)), Math.Max(1, (int)Math.Round(encajado.Height)), PixelFormat.Format32bppArgb);
			// an image that stores no resolution (a JPEG without it, on libgdiplus) keeps the bitmap's own
			if (imagen.HorizontalResolution > 0 && imagen.VerticalResolution > 0)
				miniatura.SetResolution(imagen.HorizontalResolution, imagen.VerticalResolution);
			using (Graphics g = Graphics.FromImage(miniatura))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(imagen, new Rectangle(Point.Empty, miniatura.Size));
			}
			return miniatura;
		}

		/// <summary>
		/// Miniatura del archivo centrada sobre un fondo del color dado, del tamaño exacto pedido.
		/// </summary>
		public static Image CargarBitmapMiniatura(string ubicacion, Size tamaño, Color fondo)
		{
			Bitmap resultado = new Bitmap(tamaño.Width, tamaño.Height, PixelFormat.Format32bppArgb);
			using (Image original = Image.FromFile(ubicacion))
			using (Image miniatura = CrearMiniatura(original, tamaño))
			using (Graphics g = Graphics.FromImage(resultado))
			{
				g.Clear(fondo);
				g.DrawImage(miniatura, (tamaño.Width - miniatura.Width) / 2, (tamaño.Height - miniatura.Height) / 2, miniatura.Width, miniatura.Height);
			}
			return resultado;
		}

		/// <summary>
		/// Copia independiente de la imagen en 24 bits RGB, a 72 ppp (la resolución y los
		/// metadatos del original no pasan).
		/// </summary>
		public static Bitmap DuplicarImagen24Rgb(Image imagen)
		{
			return Duplicar(imagen, new Rectangle(Point.Empty, imagen.Size), PixelFormat.Format24bppRgb);
		}

		/// <summary>
		/// Copia independiente de la imagen en 32 bits ARGB.
		/// </summary>
		public static Bitmap DuplicarImagen32Argb(Image imagen)
		{
			return Duplicar(imagen, new Rectangle(Point.Empty, imagen.Size), PixelFormat.Format32bppArgb);
		}

		/// <summary>
		/// Copia en 32 bits ARGB de la parte de la imagen dada por el rectángulo (en píxeles).
		/// </summary>
		public static Bitmap DuplicarImagen32Argb(Image imagen, Rectangle area)
		{
			return Duplicar(imagen, area, PixelFormat.Format32bppArgb);
		}

		private static Bitmap Duplicar(Image imagen, Rectangle area, PixelFormat formato)
		{
			Bitmap copia = new Bitmap(Math.Max(1, area.Width), Math.Max(1, area.Height), formato);
			copia.SetResolution(72, 72);
			using (Graphics g = Graphics.FromImage(copia))
			{
				if (formato == PixelFormat.Format24bppRgb)
					g.Clear(Color.White);
				g.DrawImage(imagen, new Rectangle(Point.Empty, copia.Size), area, GraphicsUnit.Pixel);
			}
			return copia;
		}

		/// <summary>
		/// Copia reducida (o ampliada) de la superficie al tamaño exacto dado.
		/// </summary>
		public static ISuperficieRaster CrearMiniaturaNativa(ISuperficieRaster original, Size tamaño)
		{
			Bitmap origen = original.ObtenerBitmapGdi();
			Bitmap copia = new Bitmap(tamaño.Width, tamaño.Height, origen.PixelFormat == PixelFormat.Format24bppRgb ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb);
			copia.SetResolution(origen.HorizontalResolution * tamaño.Width / origen.Width, origen.VerticalResolution * tamaño.Height / origen.Height);
			using (Graphics g = Graphics.FromImage(copia))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(origen, new Rectangle(Point.Empty, tamaño));
			}
			return new SuperficieRasterGdi(copia, true);
		}

		/// <summary>
		/// Extensión de archivo (con el punto) de un formato de salida ("jpg", "PNG", "tiff"...).
		/// </summary>
		public static string ExtensionArchivo(string formato)
		{
			string f = (formato ?? "").Trim().TrimStart('.').ToLowerInvariant();
			switch (f)
			{
				case "jpeg": return ".jpg";
				case "tiff": return ".tif";
				default: return "." + f;
			}
		}

		/// <summary>
		/// ImageFormat de un formato de salida; porDefecto si no se conoce.
		/// </summary>
		public static ImageFormat LeerImageFormat(string formato, ImageFormat porDefecto)
		{
			switch (ExtensionArchivo(formato))
			{
				case ".jpg": return ImageFormat.Jpeg;
				case ".png": return ImageFormat.Png;
				case ".bmp": return ImageFormat.Bmp;
				case ".tif": return ImageFormat.Tiff;
				case ".gif": return ImageFormat.Gif;
				case ".emf": return ImageFormat.Emf;
				default: return porDefecto;
			}
		}

		/// <summary>
		/// Tamaño en milímetros de una imagen de tantos píxeles a la resolución dada (ppp).
		/// </summary>
		public static SizeF TamañoImagenMm(Size pixels, float resolucion)
		{
			return new SizeF(pixels.Width * 25.4f / resolucion, pixels.Height * 25.4f / resolucion);
		}

		public static Rectangle SizeARectangle(Size tamaño)
		{
			return new Rectangle(Point.Empty, tamaño);
		}

		public static SizeF SizeASizeF(Size tamaño)
		{
			return new SizeF(tamaño.Width, tamaño.Height);
		}

		public static RectangleF SizeFARectangleF(SizeF tamaño)
		{
			return new RectangleF(PointF.Empty, tamaño);
		}
	}

	/// <summary>
	/// Opciones de <see cref="Encajado.EncajarMarco"/>.
	/// </summary>
	[Flags]
	public enum OpcionesEncajado
	{
		Ninguna = 0,
		/// <summary>
		/// Una imagen menor que el marco se queda a su tamaño.
		/// </summary>
		NoAmpliar = 1
	}

	/// <summary>
	/// Cálculos para encajar una imagen en un marco.
	/// </summary>
	public sealed class Encajado
	{
		private Encajado() { }

		/// <summary>
		/// Escala con la que la imagen cubre todo el marco (el lado más justo manda): una imagen
		/// de 100x50 en un marco de 50x50 da 1.
		/// </summary>
		public static float EscalarParaRellenar(SizeF marco, SizeF imagen)
		{
			return Math.Max(marco.Width / imagen.Width, marco.Height / imagen.Height);
		}

		/// <summary>
		/// Tamaño de la imagen escalada para caber entera en el marco, con sus proporciones: una
		/// imagen de 400x200 en un marco de 100x100 da 100x50.
		/// </summary>
		public static SizeF EncajarMarco(SizeF marco, SizeF imagen, OpcionesEncajado opciones)
		{
			float escala = Math.Min(marco.Width / imagen.Width, marco.Height / imagen.Height);
			if ((opciones & OpcionesEncajado.NoAmpliar) != 0 && escala > 1)
				escala = 1;
			return new SizeF(imagen.Width * escala, imagen.Height * escala);
		}

		/// <summary>
		/// 1 horizontal, -1 vertical, 0 cuadrada.
		/// </summary>
		public static int ObtenerOrientacion(SizeF tamaño)
		{
			return Math.Sign(tamaño.Width - tamaño.Height);
		}
	}
}
