using System;

namespace Fenvavik.Util.Imagenes.Operaciones
{
	/// <summary>
	/// Clase que calcula el punto blanco y el punto negro
	/// </summary>
	public sealed partial class OpBlackAndWhitePoint : OperacionAgregado
	{
		private const float thresholdPercentile = .005f;
		byte blackPoint = 0;
		byte whitePoint = 255;
		readonly uint[] histograma = new uint[256];

		/// <summary>
		/// Crea una instancia de calculo de puntos negro y blanco
		/// </summary>
		public OpBlackAndWhitePoint() { }

		/// <summary>
		/// Valor del punto negro
		/// </summary>
		public byte BlackPoint
		{
			get
			{
				return blackPoint;
			}
		}

		/// <summary>
		/// Valor del punto blanco
		/// </summary>
		public byte WhitePoint
		{
			get
			{
				return whitePoint;
			}
		}

		/// <summary>
		/// Calcula los puntos negro y blanco de la imagen
		/// </summary>
		/// <param name="src">buffer de pixels bgra</param>
		/// <param name="width">ancho de la imagen</param>
		/// <param name="height">alto de la imagen</param>
		/// <param name="stride">tamaño de cada linea del buffer en bytes</param>
		[CLSCompliant(false)]
		public override unsafe void Efectuar(PixelARGB* src, int width, int height, int stride)
		{
			Restaurar();

			// Stride is in bytes and a PixelARGB is taken as 4 bytes, so rows are stepped in whole
			// pixels; a stride not divisible by 4 would drift each row.
			int pixelStride = stride / 4;
			for (int posY = 0; posY < height; ++posY)
			{
				PixelARGB* pixel = src + posY * pixelStride;
				for (int posX = 0; posX < width; ++posX)
				{
					// Acumular is defined in another part of this partial class; it fills
					// histograma from each pixel.
					Acumular(*pixel);
					++pixel;
				}
			}

			Consolidar();
		}

		private void Restaurar()
		{
			blackPoint = 0;
			whitePoint = 255;
			Array.Clear(histograma, 0, histograma.Length);
		}

		private void Consolidar()
		{
			uint maximo = 0;
			for (int i = 0; i < histograma.Length; i++)
			{
				maximo = Math.Max(maximo, histograma[i]);
			}
			
			// The threshold is 0.5% of the tallest bin, e.g. a peak of 40000 gives 200; with a
			// peak under 200 it truncates to 0 and every bin qualifies, giving 0 and 255.
			uint umbral = (uint)(thresholdPercentile * maximo);

			// The first bin from the dark end reaching the threshold is the black point; the
			// tallest bin always qualifies, so both searches always stop.
			for (int i = 0; i < histograma.Length; i++)
			{
				if (histograma[i] >= umbral)
				{
					blackPoint = (byte)i;
					break;
				}
			}
			for (int i = 255; i >= 0; i--)
			{
				if (histograma[i] >= umbral)
				{
					whitePoint = (byte)i;
					break;
				}				
			}
		}
	}
}
