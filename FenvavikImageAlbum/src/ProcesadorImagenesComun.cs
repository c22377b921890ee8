using System.Drawing;
using Fenvavik.Util.Imagenes;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Conjunto de utilidades para trabajar con imágenes en el editor de álbumes.
	/// </summary>
	public sealed class ProcesadorImagenesComun
	{
		private ProcesadorImagenesComun()
		{
		}

		/// <summary>
		/// Optimiza una imagen para usarla como fuente
		/// para el pintado de un álbum final.
		/// </summary>
		/// <param name="imagenOriginal">Imagen original con las dimensiones en pixels de la digitalización.</param>
		/// <param name="ajuste">Ajuste de la imagen.</param>
		/// <returns>Imagen optimizada para el podruto final.</returns>
		public static ISuperficieRaster OptimizarImagen(ISuperficieRaster imagenOriginal, AjusteImagen ajuste)
		{
			// Without an output size there is no target to shrink toward, so the original is
			// wrapped unchanged.
			if (!ajuste.TieneTamañoSalida)
			{
				//el ajuste no proporciona un tamaño de salida...
				return new SuperficieRasterNoDisp(imagenOriginal);
			}

			#region Comprobar si merece la pena crear una copia redimensionada

			// Products are taken in long so large images do not overflow int (50000 x 50000 =
			// 2.5e9). Only images of at least 16,000,000 pixels are reduced: 4000 x 4000
			// qualifies, 4000 x 3999 does not.
			long lOriginal = ((long)imagenOriginal.Width) * ((long)imagenOriginal.Height);
			//obtiene el tamaño de copia optimizado
			if (lOriginal < UmbralOtimizacionMpix)
			{
				//la imagen original es lo suficientemente pequeña...
				return new SuperficieRasterNoDisp(imagenOriginal);
			}

			Size sizCopia = ajuste.TamañoSalida;
			long lCopia = ((long)sizCopia.Width) * ((long)sizCopia.Height);
			// Compares pixel counts, not sides. An original no larger in area than the output is
			// kept.
			if (lOriginal <= lCopia)
			{
				//la imagen original es ya más pequeña o igual a la que se quiere crear...
				return new SuperficieRasterNoDisp(imagenOriginal);
			}

			//se crea un tamaño optimizado de salida...
			float escala = EscalaOtimizacion;
			// The copy keeps a margin of 1.2 times the output size, rounded to nearest: an output
			// of 1000 x 800 gives 1200 x 960.
			sizCopia.Width = (int)((0.5f + escala * sizCopia.Width));
			sizCopia.Height = (int)((0.5f + escala * sizCopia.Height));

			//si la nueva imagen es mayor o igual a la original, no se crea
			Size sizOriginal = imagenOriginal.Size;
			// A reduced copy is made only when both sides shrink; if either would match or exceed
			// the original, the original is used.
			if (sizCopia.Width >= sizOriginal.Width || sizCopia.Height >= sizOriginal.Height)
			{
				return new SuperficieRasterNoDisp(imagenOriginal);
			}

			#endregion

			//aquí ya sí tiene sentido crear una imagen de salida
			return UtilesImagenes.CrearMiniaturaNativa(imagenOriginal, sizCopia);
		}

		/// <summary>
		/// Umbral de otimización, en número de pixels de la imagen original.
		/// Si la imagen original no tiene este umbral, entonces no merece la
		/// pena otimizarla.
		/// </summary>
		private static readonly long UmbralOtimizacionMpix = 16000000;
		/// <summary>
		/// Escala mínima de la imagen otimizada respecto a la copia final.
		/// Si no es superior, no merece la pena crearla.
		/// </summary>
		private static readonly float EscalaOtimizacion = 1.2f;
	}
}
