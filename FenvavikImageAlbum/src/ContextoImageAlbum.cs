using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Estado global del motor de álbumes en la aplicación: su traza y los ajustes de salida que
	/// comparten todos los editores.
	/// </summary>
	public sealed class ContextoImageAlbum
	{
		private static IContextoTraza traza;
		private static float opacidadFondoHoja = 100f;
		private static bool resamplingActivo;
		private static double resamplingMaximoMP;
		private static double resamplingMinimoMP;
		private static fenvavik.utils.Image.ImageEdit.Sepia sepia;

		private ContextoImageAlbum() {}

		public static void IniciarAplicacion(IContextoTraza trazaAplicacion)
		{
			traza = trazaAplicacion;
			traza.RegistrarSuceso(AmbitoTraza.Aplicacion, "ImageAlbum engine started");
		}

		public static void FinalizarAplicacion()
		{
			if (traza != null)
			{
				traza.RegistrarSuceso(AmbitoTraza.Aplicacion, "ImageAlbum engine finished");
				traza = null;
			}
		}

		public static IContextoTraza Traza
		{
			get { return traza; }
		}

		/// <summary>Opacidad en porcentaje con que se pinta el papel de las hojas.</summary>
		public static void EstablecerOpacidadFondoHoja(float porcentaje)
		{
			opacidadFondoHoja = porcentaje;
		}

		public static float OpacidadFondoHoja
		{
			get { return opacidadFondoHoja; }
		}

		/// <summary>Las fotos de más de maximoMP megapixels se reducen (hasta minimoMP) al importarlas.</summary>
		public static void EstablecerResampling(double maximoMP, double minimoMP, bool activo)
		{
			resamplingMaximoMP = maximoMP;
			resamplingMinimoMP = minimoMP;
			resamplingActivo = activo;
		}

		/// <summary>Niveles con que se vira a sepia una foto que lleva esa operación.</summary>
		public static void EstablecerSepia(fenvavik.utils.Image.ImageEdit.Sepia niveles)
		{
			sepia = niveles;
		}

		public static fenvavik.utils.Image.ImageEdit.Sepia Sepia
		{
			get { return sepia; }
		}

		public static bool ResamplingActivo { get { return resamplingActivo; } }
		public static double ResamplingMaximoMP { get { return resamplingMaximoMP; } }
		public static double ResamplingMinimoMP { get { return resamplingMinimoMP; } }
	}
}
